/*
 * Stores and calculates one month's PIS and COFINS credit for an asset-acquisition control record.
 * Each row is keyed by the control, the month and the year. AtualizaCalculoCreditoPISCOFINS zeroes
 * both amounts and checks the key. It then copies the control's base-calculation type, the given
 * depreciation, the rates from FiscalCons and the acquisition value into the row. Finally it hands
 * off to one of two private calculations, chosen by that type. Both calculations apply the stored
 * rates as percentages and round each amount to two decimal places.
 */
using System;
using System.Collections.Generic;
using Market.Lib.Persistence;
using Market.Model.Lookup;
using Market.Lib.Persistence.Database.Map;
using Market.Lib;
using Market.Lib.Functions;
using Market.Model.Lookup.Patrimonial.Bem;
using Market.Model.Entity.Fiscal;

namespace Market.Model.Entity.Patrimonial.Bem
{
    [Table("patrimonial", "tb_bem_credito_pis_cofins", "Crédito PIS COFINS do bem", false)]
    public class BemCreditoPISCOFINS : BaseDadoUsuarioDataHora
    {
        private LookupBemControle bemControle;
        private int? mes;
        private int? ano;
        /// <summary>
        /// This is nullable; it stays null on rows whose control has no base-calculation type,
        /// because the calculation then copies nothing.
        /// </summary>
        private CalculoBaseCredidoPISCOFINSBem? calculoBaseCreditoPISCOFINS;
        private decimal valorAquisicao;
        private decimal valorDepreciacao;
        private int? parcela;
        private decimal pis;
        private decimal valorPIS;
        private decimal cofins;
        private decimal valorCOFINS;

