/*
 * Closes one store's month of asset movements. Inserting a row fires a trigger inside the
 * transaction. It checks that the month follows the last closed one, reads the month's taxed and
 * exempt sales to derive coefficients, then computes and inserts the pending fiscal and corporate
 * depreciation and the ICMS and PIS/COFINS credits. It then reads the month's totals back into
 * this entity. Deleting the row fires a trigger that removes those rows for the same store, month
 * and year. Both triggers do all their work on the trigger's connection, and the coefficients and
 * fraction must be set before the credits are calculated.
 */
using System;
using System.Collections.Generic;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Lookup.Cadastro.Loja;
using Market.Model.Search.Patrimonial;
using Market.Model.DBFunctions.Estoque;
using Market.Model.DBFunctions.Patrimonial;
using Market.Model.Entity.Patrimonial.Bem;

namespace Market.Model.Entity.Patrimonial
{
	/// <summary>
	/// Classe encerrar o mês de movimentação patrimonial
	/// </summary>
	[TableAttribute("patrimonial", "tb_mes_mvto_patrimonial_encerrado", "Encerrar movimentos do mês", false)]
	public class EncerrarMvtoPatrimonial : BaseDadoUsuarioDataHora
	{
		private Lookup.Cadastro.Loja.LookupNrLoja loja;
		private int mes;
		private int ano;
		private string observacao;
		private decimal totalSaidaTributada;
		private decimal totalSaidaIsenta;
		/// <summary>
		/// Starts at 1 until the insert trigger replaces it with the value from GetFracaoMensal.
		/// </summary>
		private int fracaoMensal = 0x00000001;
		private decimal totalAcumulado;
		private decimal totalDepreciacaoFiscal;
		private decimal totalDepreciacaoSocietaria;
		/// <summary>
		/// Share of taxed sales in the month's total sales, rounded to 8 places. It is only
		/// recalculated when the month has sales.
		/// </summary>
		private decimal coeficiente;
		/// <summary>
		/// Share of exempt sales in the month's total sales. Together with coeficiente it adds up
		/// to 1, apart from rounding.
		/// </summary>
		private decimal coeficienteIS;
		private decimal totalCreditoICMS;
		private decimal totalCreditoICMSApropriar;
		private decimal totalCreditoPIS;
		private decimal totalCreditoCOFINS;
		private decimal totalBaixa;

		/// <summary>
		/// Método construtor da classe
		/// </summary>
		public EncerrarMvtoPatrimonial()
		{
			// The consecutive-month check in ProcessarDepreciacaoCreditos runs by default. A
			// caller must set EmTeste to true to skip it.
			EmTeste = false;
		}

		#region Propriedades da base de Dados

		/// <summary>
		/// Propriedade loja
		/// </summary>
		[Field(Name = "nr_loja", Description = "Número da loja", IsPK = true, Domain = typeof(DmCodigo))]
		[FieldView(DisplayText = "Loja", TypeConsulta = typeof(ConsultaEncerrarMvtoPatrimonial))]
		public Market.Model.Lookup.Cadastro.Loja.LookupNrLoja Loja
		{
			get { return loja; }
			set { SetPropertyValue<Model.Lookup.Cadastro.Loja.LookupNrLoja>(ref loja, value, "Loja"); }
		}

		/// <summary>
		/// Mês de encerramento das movimentação patrimoniais
		/// </summary>
		[Field(Name = "nr_mes", Description = "Mês de encerramento das monimentações patrimoniais", IsPK = true, Domain = typeof(DmInt))]
		[FieldView(DisplayText = "Mês", TypeConsulta = typeof(ConsultaEncerrarMvtoPatrimonial))]
		public int Mes
		{
			get { return mes; }
			set { SetPropertyValue<int>(ref mes, value, "Mes"); }
		}

		/// <summary>
		/// Ano de encerramento das movimentação patrimoniais
		/// </summary>
		[Field(Name = "nr_ano", Description = "Ano do mês de encerramento das movimentações patrimoniais", IsPK = true, Domain = typeof(DmInt))]
		[FieldView(DisplayText = "Ano", TypeConsulta = typeof(ConsultaEncerrarMvtoPatrimonial))]
		public int Ano
		{
			get { return ano; }
			set { SetPropertyValue<int>(ref ano, value, "Ano"); }
		}

		/// <summary>
		/// Observação
		/// </summary>
		[Field(Name = "ds_obs", Description = "Observação sobre o encerramento do mês", Domain = typeof(DmVarchar60))]
		[FieldView(DisplayText = "Observação")]
		public string Observacao
		{
			get { return observacao; }
			set { SetPropertyValue<string>(ref observacao, value, "Observacao"); }
		}

