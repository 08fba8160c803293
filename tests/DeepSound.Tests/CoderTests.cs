using System;
using System.IO;
using System.Linq;
using DeepSound.Logic;
using DeepSound.Logic.WavCoder;
using NUnit.Framework;
using Raltanex.DeepSound.Common.Types;
using Raltanex.Utils.Exceptions;

namespace DeepSound.Tests
{
    /// <summary>
    /// The coder's rules: capacity per mode, formats that keep the hidden files, carriers refused.
    /// </summary>
    public class CoderTests
    {
        string dir;

        [SetUp]
        public void SetUp()
        {
            dir = Ui.NewFolder();
        }

        [TearDown]
        public void TearDown()
        {
            // TempWavFactory is a shared instance, so its temp files are cleared after each test.
            TempWavFactory.Instance.ClearTempWavFiles();
            Directory.Delete(dir, true);
        }

        [Test]
        public void CapacityFollowsTheQualityModeAndRefusesWhatDoesNotFit()
        {
            string wav = Ui.NewWav(Path.Combine(dir, "c.wav"), 1);

            // One second of stereo is 88200 samples: one byte per 8 samples gives 11025, per 4
            // gives 22050, per 2 gives 44100, in enum order.
            CollectionAssert.AreEqual(new long[] { 11025, 22050, 44100 }, Enum.GetValues(typeof(EncodeModes)).Cast<EncodeModes>()
                .Select(mode => new Coder.BaseFileInfoItem(wav, mode, 44100).MaxInnerFilesSize));
            Coder.BaseFileInfoItem carrier = new Coder.BaseFileInfoItem(wav, EncodeModes.High, 44100);
            // 11025 - 32 - 19 = 10974 is the most one file may take; one byte more is refused.
            Assert.IsFalse(carrier.AddInnerFileSize(11025 - 32 - 19 + 1));
            Assert.IsTrue(carrier.AddInnerFileSize(11025 - 32 - 19));
            Assert.AreEqual(0, carrier.RemainsInnerFilesSize);
        }

        [TestCase("wav", EncodeModes.High)]
        [TestCase("flac", EncodeModes.Normal)]
        [TestCase("ape", EncodeModes.Low)]
        public void HiddenFilesSurviveEachWritableFormat(string format, EncodeModes mode)
        {
            string secret = Ui.NewFile(Path.Combine(dir, "s.bin"), 5000);
            string hidden = Ui.Hide(Ui.NewWav(Path.Combine(dir, "c.wav"), 1), Path.Combine(dir, "h.wav"), mode, null, secret);
            string carrier = Path.Combine(dir, "carrier." + format);
            Assert.IsTrue(TempWavFactory.Instance[carrier].CanWrite);
            TempWavFactory.Instance[carrier].FromTempWav(hidden);
            byte[] expected = File.ReadAllBytes(secret);
            // Deleted so the comparison below reads the decoded file.
            File.Delete(secret);

            // Decoding writes into dir, back to s.bin.
            Coder coder = new Coder { DecoderFolder = dir };
            coder.AnalyzeWav(TempWavFactory.Instance[carrier].ToTempWav(carrier));
            // Decoding succeeds with Normal here whatever mode hid the files.
            coder.BaseFile = new Coder.BaseFileInfoItem(TempWavFactory.Instance[carrier].ToTempWav(carrier), EncodeModes.Normal, 44100);

            Assert.AreEqual(1, coder.DecodeFromWav(percent => { }));
            CollectionAssert.AreEqual(expected, File.ReadAllBytes(secret));
            // The samples survive the format unchanged.
            CollectionAssert.AreEqual(Ui.Pcm(hidden), Ui.Pcm(carrier));
        }

        [Test]
        public void LossyAndUnknownFormatsAreNoCarriersToWrite()
        {
            Assert.IsFalse(TempWavFactory.Instance[Path.Combine(dir, "x.mp3")].CanWrite);
            Assert.IsFalse(TempWavFactory.Instance[Path.Combine(dir, "x.wma")].CanWrite);
            // No handler exists for ogg; asking for one throws.
            Assert.Throws<NotSupportedException>(() => TempWavFactory.Instance[Path.Combine(dir, "x.ogg")].ToString());
            // Extension matching ignores case.
            Assert.AreEqual(AudioType.FLAC, AudioType.FromFile("A.FLAC"));
        }

        [Test]
        public void OnlySixteenBitPcmCarriesFiles()
        {
            // 24-bit stereo at 44100 Hz; 6000 bytes is a whole number of 6-byte frames.
            string wav = Path.Combine(dir, "24.wav");
            using (var writer = new NAudio.Wave.WaveFileWriter(wav, new NAudio.Wave.WaveFormat(44100, 24, 2)))
                writer.Write(new byte[6000], 0, 6000);

            // Only 16-bit PCM is accepted; other widths are refused with a notice.
            Assert.Throws<NoticeException>(() => new Coder().AnalyzeWav(wav));
        }
    }
}
