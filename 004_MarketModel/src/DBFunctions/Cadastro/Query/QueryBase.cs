/*
 * Looks up defaults for tests: the lowest supplier base code and the lowest store code. Each is
 * picked by ordering on the first column and keeping one row. Neither query passes a connection.
 */
using Market.Model.Entity;
using Market.Model.Entity.Cadastro.Loja;
using System.Data;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.SGDB;
using Market.Lib.Functions;

namespace Market.Model.DBFunctions.Cadastro.Query
{
    public class QueryBase
    {
        //[DB_CS_MAPPING:DATA='11/04/2018' COMANDO='select cd_base_fornecedor from cadastro.tb_fornecedor order by 1 limit 1']
        public int GetCodigoFornecedorPadraoTeste()
        {
            using (DataTable dt = DatabaseUtils.ExecuteDataTable("select cd_base_fornecedor from cadastro.tb_fornecedor order by 1 limit 1 "))
            {
                return DataTableHelper.GetInt(dt, 0, "cd_base_fornecedor");
            }
        }

        //[DB_CS_MAPPING:DATA='11/04/2018' COMANDO='select cd_loja from cadastro.tb_loja order by 1 limit 1']
        public Loja GetLojaPadraoTeste()
        {
            using (DataTable dt = DatabaseUtils.ExecuteDataTable("select cd_loja from cadastro.tb_loja order by 1 limit 1 "))
            {
                // Only the code comes from the query; Load then fills the rest of the Loja.
                Loja loja = new Loja { Codigo = DataTableHelper.GetInt(dt, 0, "cd_loja") };
                loja.Load();
                return loja;
            }
        }
    }
}
