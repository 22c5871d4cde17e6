/*
 * Lists the stock of one pallet, CdPalete, from wms.vw_saldo_palete, with product, sector, lot,
 * barcode and packaging data. Rows map to ConsultaSaldoPaleteRetorno and are sorted by product
 * name and expiry. The query mirrors ConsultaSaldoCaixa but also selects nr_lote_fornecedor,
 * cd_caixa and cd_setor.
 */
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Search.WMS.Saldo
{
    public class ConsultaSaldoPalete : BaseConsultaObj<Market.Model.Search.WMS.Saldo.ConsultaSaldoPaleteRetorno>
    {

        public long CdPalete { get; set; }

        public override string GetSQL()
        {
            // cd_posicao_deposito is the box code when cd_caixa is set, and the pallet code
            // otherwise. With CdPalete 900, a row in box 901 reports 901 and a row with null
            // cd_caixa reports 900. CdPalete is 0 when never set, and the query uses that value as
            // is.
            return @"select x.*,
                                   w.nm_produto,
                                   w.tp_embalagem,
                                   w.qt_embalagem,
                                   w.qt_display,
                                   w.cd_setor, 
                                   ( select CAST (tp_unitario = 1 as public.dm_booleano) 
                                     from produto.tb_unidade_compra
                                     where tp_unidade_compra = w.tp_embalagem
                                   ) as is_embalagem,                                   
                                   ( select produto.fn_get_codbarra_padrao(x.nr_produto) ) as cd_barra
                            from (
                                   SELECT 
                                          cd_deposito,  
                                          nr_produto,
                                          dt_validade,
                                          nr_lote_fornecedor,    
                                          qt_unitario,                                          
                                          cd_caixa,
                                          coalesce(cd_caixa, cd_palete) as cd_posicao_deposito                                        
                                   FROM wms.vw_saldo_palete
                                   where cd_palete = " + this.CdPalete.ToString() + @"                                    
                                 ) x
                                 inner join wms.vw_produto_deposito w on (w.nr_produto = x.nr_produto and w.cd_deposito = x.cd_deposito)
                            order by w.nm_produto, x.dt_validade ";
        }

        public override string GetDescricaoConteudo()
        {
            return "Itens do palete";
        }


    }
}
