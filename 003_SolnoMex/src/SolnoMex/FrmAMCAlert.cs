using System.Windows.Forms;

namespace SolnoMex
{
	/// <summary>
	/// The licensing dialog "AMC Alert", as ProductLicense opens it.
	/// </summary>
	public class FrmAMCAlert : Form
	{
		public FrmAMCAlert()
		{
			Text = "AMC Alert";
			StartPosition = FormStartPosition.CenterScreen;
		}
	}
}
