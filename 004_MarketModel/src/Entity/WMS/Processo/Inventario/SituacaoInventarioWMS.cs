/*
 * Two inventory situations, EmAberto (0) and Finalizado (1), each described through EnumAttribute.
 */
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Entity.WMS.Processo.Inventario
{
    public enum SituacaoInventarioWMS
    {
        [EnumAttribute("Em Aberto", null)]
        EmAberto = 0,
        [EnumAttribute("Finalizado", null)]
        Finalizado = 1
    }
}
