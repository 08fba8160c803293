// Stand-in for the Ripper audio-CD library and the CD drive (neither is here). The "disc" is the folder named
// by the environment variable DEEPSOUND_CD_DISC; its tracks are that folder's .cda files in name order, each
// holding the track's audio as a 44.1 kHz 16-bit stereo WAV file.
using System;
using System.IO;
using System.Linq;

namespace Ripper
{
    public class ReadProgressEventArgs : EventArgs
    {
        public ulong Bytes2Read { get; set; }
        public ulong BytesRead { get; set; }
        public bool CancelRead { get; set; }
    }

    public delegate void CdReadProgressEventHandler(object sender, ReadProgressEventArgs ea);

    public class CDDrive
    {
        public const string DISC_VARIABLE = "DEEPSOUND_CD_DISC";
        string disc;
        string[] tracks = new string[0];

        /// <summary>
        /// Opens the drive; false when there is no disc.
        /// </summary>
        public bool Open(char driveLetter)
        {
            disc = Environment.GetEnvironmentVariable(DISC_VARIABLE);
            return disc != null && Directory.Exists(disc);
        }

        /// <summary>
        /// Reads the disc's table of tracks.
        /// </summary>
        public bool Refresh()
        {
            tracks = disc != null && Directory.Exists(disc)
                ? Directory.GetFiles(disc, "*.cda").OrderBy(f => f, StringComparer.OrdinalIgnoreCase).ToArray()
                : new string[0];
            return tracks.Length > 0;
        }

        /// <summary>
        /// Reads track (numbered from 1) and returns its PCM; a read cancelled through the progress event returns what was read so far.
        /// </summary>
        public byte[] ReadTrack(int track, CdReadProgressEventHandler progress)
        {
            if (track < 1 || track > tracks.Length)
                throw new IOException(string.Format("The disc has no track {0}.", track));
            using (NAudio.Wave.WaveFileReader reader = new NAudio.Wave.WaveFileReader(tracks[track - 1]))
            {
                byte[] pcm = new byte[reader.Length];
                ReadProgressEventArgs args = new ReadProgressEventArgs { Bytes2Read = (ulong)pcm.Length };
                int read = 0, n;
                while (read < pcm.Length && (n = reader.Read(pcm, read, Math.Min(2352 * 16, pcm.Length - read))) > 0)
                {
                    read += n;
                    args.BytesRead = (ulong)read;
                    if (progress != null)
                        progress(this, args);
                    if (args.CancelRead)
                        return pcm.Take(read).ToArray();
                }
                return pcm;
            }
        }

        public void Close()
        {
            tracks = new string[0];
        }
    }
}
