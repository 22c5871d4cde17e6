/*
 * Filter over the department, section, group and subgroup codes held in ListEM. GetFiltro uses
 * only the most specific level present: subgroup codes if any exist, otherwise group, then
 * section, then department. Each code becomes an equality on that level's column, and these are
 * OR-joined and wrapped. Column names default to the cd_depto family and can be changed. A
 * non-empty Table prefixes each column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Market.Lib.Functions;
using Market.Model.Entity.Estoque.EM;

namespace Market.Model.Search
{
    public class ConsultaFiltroEM : BaseConsultaFiltro, IBaseConsultaFiltro
    {
        /// <summary>
        /// When empty, column names are written unqualified; otherwise they are written as
        /// table.column.
        /// </summary>
        string table = String.Empty;
        string fieldDepto = "cd_depto";
        string fieldSecao = "cd_depto_secao";
        string fieldGrupo = "cd_depto_grupo";
        string fieldSubGrupo = "cd_depto_subgrupo";

        List<EMReduzida> listEM;
        public List<EMReduzida> ListEM
        {
            get { return listEM; }
            set { listEM = value; }
        }

        public string Table
        {
            get { return table; }
            set { table = value; }
        }

        public string FieldDepto
        {
            get { return fieldDepto; }
            set { fieldDepto = value; }
        }

        public string FieldSecao
        {
            get { return fieldSecao; }
            set { fieldSecao = value; }
        }

        public string FieldGrupo
        {
            get { return fieldGrupo; }
            set { fieldGrupo = value; }
        }

        public string FieldSubGrupo
        {
            get { return fieldSubGrupo; }
            set { fieldSubGrupo = value; }
        }

        public string GetDescricaoCompletaValor()
        {
            if (!this.IsFiltroOK())
                return String.Empty;

            return " Filtro por estrutura mercadológica ";
        }


        public string GetFiltro()
        {
            if (!this.IsFiltroOK())
                return String.Empty;

            String clausula = String.Empty;

            // For example, a list holding group 3 and subgroups 10 and 11 gives only
            // (cd_depto_subgrupo = 10) and (cd_depto_subgrupo = 11), joined by or. Group 3 is
            // ignored because a finer level matched.
            foreach (EMReduzida emRed in this.ListEM.Where(x => x.Tipo == TipoEMResuzida.SubGrupo))
            {
                clausula = SQLUtils.AddClause(clausula, " or ", "(" + (Table != String.Empty ? Table + "." : "") + FieldSubGrupo + " = " + emRed.Codigo + ")");
            }

            // Each coarser level is tried only while the finer levels have produced nothing.
            if (clausula.Equals(String.Empty))
            {
                foreach (EMReduzida emRed in this.ListEM.Where(x => x.Tipo == TipoEMResuzida.Grupo))
                {
                    clausula = SQLUtils.AddClause(clausula, " or ", "(" + (Table != String.Empty ? Table + "." : "") + FieldGrupo + " = " + emRed.Codigo + ")");
                }
            }

            if (clausula.Equals(String.Empty))
            {
                foreach (EMReduzida emRed in this.ListEM.Where(x => x.Tipo == TipoEMResuzida.Secao))
                {
                    clausula = SQLUtils.AddClause(clausula, " or ", "(" + (Table != String.Empty ? Table + "." : "") + FieldSecao + " = " + emRed.Codigo + ")");
                }
            }

            if (clausula.Equals(String.Empty))
            {
                foreach (EMReduzida emRed in this.ListEM.Where(x => x.Tipo == TipoEMResuzida.Depto))
                {
                    clausula = SQLUtils.AddClause(clausula, " or ", "(" + (Table != String.Empty ? Table + "." : "") + FieldDepto + " = " + emRed.Codigo + ")");
                }
            }

            if (!clausula.Equals(String.Empty))
                clausula = "(" + clausula + ")";

            return clausula;
        }

        public Object ValorFiltro
        {
            get { return ListEM; }
        }

        public bool IsFiltroOK()
        {
            // An empty list passes this check but produces an empty clause; only a null list
            // disables the filter.
            return this.Ativo && (this.ListEM != null);
        }

    }
}
