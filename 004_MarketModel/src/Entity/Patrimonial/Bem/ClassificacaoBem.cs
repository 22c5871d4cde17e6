/*
 * Two classes numbered 0 and 1, an individual asset and a resulting asset, each labelled through
 * EnumAttribute.
 */
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Entity.Patrimonial.Bem
{
    /// <summary>
    /// Descreve a classificação do bem
    /// </summary>
    public enum ClassificacaoBem
    {
        [EnumAttribute("Bem individual", null)]
        BemIndividual = 0,

        [EnumAttribute("Bem resultante", null)]
        BemResultante = 1,
    }
}
