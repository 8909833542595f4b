/*
 * Part of the MintSync class: it applies a sync file's delete list to the local database, checks
 * company and year ids, unpacks archives through WinRAR, uses FTP and reads the database server's
 * date. Import_DeleteData reads the JSON file and calls Import_DeleteData_Execute for a fixed list
 * of tables. For each table it finds local rows whose key is missing from the file's id list, logs
 * them through Import_DeletedRecord_InsertQuery and deletes them, with ToSqlInList quoting the
 * ids. ObjCon queries use _SQLCON's connection string. UploadFile caches the server connection
 * string in _serverConstr the first time it runs.
 */
using System;

using System.IO;
using System.Data;

using System.Net;
using System.Diagnostics;
using Ionic.Zip;

using System.Data.SqlClient;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DBL;


using EPDP;

namespace MintSync
{
    #region Class - MintSync
    public partial class MintSync
    {


        /// <summary>
        /// JsonData is a file path, not JSON text. The file is read whole, its "deletedata" object
        /// is parsed, and the same path is passed on and logged as FileName.
        /// </summary>
        private void Import_DeleteData(string JsonData)
        {
            string DynamicFile = JsonData;

            string FileContent;
            using (StreamReader jsonContent = new StreamReader(DynamicFile))
            {
                FileContent = jsonContent.ReadToEnd();
            }
            JObject JsonFileObj = (JObject)JsonConvert.DeserializeObject(FileContent);

            // The nested object is parsed again from its own text. A file without a "deletedata"
            // key makes ToString run on null and throws, so the delete step is never reached.
            JObject Delete_Json = (JObject)JsonConvert.DeserializeObject(JsonFileObj["deletedata"].ToString());//DataKye is : deletedata
            if (Delete_Json != null && Delete_Json.ToString().Trim() != "")
            {
                // Tables are handled one at a time in this order, each with its own statements and
                // no transaction around them, so an error partway through leaves the earlier
                // tables already trimmed. codemaster is matched on CodeId and gives no
                // original-row column. Every other table also logs its rowid values.
                Import_DeleteData_Execute("codemaster", "CodeId", Delete_Json, JsonData, "");
                Import_DeleteData_Execute("itemmaster", "rowid", Delete_Json, JsonData, "rowid");
                Import_DeleteData_Execute("GoDownwiseItemOpen", "rowid", Delete_Json, JsonData, "rowid");
                Import_DeleteData_Execute("AccountMaster", "rowid", Delete_Json, JsonData, "rowid");
                Import_DeleteData_Execute("AccountOpenBalance", "rowid", Delete_Json, JsonData, "rowid");
                Import_DeleteData_Execute("GstTaxItemRateWiseMaster", "rowid", Delete_Json, JsonData, "rowid");

                Import_DeleteData_Execute("BillPaymentTypeMst", "rowid", Delete_Json, JsonData, "rowid");
                // From here on, rows are matched on transfer_rowid instead of rowid, but their
                // local rowid is still what gets logged as the original id. accounttransaction
                // comes last, after all the purchase and sales tables.
                Import_DeleteData_Execute("purchasebillmaster", "transfer_rowid", Delete_Json, JsonData, "rowid");
                Import_DeleteData_Execute("purchasemastertrans", "transfer_rowid", Delete_Json, JsonData, "rowid");
                Import_DeleteData_Execute("purchasemaster", "transfer_rowid", Delete_Json, JsonData, "rowid");
                Import_DeleteData_Execute("PurchaseReturnBillMaster", "transfer_rowid", Delete_Json, JsonData, "rowid");
                Import_DeleteData_Execute("PurchaseReturnMstTrans", "transfer_rowid", Delete_Json, JsonData, "rowid");
                Import_DeleteData_Execute("PurchaseReturnMst", "transfer_rowid", Delete_Json, JsonData, "rowid");
                Import_DeleteData_Execute("Salesbillmaster", "transfer_rowid", Delete_Json, JsonData, "rowid");
                Import_DeleteData_Execute("Salesmastertrans", "transfer_rowid", Delete_Json, JsonData, "rowid");
                Import_DeleteData_Execute("Salesmaster", "transfer_rowid", Delete_Json, JsonData, "rowid");
                Import_DeleteData_Execute("SalesReturnBillMaster", "transfer_rowid", Delete_Json, JsonData, "rowid");
                Import_DeleteData_Execute("SalesReturnMstTrans", "transfer_rowid", Delete_Json, JsonData, "rowid");
                Import_DeleteData_Execute("SalesReturnMst", "transfer_rowid", Delete_Json, JsonData, "rowid");

                Import_DeleteData_Execute("accounttransaction", "transfer_rowid", Delete_Json, JsonData, "rowid");
            }
        }
        /// <summary>
        /// Deletes from one table every local row whose key column is not null and not among the
        /// ids listed for that table. Example: the list "1,2,3" against local keys 1, 2, 5, 9 and
        /// NULL selects 5 and 9; those are logged and deleted, and the NULL row stays.
        /// </summary>
        private void Import_DeleteData_Execute(string _del_tablename, string _del_fieldname, JObject Delete_Json, string FileName, string _DeletedORG_RowIdName)
        {
            // JObject lookups are case-sensitive, so the file's table keys must be lowercase to
            // match the mixed-case names passed in. The lowercased name is also what goes into the
            // SQL and the log.
            _del_tablename = _del_tablename.ToLower();

            string _ColumnName = "";

            // Only the first element of the table's array is read; its "rowid" value holds the
            // whole comma-separated list.
            if (Delete_Json[_del_tablename] != null && Delete_Json[_del_tablename][0]["rowid"] != null)
            {
                string _del_rowids = Delete_Json[_del_tablename][0]["rowid"].ToString();//get rowid's  for deleted records
                if (_del_rowids.Trim() != "")
                {

                    string _Inner_fldNM = "@@fname", _Inner_tblnm = "@@tbl";
                    string _Innersql_where = "@@val";

                    // The @@ tokens are placeholders filled in further down. "1=1" lets each
                    // condition start with "and".
                    string _Inner_CondSQl = " and " + _Inner_fldNM + " is not null AND " + _Inner_fldNM + " not in (" + _Innersql_where + ") ";
                    // The stuff(... for XML PATH('')) SQL Server idiom joins the matching values
                    // as ",5,9" and removes the first comma, giving "5,9". It does not depend on
                    // the outer row, so every result row carries the same list, and only Rows[0]
                    // is read later.
                    string _stuffSQL = " stuff((select ','+ convert(varchar(max)," + _Inner_fldNM + ") from " + _Inner_tblnm + " where 1=1 " + _Inner_CondSQl + " for XML PATH('')),1,1,'')  ";

                    string Inner_SQLSTR = "select * , " + _stuffSQL + " as drowid @@ext from " + _Inner_tblnm + " where 1=1 " + _Inner_CondSQl;//cond

                    // Builds the same concatenation for a second column. It is used only when an
                    // original-row column name is given.
                    string Inner_colum = ",stuff((select ','+ convert(varchar(max)," + _Inner_fldNM + ") from " + _Inner_tblnm + " where 1=1 " + _Inner_CondSQl + " for XML PATH('')),1,1,'')  as deletedorgrowid";


                    string _del_rowidList = ToSqlInList(_del_rowids);

                    // The convert(...) token is replaced with the original-row column before the
                    // remaining @@fname tokens become the key column. So deletedorgrowid lists
                    // rowid values while the filter still uses the key column. Doing these Replace
                    // calls in the other order would put the key column in both places.
                    if (_DeletedORG_RowIdName.Trim() != "")
                        _ColumnName = Inner_colum.Replace("convert(varchar(max)," + _Inner_fldNM + ")", "convert(varchar(max)," + _DeletedORG_RowIdName + ")").Replace(_Inner_fldNM, _del_fieldname).Replace(_Inner_tblnm, _del_tablename);
                    else
                        _ColumnName = " ,'' as deletedorgrowid ";


                    // Placeholders are filled in this order: key column, table, extra column, and
                    // the id list last, so text inside the quoted ids is never treated as a
                    // placeholder.
                    DataTable dtdelete = ObjCon.getdata(Inner_SQLSTR
                                                                .Replace(_Inner_fldNM, _del_fieldname)
                                                                .Replace(_Inner_tblnm, _del_tablename)
                                                                .Replace("@@ext", _ColumnName)
                                                                .Replace(_Innersql_where, _del_rowidList)
                                                    , _SQLCON.ConnectionString);

                    // No rows means every local key is in the list, so nothing is logged or
                    // deleted.
                    if (dtdelete.Rows.Count > 0)
                    {
                        // The log entry is written before the delete. The delete reuses the joined
                        // keys from the select, quoted again through ToSqlInList, so it removes
                        // the keys that the select found.
                        Import_DeletedRecord_InsertQuery(_del_tablename, dtdelete.Rows[0]["drowid"].ToString(), FileName, dtdelete.Rows[0]["deletedorgrowid"].ToString());
                        ObjCon.insert_update_delete("delete from " + _del_tablename + " where " + _del_fieldname + " in (" + ToSqlInList(dtdelete.Rows[0]["drowid"].ToString()) + ")", _SQLCON.ConnectionString);//delete records
                    }
                }
            }
        }
        /// <summary>
        /// Turns a comma-separated list into a quoted SQL IN list. Each piece is trimmed, one pair
        /// of surrounding single quotes is removed, blank pieces are skipped, inner quotes are
        /// doubled and the piece is wrapped in quotes. Example: " 12, '15',,x'y" gives
        /// "'12','15','x''y'". If nothing is left it returns NULL, so "in (NULL)" is still valid
        /// SQL; under SQL Server's default ANSI_NULLS, "not in (NULL)" then matches no row.
        /// </summary>
        private static string ToSqlInList(string values)
        {
            System.Collections.Generic.List<string> items = new System.Collections.Generic.List<string>();
            foreach (string part in (values ?? "").Split(','))
            {
                string item = part.Trim();
                if (item.Length >= 2 && item.StartsWith("'") && item.EndsWith("'"))
                    item = item.Substring(1, item.Length - 2);
                if (item.Trim() == "")
                    continue;
                items.Add("'" + item.Replace("'", "''") + "'");
            }
            return items.Count > 0 ? string.Join(",", items.ToArray()) : "NULL";
        }
        /// <summary>
        /// Writes one delete batch to MintSyncDeletedRecordList: the table, the comma list of
        /// removed keys, the sync file path, the server's getdate() and the original row ids. Any
        /// error is swallowed, so a failed log entry never stops the delete that follows.
        /// </summary>
        private void Import_DeletedRecord_InsertQuery(string TableName, string Value, string FileName, string OrgDeletedRowid)
        {
            try
            {
                // A value made of exactly two single-quote characters is stored as an empty
                // string.
                if (OrgDeletedRowid.Trim() == "''") OrgDeletedRowid = "";

                ObjCon.insert_update_delete("insert into MintSyncDeletedRecordList(TableName,Value,FileName,SystemDateTime,DeletedOrgRowId)\n" +
                                          " values('" + TableName.Replace("'", "''") + "','" + Value.Replace("'", "''") + "','" + FileName.Replace("'", "''") + "',getdate(),'" + OrgDeletedRowid.Replace("'", "''") + "')", _SQLCON.ConnectionString);
            }
            catch { }
        }
        /// <summary>
        /// Returns true when companymaster has at least one row with this rowid. A null id is
        /// looked up as an empty string, and quotes are doubled so the id stays inside its string
        /// literal.
        /// </summary>
        private bool Import_CompanyId_Exixts(string compid)
        {
            DataTable dt = ObjDbl.ExecuteDataTable("SELECT * FROM companymaster WHERE rowid='" + (compid ?? "").Replace("'", "''") + "'");
            if (dt.Rows.Count > 0)
                return true; ;
            return false;
        }
        /// <summary>
        /// Runs the same test against fayearmaster.
        /// </summary>
        private bool Import_YearId_Exixts(string yearid)
        {
            DataTable dt = ObjDbl.ExecuteDataTable("SELECT * FROM fayearmaster WHERE rowid='" + (yearid ?? "").Replace("'", "''") + "'");
            if (dt.Rows.Count > 0)
                return true; ;
            return false;
        }
        /// <summary>
        /// Finds WinRAR through its registered open command, runs its x command to unpack
        /// fileNMwithPath into ExtractFolderPath, and blocks until the process exits. If the
        /// registry key does not exist, OpenSubKey returns null and the GetValue call throws
        /// NullReferenceException.
        /// </summary>
        public void ExtractFile(string fileNMwithPath, string ExtractFolderPath)
        {
            // Get the WinRAR.exe from the application executable path. Registry key: "[HKEY_CLASSES_ROOT\WinRAR\Shell\Open\Command]"
            Microsoft.Win32.RegistryKey rzrarKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("WinRAR\\Shell\\Open\\Command");
            object rzrar = rzrarKey.GetValue("");
            String rzrarPath = rzrar.ToString();
            // Removes the first character and the last six, so a value made of a quoted exe path,
            // a space and a quoted %1 becomes the bare path: "C:\Tools\WinRAR.exe" "%1" gives
            // C:\Tools\WinRAR.exe.
            rzrarPath = rzrarPath.Substring(1, rzrarPath.Length - 7);

            //This is the complete file path of the .rar compressed file
            String WinRarFile = fileNMwithPath;

            rzrarKey.Close();
            String Command = " X  " + Path.GetFullPath(WinRarFile) + "  " + Path.GetFullPath(ExtractFolderPath);//don't miss space before and after

            ProcessStartInfo rzrLama = new ProcessStartInfo();
            rzrLama.UseShellExecute = false;
            rzrLama.FileName = rzrarPath;
            rzrLama.Arguments = Command;
            rzrLama.WindowStyle = ProcessWindowStyle.Hidden;
            //This is the Extraction Path of the .RAR Compressed file & should end with " \ "
            rzrLama.WorkingDirectory = Path.GetFullPath(ExtractFolderPath + "\\");


            //Delete Existing File
            try
            {
                // Removes any earlier extraction result first: for D:\in\data.json.zip it deletes
                // D:\in\data.json if that file exists. Replace removes every ".zip" in the path,
                // not only the extension, and a failed delete is ignored.
                if (System.IO.File.Exists(fileNMwithPath.Replace(".zip", "")))
                {
                    System.IO.File.Delete(fileNMwithPath.Replace(".zip", ""));
                }
            }
            catch { }

            Process rzr = new Process();
            rzr.StartInfo = rzrLama;
            rzr.Start();
            // Waits with no timeout. The exit code is not checked.
            rzr.WaitForExit();


            try
            {
                FileInfo fiCompress = new FileInfo(WinRarFile);
            }
            catch (FileNotFoundException exFileNotFound)
            {
                throw exFileNotFound;
            }
        }
        /// <summary>
        /// Tries winrar.exe in the process's current directory first, passing -p with the literal
        /// text '' as the password. Only an exception while starting or waiting, for example when
        /// the exe is missing, falls back to the registry-based ExtractFile. A run that starts and
        /// then fails does not trigger the fallback.
        /// </summary>
        private void ExtractRarFile_winrarexe(string fileNMwithPath, string ExtractFolderPath)
        {
            try
            {
                Process process = new Process();
                process.StartInfo.FileName = Directory.GetCurrentDirectory() + "\\winrar.exe";
                process.StartInfo.CreateNoWindow = true;
                process.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                process.EnableRaisingEvents = true;

                process.StartInfo.Arguments = string.Format("x -p{0} {1} {2}", "''", Path.GetFullPath(fileNMwithPath), Path.GetFullPath(ExtractFolderPath));

                process.Start();
                process.WaitForExit();
            }
            catch (Exception)
            {
                ExtractFile(fileNMwithPath, ExtractFolderPath);
            }
        }

