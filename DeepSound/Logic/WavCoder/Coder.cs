using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using DeepSound.Properties;
using Raltanex.MediaLib.Wave;
using Raltanex.Utils.Exceptions;

namespace DeepSound.Logic.WavCoder
{
    /// <summary>
    /// Quality modes; each value is the number of low bits of every 16-bit sample that carry hidden data.
    /// </summary>
    public enum EncodeModes
    {
        High = 1,
        Normal = 2,
        Low = 4
    }

    public enum Modes
    {
        Encoding,
        Decoding
    }

    public class KeyRequiredEventArgs : EventArgs
    {
        public string Key { get; set; }
        public bool Cancel { get; set; }
    }

    /// <summary>
    /// Hides files in the low bits of the 16-bit PCM samples of a carrier and extracts them again.
    /// Hidden data: a header of HeaderSize bytes ("DSND", version 1, flags (1 = encrypted), file count (2),
    /// salt (16), password check (8)), then per file an entry of EntrySize bytes (name length (2), size (8),
    /// last write time (8), attributes (1)) with the UTF-8 name, then the files' bytes, encrypted with AES
    /// (counter mode, key made from the password and the salt) when the flag is set.
    /// </summary>
    public class Coder
    {
        public const int HeaderSize = 32;
        public const int EntrySize = 19;
        static readonly byte[] Signature = Encoding.ASCII.GetBytes("DSND");

        EncodeModes foundMode;
        byte[] foundHeader;
        long contentOffset;

        public Coder()
        {
            SecretFilesInfoItems = new List<SecretFileInfoItem>();
            EncodeQualityMode = EncodeModes.Normal;
            BuffSize = 4096;
            Key = string.Empty;
        }

        public EncodeModes EncodeQualityMode { get; set; }
        public bool Encrypt { get; set; }
        public string Key { get; set; }
        public event EventHandler<KeyRequiredEventArgs> OnKeyRequired;
        public int BuffSize { get; set; }
        public string EncoderOutputFilePath { get; set; }
        public string DecoderFolder { get; set; }
        public List<SecretFileInfoItem> SecretFilesInfoItems { get; private set; }
        public BaseFileInfoItem BaseFile { get; set; }

        /// <summary>
        /// Lists the files hidden in a WAV file and returns its sample rate.
        /// </summary>
        public int AnalyzeWav(string wav)
        {
            using (WaveReader reader = OpenCarrier(wav))
            {
                AnalyzeStream(reader);
                return reader.Format.SampleRate;
            }
        }

        static WaveReader OpenCarrier(string wav)
        {
            WaveReader reader = new WaveReader(wav);
            if (reader.Format.BitsPerSample != 16)
            {
                reader.Dispose();
                throw new NoticeException(Resources.T042);
            }
            return reader;
        }

        /// <summary>
        /// Lists the files hidden in 16-bit PCM; none when it holds no hidden data.
        /// </summary>
        public void AnalyzeStream(Stream pcm)
        {
            SecretFilesInfoItems.Clear();
            foundHeader = null;
            foreach (EncodeModes mode in Enum.GetValues(typeof(EncodeModes)))
            {
                pcm.Position = 0;
                BitReader reader = new BitReader(pcm, (int)mode, BuffSize);
                byte[] header = reader.Read(HeaderSize);
                if (header == null || !header.Take(4).SequenceEqual(Signature) || header[4] != 1)
                    continue;
                List<SecretFileInfoItem> items = new List<SecretFileInfoItem>();
                for (int i = BitConverter.ToUInt16(header, 6); i > 0; i--)
                {
                    byte[] entry = reader.Read(EntrySize);
                    byte[] name = entry == null ? null : reader.Read(BitConverter.ToUInt16(entry, 0));
                    if (name == null)
                        return;
                    items.Add(new SecretFileInfoItem(Encoding.UTF8.GetString(name), false)
                    {
                        FileSize = BitConverter.ToInt64(entry, 2),
                        LastWriteTimeUtc = new DateTime(BitConverter.ToInt64(entry, 10), DateTimeKind.Utc)
                    });
                }
                foundMode = mode;
                foundHeader = header;
                contentOffset = reader.BytesRead;
                SecretFilesInfoItems.AddRange(items);
                return;
            }
        }

