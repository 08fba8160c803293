using System.Collections.Generic;
using Raltanex.MediaLib.Wave;
using System.IO;

namespace Raltanex.DeepSound.Common.Types
{
    public interface ICompressFactory
    {
        /// <summary>
        /// List of formats that can be compressed
        /// </summary>
        List<AudioType> SupportedCompressFormats { get; }

        /// <summary>
        /// List of formats that can be decompressed
        /// </summary>
        List<AudioType> SupportedDecompressFormats { get; }

        /// <summary>
        /// Takes a file path in one of SupportedDecompressFormats and returns its decoded audio as
        /// a WaveStream.
        /// </summary>
        WaveStream GetDecompressorReader(string audioFile);
        /// <summary>
        /// The WaveStream argument supplies the audio format the written stream takes.
        /// </summary>
        Stream GetCompressorWriter(string outputAudioFile, WaveStream format);
    }
}
