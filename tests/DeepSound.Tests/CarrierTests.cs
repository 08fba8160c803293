using System.IO;
using System.Linq;
using System.Windows.Forms;
using DeepSound.Logic;
using DeepSound.Logic.WavCoder;
using DeepSound.Properties;
using NUnit.Framework;

namespace DeepSound.Tests
{
    /// <summary>
    /// Selecting a carrier, adding files, encoding, decoding, settings.
    /// </summary>
    public class CarrierTests : ProgramTest
    {
        /// <summary>
        /// Set up fresh for each test: a one-second carrier and two secrets of 1000 and 3000 bytes,
        /// 4000 in all.
        /// </summary>
        string carrier;
        string[] secrets;

        [SetUp]
        public void MakeCarrier()
        {
            // One second of stereo: 88200 samples, 22050 bytes at Normal quality.
            carrier = Ui.NewWav(Path.Combine(dir, "song.wav"), 1);
            secrets = new[] { Ui.NewFile(Path.Combine(dir, "a.bin"), 1000), Ui.NewFile(Path.Combine(dir, "b.txt"), 3000) };
        }

        [Test]
        public void SelectingACompressedCarrierDecodesItAndShowsItsCapacity()
        {
            Ui.Convert(carrier, Path.Combine(dir, "tune.flac"));
            Start();

            Select("tune.flac");

            // A compressed carrier is worked on through a temporary WAV that takes the carrier's
            // name with a .wav extension.
            string tempWav = gui.coder.BaseFile.FullPath;
            Assert.AreEqual("tune.wav", Path.GetFileName(tempWav));
            Assert.AreEqual(22050, gui.coder.BaseFile.MaxInnerFilesSize);
            // 22050 bytes shown to two decimals reads 0.02.
            Assert.AreEqual(Resources.T006 + "0.02", Get<Label>("lblProgBarHead").Text);
            // Nothing is hidden in a fresh carrier, so only adding is offered, not decoding.
            Assert.IsEmpty(Listed);
            Assert.IsTrue(Get<ToolStripMenuItem>("tsMenuAddFiles").Enabled);
            Assert.IsFalse(Get<ToolStripMenuItem>("tsMenuDecode").Enabled);

            // Moving to another node drops the temporary WAV of the previous carrier.
            Select("out");
            Assert.That(tempWav, Does.Not.Exist);
        }

