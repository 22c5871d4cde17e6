/*
 * Lists products whose WMS and ERP stock balances differ, read from wms.vw_saldo_wms_vs_erp. The
 * results can be narrowed by store, product, merchandise structure, depot, sector or inventory.
 * The view is read inside a derived table w, which adds the product name. Filters on p columns
 * need produto.tb_produto joined as p, while the depot, sector and inventory filters become
 * product subqueries over alias x. GetSQL first builds the condition and then places it into the
 * outer query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Market.Lib.Functions;
using Market.Model.Lookup.Cadastro.Loja;
using Market.Model.Lookup.WMS.Cadastro;
using Market.Model.Lookup.WMS.Processo.Inventario;

namespace Market.Model.Search.WMS.Processo
{
    public class ConsultaSaldoWMSVsERP : BaseConsultaObj<RetornoConsultaSaldoWMSVsERP>
    {
        /// <summary>
        /// Each field's Table sets the alias its column is qualified with: w for the derived
        /// balance table, p for the product table, x inside the subqueries.
        /// </summary>
        public BaseConsultaFiltroLookup Loja = new BaseConsultaFiltroLookup()
        {
            Titulo = "Loja",
            Padrao = true,
            Fields = new List<IBaseConsultaFields>() {
                new BaseConsultaFields(){Table="w",Field="nr_loja",Type=TypeField.tfInt}
            },
            Lookup = new LookupNrLoja()
        };

        public BaseConsultaFiltroPesquisa Pesquisa = new BaseConsultaFiltroPesquisa()
        {
            Titulo = "Pesquisa",
            Padrao = true,
            Fields = new List<IBaseConsultaFields>() { 
                new BaseConsultaFields(){Table="w",Field="nr_produto",Type=TypeField.tfInt},
                new BaseConsultaFields(){Table="p",Field="nm_produto",Type=TypeField.tfString}
            }
        };

        /// <summary>
        /// Merchandise-structure filter on the product table p. Whenever it produces text, GetSQL
        /// joins tb_produto as p.
        /// </summary>
        public ConsultaFiltroEM EM = new ConsultaFiltroEM()
        {
            Titulo = "Estrutura mercadológica",
            Table = "p",
            Padrao = true            
        };


        public BaseConsultaFiltroLookup Deposito = new BaseConsultaFiltroLookup()
        {
            Titulo = "Depósito",
            Padrao = false,
            Fields = new List<IBaseConsultaFields>(){
                new BaseConsultaFields(){Table="x",Field="cd_deposito",Type=TypeField.tfInt}
            },
            Lookup = new LookupDeposito()
        };


        public BaseConsultaFiltroLookup Setor = new BaseConsultaFiltroLookup()
        {
            Titulo = "Setor",
            Padrao = false,
            Fields = new List<IBaseConsultaFields>(){
                new BaseConsultaFields(){Table="x",Field="cd_setor",Type=TypeField.tfInt}
            },
            Lookup = new LookupSetor()
        };


        public BaseConsultaFiltroLookup Inventario = new BaseConsultaFiltroLookup()
        {
            Titulo = "Inventário",
            Padrao = false,
            Fields = new List<IBaseConsultaFields>(){
                new BaseConsultaFields(){Table="x",Field="cd_inventario",Type=TypeField.tfInt}
            },
            Lookup = new LookupInventarioWMS()
        };
        
        public override string GetSQL()
        {
            // Sql holds only the where condition here. The full query is assembled in the return
            // statement.
            String Sql = string.Empty;

            Sql = SQLUtils.AddClause(Sql, " and ", Loja.GetFiltro());
            Sql = SQLUtils.AddClause(Sql, " and ", Pesquisa.GetFiltro());
            Sql = SQLUtils.AddClause(Sql, " and ", EM.GetFiltro());

            // The derived table w has no depot, sector or inventory column, so each of these keeps
            // a product only when a matching row exists for it. For example, depot 3 keeps the
            // products that have a tb_produto_deposito row with x.cd_deposito = 3.
            if (Deposito.GetFiltro() != "")
            {
                Sql = SQLUtils.AddClause(Sql, " and ", "( w.nr_produto in ( select x.nr_produto from wms.tb_produto_deposito x where "+Deposito.GetFiltro()+" ) )");
            }

            if (Setor.GetFiltro() != "")
            {
                Sql = SQLUtils.AddClause(Sql, " and ", "( w.nr_produto in ( select x.nr_produto from wms.tb_produto_deposito x where "+Setor.GetFiltro()+" ) )");
            }
            
            // Inventory matches go through the wms.vw_inventario_celula_acerto view rather than
            // tb_produto_deposito.
            if (Inventario.GetFiltro() != "")
            {
                Sql = SQLUtils.AddClause(Sql, " and ", "( w.nr_produto in ( select x.nr_produto from wms.vw_inventario_celula_acerto x where " + Inventario.GetFiltro() + " ) )");
            }

            // Only rows with a non-zero normal or exchange difference are kept. tb_produto is
            // joined as p only when EM or Pesquisa has text, because the nm_produto part of
            // Pesquisa and the EM filter name p columns. where is added only when Sql is not
            // empty, and the ordering uses the name computed inside w.
            return @"select * from ( select
                                               nr_loja,
                                               nr_produto,
                                               (select x.nm_produto from produto.tb_produto x where x.nr_produto = s.nr_produto ) as nm_produto,    
                                               qt_saldo_wms,
                                               qt_saldo_tr_wms,
                                               qt_saldo_erp,
                                               qt_saldo_tr_erp,
                                               qt_saldo_dif,
                                               qt_saldo_tr_dif
                                           from wms.vw_saldo_wms_vs_erp s
                                           where ( (qt_saldo_dif <> 0) or ( qt_saldo_tr_dif <> 0) )
                            ) w" + (EM.GetFiltro().Trim() != string.Empty || Pesquisa.GetFiltro().Trim() != "" ? " inner join produto.tb_produto p on (p.nr_produto = w.nr_produto) " : "") +  ((Sql != "") ? " where " : "") + Sql + " order by w.nm_produto ";

            
        }
    }
}
