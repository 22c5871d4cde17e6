/*
 * Holds the shared constants for query-type filters: the default type code and the filter title.
 */
using Market.Lib.Functions;
using Market.Model.Entity;
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Search
{
    public class BaseConsultaTipoCons
    {
        public const int CODIGO_TIPO_CONSULTA_PADRAO = 0;
        public const string TITULO_TIPO_CONSULTA = "Tipo consulta";
    }
}
