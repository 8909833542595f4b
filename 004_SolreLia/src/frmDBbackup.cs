/*
 * Uploads a database backup file to an FTP folder belonging to the customer and records each
 * upload in CloudDBFileUploadMaster. The form also lists earlier uploads and lets the user delete
 * or download them. Static PR_ fields set before the form loads control the run. On load,
 * LoadFunction resolves the customer ID from a client code, reads subscription and FTP details
 * through SetCloudDetail, which sets IsClientRegForMintSync and IsExpired, and fills the grid. In
 * Auto mode it then runs CloudProcess and ends the process on success. When space runs short, the
 * oldest uploads are deleted first; each deletion is archived to CloudDBFileUploadMaster_Deleted
 * before its row is removed and the used size is recomputed.
 */
using System;
using System.Data;
using EPDP.APPCLASS;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Principal;
using System.Collections.Generic;
using System.Net;
using Microsoft.VisualBasic;
using SolreLia.Properties;
using System.ComponentModel;
using System.Diagnostics;
using Ionic.Zip;

namespace SolreLia
{
	/// <summary>
	/// Handlers and the download worker share per-run state through instance fields: _CustomerID,
	/// IsExpired, IsClientRegForMintSync, DtFtp and _FilePath. Only the PR_ statics come from
	/// outside.
	/// </summary>
	public class frmDBbackup : Form
	{
		/// <summary>
		/// Product name. It picks the ini section for the client code and prefixes the title label.
		/// With " Cloud" appended, it is the Subscription_Name that SetCloudDetail matches. Load
		/// stops when it is blank.
		/// </summary>
		public static string PR_PName;

		public static string PR_ClientDBCon;

		/// <summary>
		/// When "Yes" in any case, CloudProcess zips the .mdf, .ldf and .bak files of the weekday
		/// folder. Otherwise it expects an existing zip at a fixed path.
		/// </summary>
		public static string PR_IsMDF;

		/// <summary>
		/// Folder under the drive root that holds the per-weekday backup folders in both modes of
		/// CloudProcess.
		/// </summary>
		public static string PR_AppDBName;

		public static string PR_AppLocation;

		/// <summary>
		/// When null or blank, the client code is read from Clientdetail.ini instead.
		/// </summary>
		public static string PR_ClientCode;

		/// <summary>
		/// "Auto" in any case makes load show the form, run the upload straight away, exit on
		/// success, and show auto-closing message boxes.
		/// </summary>
		public static string PR_Mode;

		/// <summary>
		/// Only "Yes" in any case lets the load and upload steps proceed; see IsServerPC.
		/// </summary>
		public static string PR_IsServerPC;

		/// <summary>
		/// When non-empty, it is put in front of every uploaded file name, followed by "_".
		/// </summary>
		public static string PR_MobileappDBdisplayname;
		private Button btnbackup;

		private Label lblMsg;

		private Label lblEndDate;

		private DataGridView dgv_CloudDBFileUploadMaster;

		private Label Label4;

		private Label lblUsedSize;

		private ProgressBar progressBar1;

		private Panel panelMain;

		private Panel panelGrid;

		private Panel panelHeader;

		private Label label1;

		private Label lblPerc;

		private Label lblavailableSize;

		private Label lblTotalSize;

		private Label label3;

		private Label label2;

		private Label label8;

		private Label label7;

		private Label label6;

		private Label label5;

		private CheckBox chkClose;

		private Label lblClientCode;

		private Label label9;

		private Label lblStatusMsg;

		private Label lblStatusCaption;

		private Panel panel5;

		private Label lblProjectName;

		private Panel panel6;

		private Panel panel2;

		private Panel panel3;

		private Panel panel4;

		private Panel pnlDownloadfile;

		private ProgressBar progressBarDownload;

		private Panel pnlRC1;

		private Panel pnlRC4;

		private Panel pnlRC2;

		private Panel pnlRC3;

		private BackgroundWorker backgroundWorkerDownloadfile;

		private Label labelDownloaded;

		private Panel panel1;

		private Label lblDownloadPercentage;

		private Button button1;

		private Label label10;

		private Label lblDownloadSpeed;

		private DataGridViewTextBoxColumn txtGRowID;

		private DataGridViewTextBoxColumn txtGFileName;

		private DataGridViewTextBoxColumn txtGFileSize;

		private DataGridViewTextBoxColumn txtGFilePath;

		private DataGridViewTextBoxColumn txtGUploadDateTime;

		private DataGridViewButtonColumn txtGDeletebtn;

		private DataGridViewButtonColumn txtGDownloadbtn;

		/// <summary>
		/// Database helper. SetOnlineConnectionStr fills DataAccess._ConStr, which the upload and
		/// grid click check is non-blank before querying.
		/// </summary>
		private DataAccess Objda = new DataAccess();

		private string _ClientCode = "";

		/// <summary>
		/// CustomerMaster rowid for the client code. A value of 0 means unresolved, and every
		/// database or FTP action checks for a value above 0 first.
		/// </summary>
		private double _CustomerID = 0.0;

		/// <summary>
		/// Startup folder. It is used for the ini path and, in MDF mode, turned into a folder name
		/// with '\' replaced by '_' and ':' removed.
		/// </summary>
		private string DIRPAth = Application.StartupPath;

		/// <summary>
		/// Set true only when SetCloudDetail finds an active "&lt;PR_PName&gt; Cloud" subscription.
		/// Nothing here resets it. It gates grid loading and the auto-mode message boxes.
		/// </summary>
		private bool IsClientRegForMintSync = false;

		private bool IsExpired = false;

		private Stopwatch sw = new Stopwatch();

		/// <summary>
		/// Holds the one-row file and FTP join from the last grid click. The background worker
		/// reads it and then sets it to null.
		/// </summary>
		private System.Data.DataTable DtFtp = new System.Data.DataTable();

		private string _FilePath = "";
		/// <summary>
		/// The ToString values are compared without case against database columns and PR_ strings
		/// ("Yes", "Auto"). They are also stored as delete remarks ("Manual", "Auto").
		/// </summary>
		public enum WStatus
		{
			Active,
			InActive,
			Yes,
			No,
			Single,
			Multiple,
			Auto,
			Manual
		}

		private IContainer components = null;
		public frmDBbackup()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Labels are reset before any work. Any exception is shown in full in lblMsg. On a client
		/// PC, IsServerPC has already written the refusal message.
		/// </summary>
		private void frmDBbackup_Load(object sender, EventArgs e)
		{
			if (IsServerPC())
			{
				try
				{
					lblMsg.Text = "";
					lblStatusMsg.Text = "";
					lblTotalSize.Text = "0 MB";
					lblavailableSize.Text = "0 MB";
					lblUsedSize.Text = "0 MB";
					progressBar1.Minimum = 0;
					progressBar1.Visible = false;
					// Needs a non-blank product name and a working internet check; otherwise the
					// form stays showing zero sizes.
					if (PR_PName.Trim() != "" && CheckInternetConnection())
					{
						// Puts the product name before the designer text of the label.
						lblProjectName.Text = PR_PName + " " + lblProjectName.Text;
						LoadFunction();
					}
				}
				catch (Exception ex)
				{
					progressBar1.Visible = false;
					lblMsg.Text = ex.ToString();
				}
			}
		}

		private void LoadFunction()
		{
			lblStatusMsg.Text = "Client Validating...";
			ShowAutoCloseMessageBox_ForAutoMode(lblStatusMsg.Text);
			Objda.SetOnlineConnectionStr();
			SetCloudDetail();
			if (IsClientRegForMintSync)
			{
				if (ISAutoMode())
				{
					BringToFront();
					Show();
				}
				FilldataGridView_CloudDBFileUploadMaster();
				// Ends the process only when the upload reports success. On failure the form stays
				// visible with its message.
				if (ISAutoMode() && CloudProcess())
				{
					Exit();
				}
			}
		}

		private void btnbackup_Click(object sender, EventArgs e)
		{
			try
			{
				if (!IsSubScriptionExpired())
				{
					bool uploaded = CloudProcess();
					// chkClose starts checked, so a successful manual upload ends the process unless
					// the user clears it. After a failure the window stays open with its message.
					if (uploaded && chkClose.Checked)
					{
						Exit();
					}
				}
			}
			catch (Exception ex)
			{
				progressBar1.Visible = false;
				lblMsg.Text = ex.ToString();
			}
		}

		/// <summary>
		/// Draws a 1-based row number into the row header, 10 px right of and 4 px below the row's
		/// top-left corner; row index 0 shows "1".
		/// </summary>
		private void dgv_CloudDBFileUploadMaster_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			e.Graphics.DrawString((e.RowIndex + 1).ToString(), Font, (Brush)SystemBrushes.ControlText, (float)(e.RowBounds.Location.X + 10), (float)(e.RowBounds.Location.Y + 4));
		}

