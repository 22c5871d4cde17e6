/*
 * Stores and calculates one month's ICMS credit for an asset-acquisition control record. Each row
 * is keyed by the control, the month and the year. Before calling AtualizarCalculoCreditoICMS, the
 * caller fills in ValorCreditoICMS, ValorCreditado and ValorNaoCreditavelAcumulado. The method
 * then splits the credit into a creditable part (Valor) and a non-creditable part
 * (ValorNaoCreditavel), and caps both against what is left of the total. On the last instalment it
 * moves any leftover into the non-creditable part. If the asset's disposal falls in the same
 * month, it moves the month's amounts into ValorBaixa.
 */
using System;
using System.Collections.Generic;
using Market.Lib.Persistence;
using Market.Model.Lookup;
using Market.Lib.Persistence.Database.Map;
using Market.Lib;
using Market.Lib.Functions;
using Market.Model.Lookup.Patrimonial.Bem;

namespace Market.Model.Entity.Patrimonial.Bem
{
    [Table("patrimonial", "tb_bem_credito_icms", "Crédito de ICMS do bem", false)]
    public class BemCreditoICMS : BaseDadoUsuarioDataHora
    {
        /// <summary>
        /// The backing fields hold two kinds of values: inputs set before the calculation (the key,
        /// ValorCreditoICMS, ValorCreditado, ValorNaoCreditavelAcumulado) and outputs written by
        /// AtualizarCalculoCreditoICMS (Fator, FatorIS, Valor, ValorNaoCreditavel, ValorRestante,
        /// ValorBaixa).
        /// </summary>
        private LookupBemControle bemControle;
        private int? mes;
        private int? ano;
        private int parcela;
        private decimal valorCreditado;
        private decimal valorCreditoICMS;
        private decimal fator;
        private decimal fatorIS;
        private decimal valor;
        private decimal valorNaoCreditavel;
        private decimal valorNaoCreditavelAcumulado;
        private decimal valorBaixa;
        private decimal valorCreditoICMSRestante;


