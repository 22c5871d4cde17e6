/*
 * Two inventory kinds, Normal (0) and InventarioInicial (1), each described through EnumAttribute.
 */
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Entity.WMS.Processo.Inventario
{
    public enum TipoInventarioWMS
    {
        [EnumAttribute("Normal", null)]
        Normal = 0,
        [EnumAttribute("Inventário inicial", null)]
        InventarioInicial = 1
    }
}
