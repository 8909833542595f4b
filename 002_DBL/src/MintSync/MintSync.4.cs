/*
 * Imports master data from a JSON file into SQL Server. The file's top-level object holds one
 * array per section, and fixed-order blocks insert new code, item, godown-opening, account,
 * opening-balance, VAT-type, GST-rate and bill-payment-type rows under the ids the file gives, or
 * update rows that already exist. Each insert runs a SqlCommand on the shared _SQLCON connection
 * with IDENTITY_INSERT switched on for that batch, and each update fills a property object and
 * hands it to ObjDbl.Update. Most sections gate a row on the company and sometimes the year
 * helpers, then look it up by id so it is inserted only when absent and updated only when present.
 * A row that throws is dropped by its own catch, and the method returns the total of the
 * affected-row counts.
 */
using System;
using System.Data;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Net.Cache;
using System.IO;
using DBL;
using Newtonsoft.Json;
using System.Data.SqlClient;
using Newtonsoft.Json.Linq;
using Ionic.Zip;
using Newtonsoft.Json.Converters;

namespace MintSync
{
    public partial class MintSync
    {
		/// <summary>
		/// The argument is not JSON text: it is opened as a file path. The result adds up the
		/// ExecuteNonQuery counts from the insert batches and the values ObjDbl.Update returns. For
		/// example, two new code rows, three new items and one account update that returns 1 give
		/// 6. Rows that are skipped or that throw add nothing, because n is only increased after
		/// the call returns.
		/// </summary>
		private int Import_MasterInsert( String JsonData)
        {

            // The parameter is copied unchanged and passed to StreamReader, so a missing or
            // unreadable file throws here. No try surrounds this part, so that exception reaches
            // the caller before any section runs.
            String JsonFile = JsonData;
            string _jsonstring;
            // The using block closes the reader as soon as the whole text is in memory, so the
            // file is not held open during the database work.
            using (StreamReader _jsonfile = new StreamReader(JsonFile))
            {
                _jsonstring = _jsonfile.ReadToEnd();
            }
            // Newtonsoft returns an untyped object, and its runtime type depends on whether the
            // JSON root is an object, an array or a single value.
            var _jresult = JsonConvert.DeserializeObject(_jsonstring);
            // The cast expects the root to be a JSON object keyed by section name. A root array or
            // a bare value throws InvalidCastException outside every try, so the call ends before
            // any section runs.
            var _jObj = (JObject)_jresult;
            // Captured once, so every insert that uses _Now gets the same value for the whole run.
            // The account insert and the update sections make their own calls instead.
            var _Now = GetCurrentDate112();
            // Running total returned at the end. Each section adds to it independently, so a
            // section with no key or no rows adds zero.
            int n = 0;
            #region CodeMstInsert
            // A missing key makes the JObject indexer return null, and the whole section is
            // skipped. Every other section checks for its own key the same way.
            if (_jObj["CodeMstInsert"] != null)
            {
                // This cast sits outside the per-row try. A CodeMstInsert key that holds something
                // other than an array throws here and ends the method for all later sections.
                var _jObjData = (JArray)_jObj["CodeMstInsert"];
                // Rows are handled strictly in file order. Inside this loop a later row in the
                // same array that repeats a CodeId finds the earlier insert and is skipped.
                for (int iTbl = 0; iTbl < _jObjData.Count; iTbl++)
                {
                    // Each row has its own try so that one malformed row does not stop the rest of
                    // the array. A missing field makes the token indexer return null, so ToString
                    // throws and the row is abandoned.
                    try
                    {
                        // The row is written only when the company helper returns true for its
                        // Comp_Id text. Otherwise the row is passed over without error and n is
                        // unchanged.
                        if (Import_CompanyId_Exixts(_jObjData[iTbl]["Comp_Id"].ToString()))
                        {
                            // Single quotes in the id are doubled, so the value stays inside the
                            // SQL string literal. The query only checks whether a row with this
                            // codeid already exists.
                            var _Tbl = ObjDbl.ExecuteDataTable("SELECT codeid FROM codemaster WHERE codeid='" + _jObjData[iTbl]["CodeId"].ToString().Replace("'", "''") + "'");
                            // Insert only when the code is absent. A code that already exists is
                            // left alone here, because changes are expected in the CodeMstUpdate
                            // array.
                            if (_Tbl.Rows.Count == 0)
                            {
                                string _Qry;
                                // SQL Server rejects explicit values for an identity column unless
                                // IDENTITY_INSERT is on for that table. Turning it on makes the
                                // inserted codeid match the id in the file.
                                _Qry = "SET IDENTITY_INSERT codemaster ON;";
                                // Values go in as parameters in the same order as the column list.
                                // The target columns are kept identical to the JSON field names
                                // below, so adding a column means editing both lists.
                                _Qry += "insert into codemaster(codeid,head_code,code_desc,user_id,year_id,comp_id,inserttime,insertcomputername) values(@cid,@ch,@cd,@ui,@yi,@ci,@instime,@inscom);";
                                // Turned off again in the same batch because SQL Server lets only
                                // one table per session have IDENTITY_INSERT on. Leaving it on
                                // would make the next section's ON statement fail on the same
                                // connection.
                                _Qry += "SET IDENTITY_INSERT codemaster off";
                                // Built on the shared _SQLCON field rather than a connection owned
                                // by this block. The open and close steps around ExecuteNonQuery
                                // are what manage its state between rows.
                                SqlCommand cmd = new SqlCommand(_Qry, _SQLCON);

                                // Every value is passed as string text. SQL Server converts it to
                                // the column type on insert, so non-numeric text in a numeric
                                // column fails at execution and the catch drops the row.
                                cmd.Parameters.AddWithValue("@cid", _jObjData[iTbl]["CodeId"].ToString());
                                cmd.Parameters.AddWithValue("@ch", _jObjData[iTbl]["Head_Code"].ToString());
                                cmd.Parameters.AddWithValue("@cd", _jObjData[iTbl]["Code_Desc"].ToString());
                                cmd.Parameters.AddWithValue("@ui", _jObjData[iTbl]["User_Id"].ToString());
                                cmd.Parameters.AddWithValue("@yi", _jObjData[iTbl]["Year_Id"].ToString());
                                cmd.Parameters.AddWithValue("@ci", _jObjData[iTbl]["Comp_Id"].ToString());
                                // Uses the timestamp captured at the start, so all codes inserted
                                // in one run share one insert time.
                                cmd.Parameters.AddWithValue("@instime", _Now);
                                cmd.Parameters.AddWithValue("@inscom", _jObjData[iTbl]["InsertComputerName"].ToString());

                                //Open Connection
                                if (_SQLCON.State == ConnectionState.Closed)
                                    _SQLCON.Open();
                                //Execute Query
                                n += cmd.ExecuteNonQuery();

                                // The connection is closed after each insert and reopened by the
                                // next one. The state check before executing also covers a
                                // connection still open from a row whose ExecuteNonQuery threw
                                // before reaching Close.
                                _SQLCON.Close();
                            }
                        }

                    }
                    catch
                    {

                    }
                }

            }
            #endregion CodeMstInsert
            #region CodeMstUpdate
            // Update rows follow all inserts for the same table, so a code inserted just above is
            // already present when the update array is read.
            if (_jObj["CodeMstUpdate"] != null)
            {
                var _jObjData = (JArray)_jObj["CodeMstUpdate"];
                for (int iTbl = 0; iTbl < _jObjData.Count; iTbl++)
                {
                    try
                    {
                        // The same company gate as the insert section. An update for a company the
                        // helper rejects is ignored even if the code row exists.
                        if (Import_CompanyId_Exixts(_jObjData[iTbl]["Comp_Id"].ToString()))
                        {
                            // The existence query selects every column, but only the row count is
                            // used to decide whether an update can proceed.
                            var _Tbl = ObjDbl.ExecuteDataTable("SELECT * FROM CodeMaster WHERE CodeId='" + _jObjData[iTbl]["CodeId"].ToString().Replace("'", "''") + "'");
                            // The update runs only for codes that exist. A code id with no row is
                            // not created from an update entry.
                            if (_Tbl.Rows.Count > 0)
                            {
                                CodeMasterProperty prop = new CodeMasterProperty();
                                // Unlike the insert section, which passed text, this converts to
                                // int. A CodeId such as "12.0" or "" throws FormatException here
                                // and the row is skipped.
                                prop.CodeId = Convert.ToInt32(_jObjData[iTbl]["CodeId"].ToString());
                                prop.Head_Code = _jObjData[iTbl]["Head_Code"].ToString();
                                prop.Code_Desc = _jObjData[iTbl]["Code_Desc"].ToString();
                                prop.User_Id = Convert.ToInt32(_jObjData[iTbl]["User_Id"].ToString());
                                prop.Year_Id = Convert.ToInt32(_jObjData[iTbl]["Year_Id"].ToString());
                                prop.Comp_Id = Convert.ToInt32(_jObjData[iTbl]["Comp_Id"].ToString());
                                prop.UpdateComputerName = _jObjData[iTbl]["UpdateComputerName"].ToString();
                                // The update time comes from a server-time helper rather than from
                                // the file, so the row records when this import applied the
                                // change.
                                prop.UpdateTime = GetServerDatetimeForDBL();
                                // ObjDbl.Update receives the filled object and its table name; its
                                // return value is added to n. Only the fields set above carry
                                // values from the file.
                                n += ObjDbl.Update(prop, prop.Table_name);
                            }
                        }

                    }
                    catch
                    {

                    }
                }
            }
            #endregion CodeMstUpdate
            #region ItmMstInsert
            // The item insert is the only section with a second try around the whole loop. That
            // keeps a bad ItmMstInsert value, such as a non-array, from ending the method, because
            // later sections still run.
            if (_jObj["ItmMstInsert"] != null)
            {
                // Catches failures outside the per-row try, mainly the JArray cast, and then
                // continues with the item update section.
                try
                {
                    var _jObjData = (JArray)_jObj["ItmMstInsert"];
                    for (int iTbl = 0; iTbl < _jObjData.Count; iTbl++)
                    {
                        try
                        {
                            // Items of a company the helper does not accept are skipped before any
                            // conversion, so their malformed fields never raise errors.
                            if (Import_CompanyId_Exixts(_jObjData[iTbl]["Comp_Id"].ToString()))
                            {
                                // Looks the item up by rowid only, not by Item_Id, so two rows
                                // with different RowIds but the same Item_Id would both be
                                // inserted.
                                var _Tbl = ObjDbl.ExecuteDataTable("SELECT rowid FROM itemmaster WHERE rowid='" + _jObjData[iTbl]["RowId"].ToString().Replace("'", "''") + "'");
                                // Only absent rows are inserted. Re-importing the same file
                                // therefore adds no duplicate items and leaves the existing ones
                                // untouched.
                                if (_Tbl.Rows.Count == 0)
                                {
                                    // The property object here only collects converted values for
                                    // the parameters below. It is not passed to ObjDbl in this
                                    // section.
                                    ItemMasterProperty prop = new ItemMasterProperty();
                                    // RowId is parsed as double, so text such as "15.0" is
                                    // accepted here, while the item update section requires
                                    // integer text.
                                    prop.RowId = Convert.ToDouble(_jObjData[iTbl]["RowId"].ToString());
                                    prop.Item_Id = _jObjData[iTbl]["Item_Id"].ToString();
                                    prop.Item_Name = _jObjData[iTbl]["Item_Name"].ToString();
                                    prop.Item_Desc = _jObjData[iTbl]["Item_Desc"].ToString();
                                    // Open_Qty alone tolerates a missing field or blank text and
                                    // becomes 0. For example, "  " trims to "" and yields 0, while
                                    // "5" yields 5.
                                    if (_jObjData[iTbl]["Open_Qty"] != null && _jObjData[iTbl]["Open_Qty"].ToString().Trim() != "")
                                        prop.Open_Qty = Convert.ToDouble(_jObjData[iTbl]["Open_Qty"].ToString());
                                    else
                                        prop.Open_Qty = 0;
                                    // Each numeric field from here on is converted with no blank
                                    // check, so an empty string or JSON null, which become "",
                                    // throws FormatException and drops the whole item row.
                                    prop.Item_Group_Id = Convert.ToDouble(_jObjData[iTbl]["Item_Group_Id"].ToString());
                                    prop.Item_Unit = Convert.ToDouble(_jObjData[iTbl]["Item_Unit"].ToString());
                                    prop.Rate = Convert.ToDouble(_jObjData[iTbl]["Rate"].ToString());
                                    prop.User_Id = Convert.ToDouble(_jObjData[iTbl]["User_Id"].ToString());
                                    prop.Year_Id = Convert.ToDouble(_jObjData[iTbl]["Year_Id"].ToString());
                                    prop.Comp_Id = Convert.ToDouble(_jObjData[iTbl]["Comp_Id"].ToString());
                                    prop.Purchase_Rate = Convert.ToDouble(_jObjData[iTbl]["Purchase_Rate"].ToString());
                                    prop.Sales_Rate = Convert.ToDouble(_jObjData[iTbl]["Sales_Rate"].ToString());
                                    prop.TariffNO = _jObjData[iTbl]["TariffNO"].ToString();
                                    prop.ReOrderLevel = Convert.ToDouble(_jObjData[iTbl]["ReOrderLevel"].ToString());
                                    prop.IDMarks = _jObjData[iTbl]["IDMarks"].ToString();
                                    // IsSerial, like the other text fields, is copied as the
                                    // token's string form. A JSON null arrives as an empty string,
                                    // not as a database null.
                                    prop.IsSerial = _jObjData[iTbl]["IsSerial"].ToString();
                                    prop.HSNNO = _jObjData[iTbl]["HSNNO"].ToString();
                                    prop.MinimumSalesRate = Convert.ToDouble(_jObjData[iTbl]["MinimumSalesRate"].ToString());
                                    prop.BarCode = _jObjData[iTbl]["BarCode"].ToString();

                                    prop.MeterQty = Convert.ToDouble(_jObjData[iTbl]["MeterQty"].ToString());
                                    prop.MeterOperation = _jObjData[iTbl]["MeterOperation"].ToString();
                                    prop.ConvertRation = Convert.ToDouble(_jObjData[iTbl]["ConvertRation"].ToString());

                                    prop.DefaultPurchaseDisc = Convert.ToDouble(_jObjData[iTbl]["DefaultPurchaseDisc"].ToString());
                                    prop.DefaultSalesDisc = Convert.ToDouble(_jObjData[iTbl]["DefaultSalesDisc"].ToString());
                                    prop.Item_Tag = _jObjData[iTbl]["Item_Tag"].ToString();

                                    prop.Mrpflg = Convert.ToDouble(_jObjData[iTbl]["Mrpflg"].ToString());
                                    prop.IsSerialKeyCompulsary = Convert.ToDouble(_jObjData[iTbl]["IsSerialKeyCompulsary"].ToString());
                                    prop.IsSerialKeyQtyCompulsary = Convert.ToDouble(_jObjData[iTbl]["IsSerialKeyQtyCompulsary"].ToString());
                                    prop.IsBatchItem = Convert.ToDouble(_jObjData[iTbl]["IsBatchItem"].ToString());
                                    prop.Image_Path = _jObjData[iTbl]["Image_Path"].ToString();
                                    prop.InStock = Convert.ToDouble(_jObjData[iTbl]["InStock"].ToString());
                                    prop.IsActive = Convert.ToDouble(_jObjData[iTbl]["IsActive"].ToString());
                                    prop.Item_Type = _jObjData[iTbl]["Item_Type"].ToString();
                                    prop.RateCalUnit = _jObjData[iTbl]["RateCalUnit"].ToString();
                                    prop.ExpireInMonth = Convert.ToDouble(_jObjData[iTbl]["ExpireInMonth"].ToString());
                                    prop.Barcode_ID = Convert.ToDouble(_jObjData[iTbl]["Barcode_ID"].ToString());
                                    // isCompound becomes 1 only when the token's text is exactly
                                    // "True", which is what a JSON true prints as. JSON false, a
                                    // lowercase "true" string or a numeric 1 all give 0.
                                    String _Val;
                                    _Val = _jObjData[iTbl]["isCompound"].ToString();
                                    if (_Val == "True")
                                    {
                                        _Val = "1";
                                    }
                                    else
                                    {
                                        _Val = "0";
                                    }
                                    // The converted text is always "1" or "0" by this point, so
                                    // this conversion cannot throw.
                                    prop.isCompound = Convert.ToInt32(_Val);
                                    prop.Item_SubGroup_Id = Convert.ToDouble(_jObjData[iTbl]["Item_SubGroup_Id"].ToString());
                                    prop.Item_Alias = _jObjData[iTbl]["Item_Alias"].ToString();

                                    prop.VATADDTAX = Convert.ToDouble(_jObjData[iTbl]["VATADDTAX"].ToString());
                                    prop.VATTAX = Convert.ToDouble(_jObjData[iTbl]["VATTAX"].ToString());

                                    prop.stockinpcs = Convert.ToDouble(_jObjData[iTbl]["stockinpcs"].ToString());
                                    prop.convertinqty = Convert.ToDouble(_jObjData[iTbl]["convertinqty"].ToString());
                                    prop.convertoutqty = Convert.ToDouble(_jObjData[iTbl]["convertoutqty"].ToString());
                                    prop.MRP_Rate = Convert.ToDouble(_jObjData[iTbl]["MRP_Rate"].ToString());
                                    prop.commission = Convert.ToDouble(_jObjData[iTbl]["commission"].ToString());
                                    prop.IsClothInventory = Convert.ToDouble(_jObjData[iTbl]["IsClothInventory"].ToString());
                                    prop.Local_Name = _jObjData[iTbl]["Local_Name"].ToString();
                                    prop.RackNo = _jObjData[iTbl]["RackNo"].ToString();
                                    prop.IsCubic = Convert.ToDouble(_jObjData[iTbl]["IsCubic"].ToString());

                                    prop.IGSTTAXPerc = Convert.ToDouble(_jObjData[iTbl]["IGSTTAXPerc"].ToString());
                                    prop.UGSTTAXPerc = Convert.ToDouble(_jObjData[iTbl]["UGSTTAXPerc"].ToString());
                                    prop.CessTAXPerc = Convert.ToDouble(_jObjData[iTbl]["CessTAXPerc"].ToString());
                                    prop.MarginPerc = Convert.ToDouble(_jObjData[iTbl]["MarginPerc"].ToString());
                                    prop.DefaultPackingQty = Convert.ToDouble(_jObjData[iTbl]["DefaultPackingQty"].ToString());
                                    prop.GST_Item_Name = _jObjData[iTbl]["GST_Item_Name"].ToString();
                                    prop.GST_itemUnitName = _jObjData[iTbl]["GST_itemUnitName"].ToString();



                                    // Insert time and computer name describe the insert itself.
                                    // UpdateComputerName is not read in this section.
                                    prop.InsertComputerName = _jObjData[iTbl]["InsertComputerName"].ToString();
                                    // The stored insert time comes from the server-time helper
                                    // through prop, not from _Now as in the code-master insert.
                                    prop.InsertTime = GetServerDatetimeForDBL();
                                    #region QUERY
                                    // The batch is three statements run as one command: identity
                                    // on, the insert, and identity off.
                                    String _Query;
                                    // IDENTITY_INSERT is needed so that RowID keeps the value from
                                    // the file instead of a new identity value.
                                    _Query = "SET IDENTITY_INSERT itemmaster ON; ";
                                    _Query += @"
 INSERT INTO ItemMaster 
 (RowID
 ,Item_Id
 ,Item_Name
 ,Item_Desc
 ,Item_Group_Id
 ,Item_Unit
 ,Open_Qty
 ,Rate
 ,User_Id
 ,Year_Id
 ,Comp_Id
 ,Purchase_Rate
 ,Sales_Rate
 ,TariffNO
 ,ReOrderLevel
 ,Vehicle_Id
 ,IDMarks
 ,IsSerial
 ,HSNNO
 ,VATTAX
 ,VATADDTAX
 ,MinimumSalesRate
 ,BarCode
 ,MeterQty
 ,MeterOperation
 ,ConvertRation
 ,DefaultPurchaseDisc
 ,DefaultSalesDisc
 ,Item_Tag
 ,InsertTime
 ,InsertComputerName
 ,Mrpflag
 ,Mrpflg
 ,IsSerialKeyCompulsary
 ,IsSerialKeyQtyCompulsary
 ,IsBatchItem
 ,Image_Name
 ,Image_Path
 ,InStock
 ,IsActive
 ,Item_Type
 ,RateCalUnit
 ,ExpireInMonth
 ,Barcode_ID
 ,isCompound
 ,Item_SubGroup_Id
 ,Item_Alias
 ,stockinpcs
 ,convertinqty
 ,convertoutqty
 ,MRP_Rate
 ,Local_Name
 ,commission
 ,IsClothInventory
 ,RackNo
 ,IsCubic
 ,IGSTTAXPerc
 ,UGSTTAXPerc
 ,CessTAXPerc
 ,MarginPerc
 ,DefaultPackingQty
 ,GST_Item_Name
 ,GST_itemUnitName)
 VALUES
 (@RowID
 ,@Item_Id
 ,@Item_Name
 ,@Item_Desc
 ,@Item_Group_Id
 ,@Item_Unit
 ,@Open_Qty
 ,@Rate
 ,@User_Id
 ,@Year_Id
 ,@Comp_Id
 ,@Purchase_Rate
 ,@Sales_Rate
 ,@TariffNO
 ,@ReOrderLevel
 ,@Vehicle_Id
 ,@IDMarks
 ,@IsSerial
 ,@HSNNO
 ,@VATTAX
 ,@VATADDTAX
 ,@MinimumSalesRate
 ,@BarCode
 ,@MeterQty
 ,@MeterOperation
 ,@ConvertRation
 ,@DefaultPurchaseDisc
 ,@DefaultSalesDisc
 ,@Item_Tag
 ,@InsertTime
 ,@InsertComputerName
 ,@Mrpflag
 ,@Mrpflg
 ,@IsSerialKeyCompulsary
 ,@IsSerialKeyQtyCompulsary
 ,@IsBatchItem
 ,@Image_Name
 ,@Image_Path
 ,@InStock
 ,@IsActive
 ,@Item_Type
 ,@RateCalUnit
 ,@ExpireInMonth
 ,@Barcode_ID
 ,@isCompound
 ,@Item_SubGroup_Id
 ,@Item_Alias
 ,@stockinpcs
 ,@convertinqty
 ,@convertoutqty
 ,@MRP_Rate
 ,@Local_Name
 ,@commission
 ,@IsClothInventory
 ,@RackNo
 ,@IsCubic
 ,@IGSTTAXPerc
 ,@UGSTTAXPerc
 ,@CessTAXPerc
 ,@MarginPerc
 ,@DefaultPackingQty
 ,@GST_Item_Name
 ,@GST_itemUnitName)";
                                    // Switched off inside the same batch so the next table's
                                    // IDENTITY_INSERT ON can succeed on this connection.
                                    _Query += @"
 SET IDENTITY_INSERT itemmaster OFF; ";
                                    // The command uses the shared connection. It is opened just
                                    // before execution only if it is currently closed.
                                    SqlCommand cmd = new SqlCommand(_Query, _SQLCON);
                                    #endregion QUERY

                                    // Every placeholder in the VALUES list needs a matching
                                    // parameter, or SQL Server reports an undeclared or unsupplied
                                    // variable and the catch drops the row.
                                    cmd.Parameters.AddWithValue("@RowID", prop.RowId);
                                    cmd.Parameters.AddWithValue("@Item_Id", prop.Item_Id);
                                    cmd.Parameters.AddWithValue("@Item_Name", prop.Item_Name);
                                    cmd.Parameters.AddWithValue("@Item_Desc", prop.Item_Desc);
                                    cmd.Parameters.AddWithValue("@Item_Group_Id", prop.Item_Group_Id);
                                    cmd.Parameters.AddWithValue("@Item_Unit", prop.Item_Unit);
                                    if (prop.Open_Qty.HasValue)
                                        cmd.Parameters.AddWithValue("@Open_Qty", prop.Open_Qty);
                                    else
                                        cmd.Parameters.AddWithValue("@Open_Qty", DBNull.Value);
                                    cmd.Parameters.AddWithValue("@Rate", prop.Rate);
                                    cmd.Parameters.AddWithValue("@User_Id", prop.User_Id);
                                    cmd.Parameters.AddWithValue("@Year_Id", prop.Year_Id);
                                    cmd.Parameters.AddWithValue("@Comp_Id", prop.Comp_Id);
                                    cmd.Parameters.AddWithValue("@Purchase_Rate", prop.Purchase_Rate);
                                    cmd.Parameters.AddWithValue("@Sales_Rate", prop.Sales_Rate);
                                    cmd.Parameters.AddWithValue("@TariffNO", prop.TariffNO);
                                    cmd.Parameters.AddWithValue("@ReOrderLevel", prop.ReOrderLevel);
                                    if (prop.Vehicle_Id.HasValue)
                                        cmd.Parameters.AddWithValue("@Vehicle_Id", prop.Vehicle_Id);
                                    else
                                        cmd.Parameters.AddWithValue("@Vehicle_Id", DBNull.Value);
                                    cmd.Parameters.AddWithValue("@IDMarks", prop.IDMarks);
                                    cmd.Parameters.AddWithValue("@IsSerial", prop.IsSerial);
                                    cmd.Parameters.AddWithValue("@HSNNO", prop.HSNNO);
                                    cmd.Parameters.AddWithValue("@VATTAX", prop.VATTAX);
                                    cmd.Parameters.AddWithValue("@VATADDTAX", prop.VATADDTAX);
                                    cmd.Parameters.AddWithValue("@MinimumSalesRate", prop.MinimumSalesRate);
                                    cmd.Parameters.AddWithValue("@BarCode", prop.BarCode);
                                    cmd.Parameters.AddWithValue("@MeterQty", prop.MeterQty);
                                    cmd.Parameters.AddWithValue("@MeterOperation", prop.MeterOperation);
                                    cmd.Parameters.AddWithValue("@ConvertRation", prop.ConvertRation);
                                    cmd.Parameters.AddWithValue("@DefaultPurchaseDisc", prop.DefaultPurchaseDisc);
                                    cmd.Parameters.AddWithValue("@DefaultSalesDisc", prop.DefaultSalesDisc);
                                    cmd.Parameters.AddWithValue("@Item_Tag", prop.Item_Tag);
                                    // Sends the server time stored on prop rather than the
                                    // run-wide _Now value.
                                    cmd.Parameters.AddWithValue("@InsertTime", prop.InsertTime);
                                    cmd.Parameters.AddWithValue("@InsertComputerName", prop.InsertComputerName);
                                    if (prop.Mrpflag.HasValue)
                                        cmd.Parameters.AddWithValue("@Mrpflag", prop.Mrpflag);
                                    else
                                        cmd.Parameters.AddWithValue("@Mrpflag", DBNull.Value);
                                    if (prop.Mrpflg.HasValue)
                                        cmd.Parameters.AddWithValue("@Mrpflg", prop.Mrpflg);
                                    else
                                        cmd.Parameters.AddWithValue("@Mrpflg", 0);
                                    if (prop.IsSerialKeyCompulsary.HasValue)
                                        cmd.Parameters.AddWithValue("@IsSerialKeyCompulsary", prop.IsSerialKeyCompulsary);
                                    else
                                        cmd.Parameters.AddWithValue("@IsSerialKeyCompulsary", DBNull.Value);
                                    cmd.Parameters.AddWithValue("@IsSerialKeyQtyCompulsary", prop.IsSerialKeyQtyCompulsary);
                                    cmd.Parameters.AddWithValue("@IsBatchItem", prop.IsBatchItem);
                                    // AddWithValue with a null reference leaves the parameter
                                    // without a value, and SqlClient then rejects the command.
                                    // Null strings are therefore sent as DBNull.Value.
                                    if (prop.Image_Name != null)
                                        cmd.Parameters.AddWithValue("@Image_Name", prop.Image_Name);
                                    else
                                        cmd.Parameters.AddWithValue("@Image_Name", DBNull.Value);
                                    if (prop.Image_Path != null)
                                        cmd.Parameters.AddWithValue("@Image_Path", prop.Image_Path);
                                    else
                                        cmd.Parameters.AddWithValue("@Image_Path", DBNull.Value);
                                    cmd.Parameters.AddWithValue("@InStock", prop.InStock);
                                    cmd.Parameters.AddWithValue("@IsActive", prop.IsActive);
                                    cmd.Parameters.AddWithValue("@Item_Type", prop.Item_Type);
                                    cmd.Parameters.AddWithValue("@RateCalUnit", prop.RateCalUnit);
                                    cmd.Parameters.AddWithValue("@ExpireInMonth", prop.ExpireInMonth);
                                    cmd.Parameters.AddWithValue("@Barcode_ID", prop.Barcode_ID);
                                    cmd.Parameters.AddWithValue("@isCompound", prop.isCompound);
                                    cmd.Parameters.AddWithValue("@Item_SubGroup_Id", prop.Item_SubGroup_Id);
                                    cmd.Parameters.AddWithValue("@Item_Alias", prop.Item_Alias);
                                    cmd.Parameters.AddWithValue("@stockinpcs", prop.stockinpcs);
                                    cmd.Parameters.AddWithValue("@convertinqty", prop.convertinqty);
                                    cmd.Parameters.AddWithValue("@convertoutqty", prop.convertoutqty);
                                    cmd.Parameters.AddWithValue("@MRP_Rate", prop.MRP_Rate);
                                    cmd.Parameters.AddWithValue("@Local_Name", prop.Local_Name);
                                    cmd.Parameters.AddWithValue("@commission", prop.commission);
                                    cmd.Parameters.AddWithValue("@IsClothInventory", prop.IsClothInventory);
                                    cmd.Parameters.AddWithValue("@RackNo", prop.RackNo);
                                    cmd.Parameters.AddWithValue("@IsCubic", prop.IsCubic);
                                    cmd.Parameters.AddWithValue("@IGSTTAXPerc", prop.IGSTTAXPerc);
                                    cmd.Parameters.AddWithValue("@UGSTTAXPerc", prop.UGSTTAXPerc);
                                    cmd.Parameters.AddWithValue("@CessTAXPerc", prop.CessTAXPerc);
                                    cmd.Parameters.AddWithValue("@MarginPerc", prop.MarginPerc);
                                    cmd.Parameters.AddWithValue("@DefaultPackingQty", prop.DefaultPackingQty);
                                    cmd.Parameters.AddWithValue("@GST_Item_Name", prop.GST_Item_Name);
                                    cmd.Parameters.AddWithValue("@GST_itemUnitName", prop.GST_itemUnitName);


                                    //Open Connection
                                    if (_SQLCON.State == ConnectionState.Closed)
                                        _SQLCON.Open();
                                    //Execute Query
                                    n += cmd.ExecuteNonQuery();
                                    // Closing after each item keeps the connection closed between
                                    // rows and before the next section's open check.
                                    _SQLCON.Close();

                                }
                            }
                        }
                        catch
                        {

                        }

                    }
                }
                catch
                {

                }
            }
            #endregion ItmMstInsert
            #region ItmMstUpdate
            // Item updates run after item inserts, so items inserted earlier in this file can also
            // be updated by this array.
            if (_jObj["ItmMstUpdate"] != null)
            {
                var _jObjData = (JArray)_jObj["ItmMstUpdate"];
                for (int iTbl = 0; iTbl < _jObjData.Count; iTbl++)
                {
                    try
                    {
                        // Gated on the company helper like the item insert. Year is not checked
                        // for items.
                        if (Import_CompanyId_Exixts(_jObjData[iTbl]["Comp_Id"].ToString()))
                        {
                            // Only the row count of this lookup decides whether the update
                            // proceeds. The selected columns are not used.
                            var _Tbl = ObjDbl.ExecuteDataTable("SELECT * FROM ItemMaster WHERE ROWID='" + _jObjData[iTbl]["RowId"].ToString().Replace("'", "''") + "'");
                            if (_Tbl.Rows.Count > 0)
                            {
                                // Unlike the insert, this object is passed to ObjDbl.Update, so
                                // what gets written depends on the fields set below.
                                ItemMasterProperty prop = new ItemMasterProperty();

                                // Open_Qty is not read in the update, so an item's opening
                                // quantity is only set by the insert path.
                                prop.Item_Id = _jObjData[iTbl]["Item_Id"].ToString();
                                prop.Item_Name = _jObjData[iTbl]["Item_Name"].ToString();
                                prop.Item_Desc = _jObjData[iTbl]["Item_Desc"].ToString();
                                prop.Item_Group_Id = Convert.ToDouble(_jObjData[iTbl]["Item_Group_Id"].ToString());
                                prop.Item_Unit = Convert.ToDouble(_jObjData[iTbl]["Item_Unit"].ToString());
                                prop.Rate = Convert.ToDouble(_jObjData[iTbl]["Rate"].ToString());
                                prop.Purchase_Rate = Convert.ToDouble(_jObjData[iTbl]["Purchase_Rate"].ToString());
                                prop.Sales_Rate = Convert.ToDouble(_jObjData[iTbl]["Sales_Rate"].ToString());
                                prop.TariffNO = _jObjData[iTbl]["TariffNO"].ToString();
                                prop.ReOrderLevel = Convert.ToDouble(_jObjData[iTbl]["ReOrderLevel"].ToString());
                                prop.IDMarks = _jObjData[iTbl]["IDMarks"].ToString();
                                prop.IsSerial = _jObjData[iTbl]["IsSerial"].ToString();
                                prop.HSNNO = _jObjData[iTbl]["HSNNO"].ToString();
                                prop.MinimumSalesRate = Convert.ToDouble(_jObjData[iTbl]["MinimumSalesRate"].ToString());
                                prop.BarCode = _jObjData[iTbl]["BarCode"].ToString();
                                prop.MeterQty = Convert.ToDouble(_jObjData[iTbl]["MeterQty"].ToString());
                                prop.MeterOperation = _jObjData[iTbl]["MeterOperation"].ToString();
                                prop.ConvertRation = Convert.ToDouble(_jObjData[iTbl]["ConvertRation"].ToString());
                                prop.DefaultPurchaseDisc = Convert.ToDouble(_jObjData[iTbl]["DefaultPurchaseDisc"].ToString());
                                prop.DefaultSalesDisc = Convert.ToDouble(_jObjData[iTbl]["DefaultSalesDisc"].ToString());
                                prop.Item_Tag = _jObjData[iTbl]["Item_Tag"].ToString();
                                prop.Mrpflg = Convert.ToDouble(_jObjData[iTbl]["Mrpflg"].ToString());
                                prop.IsSerialKeyCompulsary = Convert.ToDouble(_jObjData[iTbl]["IsSerialKeyCompulsary"].ToString());
                                prop.IsSerialKeyQtyCompulsary = Convert.ToDouble(_jObjData[iTbl]["IsSerialKeyQtyCompulsary"].ToString());
                                prop.IsBatchItem = Convert.ToDouble(_jObjData[iTbl]["IsBatchItem"].ToString());
                                prop.Image_Path = _jObjData[iTbl]["Image_Path"].ToString();
                                prop.InStock = Convert.ToDouble(_jObjData[iTbl]["InStock"].ToString());
                                prop.IsActive = Convert.ToDouble(_jObjData[iTbl]["IsActive"].ToString());
                                prop.Item_Type = _jObjData[iTbl]["Item_Type"].ToString();
                                prop.RateCalUnit = _jObjData[iTbl]["RateCalUnit"].ToString();
                                prop.ExpireInMonth = Convert.ToDouble(_jObjData[iTbl]["ExpireInMonth"].ToString());
                                prop.Barcode_ID = Convert.ToDouble(_jObjData[iTbl]["Barcode_ID"].ToString());

                                // The same "True"-to-1, anything-else-to-0 mapping as the insert
                                // section.
                                String _Val;
                                _Val = _jObjData[iTbl]["isCompound"].ToString();
                                if (_Val == "True")
                                {
                                    _Val = "1";
                                }
                                else
                                {
                                    _Val = "0";
                                }
                                prop.isCompound = Convert.ToInt32(_Val);
                                prop.Item_SubGroup_Id = Convert.ToDouble(_jObjData[iTbl]["Item_SubGroup_Id"].ToString());
                                prop.Item_Alias = _jObjData[iTbl]["Item_Alias"].ToString();

                                prop.VATADDTAX = Convert.ToDouble(_jObjData[iTbl]["VATADDTAX"].ToString());
                                prop.VATTAX = Convert.ToDouble(_jObjData[iTbl]["VATTAX"].ToString());

                                prop.stockinpcs = Convert.ToDouble(_jObjData[iTbl]["stockinpcs"].ToString());
                                prop.convertinqty = Convert.ToDouble(_jObjData[iTbl]["convertinqty"].ToString());
                                prop.convertoutqty = Convert.ToDouble(_jObjData[iTbl]["convertoutqty"].ToString());
                                prop.MRP_Rate = Convert.ToDouble(_jObjData[iTbl]["MRP_Rate"].ToString());
                                prop.commission = Convert.ToDouble(_jObjData[iTbl]["commission"].ToString());
                                prop.IsClothInventory = Convert.ToDouble(_jObjData[iTbl]["IsClothInventory"].ToString());
                                prop.Local_Name = _jObjData[iTbl]["Local_Name"].ToString();
                                prop.RackNo = _jObjData[iTbl]["RackNo"].ToString();
                                prop.IsCubic = Convert.ToDouble(_jObjData[iTbl]["IsCubic"].ToString());

                                prop.IGSTTAXPerc = Convert.ToDouble(_jObjData[iTbl]["IGSTTAXPerc"].ToString());
                                prop.UGSTTAXPerc = Convert.ToDouble(_jObjData[iTbl]["UGSTTAXPerc"].ToString());
                                prop.GST_Item_Name = _jObjData[iTbl]["GST_Item_Name"].ToString();
                                prop.GST_itemUnitName = _jObjData[iTbl]["GST_itemUnitName"].ToString();

                                // User, year and company ids come from the file, so the update can
                                // also change which company or year the item is attached to.
                                prop.User_Id = Convert.ToDouble(_jObjData[iTbl]["User_Id"].ToString());
                                prop.Year_Id = Convert.ToDouble(_jObjData[iTbl]["Year_Id"].ToString());
                                prop.Comp_Id = Convert.ToDouble(_jObjData[iTbl]["Comp_Id"].ToString());

                                // The computer name comes from the file, but the update time is
                                // taken from the server below.
                                prop.UpdateComputerName = _jObjData[iTbl]["UpdateComputerName"].ToString();
                                prop.UpdateTime = GetServerDatetimeForDBL();
                                // The update requires integer text for RowId. A value such as
                                // "15.0" that the insert accepts throws FormatException here.
                                prop.RowId = Convert.ToInt32(_jObjData[iTbl]["RowId"].ToString());
                                // Table_name comes from the property object. The returned count is
                                // added to n.
                                n += ObjDbl.Update(prop, prop.Table_name);
                            }
                        }

                    }
                    catch
                    {

                    }
                }

            }
            #endregion ItmMstUpdate
            #region GWItOInsert
            // Opening stock per godown is gated on both company and year, because each opening row
            // belongs to one financial year.
            if (_jObj["GWItOInsert"] != null)
            {
                var _jObjData = (JArray)_jObj["GWItOInsert"];
                for (int iTbl = 0; iTbl < _jObjData.Count; iTbl++)
                {
                    try
                    {
                        // && short-circuits, so the year helper is called only after the company
                        // check passes.
                        if (Import_CompanyId_Exixts(_jObjData[iTbl]["Comp_Id"].ToString()) && Import_YearId_Exixts(_jObjData[iTbl]["Year_Id"].ToString()))
                        {
                            // The lookup is by rowid alone, so an item and godown pair can receive
                            // another opening row if the file gives it a different RowId.
                            var _Tbl = ObjDbl.ExecuteDataTable("SELECT * FROM dbo.GoDownwiseItemOpen WHERE rowid='" + _jObjData[iTbl]["RowId"].ToString().Replace("'", "''") + "'");
                            if (_Tbl.Rows.Count == 0)
                            {
                                // This object only carries converted values for the parameters.
                                // The insert itself is a hand-built command.
                                GoDownwiseItemOpenProperty prop = new GoDownwiseItemOpenProperty();
                                // Required numeric fields are converted without blank checks, so
                                // an empty RowId, Item_ID, Godown_ID, Open_Qty or Rate makes the
                                // row throw and be skipped.
                                prop.RowId = Convert.ToDouble(_jObjData[iTbl]["RowId"].ToString());
                                prop.Item_ID = Convert.ToDouble(_jObjData[iTbl]["Item_ID"].ToString());
                                prop.Godown_ID = Convert.ToDouble(_jObjData[iTbl]["Godown_ID"].ToString());
                                prop.Open_Qty = Convert.ToDouble(_jObjData[iTbl]["Open_Qty"].ToString());
                                prop.Rate = Convert.ToDouble(_jObjData[iTbl]["Rate"].ToString());
                                prop.InsertComputerName = _jObjData[iTbl]["InsertComputerName"].ToString();
                                prop.User_Id = Convert.ToDouble(_jObjData[iTbl]["User_Id"].ToString());
                                prop.Comp_Id = Convert.ToDouble(_jObjData[iTbl]["Comp_Id"].ToString());
                                prop.Year_Id = Convert.ToDouble(_jObjData[iTbl]["Year_Id"].ToString());
                              // MeterLT_OpenQty is optional: a missing field or empty text leaves
                              // 0. For example, an absent key gives 0 and "2.5" gives 2.5.
                              double  _MeterLT_OpenQty = 0;
                                if (_jObjData[iTbl]["MeterLT_OpenQty"] != null && _jObjData[iTbl]["MeterLT_OpenQty"].ToString() != "")
                                    _MeterLT_OpenQty = Convert.ToDouble(_jObjData[iTbl]["MeterLT_OpenQty"].ToString());

                                // A JSON null prints as an empty string, so both null and ""
                                // become a database null. Any other text must be an integer, or
                                // the row throws.
                                String _isVerify;
                                _isVerify = _jObjData[iTbl]["isverify"].ToString();
                                if (_isVerify != "")
                                {
                                    prop.isverify = Convert.ToInt32(_isVerify);
                                }
                                else
                                {
                                    // A null here is sent as DBNull below, because AddWithValue
                                    // cannot take a null reference.
                                    prop.isverify = null;
                                }
                                #region QUERY
                                String _Query;
                                // IDENTITY_INSERT keeps the file's RowId as the row's identity
                                // value.
                                _Query = "SET IDENTITY_INSERT dbo.GoDownwiseItemOpen on;";
                                _Query += @"insert into dbo.GoDownwiseItemOpen(
 RowId
 ,Item_ID
 ,Godown_ID
 ,Open_Qty
 ,InsertTime
 ,InsertComputerName
 ,User_Id
 ,Year_Id
 ,Comp_Id
 ,Rate
 ,isverify
 ,MeterLT_OpenQty)";
                                _Query += @"
 values(
 @RowId
 ,@Item_ID
 ,@Godown_ID
 ,@Open_Qty
 ,@InsertTime
 ,@InsertComputerName
 ,@User_Id
 ,@Year_Id
 ,@Comp_Id
 ,@Rate
 ,@isverify
 ,@MeterLT_OpenQty)";
                                // No semicolon precedes this statement, and T-SQL accepts it as a
                                // separate statement after the closing parenthesis of the VALUES
                                // list.
                                _Query += @"SET IDENTITY_INSERT dbo.GoDownwiseItemOpen off";
                                SqlCommand cmd = new SqlCommand(_Query, _SQLCON);

                                #endregion QUERY
                                // The parameter names must match the placeholders exactly. SQL
                                // Server matches them without regard to case, so @RowId and @RowID
                                // work the same.
                                cmd.Parameters.AddWithValue("@RowId", prop.RowId);
                                cmd.Parameters.AddWithValue("@Item_ID", prop.Item_ID);
                                cmd.Parameters.AddWithValue("@Godown_ID", prop.Godown_ID);
                                if (prop.Open_Qty.HasValue)
                                    cmd.Parameters.AddWithValue("@Open_Qty", prop.Open_Qty);
                                else
                                    cmd.Parameters.AddWithValue("@Open_Qty", 0);
                                if (_Now != null)
                                    cmd.Parameters.AddWithValue("@InsertTime", _Now);
                                else
                                    cmd.Parameters.AddWithValue("@InsertTime", DBNull.Value);
                                // Guards against a null computer name being passed without a
                                // value. A name read from JSON text is an empty string rather than
                                // null.
                                if (prop.InsertComputerName != null)
                                    cmd.Parameters.AddWithValue("@InsertComputerName", prop.InsertComputerName);
                                else
                                    cmd.Parameters.AddWithValue("@InsertComputerName", DBNull.Value);
                                cmd.Parameters.AddWithValue("@User_Id", prop.User_Id);
                                cmd.Parameters.AddWithValue("@Year_Id", prop.Year_Id);
                                cmd.Parameters.AddWithValue("@Comp_Id", prop.Comp_Id);
                                cmd.Parameters.AddWithValue("@Rate", prop.Rate);
                                // A null isverify becomes DBNull.Value. A set one is sent as the
                                // integer parsed above.
                                if (prop.isverify != null)
                                    cmd.Parameters.AddWithValue("@isverify", prop.isverify);
                                else
                                    cmd.Parameters.AddWithValue("@isverify", DBNull.Value);
                                // Always a number, 0 when the file omitted it, so this column
                                // never receives a database null from this path.
                                cmd.Parameters.AddWithValue("@MeterLT_OpenQty", _MeterLT_OpenQty);
                                //Open Connection
                                if (_SQLCON.State == ConnectionState.Closed)
                                    _SQLCON.Open();
                                //Execute Query
                                n += cmd.ExecuteNonQuery();

                                // Closed after each opening row. The next insert reopens the
                                // connection through its state check.
                                _SQLCON.Close();
                            }
                        }
                    }
                    catch
                    {

                    }
                }
            }
            #endregion GWItOInsert
            #region GWItOUpdate
            // Opening-stock updates, gated on company and year like the inserts, and applied only
            // to rows found by RowId.
            if (_jObj["GWItOUpdate"] != null)
            {
                var _jObjData = (JArray)_jObj["GWItOUpdate"];
                for (int iTbl = 0; iTbl < _jObjData.Count; iTbl++)
                {
                    try
                    {
                        // Both helpers must accept the row's ids. If either is missing from the
                        // row, ToString throws and the row is skipped.
                        if (Import_CompanyId_Exixts(_jObjData[iTbl]["Comp_Id"].ToString()) && Import_YearId_Exixts(_jObjData[iTbl]["Year_Id"].ToString()))
                        {
                            // Only the row count of this lookup is used, to decide whether the
                            // update may run.
                            var _Tbl = ObjDbl.ExecuteDataTable("SELECT * FROM GoDownwiseItemOpen WHERE ROWID='" + _jObjData[iTbl]["RowId"].ToString().Replace("'", "''") + "'");
                            if (_Tbl.Rows.Count > 0)
                            {
                                GoDownwiseItemOpenProperty prop = new GoDownwiseItemOpenProperty();
                                prop.Item_ID = Convert.ToDouble(_jObjData[iTbl]["Item_ID"].ToString() ?? "0");
                                prop.Godown_ID = Convert.ToDouble(_jObjData[iTbl]["Godown_ID"].ToString() ?? "0");
                                // Open_Qty and Rate must be numeric text. A blank value throws and
                                // leaves the stored row unchanged.
                                prop.Open_Qty = Convert.ToDouble(_jObjData[iTbl]["Open_Qty"].ToString());
                                prop.Rate = Convert.ToDouble(_jObjData[iTbl]["Rate"].ToString());

                                String _isVerify;
                                // Same isverify rule as the insert: empty or JSON null becomes
                                // null, and other text must parse as an integer.
                                _isVerify = _jObjData[iTbl]["isverify"].ToString();
                                if (_isVerify != "")
                                {
                                    prop.isverify = Convert.ToInt32(_isVerify);
                                }
                                else
                                {
                                    prop.isverify = null;
                                }

                                // The RowId set here is what identifies the row for ObjDbl.Update.
                                prop.RowId = Convert.ToDouble(_jObjData[iTbl]["RowId"].ToString() ?? "0");

                                // The update time is the server's time at import, not a value from
                                // the file.
                                prop.UpdateTime = GetServerDatetimeForDBL();
                                prop.UpdateComputerName = _jObjData[iTbl]["UpdateComputerName"].ToString();
                                prop.Comp_Id = Convert.ToDouble(_jObjData[iTbl]["Comp_Id"].ToString() ?? "0");
                                prop.Year_Id = Convert.ToDouble(_jObjData[iTbl]["Year_Id"].ToString() ?? "0");
                                prop.User_Id = Convert.ToDouble(_jObjData[iTbl]["User_Id"].ToString() ?? "0");
                                // The filled object and its table name go to ObjDbl.Update, and
                                // the returned count is added to n.
                                n += ObjDbl.Update(prop, prop.Table_name);
                            }
                        }
                    }
                    catch
                    {

                    }
                }
            }
            #endregion GWItOUpdate
            #region AccMstInsert
            // Account inserts are gated on company only. They run before the opening-balance
            // section, which relies on these accounts existing.
            if (_jObj["AccMstInsert"] != null)
            {
                var _jObjData = (JArray)_jObj["AccMstInsert"];
                for (int iTbl = 0; iTbl < _jObjData.Count; iTbl++)
                {
                    try
                    {
                        // Rows for a company the helper rejects are skipped before any field is
                        // converted.
                        if (Import_CompanyId_Exixts(_jObjData[iTbl]["Comp_Id"].ToString()))
                        {
                            // Only a zero row count leads to an insert. An existing rowid leaves
                            // the account untouched.
                            var _Tbl = ObjDbl.ExecuteDataTable("SELECT rowid FROM accountmaster WHERE rowid='" + _jObjData[iTbl]["RowId"].ToString().Replace("'", "''") + "' ");
                            if (_Tbl.Rows.Count == 0)
                            {
                                AccountMasterProperty prop = new AccountMasterProperty();
                                // RowId is parsed as float here. float holds whole numbers exactly
                                // only up to 16,777,216, so for example 16,777,217 is stored in
                                // prop as 16,777,216.
                                prop.RowId = Convert.ToSingle(_jObjData[iTbl]["RowId"].ToString());
                                prop.Account_Name = _jObjData[iTbl]["Account_Name"].ToString();
                                prop.Account_Id = _jObjData[iTbl]["Account_Id"].ToString();
                                prop.Ledger_Group_Id = Convert.ToSingle(_jObjData[iTbl]["Ledger_Group_Id"].ToString());
                                // SysFlg is copied as text straight from the file.
                                prop.SysFlg = _jObjData[iTbl]["SysFlg"].ToString();

                                // An empty Executive_Id gives 0 instead of throwing. Any other
                                // text must be a valid double.
                                if (_jObjData[iTbl]["Executive_Id"].ToString() != "")
                                    prop.Executive_Id = Convert.ToDouble(_jObjData[iTbl]["Executive_Id"].ToString());
                                else
                                    prop.Executive_Id = 0;

                                // Address, contact and tax-registration fields are copied as text,
                                // so a JSON null becomes an empty string rather than a database
                                // null.
                                prop.Address1 = _jObjData[iTbl]["Address1"].ToString();
                                prop.Address2 = _jObjData[iTbl]["Address2"].ToString();
                                prop.City1 = _jObjData[iTbl]["City1"].ToString();
                                prop.City2 = _jObjData[iTbl]["City2"].ToString();
                                prop.Phone1 = _jObjData[iTbl]["Phone1"].ToString();
                                prop.Phone2 = _jObjData[iTbl]["Phone2"].ToString();
                                prop.Mobile = _jObjData[iTbl]["Mobile"].ToString();
                                prop.CST = _jObjData[iTbl]["CST"].ToString();
                                prop.GST = _jObjData[iTbl]["GST"].ToString();
                                prop.Pan_No = _jObjData[iTbl]["Pan_No"].ToString();
                                prop.Remarks = _jObjData[iTbl]["Remarks"].ToString();
                                prop.ContactPerson = _jObjData[iTbl]["ContactPerson"].ToString();
                                prop.Account_Id = _jObjData[iTbl]["Account_Id"].ToString();
                                // LimitAmt goes through ObjGloble.Val instead of Convert, which
                                // only the shown code's use of Val's result distinguishes. How Val
                                // handles blank text is not decided here.
                                prop.LimitAmt = ObjGloble.Val(_jObjData[iTbl]["LimitAmt"].ToString());
                                // The open date is parsed by ObjGloble.GetDate from the field's
                                // text and later sent unchanged as @AccountOpenDate.
                                prop.AccountOpenDate = ObjGloble.GetDate(_jObjData[iTbl]["AccountOpenDate"].ToString());

                                if (_jObjData[iTbl]["Executive_Id"].ToString() != "")
                                    prop.Executive_Id = ObjGloble.Val(_jObjData[iTbl]["Executive_Id"].ToString());
                                else
                                    prop.Executive_Id = 0;

                                prop.IsSingleVATBill = _jObjData[iTbl]["IsSingleVATBill"].ToString();
                                prop.AccountState = _jObjData[iTbl]["AccountState"].ToString();
                                prop.VendorCode = _jObjData[iTbl]["VendorCode"].ToString();
                                // Referance_Id also goes through ObjGloble.Val rather than
                                // Convert.
                                prop.Referance_Id = ObjGloble.Val(_jObjData[iTbl]["Referance_Id"].ToString());

                                // tdslimit and tdsperc default to 0 when the text is empty, and go
                                // through ObjGloble.Val otherwise.
                                if (_jObjData[iTbl]["tdslimit"].ToString() != "")
                                    prop.tdslimit = ObjGloble.Val(_jObjData[iTbl]["tdslimit"].ToString());
                                else
                                    prop.tdslimit = 0;
                                if (_jObjData[iTbl]["tdsperc"].ToString() != "")
                                    prop.tdsperc = ObjGloble.Val(_jObjData[iTbl]["tdsperc"].ToString());
                                else
                                    prop.tdsperc = 0;

                                prop.RegistrationType = _jObjData[iTbl]["RegistrationType"].ToString();
                                prop.AreaName = _jObjData[iTbl]["AreaName"].ToString();
                                prop.AreaLandMark = _jObjData[iTbl]["AreaLandMark"].ToString();

                                // From here, numeric fields use Convert.ToSingle with no blank
                                // check, so an empty LastYearSales, IsFreeze, discount or day
                                // count drops the account row.
                                prop.LastYearSales = Convert.ToSingle(_jObjData[iTbl]["LastYearSales"].ToString());
                                prop.Bank_Name = _jObjData[iTbl]["Bank_Name"].ToString();
                                prop.BankAcNo = _jObjData[iTbl]["BankAcNo"].ToString();
                                prop.Branch_Name = _jObjData[iTbl]["Branch_Name"].ToString();
                                prop.IFSCCode = _jObjData[iTbl]["IFSCCode"].ToString();
                                prop.IsFreeze = Convert.ToSingle(_jObjData[iTbl]["IsFreeze"].ToString());
                                prop.AcVattype = _jObjData[iTbl]["AcVattype"].ToString();
                                prop.Email = _jObjData[iTbl]["Email"].ToString();
                                prop.PanHolderName = _jObjData[iTbl]["PanHolderName"].ToString();
                                prop.PinCode = _jObjData[iTbl]["PinCode"].ToString();
                                prop.Grand_disc = Convert.ToSingle(_jObjData[iTbl]["Grand_Disc"].ToString());
                                prop.Grand_disc2 = Convert.ToSingle(_jObjData[iTbl]["Grand_Disc2"].ToString());
                                prop.DueDays = Convert.ToSingle(_jObjData[iTbl]["DueDays"].ToString());
                                prop.costcenter = _jObjData[iTbl]["costcenter"].ToString();
                                prop.ACCGroup = _jObjData[iTbl]["ACCGroup"].ToString();

                                // BillToBill follows the same rule as isCompound: only the text
                                // "True" gives 1, and everything else gives 0.
                                String _Val;
                                _Val = _jObjData[iTbl]["BillToBill"].ToString();
                                if (_Val == "True")
                                {
                                    _Val = "1";
                                }
                                else
                                {
                                    _Val = "0";
                                }
                                prop.BillToBill = Convert.ToInt32(_Val);

                                prop.Account_Alias = _jObjData[iTbl]["Account_Alias"].ToString();
                                prop.Local_Name = _jObjData[iTbl]["Local_Name"].ToString();
                                prop.Local_Address = _jObjData[iTbl]["Local_Address"].ToString();
                                // IsSendMail and IsSendSMS must be integer text. "1" works, while
                                // "True" or "1.0" throws and drops the row.
                                prop.IsSendMail = Convert.ToInt32(_jObjData[iTbl]["IsSendMail"].ToString());
                                prop.IsSendSMS = Convert.ToInt32(_jObjData[iTbl]["IsSendSMS"].ToString());
                                prop.FreezeLimitAmt = Convert.ToSingle(_jObjData[iTbl]["FreezeLimitAmt"].ToString());
                                prop.OverDueDays = Convert.ToSingle(_jObjData[iTbl]["OverDueDays"].ToString());
                                prop.GST_No = _jObjData[iTbl]["GST_No"].ToString();
                                prop.RegistrationType = _jObjData[iTbl]["RegistrationType"].ToString();
                                prop.Account_SGSTTAXPerc = Convert.ToSingle(_jObjData[iTbl]["Account_SGSTTAXPerc"].ToString());
                                prop.Account_CGSTTAXPerc = Convert.ToSingle(_jObjData[iTbl]["Account_CGSTTAXPerc"].ToString());
                                prop.IsTaxableAccount = _jObjData[iTbl]["IsTaxableAccount"].ToString();
                                prop.IsNotRounding = Convert.ToSingle(_jObjData[iTbl]["IsNotRounding"].ToString());
                                prop.Distance = Convert.ToSingle(_jObjData[iTbl]["Distance"].ToString());
                                prop.InsertComputerName = _jObjData[iTbl]["InsertComputerName"].ToString();
                                // IsPurchaseRate is parsed as double, while the other flags nearby
                                // use float or int.
                                prop.IsPurchaseRate = Convert.ToDouble(_jObjData[iTbl]["IsPurchaseRate"].ToString());
                                prop.User_Id = Convert.ToSingle(_jObjData[iTbl]["User_Id"].ToString());
                                prop.Year_Id = Convert.ToSingle(_jObjData[iTbl]["Year_Id"].ToString());
                                // Company, year and user ids are stored as float on this object,
                                // with the same 16,777,216 exact-integer limit as RowId.
                                prop.Comp_Id = Convert.ToSingle(_jObjData[iTbl]["Comp_Id"].ToString());

                                #region QUERY
                                String _Query;
                                // IDENTITY_INSERT keeps the file's RowId so the opening-balance
                                // rows that point at this account id match it.
                                _Query = "SET IDENTITY_INSERT accountmaster ON;";
                                _Query += @"
 insert into dbo.accountmaster(RowId,Account_Id,Account_Name,Ledger_Group_Id,SysFlg 
 ,User_Id,Year_Id,Comp_Id,Address1,Address2
 ,City1,City2,Phone1,Phone2,Mobile,CST,GST
 ,Pan_No,Remarks,ContactPerson,LimitAmt,IsPurchaseRate
 ,AccountOpenDate,Executive_Id,IsSingleVATBill,AccountState
 ,VendorCode,Referance_Id,AreaName,AreaLandMark,LastYearSales,InsertTime
 ,InsertComputerName,Bank_Name,BankAcNo
 ,Branch_Name,IFSCCode,IsFreeze,AcVattype,tdslimit,tdsperc,Email,PanHolderName
 ,PinCode,PricelistID,Grand_Disc,Grand_Disc2,DueDays,costcenter,ACCGroup,BillToBill
 ,Account_Alias,Local_Name,Local_Address,IsSendSMS,IsSendMail,FreezeLimitAmt
 ,OverDueDays,GST_No,RegistrationType,Account_SGSTTAXPerc,Account_CGSTTAXPerc,IsTaxableAccount
 ,IsNotRounding,Distance) 
 values(@RowId,@Account_Id,@Account_Name,@Ledger_Group_Id,@SysFlg 
 ,@User_Id,@Year_Id,@Comp_Id,@Address1,@Address2
 ,@City1,@City2,@Phone1,@Phone2,@Mobile,@CST,@GST
 ,@Pan_No,@Remarks,@ContactPerson,@LimitAmt,@IsPurchaseRate
 ,@AccountOpenDate,@Executive_Id,@IsSingleVATBill,@AccountState
 ,@VendorCode,@Referance_Id,@AreaName,@AreaLandMark,@LastYearSales,@InsertTime
 ,@InsertComputerName,@Bank_Name,@BankAcNo
 ,@Branch_Name,@IFSCCode,@IsFreeze,@AcVattype,@tdslimit,@tdsperc,@Email,@PanHolderName
 ,@PinCode,@PricelistID,@Grand_Disc,@Grand_Disc2,@DueDays,@costcenter,@ACCGroup,@BillToBill
 ,@Account_Alias,@Local_Name,@Local_Address,@IsSendSMS,@IsSendMail,@FreezeLimitAmt
 ,@OverDueDays,@GST_No,@RegistrationType,@Account_SGSTTAXPerc,@Account_CGSTTAXPerc,@IsTaxableAccount
 ,@IsNotRounding,@Distance);";
                                // Switched off in the same batch so the opening-balance section
                                // can turn it on for its own table.
                                _Query += @"
 SET IDENTITY_INSERT accountmaster OFF;";
                                // The command runs on the shared connection, which is opened below
                                // only if it is closed.
                                SqlCommand cmd = new SqlCommand(_Query, _SQLCON);
                                #endregion QUERY
                                // The parameter list must cover every placeholder in the VALUES
                                // list, including PricelistID, which the file does not supply.
                                cmd.Parameters.AddWithValue("@RowId", prop.RowId);
                                cmd.Parameters.AddWithValue("@Account_Id", prop.Account_Id);
                                cmd.Parameters.AddWithValue("@Account_Name", prop.Account_Name);
                                cmd.Parameters.AddWithValue("@Ledger_Group_Id", prop.Ledger_Group_Id);
                                cmd.Parameters.AddWithValue("@SysFlg", prop.SysFlg);
                                cmd.Parameters.AddWithValue("@User_Id", prop.User_Id);
                                cmd.Parameters.AddWithValue("@Year_Id", prop.Year_Id);
                                cmd.Parameters.AddWithValue("@Comp_Id", prop.Comp_Id);
                                cmd.Parameters.AddWithValue("@Address1", prop.Address1);
                                cmd.Parameters.AddWithValue("@Address2", prop.Address2);
                                cmd.Parameters.AddWithValue("@City1", prop.City1);
                                cmd.Parameters.AddWithValue("@City2", prop.City2);
                                cmd.Parameters.AddWithValue("@Phone1", prop.Phone1);
                                cmd.Parameters.AddWithValue("@Phone2", prop.Phone2);
                                cmd.Parameters.AddWithValue("@Mobile", prop.Mobile);
                                cmd.Parameters.AddWithValue("@CST", prop.CST);
                                cmd.Parameters.AddWithValue("@GST", prop.GST);
                                cmd.Parameters.AddWithValue("@Pan_No", prop.Pan_No);
                                cmd.Parameters.AddWithValue("@Remarks", prop.Remarks);
                                cmd.Parameters.AddWithValue("@ContactPerson", prop.ContactPerson);
                                cmd.Parameters.AddWithValue("@LimitAmt", prop.LimitAmt);
                                cmd.Parameters.AddWithValue("@IsPurchaseRate", prop.IsPurchaseRate);
                                // The date from ObjGloble.GetDate is passed through unchanged.
                                cmd.Parameters.AddWithValue("@AccountOpenDate", prop.AccountOpenDate);
                                cmd.Parameters.AddWithValue("@Executive_Id", prop.Executive_Id);
                                cmd.Parameters.AddWithValue("@IsSingleVATBill", prop.IsSingleVATBill);
                                cmd.Parameters.AddWithValue("@AccountState", prop.AccountState);
                                cmd.Parameters.AddWithValue("@VendorCode", prop.VendorCode);
                                cmd.Parameters.AddWithValue("@Referance_Id", prop.Referance_Id);
                                cmd.Parameters.AddWithValue("@AreaName", prop.AreaName);
                                cmd.Parameters.AddWithValue("@AreaLandMark", prop.AreaLandMark);
                                cmd.Parameters.AddWithValue("@LastYearSales", prop.LastYearSales);
                                // InsertTime comes from a fresh GetCurrentDate112 call rather than
                                // the _Now captured at the start, so account rows can carry a
                                // later value than other rows from the same run.
                                cmd.Parameters.AddWithValue("@InsertTime", GetCurrentDate112());
                                cmd.Parameters.AddWithValue("@InsertComputerName", prop.InsertComputerName);
                                cmd.Parameters.AddWithValue("@Bank_Name", prop.Bank_Name);
                                cmd.Parameters.AddWithValue("@BankAcNo", prop.BankAcNo);
                                cmd.Parameters.AddWithValue("@Branch_Name", prop.Branch_Name);
                                cmd.Parameters.AddWithValue("@IFSCCode", prop.IFSCCode);
                                cmd.Parameters.AddWithValue("@IsFreeze", prop.IsFreeze);
                                cmd.Parameters.AddWithValue("@AcVattype", prop.AcVattype);
                                cmd.Parameters.AddWithValue("@tdslimit", prop.tdslimit);
                                cmd.Parameters.AddWithValue("@tdsperc", prop.tdsperc);
                                cmd.Parameters.AddWithValue("@Email", prop.Email);
                                cmd.Parameters.AddWithValue("@PanHolderName", prop.PanHolderName);
                                cmd.Parameters.AddWithValue("@PinCode", prop.PinCode);
                                // PricelistID is never read from the file here, so its value
                                // depends on how the property object starts. A null is sent as
                                // DBNull.
                                if (prop.PricelistID.HasValue)
                                    cmd.Parameters.AddWithValue("@PricelistID", prop.PricelistID);
                                else
                                    cmd.Parameters.AddWithValue("@PricelistID", DBNull.Value);
                                cmd.Parameters.AddWithValue("@Grand_Disc", prop.Grand_disc);
                                cmd.Parameters.AddWithValue("@Grand_Disc2", prop.Grand_disc2);
                                cmd.Parameters.AddWithValue("@DueDays", prop.DueDays);
                                cmd.Parameters.AddWithValue("@costcenter", prop.costcenter);
                                cmd.Parameters.AddWithValue("@ACCGroup", prop.ACCGroup);
                                cmd.Parameters.AddWithValue("@BillToBill", prop.BillToBill);
                                cmd.Parameters.AddWithValue("@Account_Alias", prop.Account_Alias);
                                cmd.Parameters.AddWithValue("@Local_Name", prop.Local_Name);
                                cmd.Parameters.AddWithValue("@Local_Address", prop.Local_Address);
                                cmd.Parameters.AddWithValue("@IsSendSMS", prop.IsSendSMS);
                                cmd.Parameters.AddWithValue("@IsSendMail", prop.IsSendMail);
                                cmd.Parameters.AddWithValue("@FreezeLimitAmt", prop.FreezeLimitAmt);
                                cmd.Parameters.AddWithValue("@OverDueDays", prop.OverDueDays);
                                cmd.Parameters.AddWithValue("@GST_No", prop.GST_No);
                                cmd.Parameters.AddWithValue("@RegistrationType", prop.RegistrationType);
                                cmd.Parameters.AddWithValue("@Account_SGSTTAXPerc", prop.Account_SGSTTAXPerc);
                                cmd.Parameters.AddWithValue("@Account_CGSTTAXPerc", prop.Account_CGSTTAXPerc);
                                cmd.Parameters.AddWithValue("@IsTaxableAccount", prop.IsTaxableAccount);
                                cmd.Parameters.AddWithValue("@IsNotRounding", prop.IsNotRounding);
                                // Distance is the last placeholder in the VALUES list.
                                cmd.Parameters.AddWithValue("@Distance", prop.Distance);

                                //Open Connection
                                if (_SQLCON.State == ConnectionState.Closed)
                                    _SQLCON.Open();
                                //Execute Query
                                n += cmd.ExecuteNonQuery();

                                // Closed after each account insert, so the connection is closed
                                // when the opening-balance section starts.
                                _SQLCON.Close();
                            }
                        }
                    }
                    catch
                    {

                    }
                }

            }
            #endregion AccMstInsert
            #region AccMstUpdate
            // Unlike the other update sections, no company gate and no existence query come before
            // this update. Every row whose fields all convert reaches ObjDbl.Update.
            if (_jObj["AccMstUpdate"] != null)
            {
                var _jObjData = (JArray)_jObj["AccMstUpdate"];
                for (int iTbl = 0; iTbl < _jObjData.Count; iTbl++)
                {
                    // Any conversion failure below abandons this account's update and moves on to
                    // the next row.
                    try
                    {
                        // A fresh object per row, so no values carry over from the previous
                        // account.
                        AccountMasterProperty prop = new AccountMasterProperty();
                        // The update time is taken from the server first, before any field that
                        // could throw is read.
                        prop.UpdateTime = GetServerDatetimeForDBL();
                        // The account update requires integer text for RowId, while the insert
                        // parsed it as float.
                        prop.RowId = Convert.ToInt32(_jObjData[iTbl]["RowId"].ToString());
                        prop.Account_Name = _jObjData[iTbl]["Account_Name"].ToString();

                        prop.User_Id = Convert.ToSingle(_jObjData[iTbl]["User_Id"].ToString());
                        prop.Year_Id = Convert.ToSingle(_jObjData[iTbl]["Year_Id"].ToString());
                        prop.Comp_Id = Convert.ToSingle(_jObjData[iTbl]["Comp_Id"].ToString());

                        prop.Address1 = _jObjData[iTbl]["Address1"].ToString();
                        prop.Address2 = _jObjData[iTbl]["Address2"].ToString();
                        prop.City1 = _jObjData[iTbl]["City1"].ToString();
                        prop.City2 = _jObjData[iTbl]["City2"].ToString();
                        prop.Phone1 = _jObjData[iTbl]["Phone1"].ToString();
                        prop.Phone2 = _jObjData[iTbl]["Phone2"].ToString();
                        prop.Mobile = _jObjData[iTbl]["Mobile"].ToString();
                        prop.CST = _jObjData[iTbl]["CST"].ToString();
                        prop.GST = _jObjData[iTbl]["GST"].ToString();
                        prop.Pan_No = _jObjData[iTbl]["Pan_No"].ToString();
                        prop.Remarks = _jObjData[iTbl]["Remarks"].ToString();
                        prop.ContactPerson = _jObjData[iTbl]["ContactPerson"].ToString();
                        prop.Account_Id = _jObjData[iTbl]["Account_Id"].ToString();
                        // Monetary and id fields again go through ObjGloble.Val, and the open date
                        // through ObjGloble.GetDate, as in the insert.
                        prop.LimitAmt = ObjGloble.Val(_jObjData[iTbl]["LimitAmt"].ToString());
                        prop.AccountOpenDate = ObjGloble.GetDate(_jObjData[iTbl]["AccountOpenDate"].ToString());

                        // Unlike the insert, there is no empty-text branch here; the text goes
                        // straight to ObjGloble.Val.
                        prop.Executive_Id = ObjGloble.Val(_jObjData[iTbl]["Executive_Id"].ToString());
                        prop.IsSingleVATBill = _jObjData[iTbl]["IsSingleVATBill"].ToString();
                        prop.AccountState = _jObjData[iTbl]["AccountState"].ToString();
                        prop.VendorCode = _jObjData[iTbl]["VendorCode"].ToString();
                        prop.Referance_Id = ObjGloble.Val(_jObjData[iTbl]["Referance_Id"].ToString());
                        prop.tdslimit = ObjGloble.Val(_jObjData[iTbl]["tdslimit"].ToString());
                        prop.tdsperc = ObjGloble.Val(_jObjData[iTbl]["tdsperc"].ToString());
                        prop.AreaName = _jObjData[iTbl]["AreaName"].ToString();
                        prop.AreaLandMark = _jObjData[iTbl]["AreaLandMark"].ToString();

                        prop.LastYearSales = Convert.ToSingle(_jObjData[iTbl]["LastYearSales"].ToString());
                        prop.Bank_Name = _jObjData[iTbl]["Bank_Name"].ToString();
                        prop.BankAcNo = _jObjData[iTbl]["BankAcNo"].ToString();
                        prop.Branch_Name = _jObjData[iTbl]["Branch_Name"].ToString();
                        prop.IFSCCode = _jObjData[iTbl]["IFSCCode"].ToString();
                        prop.IsFreeze = Convert.ToSingle(_jObjData[iTbl]["IsFreeze"].ToString());
                        prop.AcVattype = _jObjData[iTbl]["AcVattype"].ToString();
                        prop.Email = _jObjData[iTbl]["Email"].ToString();
                        prop.PanHolderName = _jObjData[iTbl]["PanHolderName"].ToString();
                        prop.PinCode = _jObjData[iTbl]["PinCode"].ToString();
                        prop.Grand_disc = Convert.ToSingle(_jObjData[iTbl]["Grand_Disc"].ToString());
                        prop.Grand_disc2 = Convert.ToSingle(_jObjData[iTbl]["Grand_Disc2"].ToString());
                        prop.DueDays = Convert.ToSingle(_jObjData[iTbl]["DueDays"].ToString());
                        prop.costcenter = _jObjData[iTbl]["costcenter"].ToString();
                        prop.ACCGroup = _jObjData[iTbl]["ACCGroup"].ToString();

                        String _Val;

                        // The same "True"-only-means-1 mapping as the account insert.
                        _Val = _jObjData[iTbl]["BillToBill"].ToString();
                        if (_Val == "True")
                        {
                            _Val = "1";
                        }
                        else
                        {
                            _Val = "0";
                        }
                        prop.BillToBill = Convert.ToInt32(_Val);

                        prop.Account_Alias = _jObjData[iTbl]["Account_Alias"].ToString();
                        prop.Local_Name = _jObjData[iTbl]["Local_Name"].ToString();
                        prop.Local_Address = _jObjData[iTbl]["Local_Address"].ToString();
                        prop.IsSendMail = Convert.ToInt32(_jObjData[iTbl]["IsSendMail"].ToString());
                        prop.IsSendSMS = Convert.ToInt32(_jObjData[iTbl]["IsSendSMS"].ToString());
                        prop.FreezeLimitAmt = Convert.ToSingle(_jObjData[iTbl]["FreezeLimitAmt"].ToString());
                        prop.OverDueDays = Convert.ToSingle(_jObjData[iTbl]["OverDueDays"].ToString());
                        prop.GST_No = _jObjData[iTbl]["GST_No"].ToString();
                        prop.RegistrationType = _jObjData[iTbl]["RegistrationType"].ToString();
                        prop.Account_SGSTTAXPerc = Convert.ToSingle(_jObjData[iTbl]["Account_SGSTTAXPerc"].ToString());
                        prop.Account_CGSTTAXPerc = Convert.ToSingle(_jObjData[iTbl]["Account_CGSTTAXPerc"].ToString());
                        prop.IsTaxableAccount = _jObjData[iTbl]["IsTaxableAccount"].ToString();
                        prop.IsNotRounding = Convert.ToSingle(_jObjData[iTbl]["IsNotRounding"].ToString());
                        prop.Distance = Convert.ToSingle(_jObjData[iTbl]["Distance"].ToString());
                        prop.UpdateComputerName = _jObjData[iTbl]["UpdateComputerName"].ToString();
                        prop.RegistrationType = _jObjData[iTbl]["RegistrationType"].ToString();
                        // ObjDbl.Update receives the account object and its table name, and its
                        // result is added to n.
                        n += ObjDbl.Update(prop, prop.Table_name);
                    }
                    catch
                    {

                    }
                }

            }
            #endregion AccMstUpdate
            #region AccOpenBalance
            // Opening balances are keyed by account, company and year. A matching row is updated
            // and a missing one is inserted, so the file's RowId is used only for new rows.
            if (_jObj["AccOpenBalance"] != null)
            {
                var _jObjData = (JArray)_jObj["AccOpenBalance"];
                for (int iTbl = 0; iTbl < _jObjData.Count; iTbl++)
                {
                    try
                    {
                        // Created before the branch so that the insert and update paths fill the
                        // same object.
                        AccountOpenBalanceProperty prop = new AccountOpenBalanceProperty();

                        // The balance is imported only when AccountMaster has a row whose rowid
                        // equals this Account_Id. Accounts inserted earlier in this run already
                        // count.
                        var dtAcc = ObjDbl.ExecuteDataTable("SELECT * FROM AccountMaster WHERE rowid='" + _jObj["AccOpenBalance"][iTbl]["Account_Id"].ToString().Replace("'", "''") + "' ");
                        // A balance for an unknown account is ignored without error.
                        if (dtAcc.Rows.Count != 0)
                        {
                            // Comp_Id and Year_Id are converted to int before being placed in the
                            // query, so non-integer text throws here and the row is skipped. For
                            // example, Account_Id 12, Comp_Id 1 and Year_Id 3 find any existing
                            // balance for that account in that company and year.
                            var _Tbl = ObjDbl.ExecuteDataTable("SELECT * FROM AccountOpenBalance WHERE Account_id='" + _jObjData[iTbl]["Account_Id"].ToString().Replace("'", "''") + "' and Comp_Id=" + Convert.ToInt32(_jObjData[iTbl]["Comp_Id"].ToString()) + " and year_id=" + Convert.ToInt32(_jObjData[iTbl]["Year_Id"].ToString()));
                            // No balance yet for this account, company and year, so a new row is
                            // inserted under the file's RowId.
                            if (_Tbl.Rows.Count == 0)
                            {
                                prop.RowId = Convert.ToInt32(_jObjData[iTbl]["RowId"].ToString());

                                prop.Account_Id = Convert.ToInt32(_jObjData[iTbl]["Account_Id"].ToString());
                                prop.Comp_Id = Convert.ToInt32(_jObjData[iTbl]["Comp_Id"].ToString());
                                prop.Year_Id = Convert.ToInt32(_jObjData[iTbl]["Year_Id"].ToString());
                                prop.User_Id = Convert.ToInt32(_jObjData[iTbl]["User_Id"].ToString());
                                // Credit and debit balances are parsed as float and must be
                                // non-empty numeric text.
                                prop.Cr_Open_Balance = Convert.ToSingle(_jObjData[iTbl]["Cr_Open_Balance"].ToString());
                                prop.Dr_Open_Balance = Convert.ToSingle(_jObjData[iTbl]["Dr_Open_Balance"].ToString());
                                String _isVerify;
                                // isverify follows the same rule as the godown rows: empty or JSON
                                // null gives a database null, and other text must be an integer.
                                _isVerify = _jObjData[iTbl]["isverify"].ToString();
                                if (_isVerify != "")
                                {
                                    prop.isverify = Convert.ToInt32(_isVerify);
                                }
                                else
                                {
                                    prop.isverify = null;
                                }
                                // On insert, SystemDateTime comes from the file through
                                // ObjGloble.GetDate. The update branch uses server time instead.
                                prop.SystemDateTime = ObjGloble.GetDate(_jObjData[iTbl]["SystemDateTime"].ToString());




                                #region QUERY
                                String _Query;
                                // IDENTITY_INSERT keeps the file's RowId for the new balance row.
                                _Query = "SET IDENTITY_INSERT dbo.accountopenbalance ON;";
                                _Query += @"
 insert into dbo.accountopenbalance(RowId,Account_Id,Dr_Open_Balance,Cr_Open_Balance,User_Id,Year_Id,Comp_Id,SystemDateTime,isverify )";
                                _Query += @"
 values(@RowId,@Account_Id,@Dr_Open_Balance,@Cr_Open_Balance 
 ,@User_Id,@Year_Id,@Comp_Id,@SystemDateTime,@isverify);";
                                _Query += @"
 SET IDENTITY_INSERT dbo.accountopenbalance OFF;";
                                // The command runs on the shared connection, which is opened below
                                // only if it is closed.
                                SqlCommand cmd = new SqlCommand(_Query, _SQLCON);
                                #endregion QUERY
                                // RowId and Account_Id are sent as the integers parsed above.
                                cmd.Parameters.AddWithValue("@RowId", prop.RowId);
                                cmd.Parameters.AddWithValue("@Account_Id", prop.Account_Id);
                                if (prop.Dr_Open_Balance.HasValue)
                                    cmd.Parameters.AddWithValue("@Dr_Open_Balance", prop.Dr_Open_Balance);
                                else
                                    cmd.Parameters.AddWithValue("@Dr_Open_Balance", 0);
                                if (prop.Cr_Open_Balance.HasValue)
                                    cmd.Parameters.AddWithValue("@Cr_Open_Balance", prop.Cr_Open_Balance);
                                else
                                    cmd.Parameters.AddWithValue("@Cr_Open_Balance", 0);
                                cmd.Parameters.AddWithValue("@User_Id", prop.User_Id);
                                cmd.Parameters.AddWithValue("@Year_Id", prop.Year_Id);
                                cmd.Parameters.AddWithValue("@Comp_Id", prop.Comp_Id);
                                // The parsed date is passed unchanged.
                                cmd.Parameters.AddWithValue("@SystemDateTime", prop.SystemDateTime);
                                if (prop.isverify != null)
                                    cmd.Parameters.AddWithValue("@isverify", prop.isverify);
                                else
                                    cmd.Parameters.AddWithValue("@isverify", DBNull.Value);
                                //Open Connection
                                if (_SQLCON.State == ConnectionState.Closed)
                                    _SQLCON.Open();
                                //Execute Query
                                n += cmd.ExecuteNonQuery();

                                // Closed after each inserted balance, as in the other insert
                                // sections.
                                _SQLCON.Close();
                            }
                            else
                            {

                                // The update targets the row already stored for this account,
                                // company and year, so a differing RowId in the file is ignored.
                                prop.RowId = Convert.ToInt32(_Tbl.Rows[0]["RowId"].ToString());

                                // The same field parsing as the insert branch, now applied to the
                                // existing row.
                                prop.Account_Id = Convert.ToInt32(_jObjData[iTbl]["Account_Id"].ToString());
                                prop.Comp_Id = Convert.ToInt32(_jObjData[iTbl]["Comp_Id"].ToString());
                                prop.Year_Id = Convert.ToInt32(_jObjData[iTbl]["Year_Id"].ToString());
                                prop.User_Id = Convert.ToInt32(_jObjData[iTbl]["User_Id"].ToString());
                                prop.Cr_Open_Balance = Convert.ToSingle(_jObjData[iTbl]["Cr_Open_Balance"].ToString());
                                prop.Dr_Open_Balance = Convert.ToSingle(_jObjData[iTbl]["Dr_Open_Balance"].ToString());
                                String _isVerify;
                                _isVerify = _jObjData[iTbl]["isverify"].ToString();
                                if (_isVerify != "")
                                {
                                    prop.isverify = Convert.ToInt32(_isVerify);
                                }
                                else
                                {
                                    prop.isverify = null;
                                }
                                // In the update branch SystemDateTime records the server time of
                                // the import, not the file's value.
                                prop.SystemDateTime = GetServerDatetimeForDBL();
                                // The existing balance row is updated through ObjDbl.Update, and
                                // its result is added to n.
                                n += ObjDbl.Update(prop, prop.Table_name);
                            }
                        }
                    }
                    catch { }
                }
            }
            #endregion AccOpenBalance
            #region VatTypeInertInsert
            // VAT types are not tied to a company or year here, so no helper gate runs before the
            // existence check.
            if (_jObj["VatTypeInsert"] != null)
            {
                #region Vat Master
                var _jObjData = (JArray)_jObj["VatTypeInsert"];
                for (int iTbl = 0; iTbl < _jObjData.Count; iTbl++)
                {
                    try
                    {
                        // The lookup is by rowid only. A zero count leads to an insert.
                        var dt = ObjDbl.ExecuteDataTable("select * from vattypemaster where rowid='" + _jObjData[iTbl]["RowId"].ToString().Replace("'", "''") + "'");
                        if (dt.Rows.Count == 0)
                        {
                            VatTypeMasterProperty prop = new VatTypeMasterProperty();

                            // RowId and VatOrder are parsed as double here, so "3.0" is accepted,
                            // while the update section needs integer text.
                            prop.RowId = Convert.ToDouble(_jObjData[iTbl]["RowId"].ToString());
                            prop.VatType = _jObjData[iTbl]["VatType"].ToString();
                            prop.VatOrder = Convert.ToDouble(_jObjData[iTbl]["VatOrder"].ToString());
                            prop.VatStatus = _jObjData[iTbl]["VatStatus"].ToString();
                            prop.SysFlag = _jObjData[iTbl]["SysFlag"].ToString();
                            prop.InsertComputerName = _jObjData[iTbl]["InsertComputerName"].ToString();
                            // InsertUserId checks the token for null before calling ToString, so a
                            // missing key gives 0 instead of dropping the row.
                            if (_jObjData[iTbl]["InsertUserId"] != null && _jObjData[iTbl]["InsertUserId"].ToString() != "")
                                prop.InsertUserId = Convert.ToInt32(_jObjData[iTbl]["InsertUserId"].ToString());
                            else
                                prop.InsertUserId = 0;
                            #region QUERY
                            String _Query;
                            // IDENTITY_INSERT keeps the file's RowId for the new VAT type.
                            _Query = "SET IDENTITY_INSERT vattypemaster on;";
                            _Query += "insert into vattypemaster(RowId,VatType,VatOrder,VatStatus,SysFlag,InsertTime,InsertUserId,InsertComputerName) values(@RowId,@VatType,@VatOrder,@VatStatus,@SysFlag,@InsertTime,@InsertUserId,@InsertComputerName);";
                            _Query += "SET IDENTITY_INSERT vattypemaster off";
                            SqlCommand cmd = new SqlCommand(_Query, _SQLCON);
                            #endregion QUERY
                            cmd.Parameters.AddWithValue("@RowId", prop.RowId);
                            cmd.Parameters.AddWithValue("@VatType", prop.VatType);
                            cmd.Parameters.AddWithValue("@VatOrder", prop.VatOrder);
                            // A null VatStatus is sent as DBNull. Text read from the file is never
                            // null, so an absent JSON value arrives as an empty string.
                            if (prop.VatStatus != null)
                                cmd.Parameters.AddWithValue("@VatStatus", prop.VatStatus);
                            else
                                cmd.Parameters.AddWithValue("@VatStatus", DBNull.Value);
                            cmd.Parameters.AddWithValue("@SysFlag", prop.SysFlag);
                            if (prop.InsertTime != null)
                                cmd.Parameters.AddWithValue("@InsertTime", _Now);
                            else
                                cmd.Parameters.AddWithValue("@InsertTime", DBNull.Value);
                            // InsertUserId is always a number here, 0 when the file left it out.
                            cmd.Parameters.AddWithValue("@InsertUserId", prop.InsertUserId);
                            if (prop.InsertComputerName != null)
                                cmd.Parameters.AddWithValue("@InsertComputerName", prop.InsertComputerName);
                            else
                                cmd.Parameters.AddWithValue("@InsertComputerName", DBNull.Value);
                            //Open Connection
                            if (_SQLCON.State == ConnectionState.Closed)
                                _SQLCON.Open();
                            //Execute Query
                            n += cmd.ExecuteNonQuery();
                            // Closed after each VAT insert so the next section's open check finds
                            // it closed.
                            _SQLCON.Close();
                        }
                    }
                    catch
                    {

                    }
                }
                #endregion Vat Master
            }
            #endregion VatTypeInertInsert
            #region VatTypeUpdate
            // VAT type updates apply only to rows already present, with no company or year gate.
            if (_jObj["VatTypeUpdate"] != null)
            {
                #region Vat Master
                var _jObjData = (JArray)_jObj["VatTypeUpdate"];
                for (int iTbl = 0; iTbl < _jObjData.Count; iTbl++)
                {
                    try
                    {
                        // Only the row count of this lookup decides whether the update runs.
                        var _Tbl = ObjDbl.ExecuteDataTable("SELECT * FROM VatTypeMaster WHERE ROWID='" + _jObjData[iTbl]["RowId"].ToString().Replace("'", "''") + "'");
                        if (_Tbl.Rows.Count > 0)
                        {
                            VatTypeMasterProperty prop = new VatTypeMasterProperty();

                            // Integer text is required for RowId. A value like "3.0" that the
                            // insert accepts throws here.
                            prop.RowId = Convert.ToInt32(_jObjData[iTbl]["RowId"].ToString());
                            prop.VatType = _jObjData[iTbl]["VatType"].ToString();
                            // VatOrder must be integer text. A blank value throws and the row is
                            // skipped.
                            prop.VatOrder = Convert.ToInt32(_jObjData[iTbl]["VatOrder"].ToString() ?? "0");
                            prop.VatStatus = _jObjData[iTbl]["VatStatus"].ToString();
                            prop.SysFlag = _jObjData[iTbl]["SysFlag"].ToString();
                            prop.UpdateTime = GetServerDatetimeForDBL();
                            prop.UpdateComputerName = _jObjData[iTbl]["UpdateComputerName"].ToString();
                            // UpdateUserId must be integer text. A missing key throws at ToString
                            // and the VAT row is left unchanged.
                            prop.UpdateUserId = Convert.ToInt32(_jObjData[iTbl]["UpdateUserId"].ToString() ?? "0");
                            // ObjDbl.Update receives the VAT object and its table name, and its
                            // result is added to n.
                            n += ObjDbl.Update(prop, prop.Table_name);
                        }
                    }
                    catch
                    {

                    }
                }
                #endregion Vat Master
            }
            #endregion VatTypeUpdate
			#region GTIRWmstInsert
            // GST rate ranges are gated on both company and year, like the godown openings.
            if (_jObj["GTIRWmstInsert"] != null)
            {
                var _jObjData = (JArray)_jObj["GTIRWmstInsert"];
                for (int iTbl = 0; iTbl < _jObjData.Count; iTbl++)
                {
                    try
                    {
                        // The year helper runs only when the company helper returns true, because
                        // && short-circuits.
                        if (Import_CompanyId_Exixts(_jObjData[iTbl]["Comp_Id"].ToString()) && Import_YearId_Exixts(_jObjData[iTbl]["Year_Id"].ToString()))
                        {
                            // Insert only when no row has this rowid.
                            var dt = ObjDbl.ExecuteDataTable("SELECT * FROM GstTaxItemRateWiseMaster WHERE rowid='" + _jObjData[iTbl]["RowId"].ToString().Replace("'", "''") + "'");
                            if (dt.Rows.Count == 0)
                            {
                                // These locals keep the field texts as strings, and the insert
                                // sends them as text parameters for SQL Server to convert.
                                String _RiD;
                                String _FeRat;
                                String _TRat;
                                String _SGS;
                                String _CGS;
                                String _UGS;
                                String _CTp;
                                String _UsiD;
                                String _YiD;
                                String _CiD;
                                String _ICom;
                                String _Query;
                                _RiD = _jObjData[iTbl]["RowId"].ToString();
                                _FeRat = _jObjData[iTbl]["FromRate"].ToString();
                                _TRat = _jObjData[iTbl]["ToRate"].ToString();
                                _SGS = _jObjData[iTbl]["SGSTTAXPerc"].ToString();
                                // Only the four tax percentages default to "0" when blank. For
                                // example, SGST "" becomes "0" while CGST "9" stays "9".
                                if (_SGS == "")
                                {
                                    _SGS = "0";
                                }
                                _CGS = _jObjData[iTbl]["CGSTTAXPerc"].ToString();
                                if (_CGS == "")
                                {
                                    _CGS = "0";
                                }
                                _UGS = _jObjData[iTbl]["UGSTTAXPerc"].ToString();
                                if (_UGS == "")
                                {
                                    _UGS = "0";
                                }
                                _CTp = _jObjData[iTbl]["CessTaxPerc"].ToString();
                                if (_CTp == "")
                                {
                                    _CTp = "0";
                                }
                                // User, year, company and computer name are passed as text with no
                                // blank default. A blank value reaches SQL Server as an empty
                                // string.
                                _UsiD = _jObjData[iTbl]["User_Id"].ToString();
                                _YiD = _jObjData[iTbl]["Year_Id"].ToString();
                                _CiD = _jObjData[iTbl]["Comp_Id"].ToString();
                                _ICom = _jObjData[iTbl]["InsertComputerName"].ToString();
                                // IDENTITY_INSERT keeps the file's RowId for the new rate range.
                                _Query = "SET IDENTITY_INSERT dbo.GstTaxItemRateWiseMaster on;";
                                _Query += "insert into GstTaxItemRateWiseMaster(rowid,fromrate,torate,SGSTTAXPerc,CGSTTAXPerc,UGSTTAXPerc,CessTaxPerc,User_Id,Year_Id,Comp_Id,InsertTime,InsertComputerName) values(@rid,@frate,@torate,@sgst,@cgst,@ugst,@ctp,@uid,@yid,@cid,@itime,@icom);";
                                _Query += "SET IDENTITY_INSERT dbo.GstTaxItemRateWiseMaster off";
                                // The command runs on the shared connection, opened below only if
                                // it is closed.
                                SqlCommand cmd = new SqlCommand(_Query, _SQLCON);
                                // Every parameter is string text, so type conversion happens on
                                // the server. Text that will not convert fails the statement and
                                // the catch drops the row.
                                cmd.Parameters.AddWithValue("@rid", _RiD);
                                cmd.Parameters.AddWithValue("@frate", _FeRat);
                                cmd.Parameters.AddWithValue("@torate", _TRat);
                                cmd.Parameters.AddWithValue("@sgst", _SGS);
                                cmd.Parameters.AddWithValue("@cgst", _CGS);
                                cmd.Parameters.AddWithValue("@ugst", _UGS);
                                cmd.Parameters.AddWithValue("@ctp", _CTp);
                                cmd.Parameters.AddWithValue("@uid", _UsiD);
                                cmd.Parameters.AddWithValue("@yid", _YiD);
                                cmd.Parameters.AddWithValue("@cid", _CiD);
                                // Uses the run-wide _Now captured at the start.
                                cmd.Parameters.AddWithValue("@itime", _Now);
                                cmd.Parameters.AddWithValue("@icom", _ICom);
                                //Open Connection
                                if (_SQLCON.State == ConnectionState.Closed)
                                    _SQLCON.Open();
                                //Execute Query
                                n += cmd.ExecuteNonQuery();
                                // Closed after each rate insert.
                                _SQLCON.Close();
                            }
                        }
                    }
                    catch
                    {

                    }
                }
            }
            #endregion GTIRWmstInsert
			#region GTIRWmstUpdate
            // Rate range updates, gated on company and year and applied only to existing rows.
            if (_jObj["GTIRWmstUpdate"] != null)
            {
                var _jObjData = (JArray)_jObj["GTIRWmstUpdate"];
                for (int iTbl = 0; iTbl < _jObjData.Count; iTbl++)
                {
                    try
                    {
                        // The same array is read through _jObj here and through _jObjData
                        // elsewhere; both refer to the same elements.
                        if (Import_CompanyId_Exixts(_jObj["GTIRWmstUpdate"][iTbl]["Comp_Id"].ToString()) && Import_YearId_Exixts(_jObjData[iTbl]["Year_Id"].ToString()))
                        {
                            // Only the row count of this lookup is used.
                            var _Tbl = ObjDbl.ExecuteDataTable("SELECT * FROM GstTaxItemRateWiseMaster WHERE ROWID='" + _jObjData[iTbl]["RowId"].ToString().Replace("'", "''") + "'");
                            if (_Tbl.Rows.Count > 0)
                            {
                                GstTaxItemRateWiseMasterProperty prop = new GstTaxItemRateWiseMasterProperty();
                                // The range bounds and percentages go through ObjGloble.Val rather
                                // than Convert.
                                prop.FromRate = ObjGloble.Val(_jObjData[iTbl]["FromRate"].ToString());
                                prop.ToRate = ObjGloble.Val(_jObjData[iTbl]["ToRate"].ToString());
                                prop.SGSTTAXPerc = ObjGloble.Val(_jObjData[iTbl]["SGSTTAXPerc"].ToString());
                                prop.CGSTTAXPerc = ObjGloble.Val(_jObjData[iTbl]["CGSTTAXPerc"].ToString());
                                prop.UGSTTAXPerc = ObjGloble.Val(_jObjData[iTbl]["UGSTTAXPerc"].ToString());
                                // The null-coalescing operator means Val returns a nullable value.
                                // A null result for the cess percentage is stored as 0.
                                prop.CessTaxPerc = ObjGloble.Val(_jObjData[iTbl]["CessTaxPerc"].ToString()) ?? 0;
                                prop.User_Id = Convert.ToDouble(_jObjData[iTbl]["User_Id"].ToString());
                                prop.Year_Id = Convert.ToDouble(_jObjData[iTbl]["Year_Id"].ToString());
                                prop.Comp_Id = Convert.ToDouble(_jObjData[iTbl]["Comp_Id"].ToString());

                                prop.UpdateComputerName = _jObjData[iTbl]["UpdateComputerName"].ToString();
                                // RowId is parsed as double and identifies the row for
                                // ObjDbl.Update.
                                prop.RowId = Convert.ToDouble(_jObjData[iTbl]["RowId"].ToString());
                                prop.UpdateTime = GetServerDatetimeForDBL();
                                // ObjDbl.Update receives the rate object and its table name, and
                                // its result is added to n.
                                n += ObjDbl.Update(prop, prop.Table_name);
                            }
                        }

                    }
                    catch
                    {

                    }
                }
            }
            #endregion GTIRWmstUpdate
			#region BilPayTypeMstInsert
            // Bill payment types have no company or year gate. Only the rowid existence check
            // decides whether to insert.
            if (_jObj["BilPayTypeMstInsert"] != null)
            {
                var _jObjData = (JArray)_jObj["BilPayTypeMstInsert"];
                for (int iTbl = 0; iTbl < _jObjData.Count; iTbl++)
                {
                    try
                    {
                        // A zero count leads to an insert under the file's RowId.
                        var dt = ObjDbl.ExecuteDataTable("select * from BillPaymentTypeMst where rowid='" + _jObjData[iTbl]["RowId"].ToString().Replace("'", "''") + "'");
                        if (dt.Rows.Count == 0)
                        {
                            // IDENTITY_INSERT is wrapped around the insert in one batch, as in the
                            // other sections.
                            String _Query;
                            _Query = "SET IDENTITY_INSERT dbo.BillPaymentTypeMst on;";
                            _Query += "insert into BillPaymentTypeMst(RowId,BillPaymentOrder,BillPaymentType,BillPaymentStatus,Ledger_Group_Id,Account_Id,SysFlag,InsertTime,InsertComputerName,InsertUserId) values(@rid,@bpo,@bpt,@bps,@lg,@acid,@sflg,@instime,@inscom,@insuid);";
                            _Query += "SET IDENTITY_INSERT dbo.BillPaymentTypeMst off";
                            SqlCommand cmd = new SqlCommand(_Query, _SQLCON);
                            // All values are sent as text, so numeric columns are converted by SQL
                            // Server at execution.
                            cmd.Parameters.AddWithValue("@rid", _jObjData[iTbl]["RowId"].ToString());
                            cmd.Parameters.AddWithValue("@bpo", _jObjData[iTbl]["BillPaymentOrder"].ToString());
                            cmd.Parameters.AddWithValue("@bpt", _jObjData[iTbl]["BillPaymentType"].ToString());
                            cmd.Parameters.AddWithValue("@bps", _jObjData[iTbl]["BillPaymentStatus"].ToString());
                            cmd.Parameters.AddWithValue("@lg", _jObjData[iTbl]["Ledger_Group_Id"].ToString());
                            cmd.Parameters.AddWithValue("@acid", _jObjData[iTbl]["Account_Id"].ToString());
                            cmd.Parameters.AddWithValue("@sflg", _jObjData[iTbl]["SysFlag"].ToString());
                            // Insert time is the run-wide _Now.
                            cmd.Parameters.AddWithValue("@instime", _Now);
                            cmd.Parameters.AddWithValue("@inscom", _jObjData[iTbl]["InsertComputerName"].ToString());
                            cmd.Parameters.AddWithValue("@insuid", _jObjData[iTbl]["InsertUserId"].ToString());
                            //Open Connection
                            if (_SQLCON.State == ConnectionState.Closed)
                                _SQLCON.Open();
                            //Execute Query
                            n += cmd.ExecuteNonQuery();
                            // Closed after each payment-type insert.
                            _SQLCON.Close();
                        }
                    }
                    catch
                    {

                    }
                }
            }
            #endregion BilPayTypeMstInsert
			#region BilPayTypeMstUpdate
            // Payment-type updates, applied only when the rowid already exists.
            if (_jObj["BilPayTypeMstUpdate"] != null)
            {
                var _jObjData = (JArray)_jObj["BilPayTypeMstUpdate"];
                for (int iTbl = 0; iTbl < _jObjData.Count; iTbl++)
                {
                    try
                    {
                        // Only the count of this lookup is used.
                        var _Tbl = ObjDbl.ExecuteDataTable("select * from BillPaymentTypeMst where rowid='" + _jObjData[iTbl]["RowId"].ToString().Replace("'", "''") + "'");
                        // A nonzero count means the row exists and the update may proceed.
                        if (_Tbl.Rows.Count != 0)
                        {
                            BillPaymentTypeMstProperty prop = new BillPaymentTypeMstProperty();

                            // The id fields and BillPaymentOrder must be integer text, or the row
                            // throws and is skipped.
                            prop.RowId = Convert.ToInt32(_jObjData[iTbl]["RowId"].ToString());
                            prop.BillPaymentOrder = Convert.ToInt32(_jObjData[iTbl]["BillPaymentOrder"].ToString());
                            prop.BillPaymentType = _jObjData[iTbl]["BillPaymentType"].ToString();
                            prop.BillPaymentStatus = _jObjData[iTbl]["BillPaymentStatus"].ToString();
                            prop.Ledger_Group_Id = Convert.ToInt32(_jObjData[iTbl]["Ledger_Group_Id"].ToString());
                            prop.Account_Id = Convert.ToInt32(_jObjData[iTbl]["Account_Id"].ToString());
                            prop.SysFlag = _jObjData[iTbl]["SysFlag"].ToString();
                            // UpdateUserId is required integer text here. A blank value leaves the
                            // row unchanged.
                            prop.UpdateUserId = Convert.ToInt32(_jObjData[iTbl]["UpdateUserId"].ToString());
                            prop.UpdateComputerName = _jObjData[iTbl]["UpdateComputerName"].ToString();
                            prop.UpdateTime = GetServerDatetimeForDBL();
                            // ObjDbl.Update receives the payment-type object and its table name,
                            // and its result is added to n.
                            n += ObjDbl.Update(prop, prop.Table_name);
                        }

                    }
                    catch
                    {

                    }
                }
            }
            #endregion BilPayTypeMstUpdate
			// The total of affected-row counts from every section. Rows skipped or abandoned in a
			// catch contribute nothing.
			return n;
        }
    }
}
