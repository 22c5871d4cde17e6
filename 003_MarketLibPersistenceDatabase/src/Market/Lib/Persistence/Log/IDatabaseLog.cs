namespace Market.Lib.Persistence.Log
{
    /// <summary>
    /// Interface para geração de Log
    /// </summary>
    public interface IDatabaseLog
    {
        /// <summary>
        /// Rotina de gerenciamento de log
        /// </summary>
        /// <param name="sql">comando SQL executado</param>
        void Log(string sql);
    }
}
