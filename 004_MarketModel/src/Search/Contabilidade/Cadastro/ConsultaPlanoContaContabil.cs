/*
 * Builds the search over accounting chart-of-account plans in
 * contabilidade.tb_plano_conta_contabil. It returns code, description, audit dates and the names
 * of the creating and changing users. GetSQL adds the filter text from GetFiltroCompleto as a
 * where clause. The PlanoContaContabil mapping describes the columns. Pesquisa filters by code or
 * description.
 */
using System;
using System.Collections.Generic;
using Market.Model.Entity.Contabilidade.Cadastro;

namespace Market.Model.Search.Contabilidade.Cadastro
{
    public class ConsultaPlanoContaContabil : BaseConsulta
    {
        public override string GetDescricaoConteudo()
        {
            return "Planos de conta contábil";
        }

        public override string GetSQL()
        {
            string SQL = @"SELECT cd_plano_conta_contabil,   ds_plano_conta_contabil,    dh_inc,  cd_usuario_gravacao,    (sistema.fn_get_nm_usuario(cd_usuario_gravacao)) as nm_usuario_gravacao,    cd_usuario_alteracao,    (sistema.fn_get_nm_usuario(cd_usuario_alteracao)) as nm_usuario_alteracao,    dh_alt  FROM contabilidade.tb_plano_conta_contabil ";

            string SQLComplemento = GetFiltroCompleto();
            // Only non-empty filter text adds a where. No order by follows, so rows come in
            // whatever order the database returns.
            if (!SQLComplemento.Equals(string.Empty))
                SQL = SQL + " where " + SQLComplemento;
            return SQL;
        }

        public override void CarregarDicionario()
        {
            this.Dicionario.Add(typeof(PlanoContaContabil));
        }

        public BaseConsultaFiltroPesquisa Pesquisa = new BaseConsultaFiltroPesquisa()
        {
            Titulo = "Pesquisa",
            Padrao = true,
            Fields = new List<IBaseConsultaFields>
            {
                new BaseConsultaFields { Field = "cd_plano_conta_contabil", Type = TypeField.tfInt },                
                new BaseConsultaFields { Field = "ds_plano_conta_contabil", Type = TypeField.tfString },
            }
        };

    }
}
