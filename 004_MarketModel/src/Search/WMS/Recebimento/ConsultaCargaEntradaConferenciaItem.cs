/*
 * Lists the items recorded in the blind conference of one load. GetSQL appends CdCargaEntrada to
 * the where clause as a literal and joins vw_produto_wms for name, packaging and pallet, display
 * and box quantities. Results are sorted by product name. Rows map to
 * ConsultaCargaEntradaConferenciaItemRetorno, which adds the barcode computed per row.
 */
using static Market.Model.Entity.WMS.Base.BaseDadosWMS;
using System;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.WMS.Base;
using Market.Model.Entity.WMS.Recebimento.ConferenciaCega;

namespace Market.Model.Search.WMS.Recebimento {
    public class ConsultaCargaEntradaConferenciaItem : BaseConsultaObj<ConsultaCargaEntradaConferenciaItemRetorno> {
        /// <summary>
        /// Defaults to 0 when not set, and the query then matches c.cd_carga = 0.
        /// </summary>
        public int CdCargaEntrada { get; set; }

        public override string GetSQL() {
            return "SELECT \r\n" +
                            "       c.nr_produto,\r\n" +
                            "       produto.fn_get_codbarra_padrao(c.nr_produto) as cd_barras,\r\n" +
                            "       p.nm_produto,\r\n" +
                            "       p.tp_embalagem,\r\n" +
                            "       p.qt_palete,\r\n" +
                            "       p.qt_display,\r\n" +
                            "       p.tp_uc,\r\n" +
                            "       p.qt_embalagem,                       \r\n" +
                            "       c.qt_unitario  \r\n" +
                            "     FROM wms.tb_carga_conferencia_item c\r\n" +
                            "            inner join wms.vw_produto_wms p on (p.nr_produto = c.nr_produto)\r\n" +
                            "       where c.cd_carga = " + CdCargaEntrada +
                            " \r\n                       order by p.nm_produto";
        }
    }

    /// <summary>
    /// Extends the conference item entity with CdBarras, bound to the cd_barras alias that the
    /// query computes with produto.fn_get_codbarra_padrao.
    /// </summary>
    public class ConsultaCargaEntradaConferenciaItemRetorno : CargaEntradaConferenciaItem {
        #region Propriedades
        [Field(Name = Campo_cd_barras, Description = "Código de barras", Domain = typeof(DmCdBarras))]
        [FieldView(DisplayText = "Cd.Barras")]
        public String CdBarras { get; set; }
        #endregion
    }
}
