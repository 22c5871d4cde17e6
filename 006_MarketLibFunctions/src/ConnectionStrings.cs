/*
 * Builds database connection strings by joining the given values into key=value pairs. There is
 * one static method per database engine, and each defaults to that engine's usual port.
 */
namespace Market.Lib.Functions
{
    public static class ConnectionStrings
    {
        public static string GetPostgre(string server, string database, string user, string password, int port = 5432, bool pooling = true)
        {
            // Pooling is written as the lowercase text "true" or "false". The command timeout is
            // fixed at 0 for every Postgres connection string.
            return "Server=" + server + ";Port=" + port + ";Database=" + database + ";User Id=" + user + ";Password=" + password + ";CommandTimeout=0;Pooling=" + (pooling ? "true" : "false");
        }

        public static string GetSQLite(string path)
        {
            // The path is wrapped in double quotes so that spaces inside it stay part of the data
            // source.
            return "data source=\"" + path + "\";Asynchronous Processing=true;Cache Size=1024;Page Size=1024;Journal Mode=Off";
        }

        public static string GetMySQL(string server, string database, string user, string password, int port = 3306)
        {
            return "Server=" + server + ";Port=" + port + ";Database=" + database + ";Uid=" + user + ";Pwd=" + password + ";";
        }

        public static string GetFirebird(string server, string database, string user, string password, int port = 3050)
        {
            return "User=" + user + ";Password=" + password + ";Database=" + database + ";DataSource=" + server + ";Port=" + port;
        }        
    }
}
