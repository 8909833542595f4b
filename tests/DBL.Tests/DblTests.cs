/*
 * Checks DBL against a freshly built database by writing through its Insert and Update methods
 * with property objects, then reading the stored rows back with ExecuteDataTable. Each test gets
 * its own database made from the local schema script, and the "connStr" setting is pointed at it
 * before DBL is constructed. The checks cover identity keys, column defaults, day-first date text,
 * keyed updates, GetMaxId on empty and filled tables, and server errors surfacing as SqlException.
 * The last test reads MintSync's server-date helpers against the local clock.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Xunit;

namespace DBL.Tests
{
    // DBL.DBL against the SQL Server stand-in, on the local schema that MintSync uses.
    [Collection("stand-ins")]
    public class DblTests
    {
        /// <summary>
        /// xUnit constructs the class anew for every test, so each test has its own DBL and its own
        /// database.
        /// </summary>
        private readonly DBL dbl;
        private readonly string db;

        public DblTests()
        {
            // StandIn.Sql turns the returned db into the connection string that DBL reads through
            // the "connStr" setting.
            db = StandIn.NewDb("dbl", "002_DBL/sql/local.sql");
            StandIn.AppSetting("connStr", StandIn.Sql(db));
            dbl = new DBL();
        }

        [Fact]
        public void Insert_leaves_the_key_to_the_identity_and_null_properties_out_and_Update_sets_by_RowId()
        {
            // Dates are written day first: "05/03/2021 10:15 AM" is stored as 5 March 2021 10:15,
            // as the InsertTime check below asserts. RowId is never set, so the identity column
            // supplies it.
            var t = new AccountTransactionProperty { Transaction_Date = "05/03/2021", Transaction_Id = 7, Transaction_Type = "cr", Dr_Amt = 12.5, IsVarify = 1, InsertTime = "05/03/2021 10:15 AM" };
            // Insert returns the number of rows written, and Table_name on the object names its
            // own table.
            Assert.Equal(1, dbl.Insert(t, t.Table_name));
            Assert.Equal(1, dbl.Insert(new AccountTransactionProperty { Transaction_Id = 8, Transaction_Type = "cp" }, "AccountTransaction"));

            DataTable rows = dbl.ExecuteDataTable("SELECT * FROM AccountTransaction ORDER BY RowId");
            Assert.Equal(new object[] { 1, 2 }, new[] { rows.Rows[0]["RowId"], rows.Rows[1]["RowId"] });
            Assert.Equal(new DateTime(2021, 3, 5, 10, 15, 0), rows.Rows[0]["InsertTime"]);
            // IsVarify is given as 1 and comes back as true, so the column is read as a boolean.
            Assert.Equal(true, rows.Rows[0]["IsVarify"]);
            // Dr_Amt was left out of the second insert, so the column's default applies.
            Assert.Equal(0.0, rows.Rows[1]["Dr_Amt"]);

            // Only the supplied properties change: Dr_Amt and the type stay as they were.
            Assert.Equal(1, dbl.Update(new AccountTransactionProperty { RowId = 1, Cr_Amt = 3, Remarks = "paid" }, "AccountTransaction"));
            // Cr_Amt was given as 3 and comes back as 3.0; the Dr_Amt and type of the first insert
            // are untouched.
            DataRow first = dbl.ExecuteDataTable("SELECT * FROM AccountTransaction WHERE RowId=1").Rows[0];
            Assert.Equal(new object[] { 12.5, 3.0, "paid", "cr" }, new[] { first["Dr_Amt"], first["Cr_Amt"], first["Remarks"], first["Transaction_Type"] });
            // An update whose RowId matches no row returns 0 rather than throwing.
            Assert.Equal(0, dbl.Update(new AccountTransactionProperty { RowId = 99, Remarks = "none" }, "AccountTransaction"));
        }

        [Fact]
        public void Dates_with_a_24_hour_time_or_already_in_year_month_day_form_are_stored_as_they_read()
        {
            // Bill_Date carries a 24-hour time, and InsertTime is already year-first with an AM
            // marker; both are stored as the times they read.
            var bill = new PurchaseMasterProperty { Bill_No = "P1", Bill_Date = "05/03/2024 14:30", InsertTime = "2024-03-06 10:15 AM" };
            Assert.Equal(1, dbl.Insert(bill, bill.Table_name));
            DataRow row = dbl.ExecuteDataTable("SELECT Bill_Date, InsertTime FROM PurchaseMaster").Rows[0];
            Assert.Equal(new object[] { new DateTime(2024, 3, 5, 14, 30, 0), new DateTime(2024, 3, 6, 10, 15, 0) }, new[] { row["Bill_Date"], row["InsertTime"] });

            // The property setters rewrite day-first text to yyyy-MM-dd as soon as it is assigned
            // and keep the rest of the string, so "05/03/2024  10:30 AM" becomes "2024-03-05
            // 10:30 AM" with its double space.
            var account = new AccountMasterProperty { AccountOpenDate = "05/03/2024  10:30 AM", InsertTime = "05/03/2024 14:30" };
            Assert.Equal(new[] { "2024-03-05  10:30 AM", "2024-03-05 14:30" }, new[] { account.AccountOpenDate, account.InsertTime });
            Assert.Equal("2024-03-05 14:30:00", new SalesMasterTransProperty { UpdateTime = "05/03/2024 14:30:00" }.UpdateTime);
            // Text that is already year-first is left exactly as given.
            Assert.Equal("2024-03-05", new PurchaseMasterTransProperty { InsertTime = "2024-03-05" }.InsertTime);
        }

        [Fact]
        public void Update_of_a_code_master_is_keyed_on_CodeId()
        {
            dbl.Insert(new CodeMasterProperty { Head_Code = "UNIT", Code_Desc = "Box" }, "CodeMaster");
            dbl.Insert(new CodeMasterProperty { Head_Code = "UNIT", Code_Desc = "Bag" }, "CodeMaster");
            // Only CodeId 2 ("Bag") matches, so "Box" stays and a single row changes.
            Assert.Equal(1, dbl.Update(new CodeMasterProperty { CodeId = 2, Code_Desc = "Sack" }, "CodeMaster"));
            DataTable t = dbl.ExecuteDataTable("SELECT CodeId, Code_Desc FROM CodeMaster ORDER BY CodeId");
            Assert.Equal(new[] { "Box", "Sack" }, new[] { t.Rows[0]["Code_Desc"], t.Rows[1]["Code_Desc"] });
        }

        [Fact]
        public void GetMaxId_is_empty_on_an_empty_table_and_the_largest_value_after()
        {
            // On an empty table the maximum is a database null, which ToString renders as "" in
            // the one row returned.
            Assert.Equal("", dbl.GetMaxId("Transaction_Id", "AccountTransaction").Rows[0][0].ToString());
            dbl.Insert(new AccountTransactionProperty { Transaction_Id = 4 }, "AccountTransaction");
            dbl.Insert(new AccountTransactionProperty { Transaction_Id = 11 }, "AccountTransaction");
            Assert.Equal(11.0, Convert.ToDouble(dbl.GetMaxId("Transaction_Id", "AccountTransaction").Rows[0][0]));
        }

        [Fact]
        public void ExecuteDataTable_runs_statements_without_rows_and_a_bad_one_throws()
        {
            // A statement that returns no rows yields an empty table, not null.
            Assert.Equal(0, dbl.ExecuteDataTable("insert into CompanyMaster(Company_Name) values('Acme')").Rows.Count);
            // The lower-case table name and the quoted '1' for rowid still find the row.
            Assert.Equal("Acme", dbl.ExecuteDataTable("SELECT Company_Name FROM companymaster WHERE rowid='1'").Rows[0][0]);
            // A bad column is not swallowed: the SqlException reaches the caller, and its message
            // names the column.
            var e = Assert.Throws<SqlException>(() => dbl.ExecuteDataTable("SELECT nothing FROM CompanyMaster"));
            Assert.Contains("nothing", e.Message);
        }

        [Fact]
        public void MintSync_reads_the_server_date_in_the_forms_it_stores()
        {
            var sync = new MintSync.MintSync();
            string shown = sync.GetServerDatetimeForDBL();
            // The server time comes back as text such as "05/03/2024 2:30 PM" and must lie within
            // two minutes of the local clock.
            DateTime parsed = DateTime.ParseExact(shown, "dd/MM/yyyy h:mm tt", System.Globalization.CultureInfo.InvariantCulture);
            Assert.True(Math.Abs((DateTime.Now - parsed).TotalMinutes) < 2, shown);
            // GetCurrentDate112 is non-public, so it is called through reflection; it gives today
            // as yyyyMMdd.
            string day = (string)typeof(MintSync.MintSync).GetMethod("GetCurrentDate112", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(sync, null);
            Assert.Equal(DateTime.Now.ToString("yyyyMMdd"), day);
        }
    }
}
