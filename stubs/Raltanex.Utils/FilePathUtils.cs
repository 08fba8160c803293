// Stand-in for the maker's Raltanex.Utils library (not available): file name helpers.
using System.IO;

namespace Raltanex.Utils
{
    public static class FilePathUtils
    {
        /// <summary>
        /// Returns the path itself when no file has it yet, else "name (N).ext" with the first free N.
        /// </summary>
        public static string GetUniqueFileName(string path)
        {
            string folder = Path.GetDirectoryName(path);
            string name = Path.GetFileNameWithoutExtension(path);
            string extension = Path.GetExtension(path);
            for (int i = 1; File.Exists(path); i++)
                path = Path.Combine(folder, string.Format("{0} ({1}){2}", name, i, extension));
            return path;
        }
    }
}
