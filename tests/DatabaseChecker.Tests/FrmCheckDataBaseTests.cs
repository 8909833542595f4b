/*
 * Tests the database-compare window on two SQL Server databases built for each test from the
 * dbchecker scripts. Window writes the database names and connection strings into the
 * configuration, then shows the form on the shared UI thread. Every dialog is answered OK and its
 * text is recorded. Compare presses the button, pumps messages until the status label reports
 * success, and returns only that press's dialogs. Changes reads the grid of changes, and
 * assertions then query the destination directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace DatabaseChecker.Tests
{
    // frmCheck_DataBase as Main opens it, on two databases of the SQL Server stand-in made from
    // tests/data/dbchecker (the destination is behind the source by a table, a column, a view's
    // text, a trigger and setup rows, and has Item.Rate of another type).
    [Collection("stand-ins")]
    public class FrmCheckDataBaseTests
    {
        private const string Data = "tests/data/dbchecker/";

        /// <summary>Opens the window on these databases as its config file would name them.</summary>
        private static void Window(string source, string destination, Action<frmCheck_DataBase, List<string>> check)
        {
            // Both database names are set before the form is constructed, so they are in place
            // whenever it reads its settings.
            StandIn.AppSetting("DBSource", source);
            StandIn.AppSetting("DBDestination", destination);
            StandIn.AppSetting("connStr", StandIn.Sql(destination));
            GlobalClass.ConnectionString = StandIn.Sql(destination);
            // Ui.Run queues the whole body on the single STA thread and blocks until it finishes;
            // an assertion failing inside is rethrown here and fails the test.
            Ui.Run(() =>
            {
                using (var form = new frmCheck_DataBase())
                {
                    form.Show();
                    // With a null folder and no answers, each message box the form opens is closed
                    // with OK; this list keeps growing across every Compare press on this form.
                    check(form, Ui.Answer(form, null));
                }
            });
        }

        private static string Text(Form f, string control) => Ui.Get<Control>(f, control).Text;

        /// <summary>Presses Compare and waits for the run to end; returns what its dialogs showed.</summary>
        private static List<string> Compare(frmCheck_DataBase f, List<string> dialogs)
        {
            // Remembers how many texts exist so only this press's dialogs are returned, e.g. 3
            // before and 5 after gives the last 2.
            int before = dialogs.Count;
            // Clearing the label keeps WaitFor from matching the success text left by an earlier
            // press, which a second Compare would otherwise see at once.
            Ui.Get<Label>(f, "lblMessage").Text = "";
            Ui.Get<Button>(f, "btnCompare").PerformClick();
            // WaitFor pumps messages for up to 20 seconds; on timeout the failure message lists
            // every dialog shown so far.
            Assert.True(Ui.WaitFor(() => Text(f, "lblMessage") == "DataBase Updated Successfully ..."), string.Join("|", dialogs));
            return dialogs.GetRange(before, dialogs.Count - before);
        }

        private static List<string> Changes(frmCheck_DataBase f)
        {
            var list = new List<string>();
            // The grid is bound to a DataTable; each row's cells are joined with '/', so a row
            // with an empty column cell reads like 'Table/Invoice//Created'.
            foreach (DataRow r in ((DataTable)Ui.Get<DataGridView>(f, "dgvModified").DataSource).Rows)
                list.Add(string.Join("/", r.ItemArray));
            return list;
        }

        [Fact]
        public void Opening_shows_both_databases_and_the_servers_name()
        {
            string source = StandIn.NewDb("src", Data + "setup_tables.sql", Data + "source.sql");
            string destination = StandIn.NewDb("dst", Data + "setup_tables.sql", Data + "destination.sql");
            Window(source, destination, (f, dialogs) =>
            {
                Assert.Equal(new[] { source, destination }, new[] { Text(f, "lblFromDataBaseName"), Text(f, "lblToDataBaseName") });
                Assert.Equal(Environment.MachineName, Text(f, "lblFromServerName"));
                Assert.Equal(Environment.MachineName, Text(f, "lblToServerName"));
            });
        }

        [Fact]
        public void Compare_brings_the_destination_in_line_and_lists_each_change()
        {
            string source = StandIn.NewDb("src", Data + "setup_tables.sql", Data + "source.sql");
            string destination = StandIn.NewDb("dst", Data + "setup_tables.sql", Data + "destination.sql");
            Window(source, destination, (f, dialogs) =>
            {
                var shown = Compare(f, dialogs);
                // Each entry reads object type/name/column/action, in grid order: a changed
                // column, the missing table, the trigger, the view text, then rows added to the
                // two setup tables.
                Assert.Equal(new[] { "Table/dbo.Customer/Phone/Modified", "Table/Invoice//Created", "Trigger/trgCustomerCity//Created", "View/CustomerList//Modified", "Table/SysMst//Record Added", "Table/SysHead//Record Added" }, Changes(f));
                // The type change cannot be made in place; it is in the error dialog.
                Assert.Contains(shown, s => s.Contains("Column :Rate") && s.Contains("Alter Table " + destination + ".dbo.Item Alter Column Rate numeric(18,2) Null"));
                // The success message is the last dialog of the run, after any error dialog.
                Assert.Contains("DataBase Updated Successfully", shown[shown.Count - 1]);

                Assert.Equal(0, StandIn.Scalar(destination, "SELECT count(*) FROM Invoice"));
                // The view text, the trigger and the two SysMst rows are checked in the
                // destination itself, not only in the grid.
                Assert.Equal("CREATE VIEW CustomerList AS SELECT Name, City FROM Customer", StandIn.Scalar(destination, "SELECT VIEW_DEFINITION FROM INFORMATION_SCHEMA.VIEWS WHERE TABLE_NAME='CustomerList'"));
                Assert.Equal(1, StandIn.Scalar(destination, "SELECT count(*) FROM sys.objects WHERE type='TR' AND name='trgCustomerCity'"));
                Assert.Equal(2, StandIn.Scalar(destination, "SELECT count(*) FROM SysMst"));

                // Run again: nothing is left to create, and only this run's error is shown.
                shown = Compare(f, dialogs);
                // Apart from Rate nothing differs any more, so the grid of changes is empty.
                Assert.Empty(Changes(f));
                Assert.Single(shown, s => s.Contains("Column :Rate"));
                // Exactly one dialog names Rate, and names it once, so errors from the first run
                // are not carried into the second.
                Assert.Equal(1, System.Text.RegularExpressions.Regex.Matches(shown[0], "Column :Rate").Count);
            });
        }

        [Fact]
        public void Compare_declares_columns_and_defaults_as_the_source_has_them_and_copies_setup_rows_as_they_are()
        {
            string source = StandIn.NewDb("src", Data + "setup_tables.sql", Data + "source.sql");
            string destination = StandIn.NewDb("dst", Data + "setup_tables.sql", Data + "destination.sql");
            // The source gets a Note table with wider types, a default of 1 and an extra Qty
            // column, plus a SysMst row whose caption holds a doubled quote, SQL's escaped
            // apostrophe.
            StandIn.Run(source, "CREATE TABLE Note (RowId int IDENTITY(1,1) NOT NULL PRIMARY KEY, Code char(10) NULL, Body varchar(max) NULL, Price decimal(18,3) NULL, Flag int NULL CONSTRAINT DF_Note_Flag DEFAULT ((1)), Qty numeric(18,2) NULL);"
                + "INSERT INTO SysMst(SysMst_vFormName, SysMst_vTvwView, SysMst_vViewName, SysMst_vTvwField, SysMst_vTvwValue, SysMst_vFieldName, SysMst_vHeadNode, sysMst_nTvwWidth, SysMst_vFormCaption) VALUES('frmNote', 'NoteList', 'Note', 'Code', 'RowId', 'Code', NULL, 100, 'Customer''s notes')");
            StandIn.Run(destination, "CREATE TABLE Note (RowId int IDENTITY(1,1) NOT NULL PRIMARY KEY, Code char(5) NULL, Body varchar(50) NULL, Price decimal(10,1) NULL, Flag int NULL CONSTRAINT DF_Note_Flag DEFAULT ((0)))");
            Window(source, destination, (f, dialogs) =>
            {
                // All dialog texts of the run are joined, so each expected statement is found
                // whichever dialog carried it.
                string errors = string.Join("\n", Compare(f, dialogs));
                // The stand-in cannot alter a column or a constraint in place: the error names each statement.
                foreach (string change in new[] { "Alter Column Code char(10) Null", "Alter Column Body varchar(max) Null", "Alter Column Price decimal(18,3) Null", "Add Constraint DF_Note_Flag Default ((1)) for Flag" })
                    Assert.Contains("Alter Table " + destination + ".dbo.Note " + change, errors);
                // Qty is added rather than altered, so it arrives with the source's scale of 2.
                Assert.Equal(2, Convert.ToInt32(StandIn.Scalar(destination, "SELECT NUMERIC_SCALE FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME='Note' AND COLUMN_NAME='Qty'")));
                Assert.Equal("Customer's notes", StandIn.Scalar(destination, "SELECT SysMst_vFormCaption FROM SysMst WHERE SysMst_vFormName='frmNote' AND SysMst_vHeadNode IS NULL"));
                Assert.Equal(2, StandIn.Scalar(destination, "SELECT count(*) FROM SysMst WHERE SysMst_vFormName<>'frmNote'"));
            });
        }

        [Fact]
        public void Compare_leaves_tables_only_in_the_destination_alone_and_reports_a_missing_setup_table()
        {
            string source = StandIn.NewDb("src", Data + "setup_tables.sql", Data + "source.sql");
            // With SecurityFormMaster gone from the source, the run has that setup table to report
            // as missing.
            StandIn.Run(source, "DROP TABLE SecurityFormMaster");
            // The destination holds only the setup tables, so every source table such as Item must
            // be created.
            string destination = StandIn.NewDb("dst", Data + "setup_tables.sql");
            // OldNotes exists only in the destination, and its row must survive the run.
            StandIn.Run(destination, "CREATE TABLE OldNotes (RowId int IDENTITY(1,1) NOT NULL PRIMARY KEY, Note varchar(200) NULL); INSERT INTO OldNotes(Note) VALUES('keep')");
            Window(source, destination, (f, dialogs) =>
            {
                var shown = Compare(f, dialogs);
                Assert.True(shown.Exists(s => s.Contains("SecurityFormMaster Table Cannot be Found!!!")), string.Join("\n", shown));
                Assert.Contains("Table/Item//Created", Changes(f));
                Assert.Equal("keep", StandIn.Scalar(destination, "SELECT Note FROM OldNotes"));
                // The destination's SecurityFormMaster keeps its one row though the source has no
                // such table.
                Assert.Equal(1, StandIn.Scalar(destination, "SELECT count(*) FROM SecurityFormMaster"));
                // A second run, with nothing left to change, ends as the first did.
                Compare(f, dialogs);
                Assert.DoesNotContain(Changes(f), c => c.EndsWith("Created"));
            });
        }

        [Fact]
        public void Exit_closes_the_window()
        {
            string source = StandIn.NewDb("src", Data + "setup_tables.sql", Data + "source.sql");
            Window(source, source, (f, dialogs) =>
            {
                Ui.Get<Button>(f, "btnCancel").PerformClick();
                Assert.True(f.IsDisposed || !f.Visible);
            });
        }
    }
}
