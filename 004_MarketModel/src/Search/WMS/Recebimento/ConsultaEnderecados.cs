/*
 * Lists pallets in addressing for one deposit from wms.vw_palete_enderecamento. The user and load
 * conditions are added only when their values are positive, so 0 leaves that dimension unfiltered.
 * For example, CdUsuarioDeposito 0 with CdCargaEntrada 12 filters by deposit and load only. Rows
 * reuse ConsultaBasePaletePendenteRetorno unchanged.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Model.Search.WMS.Base;

namespace Market.Model.Search.WMS.Recebimento {
    public class ConsultaEnderecados : BaseConsultaObj<ConsultaEnderecadosRetorno> {
        /// <summary>
        /// Always added to the where clause, including when it is 0.
        /// </summary>
        public int CdDeposito { get; set; }
        public int CdUsuarioDeposito { get; set; }
        public int CdCargaEntrada { get; set; }

        public override string GetSQL() {

            string sql = "SELECT p.cd_palete,\r\n" +
                                  "p.nr_digito_verificador,\r\n" +
                                  "p.qt_unidades,\r\n" +
                                  "p.qt_caixas,\r\n" +
                                  "p.cd_carga\r\n" +
                        "FROM wms.vw_palete_enderecamento p\r\n" +
                        "where p.cd_deposito = " + CdDeposito.ToString() +
                        (CdUsuarioDeposito > 0 ? " and p.cd_usuario_deposito = " + CdUsuarioDeposito : "") +
                        (CdCargaEntrada > 0 ? " and p.cd_carga = " + CdCargaEntrada : "");

            return sql;
        }

        public override string GetDescricaoConteudo() {
            return "Paletes Enderecamento";
        }
    }
    public class ConsultaEnderecadosRetorno : ConsultaBasePaletePendenteRetorno {
    }
}