        /// <summary>
        /// BemControle, Mes and Ano together form the primary key, so one row exists per control
        /// per month.
        /// </summary>
        [Field(Name = "cd_bem_controle", Description = "Controle de aquisição do bem", IsPK = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Controle")]
        public LookupBemControle BemControle
        {
            get { return bemControle; }
            set { SetPropertyValue<LookupBemControle>(ref bemControle, value, "BemControle"); }
        }

        [Field(Name = "nr_mes", Description = "Mês do crédito de ICMS", IsPK = true, Domain = typeof(DmInt))]
        [FieldView(DisplayText = "Mês")]
        public int? Mes
        {
            get { return mes; }
            set { SetPropertyValue<int?>(ref mes, value, "Mes"); }
        }

        [Field(Name = "nr_ano", Description = "Ano", IsPK = true, Domain = typeof(DmInt))]
        [FieldView(DisplayText = "Ano")]
        public int? Ano
        {
            get { return ano; }
            set { SetPropertyValue<int?>(ref ano, value, "Ano"); }
        }

        [Field(Name = "pr_fator", Description = "Percentual do fator utilizado para formar o crédito", NotNull = true, Domain = typeof(DmFator))]
        [FieldView(DisplayText = "Fator")]
        public decimal Fator
        {
            get { return fator; }
            set { SetPropertyValue<decimal>(ref fator, value, "Fator"); }
        }

        [Field(Name = "pr_fator_isento", Description = "Percentual do fator referente a vendas isentas.", NotNull = true, Domain = typeof(DmFator))]
        [FieldView(DisplayText = "Fator IS")]
        public decimal FatorIS
        {
            get { return fatorIS; }
            set { SetPropertyValue<decimal>(ref fatorIS, value, "FatorIS"); }
        }
        /// <summary>
        /// The calculation may raise this, but never lower it, so that numbering continues after
        /// the control's UltimaParcela.
        /// </summary>
        [Field(Name = "nr_parcela", Description = "Número da parcela da apropriação do crédito ICMS", NotNull = true, Domain = typeof(DmInt))]
        [FieldView(DisplayText = "Parc.")]
        public int Parcela
        {
            get { return parcela; }
            set { SetPropertyValue<int>(ref parcela, value, "Parcela"); }
        }

        /// <summary>
        /// This is the full credit of the control, not the monthly share; the monthly factors are
        /// applied to it.
        /// </summary>
        [Field(Name = "vl_credito_icms", Description = "Valor TOTAL do crédito de ICMS do registro de controle de aquisição do bem", NotNull = true, Domain = typeof(DmValor))]
        [FieldView(DisplayText = "Vl.Créd.Original", DisplayTextImp = "Vl.C.Orig.")]
        public decimal ValorCreditoICMS
        {
            get { return valorCreditoICMS; }
            set { SetPropertyValue<decimal>(ref valorCreditoICMS, value, "ValorCreditoICMS"); }
        }

        [Field(Name = "vl_creditado", Description = "Valor já creditado até o mês anterior", NotNull = true, Domain = typeof(DmValor))]
        [FieldView(DisplayText = "Vl.Creditado")]
        public decimal ValorCreditado
        {
            get { return valorCreditado; }
            set { SetPropertyValue<decimal>(ref valorCreditado, value, "ValorCreditado"); }
        }

        /// <summary>
        /// This output is not rounded; it is the full-precision product of ValorCreditoICMS and
        /// Fator, capped at the remaining credit.
        /// </summary>
        [Field(Name = "vl_credito_icms_apropriar", Description = "Valor do crédito de icms que pode ser apropriado no mês.", NotNull = true, Domain = typeof(DmValor))]
        [FieldView(DisplayText = "Vl.Créd.Apropriar", DisplayTextImp = "Vl.C.Apropriar")]
        public decimal Valor
        {
            get { return valor; }
            set { SetPropertyValue<decimal>(ref valor, value, "Valor"); }
        }

        [Field(Name = "vl_nao_creditavel_acumulado", Description = "Valor da parcela de crédito do mês que não pode ser creditável. Acumulado até o mês anterior.", NotNull = true, Domain = typeof(DmValor))]
        [FieldView(DisplayText = "Vl.Não Créd.Acumulado", DisplayTextImp = "Vl.Não C.Acu.")]
        public decimal ValorNaoCreditavelAcumulado
        {
            get { return valorNaoCreditavelAcumulado; }
            set { SetPropertyValue<decimal>(ref valorNaoCreditavelAcumulado, value, "ValorNaoCreditavelAcumulado"); }
        }

        [Field(Name = "vl_nao_creditavel", Description = "Valor da parcela de crédito do mês que não pode ser creditável.", NotNull = true, Domain = typeof(DmValor))]
        [FieldView(DisplayText = "Vl.Não Créditado", DisplayTextImp = "Vl.N.Créd.")]
        public decimal ValorNaoCreditavel
        {
            get { return valorNaoCreditavel; }
            set { SetPropertyValue<decimal>(ref valorNaoCreditavel, value, "ValorNaoCreditavel"); }
        }

        /// <summary>
        /// This is the remaining credit after this month's creditable and non-creditable parts. It
        /// is forced to zero when the cap applies, on the last instalment, and on disposal.
        /// </summary>
        [Field(Name = "vl_credito_icms_restante", Description = "Valor do crédito de ICMS a apropriar restante.", NotNull = true, Domain = typeof(DmValor))]
        [FieldView(DisplayText = "Vl.Restante")]
        public decimal ValorRestante
        {
            get { return valorCreditoICMSRestante; }
            set { SetPropertyValue<decimal>(ref valorCreditoICMSRestante, value, "ValorRestante"); }
        }

        [Field(Name = "vl_credito_icms_baixa", Description = "Valor do crédito ICMS do item baixado.", NotNull = true, Domain = typeof(DmValor))]
        [FieldView(DisplayText = "Vl.Baixa")]
        public decimal ValorBaixa
        {
            get { return valorBaixa; }
            set { SetPropertyValue<decimal>(ref valorBaixa, value, "ValorBaixa"); }
        }

        /// <summary>
        /// fracaoMensal is the number of monthly instalments and must be nonzero, because 1 divided
        /// by zero throws DivideByZeroException. With fracaoMensal 48 and coeficiente 1, Fator
        /// becomes 0.02083333, so a credit of 4800 yields Valor 99.999984.
        /// </summary>
        public void AtualizarCalculoCreditoICMS(int fracaoMensal, decimal coeficiente, decimal coeficienteIS)
        {
            // The outputs are reset first, so a factor of zero or below, or a thrown exception,
            // never leaves values from an earlier call behind.
            Valor = decimal.Zero;
            ValorNaoCreditavel = decimal.Zero;
            ValorBaixa = decimal.Zero;

            // Ano and Mes are needed later to match the disposal date against this row's month.
            if (Ano == null || Mes == null)
                throw new MException("Informe o atributo  Ano e Mês para calcular o crédito ICMS.");

            // This skips numbers already used on the control: with UltimaParcela 5 and Parcela 3,
            // Parcela becomes 6. A null UltimaParcela keeps the current Parcela.
            if (BemControle.Value.UltimaParcela != null && Parcela <= BemControle.Value.UltimaParcela)
                Parcela = BemControle.Value.UltimaParcela.Value + 1;

            //obtém o fator proporcional
            decimal fatorproporcional = Math.Round(1 / (decimal)fracaoMensal, 8);

            //determina o fator
            Fator = Math.Round(fatorproporcional * coeficiente, 8);

            //determina o fator
            FatorIS = Math.Round(fatorproporcional * coeficienteIS, 8);

            // Factors of zero or below leave the amounts at the zero set above, so negative
            // coefficients produce no negative credit.
            if (Fator > 0)
                Valor = ValorCreditoICMS * Fator;
            if (FatorIS > 0)
                ValorNaoCreditavel = ValorCreditoICMS * FatorIS;

            // The remaining credit subtracts what this row already credited, what the control
            // records as credited, and the non-creditable amount accumulated so far. For example,
            // 4800 - 4700 - 0 - 50 = 50.
            decimal valorCreditoRestante = ValorCreditoICMS - ValorCreditado - BemControle.Value.ValorCreditado.GetValueOrDefault() - ValorNaoCreditavelAcumulado;

            // When the monthly share exceeds what is left (100 against 50), Valor is cut to 50. A
            // negative remainder gives 0, and nothing is left over.
            if (Valor > valorCreditoRestante)
            {
                Valor = valorCreditoRestante < 0 ? 0 : valorCreditoRestante;
                ValorRestante = 0;
            }
            else
                ValorRestante = valorCreditoRestante - Valor - ValorNaoCreditavel;

            // On the final instalment any positive remainder is written off as non-creditable, so
            // no credit is carried past the last parcel.
            if (ValorRestante > 0 && Parcela == fracaoMensal)
            {
                ValorNaoCreditavel += ValorRestante;
                ValorRestante = 0;
            }

            //BAIXA - ATUALIZA CRÉDITO
            if (ValorRestante > 0 || Valor > 0)
            {
                // The disposal check runs only when something is still being credited or remains;
                // a month that produces no credit keeps ValorBaixa at zero.
                BemBaixa baixa = BemControle.Value.GetBaixa();
                if (baixa != null)
                {
                    if (baixa.Data.Month == Mes && baixa.Data.Year == Ano)
                    {
                        // In the disposal month, the month's credit and everything still remaining
                        // move to ValorBaixa, and the regular amounts are cleared.
                        ValorBaixa = Valor + ValorRestante;
                        Valor = 0;
                        ValorRestante = 0;
                        ValorNaoCreditavel = 0;
                    }
                }
            }
        }

    }
}
