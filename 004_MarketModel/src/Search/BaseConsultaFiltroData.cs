/*
 * Date comparison filter: the user picks a date and an operator, and each configured field becomes
 * "field sign date", OR-joined into one clause. Setting the date or the operator raises the
 * filter-changed notice, then the property-changed notice. Unlike the check, number and decimal
 * filters, the result is not wrapped in outer parentheses.
 */
using System;
using Market.Lib.Functions;

namespace Market.Model.Search
{
    public class BaseConsultaFiltroData : BaseConsultaFiltro,IBaseConsultaFiltro
    {
        DateTime? valor;
		
		public DateTime? Valor
        {
            get { return this.valor; }
            set 
            { 
            	this.valor= value;
            	this.OnFilterChanged(this);
                this.NotifyPropertyChanged("Valor");
            }          
        }


		public BaseConsultaOperador Operador
        {
            get
            {
                // Builds a fresh operator object from the stored kind. Any kind outside the six
                // listed falls back to equality, so this getter never returns null.
                switch (this.tipoOperador)
                {
                    case TypeOperator.toIgual:       return BaseConsultaOperador.OperadorIgual();
                    case TypeOperator.toDiferente:   return BaseConsultaOperador.OperadorDiferente();
                    case TypeOperator.toMaior:       return BaseConsultaOperador.OperadorMaior();
                    case TypeOperator.toMaiorIgual:  return BaseConsultaOperador.OperadorMaiorIgual();
                    case TypeOperator.toMenor:       return BaseConsultaOperador.OperadorMenor();
                    case TypeOperator.toMenorIgual:  return BaseConsultaOperador.OperadorMenorIgual();
                }
                return BaseConsultaOperador.OperadorIgual();
            }
        } 

        public string GetDescricaoCompletaValor()
        {
            if (!this.IsFiltroOK())
                return String.Empty;

            // The description is the title, the operator's sign, " - " and the date's default
            // ToString text. The ToString text carries the time part as well as the date.
            return this.Titulo + " " + this.Operador.Sinal + " - " + this.Valor.ToString();
        }
		
		TypeOperator tipoOperador;
    	public TypeOperator TipoOperador
        {
            get { return this.tipoOperador; }
            set 
            { 
            	this.tipoOperador = value;
            	this.OnFilterChanged(this);
                this.NotifyPropertyChanged("TipoOperador");
            }          
        }
    	
    	
        public string GetFiltro()
        {
            String clausula = "";

            if (!this.IsFiltroOK())
                return "";

            foreach (BaseConsultaFields f in this.Fields)
            {
				// The same sign and date go to every field. The date is turned into SQL text by
				// DateTimeHelper.FormatoDataDBQuoted, so two fields give two parenthesised
				// comparisons joined by " or ".
				if (this.Valor.HasValue)
	                clausula = SQLUtils.AddClause(clausula, " or ", "(" + f.FieldTable + " " + this.Operador.Sinal + " " + Lib.Functions.DateTimeHelper.FormatoDataDBQuoted(this.Valor.Value) + ")");
            }
            return clausula;
        }

        public Object ValorFiltro
        {
            get { return Valor; }
        }

        public bool IsFiltroOK()
        {
            // Requires an active filter and a date. The Operador test always passes because its
            // getter has an equality fallback.
            return this.Ativo && (this.valor.HasValue)
                              && (this.Operador != null);
        }
    }
}
