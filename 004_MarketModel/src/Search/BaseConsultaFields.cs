/*
 * Describes one column a filter applies to: an optional table or alias, the column name and its
 * data type. FieldTable gives the qualified name that filters write into SQL.
 */
using System;

using Market.Lib.Functions;

using Market.Lib.Persistence.Database.SGDB;
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Persistence.Database.Engine;

using Market.Model.Entity;

namespace Market.Model.Search
{
    public class BaseConsultaFields : IBaseConsultaFields
    {
        #region propriedades
        private string table = string.Empty;

        public string Table
        {
            get { return table; }
            set { table = value; }
        }
        private string field = string.Empty;

        public string Field
        {
            get { return field; }
            set { field = value; }
        }

        public string FieldTable
        {
            // Qualifies the name only when a table is set: Table "v" and Field "dt_venda" give
            // "v.dt_venda", and an empty Table gives just "dt_venda".
            get { return (Table != string.Empty ? Table + "." : "") + field; }
        }

        /// <summary>
        /// Defaults to string when no type is assigned.
        /// </summary>
        private TypeField type = TypeField.tfString;

        public TypeField Type
        {
            get { return type; }
            set { type = value; }
        }

        #endregion
        #region construtores
        public BaseConsultaFields()
        {
        }
        #endregion
    }
}