        #region FTP File Transafer

        /// <summary>
        /// Asks the server for the file's size; any reply means the file exists. Every WebException
        /// returns false, whether the status is file-unavailable, something else, or there is no
        /// response at all. So a network or login failure looks the same as a missing file. Other
        /// exception types propagate.
        /// </summary>
        private bool CheckIfFileExistsOnServer(String FTPURL, String FTPUsername, String FTPPwd
                                             , string fileNameOnly)
        {

            FtpWebRequest request = (FtpWebRequest)WebRequest.Create("ftp://" + FTPURL + "/" + fileNameOnly);
            request.Credentials = new NetworkCredential(FTPUsername, FTPPwd);
            request.Method = WebRequestMethods.Ftp.GetFileSize;

            try
            {
                FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                response.Close();
                return true;
            }
            catch (WebException ex)
            {
                FtpWebResponse response = (FtpWebResponse)ex.Response;
                if (response != null && response.StatusCode ==
                    FtpStatusCode.ActionNotTakenFileUnavailable)
                {
                    return false;
                }
            }
            return false;

        }

        /// <summary>
        /// Returns the database server's date as yyyyMMdd (convert style 112), for example
        /// "20240305", or an empty string if the query fails.
        /// </summary>
        string GetCurrentDate112()
        {
            string cdate = "";
            try
            {
                cdate = ObjDbl.ExecuteDataTable("select convert(varchar,getdate(),112) as cdate").Rows[0][0].ToString();
            }
            catch { }
            return cdate;
        }
        /// <summary>
        /// string method to get server date and time as dd/MM/yyyy hh:mm AM/PM
        /// </summary>
        /// <returns></returns>
        public string GetServerDatetimeForDBL()
        {
            // Style 103 gives dd/mm/yyyy. Style 100 looks like "Mar  5 2024  9:30AM"; characters
            // 12 to 17, trimmed, give "9:30", and characters 18 and 19 give "AM". If the result,
            // such as "05/03/2024 9:30 AM", is set on an AccountMasterProperty date property, it
            // reads back as "2024-03-05 9:30 AM".
            return ObjDbl.ExecuteDataTable("Select CONVERT(varchar,getdate(),103) +' '+Rtrim(LTRIM(SUBSTRING(convert(Varchar(30),getdate(),100),12,6)))+' '+Rtrim(LTRIM(SUBSTRING(convert(Varchar(30),getdate(),100),18,2)))  as ServerDate").Rows[0]["ServerDate"].ToString();
        }
        #endregion
        //=========================================Function  for   GetMax ID
        private string GetMAX_ACCTransaction_Id()
        {
            string _TransactionId = "";
            // The first cell is read as text. An empty value starts the ids at "1"; otherwise the
            // text is parsed as a double and incremented, so "41" gives "42".
            DataTable mId = ObjDbl.GetMaxId("Transaction_Id", "AccountTransaction");
            if (mId.Rows[0][0].ToString() == "")
                _TransactionId = "1";
            else
                _TransactionId = (Convert.ToDouble(mId.Rows[0][0].ToString()) + 1).ToString();
            return _TransactionId;
        }
        #region GET and POST FILE
        /// <summary>
        /// Looks up the client by code on the server database, then the FTP host and login for that
        /// client's rowid, and uploads the file under its own name to the host's root. Only the
        /// first matching row of each lookup is used. The reply is JSON whose success is the text
        /// "True" or "False", for example {"result": {"success":"False","message":"client not
        /// registered."}}.
        /// </summary>
        public string UploadFile(string clientcode, string FilePathToupload)
        {
            bool result = false;
            string strmsg = "file not upload.";
            // _serverConstr keeps its value between calls, so once it is filled the server lookup
            // is skipped.
            if (_serverConstr.Trim() == "") _serverConstr = ObjCon.GetCFISI_ConStr();//fetch server constr only once
            DataTable _clientdt = ObjCon.getdata("SELECT * FROM CustomerMaster WHERE ClientCode='" + (clientcode ?? "").Replace("'", "''") + "'", _serverConstr);
                if (_clientdt.Rows.Count > 0)
                {
                    // The client's rowid goes into this query unquoted, taken straight from the
                    // first CustomerMaster row.
                    DataTable _ftpdt = ObjCon.getdata("SELECT * from FTPDetailMaster where CustomerID=" + _clientdt.Rows[0]["rowid"].ToString(), _serverConstr);
                    if (_ftpdt.Rows.Count > 0)
                    {
                          try
                            {
                                    FileInfo file = new FileInfo(FilePathToupload);
                                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new Uri("ftp://" + _ftpdt.Rows[0]["FTPHost"].ToString() + "/" + file.Name));

                                    string user = _ftpdt.Rows[0]["FTPUserName"].ToString();
                                    string password = _ftpdt.Rows[0]["FTPPwd"].ToString();

                                    request.Credentials = new NetworkCredential(user, password);
                                    request.KeepAlive = false;
                                    request.Method = WebRequestMethods.Ftp.UploadFile;
                                    request.UseBinary = true;
                                    request.ContentLength = file.Length;

                                    int buffer = 2048;//2kb
                                    byte[] data = new byte[buffer];

                                    Stream reqStream = request.GetRequestStream();
                                    FileStream fs = file.OpenRead();
                                    // The file is copied in 2048-byte chunks. Read returns 0 at
                                    // end of file, which ends the loop, and each write sends only
                                    // the len bytes actually read.
                                    int len = fs.Read(data, 0, buffer);
                                    while (len != 0)
                                    {
                                        reqStream.Write(data, 0, len);
                                        len = fs.Read(data, 0, buffer);
                                    }
                                    reqStream.Close();
                                    fs.Close();
                                    result = true; 
                                    strmsg = "file uploded sucessfully.";
                            }
                            catch (Exception ex) { result = false; strmsg = ex.Message;  }
                    }
                    else
                        strmsg = "ftp detail not found.";
                }
                else
                    strmsg = "client not registered.";
            // The message is written as an escaped JSON string.
            return "{\"result\":  {\"success\":\"" + result+ "\",\"message\":" + JsonConvert.ToString(strmsg) + "}}";
        }
        #endregion
    }

    #endregion
}
