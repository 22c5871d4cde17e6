/*
 * Wraps an Npgsql connection for the shared CustomConnection base: Connect opens a fresh
 * connection from the stored connection string when none exists or the current one is closed, and
 * Disconnect closes and releases it. The parameter and process-control methods call
 * base.CheckConnection first, then act on the live session. They set the session's application
 * name, read the server backend process id, or cancel a backend by that id through PostgreUtils.
 */
using Market.Lib.Functions;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics;

namespace Market.Lib.Persistence.Database.SGDB.Postgre
{
    public class PostgreConnection : CustomConnection
    {
        private NpgsqlConnection connection;
        public override DbConnection Connection { get { return this.connection; } }

        public PostgreConnection() : base() { }

        /// <param name="connectionString">string that defines how Market must connect</param>
        public PostgreConnection(string connectionString) : base(connectionString, PostgreSGDB.Instance) { }

        public override void Connect()
        {
            // Any state other than Closed keeps the existing object, so a repeated Connect does
            // not open a second session.
            if ((connection == null) || (connection.State == ConnectionState.Closed))
            {
                this.connection = new NpgsqlConnection();
                this.connection.ConnectionString = this.ConnectionString;
                this.connection.Open();
            }
        }

        public override void Disconnect()
        {
            if (connection != null)
            {
                if (connection.State != ConnectionState.Closed)
                    this.connection.Close();
                // Clearing the field lets the next Connect build a new object and makes a second
                // Disconnect do nothing.
                this.connection.Dispose();
                this.connection = null;
            }
        }
        
        public override List<string> GetSchemas()
        {
            return null;
        }

        public override List<string> GetTables(string schema = "")
        {
            return null;
        }

        #region parameters

        public void SetApplicationName(string appName)
        {
            base.CheckConnection();
            // Servers below major version 9 get no statement. The name goes into an E'' literal,
            // so backslashes and quotes are doubled: a'b\c becomes E'a''b\\c', and null becomes an
            // empty name.
            if (connection.PostgreSqlVersion.Major >= 9)
                base.ExecuteNonQuery("set application_name = E'" + (appName ?? "").Replace(@"\", @"\\").Replace("'", "''") + "'");
        }

        #endregion

        #region Process Control

        public override int GetCommandID()
        {
            base.CheckConnection();
            // The returned backend id is the value CancelCommand expects, so a command started on
            // this session can be cancelled from another connection.
            return PostgreUtils.GetBackendPID(this.Connection);
        }

        public override void CancelCommand(int commandId)
        {
            base.CheckConnection();
            PostgreUtils.CancelBackend(this.Connection, commandId);
        }

        /// <summary>
        /// SQLSTATE query_canceled, which the server reports whatever its message language
        /// </summary>
        public override string GetCancelCommandErrorMessage()
        {
            return "57014";
        }

        #endregion

    }
}
