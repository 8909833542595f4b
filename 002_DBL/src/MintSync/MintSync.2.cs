/*
 * Builds one export package for a client. It reads a JSON request, looks up the client and its FTP
 * details, and collects every row inserted or updated within a date range from a set of master and
 * transaction tables. Those rows are written as one JSON text file, which is zipped and then
 * deleted, and the zip is uploaded over FTP. Two log rows then record the export. The method
 * relies on class fields set elsewhere in the partial class: the export folder and file-name
 * prefix, the connection objects ObjCon, ObjDbl and _SQLCON, and the reply object objJRF. Every
 * outcome inside the main try block, including exceptions, becomes a message wrapped into the
 * returned {"result": ...} text.
 */
using System;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using Ionic.Zip;
using Newtonsoft.Json.Linq;

using DBL;

namespace MintSync
{
    public partial class MintSync
    {
        /// <summary>
        /// Expects JsonData shaped as {"list":[{...}]}, and only the first entry of list is read.
        /// clientcode, from_date and to_date are required; year_id, comp_id and user_id are
        /// optional. Each date comes as three underscore-separated parts with the day first,
        /// DD_MM_YYYY, as the reversal further down shows. Returns the reply JSON as text. Success
        /// is reported only after the zip is uploaded and both log inserts have run; every earlier
        /// exit carries a failure code with its own message.
        /// </summary>
        public string ExportAllData(string JsonData)
        {
            // Puts objJRF in its failure state before any work, so an early exit or an exception
            // still yields a failure reply. The final outcome is written into objJRF again after
            // the try block, with the message chosen by whichever branch ran.
            ObjGloble._JRFFailureCode(objJRF);
            // success becomes true in exactly one place, after the upload and both log inserts. It
            // alone decides between the success and failure reply codes at the end.
            Boolean success = false;
            // The message is cleared per call because every branch below assigns it, and the reply
            // step reads it whatever the outcome.
            _JsonREturn_Msg = "";
            // Reply template. The jsonp[a1] token is replaced at the end with the serialized
            // objJRF, which gives {"result" :{...}}. The field is reset here on every call, so the
            // token is always present when the replacement runs.
            _ReturnJsonPayload_format = "{\"result\" :jsonp[a1]}";

            // Everything from parsing to upload and logging runs inside this try. Any exception,
            // whether from malformed JSON, a short date, a rejected path, a failed FTP transfer or
            // a failed insert, lands in the catch below with its text appended to "File Export
            // failed.".
            try
            {
            // Null, empty or whitespace-only input is answered with "Parameter is missing." before
            // any database or file work.
            if (JsonData != null && JsonData.Trim() != "")
            {
                //Creating  JObject Instance 
                JObject jsonpayload = (JObject)JsonConvert.DeserializeObject(JsonData);
                // The server connection string serves the client and FTP lookups and the
                // ExportFileMaster log insert. An empty value stops the export with "Server
                // Connection not found.".
                _serverConstr = ObjCon.GetCFISI_ConStr();
                if (_serverConstr.Trim() != "")
                {
                    // The required values are read from the first element of the list array. If
                    // list is absent or empty, or clientcode or to_date is missing, the indexing
                    // or ToString call in this condition throws, so those cases reach the catch
                    // block rather than the "Parameter is missing." branch below.
                    if (jsonpayload["list"][0]["clientcode"].ToString() != null && jsonpayload["list"][0]["from_date"] != null && jsonpayload["list"][0]["to_date"].ToString() != null)
                    {
                        string clientcode = "";
                        clientcode = jsonpayload["list"][0]["clientcode"].ToString();
                        // from_date and to_date keep their raw request form here. That form is
                        // used in the file name, and a reordered copy is used in the SQL range.
                        string fromdate = jsonpayload["list"][0]["from_date"].ToString();
                        string todate = jsonpayload["list"][0]["to_date"].ToString();
                        // The three ids default to "0". Each one takes the request value only when
                        // the trimmed value is a whole number, optionally negative, matching
                        // ^-?\d+$; otherwise it stays "0". This matters because they are placed
                        // unquoted into both log INSERT statements, so "12a" or an empty value
                        // falls back to "0" instead of breaking the statement.
                        string year_id = "0", comp_id = "0", user_id = "0";
                        if (jsonpayload["list"][0]["year_id"] != null && jsonpayload["list"][0]["year_id"].ToString().Trim() != "" && Regex.IsMatch(jsonpayload["list"][0]["year_id"].ToString().Trim(), "^-?\\d+$"))
                            year_id = jsonpayload["list"][0]["year_id"].ToString();
                        if (jsonpayload["list"][0]["comp_id"] != null && jsonpayload["list"][0]["comp_id"].ToString().Trim() != "" && Regex.IsMatch(jsonpayload["list"][0]["comp_id"].ToString().Trim(), "^-?\\d+$"))
                            comp_id = jsonpayload["list"][0]["comp_id"].ToString();
                        if (jsonpayload["list"][0]["user_id"] != null && jsonpayload["list"][0]["user_id"].ToString().Trim() != "" && Regex.IsMatch(jsonpayload["list"][0]["user_id"].ToString().Trim(), "^-?\\d+$"))
                            user_id = jsonpayload["list"][0]["user_id"].ToString();
                        // Looks up the client on the server connection. Single quotes in the
                        // client code are doubled, so a'b becomes a''b inside the SQL literal.
                        DataTable dtCustomer = ObjCon.getdata("SELECT * FROM CustomerMaster WHERE ClientCode='" + clientcode.Replace("'", "''") + "'", _serverConstr);
                        // FTP rows are fetched only when the client exists, keyed by the client
                        // row's rowid column. Otherwise dtFTPDetails stays null, and the check
                        // order below reports the missing client before the missing FTP details.
                        DataTable dtFTPDetails = (dtCustomer != null && dtCustomer.Rows.Count > 0) ? ObjCon.getdata("SELECT * from FTPDetailMaster where CustomerID=" + dtCustomer.Rows[0]["rowid"], _serverConstr) : null;
                        if (dtCustomer != null && dtCustomer.Rows.Count > 0)
                        {
                            // Any number of FTP rows passes this check, but only the first row
                            // supplies the host and credentials for the upload.
                            if (dtFTPDetails != null && dtFTPDetails.Rows.Count > 0)
                            {
                                // recordfound is raised by each range query below that returns
                                // rows, and by some child queries. It gates the write, zip, upload
                                // and logging step.
                                Boolean recordfound = false;
                                // Each date must split on '_' into at least three parts. Fewer
                                // parts throw IndexOutOfRangeException on the next lines, and the
                                // request ends as "File Export failed." with that exception's
                                // text.
                                string[] fromtmp = fromdate.Split('_'), totmp = todate.Split('_');

                                // The three parts are reversed into YYYYMMDD, so DD_MM_YYYY
                                // becomes YYYYMMDD. This matches the style 112 text that every
                                // range query compares against. Because that text is fixed-width
                                // and ordered year, month, day, a string BETWEEN orders dates
                                // correctly and includes both end days. Parts after the third are
                                // dropped.
                                string fdate = (fromtmp[2] + fromtmp[1] + fromtmp[0]).Replace("'", "''");
                                string tdate = (totmp[2] + totmp[1] + totmp[0]).Replace("'", "''");

                                // The text file name embeds the raw request dates: prefix +
                                // from_date + "_to_" + to_date + ".txt". The zip path below uses
                                // the same name with .zip in place of .txt.
                                string _txtfilename = _HOMasterFileName_start + fromdate + "_to_" + todate + ".txt";
                                // s is the full path of the JSON text file inside the export
                                // folder. It is later written, zipped and deleted.
                                string s = _FolderPath_Main + "\\" + _FolderName_Export + "\\" + _txtfilename;
                                string _zipfile = _FolderPath_Main + "\\" + _FolderName_Export + "\\" + _txtfilename.Replace(".txt", ".zip");
                                string _exportfolder = _FolderPath_Main + "\\" + _FolderName_Export;
                                // The request dates become part of the file name, so both resolved
                                // paths must stay under the export folder. A date carrying ..\
                                // segments fails this test, and the ArgumentException is reported
                                // through the catch block as "File Export failed." followed by
                                // this text.
                                if (!IsPathInsideFolder(_exportfolder, s) || !IsPathInsideFolder(_exportfolder, _zipfile))
                                    throw new ArgumentException("Invalid from_date or to_date.");


                                // If directory does not exist, create it. 
                                if (!Directory.Exists(_FolderPath_Main))
                                {
                                    // Creation failures for the main folder, and for the export
                                    // folder below, are swallowed. If a folder still does not
                                    // exist, the placeholder create also fails silently, and
                                    // WriteAllText later throws, so the export fails through the
                                    // catch block.
                                    try
                                    {
                                        DirectoryInfo di = Directory.CreateDirectory(_FolderPath_Main);
                                    }
                                    catch { }
                                }

                                // The export subfolder is checked and created separately from the
                                // main folder.
                                if (!Directory.Exists(_FolderPath_Main + "\\" + _FolderName_Export))
                                {
                                    try
                                    {
                                        DirectoryInfo di = Directory.CreateDirectory(_FolderPath_Main + "\\" + _FolderName_Export);
                                    }
                                    catch { }
                                }

                                // An empty placeholder file is created only when none exists at
                                // this path. A file already present with the same dates is left in
                                // place, and its content is replaced later by WriteAllText.
                                if (!System.IO.File.Exists(s))
                                {
                                    try
                                    {
                                        // The stream is released at once, so the file is not held
                                        // open when WriteAllText writes it.
                                        FileStream fs = System.IO.File.Create(s);
                                        fs.Dispose();
                                        fs.Close();
                                    }
                                    catch { }
                                }

                                //Insert tables Querys
                                string qry_codemaster = "SELECT * FROM codemaster WHERE CONVERT(VARCHAR,InsertTime,112) between '" + fdate + "' and '" + tdate + "' ";
                                DataTable dt_codemaster = new DataTable();
                                // All range queries run through ObjDbl.ExecuteDataTable without a
                                // connection string argument. The client lookup and the log
                                // inserts go through ObjCon with explicit strings. Each master
                                // table is read twice: once for rows whose InsertTime falls in the
                                // range, once for rows whose UpdateTime does. A row both inserted
                                // and updated in the range appears in both lists.
                                dt_codemaster = ObjDbl.ExecuteDataTable(qry_codemaster);
                                // A null result counts as no rows. The table is still serialized
                                // into the file later, where a null table becomes JSON null rather
                                // than [].
                                if (dt_codemaster != null && dt_codemaster.Rows.Count > 0)
                                    recordfound = true;

                                //Update tables Querys
                                string qry_codemaster_update = "SELECT *,updatetime=convert(varchar,updatetime,103) FROM codemaster WHERE CONVERT(VARCHAR,UpdateTime,112)  between '" + fdate + "' and '" + tdate + "'"; ;
                                DataTable dt_codemaster_update = new DataTable();
                                // The master update queries add a column computed from UpdateTime
                                // as dd/mm/yyyy text (style 103) next to all original columns. The
                                // purchase, sales and return header update queries further down
                                // use plain SELECT * instead.
                                dt_codemaster_update = ObjDbl.ExecuteDataTable(qry_codemaster_update);
                                if (dt_codemaster_update != null && dt_codemaster_update.Rows.Count > 0)
                                    recordfound = true;

                                //Insert tables Querys
                                string qry_itemmaster = "SELECT * FROM itemmaster WHERE CONVERT(VARCHAR,InsertTime,112) between '" + fdate + "' and '" + tdate + "'";
                                DataTable dt_itemmaster = new DataTable();
                                // The item master and account master below follow the same
                                // insert/update pair as codemaster. Their tables appear in the
                                // file under ItmMstInsert/ItmMstUpdate and
                                // AccMstInsert/AccMstUpdate.
                                dt_itemmaster = ObjDbl.ExecuteDataTable(qry_itemmaster);
                                if (dt_itemmaster != null && dt_itemmaster.Rows.Count > 0)
                                    recordfound = true;

                                //Update tables Querys
                                string qry_itemmaster_update = "SELECT *,updatetime=convert(varchar,updatetime,103) FROM itemmaster WHERE CONVERT(VARCHAR,UpdateTime,112)  between '" + fdate + "' and '" + tdate + "'"; ;
                                DataTable dt_itemmaster_update = new DataTable();
                                dt_itemmaster_update = ObjDbl.ExecuteDataTable(qry_itemmaster_update);
                                if (dt_itemmaster_update != null && dt_itemmaster_update.Rows.Count > 0)
                                    recordfound = true;

                                //Insert tables Querys
                                string qry_accountmaster = "SELECT * FROM accountmaster WHERE CONVERT(VARCHAR,InsertTime,112) between '" + fdate + "' and '" + tdate + "'";
                                DataTable dt_accountmaster = new DataTable();
                                dt_accountmaster = ObjDbl.ExecuteDataTable(qry_accountmaster);
                                if (dt_accountmaster != null && dt_accountmaster.Rows.Count > 0)
                                    recordfound = true;

                                //Update tables Querys
                                string qry_accountmaster_update = "SELECT *,updatetime=convert(varchar,updatetime,103) FROM accountmaster WHERE CONVERT(VARCHAR,UpdateTime,112)  between '" + fdate + "' and '" + tdate + "'"; ;
                                DataTable dt_accountmaster_update = new DataTable();
                                // Like the other flat masters, the account master update rows are
                                // serialized whole into the file; they are not expanded with child
                                // tables.
                                dt_accountmaster_update = ObjDbl.ExecuteDataTable(qry_accountmaster_update);
                                if (dt_accountmaster_update != null && dt_accountmaster_update.Rows.Count > 0)
                                    recordfound = true;

                                //Open Balance
                                string qry_accountopenbalance = "SELECT * FROM AccountOpenBalance WHERE convert(varchar,SystemDateTime,112)  between '" + fdate + "' AND '" + tdate + "'";
                                DataTable dt_accountopenbalance = new DataTable();
                                // Opening balances have no insert/update split. Rows are chosen by
                                // SystemDateTime alone and exported once as AccOpenBalance.
                                dt_accountopenbalance = ObjDbl.ExecuteDataTable(qry_accountopenbalance);

                                if (dt_accountopenbalance != null && dt_accountopenbalance.Rows.Count > 0)
                                    recordfound = true;

                                //Insert tables Querys
                                string qry_GoDownwiseItemOpen = "SELECT * FROM GoDownwiseItemOpen WHERE CONVERT(VARCHAR,InsertTime,112) between '" + fdate + "' and '" + tdate + "'";
                                DataTable dt_GoDownwiseItemOpen = new DataTable();
                                // Godown-wise item openings, VAT types, GST rate-wise masters and
                                // bill payment types below repeat the insert/update pair. Each
                                // pair is exported as two flat arrays under its own short key,
                                // such as GWItOInsert and GWItOUpdate.
                                dt_GoDownwiseItemOpen = ObjDbl.ExecuteDataTable(qry_GoDownwiseItemOpen);
                                if (dt_GoDownwiseItemOpen != null && dt_GoDownwiseItemOpen.Rows.Count > 0)
                                    recordfound = true;

                                //Update tables Querys
                                string qry_GoDownwiseItemOpen_update = "SELECT *,updatetime=convert(varchar,updatetime,103) FROM GoDownwiseItemOpen WHERE CONVERT(VARCHAR,UpdateTime,112)  between '" + fdate + "' and '" + tdate + "'"; ;
                                DataTable dt_GoDownwiseItemOpen_update = new DataTable();
                                dt_GoDownwiseItemOpen_update = ObjDbl.ExecuteDataTable(qry_GoDownwiseItemOpen_update);
                                if (dt_GoDownwiseItemOpen_update != null && dt_GoDownwiseItemOpen_update.Rows.Count > 0)
                                    recordfound = true;



                                //Insert tables Querys
                                string qry_vattypemaster = "SELECT * FROM vattypemaster WHERE CONVERT(VARCHAR,InsertTime,112) between '" + fdate + "' and '" + tdate + "'";
                                DataTable dt_vattypemaster = new DataTable();
                                dt_vattypemaster = ObjDbl.ExecuteDataTable(qry_vattypemaster);
                                if (dt_vattypemaster != null && dt_vattypemaster.Rows.Count > 0)
                                    recordfound = true;

                                //Update tables Querys
                                string qry_vattypemaster_update = "SELECT *,updatetime=convert(varchar,updatetime,103) FROM vattypemaster WHERE CONVERT(VARCHAR,UpdateTime,112)  between '" + fdate + "' and '" + tdate + "'"; ;
                                DataTable dt_vattypemaster_update = new DataTable();
                                dt_vattypemaster_update = ObjDbl.ExecuteDataTable(qry_vattypemaster_update);
                                if (dt_vattypemaster_update != null && dt_vattypemaster_update.Rows.Count > 0)
                                    recordfound = true;




                                //Insert tables Querys
                                string qry_GstTaxItemRateWiseMaster = "SELECT * FROM GstTaxItemRateWiseMaster WHERE CONVERT(VARCHAR,InsertTime,112) between '" + fdate + "' and '" + tdate + "'";
                                DataTable dt_GstTaxItemRateWiseMaster = new DataTable();
                                // The GST rate-wise master uses the same InsertTime/UpdateTime
                                // windows, giving GTIRWmstInsert and GTIRWmstUpdate.
                                dt_GstTaxItemRateWiseMaster = ObjDbl.ExecuteDataTable(qry_GstTaxItemRateWiseMaster);
                                if (dt_GstTaxItemRateWiseMaster != null && dt_GstTaxItemRateWiseMaster.Rows.Count > 0)
                                    recordfound = true;

                                //Update tables Querys
                                string qry_GstTaxItemRateWiseMaster_update = "SELECT *,updatetime=convert(varchar,updatetime,103) FROM GstTaxItemRateWiseMaster WHERE CONVERT(VARCHAR,UpdateTime,112)  between '" + fdate + "' and '" + tdate + "'"; ;
                                DataTable dt_GstTaxItemRateWiseMaster_update = new DataTable();
                                dt_GstTaxItemRateWiseMaster_update = ObjDbl.ExecuteDataTable(qry_GstTaxItemRateWiseMaster_update);
                                if (dt_GstTaxItemRateWiseMaster_update != null && dt_GstTaxItemRateWiseMaster_update.Rows.Count > 0)
                                    recordfound = true;


                                //Insert tables Querys
                                string qry_BillPaymentTypeMst = "SELECT * FROM BillPaymentTypeMst WHERE CONVERT(VARCHAR,InsertTime,112) between '" + fdate + "' and '" + tdate + "'";
                                DataTable dt_BillPaymentTypeMst = new DataTable();
                                // Bill payment types close the list of flat masters, giving
                                // BilPayTypeMstInsert and BilPayTypeMstUpdate.
                                dt_BillPaymentTypeMst = ObjDbl.ExecuteDataTable(qry_BillPaymentTypeMst);
                                if (dt_BillPaymentTypeMst != null && dt_BillPaymentTypeMst.Rows.Count > 0)
                                    recordfound = true;

                                //Update tables Querys
                                string qry_BillPaymentTypeMst_update = "SELECT *,updatetime=convert(varchar,updatetime,103) FROM BillPaymentTypeMst WHERE CONVERT(VARCHAR,UpdateTime,112)  between '" + fdate + "' and '" + tdate + "'"; ;
                                DataTable dt_BillPaymentTypeMst_update = new DataTable();
                                dt_BillPaymentTypeMst_update = ObjDbl.ExecuteDataTable(qry_BillPaymentTypeMst_update);
                                if (dt_BillPaymentTypeMst_update != null && dt_BillPaymentTypeMst_update.Rows.Count > 0)
                                    recordfound = true;





                                //Insert tables Querys
                                string qry_purchasemaster = "SELECT * FROM purchasemaster WHERE CONVERT(VARCHAR,InsertTime,112) between '" + fdate + "' and '" + tdate + "'";
                                DataTable dt_purchasemaster = new DataTable();
                                // Purchase headers start the nested sections. Unlike the flat
                                // masters, each header row found here is expanded below with its
                                // line rows, bill row and account transaction rows.
                                dt_purchasemaster = ObjDbl.ExecuteDataTable(qry_purchasemaster);
                                if (dt_purchasemaster != null && dt_purchasemaster.Rows.Count > 0)
                                    recordfound = true;

                                //Update tables Querys
                                string qry_purchasemaster_update = "SELECT * FROM purchasemaster WHERE CONVERT(VARCHAR,UpdateTime,112)  between '" + fdate + "' and '" + tdate + "'"; ;
                                DataTable dt_purchasemaster_update = new DataTable();
                                // The update range query selects headers whose UpdateTime is in
                                // range. These headers drive the purchasemasterupdate section.
                                dt_purchasemaster_update = ObjDbl.ExecuteDataTable(qry_purchasemaster_update);
                                if (dt_purchasemaster_update != null && dt_purchasemaster_update.Rows.Count > 0)
                                    recordfound = true;

                                //Insert json Generate
                                StringBuilder purchasemasterinsert = new StringBuilder();
                                // Each section string begins with a comma because it is
                                // concatenated after the earlier members of the final object. The
                                // section wraps an array of per-header objects, here
                                // {"purchasemaster":[...]} under the purchasemasterinsert key.
                                purchasemasterinsert.Append(",\"purchasemasterinsert\":{\"purchasemaster\":[");


                                // Builds one object per header row. An empty range leaves the
                                // array as [], because the loop body never runs.
                                for (int i = 0; i < dt_purchasemaster.Rows.Count; i++)
                                {
                                    // The header row is read again by its rowid, so that its full
                                    // column set opens the entry object. The range result only
                                    // supplies the ids that drive each lookup.
                                    string purchasemaster = "SELECT * FROM purchasemaster where rowid='" + dt_purchasemaster.Rows[i]["RowId"] + "'";
                                    DataTable dt_purchasemaster_record = new DataTable();
                                    dt_purchasemaster_record = ObjDbl.ExecuteDataTable(purchasemaster);
                                    if (dt_purchasemaster_record != null && dt_purchasemaster_record.Rows.Count > 0)
                                        recordfound = true;
                                    // Line rows link to the header through purchase_id and bill
                                    // rows through purchase_rowid. The account transaction is
                                    // matched through the header's Account_Transaction_Id value,
                                    // not its rowid.
                                    string purchasemastertrans = "SELECT * FROM purchasemastertrans where purchase_id='" + dt_purchasemaster.Rows[i]["RowId"] + "'";
                                    DataTable dt_purchasemastertrans_record = new DataTable();
                                    dt_purchasemastertrans_record = ObjDbl.ExecuteDataTable(purchasemastertrans);
                                    if (dt_purchasemastertrans_record != null && dt_purchasemastertrans_record.Rows.Count > 0)
                                        recordfound = true;
                                    string purchasebillmaster = "SELECT * FROM purchasebillmaster where purchase_rowid='" + dt_purchasemaster.Rows[i]["RowId"] + "'";
                                    DataTable dt_purchasebillmaster_record = new DataTable();
                                    dt_purchasebillmaster_record = ObjDbl.ExecuteDataTable(purchasebillmaster);
                                    if (dt_purchasebillmaster_record != null && dt_purchasebillmaster_record.Rows.Count > 0)
                                        recordfound = true;
                                    // Every accounttransaction row sharing that transaction_id is
                                    // exported as one array under accounttransaction.
                                    string accounttransaction = "SELECT * FROM accounttransaction where transaction_id='" + dt_purchasemaster.Rows[i]["Account_Transaction_Id"] + "'";
                                    DataTable dt_accounttransaction_record = new DataTable();
                                    dt_accounttransaction_record = ObjDbl.ExecuteDataTable(accounttransaction);
                                    if (dt_accounttransaction_record != null && dt_accounttransaction_record.Rows.Count > 0)
                                        recordfound = true;
                                    // A serialized DataTable looks like "[{...}]". Trimming the
                                    // outer '[', ']' and '}' leaves an open "{...fields" object, so
                                    // the child arrays that follow become extra properties of the
                                    // same object; the values keep their own brackets. For
                                    // example, "[{"RowId":7}]" becomes "{"RowId":7", and this entry
                                    // ends up as {"RowId":7,"purchasemastertrans":[...],...}.
                                    purchasemasterinsert.Append(JsonConvert.SerializeObject(dt_purchasemaster_record, Formatting.Indented).Trim('[', ']', ' ', '\r', '\n').TrimEnd('}'));
                                    // The child property names written here are fixed lower-case
                                    // keys and do not follow the table names' casing in the
                                    // queries.
                                    purchasemasterinsert.Append(",\"purchasemastertrans\":");
                                    purchasemasterinsert.Append(JsonConvert.SerializeObject(dt_purchasemastertrans_record, Formatting.Indented));
                                    purchasemasterinsert.Append(",\"purchasebillmaster\":");
                                    // Only the outer brackets are trimmed, so a single bill row is
                                    // written as a plain object instead of a one-element array;
                                    // none or several stay an array.
                                    purchasemasterinsert.Append(dt_purchasebillmaster_record.Rows.Count == 1 ? JsonConvert.SerializeObject(dt_purchasebillmaster_record, Formatting.Indented).Trim('[', ']', ' ', '\r', '\n') : JsonConvert.SerializeObject(dt_purchasebillmaster_record, Formatting.Indented));
                                    purchasemasterinsert.Append(",\"accounttransaction\":");
                                    purchasemasterinsert.Append(JsonConvert.SerializeObject(dt_accounttransaction_record, Formatting.Indented));
                                    // Closes the entry object that the trimmed header
                                    // serialization left open.
                                    purchasemasterinsert.Append("}");

                                    // The separator is written only between entries, so the array
                                    // gets no trailing comma. For three headers, commas follow
                                    // entries 0 and 1 only.
                                    if ((i + 1) < dt_purchasemaster.Rows.Count)
                                    {
                                        purchasemasterinsert.Append(",");
                                    }
                                }

                                // Closes the header array and then the section object that wraps
                                // it.
                                purchasemasterinsert.Append("]}");

                                //update json generate
                                StringBuilder purchasemasterupdate = new StringBuilder();
                                // Update entries carry the same children as insert entries, plus
                                // an accounttransrowid member.
                                purchasemasterupdate.Append(",\"purchasemasterupdate\":{\"purchasemaster\":[");


                                for (int i = 0; i < dt_purchasemaster_update.Rows.Count; i++)
                                {
                                    // Unlike the insert loop, this loop does not raise recordfound
                                    // from its child queries. The update range query above has
                                    // already raised it whenever this loop has rows to process.
                                    string purchasemaster = "SELECT * FROM purchasemaster where rowid='" + dt_purchasemaster_update.Rows[i]["RowId"] + "'";
                                    DataTable dt_purchasemaster_record = new DataTable();
                                    dt_purchasemaster_record = ObjDbl.ExecuteDataTable(purchasemaster);
                                    string purchasemastertrans = "SELECT * FROM purchasemastertrans where purchase_id='" + dt_purchasemaster_update.Rows[i]["RowId"] + "'";
                                    DataTable dt_purchasemastertrans_record = new DataTable();
                                    dt_purchasemastertrans_record = ObjDbl.ExecuteDataTable(purchasemastertrans);
                                    string purchasebillmaster = "SELECT * FROM purchasebillmaster where purchase_rowid='" + dt_purchasemaster_update.Rows[i]["RowId"] + "'";
                                    DataTable dt_purchasebillmaster_record = new DataTable();
                                    dt_purchasebillmaster_record = ObjDbl.ExecuteDataTable(purchasebillmaster);
                                    string accounttransaction = "SELECT * FROM accounttransaction where transaction_id='" + dt_purchasemaster_update.Rows[i]["Account_Transaction_Id"] + "'";
                                    DataTable dt_accounttransaction_record = new DataTable();
                                    dt_accounttransaction_record = ObjDbl.ExecuteDataTable(accounttransaction);
                                    // Fetches one rowid from the transaction's rows for
                                    // accounttransrowid. The full set of rows sharing that
                                    // transaction id is exported separately just before it.
                                    string accounttransactionrowid = "SELECT TOP 1(rowid) FROM accounttransaction where transaction_id='" + dt_purchasemaster_update.Rows[i]["Account_Transaction_Id"] + "'";
                                    DataTable dt_accounttransaction_record_rowid = new DataTable();
                                    dt_accounttransaction_record_rowid = ObjDbl.ExecuteDataTable(accounttransactionrowid);
                                    purchasemasterupdate.Append(JsonConvert.SerializeObject(dt_purchasemaster_record, Formatting.Indented).Trim('[', ']', ' ', '\r', '\n').TrimEnd('}'));
                                    purchasemasterupdate.Append(",\"purchasemastertrans\":");
                                    purchasemasterupdate.Append(JsonConvert.SerializeObject(dt_purchasemastertrans_record, Formatting.Indented));
                                    purchasemasterupdate.Append(",\"purchasebillmaster\":");
                                    purchasemasterupdate.Append(dt_purchasebillmaster_record.Rows.Count == 1 ? JsonConvert.SerializeObject(dt_purchasebillmaster_record, Formatting.Indented).Trim('[', ']', ' ', '\r', '\n') : JsonConvert.SerializeObject(dt_purchasebillmaster_record, Formatting.Indented));
                                    purchasemasterupdate.Append(",\"accounttransaction\":");
                                    purchasemasterupdate.Append(JsonConvert.SerializeObject(dt_accounttransaction_record, Formatting.Indented));
                                    purchasemasterupdate.Append(",\"accounttransrowid\":");
                                    // The outer brackets are trimmed so the rowid is written as a
                                    // single object, such as {"rowid":12}, not as an array; with
                                    // no row it stays [].
                                    purchasemasterupdate.Append(dt_accounttransaction_record_rowid.Rows.Count == 1 ? JsonConvert.SerializeObject(dt_accounttransaction_record_rowid, Formatting.Indented).Trim('[', ']', ' ', '\r', '\n') : JsonConvert.SerializeObject(dt_accounttransaction_record_rowid, Formatting.Indented));
                                    purchasemasterupdate.Append("}");

                                    // As in the insert section, a comma goes only between entries.
                                    if ((i + 1) < dt_purchasemaster_update.Rows.Count)
                                    {
                                        purchasemasterupdate.Append(",");
                                    }
                                }

                                purchasemasterupdate.Append("]}");


                                //Insert tables Querys
                                string qry_salesmaster = "SELECT * FROM salesmaster where CONVERT(VARCHAR,InsertTime,112) between '" + fdate + "' and '" + tdate + "'";
                                DataTable dt_salesmaster = new DataTable();
                                dt_salesmaster = ObjDbl.ExecuteDataTable(qry_salesmaster);
                                if (dt_salesmaster != null && dt_salesmaster.Rows.Count > 0)
                                    recordfound = true;

                                //Insert json Generate
                                StringBuilder salesmasterinsert = new StringBuilder();
                                salesmasterinsert.Append(",\"salesmasterinsert\":{\"salesmaster\":[");

                                // One entry per sales header in the insert window. Its body has
                                // the same layout as a purchase entry, with salesmastertrans and
                                // salesbillmaster as child keys.
                                for (int i = 0; i < dt_salesmaster.Rows.Count; i++)
                                {
                                    string salesmaster = "SELECT * FROM salesmaster where rowid='" + dt_salesmaster.Rows[i]["RowId"] + "'";
                                    DataTable dt_salesmaster_record = new DataTable();
                                    dt_salesmaster_record = ObjDbl.ExecuteDataTable(salesmaster);
                                    string salesmastertrans = "SELECT * FROM salesmastertrans WHERE sales_id='" + dt_salesmaster.Rows[i]["RowId"] + "'";
                                    DataTable dt_salesmastertrans_record = new DataTable();
                                    dt_salesmastertrans_record = ObjDbl.ExecuteDataTable(salesmastertrans);
                                    string salesbillmaster = "SELECT * FROM salesbillmaster WHERE sales_rowid='" + dt_salesmaster.Rows[i]["RowId"] + "'";
                                    DataTable dt_salesbillmaster_record = new DataTable();
                                    dt_salesbillmaster_record = ObjDbl.ExecuteDataTable(salesbillmaster);
                                    string accounttransaction = "select * from accounttransaction where transaction_id='" + dt_salesmaster.Rows[i]["Account_Transaction_Id"] + "'";
                                    DataTable dt_accounttransaction_record = new DataTable();
                                    dt_accounttransaction_record = ObjDbl.ExecuteDataTable(accounttransaction);
                                    salesmasterinsert.Append(JsonConvert.SerializeObject(dt_salesmaster_record, Formatting.Indented).Trim('[', ']', ' ', '\r', '\n').TrimEnd('}'));
                                    salesmasterinsert.Append(",\"salesmastertrans\":");
                                    salesmasterinsert.Append(JsonConvert.SerializeObject(dt_salesmastertrans_record, Formatting.Indented));
                                    salesmasterinsert.Append(",\"salesbillmaster\":");
                                    // The single-row-to-object rule for bills applies here too.
                                    // One bill row becomes an object; zero or several stay an
                                    // array.
                                    salesmasterinsert.Append(dt_salesbillmaster_record.Rows.Count == 1 ? JsonConvert.SerializeObject(dt_salesbillmaster_record, Formatting.Indented).Trim('[', ']', ' ', '\r', '\n') : JsonConvert.SerializeObject(dt_salesbillmaster_record, Formatting.Indented));
                                    salesmasterinsert.Append(",\"accounttransaction\":");
                                    salesmasterinsert.Append(JsonConvert.SerializeObject(dt_accounttransaction_record, Formatting.Indented));
                                    salesmasterinsert.Append("}");

                                    // Comma only between entries, so the last sales entry is
                                    // followed directly by the closing "]}".
                                    if ((i + 1) < dt_salesmaster.Rows.Count)
                                    {
                                        salesmasterinsert.Append(",");
                                    }
                                }

                                salesmasterinsert.Append("]}");

                                //Update tables Querys
                                string qry_salesmaster_update = "select * from salesmaster where CONVERT(VARCHAR,UpdateTime,112)  between '" + fdate + "' and '" + tdate + "'"; ;
                                DataTable dt_salesmaster_update = new DataTable();
                                // Sales headers whose UpdateTime falls in the range drive the
                                // salesmasterupdate section.
                                dt_salesmaster_update = ObjDbl.ExecuteDataTable(qry_salesmaster_update);
                                if (dt_salesmaster_update != null && dt_salesmaster_update.Rows.Count > 0)
                                    recordfound = true;

                                //Update json Generate
                                StringBuilder salesmasterupdate = new StringBuilder();
                                salesmasterupdate.Append(",\"salesmasterupdate\":{\"salesmaster\":[");

                                // Each update entry repeats the insert entry's children and adds
                                // accounttransrowid, written as one object when a rowid is found
                                // and as [] when none is.
                                for (int i = 0; i < dt_salesmaster_update.Rows.Count; i++)
                                {
                                    string salesmaster = "SELECT * FROM salesmaster where rowid='" + dt_salesmaster_update.Rows[i]["RowId"] + "'";
                                    DataTable dt_salesmaster_record = new DataTable();
                                    dt_salesmaster_record = ObjDbl.ExecuteDataTable(salesmaster);
                                    string salesmastertrans = "SELECT * FROM salesmastertrans WHERE sales_id='" + dt_salesmaster_update.Rows[i]["RowId"] + "'";
                                    DataTable dt_salesmastertrans_record = new DataTable();
                                    dt_salesmastertrans_record = ObjDbl.ExecuteDataTable(salesmastertrans);
                                    string salesbillmaster = "SELECT * FROM salesbillmaster WHERE sales_rowid='" + dt_salesmaster_update.Rows[i]["RowId"] + "'";
                                    DataTable dt_salesbillmaster_record = new DataTable();
                                    dt_salesbillmaster_record = ObjDbl.ExecuteDataTable(salesbillmaster);
                                    string accounttransaction = "select * from accounttransaction where transaction_id='" + dt_salesmaster_update.Rows[i]["Account_Transaction_Id"] + "'";
                                    DataTable dt_accounttransaction_record = new DataTable();
                                    dt_accounttransaction_record = ObjDbl.ExecuteDataTable(accounttransaction);
                                    string accounttransactionrowid = "SELECT TOP 1(rowid) FROM accounttransaction where transaction_id='" + dt_salesmaster_update.Rows[i]["Account_Transaction_Id"] + "'";
                                    DataTable dt_accounttransaction_record_rowid = new DataTable();
                                    dt_accounttransaction_record_rowid = ObjDbl.ExecuteDataTable(accounttransactionrowid);

                                    // The header object is opened by the same trimming as the
                                    // other sections. The members appended after it, closed by the
                                    // "}" below, complete the entry.
                                    salesmasterupdate.Append(JsonConvert.SerializeObject(dt_salesmaster_record, Formatting.Indented).Trim('[', ']', ' ', '\r', '\n').TrimEnd('}'));
                                    salesmasterupdate.Append(",\"salesmastertrans\":");
                                    salesmasterupdate.Append(JsonConvert.SerializeObject(dt_salesmastertrans_record, Formatting.Indented));
                                    salesmasterupdate.Append(",\"salesbillmaster\":");
                                    salesmasterupdate.Append(dt_salesbillmaster_record.Rows.Count == 1 ? JsonConvert.SerializeObject(dt_salesbillmaster_record, Formatting.Indented).Trim('[', ']', ' ', '\r', '\n') : JsonConvert.SerializeObject(dt_salesbillmaster_record, Formatting.Indented));
                                    salesmasterupdate.Append(",\"accounttransaction\":");
                                    salesmasterupdate.Append(JsonConvert.SerializeObject(dt_accounttransaction_record, Formatting.Indented));
                                    salesmasterupdate.Append(",\"accounttransrowid\":");
                                    salesmasterupdate.Append(dt_accounttransaction_record_rowid.Rows.Count == 1 ? JsonConvert.SerializeObject(dt_accounttransaction_record_rowid, Formatting.Indented).Trim('[', ']', ' ', '\r', '\n') : JsonConvert.SerializeObject(dt_accounttransaction_record_rowid, Formatting.Indented));
                                    salesmasterupdate.Append("}");

                                    if ((i + 1) < dt_salesmaster_update.Rows.Count)
                                    {
                                        salesmasterupdate.Append(",");
                                    }
                                }

                                salesmasterupdate.Append("]}");


                                //Insert tables Querys
                                string qry_purchasereturnmst = "SELECT * FROM purchasereturnmst WHERE CONVERT(VARCHAR,InsertTime,112) between '" + fdate + "' and '" + tdate + "'"; ;
                                DataTable dt_purchasereturnmst = new DataTable();
                                // Purchase-return headers by InsertTime drive the
                                // purchasereturninsert section, whose array key is
                                // purchasereturnmst.
                                dt_purchasereturnmst = ObjDbl.ExecuteDataTable(qry_purchasereturnmst);
                                if (dt_purchasereturnmst != null && dt_purchasereturnmst.Rows.Count > 0)
                                    recordfound = true;

                                //Insert json generate
                                StringBuilder purchasereturninsert = new StringBuilder();
                                purchasereturninsert.Append(",\"purchasereturninsert\":{\"purchasereturnmst\":[");

                                for (int i = 0; i < dt_purchasereturnmst.Rows.Count; i++)
                                {
                                    string purchasereturnmst = "SELECT * FROM purchasereturnmst where rowid='" + dt_purchasereturnmst.Rows[i]["RowId"] + "'";
                                    DataTable dt_purchasereturnmst_record = new DataTable();
                                    dt_purchasereturnmst_record = ObjDbl.ExecuteDataTable(purchasereturnmst);
                                    // Purchase-return lines are matched on a column named
                                    // sales_id, and bills on purchasereturn_rowid. The entry keys
                                    // are purchasereturnmsttrans and purchasereturnbillmaster, in
                                    // lower case.
                                    string PurchaseReturnMstTrans = "SELECT * FROM PurchaseReturnMstTrans WHERE sales_id='" + dt_purchasereturnmst.Rows[i]["RowId"] + "'";
                                    DataTable dt_PurchaseReturnMstTrans_record = new DataTable();
                                    dt_PurchaseReturnMstTrans_record = ObjDbl.ExecuteDataTable(PurchaseReturnMstTrans);
                                    string purchasereturnbillmaster = "SELECT * FROM purchasereturnbillmaster where purchasereturn_rowid='" + dt_purchasereturnmst.Rows[i]["RowId"] + "'";
                                    DataTable dt_purchasereturnbillmaster_record = new DataTable();
                                    dt_purchasereturnbillmaster_record = ObjDbl.ExecuteDataTable(purchasereturnbillmaster);
                                    string accounttransaction = "select * from accounttransaction where transaction_id='" + dt_purchasereturnmst.Rows[i]["Account_Transaction_Id"] + "'";
                                    DataTable dt_accounttransaction_record = new DataTable();
                                    dt_accounttransaction_record = ObjDbl.ExecuteDataTable(accounttransaction);

                                    purchasereturninsert.Append(JsonConvert.SerializeObject(dt_purchasereturnmst_record, Formatting.Indented).Trim('[', ']', ' ', '\r', '\n').TrimEnd('}'));
                                    purchasereturninsert.Append(",\"purchasereturnmsttrans\":");
                                    purchasereturninsert.Append(JsonConvert.SerializeObject(dt_PurchaseReturnMstTrans_record, Formatting.Indented));
                                    purchasereturninsert.Append(",\"purchasereturnbillmaster\":");
                                    purchasereturninsert.Append(dt_purchasereturnbillmaster_record.Rows.Count == 1 ? JsonConvert.SerializeObject(dt_purchasereturnbillmaster_record, Formatting.Indented).Trim('[', ']', ' ', '\r', '\n') : JsonConvert.SerializeObject(dt_purchasereturnbillmaster_record, Formatting.Indented));
                                    purchasereturninsert.Append(",\"accounttransaction\":");
                                    purchasereturninsert.Append(JsonConvert.SerializeObject(dt_accounttransaction_record, Formatting.Indented));
                                    purchasereturninsert.Append("}");

                                    // Comma only between entries; the section closes with "]}"
                                    // after the loop.
                                    if ((i + 1) < dt_purchasereturnmst.Rows.Count)
                                    {
                                        purchasereturninsert.Append(",");
                                    }
                                }

                                purchasereturninsert.Append("]}");

                                //Update tables Querys
                                string qry_purchasereturnmst_update = "SELECT * FROM purchasereturnmst WHERE CONVERT(VARCHAR,UpdateTime,112)  between '" + fdate + "' and '" + tdate + "'"; ;
                                DataTable dt_purchasereturnmst_update = new DataTable();
                                // Purchase-return headers whose UpdateTime is in range drive
                                // purchasereturnupdate, which carries the extra accounttransrowid
                                // member.
                                dt_purchasereturnmst_update = ObjDbl.ExecuteDataTable(qry_purchasereturnmst_update);
                                if (dt_purchasereturnmst_update != null && dt_purchasereturnmst_update.Rows.Count > 0)
                                    recordfound = true;

                                //Update json generate
                                StringBuilder purchasereturnupdate = new StringBuilder();
                                purchasereturnupdate.Append(",\"purchasereturnupdate\":{\"purchasereturnmst\":[");

                                for (int i = 0; i < dt_purchasereturnmst_update.Rows.Count; i++)
                                {
                                    string purchasereturnmst = "SELECT * FROM purchasereturnmst where rowid='" + dt_purchasereturnmst_update.Rows[i]["RowId"] + "'";
                                    DataTable dt_purchasereturnmst_record = new DataTable();
                                    dt_purchasereturnmst_record = ObjDbl.ExecuteDataTable(purchasereturnmst);
                                    string PurchaseReturnMstTrans = "SELECT * FROM PurchaseReturnMstTrans WHERE sales_id='" + dt_purchasereturnmst_update.Rows[i]["RowId"] + "'";
                                    DataTable dt_PurchaseReturnMstTrans_record = new DataTable();
                                    dt_PurchaseReturnMstTrans_record = ObjDbl.ExecuteDataTable(PurchaseReturnMstTrans);
                                    string purchasereturnbillmaster = "SELECT * FROM purchasereturnbillmaster where purchasereturn_rowid='" + dt_purchasereturnmst_update.Rows[i]["RowId"] + "'";
                                    DataTable dt_purchasereturnbillmaster_record = new DataTable();
                                    dt_purchasereturnbillmaster_record = ObjDbl.ExecuteDataTable(purchasereturnbillmaster);
                                    string accounttransaction = "SELECT * FROM accounttransaction where transaction_id='" + dt_purchasereturnmst_update.Rows[i]["Account_Transaction_Id"] + "'";
                                    DataTable dt_accounttransaction_record = new DataTable();
                                    dt_accounttransaction_record = ObjDbl.ExecuteDataTable(accounttransaction);
                                    // Same single-rowid lookup as in the purchase and sales update
                                    // sections, keyed by this return header's
                                    // Account_Transaction_Id.
                                    string accounttransactionrowid = "SELECT TOP 1(rowid) FROM accounttransaction where transaction_id='" + dt_purchasereturnmst_update.Rows[i]["Account_Transaction_Id"] + "'";
                                    DataTable dt_accounttransaction_record_rowid = new DataTable();
                                    dt_accounttransaction_record_rowid = ObjDbl.ExecuteDataTable(accounttransactionrowid);

                                    purchasereturnupdate.Append(JsonConvert.SerializeObject(dt_purchasereturnmst_record, Formatting.Indented).Trim('[', ']', ' ', '\r', '\n').TrimEnd('}'));
                                    purchasereturnupdate.Append(",\"purchasereturnmsttrans\":");
                                    purchasereturnupdate.Append(JsonConvert.SerializeObject(dt_PurchaseReturnMstTrans_record, Formatting.Indented));
                                    purchasereturnupdate.Append(",\"purchasereturnbillmaster\":");
                                    purchasereturnupdate.Append(dt_purchasereturnbillmaster_record.Rows.Count == 1 ? JsonConvert.SerializeObject(dt_purchasereturnbillmaster_record, Formatting.Indented).Trim('[', ']', ' ', '\r', '\n') : JsonConvert.SerializeObject(dt_purchasereturnbillmaster_record, Formatting.Indented));
                                    purchasereturnupdate.Append(",\"accounttransaction\":");
                                    purchasereturnupdate.Append(JsonConvert.SerializeObject(dt_accounttransaction_record, Formatting.Indented));
                                    purchasereturnupdate.Append(",\"accounttransrowid\":");
                                    purchasereturnupdate.Append(dt_accounttransaction_record_rowid.Rows.Count == 1 ? JsonConvert.SerializeObject(dt_accounttransaction_record_rowid, Formatting.Indented).Trim('[', ']', ' ', '\r', '\n') : JsonConvert.SerializeObject(dt_accounttransaction_record_rowid, Formatting.Indented));
                                    purchasereturnupdate.Append("}");

                                    if ((i + 1) < dt_purchasereturnmst_update.Rows.Count)
                                    {
                                        purchasereturnupdate.Append(",");
                                    }
                                }

                                purchasereturnupdate.Append("]}");



                                //Insert tables Querys
                                string qry_salesreturnmst = "SELECT * FROM salesReturnMst WHERE CONVERT(VARCHAR,InsertTime,112) between '" + fdate + "' and '" + tdate + "'"; ;
                                DataTable dt_salesReturnMst = new DataTable();
                                // Sales-return headers by InsertTime drive salesreturninsert,
                                // whose array key is salesreturnmst.
                                dt_salesReturnMst = ObjDbl.ExecuteDataTable(qry_salesreturnmst);
                                if (dt_salesReturnMst != null && dt_salesReturnMst.Rows.Count > 0)
                                    recordfound = true;

                                //Insert json generate
                                StringBuilder salesreturninsert = new StringBuilder();
                                salesreturninsert.Append(",\"salesreturninsert\":{\"salesreturnmst\":[");

                                for (int i = 0; i < dt_salesReturnMst.Rows.Count; i++)
                                {
                                    string salesReturnMst = "SELECT * FROM salesReturnMst where rowid='" + dt_salesReturnMst.Rows[i]["RowId"] + "'";
                                    DataTable dt_salesReturnMst_record = new DataTable();
                                    dt_salesReturnMst_record = ObjDbl.ExecuteDataTable(salesReturnMst);
                                    // Sales-return lines are matched on a column named
                                    // purchase_id, and bills on salesreturn_rowid.
                                    string SalesReturnMstTrans = "SELECT * FROM SalesReturnMstTrans WHERE purchase_id='" + dt_salesReturnMst.Rows[i]["RowId"] + "'";
                                    DataTable dt_SalesReturnMstTrans_record = new DataTable();
                                    dt_SalesReturnMstTrans_record = ObjDbl.ExecuteDataTable(SalesReturnMstTrans);
                                    string salesreturnbillmaster = "SELECT * FROM salesreturnbillmaster where salesreturn_rowid='" + dt_salesReturnMst.Rows[i]["RowId"] + "'";
                                    DataTable dt_salesreturnbillmaster_record = new DataTable();
                                    dt_salesreturnbillmaster_record = ObjDbl.ExecuteDataTable(salesreturnbillmaster);
                                    string accounttransaction = "select * from accounttransaction where transaction_id='" + dt_salesReturnMst.Rows[i]["Account_Transaction_Id"] + "'";
                                    DataTable dt_accounttransaction_record = new DataTable();
                                    dt_accounttransaction_record = ObjDbl.ExecuteDataTable(accounttransaction);
                                    salesreturninsert.Append(JsonConvert.SerializeObject(dt_salesReturnMst_record, Formatting.Indented).Trim('[', ']', ' ', '\r', '\n').TrimEnd('}'));
                                    salesreturninsert.Append(",\"salesreturnmsttrans\":");
                                    salesreturninsert.Append(JsonConvert.SerializeObject(dt_SalesReturnMstTrans_record, Formatting.Indented));
                                    salesreturninsert.Append(",\"salesreturnbillmaster\":");
                                    salesreturninsert.Append(dt_salesreturnbillmaster_record.Rows.Count == 1 ? JsonConvert.SerializeObject(dt_salesreturnbillmaster_record, Formatting.Indented).Trim('[', ']', ' ', '\r', '\n') : JsonConvert.SerializeObject(dt_salesreturnbillmaster_record, Formatting.Indented));
                                    salesreturninsert.Append(",\"accounttransaction\":");
                                    salesreturninsert.Append(JsonConvert.SerializeObject(dt_accounttransaction_record, Formatting.Indented));
                                    salesreturninsert.Append("}");

                                    if ((i + 1) < dt_salesReturnMst.Rows.Count)
                                    {
                                        salesreturninsert.Append(",");
                                    }
                                }

                                salesreturninsert.Append("]}");

                                //Update tables Querys
                                string qry_salesReturnMst_update = "SELECT * FROM salesReturnMst WHERE CONVERT(VARCHAR,UpdateTime,112)  between '" + fdate + "' and '" + tdate + "'"; ;
                                DataTable dt_salesReturnMst_update = new DataTable();
                                // Sales-return headers by UpdateTime drive salesreturnupdate,
                                // which adds accounttransrowid like the other update sections.
                                dt_salesReturnMst_update = ObjDbl.ExecuteDataTable(qry_salesReturnMst_update);
                                if (dt_salesReturnMst_update != null && dt_salesReturnMst_update.Rows.Count > 0)
                                    recordfound = true;

                                //Update json generate
                                StringBuilder salesreturnupdate = new StringBuilder();
                                salesreturnupdate.Append(",\"salesreturnupdate\":{\"salesreturnmst\":[");

                                for (int i = 0; i < dt_salesReturnMst_update.Rows.Count; i++)
                                {
                                    string salesReturnMst = "SELECT * FROM salesReturnMst where rowid='" + dt_salesReturnMst_update.Rows[i]["RowId"] + "'";
                                    DataTable dt_salesReturnMst_record = new DataTable();
                                    dt_salesReturnMst_record = ObjDbl.ExecuteDataTable(salesReturnMst);
                                    string SalesReturnMstTrans = "SELECT * FROM SalesReturnMstTrans WHERE purchase_id='" + dt_salesReturnMst_update.Rows[i]["RowId"] + "'";
                                    DataTable dt_SalesReturnMstTrans_record = new DataTable();
                                    dt_SalesReturnMstTrans_record = ObjDbl.ExecuteDataTable(SalesReturnMstTrans);
                                    string salesreturnbillmaster = "SELECT * FROM salesreturnbillmaster where salesreturn_rowid='" + dt_salesReturnMst_update.Rows[i]["RowId"] + "'";
                                    DataTable dt_salesreturnbillmaster_record = new DataTable();
                                    dt_salesreturnbillmaster_record = ObjDbl.ExecuteDataTable(salesreturnbillmaster);
                                    string accounttransaction = "SELECT * FROM accounttransaction where transaction_id='" + dt_salesReturnMst_update.Rows[i]["Account_Transaction_Id"] + "'";
                                    DataTable dt_accounttransaction_record = new DataTable();
                                    dt_accounttransaction_record = ObjDbl.ExecuteDataTable(accounttransaction);
                                    string accounttransactionrowid = "SELECT TOP 1(rowid) FROM accounttransaction where transaction_id='" + dt_salesReturnMst_update.Rows[i]["Account_Transaction_Id"] + "'";
                                    DataTable dt_accounttransaction_record_rowid = new DataTable();
                                    dt_accounttransaction_record_rowid = ObjDbl.ExecuteDataTable(accounttransactionrowid);

                                    salesreturnupdate.Append(JsonConvert.SerializeObject(dt_salesReturnMst_record, Formatting.Indented).Trim('[', ']', ' ', '\r', '\n').TrimEnd('}'));
                                    salesreturnupdate.Append(",\"salesreturnmsttrans\":");
                                    salesreturnupdate.Append(JsonConvert.SerializeObject(dt_SalesReturnMstTrans_record, Formatting.Indented));
                                    salesreturnupdate.Append(",\"salesreturnbillmaster\":");
                                    salesreturnupdate.Append(dt_salesreturnbillmaster_record.Rows.Count == 1 ? JsonConvert.SerializeObject(dt_salesreturnbillmaster_record, Formatting.Indented).Trim('[', ']', ' ', '\r', '\n') : JsonConvert.SerializeObject(dt_salesreturnbillmaster_record, Formatting.Indented));
                                    salesreturnupdate.Append(",\"accounttransaction\":");
                                    salesreturnupdate.Append(JsonConvert.SerializeObject(dt_accounttransaction_record, Formatting.Indented));
                                    salesreturnupdate.Append(",\"accounttransrowid\":");
                                    salesreturnupdate.Append(dt_accounttransaction_record_rowid.Rows.Count == 1 ? JsonConvert.SerializeObject(dt_accounttransaction_record_rowid, Formatting.Indented).Trim('[', ']', ' ', '\r', '\n') : JsonConvert.SerializeObject(dt_accounttransaction_record_rowid, Formatting.Indented));
                                    salesreturnupdate.Append("}");

                                    if ((i + 1) < dt_salesReturnMst_update.Rows.Count)
                                    {
                                        salesreturnupdate.Append(",");
                                    }
                                }

                                salesreturnupdate.Append("]}");


                                //Insert tables Querys
                                string qry_accounttransaction = "SELECT * FROM accounttransaction where CONVERT(VARCHAR,InsertTime,112) between '" + fdate + "' and '" + tdate + "'"; ;
                                DataTable dt_accounttransaction = new DataTable();
                                // Account transactions form the last pair of sections. Each entry
                                // is keyed by rowid and splits the row by transaction_type into
                                // cr, cp, br and bp arrays, rather than adding child tables.
                                dt_accounttransaction = ObjDbl.ExecuteDataTable(qry_accounttransaction);
                                if (dt_accounttransaction != null && dt_accounttransaction.Rows.Count > 0)
                                    recordfound = true;

                                //Insert json generate
                                StringBuilder acctransinsert = new StringBuilder();
                                acctransinsert.Append(",\"acctransinsert\":{\"acctrans\":[");
                                for (int i = 0; i < dt_accounttransaction.Rows.Count; i++)
                                {
                                    // Only rowid and Transaction_Date open each insert entry. The
                                    // update loop below opens with rowid and updatetime instead.
                                    string acctrans_date = "SELECT rowid,Transaction_Date FROM accounttransaction WHERE rowid='" + dt_accounttransaction.Rows[i]["RowId"] + "'";
                                    DataTable dt_acctrans_date = new DataTable();
                                    dt_acctrans_date = ObjDbl.ExecuteDataTable(acctrans_date);
                                    // The four queries share the same rowid filter and differ only
                                    // in transaction_type. The row therefore appears in the array
                                    // named after its type, and the other three are []. A row of
                                    // any other type shows up only through its rowid and date.
                                    string cr_query = "SELECT * FROM accounttransaction WHERE transaction_type='cr' and rowid='" + dt_accounttransaction.Rows[i]["RowId"] + "' ";
                                    DataTable dt_cr = new DataTable();
                                    dt_cr = ObjDbl.ExecuteDataTable(cr_query);
                                    string cp_query = "SELECT * FROM accounttransaction WHERE transaction_type='cp' and rowid='" + dt_accounttransaction.Rows[i]["RowId"] + "' ";
                                    DataTable dt_cp = new DataTable();
                                    dt_cp = ObjDbl.ExecuteDataTable(cp_query);
                                    string br_query = "SELECT * FROM accounttransaction WHERE transaction_type='br' and rowid='" + dt_accounttransaction.Rows[i]["RowId"] + "' ";
                                    DataTable dt_br = new DataTable();
                                    dt_br = ObjDbl.ExecuteDataTable(br_query);
                                    string bp_query = "SELECT * FROM accounttransaction WHERE transaction_type='bp' and rowid='" + dt_accounttransaction.Rows[i]["RowId"] + "' ";
                                    DataTable dt_bp = new DataTable();
                                    dt_bp = ObjDbl.ExecuteDataTable(bp_query);
                                    // Here every '[', ']' and '}' in the serialized text is
                                    // removed, not only the outer ones. That leaves
                                    // {"rowid":...,"Transaction_Date":... open, so the four type
                                    // arrays join as further members, and the "}" appended after
                                    // them closes the entry.
                                    acctransinsert.Append(JsonConvert.SerializeObject(dt_acctrans_date, Formatting.Indented).Replace("[", "").Replace("]", "").Replace("}", ""));
                                    acctransinsert.Append(",\"cr\":");
                                    acctransinsert.Append(JsonConvert.SerializeObject(dt_cr, Formatting.Indented));
                                    acctransinsert.Append(",\"cp\":");
                                    acctransinsert.Append(JsonConvert.SerializeObject(dt_cp, Formatting.Indented));
                                    acctransinsert.Append(",\"br\":");
                                    acctransinsert.Append(JsonConvert.SerializeObject(dt_br, Formatting.Indented));
                                    acctransinsert.Append(",\"bp\":");
                                    acctransinsert.Append(JsonConvert.SerializeObject(dt_bp, Formatting.Indented));
                                    acctransinsert.Append("}");

                                    // Comma only between entries, as in every other section.
                                    if ((i + 1) < dt_accounttransaction.Rows.Count)
                                    {
                                        acctransinsert.Append(",");
                                    }
                                }

                                acctransinsert.Append("]}");

                                //Update tables Querys
                                string qry_accounttransaction_update = "SELECT * FROM accounttransaction where CONVERT(VARCHAR,UpdateTime,112)  between '" + fdate + "' and '" + tdate + "'"; ;
                                DataTable dt_accounttransaction_update = new DataTable();
                                // Transactions whose UpdateTime is in range drive the
                                // acctransupdate section.
                                dt_accounttransaction_update = ObjDbl.ExecuteDataTable(qry_accounttransaction_update);
                                if (dt_accounttransaction_update != null && dt_accounttransaction_update.Rows.Count > 0)
                                    recordfound = true;

                                //Update json generate
                                StringBuilder acctransupdate = new StringBuilder();
                                acctransupdate.Append(",\"acctransupdate\":{\"acctrans\":[");
                                for (int i = 0; i < dt_accounttransaction_update.Rows.Count; i++)
                                {
                                    string acctrans_date = "SELECT rowid,updatetime FROM accounttransaction WHERE rowid='" + dt_accounttransaction_update.Rows[i]["RowId"] + "'";
                                    DataTable dt_acctrans_date = new DataTable();
                                    dt_acctrans_date = ObjDbl.ExecuteDataTable(acctrans_date);
                                    string cr_query = "SELECT * FROM accounttransaction WHERE transaction_type='cr' and rowid='" + dt_accounttransaction_update.Rows[i]["RowId"] + "' ";
                                    DataTable dt_cr = new DataTable();
                                    dt_cr = ObjDbl.ExecuteDataTable(cr_query);
                                    string cp_query = "SELECT * FROM accounttransaction WHERE transaction_type='cp' and rowid='" + dt_accounttransaction_update.Rows[i]["RowId"] + "' ";
                                    DataTable dt_cp = new DataTable();
                                    dt_cp = ObjDbl.ExecuteDataTable(cp_query);
                                    string br_query = "SELECT * FROM accounttransaction WHERE transaction_type='br' and rowid='" + dt_accounttransaction_update.Rows[i]["RowId"] + "' ";
                                    DataTable dt_br = new DataTable();
                                    dt_br = ObjDbl.ExecuteDataTable(br_query);
                                    string bp_query = "SELECT * FROM accounttransaction WHERE transaction_type='bp' and rowid='" + dt_accounttransaction_update.Rows[i]["RowId"] + "' ";
                                    DataTable dt_bp = new DataTable();
                                    dt_bp = ObjDbl.ExecuteDataTable(bp_query);

                                    // Same bracket removal as in the insert loop. The open object
                                    // here holds rowid and updatetime before the four type arrays
                                    // are added.
                                    acctransupdate.Append(JsonConvert.SerializeObject(dt_acctrans_date, Formatting.Indented).Replace("[", "").Replace("]", "").Replace("}", ""));
                                    acctransupdate.Append(",\"cr\":");
                                    acctransupdate.Append(JsonConvert.SerializeObject(dt_cr, Formatting.Indented));
                                    acctransupdate.Append(",\"cp\":");
                                    acctransupdate.Append(JsonConvert.SerializeObject(dt_cp, Formatting.Indented));
                                    acctransupdate.Append(",\"br\":");
                                    acctransupdate.Append(JsonConvert.SerializeObject(dt_br, Formatting.Indented));
                                    acctransupdate.Append(",\"bp\":");
                                    acctransupdate.Append(JsonConvert.SerializeObject(dt_bp, Formatting.Indented));
                                    acctransupdate.Append("}");

                                    if ((i + 1) < dt_accounttransaction_update.Rows.Count)
                                    {
                                        acctransupdate.Append(",");
                                    }
                                }

                                // Closes the last section. acctransupdate is the final section
                                // string concatenated before the deletion fragment.
                                acctransupdate.Append("]}");

                                recordfound = true;


                                if (recordfound)
                                {
                                    //Deletion querys
                                    string DeleteQuery = Export_DeleteDATAQuery_Json();
                                    // The file is a single JSON object. The flat master arrays
                                    // come first under short keys, then the ten nested section
                                    // strings, each of which already starts with a comma, and then
                                    // the text from Export_DeleteDATAQuery_Json. That text sits
                                    // between a comma and the closing brace, so it must supply
                                    // complete "name":value members for the file to parse.
                                    string completedata = "{\"CodeMstInsert\":" + JsonConvert.SerializeObject(dt_codemaster, Formatting.Indented) +
                                    ",\"ItmMstInsert\":" + JsonConvert.SerializeObject(dt_itemmaster, Formatting.Indented) +
                                    ",\"AccMstInsert\":" + JsonConvert.SerializeObject(dt_accountmaster, Formatting.Indented) +
                                    ",\"CodeMstUpdate\":" + JsonConvert.SerializeObject(dt_codemaster_update, Formatting.Indented) +
                                    ",\"ItmMstUpdate\":" + JsonConvert.SerializeObject(dt_itemmaster_update, Formatting.Indented) +
                                    ",\"AccMstUpdate\":" + JsonConvert.SerializeObject(dt_accountmaster_update, Formatting.Indented) +

                                    ",\"AccOpenBalance\":" + JsonConvert.SerializeObject(dt_accountopenbalance, Formatting.Indented) +

                                    ",\"GWItOInsert\":" + JsonConvert.SerializeObject(dt_GoDownwiseItemOpen, Formatting.Indented) +
                                    ",\"GWItOUpdate\":" + JsonConvert.SerializeObject(dt_GoDownwiseItemOpen_update, Formatting.Indented) +

                                        //vat types(vattypemaster)


                                    ",\"VatTypeInsert\":" + JsonConvert.SerializeObject(dt_vattypemaster, Formatting.Indented) +
                                    ",\"VatTypeUpdate\":" + JsonConvert.SerializeObject(dt_vattypemaster_update, Formatting.Indented) +


                                    ",\"GTIRWmstInsert\":" + JsonConvert.SerializeObject(dt_GstTaxItemRateWiseMaster, Formatting.Indented) +
                                    ",\"GTIRWmstUpdate\":" + JsonConvert.SerializeObject(dt_GstTaxItemRateWiseMaster_update, Formatting.Indented) +


                                    ",\"BilPayTypeMstInsert\":" + JsonConvert.SerializeObject(dt_BillPaymentTypeMst, Formatting.Indented) +
                                    ",\"BilPayTypeMstUpdate\":" + JsonConvert.SerializeObject(dt_BillPaymentTypeMst_update, Formatting.Indented) +



                                    purchasemasterinsert +
                                    purchasemasterupdate +

                                    salesmasterinsert +
                                    salesmasterupdate +

                                    purchasereturninsert +
                                    purchasereturnupdate +


                                    salesreturninsert +
                                    salesreturnupdate +


                                    acctransinsert +
                                    acctransupdate + "," + DeleteQuery + "}";

                                    // Replaces the placeholder's content with the whole document
                                    // in one write. It throws if the export folder could not be
                                    // created, and the export then fails through the catch block.
                                    System.IO.File.WriteAllText(s, completedata);

                                    // With DotNetZip, AddItem with an empty directory path stores
                                    // the text file at the root of the archive under its own name.
                                    // Save then writes the archive to the zip path next to it.
                                    using (ZipFile zip = new ZipFile())
                                    {
                                        ////Export file add in zip
                                        zip.AddItem(s, "");

                                        ////Save the zip file at any destination folder
                                        zip.Save(_zipfile);




                                    }


                                    // The text file is removed once it has been zipped, so only
                                    // the zip stays in the export folder. If the upload below
                                    // throws, the zip remains on disk, no log row is written, and
                                    // the reply reports failure.
                                    File.Delete(s);

                                    //Perform Uploading File
                                    UploadFile(dtFTPDetails.Rows[0]["FTPHost"].ToString(), dtFTPDetails.Rows[0]["FTPUserName"].ToString(), dtFTPDetails.Rows[0]["FTPPwd"].ToString(), _zipfile);

                                    // The zip's size in bytes, read after the upload, is the
                                    // FileSize stored in both log rows.
                                    FileInfo filedetails = new FileInfo(_zipfile);


                                    //insert Export file detials
                                    string filrdtl_qry = "insert into MintSyncExportFileMaster(FromDate,ToDate,FileName,FileSize,InsertDateTime,Comp_id,Year_id,User_id,ClientCode) values('" + fdate + "','" + tdate + "','" + _txtfilename.Replace("'", "''") + "','" + filedetails.Length + "',getdate()," + comp_id + "," + year_id + "," + user_id + ",'" + clientcode.Replace("'", "''") + "')";

                                    // The first log row goes to MintSyncExportFileMaster through
                                    // _SQLCON's connection string. It records the YYYYMMDD range,
                                    // the .txt file name, the ids and the client code. Only the
                                    // file name and client code are quote-escaped here; the ids
                                    // were digit-checked earlier.
                                    ObjCon.insert_update_delete(filrdtl_qry, _SQLCON.ConnectionString);

                                    // The second log row goes to ExportFileMaster on the server
                                    // connection, keyed by the client row's Rowid. It records the
                                    // zip's name, the machine name from ObjDbl.GetCPUName(), and
                                    // the first address DNS returns for this host.
                                    string filerdtl_first = "insert into ExportFileMaster(CustomerID,FromDate,ToDate,FileName,InserTime,InsertComputerName,IPAddress,FileSize,Comp_id,Year_id,User_id) " +
                                        " values(" + dtCustomer.Rows[0]["Rowid"] + ",'" + fdate + "','" + tdate + "','" + filedetails.Name.Replace("'", "''") + "',getdate(),'" + ObjDbl.GetCPUName() + "','" + System.Net.Dns.GetHostByName((System.Net.Dns.GetHostName())).AddressList[0].ToString() + "','" + filedetails.Length + "'," + comp_id + "," + year_id + "," + user_id + " )";
                                    // If this insert throws after the first one succeeded, the
                                    // MintSyncExportFileMaster row stays in place, and the reply
                                    // reports failure through the catch block.
                                    ObjCon.insert_update_delete(filerdtl_first, _serverConstr);

                                    // Reached only after writing, zipping, upload and both inserts
                                    // have all completed without an exception.
                                    success = true;

                                    _JsonREturn_Msg = "File Export Successfully.";
                                }
                                else
                                    _JsonREturn_Msg = "No Record Found to Export.";
                            }
                            else
                                _JsonREturn_Msg = "Ftp Detail Missing.";
                        }
                        else
                            _JsonREturn_Msg = "Client not found for MintSync.";
                    }
                    else
                        _JsonREturn_Msg = "Parameter is missing.";
                }
                else
                    _JsonREturn_Msg = "Server Connection not found.";
            }
            else
                _JsonREturn_Msg = "Parameter is missing.";
            }
            catch (Exception ex)
            {
                // The exception text follows a newline. A rejected path, for example, yields "File
                // Export failed.\nInvalid from_date or to_date.".
                _JsonREturn_Msg = "File Export failed.\n" + ex.Message;
            }

            // The reply code depends only on success. The message carries the text set by
            // whichever branch ran, including the catch block.
            if (success)
            {
                ObjGloble._JRFSuccessCode(objJRF, _JsonREturn_Msg);
            }
            else
            {
                ObjGloble._JRFFailureCode(objJRF, _JsonREturn_Msg);
            }

            // The serialized reply object is spliced into the template, giving the complete
            // {"result" :...} text that is returned to the caller.
            _ReturnJsonPayload_format = _ReturnJsonPayload_format.Replace("jsonp[a1]", JsonConvert.SerializeObject(objJRF, Formatting.Indented));
            return _ReturnJsonPayload_format;
        }

        /// <summary>
        /// Resolves both arguments with Path.GetFullPath, so relative parts and .. segments are
        /// collapsed. It then tests whether the path starts with the folder plus one separator. The
        /// added separator stops a sibling such as C:\a\ExportOld from matching C:\a\Export. The
        /// comparison ignores case.
        /// </summary>
        private static bool IsPathInsideFolder(string folder, string path)
        {
            // Trailing separators are trimmed before one is added back, so C:\a\b and C:\a\b\ both
            // become C:\a\b\. The folder itself, given without a file name, therefore does not
            // count as inside.
            string baseFull = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }

    }
}
