namespace Market.Lib.Persistence.Database.Map
{
    /// <summary>
    /// Tipos de objetos do banco de dados
    /// </summary>
    public enum DatabaseObjectType
    {
        /// <summary>
        /// Esquema
        /// </summary>
        Schema,
        /// <summary>
        /// Domínio
        /// </summary>
        Domain,
        /// <summary>
        /// Tabela
        /// </summary>
        Table,
        /// <summary>
        /// Tipo desconhecido
        /// </summary>
        Unknown
    }
}
