/*
 * Checks that the licence gate stays closed here. The example host program, run as a separate mono
 * process with the argument Shop, must exit with code 1 and print its gate message. The licence
 * class and the licence dialogs must throw when constructed. The password prompt, which needs no
 * licence, is driven on the UI thread with a right and a wrong password.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SolnoMex.Tests
{
    // The licence gate as a host program meets it (003_SolnoMex/example), and the one dialog that
    // needs no licence. The string table and the licence server are not here, so the gate must stay
    // closed.
    public class LicenceTests
    {
        [Fact]
        public void The_licence_gate_stops_the_host_program()
        {
            var start = new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SolnoMexExample.exe") + " Shop") { UseShellExecute = false, RedirectStandardOutput = true };
            using (var host = Process.Start(start))
            {
                // Output is read to the end before waiting, so a full output pipe cannot keep the
                // child from exiting.
                string output = host.StandardOutput.ReadToEnd();
                Assert.True(host.WaitForExit(30000));
                Assert.Equal(1, host.ExitCode);
                Assert.Contains("The licence gate stopped the program", output);
                Assert.DoesNotContain("Licensed:", output);
            }
            // Constructing the licence directly in this process fails as well.
            Assert.ThrowsAny<Exception>(() => new ProductLicense("Shop"));
        }

        [Fact]
        public void The_licence_dialogs_do_not_open_without_a_licence()
        {
            Ui.Run(() =>
            {
                Assert.ThrowsAny<Exception>(() => new frmProductKey());
                Assert.ThrowsAny<Exception>(() => new frmRegAMCKey());
                Assert.ThrowsAny<Exception>(() => new frmControlCenterAMC());
                Assert.ThrowsAny<Exception>(() => new frmMultipleClientNode());
                Assert.ThrowsAny<Exception>(() => new FrmDemoExpireAlert());
            });
        }

        [Fact]
        public void The_password_prompt_matches_only_the_right_password()
        {
            Ui.Run(() =>
            {
                using (var prompt = new frmpwd { _OurPwd = "s3cret" })
                {
                    prompt.Show();
                    Ui.Get<TextBox>(prompt, "txtPwd").Text = "s3cret";
                    Ui.Get<Button>(prompt, "cmdOK").PerformClick();
                    Assert.True(prompt._match);
                }
                using (var prompt = new frmpwd { _OurPwd = "s3cret" })
                {
                    prompt.Show();
                    // The wrong password opens a message box; Answer records its text and closes
                    // it with OK.
                    var shown = Ui.Answer(prompt, null, DialogResult.OK);
                    Ui.Get<TextBox>(prompt, "txtPwd").Text = "guess";
                    Ui.Get<Button>(prompt, "cmdOK").PerformClick();
                    Assert.False(prompt._match);
                    Assert.Contains("W R O N G P A S S W O R D", string.Join(" ", shown));
                    // After a mismatch the text box is emptied for another try.
                    Assert.Equal("", Ui.Get<TextBox>(prompt, "txtPwd").Text);
                }
            });
        }
    }
}
