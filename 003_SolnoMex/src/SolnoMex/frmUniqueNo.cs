using System.Windows.Forms;

namespace SolnoMex
{
	/// <summary>
	/// The licensing dialog "Unique No", as ProductLicense opens it.
	/// </summary>
	public class frmUniqueNo : Form
	{
		public frmUniqueNo()
		{
			Text = "Unique No";
			StartPosition = FormStartPosition.CenterScreen;
		}
	}
}
