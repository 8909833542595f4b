using System.Windows.Forms;

namespace SolnoMex
{
	/// <summary>
	/// The licensing dialog "Invalid Client", as ProductLicense opens it.
	/// </summary>
	public class FrmInvalidClientMsgBox : Form
	{
		public FrmInvalidClientMsgBox()
		{
			Text = "Invalid Client";
			StartPosition = FormStartPosition.CenterScreen;
		}
	}
}
