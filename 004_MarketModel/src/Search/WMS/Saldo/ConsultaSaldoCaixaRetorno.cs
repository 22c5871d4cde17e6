/*
 * Holds ConsultaSaldoCaixa and its result type. ConsultaSaldoCaixa lists the stock balance stored
 * in one box position, CdCaixa, with product data. Balance rows from wms.tb_saldo_deposito are
 * joined to wms.vw_produto_deposito on product and depot, then sorted by product name and expiry
 * date.
 */
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Search.WMS.Saldo
{
    public class ConsultaSaldoCaixa : BaseConsultaObj<Market.Model.Search.WMS.Saldo.ConsultaSaldoCaixaRetorno>
    {

        public long CdCaixa { get; set; }

        public override string GetSQL()
        {
            // is_embalagem is true when the tb_unidade_compra row for the product's packaging type
            // has tp_unitario = 1, and null when no such row exists. cd_barra comes from
            // produto.fn_get_codbarra_padrao for each product.
            return @"select x.*,
                                   w.nm_produto,
                                   w.tp_embalagem,
                                   w.qt_embalagem,
                                   w.qt_display,
                                   ( select CAST (tp_unitario = 1 as public.dm_booleano) 
                                     from produto.tb_unidade_compra
                                     where tp_unidade_compra = w.tp_embalagem
                                   ) as is_embalagem,                                   
                                   ( select produto.fn_get_codbarra_padrao(x.nr_produto) ) as cd_barra
                            from (
                                   SELECT cd_deposito,
                                          nr_produto,
                                          dt_validade,
                                          qt_unitario,                                          
                                          cd_posicao_deposito
                                   FROM wms.tb_saldo_deposito
                                   where cd_posicao_deposito = " + this.CdCaixa.ToString() + @"                                    
                                 ) x
                                 inner join wms.vw_produto_deposito w on (w.nr_produto = x.nr_produto and w.cd_deposito = x.cd_deposito)
                            order by w.nm_produto, x.dt_validade ";
        }

        public override string GetDescricaoConteudo()
        {
            return "Itens da caixa";
        }


    }

    /// <summary>
    /// Adds nothing to ConsultaSaldoRetorno; it only gives the box query its own result type.
    /// </summary>
    public class ConsultaSaldoCaixaRetorno : ConsultaSaldoRetorno
    {
    }
}
