/*
 * Exception for a failed listing query; it keeps the query object and its SQL text and puts the
 * SQL into Detail for display.
 */
using Market.Lib;

namespace Market.Model.Search
{
    public class ConsultaException : MBaseException
    {
        public IBaseConsulta ObjConsulta;
        public string Sql = string.Empty;

        public ConsultaException(string message, IBaseConsulta objConsulta, string sql = "") : base(message)
        {
            this.ObjConsulta = objConsulta;
            Sql = sql;
            Detail = "Comando SQL: " + Sql;
        }
    }
}
