/*
 * Lists the items of one ERP movement with their product data. GetSQL appends CdMovimento to the
 * where clause as an integer literal, so set it before the query runs. The inner join with
 * vw_produto_wms drops items whose product is not in the view. No filter fields are declared.
 */
using Market.Model.Entity.WMS.Processo.Base;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.WMS.Base;
using Market.Model.Search.WMS.Base;

namespace Market.Model.Search.WMS.Processo {
    public class ConsultaMvtoERPItens : BaseConsultaObj<ConsultaMvtoERPItensRetorno> {

        /// <summary>
        /// Defaults to 0 when not set, and the query then looks for cd_movimento = 0.
        /// </summary>
        public int CdMovimento { get; set; }

        public override string GetSQL() {
            return "SELECT \r\n" +
                            $"p.*,\r\n" +
                            "i.cd_deposito,\r\n" +
                            "i.nr_produto,\r\n" +
                            "produto.fn_get_codbarra_padrao(i.nr_produto) as cd_barras,\r\n" +
                            "i.cd_posicao_deposito,\r\n" +
                            "i.dt_validade,\r\n" +
                            "i.qt_unitario,\r\n" +
                            "i.cd_usuario_deposito\r\n" +
                     "FROM wms.tb_mvto_erp_item i\r\n" +
                          "inner join wms.vw_produto_wms p on (p.nr_produto = i.nr_produto)\r\n" +
                     "where i.cd_movimento = " + CdMovimento.ToString();
        }
    }
}