        /// <summary>
        /// BemControle, Mes and Ano together form the primary key.
        /// </summary>
        [Field(Name = "cd_bem_controle", Description = "Código do bem", IsPK = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Controle")]
        public LookupBemControle BemControle
        {
            get { return bemControle; }
            set { SetPropertyValue<LookupBemControle>(ref bemControle, value, "BemControle"); }
        }

        [Field(Name = "nr_mes", Description = "Mês", IsPK = true, Domain = typeof(DmInt))]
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

        [Field(Name = "tp_calculo_base_credito", Description = "Tipo do cálculo da base de crédito de PIS/COFINS", Domain = typeof(DmInt))]
        [FieldView(DisplayText = "Tipo Cálc.BC")]
        public CalculoBaseCredidoPISCOFINSBem? CalculoBaseCreditoPISCOFINS
        {
            get { return calculoBaseCreditoPISCOFINS; }
            set { SetPropertyValue<CalculoBaseCredidoPISCOFINSBem?>(ref calculoBaseCreditoPISCOFINS, value, "CalculoBaseCreditoPISCOFINS"); }
        }

        [Field(Name = "vl_aquisicao", Description = "Valor de aquisição", NotNull=true, Domain = typeof(DmValor))]
        [FieldView(DisplayText = "Vl.Aquisição")]
        public decimal ValorAquisicao
        {
            get { return valorAquisicao; }
            set { SetPropertyValue<decimal>(ref valorAquisicao, value, "ValorAquisicao"); }
        }

        [Field(Name = "vl_depreciacao", Description = "Valor de depreciação do bem no mês", NotNull = true, Domain = typeof(DmValor))]
        [FieldView(DisplayText = "Vl.Depreciação")]
        public decimal ValorDepreciacao
        {
            get { return valorDepreciacao; }
            set { SetPropertyValue<decimal>(ref valorDepreciacao, value, "ValorDepreciacao"); }
        }

        /// <summary>
        /// This is nullable because only the acquisition-value calculation fills it.
        /// </summary>
        [Field(Name = "nr_parcela", Description = "Parcela da apropriação", Domain = typeof(DmInt))]
        [FieldView(DisplayText = "Parc.")]
        public int? Parcela
        {
            get { return parcela; }
            set { SetPropertyValue<int?>(ref parcela, value, "Parcela"); }
        }

        /// <summary>
        /// This holds a percentage, not a fraction; the calculations divide it by 100.
        /// </summary>
        [Field(Name = "pr_pis", Description = "Percentual PIS", NotNull = true, Domain = typeof(DmPercentual))]
        [FieldView(DisplayText = "PIS")]
        public decimal PIS
        {
            get { return pis; }
            set { SetPropertyValue<decimal>(ref pis, value, "PIS"); }
        }

        [Field(Name = "vl_pis", Description = "Valor do PIS", NotNull = true, Domain = typeof(DmValor))]
        [FieldView(DisplayText = "Vl.PIS")]
        public decimal ValorPIS
        {
            get { return valorPIS; }
            set { SetPropertyValue<decimal>(ref valorPIS, value, "ValorPIS"); }
        }

        [Field(Name = "pr_cofins", Description = "Percentual COFINS", NotNull = true, Domain = typeof(DmPercentual))]
        [FieldView(DisplayText = "COFINS")]
        public decimal COFINS
        {
            get { return cofins; }
            set { SetPropertyValue<decimal>(ref cofins, value, "COFINS"); }
        }

        [Field(Name = "vl_cofins", Description = "Valor COFINS", NotNull = true, Domain = typeof(DmValor))]
        [FieldView(DisplayText = "Vl.COFINS")]
        public decimal ValorCOFINS
        {
            get { return valorCOFINS; }
            set { SetPropertyValue<decimal>(ref valorCOFINS, value, "ValorCOFINS"); }
        }

        /// <summary>
        /// valorDepreciacao is used only by the depreciation-based calculation.
        /// numeroMesesComDepreciacaoPISCOFINS is used only by the acquisition-based one, as the
        /// count of months already credited.
        /// </summary>
        public void AtualizaCalculoCreditoPISCOFINS(decimal valorDepreciacao, int numeroMesesComDepreciacaoPISCOFINS)
        {
            // The amounts are reset first, so every early exit leaves them at zero rather than at
            // an earlier result.
            ValorPIS = decimal.Zero;
            ValorCOFINS = decimal.Zero;

            // This tests the backing field directly; Ano and Mes are only checked here, but they
            // are part of the row's key.
            if (bemControle == null || Ano == null || Mes == null)
                throw new MException("Informe o atributo Bem,  Ano e Mês para calcular o crédito de PIS COFINS.");

            BemControle bem = BemControle.Value;
            // Without both a base-calculation type and a CSTPC on the control, the method ends
            // with zero amounts, and the other fields keep their previous values.
            if (bem.CalculoBaseCreditoPISCOFINS != null && bem.CSTPC != null)
            {
                CalculoBaseCreditoPISCOFINS = bem.CalculoBaseCreditoPISCOFINS;
                // The given depreciation is stored before dispatch, because
                // calcularSobreEncargosDepreciacao reads it from the property.
                ValorDepreciacao = valorDepreciacao;

                // The rates are read from the FiscalCons constants on every call, not from the
                // control.
                PIS = Convert.ToDecimal(FiscalCons.ALIQ_PIS);
                COFINS = Convert.ToDecimal(FiscalCons.ALIQ_COFINS);

                ValorAquisicao = bem.ValorAquisicao.GetValueOrDefault();

                // The switch has no default case, so any other type value leaves both amounts at
                // zero.
                switch (bem.CalculoBaseCreditoPISCOFINS)
                {
                    case CalculoBaseCredidoPISCOFINSBem.BaseEncargosDepreciacao:
                        calcularSobreEncargosDepreciacao();
                        break;
                    case CalculoBaseCredidoPISCOFINSBem.BaseValorAquisicao:
                        calcularSobreValorAquisicao(numeroMesesComDepreciacaoPISCOFINS);
                        break;
                }
            }
        }

        /// <summary>
        /// Depreciation-based credit: a depreciation of 1000 at a rate of 1.65 gives a PIS value of
        /// 16.50.
        /// </summary>
        private void calcularSobreEncargosDepreciacao()
        {
            ValorPIS = Math.Round(ValorDepreciacao * (PIS / 100), 2);
            ValorCOFINS = Math.Round(ValorDepreciacao * (COFINS / 100), 2);
        }

        /// <summary>
        /// Credit on the acquisition value, split in equal monthly fractions while the instalment is
        /// within the asset's calculation period. With 5 months already credited the instalment is
        /// 6; once it passes PeriodoCalculo the credit stays zero, though Parcela is still
        /// recorded.
        /// </summary>
        private void calcularSobreValorAquisicao(int numeroMesesComDepreciacaoPISCOFINS)
        {
            Parcela = numeroMesesComDepreciacaoPISCOFINS + 1;
            if (Parcela <= BemControle.Value.PeriodoCalculo)
            {
                // The monthly share is the acquisition value spread evenly over PeriodoCalculo.
                // For example, 12000 over 48 months is 250, which at a rate of 7.6 gives a COFINS
                // value of 19.00.
                decimal valorMensal = ValorAquisicao / Convert.ToDecimal(BemControle.Value.PeriodoCalculo);
                ValorPIS = Math.Round(valorMensal * (PIS / 100), 2);
                ValorCOFINS = Math.Round(valorMensal * (COFINS / 100), 2);
            }
        }
    }
}
