/*
 * Shared by every test in the xUnit collection "AppDb", one instance for the whole collection. The
 * constructor wipes the rows with codes 900 to 999 and then runs the SQL file from the output
 * folder. It also clears DBServer and UsuarioLogado, so a login window starts from the test
 * DBConfig alone. Scalar serves the tests' checks, and Dispose wipes the same rows before
 * disconnecting.
 */
using System;
using System.IO;
using Market.Base.Forms.Controller;
using Market.Base.Forms.Model.Entity;
using Market.Lib.Persistence.Database.SGDB.Postgre;
using Market.Model.Entity.Sistema.Acesso;
using Xunit;

namespace PelneVex.Tests.App
{
    /// <summary>
    /// Loads app_test_data.sql into the throw-away database and points the program's database
    /// settings (DBConfig, read by the login window) at it. Removes the rows again at the end.
    /// </summary>
    public class AppDbFixture : IDisposable
    {
        private const string LIMPAR = @"
delete from sistema.tb_menu where cd_menu between 900 and 999;
delete from wms.tb_usuario_deposito where cd_usuario between 900 and 999;
delete from sistema.tb_sys_usuario where cd_usuario between 900 and 999;
delete from wms.tb_deposito where cd_deposito between 900 and 999;";

        public PostgreConnection Connection { get; }

        public AppDbFixture()
        {
            Connection = TestDb.Open();
            // Cleaning first removes rows left by a run that never reached Dispose, so the script
            // starts with those ranges empty.
            Connection.ExecuteNonQuery(LIMPAR);
            Connection.ExecuteNonQuery(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "app_test_data.sql")));

            DBConfig.Value = new DBConfig { Server = "127.0.0.1", Database = TestDb.Database, Port = TestDb.Port, User = "postgres", Password = "" };
            DBConnection.DBServer = null;
            UsuarioLogado.Value = null;
        }

        public object Scalar(string sql)
        {
            // Returns the first column of the first row, or null when the query gives no rows.
            using (var dt = Connection.ExecuteDataTable(sql))
                return dt.Rows.Count == 0 ? null : dt.Rows[0][0];
        }

        public void Dispose()
        {
            Connection.ExecuteNonQuery(LIMPAR);
            Connection.Disconnect();
        }
    }

    [CollectionDefinition("AppDb")]
    public class AppDbCollection : ICollectionFixture<AppDbFixture> { }
}
