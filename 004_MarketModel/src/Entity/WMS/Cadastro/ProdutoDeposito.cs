/*
 * Describes a product as configured for one warehouse, read from wms.vw_produto_deposito and keyed
 * by the pair of warehouse code and product number. It holds packaging counts, shelf-life
 * thresholds, package, display and unit dimensions and weights, and classification references for
 * sector, handling, lot or expiry control, turnover and storage type. The integer keys CdDeposito
 * and CdProdutoDeposito carry the Field mapping, while the Deposito and Produto lookups point back
 * to them through ReferenceLookup. Read-only text properties such as Nome, DsTE, DsSetor and
 * DsTipoArmazenamento flatten lookups for display and return an empty string when the lookup is
 * null. ControlaValidade and ControlaLote are both computed from NivelControleValidade alone.
 */
using System.ComponentModel;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.Estoque.Cadastro;
using Market.Model.Lookup.Estoque.Produto;
using Market.Model.Lookup.WMS.Cadastro;

namespace Market.Model.Entity.WMS.Cadastro
{
        /// <summary>
        /// View com a base de produtos do depósito.
        /// </summary>
        [Table("wms", "vw_produto_deposito", "Produto do depósito", false)]
        public class ProdutoDeposito : BaseDadoUsuarioDataHora
        {
                /// <summary>
                /// Código do depósito
                /// </summary>
                [Field(Name = "cd_deposito", Description = "Código do depósito das configurações do produto", NotNull = true, IsPK = true, Domain = typeof(DmCodigo))]
                public int? CdDeposito
                {
                        // First half of the composite key, mapped to cd_deposito. It is nullable,
                        // so a new instance has no key until it is set.
                        get { return cdDeposito; }
                        set { SetPropertyValue<int?>(ref cdDeposito, value, "CdDeposito"); }
                }
                /// <summary>
                /// Only this integer is mapped. The Deposito lookup below has no Field attribute
                /// and is tied to it only through ReferenceLookup = "CdDeposito", so both must name
                /// the same warehouse.
                /// </summary>
                private int? cdDeposito;

                /// <summary>
                /// Depósito do produto
                /// </summary>

                [FieldView(DisplayText = "Depósito", ReferenceLookup = "CdDeposito", Description = "Código do depósito do produto", Domain = typeof(DmCodigo))]
                public LookupDeposito Deposito
                {
                        // A display-side companion of CdDeposito. Setting one does not update the
                        // other anywhere in this class.
                        get { return deposito; }
                        set { SetPropertyValue<LookupDeposito>(ref deposito, value, "Deposito"); }
                }
                private LookupDeposito deposito;

                /// <summary>
                /// Produto
                /// </summary>
                [Field(Name = "nr_produto", Description = "Identificador do produto", NotNull = true, IsPK = true, Domain = typeof(DmCodigo))]
                public int? CdProdutoDeposito
                {
                        // Second half of the composite key. Its backing field is nrProduto,
                        // matching column nr_produto, while the property and the name passed to
                        // SetPropertyValue are both "CdProdutoDeposito".
                        get { return nrProduto; }
                        set { SetPropertyValue<int?>(ref nrProduto, value, "CdProdutoDeposito"); }
                }
                private int? nrProduto;

                /// <summary>
                /// Propriedade que recebe o objeto que faz referencia ao atributo nrProduto.
                /// </summary>

                [FieldView(DisplayText = "Produto", ReferenceLookup = "CdProdutoDeposito", Description = "Produto do depósito", Domain = typeof(DmCodigo))]
                public LookupNrProduto Produto
                {
                        // Tied to CdProdutoDeposito through ReferenceLookup. Nome reads from this
                        // lookup, so Nome is empty until it is assigned.
                        get { return produto; }
                        set { SetPropertyValue<LookupNrProduto>(ref produto, value, "Produto"); }
                }
                private LookupNrProduto produto;

