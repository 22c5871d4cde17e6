/*
 * Runs stock-entry queries by concatenating the arguments into SQL text and executing it through
 * DatabaseUtils.ExecuteDataTable. One method returns a single-row acquisition summary for a
 * product within an entry. The other calls a database function that yields an entry code, then
 * builds an Entrada entity and fills it through its own Load call.
 */
using Market.Lib.Persistence.Database.Engine;
using System.Data;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Entity;
using Market.Model.Entity.Estoque.Entrada;

namespace Market.Model.DBFunctions.Estoque.Query
{
    public class QueryEntrada
    {

        /// <summary>
        /// codigoBem is matched against nr_produto, and the subquery turns it into the internal
        /// cd_produto used by the view. The per-unit columns ending in _un are returned under names
        /// without that suffix. The limit 1 caps the result at one row, and the table is empty when
        /// nothing matches.
        /// </summary>
        public DataTable ResumoAquisicaoMercadoria(int codigoBem, int codigoEntrada)
        {
            return DatabaseUtils.ExecuteDataTable(@"select dt_entrada,
                                                    nr_nota_fiscal,
                                                    nr_serie_nota_fiscal,
                                                    nr_modelo,
                                                    ds_chave_acesso,
                                                    dt_emissao,
                                                    cd_base_fornecedor,
                                                    tp_origem as tp_origem,
                                            		vl_aquisicao_un as vl_aquisicao,
                                                    pr_aliquota_credito_icms,
                                                    vl_credito_icms_un as vl_credito_icms,
                                                    vl_st_un as vl_st,
                                                    vl_credito_icms_frete_un as vl_credito_icms_frete,
                                                    vl_difal_un as vl_difal,
                                                    dt_inicio_depreciacao,
                                                    vl_residual_fiscal,
                                                    pr_taxa_depreciacao_fiscal,
                                                    dt_inicio_depreciacao_soc,
                                                    vl_residual_soc,
                                                    pr_taxa_depreciacao_soc
                                             from movimento.vw_aquisicao_mercadoria a
                                             where a.cd_entrada = " + codigoEntrada.ToString() + @" and
                                                   a.cd_produto =   (select p.cd_produto from produto.tb_produto p where p.nr_produto = " + codigoBem.ToString() + @"  )
                                             limit 1");
        }

        /// <summary>
        /// Zero for nrProduto, valorAquisicao or valorCreditoICMS is sent as SQL null, so an actual
        /// zero can never reach the function. Non-zero decimals go through
        /// DecimalHelper.FormatoValorBD, and confirmarEntrada becomes 'S' or 'N'. For example,
        /// nrLoja 3 with every other argument left at its default yields roughly "select
        /// movimento.fn_get_cd_entrada_simples_teste ( 3 ,null, null, null,'N' ) as cd_entrada".
        /// </summary>
        public Entrada GetNovaEntradaTeste(int nrLoja, int nrProduto = 0, decimal valorAquisicao = decimal.Zero, decimal valorCreditoICMS = decimal.Zero,
                                           bool confirmarEntrada = false)
        {
            // The using block disposes the result table once the entity has been built and
            // returned.
            using (DataTable td = DatabaseUtils.ExecuteDataTable("select movimento.fn_get_cd_entrada_simples_teste ( " +
                                                                 nrLoja.ToString() + " ," +
                                                                 (nrProduto == 0 ? "null" : nrProduto.ToString()) + @",  
                                                                 " + (valorAquisicao == decimal.Zero  ? "null" : Lib.Functions.DecimalHelper.FormatoValorBD(valorAquisicao))  + ", " +
                                                                 (valorCreditoICMS == decimal.Zero ? "null" : Lib.Functions.DecimalHelper.FormatoValorBD(valorCreditoICMS)) +                                                                 
                                                                 "," +
                                                                 (confirmarEntrada == true ? "'S'" : "'N'") +  
                                                                 "  ) as cd_entrada ", null))                                                                  
            {
                Entrada entrada =  new Entrada();
                // Only the code comes from the query, read from row 0 of column cd_entrada.
                // Everything else in the entity comes from Load, which is called only after Codigo
                // has been set.
                entrada.Codigo = Lib.Functions.DataTableHelper.GetInt(td, 0, "cd_entrada");
                entrada.Load(true, null, null);
                return entrada;
            }
        }


    }
}
