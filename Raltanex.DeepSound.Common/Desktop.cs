using System;
using System.Diagnostics;

namespace Raltanex.DeepSound.Common
{
    /// <summary>
    /// Opens a file, a folder or a link with the desktop's program for it. Mono's shell execute does not start
    /// xdg-open, so on Linux and other Unix systems xdg-open is started directly.
    /// </summary>
    public static class Desktop
    {
        public static void Open(string target)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start(new ProcessStartInfo("xdg-open", "\"" + target + "\"") { UseShellExecute = false });
            else
                Process.Start(target);
        }
    }
}
