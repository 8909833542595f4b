/*
 * A borderless, screen-centred alert window that tells the user the trial period has ended and
 * offers next steps through its buttons and keyboard shortcuts. The licence-number and
 * trial-request buttons only act when ProductLicense._ServerPC is set. They then hide and close
 * this window and pass control to a ProductLicense registration or reactivation routine; otherwise
 * they exit the application. The info button shows an encrypted machine identifier on a panel that
 * overlays the message, and the panel's close button or Escape hides it again.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace SolnoMex
{
public class FrmDemoExpireAlert : Form
{
    public static string PR_Project = "";

    public static string PR_Con = "";

    public static string PR_BoxKey = "";

    public static string PR_ProductKey = "";

    public static string _Module = "";

    private IContainer components;

    private ProductLicense productLicense = new ProductLicense();

    private SplitContainer splitContainer1;

    private Panel pnlLogo;

    private Button btnClose;

    private Label lblTitle;

    private Panel pnlBottomBorder;

    private Panel pnlRightBorder;

    private Panel pnlLeftBorder;

    private Panel pnlContent;

    private Label lblMessage;

    private Panel pnlButtons;

    private Button btnExit;

    private Button btnRequestTrial;

    private Button btnLicenseNo;

    private Button btnInfo;

    private Panel pnlPCUniqueno;

    private TextBox txtMainPCUniqueno;

    private Button btnClosePCUniqueno;

    private Label lblPCUniqueno;

    private Panel pnlMessage;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FrmDemoExpireAlert));
        splitContainer1 = new SplitContainer();
        btnInfo = new System.Windows.Forms.Button();
        pnlLogo = new System.Windows.Forms.Panel();
        btnClose = new System.Windows.Forms.Button();
        lblTitle = new System.Windows.Forms.Label();
        pnlContent = new System.Windows.Forms.Panel();
        lblMessage = new System.Windows.Forms.Label();
        pnlButtons = new System.Windows.Forms.Panel();
        btnRequestTrial = new System.Windows.Forms.Button();
        btnLicenseNo = new System.Windows.Forms.Button();
        btnExit = new System.Windows.Forms.Button();
        pnlPCUniqueno = new System.Windows.Forms.Panel();
        txtMainPCUniqueno = new System.Windows.Forms.TextBox();
        pnlBottomBorder = new System.Windows.Forms.Panel();
        pnlRightBorder = new System.Windows.Forms.Panel();
        pnlLeftBorder = new System.Windows.Forms.Panel();
        btnClosePCUniqueno = new System.Windows.Forms.Button();
        lblPCUniqueno = new System.Windows.Forms.Label();
        pnlMessage = new System.Windows.Forms.Panel();
        ((System.ComponentModel.ISupportInitialize)(splitContainer1)).BeginInit();
        splitContainer1.Panel1.SuspendLayout();
        splitContainer1.Panel2.SuspendLayout();
        splitContainer1.SuspendLayout();
        pnlContent.SuspendLayout();
        pnlButtons.SuspendLayout();
        pnlPCUniqueno.SuspendLayout();
        pnlMessage.SuspendLayout();
        SuspendLayout();
        splitContainer1.Dock = DockStyle.Fill;
        splitContainer1.FixedPanel = FixedPanel.Panel1;
        splitContainer1.Location = new Point(0, 0);
        splitContainer1.Name = "SplitContainer1";
        splitContainer1.Orientation = Orientation.Horizontal;
        splitContainer1.Panel1.BackColor = Color.Red;
        splitContainer1.Panel1.Controls.Add(btnInfo);
        splitContainer1.Panel1.Controls.Add(pnlLogo);
        splitContainer1.Panel1.Controls.Add(btnClose);
        splitContainer1.Panel1.Controls.Add(lblTitle);
        splitContainer1.Panel2.BackColor = Color.White;
        splitContainer1.Panel2.Controls.Add(pnlContent);
        splitContainer1.Panel2.Controls.Add(pnlBottomBorder);
        splitContainer1.Panel2.Controls.Add(pnlRightBorder);
        splitContainer1.Panel2.Controls.Add(pnlLeftBorder);
        splitContainer1.Size = new Size(292, 177);
        splitContainer1.SplitterDistance = 41;
        splitContainer1.SplitterWidth = 1;
        splitContainer1.TabIndex = 1;
        btnInfo.BackColor = Color.Transparent;
        btnInfo.FlatAppearance.BorderColor = Color.White;
        btnInfo.FlatAppearance.BorderSize = 0;
        btnInfo.FlatAppearance.MouseDownBackColor = Color.Transparent;
        btnInfo.FlatAppearance.MouseOverBackColor = Color.Transparent;
        btnInfo.FlatStyle = FlatStyle.Flat;
        btnInfo.Font = new Font("微软雅黑", 11.25f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
        btnInfo.ForeColor = Color.White;
        btnInfo.Location = new Point(212, 10);
        btnInfo.Name = "Button2";
        btnInfo.Size = new Size(39, 23);
        btnInfo.TabIndex = 10;
        btnInfo.TabStop = false;
        btnInfo.Text = "i";
        btnInfo.UseVisualStyleBackColor = false;
        btnInfo.Click += new EventHandler(btnInfo_Click);
        pnlLogo.BackgroundImage = (System.Drawing.Image)componentResourceManager.GetObject("NyVGwfk8dE");
        pnlLogo.BackgroundImageLayout = ImageLayout.Stretch;
        pnlLogo.Location = new Point(2, 1);
        pnlLogo.Name = "Panel1";
        pnlLogo.Size = new Size(40, 40);
        pnlLogo.TabIndex = 9;
        btnClose.BackColor = Color.Transparent;
        btnClose.FlatAppearance.BorderColor = Color.White;
        btnClose.FlatAppearance.BorderSize = 0;
        btnClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
        btnClose.FlatAppearance.MouseOverBackColor = Color.Transparent;
        btnClose.FlatStyle = FlatStyle.Flat;
        btnClose.Font = new Font("微软雅黑", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
        btnClose.ForeColor = Color.White;
        btnClose.Location = new Point(247, 10);
        btnClose.Name = "Button1";
        btnClose.Size = new Size(39, 23);
        btnClose.TabIndex = 4;
        btnClose.TabStop = false;
        btnClose.Text = "x";
        btnClose.UseVisualStyleBackColor = false;
        btnClose.Click += new EventHandler(btnExit_Click);
        lblTitle.AutoSize = true;
        lblTitle.Font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblTitle.ForeColor = Color.White;
        lblTitle.Location = new Point(47, 14);
        lblTitle.Name = "Label1";
        lblTitle.Size = new Size(85, 14);
        lblTitle.TabIndex = 3;
        lblTitle.Text = "软件授权管理";
        pnlContent.Controls.Add(pnlMessage);
        pnlContent.Controls.Add(pnlPCUniqueno);
        pnlContent.Controls.Add(pnlButtons);
        pnlContent.Dock = DockStyle.Fill;
        pnlContent.Location = new Point(3, 0);
        pnlContent.Name = "Panel4";
        pnlContent.Size = new Size(286, 132);
        pnlContent.TabIndex = 0;
        lblMessage.AutoSize = true;
        lblMessage.Font = new Font("微软雅黑", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblMessage.ForeColor = Color.Red;
        lblMessage.Location = new Point(34, 31);
        lblMessage.Name = "Label2";
        lblMessage.Size = new Size(226, 18);
        lblMessage.TabIndex = 4;
        lblMessage.Text = "试用期已到期,请重新获取软件授权";
        pnlButtons.BackColor = Color.FromArgb(241, 241, 241);
        pnlButtons.Controls.Add(btnRequestTrial);
        pnlButtons.Controls.Add(btnLicenseNo);
        pnlButtons.Controls.Add(btnExit);
        pnlButtons.Dock = DockStyle.Bottom;
        pnlButtons.Location = new Point(0, 85);
        pnlButtons.Name = "Panel2";
        pnlButtons.Size = new Size(286, 47);
        pnlButtons.TabIndex = 0;
        btnRequestTrial.BackColor = Color.White;
        btnRequestTrial.FlatStyle = FlatStyle.Flat;
        btnRequestTrial.Font = new Font("微软雅黑", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        btnRequestTrial.ForeColor = Color.FromArgb(0, 120, 106);
        btnRequestTrial.Location = new Point(104, 8);
        btnRequestTrial.Name = "btn_back";
        btnRequestTrial.Size = new Size(79, 30);
        btnRequestTrial.TabIndex = 1;
        btnRequestTrial.Text = "请求试用";
        btnRequestTrial.UseVisualStyleBackColor = false;
        btnRequestTrial.Click += new EventHandler(btnRequestTrial_Click);
        btnLicenseNo.BackColor = Color.White;
        btnLicenseNo.FlatStyle = FlatStyle.Flat;
        btnLicenseNo.Font = new Font("微软雅黑", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        btnLicenseNo.ForeColor = Color.FromArgb(0, 120, 106);
        btnLicenseNo.Location = new Point(13, 8);
        btnLicenseNo.Name = "Button7";
        btnLicenseNo.Size = new Size(79, 30);
        btnLicenseNo.TabIndex = 0;
        btnLicenseNo.Text = "授权编号";
        btnLicenseNo.UseVisualStyleBackColor = false;
        btnLicenseNo.Click += new EventHandler(btnLicenseNo_Click);
        btnExit.BackColor = Color.White;
        btnExit.FlatStyle = FlatStyle.Flat;
        btnExit.Font = new Font("微软雅黑", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        btnExit.ForeColor = Color.FromArgb(0, 120, 106);
        btnExit.Location = new Point(194, 8);
        btnExit.Name = "btn_next";
        btnExit.Size = new Size(79, 30);
        btnExit.TabIndex = 2;
        btnExit.Text = "退出";
        btnExit.UseVisualStyleBackColor = false;
        btnExit.Click += new EventHandler(btnExit_Click);
        pnlPCUniqueno.Controls.Add(lblPCUniqueno);
        pnlPCUniqueno.Controls.Add(btnClosePCUniqueno);
        pnlPCUniqueno.Controls.Add(txtMainPCUniqueno);
        pnlPCUniqueno.Location = new Point(0, 0);
        pnlPCUniqueno.Name = "Panel33";
        pnlPCUniqueno.Size = new Size(286, 87);
        pnlPCUniqueno.TabIndex = 5;
        pnlPCUniqueno.Visible = false;
        txtMainPCUniqueno.Location = new Point(3, 22);
        txtMainPCUniqueno.Multiline = true;
        txtMainPCUniqueno.Name = "txtMainPCUniqueno";
        txtMainPCUniqueno.ReadOnly = true;
        txtMainPCUniqueno.Size = new Size(280, 60);
        txtMainPCUniqueno.TabIndex = 1;
        pnlBottomBorder.BackColor = Color.Maroon;
        pnlBottomBorder.Dock = DockStyle.Bottom;
        pnlBottomBorder.Location = new Point(3, 132);
        pnlBottomBorder.Name = "Panel6";
        pnlBottomBorder.Size = new Size(286, 3);
        pnlBottomBorder.TabIndex = 5;
        pnlRightBorder.BackColor = Color.Red;
        pnlRightBorder.Dock = DockStyle.Right;
        pnlRightBorder.Location = new Point(289, 0);
        pnlRightBorder.Name = "Panel5";
        pnlRightBorder.Size = new Size(3, 135);
        pnlRightBorder.TabIndex = 4;
        pnlLeftBorder.BackColor = Color.Red;
        pnlLeftBorder.Dock = DockStyle.Left;
        pnlLeftBorder.Location = new Point(0, 0);
        pnlLeftBorder.Name = "Panel3";
        pnlLeftBorder.Size = new Size(3, 135);
        pnlLeftBorder.TabIndex = 3;
        btnClosePCUniqueno.BackColor = Color.White;
        btnClosePCUniqueno.FlatStyle = FlatStyle.Flat;
        btnClosePCUniqueno.Font = new Font("微软雅黑", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        btnClosePCUniqueno.ForeColor = Color.FromArgb(0, 120, 106);
        btnClosePCUniqueno.Location = new Point(255, 0);
        btnClosePCUniqueno.Name = "Button8";
        btnClosePCUniqueno.Size = new Size(28, 21);
        btnClosePCUniqueno.TabIndex = 3;
        btnClosePCUniqueno.Text = "x";
        btnClosePCUniqueno.UseVisualStyleBackColor = false;
        btnClosePCUniqueno.Click += new EventHandler(btnClosePCUniqueno_Click);
        lblPCUniqueno.AutoSize = true;
        lblPCUniqueno.Font = new Font("微软雅黑", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblPCUniqueno.ForeColor = Color.FromArgb(0, 120, 106);
        lblPCUniqueno.Location = new Point(58, 6);
        lblPCUniqueno.Name = "label12";
        lblPCUniqueno.Size = new Size(171, 13);
        lblPCUniqueno.TabIndex = 32;
        lblPCUniqueno.Text = "终端电脑号：（联系供应商授权）";
        pnlMessage.Controls.Add(lblMessage);
        pnlMessage.Location = new Point(0, 0);
        pnlMessage.Name = "Panel44";
        pnlMessage.Size = new Size(286, 87);
        pnlMessage.TabIndex = 33;
        AutoScaleDimensions = new SizeF(7f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(292, 177);
        Controls.Add(splitContainer1);
        Font = new Font("微软雅黑", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        FormBorderStyle = FormBorderStyle.None;
        KeyPreview = true;
        Name = "frm_tip";
        StartPosition = FormStartPosition.CenterScreen;
        Text = "received_namt";
        Load += new EventHandler(FrmDemoExpireAlert_Load);
        KeyDown += new KeyEventHandler(FrmDemoExpireAlert_KeyDown);
        splitContainer1.Panel1.ResumeLayout(false);
        splitContainer1.Panel1.PerformLayout();
        splitContainer1.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(splitContainer1)).EndInit();
        splitContainer1.ResumeLayout(false);
        pnlContent.ResumeLayout(false);
        pnlButtons.ResumeLayout(false);
        pnlPCUniqueno.ResumeLayout(false);
        pnlPCUniqueno.PerformLayout();
        pnlMessage.ResumeLayout(false);
        pnlMessage.PerformLayout();
        ResumeLayout(false);
    }

    /// <summary>
    /// components stays null, so Dispose only calls the base implementation.
    /// </summary>
    public FrmDemoExpireAlert()
    {
        components = null;
        InitializeComponent();
    }

    private void btnExit_Click(object sender, EventArgs e)
    {
        Application.Exit();
    }

    /// <summary>
    /// Escape works in layers: the first press closes the identifier panel if it is open, and the
    /// next press quits. The Ctrl+Shift+E extension requires _Module, trimmed and lowercased, to
    /// equal "green" on the server PC, and the alert closes only when _DemoExtend returns 1.
    /// </summary>
    private void FrmDemoExpireAlert_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            // Enter is turned into Tab, so it moves focus to the next control instead of clicking
            // a button.
            SendKeys.Send("\t");
            return;
        }
        if (e.KeyCode == Keys.Escape)
        {
            if (pnlPCUniqueno.Visible)
            {
                pnlPCUniqueno.Visible = false;
            }
            else
            {
                Application.Exit();
            }
            return;
        }
        if (e.Control && e.Shift && e.KeyCode == Keys.E && _Module.Trim().ToLower() == "green" && ProductLicense._ServerPC)
        {
            int num = productLicense._DemoExtend();
            if (num == 1)
            {
                Close();
            }
            return;
        }
        if (e.Control && e.KeyCode == Keys.U)
        {
            string text = productLicense.GetClientPCUniqueno();
            MessageBox.Show(text, "软件授权管理", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    private void btnLicenseNo_Click(object sender, EventArgs e)
    {
        if (ProductLicense._ServerPC)
        {
            // TopMost is cleared and the form hidden before the registration routine opens, so
            // this alert cannot stay above it.
            TopMost = false;
            Hide();
            Close();
            productLicense.AMCOpen_ClientRegistration();
        }
        else
        {
            Application.Exit();
        }
    }

    private void btnRequestTrial_Click(object sender, EventArgs e)
    {
        if (ProductLicense._ServerPC)
        {
            TopMost = false;
            Hide();
            Close();
            productLicense.AMCOpen_Reactive();
        }
        else
        {
            Application.Exit();
        }
    }

    private void FrmDemoExpireAlert_Load(object sender, EventArgs e)
    {
        lblMessage.Text = "试用期已到期,请重新获取软件授权";
    }

    /// <summary>
    /// If fetching or encrypting the identifier throws, the box is emptied. A blank identifier
    /// leaves the earlier text unchanged. The panel is shown in every case.
    /// </summary>
    private void btnInfo_Click(object sender, EventArgs e)
    {
        try
        {
            string MainPCUniqueno = productLicense.GetMainPCUniqueno();
            if (MainPCUniqueno.Trim() != "")
            {
                txtMainPCUniqueno.Text = EnCryptDecrypt.CryptorEngine.Encrypt(MainPCUniqueno, true);
            }
        }
        catch
        {
            txtMainPCUniqueno.Text = "";
        }
        pnlPCUniqueno.Visible = true;
        pnlPCUniqueno.BringToFront();
    }

    private void btnClosePCUniqueno_Click(object sender, EventArgs e)
    {
        if (pnlPCUniqueno.Visible)
        {
            pnlPCUniqueno.Visible = false;
            // Both panels sit at (0,0) with size 286×87, so bringing the message panel forward is
            // what makes it visible again.
            pnlMessage.BringToFront();
        }
    }
}
}