                /// <summary>
                /// Obtém ou define o tipo de embalagem do produto.
                /// </summary>
                [Field(Name = "tp_embalagem", Description = "Tipo da embalagem", CharCase = FieldCharCase.Upper, Domain = typeof(DmChar2), NotNull = true)]
                [FieldView(DisplayText = "TE", DataSourceCombo = typeof(UnidadeCompra))]
                public LookupUnidadeCompra TE
                {
                        // Column tp_embalagem is two characters, upper-cased by its Field
                        // settings, and its combo options come from the UnidadeCompra type. The
                        // private field is tipoEmbalagem, but the name given to SetPropertyValue
                        // is "TE".
                        get { return tipoEmbalagem; }
                        set { SetPropertyValue<LookupUnidadeCompra>(ref tipoEmbalagem, value, "TE"); }
                }
                /// <summary>
                /// Null until assigned; DsTE returns an empty string in that case.
                /// </summary>
                private LookupUnidadeCompra tipoEmbalagem;

                /// <summary>
                /// Quantidade de unidades de venda na embalagem do fabricante.
                /// </summary>
                [Field(Name = "qt_embalagem", Description = "Quantidade de unidades de venda na embalagem do fabricante.", Domain = typeof(DmInt))]
                [FieldView(DisplayText = "QE")]
                public int QE
                {
                        // A plain int that starts at 0, which cannot be told apart from a value
                        // that was never loaded.
                        get { return qe; }
                        set { SetPropertyValue<int>(ref qe, value, "QE"); }
                }
                /// <summary>
                /// The explicit 0 matches the default for int; QD gets the same starting value with
                /// no initializer.
                /// </summary>
                private int qe = 0;

                /// <summary>
                /// Quantidade de EMBALAGENS do produto no palete do fabricante.
                /// </summary>
                [Field(Name = "qt_palete", Description = "Quantidade de EMBALAGENS do produto no palete do fabricante.", Domain = typeof(DmInt))]
                [FieldView(DisplayText = "QP")]
                public int QP
                {
                        // Counts packages per manufacturer pallet, not units. No property in this
                        // class multiplies QP by QE.
                        get { return qp; }
                        set { SetPropertyValue<int>(ref qp, value, "QP"); }
                }
                private int qp = 0;

                /// <summary>
                /// Quantidade de displays dentro da embalagem do fornecedor, caso exista.
                /// </summary>
                [Field(Name = "qt_display", Description = "Quantidade de displays dentro da embalagem do fornecedor, caso exista.", Domain = typeof(DmInt))]
                [FieldView(DisplayText = "QD")]
                public int QD
                {
                        // Displays per supplier package, when displays exist. Like QE and QP it
                        // defaults to 0 rather than null.
                        get { return qd; }
                        set { SetPropertyValue<int>(ref qd, value, "QD"); }
                }
                private int qd;

                /// <summary>
                /// Número de dias mínimo para que a mercadoria seja aceita durante o processo de conferência cega, na entrada de mercadoria
                /// </summary>
                [Field(Name = "nr_dias_minimo_validade_aceita", Description = "Número de dias mínimo para que a mercadoria seja aceita durante o processo de conferência cega, na entrada de mercadoria", Domain = typeof(DmInt))]
                [FieldView(DisplayText = "Dias Val.")]
                public int NrDiasMinimoValidadeAceita
                {
                        // The minimum remaining shelf life, in days, for goods to be accepted
                        // during blind checking at receipt. It is a non-nullable int that starts
                        // at 0, and this class does not compare it with any date.
                        get { return nrDiasMinimoValidadeAceita; }
                        set { SetPropertyValue<int>(ref nrDiasMinimoValidadeAceita, value, "NrDiasMinimoValidadeAceita"); }
                }
                private int nrDiasMinimoValidadeAceita;

                /// <summary>
                /// Número de dias para  considerar o prazo de validade do produto crítica
                /// </summary>
                [Field(Name = "nr_dias_validade_critica", Description = "Número de dias para  considerar o prazo de validade do produto crítica", Domain = typeof(DmInt))]
                [FieldView(DisplayText = "Dias Val.Crítica")]
                public int NrDiasValidadeCritica
                {
                        // The day count at which shelf life is treated as critical. It is stored
                        // only; no code here checks it against NrDiasMinimoValidadeAceita.
                        get { return nrDiasValidadeCritica; }
                        set { SetPropertyValue<int>(ref nrDiasValidadeCritica, value, "NrDiasValidadeCritica"); }
                }
                private int nrDiasValidadeCritica;

