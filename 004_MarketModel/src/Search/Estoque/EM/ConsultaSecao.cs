/*
 * Builds the SQL text for a listing of department sections. GetSQL joins each section to its
 * department, merges the inherited filter text from GetFiltroCompleto with an optional department
 * restriction, and sorts by names. CarregarDicionario registers the two entity types the columns
 * come from, and Pesquisa names the section number and name as search fields.
 */
using System.Collections.Generic;
using Market.Model.Entity.Estoque.EM;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Search.Estoque.EM
{
    public class ConsultaSecao : BaseConsulta
    {
        private int codigoDepto;

        #region Propriedades
        
        public int CodigoDepto
        {
            get { return codigoDepto; }
            set { codigoDepto = value; }
        }
        #endregion

        public override string GetDescricaoConteudo()
        {
 	         return "Seções";
        }
        
        public override string GetSQL()
        {
            string result = " SELECT d.nr_depto," +
                            "       d.nm_depto," +
                            "       s.nr_depto_secao," +
                            "       s.nm_depto_secao" +
                            "  FROM produto.tb_depto_secao s" +
                            "  inner join produto.tb_depto d on (d.cd_depto = s.cd_depto) ";
             
            string sqlWhereGeral = GetFiltroCompleto();

            // Zero or a negative CodigoDepto means no department restriction. With CodigoDepto = 5
            // and an empty inherited filter, the query gains "where  ( s.cd_depto = 5)". With an
            // inherited filter F, it gains "where F and  ( s.cd_depto = 5)".
            if (CodigoDepto > 0)
            {
                if (!sqlWhereGeral.Equals(string.Empty)) { sqlWhereGeral += " and "; }
                sqlWhereGeral += " ( s.cd_depto = " + CodigoDepto.ToString() + ")";
            }

            if (!sqlWhereGeral.Equals(string.Empty))
            {
                result = result + " where " + sqlWhereGeral;
            }


            // The ordering is appended after any where clause, so it stays the last clause of the
            // statement.
            result += " order by d.nm_depto, s.nm_depto_secao";

            return result;
        }

        public override void CarregarDicionario()
        {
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
                    Field = "nr_depto_secao",
                    Type = TypeField.tfInt
                },
                new BaseConsultaFields()
                {
                    Field = "nm_depto_secao",
                    Type = TypeField.tfString
                }
            }
        };
    }
}
