/*
 * Chooses a decoding reader or an encoding writer for an audio file, based on the AudioType that
 * AudioType.FromFile returns for its path. A reader has to be created first, because every writer
 * is built from that reader's Format, and the APE writer also uses its Length. WMA can be read but
 * not written.
 */
using System.Collections.Generic;
using System.IO;
using Raltanex.DeepSound.Common.Types;
using Raltanex.MediaLib.FLAC;
using Raltanex.MediaLib.MP3Lame;
using Raltanex.MediaLib.Wave;
using Raltanex.MediaLib.WMF;
using Raltanex.MediaLib.APE;
using Raltanex.MediaLib.MP3;

namespace Raltanex.DeepSound.ConverterModule.Logic
{
    /// <summary>
    /// the compress factory
    /// </summary>
    public class ConverterCompressFactory
        : ICompressFactory
    {
        /// <summary>
        /// WMA appears only in the decompress list, which matches GetCompressorWriter returning
        /// null for WMA.
        /// </summary>
        public ConverterCompressFactory()
        {
            SupportedCompressFormats = new List<AudioType>();
            SupportedCompressFormats.AddRange(new[] { AudioType.APE, AudioType.FLAC, AudioType.WAV, AudioType.MP3 });

            SupportedDecompressFormats = new List<AudioType>();
            SupportedDecompressFormats.AddRange(new[] { AudioType.APE, AudioType.FLAC, AudioType.WAV, AudioType.WMA, AudioType.MP3 });
        }

        /// <summary>
        /// gets the supported formats
        /// </summary>
        public List<AudioType> SupportedCompressFormats { get; private set; }

        /// <summary>
        /// get supported input formats
        /// </summary>
        public List<AudioType> SupportedDecompressFormats { get; private set; }

        /// <summary>
        /// gets a stream witch decompresses the input file
        /// </summary>
        public WaveStream GetDecompressorReader(string inputAudioFile)
        {
            // Each supported type gets its own reader class. Any other type falls through to null,
            // so callers must check for null before reading.
            AudioType type_in = AudioType.FromFile(inputAudioFile);
            if (type_in == AudioType.WAV)
                return new WaveReader(inputAudioFile);
            else if (type_in == AudioType.FLAC)
                return new FlacFileReader(inputAudioFile);
            else if (type_in == AudioType.WMA)
                return new WMAFileReader(inputAudioFile);
            else if (type_in == AudioType.MP3)
                return new Mp3FileReader(inputAudioFile);
            else if (type_in == AudioType.APE)
                return new APEReader(inputAudioFile);
            else
                return null;
        }

        /// <summary>
        /// gets a stream witch compresses the input file
        /// </summary>
        public Stream GetCompressorWriter(string outputAudioFile, WaveStream reader)
        {
            // The reader is only used for its Format and Length here, so the output keeps the
            // input's wave format. The MP3 writer is always given the fixed value 160. WMA and
            // unknown types return null, so this result also needs a null check.
            AudioType type_out = AudioType.FromFile(outputAudioFile);
            if (type_out == AudioType.WAV)
                return new WaveWriter(outputAudioFile, reader.Format);
            else if (type_out == AudioType.FLAC)
                return new FlacFileWriter(outputAudioFile, reader.Format);
            else if (type_out == AudioType.WMA)
                return null;
            else if (type_out == AudioType.MP3)
                return new Mp3Writer(outputAudioFile, reader.Format, 160);
            else if (type_out == AudioType.APE)
                return new APEWriter (reader.Format, outputAudioFile, reader.Length);
            else
                return null;
        }
    }
}
