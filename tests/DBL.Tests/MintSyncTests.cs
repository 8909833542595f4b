/*
 * Runs MintSync's export and import jobs between sample client databases and checks the rows,
 * files and replies they produce. Each test builds an online database and two client databases, A
 * and B, from schema and data scripts, serves the online one as MintSync's settings, and makes a
 * fresh work folder. Shop points "connStr" at one client's database and builds a new MintSync, so
 * each call acts as that client. Export and Import wrap MintSync's JSON "list" request with comp,
 * year and user ids 1, 2 and 3. A typical flow exports A's range to the FTP folder, imports it
 * into B, then reads both databases to see how ids were remapped and what was logged.
 */
using System;
using System.Data;
using System.IO;
using Ionic.Zip;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DBL.Tests
{
    // MintSync's jobs as a host program calls them (see 002_DBL/example), on the stand-ins and the
    // FTP server, with the sample shops of tests/data/mintsync.
    [Collection("stand-ins")]
    public class MintSyncTests
    {
        private readonly string online, clientA, clientB;

        public MintSyncTests()
        {
            // The rows of the online database come from the script named by the ONLINE_ROWS
            // environment variable.
            online = StandIn.NewDb("online", "002_DBL/sql/online.sql", StandIn.Env("ONLINE_ROWS"));
            clientA = StandIn.NewDb("a", "002_DBL/sql/local.sql", "tests/data/mintsync/local_a.sql");
            clientB = StandIn.NewDb("b", "002_DBL/sql/local.sql", "tests/data/mintsync/local_b.sql");
            // One test later passes null here to withdraw the settings and reach the "Server
            // Connection not found." reply.
            StandIn.ServeSettings(online);
            StandIn.NewWorkFolder();
        }

        private static MintSync.MintSync Shop(string db)
        {
            // "connStr" is one shared setting, so the client chosen by the latest Shop or Rows
            // call is the one used.
            StandIn.AppSetting("connStr", StandIn.Sql(db));
            return new MintSync.MintSync();
        }

        /// <summary>
        /// Every reply wraps success and message in a "result" object, which this returns.
        /// </summary>
        private static JObject Reply(string json) => (JObject)JObject.Parse(json)["result"];

        /// <summary>
        /// The dates go as dd_MM_yyyy; 01_12_2026 to 31_12_2026 names the file
        /// Master_HO_01_12_2026_to_31_12_2026.
        /// </summary>
        private static string Export(string db, string client, string from, string to) =>
            Shop(db).ExportAllData("{\"list\":[{\"clientcode\":\"" + client + "\",\"from_date\":\"" + from + "\",\"to_date\":\"" + to + "\",\"comp_id\":\"1\",\"year_id\":\"2\",\"user_id\":\"3\"}]}");

        /// <summary>
        /// mintsync_importfromcode names the client whose exported files are imported.
        /// </summary>
        private static string Import(string db, string client, string from) =>
            Shop(db).ImportAllData("{\"list\":[{\"clientcode\":\"" + client + "\",\"mintsync_importfromcode\":\"" + from + "\",\"comp_id\":\"1\",\"year_id\":\"2\",\"user_id\":\"3\"}]}");

        private static DataTable Rows(string db, string sql)
        {
            StandIn.AppSetting("connStr", StandIn.Sql(db));
            return new DBL().ExecuteDataTable(sql);
        }

        [Fact]
        public void ExportAllData_puts_the_range_in_a_zip_on_the_clients_FTP_space_and_logs_it()
        {
            // A purchase with brackets in its remarks and no bill row.
            StandIn.Run(clientA, "INSERT INTO PurchaseMaster(Bill_No, Bill_Date, Account_Id, NetAmount, User_Id, Year_Id, Comp_Id, Remarks, InsertTime) VALUES('P-2', '2026-12-11', 2, 10, 1, 2, 1, '[urgent] {paid}', '2026-12-11 10:00')");
            JObject reply = Reply(Export(clientA, "CLIENTA", "01_12_2026", "31_12_2026"));
            Assert.Equal("true", (string)reply["success"]);
            Assert.Equal("File Export Successfully.", (string)reply["message"]);

            // The upload lands under FTP_ROOT in a folder named by the client code in lower case.
            string uploaded = Path.Combine(StandIn.Env("FTP_ROOT"), "clienta", "Master_HO_01_12_2026_to_31_12_2026.zip");
            JObject file;
            using (var zip = ZipFile.Read(uploaded))
            using (var reader = new StreamReader(zip["Master_HO_01_12_2026_to_31_12_2026.txt"].OpenReader()))
                file = JObject.Parse(reader.ReadToEnd());
            // Each purchase carries its account transactions and bill rows nested inside it; P-1
            // from the sample data has two account rows.
            var purchase = file["purchasemasterinsert"]["purchasemaster"][0];
            Assert.Equal("P-1", (string)purchase["Bill_No"]);
            Assert.Equal(2, ((JArray)purchase["accounttransaction"]).Count);
            var second = file["purchasemasterinsert"]["purchasemaster"][1];
            // Brackets and braces in text reach the JSON unchanged.
            Assert.Equal("[urgent] {paid}", (string)second["Remarks"]);
            // A purchase without a bill row gets an empty array rather than a missing key.
            Assert.Empty((JArray)second["purchasebillmaster"]);
            Assert.Equal(2, ((JArray)file["AccMstInsert"]).Count);
            // Deleted rows go as one comma-separated rowid list per table, here "6,5,4,3,2,1".
            Assert.Equal("6,5,4,3,2,1", (string)file["deletedata"]["accounttransaction"][0]["rowid"]);

            DataTable log = Rows(clientA, "SELECT FileName, Comp_id, Year_id FROM MintSyncExportFileMaster");
            // Client A logs the .txt inside the zip, while the online database logs the .zip for
            // customer 1.
            Assert.Equal(new object[] { "Master_HO_01_12_2026_to_31_12_2026.txt", 1, 2 }, log.Rows[0].ItemArray);
            Assert.Equal("Master_HO_01_12_2026_to_31_12_2026.zip", StandIn.Scalar(online, "SELECT FileName FROM ExportFileMaster WHERE CustomerID=1"));
        }

        [Fact]
        public void ImportAllData_brings_the_first_clients_masters_transactions_and_deletions_into_the_second()
        {
            // A receipt with no contra account cannot be taken: the reply says so.
            StandIn.Run(clientA, "INSERT INTO AccountTransaction(Transaction_Date, Transaction_Id, SubTransaction_Id, Transaction_Type, Account_Id, Trans_Account_ID, Dr_Amt, Cr_Amt, User_Id, Year_Id, Comp_Id, IsVarify, InsertTime) VALUES('2026-12-10', 10, 1, 'cr', 3, NULL, 0, 15, 1, 2, 1, 0, '2026-12-10 14:00')");
            Export(clientA, "CLIENTA", "01_12_2026", "31_12_2026");
            JObject reply = Reply(Import(clientB, "CLIENTB", "CLIENTA"));
            Assert.Equal("true", (string)reply["success"]);
            // The import still succeeds overall; the rejected receipt is only named in the
            // message.
            Assert.Contains("Account transaction not imported: ", (string)reply["message"]);

            Assert.Equal(2, Rows(clientB, "SELECT * FROM AccountMaster").Rows.Count);
            DataRow item = Rows(clientB, "SELECT * FROM ItemMaster").Rows[0];
            Assert.Equal(new object[] { 1, "Tea 1kg", 12.0, true }, new[] { item["RowId"], item["Item_Name"], item["DefaultPackingQty"], item["isCompound"] });

            // The purchase gets a local row and transaction number; its line, bill row and account
            // rows point at them, and all carry the sender's row ids in transfer_rowid.
            DataRow purchase = Rows(clientB, "SELECT * FROM PurchaseMaster").Rows[0];
            // transfer_rowid keeps A's RowId 1, read back as a double.
            Assert.Equal(1.0, purchase["transfer_rowid"]);
            DataRow line = Rows(clientB, "SELECT * FROM PurchaseMasterTrans").Rows[0];
            // The line points at B's new purchase RowId, not at A's.
            Assert.Equal(Convert.ToDouble(purchase["RowId"]), line["Purchase_Id"]);
            Assert.Equal(Convert.ToDouble(purchase["RowId"]), Rows(clientB, "SELECT Purchase_RowId FROM PurchaseBillMaster").Rows[0][0]);
            // Both account rows of the purchase share the transaction number given to it at B.
            Assert.Equal(2, Rows(clientB, "SELECT * FROM AccountTransaction WHERE Transaction_Id=" + purchase["Account_Transaction_Id"]).Rows.Count);
            Assert.Single(Rows(clientB, "SELECT * FROM SalesReturnMstTrans").Rows);
            // The receipt comes through the account-transaction section with a new number.
            Assert.Single(Rows(clientB, "SELECT * FROM AccountTransaction WHERE Transaction_Type='cr' AND Cr_Amt=40").Rows);

            // Deleted at A since an earlier import: the old item and the old sale go, and are logged.
            Assert.Empty(Rows(clientB, "SELECT * FROM ItemMaster WHERE RowId=50").Rows);
            // The old sale is found by the sender's id 99 in transfer_rowid.
            Assert.Empty(Rows(clientB, "SELECT * FROM SalesMaster WHERE transfer_rowid=99").Rows);
            // The log names the deleted rows: the sender's ids and the local ones.
            DataTable deleted = Rows(clientB, "SELECT TableName, Value, DeletedOrgRowId FROM MintSyncDeletedRecordList ORDER BY TableName");
            Assert.Equal(new object[] { "itemmaster", "50", "50" }, deleted.Rows[0].ItemArray);
            // For the sale, Value holds the sender's id 99 and DeletedOrgRowId holds B's own row
            // 1; for the item both are 50.
            Assert.Equal(new object[] { "salesmaster", "99", "1" }, deleted.Rows[1].ItemArray);

            Assert.Equal(new object[] { 1, 2, "CLIENTA" }, Rows(clientB, "SELECT Comp_id, Year_id, ExportClientCode FROM MintSyncImportFileMaster").Rows[0].ItemArray);
            // The online log records customer 2 importing from customer 1.
            Assert.Equal(1, StandIn.Scalar(online, "SELECT count(*) FROM ImportFileMaster WHERE CustomerID=2 AND ExportCustomerID=1"));
            // A second import finds no file left, so the same export is not taken twice.
            Assert.Equal("File Import failed.\nNo Files List To Import.", (string)Reply(Import(clientB, "CLIENTB", "CLIENTA"))["message"]);
        }

        [Fact]
        public void A_later_export_of_changed_transactions_updates_the_imported_copies()
        {
            StandIn.Run(clientA, "INSERT INTO GstTaxItemRateWiseMaster(FromRate, ToRate, SGSTTAXPerc, CessTaxPerc, User_Id, Year_Id, Comp_Id, InsertTime) VALUES(0, 1000, 6, NULL, 1, 2, 1, '2026-12-10 09:20')");
            Export(clientA, "CLIENTA", "01_12_2026", "31_12_2026");
            Import(clientB, "CLIENTB", "CLIENTA");
            // A edits its purchase, a line, the tax rate and the receipt date, and adds a second
            // line to the purchase.
            StandIn.Run(clientA, "UPDATE PurchaseMaster SET Remarks='price corrected', NetAmount=90, UpdateTime='2027-01-05 10:00' WHERE RowId=1;"
                + "UPDATE PurchaseMasterTrans SET Rate=45, Amount=90 WHERE RowID=1;"
                + "UPDATE GstTaxItemRateWiseMaster SET SGSTTAXPerc=9, UpdateTime='2027-01-05 10:00';"
                + "UPDATE AccountTransaction SET Transaction_Date='2026-12-12', UpdateTime='2027-01-05 10:00' WHERE Transaction_Type='cr';"
                + "INSERT INTO PurchaseMasterTrans(Purchase_Id, Item_Id, Qty, Rate, Amount) VALUES(1, 1, 1, 0, 0)");

            // The January export carries the changed rows, and importing it must update B's copies
            // rather than add new ones.
            Assert.Equal("true", (string)Reply(Export(clientA, "CLIENTA", "01_01_2027", "31_01_2027"))["success"]);
            Assert.Equal("true", (string)Reply(Import(clientB, "CLIENTB", "CLIENTA"))["success"]);

            // Still one purchase: the update matched the copy made by the first import.
            Assert.Single(Rows(clientB, "SELECT * FROM PurchaseMaster").Rows);
            DataRow purchase = Rows(clientB, "SELECT * FROM PurchaseMaster").Rows[0];
            Assert.Equal(new object[] { "price corrected", 90.0 }, new[] { purchase["Remarks"], purchase["NetAmount"] });
            DataTable lines = Rows(clientB, "SELECT Rate, Amount, transfer_rowid FROM PurchaseMasterTrans ORDER BY transfer_rowid");
            Assert.Equal(new object[] { 45.0, 90.0, 1.0 }, lines.Rows[0].ItemArray);
            // The line added later arrives as a new row with transfer_rowid 2.
            Assert.Equal(2.0, lines.Rows[1]["transfer_rowid"]);
            Assert.Equal(9.0, Rows(clientB, "SELECT SGSTTAXPerc FROM GstTaxItemRateWiseMaster").Rows[0][0]);
            Assert.Equal(new DateTime(2026, 12, 12), Rows(clientB, "SELECT Transaction_Date FROM AccountTransaction WHERE Transaction_Type='cr'").Rows[0][0]);
        }

        [Fact]
        public void Export_replies_name_what_is_wrong()
        {
            // A blank request is refused before any client lookup.
            Assert.Equal("Parameter is missing.", (string)Reply(Shop(clientA).ExportAllData(" "))["message"]);
            Assert.Equal("Client not found for MintSync.", (string)Reply(Export(clientA, "NOSUCH", "01_12_2026", "31_12_2026"))["message"]);
            // CLIENTC is registered but has no FTP details.
            Assert.Equal("Ftp Detail Missing.", (string)Reply(Export(clientA, "CLIENTC", "01_12_2026", "31_12_2026"))["message"]);
            // A from date made of path parts makes the export fail, and the reply begins "File
            // Export failed.".
            Assert.StartsWith("File Export failed.", (string)Reply(Export(clientA, "CLIENTA", "..\\..\\x", "31_12_2026"))["message"]);
            StandIn.ServeSettings(null);
            Assert.Equal("Server Connection not found.", (string)Reply(Export(clientA, "CLIENTA", "01_12_2026", "31_12_2026"))["message"]);
        }

        [Fact]
        public void Import_replies_name_what_is_wrong()
        {
            Assert.Equal("File Import failed.\nClient not found for MintSync.", (string)Reply(Import(clientB, "NOSUCH", "CLIENTA"))["message"]);
            Assert.Equal("File Import failed.\nImport From Client not found.", (string)Reply(Import(clientB, "CLIENTB", "NOSUCH"))["message"]);
            // A is not allowed to import from B.
            Assert.Equal("File Import failed.\nYou don't have permission.", (string)Reply(Import(clientA, "CLIENTA", "CLIENTB"))["message"]);
            // B has nothing to import because no export has run yet in this test.
            Assert.Equal("File Import failed.\nNo Files List To Import.", (string)Reply(Import(clientB, "CLIENTB", "CLIENTA"))["message"]);
        }

        [Fact]
        public void UploadFile_puts_the_file_in_the_clients_FTP_space_or_says_why_not()
        {
            // The random six-character suffix keeps file names from colliding between runs.
            string file = Path.Combine(Environment.CurrentDirectory, "note_" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".txt");
            File.WriteAllText(file, "day report");
            var sync = Shop(clientA);
            // The reply text is compared character for character, including its spacing and
            // "True".
            Assert.Equal("{\"result\":  {\"success\":\"True\",\"message\":\"file uploded sucessfully.\"}}", sync.UploadFile("CLIENTA", file));
            Assert.Equal("day report", File.ReadAllText(Path.Combine(StandIn.Env("FTP_ROOT"), "clienta", Path.GetFileName(file))));
            // An unknown client or missing FTP details are reported in the reply text, not thrown.
            Assert.Contains("client not registered.", sync.UploadFile("NOSUCH", file));
            Assert.Contains("ftp detail not found.", sync.UploadFile("CLIENTC", file));
        }

        [Fact]
        public void ExtractFile_unpacks_an_archive_with_the_WinRAR_named_in_the_registry()
        {
            string dir = Environment.CurrentDirectory, zipPath = Path.Combine(dir, "pack.zip"), target = Path.Combine(dir, "out");
            Directory.CreateDirectory(target);
            using (var zip = new ZipFile())
            {
                zip.AddEntry("inside.txt", "packed text");
                zip.Save(zipPath);
            }
            // ExtractFile gets the archive and the target folder; the test then reads the unpacked
            // entry's text.
            Shop(clientA).ExtractFile(zipPath, target);
            Assert.Equal("packed text", File.ReadAllText(Path.Combine(target, "inside.txt")));
        }
    }
}
