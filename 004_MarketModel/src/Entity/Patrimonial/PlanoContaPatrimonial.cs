/*
 * Describes one entry of the asset chart of accounts as a persisted entity. The class maps to
 * table tb_plano_conta_patrimonial in schema patrimonial, and the Field attribute on each property
 * maps it to one column. Beside its key, description and fiscal depreciation rate, the entry links
 * to six accounting accounts and four standard histories. Each link is held as a lookup object and
 * stored through a code column. Every setter passes the new value and the property name to the
 * inherited SetPropertyValue rather than assigning the field, so all writes share one path.
 */
using System;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Lookup.Contabilidade.Cadastro;
using Market.Model.Search.Patrimonial;

namespace Market.Model.Entity.Patrimonial
{
    #region Plano Conta Patrimonial

    [Table("patrimonial", "tb_plano_conta_patrimonial", "Plano de contas patrimoniais", false)]
    public class PlanoContaPatrimonial : BaseDadoUsuarioDataHora
    {
        /// <summary>
        /// Primary key flagged AutoIncrement; it is null on a freshly built instance, and its
        /// FieldView sends searches to ConsultaPlanoContaPatrimonial.
        /// </summary>
        private int? codigo;
        [Field("cd_plano_conta_patrimonial", "Código do plano de conta patrimonial", typeof(DmCodigo), IsPK = true, AutoIncrement = true)]
        [FieldView(DisplayText = "Conta patrimonial", TypeConsulta = typeof(ConsultaPlanoContaPatrimonial))]
        public int? Codigo
        {
            get { return codigo; }
            // The string argument must equal the property name exactly; it is a plain literal, so
            // renaming the property does not update it, and the same holds for every setter below.
            set { SetPropertyValue<int?>(ref codigo, value, "Codigo"); }
        }

        /// <summary>
        /// Starts as String.Empty rather than null, in line with the NotNull flag on its column, so
        /// a new entry holds an empty description until a caller assigns one.
        /// </summary>
        private string descricao = String.Empty;
        [Field("ds_plano_conta_patrimonial", "Descrição do plano de conta patrimonial", typeof(DmVarchar200), NotNull = true)]
        [FieldView(DisplayText = "Descrição do plano de conta patrimonial")]
        public string Descricao
        {
            get { return descricao; }
            set { SetPropertyValue<string>(ref descricao, value, "Descricao"); }
        }

    
        /// <summary>
        /// Nullable percentage: null means no rate is set, which is not the same as 0. The format
        /// ###,##0.00 always shows two decimals, so 1234.5 displays as 1,234.50, with separators
        /// taken from the active culture.
        /// </summary>
        private decimal? taxaDepreciacaoFiscal;
        [Field("pr_taxa_depreciacao_fiscal", "Taxa de depreciação fiscal", typeof(DmPercentual))]
        [FieldView(DisplayText = "Taxa deprec.fiscal", DisplayFormat="###,##0.00")]
        public decimal? TaxaDepreciacaoFiscal
        {
            get { return taxaDepreciacaoFiscal; }
            set { SetPropertyValue<decimal?>(ref taxaDepreciacaoFiscal, value, "TaxaDepreciacaoFiscal"); }
        }
        
        
        /// <summary>
        /// Account for the asset itself. Like every account link below, it is a
        /// LookupPlanoContaContabil stored through its code column. It carries no NotNull flag, so
        /// it may stay null.
        /// </summary>
        private LookupPlanoContaContabil planoContaContabilBem;
        [Field("cd_plano_conta_contabil_bem", "Código do plano de conta contábil do bem", typeof(DmCodigo))]
        [FieldView(DisplayText="Conta contábil bem")]
        public LookupPlanoContaContabil PlanoContaContabilBem
        {
            get { return planoContaContabilBem; }
            set { SetPropertyValue<LookupPlanoContaContabil>(ref planoContaContabilBem, value, "PlanoContaContabilBem"); }
        }

        /// <summary>
        /// Account for the asset's accumulated depreciation; the column shortens the name to
        /// depr_acumulada while the property spells it out.
        /// </summary>
        private LookupPlanoContaContabil planoContaContabilDepreciacaoAcumuladaBem;
        [Field("cd_plano_conta_contabil_depr_acumulada_bem", "Código do plano de conta contábil da depreciação acumulada do bem", typeof(DmCodigo))]
        [FieldView(DisplayText="Conta deprec.acumulada bem")]
        public LookupPlanoContaContabil PlanoContaContabilDepreciacaoAcumuladaBem
        {
            get { return planoContaContabilDepreciacaoAcumuladaBem; }
            set { SetPropertyValue<LookupPlanoContaContabil>(ref planoContaContabilDepreciacaoAcumuladaBem, value, "PlanoContaContabilDepreciacaoAcumuladaBem"); }
        }

        /// <summary>
        /// Account for the depreciation of the period, kept separate from the
        /// accumulated-depreciation account above.
        /// </summary>
        private LookupPlanoContaContabil planoContaContabilDepreciacaoPeriodo;
        [Field("cd_plano_conta_contabil_depr_periodo", "Código do plano de conta contábil da depreciação do período", typeof(DmCodigo))]
        [FieldView(DisplayText = "Conta deprec.período")]
        public LookupPlanoContaContabil PlanoContaContabilDepreciacaoPeriodo
        {
            get { return planoContaContabilDepreciacaoPeriodo; }
            set { SetPropertyValue<LookupPlanoContaContabil>(ref planoContaContabilDepreciacaoPeriodo, value, "PlanoContaContabilDepreciacaoPeriodo"); }
        }

