/*
 * Supplies PostgreSQL-specific SQL text to the CustomSGDB base: the column type for create
 * statements and the literal for a field value. A single shared instance is created on first read
 * of Instance and reused afterwards.
 */
using Market.Lib.Persistence.Database.Map;
using System;

namespace Market.Lib.Persistence.Database.SGDB.Postgre
{
    public class PostgreSGDB : CustomSGDB
    {
        #region Instancia

        private static PostgreSGDB instance;
        public static PostgreSGDB Instance
        {
            get
            {
                if (instance == null)
                    instance = new PostgreSGDB();
                return instance;
            }
        }

        #endregion

        #region SQL SYNTAX

        public override bool SupportSchema { get { return true; } }

        /// <summary>
        /// Float and Double both become double precision, and a type not listed leaves an empty
        /// type. For example, Decimal with Size 10, Precision 2 and NotNull gives "numeric(10,2)
        /// not null".
        /// </summary>
        public override string GetSQLPart_CreateObjectDataType(FieldTypeDefinition dataType)
        {
            string sqlType = "";
            switch (dataType.DataType)
            {
                case DataType.Integer: sqlType += "integer"; break;
                case DataType.BigInt: sqlType += "bigint"; break;
                case DataType.SmallInt: sqlType += "smallint"; break;
                case DataType.Char: sqlType += "char(" + dataType.Size + ")"; break;
                case DataType.Varchar: sqlType += "varchar(" + dataType.Size + ")"; break;
                case DataType.Decimal: sqlType += "numeric(" + dataType.Size + "," + dataType.Precision + ")"; break;
                case DataType.Float:
                case DataType.Double: sqlType += "double precision"; break;
            }
            if (dataType.NotNull)
                sqlType += " not null";
            return sqlType;
        }

        public override string GetSQLPart_FieldValue(Field field, object value)
        {
            string result = base.GetSQLPart_FieldValue(field, value);
            // DataType is tested as bit flags, so any Text bit counts. The base literal gets an E
            // prefix and doubled backslashes: a base result of 'a\b' becomes E'a\\b'.
            if (((field.DataType & DataType.Text) > 0) && (value != null))
            {
                result = "E" + result.Replace(@"\", @"\\");
            }
            return result;
        }

        #endregion
    }
}
