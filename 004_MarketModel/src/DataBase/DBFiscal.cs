/*
 * Exposes one lazily created QueryNotaFiscal through a static property, so every caller gets the
 * instance made on first access.
 */
using Market.Model.DBFunctions.Fiscal.Query;

namespace Market.Model.DataBase {
    /// <summary>
    /// Banco de dados especifico para fiscal.
    /// </summary>
    public static class DBFiscal {

        static private QueryNotaFiscal nf;
        static public QueryNotaFiscal NotaFiscal {
            get {
                if (nf == null)
                    nf = new QueryNotaFiscal();
                return nf;
            }
        }
    }
}
