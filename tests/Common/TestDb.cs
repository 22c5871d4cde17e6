/*
 * Holds the connection settings of the local test database, where an environment variable can
 * override the port and the database name, and opens a connected PostgreSQL connection for
 * fixtures and tests.
 */
using System;
using Market.Lib.Functions;
using Market.Lib.Persistence.Database.SGDB.Postgre;

namespace PelneVex.Tests
{
    /// <summary>
    /// The throw-away test database that test.sh creates and loads with database/*.sql.
    /// </summary>
    public static class TestDb
    {
        public static string Port => Environment.GetEnvironmentVariable("PELNEVEX_TEST_PORT") ?? "54329";
        public static string Database => Environment.GetEnvironmentVariable("PELNEVEX_TEST_DB") ?? "pelnevex_test";

        /// <summary>
        /// int.Parse throws a FormatException when the port variable is set to something that is
        /// not a number.
        /// </summary>
        public static string ConnectionString => ConnectionStrings.GetPostgre("127.0.0.1", Database, "postgres", "", int.Parse(Port));

        /// <summary>
        /// The caller owns the returned connection; tests that open their own wrap it in using.
        /// </summary>
        public static PostgreConnection Open()
        {
            var conn = new PostgreConnection(ConnectionString);
            conn.Connect();
            return conn;
        }
    }
}
