/*
 * Registers a product key for this machine and extends its service end date. The caller sets
 * PR_Con and fills DtClientData before showing the form. The Load handler checks the first client
 * row against this machine's number and enables entry only on a match. Save runs ValidateEntry,
 * then SaveRegistration, which matches the two typed values to an active ProductBoxKeys row,
 * computes the new end date, updates ProductBoxKeys and then ClientInfo, writes the license ini
 * files and an encrypted record, and sends a mail. On success the form closes and the application
 * is restarted.
 */
namespace SolnoMex
{
    using DBL;
    using EnCryptDecrypt;
    using Microsoft.VisualBasic;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Security.Principal;
    using System.Windows.Forms;

    public class frmRegAMCKey : Form
    {
        /// <summary>
        /// Connection string passed to every pLicense query and update; a blank value blocks
        /// registration in both Load and Save.
        /// </summary>
        public string PR_Con;
        public string AMC_BoxKey;
        public string AMC_ProductKey;
        /// <summary>
        /// ValidateEntry accepts this only when, after trimming, it is empty or exactly 8
        /// characters long.
        /// </summary>
        public string AMC;
        /// <summary>
        /// Supplies the machine number, the database queries and updates, the mail and the restart
        /// used by this form.
        /// </summary>
        private ProductLicense pLicense;
        /// <summary>
        /// Only the first row is read. It must carry every column read by name here, such as
        /// CompanyName, SerialNo, RowId, ProductId, Email2, AmcEndDate, Index_Type and the year
        /// dates.
        /// </summary>
        public DataTable DtClientData;
        private System.ComponentModel.IContainer components;
        private SplitContainer splitContainer1;
        private Panel FormTopPanel;
        private Button btncancel;
        private Label lblheader;
        private Panel pnlBody;
        private Panel paneltop;
        private Panel bdrpanel;
        private Panel bdrleftpanel;
        private Panel MainPanel;
        private Label label1;
        private Label label3;
        private Label label6;
        private TextBox txtserno;
        private TextBox txtcino;
        private Panel panel1;
        private Panel panel2;
        private TextBox txtmacid;
        private Label lblerrmsg;
        private Button btnsave;
        private Button btnclose;
        private TextBox txtmacDT;

        public frmRegAMCKey()
        {
            components = null;
            PR_Con = "";
            AMC_BoxKey = "";
            AMC_ProductKey = "";
            AMC = "";
            pLicense = new ProductLicense();
            DtClientData = new DataTable();
            InitializeComponent();
        }

        /// <summary>
        /// Decides whether entry is allowed. A blank PR_Con, missing client fields, or a
        /// CI_InstCloudMacId that differs from this machine's number shows a message and disables
        /// entry. With no client rows, neither EnableEntry nor DisableEntry runs, so the controls
        /// keep their designer state.
        /// </summary>
        private void frmRegAMCKey_Load(object sender, EventArgs e)
        {
            int num = 0;
            if (PR_Con.Trim() != "")
            {
                if ((DtClientData != null) && (DtClientData.Rows.Count > 0))
                {
                    txtserno.Focus();
                    txtserno.Select();
                    // The machine number is kept in the hidden txtmacid and reused later for
                    // ClientInfo and the client detail ini file.
                    txtmacid.Text = pLicense.GetMainPCUniqueno();
                    txtcino.Text = DtClientData.Rows[0]["CompanyName"].ToString();
                    // The first three fields are compared after trimming and CI_InstCloudMacId
                    // without trimming, so a stored value of only spaces passes this test.
                    if ((((txtcino.Text.Trim() != "") && (DtClientData.Rows[0]["SerialNo"].ToString().Trim() != "")) && (DtClientData.Rows[0]["CI_LocalLanMacId"].ToString().Trim() != "")) && (DtClientData.Rows[0]["CI_InstCloudMacId"].ToString() != ""))
                    {
                        // The stored id is not trimmed but the machine number is, so stray spaces
                        // in the stored value make this comparison fail.
                        if (DtClientData.Rows[0]["CI_InstCloudMacId"].ToString() == txtmacid.Text.Trim())
                        {
                            EnableEntry();
                            lblerrmsg.Visible = false;
                        }
                        else
                        {
                            lblerrmsg.Text = "Product is registered for another machine.";
                            num = 1;
                        }
                    }
                    else
                    {
                        lblerrmsg.Text = "Product CI Information are invalid.";
                        num = 1;
                    }
                }
            }
            else
            {
                lblerrmsg.Text = "Connection value not found. Unable to Connect Data Base!";
                num = 1;
            }
            if (num == 1)
            {
                lblerrmsg.Visible = true;
                DisableEntry();
            }
        }

