/*
 * Lets a user edit one customer record in the clouser1 table and change an admin password in
 * AdminUsers, with every database call going through the ProductLicense helper and the connection
 * string in PR_Con. The caller sets CustId, and optionally PR_Con, before the form loads. On Load,
 * LoadData reads that row, fills the Data and Other tabs, records UpCid and ProjectId, and enables
 * or disables both Update buttons. Data-tab Update runs isValidInputCrm, then UpadteWWMC, which
 * writes one UPDATE and reloads, and then mails a notice. The Product Key tab writes a new
 * password only after the present one matches; both mail subjects read row 0 of the shared dt.
 */
using System;
using System.Data;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Security.Principal;
using EnCryptDecrypt;
using Microsoft.VisualBasic;

 
namespace SolnoMex
{
    public partial class frmControlCenterAMC : Form
    {
        #region "Constructor........."

        /// <summary>
        /// Helper behind every query, the internet check, the connection lookup and the
        /// notification mails.
        /// </summary>
        ProductLicense licensing = new ProductLicense();
        /// <summary>
        /// Last row set read by LoadData; LoadData replaces it, and both mail subjects read its
        /// first row.
        /// </summary>
        DataTable dt = new DataTable();
         
        /// <summary>
        /// Connection string passed to every query; when blank, isValidInputCrm asks
        /// licensing.GetCFISI for one and btnKeyUpdate_Click does nothing.
        /// </summary>
        public string PR_Con = "";
        /// <summary>
        /// cid of the record LoadData reads, also used as AdminUsers.CustId for password changes;
        /// LoadData skips the read when this is 0 or less.
        /// </summary>
        public double CustId = 0;
        /// <summary>
        /// cid copied from the loaded row, used as the WHERE key of the update and excluded from
        /// the duplicate-email search; 0 means no row is loaded and isValidInputCrm refuses.
        /// </summary>
        public double UpCid = 0;
        /// <summary>
        /// Limits the duplicate-email search to records of the same project.
        /// </summary>
        public double ProjectId = 0;


        public frmControlCenterAMC()
        {
            InitializeComponent();
        }

        #endregion

        #region "Form Method........."

        private void frmControlCenterAMC_Load(object sender, EventArgs e)
        {
            try
            {
                // Clears the designer placeholder "label2" so the status labels stay empty when no
                // row is found.
                lblCustomerStatus.Text = "";
                lblCompanyStatus.Text = "";

                LoadData();
                tabControl1.Focus();
                tabControl1.Select();
            }
            catch (Exception ex)
            {
                // Any exception from loading is shown as its full text rather than closing the
                // form.
                MessageBox.Show(ex.ToString());
            }
        }