                /// <summary>
                /// Indica se o produto controla validade.
                /// </summary>
                public bool ControlaValidade
                {
                        get
                        {
                                // True for exactly four levels: Validade, ValidadeLote,
                                // ValidadeLotePorCaixa and ValidadePorCaixa. For example, Validade
                                // makes this true while ControlaLote stays false. Any other level,
                                // including the enum's zero value, gives false.
                                return NivelControleValidade == NivelControleLoteDeposito.Validade
                                        || NivelControleValidade == NivelControleLoteDeposito.ValidadeLote
                                        || NivelControleValidade == NivelControleLoteDeposito.ValidadeLotePorCaixa
                                        || NivelControleValidade == NivelControleLoteDeposito.ValidadePorCaixa;
                        }
                }

                /// <summary>
                /// Indica se o produto controla lote.
                /// </summary>
                public bool ControlaLote
                {
                        get
                        {
                                // True for Lote, ValidadeLote, ValidadeLotePorCaixa and
                                // LotePorCaixa. The two combined levels, ValidadeLote and
                                // ValidadeLotePorCaixa, make both this and ControlaValidade true.
                                // LotePorCaixa makes only this one true.
                                return NivelControleValidade == NivelControleLoteDeposito.Lote
                                        || NivelControleValidade == NivelControleLoteDeposito.ValidadeLote
                                        || NivelControleValidade == NivelControleLoteDeposito.ValidadeLotePorCaixa
                                        || NivelControleValidade == NivelControleLoteDeposito.LotePorCaixa;
                        }
                }

                /// <summary>
                /// Altura da embalagem.
                /// </summary>
                [Field(Name = "vl_altura_embalagem", Description = "Altura, em centímetros, da embalagem.", Domain = typeof(DmInt))]
                [FieldView(DisplayText = "Altura EB")]
                public int? AlturaEmbalagem
                {
                        // Package dimensions are nullable whole centimetres, so null means the
                        // measure was not given, not zero. Nothing here computes volume from them.
                        get { return alturaEmbalagem; }
                        set { SetPropertyValue<int?>(ref alturaEmbalagem, value, "AlturaEmbalagem"); }
                }
                private int? alturaEmbalagem;

                /// <summary>
                /// Largura da embalagem.
                /// </summary>
                [Field(Name = "vl_largura_embalagem", Description = "Largura, em centímetros, da embalagem.", Domain = typeof(DmInt))]
                [FieldView(DisplayText = "Largura EB")]
                public int? LarguraEmbalagem
                {
                        get { return larguraEmbalagem; }
                        set { SetPropertyValue<int?>(ref larguraEmbalagem, value, "LarguraEmbalagem"); }
                }
                private int? larguraEmbalagem;

                /// <summary>
                /// Profundidade da embalagem.
                /// </summary>
                [Field(Name = "vl_profundidade_embalagem", Description = "Profundidade, em centímetros, da embalagem.", Domain = typeof(DmInt))]
                [FieldView(DisplayText = "Profundidade EB")]
                public int? ProfundidadeEmbalagem
                {
                        get { return profundidadeEmbalagem; }
                        set { SetPropertyValue<int?>(ref profundidadeEmbalagem, value, "ProfundidadeEmbalagem"); }
                }
                private int? profundidadeEmbalagem;

                /// <summary>
                /// Altura do display.
                /// </summary>
                [Field(Name = "vl_altura_display", Description = "Altura, em centímetros, do display.", Domain = typeof(DmInt))]
                [FieldView(DisplayText = "Altura DP")]
                public int? AlturaDisplay
                {
                        // Display dimensions follow the same nullable-centimetre rule as the
                        // package set and are independent of QD.
                        get { return alturaDisplay; }
                        set { SetPropertyValue<int?>(ref alturaDisplay, value, "AlturaDisplay"); }
                }
                private int? alturaDisplay;

