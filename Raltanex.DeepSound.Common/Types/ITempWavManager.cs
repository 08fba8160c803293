using Raltanex.Utils;

namespace Raltanex.DeepSound.Common.Types
{
    public interface ITempWavManager
    {
        GenericDuoCBO<string, string> SupportedFormat { get; }
        bool CanWrite { get; }
        bool ShowProgress { get; }

        /// <summary>
        /// Stores source file to temp wav and return name of temp file
        /// </summary>
        string ToTempWav(string sourceFileName);

        /// <summary>
        /// Copies tempWavFileName to input file path
        /// </summary>
        void FromTempWav(string tempWavFileName);

        void ClearTempWav(); 


    }
}
