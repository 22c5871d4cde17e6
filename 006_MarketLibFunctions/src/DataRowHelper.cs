/*
 * Reads one column of a DataRow as a typed value, substituting a default when the stored value's
 * text is empty, as it is for DBNull and empty strings. Each getter then hands the value to
 * Convert, so a non-empty value of the wrong form still throws.
 */
using System;
using System.Data;

namespace Market.Lib.Functions {

	public static class DataRowHelper {

		#region "Methods"

		public static Decimal GetDecimal(this DataRow row, string column) {

			Object retorno = 0;

			// DBNull.ToString() is an empty string, so a null cell gives 0 here; a missing column
			// throws from the DataRow indexer.
			if (!row[column].ToString().Equals(string.Empty)) {
				retorno = row[column];
			}

			return Convert.ToDecimal(retorno);

		}

		public static DateTime? GetDateTime(this DataRow row, string column) {

			Object retorno = null;

			if (!row[column].ToString().Equals(string.Empty)) {
				retorno = row[column];
			}

			// Unlike the numeric getters, an empty cell yields null rather than a default date.
			DateTime? retornoDateTime = null;
			if (retorno != null) {
				retornoDateTime = (DateTime?)Convert.ToDateTime(retorno);
			}

			return retornoDateTime;

		}

		public static int GetInt(this DataRow row, string column) {

			Object retorno = 0;

			if (!row[column].ToString().Equals(string.Empty)) {
				retorno = row[column];
			}

			return Convert.ToInt32(retorno);

		}

		public static long GetInt64(this DataRow row, string column) {

			Object retorno = 0;

			if (!row[column].ToString().Equals(string.Empty)) {
				retorno = row[column];
			}

			return Convert.ToInt64(retorno);

		}

		public static short GetInt16(this DataRow row, string column) {

			Object retorno = 0;

			if (!row[column].ToString().Equals(string.Empty)) {
				retorno = row[column];
			}

			return Convert.ToInt16(retorno);

		}
		

		public static bool GetBool(this DataRow row, string column) {

			Object retorno = false;

			if (!row[column].ToString().Equals(string.Empty)) {
				retorno = row[column];
			}

			return Convert.ToBoolean(retorno);

		}

		public static string GetString(this DataRow row, string column) {

			Object retorno = String.Empty;

			if (!row[column].ToString().Equals(string.Empty)) {
				retorno = row[column];
			}

			return Convert.ToString(retorno);

		}

		#endregion

	}

}