                /// <summary>
                /// Largura do display.
                /// </summary>
                [Field(Name = "vl_largura_display", Description = "Largura, em centímetros, do display.", Domain = typeof(DmInt))]
                [FieldView(DisplayText = "Largura DP")]
                public int? LarguraDisplay
                {
                        get { return larguraDisplay; }
                        set { SetPropertyValue<int?>(ref larguraDisplay, value, "LarguraDisplay"); }
                }
                private int? larguraDisplay;

                /// <summary>
                /// Profundidade do display.
                /// </summary>
                [Field(Name = "vl_profundidade_display", Description = "Profundidade, em centímetros, do display.", Domain = typeof(DmInt))]
                [FieldView(DisplayText = "Profundidade DP")]
                public int? ProfundidadeDisplay
                {
                        get { return profundidadeDisplay; }
                        set { SetPropertyValue<int?>(ref profundidadeDisplay, value, "ProfundidadeDisplay"); }
                }
                private int? profundidadeDisplay;

                /// <summary>
                /// Altura da unidade.
                /// </summary>
                [Field(Name = "vl_altura_unidade", Description = "Altura, em centímetros, da unidade.", Domain = typeof(DmInt))]
                [FieldView(DisplayText = "Altura UN")]
                public int? AlturaUnidade
                {
                        // Unit dimensions are also nullable whole centimetres, so any fractional
                        // measure must be rounded before it is stored here.
                        get { return alturaUnidade; }
                        set { SetPropertyValue<int?>(ref alturaUnidade, value, "AlturaUnidade"); }
                }
                private int? alturaUnidade;

                /// <summary>
                /// Largura da unidade.
                /// </summary>
                [Field(Name = "vl_largura_unidade", Description = "Largura, em centímetros, da unidade.", Domain = typeof(DmInt))]
                [FieldView(DisplayText = "Largura UN")]
                public int? LarguraUnidade
                {
                        get { return larguraUnidade; }
                        set { SetPropertyValue<int?>(ref larguraUnidade, value, "LarguraUnidade"); }
                }
                private int? larguraUnidade;

                /// <summary>
                /// Profundidade da unidade.
                /// </summary>
                [Field(Name = "vl_profundidade_unidade", Description = "Profundidade, em centímetros, da unidade.", Domain = typeof(DmInt))]
                [FieldView(DisplayText = "Profundidade UN")]
                public int? ProfundidadeUnidade
                {
                        get { return profundidadeUnidade; }
                        set { SetPropertyValue<int?>(ref profundidadeUnidade, value, "ProfundidadeUnidade"); }
                }
                private int? profundidadeUnidade;

                /// <summary>
                /// Quantidade de embalagens no lastro do palete.
                /// </summary>
                [Field(Name = "qt_embalagem_lastro", Description = "Quantidade de embalagens no lastro do palete", Domain = typeof(DmInt))]
                [FieldView(DisplayText = "Qt.EB.Lastro")]
                public int? QtdEmbalagensLastro
                {
                        // Packages per layer of the pallet. It is nullable, unlike QP, and no code
                        // here checks that it divides QP.
                        get { return qtdEmbalagensLastro; }
                        set { SetPropertyValue<int?>(ref qtdEmbalagensLastro, value, "QtdEmbalagensLastro"); }
                }
                private int? qtdEmbalagensLastro;

                /// <summary>
                /// Peso líquido da unidade.
                /// </summary>
                [Field(Name = "vl_peso_liquido_unidade", Description = "Peso líquido da unidade.", Domain = typeof(DmInt))]
                [FieldView(DisplayText = "Peso líquido UN")]
                public int? PesoLiquidoUnidade
                {
                        // Weights are stored as nullable integers with no unit stated in their
                        // mapping. Null means not given.
                        get { return pesoLiquidoUnidade; }
                        set { SetPropertyValue<int?>(ref pesoLiquidoUnidade, value, "PesoLiquidoUnidade"); }
                }
                private int? pesoLiquidoUnidade;

