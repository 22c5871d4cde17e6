/*
 * Base for the monthly depreciation rows of an asset-acquisition control. Each row is keyed by the
 * control, the depreciation type, the month and the year. A subclass supplies the type through
 * getTipoDepreciacao and implements AtualizarCalculoDepreciacao by passing its own residual value,
 * annual rate, start date and already-depreciated amount to aplicarCalculoPadrao. That method
 * computes the depreciable base, prorates the starting month by days, and caps the result at what
 * is left of the base through atualizaValorRestante. When the asset's disposal falls in the month,
 * it recomputes up to the disposal day and moves the remainder into ValorBaixa.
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
    [Table("patrimonial", "tb_bem_depreciacao", "Depreciação do bem", false)]
    public abstract class BemDepreciacao : BaseDadoUsuarioDataHora
    {
        /// <summary>
        /// The enum values are stored in tp_depreciacao, which is part of the key, so fiscal and
        /// corporate depreciation for the same month are separate rows.
        /// </summary>
        public enum TipoDepreciacao
        {
            [EnumAttribute("Fiscal")]
            Fiscal = 0,
            [EnumAttribute("Societária")]
            Societaria = 1
        }

        private LookupBemControle bemControle;
        private int? mes;
        private int? ano;
        private decimal valorResidual;
        private decimal valorBaseCalculo;
        private decimal taxaAnual;
        private decimal valor;
        private decimal valorRestante;
        private decimal valorAcumulado;
        private decimal valorBaixa;


        /// <summary>
        /// The constructor creates an empty lookup, so a new instance starts with a non-null
        /// BemControle.
        /// </summary>
        public BemDepreciacao()
        {
            bemControle = new LookupBemControle();
        }

        /// <summary>
        /// Chama a aplicação do cálculo de depreciação de acordo com o tipo de apropriação
        /// </summary>
        public abstract void AtualizarCalculoDepreciacao();
        /// <summary>
        /// Each subclass returns its fixed type here; Tipo exposes it as a read-only key column.
        /// </summary>
        protected abstract TipoDepreciacao getTipoDepreciacao();

        [Field(Name = "cd_bem_controle", Description = "Controle de aquisição do bem", IsPK = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Controle")]
        public LookupBemControle BemControle
        {
            get { return bemControle; }
            set { SetPropertyValue<LookupBemControle>(ref bemControle, value, "BemControle"); }
        }

        /// <summary>
        /// This has no setter: the type comes from the concrete class, not from stored state.
        /// </summary>
        [Field(Name = "tp_depreciacao", Description = "Tipo de depreciação", IsPK = true, Domain = typeof(DmInt))]
        [FieldView(DisplayText = "Tipo")]
        public TipoDepreciacao Tipo
        {
            get { return getTipoDepreciacao(); }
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

        [Field(Name = "vl_residual", Description = "Valor residual", NotNull = true, Domain = typeof(DmValor))]
        [FieldView(DisplayText = "Vl.Residual", DisplayTextImp = "Vl.Resid.")]
        public decimal ValorResidual
        {
            get { return valorResidual; }
            set { SetPropertyValue<decimal>(ref valorResidual, value, "ValorResidual"); }
        }

        [Field(Name = "vl_bc", Description = "Valor da base de cálculo", NotNull = true, Domain = typeof(DmValor))]
        [FieldView(DisplayText = "Vl.BC")]
        public decimal ValorBaseCalculo
        {
            get { return valorBaseCalculo; }
            set { SetPropertyValue<decimal>(ref valorBaseCalculo, value, "ValorBaseCalculo"); }
        }

        [Field(Name = "pr_taxa_anual", Description = "Taxa anual", NotNull = true, Domain = typeof(DmValor))]
        [FieldView(DisplayText = "Taxa")]
        public decimal TaxaAnual
        {
            get { return taxaAnual; }
            set { SetPropertyValue<decimal>(ref taxaAnual, value, "TaxaAnual"); }
        }


        /// <summary>
        /// This holds the total depreciated up to the previous month; it is an input that the
        /// caller sets, and the calculation never changes it.
        /// </summary>
        [Field(Name = "vl_depreciacao_acumulada", Description = "Valor da depreciação acumulada até o mês anterior", NotNull = true, Domain = typeof(DmValor))]
        [FieldView(DisplayText = "Vl.Acumulado", DisplayTextImp = "Vl.Acum.")]
        public decimal ValorAcumulado
        {
            get { return valorAcumulado; }
            set { SetPropertyValue<decimal>(ref valorAcumulado, value, "ValorAcumulado"); }
        }

        [Field(Name = "vl_depreciacao", Description = "Valor de depreciação", NotNull = true, Domain = typeof(DmValor))]
        [FieldView(DisplayText = "Vl.Depreciação", DisplayTextImp = "Vl.Deprec.")]
        public decimal Valor
        {
            get { return valor; }
            set { SetPropertyValue<decimal>(ref valor, value, "Valor"); }
        }

        [Field(Name = "vl_depreciacao_restante", Description = "Valor de depreciação restante", NotNull = true, Domain = typeof(DmValor))]
        [FieldView(DisplayText = "Vl.Restante")]
        public decimal ValorRestante
        {
            get { return valorRestante; }
            set { SetPropertyValue<decimal>(ref valorRestante, value, "ValorRestante"); }
        }

        [Field(Name = "vl_depreciacao_baixa", Description = "Valor da depreciação das baixas", NotNull = true, Domain = typeof(DmValor))]
        [FieldView(DisplayText = "Vl.Baixa")]
        public decimal ValorBaixa
        {
            get { return valorBaixa; }
            set { SetPropertyValue<decimal>(ref valorBaixa, value, "ValorBaixa"); }
        }

        /// <summary>
        /// Ano and Mes must be set, or .Value throws. The method returns without touching any field
        /// when there is no start date, the rate is zero, or the acquisition value is zero.
        /// </summary>
        protected void aplicarCalculoPadrao(decimal vlResidual, decimal txAnual, DateTime? dataIniDepreciacao, bool depreciaInicioMes, decimal vlDeprecido)
        {
            BemControle bem = BemControle.Value;

            if (dataIniDepreciacao == null || txAnual == 0 || bem.ValorAquisicao.GetValueOrDefault() == 0)
                return;

            ValorResidual = vlResidual;
            // The base excludes the ICMS credit to be appropriated and the residual value. For
            // example, 10000 - 1200 - 800 = 8000.
            ValorBaseCalculo = bem.ValorAquisicao.GetValueOrDefault() - bem.ValorCreditoICMSApropriar - ValorResidual;
            TaxaAnual = txAnual;

            // Day count of the month, used to prorate by days.
            int qtdDiasMes = DateTimeHelper.FinalMes(new DateTime(Ano.Value, Mes.Value, 1)).Day;
            // A full month counts all of its days. In the start month, the count is the last day
            // minus the start day, so a start on 10 March gives 31 - 10 = 21 days.
            int qtdDiasUso = qtdDiasMes;
            if (dataIniDepreciacao.Value.Month == Mes && dataIniDepreciacao.Value.Year == Ano)
            {
                qtdDiasUso = (DateTimeHelper.FinalMes(dataIniDepreciacao.Value).Day - dataIniDepreciacao.Value.Day);
            }

            // With depreciaInicioMes set, the whole base is charged at once, and the cap below
            // trims it to what is left.
            if (depreciaInicioMes)
                Valor = ValorBaseCalculo;
            else
                Valor = getValorDepreciacao(ValorBaseCalculo, TaxaAnual, qtdDiasMes, qtdDiasUso);

            // What is left of the base subtracts both the accumulated value from earlier rows and
            // the amount depreciated elsewhere that the subclass passes in.
            decimal valorBCDeprecicaoRestante = ValorBaseCalculo - ValorAcumulado - vlDeprecido;

            atualizaValorRestante(valorBCDeprecicaoRestante);

            //BAIXA - ATUALIZA DEPRECIAÇÃO
            if (ValorRestante > 0 || Valor > 0)
            {
                BemBaixa baixa = bem.GetBaixa();
                if (baixa != null)
                {
                    if (baixa.Data.Month == Mes && baixa.Data.Year == Ano)
                    {
                        // Days of use in the disposal month run from the 1st, or from the start
                        // date when depreciation also began in that month. A disposal on the 20th
                        // after a start on the 1st gives 20 - 1 = 19 days.
                        DateTime dtInicioActual = DateTimeHelper.InicioMes(baixa.Data);
                        if (dataIniDepreciacao.Value.Month == Mes && dataIniDepreciacao.Value.Year == Ano)
                        {
                            dtInicioActual = dataIniDepreciacao.Value;
                        }

                        // A disposal dated before the start of depreciation throws a plain
                        // Exception, not an MException.
                        if (baixa.Data < dataIniDepreciacao.Value)
                            throw new Exception("Data da baixa não pode ser menor que a data de início da depreciação.");

                        int diasUso = (baixa.Data.Day - dtInicioActual.Day);

                        Valor = getValorDepreciacao(ValorBaseCalculo, TaxaAnual, qtdDiasMes, diasUso);
                        atualizaValorRestante(valorBCDeprecicaoRestante);
                        // After recomputing the partial month, whatever base is still
                        // undepreciated is recorded as the disposal value. This branch is the only
                        // place that writes ValorBaixa.
                        ValorBaixa = ValorRestante;
                        ValorRestante = 0;
                    }
                }
            }
        }

        /// <summary>
        /// This is the monthly share of the annual rate, prorated by days and rounded to six
        /// decimal places. A base of 8000 at 10% over a full 31-day month gives about 66.666667;
        /// diasMesAtual must be nonzero.
        /// </summary>
        private decimal getValorDepreciacao(decimal valorBaseCalculo, decimal taxaAnual, int diasMesAtual, int diasUsoMes)
        {
            return Math.Round(valorBaseCalculo * ((taxaAnual / 100) / 12 / diasMesAtual * diasUsoMes), 6);
        }

        /// <summary>
        /// This caps Valor at the remaining base: a negative remainder yields 0. Otherwise
        /// ValorRestante is what is left after this month's charge.
        /// </summary>
        private void atualizaValorRestante(decimal valorBCDeprecicaoRestante)
        {
            if (Valor > valorBCDeprecicaoRestante)
            {
                Valor = valorBCDeprecicaoRestante < 0 ? 0 : valorBCDeprecicaoRestante;
                ValorRestante = 0;
            }
            else
                ValorRestante = valorBCDeprecicaoRestante - Valor;
        }
    }
}
