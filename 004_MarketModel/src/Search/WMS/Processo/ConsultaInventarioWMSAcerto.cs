/*
 * Lists the adjustments of one inventory. GetSQL joins the adjustment view (alias i) to the cell
 * table on position, keeps only rows whose qt_acerto is not zero, and adds product name, barcode,
 * pallet and box through database functions. The required Inventario filter targets alias i and is
 * inserted directly before that condition. Rows map to ConsultaInventarioWMSAcertoRetorno, a plain
 * BaseDado. Its properties bind by Field name, and its DsEndereco property builds a cell address
 * from street, side, level and column.
 */
using static Market.Model.Entity.WMS.Base.BaseDadosWMS;
using System;
using System.Collections.Generic;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity;
using Market.Model.Entity.WMS.Base;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Lookup.WMS.Processo.Inventario;
using Market.Model.Search.WMS.Base;

namespace Market.Model.Search.WMS.Processo {
    public class ConsultaInventarioWMSAcerto : BaseConsultaObj<ConsultaInventarioWMSAcertoRetorno> {
        /// <summary>
        /// Uses alias i, the adjustment view, so the condition falls on the view's cd_inventario.
        /// </summary>
        public BaseConsultaFiltroLookup Inventario = new BaseConsultaFiltroLookup() {
            Titulo = "Inventário",
            Padrao = true,
            Obrigatorio = true,
            Fields = new List<IBaseConsultaFields>() {
                new BaseConsultaFields() { Table = "i", Field = BaseDadosWMS.Campo_cd_inventario, Type = TypeField.tfInt }
            },
            Lookup = new LookupInventarioWMS()
        };

        public override string GetDescricaoConteudo() {
            return "Acerto do inventário";
        }

        public override string GetSQL() {
            // The trailing i.qt_acerto <> 0 keeps both positive and negative adjustments and drops
            // rows with zero adjustment. The inner join drops adjustments whose cd_celula has no
            // matching cell position.
            return "select *,\r\n" +
                            "c.nr_rua,\r\n" +
                            "c.tp_lado,\r\n" +
                            "c.nr_nivel,\r\n" +
                            "c.nr_coluna,\r\n" +
                            $"i.nr_produto,\r\n" +
                            "( select produto.fn_get_nm_produto(i.nr_produto) ) as nm_produto,\r\n" +
                            "(select produto.fn_get_codbarra_padrao(i.nr_produto)) as cd_barra,\r\n" +
                            "( select wms.fn_get_cd_palete_posicao_deposito ( i.cd_posicao_deposito ) ) as cd_palete,\r\n" +
                            "( select wms.fn_get_cd_caixa_posicao_deposito ( i.cd_posicao_deposito ) ) as cd_caixa,\r\n" +
                            "i.dt_validade,\r\n" +
                            "i.qt_congelado,\r\n" +
                            "i.qt_contado,\r\n" +
                            "i.qt_acerto \r\n" +
                     "FROM wms.vw_inventario_celula_acerto i\r\n" +
                          "inner join wms.tb_celula c on (c.cd_posicao_deposito = i.cd_celula)\r\n" +
                     $"where {Inventario.GetFiltro()} and\r\n" +
                           "i.qt_acerto <> 0";
        }
    }

    /// <summary>
    /// Derives from BaseDado rather than an entity, so only the properties declared here hold
    /// result data.
    /// </summary>
    public class ConsultaInventarioWMSAcertoRetorno : BaseDado {
        #region Produto
        /// <summary>
        /// Bound to the nr_produto column, even though the property is named CdProdutoDeposito.
        /// </summary>
        [Field(Name = Campo_nr_produto, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Produto")]
        public int CdProdutoDeposito { get; set; }

        [Field(Name = Campo_cd_barra, Domain = typeof(DmVarchar15))]
        [FieldView(DisplayText = "Cd.Barra")]
        public String CdBarra { get; set; }

        [Field(Name = Campo_nm_produto, Domain = typeof(DmNome))]
        [FieldView(DisplayText = "Nm.Produto")]
        public String Nome { get; set; }
        #endregion

        #region Celula
        /// <summary>
        /// Street, side, level and column are nullable, so DsEndereco can tell when a part is
        /// missing.
        /// </summary>
        [Field(Name = Campo_nr_rua, Domain = typeof(DmSmallInt))]
        [FieldView(DisplayText = "Rua")]
        public Int16? Rua { get; set; }

        [Field(Name = Campo_tp_lado, Domain = typeof(DmChar))]
        [FieldView(DisplayText = "Lado")]
        public LadoRuaDeposito? Lado { get; set; }

        [Field(Name = Campo_nr_nivel, Domain = typeof(DmSmallInt))]
        [FieldView(DisplayText = "Nível")]
        public Int16? Nivel { get; set; }

        [Field(Name = Campo_nr_coluna, Domain = typeof(DmSmallInt))]
        [FieldView(DisplayText = "Coluna")]
        public Int16? Coluna { get; set; }

        [FieldView(DisplayText = "Endereço", Domain = typeof(DmVarchar20))]
        public String DsEndereco {
            get {
                // If any of the four parts is null, the getter returns an empty string and does
                // not call Celula.GetDescricaoEndereco. For example, Rua = 3 with Lado null gives
                // "".
                if(!Rua.HasValue || !Lado.HasValue || !Nivel.HasValue || !Coluna.HasValue)
                    return String.Empty;

                return Celula.GetDescricaoEndereco(Rua.Value, Lado.Value, Nivel.Value, Coluna.Value);
            }
        }
        #endregion

        #region Lote
        /// <summary>
        /// A long, not a nullable type, filled from the cd_palete column computed by
        /// wms.fn_get_cd_palete_posicao_deposito.
        /// </summary>
        [Field(Name = Campo_cd_palete, Domain = typeof(DmBigInt))]
        [FieldView(DisplayText = "PL")]
        public long CdPalete { get; set; }

        [Field(Name = Campo_cd_caixa, Domain = typeof(DmBigInt))]
        [FieldView(DisplayText = "CX")]
        public long CdCaixa { get; set; }

        /// <summary>
        /// Non-nullable DateTime bound to the i.dt_validade column.
        /// </summary>
        [Field(Name = Campo_dt_validade, Domain = typeof(DmData))]
        [FieldView(DisplayText = "Dt.Validade", DisplayTextImp = "Val.")]
        public DateTime DtValidade { get; set; }

        [Field(Name = Campo_nr_lote_fornecedor, Description = "Lote do produto no fornecedor", Domain = typeof(DmVarchar30), CharCase = FieldCharCase.Upper)]
        [FieldView(DisplayText = "Lote")]
        public String LoteFornecedor { get; set; }
        #endregion
        #region Quantidades
        /// <summary>
        /// Frozen, counted and adjustment quantities come from the view's qt_congelado, qt_contado
        /// and qt_acerto columns.
        /// </summary>
        [Field(Name = Campo_qt_congelado, Domain = typeof(DmQtd))]
        [FieldView(DisplayText = "Qt.Congelado")]
        public decimal QtdCongelado { get; set; }

        [Field(Name = Campo_qt_contado, Domain = typeof(DmQtd))]
        [FieldView(DisplayText = "Qt.Contado")]
        public decimal QtdContado { get; set; }

        [Field(Name = Campo_qt_acerto, Domain = typeof(DmQtd))]
        [FieldView(DisplayText = "Qt.Acerto")]
        public decimal QtdAcerto { get; set; }
        #endregion
    }
}