        /// <summary>
        /// Writes the carrier (BaseFile) with all listed files hidden in it to outputWav.
        /// </summary>
        public void EncodeToWav(string outputWav, Action<int> progress)
        {
            byte[] data = MakeHiddenData();
            int bits = (int)BaseFile.EncodeMode;
            int mask = (1 << bits) - 1;
            using (WaveReader reader = OpenCarrier(BaseFile.FullPath))
            using (WaveWriter writer = new WaveWriter(outputWav, reader.Format))
            {
                if (data.Length * 8L > reader.Length / 2 * bits)
                    throw new NoticeException(Resources.T039);
                byte[] buffer = new byte[Math.Max(1, BuffSize / reader.Format.BlockAlign) * reader.Format.BlockAlign];
                long bit = 0, done = 0;
                int count;
                while ((count = reader.Read(buffer, 0, buffer.Length)) > 0)
                {
                    // The low byte of each little-endian sample takes the next bits of the hidden data.
                    for (int i = 0; i < count && bit < data.Length * 8L; i += 2, bit += bits)
                        buffer[i] = (byte)((buffer[i] & ~mask) | ((data[bit / 8] >> (int)(bit % 8)) & mask));
                    writer.Write(buffer, 0, count);
                    done += count;
                    progress((int)(done * 100 / reader.Length));
                }
            }
        }

