/*
 * Reports positive stock balances per depot with their expiry and lot, either one row per stock
 * position or one row per product and depot. ConsultaSaldoValidadeDeposito holds the user filters
 * and a set of direct keys. CriarInstanciaConsulta picks the query class for the chosen type, and
 * PreparaFiltrosTipo points each filter at the table alias that query uses. Deposito, Pesquisa,
 * Validade and several others start without Fields, so PreparaFiltrosTipo has to run for the
 * chosen type before the SQL is built. Both queries read wms.vw_saldo_deposito, keep only rows
 * with qt_unitario above zero and show the no-control expiry date as null.
 */
using Market.Lib.Functions;
using Market.Model.Business.Entity.WMS.Recebimento.Enderecamento;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Lookup.WMS.Cadastro;
using Market.Model.Search.WMS.Base;
using Market.Model.Search.WMS.Cadastro;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Market.Model.Search.WMS.Saldo
{
    public class ConsultaSaldoValidadeDeposito : BaseConsultaObjTipo<TipoConsultaProdutoSaldoValidade>
    {
        /// <summary>
        /// Direct keys read only by ConsultaProdutoSaldoValidadeAnalitico. Any key above zero takes
        /// the place of the user filters there. CdDeposito counts only together with
        /// CdProdutoDeposito.
        /// </summary>
        public int CdDeposito { get; set; }
        public int CdProdutoDeposito { get; set; }
        public long CdCelula { get; set; }
        public long CdPalete { get; set; }
        public long CdCaixa { get; set; }
        public int CdSeparacao { get; set; }

        /// <summary>
        /// Deposito, Pesquisa, Validade and LoteFornecedor get their Fields in PreparaFiltrosTipo
        /// because their alias depends on the type. It is s on each stock row in the analytic query
        /// and x inside the grouping subquery in the synthetic one.
        /// </summary>
        public BaseConsultaFiltroLookup Deposito = new BaseConsultaFiltroLookup()
        {
            Titulo = "Depósito",
            Padrao = true,
            Lookup = new LookupDeposito()
        };

        public BaseConsultaFiltroPesquisa Pesquisa = new BaseConsultaFiltroPesquisa() { Titulo = "Pesquisa", Padrao = true };
        
        /// <summary>
        /// No default period: both dates start null.
        /// </summary>
        public BaseConsultaFiltroPeriodo Validade = new BaseConsultaFiltroPeriodo() { 
          Titulo = "Validade", 
          Padrao = true, 
          DtInicial = null,
          DtFinal = null
        };

        public BaseConsultaFiltroPesquisa LoteFornecedor = new BaseConsultaFiltroPesquisa() { Titulo = "Lote", Padrao = false };
                
        /// <summary>
        /// Setor, TipoArmazenamento, ControleValidade and Giro all read columns of
        /// wms.vw_produto_deposito under alias p, as assigned in PreparaFiltrosTipo.
        /// </summary>
        public BaseConsultaFiltroLookup Setor = new BaseConsultaFiltroLookup()
        {
            Titulo = "Setor",
            Padrao = false,
            Lookup = new LookupSetor()
        };

        /// <summary>
        /// Street number limited to the range 0 to 99. It is compared with c.nr_rua, the cell that
        /// holds the stock position.
        /// </summary>
        public BaseConsultaFiltroNumero Rua = new BaseConsultaFiltroNumero()
        {
            Titulo = "Rua",
            Padrao = false,
            ValorMaximo = 99,
            ValorMinimo = 0,
            ValorPadrao = 0
        };

        public BaseConsultaFiltroLookup TipoArmazenamento = new BaseConsultaFiltroLookup()
        {
            Titulo = "Tp.Armazenamento",
            Descricao = "Tipo de armazenamento",
            Padrao = false,
            Lookup = new LookupTipoArmazenamento()
        };

        public BaseConsultaFiltroLista ControleValidade = new BaseConsultaFiltroLista()
        {
            Titulo = "Nível controle",
            Descricao = "Tipo do controle da validade",
            Padrao = false,
            ValorPadrao = NivelControleLoteDeposito.Nenhum,
            EnumType = typeof(NivelControleLoteDeposito)
        };
        
        public BaseConsultaFiltroLista Giro = new BaseConsultaFiltroLista()
        {
            Titulo = "Giro",
            Descricao = "Classificação do giro do estoque",
            Padrao = false,
            ValorPadrao = ClassificacaoGiroEstoque.GiroAlto,
            EnumType = typeof(ClassificacaoGiroEstoque)
        };
        
        public ConsultaFiltroEM EM = new ConsultaFiltroEM()
        {
            Titulo = "Estrutura mercadológica",
            Padrao = false
        };


        /// <summary>
        /// Only code 0 gives the analytic query; 1 or any other value falls through to the
        /// synthetic one.
        /// </summary>
        public override IBaseConsultaObjTipoItem CriarInstanciaConsulta(int codigoTipoConsulta)
        {
            if (codigoTipoConsulta == (int)TipoConsultaProdutoSaldoValidade.Analitico)
            {
                return new ConsultaProdutoSaldoValidadeAnalitico();
            }
            
            return new ConsultaProdutoSaldoValidadeSintetico();
        }

        /// <summary>
        /// Filters on product or cell columns use the same aliases in both queries, p for the
        /// product view and c for wms.tb_celula, so they are bound first regardless of the type.
        /// </summary>
        public override void PreparaFiltrosTipo(int codigoTipoConsulta)
        {
            Rua.Fields = new List<IBaseConsultaFields>()
            {
                new BaseConsultaFields()
                {
                    Table = "c",
                    Field = "nr_rua",
                    Type = TypeField.tfInt
                },
            };

            Setor.Fields = new List<IBaseConsultaFields>()
            {
                new BaseConsultaFields()
                {
                    Table = "p",
                    Field = "cd_setor",
                    Type = TypeField.tfInt
                }
            };

            TipoArmazenamento.Fields = new List<IBaseConsultaFields>()
            {
                new BaseConsultaFields()
                {
                    Table = "p",
                    Field = "cd_tipo_armazenamento",
                    Type = TypeField.tfInt
                }
            };

            ControleValidade.Fields = new List<IBaseConsultaFields>()
            {
                new BaseConsultaFields()
                {
                    Table = "p",
                    Field = "tp_nivel_controle_lote_deposito",
                    Type = TypeField.tfInt
                }
            };

            Giro.Fields = new List<IBaseConsultaFields>()
            {
                new BaseConsultaFields()
                {
                    Table = "p",
                    Field = "tp_classificacao_giro",
                    Type = TypeField.tfInt
                }
            };

            // EM only receives its table alias here, p, which names the product view in both
            // queries.
            EM.Table = "p";

            // The analytic search can also match a position code or its parent position through o,
            // because that query joins wms.tb_posicao_deposito for every stock row.
            if (codigoTipoConsulta == (int)TipoConsultaProdutoSaldoValidade.Analitico)
            {
                Pesquisa.Fields = new List<IBaseConsultaFields>()
                {
                    new BaseConsultaFields()
                    {
                        Table = "s",
                        Field = "nr_produto",
                        Type = TypeField.tfInt
                    },
                    new BaseConsultaFields()
                    {
                        Table = "s",
                        Field = "cd_posicao_deposito",
                        Type = TypeField.tfInt
                    },
                    new BaseConsultaFields()
                    {
                        Table = "o",
                        Field = "cd_posicao_deposito_superior",
                        Type = TypeField.tfInt
                    },
                    new BaseConsultaFields()
                    {
                        Table = "p",
                        Field = "nm_produto",
                        Type = TypeField.tfString
                    }
                };

                Deposito.Fields = new List<IBaseConsultaFields>()
                {
                    new BaseConsultaFields()
                    {
                        Table = "s",
                        Field = "cd_deposito",
                        Type = TypeField.tfInt
                    }
                };

                Validade.Fields = new List<IBaseConsultaFields>()
                {
                    new BaseConsultaFields()
                    {
                        Table = "s",
                        Field = "dt_validade"
                    }
                };

                LoteFornecedor.Fields = new List<IBaseConsultaFields>()
                {
                    new BaseConsultaFields()
                    {
                        Table = "s",
                        Field = "nr_lote_fornecedor"
                    }
                };

            }
            else
            {
                // A grouped row has no single position, so the synthetic search matches only
                // product code or name.
                Pesquisa.Fields = new List<IBaseConsultaFields>()
                {
                    new BaseConsultaFields()
                    {
                        Table = "s",
                        Field = "nr_produto",
                        Type = TypeField.tfInt
                    },
                    new BaseConsultaFields()
                    {
                        Table = "p",
                        Field = "nm_produto",
                        Type = TypeField.tfString
                    }
                };

                // x is the alias of wms.vw_saldo_deposito inside the grouping subquery, so these
                // filters act on stock rows before they are summed.
                Deposito.Fields = new List<IBaseConsultaFields>()
                {
                    new BaseConsultaFields()
                    {
                        Table = "x",
                        Field = "cd_deposito",
                        Type = TypeField.tfInt
                    }
                };

                Validade.Fields = new List<IBaseConsultaFields>()
                {
                    new BaseConsultaFields()
                    {
                        Table = "x",
                        Field = "dt_validade"
                    }
                };

                LoteFornecedor.Fields = new List<IBaseConsultaFields>()
                {
                    new BaseConsultaFields()
                    {
                        Table = "x",
                        Field = "nr_lote_fornecedor"
                    }
                };

            }

        }

        public override string GetDescricaoConteudo()
        {
            return "Saldo e validade do depósito";
        }
    }

    public class ConsultaProdutoSaldoValidadeAnalitico : BaseConsultaObjTipoItem<ConsultaSaldoValidadeDepositoAnaliticoRetorno>
    {
        public override string GetSQL(IBaseConsultaObjTipo objConsulta)
        {
            // The cast expects ConsultaSaldoValidadeDeposito, and any other IBaseConsultaObjTipo
            // throws InvalidCastException.
            ConsultaSaldoValidadeDeposito obj = (ConsultaSaldoValidadeDeposito)objConsulta;

            // The user filter text gets a leading and because the main query already starts its
            // where with s.qt_unitario > 0. Empty filter text adds nothing.
            string filtro = (obj.GetFiltroCompleto() != string.Empty ? " and " : "") + obj.GetFiltroCompleto();

            // A direct key replaces the user filters rather than adding to them, and only the
            // first match in this order counts: depot with product, cell, pallet, box, then
            // picking order. With CdCelula 7 and CdPalete 9 both set, only c.cd_posicao_deposito =
            // 7 is applied. CdDeposito set without CdProdutoDeposito is skipped, and the later
            // keys are checked instead.
            if (obj.CdDeposito > default(int) && obj.CdProdutoDeposito > default(int) )
            {
                filtro = " and s.cd_deposito = " + obj.CdDeposito + " and s.nr_produto = " + obj.CdProdutoDeposito;
            }
            else if (obj.CdCelula > default(long))
            {
                // c is left joined, but comparing its position here removes every stock row that
                // has no cell.
                filtro = " and c.cd_posicao_deposito = " + obj.CdCelula;
            }
            else if (obj.CdPalete > default(long))
            {
                // Keeps every stock row whose position wms.fn_get_cd_palete_posicao_deposito
                // resolves to the given pallet.
                filtro = " and wms.fn_get_cd_palete_posicao_deposito(s.cd_posicao_deposito) = " + obj.CdPalete;
            }
            else if (obj.CdCaixa > default(long))
            {
                // CdCaixa is compared with the stock row's own cd_posicao_deposito, without going
                // through a resolving function.
                filtro = " and s.cd_posicao_deposito = " + obj.CdCaixa;
            }
            else if (obj.CdSeparacao > default(int))
            {
                // Takes every pallet that wms.tb_palete links to the picking order and keeps stock
                // whose position resolves to one of them. The \r\n escapes only add line breaks to
                // the SQL text.
                filtro = " and wms.fn_get_cd_palete_posicao_deposito(s.cd_posicao_deposito) in ( select cd_posicao_deposito\r\n                                                                                                                 from wms.tb_palete\r\n                                                                                                                 where cd_separacao = " 
                                                + obj.CdSeparacao + @") ";
            }

            // Returns one row per stock row, with depot, sector and storage-type names from scalar
            // subqueries. The street, side, level and column come from the left-joined cell and
            // are null when the position has no cell. An expiry equal to DT_VALIDADE_SEM_CONTROLE
            // becomes null, and the outer order by sorts on that result. In PostgreSQL's ascending
            // order such rows come after the dated ones of the same product and depot.
            // is_embalagem is null when produto.tb_unidade_compra has no row for the product's
            // tp_embalagem.
            return @"select x.*                            
                        from ( 
                        SELECT s.cd_deposito,
                               (select x.nm_deposito from wms.tb_deposito x where x.cd_deposito = s.cd_deposito ) as nm_deposito,
                               s.nr_produto,
                               p.nm_produto,
                               p.cd_depto,
                               p.cd_depto_secao,
                               p.cd_depto_grupo,
                               p.cd_depto_subgrupo,
                               p.cd_setor,
                               ( select x.nm_setor from wms.tb_setor x where x.cd_setor = p.cd_setor ) as nm_setor,
                               p.tp_manuseio,
                               p.tp_nivel_controle_lote_deposito,
                               p.cd_tipo_armazenamento,
                               ( select x.nm_tipo_armazenamento from wms.tb_tipo_armazenamento x where x.cd_tipo_armazenamento = p.cd_tipo_armazenamento ) as nm_tipo_armazenamento,
                               (
                                 select CAST (tp_unitario = 1 as public.dm_booleano)
                                 from produto.tb_unidade_compra
                                 where tp_unidade_compra = p.tp_embalagem
                               ) as is_embalagem,                               
                               p.tp_embalagem,
                               p.qt_embalagem,
                               p.qt_palete,
                               p.qt_display,
                               p.tp_classificacao_giro,
                               s.cd_posicao_deposito,
                               ( case when  s.dt_validade = " + DateTimeHelper.FormatoDataDBQuoted(BusinessSaldoDepositoEnderecar.DT_VALIDADE_SEM_CONTROLE) + @" then null else s.dt_validade end) as dt_validade  ,
                                s.nr_lote_fornecedor,                               
                                s.qt_unitario,
                               s.dh_suspeito,
                               o.tp_posicao_deposito,
                               o.tp_situacao,
                               o.cd_posicao_deposito_superior,
                                (select su.tp_posicao_deposito from wms.tb_posicao_deposito su where su.cd_posicao_deposito = o.cd_posicao_deposito_superior) as tp_posicao_deposito_superior,
                               c.nr_rua,
                               c.tp_lado,
                               c.nr_nivel,
                               c.nr_coluna,
                               p.nr_dias_validade_critica    
                        FROM wms.vw_saldo_deposito s
                             inner join wms.tb_posicao_deposito o on (o.cd_posicao_deposito = s.cd_posicao_deposito)
                             inner join wms.vw_produto_deposito p on (p.cd_deposito = s.cd_deposito and p.nr_produto = s.nr_produto)
                             left join wms.tb_celula c on (c.cd_posicao_deposito = wms.fn_get_cd_celula_posicao_deposito(s.cd_posicao_deposito))
                        where s.qt_unitario > 0    " + filtro + @") x order by x.nm_produto , x.cd_deposito , x.dt_validade ";
        }
    }

    public class ConsultaProdutoSaldoValidadeSintetico : BaseConsultaObjTipoItem<ConsultaSaldoValidadeDepositoRetorno>
    {
        public override string GetSQL(IBaseConsultaObjTipo objConsulta)
        {
            ConsultaSaldoValidadeDeposito obj = (ConsultaSaldoValidadeDeposito)objConsulta;

            // filtro3 gathers the filters on stock columns (depot, expiry, lot, street) and goes inside
            // the grouping subquery. The sum and the earliest expiry therefore cover only rows
            // that pass them. For example, 5 units with an earlier expiry and 10 with a later one,
            // under a period holding only the later date, give 10 units and the later date.
            string filtro3 = string.Empty;
            filtro3 = SQLUtils.AddClause(filtro3, " and ", obj.Deposito.GetFiltro());
            filtro3 = SQLUtils.AddClause(filtro3, " and ", obj.Validade.GetFiltro());
            filtro3 = SQLUtils.AddClause(filtro3, " and ", obj.LoteFornecedor.GetFiltro());
            filtro3 = SQLUtils.AddClause(filtro3, " and ", obj.Rua.GetFiltro());

            // The cell join is added only when the street filter produces text, since only that
            // filter refers to c inside the subquery.
            bool isInnerCelula = obj.Rua.GetFiltro() != string.Empty;
            // filtro gathers the product-level filters and is applied after grouping, on p and the
            // grouped s. It is prefixed with its own where because the outer join has none.
            string filtro = string.Empty;
            filtro = SQLUtils.AddClause(filtro, " and ", obj.Pesquisa.GetFiltro());
            filtro = SQLUtils.AddClause(filtro, " and ", obj.Setor.GetFiltro());
            filtro = SQLUtils.AddClause(filtro, " and ", obj.TipoArmazenamento.GetFiltro());
            filtro = SQLUtils.AddClause(filtro, " and ", obj.ControleValidade.GetFiltro());
            filtro = SQLUtils.AddClause(filtro, " and ", obj.Giro.GetFiltro());
            filtro = SQLUtils.AddClause(filtro, " and ", obj.EM.GetFiltro());

            // Groups wms.vw_saldo_deposito by depot and product and sums qt_unitario. dt_validade
            // is the minimum after DT_VALIDADE_SEM_CONTROLE is turned into null, so uncontrolled
            // rows never set the minimum, and a product with only such rows shows null.
            // nr_lote_fornecedor is a separate minimum and need not come from the row with the
            // earliest expiry. The inner join drops groups without a wms.vw_produto_deposito row,
            // and results sort by product name and depot.
            return @"select x.*                            
                    from ( SELECT s.cd_deposito,
                            (select x.nm_deposito from wms.tb_deposito x where x.cd_deposito = s.cd_deposito ) as nm_deposito,
                             s.nr_produto,
                             p.nm_produto,
                             p.cd_depto,
                             p.cd_depto_secao,
                             p.cd_depto_grupo,
                             p.cd_depto_subgrupo,
                             p.cd_setor,
                             ( select x.nm_setor from wms.tb_setor x where x.cd_setor = p.cd_setor ) as nm_setor,
                             p.tp_manuseio,
                             p.tp_nivel_controle_lote_deposito,
                             p.cd_tipo_armazenamento,
                             ( select x.nm_tipo_armazenamento from wms.tb_tipo_armazenamento x where x.cd_tipo_armazenamento = p.cd_tipo_armazenamento ) as nm_tipo_armazenamento,
                             (
                               select CAST (tp_unitario = 1 as public.dm_booleano)
                               from produto.tb_unidade_compra
                               where tp_unidade_compra = p.tp_embalagem
                             ) as is_embalagem,                             
                             p.tp_embalagem,
                             p.qt_embalagem,
                             p.qt_palete,
                             p.qt_display,
                             p.tp_classificacao_giro,
                             s.dt_validade ,
                             s.nr_lote_fornecedor ,
                             s.qt_unitario  
                      FROM ( select x.cd_deposito, x.nr_produto, min(  ( case when  x.dt_validade = " + DateTimeHelper.FormatoDataDBQuoted(BusinessSaldoDepositoEnderecar.DT_VALIDADE_SEM_CONTROLE) + @" then null else x.dt_validade end)   ) as dt_validade , min( x.nr_lote_fornecedor) as nr_lote_fornecedor,  sum(x.qt_unitario) as qt_unitario  
                      		 from wms.vw_saldo_deposito x " + (isInnerCelula ? " left join wms.tb_celula c on (c.cd_posicao_deposito = wms.fn_get_cd_celula_posicao_deposito(x.cd_posicao_deposito)) " : "") + @"
                             where x.qt_unitario > 0     " + (filtro3 != string.Empty ? " and " : "") + filtro3 +
                              @" group by x.cd_deposito, x.nr_produto  ) s
                           inner join wms.vw_produto_deposito p on (p.cd_deposito = s.cd_deposito and p.nr_produto = s.nr_produto)" +
                              (filtro != string.Empty ? " where " : "") + (filtro) +
                        @") x order by x.nm_produto, x.cd_deposito";
        }
    }
}
