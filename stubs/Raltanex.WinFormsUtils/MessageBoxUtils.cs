// Stand-in for the maker's Raltanex.WinFormsUtils library (not available): message boxes with the program's name as caption.
using System.Windows.Forms;

namespace Raltanex.WinFormsUtils
{
    public static class MessageBoxUtils
    {
        static DialogResult Show(string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, Application.ProductName, buttons, icon);
        }

        public static void InfoOk(string text)
        {
            Show(text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void InfoOkFormat(string format, params object[] args)
        {
            InfoOk(string.Format(format, args));
        }

        public static void WarningOk(string text)
        {
            Show(text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void ErrorOk(string text)
        {
            Show(text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static DialogResult QuestionOkCancelFormat(string format, params object[] args)
        {
            return Show(string.Format(format, args), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        }
    }
}
