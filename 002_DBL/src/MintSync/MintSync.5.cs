/*
 * Imports account transactions from a JSON file on disk into the accounttransaction table, in two
 * passes: first new rows from the "acctransinsert" section, then changes to existing rows from the
 * "acctransupdate" section. Each section holds groups, each carrying a "rowid" and up to four
 * entry arrays, "cr", "cp", "br" and "bp", which all map onto the same AccountTransactionProperty
 * shape. Each group is checked against the table by its rowid before its entries are touched, and
 * each entry must pass the company and year checks before it is written. Errors are appended as
 * lines to the shared _JsonREturn_Msg field instead of stopping the run, and the method returns
 * the running sum of what ObjDbl.Insert and ObjDbl.Update return.
 */
using System;
using System.Linq;
using DBL;
using EPDP;
using System.Data;
using System.IO;
using System.Runtime.Serialization.Json;
using Ionic.Zip;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MintSync
{
    public partial class MintSync
    {

        /// <summary>
        /// Turns a JSON value into text for a single-quoted SQL literal by doubling every
        /// apostrophe, so a value such as it's becomes it''s and stays inside the quotes. A null
        /// value, which is what a JObject indexer gives for an absent key, becomes the empty
        /// string, so the lookup then compares against ''.
        /// </summary>
        private static string SqlText(object value)
        {
            // For a JValue holding a string, ToString returns the bare text without JSON quotes,
            // so the literal matches the stored value rather than a quoted form of it.
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

         /// <summary>
         /// Reads the whole file, parses it, runs the insert pass and then the update pass, and
         /// returns the summed results. Because inserts run first, an update group whose rowid
         /// matches a row inserted earlier in this same call will find that row and update it.
         /// </summary>
         private int Import_AccountTransaction(string filepath)
        {
            string strJSON;

            // The reader is disposed before parsing starts, so the file is not held open while the
            // database work runs. A missing or unreadable file throws here, outside any try block,
            // and the exception leaves the method.
            using (StreamReader sr = new StreamReader(filepath))
            {
                strJSON = sr.ReadToEnd();
            }
            // The parsed root must be a JSON object: a top-level array makes this cast throw, and
            // an empty file yields null, so the first indexer below then throws. Neither case is
            // caught here.
            JObject jsonresponse = (JObject)JsonConvert.DeserializeObject(strJSON);
            // Running total for both passes; each successful Insert or Update adds its return
            // value, and skipped or failed entries add nothing.
            int retInt = 0;
            // The root must contain an "acctransinsert" object, since indexing the null returned
            // for an absent key throws outside any try block. When that object exists but has no
            // "acctrans" key, the insert pass is skipped entirely.
            if (jsonresponse["acctransinsert"]["acctrans"] != null)
            {
                // The cast throws if "acctrans" holds something other than an array, and this too
                // is outside the per-group try.
                JArray checkarr = (JArray)jsonresponse["acctransinsert"]["acctrans"];
                // Groups are handled one at a time, each in its own try, so one bad group does not
                // stop the ones after it.
                for (int c = 0; c < checkarr.Count; c++)
                {
                    // Any exception for a group lands in the catch below, which names it in the
                    // reply. The failing group is skipped and the loop moves on. Entries from that
                    // group that were already inserted stay inserted.
                    try
                    {
                        // Duplicate check at group level: it looks up the group's lowercase
                        // "rowid", while each inserted row stores its own entry's "RowId". A later
                        // run therefore skips the group only when some stored row has a
                        // transfer_rowid equal to the group's rowid.
                        DataTable chk = ObjDbl.ExecuteDataTable("SELECT * from accounttransaction where transfer_rowid='" + SqlText(checkarr[c]["rowid"]) + "'");
                        // Only a group with no matching row is inserted; a group that already has
                        // one is passed over silently, with no message added.
                        if (chk.Rows.Count == 0)
                        {
                                    // The four entry arrays are processed in a fixed order, cr,
                                    // cp, br, bp, and any of them may be absent. A key that holds
                                    // something other than an array makes the cast throw into the
                                    // group catch, which also skips the arrays that follow it in
                                    // this group.
                                    if (checkarr[c]["cr"] != null)
                                    {
                                        // Entries in "cr" are plain objects whose field names are
                                        // matched exactly, so a key spelled with different case
                                        // counts as missing.
                                        JArray cras = (JArray)checkarr[c]["cr"];
                                        // Entries are inserted in array order, each as its own
                                        // row, so a group with three cr entries and two cp entries
                                        // yields up to five inserts.
                                        for (int m = 0; m < cras.Count; m++)
                                        {
                                            // Each entry has its own try block. An entry with a
                                            // missing field, which makes ToString throw, or with a
                                            // number that does not parse is skipped with its error
                                            // named in the reply, and the other entries still go in.
                                            try
                                            {
                                                // The && short-circuits, so the year is checked only
                                                // after the company passes. An entry that fails
                                                // either check is skipped without any message and
                                                // without adding to retInt.
                                                if (Import_CompanyId_Exixts(cras[m]["Comp_Id"].ToString()) == true && Import_YearId_Exixts(cras[m]["Year_Id"].ToString()) == true)
                                                {
                                                    string update = GetMAX_ACCTransaction_Id();
                                                    AccountTransactionProperty prop = new AccountTransactionProperty();
                                                    // The date string is passed through
                                                    // ObjGloble.GetDate, and anything that call throws
                                                    // lands in this entry's catch.
                                                    prop.Transaction_Date = ObjGloble.GetDate(cras[m]["Transaction_Date"].ToString());
                                                    prop.Transaction_Id = Convert.ToDouble(update);
                                                    prop.transfer_rowid = Convert.ToDouble(cras[m]["RowId"].ToString());
                                                    prop.SubTransaction_Id = Convert.ToDouble(cras[m]["SubTransaction_Id"].ToString());
                                                    prop.Transaction_Type = cras[m]["Transaction_Type"].ToString();
                                                    prop.Account_Id = Convert.ToDouble(cras[m]["Account_Id"].ToString());
                                                    prop.Trans_Account_ID = Convert.ToDouble(cras[m]["Trans_Account_ID"].ToString());
                                                    prop.Dr_Amt = Convert.ToDouble(cras[m]["Dr_Amt"].ToString());
                                                    prop.Cr_Amt = Convert.ToDouble(cras[m]["Cr_Amt"].ToString());
                                                    prop.Cheque_No = cras[m]["Cheque_No"].ToString();
                                                    prop.Doc_No = cras[m]["Doc_No"].ToString();
                                                    prop.Remarks = cras[m]["Remarks"].ToString();
                                                    prop.Remarks1 = cras[m]["Remarks1"].ToString();
                                                    // The IsVarify text is converted through
                                                    // ObjGloble.Check before it is stored.
                                                    prop.IsVarify = ObjGloble.Check(cras[m]["IsVarify"].ToString());
                                                    prop.Bill_No = cras[m]["Bill_No"].ToString();
                                                    prop.bankdetail = cras[m]["bankdetail"].ToString();
                                                    prop.User_Id = Convert.ToDouble(cras[m]["User_Id"].ToString());
                                                    prop.Year_Id = Convert.ToDouble(cras[m]["Year_Id"].ToString());
                                                    prop.Comp_Id = Convert.ToDouble(cras[m]["Comp_Id"].ToString());
                                                    // InsertTime comes from the server clock through
                                                    // GetServerDatetimeForDBL, not from the file, and
                                                    // UpdateTime is left unset on this insert path.
                                                    prop.InsertTime = GetServerDatetimeForDBL();
                                                    prop.InsertComputerName = cras[m]["InsertComputerName"].ToString();
                                                    // The property object carries its own table name,
                                                    // and the Insert result is added to the total only
                                                    // after every field has been read, so an entry that
                                                    // throws partway through is never inserted.
                                                    retInt += ObjDbl.Insert(prop, prop.Table_name);
                                                }
                                            }
                                            catch (Exception ex) { _JsonREturn_Msg += "Account transaction not imported: " + ex.Message + "\n"; }
                                        }
                                    }
                                    // Same handling as "cr", read from the "cp" array; only the
                                    // order in which InsertComputerName and InsertTime are
                                    // assigned differs.
                                    if (checkarr[c]["cp"] != null)
                                    {
                                        JArray cpas = (JArray)checkarr[c]["cp"];
                                        for (int m = 0; m < cpas.Count; m++)
                                        {
                                            try
                                            {
                                                if (Import_CompanyId_Exixts(cpas[m]["Comp_Id"].ToString()) == true && Import_YearId_Exixts(cpas[m]["Year_Id"].ToString()) == true)
                                                {
                                                    string update = GetMAX_ACCTransaction_Id();
                                                    AccountTransactionProperty prop1 = new AccountTransactionProperty();
                                                    prop1.Transaction_Date = ObjGloble.GetDate(cpas[m]["Transaction_Date"].ToString());
                                                    prop1.Transaction_Id = Convert.ToDouble(update);
                                                    prop1.transfer_rowid = Convert.ToDouble(cpas[m]["RowId"].ToString());
                                                    prop1.SubTransaction_Id = Convert.ToDouble(cpas[m]["SubTransaction_Id"].ToString());
                                                    prop1.Transaction_Type = cpas[m]["Transaction_Type"].ToString();
                                                    prop1.Account_Id = Convert.ToDouble(cpas[m]["Account_Id"].ToString());
                                                    prop1.Trans_Account_ID = Convert.ToDouble(cpas[m]["Trans_Account_ID"].ToString());
                                                    prop1.Dr_Amt = Convert.ToDouble(cpas[m]["Dr_Amt"].ToString());
                                                    prop1.Cr_Amt = Convert.ToDouble(cpas[m]["Cr_Amt"].ToString());
                                                    prop1.Cheque_No = cpas[m]["Cheque_No"].ToString();
                                                    prop1.Doc_No = cpas[m]["Doc_No"].ToString();
                                                    prop1.Remarks = cpas[m]["Remarks"].ToString();
                                                    prop1.Remarks1 = cpas[m]["Remarks1"].ToString();
                                                    prop1.IsVarify = ObjGloble.Check(cpas[m]["IsVarify"].ToString());
                                                    prop1.Bill_No = cpas[m]["Bill_No"].ToString();
                                                    prop1.bankdetail = cpas[m]["bankdetail"].ToString();
                                                    prop1.User_Id = Convert.ToDouble(cpas[m]["User_Id"].ToString());
                                                    prop1.Year_Id = Convert.ToDouble(cpas[m]["Year_Id"].ToString());
                                                    prop1.Comp_Id = Convert.ToDouble(cpas[m]["Comp_Id"].ToString());
                                                    prop1.InsertComputerName = cpas[m]["InsertComputerName"].ToString();
                                                    prop1.InsertTime = GetServerDatetimeForDBL();
                                                    retInt += ObjDbl.Insert(prop1, prop1.Table_name);
                                                }
                                            }
                                            catch (Exception ex) { _JsonREturn_Msg += "Account transaction not imported: " + ex.Message + "\n"; }
                                        }
                                    }
                                    // Same handling again for the "br" array, with the loop
                                    // counter named l.
                                    if (checkarr[c]["br"] != null)
                                    {
                                        JArray brs = (JArray)checkarr[c]["br"];
                                        for (int l = 0; l < brs.Count; l++)
                                        {
                                            try
                                            {
                                                if (Import_CompanyId_Exixts(brs[l]["Comp_Id"].ToString()) == true && Import_YearId_Exixts(brs[l]["Year_Id"].ToString()) == true)
                                                {
                                                    string update = GetMAX_ACCTransaction_Id();
                                                    AccountTransactionProperty prop2 = new AccountTransactionProperty();
                                                    prop2.Transaction_Date = ObjGloble.GetDate(brs[l]["Transaction_Date"].ToString());
                                                    prop2.Transaction_Id = Convert.ToDouble(update);
                                                    prop2.transfer_rowid = Convert.ToDouble(brs[l]["RowId"].ToString());
                                                    prop2.SubTransaction_Id = Convert.ToDouble(brs[l]["SubTransaction_Id"].ToString());
                                                    prop2.Transaction_Type = brs[l]["Transaction_Type"].ToString();
                                                    prop2.Account_Id = Convert.ToDouble(brs[l]["Account_Id"].ToString());
                                                    prop2.Trans_Account_ID = Convert.ToDouble(brs[l]["Trans_Account_ID"].ToString());
                                                    prop2.Dr_Amt = Convert.ToDouble(brs[l]["Dr_Amt"].ToString());
                                                    prop2.Cr_Amt = Convert.ToDouble(brs[l]["Cr_Amt"].ToString());
                                                    prop2.Cheque_No = brs[l]["Cheque_No"].ToString();
                                                    prop2.Doc_No = brs[l]["Doc_No"].ToString();
                                                    prop2.Remarks = brs[l]["Remarks"].ToString();
                                                    prop2.Remarks1 = brs[l]["Remarks1"].ToString();
                                                    prop2.IsVarify = ObjGloble.Check(brs[l]["IsVarify"].ToString());
                                                    prop2.Bill_No = brs[l]["Bill_No"].ToString();
                                                    prop2.bankdetail = brs[l]["bankdetail"].ToString();
                                                    prop2.User_Id = Convert.ToDouble(brs[l]["User_Id"].ToString());
                                                    prop2.Year_Id = Convert.ToDouble(brs[l]["Year_Id"].ToString());
                                                    prop2.Comp_Id = Convert.ToDouble(brs[l]["Comp_Id"].ToString());
                                                    prop2.InsertComputerName = brs[l]["InsertComputerName"].ToString();
                                                    prop2.InsertTime = GetServerDatetimeForDBL();
                                                    retInt += ObjDbl.Insert(prop2, prop2.Table_name);
                                                }
                                            }
                                            catch (Exception ex) { _JsonREturn_Msg += "Account transaction not imported: " + ex.Message + "\n"; }
                                        }
                                    }
                                    // Last of the four arrays in each insert group; once it
                                    // finishes, control returns to the group loop for the next
                                    // group.
                                    if (checkarr[c]["bp"] != null)
                                    {
                                        JArray bps = (JArray)checkarr[c]["bp"];
                                        for (int n = 0; n < bps.Count; n++)
                                        {
                                            try
                                            {
                                                if (Import_CompanyId_Exixts(bps[n]["Comp_Id"].ToString()) == true && Import_YearId_Exixts(bps[n]["Year_Id"].ToString()) == true)
                                                {
                                                    string update = GetMAX_ACCTransaction_Id();
                                                    AccountTransactionProperty prop3 = new AccountTransactionProperty();
                                                    prop3.Transaction_Date = ObjGloble.GetDate(bps[n]["Transaction_Date"].ToString());
                                                    prop3.Transaction_Id = Convert.ToDouble(update);
                                                    prop3.transfer_rowid = Convert.ToDouble(bps[n]["RowId"].ToString());
                                                    prop3.SubTransaction_Id = Convert.ToDouble(bps[n]["SubTransaction_Id"].ToString());
                                                    prop3.Transaction_Type = bps[n]["Transaction_Type"].ToString();
                                                    prop3.Account_Id = Convert.ToDouble(bps[n]["Account_Id"].ToString());
                                                    prop3.Trans_Account_ID = Convert.ToDouble(bps[n]["Trans_Account_ID"].ToString());
                                                    prop3.Dr_Amt = Convert.ToDouble(bps[n]["Dr_Amt"].ToString());
                                                    prop3.Cr_Amt = Convert.ToDouble(bps[n]["Cr_Amt"].ToString());
                                                    prop3.Cheque_No = bps[n]["Cheque_No"].ToString();
                                                    prop3.Doc_No = bps[n]["Doc_No"].ToString();
                                                    prop3.Remarks = bps[n]["Remarks"].ToString();
                                                    prop3.Remarks1 = bps[n]["Remarks1"].ToString();
                                                    prop3.IsVarify = ObjGloble.Check(bps[n]["IsVarify"].ToString());
                                                    prop3.Bill_No = bps[n]["Bill_No"].ToString();
                                                    prop3.bankdetail = bps[n]["bankdetail"].ToString();
                                                    prop3.User_Id = Convert.ToDouble(bps[n]["User_Id"].ToString());
                                                    prop3.Year_Id = Convert.ToDouble(bps[n]["Year_Id"].ToString());
                                                    prop3.Comp_Id = Convert.ToDouble(bps[n]["Comp_Id"].ToString());
                                                    prop3.InsertComputerName = bps[n]["InsertComputerName"].ToString();
                                                    prop3.InsertTime = GetServerDatetimeForDBL();
                                                    retInt += ObjDbl.Insert(prop3, prop3.Table_name);
                                                }
                                            }
                                            catch (Exception ex) { _JsonREturn_Msg += "Account transaction not imported: " + ex.Message + "\n"; }
                                        }
                                    }
                        }
                    }
                    catch (Exception ex) { _JsonREturn_Msg += "Account transaction not imported: " + ex.Message + "\n"; }
                }
            }

            // The update pass has the same precondition as the insert pass: the root must contain
            // an "acctransupdate" object, or the indexer on null throws outside any try. It runs
            // whether or not the insert pass found anything to do.
            if (jsonresponse["acctransupdate"]["acctrans"] != null)
            {
                // A non-array value under "acctrans" makes this cast throw, and that is not caught
                // here.
                JArray jsonarr = (JArray)jsonresponse["acctransupdate"]["acctrans"];
                for (int i = 0; i < jsonarr.Count; i++)
                {
                    try
                    {
                        // The group lookup uses the group's lowercase "rowid", with apostrophes
                        // doubled by SqlText, in the same way as the insert pass.
                        DataTable chk1 = ObjDbl.ExecuteDataTable("SELECT * from accounttransaction where transfer_rowid='" + SqlText(jsonarr[i]["rowid"]) + "'");
                        // This is the reverse of the insert check: only a group that already has a
                        // matching row is processed, and a group with none is skipped silently.
                        if (chk1.Rows.Count != 0)
                        {
                            // As in the insert pass, cr, cp, br and bp are handled in that order,
                            // each only if present.
                            if (jsonarr[i]["cr"] != null)
                            {
                                JArray cras = (JArray)jsonarr[i]["cr"];
                                for (int m = 0; m < cras.Count; m++)
                                {
                                   try
                                   {
                                       // An entry whose company or year check fails is skipped
                                       // silently, and because the && short-circuits, a failing
                                       // company means the year is never checked.
                                       if (Import_CompanyId_Exixts(cras[m]["Comp_Id"].ToString()) == true && Import_YearId_Exixts(cras[m]["Year_Id"].ToString()) == true)
                                       {
                                           // Each entry is matched by its own "RowId", separately
                                           // from the group check, so an entry whose RowId has no
                                           // stored row is skipped even though its group matched.
                                           DataTable select = ObjDbl.ExecuteDataTable("select * from accounttransaction where transfer_rowid='" + SqlText(cras[m]["RowId"]) + "'");
                                           // When several rows share the transfer_rowid, only the
                                           // first returned row supplies the identifiers, so only
                                           // that row is targeted.
                                           if (select.Rows.Count > 0)
                                           {
                                               AccountTransactionProperty prop = new AccountTransactionProperty();
                                               prop.Transaction_Id = Convert.ToDouble(select.Rows[0]["Transaction_Id"]);
                                               prop.transfer_rowid = Convert.ToDouble(cras[m]["RowId"].ToString());
                                               prop.SubTransaction_Id = Convert.ToDouble(cras[m]["SubTransaction_Id"].ToString());
                                               prop.Transaction_Type = cras[m]["Transaction_Type"].ToString();
                                               prop.Account_Id = Convert.ToDouble(cras[m]["Account_Id"].ToString());
                                               prop.Trans_Account_ID = Convert.ToDouble(cras[m]["Trans_Account_ID"].ToString());
                                               prop.Dr_Amt = Convert.ToDouble(cras[m]["Dr_Amt"].ToString());
                                               prop.Cr_Amt = Convert.ToDouble(cras[m]["Cr_Amt"].ToString());
                                               prop.Cheque_No = cras[m]["Cheque_No"].ToString();
                                               prop.Doc_No = cras[m]["Doc_No"].ToString();
                                               prop.Remarks = cras[m]["Remarks"].ToString();
                                               prop.Remarks1 = cras[m]["Remarks1"].ToString();
                                               prop.IsVarify = ObjGloble.Check(cras[m]["IsVarify"].ToString());
                                               prop.Bill_No = cras[m]["Bill_No"].ToString();
                                               prop.bankdetail = cras[m]["bankdetail"].ToString();
                                               prop.User_Id = Convert.ToDouble(cras[m]["User_Id"].ToString());
                                               prop.Year_Id = Convert.ToDouble(cras[m]["Year_Id"].ToString());
                                               prop.Comp_Id = Convert.ToDouble(cras[m]["Comp_Id"].ToString());
                                               prop.Transaction_Date = ObjGloble.GetDate(cras[m]["Transaction_Date"].ToString());
                                               // Transaction_Date is taken from the file with the
                                               // update stamps. InsertTime and InsertComputerName
                                               // are not assigned in this path, so Update leaves
                                               // them as they are.
                                               prop.UpdateComputerName = cras[m]["UpdateComputerName"].ToString();
                                               prop.UpdateTime = GetServerDatetimeForDBL();
                                               // RowId from the stored row is set on the property,
                                               // and that is the value that differs from the insert
                                               // path, where RowId is never assigned.
                                               prop.RowId = Convert.ToDouble(select.Rows[0]["RowId"]);
                                               // The Update result is added to the total only after
                                               // every field has been read without throwing.
                                               retInt += ObjDbl.Update(prop, prop.Table_name);
                                           }
                                       }
                                   }
                                   catch (Exception ex) { _JsonREturn_Msg += "Account transaction not updated: " + ex.Message + "\n"; }
                                }
                            }

                            // Same update handling for the "cp" array; its lookup table is named
                            // update, which here is a DataTable and not the id string of the
                            // insert pass.
                            if (jsonarr[i]["cp"] != null)
                            {
                                JArray cpas = (JArray)jsonarr[i]["cp"];
                                for (int m = 0; m < cpas.Count; m++)
                                {
                                    try
                                    {
                                        if (Import_CompanyId_Exixts(cpas[m]["Comp_Id"].ToString()) == true && Import_YearId_Exixts(cpas[m]["Year_Id"].ToString()) == true)
                                        {
                                            // Matched by the entry's own "RowId", independently of
                                            // the group-level check above.
                                            DataTable update = ObjDbl.ExecuteDataTable("select * from accounttransaction where transfer_rowid='" + SqlText(cpas[m]["RowId"]) + "'");
                                            if (update.Rows.Count > 0)
                                            {
                                                AccountTransactionProperty prop1 = new AccountTransactionProperty();
                                                prop1.Transaction_Id = Convert.ToDouble(update.Rows[0]["Transaction_Id"]);
                                                prop1.transfer_rowid = Convert.ToDouble(cpas[m]["RowId"].ToString());
                                                prop1.SubTransaction_Id = Convert.ToDouble(cpas[m]["SubTransaction_Id"].ToString());
                                                prop1.Transaction_Type = cpas[m]["Transaction_Type"].ToString();
                                                prop1.Account_Id = Convert.ToDouble(cpas[m]["Account_Id"].ToString());
                                                prop1.Trans_Account_ID = Convert.ToDouble(cpas[m]["Trans_Account_ID"].ToString());
                                                prop1.Dr_Amt = Convert.ToDouble(cpas[m]["Dr_Amt"].ToString());
                                                prop1.Cr_Amt = Convert.ToDouble(cpas[m]["Cr_Amt"].ToString());
                                                prop1.Cheque_No = cpas[m]["Cheque_No"].ToString();
                                                prop1.Doc_No = cpas[m]["Doc_No"].ToString();
                                                prop1.Remarks = cpas[m]["Remarks"].ToString();
                                                prop1.Remarks1 = cpas[m]["Remarks1"].ToString();
                                                prop1.IsVarify = ObjGloble.Check(cpas[m]["IsVarify"].ToString());
                                                prop1.Bill_No = cpas[m]["Bill_No"].ToString();
                                                prop1.bankdetail = cpas[m]["bankdetail"].ToString();
                                                prop1.User_Id = Convert.ToDouble(cpas[m]["User_Id"].ToString());
                                                prop1.Year_Id = Convert.ToDouble(cpas[m]["Year_Id"].ToString());
                                                prop1.Comp_Id = Convert.ToDouble(cpas[m]["Comp_Id"].ToString());
                                                prop1.Transaction_Date = ObjGloble.GetDate(cpas[m]["Transaction_Date"].ToString());
                                                prop1.UpdateComputerName = cpas[m]["UpdateComputerName"].ToString();
                                                prop1.UpdateTime = GetServerDatetimeForDBL();
                                                // As with cr entries, Transaction_Id and RowId both
                                                // come from the first matched row, while every other
                                                // field comes from the file.
                                                prop1.RowId = Convert.ToDouble(update.Rows[0]["RowId"]);
                                                retInt += ObjDbl.Update(prop1, prop1.Table_name);
                                            }
                                        }
                                    }
                                    catch (Exception ex) { _JsonREturn_Msg += "Account transaction not updated: " + ex.Message + "\n"; }
                                }
                            }

                            // Same update handling for the "br" array.
                            if (jsonarr[i]["br"] != null)
                            {
                                JArray brs = (JArray)jsonarr[i]["br"];
                                for (int n = 0; n < brs.Count; n++)
                                {
                                    try
                                    {
                                        if (Import_CompanyId_Exixts(brs[n]["Comp_Id"].ToString()) == true && Import_YearId_Exixts(brs[n]["Year_Id"].ToString()) == true)
                                        {
                                            DataTable update = ObjDbl.ExecuteDataTable("select * from accounttransaction where transfer_rowid='" + SqlText(brs[n]["RowId"]) + "'");
                                            if (update.Rows.Count > 0)
                                            {
                                                AccountTransactionProperty prop2 = new AccountTransactionProperty();
                                                prop2.Transaction_Id = Convert.ToDouble(update.Rows[0]["Transaction_Id"]);
                                                prop2.transfer_rowid = Convert.ToDouble(brs[n]["RowId"].ToString());
                                                prop2.SubTransaction_Id = Convert.ToDouble(brs[n]["SubTransaction_Id"].ToString());
                                                prop2.Transaction_Type = brs[n]["Transaction_Type"].ToString();
                                                prop2.Account_Id = Convert.ToDouble(brs[n]["Account_Id"].ToString());
                                                prop2.Trans_Account_ID = Convert.ToDouble(brs[n]["Trans_Account_ID"].ToString());
                                                prop2.Dr_Amt = Convert.ToDouble(brs[n]["Dr_Amt"].ToString());
                                                prop2.Cr_Amt = Convert.ToDouble(brs[n]["Cr_Amt"].ToString());
                                                // UpdateComputerName is read earlier here than in
                                                // the other arrays, but since all reads finish
                                                // before Update, a missing value still skips the
                                                // entry just the same.
                                                prop2.UpdateComputerName = brs[n]["UpdateComputerName"].ToString();
                                                prop2.Cheque_No = brs[n]["Cheque_No"].ToString();
                                                prop2.Doc_No = brs[n]["Doc_No"].ToString();
                                                prop2.Remarks = brs[n]["Remarks"].ToString();
                                                prop2.Remarks1 = brs[n]["Remarks1"].ToString();
                                                prop2.IsVarify = ObjGloble.Check(brs[n]["IsVarify"].ToString());
                                                prop2.Bill_No = brs[n]["Bill_No"].ToString();
                                                prop2.bankdetail = brs[n]["bankdetail"].ToString();
                                                prop2.User_Id = Convert.ToDouble(brs[n]["User_Id"].ToString());
                                                prop2.Year_Id = Convert.ToDouble(brs[n]["Year_Id"].ToString());
                                                prop2.Comp_Id = Convert.ToDouble(brs[n]["Comp_Id"].ToString());
                                                prop2.Transaction_Date = ObjGloble.GetDate(brs[n]["Transaction_Date"].ToString());
                                                prop2.UpdateTime = GetServerDatetimeForDBL();
                                                prop2.RowId = Convert.ToDouble(update.Rows[0]["RowId"]);
                                                retInt += ObjDbl.Update(prop2, prop2.Table_name);
                                            }
                                        }
                                    }
                                    catch (Exception ex) { _JsonREturn_Msg += "Account transaction not updated: " + ex.Message + "\n"; }
                                }
                            }

                            // Last array of each update group; after it, the loop moves to the
                            // next group in "acctrans".
                            if (jsonarr[i]["bp"] != null)
                            {
                                JArray bps = (JArray)jsonarr[i]["bp"];
                                for (int k = 0; k < bps.Count; k++)
                                {
                                    try
                                    {
                                        if (Import_CompanyId_Exixts(bps[k]["Comp_Id"].ToString()) == true && Import_YearId_Exixts(bps[k]["Year_Id"].ToString()) == true)
                                        {
                                            // Looked up by the entry's "RowId"; with no match the
                                            // entry is skipped without any message.
                                            DataTable update = ObjDbl.ExecuteDataTable("select * from accounttransaction where transfer_rowid='" + SqlText(bps[k]["RowId"]) + "'");
                                            if (update.Rows.Count > 0)
                                            {
                                                AccountTransactionProperty prop3 = new AccountTransactionProperty();
                                                prop3.Transaction_Id = Convert.ToDouble(update.Rows[0]["Transaction_Id"]);
                                                prop3.transfer_rowid = Convert.ToDouble(bps[k]["RowId"].ToString());
                                                prop3.SubTransaction_Id = Convert.ToDouble(bps[k]["SubTransaction_Id"].ToString());
                                                prop3.Transaction_Type = bps[k]["Transaction_Type"].ToString();
                                                prop3.Account_Id = Convert.ToDouble(bps[k]["Account_Id"].ToString());
                                                prop3.Trans_Account_ID = Convert.ToDouble(bps[k]["Trans_Account_ID"].ToString());
                                                prop3.Dr_Amt = Convert.ToDouble(bps[k]["Dr_Amt"].ToString());
                                                prop3.Cr_Amt = Convert.ToDouble(bps[k]["Cr_Amt"].ToString());
                                                prop3.Cheque_No = bps[k]["Cheque_No"].ToString();
                                                prop3.Doc_No = bps[k]["Doc_No"].ToString();
                                                prop3.Remarks = bps[k]["Remarks"].ToString();
                                                prop3.Remarks1 = bps[k]["Remarks1"].ToString();
                                                prop3.IsVarify = ObjGloble.Check(bps[k]["IsVarify"].ToString());
                                                prop3.Bill_No = bps[k]["Bill_No"].ToString();
                                                prop3.bankdetail = bps[k]["bankdetail"].ToString();
                                                prop3.User_Id = Convert.ToDouble(bps[k]["User_Id"].ToString());
                                                prop3.Year_Id = Convert.ToDouble(bps[k]["Year_Id"].ToString());
                                                prop3.Comp_Id = Convert.ToDouble(bps[k]["Comp_Id"].ToString());
                                                prop3.Transaction_Date = ObjGloble.GetDate(bps[k]["Transaction_Date"].ToString());
                                                prop3.UpdateComputerName = bps[k]["UpdateComputerName"].ToString();
                                                prop3.UpdateTime = GetServerDatetimeForDBL();
                                                // RowId from the first matched row is set just
                                                // before Update is called, in the same way as for
                                                // the other three arrays.
                                                prop3.RowId = Convert.ToDouble(update.Rows[0]["RowId"]);
                                                // Same totalling as the other arrays: the Update
                                                // result adds to retInt only when the whole entry
                                                // was read.
                                                retInt += ObjDbl.Update(prop3, prop3.Table_name);
                                            }
                                        }
                                    }
                                    catch (Exception ex) { _JsonREturn_Msg += "Account transaction not updated: " + ex.Message + "\n"; }
                                }
                            }
                        }
                    }
                    catch (Exception ex) { _JsonREturn_Msg += "Account transaction not updated: " + ex.Message + "\n"; }
                }
            }
            // Entries that were skipped, whether filtered out by company or year, failed to parse
            // or had no match, add nothing to this total; the failures are named in the reply.
            return retInt;
        }
    }
    
}
