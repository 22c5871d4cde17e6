/*
 * Returns the lowest cd_nota_fiscal in movimento.tb_nota_fiscal by ordering ascending on that
 * column and reading row 0 of the result.
 */
using System.Linq;
using Market.Lib.Persistence.Database.SGDB;
using Market.Lib.Persistence.Database.Engine;
using System.Data;
using Market.Lib.Functions;

namespace Market.Model.DBFunctions.Fiscal.Query
{
    public class QueryNotaFiscal
    {

        public int GetCodigoNotaFiscalPadraoTeste()
        {
            using (DataTable td = DatabaseUtils.ExecuteDataTable(@"select cd_nota_fiscal from movimento.tb_nota_fiscal order by 1 limit 1 ", null))
            {
                return DataTableHelper.GetInt(td, 0, "cd_nota_fiscal");
            }
        }

    }
}
