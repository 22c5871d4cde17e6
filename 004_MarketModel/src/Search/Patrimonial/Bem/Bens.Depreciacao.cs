/*
 * Builds the SQL and the column dictionary for a depreciation report on fixed assets. Its rows
 * come from patrimonial.tb_bem_depreciacao joined to the asset control and asset tables. The
 * public filter fields feed GetFiltroCompleto, whose result becomes the WHERE clause. TipoConsulta
 * picks one of three shapes: one row per record, one per asset and month, or one per month.
 * Whenever an asset control is chosen, GetSQL switches off both date filters and puts them back
 * afterwards, so the filter objects keep their state between calls.
 */
namespace Market.Model.Search.Patrimonial.Bem
{
	public class ConsultaDepreciacao : BaseConsultaTipo<TipoConsultaDepreciacao>
	{
		/// <summary>
		/// Filters on the first day of each row's month, built from nr_ano and nr_mes as
		/// 'ano-mes-01'. The default range is computed from DateTime.Now once, when the instance is
		/// created, so a long-lived instance keeps the range of the day it was built.
		/// </summary>
		public BaseConsultaFiltroPeriodo Periodo = new BaseConsultaFiltroPeriodo()
		{
			Titulo = "Período",
			Padrao = true,
			Fields = new System.Collections.Generic.List<IBaseConsultaFields>()
				{ new BaseConsultaFields() { Field = "CAST( (d.nr_ano ||'-' || d.nr_mes || '-01')  as date )" } },
			DtInicial = Lib.Functions.DateTimeHelper.InicioAno( System.DateTime.Now ),
			DtFinal = Lib.Functions.DateTimeHelper.FinalAno( System.DateTime.Now )
		} ;

		/// <summary>
		/// This filter is mandatory and preset to Fiscal, so every query is restricted to one
		/// depreciation type on d.tp_depreciacao, compared as an integer.
		/// </summary>
		public BaseConsultaFiltroLista TipoDepreciacao = new BaseConsultaFiltroLista()
		{
			Titulo = "Tipo depreciação",
			Padrao = true,
			Obrigatorio = true,
			ValorPadrao = Entity.Patrimonial.Bem.BemDepreciacao.TipoDepreciacao.Fiscal,
			Fields = new System.Collections.Generic.List<IBaseConsultaFields>()
				{ new BaseConsultaFields() { Field = "d.tp_depreciacao", Type = TypeField.tfInt } },
			EnumType = typeof( Entity.Patrimonial.Bem.BemDepreciacao.TipoDepreciacao )
		} ;

		/// <summary>
		/// When this filter has a value, GetSQL lowers the Ativo flag of both date filters while
		/// the query is built.
		/// </summary>
		public BaseConsultaFiltroLookup BemControle = new BaseConsultaFiltroLookup()
		{
			Titulo = "Controle bem",
			Padrao = true,
			Fields = new System.Collections.Generic.List<IBaseConsultaFields>()
				{ new BaseConsultaFields() { Field = "c.cd_bem_controle", Type = TypeField.tfInt } },
			Lookup = new Lookup.Patrimonial.Bem.LookupBemControle()
		} ;

		public BaseConsultaFiltroPesquisa Pesquisa = new BaseConsultaFiltroPesquisa()
		{
			Titulo = "Pesquisa",
			Padrao = false,
			Fields = new System.Collections.Generic.List<IBaseConsultaFields>()
				{
					new BaseConsultaFields() { Field = "c.cd_bem", Type = TypeField.tfInt } ,
					new BaseConsultaFields() { Field = "b.nm_bem", Type = TypeField.tfString }
				}
		} ;

		/// <summary>
		/// Filters on the asset control's acquisition date, with the same construction-time default
		/// range as Periodo. It is also suspended when BemControle is set.
		/// </summary>
		public BaseConsultaFiltroPeriodo PeriodoAquisicao = new BaseConsultaFiltroPeriodo() // Data Aquisição
		{
			Titulo = "Data aquisição",
			Padrao = false,
			Fields = new System.Collections.Generic.List<IBaseConsultaFields>()
				{ new BaseConsultaFields() { Field = "c.dt_aquisicao" } },
			DtInicial = Lib.Functions.DateTimeHelper.InicioAno( System.DateTime.Now ),
			DtFinal = Lib.Functions.DateTimeHelper.FinalAno( System.DateTime.Now )
		} ;

		public BaseConsultaFiltroLookup ContaPatrimonial = new BaseConsultaFiltroLookup()
		{
			Titulo = "Conta patrimonial",
			TituloCompleto = "Plano de conta patrimonial",
			Padrao = false,
			Fields = new System.Collections.Generic.List<IBaseConsultaFields>()
				{ new BaseConsultaFields() { Field = "c.cd_plano_conta_patrimonial", Type = TypeField.tfInt } },
			Lookup = new Lookup.Patrimonial.LookupPlanoContaPatrimonial()
		} ;

