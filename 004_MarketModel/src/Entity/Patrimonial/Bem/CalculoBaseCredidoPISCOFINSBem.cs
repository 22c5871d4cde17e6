/*
 * Two bases for an asset's PIS/COFINS credit: 0 uses the depreciation charges and 1 the
 * acquisition value, as the labels state.
 */
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Entity.Patrimonial.Bem
{
    /// <summary>
    /// Descreve a base de cálculo do crédito de PIS/COFINS do bem
    /// </summary>
    public enum CalculoBaseCredidoPISCOFINSBem
    {
        [EnumAttribute("Calcular com base nos encargos de depreciação", null)]
        BaseEncargosDepreciacao = 0,

        [EnumAttribute("Calcular com base no valor de aquisição", null)]
        BaseValorAquisicao = 1,
    }
}