        /// <summary>
        /// Default history; this and the three other history links are LookupPlanoHistorico values,
        /// each optional.
        /// </summary>
        private LookupPlanoHistorico planoHistoricoPadrao;
        [Field("cd_plano_historico_padrao", "Código do plano de histórico padrão", typeof(DmCodigo))]
        [FieldView(DisplayText = "Histórico padrão")]
        public LookupPlanoHistorico PlanoHistoricoPadrao
        {
            get { return planoHistoricoPadrao; }
            set { SetPropertyValue<LookupPlanoHistorico>(ref planoHistoricoPadrao, value, "PlanoHistoricoPadrao"); }
        }

        /// <summary>
        /// Cash account link, optional like the other accounts.
        /// </summary>
        private LookupPlanoContaContabil planoContaContabilCaixa;
        [Field("cd_plano_conta_contabil_caixa", "Código do plano de conta contábil do caixa", typeof(DmCodigo))]
        [FieldView(DisplayText = "Conta caixa")]
        public LookupPlanoContaContabil PlanoContaContabilCaixa
        {
            get { return planoContaContabilCaixa; }
            set { SetPropertyValue<LookupPlanoContaContabil>(ref planoContaContabilCaixa, value, "PlanoContaContabilCaixa"); }
        }

        /// <summary>
        /// Revenue account, paired with PlanoHistoricoReceita below.
        /// </summary>
        private LookupPlanoContaContabil planoContaContabilReceita;
        [Field("cd_plano_conta_contabil_receita", "Código do plano de conta contábil da receita", typeof(DmCodigo))]
        [FieldView(DisplayText = "Conta receita")]
        public LookupPlanoContaContabil PlanoContaContabilReceita
        {
            get { return planoContaContabilReceita; }
            set { SetPropertyValue<LookupPlanoContaContabil>(ref planoContaContabilReceita, value, "PlanoContaContabilReceita"); }
        }

        /// <summary>
        /// Revenue history; together with PlanoContaContabilReceita it forms the revenue pair of
        /// account and history.
        /// </summary>
        private LookupPlanoHistorico planoHistoricoReceita;
        [Field("cd_plano_historico_receita", "Código do plano de histórico da receita", typeof(DmCodigo))]
        [FieldView(DisplayText = "Histórico receita")]
        public LookupPlanoHistorico PlanoHistoricoReceita
        {
            get { return planoHistoricoReceita; }
            set { SetPropertyValue<LookupPlanoHistorico>(ref planoHistoricoReceita, value, "PlanoHistoricoReceita"); }
        }

        /// <summary>
        /// History for accumulated depreciation, matching
        /// PlanoContaContabilDepreciacaoAcumuladaBem; the period-depreciation and cash accounts
        /// have no history field of their own.
        /// </summary>
        private LookupPlanoHistorico planoHistoricoDepreciacaoAcumulada;
        [Field("cd_plano_historico_depr_acumulada", "Código do plano de histórico da depreciação acumulada", typeof(DmCodigo))]
        [FieldView(DisplayText = "Histórico deprec.acumulada")]
        public LookupPlanoHistorico PlanoHistoricoDepreciacaoAcumulada
        {
            get { return planoHistoricoDepreciacaoAcumulada; }
            set { SetPropertyValue<LookupPlanoHistorico>(ref planoHistoricoDepreciacaoAcumulada, value, "PlanoHistoricoDepreciacaoAcumulada"); }
        }

        /// <summary>
        /// Account for the cost of disposal (custo alienação).
        /// </summary>
        private LookupPlanoContaContabil planoContaContabilCustoAlienacao;
        [Field("cd_plano_conta_contabil_custo_alienacao", "Código do plano de conta contábil do custo alienação", typeof(DmCodigo))]
        [FieldView(DisplayText = "Conta custo alienação")]
        public LookupPlanoContaContabil PlanoContaContabilCustoAlienacao
        {
            get { return planoContaContabilCustoAlienacao; }
            set { SetPropertyValue<LookupPlanoContaContabil>(ref planoContaContabilCustoAlienacao, value, "PlanoContaContabilCustoAlienacao"); }
        }

        /// <summary>
        /// History for the cost of disposal, completing the pair with
        /// PlanoContaContabilCustoAlienacao.
        /// </summary>
        private LookupPlanoHistorico planoHistoricoCustoAlienacao;
        [Field("cd_plano_historico_custo_alienacao", "Código do plano de histórico do custo alienação", typeof(DmCodigo))]
        [FieldView(DisplayText = "Histórico custo alienação")]
        public LookupPlanoHistorico PlanoHistoricoCustoAlienacao
        {
            get { return planoHistoricoCustoAlienacao; }
            set { SetPropertyValue<LookupPlanoHistorico>(ref planoHistoricoCustoAlienacao, value, "PlanoHistoricoCustoAlienacao"); }
        }
    }

    #endregion

}
