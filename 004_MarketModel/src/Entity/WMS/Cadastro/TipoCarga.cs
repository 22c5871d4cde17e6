/*
 * A load is either incoming goods at 0 or outgoing goods at 1, each labelled in Portuguese.
 */
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Entity.WMS.Cadastro
{
    /// <summary>
    /// Descreve o tipo de uma carga
    /// </summary>
    public enum TipoCarga
    {
        [EnumAttribute("Entrada de mercadoria", null)]
        Entrada = 0,

        [EnumAttribute("Saída de mercadoria", null)]
        Saida = 1,
    }
}
