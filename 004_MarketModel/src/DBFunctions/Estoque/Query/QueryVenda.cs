/*
 * Computes a store's monthly sales totals from venda.vw_venda_loja over a half-open range. The
 * range runs from the first day of the month up to, but not including, the first day of the next
 * month. The taxed total subtracts the exempt total, so one taxed figure costs two queries.
 */
using Market.Lib.Functions;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.SGDB;
using System;
using System.Data;

namespace Market.Model.DBFunctions.Estoque.Query
{
    public class QueryVenda
    {
        public decimal TotalSaidaTributadaMes(int loja, int mes, int ano, IConnection connection)
        {
            // Builds the first day of the month from the year and month. For mes 3 this is the
            // first of March of that year.
            DateTime data = new DateTime(ano, mes, 1);
            using (DataTable dt = DatabaseUtils.ExecuteDataTable("select sum(vl_venda) as vl_total_saida " +
                                                                 " from venda.vw_venda_loja " +
                                                                 "      where dt_venda >= " + DateTimeHelper.FormatoDataDBQuoted(data) +
                                                                 " and " +
                                                                 "      dt_venda < " + DateTimeHelper.FormatoDataDBQuoted(data.AddMonths(1))
                                                                 + " and nr_loja = " + loja.ToString(), connection))
            {
                // Taxed total is all sales minus sales with tp_tributacao = 1. For example, 10,000
                // in the month with 2,500 exempt gives 7,500.
                return DataTableHelper.GetDecimal(dt, 0, "vl_total_saida") - this.TotalSaidaIsentaMes(loja, mes, ano, connection);
            }
        }

        /// <summary>
        /// Uses the same range, narrowed to tp_tributacao = 1. For mes 12, AddMonths(1) rolls into
        /// January of the next year. A mes outside 1 to 12 makes the DateTime constructor throw
        /// before any query runs.
        /// </summary>
        public decimal TotalSaidaIsentaMes(int loja, int mes, int ano, IConnection connection)
        {
            DateTime data = new DateTime(ano, mes, 1);
            using (DataTable dt = DatabaseUtils.ExecuteDataTable("select sum(vl_venda) as vl_saida_isenta " +
                                                                 " from venda.vw_venda_loja " +
                                                                 "      where dt_venda >= " + DateTimeHelper.FormatoDataDBQuoted(data) +
                                                                 " and " +
                                                                 "      dt_venda < " + DateTimeHelper.FormatoDataDBQuoted(data.AddMonths(1))
                                                                 + "and tp_tributacao = 1 " +
                                                                 " and nr_loja = " + loja.ToString(), connection))
            {
                return DataTableHelper.GetDecimal(dt, 0, "vl_saida_isenta");
            }
        }
    }
}