		private void dgv_CloudDBFileUploadMaster_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				lblStatusMsg.Text = "";
				lblDownloadPercentage.Text = "0%";
				lblDownloadSpeed.Text = "";
				// Acts only on the delete or download button columns of a real row. It also needs
				// an unexpired subscription, a resolved customer, a positive hidden RowID and a
				// connection string. The delete column name is matched exactly, the download
				// column name without case.
				if (!(e.ColumnIndex <= -1 || e.RowIndex <= -1 || (!(dgv_CloudDBFileUploadMaster.Columns[e.ColumnIndex].Name == "txtGDeletebtn") && !(dgv_CloudDBFileUploadMaster.Columns[e.ColumnIndex].Name.ToLower() == "txtgdownloadbtn"))) && !IsSubScriptionExpired() && _CustomerID > 0.0 && dgv_CloudDBFileUploadMaster.Rows[e.RowIndex].Cells["txtGRowID"].Value != null && Conversion.Val(dgv_CloudDBFileUploadMaster.Rows[e.RowIndex].Cells["txtGRowID"].Value.ToString()) > 0.0 && DataAccess._ConStr.Trim() != "")
				{
					lblMsg.Text = "";
					double intCloudDBFileUploadMasterRowid = Conversion.Val(dgv_CloudDBFileUploadMaster.Rows[e.RowIndex].Cells["txtGRowID"].Value.ToString());
					// The filter on both rowid and CustomerID means a rowid belonging to another
					// customer returns no rows, so nothing happens. The view supplies the cloud
					// FTP host and login.
					System.Data.DataTable dtFile = Objda.getdata("select  FUM.rowid,FUM.[FileName] , \n     FTP.rowid AS FTPID,  \n     FTP.FTPFolderName, \n     Cftp.*  \n from ViewCloudBackupFTPDetail Cftp, CloudDBFileUploadMaster AS FUM \n INNER JOIN FTPDetailMaster FTP on FTP.Customerid=FUM.Customerid \n where FUM.CustomerID=" + _CustomerID + "\n AND FUM.rowid=" + intCloudDBFileUploadMasterRowid);
					// A copy is kept because the background worker reads it after this handler has
					// returned.
					DtFtp = dtFile.Copy();
					if (dtFile.Rows.Count > 0)
					{
						if (dgv_CloudDBFileUploadMaster.Columns[e.ColumnIndex].Name == "txtGDeletebtn")
						{
							DialogResult dr = MessageBox.Show("Are you sure want to Delete ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
							if (dr == DialogResult.Yes)
							{
								// The remote folder is host + "/" + folder name. "Manual" becomes
								// the remark stored in the deleted-file archive.
								DeleteFile(dtFile.Rows[0]["CloudBackupFTPUserName"].ToString(), dtFile.Rows[0]["CloudBackupFTPPwd"].ToString(), dtFile.Rows[0]["CloudBackupFTPHost"].ToString() + "/" + dtFile.Rows[0]["FTPFolderName"].ToString(), dtFile.Rows[0]["FileName"].ToString(), intCloudDBFileUploadMasterRowid, (WStatus.Manual).ToString());
								FilldataGridView_CloudDBFileUploadMaster();
								// Refreshes the grid and the size labels, because DeleteFile has
								// changed the rows and SizeUsedInMB.
								updateCurrent_SIZEValue();
							}
						}
						else if (dgv_CloudDBFileUploadMaster.Columns[e.ColumnIndex].Name.ToLower() == "txtgdownloadbtn")
						{
							DialogResult dr = MessageBox.Show("Are you sure want to Download " + dtFile.Rows[0]["FileName"].ToString() + "?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
							if (dr == DialogResult.Yes)
							{
								FolderBrowserDialog fbd = new FolderBrowserDialog();
								if (fbd.ShowDialog() == DialogResult.OK)
								{
									_FilePath = fbd.SelectedPath.ToString();
									progressBar1.Maximum = 100;
									progressBar1.Value = 0;
									progressBar1.Step = 3;
									progressBar1.Minimum = 0;
									backgroundWorkerDownloadfile.WorkerReportsProgress = true;
									// The download runs on the worker thread and this handler
									// returns at once. Progress arrives through ProgressChanged.
									backgroundWorkerDownloadfile.RunWorkerAsync();
								}
							}
						}
					}
				}
			}
			catch (Exception ex2)
			{
				lblMsg.Text = ex2.ToString();
				MessageBox.Show(ex2.Message);
			}
		}

