namespace EPDP
{
	/// <summary>
	/// Decrypts the settings that MintSync and SolreLia download (JSON holding the online
	/// connection string). Same cipher as EnCryptDecrypt.CryptorEngine.
	/// </summary>
	public class EPDP
	{
		public static string YewMintSync_Decrypt(string text, bool useHashing)
		{
			return EnCryptDecrypt.CryptorEngine.Decrypt(text, useHashing);
		}
	}
}
