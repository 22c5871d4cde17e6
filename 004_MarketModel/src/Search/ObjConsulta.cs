/*
 * Base for query objects. It supplies the default connection and helpers that build SQL fragments:
 * a WHERE built from an entity's values, a CASE that turns stored enum values into display texts,
 * and an AND-join of the active filters.
 */
using System;
using System.Collections.Generic;
using Market.Model.Entity;
using Market.Lib.Persistence.Database.SGDB;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Functions;
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Search
{
    public abstract class ObjConsulta : BaseDado
    {
        public virtual IConnection getConnectionDefault()
        {
            return Lib.Persistence.Database.Engine.DatabaseUtils.DefaultConnection;
        }

        /// <summary>
        /// Pass addWhere false to get only the conditions, for appending to a WHERE that already
        /// exists. The condition text comes from the connection's SGDB dialect.
        /// </summary>
        protected string getWhere(IBaseDado item, string alias = "", bool addWhere = true)
        {
            bool keepAlias = false;
            return  ((addWhere) ? " where ":"") + getConnectionDefault().SGDB.GetDML_Where(item, true, alias, keepAlias);
        }

        public static string GetSQLCaseEnum(Type type, string field, string table="", bool adicionarApelido = true)
        {
            // For an enum on field st of table t, this builds a CASE on t.st with one WHEN per
            // enum member. Each WHEN compares the quoted value and returns the quoted display
            // text, and the result is aliased ds_st.
            string retorno = "(case (" +
                                       (table.Equals(String.Empty) ? "" : (table + ".")) +
                                       field + ") ";

            foreach (EnumLookupBinding e in EnumHelper.ToLookupList(type))
            {
                retorno += "when " + StringHelper.QuotedStr(Convert.ToString(e.Value)) +
                           " then " + StringHelper.QuotedStr(e.DisplayText);
            }


            retorno += " end )" + (adicionarApelido? " as ds_" + field :"");
            return retorno;
        }


        protected string getWhereListFiltros(List<IBaseConsultaFiltro> listFiltros)
        {
            string retorno = "";
            if ((listFiltros != null && listFiltros.Count > 0))
            {
                foreach (IBaseConsultaFiltro item in listFiltros)
                {
                    // Inactive or incomplete filters are skipped, and the clauses of the remaining
                    // filters are AND-joined. Separate filters therefore narrow the result
                    // together, while the fields inside one filter are ORed.
                    if (item.IsFiltroOK())
                    {
                        retorno = SQLUtils.AddClause(retorno, " and ", item.GetFiltro());    
                    }                    
                }
            }

            return retorno;
        }

    }
}
