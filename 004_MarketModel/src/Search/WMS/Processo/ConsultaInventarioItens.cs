/*
 * Declares an inventory-cell search with one required lookup filter on cd_inventario. It overrides
 * no SQL, so the statement is whatever BaseConsultaObj builds for InventarioWMSCelula.
 */
using Market.Model.Entity.WMS.Base;
using System.Collections.Generic;
using System.Linq;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.WMS.Processo.Inventario;
using Market.Model.Lookup.WMS.Processo.Inventario;
using Market.Model.Search.WMS.Base;

namespace Market.Model.Search.WMS.Processo
{
    public class ConsultaInventarioItens : BaseConsultaObj<InventarioWMSCelula>
    {
        /// <summary>
        /// The filter field sets no Table alias, unlike the searches that write their own joined
        /// SQL.
        /// </summary>
        public BaseConsultaFiltroLookup Inventario = new BaseConsultaFiltroLookup()
        {
            Titulo = "Inventário",
            Padrao = true,
            Obrigatorio = true,
            Fields = new List<IBaseConsultaFields>() {
                new BaseConsultaFields() { Field = BaseDadosWMS.Campo_cd_inventario, Type = TypeField.tfInt }
            },
            Lookup = new LookupInventarioWMS()
        };
    }
}
