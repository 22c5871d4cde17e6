/*
 * Builds the cost-center search: contabilidade.tb_centro_custo joined to its department in
 * produto.tb_depto, with the creating and last-changing user resolved to names. The filter text
 * from GetFiltroCompleto becomes the where clause. The CentroCusto and Departamento mappings
 * describe the columns. Pesquisa filters by code or name.
 */
using System;
using System.Collections.Generic;
using Market.Model.Entity.Contabilidade.Cadastro;
using Market.Model.Entity.Estoque.EM;

namespace Market.Model.Search.Contabilidade.Cadastro
{
    public class ConsultaCentroCusto : BaseConsulta
    {
        public override string GetDescricaoConteudo()
        {
            return "Centro de custo";
        }

        public override string GetSQL()
        {
            // The department join is an inner join, so a cost center whose cd_depto has no
            // matching row in produto.tb_depto is left out. User names come from
            // sistema.fn_get_nm_usuario, called once per user column.
            string SQL = @"SELECT c.cd_centro_custo,  c.nm_centro_custo,    c.cd_depto,    d.nm_depto,    c.cd_usuario_gravacao,   (sistema.fn_get_nm_usuario(c.cd_usuario_gravacao)) as nm_usuario_gravacao,  c.dh_inc,  c.cd_usuario_alteracao,    (sistema.fn_get_nm_usuario(c.cd_usuario_alteracao)) as nm_usuario_alteracao,   c.dh_alt FROM contabilidade.tb_centro_custo c   inner join produto.tb_depto d on (d.cd_depto = c.cd_depto)";

            string SQLComplemento = GetFiltroCompleto();
            // There is no order by, so with or without a where the row order is left to the
            // database.
            if (!SQLComplemento.Equals(string.Empty))
                SQL = SQL + " where " + SQLComplemento;
            return SQL;
        }

        public override void CarregarDicionario()
        {
            this.Dicionario.Add(typeof(CentroCusto));
            this.Dicionario.Add(typeof(Departamento));
        }

        public BaseConsultaFiltroPesquisa Pesquisa = new BaseConsultaFiltroPesquisa()
        {
            Titulo = "Pesquisa",
            Padrao = true,
            Fields = new List<IBaseConsultaFields>
            {
                new BaseConsultaFields { Field = "cd_centro_custo", Type = TypeField.tfInt },                
                new BaseConsultaFields { Field = "nm_centro_custo", Type = TypeField.tfString },
            }
        };
    }
}
