/*
 * Lists the pending pallets and their separation codes for one depot and one destination. Rows
 * come from wms.vw_expedicao_palete_pendente and map to ConsultaDestinoItensPendeteRetorno. Both
 * filters are marked required, and both Valor values are concatenated into the WHERE clause.
 */
using System.Collections.Generic;
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Search.WMS.Expedicao
{
    public class ConsultaDestinoItensPendete : BaseConsultaObj<Market.Model.Search.WMS.Expedicao.ConsultaDestinoItensPendeteRetorno>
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

        public BaseConsultaFiltroNumero CdDestino = new BaseConsultaFiltroNumero()
        {
            Obrigatorio = true,
            Padrao = true,
            Titulo = "Destino",
            Fields = new List<IBaseConsultaFields>
            {
                new BaseConsultaFields{Field = "cd_base_destino", Type = TypeField.tfInt}
            }
        };

        public override string GetSQL()
        {
            // The two conditions are joined with "and", so a row must match both depot and
            // destination. There is no ORDER BY, so row order is left to the database.
            return @"SELECT cd_palete,
                            cd_separacao
                     FROM wms.vw_expedicao_palete_pendente
                     where cd_deposito = " + this.CdDeposito.Valor.ToString() + @" and
                           cd_base_destino = " + this.CdDestino.Valor.ToString() + @"";

        }

        public override string GetDescricaoConteudo()
        {
            return "Itens pendentes do destino";
        }


    }
}
