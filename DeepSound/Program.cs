using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DeepSound.Properties;
using Raltanex.Utils.Exceptions;
using Raltanex.WinFormsUtils;

namespace DeepSound
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // An error in a window event is shown and the program goes on.
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            // At the first start the output folder is the user's documents\DeepSound.
            if (string.IsNullOrEmpty(Settings.Default.OutputPath))
                Settings.Default.OutputPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "DeepSound");
            Directory.CreateDirectory(Settings.Default.OutputPath);
            Application.Run(new GuiF());
        }

        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            ShowError(e.Exception);
        }

        /// <summary>
        /// Shows what failed: a NoticeException as a warning, any other as an error.
        /// </summary>
        internal static void ShowError(Exception error)
        {
            if (error is NoticeException)
                MessageBoxUtils.WarningOk(error.Message);
            else
                MessageBoxUtils.ErrorOk(error.Message);
        }
    }
}
