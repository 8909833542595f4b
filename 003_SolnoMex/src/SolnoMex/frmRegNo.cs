/*
 * Shows a borderless license dialog that reads stored license details and checks them. On load it
 * opens the license INI file at ProductLicense.IniFilePath. It puts LicenseID in the key box and
 * the ComputerMode setting, passed through CryptorEngine.Encrypt, in the read-only computer box.
 * It also caches ProductID, ProductName and VersionsCodeID in fields. ValidateLicenseInput checks
 * those fields and both boxes in a fixed order and shows the first failure in messageLabel. Return
 * moves focus like Tab, Escape closes the form, and the key box accepts only letters, digits and
 * backspace.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

using EnCryptDecrypt;
namespace SolnoMex
{
    public class frmRegNo : Form
    {
        private IContainer components;
        private SplitContainer splitContainer;
        private Panel logoPanel;
        private Button closeTitleButton;
        private Label titleLabel;
        private Panel bottomBorderPanel;
        private Panel rightBorderPanel;
        private Panel leftBorderPanel;
        private TextBox licenseKeyTextBox;
        private Panel buttonPanel;
        private Button closeButton;
        private Label licenseKeyLabel;
        private TextBox computerInfoTextBox;
        private Label computerInfoLabel;
        private Label messageLabel;
        /// <summary>
        /// Created in frmRegNo_Load, so it stays null until the form has loaded.
        /// </summary>
        private LicenseIniFile licenseFile;
        /// <summary>
        /// Filled from the INI file on load and read by ValidateLicenseInput.
        /// </summary>
        private string productName;
        private string productId;
        private string versionsCodeId;

        public frmRegNo()
        {
            // The product fields start as empty strings so their Trim calls in
            // ValidateLicenseInput still work if loading stops before reading them.
            components = null;
            productName = "";
            productId = "";
            versionsCodeId = "";
            InitializeComponent();
        }

        /// <summary>
        /// components is never assigned in the setup code, so only the base disposal does any work
        /// here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The key box is created disabled, with shortcuts off, a 15-character limit and upper-case
        /// casing, so its text normally comes from the INI file.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmRegNo));
            splitContainer = new SplitContainer();
            logoPanel = new Panel();
            closeTitleButton = new Button();
            titleLabel = new Label();
            messageLabel = new Label();
            computerInfoTextBox = new TextBox();
            computerInfoLabel = new Label();
            licenseKeyLabel = new Label();
            buttonPanel = new Panel();
            closeButton = new Button();
            licenseKeyTextBox = new TextBox();
            bottomBorderPanel = new Panel();
            rightBorderPanel = new Panel();
            leftBorderPanel = new Panel();
            ((ISupportInitialize)splitContainer).BeginInit();
            splitContainer.Panel1.SuspendLayout();
            splitContainer.Panel2.SuspendLayout();
            splitContainer.SuspendLayout();
            buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            splitContainer.Dock = DockStyle.Fill;
            splitContainer.FixedPanel = FixedPanel.Panel1;
            splitContainer.Location = new Point(0, 0);
            splitContainer.Name = "splitContainer";
            splitContainer.Orientation = Orientation.Horizontal;
            splitContainer.Panel1.BackColor = Color.FromArgb(0, 120, 106);
            splitContainer.Panel1.Controls.Add(logoPanel);
            splitContainer.Panel1.Controls.Add(closeTitleButton);
            splitContainer.Panel1.Controls.Add(titleLabel);
            splitContainer.Panel2.BackColor = Color.White;
            splitContainer.Panel2.Controls.Add(messageLabel);
            splitContainer.Panel2.Controls.Add(computerInfoTextBox);
            splitContainer.Panel2.Controls.Add(computerInfoLabel);
            splitContainer.Panel2.Controls.Add(licenseKeyLabel);
            splitContainer.Panel2.Controls.Add(buttonPanel);
            splitContainer.Panel2.Controls.Add(licenseKeyTextBox);
            splitContainer.Panel2.Controls.Add(bottomBorderPanel);
            splitContainer.Panel2.Controls.Add(rightBorderPanel);
            splitContainer.Panel2.Controls.Add(leftBorderPanel);
            splitContainer.Size = new Size(352, 279);
            splitContainer.SplitterDistance = 41;
            splitContainer.SplitterWidth = 1;
            splitContainer.TabIndex = 1;
            // 
            // logoPanel
            // 
            logoPanel.BackgroundImage = (Image)resources.GetObject("logoPanel.BackgroundImage");
            logoPanel.BackgroundImageLayout = ImageLayout.Stretch;
            logoPanel.Location = new Point(2, 1);
            logoPanel.Name = "logoPanel";
            logoPanel.Size = new Size(40, 40);
            logoPanel.TabIndex = 9;
            // 
            // closeTitleButton
            // 
            closeTitleButton.BackColor = Color.Transparent;
            closeTitleButton.FlatAppearance.BorderColor = Color.White;
            closeTitleButton.FlatAppearance.BorderSize = 0;
            closeTitleButton.FlatAppearance.MouseDownBackColor = Color.Transparent;
            closeTitleButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
            closeTitleButton.FlatStyle = FlatStyle.Flat;
            closeTitleButton.Font = new Font(SystemFonts.DefaultFont.FontFamily, 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            closeTitleButton.ForeColor = Color.White;
            closeTitleButton.Location = new Point(306, 10);
            closeTitleButton.Name = "closeTitleButton";
            closeTitleButton.Size = new Size(39, 23);
            closeTitleButton.TabIndex = 0;
            closeTitleButton.TabStop = false;
            closeTitleButton.Text = "X";
            closeTitleButton.UseVisualStyleBackColor = false;
            closeTitleButton.Click += new EventHandler(closeButton_Click);
            // 
            // titleLabel
            // 
            titleLabel.AutoSize = true;
            titleLabel.Font = new Font(SystemFonts.DefaultFont.FontFamily, 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            titleLabel.ForeColor = Color.White;
            titleLabel.Location = new Point(47, 14);
            titleLabel.Name = "titleLabel";
            titleLabel.Size = new Size(87, 14);
            titleLabel.TabIndex = 3;
            titleLabel.Text = "License";
            // 
            // messageLabel
            // 
            messageLabel.AutoSize = true;
            messageLabel.Font = new Font(SystemFonts.DefaultFont.FontFamily, 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            messageLabel.ForeColor = Color.Red;
            messageLabel.Location = new Point(47, 133);
            messageLabel.Name = "messageLabel";
            messageLabel.Size = new Size(98, 14);
            messageLabel.TabIndex = 33;
            messageLabel.Text = "Message";
            messageLabel.Visible = false;
            // 
            // computerInfoTextBox
            // 
            computerInfoTextBox.Location = new Point(50, 28);
            computerInfoTextBox.Multiline = true;
            computerInfoTextBox.Name = "computerInfoTextBox";
            computerInfoTextBox.ReadOnly = true;
            computerInfoTextBox.Size = new Size(281, 49);
            computerInfoTextBox.TabIndex = 0;
            // 
            // computerInfoLabel
            // 
            computerInfoLabel.AutoSize = true;
            computerInfoLabel.Font = new Font(SystemFonts.DefaultFont.FontFamily, 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            computerInfoLabel.ForeColor = Color.FromArgb(0, 120, 106);
            computerInfoLabel.Location = new Point(47, 12);
            computerInfoLabel.Name = "computerInfoLabel";
            computerInfoLabel.Size = new Size(171, 13);
            computerInfoLabel.TabIndex = 31;
            computerInfoLabel.Text = "Computer Information";
            // 
            // licenseKeyLabel
            // 
            licenseKeyLabel.AutoSize = true;
            licenseKeyLabel.Font = new Font(SystemFonts.DefaultFont.FontFamily, 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            licenseKeyLabel.ForeColor = Color.FromArgb(0, 120, 106);
            licenseKeyLabel.Location = new Point(47, 80);
            licenseKeyLabel.Name = "licenseKeyLabel";
            licenseKeyLabel.Size = new Size(119, 13);
            licenseKeyLabel.TabIndex = 30;
            licenseKeyLabel.Text = "License Key";
            // 
            // buttonPanel
            // 
            buttonPanel.BackColor = Color.FromArgb(241, 241, 241);
            buttonPanel.Controls.Add(closeButton);
            buttonPanel.Dock = DockStyle.Bottom;
            buttonPanel.Location = new Point(3, 187);
            buttonPanel.Name = "buttonPanel";
            buttonPanel.Size = new Size(346, 47);
            buttonPanel.TabIndex = 1;
            // 
            // closeButton
            // 
            closeButton.BackColor = Color.White;
            closeButton.FlatStyle = FlatStyle.Flat;
            closeButton.Font = new Font(SystemFonts.DefaultFont.FontFamily, 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            closeButton.ForeColor = Color.FromArgb(0, 120, 106);
            closeButton.Location = new Point(248, 8);
            closeButton.Name = "closeButton";
            closeButton.Size = new Size(89, 30);
            closeButton.TabIndex = 1;
            closeButton.Text = "Close";
            closeButton.UseVisualStyleBackColor = false;
            closeButton.Click += new EventHandler(closeButton_Click);
            // 
            // licenseKeyTextBox
            // 
            licenseKeyTextBox.CharacterCasing = CharacterCasing.Upper;
            licenseKeyTextBox.Enabled = false;
            licenseKeyTextBox.Location = new Point(50, 96);
            licenseKeyTextBox.MaxLength = 15;
            licenseKeyTextBox.Name = "licenseKeyTextBox";
            licenseKeyTextBox.ShortcutsEnabled = false;
            licenseKeyTextBox.Size = new Size(281, 21);
            licenseKeyTextBox.TabIndex = 0;
            licenseKeyTextBox.KeyPress += new KeyPressEventHandler(licenseKeyTextBox_KeyPress);
            // 
            // bottomBorderPanel
            // 
            bottomBorderPanel.BackColor = Color.FromArgb(0, 120, 106);
            bottomBorderPanel.Dock = DockStyle.Bottom;
            bottomBorderPanel.Location = new Point(3, 234);
            bottomBorderPanel.Name = "bottomBorderPanel";
            bottomBorderPanel.Size = new Size(346, 3);
            bottomBorderPanel.TabIndex = 5;
            // 
            // rightBorderPanel
            // 
            rightBorderPanel.BackColor = Color.FromArgb(0, 120, 106);
            rightBorderPanel.Dock = DockStyle.Right;
            rightBorderPanel.Location = new Point(349, 0);
            rightBorderPanel.Name = "rightBorderPanel";
            rightBorderPanel.Size = new Size(3, 237);
            rightBorderPanel.TabIndex = 4;
            // 
            // leftBorderPanel
            // 
            leftBorderPanel.BackColor = Color.FromArgb(0, 120, 106);
            leftBorderPanel.Dock = DockStyle.Left;
            leftBorderPanel.Location = new Point(0, 0);
            leftBorderPanel.Name = "leftBorderPanel";
            leftBorderPanel.Size = new Size(3, 237);
            leftBorderPanel.TabIndex = 3;
            // 
            // frmRegNo
            // 
            this.AutoScaleDimensions = new SizeF(7f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(352, 279);
            this.Controls.Add(splitContainer);
            this.Font = new Font(SystemFonts.DefaultFont.FontFamily, 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "frmRegNo";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "License Registration";
            this.Load += new EventHandler(frmRegNo_Load);
            this.KeyDown += new KeyEventHandler(frmRegNo_KeyDown);
            splitContainer.Panel1.ResumeLayout(false);
            splitContainer.Panel1.PerformLayout();
            splitContainer.Panel2.ResumeLayout(false);
            splitContainer.Panel2.PerformLayout();
            ((ISupportInitialize)splitContainer).EndInit();
            splitContainer.ResumeLayout(false);
            buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void frmRegNo_Load(object e, EventArgs o)
        {
            // Any exception while reading settings or encrypting is swallowed, and fields read
            // before the failure keep their values.
            try
            {
                messageLabel.Text = "";
                licenseKeyTextBox.Focus();
                licenseFile = new LicenseIniFile(ProductLicense.IniFilePath);
                // Without a project name nothing is read, and the message is shown instead.
                if (ProductLicense.ProjectName.Trim() != "")
                {
                    {
                        licenseKeyTextBox.Text = licenseFile.ReadSetting("LicenseID");
                        // The stored value is shown only after Encrypt, not in its raw form.
                        computerInfoTextBox.Text = CryptorEngine.Encrypt(licenseFile.ReadSetting("ComputerMode"), true);
                        productId = licenseFile.ReadSetting("ProductID");
                        productName = licenseFile.ReadSetting("ProductName");
                        versionsCodeId = licenseFile.ReadSetting("VersionsCodeID");

                        // A whitespace-only key such as "   " is reset to an empty box.
                        if (licenseKeyTextBox.Text.Trim() != "")
                        {
                        }
                        else
                        {
                            licenseKeyTextBox.Text = "";
                        }
                    }
                }
                else
                {
                    messageLabel.Text = "Product INIT is NULL";
                    messageLabel.Visible = true;
                }
            }
            catch
            {
            }
        }

        private void licenseKeyTextBox_KeyPress(object e, KeyPressEventArgs o)
        {
            Alphanumeric(o);
        }

        private void EmptyHandler(object e, EventArgs o)
        {
        }

        /// <summary>
        /// The title bar X and the Close button both use this handler.
        /// </summary>
        private void closeButton_Click(object e, EventArgs o)
        {
            Close();
        }

        private bool ValidateLicenseInput()
        {
            // Checks run in order (project name, product fields, computer box, key, key format),
            // and the first failure returns false.
            if (ProductLicense.ProjectName.Trim() == "")
            {
                messageLabel.Text = "Product INIT is NULL";
                messageLabel.Visible = true;
                return false;
            }
            else if (versionsCodeId.Trim() != "" & productId.Trim() != "" & productName.Trim() != "")
            {
                messageLabel.Text = "Product is not Registerd!";
                messageLabel.Visible = true;
                return false;
            }
            else if (computerInfoTextBox.Text.Trim() == "")
            {
                messageLabel.Text = "PC Name information is missing!";
                messageLabel.Visible = true;
                computerInfoTextBox.Focus();
                return false;
            }
            else if (licenseKeyTextBox.Text.Trim() == "")
            {
                messageLabel.Text = "Please enter license key";
                messageLabel.Visible = true;
                licenseKeyTextBox.Focus();
                return false;
            }
            else
            {
                if (licenseKeyTextBox.Text.Trim().Length > 0)
                {
                    // For example, a 14-character key fails here.
                    if (licenseKeyTextBox.Text.Trim().Length != 15)
                    {
                        messageLabel.Text = "License key is incorrect!";
                        messageLabel.Visible = true;
                        licenseKeyTextBox.SelectAll();
                        return false;
                    }
                    else if (licenseKeyTextBox.Text.Trim().Length == 15)
                    {
                        try
                        {
                            // Val reads a leading number and gives 0 when there is none. For
                            // "ABCDEFGHIJKLMNO", "CDEF" and "CD" both give 0, whose text "0" is
                            // shorter than 4 and 2, so the key is rejected. "AB1234…" gives 1234
                            // and passes.
                            if (Conversion.Val(licenseKeyTextBox.Text.Trim().Substring(2, 4)).ToString().Length < 4 && Conversion.Val(licenseKeyTextBox.Text.Trim().Substring(2, 4)) <= 0d && Conversion.Val(licenseKeyTextBox.Text.Trim().Substring(2, 2)).ToString().Length < 2 && Conversion.Val(licenseKeyTextBox.Text.Trim().Substring(2, 2)) <= 0d)
                            {
                                messageLabel.Text = "License key is incorrect!";
                                messageLabel.Visible = true;
                                licenseKeyTextBox.SelectAll();
                                return false;
                            }
                        }
                        catch
                        {
                            messageLabel.Text = "License key is incorrect!";
                            messageLabel.Visible = true;
                            licenseKeyTextBox.SelectAll();
                            return false;
                        }
                    }
                }
                return true;
            }
        }

        private void Form_KeyUp(object e, KeyEventArgs o)
        {
            // Handle Return key
            if (o.KeyCode == Keys.Return)
                SendKeys.Send("{TAB}");

            // Handle Escape key
            if (o.KeyCode == Keys.Escape)
                Close();
        }

        /// <summary>
        /// KeyPreview lets the form see these keys before the focused control does.
        /// </summary>
        private void frmRegNo_KeyDown(object e, KeyEventArgs o)
        {
            if (o.KeyCode == Keys.Return)
                SendKeys.Send("{TAB}");
            else if (o.KeyCode == Keys.Escape)
                Close();
        }

        /// <summary>
        /// Backspace is character 8. Lower-case letters pass this check, and the box's upper-case
        /// casing then turns them into capitals.
        /// </summary>
        public void Alphanumeric(KeyPressEventArgs e)
        {
            // Only allow alpha numeric characters
            if ((e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= 'a' && e.KeyChar <= 'z') || e.KeyChar == 8 || (e.KeyChar >= '0' && e.KeyChar <= '9'))
            {
                e.Handled = false;
            }
            else
            {
                // Marking the event handled drops the character from the box.
                e.Handled = true;
            }
        }
    }
}
