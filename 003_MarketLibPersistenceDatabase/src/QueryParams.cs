/*
 * Keeps the parameters for Query in a list and finds them by name, ignoring case. Add(name, type,
 * value) updates an entry that already exists instead of appending a duplicate, so each name
 * appears at most once through this overload.
 */
using System.Collections.Generic;
using System.Data;

namespace Market.Lib.Persistence.Database
{
    [System.Obsolete]
    public class QueryParams : List<QueryParam>
    {
        public QueryParams()
            : base()
        {
        }

        public bool Contains(string name)
        {
            return this.Get(name) != null;
        }
        public QueryParam Get(string name)
        {
            foreach (QueryParam param in this)
            {
                // Null entries are skipped, but a null name argument or an entry whose Name is
                // null throws. Example: Get("id") finds an entry named "ID".
                if (
                    param != null
                    && name.ToUpper().Equals(param.Name.ToUpper())
                )
                {
                    return param;
                }
            }

            return null;
        }

        public QueryParam Add(string name, DbType type, object value)
        {
            var newParam = this.Get(name);
            if (newParam == null)
            {
                newParam = new QueryParam();
                newParam.Name = name;
                // Resolves to the inherited List<QueryParam>.Add, because the argument is a
                // QueryParam and not three values.
                this.Add(newParam);
            }
            // On an existing entry, both type and value are overwritten; its Name keeps its
            // original casing.
            newParam.Type = type;
            newParam.Value = value;

            return newParam;
        }
    }
}
