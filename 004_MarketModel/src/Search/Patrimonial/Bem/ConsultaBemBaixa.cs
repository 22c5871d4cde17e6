/*
 * Builds the report query that lists baixa records of fixed-asset items. Each row joins the baixa
 * to its asset control, its asset and its invoice, and adds the ICMS credit written off and the
 * client name. The filter fields hold SQL expressions over the aliases a, b, c and n that GetSQL
 * declares, and GetSQL appends the text returned by GetFiltroCompleto after "where" as it is.
 * CarregarDicionario registers the entity types and the extra columns of the result.
 */
using System;
using System.Collections.Generic;
using Market.Model.Entity.Contabilidade.Cadastro;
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
    /// Classe Search ConsultaBemBaixa
    /// </summary>
    public class ConsultaBemBaixa: BaseConsulta
    {
        #region atributos da consulta

        /// <summary>
        /// Filtro Periodo
        /// </summary>
        public BaseConsultaFiltroPeriodo Periodo = new BaseConsultaFiltroPeriodo()
        {
            Titulo = "Data baixa",
            Padrao = true,
            Fields = new List<IBaseConsultaFields>()
            {
                new BaseConsultaFields()
                {
                    // Alias a is patrimonial.tb_bem_baixa, so the period applies to the baixa
                    // date. The default bounds are computed from DateTime.Now when the instance is
                    // constructed, so an instance that stays alive keeps the dates of the day it
                    // was built.
                    Field = "a.dt_baixa",
                },
            },
            DtInicial = DateTimeHelper.InicioMes(DateTime.Now),  
            DtFinal = DateTimeHelper.FinalMes(DateTime.Now)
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
                    // Filters on the control key of tb_bem_baixa. Because of the join condition
                    // c.cd_bem_controle = a.cd_bem_controle, this has the same effect as filtering
                    // tb_bem_controle.
                    Field = "a.cd_bem_controle",
                    Type = TypeField.tfInt
                },
            },
            Lookup = new LookupBemControle()
        };

        /// <summary>
        /// Filtro Pesquisa
        /// </summary>
        public BaseConsultaFiltroPesquisa Pesquisa = new BaseConsultaFiltroPesquisa()
        {
            Titulo = "Pesquisa",
            Padrao = true,
            CharacterCasing = FieldCharCase.Upper,
            Fields = new List<IBaseConsultaFields>()
            {
                new BaseConsultaFields()
                {
                    // One search entry covers two columns of different types: the integer asset
                    // code on tb_bem_controle (c) and the asset name on tb_bem (b).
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
                    // Reads the patrimonial account stored on tb_bem (b), not the one on the
                    // control row.
                    Field = "b.cd_plano_conta_patrimonial",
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
                    // Also read from tb_bem, so all controls of one asset pass or fail this filter
                    // together.
                    Field = "b.cd_centro_custo",
                    Type = TypeField.tfInt
                },
            },
            Lookup = new LookupCentroCusto()
        };

        #endregion
        /// <summary>
        /// Descrição do conteudo da consulta
        /// </summary>
        /// <returns>Retorna a descrição do conteudo da consulta</returns>
        public override string GetDescricaoConteudo()
        {
            return "Baixas do bem do ativo imobilizado";
        }
        /// <summary>
        /// Define o SQL da consulta
        /// </summary>
        /// <returns>Retorna um SQL</returns>
        public override string GetSQL()
        {
            // The CASE has no ELSE, so a tp_baixa other than 0, 1 or 2 gives a null ds_tp_baixa.
            // vl_credito_baixa sums every ICMS credit row of the control across all months, and it
            // is null when there are none. All three joins are inner joins, so a baixa whose
            // cd_nota_fiscal matches no tb_nota_fiscal row does not appear.
            string sql =
@" SELECT 
 a.cd_bem_controle,  
 	c.cd_bem, 
 	b.nm_bem,
case 
    when a.tp_baixa = 0 then 'Outras saídas de imobilizado'
    when a.tp_baixa = 1 then 'Alienação ou transferência'
    when a.tp_baixa = 2 then 'Perecimento, extravio ou deterioração'
 end as ds_tp_baixa,
 a.dt_baixa,
 c.vl_aquisicao,	
	(
  SELECT 
    sum( i.vl_credito_icms_baixa )
	FROM 
    patrimonial.tb_bem_credito_icms i
		where i.cd_bem_controle = a.cd_bem_controle
  ) as vl_credito_baixa,
  n.nr_nota_fiscal,
  n.nr_serie,
  n.dt_emissao,
  n.nr_chave_acesso_nfe,
  n.cd_base_cliente,
(
  select cadastro.fn_get_nm_base(n.cd_base_cliente)
) as nm_cliente
FROM 
  patrimonial.tb_bem_baixa a
	 inner join patrimonial.tb_bem_controle c on (c.cd_bem_controle = a.cd_bem_controle)
  inner join patrimonial.tb_bem b on (b.cd_bem = c.cd_bem)
  inner join movimento.tb_nota_fiscal n on (n.cd_nota_fiscal = a.cd_nota_fiscal)
 ";

            string filtro = GetFiltroCompleto();

            // An empty string means no filter condition applies; appending " where " with nothing
            // after it would give invalid SQL.
            if (!filtro.Equals(string.Empty))
            {
                sql += " where " + filtro;
            }

            // The order by must come after any where clause. Sorting by name, then control, then
            // date keeps all baixas of one control together.
            sql = sql + " order by b.nm_bem, a.cd_bem_controle, a.dt_baixa";  

            return sql;
        }
        /// <summary>
        /// Carrega todas as Entidades envolvidas na Consulta
        /// </summary>
        public override void CarregarDicionario()
        {
            // The full name is needed: inside namespace Market.Model.Search.Patrimonial.Bem, the
            // simple name Bem resolves to the namespace, not to the entity class.
            Dicionario.Add(typeof(Market.Model.Entity.Patrimonial.Bem.Bem));
            Dicionario.Add(typeof(BemControle));

            // These entries describe result columns that come from the CASE, from the subselects
            // or from tb_nota_fiscal, not from the two registered types.
            Dicionario.Add(new ColumnInfo("ds_tp_baixa", "Tipo da baixa", "", DataType.Varchar, "Tipo"));
            Dicionario.Add(new ColumnInfo("dt_baixa", "Dt.Baixa", "", DataType.Date));
            Dicionario.Add(new ColumnInfo("vl_credito_baixa", "Vl.Créd.Baixa", "", DataType.Decimal, "Vl.C.Baixa"));
            Dicionario.Add(new ColumnInfo("nr_nota_fiscal", "Nota fiscal", "", DataType.Integer ,"NF"));
            Dicionario.Add(new ColumnInfo("nr_serie", "Série", "", DataType.Varchar));
            Dicionario.Add(new ColumnInfo("dt_emissao", "Dt.Emissão", "", DataType.Date));
            Dicionario.Add(new ColumnInfo("nr_chave_acesso_nfe", "Chave acesso", "", DataType.Varchar));
            Dicionario.Add(new ColumnInfo("cd_base_cliente", "Cliente", "", DataType.Integer));
            Dicionario.Add(new ColumnInfo("nm_cliente", "Nm.Cliente", "", DataType.Varchar));
        }

    }
}
