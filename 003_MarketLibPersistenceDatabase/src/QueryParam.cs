/*
 * Holds one SQL parameter for Query: a name, an ADO.NET DbType and a value. Query.Prepare copies
 * these three into a provider parameter. When only Name and Value are set through the properties,
 * the type stays DbType.String.
 */
using System.Data;

namespace Market.Lib.Persistence.Database
{
    [System.Obsolete]
    public class QueryParam
    {
        private string name;
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        private DbType type = DbType.String;
        public DbType Type
        {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
            }
        }

        private object value;
        public object Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
            }
        }

        public QueryParam()
        {
        }
        /// <summary>
        /// Sets all three fields directly, replacing the String default with the given type.
        /// </summary>
        public QueryParam(
            string name,
            DbType type,
            object value
        ) : this()
        {
            this.name = name;
            this.type = type;
            this.value = value;
        }
    }
}