        /// <summary>
        /// Checks run in order; the first failure sets the message and returns false. It indexes
        /// DtClientData.Rows[0] directly, so the table must hold a row when Save is clicked.
        /// </summary>
        private bool ValidateEntry()
        {
            lblerrmsg.Visible = false;
            if (txtcino.Text.Trim() == "")
            {
                lblerrmsg.Text = "Invalid CI Product Information";
                lblerrmsg.Visible = true;
                return false;
            }
            // For example, an AMC of "1234567" (seven characters) fails, while "" or "12345678"
            // passes.
            if (((DtClientData.Rows[0]["CI_LocalLanMacId"].ToString().Trim() == "") || (DtClientData.Rows[0]["SerialNo"].ToString().Trim() == "")) || ((txtmacid.Text.Trim() == "") || ((AMC.Trim() != "") && (AMC.Trim().Length != 8))))
            {
                lblerrmsg.Text = "Invalid CI Product Information";
                lblerrmsg.Visible = true;
                return false;
            }
            if (txtserno.Text.Trim() == "")
            {
                lblerrmsg.Text = "Invalid Serial No.";
                lblerrmsg.Visible = true;
                txtserno.Focus();
                return false;
            }
            if (txtmacDT.Text.Trim() == "")
            {
                lblerrmsg.Text = "Invalid Cloud Mac and MachineID";
                lblerrmsg.Visible = true;
                txtmacDT.Focus();
                return false;
            }
            return true;
        }