                /// <summary>
                /// Peso bruto da embalagem.
                /// </summary>
                [Field(Name = "vl_peso_bruto_embalagem", Description = "Peso bruto da embalagem.", Domain = typeof(DmInt))]
                [FieldView(DisplayText = "Peso bruto EB")]
                public int? PesoBrutoEmbalagem
                {
                        // Gross package weight, kept separate from net unit weight; neither is
                        // derived from the other.
                        get { return pesoBrutoEmbalagem; }
                        set { SetPropertyValue<int?>(ref pesoBrutoEmbalagem, value, "PesoBrutoEmbalagem"); }
                }
                private int? pesoBrutoEmbalagem;

                /// <summary>
                /// Setor do depósito.
                /// </summary>
                [Field(Name = "cd_setor", Description = "Setor da célula.", NotNull = true, Domain = typeof(DmCodigo))]
                [FieldView(DisplayText = "Setor")]
                public LookupSetor Setor
                {
                        // Marked NotNull in its mapping, yet it is null on a new instance until a
                        // sector lookup is assigned.
                        get { return setor; }
                        set { SetPropertyValue<LookupSetor>(ref setor, value, "Setor"); }
                }
                private LookupSetor setor;

                /// <summary>
                /// Tipo de manuseio do produto.
                /// </summary>
                [Field(Name = "tp_manuseio", Description = "Tipo de manuseio do produto no depósito", NotNull = true, Domain = typeof(DmSmallInt))]
                [FieldView(DisplayText = "Manuseio")]
                public TipoManuseioProduto Manuseio
                {
                        get { return manuseio; }
                        set { SetPropertyValue<TipoManuseioProduto>(ref manuseio, value, "Manuseio"); }
                }
                /// <summary>
                /// Defaults to Unitario, so a new instance has a valid handling type even though
                /// the column is NotNull.
                /// </summary>
                private TipoManuseioProduto manuseio = TipoManuseioProduto.Unitario;

                /// <summary>
                /// Nível de controle de validade.
                /// </summary>
                [Field(Name = "tp_nivel_controle_lote_deposito", Description = "Nível de controle do vencimento do produto", NotNull = true, Domain = typeof(DmSmallInt))]
                [FieldView(DisplayText = "Controle")]
                public NivelControleLoteDeposito NivelControleValidade
                {
                        get { return nivelControleValidade; }
                        set { SetPropertyValue<NivelControleLoteDeposito>(ref nivelControleValidade, value, "NivelControleValidade"); }
                }
                /// <summary>
                /// Has no initializer, so it starts at the enum's zero value. Both ControlaValidade
                /// and ControlaLote are computed from this single field.
                /// </summary>
                private NivelControleLoteDeposito nivelControleValidade;

                /// <summary>
                /// Classificação do giro de estoque.
                /// </summary>
                [Field(Name = "tp_classificacao_giro", Description = "Classificação do produto quanto ao seu giro do estoque", NotNull = true, Domain = typeof(DmSmallInt))]
                [FieldView(DisplayText = "Class.Giro")]
                public ClassificacaoGiroEstoque ClassificacaoGiroEstoque
                {
                        get { return classificacaoGiroEstoque; }
                        set { SetPropertyValue<ClassificacaoGiroEstoque>(ref classificacaoGiroEstoque, value, "ClassificacaoGiroEstoque"); }
                }
                /// <summary>
                /// Also starts at the enum's zero value, since the column is NotNull but there is
                /// no initializer.
                /// </summary>
                private ClassificacaoGiroEstoque classificacaoGiroEstoque;

                /// <summary>
                /// Tipo de armazenamento.
                /// </summary>
                [Field(Name = "cd_tipo_armazenamento", Description = "Tipo de armazenamento", NotNull = true, Domain = typeof(DmCodigo))]
                [FieldView(DisplayText = "Tipo armazenamento")]
                public LookupTipoArmazenamento TipoArmazenamento
                {
                        get { return tipoArmazenamento; }
                        set { SetPropertyValue<LookupTipoArmazenamento>(ref tipoArmazenamento, value, "TipoArmazenamento"); }
                }
                /// <summary>
                /// Null until assigned; DsTipoArmazenamento returns an empty string then.
                /// </summary>
                private LookupTipoArmazenamento tipoArmazenamento;

