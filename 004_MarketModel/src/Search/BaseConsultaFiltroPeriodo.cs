/*
 * Date-range filter. A start date, an end date or both can be set, and every field in Fields
 * receives an inclusive bound for each date that is set. Each date change raises OnFilterChange
 * and PropertyChanged. The filter counts as in use only while it is active and at least one date
 * is set.
 */
using System;

using Market.Lib.Functions;

using Market.Lib.Persistence.Database.SGDB;
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Persistence.Database.Engine;

namespace Market.Model.Search
{
    public class BaseConsultaFiltroPeriodo : BaseConsultaFiltro, IBaseConsultaFiltro
    {
        #region private
        private DateTime? dtInicial = null;

        private DateTime? dtFinal = null;
        #endregion


        #region propriedades

        /// <summary>
        /// Data inicial do período
        /// </summary>
        public DateTime? DtInicial
        {
            get { return dtInicial; }
            set { 
                dtInicial = value;
                // Listeners of the filter are told first, and bound properties after them.
                OnFilterChanged(this);
                NotifyPropertyChanged("DtInicial");
            }
        }

        /// <summary>
        /// Data final do período
        /// </summary>
        public DateTime? DtFinal
        {
            get { return dtFinal; }
            set { 
                dtFinal = value;
                OnFilterChanged(this);
                NotifyPropertyChanged("DtFinal");
            }
        }


        #endregion
        #region overrides
        /// <summary>
        /// Builds a text that describes the chosen range, with dates formatted as dd/MM/yyyy. With
        /// both dates it gives the title followed by "start à end"; with only the start date it
        /// appends " - Iniciando em " and the date; with only the end date it appends " - Até " and
        /// the date. With no date it returns "".
        /// </summary>
        public string GetDescricaoCompletaValor()
        {
            // Caso tenha completos retorna
            if (DtInicial != null && DtFinal != null)
            {
                // An inactive filter yields "" even when dates are set.
                if (!this.IsFiltroOK())
                {
                    return string.Empty;
                }
                return this.Titulo + " " + DtInicial.Value.ToString("dd/MM/yyyy") + " à " + DtFinal.Value.ToString("dd/MM/yyyy");
            }

            // Somente a data inicial informada
            if (DtInicial != null && DtFinal == null)
            {
                if (!this.IsFiltroOK())
                {
                    return string.Empty;
                }
                return this.Titulo + " - Iniciando em " + DtInicial.Value.ToString("dd/MM/yyyy");
            }

            // Somente a data final informada
            if (DtInicial == null && DtFinal != null)
            {
                if (!this.IsFiltroOK())
                {
                    return string.Empty;
                }
                return this.Titulo + " - Até " + DtFinal.Value.ToString("dd/MM/yyyy");
            }
            return string.Empty;
        }


        public string GetFiltro()
        {
            string sql = "";
            if (!this.IsFiltroOK())
            {
                return "";
            }

            // The foreach casts each entry to BaseConsultaFields, so Fields must hold only that
            // class. Each field gets its own bounds: for dt_emissao with both dates the result is
            // "(dt_emissao >= start)" and "(dt_emissao <= end)", with the dates quoted by
            // DateTimeHelper.FormatoDataDBQuoted. Two fields give four conditions, all joined with
            // " and " through SQLUtils.AddClause.
            foreach (BaseConsultaFields campo in this.Fields)
            {
                if (DtInicial != null)
                {
                    sql = SQLUtils.AddClause(sql, " and ", "(" + campo.FieldTable + " >= " + DateTimeHelper.FormatoDataDBQuoted((DateTime)DtInicial) + ")");
                }
                if (DtFinal != null)
                {
                    sql = SQLUtils.AddClause(sql, " and ", "(" + campo.FieldTable + " <= " + DateTimeHelper.FormatoDataDBQuoted((DateTime)DtFinal) + ")");
                }
            }
            return sql;
        }

        public object ValorFiltro
        {
            // Only the start date is exposed as the filter's value.
            get { return DtInicial; }
        }

        public bool IsFiltroOK()
        {
            // Inactive filters and filters without any date are skipped by BaseConsulta when it
            // builds the where clause.
            return (this.Ativo && (DtInicial!= null || DtFinal != null));
        }
        #endregion
    }
}
