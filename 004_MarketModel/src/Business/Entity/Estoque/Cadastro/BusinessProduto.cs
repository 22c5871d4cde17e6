/*
 * Looks up products by barcode through database functions and returns a filled Produto, or null
 * when nothing matches. GetProduto gets the product code from a lookup function and then calls
 * Load on a new Produto. GetProdutoWMS reads the matching row of the WMS product view and maps its
 * columns straight onto a Produto.
 */
using Market.Lib.Functions;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Entity;
using Market.Model.Entity.Estoque.Cadastro;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Lookup.Estoque.Produto;
using Market.Model.Lookup.WMS.Cadastro;
using System;
using System.Linq;

namespace Market.Model.Business.Entity.Estoque.Cadastro
{
    public class BusinessProduto : BaseBusinessEntity
    {

        public static Produto GetProduto(string cdbarra)
        {
            // A null barcode becomes an empty string, and single quotes are doubled so the value
            // stays inside the SQL literal: O'X is sent as 'O''X'.
            using (var dtCodigo = BaseBusiness.executeDataTable("select produto.fn_get_cd_produto_from_cd_codbarra('" + (cdbarra ?? string.Empty).Replace("'", "''") + "') as cd_produto"))
            {
                Produto produto = null;
                // A code of zero or less counts as not found, so the method returns null rather
                // than an empty Produto.
                if (!DataTableHelper.Vazio(dtCodigo) && DataTableHelper.GetInt(dtCodigo, "cd_produto") > 0)
                {
                    produto = new Produto();
                    produto.Codigo = DataTableHelper.GetInt(dtCodigo, "cd_produto");
                    produto.Load();
                }
                return produto;
            }
        }

        public static Produto GetProdutoWMS(string cdbarra)
        {
            // The qt_palete column is selected a second time under the alias qt_palet_fabricante,
            // so the row carries the same value under both names for the loader.
            using (var dtProdutoWMS = BaseBusiness.executeDataTable(@"select w.*, w.qt_palete as qt_palet_fabricante from wms.vw_produto_wms w where cd_produto = produto.fn_get_cd_produto_from_cd_codbarra_sem_derivados('" + (cdbarra ?? string.Empty).Replace("'", "''") + "') "))
            {
                Produto produtoWMS = null;
                // With no row from the view the result stays null; otherwise every column is
                // copied onto the new Produto by loadDB_DataTable.
                if (!DataTableHelper.Vazio(dtProdutoWMS))
                {
                    produtoWMS = new Produto();
                    BaseBusiness.loadDB_DataTable(dtProdutoWMS, produtoWMS);
                }
                return produtoWMS;
            }
        }        
    }

}
