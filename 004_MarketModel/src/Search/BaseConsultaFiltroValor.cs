/*
 * Decimal comparison filter. A value and one of six operator kinds produce "field sign value" for
 * each field, and these conditions are OR-joined. Setting Valor or TipoOperador raises the
 * filter-changed notice and then the property-changed notice. The value is turned into SQL text by
 * SQLUtils.GetSQLValue.
 */
using System;
using System.Collections.Generic;
using Market.Lib.Functions;
using Market.Model.Entity;

namespace Market.Model.Search
{
    public class BaseConsultaFiltroValor : BaseConsultaFiltro, IBaseConsultaFiltro
    {
        decimal? valor;
        public decimal? Valor
        {
            get { return this.valor; }
            set { 
                this.valor = value;
                this.OnFilterChanged(this);
                this.NotifyPropertyChanged("Valor");
            }
        }

        public BaseConsultaOperador Operador
        {
            get
            {
                // Operator kinds not listed here fall back to equality, so Operador never returns
                // null.
                switch (tipoOperador)
                {
                    case TypeOperator.toIgual: return BaseConsultaOperador.OperadorIgual();
                    case TypeOperator.toDiferente: return BaseConsultaOperador.OperadorDiferente();
                    case TypeOperator.toMaior: return BaseConsultaOperador.OperadorMaior();
                    case TypeOperator.toMaiorIgual: return BaseConsultaOperador.OperadorMaiorIgual();
                    case TypeOperator.toMenor: return BaseConsultaOperador.OperadorMenor();
                    case TypeOperator.toMenorIgual: return BaseConsultaOperador.OperadorMenorIgual();
                }
                return BaseConsultaOperador.OperadorIgual();
            }
        }


        TypeOperator tipoOperador;
        public TypeOperator TipoOperador
        {
            get { return this.tipoOperador; }
            set { 
                this.tipoOperador = value;
                this.OnFilterChanged(this);
                this.NotifyPropertyChanged("TipoOperador");
            }
        }

        

        public string GetDescricaoCompletaValor()
        {
            if (!this.IsFiltroOK())
                return String.Empty;

            // The description uses the operator's Descricao in lower case rather than its sign,
            // giving readable text made of the title, the operator wording and the value.
            return this.Titulo + " " + this.Operador.Descricao.ToLower() + " " + this.Valor.ToString();
        }

        /// <summary>
        /// The result is wrapped in parentheses, so with more than one field the OR group stays
        /// together next to an AND.
        /// </summary>
        public string GetFiltro()
        {
            String clausula = "";

            if (!this.IsFiltroOK())
                return "";

            foreach (BaseConsultaFields f in this.Fields)
            {
                // Every field shares the one operator and value, so two fields with greater-than
                // 10 give two comparisons joined by " or ".
                clausula = SQLUtils.AddClause(clausula, " or ", "(" + f.FieldTable + " " + this.Operador.Sinal + " " + SQLUtils.GetSQLValue(this.Valor) + ")");
            }
            return clausula == "" ? "" : "(" + clausula + ")";
        }

        public Object ValorFiltro
        {
            get { return Valor; }
        }

        public bool IsFiltroOK()
        {
            // A zero value disables the filter just as a null value does, so conditions such as
            // "equal to 0" or "greater than 0" never reach the query.
            return this.Ativo && (this.valor.HasValue) 
                              && (this.Operador != null) 
                              && (this.valor.GetValueOrDefault() != 0);
        }
    }
}
