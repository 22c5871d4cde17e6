/*
 * Checks an EAN-13 barcode string by recomputing its check digit.
 */
namespace Market.Lib.Functions
{
    public static class ValidationUtils
    {
        public static bool EAN13Valido(string ean13)
        {
            bool ret = ean13.Length == 13;

            if (ret)
            {
                int b;
                b = int.Parse(ean13[ean13.Length - 1].ToString());
                string aux;
                aux = ean13.Substring(0, ean13.Length - 1);
                int soma;
                soma = 0;
                for (int i = 0; i <= aux.Length - 1; i++)
                {
                    // The first 12 digits are weighted 1, 3, 1, 3 and so on. A non-digit character
                    // makes int.Parse throw.
                    soma = soma + (int.Parse(aux[i].ToString()) * int.Parse("131313131313"[i].ToString()));
                }
                int digito;
                // The outer % 10 turns a sum ending in 0 into digit 0 instead of 10. A sum of 89
                // gives 1.
                digito = (10 - (soma % 10)) % 10;
                ret = (b == digito);
            }
            return ret;
        }
    }
}