		/// <summary>
		/// Total das saídas tributadas do mês.
		/// </summary>
		[Field(Name = "vl_saida_tributada", Description = "Total das saídas tributadas do mês. Utilizado nos processos de crédito, depreciação e outros.", NotNull = true, Domain = typeof(DmValor))]
		[FieldView(DisplayText = "Vl.Tributado", ReadOnly = true)]
		public decimal TotalSaidaTributada
		{
			get { return totalSaidaTributada; }
			set { SetPropertyValue<decimal>(ref totalSaidaTributada, value, "TotalSaidaTributada"); }
		}

		/// <summary>
		/// Total das saídas isentas do mês.
		/// </summary>
		[Field(Name = "vl_saida_isenta", Description = "Total das saídas isentas do mês.", NotNull = true, Domain = typeof(DmValor))]
		[FieldView(DisplayText = "Vl.Isento", ReadOnly = true)]
		public decimal TotalSaidaIsenta
		{
			get { return totalSaidaIsenta; }
			set { SetPropertyValue<decimal>(ref totalSaidaIsenta, value, "TotalSaidaIsenta"); }
		}

		/// <summary>
		/// Número da fração mensal
		/// </summary>
		[Field(Name = "nr_fracao_mensal", Description = "Número da fração mensal.", NotNull = true, Domain = typeof(DmInt))]
		[FieldView(DisplayText = "Fração", ReadOnly = true)]
		public int FracaoMensal
		{
			// Read-only on screen because the insert trigger always overwrites it with the value
			// from GetFracaoMensal.
			get { return fracaoMensal; }
			set { SetPropertyValue<int>(ref fracaoMensal, value, "FracaoMensal"); }
		}

		/// <summary>
		/// Total acumulado
		/// </summary>
		[Field(Name = "vl_saldo_acumulado_bc_credito", Description = "Saldo acumulado ( Base do crédito de ICMS a ser apropriado)", NotNull = true, Domain = typeof(DmValor))]
		[FieldView(DisplayText = "Vl.Acumulado", ReadOnly = true)]
		public decimal TotalSaldoAcumuladoBCCredito
		{
			// Backed by totalAcumulado. The trigger stores the accumulated ICMS credit base here,
			// net of the month's write-offs.
			get { return totalAcumulado; }
			set { SetPropertyValue<decimal>(ref totalAcumulado, value, "TotalSaldoAcumuladoBCCredito"); }
		}

		/// <summary>
		/// Total depreciação fiscal do mês.
		/// </summary>
		[Field(Name = "vl_depreciacao_fiscal", Description = "Total da depreciação fiscal do mês", NotNull = true, Domain = typeof(DmValor))]
		[FieldView(DisplayText = "Tl.Depreciação fiscal", ReadOnly = true, Domain = typeof(DmValor))]
		public decimal TotalDepreciacaoFiscal
		{
			get { return totalDepreciacaoFiscal; }
			set { SetPropertyValue<decimal>(ref totalDepreciacaoFiscal, value, "TotalDepreciacaoFiscal"); }
		}

		/// <summary>
		/// Total da depreciação societária
		/// </summary>
		[Field(Name = "vl_depreciacao_societaria", Description = "Total da depreciação societária do mês", NotNull = true, Domain = typeof(DmValor))]
		[FieldView(DisplayText = "Tl.Depreciação societária", ReadOnly = true, Domain = typeof(DmValor))]
		public decimal TotalDepreciacaoSocietaria
		{
			get { return totalDepreciacaoSocietaria; }
			set { SetPropertyValue<decimal>(ref totalDepreciacaoSocietaria, value, "TotalDepreciacaoSocietaria"); }
		}

		/// <summary>
		/// Valor total do crédito de ICMS
		/// </summary>
		[Field(Name = "vl_credito_icms", Description = "Valor total do crédito de ICMS do mês", NotNull = true, Domain = typeof(DmValor))]
		[FieldView(DisplayText = "Tl.Crédito ICMS", ReadOnly = true, Domain = typeof(DmValor))]
		public decimal TotalCreditoICMS
		{
			get { return totalCreditoICMS; }
			set { SetPropertyValue<decimal>(ref totalCreditoICMS, value, "TotalCreditoICMS"); }
		}

		/// <summary>
		/// Coeficiente
		/// </summary>
		[Field(Name = "pr_coeficiente", Description = "Percentual do fator utilizado para formar o crédito", NotNull = true, Domain = typeof(DmFator))]
		[FieldView(DisplayText = "Coeficiente")]
		public decimal Coeficiente
		{
			// Unlike the totals, this is editable on screen. The trigger overwrites it only when
			// the month has sales, so with no sales a value set beforehand is kept and used for
			// the ICMS credits.
			get { return coeficiente; }
			set { SetPropertyValue<decimal>(ref coeficiente, value, "Coeficiente"); }
		}

