/*
 * Summarises pending pallets per destination in one required depot. Each
 * ConsultaDestinoPendenteRetorno row holds the destination code, its description and how many
 * pending rows it has. Rows are sorted by description.
 */
using System;
using System.Collections.Generic;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity;

namespace Market.Model.Search.WMS.Expedicao
{
    public class ConsultaDestinoPendente : BaseConsultaObj<Market.Model.Search.WMS.Expedicao.ConsultaDestinoPendenteRetorno>
    {

        public BaseConsultaFiltroNumero CdDeposito = new BaseConsultaFiltroNumero()
        {
            Obrigatorio = true,
            Padrao = true,
            Titulo = "Depósito",
            Fields = new List<IBaseConsultaFields>
            {
                new BaseConsultaFields{Field = "cd_deposito", Type = TypeField.tfInt}
            }
        };

        public override string GetSQL()
        {
            // count(*) counts view rows per destination after the depot filter. For example, three
            // pending rows for destination 12 give nr_paletes 3. Destinations without pending rows
            // do not appear at all, and "order by 3" sorts by the description column.
            return @"select x.cd_base_destino,
                            x.nr_paletes,    
                            wms.fn_get_ds_destino_carga(x.cd_base_destino) AS ds_base_destino
                     from (
                            SELECT cd_base_destino,
                                   count(*) as nr_paletes
                            FROM wms.vw_expedicao_palete_pendente
                            where cd_deposito = " + this.CdDeposito.Valor.ToString() + @"
                            group by 1
                          ) x
                    order by 3";

        }

        public override string GetDescricaoConteudo()
        {
            return "Destinos pendentes";
        }


    }
}
