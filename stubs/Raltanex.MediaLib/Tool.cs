// Stand-in for the maker's Raltanex.MediaLib audio library (not available): runs Debian's ffmpeg (decoding
// every format, encoding FLAC and MP3) and jmac from libjmac-java (encoding APE).
using System;
using System.Diagnostics;
using System.IO;
using Raltanex.MediaLib.Wave;

namespace Raltanex.MediaLib
{
    static class Tool
    {
        public static string TempWav()
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".wav");
        }

        /// <summary>
        /// Runs the tool; an exit code other than 0, any text on stderr or a missing output file throws with the tool's message.
        /// </summary>
        public static void Run(string program, string arguments, string output)
        {
            ProcessStartInfo info = new ProcessStartInfo(program, arguments)
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true,
                CreateNoWindow = true
            };
            using (Process process = Process.Start(info))
            {
                process.OutputDataReceived += delegate { };
                process.BeginOutputReadLine();
                string error = process.StandardError.ReadToEnd().Trim();
                process.WaitForExit();
                if (process.ExitCode != 0 || error.Length > 0 || !File.Exists(output))
                {
                    File.Delete(output);
                    throw new IOException(string.Format("{0} failed: {1}", program, error.Length > 0 ? error : "exit code " + process.ExitCode));
                }
            }
        }

        /// <summary>
        /// Decodes any audio file that ffmpeg reads to a 16-bit PCM WAV file with an exact length.
        /// </summary>
        public static string Decode(string file)
        {
            string wav = TempWav();
            Run("ffmpeg", string.Format("-nostdin -v error -y -i \"{0}\" -vn -c:a pcm_s16le -fflags +bitexact -flags:a +bitexact -map_metadata -1 -f wav \"{1}\"", file, wav), wav);
            return wav;
        }
    }

    /// <summary>
    /// Reads a compressed file through a temporary WAV decoded by ffmpeg.
    /// </summary>
    public abstract class DecodedReader : WaveStream
    {
        protected DecodedReader(string file)
        {
            Open(Tool.Decode(file), true);
        }
    }

    /// <summary>
    /// Takes PCM into a temporary WAV and makes the output file from it with a tool on Dispose.
    /// </summary>
    public abstract class EncodingWriter : WaveWriter
    {
        readonly string tempWav;
        readonly string output;
        bool done;

        protected EncodingWriter(string output, WaveFormat format)
            : this(Tool.TempWav(), output, format)
        {
        }

        EncodingWriter(string tempWav, string output, WaveFormat format)
            : base(tempWav, format)
        {
            this.tempWav = tempWav;
            this.output = output;
        }

        /// <summary>
        /// Writes output from the finished WAV file wav.
        /// </summary>
        protected abstract void Encode(string wav, string output);

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing && !done)
            {
                done = true;
                try
                {
                    File.Delete(output);
                    Encode(tempWav, output);
                }
                finally
                {
                    File.Delete(tempWav);
                }
            }
        }
    }
}

namespace Raltanex.MediaLib.FLAC
{
    public class FlacFileReader : DecodedReader
    {
        public FlacFileReader(string file) : base(file) { }
    }

    public class FlacFileWriter : EncodingWriter
    {
        public FlacFileWriter(string file, WaveFormat format) : base(file, format) { }

        protected override void Encode(string wav, string output)
        {
            Tool.Run("ffmpeg", string.Format("-nostdin -v error -y -i \"{0}\" -c:a flac -f flac \"{1}\"", wav, output), output);
        }
    }
}

namespace Raltanex.MediaLib.MP3
{
    public class Mp3FileReader : DecodedReader
    {
        public Mp3FileReader(string file) : base(file) { }
    }
}

namespace Raltanex.MediaLib.MP3Lame
{
    public class Mp3Writer : EncodingWriter
    {
        readonly int bitRate;

        /// <summary>
        /// bitRate in kbit/s.
        /// </summary>
        public Mp3Writer(string file, WaveFormat format, int bitRate)
            : base(file, format)
        {
            this.bitRate = bitRate;
        }

        protected override void Encode(string wav, string output)
        {
            Tool.Run("ffmpeg", string.Format("-nostdin -v error -y -i \"{0}\" -c:a libmp3lame -b:a {1}k -f mp3 \"{2}\"", wav, bitRate, output), output);
        }
    }
}

namespace Raltanex.MediaLib.WMF
{
    public class WMAFileReader : DecodedReader
    {
        public WMAFileReader(string file) : base(file) { }
    }
}

namespace Raltanex.MediaLib.APE
{
    public class APEReader : DecodedReader
    {
        public APEReader(string file) : base(file) { }
    }

    public class APEWriter : EncodingWriter
    {
        /// <summary>
        /// length: the bytes of PCM that will be written (jmac finds it in the WAV itself).
        /// </summary>
        public APEWriter(WaveFormat format, string file, long length) : base(file, format) { }

        protected override void Encode(string wav, string output)
        {
            Tool.Run("jmac", string.Format("c2 \"{0}\" \"{1}\"", wav, output), output);
        }
    }
}
