using System;
using System.Linq;
using System.Windows.Forms;
using DeepSound.Logic;
using DeepSound.Logic.WavCoder;
using DeepSound.Properties;
using Raltanex.WinFormsUtils;

namespace DeepSound
{
    /// <summary>
    /// The settings: output folder, quality mode, encryption with its password, output format and the
    /// automatic update check. OK stores them in Settings and in the main window's coder.
    /// </summary>
    public class SettingsForm : Form
    {
        public GroupBox gbModyKvality;
        public GroupBox gbEncrypting;
        public Label lblOutputFormat;
        public ComboBox cbOutputFormat;
        public CheckBox chbAutoUpdate;
        CheckBox chbEncrypt;
        TextBox txtPassword;
        TextBox txtOutputPath;
        FolderBrowserDialog folderDialog;

        public SettingsForm()
        {
            InitializeComponent();
        }

        void InitializeComponent()
        {
            Label lblOutputPath = new Label();
            txtOutputPath = new TextBox();
            Button btnBrowse = new Button();
            gbModyKvality = new GroupBox();
            gbEncrypting = new GroupBox();
            chbEncrypt = new CheckBox();
            Label lblPassword = new Label();
            txtPassword = new TextBox();
            lblOutputFormat = new Label();
            cbOutputFormat = new ComboBox();
            chbAutoUpdate = new CheckBox();
            Button btnOK = new Button();
            Button btnCancel = new Button();
            folderDialog = new FolderBrowserDialog();
            SuspendLayout();
            lblOutputPath.Text = "Output folder:";
            lblOutputPath.SetBounds(12, 12, 360, 20);
            txtOutputPath.SetBounds(12, 34, 330, 22);
            btnBrowse.Text = "...";
            btnBrowse.SetBounds(348, 33, 30, 24);
            btnBrowse.Click += new EventHandler(btnBrowse_Click);
            gbModyKvality.Text = "Quality";
            gbModyKvality.SetBounds(12, 66, 366, 52);
            int x = 10;
            foreach (EncodeModes mode in Enum.GetValues(typeof(EncodeModes)))
            {
                gbModyKvality.Controls.Add(new RadioButton { Text = mode.ToString(), Tag = mode, Left = x, Top = 20, Width = 110 });
                x += 115;
            }
            gbEncrypting.Text = "Encryption";
            gbEncrypting.SetBounds(12, 124, 366, 78);
            chbEncrypt.Text = "Encrypt the hidden files (AES)";
            chbEncrypt.SetBounds(10, 20, 340, 22);
            lblPassword.Text = "Password:";
            lblPassword.SetBounds(10, 48, 80, 20);
            txtPassword.UseSystemPasswordChar = true;
            txtPassword.SetBounds(96, 46, 254, 22);
            gbEncrypting.Controls.AddRange(new Control[] { chbEncrypt, lblPassword, txtPassword });
            lblOutputFormat.Text = "Output format:";
            lblOutputFormat.SetBounds(12, 214, 110, 20);
            cbOutputFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            cbOutputFormat.SetBounds(126, 210, 252, 22);
            cbOutputFormat.Items.AddRange(TempWavFactory.Instance.SupportedOutputFormats.ToArray());
            chbAutoUpdate.Text = "Check for a new version automatically";
            chbAutoUpdate.SetBounds(12, 242, 366, 22);
            btnOK.Text = "OK";
            btnOK.SetBounds(222, 276, 75, 26);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(303, 276, 75, 26);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(390, 314);
            Controls.AddRange(new Control[] { lblOutputPath, txtOutputPath, btnBrowse, gbModyKvality, gbEncrypting,
                lblOutputFormat, cbOutputFormat, chbAutoUpdate, btnOK, btnCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Settings";
            ResumeLayout(false);
        }

        Coder Coder
        {
            get { return ((GuiF)Owner).coder; }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible)
                return;
            txtOutputPath.Text = Settings.Default.OutputPath;
            foreach (RadioButton mode in gbModyKvality.Controls)
                mode.Checked = (EncodeModes)mode.Tag == Coder.EncodeQualityMode;
            chbEncrypt.Checked = Coder.Encrypt;
            txtPassword.Text = Coder.Key;
            cbOutputFormat.SelectedIndex = Math.Min(Settings.Default.OutputFormat, cbOutputFormat.Items.Count - 1);
            chbAutoUpdate.Checked = Settings.Default.AutoCheckUpdate;
        }

        void btnBrowse_Click(object sender, EventArgs e)
        {
            folderDialog.SelectedPath = txtOutputPath.Text;
            if (folderDialog.ShowDialog(this) == DialogResult.OK)
                txtOutputPath.Text = folderDialog.SelectedPath;
        }

        void btnOK_Click(object sender, EventArgs e)
        {
            // Files encrypted with an empty password could never be extracted. The reduced dialog
            // for modules hides the encryption, so there it is left as it is.
            if (gbEncrypting.Visible && chbEncrypt.Checked && txtPassword.Text.Length == 0)
            {
                MessageBoxUtils.WarningOk(Resources.T046);
                return;
            }
            Coder.EncodeQualityMode = (EncodeModes)gbModyKvality.Controls.Cast<RadioButton>().First(mode => mode.Checked).Tag;
            Coder.Encrypt = chbEncrypt.Checked;
            Coder.Key = txtPassword.Text;
            Coder.EncoderOutputFilePath = Settings.Default.OutputPath = txtOutputPath.Text;
            Settings.Default.EncodeQuality = (int)Coder.EncodeQualityMode;
            Settings.Default.OutputFormat = cbOutputFormat.SelectedIndex;
            Settings.Default.AutoCheckUpdate = chbAutoUpdate.Checked;
            Settings.Default.Save();
            DialogResult = DialogResult.OK;
        }
    }
}
