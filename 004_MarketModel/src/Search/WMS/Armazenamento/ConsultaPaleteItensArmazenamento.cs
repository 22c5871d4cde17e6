/*
 * Lists the items with a positive unit quantity on one pallet, CdPalete, from wms.vw_saldo_palete,
 * together with the cell reserved for storing it. The reserved cell is the view's own value or,
 * failing that, a cell whose cd_palete_reservado points at the pallet. A left join on
 * wms.tb_celula then supplies street, side, level and column.
 * ConsultaPaleteItensArmazenamentoRetorno maps those address parts as nullable values and builds a
 * display address only when all four are present.
 */
using System;
using Market.Lib.Persistence.Database;
using Market.Model.Search.WMS.Base;
using Market.Model.Search.WMS.Saldo;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.WMS.Cadastro;
using Market.Lib;
using Market.Lib.Functions;

namespace Market.Model.Search.WMS.Armazenamento
{
    public class ConsultaPaleteItensArmazenamento : BaseConsultaObj<ConsultaPaleteItensArmazenamentoRetorno>
    {
        /// <summary>
        /// This value is inserted into the SQL as text, so it must be set before GetSQL is called.
        /// </summary>
        public Int64 CdPalete { get; set; }

        public override string GetSQL()
        {
            // Items with zero or negative qt_unitario are dropped, and rows sort by product name
            // and then validity. The LIMIT 1 lookup takes a single cell when several reserve the
            // same pallet, with no ordering to choose among them. Because of the left join, an
            // item with no reserved cell still appears with a null street, level and column, while
            // coalesce turns its side into 'D'.
            return @"select x.*,                                   
                                   e.nr_rua,
                                   coalesce( e.tp_lado, 'D') as tp_lado ,
                                   e.nr_nivel,
                                   e.nr_coluna,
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
                                   SELECT 
                                          cd_deposito,
                                          nr_produto,
                                          dt_validade,
                                          nr_lote_fornecedor,
                                          qt_unitario,                                          
                                          cd_caixa,
                                          cd_posicao_deposito,
                                          coalesce( cd_celula_reservada,  (
                                                                            SELECT x.cd_posicao_deposito
                                                                            FROM wms.tb_celula x
                                                                            WHERE x.cd_palete_reservado = p.cd_palete
                                                                            LIMIT 1
                                                                          )      ) as cd_celula_reservada
                                   FROM wms.vw_saldo_palete p
                                   where cd_palete = " + CdPalete.ToString() + @"                                    
                                    and qt_unitario > 0 
                                 ) x
                                 inner join wms.vw_produto_deposito w on (w.nr_produto = x.nr_produto and w.cd_deposito = x.cd_deposito)
                                 LEFT JOIN wms.tb_celula e ON (e.cd_posicao_deposito = x.cd_celula_reservada)
                            order by w.nm_produto, x.dt_validade ";
        }

        public override string GetDescricaoConteudo()
        {
            return "Itens do palete";
        }

    }

    /// <summary>
    /// Adds the reserved cell's address to the pallet balance fields. Each part is nullable because
    /// the cell comes from a left join.
    /// </summary>
    public class ConsultaPaleteItensArmazenamentoRetorno : ConsultaSaldoPaleteRetorno
    {
        [Field(Name = "nr_rua",
            Domain = typeof(DmSmallInt))]
        [FieldView(DisplayText = "Rua")]
        public short? Rua { get; set; }

        [Field(Name = "tp_lado",
            Domain = typeof(DmChar))]
        [FieldView(DisplayText = "Lado")]
        public LadoRuaDeposito? Lado { get; set; }

        [Field(Name = "nr_nivel",
            Domain = typeof(DmSmallInt))]
        [FieldView(DisplayText = "Nível")]
        public short? Nivel { get; set; }

        [Field(Name = "nr_coluna",
            Domain = typeof(DmSmallInt))]
        [FieldView(DisplayText = "Coluna")]
        public short? Coluna { get; set; }

        /// <summary>
        /// This property is read-only and carries no Field attribute, so it is computed from the
        /// four parts rather than read from a column.
        /// </summary>
        [FieldView(DisplayText = "Endereço",
            Domain = typeof(DmVarchar20))]
        public string DsEndereco
        {
            get
            {
                // The side alone cannot show that the cell is missing, since the SQL replaces a
                // null side with 'D'. A null street, level or column is what yields the empty
                // string.
                if (!Rua.HasValue || !Lado.HasValue || !Nivel.HasValue || !Coluna.HasValue)
                    return string.Empty;
                else
                    return Celula.GetDescricaoEndereco(Rua.Value, Lado.Value, Nivel.Value, Coluna.Value);
            }
        }
    }
}
