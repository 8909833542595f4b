/*
 * Imports another client's exported data files on behalf of a requesting client. ImportAllData
 * reads both client codes from the JSON "list", looks up both clients in CustomerMaster and checks
 * that ImportCustomerListMaster links them. It then reads the exporter's FTP details and finds
 * export files newer than the last import recorded for the pair. Each file is downloaded,
 * extracted and run through the import routines, then logged in two tables. The outcome is folded
 * into objJRF and returned as JSON. The FTP upload helper and the export delete-data builder,
 * which lists each table's key values as JSON, stand alongside it.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Mail;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DBL;

namespace MintSync
{
    public partial class MintSync
    {
        #region " Class Level Attribute "
        //* Class level Object Creation Here *//

        #endregion

        private static string SqlText(string value)
        {
            // Null becomes an empty string, and each single quote is doubled so the value can sit
            // inside a quoted SQL literal: O'Brien becomes O''Brien.
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Guards against file names that resolve outside the folder, such as "..\x.zip" or an
        /// absolute path, which Path.Combine would keep as is.
        /// </summary>
        private static bool IsInsideFolder(string folder, string fileName)
        {
            try
            {
                // The trailing separator stops a sibling folder that shares the prefix from
                // matching, for example "C:\M\Import2\a.zip" against the base "C:\M\Import".
                string baseFull = Path.GetFullPath(folder).TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
                string full = Path.GetFullPath(Path.Combine(folder, fileName));
                return full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                // Any path that GetFullPath cannot resolve, such as one with invalid characters,
                // is treated as outside the folder.
                return false;
            }
        }

        /// <summary>
        /// Produces a value that can go into SQL unquoted: " 12 " gives "12", while "abc", null or
        /// a number too big for a long gives "0".
        /// </summary>
        private static string SqlNumber(string value)
        {
            long number;
            return long.TryParse((value ?? "").Trim(), out number) ? number.ToString() : "0";
        }

        /// <summary>
        /// Every exit path writes into objJRF and returns the wrapped JSON. _JsonREturn_Msg
        /// collects messages across all files processed in the call.
        /// </summary>
        public string ImportAllData(string JsonData)
        {
            // Starts from a failure state, so a path that sets no message still reports failure.
            ObjGloble._JRFFailureCode(objJRF);
            _JsonREturn_Msg = "";
            // The placeholder jsonp[a1] is replaced with the serialized objJRF at the end.
            _ReturnJsonPayload_format = "{\"result\" :jsonp[a1]}";
            // Set only when at least one file imports rows, and it decides the success or failure
            // code at the end.
            bool IsScuss = false;

            try
            {
                if (JsonData != null && JsonData.Trim() != "")
                {
                    // Only the first element of the "list" array is read. The cast throws when the
                    // payload is not a JSON object, and the catch below reports that as a failed
                    // import.
                    JObject jsonPayload = (JObject)JsonConvert.DeserializeObject(JsonData);
                    
                    _serverConstr = ObjCon.GetCFISI_ConStr();
                    
                    if (_serverConstr.Trim() != "")
                    {

                        if (jsonPayload["list"][0]["clientcode"] + "" != null && jsonPayload["list"][0]["mintsync_importfromcode"] + "" != null)
                        {
                            string ClientCode = (jsonPayload["list"][0]["clientcode"] + "");
                            // Year, company and user default to "0". They are passed through
                            // SqlNumber because they are placed unquoted in the log inserts.
                            string _Year = "0"; string _ComId = "0"; string _User_id = "0";
                            if (jsonPayload["list"][0]["year_id"] != null && (jsonPayload["list"][0]["year_id"] + "").Trim() != "") _Year = SqlNumber(jsonPayload["list"][0]["year_id"] + "");
                            if (jsonPayload["list"][0]["comp_id"] != null && (jsonPayload["list"][0]["comp_id"] + "").Trim() != "") _ComId = SqlNumber(jsonPayload["list"][0]["comp_id"] + "");
                            if (jsonPayload["list"][0]["user_id"] != null && (jsonPayload["list"][0]["user_id"] + "").Trim() != "") _User_id = SqlNumber(jsonPayload["list"][0]["user_id"] + "");

                            string _ExpoertFromClientCode = (jsonPayload["list"][0]["mintsync_importfromcode"] + "");
                            
                            if (_ExpoertFromClientCode.Trim() != "")
                            {
                                // The requesting client must exist in CustomerMaster; its rowid is
                                // the importer id used in the permission check and the import log.
                                DataTable dtClient = ObjCon.getdata("SELECT * FROM CustomerMaster WHERE ClientCode='" + SqlText(ClientCode) + "'", _serverConstr);
                                if (dtClient != null && dtClient.Rows.Count > 0)
                                {
                                    // The client being imported from is looked up the same way;
                                    // its rowid keys the permission, FTP and export-file queries.
                                    DataTable dtClient_Export = ObjCon.getdata("SELECT * FROM CustomerMaster WHERE ClientCode='" + SqlText(_ExpoertFromClientCode) + "'", _serverConstr);
                                    if (dtClient_Export != null && dtClient_Export.Rows.Count > 0)
                                    {
                                        // A row must link this exporter to this importer,
                                        // otherwise the call stops with "You don't have
                                        // permission."
                                        DataTable dtpermission = ObjCon.getdata("SELECT * from ImportCustomerListMaster where ExportCustomerID=" + dtClient_Export.Rows[0]["rowid"].ToString() + " AND ImportCustomerID in(" + dtClient.Rows[0]["rowid"].ToString() + ")", _serverConstr);
                                        if (dtpermission.Rows.Count > 0)
                                        {
                                            // Only the first FTP row for the exporter is used for
                                            // every file in this call.
                                            DataTable dtftp = ObjCon.getdata("SELECT * from FTPDetailMaster where CustomerID=" + dtClient_Export.Rows[0]["rowid"].ToString(), _serverConstr);
                                            if (dtftp.Rows.Count > 0)
                                            {
                                                // Holds the destination folder with a trailing
                                                // separator, which is passed to the extractor.
                                                string _ImportusingPath = _FolderPath_Main + "\\" + _FolderName_Import + "\\";
                                                // Folder creation errors are ignored here; a folder
                                                // that still does not exist makes the later file
                                                // checks fail.
                                                if (!Directory.Exists(_FolderPath_Main))
                                                {
                                                    try { DirectoryInfo di = Directory.CreateDirectory(_FolderPath_Main); }
                                                    catch { }
                                                }
                                                if (!Directory.Exists(_FolderPath_Main + "\\" + _FolderName_Import)) { try { DirectoryInfo di = Directory.CreateDirectory(_FolderPath_Main + "\\" + _FolderName_Import); } catch { } }



                                                // Selects the exporter's files whose FromDate comes
                                                // after the latest ToDate this importer already
                                                // recorded from this exporter. Dates are compared as
                                                // fixed-width yyyymmdd strings, so string order
                                                // matches date order. With no earlier import, the
                                                // ISNULL fallback lets every file through, and
                                                // ordering by FromDate processes files oldest first.
                                                DataTable dtFilesList = ObjCon.getdata("SELECT distinct e.[filename],e.FromDate,e.ToDate,\n CONVERT(VARCHAR,e.FromDate,112) as fromdate112,CONVERT(VARCHAR,e.ToDate,112) as todate112,CONVERT(VARCHAR,getdate(),112) as Curdate112 \n FROM ExportFileMaster e \n WHERE 1=1  AND CustomerID=" + dtClient_Export.Rows[0]["rowid"].ToString() + "\n AND  CONVERT(VARCHAR,FromDate,112) > (select  isnull(convert(varchar,max(i.todate),112),'19900101')  from importFileMaster i where 1=1 AND CustomerID=" + dtClient.Rows[0]["rowid"].ToString() + "\n AND ExportCustomerID=" + dtClient_Export.Rows[0]["rowid"].ToString() + " )\n order by e.fromdate", _serverConstr);
                                                if (dtFilesList != null && dtFilesList.Rows.Count > 0)
                                                {
                                                 if(dtftp!=null && dtftp.Rows.Count > 0)
                                                {  
                                                    // First pass: downloads every listed file that
                                                    // resolves inside the import folder and that the
                                                    // server check reports as present. A missing file
                                                    // only adds a message, and the second pass then
                                                    // reports it as missing too.
                                                    for (int i = 0; i < dtFilesList.Rows.Count; i++)
                                                    {
                                                        if (IsInsideFolder(_FolderPath_Main + "\\" + _FolderName_Import, dtFilesList.Rows[i]["filename"].ToString()) && CheckIfFileExistsOnServer(dtftp.Rows[0]["FTPHost"].ToString(), dtftp.Rows[0]["FTPUserName"].ToString(), dtftp.Rows[0]["FTPPwd"].ToString(), dtFilesList.Rows[i]["filename"].ToString()) == true)
                                                        {
                                                            DownloadFile(dtftp.Rows[0]["FTPHost"].ToString(), dtftp.Rows[0]["FTPUserName"].ToString(), dtftp.Rows[0]["FTPPwd"].ToString(), _FolderPath_Main  + "\\" +_FolderName_Import, dtFilesList.Rows[i]["filename"].ToString());
                                                        }
                                                        else
                                                        {
                                                            _JsonREturn_Msg =  _JsonREturn_Msg+ "File not exixts on Server.";
                                                        }
                                                    }

                                                    // Second pass: each downloaded archive is extracted
                                                    // and imported. The expected text file is the
                                                    // archive name with ".zip" replaced, so "a.zip"
                                                    // yields "a.txt".
                                                    for (int i = 0; i < dtFilesList.Rows.Count; i++)
                                                    {
                                                        string _FileNamePath = _FolderPath_Main +"\\"+_FolderName_Import+ "\\" + dtFilesList.Rows[i]["filename"].ToString();
                                                        string _FileNamePath_tobe = dtFilesList.Rows[i]["filename"].ToString().Replace(".zip",".txt");

                                                        // Both the archive name and the derived text name
                                                        // must stay inside the import folder before any file
                                                        // is deleted or read.
                                                        if (IsInsideFolder(_FolderPath_Main + "\\" + _FolderName_Import, dtFilesList.Rows[i]["filename"].ToString()) && IsInsideFolder(_FolderPath_Main + "\\" + _FolderName_Import, _FileNamePath_tobe) && File.Exists(_FileNamePath))
                                                        {
                                                            string _FileImportPath = _FolderPath_Main + "\\" + _FolderName_Import + "\\" + _FileNamePath_tobe;

                                                            // Removing an old text file first means the
                                                            // existence check after extraction reflects only
                                                            // this extraction.
                                                            try { if (File.Exists(_FileImportPath)){ File.Delete(_FileImportPath); } }
                                                            catch { }

                                                            ExtractRarFile_winrarexe(_FileNamePath, _ImportusingPath);
                                                            if (File.Exists(_FileImportPath))
                                                            {
                                                                // The three import routines each return a count, and
                                                                // all of them read the same extracted text file in
                                                                // order: masters, then transactions, then account
                                                                // transactions.
                                                                int _Mst = Import_MasterInsert(_FileImportPath);
                                                                int _Trans = Import_TransactionInsert(_FileImportPath);
                                                                int _Acctran = Import_AccountTransaction(_FileImportPath);

                                                                // Runs after the inserts, for the same file.
                                                                Import_DeleteData(_FileImportPath);
                                                                
                                                                System.IO.FileInfo fileinfo = new System.IO.FileInfo(_FileNamePath);
                                                                // The local log row's failure is swallowed, so it
                                                                // cannot stop the server-side log below.
                                                                string q = "insert into MintSyncImportFileMaster(FromDate,ToDate,FileName,FileSize,FromClientCode,InsertDateTime,Comp_id,Year_id,User_id,ClientCode,ExportClientCode)  "
                                                                        + " Values('" + dtFilesList.Rows[i]["fromdate112"].ToString() + "','" + dtFilesList.Rows[i]["todate112"].ToString() + "','" + dtFilesList.Rows[i]["filename"].ToString() + "','" + fileinfo.Length.ToString() + "','" + SqlText(_ExpoertFromClientCode) + "',getdate()," + _ComId + "," + _Year + "," + _User_id + ",'" + SqlText(ClientCode) + "','" + dtClient_Export.Rows[0]["ClientCode"].ToString() + "')";

                                                                try { ObjDbl.ExecuteDataTable(q);} catch { }

                                                                // This ImportFileMaster row supplies the max(todate)
                                                                // the file query compares against, so it moves the
                                                                // import window forward. It is written even when all
                                                                // three counts are zero, so such a file is not
                                                                // offered again.
                                                                q = "insert into ImportFileMaster(CustomerID,FromDate,ToDate,FileName,InserTime,InsertComputerName,IPAddress,FileSize,Comp_id,Year_id,User_id,ExportCustomerID)  "
                                                                    + " values(" + dtClient.Rows[0]["Rowid"].ToString() + ",'" + dtFilesList.Rows[i]["fromdate112"].ToString() + "','" + dtFilesList.Rows[i]["todate112"].ToString() + "','" + dtFilesList.Rows[i]["filename"].ToString() + "',getdate(),'" + ObjDbl.GetCPUName() + "','" + Dns.GetHostByName(Dns.GetHostName()).AddressList[0].ToString() + "','" + fileinfo.Length.ToString() + "'," + _ComId + "," + _Year + "," + _User_id + "," + dtClient_Export.Rows[0]["rowid"].ToString() + ")";

                                                                ObjCon.insert_update_delete(q, _serverConstr);

                                                                
                                                                // One non-zero count from any routine is enough to
                                                                // mark this file, and the whole call, as successful.
                                                                if (_Mst != 0 || _Trans != 0 || _Acctran != 0)
                                                                {
                                                                    IsScuss = true;
                                                                    _JsonREturn_Msg = _JsonREturn_Msg + dtFilesList.Rows[i]["filename"].ToString() + " File Import Succesfully.\n";
                                                                }
                                                                else
                                                                {
                                                                  _JsonREturn_Msg = _JsonREturn_Msg + " Data not Imported.Because Data not match identity.\n";
                                                                }
                                                            }
                                                            else
                                                            {
                                                                _JsonREturn_Msg = _JsonREturn_Msg + "Import " + _FileNamePath_tobe + " file missing.";
                                                            }
                                                        }
                                                        else
                                                        {
                                                            _JsonREturn_Msg = _JsonREturn_Msg + "Import " + dtFilesList.Rows[i]["filename"].ToString() + " file missing.";
                                                        }
                                                    }
                                                    
                                                }
                                                else
                                                {
                                                    // Reached only when the FTP table is empty or null
                                                    // at this point.
                                                    _JsonREturn_Msg = "Ftp Detail Missing.";
                                                }                
                                            }else{
                                                _JsonREturn_Msg = "No Files List To Import.";
                                            }                 
                                            }else{
                                                _JsonREturn_Msg = "FTP detail is missing.";
                                            }                             
                                        }else{
                                                _JsonREturn_Msg = "You don't have permission.";
                                            }                             
                                    }
                                    else
                                    {
                                        _JsonREturn_Msg = "Import From Client not found.";
                                    }
                                }
                                else
                                {
                                    _JsonREturn_Msg = "Client not found for MintSync.";
                                }
                            }
                        }
                    }
                    else
                    {
                        _JsonREturn_Msg = "Server Connection not found.";
                    }

                }
            }
            catch(Exception ex)
            {
                // Any exception, including a missing "list" entry or an FTP error, replaces the
                // collected messages with the exception text.
                _JsonREturn_Msg = "File Import failed.\n" + ex.Message;
            }

            if (IsScuss == false)
            {
                // On failure the collected messages are prefixed again, so a caught exception
                // reads "File Import failed." twice.
                ObjGloble._JRFFailureCode(objJRF, "File Import failed.\n" + _JsonREturn_Msg);
            }
            else
            {
                ObjGloble._JRFSuccessCode(objJRF, _JsonREturn_Msg);
            }
            // The result becomes {"result" : <objJRF as indented JSON>}.
            _ReturnJsonPayload_format = _ReturnJsonPayload_format.Replace("jsonp[a1]", JsonConvert.SerializeObject(objJRF, Newtonsoft.Json.Formatting.Indented));
            return _ReturnJsonPayload_format;
        }

        #region "FTP"
        /// <summary>
        /// Sends a local file to the root of the FTP host under its own file name. It copies the
        /// file in 2048-byte chunks and returns true once all bytes are written. Errors from the
        /// request or the streams are thrown to the caller.
        /// </summary>
        private Boolean UploadFile(string FTPURL, string FTPUsername, string FTPPwd, string FilePathToupload)
        {
            FileInfo objFile = new System.IO.FileInfo(FilePathToupload);
            FtpWebRequest objFTPRequest;

            string url = "ftp://" + FTPURL + "/" + objFile.Name;
            string uname = FTPUsername;
            string pwd = FTPPwd;

            objFTPRequest = (FtpWebRequest)FtpWebRequest.Create(new Uri(url));
            objFTPRequest.Credentials = new NetworkCredential(uname, pwd);
            // KeepAlive false closes the control connection after this one transfer.
            objFTPRequest.KeepAlive = false;
            objFTPRequest.Method = WebRequestMethods.Ftp.UploadFile;
            objFTPRequest.UseBinary = true;
            // ContentLength is set from the file size before the request stream is opened.
            objFTPRequest.ContentLength = objFile.Length;

            int intBufferLength = 2048;
            byte[] objBuffer = new byte[intBufferLength];

            int intContentLength;
            Stream objStream = objFTPRequest.GetRequestStream();
            FileStream objFileStream = objFile.OpenRead();

            intContentLength = objFileStream.Read(objBuffer, 0, intBufferLength);
            while (intContentLength != 0)
            {
                objStream.Write(objBuffer, 0, intContentLength);
                intContentLength = objFileStream.Read(objBuffer, 0, intBufferLength);
            }
            objStream.Close();
            objFileStream.Close();

            return true;
        }

        /// <summary>
        /// Fetches one file from the FTP root into the given folder in binary mode, copying 2048
        /// bytes at a time. FileMode.Create overwrites an existing local copy. Network or login
        /// errors throw to the caller.
        /// </summary>
        private void DownloadFile(string FTPURL, string FTPUsername, string FTPPwd, string filepathToSave, string filename)
        {
            // Rechecked here so the method refuses any name that would write outside the folder,
            // whoever calls it.
            if (!IsInsideFolder(filepathToSave, filename))
            {
                throw new ArgumentException("Invalid file name: " + filename);
            }
            FtpWebRequest request = (FtpWebRequest)FtpWebRequest.Create(new Uri("ftp://" + FTPURL + "/" + filename));
            request.Method = WebRequestMethods.Ftp.DownloadFile;

            request.UseBinary = true;
            request.Credentials = new NetworkCredential(FTPUsername, FTPPwd);

            FtpWebResponse response = (FtpWebResponse)request.GetResponse();

            Stream responseStream = response.GetResponseStream();
            StreamReader reader = new StreamReader(responseStream);
            using (FileStream writeStream = new FileStream(filepathToSave + "\\" + filename, FileMode.Create))
            {

                long length = response.ContentLength;
                int bufferSize = 2048;
                int readCount;
                byte[] buffer = new byte[2048];

                readCount = responseStream.Read(buffer, 0, bufferSize);
                while (readCount > 0)
                {
                    writeStream.Write(buffer, 0, readCount);
                    readCount = responseStream.Read(buffer, 0, bufferSize);

                }
                
            }

            reader.Close();
            response.Close();
            responseStream.Close();
        }

        #region " Export Code "

        /// <summary>
        /// Builds the fragment "deletedata": { "codemaster": [...], "itemmaster": [...], ... }
        /// listing each table's current key values, in the fixed order below. If one table's query
        /// throws, the catch keeps the entries built so far and drops the rest, and the wrapper is
        /// still added.
        /// </summary>
        private string Export_DeleteDATAQuery_Json()
        {
            string _json = "";
            try
            {
                // CODEMASTER is keyed by codeid; every other table uses rowid.
                _json = Export_DeleteDATAQuery_Execute("CODEMASTER", "codeid");
                _json = _json + "," + Export_DeleteDATAQuery_Execute("itemmaster", "rowid");
                _json = _json + "," + Export_DeleteDATAQuery_Execute("GoDownwiseItemOpen", "rowid");
                _json = _json + "," + Export_DeleteDATAQuery_Execute("AccountMaster", "rowid");
                _json = _json + "," + Export_DeleteDATAQuery_Execute("AccountOpenBalance", "rowid");

                _json = _json + "," + Export_DeleteDATAQuery_Execute("GstTaxItemRateWiseMaster", "rowid");
                _json = _json + "," + Export_DeleteDATAQuery_Execute("BillPaymentTypeMst", "rowid");

                _json = _json + "," + Export_DeleteDATAQuery_Execute("PurchaseMaster", "rowid");

                _json = _json + "," + Export_DeleteDATAQuery_Execute("PurchaseMasterTrans", "rowid");
                _json = _json + "," + Export_DeleteDATAQuery_Execute("PurchaseBillMaster", "rowid");

                _json = _json + "," + Export_DeleteDATAQuery_Execute("SalesMaster", "rowid");

                _json = _json + "," + Export_DeleteDATAQuery_Execute("salesmastertrans", "rowid");
                _json = _json + "," + Export_DeleteDATAQuery_Execute("salesbillmaster", "rowid");

                _json = _json + "," + Export_DeleteDATAQuery_Execute("purchasereturnmst", "rowid");

                _json = _json + "," + Export_DeleteDATAQuery_Execute("PurchaseReturnMstTrans", "rowid");
                _json = _json + "," + Export_DeleteDATAQuery_Execute("PurchaseReturnBillMaster", "rowid");

                _json = _json + "," + Export_DeleteDATAQuery_Execute("SalesReturnMst", "rowid");

                _json = _json + "," + Export_DeleteDATAQuery_Execute("SalesReturnMstTrans", "rowid");
                _json = _json + "," + Export_DeleteDATAQuery_Execute("SalesReturnBillMaster", "rowid");

                _json = _json + "," + Export_DeleteDATAQuery_Execute("accounttransaction", "rowid");
            }catch{}
            _json = "\"deletedata\": {" + _json + "}";

            return _json; 

        }

        /// <summary>
        /// Returns one entry, "tablename": [ { "rowid": "v1,v2,..." } ], with the table name
        /// lowercased. Whatever the column, the alias is rowid.
        /// </summary>
        private string Export_DeleteDATAQuery_Execute(string _tablename, string _FieldTocheck)
        {
            string _Script = "";
            string _json = "";

            // FOR XML PATH('') joins ','+value for every row in descending order, and STUFF
            // removes the leading comma: keys 1, 2, 3 give "3,2,1". An empty table yields a single
            // row holding NULL.
            _Script = "SELECT stuff((select ','+ convert(varchar(max),@@fname)  FROM @@tbl order by @@fname desc for XML PATH('')),1,1,'') as rowid ";

            // The placeholders are filled by plain text replacement: the column name is lowercased
            // and the table name is used as given.
            DataTable dt = ObjDbl.ExecuteDataTable(_Script.Replace("@@fname", _FieldTocheck.ToLower()).Replace("@@tbl", _tablename));

            _json = _json + "\"" + _tablename.ToLower() + "\":" + JsonConvert.SerializeObject(dt, Newtonsoft.Json.Formatting.Indented);
            
            return _json;
        }
        #endregion

        #endregion


    }
}
