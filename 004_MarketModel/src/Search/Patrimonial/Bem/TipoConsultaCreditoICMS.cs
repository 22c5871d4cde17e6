/*
 * ICMS credit query modes, valued 0 to 2: Analitica, Sintetica and Resumida, each described
 * through EnumAttribute.
 */
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Search.Patrimonial.Bem
{
    public enum TipoConsultaCreditoICMS
    {
        [EnumAttribute("Analítica", null)]
        Analitica = 0,
        [EnumAttribute("Sintética", null)]
        Sintetica = 1,
        [EnumAttribute("Resumida", null)]
        Resumida = 2

    }
}
