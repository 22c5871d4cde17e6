/*
 * Name-based accessors for IDataReader fields, plus one for DataRow. Every reader accessor first
 * resolves the column through IndexOf, a linear case-insensitive search of the reader's field
 * names. When the field is absent, it throws a plain Exception naming that field. The accessors
 * differ in null handling: some map DBNull to null, 0 or false, while others pass it on to the
 * reader or to Convert.
 */
using System;
using System.Data;
using PrimitiveLibrary.Helper;

namespace PrimitiveLibrary.Helper
{
    public static class DataReaderHelper
    {
        /// <summary>
        /// Shared by all accessors, so a missing column always produces the same message with the
        /// requested name appended.
        /// </summary>
        private static Exception GetInvalidFieldNameException(string fieldName)
        {
            return new Exception("Campo não localizado na fonte de dados: " + fieldName);
        }

        public static string GetString(this IDataReader dr, string fieldName)
        {
            int fieldIndex = dr.IndexOf(fieldName);
            if (fieldIndex > -1)
            {
                // DBNull becomes a C# null here; otherwise the reader's typed GetString is used,
                // so the column must already hold text.
                if (dr.IsDBNull(fieldIndex))
                {
                    return null;
                }
                return dr.GetString(fieldIndex);
            }
            throw DataReaderHelper.GetInvalidFieldNameException(fieldName);
        }

        public static Single GetFloat(this IDataReader dr, string fieldName)
        {
            int fieldIndex = dr.IndexOf(fieldName);
            if (fieldIndex > -1)
            {
                // The value goes through Convert rather than a typed getter, so any convertible
                // numeric or string value is accepted. DBNull is not checked, and Convert throws
                // InvalidCastException for it, so nullable columns need an IsDBNull check first.
                return Convert.ToSingle(dr.GetValue(fieldIndex));
            }
            throw DataReaderHelper.GetInvalidFieldNameException(fieldName);
        }

        public static Double GetDouble(this IDataReader dr, string fieldName)
        {
            int fieldIndex = dr.IndexOf(fieldName);
            if (fieldIndex > -1)
            {
                return Convert.ToDouble(dr.GetValue(fieldIndex));
            }
            throw DataReaderHelper.GetInvalidFieldNameException(fieldName);
        }

        public static Decimal GetDecimal(this IDataReader dr, string fieldName)
        {
            int fieldIndex = dr.IndexOf(fieldName);
            if (fieldIndex > -1)
            {
                return Convert.ToDecimal(dr.GetValue(fieldIndex));
            }
            throw DataReaderHelper.GetInvalidFieldNameException(fieldName);
        }

        public static int GetInt(this IDataReader dr, string fieldName, bool zeroIfNull = true)
        {
            int fieldIndex = dr.IndexOf(fieldName);
            if (fieldIndex > -1)
            {
                // With zeroIfNull false, a null field goes straight to GetInt32 and the reader's
                // own handling of nulls applies; GetInt32 also does no conversion, unlike
                // GetDouble.
                if (dr.IsDBNull(fieldIndex) && zeroIfNull)
                {
                    return 0;
                }
                return dr.GetInt32(fieldIndex);
            }
            throw DataReaderHelper.GetInvalidFieldNameException(fieldName);
        }

        public static DateTime GetDateTime(this IDataReader dr, string fieldName)
        {
            int fieldIndex = dr.IndexOf(fieldName);
            if (fieldIndex > -1)
            {
                return dr.GetDateTime(fieldIndex);
            }
            throw DataReaderHelper.GetInvalidFieldNameException(fieldName);
        }

        public static bool GetBoolean(this IDataReader dr, string fieldName, bool falseIfNull = true)
        {
            int fieldIndex = dr.IndexOf(fieldName);
            if (fieldIndex > -1)
            {
                if (dr.IsDBNull(fieldIndex) && falseIfNull)
                {
                    return false;
                }
                return dr.GetBoolean(fieldIndex);
            }
            throw DataReaderHelper.GetInvalidFieldNameException(fieldName);
        }

        public static Object GetValue(this IDataReader dr, string fieldName)
        {
            int fieldIndex = dr.IndexOf(fieldName);
            if (fieldIndex > -1)
            {
                return dr.GetValue(fieldIndex);
            }
            throw DataReaderHelper.GetInvalidFieldNameException(fieldName);
        }

        /// <summary>
        /// Works on a DataRow through its table's columns. DBNull comes back as null, and a missing
        /// column either throws or, when showException is false, also returns null, so null alone
        /// cannot tell the two cases apart.
        /// </summary>
        public static Object GetValue(this DataRow row, string fieldName, bool showException = true)
        {
            int fieldIndex = row.Table.Columns.IndexOf(fieldName);
            if (fieldIndex > -1)
            {
                if (row.IsNull(fieldIndex))
                {
                    return null;
                }
                return row[fieldIndex];
            }
            if (showException)
            {
                throw DataReaderHelper.GetInvalidFieldNameException(fieldName);
            }
            return null;
        }

        public static bool IsDBNull(this IDataReader dr, string fieldName)
        {
            int fieldIndex = dr.IndexOf(fieldName);
            if (fieldIndex > -1)
            {
                return dr.IsDBNull(fieldIndex);
            }
            throw DataReaderHelper.GetInvalidFieldNameException(fieldName);
        }

        public static int IndexOf(this IDataReader dr, string fieldName)
        {
            for (int i = 0; i < dr.FieldCount; i++)
            {
                // Compares through EqualsIgnoreCase, which upper-cases both names; when names
                // repeat, the first matching column wins.
                if(fieldName.EqualsIgnoreCase(dr.GetName(i)))
                {
                    return i;
                }
            }
            return -1;
        }

        public static bool ExistsField(this IDataReader dr, string fieldName)
        {
            return dr.IndexOf(fieldName) > -1;
        }
    }
}
