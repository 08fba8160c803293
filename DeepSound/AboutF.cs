using System.Windows.Forms;
using DeepSound.Properties;

namespace DeepSound
{
    /// <summary>
    /// The program's name and version, and whom it is registered to.
    /// </summary>
    public class AboutF : Form
    {
        public AboutF(string personName)
        {
            Label lblInfo = new Label();
            Button btnOK = new Button();
            SuspendLayout();
            lblInfo.Name = "lblInfo";
            lblInfo.Text = string.Format("{0}\n{1}\n\n{2}", GetType().Assembly.GetName().Name,
                string.Format(Resources.T043, GetType().Assembly.GetName().Version),
                personName == null ? Resources.T045 : string.Format(Resources.T044, personName));
            lblInfo.SetBounds(12, 12, 300, 80);
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.SetBounds(237, 100, 75, 26);
            AcceptButton = CancelButton = btnOK;
            ClientSize = new System.Drawing.Size(324, 138);
            Controls.AddRange(new Control[] { lblInfo, btnOK });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "About";
            ResumeLayout(false);
        }
    }
}
