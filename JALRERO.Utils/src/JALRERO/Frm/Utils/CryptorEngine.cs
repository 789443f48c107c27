/*
 * Produces a lowercase hex MD5 digest of text, and turns text into Base64 TripleDES ciphertext and
 * back with a key built into both Encrypt and Decrypt. The two cipher methods must get the same
 * useHashing value, because it decides how the key is derived; a mismatch gives a different key,
 * so Decrypt will not recover the text.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;

namespace JALRERO.Frm.Utils
{
	public static class CryptorEngine
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string CreateMD5(string input)
		{
			// Encoding.ASCII turns each non-ASCII character into '?', so inputs that differ only
			// in such characters give the same hash.
			byte[] array = MD5.Create().ComputeHash(Encoding.ASCII.GetBytes(input));
			StringBuilder stringBuilder = new StringBuilder();
			for (int i = 0; i < array.Length; i++)
			{
				byte b = array[i];
				// "x2" writes two lowercase hex digits per byte and keeps leading zeros (0x0a
				// becomes "0a"), so the 16-byte digest always becomes 32 characters.
				stringBuilder.Append(b.ToString("x2"));
			}
			return stringBuilder.ToString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string Encrypt(string toEncrypt, bool useHashing)
		{
			byte[] array = Encoding.UTF8.GetBytes(toEncrypt);
			string @string = "Titanium.Utils.Summer2015";
			byte[] array2;
			// With hashing the key is the 16-byte MD5 of the constant, which TripleDES takes as a
			// two-part key; without it, the first 24 characters give 24 UTF-8 bytes, a three-part
			// key.
			if (useHashing)
			{
				MD5CryptoServiceProvider mD5CryptoServiceProvider = new MD5CryptoServiceProvider();
				array2 = mD5CryptoServiceProvider.ComputeHash(Encoding.UTF8.GetBytes(@string));
				mD5CryptoServiceProvider.Clear();
			}
			else
			{
				array2 = Encoding.UTF8.GetBytes(@string.Substring(0, 24));
			}
			TripleDESCryptoServiceProvider tripleDESCryptoServiceProvider = new TripleDESCryptoServiceProvider();
			tripleDESCryptoServiceProvider.Key = array2;
			// ECB takes no IV, so the same text and key always give the same Base64 output; PKCS7
			// pads to a multiple of 8 bytes, e.g. 5 bytes become one block and 8 bytes become two.
			tripleDESCryptoServiceProvider.Mode = CipherMode.ECB;
			tripleDESCryptoServiceProvider.Padding = PaddingMode.PKCS7;
			ICryptoTransform cryptoTransform = tripleDESCryptoServiceProvider.CreateEncryptor();
			byte[] array3 = cryptoTransform.TransformFinalBlock(array, 0, array.Length);
			tripleDESCryptoServiceProvider.Clear();
			return Convert.ToBase64String(array3, 0, array3.Length);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string Decrypt(string cipherString, bool useHashing)
		{
			// Input that is not valid Base64 throws FormatException here, before any decryption.
			byte[] array = Convert.FromBase64String(cipherString);
			string @string = "Titanium.Utils.Summer2015";
			byte[] array2;
			if (useHashing)
			{
				MD5CryptoServiceProvider mD5CryptoServiceProvider = new MD5CryptoServiceProvider();
				array2 = mD5CryptoServiceProvider.ComputeHash(Encoding.UTF8.GetBytes(@string));
				mD5CryptoServiceProvider.Clear();
			}
			else
			{
				array2 = Encoding.UTF8.GetBytes(@string.Substring(0, 24));
			}
			TripleDESCryptoServiceProvider tripleDESCryptoServiceProvider = new TripleDESCryptoServiceProvider();
			tripleDESCryptoServiceProvider.Key = array2;
			tripleDESCryptoServiceProvider.Mode = CipherMode.ECB;
			tripleDESCryptoServiceProvider.Padding = PaddingMode.PKCS7;
			ICryptoTransform cryptoTransform = tripleDESCryptoServiceProvider.CreateDecryptor();
			// A wrong key or altered ciphertext usually fails the PKCS7 padding check and throws
			// CryptographicException.
			byte[] bytes = cryptoTransform.TransformFinalBlock(array, 0, array.Length);
			tripleDESCryptoServiceProvider.Clear();
			return Encoding.UTF8.GetString(bytes);
		}
	}
}
