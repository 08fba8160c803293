using System.IO;
using Ripper;

namespace DeepSound.Logic.WavCoder
{
    /// <summary>
    /// The PCM of an audio CD track (44.1 kHz, 16-bit, stereo), read through the drive with progress events.
    /// </summary>
    public class CDAudioStream : MemoryStream
    {
        public CDAudioStream(CDDrive drive, int track, CdReadProgressEventHandler progress)
            : base(drive.ReadTrack(track, progress), false)
        {
        }
    }
}