        private void frmControlCenterAMC_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees keys before its controls; Enter is turned into
            // Tab to move to the next field instead of pressing a button.
            if (e.KeyCode == Keys.Enter) {
                SendKeys.Send("{TAB}");
            }
            // Escape closes the form, like the title-bar x and both Cancel buttons, which all
            // share btnClose_Click.
            if (e.KeyCode == Keys.Escape)
            { 
                Close(); 
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region "Update Crm..........."

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, showing its message in
        /// lblError and usually focusing the field: company name, office number, internet,
        /// connection string, email presence, format and uniqueness, then the loaded id.
        /// </summary>
        private bool isValidInputCrm()
        {
            lblError.Visible = false;

            if (txtCompanyName.Text.Trim() == "")
            {
                lblError.Text ="Please enter the company name";
                lblError.Visible = true;
                txtCompanyName.Select();
                return false;
            }


            else  if (txtOfficeNumber.Text.Trim() == "")
            {
                lblError.Text = "Please enter office number";
                lblError.Visible = true;
                txtOfficeNumber.Select();
                return false;
            }
            else  if (txtOfficeNumber.Text.Trim().Length>0 && txtOfficeNumber.Text.Trim().Length<10)
            {
                lblError.Text = "Minimum number length must be 10 digits";
                lblError.Visible = true;
                txtOfficeNumber.Select();
                return false;
            }
            else if (!licensing.CheckForInternetConnection())
            {
                lblError.Text = "Plese check your internet connection";
                lblError.Visible = true;
                return false;
            } 
            else
            {
                if (PR_Con.Trim() == "")
                {
                    PR_Con = licensing.GetCFISI();
                }
                if (PR_Con.Trim() == "")
                {
                    lblError.Text = "Plese check your internet connection";
                    lblError.Visible = true;
                    return false;
                }
                else if (txtEmail.Text.Trim() == "")
                {
                    lblError.Text = "Please enter email address";
                    lblError.Visible = true;
                    txtEmail.Select();
                    return false;
                }
                else
                {

                    if (txtEmail.Text.Trim().Length > 0 )
                    {
                        Regex regex = new Regex(@"^([\w-]+)(\.[\w-]+)*@([\w-]+\.)+[a-zA-Z]{2,7}$");
                        if (!regex.IsMatch(txtEmail.Text))
                        {
                            lblError.Text = "Please enter correct email address.Example: example@domainname.com";
                            lblError.Visible = true;
                            txtEmail.Focus();
                            txtEmail.SelectAll();
                            return false; 
                        }

                        try
                        {
                            // Any row found means another record (cid other than UpCid) in the
                            // same ProjectId already uses this email.
                            DataTable dtff= licensing.getdata("Select top 1 * from clouser1 where cid<>" + UpCid + " and ProjectId=" + ProjectId + " and lower(isnull(Email,''))='" + txtEmail.Text.Trim().Replace("'", "''") + "'", PR_Con);
                            if (dtff.Rows.Count > 0)
                            {
                                lblError.Text = "Please enter different email address.This email address is already exist.";
                                lblError.Visible = true;
                                txtEmail.Focus();
                                txtEmail.SelectAll();
                                return false;
                            }

                        }
                        catch
                        {
                            // A failed lookup counts as invalid input, without showing a message.
                            txtEmail.Focus();
                            return false;
                        }
                    }

                    // Checked last, so a form that loaded no row fails here only after all field
                    // checks pass.
                    if (UpCid <=0)
                    {
                        lblError.Text="Can not find details for update";
                        lblError.Visible = true;
                        return false;
                    }
                    return true;
                }
            }
        }
        /// <summary>
        /// Builds one UPDATE for row UpCid: an optional field left blank is written as NULL,
        /// otherwise its trimmed text with single quotes doubled. Returns true only when
        /// insert_update_delete reports more than zero rows, after reloading; any exception yields
        /// false.
        /// </summary>
        private bool UpadteWWMC()
        {
            lblError.Visible = false;
            int IsRowInserted = 0;
            string query = "";
            try
            {
                query = "Update clouser1 set CompanyNam='" + txtCompanyName.Text.Trim().Replace("'", "''") + "'";
                if (txtContactPerson1.Text.Trim() != "")
                    query = query + ",ContactPerson1='" + txtContactPerson1.Text.Trim().Replace("'", "''") + "'";
                else
                    query += ",ContactPerson1=null";

                if (txtContactPerson2.Text.Trim() != "")
                    query = query + ",ContactPerson2='" + txtContactPerson2.Text.Trim().Replace("'", "''") + "'";
                else
                    query += ",ContactPerson2=null";

                if (txtPhone1.Text.Trim() != "")
                    query = query + ",Phone1='" + txtPhone1.Text.Trim().Replace("'", "''") + "'";
                else
                    query += ",Phone1=null";

                if (txtPhone2.Text.Trim() != "")
                    query = query + ",Phone2='" + txtPhone2.Text.Trim().Replace("'", "''") + "'";
                else
                    query += ",Phone2=null";

                string f1 =query;
                // Phone3 and Email have no NULL branch because validation already requires both.
                query = f1 + ",Phone3='" + txtOfficeNumber.Text.Trim().Replace("'","''") + "',Email='" + txtEmail.Text.Trim().Replace("'","''") + "'";

                if (txtAddress.Text.Trim() != "")
                    query = query + ",Address='" + txtAddress.Text.Trim().Replace("'", "''") + "'";
                else
                    query += ",Address=null";

                if (txtMac1.Text.Trim() != "")
                    query = query + ",MAC1='" + txtMac1.Text.Trim().Replace("'", "''") + "'";
                else
                    query += ",MAC1=null";

                if (txtCountry.Text.Trim() != "")
                    query = query + ",Country='" + txtCountry.Text.Trim().Replace("'", "''") + "'";
                else
                    query += ",Country=null";

                if (txtLicenceFor.Text.Trim() != "")
                    query = query + ",licencefor='" + txtLicenceFor.Text.Trim().Replace("'", "''") + "'";
                else
                    query += ",licencefor=null";

                object query2 = query;
                // Stamps the server time via getdate() and the current Windows account name; for
                // UpCid 42 the statement ends with "where cid = 42".
                query = query2 + ",LastUpdTime=getdate(),LastUpdMac='" + WindowsIdentity.GetCurrent().Name.Replace("'","''") + "' where cid = " + UpCid;

                IsRowInserted = licensing.insert_update_delete(query, PR_Con);
                // Reloading refreshes dt, the Other tab and the enabled state of both Update
                // buttons.
                if (IsRowInserted > 0)
                {
                    LoadData();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Reads only the first row; when CustId is 0 or less, or no row matches, every field keeps
        /// its previous value.
        /// </summary>
        private void LoadData()
        {
            if (CustId > 0)
            {
                try
                {
                    string strsql = "select * from clouser1 where cid=" + CustId;
                    dt = licensing.getdata(strsql, PR_Con);
                    if (dt.Rows.Count > 0)
                    {
                        // Conversion.Val parses the leading number of the text, so "42" gives 42
                        // and non-numeric text gives 0.
                        UpCid = Conversion.Val(dt.Rows[0]["cid"].ToString());
                        ProjectId = Conversion.Val(dt.Rows[0]["ProjectId"].ToString());

                        // Column-to-box pairs are fixed here: LastUpdDate fills the last-update
                        // box, LastUpdTime the server-time box, VerifyBy the Operation box and
                        // VerifyDate the Customer box.
                        txtLastUpdateTime.Text = dt.Rows[0]["LastUpdDate"].ToString();
                        txtServerDateTime.Text = dt.Rows[0]["LastUpdTime"].ToString();
                        txtVerifyDate.Text = dt.Rows[0]["LastVerifyDate"].ToString();
                        txtVerifyByName.Text = dt.Rows[0]["LastUpdMac"].ToString();
                        dtpCreated.Text = dt.Rows[0]["cdate"].ToString();
                        txtVersion.Text = dt.Rows[0]["Version"].ToString();
                        txtCompanyName.Text = dt.Rows[0]["CompanyNam"].ToString();
                        txtAddress.Text = dt.Rows[0]["Address"].ToString();
                        txtMac1.Text = dt.Rows[0]["MAC1"].ToString();
                        txtCountry.Text = dt.Rows[0]["Country"].ToString();

                        txtContactPerson1.Text = dt.Rows[0]["ContactPerson1"].ToString();
                        txtContactPerson2.Text = dt.Rows[0]["ContactPerson2"].ToString();
                        txtPhone1.Text = dt.Rows[0]["Phone1"].ToString();
                        txtPhone2.Text = dt.Rows[0]["Phone2"].ToString();
                        txtEmail.Text = dt.Rows[0]["Email"].ToString();
                        txtLicenceFor.Text = dt.Rows[0]["licencefor"].ToString();
                        txtOfficeNumber.Text = dt.Rows[0]["Phone3"].ToString();

                        lblCustomerStatus.Text = dt.Rows[0]["IsActive"].ToString();

                        txtOperation.Text = dt.Rows[0]["VerifyBy"].ToString();
                        txtCustomer.Text = dt.Rows[0]["VerifyDate"].ToString();

                        // The box shows the result of CryptorEngine.Encrypt applied to ActivateKey
                        // with true, not the raw column.
                        txtProductKeyEdition.Text = CryptorEngine.Encrypt(dt.Rows[0]["ActivateKey"].ToString(), true);

                        lblCompanyStatus.Text = dt.Rows[0]["Status"].ToString();
                        txtCurrentDate.Text = dt.Rows[0]["CurrentDate"].ToString();
                        txtIsVerified.Text = dt.Rows[0]["IsVerified"].ToString();
                        lblCheckVersion.Text = dt.Rows[0]["CheckVersion"].ToString();
                        // Both Update buttons are disabled when IsVerified matches the name
                        // WStatus.Yes or CheckVersion matches WStatus.InActive, compared trimmed
                        // and lower-cased; otherwise both are enabled.
                        if (dt.Rows[0]["IsVerified"].ToString().ToLower().Trim() == ProductLicense.WStatus.Yes.ToString().ToLower() || dt.Rows[0]["CheckVersion"].ToString().ToLower().Trim() == ProductLicense.WStatus.InActive.ToString().ToLower())
                        {
                            btnUpdate.Enabled = false;
                            btnKeyUpdate.Enabled = false;
                        }
                        else
                        {
                            btnUpdate.Enabled = true;
                            btnKeyUpdate.Enabled = true;
                        }
                    }
                }
                catch
                {
                    // On any failure the ids drop to zero, so a later update is refused by
                    // isValidInputCrm.
                    UpCid = 0;
                    ProjectId = 0;
                }
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (isValidInputCrm())
            {
                // The hidden txtIsVerified, filled from IsVerified, must match WStatus.No; any
                // other value, blank included, gives the verified-customer message.
                if (txtIsVerified.Text.Trim().ToLower() == ProductLicense.WStatus.No.ToString().ToLower())
                {
                    if (UpadteWWMC())
                    {
                        MessageBox.Show("Successfully updated", "Alert", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        try
                        {
                            // UpadteWWMC has already reloaded dt, so the subject carries the
                            // updated company name; mail errors are swallowed so they cannot hide
                            // a saved update.
                            if (dt.Rows.Count > 0)
                            {
                                string _Subject = "Plase verify this customer:" + dt.Rows[0]["cid"].ToString() + "/" + dt.Rows[0]["CompanyNam"].ToString() + "/" + dt.Rows[0]["ProjectId"].ToString();
                                licensing.YewlicSendMail(_Subject, PR_Con);
                            }
                        }
                        catch { }
                    }
                    else
                    {
                        MessageBox.Show("Something wrong!!!", "Alert", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show("Can not update it's a verify customers", "Alert", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        #endregion

        #region "Update Product key..............."

        /// <summary>
        /// Does nothing when PR_Con is blank, and any exception is ignored without a message.
        /// </summary>
        private void btnKeyUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                if (PR_Con.Trim() != "")
                {
                    // Needs a non-empty present password and identical new and confirm boxes; both
                    // of those may be empty together.
                    if (txtPresentPassword.Text != "" && txtConfirmPassword.Text == txtAdminPassword.Text)
                    {
                        // Exactly one AdminUsers row for CustId must carry the present password;
                        // zero or several rows lead to "Please enter correct password".
                        DataTable dtUser = licensing.getdata("select UserName,[Password],[AccessMac] from AdminUsers where CustId=" + CustId + " and [Password]='" + txtPresentPassword.Text.Trim().Replace("'", "''") + "'", PR_Con);
                        if (dtUser.Rows.Count == 1)
                        {
                            licensing.insert_update_delete("Update AdminUsers set [Password]='" + txtAdminPassword.Text.Trim().Replace("'", "''") + "' where CustId=" + CustId + " and [Password]='" + txtPresentPassword.Text.Trim().Replace("'", "''") + "'", PR_Con);
                            MessageBox.Show("Password changed", "Alert", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            ClearPasswords();

                            // Hidden explicitly because clearing the boxes leaves the confirm box
                            // empty, and CheckConfirmPassword ignores an empty confirm box.
                            lblPasswordError.Visible = false;

                            try
                            {
                                if (dt.Rows.Count > 0)
                                {
                                    string _Subject = "This customer is change password:" + dt.Rows[0]["cid"].ToString() + "/" + dt.Rows[0]["CompanyNam"].ToString() + "/" + dt.Rows[0]["ProjectId"].ToString();

                                    licensing.YewlicSendMail(_Subject, PR_Con);
                                }
                            }
                            catch { }
                        }
                        else
                        {
                            lblPasswordError.Visible = true;
                            lblPasswordError.Text = "Please enter correct password";
                            txtPresentPassword.Focus();
                        }
                    }
                    else
                    {
                        // The label keeps whatever text it last had: the designer's mismatch text,
                        // or "Please enter correct password" after a failed match.
                        lblPasswordError.Visible = true; 
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        private void ClearPasswords()
        {
            txtPresentPassword.Text = "";
            txtAdminPassword.Text = "";
            txtConfirmPassword.Text = "";
        }
        /// <summary>
        /// Wired to the admin box's Leave and the confirm box's TextChanged, and acts only once the
        /// confirm box has text; with new "abc", typing "ab" shows the label and the third
        /// character hides it.
        /// </summary>
        private void CheckConfirmPassword(object sender, EventArgs e)
        {
            if (txtConfirmPassword.Text != "")
            {
                if (txtConfirmPassword.Text != txtAdminPassword.Text)
                {
                    lblPasswordError.Visible = true;
                    txtConfirmPassword.Focus();
                }
                else
                    lblPasswordError.Visible = false;
            }
        }

        #endregion  

        /// <summary>
        /// Only digits 0 to 9 and backspace (0x8) get through; any other key is marked Handled, so
        /// it is never inserted.
        /// </summary>
        private void txtOfficeNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0') && (e.KeyChar <= '9') && e.KeyChar != '.' || e.KeyChar == 0x8)
            { e.Handled = false; }
            else
            {
                e.Handled = true;
            }
        }

  
    }
}
