using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DeepSound.Properties;
using NUnit.Framework;

[assembly: Apartment(ApartmentState.STA)]

namespace DeepSound.Tests
{
    /// <summary>
    /// Drives the program's windows as a user would: members by name, modal windows answered by a timer.
    /// </summary>
    static class Ui
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static T Get<T>(object owner, string name)
        {
            FieldInfo field = owner.GetType().GetField(name, All);
            return (T)(field != null ? field.GetValue(owner) : owner.GetType().GetProperty(name, All).GetValue(owner));
        }

        public static object Call(object owner, string name, params object[] args)
        {
            try
            {
                return owner.GetType().GetMethod(name, All).Invoke(owner, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Runs action; each modal window that opens meanwhile (progress windows aside) goes to the next handler,
        /// or is answered OK. Returns the texts of the message boxes.
        /// </summary>
        public static List<string> Run(Action action, params Action<Form>[] handlers)
        {
            List<string> texts = new List<string>();
            HashSet<Form> answered = new HashSet<Form>();
            int next = 0;
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 20 })
            {
                timer.Tick += delegate
                {
                    answered.RemoveWhere(form => !form.Visible);
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (!form.Modal || !form.Visible || form is ProgressF || !answered.Add(form))
                            continue;
                        FieldInfo text = form.GetType().GetField("msgbox_text", All);
                        if (text != null)
                            texts.Add((string)text.GetValue(form));
                        if (next < handlers.Length)
                            handlers[next++](form);
                        else
                            form.DialogResult = DialogResult.OK;
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }

        /// <summary>
        /// Answers a modal window with a button.
        /// </summary>
        public static Action<Form> Answer(DialogResult result)
        {
            return form => form.DialogResult = result;
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "ds-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static string NewFile(string path, int size)
        {
            byte[] data = new byte[size];
            new Random(size).NextBytes(data);
            File.WriteAllBytes(path, data);
            return path;
        }

        /// <summary>
        /// Writes a 44.1 kHz 16-bit stereo WAV of noise.
        /// </summary>
        public static string NewWav(string path, double seconds)
        {
            using (NAudio.Wave.WaveFileWriter writer = new NAudio.Wave.WaveFileWriter(path, new NAudio.Wave.WaveFormat(44100, 16, 2)))
            {
                Random random = new Random(1);
                byte[] data = new byte[(int)(seconds * 44100) * 4];
                for (int i = 0; i < data.Length; i += 2)
                    BitConverter.GetBytes((short)random.Next(-8000, 8000)).CopyTo(data, i);
                writer.Write(data, 0, data.Length);
            }
            return path;
        }

        /// <summary>
        /// Hides files in a WAV carrier with the program's coder, as its Encode does.
        /// </summary>
        public static string Hide(string carrier, string output, Logic.WavCoder.EncodeModes mode, string password, params string[] files)
        {
            Logic.WavCoder.Coder coder = new Logic.WavCoder.Coder { Encrypt = password != null, Key = password };
            coder.BaseFile = new Logic.WavCoder.Coder.BaseFileInfoItem(carrier, mode, 44100);
            foreach (string file in files)
                coder.SecretFilesInfoItems.Add(new Logic.WavCoder.Coder.SecretFileInfoItem(file, true));
            coder.EncodeToWav(output, percent => { });
            return output;
        }

        /// <summary>
        /// Converts a WAV with the audio tools: ffmpeg for flac, mp3, wma; jmac for ape.
        /// </summary>
        public static string Convert(string wav, string output)
        {
            string ape = "c2 \"" + wav + "\" \"" + output + "\"";
            string ffmpeg = "-nostdin -v error -y -i \"" + wav + "\" \"" + output + "\"";
            using (Process process = Process.Start(new ProcessStartInfo(output.EndsWith(".ape") ? "jmac" : "ffmpeg",
                output.EndsWith(".ape") ? ape : ffmpeg) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                process.StandardOutput.ReadToEnd();
                process.WaitForExit();
            }
            Assert.That(output, Does.Exist);
            return output;
        }

        /// <summary>
        /// Decodes any audio file to its 16-bit PCM bytes.
        /// </summary>
        public static byte[] Pcm(string file)
        {
            using (Process process = Process.Start(new ProcessStartInfo("ffmpeg", "-nostdin -v error -i \"" + file + "\" -f s16le -c:a pcm_s16le -")
                { UseShellExecute = false, RedirectStandardOutput = true }))
            using (MemoryStream pcm = new MemoryStream())
            {
                process.StandardOutput.BaseStream.CopyTo(pcm);
                process.WaitForExit();
                return pcm.ToArray();
            }
        }

        /// <summary>
        /// Puts an xdg-open first in PATH that writes what it is asked to open into the returned file.
        /// </summary>
        public static string CatchOpened(string folder)
        {
            string script = Path.Combine(folder, "xdg-open");
            string log = Path.Combine(folder, "opened.txt");
            File.WriteAllText(script, "#!/bin/sh\necho \"$1\" >> '" + log + "'\n");
            Process.Start("chmod", "+x " + script).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", folder + ":" + Environment.GetEnvironmentVariable("PATH"));
            return log;
        }
    }

    /// <summary>
    /// Each test starts the main window on a fresh folder with the settings pointing into it.
    /// </summary>
    public abstract class ProgramTest
    {
        protected string dir;
        protected string output;
        protected GuiF gui;

        [SetUp]
        public void SetUp()
        {
            dir = Ui.NewFolder();
            output = Directory.CreateDirectory(Path.Combine(dir, "out")).FullName;
            Settings.Default.OutputPath = output;
            Settings.Default.Drive = dir;
            Settings.Default.AutoCheckUpdate = false;
            Settings.Default.OutputFormat = 0;
            Settings.Default.EncodeQuality = 2;
        }

        [TearDown]
        public void TearDown()
        {
            if (gui != null)
            {
                gui.Close();
                gui.Dispose();
            }
            Directory.Delete(dir, true);
        }

        protected GuiF Start()
        {
            gui = new GuiF();
            gui.Show();
            Application.DoEvents();
            return gui;
        }

        /// <summary>
        /// Selects the node of a file or folder below the tree's root.
        /// </summary>
        protected TreeNode Select(string name)
        {
            gui.treeMain.SelectedNode = gui.treeMain.Nodes[0].Nodes[name];
            Application.DoEvents();
            return gui.treeMain.SelectedNode;
        }

        protected List<Logic.WavCoder.Coder.SecretFileInfoItem> Listed
        {
            get { return gui.coder.SecretFilesInfoItems; }
        }

        protected List<string> AddFiles(params string[] files)
        {
            return Ui.Run(() => Ui.Call(gui, "AddSecretFiles", new object[] { files }));
        }

        protected T Get<T>(string name)
        {
            return Ui.Get<T>(gui, name);
        }
    }
}
