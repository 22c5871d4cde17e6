/*
 * Lists a depot's picking orders and, for one order, the reserved items to pick with their lot,
 * expiry and storage cell. ConsultaSeparacao filters wms.tb_separacao by depot and status. It can
 * also narrow by pallet kind through TipoPalete, which its GetSQL reads directly.
 * ConsultaSeparacaoItens and ConsultaSeparacaoItensArea build the same reservation subquery keyed
 * by CdSeparacao. The second also attaches the storage area and sorts by it, and its result type
 * extends the first's. In both, SomenteItensPendentes switches between the outstanding and the
 * full reserved quantity and decides whether items without a cell are kept.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Model.Business.Entity.WMS.Separacao;
using Market.Model.Entity.WMS.Separacao;
using Market.Model.Lookup.WMS.Cadastro;
using Market.Model.Search.WMS.Base;
using Market.Model.Search.WMS.Cadastro;
using System;
using System.Collections.Generic;
using System.Linq;
using Market.Lib.Functions;

namespace Market.Model.Search.WMS.Separacao
{
    public class ConsultaSeparacao : BaseConsultaObj<Model.Entity.WMS.Separacao.Separacao>
    {

        public override string GetSQL()
        {
            string sql = "select * from wms.tb_separacao s " + GetFiltroCompletoWhere();

            // ValorFiltro is passed through Convert.ToInt32 so that it can be compared with the
            // enum's integer value.
            if ( Convert.ToInt32(TipoPalete.ValorFiltro) != (int) TipoItemSeparacao.Todos )
            {
                // An order passes if wms.fn_get_separacao_item, given the chosen pallet kind as
                // its last argument, returns at least one row for it. The select 1 ... limit 1 is
                // not null works as an existence test. An order also passes if it owns a pallet
                // matched by the branch below.
                sql += " and  (  (  select 1 from wms.fn_get_separacao_item( cd_separacao , null , null , 1 , " + Convert.ToInt32(TipoPalete.ValorFiltro) + " ) limit 1 ) is not null  or  ( ";
                if (Convert.ToInt32(TipoPalete.ValorFiltro) == (int)TipoItemSeparacao.PaleteFechado )
                {
                    sql += "  s.cd_separacao in (select x.cd_separacao from wms.tb_palete x where x.tp_situacao = 4 and is_palete_fechado ) ";
                }
                else
                {
                    sql += "  s.cd_separacao in (select x.cd_separacao from wms.tb_palete x where x.tp_situacao = 4 and not is_palete_fechado ) ";
                }
                // Closes both the or-group and the whole appended condition, so the or cannot
                // escape the leading and and widen the base filters.
                sql += @" ) ) ";

            }
            return sql;
        }

        public BaseConsultaFiltroLookup Deposito = new BaseConsultaFiltroLookup()
        {
            Titulo = "Depósito",
            Padrao = true,
            Obrigatorio = true,
            Fields = new List<IBaseConsultaFields>()
            {
                new BaseConsultaFields()
                {
                    Field = "cd_deposito",
                    Type = TypeField.tfInt
                }
            },
            Lookup = new LookupDeposito()
        };

        /// <summary>
        /// Required and preset to EmProcesso, so unless the user changes it only orders in that
        /// state are listed.
        /// </summary>
        public BaseConsultaFiltroLista Situacao = new BaseConsultaFiltroLista()
        {
            Titulo = "Situação",
            Padrao = true,
            Obrigatorio = true,
            ValorPadrao = TipoSituacaoSeparacao.EmProcesso,
            Fields = new List<IBaseConsultaFields>()
            {
                new BaseConsultaFields()
                {
                    Field = "tp_situacao",
                    Type = TypeField.tfInt
                }
            },
             EnumType = typeof(TipoSituacaoSeparacao)
        };

        public BaseConsultaFiltroLista TipoPalete = new BaseConsultaFiltroLista()
        {
            Titulo = "Tipo palete",
            ValorPadrao = TipoItemSeparacao.Todos,
            EnumType = typeof(TipoItemSeparacao)
        };

    }


    public class ConsultaSeparacaoItens : BaseConsultaObj<ConsultaSeparacaoItensRetorno>
    {

        /// <summary>
        /// Order whose reservations are listed. It is written into the SQL as a number, so it must
        /// be set before GetSQL.
        /// </summary>
        public int CdSeparacao { get; set; }

        /// <summary>
        /// The inner subquery reads every reservation row of the order and takes cd_deposito from
        /// the order header, so the product view can be joined per depot. With
        /// SomenteItensPendentes on, qt_unitario is qt_reservada minus qt_separada: 10 reserved and
        /// 4 picked gives 6, while 10 and 10 gives 0 and the final where drops that row. The cell
        /// join is then inner, so rows whose position has no cell disappear. With it off, the full
        /// reservation is shown and cell-less rows keep null street, level and column.
        /// </summary>
        public override string GetSQL()
        {
            // The cell is found through wms.fn_get_cd_celula_posicao_deposito applied to the
            // reserved position. A missing tp_lado is shown as 'D', and rows are sorted by product
            // name and then expiry date.
            return
                @"select x.*,
                                  w.nm_produto,
                                  w.tp_embalagem,
                                  w.qt_embalagem,
                                  w.qt_display,
                                  l.dt_validade,
                                  l.nr_lote_fornecedor,
                                  c.nr_rua,
                                  coalesce(c.tp_lado, 'D') as tp_lado,
                                  c.nr_nivel,
                                  c.nr_coluna,
                                  w.is_embalagem,                                  
                                  ( select produto.fn_get_codbarra_padrao(x.nr_produto) ) as cd_barra
                           from (
                                  SELECT 
        	                            s.cd_deposito,
       		                            i.nr_produto,
                                        i.cd_lote_deposito, " +
                                           (SomenteItensPendentes.Selecionado ? " cast (i.qt_reservada - i.qt_separada as public.dm_qtd) as qt_unitario " :
                                                                                " i.qt_reservada as qt_unitario ") + @",  i.cd_usuario_deposito_separacao,
                                          i.cd_posicao_deposito
                                        FROM wms.tb_separacao_item_reserva i
                                        inner join wms.tb_separacao s on ( s.cd_separacao = i.cd_separacao)
                                  where i.cd_separacao = " + CdSeparacao + @"
                                ) x
                                inner join wms.vw_produto_deposito w on (w.nr_produto = x.nr_produto and w.cd_deposito = x.cd_deposito)
                                inner join wms.tb_lote_deposito l ON (l.cd_lote_deposito = x.cd_lote_deposito)
                                " + (SomenteItensPendentes.Selecionado ? " inner " : " left ") +
                                @"  join wms.tb_celula c on (c.cd_posicao_deposito = wms.fn_get_cd_celula_posicao_deposito(x.cd_posicao_deposito)) " +
                                  (SomenteItensPendentes.Selecionado ? " where x.qt_unitario > 0 " : "") + " order by w.nm_produto, l.dt_validade ";
        }
        public override string GetDescricaoConteudo()
        {
            return "Itens da separação";
        }

        /// <summary>
        /// Checked and required by default. GetSQL reads it when building the text, so it changes
        /// the quantity column, the cell join and the final where together.
        /// </summary>
        public BaseConsultaFiltroCheck SomenteItensPendentes = new BaseConsultaFiltroCheck()
        {
            Titulo = "Somente itens pendentes",
            Padrao = true,
            Obrigatorio = true,
            Selecionado = true
        };

    }

    public class ConsultaSeparacaoItensRetorno : ConsultaBaseProdutoEnderecoRetorno
    {
        /// <summary>
        /// Operator recorded on the reservation row itself, not on the order header.
        /// </summary>
        [Field(Name = "cd_usuario_deposito_separacao", Domain = typeof(DmCodigo))]
        [FieldView(DisplayText ="Operador")]
        public int CdUsuarioDepositoSeparacao { get; set; }
    }

    /// <summary>
    /// Repeats the reservation subquery, quantity rule and cell join of ConsultaSeparacaoItens as a
    /// separate copy of the text, so a change to one is not picked up by the other.
    /// </summary>
    public class ConsultaSeparacaoItensArea : BaseConsultaObj<ConsultaSeparacaoItensAreaRetorno>
    {
        public int CdSeparacao { get; set; }

        /// <summary>
        /// The area comes from left joins through wms.tb_celula_area_armazenamento, so items whose
        /// cell has no area stay in the list with null area columns. Sorting by area name first
        /// groups the pick list by area. In this ascending order PostgreSQL places the null area
        /// names after the named ones.
        /// </summary>
        public override string GetSQL()
        {
            return
                @"select 
                                  a.cd_area_armazenamento,
                                  a.nm_area_armazenamento,
                                  x.*,
                                  w.nm_produto,
                                  w.tp_embalagem,
                                  w.qt_embalagem,
                                  w.qt_display,
                                  l.dt_validade,
                                  l.nr_lote_fornecedor,
                                  c.nr_rua,
                                  coalesce(c.tp_lado, 'D') as tp_lado,
                                  c.nr_nivel,
                                  c.nr_coluna,
                                  w.is_embalagem,                                  
                                  ( select produto.fn_get_codbarra_padrao(x.nr_produto) ) as cd_barra
                           from (
                                  SELECT 
        	                            s.cd_deposito,
       		                            i.nr_produto,
                                        i.cd_lote_deposito, " +
                                         (SomenteItensPendentes.Selecionado ? " cast (i.qt_reservada - i.qt_separada as public.dm_qtd) as qt_unitario " :
                                                                              " i.qt_reservada as qt_unitario ") + @",  i.cd_usuario_deposito_separacao,
                                          i.cd_posicao_deposito
                                        FROM wms.tb_separacao_item_reserva i
                                        inner join wms.tb_separacao s on ( s.cd_separacao = i.cd_separacao)
                                  where i.cd_separacao = " + CdSeparacao + @"
                                ) x
                                inner join wms.vw_produto_deposito w on (w.nr_produto = x.nr_produto and w.cd_deposito = x.cd_deposito)                                
                                inner join wms.tb_lote_deposito l ON (l.cd_lote_deposito = x.cd_lote_deposito)
                                " + (SomenteItensPendentes.Selecionado ? " inner " : " left ") +
                                @"  join wms.tb_celula c on (c.cd_posicao_deposito = wms.fn_get_cd_celula_posicao_deposito(x.cd_posicao_deposito))  left join wms.tb_celula_area_armazenamento ca on (ca.cd_posicao_deposito = c.cd_posicao_deposito)
                                 left join wms.tb_area_armazenamento a on (a.cd_area_armazenamento = ca.cd_area_armazenamento) " +
                                  (SomenteItensPendentes.Selecionado ? " where x.qt_unitario > 0 " : "") + " order by a.nm_area_armazenamento, w.nm_produto, l.dt_validade ";
        }

        public override string GetDescricaoConteudo()
        {
            return "Itens da separação";
        }

        public BaseConsultaFiltroCheck SomenteItensPendentes = new BaseConsultaFiltroCheck()
        {
            Titulo = "Somente itens pendentes",
            Padrao = true,
            Obrigatorio = true,
            Selecionado = true
        };
    }

    /// <summary>
    /// Adds the area code and name to the item columns. Both come from the left-joined area tables
    /// and are null in the result when the cell has no area.
    /// </summary>
    public class ConsultaSeparacaoItensAreaRetorno : ConsultaSeparacaoItensRetorno
    {
        [Field(Name = "cd_area_armazenamento", Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Área" )]
        public int CdAreaArmazenamento { get; set; }

        [Field(Name = "nm_area_armazenamento", Domain = typeof(DmNome))]
        [FieldView( DisplayText = "Nm.Área")]
        public string NmAreaArmazenamento { get; set; }

    }
}
