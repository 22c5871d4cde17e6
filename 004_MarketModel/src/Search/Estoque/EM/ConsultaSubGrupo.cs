/*
 * Builds the SQL text for a subgroup listing, joining each subgroup to its group, section and
 * department and returning the number and name of all four levels. GetSQL merges the inherited
 * filter from GetFiltroCompleto with an optional group restriction. CarregarDicionario registers
 * the four entity types behind the columns, and Pesquisa lists the subgroup number and name as
 * search fields, qualified with the u alias of the subgroup table.
 */
using System.Collections.Generic;
using Market.Model.Entity.Estoque.EM;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Search.Estoque.EM
{
    public class ConsultaSubGrupo : BaseConsulta
    {
        private int codigoGrupo;

        #region Propriedades
        
        public int CodigoGrupo
        {
            get { return codigoGrupo; }
            set { codigoGrupo = value; }
        }
        #endregion
        
        public override string GetDescricaoConteudo()
        {
 	         return "Sub-grupos";
        }
        
        public override string GetSQL()
        {
            // The section and department joins both use keys stored on the subgroup row itself,
            // not keys reached through the group row.
            string result = " SELECT d.nr_depto,              " +
                            "        d.nm_depto,              " +
                            "        s.nr_depto_secao,        " +
                            "        s.nm_depto_secao,        " +
                            "        g.nr_depto_grupo,        " +
                            "        g.nm_depto_grupo,        " +
                            "        u.nr_depto_subgrupo,     " +
                            "        u.nm_depto_subgrupo     " +

                            " from produto.tb_depto_subgrupo u" +
                            "      inner join produto.tb_depto_grupo g on (g.cd_depto_grupo = u.cd_depto_grupo       ) " +
                            "      inner join produto.tb_depto_secao s on (s.cd_depto_secao = u.cd_depto_secao       )" +
                            "      inner join produto.tb_depto d on (d.cd_depto = u.cd_depto)";

            string sqlWhereGeral = GetFiltroCompleto();

            // A positive CodigoGrupo, say 7, adds "( g.cd_depto_grupo = 7)", joined to any
            // inherited filter with "and". A value of zero or less leaves the filter untouched,
            // and an empty result adds no where clause at all.
            if (CodigoGrupo > 0)
            {
                if (!sqlWhereGeral.Equals(string.Empty)) { sqlWhereGeral += " and "; }
                sqlWhereGeral += " ( g.cd_depto_grupo = " + CodigoGrupo.ToString() + ")";
            }

            if (!sqlWhereGeral.Equals(string.Empty))
            {
                result = result + " where " + sqlWhereGeral;
            }

            // The ordering runs from department name down to subgroup name, so rows of the same
            // hierarchy branch sit together.
            result += " order by d.nm_depto, s.nm_depto_secao, g.nm_depto_grupo, u.nm_depto_subgrupo";

            return result;
        }

        public override void CarregarDicionario()
        {
            this.Dicionario.Add(typeof(SubGrupo));
            this.Dicionario.Add(typeof(Grupo));
            this.Dicionario.Add(typeof(Secao));
            this.Dicionario.Add(typeof(Departamento));
        }

        public BaseConsultaFiltroPesquisa Pesquisa = new BaseConsultaFiltroPesquisa()
        {
            Titulo = "Pesquisa",
            Padrao = true,
            Fields = new List<IBaseConsultaFields>()
            {
                new BaseConsultaFields()
                {
                    Field = "u.nr_depto_subgrupo",
                    Type = TypeField.tfInt
                },
                new BaseConsultaFields()
                {
                    Field = "u.nm_depto_subgrupo",
                    Type = TypeField.tfString
                }
            }
        };
    }
}