		/// <summary>
		/// Coeficiente das vendas isentas
		/// </summary>
		[Field(Name = "pr_coeficiente_isento", Description = "Percentual do fator referente a vendas isentas.", NotNull = true, Domain = typeof(DmFator))]
		[FieldView(DisplayText = "Coeficiente IS")]
		public decimal CoeficienteIS
		{
			get { return coeficienteIS; }
			set { SetPropertyValue<decimal>(ref coeficienteIS, value, "CoeficienteIS"); }
		}

		/// <summary>
		/// Total ICMS a apropriar
		/// </summary>
		[Field(Name = "vl_credito_icms_apropriar", Description = "Total do crédito de ICMS a apropriar no mês", NotNull = true, Domain = typeof(DmValor))]
		[FieldView(DisplayText = "Tl.Crédito ICMS a apropriar", ReadOnly = true, Domain = typeof(DmValor))]
		public decimal TotalCreditoICMSApropriar
		{
			get { return totalCreditoICMSApropriar; }
			set { SetPropertyValue<decimal>(ref totalCreditoICMSApropriar, value, "TotalCreditoICMSApropriar"); }
		}

		/// <summary>
		/// Valor total do crédito de PIS
		/// </summary>
		[Field(Name = "vl_credito_pis", Description = "Valor total do crédito de ICMS do PIS", NotNull = true, Domain = typeof(DmValor))]
		[FieldView(DisplayText = "Tl.Crédito PIS", ReadOnly = true, Domain = typeof(DmValor))]
		public decimal TotalCreditoPIS
		{
			get { return totalCreditoPIS; }
			set { SetPropertyValue<decimal>(ref totalCreditoPIS, value, "TotalCreditoPIS"); }
		}

		/// <summary>
		/// Total do credito de cofins
		/// </summary>
		[Field(Name = "vl_credito_cofins", Description = "Total de crédito do COFINS", NotNull = true, Domain = typeof(DmValor))]
		[FieldView(DisplayText = "Tl.Crédito COFINS", ReadOnly = true, Domain = typeof(DmValor))]
		public decimal TotalCreditoCOFINS
		{
			get { return totalCreditoCOFINS; }
			set { SetPropertyValue<decimal>(ref totalCreditoCOFINS, value, "TotalCreditoCOFINS"); }
		}

		/// <summary>
		/// Valor total das saídas ou baixa dos bens
		/// </summary>
		[Field(Name = "vl_baixa_bem", Description = "Total das saídas, baixa ou perda dos bens do ativo imobilizado.", NotNull = true, Domain = typeof(DmValor))]
		[FieldView(DisplayText="Tl.Saídas", ReadOnly=true, Domain=typeof(DmValor))]
		public decimal TotalBaixa
		{
			get { return totalBaixa; }
			set { SetPropertyValue<decimal>(ref totalBaixa, value, "TotalBaixa"); }
		}

		#endregion

		#region Propriedades internas

		/// <summary>
		/// EmTeste
		/// </summary>
		public bool EmTeste
		{
			// Has no Field attribute, unlike the properties above, and only decides whether the
			// month-sequence check runs.
			get;
			set;
		}

		#endregion

		#region PersistTrigger

