/*
 * Builds the listing of patrimonial account plans from the single table
 * patrimonial.tb_plano_conta_patrimonial. For each stored code column, the query adds a
 * description column filled by a database function call, and it gets the audit users' names the
 * same way. Filter fields name table columns without an alias, which works because the query reads
 * one unaliased table. They filter on codes and on pr_taxa_depreciacao_fiscal, not on the computed
 * descriptions. GetSQL adds an optional where clause and sorts by description.
 */
using System;
using System.Collections.Generic;
using Market.Model.Entity.Contabilidade.Cadastro;
using Market.Model.Entity.Patrimonial;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Lookup.Contabilidade.Cadastro;

namespace Market.Model.Search.Patrimonial
{
    /// <summary>
    /// Classe Search ConsultaPlanoContaPatrimonial
    /// </summary>
    public class ConsultaPlanoContaPatrimonial : BaseConsulta
    {
        #region atributos da consulta

        /// <summary>
        /// Filtro Pesquisa
        /// </summary>
        public BaseConsultaFiltroPesquisa Pesquisa = new BaseConsultaFiltroPesquisa()
        {
            Titulo = "Pesquisa",
            Padrao = true,
            Fields = new List<IBaseConsultaFields>()
            {
                new BaseConsultaFields()
                {
                    // One search entry covers both the integer code and the description text.
                    Field = "cd_plano_conta_patrimonial",
                    Type = TypeField.tfInt
                },
                new BaseConsultaFields()
                {
                    Field = "ds_plano_conta_patrimonial",
                    Type = TypeField.tfString
                },
            },
        };

        /// <summary>
        /// Filtro Limite
        /// </summary>
        public BaseConsultaFiltroValor Limite = new BaseConsultaFiltroValor()
        {
            Titulo = "Taxa depreciação",
            Padrao = true,
            Fields = new List<IBaseConsultaFields>()
            {
                new BaseConsultaFields()
                {
                    // Unlike the code fields, this field sets no Type. The comparison uses
                    // TypeOperator.toMaiorIgual rather than an equality match.
                    Field = "pr_taxa_depreciacao_fiscal"
                },
            },
            TipoOperador = TypeOperator.toMaiorIgual
        };

        /// <summary>
        /// Filtro ContaContabilBem
        /// </summary>
        public BaseConsultaFiltroLookup ContaContabilBem = new BaseConsultaFiltroLookup()
        {
            Titulo = "Conta bem",
            Padrao = true,
            Fields = new List<IBaseConsultaFields>()
            {
                new BaseConsultaFields()
                {
                    // Each accounting-account filter here uses LookupPlanoContaContabil, the same
                    // kind of code that GetSQL describes with
                    // contabilidade.fn_get_ds_plano_conta_contabil.
                    Field = "cd_plano_conta_contabil_bem",
                    Type = TypeField.tfInt
                },
            },
            Lookup = new LookupPlanoContaContabil()
        };

        /// <summary>
        /// Filtro PlanoContaContabilDepreciacaoAcumuladaBem
        /// </summary>
        public BaseConsultaFiltroLookup PlanoContaContabilDepreciacaoAcumuladaBem = new BaseConsultaFiltroLookup()
        {
            Titulo = "Con.depr.acumu.bem",
            TituloCompleto = "Conta depreciação acumulada bem",
            Padrao = false,
            Fields = new List<IBaseConsultaFields>()
            {
                new BaseConsultaFields()
                {
                    // Its description comes back in the result as
                    // ds_plano_conta_contabil_depr_acumulada_bem.
                    Field = "cd_plano_conta_contabil_depr_acumulada_bem",
                    Type = TypeField.tfInt
                },
            },
            Lookup = new LookupPlanoContaContabil()
        };

        /// <summary>
        /// Filtro PlanoContaContabilDepreciacaoPeriodo
        /// </summary>
        public BaseConsultaFiltroLookup PlanoContaContabilDepreciacaoPeriodo = new BaseConsultaFiltroLookup()
        {
            Titulo = "Con.depr.período",
            TituloCompleto = "Conta depreciação do período",
            Padrao = false,
            Fields = new List<IBaseConsultaFields>()
            {
                new BaseConsultaFields()
                {
                    // Its description comes back as ds_plano_conta_contabil_depr_periodo.
                    Field = "cd_plano_conta_contabil_depr_periodo",
                    Type = TypeField.tfInt
                },
            },
            Lookup = new LookupPlanoContaContabil()
        };

