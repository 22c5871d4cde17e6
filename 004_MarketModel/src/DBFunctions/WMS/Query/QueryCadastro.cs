/*
 * Finds a ProdutoDeposito for a cdbarra string with raw SQL that maps it to nr_produto through
 * produto.fn_get_nr_produto_from_cd_codbarra_sem_derivados, then sets the keys and calls Load. One
 * overload searches a single given deposit, the other the deposits tied to a store number, split
 * by is_troca_avaria. Both return null whenever DataTableHelper.Vazio is true for the result.
 */
using SQ = Market.Lib.Persistence.Database.Engine;
using System;
using System.Data;
using Market.Model.Entity.WMS.Cadastro;
using Market.Lib.Persistence.Database.SGDB;
using Market.Lib.Functions;
using Market.Model.Entity;

namespace Market.Model.DBFunctions.WMS.Query
{
	public class QueryCadastro
    {
        /// <summary>
        /// A call with just an Int32 and a String binds here, not to the overload below, because C#
        /// prefers the candidate that needs no default argument; pass the Boolean explicitly to
        /// reach the store search.
        /// </summary>
        public ProdutoDeposito GetProdutoDepositoDeCdBarra(Int32 cdDeposito, String cdbarra)
        {
            using (DataTable dtConsulta = SQ.DatabaseUtils.ExecuteDataTable(
                    @"select nr_produto 
                        from wms.tb_produto_deposito
                        where nr_produto  = produto.fn_get_nr_produto_from_cd_codbarra_sem_derivados( " + StringHelper.QuotedStr(cdbarra ?? string.Empty) + @" )
                          and cd_deposito = " + cdDeposito))
            {
                ProdutoDeposito p = null;

                if (!DataTableHelper.Vazio(dtConsulta))
                {
                    p = new ProdutoDeposito();
                    // The deposit is taken from the argument, since the query already filtered on
                    // it and does not select cd_deposito.
                    p.CdDeposito = cdDeposito;
                    p.CdProdutoDeposito = DataTableHelper.GetInt(dtConsulta, "nr_produto");

                    p.Load();
                }

                return p;
            }
        }

        public ProdutoDeposito GetProdutoDepositoDeCdBarra(Int32 nrLoja, String cdbarra, Boolean depositoTrocaAvaria = false)
        {
            using (DataTable dtConsulta = SQ.DatabaseUtils.ExecuteDataTable(
                    @"select cd_deposito, nr_produto
                                                                    from wms.tb_produto_deposito
                                                                    where nr_produto = produto.fn_get_nr_produto_from_cd_codbarra_sem_derivados (" + StringHelper.QuotedStr(cdbarra ?? string.Empty) + @") and
                                                                      cd_deposito in (  select x.cd_deposito from wms.tb_deposito x where x.nr_loja = " + nrLoja + @" and is_troca_avaria = " + (depositoTrocaAvaria ? " true " : " false ") + @"  ) limit 1"))
            {
                ProdutoDeposito p = null;

                if (!DataTableHelper.Vazio(dtConsulta))
                {
                    p = new ProdutoDeposito();
                    p.CdDeposito = DataTableHelper.GetInt(dtConsulta, "cd_deposito");
                    p.CdProdutoDeposito = DataTableHelper.GetInt(dtConsulta, "nr_produto");

                    p.Load();
                }

                return p;
            }
        }

    }
}
