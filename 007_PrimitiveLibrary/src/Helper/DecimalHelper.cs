/*
 * Decimal-to-text helpers: a dot-separated form for database text and a display form with a fixed
 * number of decimals.
 */
using System;

namespace PrimitiveLibrary.Helper
{
    public static class DecimalHelper
    {
        public static string FormatoValorBD(this decimal valor)
        {
            // ToString uses the current culture, so under a comma-decimal culture 1234,5 becomes
            // 1234.5; the default format adds no group separators.
            return valor.ToString().Replace(",", ".");
        }

        public static string FormatoValorBD(this decimal? valor)
        {
            if (!valor.HasValue)
            {
                return "null";
            }

            return valor.ToString().Replace(",", ".");
        }

        public static string FormatoValor(this decimal valor, int decimais = 2)
        {
            // With decimais 3 the mask is {0:0.000}; 0 or less gives {0:0}, which rounds to a
            // whole number.
            string mask = "{0:0";
            if (decimais > 0)
            {
                mask += ".";
                for (int i = 0; i < decimais; i++)
                {
                    mask += "0";
                }
            }
            mask += "}";

            return string.Format(mask, valor);
        }
    }
}
