/*
 * Values start at 1 with no zero member, and Transicao jumps to 99, so stored numbers must not be
 * read as positions in the list.
 */
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Entity.WMS.Cadastro
{
    /// <summary>
    /// Descreve o sistema de armazenamento utilizado no depósito
    /// </summary>
    public enum SistemaArmazenamento
    {
        [EnumAttribute("Blocado", null)]
        Blocado = 1,

        [EnumAttribute("Emblocado", null)]
        Emblocado = 2,

        [EnumAttribute("Porta-Paletes", null)]
        PortaPaletes = 3,

        [EnumAttribute("Transicao", null)]
        Transicao = 99,
    }
}
