/*
 * Encrypts and decrypts strings with TripleDES in ECB mode with PKCS7 padding, keyed by the
 * 16-byte MD5 hash of the class's UTF-8 passphrase constant. Criptografar returns Base64
 * ciphertext and Descriptografar reverses it, so only text produced with the same constant
 * decrypts.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Market.Lib.Functions {

	public class Crypt {

	  private const string SENHA = "CHANGE_ME_SECRET";

	  public static string Criptografar(string Message){

		UTF8Encoding utf8 = new UTF8Encoding();

		MD5CryptoServiceProvider MD5 = new MD5CryptoServiceProvider();
		byte[] key = MD5.ComputeHash(utf8.GetBytes(SENHA));

		TripleDESCryptoServiceProvider TripleDES = new TripleDESCryptoServiceProvider();
		TripleDES.Key = key;
		TripleDES.Mode = CipherMode.ECB;
		TripleDES.Padding = PaddingMode.PKCS7;

		byte[] data = utf8.GetBytes(Message);
		byte[] result;
		try{

		  ICryptoTransform encryptor = TripleDES.CreateEncryptor();
		  result = encryptor.TransformFinalBlock(data, 0, data.Length);

		}
		finally {

		  // Clear runs in finally, so both providers are released even when the transform throws.
		  TripleDES.Clear();
		  MD5.Clear();

		}

		return Convert.ToBase64String(result);

	  }

	  public static string Descriptografar(string Message){

		UTF8Encoding utf8 = new UTF8Encoding();

		MD5CryptoServiceProvider MD5 = new MD5CryptoServiceProvider();
		byte[] key = MD5.ComputeHash(utf8.GetBytes(SENHA));

		TripleDESCryptoServiceProvider TripleDES = new TripleDESCryptoServiceProvider();
		TripleDES.Key = key;
		TripleDES.Mode = CipherMode.ECB;
		TripleDES.Padding = PaddingMode.PKCS7;

		// Input that is not valid Base64 throws FormatException here, before any decryption. A
		// wrong key or damaged data typically fails later in TransformFinalBlock with a
		// CryptographicException.
		byte[] data = Convert.FromBase64String(Message);
		byte[] result;
		try{

		  ICryptoTransform decryptor = TripleDES.CreateDecryptor();
		  result = decryptor.TransformFinalBlock(data, 0, data.Length);

		}
		finally{

		  TripleDES.Clear();
		  MD5.Clear();

		}

		return utf8.GetString(result);

	  }

	}
}
