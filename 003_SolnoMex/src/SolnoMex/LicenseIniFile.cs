using System;
using System.Collections.Generic;
using System.IO;
using EnCryptDecrypt;

namespace SolnoMex
{
	/// <summary>
	/// The licence INI file: key=value lines in the section of the project
	/// (ProductLicense.ProjectName), in managed code. WriteSetting stores values encrypted with
	/// CryptorEngine and ReadSetting gives them back decrypted; WriteSetting_WithoutEncryption
	/// stores the text as given.
	/// </summary>
	public class LicenseIniFile
	{
		private string _Path;

		public LicenseIniFile(string path)
		{
			_Path = path;
		}

		/// <summary>The value of key, decrypted; a value not stored encrypted comes back as stored, a missing one as "".</summary>
		public string ReadSetting(string key)
		{
			string value = Find(key);
			try
			{
				return value == "" ? "" : CryptorEngine.Decrypt(value, true);
			}
			catch (FormatException)
			{
				return value;
			}
			catch (System.Security.Cryptography.CryptographicException)
			{
				return value;
			}
		}

		public void WriteSetting(string key, string value)
		{
			WriteSetting_WithoutEncryption(key, CryptorEngine.Encrypt(value ?? "", true));
		}

		public void WriteSetting_WithoutEncryption(string key, string value)
		{
			List<string> lines = File.Exists(_Path) ? new List<string>(File.ReadAllLines(_Path)) : new List<string>();
			int section = lines.FindIndex(l => IsSection(l));
			if (section < 0)
			{
				lines.Add("[" + ProductLicense.ProjectName + "]");
				section = lines.Count - 1;
			}
			int end = lines.FindIndex(section + 1, l => l.Trim().StartsWith("["));
			if (end < 0) end = lines.Count;
			int at = lines.FindIndex(section + 1, end - section - 1, l => IsKey(l, key));
			if (at >= 0) lines[at] = key + "=" + value;
			else lines.Insert(end, key + "=" + value);
			File.WriteAllLines(_Path, lines.ToArray());
		}

		private string Find(string key)
		{
			return new EPDP.APPCLASS.IniFile(_Path).ReadSetting(ProductLicense.ProjectName, key, 0, "");
		}

		private static bool IsSection(string line)
		{
			return line.Trim().Equals("[" + ProductLicense.ProjectName + "]", StringComparison.OrdinalIgnoreCase);
		}

		private static bool IsKey(string line, string key)
		{
			return line.IndexOf('=') > 0 && line.Substring(0, line.IndexOf('=')).Trim().Equals(key, StringComparison.OrdinalIgnoreCase);
		}
	}
}
