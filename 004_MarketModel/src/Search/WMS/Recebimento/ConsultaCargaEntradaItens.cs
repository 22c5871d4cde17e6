/*
 * Lists the items of one inbound load with their unit, addressed, pending and crossdocking
 * quantities. The source is vw_carga_entrada_item joined to vw_produto_wms. Each of the three
 * check filters carries a whole SQL condition as its field text. GetFiltroCompleto combines the
 * selected ones, and GetSQL adds them after the cd_carga condition. The result class shows each
 * pending or crossdocking quantity as box text through DecimalHelper.DsQtdCX, using the
 * purchase-unit type, QE and Derivado inherited from BaseProdutoProcesso.
 */
using static Market.Model.Entity.WMS.Base.BaseDadosWMS;
using System;
using System.Collections.Generic;
using Market.Model.Entity.WMS.Recebimento;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.WMS.Processo.Base;
using Market.Model.Entity.WMS.Base;
using Market.Model.Search.WMS.Base;
using Market.Lib.Functions;

namespace Market.Model.Search.WMS.Recebimento {
    public class ConsultaCargaEntradaItens : BaseConsultaObj<ConsultaCargaEntradaItensRetorno> {

        /// <summary>
        /// The field text is a ready boolean expression on alias c, not a column name. It starts
        /// unselected, so by default no item is left out for this reason.
        /// </summary>
        public BaseConsultaFiltroCheck SomentePendentesEnderecar = new BaseConsultaFiltroCheck() {
            Titulo = "Somente com endereçamento pendente",
            Padrao = false,
            Obrigatorio = true,
            Fields = new List<IBaseConsultaFields>() { 
                new BaseConsultaFields() { Field = "(c.qt_pendente <> 0) " }
            },
            Selecionado = false
        };

        /// <summary>
        /// Restricts to items whose qt_crossdocking_pendente is not zero.
        /// </summary>
        public BaseConsultaFiltroCheck SomentePendentesCrossDocking = new BaseConsultaFiltroCheck() {
            Titulo = "Somente produtos com CrossDocking pendente",
            Padrao = false,
            Obrigatorio = true,
            Fields = new List<IBaseConsultaFields>() {
                new BaseConsultaFields() { Field = "(c.qt_crossdocking_pendente <> 0) " }
            },
            Selecionado = false
        };

        /// <summary>
        /// Uses &gt; 0 rather than &lt;&gt; 0, so only positive crossdocking quantities pass.
        /// </summary>
        public BaseConsultaFiltroCheck SomenteCrossDocking = new BaseConsultaFiltroCheck() {
            Titulo = "Somente produtos com CrossDocking",
            Padrao = false,
            Obrigatorio = true,
            Fields = new List<IBaseConsultaFields>() {
                new BaseConsultaFields() { Field = "(c.qt_crossdocking > 0) " }
            },
            Selecionado = false
        };

        /// <summary>
        /// Defaults to 0 when not set, and the query then matches c.cd_carga = 0.
        /// </summary>
        public int CdCargaEntrada { get; set; }

        public override string GetSQL() {
            // GetFiltroCompleto is called twice. The first call decides whether to add " and ",
            // and the second adds the text. When no check is selected it returns an empty string,
            // and the query ends with the cd_carga condition before the ordering.
            return @"select c.cd_carga, 
                            c.nr_produto, 
                            produto.fn_get_codbarra_padrao(c.nr_produto) as cd_barras,       
                            p.nm_produto,
                            p.tp_uc,
                            p.qt_embalagem,                            
                            c.qt_unitario, 
                            c.qt_enderecado, 
                            c.qt_pendente,
                            c.qt_crossdocking,                            
                            c.qt_crossdocking_pendente
                     FROM wms.vw_carga_entrada_item c
                        inner join wms.vw_produto_wms p on (p.nr_produto = c.nr_produto)
                     where c.cd_carga = " + CdCargaEntrada +
                     (this.GetFiltroCompleto() != "" ? " and " : "") +
                     this.GetFiltroCompleto() +
                    @"
                      order by p.nm_produto ";
        }
    }

    /// <summary>
    /// Inherits the product-process fields, including TipoUC, QE and Derivado, which the box-text
    /// getters read.
    /// </summary>
    public class ConsultaCargaEntradaItensRetorno : BaseProdutoProcesso {
        #region Propriedades
        [Field(Name = Campo_cd_barras, Description = "Código de barras", Domain = typeof(DmCdBarras))]
        [FieldView(DisplayText = "Cd.Barras")]
        public String CdBarras { get; set; }

