/*
 * Maps wms.tb_inventario to a lookup over InventarioWMS that shows the inclusion timestamp as its
 * text; ConsultaInventarioWMS is the search type.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Entity.WMS.Processo.Inventario;
using Market.Model.Search.WMS.Processo;
using System;

namespace Market.Model.Lookup.WMS.Processo.Inventario
{
    [Table("wms", "tb_inventario", "Separações")]
    public class LookupInventarioWMS : BaseLookupObj<InventarioWMS>
    {
        //=========================================================
        //*** A PARTIR DAQUI INICIAM OS ATRIBUTOS DE LookupInventarioWMS
        //=========================================================

        private int? codigo;
        [Field(Name = "cd_inventario", IsPK = true, Domain = typeof(DmCodigo))]
        public int? Codigo
        {
            get { return codigo; }
            set { SetPropertyValue<int?>(ref codigo, value, "Codigo"); }
        }

        /// <summary>
        /// Non-nullable, so an object that has not been loaded holds DateTime.MinValue.
        /// </summary>
        private DateTime dhInclusao;
        [Field(Name = "dh_inc", Domain = typeof(DmDataHora))]
        public DateTime DhInclusao
        {
            get { return dhInclusao; }
            set { SetPropertyValue<DateTime>(ref dhInclusao, value, "DhInclusao"); }
        }

        /// <summary>
        /// DateTime.ToString() without a format follows the current culture, so the same timestamp
        /// can print differently under other regional settings.
        /// </summary>
        protected override string getDsLookup()
        {
            return DhInclusao.ToString();
        }

        protected override Type getTipoConsulta()
        {
            return typeof(ConsultaInventarioWMS);
        }
    }
}
