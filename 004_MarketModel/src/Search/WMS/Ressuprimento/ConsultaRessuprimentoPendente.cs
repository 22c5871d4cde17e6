/*
 * Lists the pending replenishment pallets of one required depot, each with the cell it sits in.
 * Rows are sorted by the cell's nr_ordem_rota and map to ConsultaRessuprimentoPendenteRetorno.
 * CdDeposito is declared after GetSQL, but as an instance field initializer it already exists
 * before GetSQL can run.
 */
using System.Collections.Generic;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.WMS.Cadastro;

namespace Market.Model.Search.WMS.Ressuprimento
{
    public class ConsultaRessuprimentoPendente : BaseConsultaObj<Market.Model.Search.WMS.Ressuprimento.ConsultaRessuprimentoPendenteRetorno>
    {

        public override string GetSQL()
        {
            // Each pallet's cell is found through wms.fn_get_cd_celula_posicao_deposito. The inner
            // join drops pallets that have no matching cell, and a null tp_lado is replaced by
            // 'D'.
            return @"SELECT 
                                  e.cd_palete,
                                  c.nr_rua,
                                  coalesce(c.tp_lado, 'D') as tp_lado,
                                  c.nr_nivel,
                                  c.nr_coluna,
                                  e.tp_ressuprimento,
                                  e.dt_ressuprimento,
                                  e.cd_usuario_deposito_ressuprimento
                           FROM wms.tb_ressuprimento_palete e
                                inner join wms.tb_celula c on (c.cd_posicao_deposito = wms.fn_get_cd_celula_posicao_deposito( e.cd_palete  )) 
                           where e.cd_deposito = " + this.CdDeposito.Valor.ToString() + @"
                           and e.is_pendente
                           order by c.nr_ordem_rota";
        }

        public BaseConsultaFiltroNumero CdDeposito = new BaseConsultaFiltroNumero()
        {
            Padrao = true,
            Obrigatorio = true,
            Titulo = "Depósito",
            Fields = new List<IBaseConsultaFields>
            {
                new BaseConsultaFields{ Field = "cd_deposito", Type = TypeField.tfInt}
            }
        };

        public override string GetDescricaoConteudo()
        {
            return "Itens ressuprimento";
        }

    }
}
