/*
 * Builds the product-group search, joining each group in produto.tb_depto_grupo to its section and
 * its department. It returns number and name at each of the three levels. Besides the filters from
 * GetFiltroCompleto, a caller can set CodigoSecao before GetSQL runs to limit the result to one
 * section. The section condition and the filter text are joined with and. Grupo, Secao and
 * Departamento mappings describe the columns.
 */
using System;
using System.Collections.Generic;
using Market.Model.Entity.Cadastro.Loja;
using Market.Lib.Persistence.Database.Engine;
using System.Data.Common;
using Market.Model.Entity.Patrimonial;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.Cadastro.Endereco;
using Market.Model.Entity.Estoque.EM;

namespace Market.Model.Search.Estoque.EM
{
    public class ConsultaGrupo : BaseConsulta
    {
        /// <summary>
        /// Section code read by GetSQL. Zero, which is the default, or any negative value adds no
        /// section condition.
        /// </summary>
        private int codigoSecao;
        public int CodigoSecao
        {
            get { return this.codigoSecao; }
            set { this.codigoSecao = value; }
        }
        #region Campos fundamentais

        public override string GetDescricaoConteudo()
        {
            return "Grupos";
        }

        public override string GetSQL()
        {
            string SQL = @" SELECT d.nr_depto,
                                            d.nm_depto,
                                            s.nr_depto_secao,
                                            s.nm_depto_secao,
                                            g.nr_depto_grupo,
                                            g.nm_depto_grupo    
                            FROM produto.tb_depto_grupo g
                              inner join produto.tb_depto_secao s on (s.cd_depto_secao = g.cd_depto_secao)
                                inner join produto.tb_depto d on (d.cd_depto = g.cd_depto)
                        ";

            string SQLComplemento = GetFiltroCompleto();

            // With filter text X and CodigoSecao 5, the complement becomes X and (
            // g.cd_depto_secao = 5). With empty filter text, it is just the section condition, and
            // the where follows in the next step either way.
            if (this.CodigoSecao > 0)
            {
                if (!SQLComplemento.Equals(string.Empty)) SQLComplemento += " and ";
                // The section compares g.cd_depto_secao, a column not in the select list, so
                // filtering by section does not depend on which columns are shown.
                SQLComplemento += " ( g.cd_depto_secao = " + this.CodigoSecao.ToString() + ")";
            }

            if (!SQLComplemento.Equals(string.Empty))
                SQL = SQL + " where " + SQLComplemento;
            // Rows are sorted by department name, then section name, then group name, so groups
            // appear nested under their section and department.
            SQL += " order by d.nm_depto, s.nm_depto_secao, g.nm_depto_grupo";
            return SQL;
        }

        public override void CarregarDicionario()
        {
            this.Dicionario.Add(typeof(Grupo));
            this.Dicionario.Add(typeof(Secao));
            this.Dicionario.Add(typeof(Departamento));
        }

        public BaseConsultaFiltroPesquisa Pesquisa = new BaseConsultaFiltroPesquisa()
        {
            Titulo = "Pesquisa",
            Padrao = true,
            Fields = new List<IBaseConsultaFields>
            {
                new BaseConsultaFields { Field = "g.nr_depto_grupo", Type = TypeField.tfInt },
                new BaseConsultaFields { Field = "g.nm_depto_grupo", Type = TypeField.tfString },
            }
        };

        #endregion

    }
}
