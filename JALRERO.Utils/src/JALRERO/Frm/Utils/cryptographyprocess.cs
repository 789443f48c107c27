/*
 * Encrypts and decrypts strings with single DES in the provider's default CBC mode with PKCS7
 * padding, using one built-in 8-character constant as both key and IV and Base64 for the
 * ciphertext. Each public static method creates an instance and calls a private worker that pipes
 * the bytes through a CryptoStream into a MemoryStream.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;

namespace JALRERO.Frm.Utils
{
	public class CryptographyProcess
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string EncryptDes(string strQueryString)
		{
			return new CryptographyProcess().EncryptDesOne(strQueryString, "!#$a54?3");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string DecryptDes(string strQueryString)
		{
			// Restores '+' characters that URL query decoding turns into spaces, since Base64 uses
			// '+' and never uses spaces.
			strQueryString = strQueryString.Replace(" ", "+");
			return new CryptographyProcess().DecryptDesOne(strQueryString, "!#$a54?3");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string DecryptDesOne(string conteudo, string chave)
		{
			Encoding uTF = Encoding.UTF8;
			DESCryptoServiceProvider dESCryptoServiceProvider = new DESCryptoServiceProvider
			{
				Key = uTF.GetBytes(chave),
				IV = uTF.GetBytes(chave)
			};
			using (DESCryptoServiceProvider dESCryptoServiceProvider2 = dESCryptoServiceProvider)
			using (ICryptoTransform transform = dESCryptoServiceProvider2.CreateDecryptor())
			{
				byte[] bytes = Convert.FromBase64String(conteudo);
				MemoryStream memoryStream = new MemoryStream();
				using (CryptoStream cryptoStream = new CryptoStream(memoryStream, transform, CryptoStreamMode.Write))
				{
					cryptoStream.Write(bytes, 0, bytes.Length);
					// FlushFinalBlock checks and strips the padding of the last block, so bad
					// padding throws CryptographicException here.
					cryptoStream.FlushFinalBlock();
					return uTF.GetString(memoryStream.ToArray());
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string EncryptDesOne(string source, string key)
		{
			byte[] array = Encoding.UTF8.GetBytes(source);
			DESCryptoServiceProvider dESCryptoServiceProvider = new DESCryptoServiceProvider
			{
				Key = Encoding.UTF8.GetBytes(key),
				IV = Encoding.UTF8.GetBytes(key)
			};
			using (DESCryptoServiceProvider dESCryptoServiceProvider2 = dESCryptoServiceProvider)
			using (ICryptoTransform transform = dESCryptoServiceProvider2.CreateEncryptor())
			{
				MemoryStream memoryStream = new MemoryStream();
				using (CryptoStream cryptoStream = new CryptoStream(memoryStream, transform, CryptoStreamMode.Write))
				{
					cryptoStream.Write(array, 0, array.Length);
					// Without FlushFinalBlock the padded last block would never reach memoryStream
					// and the output would be cut short.
					cryptoStream.FlushFinalBlock();
					return Convert.ToBase64String(memoryStream.ToArray());
				}
			}
		}
	}
}
