/*
 * Builds a yes-or-no filter. When Selecionado is set, each configured field expression becomes its
 * own condition, and these conditions are OR-joined and wrapped in parentheses. When it is clear,
 * no condition is produced. Setting the flag raises the filter-changed notice first and then the
 * property-changed notice.
 */
using System;
using Market.Lib.Functions;

namespace Market.Model.Search
{
    public class BaseConsultaFiltroCheck : BaseConsultaFiltro, IBaseConsultaFiltro
    {
        bool selecionado;
        public bool Selecionado
        {
            get { return this.selecionado; }
            set
            {
                this.selecionado = value;
                this.OnFilterChanged(this);
                this.NotifyPropertyChanged("Selecionado");
            }
        }



        public string GetDescricaoCompletaValor()
        {
            // An active but unticked filter passes IsFiltroOK and yet yields an empty description
            // and an empty clause.
            if ((!this.IsFiltroOK()) || (!Selecionado))
                return String.Empty;

            return this.Titulo;
        }

        public string GetFiltro()
        {
            String clausula = String.Empty;

            if (!this.IsFiltroOK())
                return String.Empty;

            foreach (BaseConsultaFields f in this.Fields)
            {
                if (Selecionado)
                {
                    // FieldTable is used as a whole boolean expression, with no operator or value
                    // added. For fields a and b, the pieces "(a ) " and "(b ) " are joined with "
                    // or ".
                    clausula = SQLUtils.AddClause(clausula, " or ", "(" + f.FieldTable + " ) ");
                }
            }

            if (!clausula.Equals(String.Empty))
                clausula = "(" + clausula + ")";

            return clausula;
        }

        public Object ValorFiltro
        {
            get { return Selecionado; }
        }

        public bool IsFiltroOK()
        {
            return this.Ativo;
        }
    }
}
