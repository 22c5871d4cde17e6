using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace PrimitiveLibrary.Function
{
    /// <summary>
    /// Utilitários para MD5.
    /// </summary>
    public static class MD5Utils
    {
        /// <summary>
        /// Obtém o código MD5 de um texto, em hexadecimal minúsculo.
        /// Função compativel com a do PHP.
        /// </summary>
        public static string GerarMD5(string input)
        {
            // Use input string to calculate MD5 hash
            using (MD5 md5 = MD5.Create())
            {
                byte[] inputBytes = System.Text.Encoding.UTF8.GetBytes(input);
                byte[] hashBytes = md5.ComputeHash(inputBytes);

                // Convert the byte array to hexadecimal string
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < hashBytes.Length; i++)
                {
                    sb.Append(hashBytes[i].ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
