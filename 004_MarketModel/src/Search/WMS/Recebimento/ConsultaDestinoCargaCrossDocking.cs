/*
 * Lists the distinct crossdocking destinations of one inbound load. The inner query groups
 * vw_carga_crossdocking rows for CdCargaEntrada by cd_base_destino, with the optional pending
 * filter applied before grouping. The outer query adds the base name and description through
 * database functions and orders by the third column, ds_base_destino.
 */
using System.Collections.Generic;
using System.Linq;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Search.WMS.Base;

namespace Market.Model.Search.WMS.Recebimento {
    public class ConsultaDestinoCargaCrossDocking : BaseConsultaObj<Destino> {
        /// <summary>
        /// The condition names alias k, which exists only inside the subquery, and that is where
        /// GetSQL places it.
        /// </summary>
        public BaseConsultaFiltroCheck SomentePendentes = new BaseConsultaFiltroCheck() {
            Titulo = "Somente lojas com crossdocking pendente",
            Padrao = false,
            Fields = new List<IBaseConsultaFields>() {
                new BaseConsultaFields() { Field = "( k.qt_pendente <> 0 )" }
            },
            Selecionado = false
        };

        /// <summary>
        /// Defaults to 0 when not set, and the inner query then matches k.cd_carga = 0.
        /// </summary>
        public int CdCargaEntrada { get; set; }

        public override string GetSQL() {
            return "select x.cd_base_destino,\r\n" +
                            "cadastro.fn_get_nm_base(x.cd_base_destino) as nm_base_destino,\r\n" +
                            "wms.fn_get_ds_destino_carga(x.cd_base_destino) as ds_base_destino\r\n" +
                    "from (\r\n" +
                            "       SELECT k.cd_base_destino\r\n" +
                            "       FROM wms.vw_carga_crossdocking k\r\n" +
                            "       where k.cd_carga = " + CdCargaEntrada +
                            (this.GetFiltroCompleto() != "" ? " and " : "") +
                            this.GetFiltroCompleto() +
                            " \r\n" +
                            "       group by k.cd_base_destino\r\n" +
                            "    ) x \r\n" +
                    "order by 3"; 
        }
    }
}