        /// <summary>
        /// Filtro PlanoHistoricoPadrao
        /// </summary>
        public BaseConsultaFiltroLookup PlanoHistoricoPadrao = new BaseConsultaFiltroLookup()
        {
            Titulo = "Histórico padrão",
            Padrao = false,
            Fields = new List<IBaseConsultaFields>()
            {
                new BaseConsultaFields()
                {
                    // Historico filters use LookupPlanoHistorico, the same kind of code that
                    // GetSQL describes with contabilidade.fn_get_ds_plano_historico.
                    Field = "cd_plano_historico_padrao",
                    Type = TypeField.tfInt
                },
            },
            Lookup = new LookupPlanoHistorico()
        };

        /// <summary>
        /// Filtro PlanoContaContabilCaixa
        /// </summary>
        public BaseConsultaFiltroLookup PlanoContaContabilCaixa = new BaseConsultaFiltroLookup()
        {
            Titulo = "Conta caixa",
            Padrao = false,
            Fields = new List<IBaseConsultaFields>()
            {
                new BaseConsultaFields()
                {
                    // Its description comes back as ds_plano_conta_contabil_caixa.
                    Field = "cd_plano_conta_contabil_caixa",
                    Type = TypeField.tfInt
                },
            },
            Lookup = new LookupPlanoContaContabil()
        };

        /// <summary>
        /// Filtro PlanoContaContabilReceita
        /// </summary>
        public BaseConsultaFiltroLookup PlanoContaContabilReceita = new BaseConsultaFiltroLookup()
        {
            Titulo = "Conta receita",
            Padrao = false,
            Fields = new List<IBaseConsultaFields>()
            {
                new BaseConsultaFields()
                {
                    // Its description comes back as ds_plano_conta_contabil_receita.
                    Field = "cd_plano_conta_contabil_receita",
                    Type = TypeField.tfInt
                },
            },
            Lookup = new LookupPlanoContaContabil()
        };

        /// <summary>
        /// Filtro PlanoHistoricoReceita
        /// </summary>
        public BaseConsultaFiltroLookup PlanoHistoricoReceita = new BaseConsultaFiltroLookup()
        {
            Titulo = "Histórico receita",
            Padrao = false,
            Fields = new List<IBaseConsultaFields>()
            {
                new BaseConsultaFields()
                {
                    // Its description comes back as ds_plano_historico_receita.
                    Field = "cd_plano_historico_receita",
                    Type = TypeField.tfInt
                },
            },
            Lookup = new LookupPlanoHistorico()
        };

        /// <summary>
        /// Filtro PlanoHistoricoDepreciacaoAcumulada
        /// </summary>
        public BaseConsultaFiltroLookup PlanoHistoricoDepreciacaoAcumulada = new BaseConsultaFiltroLookup()
        {
            Titulo = "Hist.depr.acumulada",
            TituloCompleto = "Histórico depreciação acumulada",
            Padrao = false,
            Fields = new List<IBaseConsultaFields>()
            {
                new BaseConsultaFields()
                {
                    // Its description comes back as ds_plano_historico_depr_acumulada.
                    Field = "cd_plano_historico_depr_acumulada",
                    Type = TypeField.tfInt
                },
            },
            Lookup = new LookupPlanoHistorico()
        };

        /// <summary>
        /// Filtro PlanoContaContabilCustoAlienacao
        /// </summary>
        public BaseConsultaFiltroLookup PlanoContaContabilCustoAlienacao = new BaseConsultaFiltroLookup()
        {
            Titulo = "Conta custo alienação",
            Padrao = false,
            Fields = new List<IBaseConsultaFields>()
            {
                new BaseConsultaFields()
                {
                    // Its description comes back as ds_plano_conta_contabil_custo_alienacao.
                    Field = "cd_plano_conta_contabil_custo_alienacao",
                    Type = TypeField.tfInt
                },
            },
            Lookup = new LookupPlanoContaContabil()
        };

        /// <summary>
        /// Filtro PlanoHistoricoCustoAlienacao
        /// </summary>
        public BaseConsultaFiltroLookup PlanoHistoricoCustoAlienacao = new BaseConsultaFiltroLookup()
        {
            Titulo = "Hist.custo alienação",
            TituloCompleto = "Histórico custo alienação",
            Padrao = false,
            Fields = new List<IBaseConsultaFields>()
            {
                new BaseConsultaFields()
                {
                    // Its description comes back as ds_plano_historico_custo_alienacao.
                    Field = "cd_plano_historico_custo_alienacao",
                    Type = TypeField.tfInt
                },
            },
            Lookup = new LookupPlanoHistorico()
        };

