using System.Drawing;
using System.Windows.Forms;

namespace SolnoMex
{
	public partial class FrmLicDetail
	{
		private Panel pnlHost;
		private Label label2;
		private Label label4;
		private Label label6;
		private Label label8;
		private Label label10;
		private Button btnClose;

		private void InitializeComponent()
		{
			pnlHost = new Panel();
			label2 = new Label();
			label4 = new Label();
			label6 = new Label();
			label8 = new Label();
			label10 = new Label();
			btnClose = new Button();
			pnlHost.SuspendLayout();
			SuspendLayout();
			int top = 12;
			foreach (Label label in new[] { label2, label4, label6, label8, label10 })
			{
				label.AutoSize = true;
				label.Location = new Point(12, top);
				pnlHost.Controls.Add(label);
				top += 24;
			}
			label2.Name = "label2";
			label4.Name = "label4";
			label6.Name = "label6";
			label8.Name = "label8";
			label10.Name = "label10";
			btnClose.Name = "btnClose";
			btnClose.Text = "Close";
			btnClose.Location = new Point(12, top);
			btnClose.Click += btnClose_Click;
			pnlHost.Controls.Add(btnClose);
			pnlHost.Dock = DockStyle.Fill;
			pnlHost.Name = "pnlHost";
			ClientSize = new Size(300, top + 40);
			Controls.Add(pnlHost);
			Name = "FrmLicDetail";
			Text = "Licence Detail";
			StartPosition = FormStartPosition.CenterScreen;
			Load += FrmLicDetail_Load;
			pnlHost.ResumeLayout(false);
			pnlHost.PerformLayout();
			ResumeLayout(false);
		}
	}
}