        byte[] MakeHiddenData()
        {
            byte[] salt = new byte[16];
            byte[] check = new byte[8];
            Cipher cipher = null;
            if (Encrypt)
            {
                using (RandomNumberGenerator random = RandomNumberGenerator.Create())
                    random.GetBytes(salt);
                cipher = new Cipher(Key, salt, check);
            }
            using (MemoryStream stream = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                writer.Write(Signature);
                writer.Write((byte)1);
                writer.Write((byte)(Encrypt ? 1 : 0));
                writer.Write((ushort)SecretFilesInfoItems.Count);
                writer.Write(salt);
                writer.Write(check);
                foreach (SecretFileInfoItem item in SecretFilesInfoItems)
                {
                    FileInfo file = new FileInfo(item.FullPath);
                    byte[] name = Encoding.UTF8.GetBytes(item.FileName);
                    writer.Write((ushort)name.Length);
                    writer.Write(file.Length);
                    writer.Write(file.LastWriteTimeUtc.Ticks);
                    writer.Write((byte)file.Attributes);
                    writer.Write(name);
                }
                foreach (SecretFileInfoItem item in SecretFilesInfoItems)
                {
                    byte[] content = File.ReadAllBytes(item.FullPath);
                    if (cipher != null)
                        cipher.Apply(content);
                    writer.Write(content);
                }
                writer.Flush();
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Extracts the files hidden in the analysed WAV carrier (BaseFile) into DecoderFolder.
        /// </summary>
        public int DecodeFromWav(Action<int> progress)
        {
            using (WaveReader reader = OpenCarrier(BaseFile.FullPath))
                return DecodeStream(reader, progress);
        }

        /// <summary>
        /// Extracts the files that AnalyzeStream listed from the same PCM into DecoderFolder; an encrypted
        /// carrier needs Key (asked through OnKeyRequired), and nothing is extracted without the right one.
        /// </summary>
        public int DecodeStream(Stream pcm, Action<int> progress)
        {
            if (foundHeader == null)
                return 0;
            Cipher cipher = null;
            if ((foundHeader[5] & 1) != 0)
            {
                if (string.IsNullOrEmpty(Key))
                {
                    KeyRequiredEventArgs args = new KeyRequiredEventArgs();
                    if (OnKeyRequired != null)
                        OnKeyRequired(this, args);
                    if (args.Cancel || string.IsNullOrEmpty(args.Key))
                        throw new NoticeException(Resources.T040);
                    Key = args.Key;
                }
                byte[] check = new byte[8];
                cipher = new Cipher(Key, foundHeader.Skip(8).Take(16).ToArray(), check);
                if (!check.SequenceEqual(foundHeader.Skip(24)))
                {
                    Key = string.Empty;
                    throw new NoticeException(Resources.T041);
                }
            }
            pcm.Position = 0;
            BitReader reader = new BitReader(pcm, (int)foundMode, BuffSize);
            reader.Read((int)contentOffset);
            int extracted = 0;
            foreach (SecretFileInfoItem item in SecretFilesInfoItems)
            {
                byte[] content = reader.Read((int)item.FileSize);
                if (content == null)
                    throw new EndOfStreamException();
                if (cipher != null)
                    cipher.Apply(content);
                string file = Path.Combine(DecoderFolder, item.FileName);
                File.WriteAllBytes(file, content);
                File.SetLastWriteTimeUtc(file, item.LastWriteTimeUtc);
                progress(++extracted * 100 / SecretFilesInfoItems.Count);
            }
            return extracted;
        }

        /// <summary>
        /// Reads bytes from the low bits of 16-bit little-endian samples.
        /// </summary>
        class BitReader
        {
            readonly Stream pcm;
            readonly int bits;
            readonly byte[] buffer;
            int count, position;

            public BitReader(Stream pcm, int bits, int bufferSize)
            {
                this.pcm = pcm;
                this.bits = bits;
                buffer = new byte[Math.Max(4, bufferSize & ~3)];
            }

            public long BytesRead { get; private set; }

            /// <summary>
            /// The next length bytes, or null when the samples end first.
            /// </summary>
            public byte[] Read(int length)
            {
                byte[] data = new byte[length];
                for (int i = 0; i < length; i++)
                {
                    for (int shift = 0; shift < 8; shift += bits)
                    {
                        if (position + 1 >= count)
                        {
                            count = pcm.Read(buffer, 0, buffer.Length);
                            position = 0;
                            if (count < 2)
                                return null;
                        }
                        data[i] |= (byte)((buffer[position] & ((1 << bits) - 1)) << shift);
                        position += 2;
                    }
                }
                BytesRead += length;
                return data;
            }
        }

        /// <summary>
        /// AES in counter mode with a key made from the password and the salt; also gives the password check.
        /// </summary>
        class Cipher
        {
            readonly ICryptoTransform aes;
            readonly byte[] counter = new byte[16];
            readonly byte[] block = new byte[16];
            int used = 16;

            public Cipher(string password, byte[] salt, byte[] check)
            {
                using (Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(password ?? string.Empty, salt, 1000))
                {
                    byte[] key = derive.GetBytes(32);
                    Array.Copy(derive.GetBytes(check.Length), check, check.Length);
                    Aes algorithm = Aes.Create();
                    algorithm.Mode = CipherMode.ECB;
                    algorithm.Padding = PaddingMode.None;
                    aes = algorithm.CreateEncryptor(key, null);
                }
            }

            public void Apply(byte[] data)
            {
                for (int i = 0; i < data.Length; i++)
                {
                    if (used == 16)
                    {
                        aes.TransformBlock(counter, 0, 16, block, 0);
                        for (int j = 0; j < 16 && ++counter[j] == 0; j++) { }
                        used = 0;
                    }
                    data[i] ^= block[used++];
                }
            }
        }

        /// <summary>
        /// A carrier and how much of its capacity the listed files take.
        /// </summary>
        public class BaseFileInfoItem
        {
            public BaseFileInfoItem(string wavFile, EncodeModes mode, int sampleRate)
            {
                FullPath = wavFile;
                EncodeMode = mode;
                using (WaveReader reader = OpenCarrier(wavFile))
                    MaxInnerFilesSize = reader.Length / 2 * (int)mode / 8;
            }

            public string FullPath { get; private set; }
            public EncodeModes EncodeMode { get; private set; }
            /// <summary>
            /// Bytes that the carrier's samples can hold, the header and the entries included.
            /// </summary>
            public long MaxInnerFilesSize { get; private set; }
            /// <summary>
            /// Bytes that the listed files take with their entries.
            /// </summary>
            public long InnerFilesSize { get; private set; }
            public long RemainsInnerFilesSize { get { return MaxInnerFilesSize - HeaderSize - InnerFilesSize; } }
            public string RemainsInnerFilesSizeInMB { get { return string.Format("{0:F2}", RemainsInnerFilesSize / 1048576.0); } }

            /// <summary>
            /// Reserves room for a file of size bytes; false (nothing reserved) when it does not fit.
            /// </summary>
            public bool AddInnerFileSize(long size)
            {
                if (size + EntrySize > RemainsInnerFilesSize)
                    return false;
                InnerFilesSize += size + EntrySize;
                return true;
            }

            public void RemoveInnerFileSize(long size)
            {
                InnerFilesSize -= size + EntrySize;
            }
        }

        /// <summary>
        /// A file to hide (read from disk) or one found in a carrier.
        /// </summary>
        public class SecretFileInfoItem
        {
            public SecretFileInfoItem(string fullPath, bool fromDisk)
            {
                FullPath = fullPath;
                if (fromDisk)
                    FileSize = new FileInfo(fullPath).Length;
            }

            public string FullPath { get; private set; }
            public long FileSize { get; set; }
            public DateTime LastWriteTimeUtc { get; set; }
            public string FileName { get { return Path.GetFileName(FullPath); } }
            public string FileSizeMB { get { return string.Format("{0:F2} MB", FileSize / 1048576.0); } }
        }
    }
}