        private void btncancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Any exception from validation or saving lands in the catch and shows the generic error
        /// text. When DtClientData has no rows, nothing happens and no message appears.
        /// </summary>
        private void btnsave_Click(object sender, EventArgs e)
        {
            lblerrmsg.Visible = false;
            try
            {
                if (ValidateEntry())
                {
                    if (PR_Con != "")
                    {
                        if (DtClientData.Rows.Count > 0)
                        {
                            if (SaveRegistration())
                            {
                                MessageBox.Show("Your Product has been Updated Successfully, Please Open Larchwood ERP.", "Prime Accounting", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                Close();
                                pLicense._restartApp();
                            }
                            else
                            {
                                MessageBox.Show("Your Product has been validated but Problem in Storing Information. Please contact System Support.", "Prime Accounting", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                    else
                    {
                        lblerrmsg.Visible = true;
                        lblerrmsg.Text = "Connection value not found. Unable to Connect Data Base!";
                    }
                }
            }
            catch
            {
                lblerrmsg.Visible = true;
                lblerrmsg.Text = "There are some errors in saving the product. Please contact system support.";
            }
        }

        /// <summary>
        /// Returns true once the key row matches and the year values agree, unless an exception
        /// escapes; otherwise it returns false. ClientInfo is updated only after ProductBoxKeys.
        /// The ini files and encrypted record follow only when both updates affected rows.
        /// </summary>
        private bool SaveRegistration()
        {
            int num = 0;
            int num2 = 0;
            string cmdTxt = "";
            bool flag = false;
            DataTable table = new DataTable();
            try
            {
                // Single quotes are doubled before the values are placed in the text. The row must
                // match both typed values and have BC_flag Active.
                table = pLicense.getdata("select rowid,Prod_Serial,Prod_Key,BoxCd,BC_flag,BC_ADate,BC_MC,BC_CompName,Vdm From ProductBoxKeys where BoxCd='" + txtserno.Text.Trim().Replace("'", "''") + "' and Prod_Key='" + txtmacDT.Text.Trim().Replace("'", "''") + "' and BC_flag='Active'", PR_Con);
                // Conversion.Val reads the leading number of each text, so "12abc" yields 12, and
                // a non-numeric text yields 0, which fails the greater-than-zero tests. Both
                // client year values must equal BC_ADate and Vdm of the matched key row.
                if (((table.Rows.Count > 0) && (Conversion.Val(DtClientData.Rows[0]["YearStartDate"].ToString()) > 0.0)) && ((Conversion.Val(DtClientData.Rows[0]["YearEndDate"].ToString()) > 0.0) && ((Conversion.Val(DtClientData.Rows[0]["YearStartDate"].ToString()) == Conversion.Val(table.Rows[0]["BC_ADate"].ToString())) && (Conversion.Val(DtClientData.Rows[0]["YearEndDate"].ToString()) == Conversion.Val(table.Rows[0]["Vdm"].ToString())))))
                {
                    // Locked as soon as the key matches; nothing in this method enables them
                    // again.
                    txtmacDT.Enabled = false;
                    txtserno.Enabled = false;
                    string str = DtClientData.Rows[0]["AmcEndDate"].ToString();
                    // Base term in months written to BC_Months. It becomes 12 plus MonthsVal when
                    // a renewal row applies; for example, MonthsVal 6 gives 18.
                    double num3 = 12.0;
                    DataTable table2 = new DataTable();
                    // Both index types run the same query. Any other Index_Type leaves table2
                    // empty, so the end date and the term stay unchanged.
                    if (DtClientData.Rows[0]["Index_Type"].ToString().Trim().ToLower() == "m")
                    {
                        table2 = pLicense.getdata("select Years,MonthsVal from AMCRenewMaster where flg='A' and BC_MC='" + table.Rows[0]["BC_MC"].ToString().Replace("'", "''") + "' and RowId='29'", PR_Con);
                    }
                    else if (DtClientData.Rows[0]["Index_Type"].ToString().Trim().ToLower() == "c")
                    {
                        table2 = pLicense.getdata("select Years,MonthsVal from AMCRenewMaster where flg='A' and BC_MC='" + table.Rows[0]["BC_MC"].ToString().Replace("'", "''") + "' and RowId='29'", PR_Con);
                    }
                    if (((table2 != null) && (table2.Rows.Count > 0)) && (Conversion.Val(table2.Rows[0]["MonthsVal"].ToString()) > 0.0))
                    {
                        // The database adds MonthsVal months to AmcEndDate, and style 112 returns
                        // NextDate as yyyymmdd text, which replaces str. Without a renewal row,
                        // str stays the raw AmcEndDate text.
                        DataTable table3 = pLicense.getdata(string.Concat(new object[] { "select convert(varchar(8),dateadd(month,", Conversion.Val(table2.Rows[0]["MonthsVal"].ToString()), ",'", str.Replace("'", "''"), "'),112) as NextDate,dateadd(month,", Conversion.Val(table2.Rows[0]["MonthsVal"].ToString()), ",'", str.Replace("'", "''"), "') as NextDateTime" }), PR_Con);
                        if (table3.Rows.Count > 0)
                        {
                            num3 += Conversion.Val(table2.Rows[0]["MonthsVal"].ToString());
                            str = table3.Rows[0]["NextDate"].ToString();
                        }
                    }
                    cmdTxt = string.Concat(new object[] { "update ProductBoxKeys set BC_flag='", ProductLicense.WStatus.Active.ToString(), "',MakeUserId='", DtClientData.Rows[0]["RowId"].ToString().Replace("'", "''"), "',BC_Months='", num3, "',Vdm='", str.Replace("'", "''"), "',Vno='", str.Replace("'", "''"), "',BC_CompName='", WindowsIdentity.GetCurrent().Name.Replace("'", "''"), "',Prod_Serial='", DtClientData.Rows[0]["ProductId"].ToString().Replace("'", "''"), "' where rowid='", table.Rows[0]["rowid"].ToString().Replace("'", "''"), "'" });
                    // The result is treated as the count of affected rows; zero skips the
                    // ClientInfo update.
                    num = pLicense.insert_update_delete(cmdTxt, PR_Con);
                    if (num > 0)
                    {
                        cmdTxt = "update ClientInfo Set Prod_no='" + table.Rows[0]["rowid"].ToString().Replace("'", "''") + "',AMC_No='" + DtClientData.Rows[0]["RowId"].ToString().Replace("'", "''") + "',CI_Email='" + DtClientData.Rows[0]["Email2"].ToString().Replace("'", "''") + "',CI_LocalLanMacId='" + txtmacid.Text.Trim().Replace("'", "''") + "',CI_Flag='" + ProductLicense.WStatus.Active.ToString() + "',CI_InstBoxKey='" + DtClientData.Rows[0]["ProductId"].ToString().Replace("'", "''") + "',CI_InstALiasMacId='" + WindowsIdentity.GetCurrent().Name.Replace("'", "''") + "'";
                        num2 = pLicense.insert_update_delete(cmdTxt, PR_Con);
                    }
                    // The ini files and the encrypted record are written only when both updates
                    // affected rows and a project name is set.
                    if (((num > 0) && (num2 > 0)) && (ProductLicense.ProjectName.Trim() != ""))
                    {
                        try
                        {
                            // A failure writing this ini file shows the access-denied message but
                            // does not stop the encrypted record from being written.
                            LicenseIniFile file = new LicenseIniFile(ProductLicense.IniFilePath);
                            file.WriteSetting("Serialno", txtserno.Text.Trim());
                            file.WriteSetting("MacId", txtmacDT.Text.Trim());
                            file.WriteSetting("Key", ProductLicense.WStatus.Active.ToString());
                            file.WriteSetting("BaseActivation", ProductLicense.WStatus.No.ToString());
                            file.WriteSetting("EndDate", str);
                        }
                        catch (Exception)
                        {
                            pLicense._Msg_Accessdenied();
                        }
                        global::DBL.RepTempTradingPnlBSTransProperty entity = new global::DBL.RepTempTradingPnlBSTransProperty();
                        global::DBL.DBL dbl = new global::DBL.DBL();
                        entity.RowID = new double?(ProductLicense.ClientDBProjectRowID);
                        // Each value is encrypted before storage, and the record's RowID comes
                        // from ClientDBProjectRowID. An exception from Update escapes to the outer
                        // catch and makes the method return false.
                        entity.BST_abid = CryptorEngine.Encrypt(txtserno.Text.Trim(), true);
                        entity.BST_apid = CryptorEngine.Encrypt(txtmacDT.Text.Trim(), true);
                        entity.BST_flg = CryptorEngine.Encrypt(ProductLicense.WStatus.Active.ToString(), true);
                        entity.BST_adate = CryptorEngine.Encrypt(str, true);
                        entity.BST_dm = CryptorEngine.Encrypt(ProductLicense.WStatus.No.ToString(), true);
                        dbl.Update(entity, entity.Table_name);
                        try
                        {
                            LicenseIniFile file2 = new LicenseIniFile(ProductLicense.Clientdetail_IniFilePath);
                            string str5 = CryptorEngine.Encrypt(txtmacid.Text.Trim(), true);
                            file2.WriteSetting_WithoutEncryption("LMC", str5);
                            file2.WriteSetting_WithoutEncryption("CIno", DtClientData.Rows[0]["CompanyName"].ToString());
                            // Rebuilds str from yyyymmdd to dd-mm-yyyy by taking characters 6–7,
                            // then 4–5, then 0–3. A str shorter than 8 characters throws here, and
                            // the empty catch swallows it.
                            file2.WriteSetting_WithoutEncryption("EndDate", str.Substring(6, 2) + "-" + str.Substring(4, 2) + "-" + str.Substring(0, 4));
                        }
                        catch
                        {
                        }
                    }
                    // Reached whenever the key row and year values matched and nothing above
                    // threw, whatever the update counts were.
                    flag = true;
                    if (flag)
                    {
                        try
                        {
                            string str6 = string.Concat(new object[] { "Use below key and enjoy the self solution for Larchwood Software.\n\n Your PSID is : ", DtClientData.Rows[0]["RowId"].ToString(), "\nProductID : ", DtClientData.Rows[0]["ProductId"].ToString(), "\nEmail Id : ", DtClientData.Rows[0]["Email2"].ToString(), "\nPlease keep as safe as possible.\n\nKindly Validate the above Completion date for your product." });
                            // Mail failures are ignored and do not change the result.
                            pLicense.YewlicSendMail(str6, PR_Con);
                        }
                        catch
                        {
                        }
                    }
                }
                else
                {
                    lblerrmsg.Visible = true;
                    lblerrmsg.Text = "There are some errors in saving the product. Please contact system support.";
                    flag = false;
                }
            }
            catch
            {
                flag = false;
            }
            // Runs after the try and after its catch alike. If ProductBoxKeys was updated but
            // ClientInfo was not, through zero affected rows or an exception before num2 was set,
            // the key is set back to InActive.
            if ((num > 0) && (num2 == 0))
            {
                try
                {
                    cmdTxt = string.Concat(new object[] { "update ProductBoxKeys set BC_flag='", ProductLicense.WStatus.InActive.ToString(), "',Prod_Serial='", DtClientData.Rows[0]["ProductId"].ToString().Replace("'", "''"), "' where rowid='", table.Rows[0]["rowid"].ToString().Replace("'", "''"), "'" });
                    pLicense.insert_update_delete(cmdTxt, PR_Con);
                }
                catch
                {
                }
            }
            return flag;
        }

        private void DisableEntry()
        {
            MainPanel.Enabled = false;
            btnsave.Enabled = false;
            // EnableEntry turns the controls back on but does not reset this background colour.
            btnsave.BackColor = Color.White;
        }

        private void EnableEntry()
        {
            MainPanel.Enabled = true;
            btnsave.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmRegAMCKey_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so the form sees these keys before the
            // focused control. Enter moves focus as Tab would, and Escape closes the form.
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Designer layout. txtserno holds the value matched to BoxCd and txtmacDT the value
        /// matched to Prod_Key. txtmacid is hidden and read-only, and btncancel and btnclose share
        /// btncancel_Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRegAMCKey));
            this.splitContainer1 = new SplitContainer();
            this.FormTopPanel = new Panel();
            this.btncancel = new Button();
            this.lblheader = new Label();
            this.pnlBody = new Panel();
            this.MainPanel = new Panel();
            this.label1 = new Label();
            this.txtserno = new TextBox();
            this.label6 = new Label();
            this.txtmacDT = new TextBox();
            this.panel1 = new Panel();
            this.txtcino = new TextBox();
            this.label3 = new Label();
            this.panel2 = new Panel();
            this.txtmacid = new TextBox();
            this.btnclose = new Button();
            this.btnsave = new Button();
            this.lblerrmsg = new Label();
            this.paneltop = new Panel();
            this.bdrpanel = new Panel();
            this.bdrleftpanel = new Panel();
            ((System.ComponentModel.ISupportInitialize)this.splitContainer1).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            base.SuspendLayout();
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.BackColor = Color.FromArgb(0, 120, 106);
            this.splitContainer1.Panel1.Controls.Add(this.FormTopPanel);
            this.splitContainer1.Panel1.Controls.Add(this.btncancel);
            this.splitContainer1.Panel1.Controls.Add(this.lblheader);
            this.splitContainer1.Panel2.BackColor = Color.White;
            this.splitContainer1.Panel2.Controls.Add(this.pnlBody);
            this.splitContainer1.Panel2.Controls.Add(this.paneltop);
            this.splitContainer1.Panel2.Controls.Add(this.bdrpanel);
            this.splitContainer1.Panel2.Controls.Add(this.bdrleftpanel);
            this.splitContainer1.Size = new System.Drawing.Size(460, 304);
            this.splitContainer1.SplitterDistance = 41;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 1;
            this.FormTopPanel.BackgroundImage = (Image)resources.GetObject("FormTopPanel.BackgroundImage");
            this.FormTopPanel.BackgroundImageLayout = ImageLayout.Stretch;
            this.FormTopPanel.Location = new System.Drawing.Point(2, 1);
            this.FormTopPanel.Name = "FormTopPanel";
            this.FormTopPanel.Size = new System.Drawing.Size(40, 40);
            this.FormTopPanel.TabIndex = 9;
            this.btncancel.BackColor = Color.Transparent;
            this.btncancel.FlatAppearance.BorderColor = Color.White;
            this.btncancel.FlatAppearance.BorderSize = 0;
            this.btncancel.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btncancel.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btncancel.FlatStyle = FlatStyle.Flat;
            this.btncancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btncancel.ForeColor = Color.White;
            this.btncancel.Location = new System.Drawing.Point(414, 10);
            this.btncancel.Name = "btncancel";
            this.btncancel.Size = new System.Drawing.Size(39, 23);
            this.btncancel.TabIndex = 4;
            this.btncancel.TabStop = false;
            this.btncancel.Text = "X";
            this.btncancel.UseVisualStyleBackColor = false;
            this.btncancel.Click += new EventHandler(this.btncancel_Click);
            this.lblheader.AutoSize = true;
            this.lblheader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblheader.ForeColor = Color.White;
            this.lblheader.Location = new System.Drawing.Point(47, 14);
            this.lblheader.Name = "lblheader";
            this.lblheader.Size = new System.Drawing.Size(89, 14);
            this.lblheader.TabIndex = 3;
            this.lblheader.Text = "Register Product";
            this.pnlBody.Controls.Add(this.MainPanel);
            this.pnlBody.Controls.Add(this.panel1);
            this.pnlBody.Controls.Add(this.panel2);
            this.pnlBody.Dock = DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(3, 0);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(454, 259);
            this.pnlBody.TabIndex = 0;
            this.MainPanel.Controls.Add(this.label1);
            this.MainPanel.Controls.Add(this.txtserno);
            this.MainPanel.Controls.Add(this.label6);
            this.MainPanel.Controls.Add(this.txtmacDT);
            this.MainPanel.Location = new System.Drawing.Point(3, 37);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.Size = new System.Drawing.Size(451, 177);
            this.MainPanel.TabIndex = 0;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 41;
            this.label1.Text = "Mac and ID";
            this.txtserno.Location = new System.Drawing.Point(20, 26);
            this.txtserno.MaxLength = 50;
            this.txtserno.Name = "txtserno";
            this.txtserno.Size = new System.Drawing.Size(387, 21);
            this.txtserno.TabIndex = 0;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(17, 68);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(84, 13);
            this.label6.TabIndex = 43;
            this.label6.Text = "CI Serial Number";
            this.txtmacDT.Location = new System.Drawing.Point(20, 84);
            this.txtmacDT.MaxLength = 50;
            this.txtmacDT.Name = "txtmacDT";
            this.txtmacDT.Size = new System.Drawing.Size(387, 21);
            this.txtmacDT.TabIndex = 1;
            this.panel1.BackColor = Color.FromArgb(0xf1, 0xf1, 0xf1);
            this.panel1.Controls.Add(this.txtcino);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Enabled = false;
            this.panel1.Location = new System.Drawing.Point(0, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(453, 37);
            this.panel1.TabIndex = 0;
            this.txtcino.Enabled = false;
            this.txtcino.Location = new System.Drawing.Point(85, 7);
            this.txtcino.Name = "txtcino";
            this.txtcino.Size = new System.Drawing.Size(332, 21);
            this.txtcino.TabIndex = 46;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(31, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 13);
            this.label3.TabIndex = 47;
            this.label3.Text = "Mac Key";
            this.panel2.BackColor = Color.FromArgb(0xf1, 0xf1, 0xf1);
            this.panel2.Controls.Add(this.txtmacid);
            this.panel2.Controls.Add(this.btnclose);
            this.panel2.Controls.Add(this.btnsave);
            this.panel2.Controls.Add(this.lblerrmsg);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 212);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(454, 47);
            this.panel2.TabIndex = 2;
            this.txtmacid.Location = new System.Drawing.Point(105, 20);
            this.txtmacid.Name = "txtmacid";
            this.txtmacid.ReadOnly = true;
            this.txtmacid.Size = new System.Drawing.Size(138, 21);
            this.txtmacid.TabIndex = 48;
            this.txtmacid.Visible = false;
            this.btnclose.BackColor = Color.White;
            this.btnclose.FlatStyle = FlatStyle.Flat;
            this.btnclose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnclose.ForeColor = Color.FromArgb(0, 120, 106);
            this.btnclose.Location = new System.Drawing.Point(343, 8);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(89, 30);
            this.btnclose.TabIndex = 1;
            this.btnclose.Text = "Close";
            this.btnclose.UseVisualStyleBackColor = false;
            this.btnclose.Click += new EventHandler(this.btncancel_Click);
            this.btnsave.BackColor = Color.FromArgb(0, 120, 106);
            this.btnsave.FlatStyle = FlatStyle.Flat;
            this.btnsave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnsave.ForeColor = Color.White;
            this.btnsave.Location = new System.Drawing.Point(249, 8);
            this.btnsave.Name = "btnsave";
            this.btnsave.Size = new System.Drawing.Size(89, 30);
            this.btnsave.TabIndex = 0;
            this.btnsave.Text = "Save";
            this.btnsave.UseVisualStyleBackColor = false;
            this.btnsave.Click += new EventHandler(this.btnsave_Click);
            this.lblerrmsg.AutoSize = true;
            this.lblerrmsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblerrmsg.ForeColor = Color.Red;
            this.lblerrmsg.Location = new System.Drawing.Point(6, 8);
            this.lblerrmsg.Name = "lblerrmsg";
            this.lblerrmsg.Size = new System.Drawing.Size(98, 14);
            this.lblerrmsg.TabIndex = 4;
            this.lblerrmsg.Text = "Err message";
            this.lblerrmsg.Visible = false;
            this.paneltop.BackColor = Color.FromArgb(0, 120, 106);
            this.paneltop.Dock = DockStyle.Bottom;
            this.paneltop.Location = new System.Drawing.Point(3, 259);
            this.paneltop.Name = "paneltop";
            this.paneltop.Size = new System.Drawing.Size(454, 3);
            this.paneltop.TabIndex = 5;
            this.bdrpanel.BackColor = Color.FromArgb(0, 120, 106);
            this.bdrpanel.Dock = DockStyle.Right;
            this.bdrpanel.Location = new System.Drawing.Point(457, 0);
            this.bdrpanel.Name = "bdrpanel";
            this.bdrpanel.Size = new System.Drawing.Size(3, 262);
            this.bdrpanel.TabIndex = 4;
            this.bdrleftpanel.BackColor = Color.FromArgb(0, 120, 106);
            this.bdrleftpanel.Dock = DockStyle.Left;
            this.bdrleftpanel.Location = new System.Drawing.Point(0, 0);
            this.bdrleftpanel.Name = "bdrleftpanel";
            this.bdrleftpanel.Size = new System.Drawing.Size(3, 262);
            this.bdrleftpanel.TabIndex = 3;
            base.AutoScaleDimensions = new SizeF(7f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(460, 304);
            base.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.None;
            base.KeyPreview = true;
            base.Name = "frmRegAMCKey";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Register Product";
            base.Load += new EventHandler(this.frmRegAMCKey_Load);
            base.KeyDown += new KeyEventHandler(this.frmRegAMCKey_KeyDown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.splitContainer1).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.MainPanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