        [Field(Name = Campo_nm_produto, Description = "Nome do produto", Domain = typeof(DmNome))]
        [FieldView(DisplayText = "Nome")]
        public String Nome { get; set; }

        private decimal qtEnderecado;
        /// <summary>
        /// The three quantity properties go through SetPropertyValue with their own property names
        /// as the last argument.
        /// </summary>
        [Field(Name = Campo_qt_enderecado, Description = "Quantidade unitária endereçada", NotNull = true, Domain = typeof(DmQtd))]
        [FieldView(DisplayText = "Qt.Endereçado")]
        public decimal QtEnderecado {
            get { return qtEnderecado; }
            set { SetPropertyValue(ref qtEnderecado, value, "QtEnderecado"); }
        }

        private decimal qtPendente;
        [Field(Name = Campo_qt_pendente, Description = "Quantidade unitária pendente", NotNull = true, Domain = typeof(DmQtd))]
        [FieldView(DisplayText = "Qt.Pendente un", DisplayTextImp = "Pend.Un")]
        public decimal QtPendente {
            get { return qtPendente; }
            set { SetPropertyValue(ref qtPendente, value, "QtPendente"); }
        }

        /// <summary>
        /// Computed and read-only, with no Field attribute, so the query never fills it. It passes
        /// QtPendente, whether TipoUC is Embalagem, QE and Derivado to DecimalHelper.DsQtdCX.
        /// </summary>
        [FieldView(DisplayText = "Qt.Pendente cx", DisplayTextImp = "Pend.Cx", DisplayTextAlign = FieldDisplayTextAlign.Center, Domain = typeof(DmVarchar100))]
        public String DsQtPendenteEmb {
            get { return DecimalHelper.DsQtdCX(QtPendente, TipoUC == Entity.Estoque.Cadastro.TipoUnidadeCompra.Embalagem, QE, Derivado); }
        }

        private decimal qtCrossDocking;
        [Field(Name = Campo_qt_crossdocking, Description = "Quantidade unitária CrossDocking", NotNull = true, Domain = typeof(DmQtd))]
        [FieldView(DisplayText = "Qt.CrossDocking", DisplayTextImp = "Qt.CD")]
        public decimal QtCrossDocking {
            get { return qtCrossDocking; }
            set { SetPropertyValue(ref qtCrossDocking, value, "QtCrossDocking"); }
        }

        /// <summary>
        /// Same box-text derivation as DsQtPendenteEmb, applied to QtCrossDocking.
        /// </summary>
        [FieldView(DisplayText = "Qt.CrossDocking cx", DisplayTextImp = "Qt.CD cx", DisplayTextAlign = FieldDisplayTextAlign.Center, Domain = typeof(DmVarchar100))]
        public String DsQtCrossDockingEmb {
            get { return DecimalHelper.DsQtdCX(QtCrossDocking, TipoUC == Entity.Estoque.Cadastro.TipoUnidadeCompra.Embalagem, QE, Derivado); }
        }

        private decimal qtCrossDockingPendente;
        [Field(Name = Campo_qt_crossdocking_pendente, Description = "Quantidade unitária CrossDocking pendente", NotNull = true, Domain = typeof(DmQtd))]
        [FieldView(DisplayText = "Qt.CrDoc.Pendente", DisplayTextImp = "P.CD")]
        public decimal QtCrossDockingPendente {
            get { return qtCrossDockingPendente; }
            set { SetPropertyValue(ref qtCrossDockingPendente, value, "QtCrossDockingPendente"); }
        }

        /// <summary>
        /// Same box-text derivation, applied to QtCrossDockingPendente.
        /// </summary>
        [FieldView(DisplayText = "Qt.CrDoc.Pendente cx", DisplayTextImp = "P.CD cx", DisplayTextAlign = FieldDisplayTextAlign.Center, Domain = typeof(DmVarchar100))]
        public String DsQtCrossDockingPendenteEmb {
            get { return DecimalHelper.DsQtdCX(QtCrossDockingPendente, TipoUC == Entity.Estoque.Cadastro.TipoUnidadeCompra.Embalagem, QE, Derivado); }
        }
        #endregion
    }
}