        #endregion
        /// <summary>
        /// Descrição do conteudo da consulta
        /// </summary>
        /// <returns>Retorna a descrição do conteudo da consulta</returns>
        public override string GetDescricaoConteudo()
        {
            return "Planos de conta patrimonial";
        }
        /// <summary>
        /// Define o SQL da consulta
        /// </summary>
        /// <returns>Retorna um SQL</returns>
        public override string GetSQL()
        {
            // The query describes six account codes with fn_get_ds_plano_conta_contabil and four
            // historico codes with fn_get_ds_plano_historico, and it adds two fn_get_nm_usuario
            // calls. So every result row costs twelve function calls. Each description alias sits
            // right after its code column.
            string sql =
@"SELECT 
	cd_plano_conta_patrimonial, 
	ds_plano_conta_patrimonial, 
	pr_taxa_depreciacao_fiscal,
   cd_plano_conta_contabil_bem, 
   (
     select contabilidade.fn_get_ds_plano_conta_contabil (cd_plano_conta_contabil_bem) 
   ) as ds_plano_conta_contabil_bem, 
   cd_plano_conta_contabil_depr_acumulada_bem, 
   (
     select contabilidade.fn_get_ds_plano_conta_contabil (cd_plano_conta_contabil_depr_acumulada_bem) 
   ) as ds_plano_conta_contabil_depr_acumulada_bem, 
   cd_plano_conta_contabil_depr_periodo, 
   (
     select contabilidade.fn_get_ds_plano_conta_contabil (cd_plano_conta_contabil_depr_periodo) 
   ) as ds_plano_conta_contabil_depr_periodo, 
   cd_plano_historico_padrao, 
   (
     select contabilidade.fn_get_ds_plano_historico (cd_plano_historico_padrao) 
   ) as ds_plano_historico_padrao, 
   cd_plano_conta_contabil_caixa, 
   (
     select contabilidade.fn_get_ds_plano_conta_contabil (cd_plano_conta_contabil_caixa) 
   ) as ds_plano_conta_contabil_caixa, 
   cd_plano_conta_contabil_receita, 
   (
     select contabilidade.fn_get_ds_plano_conta_contabil (cd_plano_conta_contabil_receita) 
   ) as ds_plano_conta_contabil_receita, 
   cd_plano_historico_receita, 
   (
     select contabilidade.fn_get_ds_plano_historico (cd_plano_historico_receita) 
   ) as ds_plano_historico_receita, 
   cd_plano_historico_depr_acumulada, 
   (
     select contabilidade.fn_get_ds_plano_historico (cd_plano_historico_depr_acumulada) 
   ) as ds_plano_historico_depr_acumulada, 
   cd_plano_conta_contabil_custo_alienacao, 
   (
     select contabilidade.fn_get_ds_plano_conta_contabil (cd_plano_conta_contabil_custo_alienacao) 
   ) as ds_plano_conta_contabil_custo_alienacao, 
   cd_plano_historico_custo_alienacao, 
   (
     select contabilidade.fn_get_ds_plano_historico (cd_plano_historico_custo_alienacao) 
   ) as ds_plano_historico_custo_alienacao, 
	dh_inc, 
	cd_usuario_gravacao,
  (sistema.fn_get_nm_usuario(cd_usuario_gravacao)) as nm_usuario_gravacao, 
   dh_alt, 
   cd_usuario_alteracao,
  (sistema.fn_get_nm_usuario(cd_usuario_alteracao)) as nm_usuario_alteracao 
		FROM patrimonial.tb_plano_conta_patrimonial
  ";

            // A where clause cannot refer to select-list aliases, so conditions stay on the stored
            // columns and not on the ds_ or nm_ aliases.
            string filtro = GetFiltroCompleto();
            // Empty filter text leaves the query without a where clause.
            if (!filtro.Equals(string.Empty))
            {
                sql += " where " + filtro;
            }

            // Sorts by description only, so rows with equal descriptions come back in no defined
            // order.
            sql = sql + " order by ds_plano_conta_patrimonial";

            return sql;
        }
        /// <summary>
        /// Carrega todas as Entidades envolvidas na Consulta
        /// </summary>
        public override void CarregarDicionario()
        {
            // Only entity types are registered here; the computed description and user-name
            // columns get no ColumnInfo entries in this method.
            Dicionario.Add(typeof(PlanoContaPatrimonial));
            Dicionario.Add(typeof(PlanoHistorico));
            Dicionario.Add(typeof(PlanoContaContabil));
        }
    }
}
