/*
 * Shows one license's details. The caller sets the five P_ properties before showing the form, and
 * Load trims them into labels, reformatting only the renew date; the close button closes the form.
 */
using System;
using System.Drawing;
using SolnoMex;
using System.Windows.Forms;

namespace SolnoMex
{
    public partial class FrmLicDetail : Form
    {
        public FrmLicDetail()
        {
            InitializeComponent();
            BackColor = Color.FromArgb(237, 243, 243);
            ObjTransmitter.SetTransparent(pnlHost, Color.Transparent);
        }
        public string P_ProjectName { get; set; }
        public string P_ClientCode { get; set; }
        public string P_Version { get; set; }
        public string P_ActiveDate { get; set; }
        public string P_RenewDate { get; set; }


        private void FrmLicDetail_Load(object sender, EventArgs e)
        {
            label2.Text = P_ProjectName.Trim();
            label4.Text = P_ClientCode.Trim();
            label6.Text = P_Version.Trim();

            // Parse throws on an empty or unparseable renew date, and every P_ property must be
            // non-null because Load calls Trim or Parse on each one.
            var renewDate = DateTime.Parse(P_RenewDate);
            label8.Text = renewDate.ToString(TKgaXfp9uQcxBq4eSS7.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(35658));
            label10.Text = P_ActiveDate.Trim();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
