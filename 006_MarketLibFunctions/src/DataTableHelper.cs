/*
 * Table-level versions of the DataRow getters. Each reads the column at the given row and returns
 * the type's default (0, false, empty string, or null for dates) when the table has no rows, the
 * row is outside 0..Rows.Count-1, or the cell's text is empty. Overloads without a row read row 0,
 * which suits single-row query results.
 */
using System;
using System.Data;

namespace Market.Lib.Functions
{
	public static class DataTableHelper
	{

		#region "Methods"

		public static Decimal GetDecimal(this DataTable table, int row, string column){
			
			Object retorno = 0;

			// The bounds check runs before the indexer, so row -1 or 5 on a 3-row table returns 0
			// without error. The column name is only looked up when the row exists, so a missing
			// column throws only on a non-empty table.
			if (!table.Vazio() && row >= 0 && row < table.Rows.Count)
			{
				
				if (!table.Rows[row][column].ToString().Equals(string.Empty))
				{
					retorno = table.Rows[row][column];
				}

			}

			return Convert.ToDecimal(retorno);

		}
		public static Decimal GetDecimal(this DataTable table, string column){
			return table.GetDecimal(0, column);
		}

		public static DateTime? GetDateTime(this DataTable table, int row, string column)
		{

			// Starts as null, so an empty table, a bad row or an empty cell all return null
			// instead of a date.
			Object retorno = null;

			if (!table.Vazio() && row >= 0 && row < table.Rows.Count)
			{
				
				if (!table.Rows[row][column].ToString().Equals(string.Empty))
				{
					retorno = table.Rows[row][column];
				}

			}

			DateTime? retornoDateTime = null;
			if (retorno != null) {
				retornoDateTime = (DateTime?)Convert.ToDateTime(retorno);
			}

			return retornoDateTime;

		}
		public static DateTime? GetDateTime(this DataTable table, string column)
		{
			return table.GetDateTime(0, column);
		}

		public static int GetInt(this DataTable table, int row, string column)
		{

			Object retorno = 0;

			if (!table.Vazio() && row >= 0 && row < table.Rows.Count)
			{
				
				if (!table.Rows[row][column].ToString().Equals(string.Empty))
				{
					retorno = table.Rows[row][column];
				}

			}

			return Convert.ToInt32(retorno);

		}
		public static int GetInt(this DataTable table, string column)
		{
			return table.GetInt(0, column);
		}

		public static long GetInt64(this DataTable table, int row, string column)
		{

			Object retorno = 0;

			if (!table.Vazio() && row >= 0 && row < table.Rows.Count)
			{
				
				if (!table.Rows[row][column].ToString().Equals(string.Empty))
				{
					retorno = table.Rows[row][column];
				}

			}

			return Convert.ToInt64(retorno);

		}
		public static long GetInt64(this DataTable table, string column)
		{
			return table.GetInt64(0, column);
		}

		public static short GetInt16(this DataTable table, int row, string column)
		{

			Object retorno = 0;

			if (!table.Vazio() && row >= 0 && row < table.Rows.Count)
			{
				
				if (!table.Rows[row][column].ToString().Equals(string.Empty))
				{
					retorno = table.Rows[row][column];
				}

			}

			return Convert.ToInt16(retorno);

		}

		public static short GetInt16(this DataTable table, string column)
		{
			return table.GetInt16(0, column);
		}

		public static bool GetBool(this DataTable table, int row, string column)
		{

			Object retorno = false;

			if (!table.Vazio() && row >= 0 && row < table.Rows.Count)
			{
				
				if (!table.Rows[row][column].ToString().Equals(string.Empty))
				{
					retorno = table.Rows[row][column];
				}

			}

			// Convert.ToBoolean accepts bool and numeric cells (non-zero is true) and the strings
			// True/False; other text such as '1' throws FormatException.
			return Convert.ToBoolean(retorno);

		}
		public static bool GetBool(this DataTable table, string column)
		{
			return table.GetBool(0, column);
		}

		public static string GetString(this DataTable table, int row, string column) {
			
			Object retorno = "";

			if (!table.Vazio() && row >= 0 && row < table.Rows.Count) {
				if (!table.Rows[row][column].ToString().Equals(string.Empty)) {
					retorno = table.Rows[row][column];
				}
			}

			return Convert.ToString(retorno);

		}

		public static string GetString(this DataTable table, string column) {
			return table.GetString(0, column);
		}

		/// <summary>
		/// Only a row count test; a null table throws NullReferenceException, and so does every
		/// getter, since each calls this first.
		/// </summary>
		public static bool Vazio(this DataTable table) {
			return (table.Rows.Count == 0);
		}


		#endregion

	}
}