		/// <summary>
		/// For the two button columns it paints the normal cell first, then draws an icon centred
		/// in it. Setting Handled stops the default button text from being drawn over it. Example:
		/// a 50-px-wide cell and a 20-px icon give a left offset of (50-20)/2 = 15.
		/// </summary>
		private void dgv_CloudDBFileUploadMaster_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			System.Drawing.Rectangle imagerecta;
			try
			{
				if (e.RowIndex < 0 || e.ColumnIndex < 0 || dgv_CloudDBFileUploadMaster.Columns[e.ColumnIndex].Name == null)
				{
					return;
				}
				if (dgv_CloudDBFileUploadMaster.Columns[e.ColumnIndex].Name.ToLower() == "txtgdownloadbtn")
				{
					e.Paint(e.CellBounds, DataGridViewPaintParts.All);
					int imageWidth = Resources.downloadicon20.Width;
					int imageHeight = Resources.downloadicon20.Height;
					int imageX = e.CellBounds.Left + (e.CellBounds.Width - imageWidth) / 2;
					int imageY = e.CellBounds.Top + (e.CellBounds.Height - imageHeight) / 2;
					imagerecta = new System.Drawing.Rectangle(imageX, imageY, imageWidth, imageHeight);
					e.Graphics.DrawImage(Resources.downloadicon20, imagerecta);
					e.Handled = true;
				}
				else if (dgv_CloudDBFileUploadMaster.Columns[e.ColumnIndex].Name.ToLower() == "txtgdeletebtn")
				{
					e.Paint(e.CellBounds, DataGridViewPaintParts.All);
					int imageWidth = Resources.downloadicon20.Width;
					int imageHeight = Resources.downloadicon20.Height;
					int imageX = e.CellBounds.Left + (e.CellBounds.Width - imageWidth) / 2;
					int imageY = e.CellBounds.Top + (e.CellBounds.Height - imageHeight) / 2;
					imagerecta = new System.Drawing.Rectangle(imageX, imageY, imageWidth, imageHeight);
					e.Graphics.DrawImage(Resources.deleteicon20, imagerecta);
					e.Handled = true;
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Returns the subscription and FTP row, or an empty table when nothing matches. The query
		/// cross-joins two views filtered on subscription name, active status and customer. A
		/// blocked subscription ends the process; an expired one sets IsExpired; no match shows
		/// "Demo".
		/// </summary>
		public System.Data.DataTable SetCloudDetail()
		{
			System.Data.DataTable dataTable = new System.Data.DataTable();
			GetSet_ClientCode();
			if (_CustomerID > 0.0 && PR_PName.Trim() != "")
			{
				// The subscription name is PR_PName plus " Cloud", with single quotes doubled for
				// the SQL literal.
				dataTable = Objda.getdata("SELECT SubStatus,SubscriptionExpired,End_Date103,IsBlockSUB,AllocatedSize,AvailableSize,SizeUsedInMB,FTPRowID,FTPUserName,FTPPwd,FTPHost,FTPFolderName  \n ,CloudBackupFTPHost,CloudBackupFTPUserName,CloudBackupFTPPwd,CloudBackupFTPPort \n FROM  ViewCustomerSubscriptionDetail, ViewCloudBackupFTPDetail  \n WHERE  Subscription_Name='" + PR_PName.Replace("'", "''") + " Cloud' \n AND SubStatus='Active'\n AND CustomerID=" + _CustomerID);
				if (dataTable != null && dataTable.Rows.Count > 0)
				{
					if (dataTable.Rows[0]["IsBlockSUB"].ToString().ToLower().Trim() == WStatus.Yes.ToString().ToLower())
					{
						if (!ISAutoMode())
						{
							MessageBox.Show("Access is Denied.", "Cloud", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
						// Exit ends the process, so nothing after this line runs for a blocked
						// subscription.
						Exit();
					}
					IsClientRegForMintSync = true;
					if (dataTable.Rows[0]["SubscriptionExpired"].ToString().ToLower().Trim() == WStatus.Yes.ToString().ToLower())
					{
						IsExpired = true;
						// Called only to write the "SubScription Ends." message into both labels.
						IsSubScriptionExpired();
					}
					else
					{
						IsExpired = false;
					}
					lblEndDate.Text = dataTable.Rows[0]["End_Date103"].ToString();
					lblTotalSize.Text = dataTable.Rows[0]["AllocatedSize"].ToString() + " MB";
					lblavailableSize.Text = dataTable.Rows[0]["AvailableSize"].ToString() + " MB";
					lblUsedSize.Text = dataTable.Rows[0]["SizeUsedInMB"].ToString() + " MB";
				}
			}
			if (!IsClientRegForMintSync)
			{
				lblMsg.Text = (lblStatusMsg.Text = "User is not Registered.");
				lblEndDate.Text = "Demo";
			}
			return dataTable;
		}

		/// <summary>
		/// Re-reads the size figures from ViewCustomerFTPWithSize after an upload or delete has
		/// changed them.
		/// </summary>
		private void updateCurrent_SIZEValue()
		{
			if (_CustomerID > 0.0)
			{
				System.Data.DataTable dataTable = Objda.getdata("select AllocatedSize,AvailableSize,SizeUsedInMB from ViewCustomerFTPWithSize where CustomerID=" + _CustomerID);
				if (dataTable.Rows.Count > 0)
				{
					lblTotalSize.Text = dataTable.Rows[0]["AllocatedSize"].ToString() + " MB";
					lblavailableSize.Text = dataTable.Rows[0]["AvailableSize"].ToString() + " MB";
					lblUsedSize.Text = dataTable.Rows[0]["SizeUsedInMB"].ToString() + " MB";
				}
			}
		}

		/// <summary>
		/// PR_ClientCode wins when set. Otherwise the ini section PR_PName, key Clientcode, is read
		/// (up to 200 characters, default ""). If the ini file is missing, _CustomerID is left as
		/// it was.
		/// </summary>
		public void GetSet_ClientCode()
		{
			if (PR_ClientCode == null || PR_ClientCode.Trim() == "")
			{
				if (System.IO.File.Exists(DIRPAth + "\\\\Clientdetail.ini"))
				{
					IniFile myini = new IniFile(DIRPAth + "\\\\Clientdetail.ini");
					_ClientCode = myini.ReadSetting(PR_PName, "Clientcode", 200u, "");
					lblClientCode.Text = _ClientCode;
					GetSet_CustomerID(_ClientCode);
				}
			}
			else
			{
				GetSet_CustomerID(PR_ClientCode);
			}
		}

		/// <summary>
		/// Returns true only when the file was uploaded. It builds the local file path for today's
		/// weekday, makes room by deleting the oldest uploads if needed, uploads the file, then
		/// inserts or updates its row and recomputes the used size.
		/// </summary>
		public bool CloudProcess()
		{
			bool ProcessSuccessfull = false;
			btnbackup.Enabled = false;
			progressBar1.Visible = true;
			if (IsServerPC() && !IsSubScriptionExpired())
			{
				Objda.SetOnlineConnectionStr();
				if (DataAccess._ConStr.Trim() != "")
				{
					if (_CustomerID == 0.0)
					{
						GetSet_ClientCode();
					}
					if (_CustomerID > 0.0)
					{
						string crDIRPAth = Directory.GetCurrentDirectory();
						// Element 0 is the drive of the current directory, e.g. "C:" for
						// "C:\App\Bin".
						string[] crDIRPAthAarray = crDIRPAth.Split('\\');
						// SQL Server's weekday name, e.g. "Monday", picks which rotating weekday
						// folder is backed up.
						System.Data.DataTable dtCurrentWkDay = Objda.getdata("select DATENAME(DW,GETDATE())");
						string _File_FromPath = "";
						if (PR_IsMDF.Trim().ToLower() == WStatus.Yes.ToString().ToLower())
						{
							// Example: startup "C:\App\Bin", PR_AppDBName "DBBak", weekday
							// "Monday" gives "C:\DBBak\C_App_Bin\Monday".
							string _File_AppDIRPath = Application.StartupPath.Substring(0, 2) + "\\" + PR_AppDBName + "\\" + DIRPAth.Replace("\\", "_").Replace(":", "") + "\\" + dtCurrentWkDay.Rows[0][0];
							// For "C:\App\Bin" this gives ["C","App","Bin"], so element 0 plus ":"
							// is "C:" for the drive comparison below.
							string[] _CDrive_AppDIRPath = Application.StartupPath.Replace("\\", "_").Replace(":", "").Split('_');
							if (Directory.Exists(_File_AppDIRPath))
							{
								// Zips only when the current directory is on the startup drive.
								// Otherwise _File_FromPath stays "" and the "not exists" message
								// below is shown.
								if (crDIRPAthAarray[0] == _CDrive_AppDIRPath[0] + ":")
								{
									// The zip takes the folder's own name and sits inside it, e.g.
									// "...\Monday\Monday.zip". The extension filter keeps it out
									// of later archives.
									_File_FromPath = Path.Combine(_File_AppDIRPath, Path.GetFileName(_File_AppDIRPath) + ".zip");
									using (ZipFile zipfile = new ZipFile())
									{
										string[] files = Directory.GetFiles(_File_AppDIRPath);
										foreach (string TRS_File in files)
										{
											if (TRS_File.ToLower().EndsWith(".mdf") || TRS_File.ToLower().EndsWith(".ldf") || TRS_File.ToLower().EndsWith(".bak"))
											{
												// A threshold of -1 turns off DotNetZip's parallel
												// deflate.
												zipfile.ParallelDeflateThreshold = -1L;
												// An empty directory name puts each file at the root
												// of the archive.
												zipfile.AddItem(TRS_File, "");
											}
											zipfile.Save(_File_FromPath);
										}
									}
								}
							}
							else
							{
								lblMsg.Text = "File not found.\n" + _File_AppDIRPath;
							}
						}
						else
						{
							// Non-MDF mode expects
							// "<drive>\<PR_AppDBName>\<weekday>\<weekday>.zip" to exist already,
							// e.g. "C:\DBBak\Monday\Monday.zip".
							_File_FromPath = crDIRPAthAarray[0] + "\\" + PR_AppDBName + "\\" + dtCurrentWkDay.Rows[0][0] + "\\" + dtCurrentWkDay.Rows[0][0] + ".zip";
						}
						if (_File_FromPath.Trim() != "" && System.IO.File.Exists(_File_FromPath))
						{
							lblStatusMsg.Text = "BackUp Credential checking...";
							// Re-reads the subscription right before uploading, so blocking,
							// expiry and FTP details are current.
							System.Data.DataTable dt = SetCloudDetail();
							if (!IsSubScriptionExpired() && dt.Rows.Count > 0)
							{
								if (Conversion.Val(dt.Rows[0]["FTPRowID"].ToString()) > 0.0)
								{
									string FTPUserName = dt.Rows[0]["CloudBackupFTPUserName"].ToString();
									string FTPPwd = dt.Rows[0]["CloudBackupFTPPwd"].ToString();
									string FTPHost = dt.Rows[0]["CloudBackupFTPHost"].ToString();
									string FTPFolderName = dt.Rows[0]["FTPFolderName"].ToString();
									if (FTPFolderName.Trim() != "")
									{
										// Checked first because old files are only deleted from an
										// existing folder; a missing folder is created just before
										// the upload.
										bool FTPDIRExists = FtpDirectoryExists(FTPHost + "/" + FTPFolderName, FTPUserName, FTPPwd);
										double DBFileSize = 0.0;
										double availablesize = Conversion.Val(dt.Rows[0]["AvailableSize"].ToString());
										DBFileSize = new FileInfo(_File_FromPath).Length;
										double FileSizeInMb = 0.0;
										if (DBFileSize != 0.0)
										{
											FileSizeInMb = ConvertSize_ByteToMb(DBFileSize);
										}
										// The remote name adds the server date as yyyymmdd, e.g.
										// "Monday.zip" becomes "Monday_<yyyymmdd>.zip".
										string filenamewithnewdate = Get_UploadFileNewName(_File_FromPath);
										// A file larger than the whole allocation is refused
										// before any deletion, so old backups are never removed
										// for a file that could not fit anyway. A full space
										// (nothing available) still goes on to free room.
										if (availablesize >= 0.0 && FileSizeInMb != 0.0 && FileSizeInMb <= Conversion.Val(dt.Rows[0]["AllocatedSize"].ToString()))
										{
											// A file with the same name uploaded earlier today
											// will be replaced, so its size is credited back.
											// Example: available 10 MB plus existing 30 MB gives
											// 40 MB.
											System.Data.DataTable dtupdated = Objda.getdata("Select RowID,FileName,isnull(FileSizeInMB,0) AS FileSizeInMB from CloudDBFileUploadMaster where FileName='" + filenamewithnewdate.Replace("'", "''") + "' and customerid=" + _CustomerID);
											if (dtupdated.Rows.Count > 0)
											{
												availablesize += Conversion.Val(dtupdated.Rows[0]["FileSizeInMB"].ToString());
											}
											// Example: a 45 MB file with 40 MB available needs 5
											// MB freed. A 40 MB file with 40 MB available gives 0
											// below, so nothing is deleted.
											if (FTPDIRExists && availablesize >= 0.0 && FileSizeInMb >= availablesize)
											{
												try
												{
													double FileSizeByManage = Conversion.Val((FileSizeInMb - availablesize).ToString("f2"));
													if (FileSizeByManage > 0.0)
													{
														// Deletes the oldest uploads until their recorded
														// sizes add up to at least FileSizeByManage.
														double iCounter = DeleteFile_Manage(FTPUserName, FTPPwd, FTPHost + "/" + FTPFolderName, FileSizeByManage, filenamewithnewdate);
														if (iCounter > 0.0)
														{
															System.Data.DataTable dt2 = Objda.getdata("SELECT * FROM ViewCustomerFTPWithSize WHERE CustomerID=" + _CustomerID);
															// The available size is taken again from the
															// database after deletions, and the same-name credit
															// is added back.
															availablesize = Conversion.Val(dt2.Rows[0]["AvailableSize"].ToString());
															if (dtupdated.Rows.Count > 0)
															{
																availablesize += Conversion.Val(dtupdated.Rows[0]["FileSizeInMB"].ToString());
															}
														}
													}
												}
												catch (Exception exx)
												{
													lblMsg.Text = exx.ToString();
												}
											}
											// Needs strictly positive space and a file no larger
											// than it. With 40 MB available, a 40 MB file passes.
											if (availablesize > 0.0 && ConvertSize_ByteToMb(DBFileSize) <= availablesize)
											{
												lblStatusMsg.Text = "File Uploading Started....";
												try
												{
													if (!FTPDIRExists)
													{
														FtpCreateDirectory(FTPHost + "/" + FTPFolderName, FTPUserName, FTPPwd);
													}
													// UploadFTPFile derives the same dated name, so the
													// FTP file and the database row match.
													ProcessSuccessfull = UploadFTPFile(FTPUserName, FTPPwd, FTPHost + "/" + FTPFolderName, _File_FromPath);
													if (ProcessSuccessfull)
													{
														lblMsg.Text = "File Uploaded Successfully.";
														lblStatusMsg.Text = "File Uploading Finished....";
														int CloudDBFileUploadMasterinsertcounter = 0;
														// A row for the same name and customer is updated;
														// otherwise a new row is inserted.
														System.Data.DataTable dtfile = Objda.getdata("select RowID,FileName from CloudDBFileUploadMaster where FileName='" + filenamewithnewdate.Replace("'", "''") + "' and CustomerID=" + _CustomerID);
														if (dtfile.Rows.Count > 0)
														{
															Objda.insert_update_delete_RtnInt("Update CloudDBFileUploadMaster set FileSizeInMB=" + Conversion.Val(ConvertSize_ByteToMb(DBFileSize)) + ",UploadDateTime=getdate(),MachineName='" + Environment.MachineName.ToString().Replace("'", "''") + "',FilePath='" + _File_FromPath.ToString().Replace("'", "''") + "',CustomerID=" + _CustomerID + ",FTPID=" + dt.Rows[0]["FTPRowID"].ToString() + ",UserName='',Remark='',UpdateTime=getdate(),UpdateComputerName='" + WindowsIdentity.GetCurrent().Name.Replace("'", "''") + "' where RowID=" + dtfile.Rows[0]["RowID"].ToString());
														}
														else
														{
															CloudDBFileUploadMasterinsertcounter = Objda.insert_update_delete_RtnInt("insert into CloudDBFileUploadMaster ( \n FileName\n ,FileSizeInMB\n ,UploadDateTime\n ,MachineName\n ,FilePath\n ,CustomerID\n ,FTPID\n ,UserName\n ,InsertTime\n ,InsertComputerName  )\n values('" + filenamewithnewdate.Replace("'", "''") + "'," + FileSizeInMb + ",getdate(),'" + Environment.MachineName.ToString().Replace("'", "''") + "','" + _File_FromPath.ToString().Replace("'", "''") + "'," + _CustomerID + "," + dt.Rows[0]["FTPRowID"] + ",'',getdate(),'" + WindowsIdentity.GetCurrent().Name.Replace("'", "''") + "')");
														}
														// The counter stays 0 on the update path, so the
														// recompute runs after an update too. It is skipped
														// only when the insert helper returns -1.
														if (CloudDBFileUploadMasterinsertcounter != -1)
														{
															// SizeUsedInMB becomes the sum of FileSizeInMB over
															// all of the customer's upload rows.
															Objda.insert_update_delete("UPDATE FTP SET SizeUsedInMB=( select (SUM(FileSizeInMB)) as TotalUsedSizeInMB  from CloudDBFileUploadMaster where FTP.CustomerID=CustomerID)\n FROM  FTPDetailMaster AS FTP \n WHERE FTP.CustomerID= " + _CustomerID);
														}
														FilldataGridView_CloudDBFileUploadMaster();
														updateCurrent_SIZEValue();
													}
												}
												catch (Exception exx2)
												{
													lblMsg.Text = exx2.ToString();
												}
											}
											else
											{
												lblMsg.Text = "File Size is More Than Available Size.";
											}
										}
										else
										{
											lblMsg.Text = "File Size is More Than Allocated Size.";
										}
									}
									else
									{
										lblMsg.Text = "Folder Name is Blank";
									}
								}
								else
								{
									lblMsg.Text = "FTP Details Not Found.";
								}
							}
						}
						else
						{
							lblMsg.Text = _File_FromPath + "\nFile is not exists to upload.";
						}
					}
				}
				else
				{
					lblMsg.Text = "Connection Failed.";
				}
				// The last message is copied to the status line; in Auto mode it is shown for 5
				// seconds.
				lblStatusMsg.Text = lblMsg.Text;
				ShowAutoCloseMessageBox_ForAutoMode(lblStatusMsg.Text, 5000);
				progressBar1.Visible = false;
				btnbackup.Enabled = true;
			}
			return ProcessSuccessfull;
		}

		/// <summary>
		/// Sends the file with STOR in 51,200-byte chunks. Returns true once both streams are
		/// closed; any failure is written to lblMsg and returns false.
		/// </summary>
		public bool UploadFTPFile(string FTPUser, string FTPPassword, string FTP_Host, string _rar_FilePath)
		{
			bool chk = false;
			try
			{
				FileInfo fi = new FileInfo(_rar_FilePath);
				string filenamewithnewdate = Get_UploadFileNewName(_rar_FilePath);
				FtpWebRequest ftpObj = (FtpWebRequest)WebRequest.Create(new Uri("ftp://" + FTP_Host + "/" + filenamewithnewdate));
				ftpObj.Credentials = new NetworkCredential(FTPUser, FTPPassword);
				ftpObj.KeepAlive = false;
				ftpObj.Method = "STOR";
				ftpObj.UseBinary = true;
				ftpObj.ContentLength = fi.Length;
				int buffLength = 51200;
				byte[] buff = new byte[buffLength];
				int contentLen;
				Stream requestStream = ftpObj.GetRequestStream();
				FileStream fs = fi.OpenRead();
				contentLen = fs.Read(buff, 0, buffLength);
				progressBar1.Maximum = 100;
				double filelen = 0.0;
				double CompVal = 0.0;
				try
				{
					if (contentLen > 0 && fi.Length > 0)
					{
						// Progress step = the percent of the file covered by one full chunk,
						// rounded to 2 decimals. Example: a 512,000-byte file gives 10, so the bar
						// moves 10, 20, … per chunk written.
						filelen = Conversion.Val((Conversion.Val(contentLen) / (double)fi.Length * 100.0).ToString("F2"));
					}
				}
				catch
				{
				}
				while (contentLen != 0)
				{
					requestStream.Write(buff, 0, contentLen);
					contentLen = fs.Read(buff, 0, buffLength);
					try
					{
						CompVal += filelen;
						int prgval = Convert.ToInt32(Math.Round(CompVal));
						// The empty catch keeps a bar value above Maximum from stopping the
						// upload.
						progressBar1.Value = prgval;
					}
					catch
					{
					}
				}
				requestStream.Close();
				fs.Close();
				chk = true;
			}
			catch (Exception exx)
			{
				chk = false;
				lblMsg.Text = exx.ToString();
			}
			return chk;
		}

		/// <summary>
		/// Runs on the worker thread, so every control change goes through Invoke. It checks the
		/// file exists, reads its size, downloads it with RETR in 2048-byte blocks to
		/// folder\filename (FileMode.Create replaces an existing file), and reports progress.
		/// </summary>
		private bool DownloadFile_withFTPWebRequest(string FTPURLOrHost, string FTPUsername, string FTPPwd, string filepathToSave, string filename)
		{
			bool result;
			try
			{
				if (CheckFTPFileExists(FTPUsername, FTPPwd, FTPURLOrHost, filename))
				{
					long _Totalfilesize = GETFileSizeOFFTP(FTPUsername, FTPPwd, FTPURLOrHost, filename);
					progressBarDownload.Invoke((MethodInvoker)delegate
					{
						progressBarDownload.Maximum = 100;
					});
					FtpWebRequest reqFTP = (FtpWebRequest)WebRequest.Create(new Uri("ftp://" + FTPURLOrHost + "/" + filename));
					reqFTP.Method = "RETR";
					reqFTP.UseBinary = true;
					reqFTP.Credentials = new NetworkCredential(FTPUsername, FTPPwd);
					FtpWebResponse response = (FtpWebResponse)reqFTP.GetResponse();
					Stream responseStream = response.GetResponseStream();
					StreamReader sr = new StreamReader(responseStream);
					pnlDownloadfile.Invoke((MethodInvoker)delegate
					{
						pnlDownloadfile.BringToFront();
					});
					pnlDownloadfile.Invoke((MethodInvoker)delegate
					{
						pnlDownloadfile.Visible = true;
					});
					using (FileStream writeStream = new FileStream(filepathToSave + "\\" + filename, FileMode.Create))
					{
						long length = response.ContentLength;
						int bufferSize = 2048;
						byte[] buffer = new byte[2048];
						int bytesRead = 0;
						int len = responseStream.Read(buffer, 0, bufferSize);
						while (len > 0)
						{
							writeStream.Write(buffer, 0, len);
							len = responseStream.Read(buffer, 0, bufferSize);
							int filesize = (int)writeStream.Position;
							bytesRead += len;
							// Progress is worked out in units of 1000 bytes, with integer
							// division. Example: total 5,000,000 bytes gives report 5000; after
							// 2,500,000 bytes, 2500*100/5000 = 50. The total is passed as
							// UserState for the speed label.
							int report = (int)_Totalfilesize / 1000;
							backgroundWorkerDownloadfile.ReportProgress(bytesRead / 1000 * 100 / report, report);
						}
					}
					sr.Close();
					response.Close();
					responseStream.Close();
					result = true;
				}
				else
				{
					lblMsg.Invoke((MethodInvoker)delegate
					{
						lblMsg.Text = "File not Exists.";
					});
					result = false;
				}
			}
			catch (Exception ex)
			{
				lblMsg.Invoke((MethodInvoker)delegate
				{
					lblMsg.Text = ex.Message;
				});
				pnlDownloadfile.Invoke((MethodInvoker)delegate
				{
					pnlDownloadfile.Visible = false;
				});
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Lists the folder with NLST, asks SIZE for each entry, and returns the byte total in MB
		/// rounded to 2 decimals.
		/// </summary>
		public double GetFileSize(string FTPUser, string FTPPassword, string FTP_Host)
		{
			double lst = 0.0;
			List<string> Stak = new List<string>();
			FtpWebRequest ftpObj = (FtpWebRequest)WebRequest.Create(new Uri("ftp://" + FTP_Host));
			ftpObj.Credentials = new NetworkCredential(FTPUser, FTPPassword);
			ftpObj.Method = "NLST";
			StreamReader streamReader = new StreamReader(ftpObj.GetResponse().GetResponseStream());
			for (string Fordernavn = streamReader.ReadLine(); Fordernavn != null; Fordernavn = streamReader.ReadLine())
			{
				Stak.Add(Fordernavn);
			}
			foreach (string CrmFileName in Stak)
			{
				// FileInfo is used only to take the name part of each listed entry.
				FileInfo fileInfo = new FileInfo(CrmFileName);
				FtpWebRequest ftpRequest = (FtpWebRequest)WebRequest.Create(new Uri("ftp://" + FTP_Host + "/" + fileInfo.Name));
				ftpRequest.Credentials = new NetworkCredential(FTPUser, FTPPassword);
				ftpRequest.Method = "SIZE";
				FtpWebResponse ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
				lst += ftpResponse.ContentLength;
			}
			if (lst > 0.0)
			{
				lst = ConvertSize_ByteToMb(lst);
			}
			return lst;
		}

		/// <summary>
		/// Walks the customer's uploads from oldest to newest, deleting each until the deleted
		/// sizes reach REquiedFileSize, and returns how many were deleted. Example: needing 5 MB
		/// with rows of 3, 4 and 10 MB deletes the first two (7 MB) and returns 2. An exception
		/// stops the loop and returns the count so far.
		/// </summary>
		public double DeleteFile_Manage(string FTPUser, string FTPPassword, string FTP_Host, double REquiedFileSize, string UploadFileNAme)
		{
			double iCounter = 0.0;
			try
			{
				if (_CustomerID > 0.0)
				{
					string Str_Get_DBFile = "";
					Str_Get_DBFile = "SELECT rowid,FileName,isnull(FileSizeInMB,0) FileSizeInMB \n FROM CloudDBFileUploadMaster \n where CustomerID=" + _CustomerID;
					Str_Get_DBFile += "\n order by UploadDateTime asc ";
					System.Data.DataTable dtFileUploadMaster = Objda.getdata(Str_Get_DBFile);
					if (dtFileUploadMaster.Rows.Count > 0)
					{
						double _FileSIze = 0.0;
						for (int i = 0; i < dtFileUploadMaster.Rows.Count; i++)
						{
							// Uses continue rather than break, so once the target is reached the
							// remaining rows are passed over unchanged.
							if (Conversion.Val(_FileSIze)>= REquiedFileSize)
							{
								continue;
							}
							DeleteFile(FTPUser, FTPPassword, FTP_Host, dtFileUploadMaster.Rows[i]["FileName"].ToString(), Conversion.Val(dtFileUploadMaster.Rows[i]["rowid"].ToString()), WStatus.Auto.ToString());
							_FileSIze += Conversion.Val(dtFileUploadMaster.Rows[i]["FileSizeInMB"].ToString());
							iCounter += 1.0;
						}
					}
				}
			}
			catch
			{
			}
			return iCounter;
		}

		/// <summary>
		/// Removes the remote file when SIZE finds it. When it is missing, " File not Exists" is
		/// added to the remark and the row is still cleared. The archive insert comes first; the
		/// row is deleted and the used size recomputed only if that insert did not return -1.
		/// </summary>
		public void DeleteFile(string FTPUser, string FTPPassword, string FTP_Host, string Filename, double rowid, string deleteremarks)
		{
			int chk = 0;
			if (CheckFTPFileExists(FTPUser, FTPPassword, FTP_Host, Filename))
			{
				// FileInfo.Name strips any path, so only the bare name is appended to the FTP
				// folder.
				FileInfo fi = new FileInfo(Filename);
				FtpWebRequest ftpObj = (FtpWebRequest)WebRequest.Create(new Uri("ftp://" + FTP_Host + "/" + fi.Name));
				ftpObj.Credentials = new NetworkCredential(FTPUser, FTPPassword);
				ftpObj.Method = "DELE";
				FtpWebResponse ftpResponse = (FtpWebResponse)ftpObj.GetResponse();
				ftpResponse.Close();
				chk = 1;
			}
			else
			{
				chk = 1;
				deleteremarks += " File not Exists";
			}
			if (chk == 1)
			{
				int deleteBackUpFile = INSERT_CloudDBFileUploadMaster_Deleted(rowid, deleteremarks);
				if (deleteBackUpFile != -1)
				{
					int counter = 0;
					counter = Objda.insert_update_delete_RtnInt("delete from CloudDBFileUploadMaster where RowID=" + rowid);
					Objda.insert_update_delete("UPDATE FTP SET SizeUsedInMB=( select (SUM(FileSizeInMB)) as TotalUsedSizeInMB  from CloudDBFileUploadMaster where FTP.CustomerID=CustomerID)\n FROM  FTPDetailMaster AS FTP \n WHERE FTP.CustomerID= " + _CustomerID);
					if (deleteBackUpFile > 0)
					{
						lblMsg.Text = "File deleted Sucessfully.";
					}
				}
			}
		}

		/// <summary>
		/// A successful SIZE reply counts as existing and a WebException as missing; other
		/// exception types reach the caller.
		/// </summary>
		public bool CheckFTPFileExists(string FTPUser, string FTPPassword, string FTP_Host, string Filename)
		{
			try
			{
				FileInfo getininam = new FileInfo(Filename);
				FtpWebRequest ftp2 = (FtpWebRequest)WebRequest.Create(new Uri("ftp://" + FTP_Host + "/" + getininam.Name));
				ftp2.Credentials = new NetworkCredential(FTPUser, FTPPassword);
				ftp2.Method = "SIZE";
				FtpWebResponse response1 = (FtpWebResponse)ftp2.GetResponse();
				response1.Close();
				return true;
			}
			catch (WebException)
			{
				return false;
			}
		}

		/// <summary>
		/// Returns the byte length from the SIZE reply, or 0 on a WebException.
		/// </summary>
		public long GETFileSizeOFFTP(string FTPUser, string FTPPassword, string FTP_Host, string Filename)
		{
			long filesize = 0L;
			try
			{
				FileInfo getininam = new FileInfo(Filename);
				FtpWebRequest ftp = (FtpWebRequest)WebRequest.Create(new Uri("ftp://" + FTP_Host + "/" + getininam.Name));
				ftp.Credentials = new NetworkCredential(FTPUser, FTPPassword);
				ftp.Method = "SIZE";
				FtpWebResponse response = (FtpWebResponse)ftp.GetResponse();
				filesize = response.ContentLength;
				response.Close();
				return filesize;
			}
			catch (WebException)
			{
				filesize = 0L;
				return filesize;
			}
		}

		/// <summary>
		/// Binds the customer's uploads, newest first and then by name. The date column is
		/// dd/mm/yyyy followed by the time and the AM/PM marker, both cut from SQL style 100.
		/// </summary>
		public void FilldataGridView_CloudDBFileUploadMaster()
		{
			try
			{
				if (_CustomerID > 0.0)
				{
					dgv_CloudDBFileUploadMaster.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
					lblStatusMsg.Text = "Retriving BackUp FileList...";
					// Overwrites the previous text at once. The label ends as "FileList Count
					// (n)", or "FileList Count ()" when the table is null.
					lblStatusMsg.Text = "FileList Count (";
					System.Data.DataTable dtable = Objda.getdata("select RowID,FileName,FileSizeInMB,FilePath,CONVERT(varchar,UploadDateTime,103) +' '+Rtrim(LTRIM(SUBSTRING(convert(Varchar(30),UploadDateTime,100),12,6)))+' '+Rtrim(LTRIM(SUBSTRING(convert(Varchar(30),UploadDateTime,100),18,2))) as UploadDateTime103 from CloudDBFileUploadMaster where CustomerID=" + _CustomerID + " order by UploadDateTime desc,[FileName]");
					if (dtable != null)
					{
						// Grid columns pick their values by DataPropertyName, including the hidden
						// RowID used by the click handler.
						dgv_CloudDBFileUploadMaster.DataSource = dtable;
						if (dtable.Rows.Count > 0)
						{
							dgv_CloudDBFileUploadMaster.ClearSelection();
						}
						lblStatusMsg.Text += dtable.Rows.Count;
					}
					lblStatusMsg.Text += ")";
					ShowAutoCloseMessageBox_ForAutoMode(lblStatusMsg.Text);
				}
			}
			catch (Exception ex)
			{
				lblMsg.Text = ex.ToString();
			}
		}

		/// <summary>
		/// Bytes / 1024 / 1024, rounded to 2 decimals by formatting with "f2" and parsing back;
		/// zero or negative gives 0. Example: 1,572,864 bytes gives 1.5.
		/// </summary>
		private double ConvertSize_ByteToMb(double FileLengthInByte)
		{
			double vint = 0.0;
			if (FileLengthInByte > 0.0)
			{
				vint = double.Parse((FileLengthInByte / 1024.0 / 1024.0).ToString("f2"));
			}
			return vint;
		}

		/// <summary>
		/// Resets _CustomerID to 0 first, so a failed lookup or an exception (e.g. a null code)
		/// leaves it unresolved. Otherwise it takes the rowid of the first CustomerMaster row with
		/// that ClientCode.
		/// </summary>
		private void GetSet_CustomerID(string ClientCode)
		{
			_CustomerID = 0.0;
			try
			{
				if (ClientCode.Trim() != "")
				{
					lblClientCode.Text = ClientCode;
					if (_CustomerID == 0.0)
					{
						System.Data.DataTable dt = Objda.getdata("select * from CustomerMaster where ClientCode='" + ClientCode.Replace("'", "''") + "'");
						if (dt.Rows.Count > 0)
						{
							_CustomerID = Conversion.Val(dt.Rows[0]["rowid"].ToString());
						}
					}
				}
			}
			catch
			{
				_CustomerID = 0.0;
			}
		}

		/// <summary>
		/// Copies the upload row into the archive table with the delete time, machine name and
		/// remark. Returns the helper's count, or 0 without querying when the rowid is not
		/// positive.
		/// </summary>
		public int INSERT_CloudDBFileUploadMaster_Deleted(double CloudDBFile_Rowid, string DeletedRemarks)
		{
			int counter = 0;
			if (CloudDBFile_Rowid > 0.0)
			{
				string Str = "INSERT INTO CloudDBFileUploadMaster_Deleted \n ( \n FileUploadID, \n FileName, \n FileSizeInMB, \n UploadDateTime, \n MachineName, \n FilePath, \n CustomerID,\n FTPID,\n UserName,\n Remark,\n InsertTime,\n UpdateTime,\n InsertComputerName,\n UpdateComputerName,\n DeleteDateTime,\n DeleteMachineName,\n DeleteUserName,\n DeleteRemarks\n )\n select \n Rowid,\n FileName,\n FileSizeInMB,\n UploadDateTime,\n MachineName,\n FilePath,\n CustomerID,\n FTPID,\n UserName,\n Remark,\n InsertTime,\n UpdateTime,\n InsertComputerName,\n UpdateComputerName,\n GETDATE() DeleteDateTime,\n '" + Environment.MachineName.ToString().Replace("'", "''") + "' as DeleteMachineName,\n '' as DeleteUserName,\n '" + (DeletedRemarks ?? "").Replace("'", "''") + "' DeleteRemark\n FROM CloudDBFileUploadMaster WHERE rowid= " + CloudDBFile_Rowid.ToString();
				counter = Objda.insert_update_delete_RtnInt(Str);
			}
			return counter;
		}

		/// <summary>
		/// Example: "C:\DBBak\Monday\Monday.zip" becomes "Monday_&lt;yyyymmdd&gt;.zip" from the
		/// server date, or "X_Monday_&lt;yyyymmdd&gt;.zip" when the display name is "X".
		/// </summary>
		private string Get_UploadFileNewName(string filenamewithpath)
		{
			string newfilename = "";
			if (filenamewithpath.Trim() != "")
			{
				newfilename = Path.GetFileNameWithoutExtension(filenamewithpath) + "_" + Objda.getdata("select convert(varchar,getdate(),112)").Rows[0][0] +Path.GetExtension(filenamewithpath);
			}
			if (PR_MobileappDBdisplayname != null && PR_MobileappDBdisplayname != "")
			{
				newfilename = PR_MobileappDBdisplayname + "_" + newfilename;
			}
			return newfilename;
		}

		/// <summary>
		/// Environment.Exit ends the process with code 0 and does not return, so no caller code
		/// after Exit runs.
		/// </summary>
		private void Exit()
		{
			Application.ExitThread();
			Application.Exit();
			Environment.Exit(0);
		}

		private bool ISAutoMode()
		{
			if (PR_Mode != null && PR_Mode.Trim() != "" && PR_Mode.ToString().ToLower() == WStatus.Auto.ToString().ToLower())
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Writes the client-PC refusal message into lblMsg whenever it returns false.
		/// </summary>
		private bool IsServerPC()
		{
			if (PR_IsServerPC != null && PR_IsServerPC.Trim() != "" && PR_IsServerPC.ToString().ToLower() == WStatus.Yes.ToString().ToLower())
			{
				return true;
			}
			lblMsg.Text = "This is ClientPC, Not Allow From ClientPC.";
			return false;
		}

		/// <summary>
		/// Runs no query; it reports the flag from the last SetCloudDetail and writes the expiry
		/// message when it is set.
		/// </summary>
		private bool IsSubScriptionExpired()
		{
			if (IsExpired)
			{
				lblMsg.Text = (lblStatusMsg.Text = "SubScription Ends.");
			}
			return IsExpired;
		}

		private bool CheckInternetConnection()
		{
			bool internetconnection;
			if (!(internetconnection = Objda.CheckInternet()))
			{
				lblMsg.Text = (lblStatusCaption.Text = "Internet May Not be Available. Please check your Internet connection.");
			}
			return internetconnection;
		}

		/// <summary>
		/// Shows a message only for a non-blank text, in Auto mode, for a registered client. A time
		/// of 0 or less becomes 500 ms.
		/// </summary>
		private void ShowAutoCloseMessageBox_ForAutoMode(string msg, int CloseTimeIn = 0)
		{
			if (!(msg.Trim() == "") && IsClientRegForMintSync && ISAutoMode())
			{
				if (CloseTimeIn <= 0)
				{
					CloseTimeIn = 500;
				}
				AutoClosingMessageBox.Show(msg, "SolreLia", CloseTimeIn);
			}
		}

		private bool FtpDirectoryExists(string directorypath, string username, string password)
		{
			bool chk = false;
			try
			{
				// The trailing slash makes the URI name the directory itself for the listing.
				FtpWebRequest ftp2 = (FtpWebRequest)WebRequest.Create("ftp://" + directorypath + "/");
				ftp2.Credentials = new NetworkCredential(username, password);
				// A directory is treated as existing when listing it succeeds. Any WebException
				// counts as not existing.
				ftp2.Method = WebRequestMethods.Ftp.ListDirectory;
				FtpWebResponse response1 = (FtpWebResponse)ftp2.GetResponse();
				response1.Close();
				chk = true;
			}
			catch (WebException)
			{
				chk = false;
			}
			return chk;
		}

		/// <summary>
		/// Sends MKD. It returns false only when the server answers "file unavailable";
		/// CloudProcess does not read the result.
		/// </summary>
		private bool FtpCreateDirectory(string directorypath, string username, string password)
		{
			try
			{
				WebRequest request = WebRequest.Create("ftp://" + directorypath + "/");
				request.Method = "MKD";
				request.Credentials = new NetworkCredential(username, password);
				using (FtpWebResponse response2 = (FtpWebResponse)request.GetResponse())
				{
					Console.WriteLine(response2.StatusCode.ToString());
				}
				FtpWebResponse response = (FtpWebResponse)request.GetResponse();
			}
			catch (WebException ex)
			{
				FtpWebResponse response = (FtpWebResponse)ex.Response;
				if (response.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Runs on the UI thread. UserState is the total in units of 1000 bytes. Example: 50% of
		/// 5000 gives 50*5000/100/1024 = 2.44 of 4.88. Errors, such as a percent above the bar's
		/// maximum, are swallowed.
		/// </summary>
		private void backgroundWorkerDownloadfile_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			try
			{
				progressBarDownload.Value = e.ProgressPercentage;
				lblDownloadPercentage.Text = e.ProgressPercentage.ToString() + " %";
				lblDownloadSpeed.Text = string.Format("{0} MBs / {1} MBs", (e.ProgressPercentage * (int)e.UserState / 100 / 1024.0).ToString("0.00"), ((double)(int)e.UserState / 1024.0).ToString("0.00"));
			}
			catch
			{
			}
		}

		/// <summary>
		/// Downloads the file from DtFtp into the folder picked in the grid handler. On success it
		/// offers to open that folder; on failure it shows the text DownloadFile_withFTPWebRequest
		/// left in lblMsg. DtFtp is then cleared so an old row cannot be reused.
		/// </summary>
		private void backgroundWorkerDownloadfile_DoWork(object sender, DoWorkEventArgs e)
		{
			if (DtFtp != null && DtFtp.Rows.Count > 0)
			{
				if (DownloadFile_withFTPWebRequest(DtFtp.Rows[0]["CloudBackupFTPHost"].ToString() + "/" + DtFtp.Rows[0]["FTPFolderName"].ToString(), DtFtp.Rows[0]["CloudBackupFTPUserName"].ToString(), DtFtp.Rows[0]["CloudBackupFTPPwd"].ToString(), _FilePath, DtFtp.Rows[0]["FileName"].ToString()))
				{
					lblStatusMsg.Invoke((MethodInvoker)delegate
					{
						lblStatusMsg.Text = DtFtp.Rows[0]["FileName"].ToString() + " File Download Sucessfully.";
					});
					if (DialogResult.Yes == MessageBox.Show("BackUP Download Successfully.\nPath = " + _FilePath.ToString() + "\nOpen Folder ?", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
					{
						Process.Start("explorer.exe", _FilePath.ToString());
					}
				}
				else
				{
					MessageBox.Show(lblMsg.Text, "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				pnlDownloadfile.Invoke((MethodInvoker)delegate
				{
					pnlDownloadfile.Visible = false;
				});
			}
			DtFtp = null;
		}

		/// <summary>
		/// Enter moves focus as Tab does. Escape first hides an open download panel, and only
		/// otherwise asks before closing.
		/// </summary>
		private void frmDBbackup_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				SendKeys.Send("{TAB}");
			}
			if (e.KeyCode == Keys.Escape)
			{
				if (pnlDownloadfile.Visible)
				{
					pnlDownloadfile.Visible = false;
				}
				else if (DialogResult.Yes == MessageBox.Show("Are you sure you want to Exit ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				{
					Close();
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. chkClose starts checked, the grid is read-only with no new-row line,
		/// the RowID column is hidden, and the download panel stays hidden until a download starts.
		/// The worker's DoWork and ProgressChanged are wired here, while progress reporting is
		/// enabled in the click handler.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDBbackup));
			this.btnbackup = new System.Windows.Forms.Button();
			this.lblMsg = new System.Windows.Forms.Label();
			this.lblEndDate = new System.Windows.Forms.Label();
			this.dgv_CloudDBFileUploadMaster = new System.Windows.Forms.DataGridView();
			this.Label4 = new System.Windows.Forms.Label();
			this.lblUsedSize = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.panelMain = new System.Windows.Forms.Panel();
			this.pnlDownloadfile = new System.Windows.Forms.Panel();
			this.lblDownloadPercentage = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.button1 = new System.Windows.Forms.Button();
			this.label10 = new System.Windows.Forms.Label();
			this.lblDownloadSpeed = new System.Windows.Forms.Label();
			this.labelDownloaded = new System.Windows.Forms.Label();
			this.pnlRC1 = new System.Windows.Forms.Panel();
			this.pnlRC4 = new System.Windows.Forms.Panel();
			this.pnlRC2 = new System.Windows.Forms.Panel();
			this.pnlRC3 = new System.Windows.Forms.Panel();
			this.progressBarDownload = new System.Windows.Forms.ProgressBar();
			this.panelHeader = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.lblStatusCaption = new System.Windows.Forms.Label();
			this.lblStatusMsg = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.lblProjectName = new System.Windows.Forms.Label();
			this.panel6 = new System.Windows.Forms.Panel();
			this.lblClientCode = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.chkClose = new System.Windows.Forms.CheckBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.lblavailableSize = new System.Windows.Forms.Label();
			this.lblTotalSize = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lblPerc = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.panelGrid = new System.Windows.Forms.Panel();
			this.backgroundWorkerDownloadfile = new System.ComponentModel.BackgroundWorker();
			this.txtGRowID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.txtGFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.txtGFileSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.txtGFilePath = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.txtGUploadDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.txtGDeletebtn = new System.Windows.Forms.DataGridViewButtonColumn();
			this.txtGDownloadbtn = new System.Windows.Forms.DataGridViewButtonColumn();
			((System.ComponentModel.ISupportInitialize)(this.dgv_CloudDBFileUploadMaster)).BeginInit();
			this.panelMain.SuspendLayout();
			this.pnlDownloadfile.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panelHeader.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panelGrid.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnbackup
			// 
			this.btnbackup.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnbackup.Location = new System.Drawing.Point(3, 124);
			this.btnbackup.Name = "btnbackup";
			this.btnbackup.Size = new System.Drawing.Size(122, 23);
			this.btnbackup.TabIndex = 3;
			this.btnbackup.Text = "Upload BackUp";
			this.btnbackup.UseVisualStyleBackColor = true;
			this.btnbackup.Click += new System.EventHandler(this.btnbackup_Click);
			// 
			// lblMsg
			// 
			this.lblMsg.AutoSize = true;
			this.lblMsg.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMsg.ForeColor = System.Drawing.Color.Red;
			this.lblMsg.Location = new System.Drawing.Point(13, 156);
			this.lblMsg.Name = "lblMsg";
			this.lblMsg.Size = new System.Drawing.Size(25, 15);
			this.lblMsg.TabIndex = 4;
			this.lblMsg.Text = "......";
			// 
			// lblEndDate
			// 
			this.lblEndDate.AutoSize = true;
			this.lblEndDate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblEndDate.ForeColor = System.Drawing.Color.Red;
			this.lblEndDate.Location = new System.Drawing.Point(526, 143);
			this.lblEndDate.Name = "lblEndDate";
			this.lblEndDate.Size = new System.Drawing.Size(34, 14);
			this.lblEndDate.TabIndex = 6;
			this.lblEndDate.Text = "***";
			// 
			// dgv_CloudDBFileUploadMaster
			// 
			this.dgv_CloudDBFileUploadMaster.AllowUserToAddRows = false;
			this.dgv_CloudDBFileUploadMaster.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
			this.dgv_CloudDBFileUploadMaster.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgv_CloudDBFileUploadMaster.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.txtGRowID,
            this.txtGFileName,
            this.txtGFileSize,
            this.txtGFilePath,
            this.txtGUploadDateTime,
            this.txtGDeletebtn,
            this.txtGDownloadbtn});
			this.dgv_CloudDBFileUploadMaster.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgv_CloudDBFileUploadMaster.Location = new System.Drawing.Point(0, 0);
			this.dgv_CloudDBFileUploadMaster.Name = "dgv_CloudDBFileUploadMaster";
			this.dgv_CloudDBFileUploadMaster.ReadOnly = true;
			this.dgv_CloudDBFileUploadMaster.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgv_CloudDBFileUploadMaster.Size = new System.Drawing.Size(628, 274);
			this.dgv_CloudDBFileUploadMaster.TabIndex = 7;
			this.dgv_CloudDBFileUploadMaster.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CloudDBFileUploadMaster_CellContentClick);
			this.dgv_CloudDBFileUploadMaster.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgv_CloudDBFileUploadMaster_CellPainting);
			this.dgv_CloudDBFileUploadMaster.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgv_CloudDBFileUploadMaster_RowPostPaint);
			// 
			// Label4
			// 
			this.Label4.AutoSize = true;
			this.Label4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label4.ForeColor = System.Drawing.Color.Red;
			this.Label4.Location = new System.Drawing.Point(409, 124);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(72, 14);
			this.Label4.TabIndex = 10;
			this.Label4.Text = "Used Size";
			// 
			// lblUsedSize
			// 
			this.lblUsedSize.AutoSize = true;
			this.lblUsedSize.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblUsedSize.ForeColor = System.Drawing.Color.Red;
			this.lblUsedSize.Location = new System.Drawing.Point(526, 124);
			this.lblUsedSize.Name = "lblUsedSize";
			this.lblUsedSize.Size = new System.Drawing.Size(62, 14);
			this.lblUsedSize.TabIndex = 11;
			this.lblUsedSize.Text = "0.00 MB";
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(131, 126);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(217, 19);
			this.progressBar1.Step = 70;
			this.progressBar1.TabIndex = 12;
			this.progressBar1.Value = 1;
			this.progressBar1.Visible = false;
			// 
			// panelMain
			// 
			this.panelMain.Controls.Add(this.pnlDownloadfile);
			this.panelMain.Controls.Add(this.panelHeader);
			this.panelMain.Controls.Add(this.panelGrid);
			this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMain.Location = new System.Drawing.Point(0, 0);
			this.panelMain.Name = "panelMain";
			this.panelMain.Size = new System.Drawing.Size(636, 505);
			this.panelMain.TabIndex = 13;
			// 
			// pnlDownloadfile
			// 
			this.pnlDownloadfile.Controls.Add(this.lblDownloadPercentage);
			this.pnlDownloadfile.Controls.Add(this.panel1);
			this.pnlDownloadfile.Controls.Add(this.lblDownloadSpeed);
			this.pnlDownloadfile.Controls.Add(this.labelDownloaded);
			this.pnlDownloadfile.Controls.Add(this.pnlRC1);
			this.pnlDownloadfile.Controls.Add(this.pnlRC4);
			this.pnlDownloadfile.Controls.Add(this.pnlRC2);
			this.pnlDownloadfile.Controls.Add(this.pnlRC3);
			this.pnlDownloadfile.Controls.Add(this.progressBarDownload);
			this.pnlDownloadfile.Location = new System.Drawing.Point(169, 210);
			this.pnlDownloadfile.Name = "pnlDownloadfile";
			this.pnlDownloadfile.Size = new System.Drawing.Size(256, 141);
			this.pnlDownloadfile.TabIndex = 29;
			this.pnlDownloadfile.Visible = false;
			// 
			// lblDownloadPercentage
			// 
			this.lblDownloadPercentage.AutoSize = true;
			this.lblDownloadPercentage.Location = new System.Drawing.Point(210, 101);
			this.lblDownloadPercentage.Name = "lblDownloadPercentage";
			this.lblDownloadPercentage.Size = new System.Drawing.Size(24, 13);
			this.lblDownloadPercentage.TabIndex = 8;
			this.lblDownloadPercentage.Text = "0 %";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(106)))));
			this.panel1.Controls.Add(this.button1);
			this.panel1.Controls.Add(this.label10);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(2, 2);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(252, 44);
			this.panel1.TabIndex = 834324392;
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.Color.Transparent;
			this.button1.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.button1.FlatAppearance.BorderSize = 0;
			this.button1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.button1.ForeColor = System.Drawing.Color.White;
			this.button1.Location = new System.Drawing.Point(251, 10);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(39, 23);
			this.button1.TabIndex = 6;
			this.button1.TabStop = false;
			this.button1.Text = "X";
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Visible = false;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label10.ForeColor = System.Drawing.Color.White;
			this.label10.Location = new System.Drawing.Point(6, 17);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(105, 14);
			this.label10.TabIndex = 5;
			this.label10.Text = "Downloading...";
			// 
			// lblDownloadSpeed
			// 
			this.lblDownloadSpeed.AutoSize = true;
			this.lblDownloadSpeed.Location = new System.Drawing.Point(11, 101);
			this.lblDownloadSpeed.Name = "lblDownloadSpeed";
			this.lblDownloadSpeed.Size = new System.Drawing.Size(38, 13);
			this.lblDownloadSpeed.TabIndex = 7;
			this.lblDownloadSpeed.Text = "Speed";
			// 
			// labelDownloaded
			// 
			this.labelDownloaded.AutoSize = true;
			this.labelDownloaded.Location = new System.Drawing.Point(8, 56);
			this.labelDownloaded.Name = "labelDownloaded";
			this.labelDownloaded.Size = new System.Drawing.Size(55, 13);
			this.labelDownloaded.TabIndex = 834324391;
			this.labelDownloaded.Text = "Download";
			// 
			// pnlRC1
			// 
			this.pnlRC1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(147)))), ((int)(((byte)(255)))));
			this.pnlRC1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlRC1.Location = new System.Drawing.Point(2, 139);
			this.pnlRC1.Name = "pnlRC1";
			this.pnlRC1.Size = new System.Drawing.Size(252, 2);
			this.pnlRC1.TabIndex = 834324390;
			// 
			// pnlRC4
			// 
			this.pnlRC4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(147)))), ((int)(((byte)(255)))));
			this.pnlRC4.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnlRC4.Location = new System.Drawing.Point(254, 2);
			this.pnlRC4.Name = "pnlRC4";
			this.pnlRC4.Size = new System.Drawing.Size(2, 139);
			this.pnlRC4.TabIndex = 834324389;
			// 
			// pnlRC2
			// 
			this.pnlRC2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(147)))), ((int)(((byte)(255)))));
			this.pnlRC2.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlRC2.Location = new System.Drawing.Point(0, 2);
			this.pnlRC2.Name = "pnlRC2";
			this.pnlRC2.Size = new System.Drawing.Size(2, 139);
			this.pnlRC2.TabIndex = 834324388;
			// 
			// pnlRC3
			// 
			this.pnlRC3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(147)))), ((int)(((byte)(255)))));
			this.pnlRC3.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlRC3.Location = new System.Drawing.Point(0, 0);
			this.pnlRC3.Name = "pnlRC3";
			this.pnlRC3.Size = new System.Drawing.Size(256, 2);
			this.pnlRC3.TabIndex = 834324387;
			// 
			// progressBarDownload
			// 
			this.progressBarDownload.Location = new System.Drawing.Point(11, 75);
			this.progressBarDownload.Name = "progressBarDownload";
			this.progressBarDownload.Size = new System.Drawing.Size(222, 23);
			this.progressBarDownload.TabIndex = 0;
			// 
			// panelHeader
			// 
			this.panelHeader.Controls.Add(this.panel2);
			this.panelHeader.Controls.Add(this.panel5);
			this.panelHeader.Controls.Add(this.lblClientCode);
			this.panelHeader.Controls.Add(this.label9);
			this.panelHeader.Controls.Add(this.chkClose);
			this.panelHeader.Controls.Add(this.label8);
			this.panelHeader.Controls.Add(this.label7);
			this.panelHeader.Controls.Add(this.label6);
			this.panelHeader.Controls.Add(this.label5);
			this.panelHeader.Controls.Add(this.lblavailableSize);
			this.panelHeader.Controls.Add(this.lblTotalSize);
			this.panelHeader.Controls.Add(this.label3);
			this.panelHeader.Controls.Add(this.label2);
			this.panelHeader.Controls.Add(this.lblMsg);
			this.panelHeader.Controls.Add(this.lblPerc);
			this.panelHeader.Controls.Add(this.label1);
			this.panelHeader.Controls.Add(this.btnbackup);
			this.panelHeader.Controls.Add(this.Label4);
			this.panelHeader.Controls.Add(this.progressBar1);
			this.panelHeader.Controls.Add(this.lblEndDate);
			this.panelHeader.Controls.Add(this.lblUsedSize);
			this.panelHeader.ForeColor = System.Drawing.Color.Black;
			this.panelHeader.Location = new System.Drawing.Point(2, 3);
			this.panelHeader.Name = "panelHeader";
			this.panelHeader.Size = new System.Drawing.Size(628, 219);
			this.panelHeader.TabIndex = 14;
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(244)))), ((int)(((byte)(254)))));
			this.panel2.Controls.Add(this.panel4);
			this.panel2.Controls.Add(this.panel3);
			this.panel2.Controls.Add(this.lblStatusCaption);
			this.panel2.Controls.Add(this.lblStatusMsg);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 178);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(628, 41);
			this.panel2.TabIndex = 29;
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(147)))), ((int)(((byte)(255)))));
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(628, 4);
			this.panel4.TabIndex = 16;
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(147)))), ((int)(((byte)(255)))));
			this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel3.Location = new System.Drawing.Point(0, 40);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(628, 1);
			this.panel3.TabIndex = 15;
			// 
			// lblStatusCaption
			// 
			this.lblStatusCaption.AutoSize = true;
			this.lblStatusCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStatusCaption.ForeColor = System.Drawing.Color.Red;
			this.lblStatusCaption.Location = new System.Drawing.Point(13, 14);
			this.lblStatusCaption.Name = "lblStatusCaption";
			this.lblStatusCaption.Size = new System.Drawing.Size(59, 16);
			this.lblStatusCaption.TabIndex = 26;
			this.lblStatusCaption.Text = "Status :";
			// 
			// lblStatusMsg
			// 
			this.lblStatusMsg.AutoSize = true;
			this.lblStatusMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStatusMsg.ForeColor = System.Drawing.Color.Black;
			this.lblStatusMsg.Location = new System.Drawing.Point(78, 17);
			this.lblStatusMsg.Name = "lblStatusMsg";
			this.lblStatusMsg.Size = new System.Drawing.Size(11, 13);
			this.lblStatusMsg.TabIndex = 27;
			this.lblStatusMsg.Text = ".";
			// 
			// panel5
			// 
			this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(244)))), ((int)(((byte)(254)))));
			this.panel5.Controls.Add(this.lblProjectName);
			this.panel5.Controls.Add(this.panel6);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(628, 50);
			this.panel5.TabIndex = 28;
			// 
			// lblProjectName
			// 
			this.lblProjectName.AutoSize = true;
			this.lblProjectName.Font = new System.Drawing.Font("Verdana", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblProjectName.ForeColor = System.Drawing.Color.Gray;
			this.lblProjectName.Location = new System.Drawing.Point(169, 10);
			this.lblProjectName.Name = "lblProjectName";
			this.lblProjectName.Size = new System.Drawing.Size(194, 29);
			this.lblProjectName.TabIndex = 16;
			this.lblProjectName.Text = "Cloud Backup";
			this.lblProjectName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// panel6
			// 
			this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(147)))), ((int)(((byte)(255)))));
			this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel6.Location = new System.Drawing.Point(0, 49);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(628, 1);
			this.panel6.TabIndex = 15;
			// 
			// lblClientCode
			// 
			this.lblClientCode.AutoSize = true;
			this.lblClientCode.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblClientCode.ForeColor = System.Drawing.Color.Red;
			this.lblClientCode.Location = new System.Drawing.Point(470, 57);
			this.lblClientCode.Name = "lblClientCode";
			this.lblClientCode.Size = new System.Drawing.Size(151, 18);
			this.lblClientCode.TabIndex = 25;
			this.lblClientCode.Text = "*************";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label9.ForeColor = System.Drawing.Color.Red;
			this.label9.Location = new System.Drawing.Point(358, 58);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(111, 18);
			this.label9.TabIndex = 24;
			this.label9.Text = "Client Code :";
			// 
			// chkClose
			// 
			this.chkClose.AutoSize = true;
			this.chkClose.Checked = true;
			this.chkClose.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkClose.Location = new System.Drawing.Point(7, 101);
			this.chkClose.Name = "chkClose";
			this.chkClose.Size = new System.Drawing.Size(356, 17);
			this.chkClose.TabIndex = 15;
			this.chkClose.Text = "Close Window within 10-15 Sec after Back Up Completion";
			this.chkClose.UseVisualStyleBackColor = true;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label8.ForeColor = System.Drawing.Color.Red;
			this.label8.Location = new System.Drawing.Point(510, 143);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(12, 14);
			this.label8.TabIndex = 23;
			this.label8.Text = ":";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label7.ForeColor = System.Drawing.Color.Red;
			this.label7.Location = new System.Drawing.Point(510, 124);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(12, 14);
			this.label7.TabIndex = 22;
			this.label7.Text = ":";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label6.ForeColor = System.Drawing.Color.LimeGreen;
			this.label6.Location = new System.Drawing.Point(510, 105);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(12, 14);
			this.label6.TabIndex = 21;
			this.label6.Text = ":";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label5.ForeColor = System.Drawing.Color.LimeGreen;
			this.label5.Location = new System.Drawing.Point(510, 87);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(12, 14);
			this.label5.TabIndex = 20;
			this.label5.Text = ":";
			// 
			// lblavailableSize
			// 
			this.lblavailableSize.AutoSize = true;
			this.lblavailableSize.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblavailableSize.ForeColor = System.Drawing.Color.LimeGreen;
			this.lblavailableSize.Location = new System.Drawing.Point(526, 105);
			this.lblavailableSize.Name = "lblavailableSize";
			this.lblavailableSize.Size = new System.Drawing.Size(62, 14);
			this.lblavailableSize.TabIndex = 19;
			this.lblavailableSize.Text = "0.00 MB";
			// 
			// lblTotalSize
			// 
			this.lblTotalSize.AutoSize = true;
			this.lblTotalSize.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTotalSize.ForeColor = System.Drawing.Color.LimeGreen;
			this.lblTotalSize.Location = new System.Drawing.Point(526, 87);
			this.lblTotalSize.Name = "lblTotalSize";
			this.lblTotalSize.Size = new System.Drawing.Size(62, 14);
			this.lblTotalSize.TabIndex = 18;
			this.lblTotalSize.Text = "0.00 MB";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.ForeColor = System.Drawing.Color.LimeGreen;
			this.label3.Location = new System.Drawing.Point(409, 105);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(100, 14);
			this.label3.TabIndex = 17;
			this.label3.Text = "Available Size";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.ForeColor = System.Drawing.Color.LimeGreen;
			this.label2.Location = new System.Drawing.Point(409, 87);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 14);
			this.label2.TabIndex = 16;
			this.label2.Text = "Total Size";
			// 
			// lblPerc
			// 
			this.lblPerc.AutoSize = true;
			this.lblPerc.Location = new System.Drawing.Point(361, 126);
			this.lblPerc.Name = "lblPerc";
			this.lblPerc.Size = new System.Drawing.Size(0, 13);
			this.lblPerc.TabIndex = 15;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.Red;
			this.label1.Location = new System.Drawing.Point(409, 143);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(68, 14);
			this.label1.TabIndex = 13;
			this.label1.Text = "Due Date";
			// 
			// panelGrid
			// 
			this.panelGrid.Controls.Add(this.dgv_CloudDBFileUploadMaster);
			this.panelGrid.Location = new System.Drawing.Point(3, 228);
			this.panelGrid.Name = "panelGrid";
			this.panelGrid.Size = new System.Drawing.Size(628, 274);
			this.panelGrid.TabIndex = 13;
			// 
			// backgroundWorkerDownloadfile
			// 
			this.backgroundWorkerDownloadfile.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerDownloadfile_DoWork);
			this.backgroundWorkerDownloadfile.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerDownloadfile_ProgressChanged);
			// 
			// txtGRowID
			// 
			this.txtGRowID.DataPropertyName = "RowID";
			this.txtGRowID.HeaderText = "RowId";
			this.txtGRowID.Name = "txtGRowID";
			this.txtGRowID.ReadOnly = true;
			this.txtGRowID.Visible = false;
			// 
			// txtGFileName
			// 
			this.txtGFileName.DataPropertyName = "FileName";
			this.txtGFileName.HeaderText = "File Name";
			this.txtGFileName.Name = "txtGFileName";
			this.txtGFileName.ReadOnly = true;
			this.txtGFileName.Width = 150;
			// 
			// txtGFileSize
			// 
			this.txtGFileSize.DataPropertyName = "FileSizeInMB";
			dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.txtGFileSize.DefaultCellStyle = dataGridViewCellStyle;
			this.txtGFileSize.HeaderText = "Size(MB)";
			this.txtGFileSize.Name = "txtGFileSize";
			this.txtGFileSize.ReadOnly = true;
			this.txtGFileSize.Width = 50;
			// 
			// txtGFilePath
			// 
			this.txtGFilePath.DataPropertyName = "FilePath";
			this.txtGFilePath.HeaderText = "File Path";
			this.txtGFilePath.Name = "txtGFilePath";
			this.txtGFilePath.ReadOnly = true;
			this.txtGFilePath.Width = 150;
			// 
			// txtGUploadDateTime
			// 
			this.txtGUploadDateTime.DataPropertyName = "UploadDateTime103";
			this.txtGUploadDateTime.HeaderText = "Upload Date";
			this.txtGUploadDateTime.Name = "txtGUploadDateTime";
			this.txtGUploadDateTime.ReadOnly = true;
			this.txtGUploadDateTime.Width = 115;
			// 
			// txtGDeletebtn
			// 
			this.txtGDeletebtn.DataPropertyName = "RowID";
			this.txtGDeletebtn.HeaderText = "Delete";
			this.txtGDeletebtn.Name = "txtGDeletebtn";
			this.txtGDeletebtn.ReadOnly = true;
			this.txtGDeletebtn.Text = "";
			this.txtGDeletebtn.UseColumnTextForButtonValue = true;
			this.txtGDeletebtn.Width = 50;
			// 
			// txtGDownloadbtn
			// 
			this.txtGDownloadbtn.HeaderText = "Download";
			this.txtGDownloadbtn.Name = "txtGDownloadbtn";
			this.txtGDownloadbtn.ReadOnly = true;
			this.txtGDownloadbtn.Text = "";
			this.txtGDownloadbtn.UseColumnTextForButtonValue = true;
			this.txtGDownloadbtn.Width = 50;
			// 
			// frmDBbackup
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(636, 505);
			this.Controls.Add(this.panelMain);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "frmDBbackup";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Cloud";
			this.Load += new System.EventHandler(this.frmDBbackup_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDBbackup_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.dgv_CloudDBFileUploadMaster)).EndInit();
			this.panelMain.ResumeLayout(false);
			this.pnlDownloadfile.ResumeLayout(false);
			this.pnlDownloadfile.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panelHeader.ResumeLayout(false);
			this.panelHeader.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			this.panelGrid.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
