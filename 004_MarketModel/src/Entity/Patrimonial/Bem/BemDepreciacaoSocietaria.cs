/*
 * Computes corporate-book depreciation for one asset and month. It reads the corporate rate, start
 * date, residual value and amount already depreciated from the asset, then passes them to
 * aplicarCalculoPadrao.
 */
using Market.Lib;
using Market.Lib.Persistence.Database;
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Entity.Patrimonial.Bem
{
    public class BemDepreciacaoSocietaria : BemDepreciacao
    {
        protected override TipoDepreciacao getTipoDepreciacao()
        {
            return TipoDepreciacao.Societaria;
        }

        public override void AtualizarCalculoDepreciacao()
        {
            // These are zeroed first, so both the exception and the early return leave zero
            // amounts.
            Valor = 0M;
            ValorRestante = 0M;

            if (BemControle == null || !Ano.HasValue || !Mes.HasValue)
            {
                throw new MException("Informe o atributo Bem, Tipo, Ano e Mês para calcular a depreciação.");
            }

            var bem = BemControle.Value;
            // Nothing is computed without a start date, a nonzero rate and a nonzero acquisition
            // value. Past this check, the residual value is read with .Value, so it must be set.
            if (bem.DataInicioDepreciacaoSocietaria == null 
                || bem.TaxaDepreciacaoSocietaria.GetValueOrDefault() == 0M || bem.ValorAquisicao.GetValueOrDefault() == 0M)
            {
                return;
            }

            aplicarCalculoPadrao(bem.ValorResidualSocietaria.Value, bem.TaxaDepreciacaoSocietaria.Value, bem.DataInicioDepreciacaoSocietaria, bem.DepreciaTotalIniMesSocietaria,
                bem.ValorDepreciadoSocietario.GetValueOrDefault());
        }
    }
}
