using System;
using System.Security.Cryptography;
using System.Text;

namespace EnCryptDecrypt
{
	/// <summary>
	/// The project's cipher: Triple DES (ECB, PKCS7) over UTF-8 text, Base64 outside. With
	/// useHashing the key is the MD5 hash of the key text, otherwise the key text's own bytes.
	/// </summary>
	public class CryptorEngine
	{
		private const string SecurityKey = "MintSync.SolnoMex.SolreLia";

		public static string Encrypt(string toEncrypt, bool useHashing)
		{
			byte[] data = Encoding.UTF8.GetBytes(toEncrypt);
			using (ICryptoTransform t = Cipher(useHashing).CreateEncryptor())
				return Convert.ToBase64String(t.TransformFinalBlock(data, 0, data.Length));
		}

		public static string Decrypt(string cipherString, bool useHashing)
		{
			byte[] data = Convert.FromBase64String(cipherString);
			using (ICryptoTransform t = Cipher(useHashing).CreateDecryptor())
				return Encoding.UTF8.GetString(t.TransformFinalBlock(data, 0, data.Length));
		}

		private static TripleDES Cipher(bool useHashing)
		{
			byte[] key;
			if (useHashing)
				using (MD5 md5 = MD5.Create())
					key = md5.ComputeHash(Encoding.UTF8.GetBytes(SecurityKey));
			else
				key = Encoding.UTF8.GetBytes(SecurityKey.Substring(0, 24));
			TripleDES des = TripleDES.Create();
			des.Key = key;
			des.Mode = CipherMode.ECB;
			des.Padding = PaddingMode.PKCS7;
			return des;
		}
	}
}
