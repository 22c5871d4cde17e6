/*
 * Builds the SQL and the column dictionary for a report of PIS and COFINS credits on fixed assets.
 * Its rows come from patrimonial.tb_bem_credito_pis_cofins joined to the asset control and asset
 * tables. The filter fields feed GetFiltroCompleto for the WHERE clause, and TipoConsulta selects
 * one of three shapes: per-installment rows, per-asset monthly totals, or monthly totals. Choosing
 * an asset control suspends both date filters only while the SQL is built, and a finally block
 * restores them.
 */
namespace Market.Model.Search.Patrimonial.Bem
{
	public class ConsultaBemCreditoPISCOFINS : BaseConsultaTipo<TipoConsultaCreditoPC>
	{
		/// <summary>
		/// Matches the first day of the credit's month, built as 'ano-mes-01' from nr_ano and
		/// nr_mes. Its default range comes from DateTime.Now when the instance is created.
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

		public BaseConsultaFiltroLookup BemControle = new BaseConsultaFiltroLookup()
		{
			Titulo = "Controle bem",
			Padrao = true,
			Fields = new System.Collections.Generic.List<IBaseConsultaFields>()
				{ new BaseConsultaFields() { Field = "c.cd_bem_controle", Type = TypeField.tfInt } },
			Lookup = new Lookup.Patrimonial.Bem.LookupBemControle()
		} ;

		/// <summary>
		/// Shown by default in this report; it searches by asset code as an integer or by asset
		/// name as text.
		/// </summary>
		public BaseConsultaFiltroPesquisa Pesquisa = new BaseConsultaFiltroPesquisa()
		{
			Titulo = "Pesquisa",
			Padrao = true,
			Fields = new System.Collections.Generic.List<IBaseConsultaFields>()
				{
					new BaseConsultaFields() { Field = "c.cd_bem", Type = TypeField.tfInt } ,
					new BaseConsultaFields() { Field = "b.nm_bem", Type = TypeField.tfString }
				}
		} ;

		public BaseConsultaFiltroPeriodo PeriodoAquisicao = new BaseConsultaFiltroPeriodo()  // Data Aquisição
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

		public override System.String GetDescricaoConteudo()
		{
			return "Créditos de PIS e COFINS do bem do ativo imobilizado" ;
		}

