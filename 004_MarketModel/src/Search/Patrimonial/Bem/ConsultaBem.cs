/*
 * Builds the SQL and the column dictionary for listing fixed assets from patrimonial.tb_bem, one
 * row per asset, with the asset account and cost center names joined in. Four filter fields feed
 * GetFiltroCompleto, whose result becomes the WHERE clause, and rows come back ordered by asset
 * name. Enum columns are rendered through ObjConsulta.GetSQLCaseEnum. Department, aggregated-asset
 * and user names come from database functions called for each row.
 */
using System ;
using System.Collections.Generic ;
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Persistence.Database.Engine;
using Market.Model.Lookup.Patrimonial;


namespace Market.Model.Search.Patrimonial.Bem
{
	public class ConsultaBem : BaseConsulta
	{

		/// <summary>
		/// Input is upper-cased. It matches cd_bem as an integer or nm_bem as text, and both fields
		/// are written without a table alias.
		/// </summary>
		public BaseConsultaFiltroPesquisa Pesquisa = new BaseConsultaFiltroPesquisa()
		{
			Titulo        = "Pesquisa",
			Descricao     = "Pesquisa por código do bem ou pelo nome",
			Padrao        = true,
			CharacterCasing = FieldCharCase.Upper,
			Fields        = new List<IBaseConsultaFields> { new BaseConsultaFields() { Field = "cd_bem", Type = TypeField.tfInt },
															new BaseConsultaFields() { Field = "nm_bem", Type = TypeField.tfString } }
		} ;

		/// <summary>
		/// Shown by default, unlike the cost center and aggregated-asset filters.
		/// </summary>
		public BaseConsultaFiltroLookup ContaPatrimonial = new BaseConsultaFiltroLookup()
		{
			Titulo        = "Conta patrimonial",
			TituloCompleto = "Plano de conta patrimonial",
			Padrao        = true,
			Fields        = new List<IBaseConsultaFields> { new BaseConsultaFields() { Field = "b.cd_plano_conta_patrimonial", Type = TypeField.tfInt } },
			Lookup        = new LookupPlanoContaPatrimonial()
		} ;

		public BaseConsultaFiltroLookup CentroCusto = new BaseConsultaFiltroLookup()
		{
			Titulo        = "Centro custo",
			Padrao        = false,
			Fields        = new List<IBaseConsultaFields> { new BaseConsultaFields() { Field = "b.cd_centro_custo", Type = TypeField.tfInt } },
			Lookup        = new Lookup.Contabilidade.Cadastro.LookupCentroCusto()
		} ;

		/// <summary>
		/// Compares b.cd_bem_agregado as an integer against the value chosen through
		/// LookupBemControle.
		/// </summary>
		public BaseConsultaFiltroLookup BemAgregado = new BaseConsultaFiltroLookup()
		{
			Titulo        = "Agregado a",
			Descricao     = "Escolha um bem para consultar todos os outros que foram agregados a ele.",
			Padrao        = false,
			Fields        = new List<IBaseConsultaFields> { new BaseConsultaFields() { Field = "b.cd_bem_agregado", Type = TypeField.tfInt } },
			Lookup        = new Lookup.Patrimonial.Bem.LookupBemControle()
		} ;


		public override System.String GetDescricaoConteudo()
		{
			return "Bens do ativo imobilizado" ;
		}

