/*
 * Queries a PostgreSQL server over any IDbConnection. They return the server version as a dotted
 * number and the session's backend process id, cancel another backend's query, and check versions
 * by prefix with FileUtils.VersionLarger.
 */
using System;
using System.Data;

namespace Market.Lib.Functions
{
    public static class PostgreUtils
    {
        public static string GetServerVersion(IDbConnection conn)
        {
            using (IDbCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = "select version()";

                using (IDataReader dr = cmd.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        string ver = dr.GetString(0).Trim();
                        // version() returns text such as "PostgreSQL 9.6.1 on ...". Dropping
                        // everything up to the first space and keeping the leading digits and dots
                        // gives "9.6.1".
                        ver = ver.Remove(0, ver.IndexOf(' ') + 1).Trim();
                        int i = 0;
                        for (; Number.IsNumber(ver[i]) || ver[i] == '.'; i++)
                            ;
                        ver = ver.Substring(0, i);
                        return ver;
                    }
                }
            }
            return null;
        }

        public static int GetBackendPID(IDbConnection connection)
        {
            using (var cmd = connection.CreateCommand())
            {
                cmd.CommandText = "select pg_backend_pid() as pid";
                using (var dr = cmd.ExecuteReader())
                {
                    if (dr.Read())
                        return dr.GetInt32(0);
                }
            }
            // 0 means the query returned no row.
            return 0;
        }

        public static void CancelBackend(IDbConnection connection, int id)
        {
            using( var cmd = connection.CreateCommand() )
            {
                // pg_cancel_backend cancels the running query of that process, not its session.
                cmd.CommandText = "select pg_cancel_backend(" + id.ToString() + ")";
                cmd.ExecuteNonQuery();
            }
        }

        public static bool IsServerVersion(string serverVersion, string compareVersion, bool trueIfServerLarger = true)
        {
            // The server version is cut to compareVersion's length, so "9" matches any "9.x". A
            // compareVersion longer than the server version makes Substring throw.
            var versionCompare = serverVersion.Substring(0, compareVersion.Length);
            // When the prefix differs and trueIfServerLarger is set, the prefix is compared as a
            // version. Server "9.6.1" against "9.4" compares "9.6" with "9.4" and returns true.
            if (versionCompare.Equals(compareVersion))
                return true;            
            else if (trueIfServerLarger)
                return FileUtils.VersionLarger(compareVersion, versionCompare);    

            return false;
        }

        public static bool IsServerVersion(IDbConnection conn, string compareVersion, bool trueIfServerLarger = true)
        {
            return IsServerVersion(GetServerVersion(conn), compareVersion, trueIfServerLarger);
        }

        public static bool IsSupportTerminateBackEnd(IDbConnection conn)
        {
            return IsServerVersion(conn, "9", true);
        }
    }
}
