using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EPDP.APPCLASS
{
	/// <summary>
	/// Reads an INI file ([section] lines and key=value lines), as GetPrivateProfileString does,
	/// in managed code.
	/// </summary>
	public class IniFile
	{
		private string _Path;

		public IniFile(string path)
		{
			_Path = path;
		}

		/// <summary>
		/// The value of key in section (both matched in any letter case), cut to size - 1
		/// characters; defaultValue when the file, section or key is missing.
		/// </summary>
		public string ReadSetting(string section, string key, uint size, string defaultValue)
		{
			string value = defaultValue;
			if (File.Exists(_Path))
			{
				bool inSection = false;
				foreach (string raw in File.ReadAllLines(_Path))
				{
					string line = raw.Trim();
					if (line.StartsWith("[") && line.EndsWith("]"))
						inSection = line.Substring(1, line.Length - 2).Trim().Equals(section, StringComparison.OrdinalIgnoreCase);
					else if (inSection && line.IndexOf('=') > 0 && line.Substring(0, line.IndexOf('=')).Trim().Equals(key, StringComparison.OrdinalIgnoreCase))
					{
						value = line.Substring(line.IndexOf('=') + 1).Trim();
						break;
					}
				}
			}
			if (size > 0 && value != null && value.Length > size - 1)
				value = value.Substring(0, (int)size - 1);
			return value;
		}
	}

	/// <summary>
	/// A message box that closes itself after the given time.
	/// </summary>
	public class AutoClosingMessageBox
	{
		public static void Show(string text, string caption, int timeout)
		{
			using (Form box = new Form())
			using (Timer timer = new Timer())
			{
				Label label = new Label { Text = text, AutoSize = true, MaximumSize = new Size(400, 0), Location = new Point(12, 12) };
				Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
				box.Text = caption;
				box.FormBorderStyle = FormBorderStyle.FixedDialog;
				box.StartPosition = FormStartPosition.CenterScreen;
				box.MinimizeBox = box.MaximizeBox = false;
				box.Controls.Add(label);
				box.Controls.Add(ok);
				box.AcceptButton = ok;
				box.ClientSize = new Size(Math.Max(label.PreferredSize.Width + 24, 200), label.PreferredSize.Height + 60);
				ok.Location = new Point(box.ClientSize.Width - ok.Width - 12, box.ClientSize.Height - ok.Height - 12);
				timer.Interval = Math.Max(timeout, 1);
				timer.Tick += (s, e) => box.Close();
				timer.Start();
				box.ShowDialog();
			}
		}
	}
}
