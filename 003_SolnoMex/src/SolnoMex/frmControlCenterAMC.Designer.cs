namespace SolnoMex
{
    partial class frmControlCenterAMC
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmControlCenterAMC));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pnlLogo = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabData = new System.Windows.Forms.TabPage();
            this.pnlDataButtons = new System.Windows.Forms.Panel();
            this.lblError = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.pnlData = new System.Windows.Forms.Panel();
            this.lblCheckVersion = new System.Windows.Forms.Label();
            this.lblVerified = new System.Windows.Forms.Label();
            this.txtIsVerified = new System.Windows.Forms.TextBox();
            this.lblCompanyStatusCaption = new System.Windows.Forms.Label();
            this.lblCompanyStatus = new System.Windows.Forms.Label();
            this.lblCustomerStatusCaption = new System.Windows.Forms.Label();
            this.lblCustomerStatus = new System.Windows.Forms.Label();
            this.lblActivateKey = new System.Windows.Forms.Label();
            this.txtOfficeNumber = new System.Windows.Forms.TextBox();
            this.lblCountry = new System.Windows.Forms.Label();
            this.txtCountry = new System.Windows.Forms.TextBox();
            this.lblMac1 = new System.Windows.Forms.Label();
            this.txtMac1 = new System.Windows.Forms.TextBox();
            this.lblLicenceFor = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.txtCompanyName = new System.Windows.Forms.TextBox();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.lblContactPerson2 = new System.Windows.Forms.Label();
            this.lblContactPerson1 = new System.Windows.Forms.Label();
            this.lblSiteAddress = new System.Windows.Forms.Label();
            this.lblContactNumber2 = new System.Windows.Forms.Label();
            this.lblContactNumber1 = new System.Windows.Forms.Label();
            this.lblEmailAddress = new System.Windows.Forms.Label();
            this.txtContactPerson1 = new System.Windows.Forms.TextBox();
            this.txtLicenceFor = new System.Windows.Forms.TextBox();
            this.txtContactPerson2 = new System.Windows.Forms.TextBox();
            this.txtPhone2 = new System.Windows.Forms.TextBox();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.txtPhone1 = new System.Windows.Forms.TextBox();
            this.tabOther = new System.Windows.Forms.TabPage();
            this.pnlOther = new System.Windows.Forms.Panel();
            this.txtCurrentDate = new System.Windows.Forms.TextBox();
            this.txtServerDateTime = new System.Windows.Forms.TextBox();
            this.lblServerDateTime = new System.Windows.Forms.Label();
            this.lblCustomer = new System.Windows.Forms.Label();
            this.txtCustomer = new System.Windows.Forms.TextBox();
            this.lblOperation = new System.Windows.Forms.Label();
            this.txtOperation = new System.Windows.Forms.TextBox();
            this.txtLastUpdateTime = new System.Windows.Forms.TextBox();
            this.lblVerifyDate = new System.Windows.Forms.Label();
            this.txtVerifyDate = new System.Windows.Forms.TextBox();
            this.lblVerifyByName = new System.Windows.Forms.Label();
            this.txtVerifyByName = new System.Windows.Forms.TextBox();
            this.lblProductKeyEdition = new System.Windows.Forms.Label();
            this.dtpCreated = new System.Windows.Forms.DateTimePicker();
            this.txtProductKeyEdition = new System.Windows.Forms.TextBox();
            this.lblVerifyStatus = new System.Windows.Forms.Label();
            this.lblLastUpdateTime = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.txtVersion = new System.Windows.Forms.TextBox();
            this.tabProductKey = new System.Windows.Forms.TabPage();
            this.pnlProductKey = new System.Windows.Forms.Panel();
            this.btnKeyCancel = new System.Windows.Forms.Button();
            this.btnKeyUpdate = new System.Windows.Forms.Button();
            this.txtAdminPassword = new System.Windows.Forms.TextBox();
            this.lblPasswordError = new System.Windows.Forms.Label();
            this.txtConfirmPassword = new System.Windows.Forms.TextBox();
            this.lblConfirmPassword = new System.Windows.Forms.Label();
            this.lblAdminPassword = new System.Windows.Forms.Label();
            this.txtPresentPassword = new System.Windows.Forms.TextBox();
            this.lblPresentPassword = new System.Windows.Forms.Label();
            this.pnlBorderBottom = new System.Windows.Forms.Panel();
            this.pnlBorderRight = new System.Windows.Forms.Panel();
            this.pnlBorderLeft = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabData.SuspendLayout();
            this.pnlDataButtons.SuspendLayout();
            this.pnlData.SuspendLayout();
            this.tabOther.SuspendLayout();
            this.pnlOther.SuspendLayout();
            this.tabProductKey.SuspendLayout();
            this.pnlProductKey.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.FromArgb(0, 120, 106);
            this.splitContainer1.Panel1.Controls.Add(this.pnlLogo);
            this.splitContainer1.Panel1.Controls.Add(this.btnClose);
            this.splitContainer1.Panel1.Controls.Add(this.lblTitle);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Panel2.Controls.Add(this.pnlBorderBottom);
            this.splitContainer1.Panel2.Controls.Add(this.pnlBorderRight);
            this.splitContainer1.Panel2.Controls.Add(this.pnlBorderLeft);
            this.splitContainer1.Size = new System.Drawing.Size(599, 532);
            this.splitContainer1.SplitterDistance = 41;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // 
            // pnlLogo
            // 
            this.pnlLogo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("L0vcsHtRIX.BackgroundImage")));
            this.pnlLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlLogo.Location = new System.Drawing.Point(2, 1);
            this.pnlLogo.Name = "pnlLogo";
            this.pnlLogo.Size = new System.Drawing.Size(40, 40);
            this.pnlLogo.TabIndex = 3;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(553, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(39, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.TabStop = false;
            this.btnClose.Text = "x";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(47, 14);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(103, 14);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "Control Center";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabData);
            this.tabControl1.Controls.Add(this.tabOther);
            this.tabControl1.Controls.Add(this.tabProductKey);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(3, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(593, 487);
            this.tabControl1.TabIndex = 0;
            // 
            // tabData
            // 
            this.tabData.Controls.Add(this.pnlDataButtons);
            this.tabData.Controls.Add(this.pnlData);
            this.tabData.Location = new System.Drawing.Point(4, 22);
            this.tabData.Name = "tabData";
            this.tabData.Padding = new System.Windows.Forms.Padding(3);
            this.tabData.Size = new System.Drawing.Size(585, 461);
            this.tabData.TabIndex = 0;
            this.tabData.Text = "Data";
            this.tabData.UseVisualStyleBackColor = true;
            // 
            // pnlDataButtons
            // 
            this.pnlDataButtons.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.pnlDataButtons.Controls.Add(this.lblError);
            this.pnlDataButtons.Controls.Add(this.btnCancel);
            this.pnlDataButtons.Controls.Add(this.btnUpdate);
            this.pnlDataButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDataButtons.Location = new System.Drawing.Point(3, 411);
            this.pnlDataButtons.Name = "pnlDataButtons";
            this.pnlDataButtons.Size = new System.Drawing.Size(579, 47);
            this.pnlDataButtons.TabIndex = 1;
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(9, 16);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(98, 14);
            this.lblError.TabIndex = 4;
            this.lblError.Text = "Error Message";
            this.lblError.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(0, 120, 106);
            this.btnCancel.Location = new System.Drawing.Point(481, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(89, 30);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.BackColor = System.Drawing.Color.FromArgb(0, 120, 106);
            this.btnUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdate.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.btnUpdate.ForeColor = System.Drawing.Color.White;
            this.btnUpdate.Location = new System.Drawing.Point(380, 8);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(89, 30);
            this.btnUpdate.TabIndex = 0;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // pnlData
            // 
            this.pnlData.Controls.Add(this.lblCheckVersion);
            this.pnlData.Controls.Add(this.lblVerified);
            this.pnlData.Controls.Add(this.txtIsVerified);
            this.pnlData.Controls.Add(this.lblCompanyStatusCaption);
            this.pnlData.Controls.Add(this.lblCompanyStatus);
            this.pnlData.Controls.Add(this.lblCustomerStatusCaption);
            this.pnlData.Controls.Add(this.lblCustomerStatus);
            this.pnlData.Controls.Add(this.lblActivateKey);
            this.pnlData.Controls.Add(this.txtOfficeNumber);
            this.pnlData.Controls.Add(this.lblCountry);
            this.pnlData.Controls.Add(this.txtCountry);
            this.pnlData.Controls.Add(this.lblMac1);
            this.pnlData.Controls.Add(this.txtMac1);
            this.pnlData.Controls.Add(this.lblLicenceFor);
            this.pnlData.Controls.Add(this.txtAddress);
            this.pnlData.Controls.Add(this.txtCompanyName);
            this.pnlData.Controls.Add(this.lblCompanyName);
            this.pnlData.Controls.Add(this.lblContactPerson2);
            this.pnlData.Controls.Add(this.lblContactPerson1);
            this.pnlData.Controls.Add(this.lblSiteAddress);
            this.pnlData.Controls.Add(this.lblContactNumber2);
            this.pnlData.Controls.Add(this.lblContactNumber1);
            this.pnlData.Controls.Add(this.lblEmailAddress);
            this.pnlData.Controls.Add(this.txtContactPerson1);
            this.pnlData.Controls.Add(this.txtLicenceFor);
            this.pnlData.Controls.Add(this.txtContactPerson2);
            this.pnlData.Controls.Add(this.txtPhone2);
            this.pnlData.Controls.Add(this.txtEmail);
            this.pnlData.Controls.Add(this.txtPhone1);
            this.pnlData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlData.Location = new System.Drawing.Point(3, 3);
            this.pnlData.Name = "pnlData";
            this.pnlData.Size = new System.Drawing.Size(579, 455);
            this.pnlData.TabIndex = 0;
            // 
            // lblCheckVersion
            // 
            this.lblCheckVersion.AutoSize = true;
            this.lblCheckVersion.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.lblCheckVersion.ForeColor = System.Drawing.Color.Red;
            this.lblCheckVersion.Location = new System.Drawing.Point(123, 327);
            this.lblCheckVersion.Name = "lblCheckVersion";
            this.lblCheckVersion.Size = new System.Drawing.Size(49, 14);
            this.lblCheckVersion.TabIndex = 47;
            this.lblCheckVersion.Text = "Message";
            // 
            // lblVerified
            // 
            this.lblVerified.AutoSize = true;
            this.lblVerified.Location = new System.Drawing.Point(71, 327);
            this.lblVerified.Name = "lblVerified";
            this.lblVerified.Size = new System.Drawing.Size(52, 13);
            this.lblVerified.TabIndex = 46;
            this.lblVerified.Text = "Verified : ";
            // 
            // txtIsVerified
            // 
            this.txtIsVerified.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtIsVerified.Location = new System.Drawing.Point(380, 326);
            this.txtIsVerified.MaxLength = 50;
            this.txtIsVerified.Name = "txtIsVerified";
            this.txtIsVerified.Size = new System.Drawing.Size(190, 21);
            this.txtIsVerified.TabIndex = 45;
            this.txtIsVerified.Visible = false;
            // 
            // lblCompanyStatusCaption
            // 
            this.lblCompanyStatusCaption.AutoSize = true;
            this.lblCompanyStatusCaption.Location = new System.Drawing.Point(40, 275);
            this.lblCompanyStatusCaption.Name = "lblCompanyStatusCaption";
            this.lblCompanyStatusCaption.Size = new System.Drawing.Size(82, 13);
            this.lblCompanyStatusCaption.TabIndex = 44;
            this.lblCompanyStatusCaption.Text = "Compny status : ";
            // 
            // lblCompanyStatus
            // 
            this.lblCompanyStatus.AutoSize = true;
            this.lblCompanyStatus.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.lblCompanyStatus.ForeColor = System.Drawing.Color.Red;
            this.lblCompanyStatus.Location = new System.Drawing.Point(123, 274);
            this.lblCompanyStatus.Name = "lblCompanyStatus";
            this.lblCompanyStatus.Size = new System.Drawing.Size(38, 14);
            this.lblCompanyStatus.TabIndex = 43;
            this.lblCompanyStatus.Text = "label2";
            // 
            // lblCustomerStatusCaption
            // 
            this.lblCustomerStatusCaption.AutoSize = true;
            this.lblCustomerStatusCaption.Location = new System.Drawing.Point(40, 302);
            this.lblCustomerStatusCaption.Name = "lblCustomerStatusCaption";
            this.lblCustomerStatusCaption.Size = new System.Drawing.Size(83, 13);
            this.lblCustomerStatusCaption.TabIndex = 42;
            this.lblCustomerStatusCaption.Text = "Customer status : ";
            // 
            // lblCustomerStatus
            // 
            this.lblCustomerStatus.AutoSize = true;
            this.lblCustomerStatus.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.lblCustomerStatus.ForeColor = System.Drawing.Color.Red;
            this.lblCustomerStatus.Location = new System.Drawing.Point(123, 301);
            this.lblCustomerStatus.Name = "lblCustomerStatus";
            this.lblCustomerStatus.Size = new System.Drawing.Size(38, 14);
            this.lblCustomerStatus.TabIndex = 41;
            this.lblCustomerStatus.Text = "label2";
            // 
            // lblActivateKey
            // 
            this.lblActivateKey.AutoSize = true;
            this.lblActivateKey.Location = new System.Drawing.Point(56, 101);
            this.lblActivateKey.Name = "lblActivateKey";
            this.lblActivateKey.Size = new System.Drawing.Size(67, 13);
            this.lblActivateKey.TabIndex = 40;
            this.lblActivateKey.Text = "Activate Key";
            // 
            // txtOfficeNumber
            // 
            this.txtOfficeNumber.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtOfficeNumber.Location = new System.Drawing.Point(126, 97);
            this.txtOfficeNumber.MaxLength = 10;
            this.txtOfficeNumber.Name = "txtOfficeNumber";
            this.txtOfficeNumber.Size = new System.Drawing.Size(190, 21);
            this.txtOfficeNumber.TabIndex = 5;
            this.txtOfficeNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOfficeNumber_KeyPress);
            // 
            // lblCountry
            // 
            this.lblCountry.AutoSize = true;
            this.lblCountry.Location = new System.Drawing.Point(375, 199);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(47, 13);
            this.lblCountry.TabIndex = 38;
            this.lblCountry.Text = "Country";
            // 
            // txtCountry
            // 
            this.txtCountry.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCountry.Location = new System.Drawing.Point(424, 196);
            this.txtCountry.MaxLength = 100;
            this.txtCountry.Name = "txtCountry";
            this.txtCountry.Size = new System.Drawing.Size(143, 21);
            this.txtCountry.TabIndex = 9;
            // 
            // lblMac1
            // 
            this.lblMac1.AutoSize = true;
            this.lblMac1.Location = new System.Drawing.Point(84, 200);
            this.lblMac1.Name = "lblMac1";
            this.lblMac1.Size = new System.Drawing.Size(39, 13);
            this.lblMac1.TabIndex = 36;
            this.lblMac1.Text = "MAC1";
            // 
            // txtMac1
            // 
            this.txtMac1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMac1.Location = new System.Drawing.Point(126, 195);
            this.txtMac1.MaxLength = 50;
            this.txtMac1.Name = "txtMac1";
            this.txtMac1.Size = new System.Drawing.Size(190, 21);
            this.txtMac1.TabIndex = 8;
            // 
            // lblLicenceFor
            // 
            this.lblLicenceFor.AutoSize = true;
            this.lblLicenceFor.Location = new System.Drawing.Point(61, 156);
            this.lblLicenceFor.Name = "lblLicenceFor";
            this.lblLicenceFor.Size = new System.Drawing.Size(62, 13);
            this.lblLicenceFor.TabIndex = 34;
            this.lblLicenceFor.Text = "Licence For";
            // 
            // txtAddress
            // 
            this.txtAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAddress.Location = new System.Drawing.Point(126, 151);
            this.txtAddress.MaxLength = 200;
            this.txtAddress.Multiline = true;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(441, 38);
            this.txtAddress.TabIndex = 7;
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCompanyName.Location = new System.Drawing.Point(126, 14);
            this.txtCompanyName.MaxLength = 200;
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new System.Drawing.Size(441, 21);
            this.txtCompanyName.TabIndex = 0;
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.AutoSize = true;
            this.lblCompanyName.Location = new System.Drawing.Point(26, 18);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(97, 13);
            this.lblCompanyName.TabIndex = 6;
            this.lblCompanyName.Text = "Comapany Name *";
            // 
            // lblContactPerson2
            // 
            this.lblContactPerson2.AutoSize = true;
            this.lblContactPerson2.Location = new System.Drawing.Point(323, 72);
            this.lblContactPerson2.Name = "lblContactPerson2";
            this.lblContactPerson2.Size = new System.Drawing.Size(99, 13);
            this.lblContactPerson2.TabIndex = 9;
            this.lblContactPerson2.Text = "Contact Person 2 : ";
            // 
            // lblContactPerson1
            // 
            this.lblContactPerson1.AutoSize = true;
            this.lblContactPerson1.Location = new System.Drawing.Point(9, 72);
            this.lblContactPerson1.Name = "lblContactPerson1";
            this.lblContactPerson1.Size = new System.Drawing.Size(114, 13);
            this.lblContactPerson1.TabIndex = 10;
            this.lblContactPerson1.Text = "Contact Person 1 : ";
            // 
            // lblSiteAddress
            // 
            this.lblSiteAddress.AutoSize = true;
            this.lblSiteAddress.Location = new System.Drawing.Point(61, 128);
            this.lblSiteAddress.Name = "lblSiteAddress";
            this.lblSiteAddress.Size = new System.Drawing.Size(62, 13);
            this.lblSiteAddress.TabIndex = 11;
            this.lblSiteAddress.Text = "Site Address";
            // 
            // lblContactNumber2
            // 
            this.lblContactNumber2.AutoSize = true;
            this.lblContactNumber2.Location = new System.Drawing.Point(322, 45);
            this.lblContactNumber2.Name = "lblContactNumber2";
            this.lblContactNumber2.Size = new System.Drawing.Size(100, 13);
            this.lblContactNumber2.TabIndex = 12;
            this.lblContactNumber2.Text = "Contact Number 2 :";
            // 
            // lblContactNumber1
            // 
            this.lblContactNumber1.AutoSize = true;
            this.lblContactNumber1.Location = new System.Drawing.Point(9, 45);
            this.lblContactNumber1.Name = "lblContactNumber1";
            this.lblContactNumber1.Size = new System.Drawing.Size(114, 13);
            this.lblContactNumber1.TabIndex = 15;
            this.lblContactNumber1.Text = "Contact Number  1 : ";
            // 
            // lblEmailAddress
            // 
            this.lblEmailAddress.AutoSize = true;
            this.lblEmailAddress.Location = new System.Drawing.Point(56, 228);
            this.lblEmailAddress.Name = "lblEmailAddress";
            this.lblEmailAddress.Size = new System.Drawing.Size(67, 13);
            this.lblEmailAddress.TabIndex = 16;
            this.lblEmailAddress.Text = "Email Address";
            // 
            // txtContactPerson1
            // 
            this.txtContactPerson1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtContactPerson1.Location = new System.Drawing.Point(126, 41);
            this.txtContactPerson1.MaxLength = 50;
            this.txtContactPerson1.Name = "txtContactPerson1";
            this.txtContactPerson1.Size = new System.Drawing.Size(190, 21);
            this.txtContactPerson1.TabIndex = 1;
            // 
            // txtLicenceFor
            // 
            this.txtLicenceFor.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLicenceFor.Location = new System.Drawing.Point(126, 223);
            this.txtLicenceFor.MaxLength = 200;
            this.txtLicenceFor.Multiline = true;
            this.txtLicenceFor.Name = "txtLicenceFor";
            this.txtLicenceFor.Size = new System.Drawing.Size(441, 38);
            this.txtLicenceFor.TabIndex = 10;
            // 
            // txtContactPerson2
            // 
            this.txtContactPerson2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtContactPerson2.Location = new System.Drawing.Point(126, 68);
            this.txtContactPerson2.MaxLength = 50;
            this.txtContactPerson2.Name = "txtContactPerson2";
            this.txtContactPerson2.Size = new System.Drawing.Size(190, 21);
            this.txtContactPerson2.TabIndex = 3;
            // 
            // txtPhone2
            // 
            this.txtPhone2.Location = new System.Drawing.Point(424, 68);
            this.txtPhone2.MaxLength = 50;
            this.txtPhone2.Name = "txtPhone2";
            this.txtPhone2.Size = new System.Drawing.Size(143, 21);
            this.txtPhone2.TabIndex = 4;
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(126, 124);
            this.txtEmail.MaxLength = 100;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(441, 21);
            this.txtEmail.TabIndex = 6;
            // 
            // txtPhone1
            // 
            this.txtPhone1.Location = new System.Drawing.Point(424, 41);
            this.txtPhone1.MaxLength = 50;
            this.txtPhone1.Name = "txtPhone1";
            this.txtPhone1.Size = new System.Drawing.Size(143, 21);
            this.txtPhone1.TabIndex = 2;
            // 
            // tabOther
            // 
            this.tabOther.Controls.Add(this.pnlOther);
            this.tabOther.Location = new System.Drawing.Point(4, 22);
            this.tabOther.Name = "tabOther";
            this.tabOther.Padding = new System.Windows.Forms.Padding(3);
            this.tabOther.Size = new System.Drawing.Size(585, 461);
            this.tabOther.TabIndex = 1;
            this.tabOther.Text = "Other";
            this.tabOther.UseVisualStyleBackColor = true;
            // 
            // pnlOther
            // 
            this.pnlOther.Controls.Add(this.txtCurrentDate);
            this.pnlOther.Controls.Add(this.txtServerDateTime);
            this.pnlOther.Controls.Add(this.lblServerDateTime);
            this.pnlOther.Controls.Add(this.lblCustomer);
            this.pnlOther.Controls.Add(this.txtCustomer);
            this.pnlOther.Controls.Add(this.lblOperation);
            this.pnlOther.Controls.Add(this.txtOperation);
            this.pnlOther.Controls.Add(this.txtLastUpdateTime);
            this.pnlOther.Controls.Add(this.lblVerifyDate);
            this.pnlOther.Controls.Add(this.txtVerifyDate);
            this.pnlOther.Controls.Add(this.lblVerifyByName);
            this.pnlOther.Controls.Add(this.txtVerifyByName);
            this.pnlOther.Controls.Add(this.lblProductKeyEdition);
            this.pnlOther.Controls.Add(this.dtpCreated);
            this.pnlOther.Controls.Add(this.txtProductKeyEdition);
            this.pnlOther.Controls.Add(this.lblVerifyStatus);
            this.pnlOther.Controls.Add(this.lblLastUpdateTime);
            this.pnlOther.Controls.Add(this.lblVersion);
            this.pnlOther.Controls.Add(this.txtVersion);
            this.pnlOther.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOther.Location = new System.Drawing.Point(3, 3);
            this.pnlOther.Name = "pnlOther";
            this.pnlOther.Size = new System.Drawing.Size(579, 455);
            this.pnlOther.TabIndex = 51;
            // 
            // txtCurrentDate
            // 
            this.txtCurrentDate.Location = new System.Drawing.Point(69, 217);
            this.txtCurrentDate.Name = "txtCurrentDate";
            this.txtCurrentDate.ReadOnly = true;
            this.txtCurrentDate.Size = new System.Drawing.Size(23, 21);
            this.txtCurrentDate.TabIndex = 64;
            this.txtCurrentDate.Visible = false;
            // 
            // txtServerDateTime
            // 
            this.txtServerDateTime.Location = new System.Drawing.Point(130, 131);
            this.txtServerDateTime.Name = "txtServerDateTime";
            this.txtServerDateTime.ReadOnly = true;
            this.txtServerDateTime.Size = new System.Drawing.Size(440, 21);
            this.txtServerDateTime.TabIndex = 63;
            // 
            // lblServerDateTime
            // 
            this.lblServerDateTime.AutoSize = true;
            this.lblServerDateTime.Location = new System.Drawing.Point(41, 134);
            this.lblServerDateTime.Name = "lblServerDateTime";
            this.lblServerDateTime.Size = new System.Drawing.Size(86, 13);
            this.lblServerDateTime.TabIndex = 62;
            this.lblServerDateTime.Text = "Server Date Time";
            // 
            // lblCustomer
            // 
            this.lblCustomer.AutoSize = true;
            this.lblCustomer.Location = new System.Drawing.Point(76, 190);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(51, 13);
            this.lblCustomer.TabIndex = 61;
            this.lblCustomer.Text = "Customer";
            // 
            // txtCustomer
            // 
            this.txtCustomer.Location = new System.Drawing.Point(130, 186);
            this.txtCustomer.MaxLength = 50;
            this.txtCustomer.Name = "txtCustomer";
            this.txtCustomer.ReadOnly = true;
            this.txtCustomer.Size = new System.Drawing.Size(440, 21);
            this.txtCustomer.TabIndex = 60;
            // 
            // lblOperation
            // 
            this.lblOperation.AutoSize = true;
            this.lblOperation.Location = new System.Drawing.Point(76, 163);
            this.lblOperation.Name = "lblOperation";
            this.lblOperation.Size = new System.Drawing.Size(51, 13);
            this.lblOperation.TabIndex = 59;
            this.lblOperation.Text = "Operation";
            // 
            // txtOperation
            // 
            this.txtOperation.Location = new System.Drawing.Point(130, 159);
            this.txtOperation.MaxLength = 50;
            this.txtOperation.Name = "txtOperation";
            this.txtOperation.ReadOnly = true;
            this.txtOperation.Size = new System.Drawing.Size(440, 21);
            this.txtOperation.TabIndex = 58;
            // 
            // txtLastUpdateTime
            // 
            this.txtLastUpdateTime.Location = new System.Drawing.Point(130, 19);
            this.txtLastUpdateTime.Name = "txtLastUpdateTime";
            this.txtLastUpdateTime.ReadOnly = true;
            this.txtLastUpdateTime.Size = new System.Drawing.Size(257, 21);
            this.txtLastUpdateTime.TabIndex = 56;
            // 
            // lblVerifyDate
            // 
            this.lblVerifyDate.AutoSize = true;
            this.lblVerifyDate.Location = new System.Drawing.Point(64, 360);
            this.lblVerifyDate.Name = "lblVerifyDate";
            this.lblVerifyDate.Size = new System.Drawing.Size(63, 13);
            this.lblVerifyDate.TabIndex = 54;
            this.lblVerifyDate.Text = "Verify Date : ";
            this.lblVerifyDate.Visible = false;
            // 
            // txtVerifyDate
            // 
            this.txtVerifyDate.Location = new System.Drawing.Point(130, 357);
            this.txtVerifyDate.MaxLength = 50;
            this.txtVerifyDate.Name = "txtVerifyDate";
            this.txtVerifyDate.ReadOnly = true;
            this.txtVerifyDate.Size = new System.Drawing.Size(387, 21);
            this.txtVerifyDate.TabIndex = 52;
            this.txtVerifyDate.Visible = false;
            // 
            // lblVerifyByName
            // 
            this.lblVerifyByName.AutoSize = true;
            this.lblVerifyByName.Location = new System.Drawing.Point(43, 389);
            this.lblVerifyByName.Name = "lblVerifyByName";
            this.lblVerifyByName.Size = new System.Drawing.Size(84, 13);
            this.lblVerifyByName.TabIndex = 55;
            this.lblVerifyByName.Text = "Verify By Name : ";
            this.lblVerifyByName.Visible = false;
            // 
            // txtVerifyByName
            // 
            this.txtVerifyByName.Location = new System.Drawing.Point(130, 386);
            this.txtVerifyByName.MaxLength = 50;
            this.txtVerifyByName.Name = "txtVerifyByName";
            this.txtVerifyByName.ReadOnly = true;
            this.txtVerifyByName.Size = new System.Drawing.Size(387, 21);
            this.txtVerifyByName.TabIndex = 53;
            this.txtVerifyByName.Visible = false;
            // 
            // lblProductKeyEdition
            // 
            this.lblProductKeyEdition.AutoSize = true;
            this.lblProductKeyEdition.Location = new System.Drawing.Point(27, 74);
            this.lblProductKeyEdition.Name = "lblProductKeyEdition";
            this.lblProductKeyEdition.Size = new System.Drawing.Size(100, 13);
            this.lblProductKeyEdition.TabIndex = 51;
            this.lblProductKeyEdition.Text = "Product Key Edition";
            // 
            // dtpCreated
            // 
            this.dtpCreated.CustomFormat = "dd/MM/yyyy hh:mm:ss tt";
            this.dtpCreated.Enabled = false;
            this.dtpCreated.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpCreated.Location = new System.Drawing.Point(477, 15);
            this.dtpCreated.Name = "dtpCreated";
            this.dtpCreated.Size = new System.Drawing.Size(93, 21);
            this.dtpCreated.TabIndex = 16;
            // 
            // txtProductKeyEdition
            // 
            this.txtProductKeyEdition.Location = new System.Drawing.Point(130, 72);
            this.txtProductKeyEdition.Multiline = true;
            this.txtProductKeyEdition.Name = "txtProductKeyEdition";
            this.txtProductKeyEdition.ReadOnly = true;
            this.txtProductKeyEdition.Size = new System.Drawing.Size(440, 53);
            this.txtProductKeyEdition.TabIndex = 50;
            // 
            // lblVerifyStatus
            // 
            this.lblVerifyStatus.AutoSize = true;
            this.lblVerifyStatus.Location = new System.Drawing.Point(389, 18);
            this.lblVerifyStatus.Name = "lblVerifyStatus";
            this.lblVerifyStatus.Size = new System.Drawing.Size(82, 13);
            this.lblVerifyStatus.TabIndex = 19;
            this.lblVerifyStatus.Text = "Compny status : ";
            // 
            // lblLastUpdateTime
            // 
            this.lblLastUpdateTime.AutoSize = true;
            this.lblLastUpdateTime.Location = new System.Drawing.Point(34, 19);
            this.lblLastUpdateTime.Name = "lblLastUpdateTime";
            this.lblLastUpdateTime.Size = new System.Drawing.Size(93, 13);
            this.lblLastUpdateTime.TabIndex = 20;
            this.lblLastUpdateTime.Text = "Last Update Time";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(81, 50);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(46, 13);
            this.lblVersion.TabIndex = 48;
            this.lblVersion.Text = "Version";
            // 
            // txtVersion
            // 
            this.txtVersion.Location = new System.Drawing.Point(130, 46);
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.ReadOnly = true;
            this.txtVersion.Size = new System.Drawing.Size(257, 21);
            this.txtVersion.TabIndex = 47;
            // 
            // tabProductKey
            // 
            this.tabProductKey.Controls.Add(this.pnlProductKey);
            this.tabProductKey.Location = new System.Drawing.Point(4, 22);
            this.tabProductKey.Name = "tabProductKey";
            this.tabProductKey.Padding = new System.Windows.Forms.Padding(3);
            this.tabProductKey.Size = new System.Drawing.Size(585, 461);
            this.tabProductKey.TabIndex = 2;
            this.tabProductKey.Text = "Product Key";
            this.tabProductKey.UseVisualStyleBackColor = true;
            // 
            // pnlProductKey
            // 
            this.pnlProductKey.Controls.Add(this.btnKeyCancel);
            this.pnlProductKey.Controls.Add(this.btnKeyUpdate);
            this.pnlProductKey.Controls.Add(this.txtAdminPassword);
            this.pnlProductKey.Controls.Add(this.lblPasswordError);
            this.pnlProductKey.Controls.Add(this.txtConfirmPassword);
            this.pnlProductKey.Controls.Add(this.lblConfirmPassword);
            this.pnlProductKey.Controls.Add(this.lblAdminPassword);
            this.pnlProductKey.Controls.Add(this.txtPresentPassword);
            this.pnlProductKey.Controls.Add(this.lblPresentPassword);
            this.pnlProductKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlProductKey.Location = new System.Drawing.Point(3, 3);
            this.pnlProductKey.Name = "pnlProductKey";
            this.pnlProductKey.Size = new System.Drawing.Size(579, 455);
            this.pnlProductKey.TabIndex = 0;
            // 
            // btnKeyCancel
            // 
            this.btnKeyCancel.BackColor = System.Drawing.Color.White;
            this.btnKeyCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnKeyCancel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.btnKeyCancel.ForeColor = System.Drawing.Color.FromArgb(0, 120, 106);
            this.btnKeyCancel.Location = new System.Drawing.Point(237, 131);
            this.btnKeyCancel.Name = "btnKeyCancel";
            this.btnKeyCancel.Size = new System.Drawing.Size(52, 30);
            this.btnKeyCancel.TabIndex = 4;
            this.btnKeyCancel.Text = "Cancel";
            this.btnKeyCancel.UseVisualStyleBackColor = false;
            this.btnKeyCancel.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnKeyUpdate
            // 
            this.btnKeyUpdate.BackColor = System.Drawing.Color.FromArgb(0, 120, 106);
            this.btnKeyUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnKeyUpdate.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.btnKeyUpdate.ForeColor = System.Drawing.Color.White;
            this.btnKeyUpdate.Location = new System.Drawing.Point(180, 131);
            this.btnKeyUpdate.Name = "btnKeyUpdate";
            this.btnKeyUpdate.Size = new System.Drawing.Size(51, 30);
            this.btnKeyUpdate.TabIndex = 3;
            this.btnKeyUpdate.Text = "Update";
            this.btnKeyUpdate.UseVisualStyleBackColor = false;
            this.btnKeyUpdate.Click += new System.EventHandler(this.btnKeyUpdate_Click);
            // 
            // txtAdminPassword
            // 
            this.txtAdminPassword.Location = new System.Drawing.Point(180, 54);
            this.txtAdminPassword.Name = "txtAdminPassword";
            this.txtAdminPassword.PasswordChar = '$';
            this.txtAdminPassword.Size = new System.Drawing.Size(168, 21);
            this.txtAdminPassword.TabIndex = 1;
            this.txtAdminPassword.Leave += new System.EventHandler(this.CheckConfirmPassword);
            // 
            // lblPasswordError
            // 
            this.lblPasswordError.AutoSize = true;
            this.lblPasswordError.ForeColor = System.Drawing.Color.Red;
            this.lblPasswordError.Location = new System.Drawing.Point(181, 109);
            this.lblPasswordError.Name = "lblPasswordError";
            this.lblPasswordError.Size = new System.Drawing.Size(133, 13);
            this.lblPasswordError.TabIndex = 14;
            this.lblPasswordError.Text = "Confirm password mismatch";
            this.lblPasswordError.Visible = false;
            // 
            // txtConfirmPassword
            // 
            this.txtConfirmPassword.Location = new System.Drawing.Point(180, 82);
            this.txtConfirmPassword.Name = "txtConfirmPassword";
            this.txtConfirmPassword.PasswordChar = '$';
            this.txtConfirmPassword.Size = new System.Drawing.Size(168, 21);
            this.txtConfirmPassword.TabIndex = 2;
            this.txtConfirmPassword.TextChanged += new System.EventHandler(this.CheckConfirmPassword);
            // 
            // lblConfirmPassword
            // 
            this.lblConfirmPassword.AutoSize = true;
            this.lblConfirmPassword.Location = new System.Drawing.Point(58, 86);
            this.lblConfirmPassword.Name = "lblConfirmPassword";
            this.lblConfirmPassword.Size = new System.Drawing.Size(120, 13);
            this.lblConfirmPassword.TabIndex = 13;
            this.lblConfirmPassword.Text = "Confirm password *";
            // 
            // lblAdminPassword
            // 
            this.lblAdminPassword.AutoSize = true;
            this.lblAdminPassword.Location = new System.Drawing.Point(80, 57);
            this.lblAdminPassword.Name = "lblAdminPassword";
            this.lblAdminPassword.Size = new System.Drawing.Size(98, 13);
            this.lblAdminPassword.TabIndex = 11;
            this.lblAdminPassword.Text = "Admin password *";
            // 
            // txtPresentPassword
            // 
            this.txtPresentPassword.Location = new System.Drawing.Point(180, 24);
            this.txtPresentPassword.Name = "txtPresentPassword";
            this.txtPresentPassword.PasswordChar = '$';
            this.txtPresentPassword.Size = new System.Drawing.Size(168, 21);
            this.txtPresentPassword.TabIndex = 0;
            // 
            // lblPresentPassword
            // 
            this.lblPresentPassword.AutoSize = true;
            this.lblPresentPassword.Location = new System.Drawing.Point(85, 28);
            this.lblPresentPassword.Name = "lblPresentPassword";
            this.lblPresentPassword.Size = new System.Drawing.Size(93, 13);
            this.lblPresentPassword.TabIndex = 10;
            this.lblPresentPassword.Text = "Present password";
            // 
            // pnlBorderBottom
            // 
            this.pnlBorderBottom.BackColor = System.Drawing.Color.FromArgb(0, 120, 106);
            this.pnlBorderBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBorderBottom.Location = new System.Drawing.Point(3, 487);
            this.pnlBorderBottom.Name = "pnlBorderBottom";
            this.pnlBorderBottom.Size = new System.Drawing.Size(593, 3);
            this.pnlBorderBottom.TabIndex = 5;
            // 
            // pnlBorderRight
            // 
            this.pnlBorderRight.BackColor = System.Drawing.Color.FromArgb(0, 120, 106);
            this.pnlBorderRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlBorderRight.Location = new System.Drawing.Point(596, 0);
            this.pnlBorderRight.Name = "pnlBorderRight";
            this.pnlBorderRight.Size = new System.Drawing.Size(3, 490);
            this.pnlBorderRight.TabIndex = 0;
            // 
            // pnlBorderLeft
            // 
            this.pnlBorderLeft.BackColor = System.Drawing.Color.FromArgb(0, 120, 106);
            this.pnlBorderLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlBorderLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlBorderLeft.Name = "pnlBorderLeft";
            this.pnlBorderLeft.Size = new System.Drawing.Size(3, 490);
            this.pnlBorderLeft.TabIndex = 3;
            // 
            // frmControlCenterAMC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(0, 120, 106);
            this.ClientSize = new System.Drawing.Size(599, 532);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmControlCenterAMC";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Control Center";
            this.Load += new System.EventHandler(this.frmControlCenterAMC_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmControlCenterAMC_KeyDown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabData.ResumeLayout(false);
            this.pnlDataButtons.ResumeLayout(false);
            this.pnlDataButtons.PerformLayout();
            this.pnlData.ResumeLayout(false);
            this.pnlData.PerformLayout();
            this.tabOther.ResumeLayout(false);
            this.pnlOther.ResumeLayout(false);
            this.pnlOther.PerformLayout();
            this.tabProductKey.ResumeLayout(false);
            this.pnlProductKey.ResumeLayout(false);
            this.pnlProductKey.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlBorderBottom;
        private System.Windows.Forms.Panel pnlBorderRight;
        private System.Windows.Forms.Panel pnlBorderLeft;
        private System.Windows.Forms.Panel pnlLogo;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabOther;
        private System.Windows.Forms.Panel pnlOther;
        private System.Windows.Forms.TextBox txtLastUpdateTime;
        private System.Windows.Forms.Label lblVerifyDate;
        private System.Windows.Forms.TextBox txtVerifyDate;
        private System.Windows.Forms.Label lblVerifyByName;
        private System.Windows.Forms.TextBox txtVerifyByName;
        private System.Windows.Forms.Label lblProductKeyEdition;
        private System.Windows.Forms.DateTimePicker dtpCreated;
        private System.Windows.Forms.TextBox txtProductKeyEdition;
        private System.Windows.Forms.Label lblVerifyStatus;
        private System.Windows.Forms.Label lblLastUpdateTime;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.TextBox txtVersion;
        private System.Windows.Forms.TabPage tabData;
        private System.Windows.Forms.Panel pnlDataButtons;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Panel pnlData;
        private System.Windows.Forms.Label lblActivateKey;
        private System.Windows.Forms.TextBox txtOfficeNumber;
        private System.Windows.Forms.Label lblCountry;
        private System.Windows.Forms.TextBox txtCountry;
        private System.Windows.Forms.Label lblMac1;
        private System.Windows.Forms.TextBox txtMac1;
        private System.Windows.Forms.Label lblLicenceFor;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.TextBox txtCompanyName;
        private System.Windows.Forms.Label lblCompanyName;
        private System.Windows.Forms.Label lblContactPerson2;
        private System.Windows.Forms.Label lblContactPerson1;
        private System.Windows.Forms.Label lblSiteAddress;
        private System.Windows.Forms.Label lblContactNumber2;
        private System.Windows.Forms.Label lblContactNumber1;
        private System.Windows.Forms.Label lblEmailAddress;
        private System.Windows.Forms.TextBox txtContactPerson1;
        private System.Windows.Forms.TextBox txtLicenceFor;
        private System.Windows.Forms.TextBox txtContactPerson2;
        private System.Windows.Forms.TextBox txtPhone2;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.TextBox txtPhone1;
        private System.Windows.Forms.TabPage tabProductKey;
        private System.Windows.Forms.Panel pnlProductKey;
        private System.Windows.Forms.Label lblPasswordError;
        private System.Windows.Forms.TextBox txtConfirmPassword;
        private System.Windows.Forms.Label lblConfirmPassword;
        private System.Windows.Forms.Label lblAdminPassword;
        private System.Windows.Forms.TextBox txtPresentPassword;
        private System.Windows.Forms.Label lblPresentPassword;
        private System.Windows.Forms.Button btnKeyCancel;
        private System.Windows.Forms.Button btnKeyUpdate;
        private System.Windows.Forms.TextBox txtAdminPassword;
        private System.Windows.Forms.Label lblCustomerStatusCaption;
        private System.Windows.Forms.Label lblCustomerStatus;
        private System.Windows.Forms.TextBox txtServerDateTime;
        private System.Windows.Forms.Label lblServerDateTime;
        private System.Windows.Forms.Label lblCustomer;
        private System.Windows.Forms.TextBox txtCustomer;
        private System.Windows.Forms.Label lblOperation;
        private System.Windows.Forms.TextBox txtOperation;
        private System.Windows.Forms.Label lblCompanyStatusCaption;
        private System.Windows.Forms.Label lblCompanyStatus;
        private System.Windows.Forms.TextBox txtCurrentDate;
        private System.Windows.Forms.TextBox txtIsVerified;
        private System.Windows.Forms.Label lblCheckVersion;
        private System.Windows.Forms.Label lblVerified;
    }
}
