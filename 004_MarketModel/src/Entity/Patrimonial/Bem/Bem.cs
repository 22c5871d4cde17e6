/*
 * Maps a fixed asset to the patrimonial tb_bem table, with each property routed through
 * SetPropertyValue and described by Field and FieldView attributes for storage and display. The
 * constructor creates the department, section, group and subgroup lookups and subscribes to their
 * change events. Those handlers form a cascade: a change at one level passes its code down as the
 * filter of the level below, then reloads or clears that level. Persistence triggers link saving
 * to database functions on the same connection: an insert gets a new code, a save updates the
 * related product record, and a delete removes it.
 */
using System.Data.SqlClient;
using Market.Lib.Persistence.Database.Map;
using Market.Model.DBFunctions.Patrimonial;

using Market.Model.Lookup.Contabilidade.Cadastro;
using Market.Model.Lookup.Estoque.EM;
using Market.Model.Lookup.Fiscal.Cadastro;
using Market.Model.Lookup.Patrimonial;
using Market.Model.Lookup.Patrimonial.Bem;
using Market.Model.Search.Patrimonial.Bem;
using Market.Model.Lookup;
using Market.Model.Entity.Fiscal.Cadastro;
using Market.Lib.Functions;

namespace Market.Model.Entity.Patrimonial.Bem
{
    [Table("patrimonial", "tb_bem", "Bem do ativo imobilizado")]
    public class Bem : BaseDadoUsuarioDataHora
    {

        #region Constructors
        /// <summary>
        /// Only the four category lookups are created here, and only these instances get the
        /// cascade handlers. The figura NCM, account, cost centre and aggregated asset lookups stay
        /// null until assigned.
        /// </summary>
        public Bem()
        {
            depto = new LookupDepartamento();
            depto.LookupChanged += new LookupChangedEvent(deptoLookupChangedEvent);

            secao = new LookupSecao();
            secao.LookupChanged += new LookupChangedEvent(secaoLookupChangedEvent);

            grupo = new LookupGrupo();
            grupo.LookupChanged += new LookupChangedEvent(grupoLookupChangedEvent);

            subGrupo = new LookupSubGrupo();
            subGrupo.LookupChanged += new LookupChangedEvent(subGrupoLookupChangedEvent);

        }
        #endregion



        #region Fields
        /// <summary>
        /// Stays null for a new asset until ExecutaAntesDeGravar assigns a code on insert.
        /// </summary>
        private int? codigo;
        private string nome = string.Empty;
        private LookupDepartamento depto;
        private LookupSecao secao;
        private LookupGrupo grupo;
        private LookupSubGrupo subGrupo;
        private LookupFiguraNCM figuraNCM;
        private LookupPlanoContaPatrimonial planoContaPatrimonial;
        private LookupCentroCusto centroCusto;
        private TipoBem? tipo;
        private ClassificacaoBem? classificacao;
        private LookupBem bemAgregado;
        private string funcao = string.Empty;
        private bool deprecia;
        private bool depreciaTotalIniMes;
        private decimal? taxaDepreciacaoFiscal;
        private bool depreciaSocietaria;
        private bool depreciaTotalIniMesSocietaria;
        private decimal? taxaDepreciacaoSocietaria;
        private CalculoBaseCredidoPISCOFINSBem? calculoBaseCreditoPISCOFINS;
        private string baseCreditoPISCOFINS;
        private EspecieBem? especie;
        private UtilizacaoBem? utilizacao;
        /// <summary>
        /// Starts at 1 month and is read-only in the view, so a new asset begins with a one-month
        /// period.
        /// </summary>
        private int periodoCalculo = 1;
        private string cstPC;
        private VinculoCreditoPISCOFINS? vinculoCreditoPC;
        private string descricaoComplementar = string.Empty;

        #endregion

        #region Properties

