/*
 * The same typed getters as for a single DataRow, addressed by row index and column name on a
 * DataTable, with overloads that read row 0 when no index is given. A table with no rows, tested
 * through Vazio, gives the type's default instead of throwing. DBNull and empty-string cells give
 * the same defaults. A row index outside a non-empty table still reaches the Rows indexer and
 * throws.
 */
using System;
using System.Text;
using System.Data;

namespace PrimitiveLibrary.Helper
{
    public static class DataTableHelper
    {
        public static decimal GetDecimal(this DataTable table, int row, string column)
        {
            object value = 0;
            // Vazio guards only the empty table: for a table of 3 rows, row 5 throws
            // IndexOutOfRangeException from Rows.
            if (!table.Vazio())
            {
                if (!table.Rows[row][column].ToString().Equals(string.Empty))
                {
                    value = table.Rows[row][column];
                }
            }
            return Convert.ToDecimal(value);
        }
        /// <summary>
        /// Reads row 0; on an empty table this still returns 0.
        /// </summary>
        public static decimal GetDecimal(this DataTable table, string column)
        {
            return table.GetDecimal(0, column);
        }

        public static DateTime? GetDateTime(this DataTable table, int row, string column)
        {
            object value = null;
            if (!table.Vazio())
            {
                if (!table.Rows[row][column].ToString().Equals(string.Empty))
                {
                    value = table.Rows[row][column];
                }
            }
            // Null rather than a default date, both for an empty table and for an empty or DBNull
            // cell.
            DateTime? result = null;
            if (value != null)
            {
                result = Convert.ToDateTime(value);
            }
            return result;
        }
        public static DateTime? GetDateTime(this DataTable table, string column)
        {
            return table.GetDateTime(0, column);
        }

        public static int GetInt(this DataTable table, int row, string column)
        {
            object value = 0;
            if (!table.Vazio())
            {
                if (!table.Rows[row][column].ToString().Equals(string.Empty))
                {
                    value = table.Rows[row][column];
                }
            }
            return Convert.ToInt32(value);
        }
        public static int GetInt(this DataTable table, string column)
        {
            return table.GetInt(0, column);
        }

        public static Int64 GetInt64(this DataTable table, int row, string column)
        {
            object value = 0;
            if (!table.Vazio())
            {
                if (!table.Rows[row][column].ToString().Equals(string.Empty))
                {
                    value = table.Rows[row][column];
                }
            }
            return Convert.ToInt64(value);
        }
        public static Int64 GetInt64(this DataTable table, string column)
        {
            return table.GetInt64(0, column);
        }

        public static Int16 GetInt16(this DataTable table, int row, string column)
        {
            object value = 0;
            if (!table.Vazio())
            {
                if (!table.Rows[row][column].ToString().Equals(string.Empty))
                {
                    value = table.Rows[row][column];
                }
            }
            return Convert.ToInt16(value);
        }
        public static Int16 GetInt16(this DataTable table, string column)
        {
            return table.GetInt16(0, column);
        }

        public static bool GetBool(this DataTable table, int row, string column)
        {
            object value = false;
            if (!table.Vazio())
            {
                if (!table.Rows[row][column].ToString().Equals(string.Empty))
                {
                    value = table.Rows[row][column];
                }
            }
            return Convert.ToBoolean(value);
        }
        public static bool GetBool(this DataTable table, string column)
        {
            return table.GetBool(0, column);
        }

        public static string GetString(this DataTable table, int row, string column)
        {
            // "" is the same as string.Empty, so an empty table, DBNull and an empty cell all give
            // the empty string.
            object value = "";
            if (!table.Vazio())
            {
                if (!table.Rows[row][column].ToString().Equals(string.Empty))
                {
                    value = table.Rows[row][column];
                }
            }
            return Convert.ToString(value);
        }
        /// <summary>
        /// Unlike the getters, only DBNull counts as null here, not an empty string. An empty table
        /// counts as null too, and because || stops at the first true operand, row is indexed only
        /// when the table has rows.
        /// </summary>
        public static bool IsNull(this DataTable table, int row, string column)
        {
            return table.Vazio() || table.Rows[row][column] is DBNull;
        }

        public static string GetString(this DataTable table, string column)
        {
            return table.GetString(0, column);
        }

        public static bool Vazio(this DataTable table)
        {
            // Counts rows only, ignoring columns; a null table throws.
            return table.Rows.Count == 0;
        }

        public static int RecordCount(this DataTable table)
        {
            return table.Rows.Count;
        }
    }
}