		public override System.String GetSQL()
		{
			// Both joins are inner joins, so an asset without a matching asset account or cost
			// center row is left out of the result. Each GetSQLCaseEnum call yields one column
			// expression over alias b; the literal text around each call supplies the separating
			// commas, which must stay when columns are added or moved.
			var sql = "SELECT 						" +
			"b.cd_bem,							" +
			"b.nm_bem,							" +
			"b.cd_plano_conta_patrimonial,		" +
			"p.ds_plano_conta_patrimonial,		" +
			"b.cd_centro_custo,					" +
			"c.nm_centro_custo,					" +
			"b.cd_ncm_figura_mva,				" +
			"(select produto.fn_get_nr_depto( b.cd_depto ) )as nr_depto ," +
			"(select produto.fn_get_nm_depto( b.cd_depto ) )as nm_depto ," +
			ObjConsulta.GetSQLCaseEnum( typeof( Entity.Patrimonial.Bem.TipoBem ), "tp_bem", "b", true ) + ", " +
			ObjConsulta.GetSQLCaseEnum( typeof( Entity.Patrimonial.Bem.ClassificacaoBem ), "tp_classificacao", "b", true ) + "," +
			"b.cd_bem_agregado,					" +
			"( " +
			"  select patrimonial.fn_get_nm_bem(b.cd_bem_agregado) " +
			"  ) as nm_bem_agregado," +
			"b.ds_funcao,						" +
			"b.is_deprecia,						" +
			"b.is_deprecicao_total_ini_mes,		" +
			"b.pr_taxa_depreciacao_fiscal,		" +
			"b.is_deprecia_soc,					" +
			"b.is_deprecicao_total_ini_mes_soc,	" +
			"b.pr_taxa_depreciacao_soc,		    " +
			ObjConsulta.GetSQLCaseEnum( typeof( Entity.Patrimonial.Bem.CalculoBaseCredidoPISCOFINSBem ), "tp_calculo_base_credito", "b", true ) + "," +
			"( select x.ds_base_credito_pis_cofins from produto.tb_base_credito_pis_cofins x where x.nr_base_credito_pis_cofins = b.nr_base_credito_pis_cofins ) as ds_base_credito_pis_cofins, " +
			ObjConsulta.GetSQLCaseEnum( typeof( Entity.Patrimonial.Bem.EspecieBem ), "tp_especie", "b", true ) + ", " +
			ObjConsulta.GetSQLCaseEnum( typeof( Entity.Patrimonial.Bem.UtilizacaoBem ), "tp_utilizacao", "b", true ) + "," +
			"b.nr_meses_periodo_calculo,			" +
			"b.nr_cst_pis_cofins,				" +
			ObjConsulta.GetSQLCaseEnum( typeof( Entity.Patrimonial.Bem.VinculoCreditoPISCOFINS ), "tp_vinculo_credito", "b", true ) + "," +
			"b.ds_complementar,					" +
			"b.dh_inc,							" +
			"b.cd_usuario_gravacao,				" +
			"(sistema.fn_get_nm_usuario(b.cd_usuario_gravacao)) as nm_usuario_gravacao," +
			"b.dh_alt,							" +
			"b.cd_usuario_alteracao,				" +
			"(sistema.fn_get_nm_usuario(b.cd_usuario_alteracao)) as 				" +
			     "nm_usuario_alteracao 	" +
			" FROM patrimonial.tb_bem b" +
			" inner join patrimonial.tb_plano_conta_patrimonial p on ( p.cd_plano_conta_patrimonial = b.cd_plano_conta_patrimonial)" +
			" inner join contabilidade.tb_centro_custo c on (c.cd_centro_custo = b.cd_centro_custo) ";



			// An empty filter string means no WHERE clause is added, so every joined asset is
			// listed.
			var sqlWhere = GetFiltroCompleto() ;

			if ( ! sqlWhere.Equals( System.String.Empty ) )
				sql += " where " + sqlWhere ;

			// The sort uses the unqualified nm_bem, which the select list returns from tb_bem.
			sql += " order by nm_bem" ;

			return sql ;
		}


		public override void CarregarDicionario()
		{
			// Departamento is registered alongside Bem; the query's nr_depto and nm_depto columns
			// are derived from b.cd_depto.
			Dicionario.Add( typeof( Model.Entity.Patrimonial.Bem.Bem) ) ;
			Dicionario.Add( typeof( Model.Entity.Estoque.EM.Departamento ) ) ;
		}

	} // class ConsultaBem
} // Market.Model.Search.Patrimonial.Bem