		public BaseConsultaFiltroLookup CentroCusto = new BaseConsultaFiltroLookup()
		{
			Titulo = "Centro custo",
			Padrao = false,
			Fields = new System.Collections.Generic.List<IBaseConsultaFields>()
				{ new BaseConsultaFields() { Field = "c.cd_centro_custo", Type = TypeField.tfInt } },
			Lookup = new Lookup.Contabilidade.Cadastro.LookupCentroCusto()
		} ;

		public BaseConsultaFiltroLookup BemAgregado = new BaseConsultaFiltroLookup()
		{
			Titulo = "Agregado a",
			Padrao = false,
			Fields = new System.Collections.Generic.List<IBaseConsultaFields>()
				{ new BaseConsultaFields() { Field = "c.cd_bem_agregado", Type = TypeField.tfInt } },
			Lookup = new Lookup.Patrimonial.Bem.LookupBem()
		} ;

		/// <summary>
		/// Only the Fiscal value yields "fiscal"; any other value of the list is described as
		/// "societária".
		/// </summary>
		public override System.String GetDescricaoConteudo()
		{
			return "Depreciação " + ( (Entity.Patrimonial.Bem.BemDepreciacao.TipoDepreciacao)TipoDepreciacao.Item == Entity.Patrimonial.Bem.BemDepreciacao.TipoDepreciacao.Fiscal ? "fiscal" : "societária" ) + " do bem do ativo imobilizado" ;
		}

