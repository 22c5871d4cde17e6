/*
 * Builds the ICMS credit report over patrimonial.tb_bem_credito_icms (alias d) in one of three
 * layouts chosen by TipoConsulta.Item. The layouts give one row per installment, totals per asset
 * and month, or totals per month. Every layout keeps the joins to tb_bem_controle (c) and tb_bem
 * (b), so the filter expressions, which are written against d, c and b, work in all three. GetSQL
 * switches both date filters off while a control filter is set, appends the filter text as a where
 * clause, and restores the flags before it returns.
 */
using System;
using System.Collections.Generic;
using Market.Model.Entity.Patrimonial;
using Market.Model.Entity.Patrimonial.Bem;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Functions;
using Market.Model.Lookup.Patrimonial;
using Market.Model.Lookup.Patrimonial.Bem;
using Market.Model.Lookup.Contabilidade.Cadastro;

namespace Market.Model.Search.Patrimonial.Bem
{
    /// <summary>
    /// Classe Search ConsultaBemCreditoICMS
    /// </summary>
    public class ConsultaBemCreditoICMS : BaseConsultaTipo<TipoConsultaCreditoICMS>
    {
        #region atributos da consulta

        /// <summary>
        /// Filtro Periodo
        /// </summary>
        public BaseConsultaFiltroPeriodo Periodo = new BaseConsultaFiltroPeriodo()
        {
            Titulo = "Período",
            Padrao = true,
            Fields = new List<IBaseConsultaFields>()
            {
                new BaseConsultaFields()
                {
                    // Rebuilds a first-of-month date from the stored year and month. For example,
                    // month 7 of year Y becomes the text 'Y-7-01' and then a date, so the period
                    // compares whole months. GetSQL repeats this expression in every order by and
                    // selects it as dt_base.
                    Field = "CAST( (d.nr_ano ||'-' || d.nr_mes || '-01')  as date )",
                },
            },
            DtInicial = DateTimeHelper.InicioAno(DateTime.Now),  
            DtFinal = DateTimeHelper.FinalAno(DateTime.Now)
        };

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
                    Field = "c.cd_bem",
                    Type = TypeField.tfInt
                },
                new BaseConsultaFields()
                {
                    Field = "b.nm_bem",
                    Type = TypeField.tfString
                },
            },
        };

        /// <summary>
        /// Filtro BemControle
        /// </summary>
        public BaseConsultaFiltroLookup BemControle = new BaseConsultaFiltroLookup()
        {
            Titulo = "Controle bem",
            Padrao = true,
            Fields = new List<IBaseConsultaFields>()
            {
                new BaseConsultaFields()
                {
                    // Apart from filtering, the result of this filter's IsFiltroOK decides in
                    // GetSQL whether the two period filters are applied.
                    Field = "c.cd_bem_controle",
                    Type = TypeField.tfInt
                },
            },
            Lookup = new LookupBemControle()
        };

        /// <summary>
        /// Filtro PeriodoAquisicao
        /// </summary>
        public BaseConsultaFiltroPeriodo PeriodoAquisicao = new BaseConsultaFiltroPeriodo()
        {
            Titulo = "Data aquisição",
            Padrao = false,
            Fields = new List<IBaseConsultaFields>()
            {
                new BaseConsultaFields() 
                {
                    // Filters on the control's acquisition date, separately from the credit month.
                    // GetSQL also suspends it while BemControle is set.
                    Field = "c.dt_aquisicao",
                },
            },
            DtInicial = DateTimeHelper.InicioAno(DateTime.Now),  
            DtFinal = DateTimeHelper.FinalAno(DateTime.Now)
        };

        /// <summary>
        /// Filtro ContaPatrimonial
        /// </summary>
        public BaseConsultaFiltroLookup ContaPatrimonial = new BaseConsultaFiltroLookup()
        {
            Titulo = "Conta patrimonial",
            TituloCompleto = "Plano de conta patrimonial",
            Padrao = false,
            Fields = new List<IBaseConsultaFields>()
            {
                new BaseConsultaFields()
                {
                    // Reads the patrimonial account from tb_bem_controle (c), so the match is per
                    // control rather than per asset.
                    Field = "c.cd_plano_conta_patrimonial",
                    Type = TypeField.tfInt
                },
            },
            Lookup = new LookupPlanoContaPatrimonial()
        };

        /// <summary>
        /// Filtro CentroCusto
        /// </summary>
        public BaseConsultaFiltroLookup CentroCusto = new BaseConsultaFiltroLookup()
        {
            Titulo = "Centro custo",
            Padrao = false,
            Fields = new List<IBaseConsultaFields>()
            {
                new BaseConsultaFields()
                {
                    Field = "c.cd_centro_custo",
                    Type = TypeField.tfInt
                },
            },
            Lookup = new LookupCentroCusto()
        };

        /// <summary>
        /// Filtro BemAgregado
        /// </summary>
        public BaseConsultaFiltroLookup BemAgregado = new BaseConsultaFiltroLookup()
        {
            Titulo = "Agregado a",
            Padrao = false,
            Fields = new List<IBaseConsultaFields>()
            {
                new BaseConsultaFields()
                {
                    // c.cd_bem_agregado is compared with an asset code chosen through LookupBem.
                    Field = "c.cd_bem_agregado",
                    Type = TypeField.tfInt
                },
            },
            Lookup = new LookupBem()
        };

        #endregion
        /// <summary>
        /// Descrição do conteudo da consulta
        /// </summary>
        /// <returns>Retorna a descrição do conteudo da consulta</returns>
        public override string GetDescricaoConteudo()
        {
            return "Créditos de ICMS do bem do ativo imobilizado";
        }
        /// <summary>
        /// Define o SQL da consulta
        /// </summary>
        /// <returns>Retorna um SQL</returns>
        public override string GetSQL()
        {          
            // Both values start empty. If TipoConsulta.Item matches none of the cases, GetSQL
            // returns an empty string.
            var sql = string.Empty;
            var filtro = string.Empty;
            
            //Caso tenha filtrado o cd_bem_controle (controle do bem) então desativar o filtro
            // de ano/mês pois não importa.
            var BemControleOK = Periodo.Ativo;
            // Both original Ativo values are saved so the finally block can put them back.
            // BemControleOK holds Periodo's flag.
            var PeriodoAquisicaoOK = PeriodoAquisicao.Ativo;
            // The try/finally makes the change temporary. Even if building the SQL throws, the
            // caller's filter settings are restored, so the next call starts from what was chosen.
            try
            {
                // A filter stays active only if it was active and no control is selected. For
                // example, Periodo active with BemControle set gives false; with BemControle empty
                // it gives true. This must run before any GetFiltroCompleto call inside the
                // switch.
                Periodo.Ativo = Periodo.Ativo && (!BemControle.IsFiltroOK());
                PeriodoAquisicao.Ativo = PeriodoAquisicao.Ativo && (!BemControle.IsFiltroOK());

                switch (TipoConsulta.Item)
                {
                    // Analitica returns each stored installment row without aggregation and looks
                    // up the recording user's name for each row.
                    case TipoConsultaCreditoICMS.Analitica:   
                        sql =
@" SELECT 
d.cd_bem_controle, 
	c.cd_bem,
 	b.nm_bem,
 d.nr_mes, 
 d.nr_ano,
 CAST( (  d.nr_mes || '/' ||  d.nr_ano  )  as varchar(8) )  as ds_mes_ano, 
 c.cd_entrada,
d.pr_fator,  
 d.nr_parcela, 
 
 d.vl_credito_icms, 
 d.vl_credito_icms_baixa, 
 d.vl_creditado, 
 d.vl_nao_creditavel_acumulado, 
 d.vl_credito_icms_apropriar, 
 d.vl_nao_creditavel, 
 d.vl_credito_icms_restante, 
 d.dh_inc, 
 d.cd_usuario_gravacao,
(sistema.fn_get_nm_usuario(d.cd_usuario_gravacao)) as nm_usuario_gravacao
FROM 
  patrimonial.tb_bem_credito_icms d	
   inner join patrimonial.tb_bem_controle c on (c.cd_bem_controle = d.cd_bem_controle)
  inner join patrimonial.tb_bem b on (b.cd_bem = c.cd_bem)";

                        filtro = GetFiltroCompleto();
                        if (!filtro.Equals(string.Empty))
                        {
                            sql += " where " + filtro;
                        }

                        // Sorts by the rebuilt month date, then asset name, control and
                        // installment number, so a control's installments stay in order within
                        // each month.
                        sql = sql + " order by CAST( (    d.nr_ano  || '-' ||   d.nr_mes || '-01'   )  as date  ), b.nm_bem, d.cd_bem_controle, d.nr_parcela ";  

                        break;
                    // Sintetica sums the credit columns per asset and month, so all controls of
                    // the same asset fall into one row.
                    case TipoConsultaCreditoICMS.Sintetica:
         
                        sql =
@" SELECT 
 	c.cd_bem,
 	b.nm_bem,
 CAST ((d.nr_ano || '-' || d.nr_mes || '-01') as date) as dt_base,
 CAST( (  d.nr_mes || '/' ||  d.nr_ano  )  as varchar(8) )  as ds_mes_ano, 
 sum(d.vl_credito_icms) as vl_credito_icms, 
 sum(d.vl_credito_icms_baixa) as vl_credito_icms_baixa, 
 sum(d.vl_creditado) as vl_creditado, 
 sum(d.vl_nao_creditavel_acumulado) as vl_nao_creditavel_acumulado, 
 sum(d.vl_credito_icms_apropriar) as vl_credito_icms_apropriar , 
 sum(d.vl_nao_creditavel) as vl_nao_creditavel , 
 sum(d.vl_credito_icms_restante) as vl_credito_icms_restante
FROM 
	patrimonial.tb_bem_credito_icms d	
  inner join patrimonial.tb_bem_controle c on (c.cd_bem_controle = d.cd_bem_controle)
  inner join patrimonial.tb_bem b on (b.cd_bem = c.cd_bem)";

                        filtro = GetFiltroCompleto();
                        if (!filtro.Equals(string.Empty))
                        {
                            sql += " where " + filtro;
                        }

                        // "group by 1,2,3,4" is positional: cd_bem, nm_bem, dt_base and
                        // ds_mes_ano. Reordering the select list changes the grouping.
                        sql +=   @" group by 1,2,3,4 
                        order by CAST( (    d.nr_ano  || '-' ||   d.nr_mes || '-01'   )  as date  ), b.nm_bem ";  

                        break;

                    // Resumida totals all assets per month. The joins to c and b stay even though
                    // none of their columns is selected, so filters written against those aliases
                    // still resolve.
                    case TipoConsultaCreditoICMS.Resumida:
 
                        sql =
@" SELECT 
 CAST ((d.nr_ano || '-' || d.nr_mes || '-01') as date) as dt_base,
 CAST( (  d.nr_mes || '/' ||  d.nr_ano  )  as varchar(8) )  as ds_mes_ano, 
 sum(d.vl_credito_icms) as vl_credito_icms, 
 sum(d.vl_credito_icms_baixa) as vl_credito_icms_baixa, 
 sum(d.vl_creditado) as vl_creditado, 
 sum(d.vl_nao_creditavel_acumulado) as vl_nao_creditavel_acumulado, 
 sum(d.vl_credito_icms_apropriar) as vl_credito_icms_apropriar , 
 sum(d.vl_nao_creditavel) as vl_nao_creditavel , 
 sum(d.vl_credito_icms_restante) as vl_credito_icms_restante
FROM 
	patrimonial.tb_bem_credito_icms d	
   inner join patrimonial.tb_bem_controle c on (c.cd_bem_controle = d.cd_bem_controle)
  inner join patrimonial.tb_bem b on (b.cd_bem = c.cd_bem)";

                        filtro = GetFiltroCompleto();
                        if (!filtro.Equals(string.Empty))
                        {
                            sql += " where " + filtro;
                        }

                        // "group by 1,2" is positional (dt_base and ds_mes_ano) and gives one row
                        // per month.
                        sql = sql + " group by 1,2  order by CAST( (    d.nr_ano  || '-' ||   d.nr_mes || '-01'   )  as date  ) ";  


                        break;
                }
            }
            finally
            {
                // Runs on every path out of the try block and puts back the Ativo flags saved
                // before the change.
                Periodo.Ativo = BemControleOK;
                PeriodoAquisicao.Ativo = PeriodoAquisicaoOK;
            }

            return sql;
        }
        /// <summary>
        /// Carrega todas as Entidades envolvidas na Consulta
        /// </summary>
        public override void CarregarDicionario()
        {
            // Registers the entity types whose columns appear in the result. The ColumnInfo
            // entries below describe aliases that the SQL computes.
            Dicionario.Add(typeof(BemCreditoICMS));
            Dicionario.Add(typeof(BemControle));

            // ds_mes_ano is the month, a slash and the year, cast to varchar(8). For example,
            // month 12 with a four-digit year gives 7 characters.
            Dicionario.Add(new ColumnInfo("ds_mes_ano", "Mês/Ano", "", DataType.Varchar));
            // dt_base exists only in the Sintetica and Resumida layouts; Analitica does not select
            // it.
            Dicionario.Add(new ColumnInfo("dt_base", "Dt.Base", "", DataType.Date));

        }

    }
}
