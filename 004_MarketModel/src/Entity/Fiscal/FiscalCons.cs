/*
 * Shared fiscal constants: the PIS and COFINS rates, and the invoice model enum, which pairs a
 * text with a code for each model.
 */
using Market.Lib.Persistence.Database;
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Entity.Fiscal
{
    public class FiscalCons
    {
        public static decimal ALIQ_PIS = 1.65M;
        public static decimal ALIQ_COFINS = 7.60M;

        [EnumHeader(true, false, false)]
        public enum Modelo
        {
            [EnumAttribute("Eletrônica", "55")] Eletronica = 0,
            [EnumAttribute("Normal", "A1")] Manual = 1
        }
    }
}
