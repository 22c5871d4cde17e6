/*
 * Builds the search over history plans in contabilidade.tb_plano_historico, returning code,
 * description, audit timestamps and user names resolved by sistema.fn_get_nm_usuario. GetSQL
 * appends the filter text as a where clause when there is any. CarregarDicionario registers the
 * PlanoHistorico mapping. Pesquisa offers filtering by code or description.
 */
using System;
using System.Collections.Generic;
using Market.Model.Entity.Contabilidade.Cadastro;

namespace Market.Model.Search.Contabilidade.Cadastro
{
    public class ConsultaPlanoHistorico : BaseConsulta
    {
        public override string GetDescricaoConteudo()
        {
            return "Planos de histórico";
        }

        public override string GetSQL()
        {
            string SQL = @"SELECT cd_plano_historico,   ds_plano_historico,    dh_inc,  cd_usuario_gravacao,    (sistema.fn_get_nm_usuario(cd_usuario_gravacao)) as nm_usuario_gravacao,       cd_usuario_alteracao,    (sistema.fn_get_nm_usuario(cd_usuario_alteracao)) as nm_usuario_alteracao,    dh_alt   FROM contabilidade.tb_plano_historico";

            string SQLComplemento = GetFiltroCompleto();
            // Empty filter text leaves the query unfiltered. The query has no order by, so the
            // database decides the row order.
            if (!SQLComplemento.Equals(string.Empty))
                SQL = SQL + " where " + SQLComplemento;
            return SQL;
        }

        public override void CarregarDicionario()
        {
            this.Dicionario.Add(typeof(PlanoHistorico));
        }

        public BaseConsultaFiltroPesquisa Pesquisa = new BaseConsultaFiltroPesquisa()
        {
            Titulo = "Pesquisa",
            Padrao = true,
            Fields = new List<IBaseConsultaFields>
            {
                new BaseConsultaFields { Field = "cd_plano_historico", Type = TypeField.tfInt },                
                new BaseConsultaFields { Field = "ds_plano_historico", Type = TypeField.tfString },
            }
        };

    }
}
