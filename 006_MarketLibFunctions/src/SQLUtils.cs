/*
 * Builds SQL text fragments. GetLike turns search text into ANDed LIKE conditions, AddClause
 * appends a condition with an operator, and GetSQLValue writes a decimal as a SQL literal.
 */
using System;

namespace Market.Lib.Functions
{

    /// <summary>
    /// Classe de comandos SQL
    /// </summary>
    public static class SQLUtils
    {
        public static string GetLike(string textoPesquisa, string campo)
        {
            string retorno = string.Empty;
            string filtro = string.Empty;
            string campoTemp = string.Empty;

            filtro = textoPesquisa.Trim();

            if (filtro == string.Empty)
            {
                return retorno;
            }

            // Each "+" starts a new term, and a term that follows "+" gets a leading "%". Example:
            // "ab+cd" on NOME gives ((NOME like 'ab%') and (NOME like '%cd%')). Blank search text
            // returns an empty string.
            while (filtro.IndexOf("+") > -1)
            {
                campoTemp = string.Empty;

                if (filtro.StartsWith("+"))
                {
                    campoTemp = "%";
                    filtro = filtro.Substring(1);
                }

                campoTemp = campoTemp + filtro.Substring(0, filtro.IndexOf("+") == -1 ? filtro.Length : filtro.IndexOf("+"));
                filtro = filtro.IndexOf("+") == -1 ? string.Empty : filtro.Substring(filtro.IndexOf("+"), (filtro.Length - filtro.IndexOf("+")));

                campoTemp = campoTemp + "%";
                // Quotes are doubled before QuotedStr wraps the value. Doing it in the other order
                // would double the wrapping quotes too.
                retorno = retorno + "(" + campo + " like " + campoTemp.Replace("'", "''").QuotedStr() + ") and ";
            }
        

            if (filtro.Trim() != string.Empty)
                retorno = retorno + "(" + campo + " like " + (filtro + "%").Replace("'", "''").QuotedStr() + ") and ";

            if (retorno.Trim() != string.Empty)
                retorno = "(" + retorno.Substring(0, retorno.Length - 5) + ")";

            return retorno;
        }

        public static string AddClause(this string currentClause, string op, string condition)
        {
            // An empty condition leaves the clause unchanged, and an empty clause gets no leading
            // operator. Example: "a=1".AddClause("and", "b=2") gives "a=1 and b=2".
            if (condition.Equals(string.Empty))
                return currentClause;

            return currentClause = currentClause + (currentClause.IsEmpty() ? "" : " " + op + " ") + condition;
        }

        /// <summary>
        /// Writes a decimal in SQL form, with "." as decimal mark and no group separators, whatever
        /// the current culture. Example: 1234.56 becomes "1234.56".
        /// </summary>
        public static string GetSQLValue(this decimal? value)
        {
            if (!value.HasValue)
                return "null";
            else
                return value.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
