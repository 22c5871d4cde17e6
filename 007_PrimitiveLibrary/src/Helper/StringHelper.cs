/*
 * String extensions for empty tests, comparisons, parsing, splitting and accent removal, plus
 * symmetric text encryption. IsNumber builds on IsEmpty and SomenteNumeros, and SplitPart builds
 * on Split. The comparisons build on IsEmpty, whose default trimming makes whitespace-only text
 * count as empty. Criptografar and Descriptografar derive the same key from a passphrase, so text
 * decrypts only with the passphrase it was encrypted with.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace PrimitiveLibrary.Helper
{
    public static class StringHelper
    {
        /// <summary>
        /// Passphrase used when the caller passes an empty or blank senha.
        /// </summary>
        private const string SENHA = "CHANGE_ME_PASSPHRASE";
        
        public static bool IsNumber(this string text)
        {
            // True only when every character is a digit per Char.IsNumber: "123" gives true, while
            // "12 3" and "" give false.
            return !text.IsEmpty() && text.Equals(text.SomenteNumeros());
        }

        public static string PadBoth(this string source, int length)
        {
            int diff = length - source.Length;
            // For "ab" and length 7, diff is 5, the left pad goes to 2+2=4 giving "  ab", and
            // PadRight fills to "  ab   ", so the extra space of an odd difference goes right. A
            // source longer than length is returned unchanged.
            int padLeft = (diff / 2) + source.Length;
            return source.PadLeft(padLeft).PadRight(length);
        }

        public static string SetEndToken(this string str, string token)
        {
            if (!str.EndsWith(token))
            {
                str += token;
            }
            return str;
        }

        public static bool IsEmpty(this string str, bool autoTrim = true)
        {
            return str == null || (autoTrim ? str.Trim() : str).Equals("");
        }

        public static bool EqualsIgnoreCase(this string value, string value2, bool autoTrim = false)
        {
            // Two empty values count as equal, so null and "" match each other, and with autoTrim
            // so does "  ".
            if (value.IsEmpty(autoTrim) && value2.IsEmpty(autoTrim))
            {
                return true;
            }
            if (value != null && value2 != null)
            {
                // ToUpper uses the current culture.
                return (autoTrim ? value.Trim() : value).ToUpper().Equals((autoTrim ? value2.Trim() : value2).ToUpper());
            }
            return false;
        }

        public static bool EqualsIgnoreNull(this string value, string value2, bool autoTrim = false)
        {
            if (value.IsEmpty(autoTrim) && value2.IsEmpty(autoTrim))
            {
                return true;
            }
            if (value != null && value2 != null)
            {
                return (autoTrim ? value.Trim() : value).Equals(autoTrim ? value2.Trim() : value2);
            }
            return false;
        }

        public static bool ContainsIgnoreCase(this string text, string substring)
        {
            // Null on either side acts as "", and an empty substring always gives true.
            return text.EmptyIfNull().ToUpper().Contains(substring.EmptyIfNull().ToUpper());
        }

        public static string QuotedStr(this string value)
        {
            return "'" + value + "'";
        }

        public static string SomenteNumeros(this string Sender)
        {
            StringBuilder Text = new StringBuilder();
            for (int i = 0; i < Sender.Length; i++)
            {
                if (Char.IsNumber(Sender[i]))
                    Text.Append(Sender[i]);
            }

            return Text.ToString();
        }

        public static string EmptyIfNull(this string value)
        {
            if (value != null)
            {
                return value;
            }
            return "";
        }

        public static byte[] GetBytes(this string value, Encoding encoding = null)
        {
            if (encoding == null)
            {
                return Encoding.UTF8.GetBytes(value);
            }
            return encoding.GetBytes(value);
        }

        public static List<string> Split(this string value, string separator)
        {
            List<string> list = new List<string>();

            int index = -1;
            // IsEmpty trims, so the loop ends once the remainder is blank. Split on ",", "a,,b"
            // gives "a", "" and "b"; for "a," the trailing empty part is dropped, and for "a, "
            // the trailing space is dropped too.
            while (!value.IsEmpty())
            {
                index = value.IndexOf(separator);
                if (index == -1)
                {
                    // With no separator left, the rest of the string becomes the last part and is
                    // removed whole.
                    index = value.Length;
                }
                list.Add(value.Substring(0, index));
                value = value.Remove(0, index < value.Length ? (index + separator.Length) : value.Length);
            }
            return list;
        }

        public static string SplitPart(this string value, string separator, int index)
        {
            List<string> parts = value.Split(separator);
            if (parts.Count > index)
            {
                return parts[index];
            }
            // An index beyond the last part gives null.
            return null;
        }

        public static bool In(this string value, params string[] values)
        {
            foreach (var item in values)
            {
                // Plain case-sensitive, ordinal Equals.
                if (value.Equals(item))
                {
                    return true;
                }
            }
            return false;
        }

        public static string RemoveAccents(this string text)
        {
            StringBuilder sbReturn = new StringBuilder();
            // FormD splits accented letters into a base letter plus combining marks, and dropping
            // the NonSpacingMark characters turns "ação" into "acao".
            var arrayText = text.Normalize(NormalizationForm.FormD).ToCharArray();

            foreach (char letter in arrayText)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(letter) != UnicodeCategory.NonSpacingMark)
                    sbReturn.Append(letter);
            }

            return sbReturn.ToString();
        }

        public static bool Contains(this string[] array, string text, bool caseSensitive = false)
        {
            foreach (string item in array)
            {
                // By default, matching goes through EqualsIgnoreCase, so a null or empty item
                // matches a null or empty text.
                if (caseSensitive)
                {
                    if (item.Equals(text))
                    {
                        return true;
                    }
                }
                else if (item.EqualsIgnoreCase(text))
                {
                    return true;
                }
            }
            return false;
        }

        public static String Criptografar(this string Message, string senha = "")
        {
            String Passphrase = senha.Trim() == "" ? SENHA : senha;

            byte[] Results;
            UTF8Encoding UTF8 = new UTF8Encoding();
            MD5CryptoServiceProvider HashProvider = new MD5CryptoServiceProvider();
            // The passphrase's 16-byte MD5 digest becomes the TripleDES key; ECB mode needs no IV,
            // so the key alone decides the output.
            byte[] TDESKey = HashProvider.ComputeHash(UTF8.GetBytes(Passphrase));
            TripleDESCryptoServiceProvider TDESAlgorithm = new TripleDESCryptoServiceProvider();

            TDESAlgorithm.Key = TDESKey;
            TDESAlgorithm.Mode = CipherMode.ECB;
            TDESAlgorithm.Padding = PaddingMode.PKCS7;

            byte[] DataToEncrypt = UTF8.GetBytes(Message);
            try
            {
                ICryptoTransform Encryptor = TDESAlgorithm.CreateEncryptor();
                Results = Encryptor.TransformFinalBlock(DataToEncrypt, 0, DataToEncrypt.Length);
            }
            finally
            {
                // Clear runs in finally, so the algorithm and hash objects are released even when
                // the transform throws.
                TDESAlgorithm.Clear();
                HashProvider.Clear();
            }
            // Base64 keeps the ciphertext as plain text, and Descriptografar expects exactly this
            // form.
            return Convert.ToBase64String(Results);
        }

        public static string Descriptografar(this string Message, string senha = "")
        {
            String Passphrase = senha.Trim() == "" ? SENHA : senha;

            byte[] Results;
            UTF8Encoding UTF8 = new UTF8Encoding();
            MD5CryptoServiceProvider HashProvider = new MD5CryptoServiceProvider();
            byte[] TDESKey = HashProvider.ComputeHash(UTF8.GetBytes(Passphrase));
            TripleDESCryptoServiceProvider TDESAlgorithm = new TripleDESCryptoServiceProvider();

            TDESAlgorithm.Key = TDESKey;
            TDESAlgorithm.Mode = CipherMode.ECB;
            TDESAlgorithm.Padding = PaddingMode.PKCS7;

            // The input must be the Base64 text from Criptografar; invalid Base64 throws
            // FormatException before any decryption.
            byte[] DataToDecrypt = Convert.FromBase64String(Message);
            try
            {
                ICryptoTransform Decryptor = TDESAlgorithm.CreateDecryptor();
                Results = Decryptor.TransformFinalBlock(DataToDecrypt, 0, DataToDecrypt.Length);
            }
            finally
            {
                TDESAlgorithm.Clear();
                HashProvider.Clear();
            }
            return UTF8.GetString(Results);
        }
    }
}