        [Test]
        public void AddingRefusesDuplicatesAndFilesThatDoNotFitAndXRemoves()
        {
            string big = Ui.NewFile(Path.Combine(dir, "big.bin"), 22000);
            Start();
            Select("song.wav");

            // Both secrets fit: no message.
            Assert.IsEmpty(AddFiles(secrets));
            // Adding a.bin again is refused as a duplicate.
            CollectionAssert.AreEqual(new[] { Resources.T002 }, AddFiles(secrets[0]));
            // The message quotes what one file may take in the empty carrier, 22050 - 32 - 19 =
            // 21999, not what is left now; big.bin at 22000 is one byte over even that.
            CollectionAssert.AreEqual(new[] { string.Format(Resources.T003, 22050 - 32 - 19) }, AddFiles(big));
            CollectionAssert.AreEqual(new[] { "a.bin", "b.txt" }, Listed.Select(item => item.FileName));
            // 32 bytes per carrier and 19 per file: 22050 - 32 - 4000 - 38 = 17980 left.
            Assert.AreEqual(22050 - 32 - 4000 - 2 * 19, gui.coder.BaseFile.RemainsInnerFilesSize);

            // A left click on column 0 of row 0 removes that row.
            Ui.Call(gui, "dataGVMain_CellMouseClick", null, new DataGridViewCellMouseEventArgs(0, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            // Lets queued UI work run before the list is checked.
            Application.DoEvents();

            CollectionAssert.AreEqual(new[] { "b.txt" }, Listed.Select(item => item.FileName));
            // Removing a.bin gives back its 1000 bytes and its 19: 18999 left.
            Assert.AreEqual(22050 - 32 - 3000 - 19, gui.coder.BaseFile.RemainsInnerFilesSize);
        }

        [Test]
        public void EncodeWritesTheCarrierWithTheFilesInTheChosenFormat()
        {
            Start();
            Select("song.wav");
            // Encoding with no files added only shows a message.
            CollectionAssert.AreEqual(new[] { Resources.T004 }, Ui.Run(() => Ui.Call(gui, "ctxMenuItemPrikoduj_Click", null, null)));
            AddFiles(secrets);

            var messages = Ui.Run(() => Ui.Call(gui, "ctxMenuItemPrikoduj_Click", null, null), form =>
            {
                SettingsForm settings = (SettingsForm)form;
                // The quality choice is hidden in the dialog opened for encoding.
                Assert.IsFalse(settings.gbModyKvality.Visible);
                // Index 1 writes FLAC, hence song.flac below.
                settings.cbOutputFormat.SelectedIndex = 1;
                ((Button)settings.AcceptButton).PerformClick();
            });

            string encoded = Path.Combine(output, "song.flac");
            CollectionAssert.AreEqual(new[] { string.Format(Resources.T037, encoded) }, messages);
            // Changing the format keeps the length of the sample data.
            Assert.AreEqual(Ui.Pcm(carrier).Length, Ui.Pcm(encoded).Length);
            // Child nodes are looked up only after expanding.
            gui.treeMain.Nodes[0].Nodes["out"].Expand();
            Assert.IsNotNull(gui.treeMain.Nodes[0].Nodes["out"].Nodes["song.flac"]);
        }

        [Test]
        public void DecodeAsksForThePasswordAndExtractsNothingWithoutTheRightOne()
        {
            Ui.Hide(carrier, Path.Combine(dir, "hidden.wav"), EncodeModes.Normal, "secret", secrets);
            Start();
            Select("hidden.wav");
            // The names of the hidden files are listed before any password is given.
            CollectionAssert.AreEqual(new[] { "a.bin", "b.txt" }, Listed.Select(item => item.FileName));
            Assert.IsTrue(Get<ToolStripMenuItem>("tsMenuDecode").Enabled);

            CollectionAssert.AreEqual(new[] { Resources.T040 }, Ui.Run(() => Ui.Call(gui, "ctxMenuItemDekoduj_Click", null, null), Ui.Answer(DialogResult.Cancel)));
            CollectionAssert.AreEqual(new[] { Resources.T041 }, Ui.Run(() => Ui.Call(gui, "ctxMenuItemDekoduj_Click", null, null), Password("wrong")));
            // Neither a cancelled nor a wrong password writes anything.
            Assert.IsEmpty(Directory.GetFiles(output));

            var messages = Ui.Run(() => Ui.Call(gui, "ctxMenuItemDekoduj_Click", null, null), Password("secret"));

            CollectionAssert.AreEqual(new[] { string.Format(Resources.T038, 2, output) }, messages);
            foreach (string secret in secrets)
                CollectionAssert.AreEqual(File.ReadAllBytes(secret), File.ReadAllBytes(Path.Combine(output, Path.GetFileName(secret))));
        }

        /// <summary>
        /// Fills the password box and sets DialogResult, which closes the modal dialog as if OK
        /// were pressed.
        /// </summary>
        static System.Action<Form> Password(string password)
        {
            return form =>
            {
                Ui.Get<TextBox>(form, "txtPassword").Text = password;
                form.DialogResult = DialogResult.OK;
            };
        }

        [Test]
        public void SettingsMenuChangesFolderQualityAndEncryption()
        {
            string folder = Directory.CreateDirectory(Path.Combine(dir, "other")).FullName;
            Start();

            Form settings = null;
            var messages = Ui.Run(() => Ui.Call(gui, "nastaveniaToolStripMenuItem_Click", null, null), form =>
            {
                settings = form;
                Ui.Get<TextBox>(form, "txtOutputPath").Text = folder;
                ((SettingsForm)form).gbModyKvality.Controls.Cast<RadioButton>().Last().Checked = true;
                Ui.Get<CheckBox>(form, "chbEncrypt").Checked = true;
                // The click is posted so this handler returns first and the warning it raises
                // meets the next handler.
                form.BeginInvoke(new MethodInvoker(((Button)form.AcceptButton).PerformClick));
            }, warning =>
            {
                warning.DialogResult = DialogResult.OK;
                // Encryption without a password keeps the settings dialog open after the warning.
                Assert.IsTrue(settings.Visible);
                Ui.Get<TextBox>(settings, "txtPassword").Text = "secret";
                settings.BeginInvoke(new MethodInvoker(((Button)settings.AcceptButton).PerformClick));
            });

            // Answered message boxes count as messages, so the warning is the only one.
            CollectionAssert.AreEqual(new[] { Resources.T046 }, messages);
            Assert.AreEqual(folder, Get<ToolStripStatusLabel>("tsLabelOutputPath").Text);
            Assert.AreEqual("Low", Get<ToolStripStatusLabel>("tsLabelQuality").Text);
            Assert.AreEqual(Resources.T024, Get<ToolStripStatusLabel>("tsLabelEncrypting").Text);
            Assert.AreEqual(folder, gui.coder.EncoderOutputFilePath);
            Assert.AreEqual((int)EncodeModes.Low, Settings.Default.EncodeQuality);
        }
    }
}
