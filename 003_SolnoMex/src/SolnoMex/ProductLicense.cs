/*
 * Enforces product licensing at startup and publishes the result through static fields. The
 * one-argument constructor drives it: it builds a machine identifier, looks up the client code,
 * and decides whether this machine is the server by comparing a value from the local database with
 * the machine name. The server path checks a remote licensing database downloaded through GetCFISI
 * plus a local INI file, falling back to a counted demo period; the client path reads rows in the
 * local database. Both end in _ValidateOperation, which sets the static messages, _SW_Expired and
 * the module flags that other instances and forms read later. Most methods swallow exceptions and
 * return empty strings, zero or false.
 */
using Microsoft.VisualBasic;
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using DBL;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Management;
using Newtonsoft.Json;
using SolnoMex;

namespace SolnoMex
{
    /// <summary>
    /// ProjectName, IniFilePath and the _CP_ and status fields are static. The parameterless and
    /// two-argument constructors therefore depend on a one-argument construction having already run
    /// to see a usable project name and INI path.
    /// </summary>
    public class ProductLicense
    {
        /// <summary>
        /// Startup folder plus a fixed suffix; BlendSync_DownloadNewVersion launches this path as a
        /// separate process.
        /// </summary>
        string appstartuppath = System.Windows.Forms.Application.StartupPath + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(22662);
        /// <summary>
        /// Every INI and database lookup in the class keys on this name. The parameterless
        /// constructor exits the process while it is still blank.
        /// </summary>
        public static string ProjectName = string.Empty;
        /// <summary>
        /// The one-argument constructor points this under the Windows system folder. The
        /// two-argument constructor fills it under the startup folder only when it is still blank,
        /// so whichever constructor runs first decides where the license INI lives.
        /// </summary>
        public static string IniFilePath = string.Empty;
        /// <summary>
        /// Second INI file under the startup folder. It is written only through
        /// WriteSetting_WithoutEncryption; some of the values are encrypted with CryptorEngine
        /// before they are passed in.
        /// </summary>
        public static string Clientdetail_IniFilePath = System.Windows.Forms.Application.StartupPath + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(33234);
        /// <summary>
        /// Many methods reassign this before reading. SetInactive, _DemoInsertNewEntry,
        /// _DemoExpiredAlert and _ReadDemoMachine_19122022 use it without assigning it, so they
        /// depend on an earlier call on the same instance having set it.
        /// </summary>
        LicenseIniFile Inifile;
        /// <summary>
        /// cmd is replaced on every getdata or insert_update_delete call, while da is created once
        /// and shared by all getdata calls on this instance.
        /// </summary>
        SqlCommand cmd;
        SqlDataAdapter da;
        /// <summary>
        /// Row id of this project's row in the local database, set by GetClientProductId.
        /// SetInactive, CheckOnlineAMcRead and the server check use it as the RowID when they
        /// update that row; it stays at its previous value, initially 0, when the lookup finds
        /// nothing.
        /// </summary>
        public static double ClientDBProjectRowID = 0;
        DBL.DBL dbl;
        /// <summary>
        /// Machine identifier. On the server it is computed from three machine values joined by a
        /// separator; on other machines it is read from the local database. ClientAuthentication
        /// also overwrites it.
        /// </summary>
        public static string _CP_UniqueNo = "";

        /// <summary>
        /// Set by GetMainPCUniqueno when fewer than two of the three machine values were found.
        /// _ValidateOperation shows it before exiting.
        /// </summary>
        public static string _CP_UniqueNoErrorCode = "";
        /// <summary>
        /// Built by _ValidateOperation. The one-argument constructor ends the process when it is
        /// still blank after authentication.
        /// </summary>
        public static string ProjectClientMsg = "";
        public static string BlendSyncMsg = "";

        LicenseIniFile Inifile_Clientdetail;
        public static double ResellerRowID = 0;

        /// <summary>
        /// Set to true only by _IsServerPC on a name match, and reset to false only when that
        /// lookup throws. Once true, it stays true for the process.
        /// </summary>
        public static bool _ServerPC = false;
        /// <summary>
        /// Starts as true and is cleared only by _ValidateOperation. _Module_GSTAPI and
        /// _Module_WhatsApp are always set together with it, in the opposite sense.
        /// </summary>
        public static bool _SW_Expired = true;
        public static bool _Module_GSTAPI = false;
        public static bool _Module_WhatsApp = false;
        /// <summary>
        /// Both ISUserRegistration and GetClientCode overwrite this with whatever they return,
        /// including an empty string.
        /// </summary>
        public static string _CP_ClientCode = "";
        /// <summary>
        /// Text that BlendSync_DownloadNewVersion passes to the launched process together with the
        /// expiry state.
        /// </summary>
        public static string _SW_Expired_Msg = "";

        /// <summary>
        /// Call order matters. GetMainPCUniqueno calls _IsServerPC, so _ServerPC and _CP_UniqueNo
        /// are set before GetClientCode needs them for its remote lookup and its local fallback.
        /// Authentication then picks the server or the client path. A null argument throws at the
        /// Trim call.
        /// </summary>
        public ProductLicense(string _ProjectName)
        {
            cmd = new SqlCommand();
            da = new SqlDataAdapter();
            dbl = new DBL.DBL();
            if ((_ProjectName.Trim()) != "")
            {
                ProjectName = _ProjectName;
                IniFilePath = Environment.GetFolderPath(Environment.SpecialFolder.System) + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(22694) + ProjectName + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(22702);
                _CP_UniqueNo = GetMainPCUniqueno();
                _CP_ClientCode = GetClientCode();
                // _IsServerPC runs its database query again here, even though GetMainPCUniqueno
                // already ran it.
                if (_IsServerPC())
                {
                    _CheckClientAuthentication();
                }
                else
                {
                    ClientAuthentication();
                }
                // ProjectClientMsg stays blank after the demo-expired alert, or when
                // authentication threw before _ValidateOperation ran. It also stays blank on the
                // licensed path when there is no renew date or client code and the AMC text adds
                // nothing. In all of these cases the process stops here.
                if (ProjectClientMsg.Trim() == "")
                {
                    StopEXE_InvalidClose();
                }
            }
            else
            {
                // A blank project name shows a message and ends the process with exit code 0.
                _Messagebox(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(22728));
                System.Environment.Exit(0);
            }
        }

        /// <summary>
        /// Performs no authentication. ProjectName is overwritten even when it is blank, and the
        /// process exits only when both names are blank.
        /// </summary>
        public ProductLicense(string _ProjectName, string _BlendSyncName)
        {
            cmd = new SqlCommand();
            da = new SqlDataAdapter();
            dbl = new DBL.DBL();
            ProjectName = _ProjectName;

            if (ProjectName.Trim() == "" && _BlendSyncName.Trim() == "")
            {
                _Messagebox(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(22728));
                System.Environment.Exit(0);
            }
            else
            {
                // Keeps an IniFilePath that an earlier constructor set. Note that the path here is
                // built under the startup folder, not the system folder.
                if (IniFilePath.Trim() == "")
                    IniFilePath = System.Windows.Forms.Application.StartupPath + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(22694) + ProjectName + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(22702);
            }
        }

        /// <summary>
        /// Relies on the static ProjectName set by an earlier constructor; a blank name ends the
        /// process.
        /// </summary>
        public ProductLicense()
        {
            cmd = new SqlCommand();
            da = new SqlDataAdapter();
            dbl = new DBL.DBL();
            if (ProjectName.Trim() == "")
            {
                _Messagebox(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(22728));
                System.Environment.Exit(0);
            }
        }



        public bool IsIniFileExist()
        {
            if (File.Exists(IniFilePath))
                return true;

            return false;
        }

