/*
 * String extension helpers: padding, emptiness and equality tests, SQL quoting, digit filtering,
 * splitting, accent removal and fixed-width alignment. Many of them build on IsEmpty, which treats
 * null as empty and trims by default. Because of this, EqualsIgnoreCase and EqualsIgnoreNull
 * report null and "" (and, when trimming, blank text) as equal. Split also relies on IsEmpty to
 * decide when to stop, so its treatment of blank trailing text follows from that.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Market.Lib.Functions
{
    public static class StringHelper
    {
        /// <summary>
        /// Centraliza a string passada utilizando o tamanho máximo passado.
        /// </summary>
        /// <param name="source">Texto/String para ser centralizada</param>
        /// <param name="length">Tamanho máximo para centralizar a string</param>
        public static string PadBoth(this string source, int length)
        {
            // Example: "abc" with length 6 gives spaces 3 and padLeft 1+3=4, so " abc" becomes "
            // abc  "; the odd space goes to the right. If the text is longer than length, neither
            // pad changes it, so it is not cut.
            int spaces = length - source.Length;
            int padLeft = (spaces / 2) + source.Length;

            return source.PadLeft(padLeft).PadRight(length);
        }

        /// <summary>
        /// Insere ao final da string passada o token apenas se ainda não existir
        /// </summary>
        public static string SetEndToken(this string str, string token)
        {
            // Example: "C:\dir" with token "\" becomes "C:\dir\", while "C:\dir\" comes back
            // unchanged.
            if (!str.EndsWith(token))
                str += token;

            return str;
        }


        /// <summary>
        /// Indica se o texto está vazio
        /// </summary>
        /// <returns>TRUE se o texto estiver vazio</returns>
        public static bool IsEmpty(this string str, bool autoTrim = true)
        {
            if (str == null)
                return true;

            return (autoTrim ? str.Trim() : str).Equals("");
        }

        /// <summary>
        /// Compara dois textos ignorando o case
        /// </summary>
        public static bool EqualsIgnoreCase(this string value, string value2, bool autoTrim = false)
        {
            // Two empty values count as equal before the null test, so null matches "" (and blank
            // text when autoTrim is set).
            if (value.IsEmpty(autoTrim) && value2.IsEmpty(autoTrim))
                return true;

            if (value == null || value2 == null)
                return false;

            // ToUpper uses the current culture, so case folding can differ between cultures.
            return (autoTrim ? value.Trim() : value).ToUpper().Equals((autoTrim ? value2.Trim() : value2).ToUpper());
        }

        public static bool EqualsIgnoreNull(this string value, string value2, bool autoTrim = false)
        {
            if (value.IsEmpty(autoTrim) && value2.IsEmpty(autoTrim))
                return true;

            if (value == null || value2 == null)
                return false;

            return (autoTrim ? value.Trim() : value).Equals(autoTrim ? value2.Trim() : value2);
        }

        public static bool ContainsIgnoreCase(this string text, string substring)
        {
            // Both sides are treated as "" when null, so a null or empty substring is found in any
            // text.
            return text.EmptyIfNull().ToUpper().Contains(substring.EmptyIfNull().ToUpper());
        }

        /// <summary>
        /// Devolve a string passada entre aspas simples
        /// </summary>
        public static string QuotedStr(this string value)
        {
            // Quotes inside the value are not doubled here. GetLike doubles them before calling
            // this.
            return "'" + value + "'";
        }

        /// <summary>
        /// <para>Devolve somente números</para>
        /// </summary>
        /// <param name="Sender">Uma String</param>
        /// <returns>Uma String somente com caracteres numéricos</returns>
        public static string SomenteNumeros(this string Sender)
        {
            StringBuilder numeros = new StringBuilder();

            // Char.IsNumber also keeps non-ASCII numeric characters, not only 0 to 9.
            for (int i = 0; i < Sender.Length; i++)
                if (Char.IsNumber(Sender[i]))
                    numeros.Append(Sender[i]);

            return numeros.ToString();
        }

        public static string EmptyIfNull(this string value)
        {
            return value == null ? "" : value;
        }

        public static byte[] GetBytes(this string value, Encoding encoding = null)
        {
            // Padrão para Windows C#
            if(encoding == null)
                encoding = Encoding.UTF8;

            return encoding.GetBytes(value);
        }

        public static List<string> Split(this string value, string separator)
        {
            var result = new List<string>();

            int index = -1;
            // Stops once the rest is empty or only blanks, so blank text after the last separator
            // is dropped, while empty parts between separators are kept. Example: "a;;b" split on
            // ";" gives "a", "", "b", and "a;" gives only "a".
            while (!value.IsEmpty())
            {
                index = value.IndexOf(separator);
                // With no separator left, the whole rest becomes the last item and is then removed
                // completely.
                if (index == -1) index = value.Length;

                result.Add(value.Substring(0, index));
                value = value.Remove(0, index < value.Length ? index + separator.Length : value.Length);
            }

            return result;
        }

        public static string SplitPart(this string value, string separator, int index)
        {
            var items = value.Split(separator);
            // An index past the last item returns null instead of throwing.
            return items.Count > index ? items[index] : null;
        }

        /// <summary>
        /// Indica quando o valor textual passado existe
        /// </summary>
        /// <returns>True se o texto passado no primeiro parametro esta contido na lista</returns>
        public static bool In(this string value, params string[] values)
        {
            foreach (var item in values)
            {
                // The match is exact and case-sensitive.
                if (value.Equals(item))
                    return true;
            }

            return false;
        }

        public static string RemoveAccents(this string text)
        {
            StringBuilder sbReturn = new StringBuilder();
            // FormD splits accented letters into a base letter plus combining marks. Dropping the
            // NonSpacingMark characters keeps the base letters, so "ação" becomes "acao".
            var arrayText = text.Normalize(NormalizationForm.FormD).ToCharArray();
            foreach (char letter in arrayText)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(letter) != UnicodeCategory.NonSpacingMark)
                    sbReturn.Append(letter);
            }
            return sbReturn.ToString();
        }

        #region Inicio.Métodos da classe StringUtils
        /// <summary>
        /// Align's switch tests the literals 1 to 4, not these fields.
        /// </summary>
        public static int ALIGN_LEFT = 1;
        public static int ALIGN_RIGHT = 2;
        public static int ALIGN_CENTER = 3;
        public static int ALIGN_JUSTIFY = 4;

        /// <summary>
        /// Alinha conteúdo do texto de acordo com as opções passadas
        /// </summary>
        public static string Align(string as_source, int an_length, int an_align_option, string as_filler)
        {
            StringBuilder lsb_return = null;

            // A null source returns null without checking the length.
            if (as_source != null)
            {
                if (an_length >= 0)
                {
                    int li_diff_len = an_length - as_source.Length;
                    lsb_return = new StringBuilder(an_length);

                    switch (an_align_option)
                    {
                        // à esquerda
                        // [1234567890          ]
                        case 1:

                            lsb_return = new StringBuilder(as_source);
                            // The filler is appended whole, so a filler longer than one character
                            // can overshoot; the final Substring cuts the result to an_length. A
                            // source longer than an_length keeps its start.
                            while (lsb_return.Length < an_length)
                                lsb_return.Append(as_filler);

                            break;

                        // à direita
                        // [          1234567890]
                        case 2:

                            // A source longer than an_length keeps its last characters. Example:
                            // "1234567890" with length 4 gives "7890".
                            lsb_return = new StringBuilder(as_source.Substring(li_diff_len >= 0 ? 0 : as_source.Length - an_length));

                            while (lsb_return.Length < an_length)
                                lsb_return.Insert(0, as_filler);

                            break;

                        // justificar ao centro
                        // [     1234567890     ]
                        case 3:

                            // Fills the builder with filler first, then inserts the source at half
                            // the difference. Example: "abc" with length 7 and "*" gives
                            // "**abc*****", which is cut to "**abc**". A longer source loses half
                            // the excess at the start: "abcdef" with length 4 gives "bcde".
                            while (lsb_return.Length < an_length)
                                lsb_return.Append(as_filler);

                            lsb_return.Insert(li_diff_len > 0 ? li_diff_len / 2 : 0, li_diff_len > 0 ? as_source : as_source.Substring(-li_diff_len / 2));

                            break;

                        // Justify does not align; it only cuts or returns the text.
                        case 4:

                            lsb_return = new StringBuilder(as_source);
                            break;

                        default:

                            throw new ArgumentException("Tipo de alinhamento inválido");
                    }
                }
                else
                {
                    throw new ArgumentException("O tamanho da do resultado final (" + an_length + ") não pode ser negativo");
                }
            }

            // Each branch may leave the text longer than an_length; this final cut trims it to
            // exactly an_length.
            return lsb_return == null ? null : lsb_return.ToString().Substring(0, Math.Min(an_length, lsb_return.Length));
        }
        #endregion Fim.Métodos da classe StringUtils
    }
}
