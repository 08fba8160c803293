using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Raltanex.DeepSound.Common.Types;
using Raltanex.MediaLib.APE;
using Raltanex.MediaLib.FLAC;
using Raltanex.MediaLib.MP3;
using Raltanex.MediaLib.Wave;
using Raltanex.MediaLib.WMF;
using Raltanex.Utils;

namespace DeepSound.Logic
{
    /// <summary>
    /// Hands out the temporary-WAV manager of each carrier file and deletes every temporary WAV made.
    /// </summary>
    public class TempWavFactory
    {
        public static readonly TempWavFactory Instance = new TempWavFactory();

        static readonly AudioType[] inputFormats = { AudioType.WAV, AudioType.FLAC, AudioType.WMA, AudioType.MP3, AudioType.APE };
        readonly Dictionary<string, TempWavManager> managers = new Dictionary<string, TempWavManager>();

        /// <summary>
        /// The carrier formats: extension without dot, description.
        /// </summary>
        public List<GenericDuoCBO<string, string>> SupportedInputFormats
        {
            get { return inputFormats.Select(TempWavManager.Format).ToList(); }
        }

        /// <summary>
        /// The carrier formats that keep hidden files and can be written.
        /// </summary>
        public List<GenericDuoCBO<string, string>> SupportedOutputFormats
        {
            get { return inputFormats.Where(TempWavManager.Writable).Select(TempWavManager.Format).ToList(); }
        }

        public ITempWavManager this[string file]
        {
            get
            {
                TempWavManager manager;
                if (!managers.TryGetValue(file, out manager))
                    managers[file] = manager = new TempWavManager(file);
                return manager;
            }
        }

        public void ClearTempWavFiles()
        {
            foreach (TempWavManager manager in managers.Values)
                manager.ClearTempWav();
            managers.Clear();
        }
    }

    /// <summary>
    /// Turns one carrier file into a WAV that the coder reads, and a WAV back into that file's format.
    /// </summary>
    class TempWavManager : ITempWavManager
    {
        readonly string file;
        readonly AudioType type;
        string tempWav;

        public TempWavManager(string file)
        {
            this.file = file;
            type = AudioType.FromFile(file);
        }

        public static GenericDuoCBO<string, string> Format(AudioType type)
        {
            return new GenericDuoCBO<string, string>(type.Extension.TrimStart('.'), type.Description);
        }

        /// <summary>
        /// Lossless formats with a writer keep the hidden bits.
        /// </summary>
        public static bool Writable(AudioType type)
        {
            return type == AudioType.WAV || type == AudioType.FLAC || type == AudioType.APE;
        }

        public GenericDuoCBO<string, string> SupportedFormat { get { return Format(type); } }
        public bool CanWrite { get { return Writable(type); } }
        public bool ShowProgress { get { return type != AudioType.WAV; } }

        /// <summary>
        /// A WAV carrier is read as it is; any other is decoded to a temporary WAV of the same name.
        /// </summary>
        public string ToTempWav(string sourceFileName)
        {
            if (type == AudioType.WAV)
                return sourceFileName;
            ClearTempWav();
            string folder = Path.Combine(Path.GetTempPath(), "DeepSound", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            tempWav = Path.Combine(folder, Path.GetFileNameWithoutExtension(sourceFileName) + AudioType.WAV.Extension);
            using (WaveStream reader = OpenReader(sourceFileName))
            using (WaveWriter writer = new WaveWriter(tempWav, reader.Format))
                reader.CopyTo(writer, reader.Format.BlockAlign * 1024);
            return tempWav;
        }

        WaveStream OpenReader(string source)
        {
            if (type == AudioType.FLAC)
                return new FlacFileReader(source);
            else if (type == AudioType.WMA)
                return new WMAFileReader(source);
            else if (type == AudioType.MP3)
                return new Mp3FileReader(source);
            else if (type == AudioType.APE)
                return new APEReader(source);
            else
                return new WaveReader(source);
        }

        /// <summary>
        /// Writes the WAV to this manager's file in its format.
        /// </summary>
        public void FromTempWav(string tempWavFileName)
        {
            if (!CanWrite)
                throw new NotSupportedException(type.Description);
            using (WaveReader reader = new WaveReader(tempWavFileName))
            using (Stream writer = type == AudioType.FLAC ? new FlacFileWriter(file, reader.Format)
                : type == AudioType.APE ? new APEWriter(reader.Format, file, reader.Length)
                : (Stream)new WaveWriter(file, reader.Format))
                reader.CopyTo(writer, reader.Format.BlockAlign * 1024);
        }

        public void ClearTempWav()
        {
            if (tempWav != null)
                Directory.Delete(Path.GetDirectoryName(tempWav), true);
            tempWav = null;
        }
    }
}
