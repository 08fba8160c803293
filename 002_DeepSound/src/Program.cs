using System;
using System.IO;
using System.Windows.Forms;
using DeepSound.Properties;

namespace DeepSound
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // At the first start the output folder is the user's documents\DeepSound.
            if (string.IsNullOrEmpty(Settings.Default.OutputPath))
                Settings.Default.OutputPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "DeepSound");
            Directory.CreateDirectory(Settings.Default.OutputPath);
            Application.Run(new GuiF());
        }
    }
}
