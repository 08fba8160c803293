using System;
using System.IO;
using System.Windows.Forms;
using DeepSound.Logic;
using DeepSound.Logic.WavCoder;
using DeepSound.Properties;
using Raltanex.WinFormsUtils;

namespace DeepSound
{
    /// <summary>
    /// Runs an encoding or a decoding with a progress bar, then says where the result went or what failed;
    /// DialogResult is Abort when it failed.
    /// </summary>
    public class ProgressF : Form
    {
        ProgressBar progressBar;
        Func<Action<int>, string> work;
        string result;
        Exception error;

        /// <summary>
        /// Each Execute method takes the coder it runs.
        /// </summary>
        public ProgressF(Coder coder)
        {
            InitializeComponent();
        }

        void InitializeComponent()
        {
            progressBar = new ProgressBar();
            SuspendLayout();
            progressBar.Dock = DockStyle.Fill;
            ClientSize = new System.Drawing.Size(400, 30);
            Controls.Add(progressBar);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
        }

        /// <summary>
        /// Hides the listed files in the carrier and writes it, in the output format of the settings, under the
        /// carrier's name into the output folder.
        /// </summary>
        public void ExecuteEncodeToWav(Coder coder, Modes mode)
        {
            string output = Path.Combine(coder.EncoderOutputFilePath, Path.GetFileNameWithoutExtension(coder.BaseFile.FullPath)
                + "." + TempWavFactory.Instance.SupportedOutputFormats[Settings.Default.OutputFormat].FirstObject);
            Execute(mode, progress =>
            {
                string tempWav = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".wav");
                try
                {
                    coder.EncodeToWav(tempWav, progress);
                    TempWavFactory.Instance[output].FromTempWav(tempWav);
                }
                finally
                {
                    File.Delete(tempWav);
                }
                return string.Format(Resources.T037, output);
            });
        }

        public void ExecuteDecodeFromWav(Coder coder)
        {
            Execute(Modes.Decoding, progress => string.Format(Resources.T038, coder.DecodeFromWav(progress), coder.DecoderFolder));
        }

        public void ExecuteDecodeCDStream(Coder coder, CDAudioStream stream)
        {
            Execute(Modes.Decoding, progress => string.Format(Resources.T038, coder.DecodeStream(stream, progress), coder.DecoderFolder));
        }

        void Execute(Modes mode, Func<Action<int>, string> work)
        {
            this.work = work;
            error = null;
            progressBar.Value = 0;
            Text = mode == Modes.Encoding ? Resources.T035 : Resources.T036;
            ShowDialog();
            if (error != null)
                Program.ShowError(error);
            else
                MessageBoxUtils.InfoOk(result);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && work != null)
                BeginInvoke(new MethodInvoker(Run));
        }

        void Run()
        {
            Func<Action<int>, string> todo = work;
            work = null;
            try
            {
                result = todo(percent =>
                {
                    progressBar.Value = Math.Min(100, percent);
                    Application.DoEvents();
                });
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                error = ex;
                DialogResult = DialogResult.Abort;
            }
        }
    }
}
