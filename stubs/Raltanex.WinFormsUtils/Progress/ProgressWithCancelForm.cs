// Stand-in for the maker's Raltanex.WinFormsUtils library (not available): a progress bar with a Cancel
// button; the caller reads Cancel while it works.
using System.Drawing;
using System.Windows.Forms;

namespace Raltanex.WinFormsUtils.Progress
{
    public class ProgressWithCancelForm : Form
    {
        public ProgressBar progressBar = new ProgressBar { Dock = DockStyle.Fill };

        public ProgressWithCancelForm(Form owner)
        {
            Owner = owner;
            Button cancel = new Button { Text = "Cancel", Dock = DockStyle.Right };
            cancel.Click += delegate { Cancel = true; };
            Controls.Add(progressBar);
            Controls.Add(cancel);
            ClientSize = new Size(360, 30);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
        }

        public bool Cancel { get; set; }
    }
}
