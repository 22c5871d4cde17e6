/*
 * Typed getters for a DataRow column read by name. Each reads the cell and treats an empty
 * ToString result, which is what DBNull gives, as missing. It then substitutes 0, false, an empty
 * string or null, and otherwise hands the cell to the matching Convert method.
 */
using System;
using System.Data;

namespace PrimitiveLibrary.Helper
{
    public static class DataRowHelper
    {
        public static decimal GetDecimal(this DataRow row, string column)
        {
            object value = 0;
            // An empty string cell takes the same path as DBNull, so for a decimal column both
            // give 0; a text cell such as "12,5" is parsed by Convert with the current culture.
            if (!row[column].ToString().Equals(string.Empty))
            {
                value = row[column];
            }
            return Convert.ToDecimal(value);
        }
        public static DateTime? GetDateTime(this DataRow row, string column)
        {
            object value = null;
            // A missing value gives null instead of a default, so callers can tell an empty date
            // from a real one.
            if (!row[column].ToString().Equals(string.Empty))
            {
                value = row[column];
            }
            DateTime? result = null;
            if (value != null)
            {
                result = Convert.ToDateTime(value);
            }
            return result;
        }
        public static int GetInt(this DataRow row, string column)
        {
            object value = 0;
            if (!row[column].ToString().Equals(string.Empty))
            {
                value = row[column];
            }
            return Convert.ToInt32(value);
        }
        public static Int64 GetInt64(this DataRow row, string column)
        {
            object value = 0;
            if (!row[column].ToString().Equals(string.Empty))
            {
                value = row[column];
            }
            return Convert.ToInt64(value);
        }
        public static Int16 GetInt16(this DataRow row, string column)
        {
            object value = 0;
            if (!row[column].ToString().Equals(string.Empty))
            {
                value = row[column];
            }
            return Convert.ToInt16(value);
        }
        public static bool GetBool(this DataRow row, string column)
        {
            object value = false;
            if (!row[column].ToString().Equals(string.Empty))
            {
                value = row[column];
            }
            return Convert.ToBoolean(value);
        }
        public static string GetString(this DataRow row, string column)
        {
            object value = string.Empty;
            // Only a cell whose text is exactly empty is replaced; a cell of spaces is returned as
            // it is.
            if (!row[column].ToString().Equals(string.Empty))
            {
                value = row[column];
            }
            return Convert.ToString(value);
        }
    }
}
