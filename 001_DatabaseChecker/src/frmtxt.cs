/*
 * Shows GlobalClass.strError in a read-only, unwrapped, scrolling text box with a Close button.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DatabaseChecker
{
	/// <summary>
	/// Shows the errors of a run (GlobalClass.strError).
	/// </summary>
	public class frmtxt : Form
	{
		private TextBox txtError;
		private Button btnClose;

		public frmtxt()
		{
			txtError = new TextBox();
			btnClose = new Button();
			txtError.Multiline = true;
			txtError.ReadOnly = true;
			txtError.ScrollBars = ScrollBars.Both;
			txtError.WordWrap = false;
			txtError.Location = new Point(12, 12);
			txtError.Size = new Size(660, 300);
			// The text is read once here, so errors added to strError after construction do not
			// appear.
			txtError.Text = GlobalClass.strError;
			btnClose.Text = "Close";
			btnClose.Location = new Point(597, 322);
			// With ShowDialog, this DialogResult closes the form; AcceptButton lets Enter do the
			// same.
			btnClose.DialogResult = DialogResult.OK;
			ClientSize = new Size(684, 357);
			Controls.Add(txtError);
			Controls.Add(btnClose);
			AcceptButton = btnClose;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Error Detail";
		}
	}
}
