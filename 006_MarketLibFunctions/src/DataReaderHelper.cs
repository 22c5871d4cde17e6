/*
 * Extension methods that read one column of the current IDataReader row, or of a DataRow, by
 * column name instead of ordinal. Each reader getter first resolves the name with IndexOf, which
 * scans the columns ignoring case. It then reads through Convert or the reader's typed getter, and
 * throws the MException built by GetInvalidFieldNameException when IndexOf returns -1. DBNull is
 * handled per method: GetInt and GetBoolean turn it into 0 or false by default, GetString turns it
 * into null, and GetValue returns the raw value, DBNull included.
 */
using System;
using System.Data;

namespace Market.Lib.Functions
{
    /// <summary>
    /// Classe com métodos auxiliares para captura de valores dos campos da classe ZQRY (DataReader)
    /// </summary>
    public static class DataReaderHelper
    {
        /// <summary>
        /// Only builds the exception; every reader getter throws it when the column name is not
        /// found, so the message is the same in all of them.
        /// </summary>
        private static MException GetInvalidFieldNameException(string fieldName)
        {
            return new MException("Campo não localizado na fonte de dados: " + fieldName);
        }

        public static float GetFloat(this IDataReader dr, string fieldName)
        {
            // Convert.ToSingle, unlike the reader's typed getter, lets a column stored as another
            // numeric type, such as integer or decimal, be read as float.
            int idx = dr.IndexOf(fieldName);
            if (idx > -1)
                return Convert.ToSingle(dr.GetValue(idx));

            throw GetInvalidFieldNameException(fieldName);
        }

        public static double GetDouble(this IDataReader dr, string fieldName)
        {
            int idx = dr.IndexOf(fieldName);
            if (idx > -1)
                return Convert.ToDouble(dr.GetValue(idx));

            throw GetInvalidFieldNameException(fieldName);
        }

        public static decimal GetDecimal(this IDataReader dr, string fieldName)
        {
            int idx = dr.IndexOf(fieldName);
            if (idx > -1)
                return Convert.ToDecimal(dr.GetValue(idx));

            throw GetInvalidFieldNameException(fieldName);
        }

        public static int GetInt(this IDataReader dr, string fieldName, bool zeroIfNull = true)
        {
            int idx = dr.IndexOf(fieldName);
            if (idx > -1)
            {
                // Both conditions must hold. With zeroIfNull set to false, a null column is passed
                // on to GetInt32.
                if (dr.IsDBNull(idx) && zeroIfNull)
                    return 0;

                return dr.GetInt32(idx);
            }

            throw GetInvalidFieldNameException(fieldName);
        }

        public static string GetString(this IDataReader dr, string fieldName)
        {
            int idx = dr.IndexOf(fieldName);
            if (idx > -1)
            {
                // No flag here: DBNull always comes back as null.
                if (dr.IsDBNull(idx))
                    return null;

                return dr.GetString(idx);
            }

            throw GetInvalidFieldNameException(fieldName);
        }

        public static DateTime GetDateTime(this IDataReader dr, string fieldName)
        {
            int idx = dr.IndexOf(fieldName);
            if (idx > -1)
            {
                return dr.GetDateTime(idx);
            }

            throw GetInvalidFieldNameException(fieldName);
        }

        /// <summary>
        /// With falseIfNull false a null column reaches GetBoolean, which throws.
        /// </summary>
        public static bool GetBoolean(this IDataReader dr, string fieldName, bool falseIfNull = true)
        {
            int idx = dr.IndexOf(fieldName);
            if (idx > -1)
            {
                if (dr.IsDBNull(idx) && falseIfNull)
                    return false;

                return dr.GetBoolean(idx);
            }

            throw GetInvalidFieldNameException(fieldName);
        }

        public static object GetValue(this IDataReader dr, string fieldName)
        {
            int idx = dr.IndexOf(fieldName);
            // The value is returned as the reader gives it, so a null column yields DBNull.Value
            // rather than null.
            if (idx > -1)
                return dr.GetValue(idx);

            throw GetInvalidFieldNameException(fieldName);
        }

        /// <summary>
        /// Obtem o valor da celula da linha do datatable pelo nome do campo
        /// </summary>
        public static object GetValue(this DataRow row, string fieldName, bool showException = true)
        {
            // Unlike the reader overloads, a missing column can return null when showException is
            // false. A null result then means either a missing column or a null cell.
            int idx = row.Table.Columns.IndexOf(fieldName);
            if (idx > -1)
            {
                if (row.IsNull(idx))
                    return null;

                return row[idx];
            }
            else if (showException)
                throw GetInvalidFieldNameException(fieldName);

            return null;
        }

        /// <summary>
        /// Indica se o campo do registro nulo
        /// </summary>
        public static bool IsDBNull(this IDataReader dr, string fieldName)
        {
            int idx = dr.IndexOf(fieldName);
            if (idx > -1)
                return dr.IsDBNull(idx);

            throw GetInvalidFieldNameException(fieldName);
        }

        /// <summary>
        /// Método responsável por obter o índice do campo da classe ZQRY (DataReader)
        /// </summary>
        public static int IndexOf(this IDataReader dr, string fieldName)
        {
            // Every call scans the columns from the first, and the first match wins. With
            // duplicate names, the lowest ordinal is returned. Names are compared ignoring case
            // but without trimming.
            for (int i = 0; i < dr.FieldCount; i++)
            {
                if (StringHelper.EqualsIgnoreCase(fieldName, dr.GetName(i), false))
                    return i;
            }

            return -1;
        }

        /// <summary>
        /// Lets callers test for a column before calling a getter that would throw.
        /// </summary>
        public static bool ExistsField(this IDataReader dr, string fieldName)
        {
            return IndexOf(dr, fieldName) > -1;
        }
    }
}
