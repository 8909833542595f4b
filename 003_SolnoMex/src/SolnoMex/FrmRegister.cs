using System.Windows.Forms;

namespace SolnoMex
{
	/// <summary>
	/// The licensing dialog "Register", as ProductLicense opens it.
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
