/*
 * Situations of an inventory cell, valued 0 to 2: EmAberto, Congelado and ContagemFinalizada, each
 * carrying an EnumAttribute description.
 */
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Entity.WMS.Processo.Inventario
{
    public enum SituacaoInventarioWMSCelula
    {
        [EnumAttribute("Em Aberto", null)]
        EmAberto = 0,
        [EnumAttribute("Congelado", null)]
        Congelado = 1,
        [EnumAttribute("Contagem Finalizada", null)]
        ContagemFinalizada = 2
    }
}
