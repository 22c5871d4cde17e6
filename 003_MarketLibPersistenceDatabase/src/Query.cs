/*
 * Builds and runs a parameterized ADO.NET command from an IConnection, SQL text and a parameter
 * list that is created lazily. Prepare makes sure the connection is open and creates a command
 * with no timeout. It then copies every QueryParam into a provider parameter, in list order.
 * Execute and Open both build their command through Prepare.
 */
using System.Data;
using Market.Lib.Persistence.Database.SGDB;

namespace Market.Lib.Persistence.Database
{
    [System.Obsolete]
    public class Query
    {
        private IConnection connection;
        public IConnection Connection
        {
            get
            {
                return this.connection;
            }
            set
            {
                this.connection = value;
            }
        }

        private string sql;
        public string SQL
        {
            get
            {
                return this.sql;
            }
            set
            {
                this.sql = value;
            }
        }

        private QueryParams _params;
        public QueryParams Params
        {
            get
            {
                return this.GetParams();
            }
            set
            {
                this._params = value;
            }
        }
        /// <summary>
        /// Creates an empty list on first read, so Params never returns null and callers can add to
        /// it directly. Assigning null makes the next read create a fresh list.
        /// </summary>
        private QueryParams GetParams()
        {
            if (_params == null)
            {
                this._params = new QueryParams();
            }
            return this._params;
        }

        public Query()
        {
        }
        public Query(IConnection connection, string sql)
            : this()
        {
            this.connection = connection;
            this.sql = sql;
        }

        public IDbCommand Prepare()
        {
            // Goes through the connection's own check; in CustomConnection this opens a closed
            // connection, so a Query can run without connecting first.
            this.Connection.CheckConnection();

            IDbCommand cmd = this.Connection.Connection.CreateCommand();
            // In ADO.NET, zero means the command waits with no time limit.
            cmd.CommandTimeout = 0;
            cmd.CommandText = this.SQL;

            // Only name, DbType and value are copied; direction, size and other parameter settings
            // keep the provider's defaults.
            foreach (QueryParam queryParam in this.Params)
            {
                var parameter = cmd.CreateParameter();
                parameter.ParameterName = queryParam.Name;
                parameter.DbType = queryParam.Type;
                parameter.Value = queryParam.Value;
                cmd.Parameters.Add(parameter);
            }

            return cmd;
        }

        /// <summary>
        /// For Open the prepared command is not disposed here; the caller owns the reader.
        /// </summary>
        public int Execute()
        {
            using (IDbCommand cmd = this.Prepare())
            {
                // Returns the provider's affected-row count; the using block disposes the command
                // even when execution throws.
                return cmd.ExecuteNonQuery();
            }
        }
        public IDataReader Open()
        {
            return this.Prepare().ExecuteReader();
        }
    }
}