                /// <summary>
                /// Nome do produto.
                /// </summary>
                [FieldView(DisplayText = "Nome")]
                public string Nome
                {
                        get
                        {
                                // Guards against an unset product lookup so list bindings receive
                                // an empty string instead of an exception.
                                if (Produto == null)
                                {
                                        return string.Empty;
                                }

                                // Returns the lookup's own Nome as it is, which may itself be
                                // null.
                                return Produto.Nome;
                        }
                }

                /// <summary>
                /// Sigla da TE
                /// </summary>
                public string DsTE
                {
                        get
                        {
                                // Empty string when TE is unset; otherwise it returns the lookup's
                                // Sigla as it stands.
                                if (this.TE == null)
                                {
                                        return string.Empty;
                                }

                                return this.TE.Sigla;
                        }
                }

                /// <summary>
                /// Descrição do setor.
                /// </summary>
                public string DsSetor
                {
                        get
                        {
                                // Empty string when no sector is set.
                                if (this.Setor == null)
                                {
                                        return string.Empty;
                                }
                                // Joins the abbreviation and the name with a hyphen: Sigla "A1"
                                // and Nome "Seco" give "A1-Seco". A null part joins as empty text,
                                // giving "-Seco".
                                return this.Setor.Sigla + "-" + this.Setor.Nome;
                        }
                }

                /// <summary>
                /// Descrição do tipo de armazenamento.
                /// </summary>
                public string DsTipoArmazenamento
                {
                        get
                        {
                                // Same null guard as the other display properties; only the type's
                                // Nome is shown.
                                if (this.TipoArmazenamento == null)
                                {
                                        return string.Empty;
                                }

                                return this.TipoArmazenamento.Nome;
                        }
                }

                /// <summary>
                /// Áreas de armazenamento do produto.
                /// </summary>
                [FieldDetail]
                [FieldView(DisplayText = "Áreas de armazenamento", DisplayTextImp = "Áreas", Description = "Áreas de armazenamento que o produto preferencialmente deve ser armazenado")]
                public System.Collections.Generic.List<ProdutoDepositoAreaArmazenamento> AreasArmazenamento
                {
                        // Carries the FieldDetail attribute, unlike CodigosBarras. It has no
                        // initializer, so it is null, not an empty list, until it is assigned.
                        get { return areasArmazenamento; }
                        set { SetPropertyValue<System.Collections.Generic.List<ProdutoDepositoAreaArmazenamento>>(ref areasArmazenamento, value, "AreasArmazenamento"); }
                }
                /// <summary>
                /// The list is stored by reference, so adding items to it later does not go through
                /// SetPropertyValue.
                /// </summary>
                private System.Collections.Generic.List<ProdutoDepositoAreaArmazenamento> areasArmazenamento;

                /// <summary>
                /// Has a FieldView attribute but no Field or FieldDetail attribute. Like the other
                /// lists it starts null.
                /// </summary>
                [FieldView(DisplayText = "Códigos de barras", Description = "Códigos de barras do produto")]
                public System.Collections.Generic.List<ProdutoDepositoCodigoBarras> CodigosBarras
                {
                        get { return codigosBarras; }
                        // Replacing the whole list goes through SetPropertyValue under the name
                        // "CodigosBarras"; changes made inside the existing list do not.
                        set { SetPropertyValue<System.Collections.Generic.List<ProdutoDepositoCodigoBarras>>(ref codigosBarras, value, "CodigosBarras"); }
                }
                private System.Collections.Generic.List<ProdutoDepositoCodigoBarras> codigosBarras;

                /// <summary>
                /// Construtor padrão
                /// </summary>
                public ProdutoDeposito()
                {
                }
        }
}
