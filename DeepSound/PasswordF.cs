using System;
using System.Windows.Forms;

namespace DeepSound
{
    /// <summary>
    /// Asks for the password of an encrypted carrier.
    /// </summary>
    public class PasswordF : Form
    {
        TextBox txtPassword;

        public PasswordF()
        {
            InitializeComponent();
        }

        void InitializeComponent()
        {
            Label lblPassword = new Label();
            txtPassword = new TextBox();
            Button btnOK = new Button();
            Button btnCancel = new Button();
            SuspendLayout();
            lblPassword.Text = "The hidden files are encrypted. Password:";
            lblPassword.SetBounds(12, 12, 300, 20);
            txtPassword.UseSystemPasswordChar = true;
            txtPassword.SetBounds(12, 36, 300, 22);
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.SetBounds(156, 70, 75, 26);
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(237, 70, 75, 26);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(324, 108);
            Controls.AddRange(new Control[] { lblPassword, txtPassword, btnOK, btnCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Password";
            ResumeLayout(false);
        }

        public string EnteredKey
        {
            get { return txtPassword.Text; }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible)
                return;
            txtPassword.Text = string.Empty;
            ActiveControl = txtPassword;
        }
    }
}
