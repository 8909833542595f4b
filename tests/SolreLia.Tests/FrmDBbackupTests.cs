/*
 * Drives the cloud-backup window on a per-test online database. Its settings are served encrypted,
 * a work folder holding the day's zip becomes the current directory, and uploads go to the FTP
 * server's cloudbackup folders. Window sets the static PR_ arguments as Main would from the
 * command line, then shows the form on the UI thread. Upload unticks close-after-backup and
 * presses the button, and ClickCell calls the grid's click handler directly. The auto-mode tests
 * instead run SolreLia.exe as a separate process and check the FTP folder and the online tables
 * afterwards.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SolreLia.Tests
{
    // frmDBbackup as Main starts it, on the SQL Server and web stand-ins and the FTP server, with
    // the sample customers of tests/data/*/online.sql (CLIENTA active, CLIENTB ended, CLIENTD
    // blocked; 10 MB each).
    [Collection("stand-ins")]
    public class FrmDBbackupTests
    {
        /// <summary>
        /// The day name and date are taken once per test; uploaded files are expected as
        /// &lt;weekday&gt;_&lt;yyyyMMdd&gt;.zip.
        /// </summary>
        private readonly string online, work, weekday = DateTime.Now.DayOfWeek.ToString(), today = DateTime.Now.ToString("yyyyMMdd");
        /// <summary>
        /// CLIENTA's folder on the FTP server, where its uploads land.
        /// </summary>
        private readonly string ftpFolder = Path.Combine(StandIn.Env("FTP_ROOT"), "cloudbackup", "ClientA");

        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own online database,
        /// settings and work folder.
        /// </summary>
        public FrmDBbackupTests()
        {
            // The ONLINE_ROWS and CLOUD_ROWS environment variables name the row scripts loaded
            // after the two schema scripts.
            online = StandIn.NewDb("cloud", "002_DBL/sql/online.sql", "004_SolreLia/sql/online.sql", StandIn.Env("ONLINE_ROWS"), StandIn.Env("CLOUD_ROWS"));
            // Publishes the encrypted settings naming this database at the pages the program
            // downloads them from.
            StandIn.ServeSettings(online);
            // Resets the static DataAccess._ConStr to empty, so a value set during an earlier test
            // in this process does not carry over.
            typeof(frmDBbackup).Assembly.GetType("SolreLia.DataAccess").GetField("_ConStr").SetValue(null, "");
            // The new folder becomes the current directory, where Backup places the zip and Start
            // runs the program.
            work = StandIn.NewWorkFolder();
            // Files from earlier tests are removed so the folder's file counts start from nothing.
            if (Directory.Exists(ftpFolder))
                foreach (string f in Directory.GetFiles(ftpFolder)) File.Delete(f);
        }

        /// <summary>The day's backup where the upload looks for it: &lt;cwd&gt;\&lt;AppDBName&gt;\&lt;Weekday&gt;\&lt;Weekday&gt;.zip.</summary>
        private string Backup(int bytes, string appDBName = "ShopDB")
        {
            // E.g. for Monday and ShopDB this gives <work>/ShopDB/Monday/Monday.zip.
            string dir = Path.Combine(work, appDBName, weekday), zip = Path.Combine(dir, weekday + ".zip");
            Directory.CreateDirectory(dir);
            var data = new byte[bytes];
            // A fixed seed fills the file with the same random bytes in every test.
            new Random(1).NextBytes(data);
            File.WriteAllBytes(zip, data);
            return zip;
        }

        /// <summary>Starts the window as Main does with these arguments and runs the check on it.</summary>
        private static void Window(string[] args, Action<frmDBbackup> check)
        {
            Ui.Run(() =>
            {
                // Missing arguments become null, as with a shorter command line; six arguments
                // leave PR_MobileappDBdisplayname null.
                Func<int, string> arg = i => i < args.Length ? args[i] : null;
                frmDBbackup.PR_PName = arg(0); frmDBbackup.PR_IsServerPC = arg(1); frmDBbackup.PR_Mode = arg(2);
                frmDBbackup.PR_IsMDF = arg(3); frmDBbackup.PR_AppDBName = arg(4); frmDBbackup.PR_ClientCode = arg(5);
                frmDBbackup.PR_MobileappDBdisplayname = arg(6);
                using (var form = new frmDBbackup())
                {
                    form.Show();
                    check(form);
                }
            });
        }

        private static string Text(frmDBbackup f, string label) => Ui.Get<Control>(f, label).Text;

        private static void Upload(frmDBbackup f)
        {
            // The box starts ticked; unticking it keeps the window open after a successful upload
            // so the test can read it.
            Ui.Get<CheckBox>(f, "chkClose").Checked = false;
            Ui.Get<Button>(f, "btnbackup").PerformClick();
        }

        private static void ClickCell(frmDBbackup f, string column, int row)
        {
            var grid = Ui.Get<DataGridView>(f, "dgv_CloudDBFileUploadMaster");
            // Invokes the private handler by reflection with the column's index and the row, as a
            // click on that cell's button would.
            Ui.Call(f, "dgv_CloudDBFileUploadMaster_CellContentClick", grid, new DataGridViewCellEventArgs(grid.Columns[column].Index, row));
        }

        [Fact]
        public void Opening_on_the_server_PC_shows_the_subscription_sizes_and_backup_list()
        {
            // One 1.5 MB backup is on record, with 1.5 MB counted as used.
            StandIn.Run(online, "INSERT INTO CloudDBFileUploadMaster(FileName, FileSizeInMB, UploadDateTime, CustomerID, FTPID) VALUES('Monday_20261207.zip', 1.5, '2026-12-07 21:05', 1, 1);"
                + "UPDATE FTPDetailMaster SET SizeUsedInMB = 1.5 WHERE CustomerID = 1");
            Window(new[] { "Shop", "yes", "manual", "no", "ShopDB", "CLIENTA" }, f =>
            {
                Assert.Equal("Shop Cloud Backup", Text(f, "lblProjectName"));
                // Of the 10 MB allocated, 1.5 MB used leaves 8.5 MB available.
                Assert.Equal(new[] { "CLIENTA", "31/12/2099", "10 MB", "8.5 MB", "1.5 MB" },
                    new[] { Text(f, "lblClientCode"), Text(f, "lblEndDate"), Text(f, "lblTotalSize"), Text(f, "lblavailableSize"), Text(f, "lblUsedSize") });
                var grid = Ui.Get<DataGridView>(f, "dgv_CloudDBFileUploadMaster");
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("Monday_20261207.zip", grid.Rows[0].Cells["txtGFileName"].Value);
                // The stored time 21:05 is shown day first with a 12-hour clock.
                Assert.Equal("07/12/2026 9:05 PM", grid.Rows[0].Cells["txtGUploadDateTime"].Value);
            });
        }

        [Fact]
        public void Opening_refuses_a_client_PC_an_unknown_client_and_an_ended_subscription()
        {
            // A second argument of no marks a client PC, which is refused outright.
            Window(new[] { "Shop", "no", "manual", "no", "ShopDB", "CLIENTA" }, f => Assert.Equal("This is ClientPC, Not Allow From ClientPC.", Text(f, "lblMsg")));
            // An unknown client code gets the unregistered message and Demo as its end date.
            Window(new[] { "Shop", "yes", "manual", "no", "ShopDB", "NOSUCH" }, f => Assert.Equal(new[] { "User is not Registered.", "Demo" }, new[] { Text(f, "lblMsg"), Text(f, "lblEndDate") }));
            Window(new[] { "Shop", "yes", "manual", "no", "ShopDB", "CLIENTB" }, f =>
            {
                Assert.Equal("SubScription Ends.", Text(f, "lblMsg"));
                // Even with a backup in place, uploading for the ended subscription only repeats
                // the message.
                Backup(1000);
                Upload(f);
                Assert.Equal("SubScription Ends.", Text(f, "lblMsg"));
            });
            // Nothing may have reached ClientB's FTP folder.
            Assert.False(Directory.Exists(Path.Combine(StandIn.Env("FTP_ROOT"), "cloudbackup", "ClientB")) && Directory.GetFiles(Path.Combine(StandIn.Env("FTP_ROOT"), "cloudbackup", "ClientB")).Length > 0);
        }

        [Fact]
        public void The_client_code_comes_from_Clientdetail_ini_when_none_is_given()
        {
            // The ini has a section per product name; with Shop as the first argument, the Shop
            // section's CLIENTA is read, not the Other section's CLIENTB.
            File.WriteAllText(Path.Combine(Application.StartupPath, "Clientdetail.ini"), "[Other]\nClientcode=CLIENTB\n[Shop]\nClientcode=CLIENTA\n");
            try
            {
                Window(new[] { "Shop", "yes", "manual", "no", "ShopDB" }, f => Assert.Equal(new[] { "CLIENTA", "31/12/2099" }, new[] { Text(f, "lblClientCode"), Text(f, "lblEndDate") }));
            }
            finally { File.Delete(Path.Combine(Application.StartupPath, "Clientdetail.ini")); }
        }

        [Fact]
        public void Upload_sends_the_days_backup_under_its_dated_name_and_a_second_upload_replaces_the_record()
        {
            // 300000 bytes is 300000 / 1048576 = 0.286 MB, shown rounded as 0.29 MB.
            Backup(300000);
            Window(new[] { "Shop", "yes", "manual", "no", "ShopDB", "CLIENTA" }, f =>
            {
                Upload(f);
                Assert.Equal("File Uploaded Successfully.", Text(f, "lblMsg"));
                Assert.Equal(300000, new FileInfo(Path.Combine(ftpFolder, weekday + "_" + today + ".zip")).Length);
                // Available space is 10 - 0.286 = 9.714, shown as 9.71 MB.
                Assert.Equal(new[] { "0.29 MB", "9.71 MB" }, new[] { Text(f, "lblUsedSize"), Text(f, "lblavailableSize") });
                Assert.Equal(1, Ui.Get<DataGridView>(f, "dgv_CloudDBFileUploadMaster").Rows.Count);

                // A second upload on the same day has the same file name: the record is updated,
                // not added, and used space stays 0.29 MB.
                Upload(f);
                Assert.Equal("File Uploaded Successfully.", Text(f, "lblMsg"));
                Assert.Equal(1, StandIn.Scalar(online, "SELECT count(*) FROM CloudDBFileUploadMaster WHERE CustomerID=1"));
                Assert.NotNull(StandIn.Scalar(online, "SELECT UpdateTime FROM CloudDBFileUploadMaster WHERE CustomerID=1") as DateTime?);
                Assert.Equal("0.29 MB", Text(f, "lblUsedSize"));
            });
        }

        [Fact]
        public void Upload_checks_the_file_and_the_space_first()
        {
            // The seventh argument, Mobile, goes before the file name, giving
            // Mobile_<weekday>_<date>.zip.
            Window(new[] { "Shop", "yes", "manual", "no", "ShopDB", "CLIENTA", "Mobile" }, f =>
            {
                // With "close after backup" ticked, as it starts, a failed upload leaves the window open.
                Ui.Get<Button>(f, "btnbackup").PerformClick();
                // No zip exists yet in the work folder.
                Assert.EndsWith("File is not exists to upload.", Text(f, "lblMsg"));
                Assert.True(f.Visible);

                Backup(300000);
                // 0.2 MB allocated is less than the 0.29 MB file.
                StandIn.Run(online, "UPDATE FTPDetailMaster SET AllocatedSize = 0.2 WHERE CustomerID = 1");
                Upload(f);
                Assert.Equal("File Size is More Than Allocated Size.", Text(f, "lblMsg"));

                // 1 MB allocated with 0.9 used leaves 0.1 MB, still less than 0.29.
                StandIn.Run(online, "UPDATE FTPDetailMaster SET AllocatedSize = 1, SizeUsedInMB = 0.9 WHERE CustomerID = 1");
                Upload(f);
                Assert.Equal("File Size is More Than Available Size.", Text(f, "lblMsg"));

                // With nothing used, the 0.29 MB file fits.
                StandIn.Run(online, "UPDATE FTPDetailMaster SET SizeUsedInMB = 0 WHERE CustomerID = 1");
                Upload(f);
                Assert.True(File.Exists(Path.Combine(ftpFolder, "Mobile_" + weekday + "_" + today + ".zip")), Text(f, "lblMsg"));
            });
        }

        [Fact]
        public void Deleting_a_listed_backup_removes_it_from_FTP_and_archives_the_record()
        {
            Backup(300000);
            Window(new[] { "Shop", "yes", "manual", "no", "ShopDB", "CLIENTA" }, f =>
            {
                Upload(f);
                // The delete's confirmation message box is answered Yes.
                var shown = Ui.Answer(f, null, DialogResult.Yes);
                ClickCell(f, "txtGDeletebtn", 0);
                Assert.Equal("File deleted Sucessfully.", Text(f, "lblMsg"));
                Assert.Empty(Directory.GetFiles(ftpFolder));
                Assert.Equal(0, Ui.Get<DataGridView>(f, "dgv_CloudDBFileUploadMaster").Rows.Count);
                Assert.Equal("0 MB", Text(f, "lblUsedSize"));
                // The deleted file's record ends up in CloudDBFileUploadMaster_Deleted with the
                // remark Manual, and the live table is left empty.
                Assert.Equal(weekday + "_" + today + ".zip", StandIn.Scalar(online, "SELECT FileName FROM CloudDBFileUploadMaster_Deleted WHERE DeleteRemarks='Manual'"));
                Assert.Equal(0, StandIn.Scalar(online, "SELECT count(*) FROM CloudDBFileUploadMaster"));
            });
        }

        [Fact]
        public void Downloading_a_listed_backup_saves_it_into_the_chosen_folder()
        {
            Backup(300000);
            string target = Path.Combine(work, "downloads");
            Directory.CreateDirectory(target);
            Window(new[] { "Shop", "yes", "manual", "no", "ShopDB", "CLIENTA" }, f =>
            {
                Upload(f);
                // Folder browsers get the target folder; message boxes get Yes, then No, then OK.
                var shown = Ui.Answer(f, target, DialogResult.Yes, DialogResult.No);
                ClickCell(f, "txtGDownloadbtn", 0);
                string saved = Path.Combine(target, weekday + "_" + today + ".zip");
                // The test pumps messages until both message boxes have shown and the progress
                // label reads 99 %.
                Assert.True(Ui.WaitFor(() => shown.Count == 2 && Text(f, "lblDownloadPercentage") == "99 %"), string.Join("|", shown) + Text(f, "lblDownloadPercentage"));
                Assert.Contains("BackUP Download Successfully.", shown[1]);
                Assert.Equal(300000, new FileInfo(saved).Length);
            });
        }

        /// <summary>
        /// Runs the program in the current work folder, so it finds the day's zip there; after 30
        /// seconds it is killed and its output thrown.
        /// </summary>
        private static int Start(string args)
        {
            var start = new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SolreLia.exe") + " " + args) { UseShellExecute = false, WorkingDirectory = Environment.CurrentDirectory, RedirectStandardOutput = true, RedirectStandardError = true };
            using (var p = Process.Start(start))
            {
                if (!p.WaitForExit(30000)) { p.Kill(); throw new Exception(p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd()); }
                return p.ExitCode;
            }
        }

        [Fact]
        public void Auto_mode_uploads_and_exits_by_itself_but_not_for_a_blocked_subscription()
        {
            Backup(300000);
            // Auto mode uploads for CLIENTA and exits with 0 without any user input.
            Assert.Equal(0, Start("Shop yes auto no ShopDB CLIENTA"));
            Assert.True(File.Exists(Path.Combine(ftpFolder, weekday + "_" + today + ".zip")));
            Assert.Equal(1, StandIn.Scalar(online, "SELECT count(*) FROM CloudDBFileUploadMaster WHERE CustomerID=1"));

            // The blocked CLIENTD also exits with 0, but no upload is recorded for it.
            Assert.Equal(0, Start("Shop yes auto no ShopDB CLIENTD"));
            Assert.Equal(0, StandIn.Scalar(online, "SELECT count(*) FROM CloudDBFileUploadMaster WHERE CustomerID=4"));
        }

        [Fact]
        public void Auto_mode_removes_the_oldest_backups_when_the_space_is_short_then_uploads()
        {
            // The space is exactly full: the two oldest backups must go for the new one.
            StandIn.Run(online, "INSERT INTO CustomerMaster(ClientCode, CustomerName) VALUES('MART7', 'Mart 7');"
                + "INSERT INTO FTPDetailMaster(CustomerID, FTPFolderName, AllocatedSize, SizeUsedInMB) VALUES(5, 'Mart7', 1, 1);"
                + "INSERT INTO CustomerSubscription(CustomerID, Subscription_Name, SubStatus, Start_Date, End_Date, IsBlock) VALUES(5, 'Mart Cloud', 'Active', '2026-01-01', '2099-12-31', 0);"
                + "INSERT INTO CloudDBFileUploadMaster(FileName, FileSizeInMB, UploadDateTime, CustomerID, FTPID) VALUES('Monday_20251201.zip', 0.3, '2025-12-01 21:00', 5, 5),"
                + "('Tuesday_20251202.zip', 0.3, '2025-12-02 21:00', 5, 5), ('Wednesday_20251203.zip', 0.4, '2025-12-03 21:00', 5, 5)");
            // The files on the FTP server match the records' sizes: 314573 bytes is 0.3 MB and
            // 419430 bytes is 0.4 MB.
            string martFolder = Path.Combine(StandIn.Env("FTP_ROOT"), "cloudbackup", "Mart7");
            Directory.CreateDirectory(martFolder);
            foreach (string old in new[] { "Monday_20251201.zip", "Tuesday_20251202.zip", "Wednesday_20251203.zip" })
                File.WriteAllBytes(Path.Combine(martFolder, old), new byte[old.StartsWith("Wednesday") ? 419430 : 314573]);
            // Files written by the test process are handed to the ftp user so the FTP server can
            // delete them.
            Process.Start("chown", "-R ftp:ftp " + martFolder).WaitForExit();
            // 524288 bytes is exactly 0.5 MB.
            Backup(524288, "MartDB");

            Assert.Equal(0, Start("Mart yes auto no MartDB MART7"));
            // With 1 MB allocated and 1 MB used, removing the oldest 0.3 MB leaves 0.3 MB free,
            // still short of 0.5. Removing the next leaves 0.6 MB, so Wednesday stays and the new
            // file joins it.
            Assert.Equal(new[] { "Wednesday_20251203.zip", weekday + "_" + today + ".zip" }.OrderBy(n => n), Directory.GetFiles(martFolder).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Equal(2, StandIn.Scalar(online, "SELECT count(*) FROM CloudDBFileUploadMaster_Deleted WHERE DeleteRemarks='Auto' AND CustomerID=5"));
            Assert.Equal(weekday + "_" + today + ".zip", StandIn.Scalar(online, "SELECT FileName FROM CloudDBFileUploadMaster WHERE CustomerID=5 AND FileSizeInMB=0.5"));
            Assert.Equal(2, StandIn.Scalar(online, "SELECT count(*) FROM CloudDBFileUploadMaster WHERE CustomerID=5"));
            // The 0.4 MB kept plus the 0.5 MB uploaded gives 0.9 MB used.
            Assert.Equal(0.9, StandIn.Scalar(online, "SELECT SizeUsedInMB FROM FTPDetailMaster WHERE CustomerID=5"));
        }
    }
}
