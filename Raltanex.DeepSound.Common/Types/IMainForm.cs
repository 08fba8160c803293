/*
 * Lets modules reach the main window's Form, refresh its tree, and open the settings dialog.
 */
using System.Windows.Forms;


namespace Raltanex.DeepSound.Common.Types
{
    public interface IMainForm
    {
        Form WinForm { get; }
        void RefreshTree(bool restoreSelectedNode);
        DialogResult ShowSettings();
    }
}
