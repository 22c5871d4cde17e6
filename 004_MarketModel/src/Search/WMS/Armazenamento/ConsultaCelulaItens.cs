/*
 * Lists the stock held in one warehouse cell, one row per balance record from wms.vw_saldo_celula
 * for CdCelula. Each row is joined to the product's depot view for its name and packaging, gets a
 * packaging flag from the purchase-unit table, and gets a default barcode from a database
 * function. Rows are sorted by product name, validity and supplier lot. They come back as
 * ConsultaCelulaItensRetorno, which adds the pallet code to the fields it inherits.
 */
using System;
using Market.Lib.Persistence.Database;
using Market.Model.Search.WMS.Base;
using Market.Model.Search.WMS.Saldo;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.WMS.Cadastro;
using Market.Lib;

namespace Market.Model.Search.WMS.Armazenamento
{
    public class ConsultaCelulaItens : BaseConsultaObj<ConsultaCelulaItensRetorno>
    {
        /// <summary>
        /// This value is concatenated straight into the query, so it must be set before GetSQL;
        /// left at 0, the query filters on cell 0.
        /// </summary>
        public Int64 CdCelula { get; set; }

        public override string GetSQL()
        {
            // The inner join drops balance rows that have no matching product in the same depot.
            // is_embalagem is true when the purchase unit equal to tp_embalagem has tp_unitario =
            // 1, and null when no unit matches.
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
                                          nr_lote_fornecedor,
                                          qt_unitario,                                          
                                          cd_caixa,
                                          cd_palete,
                                          cd_posicao_deposito                                          
                                   FROM wms.vw_saldo_celula p
                                   where cd_celula = " + CdCelula.ToString() + @"                                    
                                 ) x
                                    inner join wms.vw_produto_deposito w on (w.nr_produto = x.nr_produto and w.cd_deposito = x.cd_deposito)
                            order by w.nm_produto, x.dt_validade, x.nr_lote_fornecedor ";
        }

        public override string GetDescricaoConteudo()
        {
            return "Itens da célula";
        }

    }

    /// <summary>
    /// cd_palete comes from the inner select, so each item row carries the pallet code recorded
    /// with that balance in the cell.
    /// </summary>
    public class ConsultaCelulaItensRetorno : ConsultaSaldoPaleteRetorno
    {
        [Field(Name = "cd_palete",
            Domain = typeof(DmBigInt))]
        [FieldView(DisplayText = "Palete")]
        public Int64 CdPalete { get; set; }
    }
}