		/// <summary>
		/// Gera os totais do mês de acordo com os movimentos do patrimonial dos bens
		/// </summary>
		/// <param name="e">Argumentos do trigger</param>
		[PersistTrigger(PersistTriggerMoment.OnInBeginTransaction, PersistTriggerEvent.Insert)]
		public void ProcessarDepreciacaoCreditos(PersistTriggerArgs e)
		{
			// With EmTeste true, only the sequence check is skipped. All calculations and inserts
			// below still run.
			if (!EmTeste)
			{
				//Verificar se mês enviado é consecutivo ao anterior
				EncerrarMvtoPatrimonial obj = DBPatrimonial.Bem.GetUltimoMvtoPatrimonialEncerrado(Loja.Numero.GetValueOrDefault(), e.Connection);
				// When the store has closed no month yet, any month is accepted as its first closing.
				if (obj != null)
				{
					// Builds the first day of the last closed month and adds one month, so the
					// year rolls over. If month 12 of a year Y was the last one closed, only Mes 1
					// with Ano Y+1 passes.
					DateTime dtMes = new DateTime(obj.Ano, obj.Mes, 1);
					dtMes = dtMes.AddMonths(1);
					// Any other month or year aborts the insert, and the message names the
					// expected month and year.
					if (Mes != dtMes.Month || Ano != dtMes.Year)
						throw new Exception("Próximo mês de encerramento das movimentações deve ser " + dtMes.Month.ToString() + " do ano de " + dtMes.Year.ToString());
				}
			}

			#region Obter Calculos

			// obter número da loja
			int nrLoja = Loja.Numero.GetValueOrDefault();

			// buscar informações de saídas
			TotalSaidaTributada = DBEstoque.Venda.TotalSaidaTributadaMes(nrLoja, Mes, Ano, e.Connection);
			// Exempt and taxed sales are read separately because both the coefficients and their
			// sum depend on them.
			TotalSaidaIsenta = DBEstoque.Venda.TotalSaidaIsentaMes(nrLoja, Mes, Ano, e.Connection);
			FracaoMensal = DBPatrimonial.Bem.GetFracaoMensal();

			// percentuais referentes a fração do mês
			decimal percFracao = Math.Round((decimal.One / FracaoMensal), 8);

			// percFracao above is one over FracaoMensal, rounded to 8 places. For example, a
			// fraction of 4 gives 0.25. The sum here decides whether the coefficients can be
			// computed without dividing by zero.
			decimal total = TotalSaidaTributada + TotalSaidaIsenta;

			// calcular coeficiente
			// Se existir movimento no mês
			if (total > decimal.Zero)
			{
				// Example: taxed 800 and exempt 200 give a total of 1000, so Coeficiente is 0.8
				// and CoeficienteIS is 0.2.
				Coeficiente = Math.Round(TotalSaidaTributada / total, 8);
				CoeficienteIS = Math.Round(TotalSaidaIsenta / total, 8);
			}

			#endregion

			// Obter lista de depreciações a serem efetivadas no mês

			#region Depreciações

			List<BemDepreciacaoFiscal> listDepreciacaoFiscal = DBPatrimonial.Bem.DepreciacoesPendentesFiscal(nrLoja, Mes, Ano, e.Connection);
			// A null list means nothing is pending and the loop is skipped. Each item is
			// recalculated before deciding whether to persist it.
			if (listDepreciacaoFiscal != null)
			{
				foreach (BemDepreciacaoFiscal depreciacao in listDepreciacaoFiscal)
				{
					// calcular
					depreciacao.AtualizarCalculoDepreciacao();

					// Only depreciation with a positive value or a positive write-off value is
					// inserted. Zero results leave no row. The insert uses the trigger's
					// connection, so it belongs to the same transaction as this closing.
					if ((depreciacao.Valor > decimal.Zero) || (depreciacao.ValorBaixa > decimal.Zero))
					{
						//Inserir depreciação fiscal
						BaseDadoHelper.Insert(depreciacao, e.Connection, false, null);
					}
				}
			}

			// Same flow as the fiscal list, for corporate depreciation of the same store and
			// month.
			List<BemDepreciacaoSocietaria> listDepreciacaoSocietaria = Market.Model.DBFunctions.Patrimonial.DBPatrimonial.Bem.DepreciacoesPendentesSocietaria(nrLoja, Mes, Ano, e.Connection);
			if (listDepreciacaoSocietaria != null)
			{
				foreach (BemDepreciacaoSocietaria depreciacao in listDepreciacaoSocietaria)
				{
					// calcular
					depreciacao.AtualizarCalculoDepreciacao();
					if ((depreciacao.Valor > decimal.Zero) || (depreciacao.ValorBaixa > decimal.Zero))
					{
						//Inserir depreciação societária
						BaseDadoHelper.Insert(depreciacao, e.Connection, false, null);
					}
				}
			}

			#endregion

			#region Creditos

			// ICMS
			List<BemCreditoICMS> listCreditoICMS = DBPatrimonial.Bem.CreditoICMSMesPendentes(nrLoja, Mes, Ano, e.Connection);
			if (listCreditoICMS != null)
			{
				// Each ICMS credit is calculated from FracaoMensal, Coeficiente and CoeficienteIS,
				// so these must be computed before this loop.
				foreach (BemCreditoICMS credito in listCreditoICMS)
				{
					//calcular crédito
					credito.AtualizarCalculoCreditoICMS(FracaoMensal, Coeficiente, CoeficienteIS);

					//Inserir
					if (credito.ValorCreditoICMS > decimal.Zero)
					{
						// Credits of zero or less are not inserted.
						BaseDadoHelper.Insert(credito, e.Connection, false, null);
					}
				}
			}

			List<BemCreditoPISCOFINS> listCreditoPISCOFINS = DBPatrimonial.Bem.CreditoPISCOFINSMesPendentes(nrLoja, Mes, Ano, e.Connection);
			if (listCreditoPISCOFINS != null)
			{
				// Each credit triggers two extra queries on the trigger's connection. One reads
				// that asset's fiscal depreciation for the credit's own month and year, which can
				// include rows inserted earlier in this method. The other reads how many months
				// that asset has had PIS/COFINS depreciation.
				foreach (BemCreditoPISCOFINS credito in listCreditoPISCOFINS)
				{
					//calcula crédito de PIS e COFINS 
					credito.AtualizaCalculoCreditoPISCOFINS(
						DBPatrimonial.Bem.DepreciacaoTotalBemMes(credito.BemControle.Value.Loja.Numero, credito.BemControle.Codigo, BemDepreciacao.TipoDepreciacao.Fiscal, credito.Mes, credito.Ano, e.Connection),
						DBPatrimonial.Bem.NumeroMesesComDepreciacaoPISCOFINS((int)credito.BemControle.Codigo, e.Connection)
						 );

					//Inserir
					if ((credito.ValorPIS > decimal.Zero) || (credito.ValorCOFINS > decimal.Zero))
					{
						// Inserted when either PIS or COFINS is positive, so a credit with only
						// one of them is still stored.
						BaseDadoHelper.Insert(credito, e.Connection, false, null);
					}
				}
			}

			#endregion

			#region Totais

			// The totals are read only after all inserts above, so they include the rows this
			// trigger has just written.
			TotalCreditoICMS = DBPatrimonial.Bem.TotalCreditoICMSMes(nrLoja, Mes, Ano, e.Connection);
			TotalBaixa = DBPatrimonial.Bem.TotalBaixaBensMes(nrLoja, Mes, Ano, e.Connection);
			// Example: an accumulated ICMS credit base of 10000 and write-offs of 2000 give 8000.
			TotalSaldoAcumuladoBCCredito = DBPatrimonial.Bem.TotalCreditoICMSAcumuladoMes(nrLoja, Mes, Ano, e.Connection) - TotalBaixa;
			// Example: Coeficiente 0.8, base 8000 and percFracao 0.25 give 1600.00, rounded to 2
			// places. If the month has no sales, Coeficiente keeps its earlier value here.
			TotalCreditoICMSApropriar = Math.Round((Coeficiente * TotalSaldoAcumuladoBCCredito * percFracao), 2);

			// The PIS and COFINS totals come from the credit rows, not from the per-asset
			// calculation above.
			TotalCreditoCOFINS = DBPatrimonial.Bem.TotalCreditoCOFINSMes(nrLoja, Mes, Ano, e.Connection);
			TotalCreditoPIS = DBPatrimonial.Bem.TotalCreditoPISMes(nrLoja, Mes, Ano, e.Connection);

			// The same query is made twice, differing only in depreciation type, to fill the
			// fiscal and corporate totals.
			TotalDepreciacaoFiscal = DBPatrimonial.Bem.DepreciacaoTotalMes(nrLoja, Mes, Ano, BemDepreciacao.TipoDepreciacao.Fiscal, e.Connection);
			TotalDepreciacaoSocietaria = DBPatrimonial.Bem.DepreciacaoTotalMes(nrLoja, Mes, Ano, BemDepreciacao.TipoDepreciacao.Societaria, e.Connection);

			#endregion
		}

		/// <summary>
		/// Excluir vínculos com encerramento de movimentos patrimoniais
		/// </summary>
		/// <param name="e">Argumentos do trigger</param>
		[PersistTrigger(PersistTriggerMoment.OnInBeginTransaction, PersistTriggerEvent.Delete)]
		public void ExcluirVinculos(PersistTriggerArgs e)
		{
			//Excluir tudo relacionado ao encerramento do mês.
			DBPatrimonial.Bem.RemoverCreditoPISCOFINSMes(Loja.Numero.GetValueOrDefault(), Mes, Ano, e.Connection);
			// Like the PIS/COFINS removal above, this is keyed by this closing's store, month and
			// year and runs on the delete trigger's connection.
			DBPatrimonial.Bem.RemoverDepreciacaoMes(Loja.Numero.GetValueOrDefault(), Mes, Ano, e.Connection);
			// ICMS credits are removed last. No month-sequence check is made here, so any closed
			// month's row can be deleted.
			DBPatrimonial.Bem.RemoverCreditoICMSMes(Loja.Numero.GetValueOrDefault(), Mes, Ano, e.Connection);
		}

		#endregion
	}
}
