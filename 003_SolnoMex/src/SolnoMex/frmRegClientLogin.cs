using System.Windows.Forms;

namespace SolnoMex
{
	/// <summary>
	/// The licensing dialog "Client Login", as ProductLicense opens it.
	/// </summary>
	public class frmRegClientLogin : Form
	{
		public string Flag { get; set; }

		public frmRegClientLogin()
		{
			Text = "Client Login";
			StartPosition = FormStartPosition.CenterScreen;
		}
	}
}