		public override System.String GetSQL()
		{
			var sql = System.String.Empty ;
			var sqlWhere = System.String.Empty ;
			// The original flags are saved because the try block overwrites them, and the finally
			// block must restore them even if building the query throws.
			var bkpPeriodo = Periodo.Ativo;  // pq aqui precisa usar o filtro em cima de nr_mes || '/' ||  nr_ano
			var bkpPeriodoAquisicao = PeriodoAquisicao.Ativo;

			System.Boolean filtroBemControleOK = BemControle.IsFiltroOK();

			try
			{
				// A chosen asset control wins over the date ranges: with BemControle set, every
				// month of that control is returned regardless of Periodo and PeriodoAquisicao.
				// Without it, each flag keeps its own value.
				Periodo.Ativo = Periodo.Ativo && ! filtroBemControleOK ;
				PeriodoAquisicao.Ativo = PeriodoAquisicao.Ativo && ! filtroBemControleOK ;

				// Any value other than the three handled cases leaves sql empty, and the method
				// returns an empty string.
				switch ( (TipoConsultaDepreciacao)TipoConsulta.Item )
				{
					case TipoConsultaDepreciacao.Analitica:
						// dt_inicio_depre takes the fiscal start date when tp_depreciacao is 0 and
						// the societária start date otherwise. ds_mes_ano renders the month as
						// 'mes/ano' text; for example, month 3 gives '3/' followed by the year.
						sql =
						" SELECT d.cd_bem_controle,                                                                       c.cd_bem,                                                                                 b.nm_bem,                                                                                 d.nr_mes,                                                                                 d.nr_ano,                                                                                  CAST( (  d.nr_mes || '/' ||  d.nr_ano  )  as varchar(8) )  as ds_mes_ano,                c.dt_aquisicao,                                                                           (case when d.tp_depreciacao = 0 then  c.dt_inicio_depreciacao else c.dt_inicio_depreciacao_soc end ) as dt_inicio_depre,         c.cd_entrada,                                                                           c.vl_aquisicao,                                                                           d.vl_residual,                                                                            c.vl_cred_icms,                                                                           c.vl_cred_icms_frete,                                                                     c.vl_icms_diferencial_aliquota,                                                           d.vl_bc,                                                                                  d.pr_taxa_anual,                                                                          d.vl_depreciacao,                                                                         d.vl_depreciacao_acumulada,                                                               d.vl_depreciacao_baixa,                                                                   d.vl_depreciacao_restante,                                                                d.dh_inc,                                                                                 d.cd_usuario_gravacao,                                                                    (sistema.fn_get_nm_usuario(d.cd_usuario_gravacao)) as nm_usuario_gravacao         FROM patrimonial.tb_bem_depreciacao d                                                     inner join patrimonial.tb_bem_controle c on (c.cd_bem_controle = d.cd_bem_controle)  inner join patrimonial.tb_bem b on (b.cd_bem = c.cd_bem)" ;

						// Called inside the try, while the date flags are lowered, so the WHERE
						// clause reflects the adjusted filters. An empty result means no WHERE
						// clause is appended.
						sqlWhere = GetFiltroCompleto() ;

						if ( ! sqlWhere.Equals( System.String.Empty ) )
							sql += " where " + sqlWhere ;

						// Orders by the real month date rather than the ds_mes_ano text, because
						// text order would put '10/...' before '2/...'. Ties are broken by asset
						// name and then by control.
						sql += " order by CAST( (d.nr_ano ||'-' || d.nr_mes || '-01')  as date ), b.nm_bem ,  d.cd_bem_controle " ;

						break ;

					case TipoConsultaDepreciacao.Sintetica:
						// Produces one row per asset and month: values are summed, and the annual
						// rate is averaged and cast to numeric(10,2).
						sql =
						" SELECT                                                                         c.cd_bem,                                                                                 b.nm_bem,                                                                                  CAST( (  d.nr_mes || '/' ||  d.nr_ano  )  as varchar(8) )  as ds_mes_ano,          sum( c.vl_aquisicao) as vl_aquisicao,                                                     cast( avg( d.pr_taxa_anual) as numeric(10, 2) ) as pr_taxa_anual,                         sum( d.vl_depreciacao) as vl_depreciacao ,                                                sum( d.vl_depreciacao_acumulada) as vl_depreciacao_acumulada,                             sum( d.vl_depreciacao_baixa) as vl_depreciacao_baixa,                                     sum( d.vl_depreciacao_restante) as vl_depreciacao_restante                         FROM patrimonial.tb_bem_depreciacao d                                                     inner join patrimonial.tb_bem_controle c on (c.cd_bem_controle = d.cd_bem_controle)  inner join patrimonial.tb_bem b on (b.cd_bem = c.cd_bem)" ;

						// Groups on columns 1 to 3 (cd_bem, nm_bem, ds_mes_ano). The month date is
						// not grouped, so the ORDER BY wraps it in min(); within one group, min()
						// is that month's single first day.
						sqlWhere = GetFiltroCompleto() ;

						if ( ! sqlWhere.Equals( System.String.Empty ) )
							sql += " where " + sqlWhere ;

						// Sorts by the month's date and then by name, so months follow the calendar.
						sql += " group by  1,2,3    order by min( CAST( (d.nr_ano ||'-' || d.nr_mes || '-01')  as date ) ),2  " ;

						break ;


					case TipoConsultaDepreciacao.Resumida:
						// Produces one row per month across all matching assets. c.vl_aquisicao is
						// added once per depreciation row, so each asset contributes its full
						// acquisition value to every month it appears in.
						sql =
						" SELECT                                                                          CAST( (  d.nr_mes || '/' ||  d.nr_ano  )  as varchar(8) )  as ds_mes_ano,          sum( c.vl_aquisicao) as vl_aquisicao,                                                     sum( d.vl_depreciacao) as vl_depreciacao ,                                                sum( d.vl_depreciacao_acumulada) as vl_depreciacao_acumulada,                             sum( d.vl_depreciacao_baixa) as vl_depreciacao_baixa,                                     sum( d.vl_depreciacao_restante) as vl_depreciacao_restante                         FROM patrimonial.tb_bem_depreciacao d                                                     inner join patrimonial.tb_bem_controle c on (c.cd_bem_controle = d.cd_bem_controle)  inner join patrimonial.tb_bem b on (b.cd_bem = c.cd_bem)" ;

						// Groups on ds_mes_ano alone, so min() over the month date again yields
						// each group's own month for calendar ordering.
						sqlWhere = GetFiltroCompleto() ;

						if ( ! sqlWhere.Equals( System.String.Empty ) )
							sql += " where " + sqlWhere ;

						// One line per month for all assets, in calendar order.
						sql += " group by 1   order by min( CAST( (d.nr_ano ||'-' || d.nr_mes || '-01')  as date ) )" ;

						break ;
				}
			}
			finally
			{
				// Restores both flags even when building the query throws, so later calls and the
				// filter screen see the user's settings rather than the lowered values.
				Periodo.Ativo             = bkpPeriodo ;
				PeriodoAquisicao.Ativo    = bkpPeriodoAquisicao ;
			}

			return sql ;
		}

		public override void CarregarDicionario()
		{
			Dicionario.Add( typeof( Entity.Patrimonial.Bem.BemDepreciacao ) ) ;
			Dicionario.Add( typeof( Entity.Patrimonial.Bem.BemControle ) ) ;

			// ds_mes_ano and dt_inicio_depre are computed in SQL and belong to neither registered
			// entity, so they get their own labels and data types here.
			Dicionario.Add( new Lib.Persistence.Database.Engine.ColumnInfo( "ds_mes_ano", "Mês/Ano", "", Lib.Persistence.Database.Map.DataType.Varchar ) ) ;
			Dicionario.Add( new Lib.Persistence.Database.Engine.ColumnInfo( "dt_inicio_depre", "Dt.Início", "", Lib.Persistence.Database.Map.DataType.DateTime ) ) ;
		} // load

	} // class ConsultaDepreciacao

} // namespace