        /// <summary>
        /// Returns the client registration value and also stores it in _CP_ClientCode, even when it
        /// is empty. The server reads INI key 15808. Other machines query the local database with
        /// the encrypted project name and the encrypted _CP_UniqueNo and decrypt column 22948 of
        /// the first row. Any failure yields an empty string.
        /// </summary>
        public string ISUserRegistration()
        {
            string ISReg = "";
            try
            {
                if (_ServerPC == true)
                {
                    if (IsIniFileExist() == true)
                    {
                        if (ProjectName.Trim() != "")
                        {
                            Inifile = new LicenseIniFile(IniFilePath);
                            ISReg = Inifile.ReadSetting(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(15808));
                        }
                    }
                }
                else
                {
                    if (_CP_UniqueNo != "" && ProjectName.Trim() != "")
                    {
                        try
                        {
                            // Each value is encrypted and then passed through a Replace of one
                            // fixed string with another before it is concatenated into the SQL
                            // text. The same pattern is used for every value spliced into queries
                            // in this class, so keep it when you add values.
                            var RepDt = dbl.ExecuteDataTable(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(22792) + EnCryptDecrypt.CryptorEngine.Encrypt(ProjectName, true).Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810)
                            , AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(816)) + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(22914) + EnCryptDecrypt.CryptorEngine.Encrypt(_CP_UniqueNo, true).Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810)
                            , AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(816)) + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810));
                            if (RepDt.Rows.Count > 0)
                            {
                                if (RepDt.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(22948)].ToString() != "")
                                {
                                    ISReg = EnCryptDecrypt.CryptorEngine.Decrypt(RepDt.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(22948)].ToString(), true);
                                }
                            }
                        }
                        catch
                        {
                            ISReg = "";
                        }
                    }
                }
            }
            catch
            {
                ISReg = "";
            }

            _CP_ClientCode = ISReg;
            return ISReg;
        }

        /// <summary>
        /// Returns the raw value of INI key 15884. It is empty when the file is missing, the
        /// project name is blank or the read throws. ValidAMC, GetRenewDate and
        /// GetAlertDisplay_ClientDetail expect eight digits here.
        /// </summary>
        public string ReadAMC()
        {
            string AMC_YYMM = "";
            try
            {
                if (IsIniFileExist() == true)
                {
                    if (ProjectName.Trim() != "")
                    {
                        Inifile = new LicenseIniFile(IniFilePath);
                        AMC_YYMM = Inifile.ReadSetting(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(15884));
                    }
                }
            }
            catch
            {
                AMC_YYMM = "";
            }
            return AMC_YYMM;
        }

        /// <summary>
        /// Returns INI key 15842 only when it matches the current machine identifier; otherwise it
        /// returns an empty string. Callers treat a non-empty result as "this INI belongs to this
        /// machine".
        /// </summary>
        public string ReadUniqueNo()
        {
            string uniqueno = "";
            try
            {
                if (IsIniFileExist() == true)
                {
                    if (ProjectName.Trim() != "")
                    {
                        Inifile = new LicenseIniFile(IniFilePath);
                        uniqueno = Inifile.ReadSetting(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(15842));
                    }
                }
                // GetMainPCUniqueno is recomputed for every comparison. On the server that also
                // rewrites _CP_UniqueNo and the client-detail INI, so this read has side effects.
                if (uniqueno.Trim() != "" && uniqueno.Trim() != GetMainPCUniqueno().Trim())
                {
                    uniqueno = "";
                }
            }
            catch
            {
                uniqueno = "";
            }
            return uniqueno;
        }

        /// <summary>
        /// Returns INI key 920, which holds a WStatus name (Active or InActive) written by the
        /// server check, CheckOnlineAMcRead and SetInactive.
        /// </summary>
        public string ReadFlag()
        {
            string Flag = "";
            try
            {
                if (IsIniFileExist() == true)
                {
                    if (ProjectName.Trim() != "")
                    {
                        Inifile = new LicenseIniFile(IniFilePath);
                        Flag = Inifile.ReadSetting(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(920));
                    }
                }
            }
            catch
            {
                Flag = "";
            }
            return Flag;
        }

        /// <summary>
        /// Returns true as soon as any response arrives from the fixed address. Only WebException
        /// is mapped to false; any other exception type reaches the caller.
        /// </summary>
        public bool CheckForInternetConnection()
        {
            try
            {
                System.Net.WebRequest reqFP = System.Net.WebRequest.Create(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(22970));
                System.Net.WebResponse rspFP = reqFP.GetResponse();
                return true;
            }
            catch (WebException)
            {
                //'No Internet connection
                return false;
            }
        }

        /// <summary>
        /// Works only on the server. When a client code already exists it opens frmRegNo, otherwise
        /// frmProductKey, both modally. GetClientCode first performs the remote lookups, so the
        /// call can block on the network.
        /// </summary>
        public void AMCOpen_ClientRegistration()
        {
            if (_ServerPC == true)
            {
                string clientcode = this.GetClientCode();
                if (clientcode != "")
                {
                    frmRegNo frm = new frmRegNo();
                    frm.BringToFront();
                    frm.ShowDialog();
                }
                else
                {
                    frmProductKey frmP = new frmProductKey();
                    frmP.TopMost = true;
                    frmP.BringToFront();
                    frmP.ShowDialog();
                }
            }
            else
            {
                _Messagebox(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(23016));
            }
        }

        /// <summary>
        /// Opens the registration-number form modally on any machine, without the server check the
        /// other AMCOpen_ methods make.
        /// </summary>
        public void AMCOpen_RegisterNo()
        {
            frmRegNo frm = new frmRegNo();
            frm.TopMost = true;
            frm.BringToFront();
            frm.ShowDialog();
        }

        /// <summary>
        /// The Flag string tells frmRegClientLogin which action to perform. The same form is opened
        /// with different flags by AMCOpen_Reactive, AMCOpen_Deactive and AMCOpen_ControlCenter.
        /// </summary>
        public void AMCOpen_AmcKeyRenew()
        {
            if (_ServerPC == true)
            {
                frmRegClientLogin frm = new frmRegClientLogin();
                frm.Flag = AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(1146);
                frm.TopMost = true;
                frm.BringToFront();
                frm.ShowDialog();
            }
            else
            {
                _Messagebox(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(23086));
            }
        }

        /// <summary>
        /// Opened modally with its own flag; non-server machines get a message instead.
        /// </summary>
        public void AMCOpen_Reactive()
        {
            if (_ServerPC == true)
            {
                frmRegClientLogin frm = new frmRegClientLogin();
                frm.Flag = AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(880);
                frm.ShowDialog();
                frm.BringToFront();
                frm.TopMost = true;
            }
            else
            {
                _Messagebox(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(23158));
            }
        }

        /// <summary>
        /// Opened with Show, so this method returns immediately and the form stays open alongside
        /// the caller.
        /// </summary>
        public void AMCOpen_Deactive()
        {
            if (_ServerPC == true)
            {
                frmRegClientLogin frm = new frmRegClientLogin();
                frm.Flag = AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(982);
                frm.Show();
                frm.BringToFront();
                frm.TopMost = true;
            }
            else
            {
                _Messagebox(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(23228));
            }
        }

        /// <summary>
        /// Non-modal like AMCOpen_Deactive, but with a different Flag and a different refusal
        /// message.
        /// </summary>
        public void AMCOpen_ControlCenter()
        {
            if (_ServerPC == true)
            {
                frmRegClientLogin frm = new frmRegClientLogin();
                frm.Flag = AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(1104);
                frm.Show();
                frm.BringToFront();
                frm.TopMost = true;
            }
            else
            {
                _Messagebox(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(23298));
            }
        }

        /// <summary>
        /// Opens the unique-number form non-modally on any machine.
        /// </summary>
        public void AMCOpen_UniqueNo()
        {
            frmUniqueNo frmUNo = new frmUniqueNo();
            frmUNo.Show();
        }

        /// <summary>
        /// Works only on the server; other machines get the same message text as AMCOpen_Deactive.
        /// </summary>
        public void AMCOpen_ClientNode()
        {
            if (_ServerPC == true)
            {
                frmMultipleClientNode frm = new frmMultipleClientNode();
                frm.Show();
                frm.BringToFront();
                frm.TopMost = true;
            }
            else
            {
                _Messagebox(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(23228));
            }
        }

        /// <summary>
        /// Every message in the class goes through here with the same fixed caption, an OK button
        /// and the information icon.
        /// </summary>
        public void _Messagebox(string Msg)
        {
            MessageBox.Show(Msg, AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(110), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }



        /// <summary>
        /// Runs only on the server with a project name and a product version. It launches
        /// appstartuppath with an argument string built from three appSettings values, the project,
        /// the version, a file's last write time, the startup path, forcefull and the expiry state.
        /// Any exception, such as a missing appSettings key, is swallowed and nothing is launched.
        /// </summary>
        public void BlendSync_DownloadNewVersion(string forcefull)
        {
            try
            {
                if (_IsServerPC() == true && ProjectName.Trim() != "" && System.Windows.Forms.Application.ProductVersion.Trim() != "")
                {
                    // Looks for running processes with the name given by string 23392.
                    System.Diagnostics.Process[] p = System.Diagnostics.Process.GetProcessesByName(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(23392));
                    if (p.Length > 0)
                    {
                        // Application.Exit only asks the message loops to close; this method keeps
                        // running and still starts the process below.
                        System.Windows.Forms.Application.Exit();
                    }
                    System.Diagnostics.Process p_dnl = new System.Diagnostics.Process();
                    p_dnl.StartInfo.FileName = appstartuppath;
                    var ss = AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(23414);
                    // ss starts from one fixed value and switches to another only while
                    // _SW_Expired is false. It is then joined with _SW_Expired_Msg to form the
                    // last format argument.
                    if (_SW_Expired == false)
                        ss = AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(23422);
                    // The format string decides where each of the nine arguments lands, so keep
                    // their order. Several values pass through the same Replace pair.
                    // GetLastWriteTime does not throw for a missing file; it returns a fixed
                    // default date.
                    p_dnl.StartInfo.Arguments = string.Format(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(23432), System.Configuration.ConfigurationSettings.AppSettings[AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(23506)].ToString().Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(48), AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(23524)).Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(23530), AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(23536)) ?? "", System.Configuration.ConfigurationSettings.AppSettings[AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(23542)].ToString(), ProjectName, System.Windows.Forms.Application.ProductVersion, System.IO.File.GetLastWriteTime(System.Windows.Forms.Application.StartupPath + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(23556) + ProjectName + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(23562)).ToString(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(14840)), System.Windows.Forms.Application.StartupPath.Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(48), AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(23524)), System.Configuration.ConfigurationSettings.AppSettings[AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(23574)].ToString(), forcefull, (ss + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(23530) + _SW_Expired_Msg).Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(48), AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(23524)).Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(23530), AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(23536)));
                    p_dnl.Start();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs str on a new connection from PR_Con and returns every result row. It replaces the
        /// shared cmd field and reuses the shared adapter. Exceptions reach the caller, and every
        /// call in this class sits inside a try block.
        /// </summary>
        public DataTable getdata(string str, string PR_Con)
        {
            DataTable dt = new DataTable();
            SqlConnection mydata = new SqlConnection(PR_Con);
            cmd = new SqlCommand(str, mydata);
            if (mydata.State == ConnectionState.Open)
                mydata.Close();
            mydata.Open();
            da.SelectCommand = cmd;
            da.Fill(dt);
            mydata.Close();
            return dt;
        }

        /// <summary>
        /// Same connection handling as getdata, but returns the row count from ExecuteNonQuery.
        /// </summary>
        public int insert_update_delete(string str, string PR_Con)
        {
            int r = 0;
            SqlConnection mydata = new SqlConnection(PR_Con);
            cmd = new SqlCommand(str, mydata);
            if (mydata.State == ConnectionState.Open)
                mydata.Close();
            mydata.Open();
            r = cmd.ExecuteNonQuery();
            mydata.Close();
            return r;
        }

        /// <summary>
        /// Refreshes AMC data from the remote database. It requires a downloaded connection string,
        /// INI key 15842 equal to _CP_UniqueNo, the other INI keys filled and status Active. It
        /// returns true once the second remote query returns rows, even if the INI or local writes
        /// below fail; every other path returns false.
        /// </summary>
        public bool CheckOnlineAMcRead()
        {
            bool ReturnFlag = false;
            try
            {
                var CP_Con1 = GetCFISI();
                if (CP_Con1.Trim() != "")
                {
                    var UID0 = _CP_UniqueNo;
                    var Cprid1 = "";
                    var Bid1 = "";
                    var Pid1 = "";
                    var PKey1 = "";
                    var ClientCode1 = "";
                    var flag1 = "";
                    if (IsIniFileExist() == true)
                    {
                        if (ProjectName.Trim() != "")
                        {
                            Inifile = new LicenseIniFile(IniFilePath);
                            Cprid1 = Inifile.ReadSetting(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(15808));
                            Bid1 = Inifile.ReadSetting(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(15822));
                            Pid1 = Inifile.ReadSetting(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(15832));
                            PKey1 = Inifile.ReadSetting(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(15842));
                            // ClientCode1 reads key 15884, which is the same key ReadAMC returns.
                            ClientCode1 = Inifile.ReadSetting(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(15884));
                            flag1 = Inifile.ReadSetting(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(920));
                        }
                    }
                    // The stored key must match the freshly computed machine identifier, so an INI
                    // copied from another machine stops here.
                    if ((PKey1.Trim() != "") && UID0.Trim() != "" && (PKey1.Trim() == UID0.Trim()))
                    {
                        // Pid1 and ClientCode1 are checked without Trim, so a value made only of
                        // spaces passes. The status comparison ignores case.
                        if (Cprid1.Trim() != "" && Bid1.Trim() != "" && Pid1 != "" && ClientCode1 != "" && flag1.Trim().ToLower() == System.Enum.GetName(typeof(WStatus), WStatus.Active).ToString().ToLower())
                        {
                            try
                            {
                                // The remote row must match the product, the two other INI ids,
                                // Active twice and this machine identifier. Only the first row is
                                // used.
                                var DTTP1 = getdata(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(23590) + Pid1.Trim().Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810)
                                , AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(816)) + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(24032) + Bid1.Trim().Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810)
                                , AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(816)) + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(24068) + Cprid1.Trim().Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810)
                                , AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(816)) + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(24128) + System.Enum.GetName(typeof(WStatus), WStatus.Active) + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(24174) + System.Enum.GetName(typeof(WStatus), WStatus.Active) + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(24220) + UID0.Trim().Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810)
                                , AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(816)) + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(24266), CP_Con1);
                                if (DTTP1.Rows.Count > 0)
                                {
                                    // The second query combines WStatus.Active with column 1122 of
                                    // the first row and column 24684 inserted without the Replace
                                    // step.
                                    var DTBlend1 = getdata(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(24320) + System.Enum.GetName(typeof(WStatus), WStatus.Active).ToString() + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(24550) + DTTP1.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(1122)].ToString().Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810)
                                    , AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(816)) + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(24644) + DTTP1.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(24684)].ToString() + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(24694), CP_Con1);
                                    if (DTBlend1.Rows.Count > 0)
                                    {
                                        try
                                        {
                                            try
                                            {
                                                // Inifile is non-null here because PKey1 can only be
                                                // non-empty when the INI existed and was opened
                                                // above.
                                                Inifile.WriteSetting(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(15852), DTBlend1.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(8326)].ToString());
                                                Inifile.WriteSetting(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(15868), DTBlend1.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(8342)].ToString());
                                                // Column 824 equal to No maps to Active and any
                                                // other value maps to InActive. The server check
                                                // reads the same column the same way.
                                                if (DTBlend1.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(824)].ToString().ToLower().Trim() == System.Enum.GetName(typeof(WStatus), WStatus.No).ToString().ToLower())
                                                    Inifile.WriteSetting(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(920), System.Enum.GetName(typeof(WStatus), WStatus.Active));
                                                else
                                                    Inifile.WriteSetting(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(920), System.Enum.GetName(typeof(WStatus), WStatus.InActive));
                                                Inifile.WriteSetting(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(15884), DTBlend1.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(24750)].ToString());
                                                Inifile.WriteSetting(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(15902), System.Enum.GetName(typeof(WStatus), WStatus.No));
                                            }
                                            catch (Exception)
                                            {
                                                // A failed INI write shows the access-denied
                                                // message, but the local database row is still
                                                // updated below.
                                                _Msg_Accessdenied();
                                            }

                                            RepTempTradingPnlBSTransProperty tradingaccid = new RepTempTradingPnlBSTransProperty();
                                            tradingaccid.RowID = ClientDBProjectRowID;
                                            tradingaccid.BST_abid = EnCryptDecrypt.CryptorEngine.Encrypt(DTBlend1.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(8326)].ToString(), true);
                                            tradingaccid.BST_apid = EnCryptDecrypt.CryptorEngine.Encrypt(DTBlend1.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(8342)].ToString(), true);
                                            if (DTBlend1.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(824)].ToString().ToLower().Trim() == System.Enum.GetName(typeof(WStatus), WStatus.No).ToString().ToLower())
                                            {
                                                tradingaccid.BST_flg = EnCryptDecrypt.CryptorEngine.Encrypt(System.Enum.GetName(typeof(WStatus), WStatus.Active), true);
                                            }
                                            else
                                            {
                                                tradingaccid.BST_flg = EnCryptDecrypt.CryptorEngine.Encrypt(System.Enum.GetName(typeof(WStatus), WStatus.InActive), true);
                                            }
                                            tradingaccid.BST_adate = EnCryptDecrypt.CryptorEngine.Encrypt(DTBlend1.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(24750)].ToString(), true);
                                            tradingaccid.BST_dm = EnCryptDecrypt.CryptorEngine.Encrypt(System.Enum.GetName(typeof(WStatus), WStatus.No), true);
                                            // Writes the same values, encrypted, to the local row
                                            // identified by ClientDBProjectRowID.
                                            dbl.Update(tradingaccid, tradingaccid.Table_name);
                                        }
                                        catch
                                        {
                                        }
                                        // Reached only when the second query returned rows; the
                                        // result does not depend on whether the writes succeeded.
                                        return true;
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }

            }
            catch
            {
                return false;
            }

            return ReturnFlag;
        }

        /// <summary>
        /// Returns the value of column 25956 computed by a local query over the stored AMC value,
        /// or the default string 9834 when the value is missing, malformed, not positive or the
        /// query fails. _ValidateOperation compares the result against strings 9858, 30564, 25976
        /// and 9834.
        /// </summary>
        public string ValidAMC()
        {
            var ValidFlg = AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(9834);
            var expYYMM = "";
            expYYMM = ReadAMC();
            try
            {
                // Conversion.Val reads the leading number, so "12345678" gives 12345678 and
                // passes, while "AB345678" gives 0 and falls through to the default.
                if ((expYYMM != "") && Conversion.Val(expYYMM.Trim()) > 0 && expYYMM.Length == 8)
                {
                    // Splits the eight characters 4/2/2 and joins them with string 42, so
                    // "12345678" becomes "1234", then "56", then "78" with separators between
                    // them.
                    var RePCheckDate = expYYMM.Substring(0, 4) + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(42) + expYYMM.Substring(4, 2) + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(42) + expYYMM.Substring(6, 2);
                    // The same rebuilt value is inserted into the query text in three places.
                    var DT = dbl.ExecuteDataTable(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(24770) + RePCheckDate + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(25674) + RePCheckDate + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(25780) + RePCheckDate + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(25896));
                    // A non-positive or non-numeric column 25956 also falls back to the default.
                    if (DT.Rows.Count > 0 && Conversion.Val(DT.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(25956)].ToString()) > 0)
                    {
                        return DT.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(25956)].ToString();
                    }
                }
            }
            catch
            {
                return AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(9834);
            }
            return ValidFlg;
        }

        /// <summary>
        /// Older yyMM-based check. It needs a registration value, a four-character AMC value and a
        /// current value above it. It returns 9858 while the current value lies in the two months
        /// after the AMC month, 25976 after that window, an empty string otherwise, and 9834 when
        /// it throws.
        /// </summary>
        public string ValidAMC_lod17032017(string CurDate_yyMM)
        {
            var ValidFlg = "";
            try
            {
                var isReg = "";
                var amc_yyMM = "";
                isReg = ISUserRegistration();
                amc_yyMM = ReadAMC();
                if (isReg.Trim() != "" && amc_yyMM.Length == 4 && Conversion.Val(amc_yyMM) > 0 && Conversion.Val(CurDate_yyMM) > 0 && Conversion.Val(CurDate_yyMM) > Conversion.Val(amc_yyMM))
                {
                    if (Conversion.Val(amc_yyMM.Substring(0, 2)) > 0 && Conversion.Val(amc_yyMM.Substring(2, 2)) > 0)
                    {
                        var yearAMC = Conversion.Val(amc_yyMM.Substring(0, 2));
                        var monthAMC = Conversion.Val(amc_yyMM.Substring(2, 2));
                        var fromMonthAMC = 0d;
                        var lastMonthAMC = 0d;
                        var fromYearAMC = 0d;
                        var lastYearAMC = 0d;
                        var fromAMC_YYMM = 0d;
                        var lastAMC_YYMM = 0d;

                        // December wraps to months 1 and 2 of the next year.
                        if (monthAMC == 12)
                        {
                            fromMonthAMC = 1;
                            lastMonthAMC = 2;
                            fromYearAMC = lastYearAMC = yearAMC + 1;
                        }
                        else if (monthAMC == 11)
                        {
                            // November runs from month 12 of the same year to month 1 of the next.
                            fromMonthAMC = monthAMC + 1;
                            lastMonthAMC = 1;
                            fromYearAMC = yearAMC;
                            lastYearAMC = yearAMC + 1;
                        }
                        else
                        {
                            // Any other month uses month+1 and month+2 of the same year; for
                            // example, month 5 gives months 6 and 7.
                            fromYearAMC = lastYearAMC = yearAMC;
                            fromMonthAMC = monthAMC + 1;
                            lastMonthAMC = monthAMC + 2;
                        }

                        // A single-digit month gets string 9834 inserted between year and month
                        // before Val turns the combined text into a number for the range test.
                        if (fromMonthAMC.ToString().Length == 1)
                            fromAMC_YYMM = Conversion.Val(fromYearAMC.ToString() + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(9834) + fromMonthAMC.ToString());
                        else if (monthAMC.ToString().Length > 1)
                            fromAMC_YYMM = Conversion.Val(fromYearAMC.ToString() + fromMonthAMC.ToString());
                        if (lastMonthAMC.ToString().Length == 1)
                            lastAMC_YYMM = Conversion.Val(lastYearAMC.ToString() + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(9834) + lastMonthAMC.ToString());
                        else if (lastMonthAMC.ToString().Length > 1)
                            lastAMC_YYMM = Conversion.Val(lastYearAMC.ToString() + lastMonthAMC.ToString());

                        // The inclusive window test. Values below the window leave ValidFlg empty.
                        if (Conversion.Val(CurDate_yyMM) >= fromAMC_YYMM && Conversion.Val(CurDate_yyMM) <= lastAMC_YYMM)
                        {
                            ValidFlg = AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(9858);
                        }
                        else if (Conversion.Val(CurDate_yyMM) > lastAMC_YYMM)
                        {
                            ValidFlg = AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(25976);
                        }
                    }
                }
            }
            catch
            {
                return AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(9834);
            }
            return ValidFlg;
        }

        /// <summary>
        /// Same window logic as ValidAMC_lod17032017, but the year and month come from characters 2
        /// to 5 of the registration value, and the window is shifted one year further. The AMC
        /// value only has to be non-empty.
        /// </summary>
        public string ValidAMC_old(string CurDate_yyMM)
        {
            var ValidFlg = "";
            try
            {
                var isReg = "";
                var amc_yyMM = "";
                isReg = ISUserRegistration();
                amc_yyMM = ReadAMC();
                if (isReg.Trim() != "" && amc_yyMM.ToLower().Trim() != "")
                {
                    // A registration value shorter than six characters throws here, and the catch
                    // returns 9834.
                    var valMonth = isReg.Trim().Substring(2, 4);
                    if (Conversion.Val(valMonth.Trim()) > 0 && Conversion.Val(CurDate_yyMM) > 0 && Conversion.Val(valMonth.Substring(0, 2)) > 0 && Conversion.Val(valMonth.Substring(2, 2)) > 0)
                    {
                        var yearRecive = Conversion.Val(valMonth.Substring(0, 2));
                        var monthrecive = Conversion.Val(valMonth.Substring(2, 2));
                        var fromMonthAMC = 0d;
                        var lastMonthAMC = 0d;
                        var fromYearAMC = 0d;
                        var lastYearAMC = 0d;
                        var fromAMC_YYMM = 0d;
                        var lastAMC_YYMM = 0d;

                        // Month 12 gives months 1 and 2 two years later, and month 11 gives month
                        // 12 of the next year through month 1 of the year after.
                        if (monthrecive == 12)
                        {
                            fromMonthAMC = 1;
                            lastMonthAMC = fromMonthAMC + 1;
                            fromYearAMC = yearRecive + 2;
                            lastYearAMC = fromYearAMC;
                        }
                        else if (monthrecive == 11)
                        {
                            fromMonthAMC = monthrecive + 1;
                            lastMonthAMC = 1;
                            fromYearAMC = yearRecive + 1;
                            lastYearAMC = yearRecive + 2;
                        }
                        else
                        {
                            // Other months use month+1 and month+2 one year later; for example,
                            // year 24 month 5 gives year 25, months 6 and 7.
                            fromYearAMC = yearRecive + 1;
                            lastYearAMC = fromYearAMC;
                            fromMonthAMC = monthrecive + 1;
                            lastMonthAMC = monthrecive + 2;
                        }

                        if (fromMonthAMC.ToString().Length == 1)
                            fromAMC_YYMM = Conversion.Val(fromYearAMC.ToString() + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(9834) + fromMonthAMC.ToString());
                        else if (monthrecive.ToString().Length > 1)
                            fromAMC_YYMM = Conversion.Val(fromYearAMC.ToString() + fromMonthAMC.ToString());
                        if (lastMonthAMC.ToString().Length == 1)
                            lastAMC_YYMM = Conversion.Val(lastYearAMC.ToString() + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(9834) + lastMonthAMC.ToString());
                        else if (lastMonthAMC.ToString().Length > 1)
                            lastAMC_YYMM = Conversion.Val(lastYearAMC.ToString() + lastMonthAMC.ToString());

                        if (Conversion.Val(CurDate_yyMM) >= fromAMC_YYMM && Conversion.Val(CurDate_yyMM) <= lastAMC_YYMM)
                        {
                            ValidFlg = AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(9858);
                        }
                        else if (Conversion.Val(CurDate_yyMM) > lastAMC_YYMM)
                        {
                            ValidFlg = AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(25976);
                        }
                    }
                }
            }
            catch
            {
                return AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(9834);
            }
            return ValidFlg;
        }



        /// <summary>
        /// Downloads text from a fixed address and decrypts it into the remote connection string.
        /// It returns an empty string on any failure. Every remote-query method calls it again, so
        /// each one causes a new download.
        /// </summary>
        public string GetCFISI()
        {
            var Cprofilename = "";
            string cp_con = "";
            try
            {
                using (WebClient client = new WebClient())
                {
                    Cprofilename = client.DownloadString(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(25982));
                }
                if (Cprofilename.Trim() != "")
                    cp_con = EnCryptDecrypt.CryptorEngine.Decrypt(Cprofilename, true);
            }
            catch
            {
                cp_con = "";
            }
            return cp_con.Trim();
        }


        /// <summary>
        /// Stores the local row id from column 2562 of the project's local row in
        /// ClientDBProjectRowID, and only when it is positive. A missing row or a failure leaves
        /// the previous value in place.
        /// </summary>
        public void GetClientProductId()
        {
            try
            {
                var DTClientDBproduct = dbl.ExecuteDataTable(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(22792) + EnCryptDecrypt.CryptorEngine.Encrypt(ProjectName, true).Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810)
                , AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(816)) + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810));
                if (DTClientDBproduct.Rows.Count > 0)
                {
                    if (Conversion.Val(DTClientDBproduct.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(2562)].ToString()) > 0)
                    {
                        ClientDBProjectRowID = Conversion.Val(DTClientDBproduct.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(2562)].ToString());
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs only on the server with a machine identifier. It inserts the project's local row
        /// when query 26072 finds none, with status InActive, this identifier and flag Yes. The
        /// server check calls it before GetClientProductId so that the row id can be found.
        /// </summary>
        public void ProductInsertIntoDB()
        {
            try
            {
                if (_ServerPC == true)
                {
                    if (_CP_UniqueNo.Trim() != "")
                    {
                        var DTClientDBproduct = dbl.ExecuteDataTable(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26072) + EnCryptDecrypt.CryptorEngine.Encrypt(ProjectName, true).Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810)
                        , AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(816)) + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810));
                        if (DTClientDBproduct.Rows.Count == 0)
                        {
                            RepTempTradingPnlBSTransProperty clientproduct = new RepTempTradingPnlBSTransProperty();
                            clientproduct.BST_prod = EnCryptDecrypt.CryptorEngine.Encrypt(ProjectName, true);
                            clientproduct.BST_flg = EnCryptDecrypt.CryptorEngine.Encrypt(System.Enum.GetName(typeof(WStatus), WStatus.InActive).ToString(), true);
                            clientproduct.BST_hid = EnCryptDecrypt.CryptorEngine.Encrypt(_CP_UniqueNo, true);
                            clientproduct.BST_dm = EnCryptDecrypt.CryptorEngine.Encrypt(System.Enum.GetName(typeof(WStatus), WStatus.Yes), true);
                            dbl.Insert(clientproduct, clientproduct.Table_name);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// On the server, builds the identifier from three machine values (cpu_Id_Txt, isenceTxt,
        /// NIC) gathered in separate try blocks. On other machines it reads the identifier from the
        /// local database instead. Either way the result is stored in _CP_UniqueNo and returned.
        /// </summary>
        public string GetMainPCUniqueno()
        {
            if (_IsServerPC() == true)
            {
                string NIC = "";
                string isenceTxt = "";
                string cpu_Id_Txt = "";
                ManagementObjectSearcher cpuId = null;
                ManagementObjectSearcher drvsn = null;
                ManagementObjectCollection moc = null;
                try
                {
                    cpuId = new ManagementObjectSearcher(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26190));
               
                
                    // Keeps property 26312 of the first WMI object that passes the filter on
                    // properties 26252 and 26292. A null 26292 property throws and leaves
                    // cpu_Id_Txt empty.
                    foreach (ManagementObject mo in cpuId.Get())
                    {
                        if ((mo[AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26252)] != null) && (mo[AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26252)].ToString().ToLower().Trim() != AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26282)) && (mo[AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26292)].ToString().Contains(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(9834))))
                        {
                            cpu_Id_Txt = mo[AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26312)].ToString();
                            if (cpu_Id_Txt != "")
                            {
                                break;
                            }
                        }
                    }
                    // Only values that match pattern 26340, contain string 26384 and have at least
                    // 40 characters are passed through ConvertAndSwapHex.
                    if ((cpu_Id_Txt.Trim() != "") && Regex.IsMatch(cpu_Id_Txt, AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26340)) && (cpu_Id_Txt.Trim().Contains(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26384))) && (cpu_Id_Txt.Trim().Count() >= 40))
                        cpu_Id_Txt = ConvertAndSwapHex(cpu_Id_Txt).Trim();
                }
                catch
                {
                }

                try
                {
                    drvsn = new ManagementObjectSearcher(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26396));
                    // Loops over every result, so the last non-null property value wins, not the
                    // first.
                    foreach (ManagementObject ee in drvsn.Get())
                    {
                        if (ee.GetPropertyValue(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26458)) != null)
                            isenceTxt = ee.GetPropertyValue(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26458)).ToString();
                    }
                }
                catch
                {
                }
                try
                {
                    NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
                    foreach (NetworkInterface adapter in interfaces)
                    {
                        // Takes the first Ethernet adapter and stops, even when its address is
                        // empty; GetClientPCUniqueno skips empty addresses instead.
                        if (adapter.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                        {
                            NIC += adapter.GetPhysicalAddress().ToString();
                            break;
                        }
                    }
                    // The WMI fallback runs only when no Ethernet address was found. It takes
                    // property 26616 of the first object whose property 26582 equals 26604.
                    if (NIC.Trim() == "")
                    {
                        ManagementObjectSearcher mos = new ManagementObjectSearcher(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26484));
                        moc = mos.Get();
                        foreach (ManagementObject mo in moc)
                        {
                            if (mo[AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26582)].ToString() == AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26604))
                            {
                                if (NIC == "" && mo[AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26616)] != null)
                                {
                                    try
                                    {
                                        NIC = mo[AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26616)].ToString();
                                        break;
                                    }
                                    catch { }
                                }
                            }
                            mo.Dispose();
                        }
                    }
                    // Removes two fixed substrings from the address before it becomes part of the
                    // identifier.
                    NIC = NIC.Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26640), "").Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(42), "");
                }
                catch
                {
                }
                // True when at least two of the three values are non-empty. The separator is still
                // written for an empty part, so the identifier always has three fields; for
                // example, "A", "" and "B" give "A", separator, separator, "B".
                if ((cpu_Id_Txt.Trim() != "") && (isenceTxt.Trim() != "") && (NIC.Trim() != "") || ((cpu_Id_Txt.Trim() == "") && (isenceTxt.Trim() != "") && (NIC.Trim() != "")) || ((cpu_Id_Txt.Trim() != "") && (isenceTxt.Trim() == "") && (NIC.Trim() != "")) || ((cpu_Id_Txt.Trim() != "") && (isenceTxt.Trim() != "") && (NIC.Trim() == "")))
                {
                    _CP_UniqueNo = cpu_Id_Txt.Trim() + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(23530) + isenceTxt.Trim() + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(23530) + NIC.Trim();
                }
                else
                {
                    // With fewer than two values the identifier is cleared and the error code
                    // names which case occurred: none found, only NIC, only cpu_Id_Txt, or only
                    // isenceTxt.
                    _CP_UniqueNo = "";
                    _CP_UniqueNoErrorCode = "";
                    if (cpu_Id_Txt.Trim() == "" && isenceTxt.Trim() == "" && NIC.Trim() == "")
                        _CP_UniqueNoErrorCode = AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26646);
                    else if (cpu_Id_Txt.Trim() == "" && isenceTxt.Trim() == "" && NIC.Trim() != "")
                        _CP_UniqueNoErrorCode = AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26656);
                    else if (cpu_Id_Txt.Trim() != "" && isenceTxt.Trim() == "" && NIC.Trim() == "")
                        _CP_UniqueNoErrorCode = AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26666);
                    else if (cpu_Id_Txt.Trim() == "" && isenceTxt.Trim() != "" && NIC.Trim() == "")
                        _CP_UniqueNoErrorCode = AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26676);
                }

                try
                {
                    // Written only when the client-detail INI already exists; this method never
                    // creates it.
                    if (Clientdetail_IsIniFileExist() == true)
                    {
                        Inifile_Clientdetail = new LicenseIniFile(Clientdetail_IniFilePath);
                        Inifile_Clientdetail.WriteSetting_WithoutEncryption(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(19444), EnCryptDecrypt.CryptorEngine.Encrypt(_CP_UniqueNo, true));
                    }
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    // On non-server machines the identifier comes from column 26686 of the
                    // project's local row. When no row exists, the previous _CP_UniqueNo is kept.
                    var DTClient = dbl.ExecuteDataTable(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(22792) + EnCryptDecrypt.CryptorEngine.Encrypt(ProjectName, true).Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810)
                    , AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(816)) + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810));
                    if (DTClient.Rows.Count > 0)
                    {
                        if (DTClient.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26686)].ToString() != "")
                        {
                            _CP_UniqueNo = EnCryptDecrypt.CryptorEngine.Decrypt(DTClient.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26686)].ToString(), true);
                        }
                    }
                }
                catch
                {
                    _CP_UniqueNo = "";
                }
            }

            return _CP_UniqueNo;
        }

        /// <summary>
        /// Same gathering as the server branch of GetMainPCUniqueno, but it touches no static
        /// field. It always returns all three parts joined, even when every part is empty, which
        /// leaves only the two separators.
        /// </summary>
        public string GetClientPCUniqueno()
        {
            string NIC = "";
            string isenceTxt = "";
            string cpu_Id_Txt = "";
            ManagementObjectSearcher cpuId = null;
            ManagementObjectSearcher drvsn = null;
            ManagementObjectCollection moc = null;
            try
            {
                cpuId = new ManagementObjectSearcher(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26190));
                foreach (ManagementObject mo in cpuId.Get())
                {
                    if ((mo[AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26252)] != null) && (mo[AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26252)].ToString().ToLower().Trim() != AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26282)) && (mo[AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26292)].ToString().Contains(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(9834))))
                    {
                        cpu_Id_Txt = mo[AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26312)].ToString();
                        if (cpu_Id_Txt != "")
                        {
                            break;
                        }
                    }
                }
                if ((cpu_Id_Txt.Trim() != "") && Regex.IsMatch(cpu_Id_Txt, AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26340)) && (cpu_Id_Txt.Trim().Contains(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26384))) && (cpu_Id_Txt.Trim().Count() >= 40))
                    cpu_Id_Txt = ConvertAndSwapHex(cpu_Id_Txt).Trim();
            }
            catch
            {
            }

            try
            {
                drvsn = new ManagementObjectSearcher(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26396));
                foreach (ManagementObject ee in drvsn.Get())
                {
                    if (ee.GetPropertyValue(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26458)) != null)
                        isenceTxt = ee.GetPropertyValue(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26458)).ToString();
                }
            }
            catch
            {
            }
            try
            {
                NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
                foreach (NetworkInterface adapter in interfaces)
                {
                    if (adapter.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                    {
                        // Unlike the server branch, an adapter with an empty address is skipped
                        // and the loop tries the next one.
                        if ((adapter.GetPhysicalAddress() != null) && (adapter.GetPhysicalAddress().ToString() != ""))
                        {
                            NIC += adapter.GetPhysicalAddress().ToString();
                            break;
                        }
                    }
                }
                if (NIC.Trim() == "")
                {
                    ManagementObjectSearcher mos = new ManagementObjectSearcher(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26484));
                    moc = mos.Get();
                    foreach (ManagementObject mo in moc)
                    {
                        if (mo[AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26582)].ToString() == AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26604))
                        {
                            if (NIC == "" && mo[AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26616)] != null)
                            {
                                try
                                {
                                    NIC = mo[AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26616)].ToString();
                                    break;
                                }
                                catch { }
                            }
                        }
                        mo.Dispose();
                    }
                }
                NIC = NIC.Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26640), "").Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(42), "");
            }
            catch
            {
            }
            return cpu_Id_Txt.Trim() + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(23530) + isenceTxt.Trim() + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(23530) + NIC.Trim();
        }
        /// <summary>
        /// Reads the input in groups of four hex digits and emits two characters per group, the
        /// second byte first. For example, "41424344" gives 0x42, 0x41, 0x44, 0x43, which is
        /// "BADC". On bad hex, or a length that is not a multiple of four, the loop stops at the
        /// exception and returns the characters built so far.
        /// </summary>
        public static string ConvertAndSwapHex(string hexString)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                for (int i = 0; i < hexString.Length; i += 4)
                {
                    sb.Append(Convert.ToChar(Convert.ToUInt32(hexString.Substring(i + 2, 2), 16)));
                    sb.Append(Convert.ToChar(Convert.ToUInt32(hexString.Substring(i + 0, 2), 16)));
                }
            }
            catch
            {
            }
            return sb.ToString();
        }

        #region Check Validation Client ORDemo
        /// <summary>
        /// Server license check. It returns 0 when valid, 1 when refused and 2 when this machine
        /// has no license row, so the demo path applies. It prepares the local row and the
        /// client-detail INI, reads the remote license row, copies it into the INI and the local
        /// row, and then settles the result from the stored INI status and key. The ending runs
        /// even when no remote connection is available.
        /// </summary>
        public int _CheckClient_StatusDetail_ValidORDemo()
        {
            int ValidateFlag = 0;
            try
            {
                // Clears client-detail keys 19464 and 19488 on every call and rewrites the
                // encrypted identifier; they are filled again below only when a remote row is
                // found.
                INI_FileCreate_Name_Clientdetail();
                ProductInsertIntoDB();
                GetClientProductId();
                // This local DBL instance shadows the field for the rest of the method.
                var dbl = new DBL.DBL();
                var resellerId = "";
                var amcProductKey = "";
                var timestamp = "";
                // Created even when the file is missing. The reads are guarded by IsIniFileExist,
                // and the writes below first create the file.
                Inifile = new LicenseIniFile(IniFilePath);
                Inifile_Clientdetail = new LicenseIniFile(Clientdetail_IniFilePath);
                if (IsIniFileExist() == true)
                {
                    if (ProjectName.Trim() != "")
                    {
                        resellerId = Inifile.ReadSetting(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(15808));
                        timestamp = Inifile.ReadSetting(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(920));
                        amcProductKey = Inifile.ReadSetting(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(15842));
                    }
                }
                var CP_Con = GetCFISI();
                // Without a machine identifier or a remote connection, the remote steps are
                // skipped and only the INI check at the end decides the result.
                if (_CP_UniqueNo != "" && CP_Con.Trim() != "")
                {
                    var rid = 0d;
                    try
                    {
                        var DTWebAdmin = getdata(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(680) + ProjectName.Trim().Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810)
                        , AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(816)) + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810), CP_Con);
                        if (DTWebAdmin.Rows.Count > 0)
                        {
                            // rid is the remote product id from column 9864. It is used with the
                            // machine identifier to find this machine's license row.
                            rid = Conversion.Val(DTWebAdmin.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(9864)].ToString());
                            var DTUniqueNotTemp = getdata(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26704) + _CP_UniqueNo.Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810)
                            , AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(816)) + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(21750) + rid + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(21796), CP_Con);
                            // No license row for this machine under the product means 2, so
                            // _CheckClientAuthentication runs the demo counter.
                            if (DTUniqueNotTemp.Rows.Count == 0)
                            {
                                ValidateFlag = 2;
                            }
                            else if (DTUniqueNotTemp.Rows.Count > 0)
                            {
                                try
                                {
                                    // Creates an empty INI first so that WriteSetting has a file
                                    // to write to.
                                    if (!File.Exists(IniFilePath))
                                    {
                                        FileStream fs = File.Create(IniFilePath);
                                        fs.Close();
                                    }
                                    Inifile.WriteSetting(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(15808), DTUniqueNotTemp.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(8390)].ToString());
                                    Inifile.WriteSetting(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(15822), DTUniqueNotTemp.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(16974)].ToString());
                                    Inifile.WriteSetting(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(15832), DTUniqueNotTemp.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26870)].ToString());
                                    Inifile.WriteSetting(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(15842), _CP_UniqueNo);
                                    // The status becomes InActive when column 824 is Yes or column
                                    // 26894 is InActive, and Active otherwise. The same rule is
                                    // applied again below for the local row.
                                    if ((DTUniqueNotTemp.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(824)].ToString().Trim().ToLower() == System.Enum.GetName(typeof(WStatus), WStatus.Yes).ToString().ToLower()) || (DTUniqueNotTemp.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26894)].ToString().Trim().ToLower() == System.Enum.GetName(typeof(WStatus), WStatus.InActive).ToString().ToLower().Trim()))
                                        Inifile.WriteSetting(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(920), System.Enum.GetName(typeof(WStatus), WStatus.InActive));
                                    else
                                        Inifile.WriteSetting(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(920), System.Enum.GetName(typeof(WStatus), WStatus.Active));
                                    Inifile.WriteSetting(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(15852), DTUniqueNotTemp.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(20522)].ToString());
                                    Inifile.WriteSetting(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(15868), DTUniqueNotTemp.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(20544)].ToString());
                                    Inifile.WriteSetting(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(15884), DTUniqueNotTemp.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(20486)].ToString());
                                    Inifile.WriteSetting(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(15894), DTUniqueNotTemp.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(20574)].ToString());
                                    Inifile.WriteSetting(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(15902), System.Enum.GetName(typeof(WStatus), WStatus.No));
                                }
                                catch (Exception)
                                {
                                    _Msg_Accessdenied();
                                }

                                // The local row is updated even when the INI writes above failed.
                                RepTempTradingPnlBSTransProperty clientproduct = new RepTempTradingPnlBSTransProperty();
                                clientproduct.RowID = ClientDBProjectRowID;
                                clientproduct.BST_cprid = EnCryptDecrypt.CryptorEngine.Encrypt(DTUniqueNotTemp.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(8390)].ToString(), true);
                                clientproduct.BST_bid = EnCryptDecrypt.CryptorEngine.Encrypt(DTUniqueNotTemp.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(16974)].ToString(), true);
                                clientproduct.BST_pid = EnCryptDecrypt.CryptorEngine.Encrypt(DTUniqueNotTemp.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26870)].ToString(), true);
                                clientproduct.BST_hid = EnCryptDecrypt.CryptorEngine.Encrypt(_CP_UniqueNo, true);
                                try
                                {
                                    if ((DTUniqueNotTemp.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(824)].ToString().Trim().ToLower() == System.Enum.GetName(typeof(WStatus), WStatus.Yes).ToString().ToLower()) || (DTUniqueNotTemp.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26894)].ToString().Trim().ToLower() == System.Enum.GetName(typeof(WStatus), WStatus.InActive).ToString().ToLower().Trim()))
                                    {
                                        Inifile.WriteSetting(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(920), System.Enum.GetName(typeof(WStatus), WStatus.InActive));
                                        clientproduct.BST_flg = EnCryptDecrypt.CryptorEngine.Encrypt(System.Enum.GetName(typeof(WStatus), WStatus.InActive), true);
                                    }
                                    else
                                    {
                                        Inifile.WriteSetting(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(920), System.Enum.GetName(typeof(WStatus), WStatus.Active));
                                        clientproduct.BST_flg = EnCryptDecrypt.CryptorEngine.Encrypt(System.Enum.GetName(typeof(WStatus), WStatus.Active), true);
                                    }
                                }
                                catch (Exception)
                                {
                                }
                                clientproduct.BST_adate = EnCryptDecrypt.CryptorEngine.Encrypt(DTUniqueNotTemp.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(20486)].ToString(), true);
                                clientproduct.BST_abid = EnCryptDecrypt.CryptorEngine.Encrypt(DTUniqueNotTemp.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(20522)].ToString(), true);
                                clientproduct.BST_apid = EnCryptDecrypt.CryptorEngine.Encrypt(DTUniqueNotTemp.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(20544)].ToString(), true);
                                clientproduct.BST_actdate = EnCryptDecrypt.CryptorEngine.Encrypt(DTUniqueNotTemp.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(20574)].ToString(), true);
                                clientproduct.BST_dm = EnCryptDecrypt.CryptorEngine.Encrypt(System.Enum.GetName(typeof(WStatus), WStatus.No), true);
                                dbl.Update(clientproduct, clientproduct.Table_name);
                                try
                                {
                                    Inifile_Clientdetail.WriteSetting_WithoutEncryption(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(19444), EnCryptDecrypt.CryptorEngine.Encrypt(_CP_UniqueNo, true));
                                    Inifile_Clientdetail.WriteSetting_WithoutEncryption(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(19464), DTUniqueNotTemp.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(8390)].ToString());
                                    Inifile_Clientdetail.WriteSetting_WithoutEncryption(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(19488), DTUniqueNotTemp.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(8600)].ToString());
                                }
                                catch
                                {
                                }
                                // Re-read so that the checks below use what was actually stored.
                                // If a write failed, older INI values can differ from the remote
                                // row.
                                resellerId = Inifile.ReadSetting(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(15808));
                                amcProductKey = Inifile.ReadSetting(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(15842));
                                timestamp = Inifile.ReadSetting(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(920));

                                // Refused (1) when the stored reseller value differs from the
                                // remote one, which can only happen after a failed write, or when
                                // column 824 is Yes or column 26894 is InActive. SetInactive then
                                // records InActive in the INI and in the local row.
                                if ((DTUniqueNotTemp.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(8390)].ToString().Trim() != "" && (resellerId.Trim() != "") && DTUniqueNotTemp.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(8390)].ToString().Trim() != resellerId.Trim()) ||
                                                                            (DTUniqueNotTemp.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(824)].ToString().Trim().ToLower() == System.Enum.GetName(typeof(WStatus), WStatus.Yes).ToString().ToLower() ||
                                                                            (DTUniqueNotTemp.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26894)].ToString().Trim().ToLower() == System.Enum.GetName(typeof(WStatus), WStatus.InActive).ToString().ToLower().Trim())))
                                {
                                    ValidateFlag = 1;
                                    SetInactive();
                                }
                                // Column 824 equal to Yes also ends the process immediately
                                // through StopEXE_InvalidClose.
                                if (DTUniqueNotTemp.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(824)].ToString().Trim().ToLower() == System.Enum.GetName(typeof(WStatus), WStatus.Yes).ToString().ToLower())
                                {
                                    StopEXE_InvalidClose();
                                }
                                // The case where everything matches: same reseller value, 824 is
                                // No and 26894 is Active, so Active is written again.
                                if (DTUniqueNotTemp.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(8390)].ToString().Trim() != ""
                                   && (resellerId.Trim() != "")
                                   && DTUniqueNotTemp.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(8390)].ToString().Trim() == resellerId.Trim()
                                   && DTUniqueNotTemp.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(824)].ToString().Trim().ToLower() == System.Enum.GetName(typeof(WStatus), WStatus.No).ToString().ToLower()
                                   && DTUniqueNotTemp.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26894)].ToString().Trim().ToLower() == System.Enum.GetName(typeof(WStatus), WStatus.Active).ToString().ToLower().Trim())
                                {
                                    try
                                    {
                                        Inifile.WriteSetting(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(920), System.Enum.GetName(typeof(WStatus), WStatus.Active));
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The product itself is missing from the remote database, so the
                            // license is refused.
                            ValidateFlag = 1;
                        }
                    }
                    catch
                    {
                    }
                }
                // Always re-read, so this ending also covers runs where the remote steps were
                // skipped or threw.
                timestamp = Inifile.ReadSetting(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(920));
                // Any non-empty status other than Active gives 1, overriding a 2 set above. An
                // empty status falls through to the key checks.
                if (timestamp.Trim().ToLower() != "" && timestamp.Trim().ToLower() != System.Enum.GetName(typeof(WStatus), WStatus.Active).ToString().ToLower())
                {
                    ValidateFlag = 1;
                }
                else if (_CP_UniqueNo.Trim() != "" && amcProductKey.Trim() != "" && _CP_UniqueNo.Trim() != amcProductKey.Trim()
                    ||
                    (ValidateFlag == 0 && _CP_UniqueNo.Trim() != "" && amcProductKey.Trim() == ""))
                {
                    // A stored key that differs from this machine's identifier gives 2 even after
                    // a valid remote result. A missing key gives 2 only while the result is still
                    // 0.
                    ValidateFlag = 2;
                }
                if (ValidateFlag == 1)
                {
                    // Shown modally before the result returns to _CheckClientAuthentication.
                    FrmInvalidClientMsgBox frm = new FrmInvalidClientMsgBox();
                    frm.BringToFront();
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // Shows the full exception text and returns whatever result had been reached
                // before the failure.
                _Messagebox(ex.ToString());
            }
            return ValidateFlag;
        }
        #endregion

        /// <summary>
        /// Uses Newtonsoft.Json to turn a JSON array into a table. Blank, null or unparseable input
        /// gives an empty table.
        /// </summary>
        public DataTable _JsonTODatatable(String str)
        {
            DataTable dt = new DataTable();
            try
            {
                if (str.Trim() != "")
                    dt = JsonConvert.DeserializeObject<DataTable>(str);

            }
            catch
            {
            }
            return dt;
        }

        /// <summary>
        /// Downloads the address as text and returns it trimmed, or an empty string on any failure.
        /// </summary>
        public string _GetFromHtml(string WebUrl)
        {
            string returnFormHtml = "";
            try
            {
                using (WebClient client = new WebClient())
                {
                    returnFormHtml = client.DownloadString(WebUrl);
                }
            }
            catch
            {
                returnFormHtml = "";
            }
            return returnFormHtml.Trim();
        }
        /// <summary>
        /// Strips three fixed substrings from jsondata and uses constr, or the downloaded remote
        /// connection string when constr is blank. It reads a base address and a second value from
        /// the first row of query 26932, then downloads base, separator, value, fixed text and the
        /// JSON. An XML response returns its root text, any other response is returned raw, and
        /// every failure returns an empty string.
        /// </summary>
        public string YewlicSendMail(string jsondata, string constr)
        {
            string returnFormJson = string.Empty;
            try
            {
                if (jsondata.Trim() != "")
                {
                    jsondata = jsondata.Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26914), "").Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26920), "").Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26926), "");
                    if (constr.Trim() == "")
                        constr = GetCFISI();
                    if (constr.Trim() != "")
                    {
                        // Both columns 27078 and 27104 of the first row must be non-empty before
                        // any request is made.
                        DataTable dtsendMail = getdata(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26932), constr);
                        if (dtsendMail.Rows.Count > 0)
                        {
                            if (dtsendMail.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(27078)].ToString() != "" && dtsendMail.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(27104)].ToString() != "")
                            {
                                WebClient sendMail = new WebClient();
                                string webStringJ = sendMail.DownloadString(dtsendMail.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(27078)].ToString().Trim() + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(19510) + dtsendMail.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(27104)].ToString().ToString() + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(27140) + jsondata);
                                try
                                {
                                    // When the response is not XML, Parse throws and the raw text
                                    // is returned instead.
                                    XDocument XDocDetailsJ = XDocument.Parse(webStringJ);
                                    returnFormJson = XDocDetailsJ.Root.Value;
                                }
                                catch
                                {
                                    returnFormJson = webStringJ;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return returnFormJson;
        }

        /// <summary>
        /// Marks the license InActive in the INI and in the local row identified by
        /// ClientDBProjectRowID. Each write has its own try, so a failed INI write does not stop
        /// the database update.
        /// </summary>
        public void SetInactive()
        {
            try
            {
                Inifile.WriteSetting(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(920), System.Enum.GetName(typeof(WStatus), WStatus.InActive));
            }
            catch (Exception)
            {
            }

            try
            {
                RepTempTradingPnlBSTransProperty clientproduct = new RepTempTradingPnlBSTransProperty();
                clientproduct.RowID = ClientDBProjectRowID;
                clientproduct.BST_flg = EnCryptDecrypt.CryptorEngine.Encrypt(System.Enum.GetName(typeof(WStatus), WStatus.InActive), true);
                clientproduct.BST_dm = EnCryptDecrypt.CryptorEngine.Encrypt(System.Enum.GetName(typeof(WStatus), WStatus.No), true);
                dbl.Update(clientproduct, clientproduct.Table_name);
            }
            catch
            {
            }
        }


        #region Demo related
        /// <summary>
        /// Creates the local demo row for a machine identifier. It stores encrypted start and end
        /// dates and the day and use counters, sets INI key 15902, and fills the client-detail INI.
        /// A failure in the main part shows a message and ends the process.
        /// </summary>
        public void _DemoInsertNewEntry(string uniqueno)
        {
            try
            {
                RepTempTradingPnlBSProperty client = new RepTempTradingPnlBSProperty();
                if (uniqueno.Trim() != "")
                {
                    // Demo length. The date query receives addDay - 1, which is 14, while BS_edc
                    // stores 15.
                    var addDay = 15;

                    // The query's first row supplies columns 27418 and 27442. An empty result
                    // throws, and the outer catch ends the process.
                    var DTClientdate = dbl.ExecuteDataTable(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(27164) + (addDay - 1) + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(27360));
                    client.BS_id = EnCryptDecrypt.CryptorEngine.Encrypt(uniqueno.Trim(), true);
                    client.BS_startdate = EnCryptDecrypt.CryptorEngine.Encrypt(DTClientdate.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(27418)].ToString(), true);
                    client.BS_enddate = EnCryptDecrypt.CryptorEngine.Encrypt(DTClientdate.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(27442)].ToString(), true);
                    client.BS_lsdate = EnCryptDecrypt.CryptorEngine.Encrypt(DTClientdate.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(27418)].ToString(), true);
                    client.BS_dc = EnCryptDecrypt.CryptorEngine.Encrypt(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(9858), true);
                    client.BS_edc = EnCryptDecrypt.CryptorEngine.Encrypt(addDay.ToString(), true);
                    client.BS_tc = EnCryptDecrypt.CryptorEngine.Encrypt(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(9858), true);
                    client.BS_etc = EnCryptDecrypt.CryptorEngine.Encrypt(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(27466), true);
                    client.InsertComputerName = dbl.GetCPUName();
                    client.BS_exc = EnCryptDecrypt.CryptorEngine.Encrypt(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(9834), true);
                    client.BS_hno = EnCryptDecrypt.CryptorEngine.Encrypt("", true);
                    client.BS_pno = EnCryptDecrypt.CryptorEngine.Encrypt("", true);
                    client.BS_mno = EnCryptDecrypt.CryptorEngine.Encrypt("", true);
                    try
                    {
                        // Splits on '|' and fills BS_hno, BS_pno and BS_mno in order. With fewer
                        // than three parts the inner catch stops partway, so for example one part
                        // sets only BS_hno, and the row is still inserted.
                        var strarr = uniqueno.Trim().Split('|');
                        if (strarr.Count() > 0)
                        {
                            client.BS_hno = EnCryptDecrypt.CryptorEngine.Encrypt(strarr[0].ToString(), true);
                            client.BS_pno = EnCryptDecrypt.CryptorEngine.Encrypt(strarr[1].ToString(), true);
                            client.BS_mno = EnCryptDecrypt.CryptorEngine.Encrypt(strarr[2].ToString(), true);
                        }

                    }
                    catch
                    {

                    }

                    dbl.Insert(client, client.Table_name);

                    try
                    {
                        // Runs only if Inifile was already assigned on this instance; otherwise
                        // the exception is swallowed.
                        Inifile.WriteSetting(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(15902), AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(23422));
                    }
                    catch
                    {
                    }
                    try
                    {
                        // Opens its own instance because the Inifile_Clientdetail field may not be
                        // assigned yet.
                        LicenseIniFile clientDetailIni = new LicenseIniFile(Clientdetail_IniFilePath);
                        clientDetailIni.WriteSetting_WithoutEncryption(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(19444), EnCryptDecrypt.CryptorEngine.Encrypt(uniqueno.Trim(), true));
                        clientDetailIni.WriteSetting_WithoutEncryption(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(19464), AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(27476));
                        clientDetailIni.WriteSetting_WithoutEncryption(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(19488), AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(27488) + System.DateTime.Now.ToString(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(5094)));
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
                // Reached when the row could not be built or inserted.
                _Messagebox(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(27514));
                System.Environment.Exit(0);
            }
        }

        /// <summary>
        /// Demo gate. It returns 0 to allow and 1 to stop. It creates the demo row on first use,
        /// otherwise checks the stored limits, increments the use counter, and updates the day
        /// count when the current value 27418 has passed the stored 28104. A blank identifier
        /// returns 1; an exception is swallowed and the value reached so far is returned.
        /// </summary>
        public int _DemoProcess()
        {
            int ValidFlag = 0;
            var cp_uniqueno = _CP_UniqueNo;
            if (cp_uniqueno.Trim() != "")
            {
                var selScrpt = AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(27550) + EnCryptDecrypt.CryptorEngine.Encrypt(cp_uniqueno, true).Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810)
                , AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(816)) + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(28058);
                try
                {
                    DataTable DTClient1 = dbl.ExecuteDataTable(selScrpt);
                    if (DTClient1.Rows.Count > 0)
                    {
                        // The current value from 27418 being below the stored, decrypted 28104
                        // stops the demo with a message.
                        if (Conversion.Val(DTClient1.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(27418)].ToString()) < Conversion.Val(EnCryptDecrypt.CryptorEngine.Decrypt(DTClient1.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(28104)].ToString(), true)))
                        {
                            ValidFlag = 1;
                            _Messagebox(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(28132));
                        }
                        else if (DTClient1.Rows.Count > 0
                        && ((Conversion.Val(EnCryptDecrypt.CryptorEngine.Decrypt(DTClient1.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(28182)].ToString(), true)) > Conversion.Val(EnCryptDecrypt.CryptorEngine.Decrypt(DTClient1.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(28196)].ToString(), true)))
                        || (Conversion.Val(EnCryptDecrypt.CryptorEngine.Decrypt(DTClient1.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(28212)].ToString(), true)) > Conversion.Val(EnCryptDecrypt.CryptorEngine.Decrypt(DTClient1.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(28226)].ToString(), true)))))
                        {
                            // Stops when a counter already exceeds its limit: 28182 above 28196,
                            // or 28212 above 28226.
                            ValidFlag = 1;
                        }
                        else
                        {
                            RepTempTradingPnlBSProperty client = new RepTempTradingPnlBSProperty();
                            client.RowID = Conversion.Val(DTClient1.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(2562)].ToString());
                            // Writes the value from 28212 plus 1 back into BS_tc.
                            client.BS_tc = EnCryptDecrypt.CryptorEngine.Encrypt((Conversion.Val(EnCryptDecrypt.CryptorEngine.Decrypt(DTClient1.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(28212)].ToString(), true)) + 1).ToString(), true);
                            dbl.Update(client, client.Table_name);

                            DataTable DTClient = new DataTable();
                            // Only when 27418 has moved past the stored 28104: it sets BS_lsdate
                            // to the current value and BS_dc to one more than the value from a
                            // separate query.
                            if (Conversion.Val(DTClient1.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(27418)].ToString()) > Conversion.Val(EnCryptDecrypt.CryptorEngine.Decrypt(DTClient1.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(28104)].ToString(), true)))
                            {
                                DTClient = dbl.ExecuteDataTable(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(28242) + EnCryptDecrypt.CryptorEngine.Decrypt(DTClient1.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(28284)].ToString(), true) + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(28318));

                                RepTempTradingPnlBSProperty client1 = new RepTempTradingPnlBSProperty();
                                client1.RowID = Conversion.Val(DTClient1.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(2562)].ToString());
                                client1.BS_lsdate = EnCryptDecrypt.CryptorEngine.Encrypt(DTClient1.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(27418)].ToString(), true);
                                client1.BS_dc = EnCryptDecrypt.CryptorEngine.Encrypt((Conversion.Val(DTClient.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(28362)].ToString()) + 1).ToString(), true);
                                dbl.Update(client1, client1.Table_name);
                            }
                            // Re-reads the row after the updates, so the counter just incremented
                            // is tested. For example, with 28212 at 4 and a limit of 5: 4 > 5
                            // fails, the counter becomes 5, and 5 > 5 fails, so 0 is returned. The
                            // next call raises it to 6, and 6 > 5 returns 1.
                            DataTable DTClient3 = dbl.ExecuteDataTable(selScrpt);
                            if (DTClient3.Rows.Count > 0
                            && ((Conversion.Val(EnCryptDecrypt.CryptorEngine.Decrypt(DTClient3.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(28182)].ToString(), true)) > Conversion.Val(EnCryptDecrypt.CryptorEngine.Decrypt(DTClient3.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(28196)].ToString(), true)))
                            || (Conversion.Val(EnCryptDecrypt.CryptorEngine.Decrypt(DTClient3.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(28212)].ToString(), true)) > Conversion.Val(EnCryptDecrypt.CryptorEngine.Decrypt(DTClient3.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(28226)].ToString(), true)))
                            || (Conversion.Val(DTClient3.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(27418)].ToString()) > Conversion.Val(EnCryptDecrypt.CryptorEngine.Decrypt(DTClient3.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(28378)].ToString(), true)))))
                            {
                                ValidFlag = 1;
                            }
                        }
                    }
                    else
                    {
                        // A machine with no demo row starts a new demo and is allowed.
                        _DemoInsertNewEntry(cp_uniqueno);
                        ValidFlag = 0;
                    }
                }
                catch
                {
                }
            }
            else
            {
                ValidFlag = 1;
            }
            return ValidFlag;
        }
        /// <summary>
        /// Builds the remaining-usage text from the demo row. The first number is 28196 - (28182 -
        /// 1); for example, 15 and 3 give 13. The second is 28226 - 28212; for example, 10 and 4
        /// give 6. Without an identifier, a row or on failure, it returns string 28816.
        /// </summary>
        public string _DemoUsageDisplay()
        {
            try
            {
                if (_CP_UniqueNo.Trim() != "")
                {
                    var selScrpt = AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(28408) + EnCryptDecrypt.CryptorEngine.Encrypt(_CP_UniqueNo, true).Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810)
                    , AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(816)) + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(28058);
                    DataTable DTClient = dbl.ExecuteDataTable(selScrpt);
                    if (DTClient.Rows.Count > 0)
                    {
                        var initMsg = "";
                        initMsg = AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(28756) + (Conversion.Val(EnCryptDecrypt.CryptorEngine.Decrypt(DTClient.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(28196)].ToString(), true)) - (Conversion.Val(EnCryptDecrypt.CryptorEngine.Decrypt(DTClient.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(28182)].ToString(), true)) - 1)).ToString() + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26920);
                        return initMsg + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(28786) + (Conversion.Val(EnCryptDecrypt.CryptorEngine.Decrypt(DTClient.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(28226)].ToString(), true)) - Conversion.Val(EnCryptDecrypt.CryptorEngine.Decrypt(DTClient.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(28212)].ToString(), true))).ToString();
                    }
                }
            }
            catch
            {
            }
            return AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(28816);
        }
        /// <summary>
        /// Reads INI key 28830 through the Inifile field, which has to be assigned already; there
        /// is no try here.
        /// </summary>
        private string _ReadDemoMachine_19122022()
        {
            var returnFlg = Inifile.ReadSetting(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(28830));
            return returnFlg;
        }
        /// <summary>
        /// The static _Module is set before the modal alert opens. After it closes, INI key 15902
        /// is set to Yes, provided Inifile was assigned.
        /// </summary>
        public void _DemoExpiredAlert()
        {
            FrmDemoExpireAlert frm = new FrmDemoExpireAlert();
            FrmDemoExpireAlert._Module = AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(600);
            frm.BringToFront();
            frm.ShowDialog();
            try
            {
                Inifile.WriteSetting(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(15902), System.Enum.GetName(typeof(WStatus), WStatus.Yes));
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Extends the demo at most twice, selected by the decrypted mode in column 29592. Mode 0
        /// takes the end date from 29608 and mode 1 from 29648; each resets the counters and stores
        /// mode + 1. Any other mode shows a message. It returns 1 only after an update.
        /// </summary>
        public int _DemoExtend()
        {
            int returnflag = 0;
            try
            {
                if (_CP_UniqueNo.Trim() != "")
                {
                    var selScrpt = AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(28850) + EnCryptDecrypt.CryptorEngine.Encrypt(_CP_UniqueNo, true).Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810)
                    , AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(816)) + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(28058);
                    DataTable DTClient = dbl.ExecuteDataTable(selScrpt);
                    if (DTClient.Rows.Count > 0)
                    {
                        // A value that cannot be decrypted throws, and the catch returns 0.
                        var emode = Conversion.Val(EnCryptDecrypt.CryptorEngine.Decrypt(DTClient.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(29592)].ToString(), true));

                        if (emode >= 0 && emode < 2)
                        {
                            RepTempTradingPnlBSProperty client = new RepTempTradingPnlBSProperty();
                            client.RowID = Conversion.Val(DTClient.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(2562)].ToString());
                            if (emode == 0)
                            {
                                client.BS_enddate = EnCryptDecrypt.CryptorEngine.Encrypt(DTClient.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(29608)].ToString(), true);
                                client.BS_lsdate = EnCryptDecrypt.CryptorEngine.Encrypt(DTClient.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(27418)].ToString(), true);
                                client.BS_dc = EnCryptDecrypt.CryptorEngine.Encrypt(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(9858), true);
                                client.BS_edc = EnCryptDecrypt.CryptorEngine.Encrypt(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(29632), true);
                                client.BS_tc = EnCryptDecrypt.CryptorEngine.Encrypt(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(9858), true);
                                client.BS_etc = EnCryptDecrypt.CryptorEngine.Encrypt(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(29640), true);
                                client.InsertComputerName = dbl.GetCPUName();
                                // Storing mode + 1 moves the next call on to the second extension,
                                // and after that to the refusal branch.
                                client.BS_exc = EnCryptDecrypt.CryptorEngine.Encrypt((emode + 1).ToString(), true);
                            }
                            else if (emode == 1)
                            {
                                client.BS_enddate = EnCryptDecrypt.CryptorEngine.Encrypt(DTClient.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(29648)].ToString(), true);
                                client.BS_lsdate = EnCryptDecrypt.CryptorEngine.Encrypt(DTClient.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(27418)].ToString(), true);
                                client.BS_dc = EnCryptDecrypt.CryptorEngine.Encrypt(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(9858), true);
                                client.BS_edc = EnCryptDecrypt.CryptorEngine.Encrypt(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(29672), true);
                                client.BS_tc = EnCryptDecrypt.CryptorEngine.Encrypt(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(9858), true);
                                client.BS_etc = EnCryptDecrypt.CryptorEngine.Encrypt(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(29678), true);
                                client.InsertComputerName = dbl.GetCPUName();
                                client.BS_exc = EnCryptDecrypt.CryptorEngine.Encrypt((emode + 1).ToString(), true);
                            }
                            dbl.Update(client, client.Table_name);

                            returnflag = 1;
                        }
                        else
                        {
                            _Messagebox(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(29686));
                        }
                    }
                }
            }
            catch
            {
                returnflag = 0;
            }
            return returnflag;
        }
        #endregion

        #region clientside dates
        /// <summary>
        /// Returns the first cell of query 29730 on the remote server, or an empty string when
        /// there is no connection string or the query fails.
        /// </summary>
        public string _GetOnlineServerCuRDate_103()
        {
            try
            {
                var CP_Con1 = GetCFISI();
                if (CP_Con1.Trim() != "")
                    return getdata(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(29730), CP_Con1).Rows[0][0].ToString();
            }
            catch
            {
                return "";
            }
            return "";
        }
        /// <summary>
        /// Same as _GetOnlineServerCuRDate_103 with query 29834.
        /// </summary>
        public string _GetOnlineServerCuRDate_112()
        {
            try
            {
                var CP_Con1 = GetCFISI();
                if (CP_Con1.Trim() != "")
                    return getdata(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(29834), CP_Con1).Rows[0][0].ToString();
            }
            catch
            {
                return "";
            }
            return "";
        }


        /// <summary>
        /// Returns the first cell of a local query, or an empty string on failure;
        /// ClientAuthentication stores it as the node's last-seen value.
        /// </summary>
        public string _GetClientCuRDate_103()
        {
            try
            {
                return dbl.ExecuteDataTable(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(29938)).Rows[0][0].ToString();
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// First cell of local query 30034, or an empty string on failure.
        /// </summary>
        public string _GetClientCuRDate_Sql()
        {
            try
            {
                return dbl.ExecuteDataTable(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(30034)).Rows[0][0].ToString();
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// First cell of local query 30088, or an empty string on failure.
        /// </summary>
        public string _GetClientCuRDate_112()
        {
            try
            {
                return dbl.ExecuteDataTable(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(30088)).Rows[0][0].ToString();
            }
            catch
            {
                return "";
            }
        }
        #endregion


        public bool Clientdetail_IsIniFileExist()
        {
            if (File.Exists(Clientdetail_IniFilePath))
                return true;

            return false;
        }
        /// <summary>
        /// Creates the client-detail INI if it is missing. On every call it blanks keys 19464 and
        /// 19488 and writes the encrypted _CP_UniqueNo to key 19444.
        /// </summary>
        public void INI_FileCreate_Name_Clientdetail()
        {
            try
            {
                if (Clientdetail_IsIniFileExist() == false)
                {
                    FileStream fs = File.Create(Clientdetail_IniFilePath);
                    fs.Close();
                }
                Inifile_Clientdetail = new LicenseIniFile(Clientdetail_IniFilePath);
                Inifile_Clientdetail.WriteSetting_WithoutEncryption(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(19464), "");
                Inifile_Clientdetail.WriteSetting_WithoutEncryption(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(19488), "");
                Inifile_Clientdetail.WriteSetting_WithoutEncryption(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(19444), EnCryptDecrypt.CryptorEngine.Encrypt(_CP_UniqueNo, true));
            }
            catch
            {

            }

        }
        /// <summary>
        /// Application.Restart closes the application and starts a new instance.
        /// </summary>
        public void _restartApp()
        {
            Application.Restart();
        }

        /// <summary>
        /// Compares the first cell of local query 30184 with the machine name, case-sensitively. A
        /// match sets _ServerPC; a mismatch leaves it unchanged; an empty result or an error sets
        /// it to false.
        /// </summary>
        public bool _IsServerPC()
        {
            try
            {
                if (dbl.ExecuteDataTable(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(30184)).Rows[0][0].ToString() == System.Environment.MachineName.ToString())
                {
                    _ServerPC = true;
                }

            }
            catch
            {
                _ServerPC = false;
            }
            return _ServerPC;
        }

        /// <summary>
        /// Turns the outcome of an authentication path into the static state. A validation result
        /// of 1 with a demo result of 1 shows the demo-expired alert. A validation result of 1
        /// alone exits the process. A validation result of 0 means a running demo. Any other value,
        /// such as -1, is the licensed path.
        /// </summary>
        private void _ValidateOperation(int _CheckClientValidationResult, int _CheckDemoProcessResult)
        {
            ProjectClientMsg = "";
            // BlendSyncMsg keeps string 9834 on every path except the licensed one, which sets it
            // to 9858 at the end.
            BlendSyncMsg = AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(9834);
            _SW_Expired_Msg = "";
            if (_CheckClientValidationResult == 1 && _CheckDemoProcessResult == 1)
            {
                _DemoExpiredAlert();
            }
            else if (_CheckClientValidationResult == 1)
            {
                // The error code from GetMainPCUniqueno is shown only when one was set; the exit
                // happens either way.
                if (_CP_UniqueNoErrorCode != "")
                    MessageBox.Show(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(30260) + _CP_UniqueNoErrorCode, ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                System.Environment.Exit(0);
            }
            else if (_CheckClientValidationResult == 0)
            {
                // The demo path always gives ProjectClientMsg text, so the constructor does not
                // stop, and all modules are enabled.
                ProjectClientMsg = AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(30324) + _DemoUsageDisplay() + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(30378);
                _SW_Expired = false;
                _Module_GSTAPI = true;
                _Module_WhatsApp = true;
                _SW_Expired_Msg = AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(30386);
            }
            else
            {
                // GetAlertDisplay_ClientDetail always returns exactly one row, so Rows[0] is safe
                // here.
                System.Data.DataTable t_Dt = this.GetAlertDisplay_ClientDetail();
                if (t_Dt.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(30428)].ToString().Trim() != "")
                    ProjectClientMsg = AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(30452) + t_Dt.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(30428)].ToString() + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26920);

                if (t_Dt.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(30494)].ToString().Trim() != "")
                    ProjectClientMsg = ProjectClientMsg + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(30528) + t_Dt.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(30494)].ToString() + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26920);

                var Amc_checkDate = "";
                Amc_checkDate = ValidAMC();
                // Results 9858 and 30564 open the AMC alert modally; 25976 instead appends the
                // expiry text and disables the modules.
                if (Amc_checkDate.Trim() == AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(9858) || Amc_checkDate.Trim() == AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(30564))
                {
                    FrmAMCAlert frm = new FrmAMCAlert();
                    frm.ShowDialog();
                }
                else if (Amc_checkDate.Trim() == AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(25976))
                {
                    ProjectClientMsg += AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(30570);
                    _SW_Expired = true;
                    _Module_GSTAPI = false;
                    _Module_WhatsApp = false;
                    _SW_Expired_Msg = AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(30616);
                }

                // This second decision sets the final state. Only 30564 and 9834, which is
                // ValidAMC's default when no AMC value is stored, keep the modules on. Every other
                // result, including 9858 after its alert, switches them off.
                if (Amc_checkDate.Trim() == AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(30564) || Amc_checkDate.Trim() == AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(9834))
                {
                    _SW_Expired = false;
                    _Module_GSTAPI = true;
                    _Module_WhatsApp = true;
                }
                else
                {
                    _SW_Expired_Msg = AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(30740);
                    _SW_Expired = true;
                    _Module_GSTAPI = false;
                    _Module_WhatsApp = false;
                    // 9858 and 25976 use message 30616; any other disabling result keeps message
                    // 30740.
                    if (Amc_checkDate.Trim() == AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(9858) || Amc_checkDate.Trim() == AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(25976))
                        _SW_Expired_Msg = AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(30616);
                }
                BlendSyncMsg = AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(9858);
            }
        }

        /// <summary>
        /// Blank or null input, or an encryption failure, gives an empty string instead of an
        /// exception.
        /// </summary>
        public string GetEncryptValue(string value)
        {
            try
            {
                if (value.Trim() != "")
                    return EnCryptDecrypt.CryptorEngine.Encrypt(value, true);
                return "";
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Blank or null input, or a decryption failure, gives an empty string.
        /// </summary>
        public string GetDecryptValue(string value)
        {
            try
            {
                if (value.Trim() != "")
                    return EnCryptDecrypt.CryptorEngine.Decrypt(value, true);
                return "";
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Runs query 22792 with the encrypted project name and the fixed tail 30868 against the
        /// local database; it returns an empty table on failure.
        /// </summary>
        public DataTable Get_ProductLicenceDBTableData(string _ProjectName)
        {
            DataTable DTProductLic = new DataTable();
            try
            {
                DTProductLic = dbl.ExecuteDataTable(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(22792) + EnCryptDecrypt.CryptorEngine.Encrypt(_ProjectName, true).Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810)
                , AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(816)) + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(30868));
            }
            catch
            {

            }
            return DTProductLic;
        }

        /// <summary>
        /// Reads the renew date from column 8600 of this machine's remote license row. When nothing
        /// is found and the INI belongs to this machine, it uses ReadAMC instead, reordered for
        /// display.
        /// </summary>
        public string GetRenewDate()
        {
            var _RenewDate = "";
            var CP_Con_GetRenewDate = GetCFISI();
            try
            {
                if (CP_Con_GetRenewDate.Trim() != "" && _CP_UniqueNo.Trim() != "")
                {

                    try
                    {
                        var _webProdId = 0d;
                        var DTWebAdmin = getdata(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(680) + ProjectName.Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810)
                        , AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(816)).Trim() + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810), CP_Con_GetRenewDate);
                        if (DTWebAdmin.Rows.Count > 0)
                        {
                            _webProdId = Conversion.Val(DTWebAdmin.Rows[0][0].ToString());
                        }
                        var myslqSelScrpt = AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(30912) + _CP_UniqueNo.Trim().Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810)
                        , AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(816)) + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810);

                        // Filters by the remote product id when one was found, otherwise by the
                        // project name.
                        if (_webProdId > 0)
                            myslqSelScrpt += AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(31118) + _webProdId + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810);
                        else
                            myslqSelScrpt += AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(31156) + ProjectName.Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810)
                            , AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(816)).Trim() + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810);
                        myslqSelScrpt += AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(2048);
                        DataTable DTClient = getdata(myslqSelScrpt, CP_Con_GetRenewDate);
                        if (DTClient.Rows.Count > 0 && DTClient.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(8600)].ToString() != "")
                        {

                            _RenewDate = DTClient.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(8600)].ToString();
                        }
                    }
                    catch
                    {
                    }
                }
                // The fallback applies only when ReadUniqueNo confirms that the INI key matches
                // this machine.
                if (_RenewDate == "" && ReadUniqueNo() != "")
                {
                    _RenewDate = ReadAMC();
                    try
                    {
                        if (_RenewDate != "" && Conversion.Val(_RenewDate.Trim()) > 0 && _RenewDate.Length == 8)
                        {
                            // Reverses the 4/2/2 split: "12345678" becomes "78", separator, "56",
                            // separator, "1234". Values that are not exactly eight numeric
                            // characters are returned unchanged.
                            _RenewDate = _RenewDate.Substring(6, 2) + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(19510) + _RenewDate.Substring(4, 2) + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(19510) + _RenewDate.Substring(0, 4);
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
                return "";
            }
            return _RenewDate;
        }
        /// <summary>
        /// Same remote lookup as GetRenewDate, using column 31486. The fallback is INI key 15894,
        /// reordered the same way.
        /// </summary>
        public string GetActiveDate()
        {
            var _ActiveDate = "";
            var CP_Con_GetActiveDate = GetCFISI();
            try
            {
                if (CP_Con_GetActiveDate.Trim() != "" && _CP_UniqueNo.Trim() != "")
                {
                    var _webProdId = 0d;
                    var DTWebAdmin = getdata(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(680) + ProjectName.Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810)
                    , AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(816)).Trim() + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810), CP_Con_GetActiveDate);
                    if (DTWebAdmin.Rows.Count > 0)
                    {
                        _webProdId = Conversion.Val(DTWebAdmin.Rows[0][0].ToString());
                    }
                    var myslqSelScrpt = AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(31198) + _CP_UniqueNo.Trim().Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810)
                    , AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(816)) + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810);

                    if (_webProdId > 0)
                        myslqSelScrpt += AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(31118) + _webProdId + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810);
                    else
                        myslqSelScrpt += AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(31156) + ProjectName.Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810)
                        , AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(816)).Trim() + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810);
                    myslqSelScrpt += AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(2048);
                    DataTable DTClient = getdata(myslqSelScrpt, CP_Con_GetActiveDate);
                    if (DTClient.Rows.Count > 0 && DTClient.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(31486)].ToString() != "")
                    {
                        _ActiveDate = DTClient.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(31486)].ToString();
                    }
                }
                if (_ActiveDate == "" && ReadUniqueNo() != "")
                {
                    if (IsIniFileExist() == true)
                    {
                        if (ProjectName.Trim() != "")
                        {
                            Inifile = new LicenseIniFile(IniFilePath);
                            _ActiveDate = Inifile.ReadSetting(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(15894));
                            try
                            {
                                if (_ActiveDate != "" && Conversion.Val(_ActiveDate.Trim()) > 0 && _ActiveDate.Length == 8)
                                {
                                    _ActiveDate = _ActiveDate.Substring(6, 2) + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(19510) + _ActiveDate.Substring(4, 2) + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(19510) + _ActiveDate.Substring(0, 4);
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            catch
            {
                return "";
            }
            return _ActiveDate;
        }
        /// <summary>
        /// Reads the client code from column 8390 of the remote license row. It falls back to
        /// ISUserRegistration when the INI belongs to this machine, and on non-server machines
        /// finally to the local row matched by project and identifier. The result is also stored in
        /// _CP_ClientCode.
        /// </summary>
        public string GetClientCode()
        {
            string ISClientCode = "";
            try
            {
                var CP_Con_GetClientCode = GetCFISI();
                if (CP_Con_GetClientCode.Trim() != "" && _CP_UniqueNo.Trim() != "")
                {
                    var _webProdId = 0d;
                    var DTWebAdmin = getdata(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(680) + ProjectName.Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810)
                    , AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(816)).Trim() + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810), CP_Con_GetClientCode);
                    if (DTWebAdmin.Rows.Count > 0)
                    {
                        _webProdId = Conversion.Val(DTWebAdmin.Rows[0][0].ToString());
                    }
                    var myslqSelScrpt = AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(31528) + _CP_UniqueNo.Trim().Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810)
                    , AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(816)) + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810);

                    if (_webProdId > 0)
                        myslqSelScrpt += AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(31118) + _webProdId + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810);
                    else
                        myslqSelScrpt += AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(31156) + ProjectName.Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810)
                        , AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(816)).Trim() + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810);
                    myslqSelScrpt += AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(2048);
                    DataTable DTClient = getdata(myslqSelScrpt, CP_Con_GetClientCode);
                    if (DTClient.Rows.Count > 0 && DTClient.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(8390)].ToString() != "")
                    {
                        ISClientCode = DTClient.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(8390)].ToString();
                    }
                }
                if (ISClientCode == "" && ReadUniqueNo() != "")
                {
                    ISClientCode = ISUserRegistration();
                }
                // Runs only on non-server machines and only when both earlier sources gave
                // nothing.
                if (ISClientCode.Trim() == "" && _ServerPC == false)
                {
                    try
                    {
                        var DTClient = dbl.ExecuteDataTable(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(22792) + EnCryptDecrypt.CryptorEngine.Encrypt(ProjectName, true).Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810)
                        , AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(816)) + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(31722) + EnCryptDecrypt.CryptorEngine.Encrypt(_CP_UniqueNo, true).Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810)
                        , AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(816)) + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810));
                        if (DTClient.Rows.Count > 0)
                        {
                            if (DTClient.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(22948)].ToString() != "")
                            {
                                ISClientCode = EnCryptDecrypt.CryptorEngine.Decrypt(DTClient.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(22948)].ToString(), true);
                            }
                        }
                    }
                    catch
                    {
                        ISClientCode = "";
                    }
                }
            }
            catch
            {
                return "";
            }

            _CP_ClientCode = ISClientCode;
            return ISClientCode;
        }

        /// <summary>
        /// Builds a one-row table from a single remote query, holding the renew date, the active
        /// date and the client code. It fills each empty column from the same fallbacks that
        /// GetRenewDate, GetActiveDate and GetClientCode use.
        /// </summary>
        public DataTable GetAlertDisplay_ClientDetail()
        {
            DataTable DTAlert = new DataTable();
            DTAlert.Columns.Add(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(30494), typeof(string));
            DTAlert.Columns.Add(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(8366), typeof(string));
            DTAlert.Columns.Add(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(30428), typeof(string));
            // The row is added before any lookup, so callers can read Rows[0] even when everything
            // fails.
            DTAlert.Rows.Add();
            var CP_Con_GetActiveDate = GetCFISI();
            try
            {
                if (CP_Con_GetActiveDate.Trim() != "" && _CP_UniqueNo.Trim() != "")
                {

                    try
                    {
                        var _webProdId = 0d;
                        var DTWebAdmin = getdata(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(680) + ProjectName.Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810)
                        , AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(816)).Trim() + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810), CP_Con_GetActiveDate);
                        if (DTWebAdmin.Rows.Count > 0)
                        {
                            _webProdId = Conversion.Val(DTWebAdmin.Rows[0][0].ToString());
                        }
                        var myslqSelScrpt = AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(31760) + _CP_UniqueNo.Trim().Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810)
                        , AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(816)) + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810);
                        if (_webProdId > 0)
                            myslqSelScrpt += AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(31118) + _webProdId + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810);
                        else
                            myslqSelScrpt += AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(31156) + ProjectName.Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810)
                            , AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(816)).Trim() + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810);

                        myslqSelScrpt += AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(2048);
                        DataTable DTClient = getdata(myslqSelScrpt, CP_Con_GetActiveDate);
                        if (DTClient.Rows.Count > 0)
                        {
                            DTAlert.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(30494)] = DTClient.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(8600)].ToString();
                            DTAlert.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(8366)] = DTClient.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(31486)].ToString();
                            DTAlert.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(30428)] = DTClient.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(8390)].ToString();
                        }
                    }
                    catch
                    {
                    }
                }

                var Chk = "";
                // The fallbacks run only when at least one column is empty, and each one fills
                // only its own empty column.
                if (DTAlert.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(30494)].ToString() == "" || DTAlert.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(8366)].ToString() == "" || DTAlert.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(30428)].ToString().Trim() == "")
                {

                    // Chk is non-empty only when the INI key matches this machine; the INI
                    // fallbacks need it.
                    Chk = ReadUniqueNo();
                    if (DTAlert.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(30494)].ToString() == "" && Chk != "")
                    {
                        var YYMM = ReadAMC();
                        try
                        {
                            if (YYMM != "" && Conversion.Val(YYMM.Trim()) > 0 && YYMM.Length == 8)
                            {
                                DTAlert.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(30494)] = YYMM.Substring(6, 2) + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(19510) + YYMM.Substring(4, 2) + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(19510) + YYMM.Substring(0, 4);
                            }
                        }
                        catch
                        {
                        }
                    }

                    if (DTAlert.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(8366)].ToString() == "" && Chk != "")
                    {
                        if (IsIniFileExist() == true)
                        {
                            if (ProjectName.Trim() != "")
                            {
                                Inifile = new LicenseIniFile(IniFilePath);
                                var _ActiveDate = Inifile.ReadSetting(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(15894));
                                try
                                {
                                    if (_ActiveDate != "" && Conversion.Val(_ActiveDate.Trim()) > 0 && _ActiveDate.Length == 8)
                                    {
                                        DTAlert.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(8366)] = _ActiveDate.Substring(6, 2) + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(19510) + _ActiveDate.Substring(4, 2) + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(19510) + _ActiveDate.Substring(0, 4);
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                    if (DTAlert.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(30428)].ToString() == "" && Chk != "")
                    {
                        DTAlert.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(30428)] = ISUserRegistration();
                    }

                    // The local lookup needs only a non-server machine; it does not depend on Chk.
                    if (DTAlert.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(30428)].ToString() == "" && _ServerPC == false)
                    {
                        try
                        {
                            var DTClient = dbl.ExecuteDataTable(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(22792) + EnCryptDecrypt.CryptorEngine.Encrypt(ProjectName, true).Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810)
                            , AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(816)) + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(31722) + EnCryptDecrypt.CryptorEngine.Encrypt(_CP_UniqueNo, true).Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810)
                            , AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(816)) + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810));
                            if (DTClient.Rows.Count > 0)
                            {
                                if (DTClient.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(22948)].ToString() != "")
                                {
                                    DTAlert.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(30428)] = EnCryptDecrypt.CryptorEngine.Decrypt(DTClient.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(22948)].ToString(), true);
                                }
                            }
                        }
                        catch
                        {
                            DTAlert.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(30428)] = "";
                        }
                    }
                }
            }
            catch
            {

            }

            return DTAlert;
        }

        /// <summary>
        /// Maps the server check onto _ValidateOperation. Result 1 refuses. Result 2 runs the demo
        /// gate, and a failed demo becomes (1, 1), which shows the demo-expired alert. Result 0
        /// becomes -1, the licensed path.
        /// </summary>
        private void _CheckClientAuthentication()
        {
            var _CheckClientValidationResult = 0;
            var _CheckDemoProcessResult = 0;
            int t_i = _CheckClient_StatusDetail_ValidORDemo();
            if (t_i == 1) _CheckClientValidationResult = 1;
            else if (t_i == 2)
            {
                _CheckDemoProcessResult = _DemoProcess();
                if (_CheckDemoProcessResult == 1)
                    _CheckClientValidationResult = 1;
            }
            else if (t_i == 0)
                _CheckClientValidationResult = -1;

            _ValidateOperation(_CheckClientValidationResult, _CheckDemoProcessResult);
        }

        /// <summary>
        /// Client-machine check based on the local row the server wrote for this project. It
        /// decrypts the row's columns, replaces _CP_UniqueNo with the value from column 26686, then
        /// decides by status, by the node-count digits in RowId, or by the demo gate. A decryption
        /// or query error shows a message and skips _ValidateOperation, so the constructor stops
        /// the process.
        /// </summary>
        private void ClientAuthentication()
        {
            string ErrMsg = "";
            try
            {
                var flag = 0;
                var ValidFlag = 0;
                var DTClient = dbl.ExecuteDataTable(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(22792) + EnCryptDecrypt.CryptorEngine.Encrypt(ProjectName, true).Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810)
                , AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(816)) + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810));
                // The default refusal message, shown when a branch sets flag to 1 without a
                // message of its own, such as a missing row or a failed demo.
                ErrMsg = AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(32114);
                if (DTClient.Rows.Count > 0
                    && EnCryptDecrypt.CryptorEngine.Decrypt(DTClient.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(22948)].ToString(), true) != ""
                    && EnCryptDecrypt.CryptorEngine.Decrypt(DTClient.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(32156)].ToString(), true) != ""
                    && EnCryptDecrypt.CryptorEngine.Decrypt(DTClient.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(32174)].ToString(), true) != ""
                )
                {
                    var clientCode = "";
                    var RowId = "";
                    var enTime = "";
                    var Resell_ID = "";
                    var amcPkey = "";
                    var amcStartDate = "";
                    var amcEndDate = "";
                    var amcTodayDate = "";
                    var amcYYMM = "";
                    clientCode = EnCryptDecrypt.CryptorEngine.Decrypt(DTClient.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(22948)].ToString(), true);
                    RowId = EnCryptDecrypt.CryptorEngine.Decrypt(DTClient.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(32156)].ToString(), true);
                    enTime = EnCryptDecrypt.CryptorEngine.Decrypt(DTClient.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(32174)].ToString(), true);
                    Resell_ID = EnCryptDecrypt.CryptorEngine.Decrypt(DTClient.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26686)].ToString(), true);
                    amcPkey = EnCryptDecrypt.CryptorEngine.Decrypt(DTClient.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(32192)].ToString(), true);
                    amcStartDate = EnCryptDecrypt.CryptorEngine.Decrypt(DTClient.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(32214)].ToString(), true);
                    amcEndDate = EnCryptDecrypt.CryptorEngine.Decrypt(DTClient.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(32232)].ToString(), true);
                    amcTodayDate = EnCryptDecrypt.CryptorEngine.Decrypt(DTClient.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(32252)].ToString(), true);
                    amcYYMM = EnCryptDecrypt.CryptorEngine.Decrypt(DTClient.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(32272)].ToString(), true);
                    _CP_UniqueNo = Resell_ID;
                    // This reads as "InActive" OR (RowId non-empty AND (shorter than six
                    // characters OR characters 4 and 5 equal 0)). For example, RowId "ABCD00XY" is
                    // refused, while "ABCD02XY" goes on.
                    if (amcStartDate.Trim().ToLower() == System.Enum.GetName(typeof(WStatus), WStatus.InActive).ToString().ToLower() || (RowId.Trim() != "") && (RowId.Length < 6 || (RowId.Length >= 6 && Conversion.Val(RowId.Substring(4, 2)) == 0)))
                    {
                        flag = 1;
                        ErrMsg = AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(32288);
                    }
                    else if (amcStartDate.Trim().ToLower() == System.Enum.GetName(typeof(WStatus), WStatus.Active).ToString().ToLower() && (clientCode.Trim() != "") && (RowId.Trim() != "") && (enTime.Trim() != "")
                        && (Resell_ID.Trim() != "") && (amcPkey.Trim() != ""))
                    {
                        // Substring(4, 2) is safe here because the first branch already caught any
                        // non-empty RowId shorter than six characters.
                        if (Conversion.Val(RowId.Substring(4, 2)) == 1)
                        {
                            flag = 1;
                            ErrMsg = AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(32326);
                        }
                        else if (Conversion.Val(RowId.Substring(4, 2)) > 1)
                        {
                            var oldResell_ID = 0d;
                            var appendID = 0d;
                            // Digits 2, 3 and 4 allow 5, 10 and 15 nodes; any other value above 1
                            // leaves appendID at 0.
                            if (Conversion.Val(RowId.Substring(4, 2)) == 2) appendID = 5;
                            else if (Conversion.Val(RowId.Substring(4, 2)) == 3) appendID = 10;
                            else if (Conversion.Val(RowId.Substring(4, 2)) == 4) appendID = 15;
                            oldResell_ID = Conversion.Val(dbl.ExecuteDataTable(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(32386)).Rows[0][0].ToString());
                            // Looks for this machine's row in the node list by machine name.
                            var dtClntlen = dbl.ExecuteDataTable(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(32530) + System.Environment.MachineName.ToString() + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810));
                            // For example, with digits 03 the limit is 10. A machine already
                            // listed is always allowed, while a new machine is refused once the
                            // node count reaches 10.
                            if (oldResell_ID >= appendID && dtClntlen.Rows.Count == 0)
                            {
                                flag = 1;
                                ErrMsg = AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(32644) + appendID.ToString() + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(32670);
                            }
                            else
                            {
                                if ((oldResell_ID >= appendID && dtClntlen.Rows.Count > 0) || oldResell_ID < appendID || Conversion.Val(RowId.Substring(4, 2)) == 5)
                                {
                                    // New machines get a node row, and listed machines have their
                                    // last-seen value refreshed, both with the local date from
                                    // _GetClientCuRDate_103.
                                    var BPHistory = new RepTempTradingPnlBSTreeProperty();
                                    if (dtClntlen.Rows.Count == 0)
                                    {
                                        BPHistory.BS_mname = System.Environment.MachineName.ToString();
                                        BPHistory.BS_llt = _GetClientCuRDate_103();
                                        dbl.Insert(BPHistory, BPHistory.Table_name);
                                    }
                                    else
                                    {
                                        BPHistory.RowID = Conversion.Val(dtClntlen.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(2562)].ToString());
                                        BPHistory.BS_llt = _GetClientCuRDate_103();
                                        dbl.Update(BPHistory, BPHistory.Table_name);
                                    }
                                    // -1 sends _ValidateOperation to the licensed path.
                                    flag = -1;
                                }
                            }
                        }
                    }
                    else if (amcYYMM.ToLower() == AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(32698))
                    {
                        // In this branch ValidFlag stays 0, so a failed demo exits through the
                        // plain refusal path rather than the demo-expired alert.
                        if (_DemoProcess() == 1)
                            flag = 1;
                    }
                }
                else if (DTClient.Rows.Count > 0
                    && DTClient.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(22948)].ToString() == ""
                    && DTClient.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(32156)].ToString() == ""
                    )
                {
                    // Used when the row exists but its code and RowId columns are empty before
                    // decryption.
                    ValidFlag = _DemoProcess();
                    if (ValidFlag == 1)
                        flag = 1;
                }
                else
                {
                    flag = 1;
                }

                // The message is shown before _ValidateOperation, which exits the process for flag
                // 1.
                if (flag == 1)
                {
                    _Messagebox(ErrMsg);
                }

                _ValidateOperation(flag, ValidFlag);

            }
            catch (Exception ex)
            {
                _Messagebox(ErrMsg + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(26920) + ex.ToString());
            }


        }

        /// <summary>
        /// Returns the local node list on the server, or an empty table elsewhere and on failure.
        /// </summary>
        public DataTable _GetClientNodeList()
        {
            DataTable DTClntLen = new DataTable();
            try
            {
                if (_ServerPC == true)
                    DTClntLen = dbl.ExecuteDataTable(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(32708));
            }
            catch
            {
            }
            return DTClntLen;
        }
        /// <summary>
        /// Reads the node limit from characters 4 and 5 of INI key 15822, falling back to column
        /// 32156 of a local row. Digits 2, 3, 4 and 5 give 5, 10, 15 and 16; for example, "ABCD03"
        /// gives 10. Anything else, or a failure, gives 0.
        /// </summary>
        public double MaxClientNode()
        {
            double MaxNode = 0;
            string _Uniqueno = "";
            try
            {
                // Created before the existence check; the read itself is guarded.
                LicenseIniFile nodeIni = new LicenseIniFile(IniFilePath);
                if (IsIniFileExist() == true)
                {
                    if (ProjectName.Trim() != "")
                    {
                        _Uniqueno = nodeIni.ReadSetting(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(15822));
                    }
                }
                if (_Uniqueno.Trim() == "")
                {
                    var DTClient1 = dbl.ExecuteDataTable(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(32976) + EnCryptDecrypt.CryptorEngine.Encrypt(ProjectName, true).Replace(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810)
                    , AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(816)) + AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(810));
                    if (DTClient1.Rows.Count > 0 && EnCryptDecrypt.CryptorEngine.Decrypt(DTClient1.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(32156)].ToString(), true) != "")
                        _Uniqueno = EnCryptDecrypt.CryptorEngine.Decrypt(DTClient1.Rows[0][AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(32156)].ToString(), true);
                }


                if (_Uniqueno.Length >= 6 && Conversion.Val(_Uniqueno.Substring(4, 2)) > 0)
                {
                    if (Conversion.Val(_Uniqueno.Substring(4, 2)) == 2) MaxNode = 5;
                    else if (Conversion.Val(_Uniqueno.Substring(4, 2)) == 3) MaxNode = 10;
                    else if (Conversion.Val(_Uniqueno.Substring(4, 2)) == 4) MaxNode = 15;
                    else if (Conversion.Val(_Uniqueno.Substring(4, 2)) == 5) MaxNode = 16;
                }
            }
            catch
            {
            }
            return MaxNode;
        }

        public void _Msg_Accessdenied()
        {
            _Messagebox(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(33110));
        }
        /// <summary>
        /// Shows the fixed message and then ends the process with exit code 0, so no code after a
        /// call to this method runs.
        /// </summary>
        public void StopEXE_InvalidClose()
        {
            _Messagebox(AEiEvviVeKWXxFjhFX.BH82ZlEPyWeoMyIQUR.HpFn3mIP77(22478));
            Environment.Exit(0);
        }

        /// <summary>
        /// Member names are written as text, through Enum.GetName, into the INI and the database,
        /// and compared case-insensitively. Renaming a member would change the stored values and
        /// stop existing data from matching.
        /// </summary>
        public enum WStatus : int
        {
            Active,
            InActive,
            Yes,
            No
        }
    }
}
