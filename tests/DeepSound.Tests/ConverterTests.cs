using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;
using Raltanex.DeepSound.Common.Types;
using Raltanex.DeepSound.ConverterModule;
using Raltanex.DeepSound.ConverterModule.Logic;

namespace DeepSound.Tests
{
    /// <summary>
    /// The converter plug-in opened from the main window, its files, conversion and status bar.
    /// </summary>
    public class ConverterTests : ProgramTest
    {
        /// <summary>
        /// Shown with the main window as owner, as the menu does.
        /// </summary>
        ConverterForm OpenForm()
        {
            Start();
            ConverterForm form = new ConverterForm(new ModuleInput { MainForm = gui });
            form.Show(gui);
            return form;
        }

        /// <summary>
        /// The converter's Resources class is not public, so its strings are read by reflection.
        /// </summary>
        static string Text(string name)
        {
            return (string)typeof(ConverterForm).Assembly.GetType("Raltanex.DeepSound.ConverterModule.Properties.Resources")
                .GetProperty(name, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        }

        [Test]
        public void F6OpensTheConverterOverTheMainWindowWithTheLastFormat()
        {
            Start();
            // Found by its F6 shortcut rather than by name.
            ToolStripMenuItem item = Get<MenuStrip>("menuStrip").Items.OfType<ToolStripMenuItem>().Single(i => i.ShortcutKeys == Keys.F6);
            string[] formats = null;
            Form owner = null, shown = null;

            Ui.Run(() => Ui.Call(gui, "tsBtn_Click", item, EventArgs.Empty), form =>
            {
                owner = form.Owner;
                shown = form;
                ToolStripComboBox combo = Ui.Get<ToolStripComboBox>(form, "tsComboBoxOutputFiles");
                formats = combo.Items.Cast<AudioType>().Select(type => type.Extension).ToArray();
                // Index 3 is .mp3; the next opening must come back with it.
                combo.SelectedIndex = 3;
                form.Close();
            });
            int restored = -1;
            Ui.Run(() => Ui.Call(gui, "tsBtn_Click", item, EventArgs.Empty), form =>
            {
                restored = Ui.Get<ToolStripComboBox>(form, "tsComboBoxOutputFiles").SelectedIndex;
                form.Close();
            });

            Assert.AreSame(gui, owner);
            // Closing disposes the form, so each opening builds a new one.
            Assert.IsTrue(shown.IsDisposed);
            CollectionAssert.AreEqual(new[] { ".ape", ".flac", ".wav", ".mp3" }, formats);
            Assert.AreEqual(3, restored);
        }

        [Test]
        public void FilesAreAddedOnlyInReadableFormatsAndRemoved()
        {
            ConverterForm form = OpenForm();
            ListView list = Ui.Get<ListView>(form, "listViewFiles");
            string[] dropped = { Path.Combine(dir, "a.wav"), Path.Combine(dir, "b.txt"), Path.Combine(dir, "c.MP3") };
            foreach (string file in dropped)
                File.WriteAllText(file, "");
            // A drag carrying only an unreadable file is refused.
            DragEventArgs onlyText = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { dropped[1] }), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
            System.ComponentModel.CancelEventArgs opening = new System.ComponentModel.CancelEventArgs();

            Ui.Call(form, "listViewFiles_DragOver", list, onlyText);
            Ui.Call(form, "listViewFiles_DragDrop", list, new DragEventArgs(new DataObject(DataFormats.FileDrop, dropped), 0, 0, 0, DragDropEffects.All, DragDropEffects.Move));
            // Opened with two files listed and none selected; the menu is cancelled.
            Ui.Call(form, "ctxListView_Opening", null, opening);

            Assert.AreEqual(DragDropEffects.None, onlyText.Effect);
            Assert.That(Ui.Get<OpenFileDialog>(form, "openFileDialog").Filter, Does.Contain("*.wma").And.Contain("*.ape").And.Contain("*.flac"));
            // b.txt is left out; the upper-case .MP3 is kept.
            CollectionAssert.AreEqual(new[] { "a.wav", "c.MP3" }, list.Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text));
            Assert.IsTrue(opening.Cancel);
            list.Items[0].Selected = true;
            Ui.Call(form, "tsRemoveFromList_Click", null, null);
            CollectionAssert.AreEqual(new[] { "c.MP3" }, list.Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text));
            form.Close();
        }

        [Test]
        public void ConvertTurnsEveryReadableFormatIntoTheChosenOneUnderUniqueNames()
        {
            string wav = Ui.NewWav(Path.Combine(dir, "in.wav"), 1);
            // Each format sits in its own folder so all five inputs share the name "in".
            string[] files = new[] { wav }.Concat(new[] { "flac", "mp3", "wma", "ape" }
                .Select(format => Ui.Convert(wav, Path.Combine(Directory.CreateDirectory(Path.Combine(dir, format)).FullName, "in." + format)))).ToArray();
            ConverterForm form = OpenForm();
            Ui.Call(form, "AddFiles", new object[] { files });
            // Index 1 is .flac.
            Ui.Get<ToolStripComboBox>(form, "tsComboBoxOutputFiles").SelectedIndex = 1;

            var messages = Ui.Run(() => Ui.Call(form, "tsConvert_Click", null, null));

            Assert.AreEqual(2, messages.Count);
            // Only the text before T013's first placeholder is compared.
            Assert.That(messages[1], Does.StartWith(Text("T013").Split('{')[0]));
            // Names already taken get (1), (2) and so on, never overwritten.
            CollectionAssert.AreEquivalent(new[] { "in.flac", "in (1).flac", "in (2).flac", "in (3).flac", "in (4).flac" }, Directory.GetFiles(output).Select(Path.GetFileName));
            // WAV to FLAC keeps every sample.
            CollectionAssert.AreEqual(Ui.Pcm(wav), Ui.Pcm(Path.Combine(output, "in.flac")));
            CollectionAssert.AreEqual(Enumerable.Repeat("100%", 5), Ui.Get<ListView>(form, "listViewFiles").Items.Cast<ListViewItem>().Select(item => item.SubItems[4].Text));
            foreach (string converted in Directory.GetFiles(output))
                Assert.AreEqual(176400, Ui.Pcm(converted).Length, 176400 / 20, converted);
            form.Close();
        }

        [Test]
        public void ASecondClickCancelsAndLeavesNoOutput()
        {
            ConverterForm form = OpenForm();
            // Two minutes of audio so the conversion is still running when the timer fires.
            Ui.Call(form, "AddFiles", new object[] { new[] { Ui.NewWav(Path.Combine(dir, "long.wav"), 120) } });
            // Index 2 is .wav.
            Ui.Get<ToolStripComboBox>(form, "tsComboBoxOutputFiles").SelectedIndex = 2;
            Timer click = new Timer { Interval = 1 };
            click.Tick += delegate
            {
                // Clicks a second time once, only after the form reports it is converting.
                if (Ui.Get<bool>(form, "converting"))
                {
                    click.Stop();
                    Ui.Call(form, "tsConvert_Click", null, null);
                }
            };
            click.Start();

            var messages = Ui.Run(() => Ui.Call(form, "tsConvert_Click", null, null));

            click.Dispose();
            // The last message is T007 and the file's status column shows T012.
            Assert.AreEqual(Text("T007"), messages.Last());
            Assert.AreEqual(Text("T012"), Ui.Get<ListView>(form, "listViewFiles").Items[0].SubItems[4].Text);
            // A cancelled conversion leaves no partial file.
            Assert.IsEmpty(Directory.GetFiles(output));
            form.Close();
        }

        [Test]
        public void StatusBarOpensTheFolderAndChangesItInTheMainSettings()
        {
            string opened = Ui.CatchOpened(dir);
            string other = Directory.CreateDirectory(Path.Combine(dir, "other")).FullName;
            ConverterForm form = OpenForm();

            Ui.Call(form, "tsLabelOutputPath_Click", null, null);
            Ui.Run(() => Ui.Call(form, "tsLabelChangeSettings_Click", null, null), settings =>
            {
                // Settings opened from the converter hide the encryption options.
                Assert.IsFalse(((SettingsForm)settings).gbEncrypting.Visible);
                Ui.Get<TextBox>(settings, "txtOutputPath").Text = other;
                ((Button)settings.AcceptButton).PerformClick();
            });

            // The folder link was clicked before the change, so the old output folder is the one
            // opened.
            Assert.That(() => File.Exists(opened) ? File.ReadAllText(opened).Trim() : null, Is.EqualTo(output).After(5000, 100));
            Assert.AreEqual(other, Ui.Get<ToolStripStatusLabel>(form, "tsLabelOutputPath").Text);
            form.Close();
        }

        [TestCase(".ape")]
        [TestCase(".flac")]
        [TestCase(".wav")]
        public void LosslessFormatsKeepTheSamples(string extension)
        {
            ConverterCompressFactory factory = new ConverterCompressFactory();
            string wav = Ui.NewWav(Path.Combine(dir, "in.wav"), 1);
            string converted = Path.Combine(dir, "out" + extension);
            using (var reader = factory.GetDecompressorReader(wav))
            using (var writer = factory.GetCompressorWriter(converted, reader))
                reader.CopyTo(writer, 4096);

            using (var reader = factory.GetDecompressorReader(converted))
            using (var pcm = new MemoryStream())
            {
                reader.CopyTo(pcm, 4096);
                CollectionAssert.AreEqual(Ui.Pcm(wav), pcm.ToArray());
            }
            // No reader exists for ogg.
            Assert.Throws<NotSupportedException>(() => factory.GetDecompressorReader(Path.Combine(dir, "x.ogg")));
        }
    }
}
