/*
 * Only 0 and 2 are defined, so a stored 1 matches no member. The labels describe credit tied only
 * to non-cumulative revenue, or to both kinds.
 */
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Entity.Patrimonial.Bem
{
    /// <summary>
    /// Descreve o vínculo do crédito de PIS/COFINS com as receitas
    /// </summary>
    public enum VinculoCreditoPISCOFINS
    {
        [EnumAttribute("Crédito vinculado somente as receitas não cumulativas", null)]
        SomenteReceitaCumulativa = 0,

        [EnumAttribute("Crédito vinculado as receitas cumulativas e não cumulativas", null)]
        Ambos = 2,
    }
}
