using System.Windows.Forms;

namespace SolnoMex
{
	/// <summary>
	/// The licensing dialog "Register", as frmProductKey opens it with the matching serial keys.
	/// </summary>
	public class FrmRegister : Form
	{
		public System.Data.DataTable DTSerialKey { get; set; }

		public FrmRegister()
		{
			Text = "Register";
			StartPosition = FormStartPosition.CenterScreen;
		}
	}
}
