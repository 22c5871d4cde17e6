/*
 * BemControle maps one row of patrimonial.tb_bem_controle through its Table and Field attributes,
 * and holds the acquisition record of a bem for a given loja. The constructor wires lookup events
 * so that choosing a Bem copies that bem's accounting, depreciation and PIS/COFINS settings into
 * this record. Choosing an Entrada pulls the invoice, supplier, dates, values and depreciation
 * parameters from DBEstoque.Entrada.ResumoAquisicaoMercadoria. The entrada guard requires Loja and
 * Bem to be filled first, so the working order is Loja, then Bem, then Entrada. Modelo is derived
 * from ChaveAcesso whenever the key is set and again before insert or update, and
 * ValorCreditoICMSApropriar adds up three ICMS amounts. The remaining methods read depreciation
 * totals and the BemBaixa for this record's Codigo.
 */
namespace Market.Model.Entity.Patrimonial.Bem
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using Market.Lib.Persistence.Database;
    using Market.Lib.Persistence.Database.Map;
    using Market.Model.Lookup.Patrimonial;
    using Market.Model.Lookup.Patrimonial.Bem;
    using Market.Model.Lookup.Estoque.Entrada;
    using Market.Lib.Functions;
    using Market.Model.Entity.Fiscal.Cadastro;
    using Market.Model.DBFunctions.Estoque.Query;
    using static Market.Model.Entity.Fiscal.FiscalCons;
    using System.Data;
    using Market.Model.Lookup;
    using Market.Model.Lookup.Cadastro.Loja;
    using Market.Model.Lookup.Contabilidade.Cadastro;
    using Market.Model.Entity.Contabilidade.Cadastro;
    using Market.Lib.Persistence.Database;
    using Market.Model.DBFunctions.Patrimonial;
    using Market.Model.DBFunctions.Patrimonial.Query;
    using Market.Lib.Persistence.Database.Map;
    using Market.Model.Lookup.Cadastro;
    using Market.Model.Search.Patrimonial.Bem;
    using Functions = Market.Lib.Functions;

    /// <summary>
    /// Classe que reprenta o objeto da tabela de Controle de Bem.
    /// </summary>
    [Table("patrimonial", "tb_bem_controle", "Controle de aquisição do bem", false)]
    public class BemControle : BaseDadoUsuarioDataHora
    {
        /// <summary>
        /// Construtor da classe.
        /// Cria os eventos de LookupChangedEvent da classe
        /// </summary>
        public BemControle()
        {
            // The entrada lookup is created here rather than left null, so the handlers can be
            // attached at construction. Only this instance carries them: a different LookupEntrada
            // assigned later through the Entrada setter has no handlers from this class.
            this.entrada = new LookupEntrada();
            // After the entrada value changes, entradaLookupChanged fills the note, supplier, date
            // and value fields from the database summary of that entrada.
            this.entrada.LookupChanged += new Market.Model.Lookup.LookupChangedEvent(entradaLookupChanged);
            // Before the entrada value changes, entradaBeforeLookupChanged runs and throws
            // LookupException when Loja or Bem is missing.
            this.entrada.BeforeLookupChanged += new Market.Model.Lookup.BeforeLookupChangedEvent(entradaBeforeLookupChanged);
            // The bem lookup gets only an after-change handler and no before-change guard, so a
            // Bem can be chosen at any time, even after an Entrada is set.
            this.bem = new LookupBem();
            // When the bem changes, bemLookupChanged copies that bem's settings into this record
            // and overwrites whatever the user typed into those fields.
            this.bem.LookupChanged += new Market.Model.Lookup.LookupChangedEvent(bemLookupChanged);
        }

        /// <summary>
        /// Evento para carregar as informações do BEM, caso informado o código do bem.
        /// </summary>
        /// <param name="sender">Objeto Sender do evento.</param>
        /// <param name="e">Parâmetros do Evento.</param>
        private void bemLookupChanged(object sender, Market.Model.Lookup.LookupEventArgs e)
        {
            // Initial lookups are skipped, and so are changes whose old and new values have the
            // same string form. Loading a record or re-setting the same code therefore leaves the
            // current fields untouched.
            if (!e.LookupInicial && !e.LookupOld.ToString().Equals(e.LookupNew.ToString()))
            {
                // Clearing the bem (null lookup or Codigo 0) returns early and resets nothing, so
                // the fields copied from the previous bem stay as they were.
                if (this.Bem == null || this.Bem.Codigo == 0)
                    return;

                // RecentValue yields the Bem object for the chosen code, and every assignment
                // below reads from this single instance.
                Bem bem = this.Bem.RecentValue();

                // Lookups
                this.PlanoContaPatrimonial = new LookupPlanoContaPatrimonial();
                // A fresh lookup object is assigned and keyed by the string form of the bem's own
                // lookup. This record never shares a lookup instance with the Bem object.
                this.PlanoContaPatrimonial.SetLookup(bem.PlanoContaPatrimonial.ToString());

                this.CentroCusto = new LookupCentroCusto();
                // The cost centre follows the same pattern: a new instance, keyed from the bem's
                // value.
                this.CentroCusto.SetLookup(bem.CentroCusto.ToString());

                // Tipo and Classificacao are nullable enums and are copied as they are, including
                // null.
                this.Tipo = bem.Tipo;
                this.Classificacao = bem.Classificacao;

                // BemAgregado is set to null first, so switching to a bem with no aggregate
                // removes the one copied from an earlier bem instead of keeping it.
                this.BemAgregado = null;
                if (bem.BemAgregado != null)
                {
                    this.BemAgregado = new LookupBem();
                    // The aggregate lookup is keyed by the string form of the bem's BemAgregado
                    // value, just like the two lookups above.
                    this.BemAgregado.SetLookup(bem.BemAgregado.ToString());
                }

                // The remaining scalar settings go straight through the public setters.
                // PeriodoCalculo, for example, takes the bem's value and replaces the default of
                // 1.
                this.Funcao = bem.Funcao;
                this.Deprecia = bem.Deprecia;
                this.DepreciaTotalIniMes = bem.DepreciaTotalIniMes;
                this.DepreciaSocietaria = bem.DepreciaSocietaria;
                this.DepreciaTotalIniMesSocietaria = bem.DepreciaTotalIniMesSocietaria;
                this.CalculoBaseCreditoPISCOFINS = bem.CalculoBaseCreditoPISCOFINS;
                this.BaseCreditoPISCOFINS = bem.BaseCreditoPISCOFINS;
                this.Especie = bem.Especie;
                this.Utilizacao = bem.Utilizacao;
                this.CSTPC = bem.CSTPC;
                this.VinculoCreditoPC = bem.VinculoCreditoPC;
                this.DescricaoComplementar = bem.DescricaoComplementar;
                this.PeriodoCalculo = bem.PeriodoCalculo;

                // Each copied property is then announced by name. The names come from lambdas
                // through GetMemberName, so renaming a property keeps these calls in step, unlike
                // the string literals passed in the setters.
                NotifyPropertyChanged(Functions.Reflection.GetMemberName<LookupPlanoContaPatrimonial>(() => this.PlanoContaPatrimonial));
                NotifyPropertyChanged(Functions.Reflection.GetMemberName<LookupCentroCusto>(() => this.CentroCusto));
                NotifyPropertyChanged(Functions.Reflection.GetMemberName<TipoBem?>(() => this.Tipo));
                NotifyPropertyChanged(Functions.Reflection.GetMemberName<ClassificacaoBem?>(() => this.Classificacao));
                // BemAgregado is announced even when it was set to null, so any binding to it is
                // refreshed in both cases.
                NotifyPropertyChanged(Functions.Reflection.GetMemberName<LookupBem>(() => this.BemAgregado));
                NotifyPropertyChanged(Functions.Reflection.GetMemberName<string>(() => this.Funcao));
                NotifyPropertyChanged(Functions.Reflection.GetMemberName<bool>(() => this.Deprecia));
                NotifyPropertyChanged(Functions.Reflection.GetMemberName<bool>(() => this.DepreciaTotalIniMes));
                NotifyPropertyChanged(Functions.Reflection.GetMemberName<bool>(() => this.DepreciaSocietaria));
                NotifyPropertyChanged(Functions.Reflection.GetMemberName<bool>(() => this.DepreciaTotalIniMesSocietaria));
                NotifyPropertyChanged(Functions.Reflection.GetMemberName<CalculoBaseCredidoPISCOFINSBem?>(() => this.CalculoBaseCreditoPISCOFINS));
                NotifyPropertyChanged(Functions.Reflection.GetMemberName<string>(() => this.BaseCreditoPISCOFINS));
                NotifyPropertyChanged(Functions.Reflection.GetMemberName<EspecieBem?>(() => this.Especie));
                NotifyPropertyChanged(Functions.Reflection.GetMemberName<UtilizacaoBem?>(() => this.Utilizacao));
                NotifyPropertyChanged(Functions.Reflection.GetMemberName<string>(() => this.CSTPC));
                NotifyPropertyChanged(Functions.Reflection.GetMemberName<VinculoCreditoPISCOFINS?>(() => this.VinculoCreditoPC));
                NotifyPropertyChanged(Functions.Reflection.GetMemberName<string>(() => this.DescricaoComplementar));
                // PeriodoCalculo is the last of the copied fields. A new field copied from Bem
                // needs both an assignment above and a notification in this list.
                NotifyPropertyChanged(Functions.Reflection.GetMemberName<int>(() => this.PeriodoCalculo));
            }
        }

        /// <summary>
        /// Evento para validar se a loja e o bem foram informados, antes de informar a entrada.
        /// </summary>
        /// <param name="sender">Objeto Sender do evento.</param>
        /// <param name="e">Parâmetros do Evento.</param>
        void entradaBeforeLookupChanged(object sender, Market.Model.Lookup.LookupEventArgs e)
        {
            // The guard applies only to non-initial changes to a non-empty value. Clearing the
            // entrada to an empty string, or loading it initially, always passes.
            if (!e.LookupInicial && e.LookupNew.ToString() != string.Empty)
            {
                // A loja counts as missing when the lookup is null, its Numero is null, or its
                // Numero is 0. For example, Numero 0 throws with the message below.
                if (Loja == null || Loja.Numero == null || Loja.Numero == 0)
                    throw new LookupException("Informe a loja do bem antes de informar a sua entrada.");

                // A Bem is required because entradaLookupChanged passes Bem.Codigo.Value to the
                // query. Without this check a null Codigo would make that call throw
                // InvalidOperationException instead of this LookupException.
                if (this.Bem == null || this.Bem.Codigo == null || this.Bem.Codigo == 0)
                    throw new LookupException("Informe o bem antes de informar a sua entrada.");
            }
        }

        /// <summary>
        /// Evento para preencher as informações do controle do bem, caso uma entrada seja informada.
        /// </summary>
        /// <param name="sender">Objeto Sender do evento.</param>
        /// <param name="e">Parâmetros do Evento.</param>
        void entradaLookupChanged(object sender, Market.Model.Lookup.LookupEventArgs e)
        {
            // This uses the same skip rules as the bem handler, plus a null check on Entrada,
            // because the body dereferences it.
            if (!e.LookupInicial && !e.LookupOld.ToString().Equals(e.LookupNew.ToString()) && Entrada != null)
            {
                // A null Codigo makes the lifted comparison false, so null, zero and negative
                // codes do nothing at all: no fields change and no notifications are raised.
                if (Entrada.Codigo > 0)
                {
                    // The summary query is keyed by the pair (bem code, entrada code). Only row 0
                    // of the result is read; any further rows are ignored.
                    DataTable dt = Market.Model.DBFunctions.Estoque.DBEstoque.Entrada.ResumoAquisicaoMercadoria(this.Bem.Codigo.Value, Entrada.Codigo.Value);

                    // When the query returns no row, the entrada lookup is cleared with Limpar.
                    // The fields filled by an earlier entrada keep their values, yet the
                    // notifications below still fire.
                    if (dt.Rows.Count > 0)
                    {
                        // Column names are read by text, so a column renamed in the query returns
                        // whatever DataTableHelper yields for it, without a compile-time error.
                        this.NotaFiscal = DataTableHelper.GetInt(dt, 0, "nr_nota_fiscal");
                        this.Serie = DataTableHelper.GetString(dt, 0, "nr_serie_nota_fiscal");
                        // SomenteNumeros keeps only the digits of the key. A digits-only result of
                        // "0" is taken as no key. Because the ChaveAcesso setter reruns
                        // confereModeloNF, "0" first makes Modelo Eletronica, and the empty string
                        // on the next line returns it to Manual.
                        this.ChaveAcesso = StringHelper.SomenteNumeros(DataTableHelper.GetString(dt, 0, "ds_chave_acesso"));
                        if (this.ChaveAcesso.Equals("0"))
                            this.ChaveAcesso = string.Empty;

                        // The supplier lookup is replaced by a new instance keyed by the integer
                        // supplier code from the same row.
                        this.Fornecedor = new LookupFornecedor();
                        this.Fornecedor.SetLookup(DataTableHelper.GetInt(dt, 0, "cd_base_fornecedor"));

                        // DataAquisicao comes from the entrada date column dt_entrada, not from
                        // the issue date.
                        this.DataAquisicao = DataTableHelper.GetDateTime(dt, 0, "dt_entrada");
                        // This writes the backing field directly and bypasses the DataEmissao
                        // setter. The change is announced only by the notification further down.
                        this.dataEmissao = DataTableHelper.GetDateTime(dt, 0, "dt_emissao");
                        // Both depreciation start dates are first seeded with the acquisition
                        // date. The dt_inicio_depreciacao and dt_inicio_depreciacao_soc reads
                        // below overwrite them, so their final values come from those columns.
                        this.DataInicioDepreciacao = this.DataAquisicao;
                        this.DataInicioDepreciacaoSocietaria = this.DataAquisicao;

                        // The setters for ValorCreditoICMS, ValorCreditoICMSFrete and ValorDIFAL
                        // each also announce ValorCreditoICMSApropriar, so the computed total
                        // refreshes during these assignments.
                        this.ValorAquisicao = DataTableHelper.GetDecimal(dt, 0, "vl_aquisicao");
                        this.AliquotaCreditoICMS = DataTableHelper.GetDecimal(dt, 0, "pr_aliquota_credito_icms");
                        this.ValorCreditoICMS = DataTableHelper.GetDecimal(dt, 0, "vl_credito_icms");
                        this.ValorST = DataTableHelper.GetDecimal(dt, 0, "vl_st");
                        this.ValorCreditoICMSFrete = DataTableHelper.GetDecimal(dt, 0, "vl_credito_icms_frete");
                        this.ValorDIFAL = DataTableHelper.GetDecimal(dt, 0, "vl_difal");
                        // Origem is stored as a plain int from tp_origem. It is not checked
                        // against the OrigemMercadoria combo source here.
                        this.Origem = DataTableHelper.GetInt(dt, 0, "tp_origem");

                        // The fiscal depreciation set (start date, residual value, rate) is read
                        // after the seeding above, so these values take precedence.
                        this.DataInicioDepreciacao = DataTableHelper.GetDateTime(dt, 0, "dt_inicio_depreciacao");
                        this.ValorResidualFiscal = DataTableHelper.GetDecimal(dt, 0, "vl_residual_fiscal");
                        this.TaxaDepreciacaoFiscal = DataTableHelper.GetDecimal(dt, 0, "pr_taxa_depreciacao_fiscal");

                        // The societária set mirrors the fiscal one, using the _soc columns.
                        this.DataInicioDepreciacaoSocietaria = DataTableHelper.GetDateTime(dt, 0, "dt_inicio_depreciacao_soc");
                        this.ValorResidualSocietaria = DataTableHelper.GetDecimal(dt, 0, "vl_residual_soc");
                        this.TaxaDepreciacaoSocietaria = DataTableHelper.GetDecimal(dt, 0, "pr_taxa_depreciacao_soc");
                    }
                    else
                        this.Entrada.Limpar();

                    // These notifications run whether or not a row was found. Because they use
                    // GetMemberName lambdas, adding a field filled from the query also means
                    // adding its notification here.
                    NotifyPropertyChanged(Functions.Reflection.GetMemberName<int?>(() => NotaFiscal));
                    NotifyPropertyChanged(Functions.Reflection.GetMemberName<string>(() => Serie));
                    NotifyPropertyChanged(Functions.Reflection.GetMemberName<string>(() => ChaveAcesso));
                    NotifyPropertyChanged(Functions.Reflection.GetMemberName<LookupFornecedor>(() => Fornecedor));
                    NotifyPropertyChanged(Functions.Reflection.GetMemberName<DateTime?>(() => DataAquisicao));
                    NotifyPropertyChanged(Functions.Reflection.GetMemberName<DateTime?>(() => DataEmissao));
                    NotifyPropertyChanged(Functions.Reflection.GetMemberName<DateTime?>(() => DataInicioDepreciacao));
                    NotifyPropertyChanged(Functions.Reflection.GetMemberName<DateTime?>(() => DataInicioDepreciacaoSocietaria));
                    NotifyPropertyChanged(Functions.Reflection.GetMemberName<decimal?>(() => ValorAquisicao));
                    NotifyPropertyChanged(Functions.Reflection.GetMemberName<decimal?>(() => AliquotaCreditoICMS));
                    NotifyPropertyChanged(Functions.Reflection.GetMemberName<decimal?>(() => ValorCreditoICMS));
                    NotifyPropertyChanged(Functions.Reflection.GetMemberName<decimal?>(() => ValorST));
                    NotifyPropertyChanged(Functions.Reflection.GetMemberName<decimal?>(() => ValorCreditoICMSFrete));
                    NotifyPropertyChanged(Functions.Reflection.GetMemberName<decimal?>(() => ValorDIFAL));
                    NotifyPropertyChanged(Functions.Reflection.GetMemberName<int?>(() => Origem));
                    NotifyPropertyChanged(Functions.Reflection.GetMemberName<DateTime?>(() => DataInicioDepreciacao));
                    NotifyPropertyChanged(Functions.Reflection.GetMemberName<decimal?>(() => ValorResidualFiscal));
                    NotifyPropertyChanged(Functions.Reflection.GetMemberName<decimal?>(() => TaxaDepreciacaoFiscal));
                    NotifyPropertyChanged(Functions.Reflection.GetMemberName<DateTime?>(() => DataInicioDepreciacaoSocietaria));
                    NotifyPropertyChanged(Functions.Reflection.GetMemberName<decimal?>(() => ValorResidualSocietaria));
                    NotifyPropertyChanged(Functions.Reflection.GetMemberName<decimal?>(() => TaxaDepreciacaoSocietaria));
                }
            }
        }

        /// <summary>
        /// Código de controle do bem
        /// </summary>
        [Field(Name = "cd_bem_controle", Description = "Código de controle", IsPK = true, AutoIncrement = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Controle", TypeConsulta = typeof(ConsultaBemControle))]
        public int? Codigo
        {
            get { return this.codigo; }
            // The literal "Codigo" passed to SetPropertyValue is the only link between this setter
            // and the property name, and the compiler does not check it. The same holds for every
            // setter in this class.
            set { SetPropertyValue<int?>(ref this.codigo, value, "Codigo"); }
        }
        /// <summary>
        /// Codigo stays null until the record is inserted, because the key is AutoIncrement.
        /// GetTotalDepreciacao* uses GetValueOrDefault, so an unsaved record queries with 0, while
        /// GetBaixa passes the value as it is.
        /// </summary>
        private int? codigo;

        /// <summary>
        /// Loja do bem
        /// </summary>
        [Field(Name = "nr_loja", Description = "Número da loja", NotNull = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Loja")]
        public LookupNrLoja Loja
        {
            get { return this.loja; }
            set { SetPropertyValue<LookupNrLoja>(ref this.loja, value, "Loja"); }
        }
        /// <summary>
        /// Loja is required by entradaBeforeLookupChanged: an Entrada can be chosen only after this
        /// lookup has a nonzero Numero.
        /// </summary>
        private LookupNrLoja loja;

        /// <summary>
        /// Bem dono do controle.
        /// </summary>
        [Field(Name = "cd_bem", Description = "Código bem", NotNull = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Bem")]
        public LookupBem Bem
        {
            get { return this.bem; }
            set { SetPropertyValue<LookupBem>(ref this.bem, value, "Bem"); }
        }
        /// <summary>
        /// This field holds the instance created in the constructor with bemLookupChanged attached.
        /// Its Codigo feeds the entrada summary query.
        /// </summary>
        private LookupBem bem;

        /// <summary>
        /// Contábil patrimonial do bem.
        /// </summary>
        [Field(Name = "cd_plano_conta_patrimonial", Description = "Código do plano de conta patrimonial", NotNull = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Conta patrimonial", DisplayTextImp="Ct.Patr.")]
        public LookupPlanoContaPatrimonial PlanoContaPatrimonial
        {
            get { return this.planoContaPatrimonial; }
            set { SetPropertyValue<LookupPlanoContaPatrimonial>(ref this.planoContaPatrimonial, value, "PlanoContaPatrimonial"); }
        }
        /// <summary>
        /// bemLookupChanged replaces this with a new lookup each time a different bem is chosen.
        /// </summary>
        private LookupPlanoContaPatrimonial planoContaPatrimonial;

        /// <summary>
        /// Centro de custo do bem.
        /// </summary>
        [Field(Name = "cd_centro_custo", Description = "Centro de custo", NotNull = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Centro custo", DisplayTextImp="C.Custo")]
        public LookupCentroCusto CentroCusto
        {
            get { return this.centroCusto; }
            set { SetPropertyValue<LookupCentroCusto>(ref this.centroCusto, value, "CentroCusto"); }
        }
        /// <summary>
        /// The cost centre is also replaced with a new lookup from the chosen bem.
        /// </summary>
        private LookupCentroCusto centroCusto;

        /// <summary>
        /// Tipo do bem.
        /// </summary>
        [Field(Name = "tp_bem", Description = "Tipo do bem", NotNull = true, Domain=typeof(DmInt))]
        [FieldView(DisplayText = "Tipo")]
        public TipoBem? Tipo
        {
            get { return this.tipo; }
            set { SetPropertyValue<TipoBem?>(ref this.tipo, value, "Tipo"); }
        }
        /// <summary>
        /// Tipo is NotNull in the mapping but nullable in code, so null is representable here until
        /// a bem or the user provides a value.
        /// </summary>
        private TipoBem? tipo;

        /// <summary>
        /// Classificação do bem.
        /// </summary>
        [Field(Name = "tp_classificacao", Description = "Classificação do bem", NotNull = true, Domain=typeof(DmInt))]
        [FieldView(DisplayText = "Classificação", DisplayTextImp="Class.")]
        public ClassificacaoBem? Classificacao
        {
            get { return this.classificacao; }
            set { SetPropertyValue<ClassificacaoBem?>(ref this.classificacao, value, "Classificacao"); }
        }
        /// <summary>
        /// Classificacao is copied from the chosen bem together with Tipo.
        /// </summary>
        private ClassificacaoBem? classificacao;

        /// <summary>
        /// Bem ao qual o bem atual é agregado.
        /// </summary>
        [Field(Name = "cd_bem_agregado", Description = "Bem no qual o bem atual é agregado", Domain=typeof(DmCodigo))]
        [FieldView(DisplayText = "Agregado a", DisplayTextImp="Agr. a")]
        public LookupBem BemAgregado
        {
            get { return this.bemAgregado; }
            set { SetPropertyValue<LookupBem>(ref this.bemAgregado, value, "BemAgregado"); }
        }
        /// <summary>
        /// BemAgregado is optional in the mapping (no NotNull) and is the only lookup the bem
        /// handler may leave null.
        /// </summary>
        private LookupBem bemAgregado;

        /// <summary>
        /// Função básica do bem.
        /// </summary>
        [Field(Name = "ds_funcao", Description = "Função do bem", NotNull = true, Domain = typeof(DmVarchar200))]
        [FieldView(DisplayText = "Função")]
        public string Funcao
        {
            get { return this.funcao; }
            set { SetPropertyValue<string>(ref this.funcao, value, "Funcao"); }
        }
        /// <summary>
        /// The empty-string initial value keeps Funcao non-null for the NotNull ds_funcao column
        /// until a bem supplies one.
        /// </summary>
        private string funcao = string.Empty;

        /// <summary>
        /// Código da entrada ref. ao bem.
        /// </summary>
        [Field(Name = "cd_entrada", Description = "Código da entrada do bem", Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Entrada", ReadOnly=true)]
        public LookupEntrada Entrada
        {
            get { return this.entrada; }
            set { SetPropertyValue<LookupEntrada>(ref this.entrada, value, "Entrada"); }
        }
        /// <summary>
        /// Entrada is ReadOnly in the view attribute, but it still fires both handlers set up in
        /// the constructor whenever its lookup value changes.
        /// </summary>
        private LookupEntrada entrada;

        /// <summary>
        /// Fornecedor da entrada
        /// </summary>
        [Field(Name = "cd_base_fornecedor", Description = "Código do fornecedor da entrada", Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Fornecedor", DisplayTextImp="Forn.")]
        public LookupFornecedor Fornecedor
        {
            get { return this.fornecedor; }
            set { SetPropertyValue<LookupFornecedor>(ref this.fornecedor, value, "Fornecedor"); }
        }
        /// <summary>
        /// Fornecedor is filled only from the entrada summary (cd_base_fornecedor). The bem handler
        /// does not touch it.
        /// </summary>
        private LookupFornecedor fornecedor;

        /// <summary>
        /// Nr. nota fiscal
        /// </summary>
        [Field(Name = "nr_nota_fiscal", Description = "Número da nota fiscal da mercadoria", Domain = typeof(DmInt))]
        [FieldView(DisplayText = "Nr.Nota fiscal", DisplayTextImp="NF")]
        public int? NotaFiscal
        {
            get { return this.notaFiscal; }
            // NotaFiscal takes the integer nr_nota_fiscal from the first summary row.
            set { SetPropertyValue<int?>(ref this.notaFiscal, value, "NotaFiscal"); }
        }
        private int? notaFiscal;

        /// <summary>
        /// Série nota fiscal
        /// </summary>
        [Field(Name = "nr_serie_nota_fiscal", Description = "Número da série da nota fiscal", SomenteNumeros = true, Domain = typeof(DmVarchar3))]
        [FieldView(DisplayText = "Série")]
        public string Serie
        {
            get { return this.serie; }
            // The Field attribute marks Serie as SomenteNumeros, but the entrada handler assigns
            // the query string without stripping anything, unlike ChaveAcesso.
            set { SetPropertyValue<string>(ref this.serie, value, "Serie"); }
        }
        private string serie;

        /// <summary>
        /// Data de Emissão da NF
        /// </summary>
        [Field(Name = "dt_emissao", Description = "Data de emissão da nota fiscal", Domain = typeof(DmData))]
        [FieldView(DisplayText = "Dt.Emissão")]
        public DateTime? DataEmissao
        {
            get { return this.dataEmissao; }
            set { SetPropertyValue<DateTime?>(ref this.dataEmissao, value, "DataEmissao"); }
        }
        /// <summary>
        /// The entrada handler writes this field directly, skipping the setter's SetPropertyValue
        /// call.
        /// </summary>
        private DateTime? dataEmissao;

        /// <summary>
        /// Modelo
        /// </summary>
        [Field(Name = "nr_modelo", Description = "Modelo da nota fiscal. ( 55 - Eletronica / A1 - Manual )", Domain = typeof(DmVarchar2))]
        [FieldView(DisplayText = "Modelo", ReadOnly = true)]
        public Modelo Modelo
        {
            get { return this.modelo; }
            set { SetPropertyValue<Modelo>(ref this.modelo, value, "Modelo"); }
        }
        /// <summary>
        /// Modelo starts as Manual and is normally recomputed from the access key by
        /// confereModeloNF. A value set through the public setter is replaced the next time
        /// ChaveAcesso is set or the record is saved.
        /// </summary>
        private Modelo modelo = Modelo.Manual;

        /// <summary>
        /// Chave acesso da NF-e
        /// </summary>
        [Field(Name = "ds_chave_acesso", Description = "Chave de acesso da nota fiscal", SomenteNumeros = true, Domain = typeof(DmVarchar44))]
        [FieldView(DisplayText = "Chave acesso")]
        public string ChaveAcesso
        {
            get { return this.chaveAcesso; }
            set
            {
                // The field is stored first and Modelo is recomputed afterwards. confereModeloNF
                // reads chaveAcesso, so reversing the order would derive Modelo from the previous
                // key.
                SetPropertyValue<string>(ref this.chaveAcesso, value, "ChaveAcesso");
                confereModeloNF();
            }
        }
        private string chaveAcesso;

        /// <summary>
        /// Confere se a nota fiscal é de entrada em papel, caso contrário é eletronica.
        /// </summary>
        private void confereModeloNF()
        {
            // The default is applied first, so both a null key and a blank key end as Manual.
            modelo = Modelo.Manual;

            if (chaveAcesso != null)
            {
                // Trim makes whitespace-only keys count as empty. For example, "   " gives Manual,
                // while any key with a visible character, such as 44 digits, gives Eletronica.
                modelo = chaveAcesso.Trim().Equals(string.Empty) ? Modelo.Manual : Modelo.Eletronica;
                // The change notification is raised only in this non-null branch.
                NotifyPropertyChanged(Functions.Reflection.GetMemberName<Modelo>(() => Modelo));
            }
        }

        /// <summary>
        /// Data da aquisição do bem
        /// </summary>
        [Field(Name = "dt_aquisicao", Description = "Data de aquisição do bem", NotNull = true, Domain = typeof(DmData))]
        [FieldView(DisplayText = "Dt.Aquisição", DisplayTextImp="Dt.Aquis.")]
        public DateTime? DataAquisicao
        {
            get { return this.dataAquisicao; }
            set { SetPropertyValue<DateTime?>(ref this.dataAquisicao, value, "DataAquisicao"); }
        }
        /// <summary>
        /// Besides being saved, DataAquisicao is used by the entrada handler to seed both
        /// depreciation start dates.
        /// </summary>
        private DateTime? dataAquisicao;

        /// <summary>
        /// Valor de aquisição do bem
        /// </summary>
        [Field(Name = "vl_aquisicao", Description = "Valor de aquisição do bem", NotNull = true, Domain = typeof(DmValor))]
        [FieldView(DisplayText = "Vl.Aquisição", DisplayTextImp="Vl.Aquis.", DisplayFormat = "###,##0.000000")]
        public decimal? ValorAquisicao
        {
            get { return this.valorAquisicao; }
            set { SetPropertyValue<decimal?>(ref this.valorAquisicao, value, "ValorAquisicao"); }
        }
        /// <summary>
        /// ValorAquisicao comes from vl_aquisicao in the entrada summary and is NotNull in the
        /// mapping.
        /// </summary>
        private decimal? valorAquisicao;

        /// <summary>
        /// Aliquota do crédito do ICMS
        /// </summary>
        [Field(Name = "pr_cred_icms", Description = "Alíquota do crédito de ICMS", Domain = typeof(DmValor))]
        [FieldView(DisplayText = "Aliq.Créd.ICMS", DisplayTextImp="Aliq.")]
        public decimal? AliquotaCreditoICMS
        {
            get { return this.aliquotaCreditoICMS; }
            set { SetPropertyValue<decimal?>(ref this.aliquotaCreditoICMS, value, "AliquotaCreditoICMS"); }
        }
        /// <summary>
        /// The ICMS credit rate is stored separately from the credit amount. Nothing in this class
        /// computes one from the other.
        /// </summary>
        private decimal? aliquotaCreditoICMS;

        /// <summary>
        /// Valor do crédito do ICMS
        /// </summary>
        [Field(Name = "vl_cred_icms", Description = "Valor do crédito ICMS", Domain = typeof(DmValor))]
        [FieldView(DisplayText = "Vl.Créd.ICMS", DisplayTextImp="Vl.C.ICMS", DisplayFormat = "###,##0.000000")]
        public decimal? ValorCreditoICMS
        {
            get { return this.valorCreditoICMS; }
            set
            {
                SetPropertyValue<decimal?>(ref this.valorCreditoICMS, value, "ValorCreditoICMS");
                // ValorCreditoICMSApropriar has no setter and no backing field, so each of its
                // three inputs must announce it when changed, as this line does.
                NotifyPropertyChanged(Functions.Reflection.GetMemberName<decimal>(() => ValorCreditoICMSApropriar));
            }
        }
        private decimal? valorCreditoICMS;

        /// <summary>
        /// Substituição tributária
        /// </summary>
        [Field(Name = "vl_st", Description = "Valor de substituição tributária", Domain = typeof(DmValor))]
        [FieldView(DisplayText = "Vl.ST", DisplayFormat = "###,##0.000000")]
        public decimal? ValorST
        {
            get { return this.valorST; }
            set { SetPropertyValue<decimal?>(ref this.valorST, value, "ValorST"); }
        }
        /// <summary>
        /// ValorST is read from the entrada but is not part of ValorCreditoICMSApropriar, and its
        /// setter raises no extra notification.
        /// </summary>
        private decimal? valorST;

        /// <summary>
        /// Valor do crédito do ICMS do FRETE
        /// </summary>
        [Field(Name = "vl_cred_icms_frete", Description = "Valor do crédito de ICMS do frete", Domain = typeof(DmValor))]
        [FieldView(DisplayText = "Vl.Créd.ICMS Frete", DisplayTextImp = "Vl.C.ICMS F.", DisplayFormat = "###,##0.000000")]
        public decimal? ValorCreditoICMSFrete
        {
            get { return this.valorCreditoICMSFrete; }
            set
            {
                SetPropertyValue<decimal?>(ref this.valorCreditoICMSFrete, value, "ValorCreditoICMSFrete");
                // The freight credit is the second input of ValorCreditoICMSApropriar, hence the
                // extra notification.
                NotifyPropertyChanged(Functions.Reflection.GetMemberName<decimal>(() => ValorCreditoICMSApropriar));
            }
        }
        private decimal? valorCreditoICMSFrete;

        /// <summary>
        /// Valor do crédito do ICMS - DIFAL
        /// </summary>
        [Field(Name = "vl_icms_diferencial_aliquota", Description = "Valor do diferencial de alíquota do ICMS", Domain = typeof(DmValor))]
        [FieldView(DisplayText = "Vl.DIFAL", DisplayFormat = "###,##0.000000")]
        public decimal? ValorDIFAL
        {
            get { return this.valorDIFAL; }
            set
            {
                SetPropertyValue<decimal?>(ref this.valorDIFAL, value, "ValorDIFAL");
                // DIFAL is the third input of the computed total and is announced the same way.
                NotifyPropertyChanged(Functions.Reflection.GetMemberName<decimal>(() => ValorCreditoICMSApropriar));
            }
        }
        private decimal? valorDIFAL;

        /// <summary>
        /// Valor do crédito de ICMS apropriado
        /// </summary>
        [FieldView(DisplayText = "Vl.Créd.ICMS Apropriado", DisplayTextImp="Vl.Apropriado", ReadOnly = true, Domain = typeof(DmValor), DisplayFormat="###,##0.000000")]
        public decimal ValorCreditoICMSApropriar
        {
            get
            {
                // Each null input counts as 0. For example, a credit of 120.50, a null DIFAL and a
                // freight credit of 9.50 give 130.00. The property has only a FieldView attribute
                // and no Field attribute, unlike the mapped properties.
                return ((ValorCreditoICMS == null ? 0 : ValorCreditoICMS.Value) +
                    (ValorDIFAL == null ? 0 : ValorDIFAL.Value) +
                    (ValorCreditoICMSFrete == null ? 0 : ValorCreditoICMSFrete.Value));
            }
        }

        /// <summary>
        /// Se deve depreciar o bem
        /// </summary>
        [Field(Name = "is_deprecia", Description = "Se deve depreciar o bem", NotNull = true, Domain = typeof(DmBooleano))]
        [FieldView(DisplayText = "Deprecia")]
        public bool Deprecia
        {
            get { return this.deprecia; }
            set { SetPropertyValue<bool>(ref this.deprecia, value, "Deprecia"); }
        }
        /// <summary>
        /// Deprecia is copied from the bem and is a non-nullable bool, so it defaults to false
        /// until then.
        /// </summary>
        private bool deprecia;

        /// <summary>
        /// Se deve loçar a depreciação do bem totalmente no mês inicial da depreciação
        /// </summary>
        [Field(Name = "is_deprecicao_total_ini_mes", Description = "Se deve depreciar totalmente no início do mês.", NotNull = true, Domain = typeof(DmBooleano))]
        [FieldView(DisplayText = "Deprecia início mês", DisplayTextImp="Dep.Iní.Mês")]
        public bool DepreciaTotalIniMes
        {
            get { return this.depreciaTotalIniMes; }
            set { SetPropertyValue<bool>(ref this.depreciaTotalIniMes, value, "DepreciaTotalIniMes"); }
        }
        /// <summary>
        /// The whole-amount-in-first-month flag is copied from the bem alongside Deprecia.
        /// </summary>
        private bool depreciaTotalIniMes;

        /// <summary>
        /// Data início da depreciação
        /// </summary>
        [Field(Name = "dt_inicio_depreciacao", Description = "Data de início da depreciação", NotNull = true, Domain = typeof(DmData))]
        [FieldView(DisplayText = "Dt.Início depreciação", DisplayTextImp="Dt.Iní.Dep.")]
        public DateTime? DataInicioDepreciacao
        {
            get { return this.dataInicioDepreciacao; }
            set { SetPropertyValue<DateTime?>(ref this.dataInicioDepreciacao, value, "DataInicioDepreciacao"); }
        }
        /// <summary>
        /// The entrada handler sets this twice: first from DataAquisicao, then from
        /// dt_inicio_depreciacao.
        /// </summary>
        private DateTime? dataInicioDepreciacao;

        /// <summary>
        /// Valor residual
        /// </summary>
        [Field(Name = "vl_residual_fiscal", Description = "Valor residual utilizado na depreciação fiscal", NotNull = true, Domain = typeof(DmValor))]
        [FieldView(DisplayText = "Vl.Residual fiscal", DisplayTextImp="Vl.Res.Fiscal")]
        public decimal? ValorResidualFiscal
        {
            get { return this.valorResidualFiscal; }
            set { SetPropertyValue<decimal?>(ref this.valorResidualFiscal, value, "ValorResidualFiscal"); }
        }
        /// <summary>
        /// The fiscal residual value comes from vl_residual_fiscal in the entrada summary.
        /// </summary>
        private decimal? valorResidualFiscal;

        /// <summary>
        /// Taxa de depreciação
        /// </summary>
        [Field(Name = "pr_taxa_depreciacao_fiscal", Description = "Taxa de depreciação fiscal", NotNull = true, Domain = typeof(DmPercentual))]
        [FieldView(DisplayText = "Taxa deprec.fiscal", DisplayTextImp="Tx.Dep.Fiscal" )]
        public decimal? TaxaDepreciacaoFiscal
        {
            get { return this.taxaDepreciacaoFiscal; }
            set { SetPropertyValue<decimal?>(ref this.taxaDepreciacaoFiscal, value, "TaxaDepreciacaoFiscal"); }
        }
        /// <summary>
        /// The fiscal rate uses the DmPercentual domain, while the residual value uses DmValor.
        /// </summary>
        private decimal? taxaDepreciacaoFiscal;

        /// <summary>
        /// Se deve depreciar o bem SOCIETARIO
        /// </summary>
        [Field(Name = "is_deprecia_soc", Description = "Se deve efetuar a depreciação societária", NotNull = true, Domain = typeof(DmBooleano))]
        [FieldView(DisplayText = "Deprecia soc.", DisplayTextImp="Dep.Soc")]
        public bool DepreciaSocietaria
        {
            get { return this.depreciaSocietaria; }
            set { SetPropertyValue<bool>(ref this.depreciaSocietaria, value, "DepreciaSocietaria"); }
        }
        /// <summary>
        /// The societária flags mirror the fiscal ones and are copied from the bem in the same
        /// handler.
        /// </summary>
        private bool depreciaSocietaria;

        /// <summary>
        /// Se deve loçar a depreciação do bem totalmente no mês inicial da depreciação SOCIETARIA
        /// </summary>
        [Field(Name = "is_deprecicao_total_ini_mes_soc", Description = "Se deve lançar a depreciação societária totalmente no primeiro mês", NotNull = true, Domain = typeof(DmBooleano))]
        [FieldView(DisplayText = "Deprecia início mês soc.", DisplayTextImp="Dep.Iní.Mês Soc.")]
        public bool DepreciaTotalIniMesSocietaria
        {
            get { return this.depreciaTotalIniMesSocietaria; }
            set { SetPropertyValue<bool>(ref this.depreciaTotalIniMesSocietaria, value, "DepreciaTotalIniMesSocietaria"); }
        }
        /// <summary>
        /// The first-month flag for the societária depreciation is also copied from the bem.
        /// </summary>
        private bool depreciaTotalIniMesSocietaria;

        /// <summary>
        /// Data início da depreciação SOCIETARIA
        /// </summary>
        [Field(Name = "dt_inicio_depreciacao_soc", Description = "Data de início da depreciação societária", NotNull = true, Domain = typeof(DmData))]
        [FieldView(DisplayText = "Dt.Início deprec.soc.", DisplayTextImp="Dt.Iní.Dep.Soc.")]
        public DateTime? DataInicioDepreciacaoSocietaria
        {
            get { return this.dataInicioDepreciacaoSocietaria; }
            set { SetPropertyValue<DateTime?>(ref this.dataInicioDepreciacaoSocietaria, value, "DataInicioDepreciacaoSocietaria"); }
        }
        /// <summary>
        /// Like the fiscal start date, this is seeded from DataAquisicao and then overwritten by
        /// dt_inicio_depreciacao_soc.
        /// </summary>
        private DateTime? dataInicioDepreciacaoSocietaria;

        /// <summary>
        /// Valor residual da depreciação SOCIETARIA
        /// </summary>
        [Field(Name = "vl_residual_soc", Description = "Valor residual utilizado na depreciação societária", NotNull = true, Domain = typeof(DmValor))]
        [FieldView(DisplayText = "Vl.Residual soc.", DisplayTextImp="Vl.Res.Soc.")]
        public decimal? ValorResidualSocietaria
        {
            get { return this.valorResidualSocietaria; }
            set { SetPropertyValue<decimal?>(ref this.valorResidualSocietaria, value, "ValorResidualSocietaria"); }
        }
        /// <summary>
        /// The societária residual value comes from vl_residual_soc.
        /// </summary>
        private decimal? valorResidualSocietaria;

        /// <summary>
        /// Taxa de depreciação SOCIETARIA
        /// </summary>
        [Field(Name = "pr_taxa_depreciacao_soc", Description = "Taxa de depreciação societária", NotNull = true, Domain = typeof(DmPercentual))]
        [FieldView(DisplayText = "Taxa deprec.soc.", DisplayTextImp="Tx.Dep.Soc.")]
        public decimal? TaxaDepreciacaoSocietaria
        {
            get { return this.taxaDepreciacaoSocietaria; }
            set { SetPropertyValue<decimal?>(ref this.taxaDepreciacaoSocietaria, value, "TaxaDepreciacaoSocietaria"); }
        }
        /// <summary>
        /// The societária rate comes from pr_taxa_depreciacao_soc.
        /// </summary>
        private decimal? taxaDepreciacaoSocietaria;

        /// <summary>
        /// Tipo de cálculo da base de crédito de PIS COFINS
        /// </summary>
        [Field(Name = "tp_calculo_base_credito", Description = "Tipo do cálculo da base de crédito de PIS COFINS", Domain = typeof(DmInt))]
        [FieldView(DisplayText = "Tipo Cálc.BC", DisplayTextImp="Tp.Cálc.")]
        public CalculoBaseCredidoPISCOFINSBem? CalculoBaseCreditoPISCOFINS
        {
            get { return this.calculoBaseCreditoPISCOFINS; }
            set { SetPropertyValue<CalculoBaseCredidoPISCOFINSBem?>(ref this.calculoBaseCreditoPISCOFINS, value, "CalculoBaseCreditoPISCOFINS"); }
        }
        /// <summary>
        /// The PIS/COFINS base calculation type is copied from the bem. Nothing in this class
        /// derives it from other fields.
        /// </summary>
        private CalculoBaseCredidoPISCOFINSBem? calculoBaseCreditoPISCOFINS;

        /// <summary>
        /// Origem da mercadoria
        /// </summary>
        [Field(Name = "nr_origem_mercadoria", Description = "Origem da mercadoria", Domain = typeof(DmInt))]
        [FieldView(DisplayText = "Origem", DataSourceCombo = typeof(OrigemMercadoria))]
        public int? Origem
        {
            get { return this.origem; }
            set { SetPropertyValue<int?>(ref this.origem, value, "Origem"); }
        }
        /// <summary>
        /// Origem is a nullable int rather than an enum. Its allowed values come from the
        /// OrigemMercadoria combo source in the view.
        /// </summary>
        private int? origem;

        /// <summary>
        /// Base do crédito de pis e cofins
        /// </summary>
        [Field(Name = "nr_base_credito_pis_cofins", Description = "Base do crédito de PIS COFINS", Domain = typeof(DmChar2))]
        [FieldView(DisplayText = "Tipo BC", DataSourceCombo = typeof(BaseCreditoPISCOFINS), DataSourceComboFiltro = "nr_base_credito_pis_cofins in ('09', '10', '11') ", DataSourceComboOrder = "nr_base_credito_pis_cofins")]
        public string BaseCreditoPISCOFINS
        {
            get { return this.baseCreditoPISCOFINS; }
            set { SetPropertyValue<string>(ref this.baseCreditoPISCOFINS, value, "BaseCreditoPISCOFINS"); }
        }
        /// <summary>
        /// The combo offers only the codes '09', '10' and '11', ordered by code. The property
        /// itself accepts any string.
        /// </summary>
        private string baseCreditoPISCOFINS;

        /// <summary>
        /// Espécie do bem
        /// </summary>
        [Field(Name = "tp_especie", Description = "Espécie do bem", Domain = typeof(DmChar2))]
        [FieldView(DisplayText = "Espécie")]
        public EspecieBem? Especie
        {
            get { return this.especie; }
            set { SetPropertyValue<EspecieBem?>(ref this.especie, value, "Especie"); }
        }
        private EspecieBem? especie;

        /// <summary>
        /// Utilização do bem
        /// </summary>
        [Field(Name = "tp_utilizacao", Description = "Tipo de utilização do bem", Domain = typeof(DmInt))]
        [FieldView(DisplayText = "Utilização", DisplayTextImp="Util.")]
        public UtilizacaoBem? Utilizacao
        {
            get { return this.utilizacao; }
            set { SetPropertyValue<UtilizacaoBem?>(ref this.utilizacao, value, "Utilizacao"); }
        }
        /// <summary>
        /// Utilizacao is copied from the bem together with Especie.
        /// </summary>
        private UtilizacaoBem? utilizacao;

        /// <summary>
        /// Período do cálculo do crédito do pis e cofins
        /// </summary>
        [Field(Name = "nr_meses_periodo_calculo", Description = "Quantidade de meses de apropriação do crédito de PIS/COFINS", Domain = typeof(DmInt))]
        [FieldView(DisplayText = "Período cálculo", DisplayTextImp="Per.Cálc.", ReadOnly = true)]
        public int PeriodoCalculo
        {
            get { return this.periodoCalculo; }
            set { SetPropertyValue<int>(ref this.periodoCalculo, value, "PeriodoCalculo"); }
        }
        /// <summary>
        /// The default of 1 applies until a bem is chosen, which overwrites it. The property is
        /// ReadOnly in the view, so in this class only the bem handler changes it.
        /// </summary>
        private int periodoCalculo = 1;

        /// <summary>
        /// CST PIS/COFINS do crédito de PIS/COFINS
        /// </summary>
        [Field(Name = "nr_cst_pis_cofins", Description = "CST do PIS/COFINS utilizado para calcular ou não o crédito.", Domain = typeof(DmChar2))]
        [FieldView(DisplayText = "CST PIS/COFINS", DisplayTextImp = "CST PC", DataSourceCombo = typeof(CSTPISCOFINS), DataSourceComboFiltro =" nr_cst_pis_cofins >= '50' ", DataSourceComboOrder ="nr_cst_pis_cofins")]
        public string CSTPC
        {
            get { return this.cstPC; }
            set { SetPropertyValue<string>(ref this.cstPC, value, "CSTPC"); }
        }
        /// <summary>
        /// The combo filter compares codes as text: for two-character codes, '49' is excluded and
        /// '50' through '99' are included.
        /// </summary>
        private string cstPC;

        /// <summary>
        /// Vínculo do crédito de PIS/COFINS
        /// </summary>
        [Field(Name = "tp_vinculo_credito", Description = "Vínculo do crédito de PIS/COFINS", Domain = typeof(DmInt))]
        [FieldView(DisplayText = "Vínculo Créd.PC", DisplayTextImp = "Vínc.Cr.PC")]
        public VinculoCreditoPISCOFINS? VinculoCreditoPC
        {
            get { return this.vinculoCreditoPC; }
            set { SetPropertyValue<VinculoCreditoPISCOFINS?>(ref this.vinculoCreditoPC, value, "VinculoCreditoPC"); }
        }
        /// <summary>
        /// The PIS/COFINS credit link is copied from the bem.
        /// </summary>
        private VinculoCreditoPISCOFINS? vinculoCreditoPC;

        /// <summary>
        /// Descrição complementar
        /// </summary>
        [Field(Name = "ds_complementar", Description = "Descrição complementar para o bem", Domain = typeof(DmVarchar200))]
        [FieldView(DisplayText = "Descrição complementar", DisplayTextImp="Desc.Comp.")]
        public string DescricaoComplementar
        {
            get { return this.descricaoComplementar; }
            set { SetPropertyValue<string>(ref this.descricaoComplementar, value, "DescricaoComplementar"); }
        }
        /// <summary>
        /// The empty-string initial value keeps this non-null before a bem supplies its own
        /// description.
        /// </summary>
        private string descricaoComplementar = string.Empty;

        #region DEPRECIAÇÃO SIMPLIFICADA

        /// <summary>
        /// Valor já depreciado no societário.
        /// </summary>
        [Field(Name = "vl_depreciado_soc", Description= "Valor total do que já foi depreciado na depreciação SOCIETÁRIA. \nEsta informação deve ser preenchida quando o controle for cadastrado manualmente, geralmente utilizado quando o sistema é implantado.", Domain=typeof(DmValor))]
        [FieldView(DisplayText="Vl.Depreciado Soc.", DisplayTextImp="Vl.Dep.Soc.")]
        public decimal? ValorDepreciadoSocietario
        {
            get { return this.valorDepreciadoSocietario; }
            set { SetPropertyValue<decimal?>(ref this.valorDepreciadoSocietario, value, "ValorDepreciadoSocietario"); }
        }
        /// <summary>
        /// Neither lookup handler fills this or the other three fields in this region. They hold
        /// balances typed in manually, as the Field descriptions state.
        /// </summary>
        private decimal? valorDepreciadoSocietario;

        /// <summary>
        /// Valor já depreciado no fiscal.
        /// </summary>
        [Field(Name = "vl_depreciado", Description = "Valor total do que já foi depreciado na depreciação FISCAL. \nEsta informação deve ser preenchida quando o controle for cadastrado manualmente, geralmente utilizado quando o sistema é implantado.", Domain = typeof(DmValor))]
        [FieldView(DisplayText = "Vl.Depreciado fiscal", DisplayTextImp="Vl.Depr.Fiscal")]
        public decimal? ValorDepreciadoFiscal
        {
            get { return this.valorDepreciadoFiscal; }
            set { SetPropertyValue<decimal?>(ref this.valorDepreciadoFiscal, value, "ValorDepreciadoFiscal"); }
        }
        /// <summary>
        /// The fiscal counterpart of ValorDepreciadoSocietario is also entered manually.
        /// </summary>
        private decimal? valorDepreciadoFiscal;

        /// <summary>
        /// Valor já creditado
        /// </summary>
        [Field(Name = "vl_creditado", Description = "Parte do valor total do crédito de ICMS já creditado. \nUtilizado quando o item já teve parte do seu crédito utilizado antes de ser cadastrado no sistema.", Domain = typeof(DmValor))]
        [FieldView(DisplayText = "Vl.Creditado")]
        public decimal? ValorCreditado
        {
            get { return this.valorCreditado; }
            set { SetPropertyValue<decimal?>(ref this.valorCreditado, value, "ValorCreditado"); }
        }
        /// <summary>
        /// ValorCreditado is the portion of the ICMS credit already used before the record was
        /// entered.
        /// </summary>
        private decimal? valorCreditado;

        /// <summary>
        /// Número da última parcela creditada
        /// </summary>
        [Field(Name = "nr_ultima_parcela", Description = "Número da última parcela. \nUtilizado quando o item já teve parte do seu crédito utilizado antes de ser cadastrado no sistema.", Domain = typeof(DmInt))]
        [FieldView(DisplayText = "Última Parcela", DisplayTextImp="Últ.Parc.")]
        public int? UltimaParcela
        {
            get { return this.ultimaParcela; }
            set { SetPropertyValue<int?>(ref this.ultimaParcela, value, "UltimaParcela"); }
        }
        /// <summary>
        /// UltimaParcela is the number of the last credited installment, paired with
        /// ValorCreditado.
        /// </summary>
        private int? ultimaParcela;

        #endregion DEPRECIAÇÃO SIMPLIFICADA

        /// <summary>
        /// Função para retornar o valor total já depreciado da depreciação fiscal referente ao controle.
        /// </summary>
        /// <returns>Valor já depreciado</returns>
        public decimal GetTotalDepreciacaoFiscal()
        {
            // This runs a database query on every call, passing this record's code (0 when
            // unsaved) and the Fiscal depreciation type.
            return DBPatrimonial.Bem.DepreciacaoTotalBem(this.Codigo.GetValueOrDefault(), BemDepreciacao.TipoDepreciacao.Fiscal);
        }

        /// <summary>
        /// Função para retornar o valor total já depreciado da depreciação societária referente ao controle.
        /// </summary>
        /// <returns>Valor já depreciado</returns>
        public decimal GetTotalDepreciacaoSocietaria()
        {
            // Same query as GetTotalDepreciacaoFiscal, with the Societaria type.
            return DBPatrimonial.Bem.DepreciacaoTotalBem(this.Codigo.GetValueOrDefault(), BemDepreciacao.TipoDepreciacao.Societaria);
        }

        /// <summary>
        /// Recupera a baixa efetuada para este bem.
        /// </summary>
        public BemBaixa GetBaixa()
        {
            // A new BemBaixa is used only as a search key. Its BemControle lookup is pointed at
            // this record's Codigo.
            BemBaixa baixa = new BemBaixa();

            baixa.BemControle.SetLookup(this.Codigo);

            // Load reports whether a baixa was found: the loaded object is returned on success,
            // and null otherwise.
            if (baixa.Load())
                return baixa;
            else
                return null;
        }

        /// <summary>
        /// Evento disparado antes de salvar as informações.
        /// </summary>
        /// <param name="e">Parâmetro do evento.</param>
        public override void beforeInsertOrUpdate(PersistTriggerArgs e)
        {
            // The base trigger runs first, and then Modelo is recomputed from ChaveAcesso. A
            // Modelo set directly through its setter is therefore replaced by the derived value
            // before the row is written.
            base.beforeInsertOrUpdate(e);
            confereModeloNF();
        }
    }
}