		public override System.String GetSQL()
		{
			var sql = System.String.Empty ;
			var sqlWhere = System.String.Empty ;
			// Saved so that the finally block can put back the flags the try block overwrites.
			var bkpPeriodo = Periodo.Ativo;
			var bkpPeriodoAquisicao = PeriodoAquisicao.Ativo;

			// Read once, before either flag changes, so both date filters follow the same
			// decision.
			System.Boolean filtroBemControleOK = BemControle.IsFiltroOK(); 

			try
			{
				// With an asset control chosen, every period of that control is listed regardless
				// of the two date ranges. Otherwise each flag stays as the user set it.
				Periodo.Ativo = Periodo.Ativo && ! filtroBemControleOK ;
				PeriodoAquisicao.Ativo = PeriodoAquisicao.Ativo && ! filtroBemControleOK ;

				// An unhandled value leaves sql empty, and an empty string is returned.
				switch ( (TipoConsultaCreditoPC)TipoConsulta.Item )
				{
					case TipoConsultaCreditoPC.Analitica:
						// The calculation-base column is a CASE expression built by
						// ObjConsulta.GetSQLCaseEnum from the enum type and alias d. It is spliced
						// between cd_entrada and d.vl_aquisicao, so the commas on both sides of
						// the call must stay.
						sql =
						" SELECT d.cd_bem_controle,                                                                       c.cd_bem,                                                                                 b.nm_bem,                                                                                 d.nr_mes,                                                                                 d.nr_ano,                                                                                  CAST( (  d.nr_mes || '/' ||  d.nr_ano  )  as varchar(8) )  as ds_mes_ano,         c.cd_entrada, "
						+ ObjConsulta.GetSQLCaseEnum( typeof( Model.Entity.Patrimonial.Bem.CalculoBaseCredidoPISCOFINSBem ), "tp_calculo_base_credito", "d", true ) + ",        d.vl_aquisicao,                                                                       d.vl_depreciacao,                                                                     d.nr_parcela,                                                                         d.pr_pis,                                                                             d.vl_pis,                                                                             d.pr_cofins,                                                                          d.vl_cofins,                                                                          d.dh_inc,                                                                             d.cd_usuario_gravacao,                                                                (sistema.fn_get_nm_usuario(d.cd_usuario_gravacao)) as nm_usuario_gravacao      FROM patrimonial.tb_bem_credito_pis_cofins d                                                     inner join patrimonial.tb_bem_controle c on (c.cd_bem_controle = d.cd_bem_controle)  inner join patrimonial.tb_bem b on (b.cd_bem = c.cd_bem)" ;

						// Runs while the date flags are lowered; an empty result leaves the query
						// without a WHERE clause.
						sqlWhere = GetFiltroCompleto() ;

						if ( ! sqlWhere.Equals( System.String.Empty ) )
							sql += " where " + sqlWhere ;

						// Sorted by month date, asset name and control, then by nr_parcela, so the
						// installments of one control appear in order within a month.
						sql += " order by CAST( (    d.nr_ano  || '-' ||   d.nr_mes || '-01'   )  as date  ), b.nm_bem, d.cd_bem_controle, d.nr_parcela  " ;

						break ;

					case TipoConsultaCreditoPC.Sintetica:
						// Produces one row per asset and month: values are summed, and the PIS and
						// COFINS rates are averaged and cast to numeric(10,2). dt_base carries the
						// month as a real date.
						sql =
						" SELECT                                                                                      c.cd_bem,                                                                             b.nm_bem,                                                                             CAST ((d.nr_ano || '-' || d.nr_mes || '-01') as date) as dt_base,         CAST( (  d.nr_mes || '/' ||  d.nr_ano  )  as varchar(8) )  as ds_mes_ano,           sum(d.vl_aquisicao) as vl_aquisicao,                                                  sum(d.vl_depreciacao) as vl_depreciacao,                                              cast( avg(d.pr_pis) as numeric(10,2) ) as pr_pis ,                                    sum(d.vl_pis) as vl_pis,                                                              cast( avg(d.pr_cofins) as numeric(10,2) ) as pr_cofins ,                              sum(d.vl_cofins) as vl_cofins                                                   FROM patrimonial.tb_bem_credito_pis_cofins d                                                inner join patrimonial.tb_bem_controle c on (c.cd_bem_controle = d.cd_bem_controle)   inner join patrimonial.tb_bem b on (b.cd_bem = c.cd_bem)" ;

						sqlWhere = GetFiltroCompleto() ;

						if ( ! sqlWhere.Equals( System.String.Empty ) )
							sql += " where " + sqlWhere ;

						// Groups on cd_bem, nm_bem, dt_base and ds_mes_ano. The ORDER BY uses the
						// same expression as dt_base, so months sort by calendar date rather than
						// by the 'mes/ano' text, and then by asset name.
						sql += " group by 1,2,3,4  order by CAST( (    d.nr_ano  || '-' ||   d.nr_mes || '-01'   )  as date  ), b.nm_bem" ;

						break ;

					case TipoConsultaCreditoPC.Resumida:
						// Produces monthly totals over all matching assets, keeping both the date
						// and the text form of the month.
						sql =
						" SELECT                                                                        CAST ((d.nr_ano || '-' || d.nr_mes || '-01') as date) as dt_base,          CAST( (  d.nr_mes || '/' ||  d.nr_ano  )  as varchar(8) )  as ds_mes_ano,         sum(d.vl_aquisicao) as vl_aquisicao,                                                  sum(d.vl_depreciacao) as vl_depreciacao,                                              cast( avg(d.pr_pis) as numeric(10,2) ) as pr_pis ,                                    sum(d.vl_pis) as vl_pis,                                                              cast( avg(d.pr_cofins) as numeric(10,2) ) as pr_cofins ,                              sum(d.vl_cofins) as vl_cofins                                                   FROM patrimonial.tb_bem_credito_pis_cofins d                                                     inner join patrimonial.tb_bem_controle c on (c.cd_bem_controle = d.cd_bem_controle)  inner join patrimonial.tb_bem b on (b.cd_bem = c.cd_bem)" ;

						sqlWhere = GetFiltroCompleto() ;

						if ( ! sqlWhere.Equals( System.String.Empty ) )
							sql += " where " + sqlWhere ;

						// Grouping on dt_base and ds_mes_ano gives one row per month. Ordering by
						// the month date puts '2/...' before '10/...', which text ordering of
						// ds_mes_ano would reverse.
						sql += " group by 1,2  order by CAST( (    d.nr_ano  || '-' ||   d.nr_mes || '-01'   )  as date  ) " ;

						break ;
				}
			}
			finally
			{
				// Runs even when building the query throws, so the filters keep the user's
				// settings for the next call.
				Periodo.Ativo             = bkpPeriodo ;
				PeriodoAquisicao.Ativo    = bkpPeriodoAquisicao ;
			}

			return sql ;
		}

		public override void CarregarDicionario()
		{
			Dicionario.Add( typeof( Entity.Patrimonial.Bem.BemCreditoPISCOFINS ) ) ;
			Dicionario.Add( typeof( Entity.Patrimonial.Bem.BemControle ) ) ;

			// dt_base and ds_mes_ano are computed in SQL and belong to no registered entity, so
			// they get labels and data types here.
			Dicionario.Add( new Lib.Persistence.Database.Engine.ColumnInfo( "ds_mes_ano", "Mês/Ano", "", Lib.Persistence.Database.Map.DataType.Varchar ) ) ;
			Dicionario.Add( new Lib.Persistence.Database.Engine.ColumnInfo( "dt_base", "Dt.Base", "", Lib.Persistence.Database.Map.DataType.DateTime ) ) ;

			// Bem is registered as well, since the query returns asset columns such as nm_bem from
			// patrimonial.tb_bem.
			Dicionario.Add( typeof( Entity.Patrimonial.Bem.Bem ) ) ;
		} // load

	} // class ConsultaBemCreditoPISCOFINS 
} // namespace
