/*
 * Unlike most lists here, each EnumAttribute carries a two-letter code (NO, ST, IS, OU) besides
 * its label; the member numbers run 0 to 3.
 */
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Entity.Fiscal.Cadastro
{
    /// <summary>
    /// Descreve o tipo de tributação de PIS/COFINS
    /// </summary>
    public enum TipoCSTPISCOFINS
    {
        [EnumAttribute("Normal", "NO")]
        Normal = 0,

        [EnumAttribute("Substituição tributária", "ST")]
        ST = 1,

        [EnumAttribute("Isento", "IS")]
        IS = 2,

        [EnumAttribute("Outros", "OU")]
        Outros = 3,
    }
}