        /// <summary>
        /// The primary key is not typed in for new rows; the before-save trigger fills it on
        /// insert, before the row is written.
        /// </summary>
        [Field(Name = "cd_bem", Description = "Código do bem", IsPK = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Bem", TypeConsulta = typeof(ConsultaBem))]
        public int? Codigo
        {
            get { return codigo; }
            set { SetPropertyValue<int?>(ref codigo, value, "Codigo"); }
        }

        [Field(Name = "nm_bem", Description = "Nome do bem do ativo imobilizado", CharCase = FieldCharCase.Upper, NotNull = true, Domain = typeof(DmVarchar50))]
        [FieldView(DisplayText = "Nm.Bem")]
        public string Nome
        {
            get { return nome; }
            set { SetPropertyValue<string>(ref nome, value, "Nome"); }
        }

        [Field(Name = "cd_depto", Description = "Departamento", NotNull = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Depto")]
        public LookupDepartamento Depto
        {
            get
            {
                return depto;
            }
            set { SetPropertyValue<LookupDepartamento>(ref depto, value, "Depto"); }
        }
        [Field(Name = "cd_depto_secao", Description = "Seção", NotNull = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Seção")]
        public LookupSecao Secao
        {
            get
            {
                return secao;
            }
            set { SetPropertyValue<LookupSecao>(ref secao, value, "Secao"); }
        }
        [Field(Name = "cd_depto_grupo", Description = "Grupo", NotNull = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Grupo")]
        public LookupGrupo Grupo
        {
            get
            {
                return grupo;
            }
            set { SetPropertyValue<LookupGrupo>(ref grupo, value, "Grupo"); }
        }
        [Field(Name = "cd_depto_subgrupo", Description = "SubGrupo", NotNull = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "SubGrupo")]
        public LookupSubGrupo SubGrupo
        {
            get
            {
                return subGrupo;
            }
            set { SetPropertyValue<LookupSubGrupo>(ref subGrupo, value, "SubGrupo"); }
        }
        [Field(Name = "cd_ncm_figura_mva", Description = "Figura NCM", NotNull = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Fig.NCM")]
        public LookupFiguraNCM FiguraNCM
        {
            get
            {
                return figuraNCM;
            }
            set { SetPropertyValue<LookupFiguraNCM>(ref figuraNCM, value, "FiguraNCM"); }
        }
        [Field(Name = "cd_plano_conta_patrimonial", Description = "Código do plano de conta patrimonial", NotNull = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Conta patrimonial")]
        public LookupPlanoContaPatrimonial PlanoContaPatrimonial
        {
            get { return planoContaPatrimonial; }
            set { SetPropertyValue<LookupPlanoContaPatrimonial>(ref planoContaPatrimonial, value, "PlanoContaPatrimonial"); }
        }
        [Field(Name = "cd_centro_custo", Description = "Centro de custo", NotNull = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Centro custo")]
        public LookupCentroCusto CentroCusto
        {
            get { return centroCusto; }
            set { SetPropertyValue<LookupCentroCusto>(ref centroCusto, value, "CentroCusto"); }
        }
        [Field(Name = "tp_bem", Description = "Tipo do bem", NotNull = true, Domain = typeof(DmInt))]
        [FieldView(DisplayText = "Tipo")]
        public TipoBem? Tipo
        {
            get { return tipo; }
            set { SetPropertyValue<TipoBem?>(ref tipo, value, "Tipo"); }
        }
        [Field(Name = "tp_classificacao", Description = "Classificação do bem", NotNull = true, Domain = typeof(DmInt))]
        [FieldView(DisplayText = "Classificação")]
        public ClassificacaoBem? Classificacao
        {
            get { return classificacao; }
            set { SetPropertyValue<ClassificacaoBem?>(ref classificacao, value, "Classificacao"); }
        }
        [Field(Name = "cd_bem_agregado", Description = "Bem no qual o bem atual é agregado", Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Agregado a")]
        public LookupBem BemAgregado
        {
            get { return bemAgregado; }
            set { SetPropertyValue<LookupBem>(ref bemAgregado, value, "BemAgregado"); }
        }
        [Field(Name = "ds_funcao", Description = "Função do bem", NotNull = true, Domain = typeof(DmVarchar200))]
        [FieldView(DisplayText = "Função")]
        public string Funcao
        {
            get { return funcao; }
            set { SetPropertyValue<string>(ref funcao, value, "Funcao"); }
        }
        [Field(Name = "is_deprecia", Description = "Se deve depreciar o bem", NotNull = true, Domain = typeof(DmBooleano))]
        [FieldView(DisplayText = "Deprecia")]
        public bool Deprecia
        {
            get { return deprecia; }
            set { SetPropertyValue<bool>(ref deprecia, value, "Deprecia"); }
        }
        [Field(Name = "is_deprecicao_total_ini_mes", Description = "Se deve depreciar totalmente no início do mês.", NotNull = true, Domain = typeof(DmBooleano))]
        [FieldView(DisplayText = "Deprecia início mês")]
        public bool DepreciaTotalIniMes
        {
            get { return depreciaTotalIniMes; }
            set { SetPropertyValue<bool>(ref depreciaTotalIniMes, value, "DepreciaTotalIniMes"); }
        }
        [Field(Name = "pr_taxa_depreciacao_fiscal", Description = "Taxa de depreciação fiscal", NotNull = true, Domain = typeof(DmPercentual))]
        [FieldView(DisplayText = "Taxa deprec.fiscal")]
        public decimal? TaxaDepreciacaoFiscal
        {
            get { return taxaDepreciacaoFiscal; }
            set { SetPropertyValue<decimal?>(ref taxaDepreciacaoFiscal, value, "TaxaDepreciacaoFiscal"); }
        }
        [Field(Name = "is_deprecia_soc", Description = "Se deve efetuar a depreciação societária", NotNull = true, Domain = typeof(DmBooleano))]
        [FieldView(DisplayText = "Deprecia soc.")]
        public bool DepreciaSocietaria
        {
            get { return depreciaSocietaria; }
            set { SetPropertyValue<bool>(ref depreciaSocietaria, value, "DepreciaSocietaria"); }
        }
        [Field(Name = "is_deprecicao_total_ini_mes_soc", Description = "Se deve lançar a depreciação societária totalmente no primeiro mês", NotNull = true, Domain = typeof(DmBooleano))]
        [FieldView(DisplayText = "Deprecia início mês soc.")]
        public bool DepreciaTotalIniMesSocietaria
        {
            get { return depreciaTotalIniMesSocietaria; }
            set { SetPropertyValue<bool>(ref depreciaTotalIniMesSocietaria, value, "DepreciaTotalIniMesSocietaria"); }
        }
        [Field(Name = "pr_taxa_depreciacao_soc", Description = "Taxa de depreciação societária", NotNull = true, Domain = typeof(DmPercentual))]
        [FieldView(DisplayText = "Taxa deprec.soc.")]
        public decimal? TaxaDepreciacaoSocietaria
        {
            get { return taxaDepreciacaoSocietaria; }
            set { SetPropertyValue<decimal?>(ref taxaDepreciacaoSocietaria, value, "TaxaDepreciacaoSocietaria"); }
        }
        [Field(Name = "tp_calculo_base_credito", Description = "Tipo do cálculo da base de crédito de PIS COFINS", Domain = typeof(DmInt))]
        [FieldView(DisplayText = "Tipo Cálc.BC")]
        public CalculoBaseCredidoPISCOFINSBem? CalculoBaseCreditoPISCOFINS
        {
            get { return calculoBaseCreditoPISCOFINS; }
            set { SetPropertyValue<CalculoBaseCredidoPISCOFINSBem?>(ref calculoBaseCreditoPISCOFINS, value, "CalculoBaseCreditoPISCOFINS"); }
        }
        /// <summary>
        /// The combo offers only base codes '09', '10' and '11', sorted by code, and the property
        /// stores the chosen two-character code as text.
        /// </summary>
        [Field(Name = "nr_base_credito_pis_cofins", Description = "Base do crédito de PIS COFINS", Domain = typeof(DmChar2))]
        [FieldView(DisplayText = "Tipo BC", DataSourceCombo = typeof(BaseCreditoPISCOFINS), DataSourceComboFiltro = "nr_base_credito_pis_cofins in ('09', '10', '11') ", DataSourceComboOrder = "nr_base_credito_pis_cofins")]
        public string BaseCreditoPISCOFINS
        {
            get { return baseCreditoPISCOFINS; }
            set { SetPropertyValue<string>(ref baseCreditoPISCOFINS, value, "BaseCreditoPISCOFINS"); }
        }
        [Field(Name = "tp_especie", Description = "Espécie do bem", Domain = typeof(DmChar2))]
        [FieldView(DisplayText = "Espécie")]
        public EspecieBem? Especie
        {
            get { return especie; }
            set { SetPropertyValue<EspecieBem?>(ref especie, value, "Especie"); }
        }
        [Field(Name = "tp_utilizacao", Description = "Tipo de utilização do bem", Domain = typeof(DmInt))]
        [FieldView(DisplayText = "Utilização")]
        public UtilizacaoBem? Utilizacao
        {
            get { return utilizacao; }
            set { SetPropertyValue<UtilizacaoBem?>(ref utilizacao, value, "Utilizacao"); }
        }
        /// <summary>
        /// Number of months over which the PIS/COFINS credit is taken; the view shows it but does
        /// not let it be edited.
        /// </summary>
        [Field(Name = "nr_meses_periodo_calculo", Description = "Quantidade de meses de apropriação do crédito de PIS/COFINS", Domain = typeof(DmInt))]
        [FieldView(DisplayText = "Período cálculo", ReadOnly = true)]
        public int PeriodoCalculo
        {
            get { return periodoCalculo; }
            set { SetPropertyValue<int>(ref periodoCalculo, value, "PeriodoCalculo"); }
        }
        /// <summary>
        /// The filter compares text, so with two-digit codes the combo offers '50' and above,
        /// sorted by code.
        /// </summary>
        [Field(Name = "nr_cst_pis_cofins", Description = "CST do PIS/COFINS utilizado para calcular ou não o crédito.", Domain = typeof(DmChar2))]
        [FieldView(DisplayText = "CST PIS/COFINS", DataSourceCombo = typeof(CSTPISCOFINS), DataSourceComboFiltro = " nr_cst_pis_cofins >= '50' ", DataSourceComboOrder = "nr_cst_pis_cofins")]
        public string CSTPC
        {
            get { return cstPC; }
            set { SetPropertyValue<string>(ref cstPC, value, "CSTPC"); }
        }
        [Field(Name = "tp_vinculo_credito", Description = "Vínculo do crédito de PIS/COFINS", Domain = typeof(DmInt))]
        [FieldView(DisplayText = "Vínculo Créd.PC")]
        public VinculoCreditoPISCOFINS? VinculoCreditoPC
        {
            get { return vinculoCreditoPC; }
            set { SetPropertyValue<VinculoCreditoPISCOFINS?>(ref vinculoCreditoPC, value, "VinculoCreditoPC"); }
        }
        [Field(Name = "ds_complementar", Description = "Descrição complementar para o bem", Domain = typeof(DmVarchar200))]
        [FieldView(DisplayText = "Descrição complementar")]
        public string DescricaoComplementar
        {
            get { return descricaoComplementar; }
            set { SetPropertyValue<string>(ref descricaoComplementar, value, "DescricaoComplementar"); }
        }

        #endregion


        #region Métodos
        /// <summary>
        /// Runs when the department lookup changes and updates the three levels below it, top to
        /// bottom. Each level is checked only after the level above it has been reloaded, so it
        /// sees the new state. For example, picking department 3 sets the section filter to 3 and
        /// reloads the section by its current number. If that section resolves to a positive code,
        /// the group is reloaded under it, and the subgroup is handled the same way. Any level
        /// without a positive code has the level below it cleared.
        /// </summary>
        void deptoLookupChangedEvent(object sender, LookupEventArgs e)
        {
            // With a null Codigo the lifted comparison is false, so an empty department clears the
            // section rather than filtering it by 0.
            if (Depto.Codigo > 0)
            {
                // Inside this branch Codigo is known to be positive, so the ?? 0 only unwraps the
                // nullable value.
                Secao.CodigoDepartamento = Depto.Codigo ?? 0;
                Secao.SetLookup(Secao.Numero);
            }
            else
                Secao.Limpar();

            // Reads the section after the step above has reloaded or cleared it, so a section that
            // no longer fits the new department clears the group.
            if (Secao.Codigo > 0)
            {
                Grupo.CodigoSecao = Secao.Codigo ?? 0;
                Grupo.SetLookup(Grupo.Numero);
            }
            else
                Grupo.Limpar();

            if (Grupo.Codigo > 0)
            {
                SubGrupo.CodigoGrupo = Grupo.Codigo ?? 0;
                SubGrupo.SetLookup(SubGrupo.Numero);
            }
            else
                SubGrupo.Limpar();

            // Raised for all three lower levels on every department change, even when their values
            // did not change, so bound views refresh together.
            NotifyPropertyChanged(Reflection.GetMemberName<LookupSecao>(() => Secao));
            NotifyPropertyChanged(Reflection.GetMemberName<LookupGrupo>(() => Grupo));
            NotifyPropertyChanged(Reflection.GetMemberName<LookupSubGrupo>(() => SubGrupo));
        }
        /// <summary>
        /// Runs when the section changes. It first applies the current department code again as the
        /// section filter, so the section stays limited to that department. It then cascades to
        /// group and subgroup in the same way as the department handler. Unlike that handler, it
        /// checks Depto for null and does not reload the section itself.
        /// </summary>
        void secaoLookupChangedEvent(object sender, LookupEventArgs e)
        {
            if (Depto != null)
            {
                Secao.CodigoDepartamento = Depto.Codigo ?? 0;
            }

            // A section with a null or non-positive code clears the group, and the step below then
            // clears the subgroup unless the group still has a positive code.
            if (Secao.Codigo > 0)
            {
                Grupo.CodigoSecao = Secao.Codigo ?? 0;
                Grupo.SetLookup(Grupo.Numero);
            }
            else
                Grupo.Limpar();

            if (Grupo.Codigo > 0)
            {
                SubGrupo.CodigoGrupo = Grupo.Codigo ?? 0;
                SubGrupo.SetLookup(SubGrupo.Numero);
            }
            else
                SubGrupo.Limpar();

            // Only the levels below the section are notified, because the section raised this
            // event itself.
            NotifyPropertyChanged(Reflection.GetMemberName<LookupGrupo>(() => Grupo));
            NotifyPropertyChanged(Reflection.GetMemberName<LookupSubGrupo>(() => SubGrupo)); 
        }
        /// <summary>
        /// Same pattern one level down: it applies the section filter to the group again, then
        /// reloads or clears the subgroup and notifies only the subgroup.
        /// </summary>
        void grupoLookupChangedEvent(object sender, LookupEventArgs e)
        {
            if (Secao != null)
            {
                Grupo.CodigoSecao = Secao.Codigo ?? 0;
            }

            if (Grupo.Codigo > 0)
            {
                SubGrupo.CodigoGrupo = Grupo.Codigo ?? 0;
                SubGrupo.SetLookup(SubGrupo.Numero);
            }
            else
                SubGrupo.Limpar();

            NotifyPropertyChanged(Reflection.GetMemberName<LookupSubGrupo>(() => SubGrupo)); 
        }
        /// <summary>
        /// The lowest level has nothing beneath it, so it only applies the group filter again and
        /// raises no notification.
        /// </summary>
        void subGrupoLookupChangedEvent(object sender, LookupEventArgs e)
        {
            // When Grupo.Codigo is null the filter becomes 0.
            if (Grupo != null)
            {
                SubGrupo.CodigoGrupo = Grupo.Codigo ?? 0;
            }
        }

        /// <summary>
        /// Registered for SaveAnyway and run before the row is written, so the method branches on
        /// args.Event itself. An insert takes the Insert branch and a save takes the Save branch;
        /// other events do nothing here. The database calls use args.Connection, so they run on the
        /// same connection as the save.
        /// </summary>
        [PersistTrigger(PersistTriggerMoment.Before, PersistTriggerEvent.SaveAnyway)]
        public void ExecutaAntesDeGravar(PersistTriggerArgs args)
        {
            if (args.Event == PersistTriggerEvent.Insert)
            {
                // Must run before the write because Codigo is the primary key of tb_bem.
                Codigo = DBPatrimonial.Bem.GetNovoCodigoBemAtivoImobilizado(this, args.Connection);
            }

            if (args.Event == PersistTriggerEvent.Save)
            {
                // Updates the product record for this fixed asset from the entity's current
                // values.
                DBPatrimonial.Bem.AtualizaCadastroProdutoAtivoImobilizado(this, args.Connection);
            }
        }

        /// <summary>
        /// Runs after the asset row is deleted and removes the related product on the same
        /// connection. The Event check repeats the filter already set in the attribute.
        /// </summary>
        [PersistTrigger(PersistTriggerMoment.After, PersistTriggerEvent.Delete)]
        public void ExecutarDepoisDeExcluir(PersistTriggerArgs args)
        {
            if (args.Event == PersistTriggerEvent.Delete)
            {
                DBPatrimonial.Bem.RemoverProdutoAtivoImobilizado(this, args.Connection);
            }
        }
        

        #endregion
    }
}
