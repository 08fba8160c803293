// Stand-in for the maker's Raltanex.WinFormsUtils library (not available): a small window with a running bar
// shown while the caller works.
using System.Drawing;
using System.Windows.Forms;

namespace Raltanex.WinFormsUtils.Progress
{
    public class SimpleProgressForm : Form
    {
        public SimpleProgressForm()
        {
            ProgressBar bar = new ProgressBar { Style = ProgressBarStyle.Marquee, Dock = DockStyle.Fill };
            Controls.Add(bar);
            ClientSize = new Size(360, 30);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
        }

        public void ShowProgress(IWin32Window owner, bool topMost)
        {
            TopMost = topMost;
            Show(owner);
        }

        public void StopAndClose()
        {
            Close();
        }
    }
}
