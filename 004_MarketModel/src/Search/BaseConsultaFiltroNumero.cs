/*
 * Integer equality filter. When the filter is active and Valor is non-zero, each field becomes
 * "field = value"; the conditions are OR-joined and wrapped in parentheses. Changing Valor raises
 * the filter-changed notice and then the property-changed notice. ValorMinimo and ValorMaximo are
 * plain settings that this class does not read.
 */
using System;
using Market.Lib.Functions;
using Market.Model.Entity;
namespace Market.Model.Search
{
    public class BaseConsultaFiltroNumero : BaseConsultaFiltro, IBaseConsultaFiltro
    {
        int valor;
        public int Valor
        {
            get { return  this.valor; }
            set { 
                this.valor = value;
                this.OnFilterChanged(this);
                this.NotifyPropertyChanged("Valor");
            }
        }

        int valorMinimo;
        public int ValorMinimo
        {
            get { return valorMinimo; }
            set { valorMinimo = value; }
        }

        int valorMaximo = 1;
        public int ValorMaximo
        {
            get { return valorMaximo; }
            set { valorMaximo = value; }
        }


        public string GetFiltro()
        {
            String clausula = String.Empty;

            if (!this.IsFiltroOK())
                return String.Empty;

            foreach (BaseConsultaFields f in this.Fields)
            {
                clausula = SQLUtils.AddClause(clausula, " or ", "(" + f.FieldTable + " = " + this.Valor.ToString() + ")");
            }

            if (!clausula.Equals(String.Empty))
                clausula = "(" + clausula + ")";

            return clausula;
        }

        public Object ValorFiltro
        {
            get { return Valor; }
        }



        public string GetDescricaoCompletaValor()
        {
            if (!this.IsFiltroOK())
                return String.Empty;

            return this.Titulo + " " + this.Valor.ToString();
        }

        public bool IsFiltroOK()
        {
            // Zero means "no value": Valor 0 produces no condition. Valor 5 on fields a and b
            // yields "(a = 5)" and "(b = 5)" OR-joined inside one outer pair of parentheses.
            return this.Ativo && this.Valor != 0;
        }
    }
}
