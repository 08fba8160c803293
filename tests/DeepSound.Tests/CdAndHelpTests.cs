using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DeepSound.Logic.WavCoder;
using DeepSound.Properties;
using NUnit.Framework;

namespace DeepSound.Tests
{
    /// <summary>
    /// Audio CD tracks, the Help menu and the update check, the registration check.
    /// </summary>
    public class CdAndHelpTests : ProgramTest
    {
        [Test]
        public void CdTrackListsAndExtractsItsHiddenFiles()
        {
            string disc = Directory.CreateDirectory(Path.Combine(dir, "disc")).FullName;
            string secret = Ui.NewFile(Path.Combine(dir, "s.bin"), 2000);
            // A WAV written under a track name.
            Ui.NewWav(Path.Combine(disc, "Track01.cda"), 1);
            // No password, so decoding below asks for none.
            Ui.Hide(Path.Combine(disc, "Track01.cda"), Path.Combine(disc, "Track02.cda"), EncodeModes.Normal, null, secret);
            // DEEPSOUND_CD_DISC points at the folder holding the track files.
            Environment.SetEnvironmentVariable("DEEPSOUND_CD_DISC", disc);
            Settings.Default.Drive = disc;
            Start();

            Select("Track01.cda");
            // A track with nothing hidden lists no files.
            Assert.IsEmpty(Listed);
            Select("Track02.cda");
            CollectionAssert.AreEqual(new[] { "s.bin" }, Listed.Select(item => item.FileName));

            var messages = Ui.Run(() => Ui.Call(gui, "ctxMenuItemDekoduj_Click", null, null));

            CollectionAssert.AreEqual(new[] { string.Format(Resources.T038, 1, output) }, messages);
            CollectionAssert.AreEqual(File.ReadAllBytes(secret), File.ReadAllBytes(Path.Combine(output, "s.bin")));
        }

        [Test]
        public void HelpMenuOpensTheManualTheBugMailAndTheDonateLink()
        {
            string opened = Ui.CatchOpened(dir);
            Start();

            Ui.Call(gui, "manualMenuItem_Click", null, null);
            Ui.Call(gui, "tsReportBug_Click", null, null);
            Ui.Call(gui, "tsDonate_Click", null, null);

            // The three launches may land late; polls every 100 ms for up to 5 s until three lines
            // are written.
            Assert.That(() => File.Exists(opened) ? File.ReadAllLines(opened).Length : 0, Is.EqualTo(3).After(5000, 100));
            string[] lines = File.ReadAllLines(opened);
            // Order is not checked, only the three targets.
            CollectionAssert.AreEquivalent(new[] { Path.Combine(Application.StartupPath, "Documentation", "Documentation.html"),
                "mailto:support@mail.example?subject=Bug:Deepsound 1.4", "http://donate.example/Donate.aspx" }, lines);
            // The manual opened must also ship beside the assembly.
            Assert.That(Path.Combine(Path.GetDirectoryName(typeof(GuiF).Assembly.Location), "Documentation", "Documentation.html"), Does.Exist);
        }

        [Test]
        public void CheckForNewVersionOffersANewerOneAndSaysWhenCurrentOrFailing()
        {
            string info = Path.Combine(dir, "info.xml");
            Environment.SetEnvironmentVariable("DEEPSOUND_UPDATE_URL", info);
            Start();
            Action check = () => Ui.Call(gui, "tsCheckNewVersion_Click", null, null);

            File.WriteAllText(info, "<ProductInfo><Version>9.0.0.0</Version><DownloadUrl>http://localhost/new</DownloadUrl></ProductInfo>");
            // A newer version is offered with its number; No declines the download.
            Assert.That(Ui.Run(check, Ui.Answer(DialogResult.No)).Single(), Does.Contain("9.0.0.0"));
            File.WriteAllText(info, "<ProductInfo><Version>1.0.0.0</Version><DownloadUrl>http://localhost/old</DownloadUrl></ProductInfo>");
            // An older version gives T033.
            CollectionAssert.AreEqual(new[] { Resources.T033 }, Ui.Run(check));
            File.Delete(info);
            // With the file gone the check fails; the message begins with T034.
            Assert.That(Ui.Run(check).Single(), Does.StartWith(Resources.T034));
        }

        [Test]
        public void StartChecksForUpdatesWhenFifteenDaysHavePassed()
        {
            string info = Path.Combine(dir, "info.xml");
            File.WriteAllText(info, "<ProductInfo><Version>9.0.0.0</Version><DownloadUrl>http://localhost/new</DownloadUrl></ProductInfo>");
            Environment.SetEnvironmentVariable("DEEPSOUND_UPDATE_URL", info);
            Settings.Default.AutoCheckUpdate = true;
            // Sixteen days back, past the fifteen-day interval.
            Settings.Default.LastUpdateCheck = DateTime.Now.AddDays(-16);

            var messages = Ui.Run(() =>
            {
                Start();
                // The check runs after start; waits up to 100 × 50 ms = 5 s for a second form, the
                // update prompt.
                for (int i = 0; i < 100 && Application.OpenForms.Count < 2; i++)
                {
                    System.Threading.Thread.Sleep(50);
                    Application.DoEvents();
                }
            }, Ui.Answer(DialogResult.No));

            Assert.That(messages.Single(), Does.Contain("9.0.0.0"));
            // A check that ran records the time it ran.
            Assert.That(Settings.Default.LastUpdateCheck, Is.EqualTo(DateTime.Now).Within(TimeSpan.FromMinutes(1)));
        }

        [Test]
        public void ATicketBesideTheProgramLeavesItUnregistered()
        {
            string ticket = Path.Combine(Application.StartupPath, "dticket.xml");
            File.WriteAllText(ticket, "<Ticket><UserInfo><Product>DeepSound</Product><FirstName>A</FirstName><LastName>B</LastName></UserInfo></Ticket>");
            try
            {
                Start();
            }
            finally
            {
                // Removed in finally so the ticket never reaches later tests even when start
                // fails.
                File.Delete(ticket);
            }

            // The title stays plain and Donate stays shown: this ticket does not register the
            // program.
            Assert.AreEqual("DeepSound", gui.Text);
            Assert.IsTrue(Get<ToolStripDropDownButton>("tsDonate").Visible);
            string about = null;
            Ui.Run(() => Ui.Call(gui, "AboutMenuItem_Click", null, null), form =>
            {
                about = form.Controls["lblInfo"].Text;
                form.Close();
            });
            Assert.That(about, Does.Contain(Resources.T045).And.Contain("1.4.0.0"));
        }
    }
}
