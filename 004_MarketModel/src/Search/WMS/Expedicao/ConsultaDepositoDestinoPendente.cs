/*
 * Lists the distinct destinations that still have pending pallets in one depot, as Destino
 * entities. Each destination comes with its base name and its load-destination description.
 * CdDeposito is a required filter, and its Valor is written straight into the SQL.
 */
using System;
using System.Collections.Generic;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.WMS.Cadastro;

namespace Market.Model.Search.WMS.Expedicao
{
    public class ConsultaDepositoDestinoPendente : BaseConsultaObj<Market.Model.Entity.WMS.Cadastro.Destino>
    {

        public BaseConsultaFiltroNumero CdDeposito = new BaseConsultaFiltroNumero()
        {
            Titulo = "Depósito",
            Obrigatorio = true,
            Padrao = true,
            Fields = new List<IBaseConsultaFields>
            {
                new BaseConsultaFields{Field = "cd_deposito", Type = TypeField.tfInt}
            }
        };

        public override string GetSQL()
        {
            // The inner query groups by its only column, which leaves one row per destination.
            // "order by 3" sorts by ds_base_destino, the third output column.
            return @" select x.cd_base_destino,
                             cadastro.fn_get_nm_base(x.cd_base_destino) as nm_base_destino,
                             wms.fn_get_ds_destino_carga(x.cd_base_destino) AS ds_base_destino
                      from (
                             SELECT cd_base_destino
                             FROM wms.vw_expedicao_palete_pendente
                             where cd_deposito = " + this.CdDeposito.Valor.ToString() + @"
                             group by 1
                           ) x
                      order by 3";
        }


    }
}
