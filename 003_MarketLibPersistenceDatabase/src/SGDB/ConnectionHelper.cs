namespace Market.Lib.Persistence.Database.SGDB
{
    /// <summary>
    /// Classe auxiliar para tratar propriedades de <see cref="IConnection"/>.
    /// </summary>
    public static class ConnectionHelper
    {
        /// <summary>
        /// Obter uma conexão informada ou a conexão padrão caso o parâmetro informado seja <c>null</c>.
        /// </summary>
        /// <param name="connection">Conexão informada. <c>null</c> significa uso da conexão padrão.</param>
        /// <returns>A conexão informada caso o parâmetro seja diferente de <c>null</c> ou a conexão padrão caso contrário.</returns>
        public static IConnection GetConn(this IConnection connection)
        {
            if (connection == null)
            {
                return Engine.DatabaseUtils.DefaultConnection;
            }
            else
            {
                return connection;
            }
        }
    }
}
