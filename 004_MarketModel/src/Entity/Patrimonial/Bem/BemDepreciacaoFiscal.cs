/*
 * Provides the fiscal variant of the depreciation row. It fixes the type to Fiscal and feeds the
 * control's fiscal residual value, fiscal rate, start date, start-of-month flag and fiscal
 * depreciated amount into the shared calculation.
 */
using System.Collections.Generic;
using Market.Lib.Persistence;
using Market.Model.Lookup;
using Market.Lib.Persistence.Database.Map;
using Market.Lib;
using Market.Lib.Functions;
using Market.Model.Lookup.Patrimonial.Bem;

namespace Market.Model.Entity.Patrimonial.Bem
{
    public class BemDepreciacaoFiscal : BemDepreciacao
    {
        protected override TipoDepreciacao getTipoDepreciacao()
        {
            return TipoDepreciacao.Fiscal;
        }

        public override void AtualizarCalculoDepreciacao()
        {
            // Valor and ValorRestante are cleared first, so the early return below leaves zero
            // amounts.
            Valor = 0;
            ValorRestante = 0;

            if(BemControle == null || Ano == null || Mes == null)
                throw new MException("Informe o atributo Bem, Tipo, Ano e Mês para calcular a depreciação.");

            BemControle bem = BemControle.Value;
            // This repeats the base guard before ValorResidualFiscal.Value is read, which
            // otherwise requires a fiscal residual value on the control.
            if (bem.DataInicioDepreciacao == null || bem.TaxaDepreciacaoFiscal.GetValueOrDefault() == 0 || bem.ValorAquisicao.GetValueOrDefault() == 0)
                return;

            aplicarCalculoPadrao(bem.ValorResidualFiscal.Value, bem.TaxaDepreciacaoFiscal.Value, bem.DataInicioDepreciacao, bem.DepreciaTotalIniMes, bem.ValorDepreciadoFiscal.GetValueOrDefault());
        }
    }
}
