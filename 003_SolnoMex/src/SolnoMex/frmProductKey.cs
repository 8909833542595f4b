/*
 * Collects a box key and a product key and checks them against a licensing database before handing
 * over to a registration form. On load it reads a connection string and a machine identifier
 * through a ProductLicense helper. When both are non-empty, it looks up the highest installation
 * number and hides Submit if that installation is tied to this machine. Submit validates both
 * fields, then either looks up a matching inactive key row and opens FrmRegister with a copy of
 * it, or, with no connection string, calls AMCOpen_RegisterNo. The connection string and entered
 * keys live in public static fields so other code can read them after this form closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SolnoMex
{
    public class frmProductKey : Form
    {
        public frmProductKey()
        {
            this.InitializeComponent();
            // Created after InitializeComponent and used by the Load and Submit handlers, so it
            // must exist before the form is shown.
            this.prol = new ProductLicense();
        }

        private void frmProductKey_Load(object sender, EventArgs e)
        {
            this.textBox_boxkey.Focus();
            this.textBox_boxkey.Select();
            // PR_Con is reused by btn_submit_Click; when it is empty, Submit skips the database
            // lookup and takes the AMCOpen_RegisterNo branch.
            frmProductKey.PR_Con = this.prol.GetCFISI();
            this.lblMainPCArrayNo.Text = this.prol.GetMainPCUniqueno();
            // If either value is blank, the whole check is skipped and Submit keeps its designer
            // default (visible).
            if (frmProductKey.PR_Con.Trim() != "" && this.lblMainPCArrayNo.Text.Trim() != "")
            {
                try
                {
                    double num = 0.0;
                    // IsNull(..., 0) turns an empty table's NULL maximum into 0, so a row normally
                    // comes back even when no installations exist.
                    DataTable dataTable = this.prol.getdata("Select IsNull(MAX(Installation_No),0) as Installation_No from [" + ProductLicense.ProjectName.Replace("'", "''").Trim() + "'", frmProductKey.PR_Con);
                    bool flag = dataTable.Rows.Count > 0;
                    if (flag)
                    {
                        // Conversion.Val reads the leading number, e.g. "5" gives 5.0, and
                        // Conversions.ToString(5.0) yields "5" for the next query.
                        num = Conversion.Val(dataTable.Rows[0][0].ToString());
                        ProductLicense productLicense = this.prol;
                        string selectsql = "Select 1 as Main_PC from []  Where Acc_No='" + this.lblMainPCArrayNo.Text.Trim().Replace("'", "''") + "'  and Installation_No='" + Conversions.ToString(num) + "'";
                        DataTable dataTable2 = productLicense.getdata(selectsql, frmProductKey.PR_Con);
                        bool flag2 = dataTable2.Rows.Count > 0;
                        // A row here means this machine's identifier is recorded under the latest
                        // installation number, so key entry is blocked.
                        if (flag2)
                        {
                            this.lbl_Alert.Visible = true;
                            this.lbl_Alert.Text = "Given Box key is server system.";
                            this.btn_submit.Visible = false;
                        }
                        else
                        {
                            this.lbl_Alert.Visible = false;
                            this.btn_submit.Visible = true;
                        }
                    }
                    else
                    {
                        this.btn_submit.Visible = false;
                    }
                }
                catch (Exception ex)
                {
                    // Any failure during the lookup hides both the alert and Submit, leaving only
                    // Cancel, and shows the full exception text.
                    this.lbl_Alert.Visible = false;
                    this.btn_submit.Visible = false;
                    MessageBox.Show(ex.ToString(), ProductLicense.ProjectName);
                }
            }
        }

        private void frmProductKey_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so the form sees Enter before the focused
            // control and turns it into a Tab move.
            bool flag = e.KeyCode == Keys.Return;
            if (flag)
            {
                SendKeys.Send("{TAB}");
            }
            bool flag2 = e.KeyCode == Keys.Escape;
            if (flag2)
            {
                // In the "MainPcArrayNo" module the whole application ends; otherwise only this
                // form closes.
                bool flag3 = FrmDemoExpireAlert._Module.Trim() == "MainPcArrayNo";
                if (flag3)
                {
                    Application.Exit();
                }
                else
                {
                    this.Close();
                }
            }
        }

        private void btn_submit_Click(object sender, EventArgs e)
        {
            this.lbl_Alert.Visible = false;
            try
            {
                // Blank fields stop here with a message from validation_Click, before any query
                // runs.
                bool flag = this.validation_Click();
                if (flag)
                {
                    DataTable dataTable = new DataTable();
                    bool flag2 = frmProductKey.PR_Con.Trim() != "";
                    if (flag2)
                    {
                        ProductLicense productLicense = this.prol;
                        // A key counts only if both keys match on one row whose Active_Status
                        // equals the name of the InActive enum member.
                        string selectsql = string.Concat(new string[]
                        {
                            "Select Installation_No, Customer_Name, ActiveRallId from []  Where BoxKey='",
                            this.textBox_boxkey.Text.Trim().Replace("'", "''"),
                            "' and ProductKey='",
                            this.textBox_productkey.Text.Trim().Replace("'", "''"),
                            "'  and Active_Status='",
                            ProductLicense.WStatus.InActive.ToString(),
                            "'"
                        });
                        dataTable = productLicense.getdata(selectsql, frmProductKey.PR_Con);
                        bool flag3 = dataTable != null && dataTable.Rows.Count > 0;
                        if (flag3)
                        {
                            // The keys are stored statically before FrmRegister opens, so they are
                            // already set while that form runs.
                            frmProductKey.PR_BoxKey = this.textBox_boxkey.Text.Trim();
                            frmProductKey.PR_ProductKey = this.textBox_productkey.Text.Trim();
                            // Dropping TopMost and hiding this form keeps it from covering the
                            // registration dialog.
                            this.TopMost = false;
                            base.Hide();
                            base.SendToBack();
                            FrmRegister frmRegister = new FrmRegister();
                            // Copy gives FrmRegister its own table, independent of this local one.
                            frmRegister.DTSerialKey = dataTable.Copy();
                            frmRegister.BringToFront();
                            // ShowDialog blocks until FrmRegister closes; only then does this form
                            // close.
                            frmRegister.ShowDialog();
                            frmRegister.TopMost = true;
                            this.Close();
                        }
                        else
                        {
                            this.lbl_Alert.Visible = true;
                            this.lbl_Alert.Text = "Given License key is invalid.";
                        }
                    }
                    else
                    {
                        this.TopMost = false;
                        base.Hide();
                        frmProductKey.PR_BoxKey = this.textBox_boxkey.Text.Trim();
                        frmProductKey.PR_ProductKey = this.textBox_productkey.Text.Trim();
                        // Called after PR_BoxKey and PR_ProductKey are set, so both are already
                        // filled in when it runs.
                        this.prol.AMCOpen_RegisterNo();
                        this.Close();
                    }
                }
            }
            catch
            {
                // Any exception from the query or the registration dialog is reported as an
                // invalid key.
                this.lbl_Alert.Visible = true;
                this.lbl_Alert.Text = "Given License key is invalid.";
            }
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            // Shared by the Cancel button and the title-bar X button, mirroring the Escape
            // handling.
            bool flag = FrmDemoExpireAlert._Module.Trim() == "MainPcArrayNo";
            if (flag)
            {
                Application.Exit();
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Checks the box key before the product key; the first blank one gets the message and
        /// focus, and true comes back only when both are non-blank after trimming.
        /// </summary>
        private bool validation_Click()
        {
            this.lbl_Alert.Visible = false;
            bool flag = this.textBox_boxkey.Text.Trim() == "";
            bool result;
            if (flag)
            {
                this.lbl_Alert.Text = "Please enter the box key.";
                this.lbl_Alert.Visible = true;
                this.textBox_boxkey.Focus();
                result = false;
            }
            else
            {
                bool flag2 = this.textBox_productkey.Text.Trim() == "";
                if (flag2)
                {
                    this.lbl_Alert.Text = "Please enter the product key.";
                    this.lbl_Alert.Visible = true;
                    this.textBox_productkey.Focus();
                    result = false;
                }
                else
                {
                    result = true;
                }
            }
            return result;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both btnClose and button_cancel are wired to button_cancel_Click, and KeyPreview routes
        /// keys through frmProductKey_KeyDown.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmProductKey));
            this.splitContainer1 = new SplitContainer();
            this.pnlLogo = new Panel();
            this.btnClose = new Button();
            this.lblTitle = new Label();
            this.pnlContent = new Panel();
            this.lbl_Alert = new Label();
            this.pnlButtons = new Panel();
            this.lblMainPCArrayNo = new Label();
            this.button_cancel = new Button();
            this.btn_submit = new Button();
            this.textBox_productkey = new TextBox();
            this.lblProductKey = new Label();
            this.textBox_boxkey = new TextBox();
            this.lblBoxKey = new Label();
            this.pnlBottomBorder = new Panel();
            this.pnlRightBorder = new Panel();
            this.pnlLeftBorder = new Panel();
            ((ISupportInitialize)this.splitContainer1).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.BackColor = Color.FromArgb(0, 120, 106);
            this.splitContainer1.Panel1.Controls.Add(this.pnlLogo);
            this.splitContainer1.Panel1.Controls.Add(this.btnClose);
            this.splitContainer1.Panel1.Controls.Add(this.lblTitle);
            this.splitContainer1.Panel2.BackColor = Color.White;
            this.splitContainer1.Panel2.Controls.Add(this.pnlContent);
            this.splitContainer1.Panel2.Controls.Add(this.pnlBottomBorder);
            this.splitContainer1.Panel2.Controls.Add(this.pnlRightBorder);
            this.splitContainer1.Panel2.Controls.Add(this.pnlLeftBorder);
            this.splitContainer1.Size = new Size(460, 304);
            this.splitContainer1.SplitterDistance = 41;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 1;
            // 
            // pnlLogo
            // 
            this.pnlLogo.BackgroundImage = (Image)resources.GetObject("pnlLogo.BackgroundImage");
            this.pnlLogo.BackgroundImageLayout = ImageLayout.Stretch;
            this.pnlLogo.Location = new Point(2, 1);
            this.pnlLogo.Name = "pnlLogo";
            this.pnlLogo.Size = new Size(40, 40);
            this.pnlLogo.TabIndex = 9;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.FlatAppearance.BorderColor = Color.White;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Verdana", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new Point(414, 10);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(39, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.TabStop = false;
            this.btnClose.Text = "X";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.button_cancel_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("Verdana", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Location = new Point(47, 14);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(87, 14);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "Product Key";
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.lbl_Alert);
            this.pnlContent.Controls.Add(this.pnlButtons);
            this.pnlContent.Controls.Add(this.textBox_productkey);
            this.pnlContent.Controls.Add(this.lblProductKey);
            this.pnlContent.Controls.Add(this.textBox_boxkey);
            this.pnlContent.Controls.Add(this.lblBoxKey);
            this.pnlContent.Dock = DockStyle.Fill;
            this.pnlContent.Location = new Point(3, 0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new Size(454, 259);
            this.pnlContent.TabIndex = 1;
            // 
            // lbl_Alert
            // 
            this.lbl_Alert.AutoSize = true;
            this.lbl_Alert.Font = new Font("Verdana", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lbl_Alert.ForeColor = Color.Red;
            this.lbl_Alert.Location = new Point(33, 146);
            this.lbl_Alert.Name = "lbl_Alert";
            this.lbl_Alert.Size = new Size(98, 14);
            this.lbl_Alert.TabIndex = 4;
            this.lbl_Alert.Text = "Alert Message";
            this.lbl_Alert.Visible = false;
            // 
            // pnlButtons
            // 
            this.pnlButtons.BackColor = Color.FromArgb(241, 241, 241);
            this.pnlButtons.Controls.Add(this.lblMainPCArrayNo);
            this.pnlButtons.Controls.Add(this.button_cancel);
            this.pnlButtons.Controls.Add(this.btn_submit);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Location = new Point(0, 212);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(454, 47);
            this.pnlButtons.TabIndex = 2;
            // 
            // lblMainPCArrayNo
            // 
            this.lblMainPCArrayNo.AutoSize = true;
            this.lblMainPCArrayNo.Location = new Point(9, 17);
            this.lblMainPCArrayNo.Name = "lblMainPCArrayNo";
            this.lblMainPCArrayNo.Size = new Size(0, 13);
            this.lblMainPCArrayNo.TabIndex = 46;
            this.lblMainPCArrayNo.Visible = false;
            // 
            // button_cancel
            // 
            this.button_cancel.BackColor = Color.White;
            this.button_cancel.FlatStyle = FlatStyle.Flat;
            this.button_cancel.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.button_cancel.ForeColor = Color.FromArgb(0, 120, 106);
            this.button_cancel.Location = new Point(343, 8);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new Size(89, 30);
            this.button_cancel.TabIndex = 1;
            this.button_cancel.Text = "Cancel";
            this.button_cancel.UseVisualStyleBackColor = false;
            this.button_cancel.Click += new EventHandler(this.button_cancel_Click);
            // 
            // btn_submit
            // 
            this.btn_submit.BackColor = Color.FromArgb(0, 120, 106);
            this.btn_submit.FlatStyle = FlatStyle.Flat;
            this.btn_submit.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btn_submit.ForeColor = Color.White;
            this.btn_submit.Location = new Point(249, 8);
            this.btn_submit.Name = "btn_submit";
            this.btn_submit.Size = new Size(89, 30);
            this.btn_submit.TabIndex = 0;
            this.btn_submit.Text = "Submit";
            this.btn_submit.UseVisualStyleBackColor = false;
            this.btn_submit.Click += new EventHandler(this.btn_submit_Click);
            // 
            // textBox_productkey
            // 
            this.textBox_productkey.Location = new Point(30, 111);
            this.textBox_productkey.MaxLength = 50;
            this.textBox_productkey.Name = "textBox_productkey";
            this.textBox_productkey.Size = new Size(387, 21);
            this.textBox_productkey.TabIndex = 1;
            // 
            // lblProductKey
            // 
            this.lblProductKey.AutoSize = true;
            this.lblProductKey.Location = new Point(27, 91);
            this.lblProductKey.Name = "lblProductKey";
            this.lblProductKey.Size = new Size(84, 13);
            this.lblProductKey.TabIndex = 43;
            this.lblProductKey.Text = "Product Key";
            // 
            // textBox_boxkey
            // 
            this.textBox_boxkey.Location = new Point(30, 57);
            this.textBox_boxkey.MaxLength = 50;
            this.textBox_boxkey.Name = "textBox_boxkey";
            this.textBox_boxkey.Size = new Size(387, 21);
            this.textBox_boxkey.TabIndex = 0;
            // 
            // lblBoxKey
            // 
            this.lblBoxKey.AutoSize = true;
            this.lblBoxKey.Location = new Point(27, 37);
            this.lblBoxKey.Name = "lblBoxKey";
            this.lblBoxKey.Size = new Size(63, 13);
            this.lblBoxKey.TabIndex = 41;
            this.lblBoxKey.Text = "Box Key";
            // 
            // pnlBottomBorder
            // 
            this.pnlBottomBorder.BackColor = Color.FromArgb(0, 120, 106);
            this.pnlBottomBorder.Dock = DockStyle.Bottom;
            this.pnlBottomBorder.Location = new Point(3, 259);
            this.pnlBottomBorder.Name = "pnlBottomBorder";
            this.pnlBottomBorder.Size = new Size(454, 3);
            this.pnlBottomBorder.TabIndex = 5;
            // 
            // pnlRightBorder
            // 
            this.pnlRightBorder.BackColor = Color.FromArgb(0, 120, 106);
            this.pnlRightBorder.Dock = DockStyle.Right;
            this.pnlRightBorder.Location = new Point(457, 0);
            this.pnlRightBorder.Name = "pnlRightBorder";
            this.pnlRightBorder.Size = new Size(3, 262);
            this.pnlRightBorder.TabIndex = 4;
            // 
            // pnlLeftBorder
            // 
            this.pnlLeftBorder.BackColor = Color.FromArgb(0, 120, 106);
            this.pnlLeftBorder.Dock = DockStyle.Left;
            this.pnlLeftBorder.Location = new Point(0, 0);
            this.pnlLeftBorder.Name = "pnlLeftBorder";
            this.pnlLeftBorder.Size = new Size(3, 262);
            this.pnlLeftBorder.TabIndex = 3;
            // 
            // frmProductKey
            // 
            this.AutoScaleDimensions = new SizeF(7f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(460, 304);
            this.Controls.Add(this.splitContainer1);
            this.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "frmProductKey";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Product Key";
            this.Load += new EventHandler(this.frmProductKey_Load);
            this.KeyDown += new KeyEventHandler(this.frmProductKey_KeyDown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.splitContainer1).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            this.ResumeLayout(false);
        }

        private ProductLicense prol;

        private IContainer components = null;

        private SplitContainer splitContainer1;

        private Panel pnlLogo;

        private Button btnClose;

        private Label lblTitle;

        private Panel pnlBottomBorder;

        private Panel pnlRightBorder;

        private Panel pnlLeftBorder;

        private Panel pnlContent;

        private Label lbl_Alert;

        private Panel pnlButtons;

        private Button button_cancel;

        private Button btn_submit;

        private TextBox textBox_productkey;

        private Label lblProductKey;

        private TextBox textBox_boxkey;

        private Label lblBoxKey;

        private Label lblMainPCArrayNo;

        /// <summary>
        /// Set in frmProductKey_Load; an empty value sends Submit down the path with no database
        /// lookup.
        /// </summary>
        public static string PR_Con = "";

        /// <summary>
        /// Filled only after a successful Submit, with the trimmed text from the key boxes.
        /// </summary>
        public static string PR_BoxKey = "";

        public static string PR_ProductKey = "";
    }
}
