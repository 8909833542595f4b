using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SolnoMex;

public class frmpwd : Form
{
    public string _OurPwd;

    public bool _match;

    private IContainer components;

    private TextBox txtPwd;

    private Button cmdOK;

    private Button cmdCancel;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public frmpwd()
    {
        _OurPwd = "";
        _match = false;
        components = null;
        InitializeComponent();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void frmpwd_Load(object eventSender, EventArgs eventArgs)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void txtpwd_KeyDown(object eventSender, KeyEventArgs eventArgs)
    {
        KeyEventArgs eventArgs2 = eventArgs;
        if (eventArgs2.KeyCode == Keys.Return)
        {
            SendKeys.Send(Strings.Chr(9).ToString() ?? "");
        }

        if (eventArgs2.KeyCode == Keys.Escape)
        {
            Close();
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void cmdCancel_Click(object eventSender, EventArgs eventArgs)
    {
        Close();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void cmdOK_Click(object eventSender, EventArgs eventArgs)
    {
        if (Operators.CompareString(_OurPwd, "", TextCompare: false) != 0 && Operators.CompareString(txtPwd.Text.Trim().Replace("'", "-"), _OurPwd, TextCompare: false) == 0)
        {
            _match = true;
            Close();
            return;
        }

        MessageBox.Show("W R O N G P A S S W O R D", "Password Validation!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        txtPwd.Text = "";
        txtPwd.Focus();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(frmpwd));
        txtPwd = new TextBox();
        cmdOK = new Button();
        cmdCancel = new Button();
        SuspendLayout();
        txtPwd.BorderStyle = BorderStyle.FixedSingle;
        txtPwd.Location = new Point(12, 12);
        txtPwd.Name = "txtPwd";
        txtPwd.PasswordChar = '$';
        txtPwd.Size = new Size(185, 21);
        txtPwd.TabIndex = 0;
        txtPwd.TextAlign = HorizontalAlignment.Center;
        cmdOK.BackgroundImageLayout = ImageLayout.Center;
        cmdOK.Location = new Point(128, 44);
        cmdOK.Name = "cmdOK";
        cmdOK.Size = new Size(64, 22);
        cmdOK.TabIndex = 46;
        cmdOK.Text = "OK";
        cmdOK.UseVisualStyleBackColor = true;
        cmdOK.Click += cmdOK_Click;
        cmdCancel.BackgroundImageLayout = ImageLayout.Center;
        cmdCancel.Location = new Point(61, 44);
        cmdCancel.Name = "cmdCancel";
        cmdCancel.Size = new Size(64, 22);
        cmdCancel.TabIndex = 45;
        cmdCancel.Text = "Cancel";
        cmdCancel.UseVisualStyleBackColor = true;
        cmdCancel.Click += cmdCancel_Click;
        base.AutoScaleDimensions = new SizeF(7f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        BackColor = SystemColors.Control;
        base.ClientSize = new Size(205, 75);
        base.Controls.Add(cmdOK);
        base.Controls.Add(cmdCancel);
        base.Controls.Add(txtPwd);
        Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        base.FormBorderStyle = FormBorderStyle.FixedSingle;
        base.Icon = (Icon)resources.GetObject("$this.Icon");
        base.KeyPreview = true;
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = "frmpwd";
        base.ShowInTaskbar = false;
        base.StartPosition = FormStartPosition.CenterScreen;
        Text = "PassWord";
        base.Load += frmpwd_Load;
        base.KeyDown += txtpwd_KeyDown;
        ResumeLayout(performLayout: false);
        PerformLayout();
    }
}
