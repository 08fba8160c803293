using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DeepSound.Properties;
using NUnit.Framework;

namespace DeepSound.Tests
{
    /// <summary>
    /// Start, browse, the output-folder link, close.
    /// </summary>
    public class MainWindowTests : ProgramTest
    {
        [Test]
        public void StartOpensTheWindowFromTheSettings()
        {
            Settings.Default.MainFormSize = new Size(800, 500);
            Settings.Default.MainFormLocation = new Point(30, 40);
            Start();

            // Size and location come back from the saved settings.
            Assert.AreEqual(new Size(800, 500), gui.Size);
            Assert.AreEqual(new Point(30, 40), gui.Location);
            CollectionAssert.Contains(Get<ComboBox>("cbDrives").Items, "/");
            Assert.AreEqual(dir, gui.treeMain.Nodes[0].Text);
            Assert.AreEqual(output, Get<ToolStripStatusLabel>("tsLabelOutputPath").Text);
            // Normal quality and T023 for encryption until changed.
            Assert.AreEqual("Normal", Get<ToolStripStatusLabel>("tsLabelQuality").Text);
            Assert.AreEqual(Resources.T023, Get<ToolStripStatusLabel>("tsLabelEncrypting").Text);
            ToolStripMenuItem converter = Get<MenuStrip>("menuStrip").Items.OfType<ToolStripMenuItem>().Single(item => item.ShortcutKeys == Keys.F6);
            Assert.AreEqual("Converter", converter.Text);
            Assert.IsTrue(Get<ToolStripDropDownButton>("tsDonate").Visible);
            // Carrier actions stay off until a carrier is selected.
            foreach (string action in new[] { "tsMenuAddFiles", "tsMenuEncode", "tsMenuDecode" })
                Assert.IsFalse(Get<ToolStripMenuItem>(action).Enabled, action);
        }

        [Test]
        public void StartWithoutASavedRootShowsTheProgramsRoot()
        {
            // With no saved root the tree starts at "/".
            Settings.Default.Drive = "";
            Start();

            Assert.AreEqual("/", gui.treeMain.Nodes[0].Text);
        }

        [Test]
        public void BrowseListsFoldersAndOnlyCarrierFiles()
        {
            string music = Directory.CreateDirectory(Path.Combine(dir, "music", "sub")).Parent.FullName;
            // Upper-case extensions are included; b.txt is not a carrier.
            foreach (string name in new[] { "a.wav", "b.txt", "c.FLAC", "d.cda", "e.mp3", "f.ape", "g.wma" })
                File.WriteAllText(Path.Combine(music, name), "");
            Start();

            TreeNode node = gui.treeMain.Nodes[0].Nodes["music"];
            node.Expand();

            // Folders come first, then carriers in name order; b.txt is left out.
            CollectionAssert.AreEqual(new[] { "sub", "a.wav", "c.FLAC", "d.cda", "e.mp3", "f.ape", "g.wma" }, node.Nodes.Cast<TreeNode>().Select(n => n.Text));
            // Image keys are the lower-case extension; folders have none.
            CollectionAssert.AreEqual(new[] { "", "wav", "flac", "cda", "mp3", "ape", "wma" }, node.Nodes.Cast<TreeNode>().Select(n => n.ImageKey));
        }

        [Test]
        public void TypingABadFolderWarnsAndFallsBack()
        {
            Start();
            ComboBox drives = Get<ComboBox>("cbDrives");

            drives.Text = Path.Combine(dir, "missing");
            // Enter on a folder that does not exist gives one message and falls back to "/".
            var messages = Ui.Run(() => Ui.Call(gui, "cbDrives_KeyPress", drives, new KeyPressEventArgs('\r')));

            Assert.AreEqual(1, messages.Count);
            Assert.AreEqual("/", gui.treeMain.Nodes[0].Text);

            drives.Text = Path.Combine(dir, "out");
            Ui.Call(gui, "cbDrives_KeyPress", drives, new KeyPressEventArgs('\r'));
            // An existing folder becomes the new root.
            Assert.AreEqual(output, gui.treeMain.Nodes[0].Text);
        }

        [Test]
        public void RefreshKeepsExpandedAndSelectedNodes()
        {
            Directory.CreateDirectory(Path.Combine(dir, "a", "b"));
            Start();
            gui.treeMain.Nodes[0].Nodes["a"].Expand();
            gui.treeMain.SelectedNode = gui.treeMain.Nodes[0].Nodes["a"].Nodes["b"];

            // The tree is rebuilt with the same nodes expanded and selected.
            Ui.Call(gui, "tsBtnRefreshTree_Click", null, null);

            Assert.AreEqual(dir, gui.treeMain.Nodes[0].Text);
            Assert.IsTrue(gui.treeMain.Nodes[0].Nodes["a"].IsExpanded);
            Assert.AreEqual(Path.Combine(dir, "a", "b"), gui.treeMain.GetFullPath(gui.treeMain.SelectedNode));
        }

        [Test]
        public void DroppingACarrierOnTheTreeOpensItsFolderAndSelectsIt()
        {
            string wav = Ui.NewWav(Path.Combine(Directory.CreateDirectory(Path.Combine(dir, "x")).FullName, "song.wav"), 1);
            Start();
            DataObject data = new DataObject(DataFormats.FileDrop, new[] { wav });
            DragEventArgs over = new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.None);

            // The same arguments serve drag-over and drop, so the drop sees the effect set by
            // drag-over.
            Ui.Call(gui, "treeMain_DragOver", gui.treeMain, over);
            Ui.Call(gui, "treeMain_DragDrop", gui.treeMain, over);

            Assert.AreEqual(DragDropEffects.Move, over.Effect);
            Assert.AreEqual(Path.GetDirectoryName(wav), gui.treeMain.Nodes[0].Text);
            // The root moves to the file's folder and the file itself is selected.
            Assert.AreEqual(wav, gui.treeMain.GetFullPath(gui.treeMain.SelectedNode));
        }

        [Test]
        public void OutputFolderLinkOpensTheFolder()
        {
            string opened = Ui.CatchOpened(dir);
            Start();

            Ui.Call(gui, "tsLabelOutputPath_Click", null, null);

            // Polls every 100 ms for up to 5 s for the folder to be opened.
            Assert.That(() => File.Exists(opened) ? File.ReadAllText(opened).Trim() : null, Is.EqualTo(output).After(5000, 100));
        }

        [Test]
        public void CloseSavesTheWindowAndTheRoot()
        {
            Start();
            gui.Size = new Size(700, 450);
            gui.Location = new Point(12, 34);
            Directory.CreateDirectory(Path.Combine(dir, "root"));
            // Only typed, without Enter; closing still saves it as the root.
            Get<ComboBox>("cbDrives").Text = Path.Combine(dir, "root");

            gui.Close();
            gui = null;
            // Reload rereads the saved values, so the checks below see what Close stored.
            Settings.Default.Reload();

            Assert.AreEqual(new Size(700, 450), Settings.Default.MainFormSize);
            Assert.AreEqual(new Point(12, 34), Settings.Default.MainFormLocation);
            Assert.AreEqual(Path.Combine(dir, "root"), Settings.Default.Drive);
            Start();
            // The next start opens at the saved root.
            Assert.AreEqual(Path.Combine(dir, "root"), gui.treeMain.Nodes[0].Text);
        }
    }
}
