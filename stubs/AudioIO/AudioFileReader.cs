// Replaces the audio I/O library's tsugi.Io.AudioFileReader: finds the format from the file's
// contents and reads its samples as interleaved floats. WAV (integer 8/16/24/32-bit, float,
// double), AIFF/AIFF-C (integer, sowt, fl32, fl64) in this code; MP3 decoded by NLayer, Ogg
// Vorbis by NVorbis. FLAC and headerless raw data cannot be read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace tsugi.Io
{
    public class AudioFileReader
    {
        private const int BlockFrames = 16384;

        private Stream m_stream;
        private PcmLayout m_layout;
        private int m_frameBytes;
        private long m_dataStart;
        private float[] m_decoded;
        private long m_position;

        public AudioFileInfo FileInfo { get; private set; }

        public AudioFileReader(Stream stream)
        {
            m_stream = stream;
            byte[] head = new byte[12];
            int n = Pcm.ReadFully(stream, head, 12);
            string id = Encoding.ASCII.GetString(head, 0, 4);
            string type = n >= 12 ? Encoding.ASCII.GetString(head, 8, 4) : "";

            if (id == "RIFF" && type == "WAVE")
                OpenWave();
            else if (id == "FORM" && (type == "AIFF" || type == "AIFC"))
                OpenAiff(type == "AIFC");
            else if (id == "OggS")
                DecodeOgg();
            else if (id == "fLaC")
                throw new NotSupportedException("FLAC files cannot be read.");
            else if ((n >= 3 && id.StartsWith("ID3")) || (n >= 2 && head[0] == 0xFF && (head[1] & 0xE0) == 0xE0))
                DecodeMp3();
            else
                throw new InvalidDataException("Unknown audio file format.");
        }

        private void OpenWave()
        {
            byte[] h = new byte[8];
            byte[] fmt = null;
            long dataStart = -1, dataSize = 0;
            m_stream.Position = 12;
            while (Pcm.ReadFully(m_stream, h, 8) == 8)
            {
                string id = Encoding.ASCII.GetString(h, 0, 4);
                long size = Pcm.ReadUInt(h, 4, 4, false);
                long start = m_stream.Position;
                if (id == "fmt ")
                {
                    fmt = new byte[Math.Max(size, 16)];
                    Pcm.ReadFully(m_stream, fmt, (int)size);
                }
                else if (id == "data")
                {
                    dataStart = start;
                    // A streamed or truncated file gives a size past the end: take what is there.
                    dataSize = Math.Min(size, m_stream.Length - start);
                }
                if (fmt != null && dataStart >= 0)
                    break;
                m_stream.Position = start + size + (size & 1);
            }
            if (fmt == null || dataStart < 0)
                throw new InvalidDataException("WAV file without fmt or data chunk.");

            int tag = (int)Pcm.ReadUInt(fmt, 0, 2, false);
            if (tag == 0xFFFE && fmt.Length >= 26)
                tag = (int)Pcm.ReadUInt(fmt, 24, 2, false);
            if (tag != 1 && tag != 3)
                throw new NotSupportedException("WAV encoding " + tag + " is not supported.");
            uint channels = Pcm.ReadUInt(fmt, 2, 2, false);
            int blockAlign = (int)Pcm.ReadUInt(fmt, 12, 2, false);
            if (channels == 0 || blockAlign == 0 || blockAlign % channels != 0)
                throw new InvalidDataException("Bad WAV format chunk.");

            AudioFileInfo info = new AudioFileInfo(AudioFormat.Wave);
            info.NumChannels = channels;
            info.SampleRate = Pcm.ReadUInt(fmt, 4, 4, false);
            info.BitDepth = PcmLayout.DepthOf(blockAlign / (int)channels, tag == 3);
            SetPcm(info, PcmLayout.From(info.BitDepth, false, true), dataStart, dataSize);
        }

        private void OpenAiff(bool aifc)
        {
            byte[] h = new byte[8];
            byte[] comm = null;
            long dataStart = -1, dataSize = 0;
            m_stream.Position = 12;
            while (Pcm.ReadFully(m_stream, h, 8) == 8)
            {
                string id = Encoding.ASCII.GetString(h, 0, 4);
                long size = Pcm.ReadUInt(h, 4, 4, true);
                long start = m_stream.Position;
                if (id == "COMM")
                {
                    comm = new byte[Math.Max(size, 22)];
                    Pcm.ReadFully(m_stream, comm, (int)size);
                }
                else if (id == "SSND")
                {
                    byte[] ssnd = new byte[8];
                    Pcm.ReadFully(m_stream, ssnd, 8);
                    dataStart = start + 8 + Pcm.ReadUInt(ssnd, 0, 4, true);
                    dataSize = Math.Min(size - 8, m_stream.Length - dataStart);
                }
                if (comm != null && dataStart >= 0)
                    break;
                m_stream.Position = start + size + (size & 1);
            }
            if (comm == null || dataStart < 0)
                throw new InvalidDataException("AIFF file without COMM or SSND chunk.");

            uint channels = Pcm.ReadUInt(comm, 0, 2, true);
            long frames = Pcm.ReadUInt(comm, 2, 4, true);
            int bits = (int)Pcm.ReadUInt(comm, 6, 2, true);
            string compression = aifc ? Encoding.ASCII.GetString(comm, 18, 4) : "NONE";
            bool isFloat = false, bigEndian = true;
            switch (compression)
            {
                case "NONE": case "twos": break;
                case "sowt": bigEndian = false; break;
                case "fl32": case "FL32": isFloat = true; bits = 32; break;
                case "fl64": case "FL64": isFloat = true; bits = 64; break;
                default: throw new NotSupportedException("AIFF-C compression " + compression + " is not supported.");
            }
            if (channels == 0)
                throw new InvalidDataException("Bad AIFF COMM chunk.");

            AudioFileInfo info = new AudioFileInfo(AudioFormat.Aiff);
            info.NumChannels = channels;
            info.SampleRate = (float)Pcm.ReadExtended(comm, 8);
            info.BitDepth = PcmLayout.DepthOf((bits + 7) / 8, isFloat);
            SetPcm(info, PcmLayout.From(info.BitDepth, bigEndian, false), dataStart, Math.Min(dataSize, frames * channels * ((bits + 7) / 8)));
        }

        private void SetPcm(AudioFileInfo info, PcmLayout layout, long dataStart, long dataSize)
        {
            m_layout = layout;
            m_frameBytes = layout.Size * (int)info.NumChannels;
            m_dataStart = dataStart;
            info.NumFrames = dataSize / m_frameBytes;
            info.BitRate = info.SampleRate * m_frameBytes * 8;
            FileInfo = info;
        }

        private void DecodeMp3()
        {
            long length = m_stream.Length;
            m_stream.Position = 0;
            NLayer.MpegFile mpeg = new NLayer.MpegFile(m_stream);
            AudioFileInfo info = new AudioFileInfo(AudioFormat.Mp3);
            info.NumChannels = (uint)mpeg.Channels;
            info.SampleRate = mpeg.SampleRate;
            m_decoded = ReadAll((buffer, count) => mpeg.ReadSamples(buffer, 0, count), mpeg.Channels);
            mpeg.Dispose();
            FinishDecoded(info);
            if (FileInfo.NumFrames > 0)
                info.BitRate = (float)(length * 8.0 * info.SampleRate / info.NumFrames);
        }

        private void DecodeOgg()
        {
            m_stream.Position = 0;
            NVorbis.VorbisReader vorbis = new NVorbis.VorbisReader(m_stream, false);
            AudioFileInfo info = new AudioFileInfo(AudioFormat.Ogg);
            info.NumChannels = (uint)vorbis.Channels;
            info.SampleRate = vorbis.SampleRate;
            info.BitRate = vorbis.NominalBitrate;
            info.OggLowerBitRate = vorbis.LowerBitrate;
            info.OggUpperBitRate = vorbis.UpperBitrate;
            m_decoded = ReadAll((buffer, count) => vorbis.ReadSamples(buffer, 0, count), vorbis.Channels);
            vorbis.Dispose();
            FinishDecoded(info);
        }

        private static float[] ReadAll(Func<float[], int, int> read, int channels)
        {
            List<float> all = new List<float>();
            float[] buffer = new float[BlockFrames * Math.Max(channels, 1)];
            int n;
            while ((n = read(buffer, buffer.Length)) > 0)
            {
                for (int i = 0; i < n; i++)
                    all.Add(buffer[i]);
            }
            return all.ToArray();
        }

        private void FinishDecoded(AudioFileInfo info)
        {
            // Lossy sources are decoded to floats; 16-bit is the depth they are reported with.
            info.BitDepth = UncompressedBitDepth.Signed16;
            info.NumFrames = info.NumChannels == 0 ? 0 : m_decoded.Length / info.NumChannels;
            FileInfo = info;
        }

        /// <summary>
        /// Reads up to frames frames from the current position into data, starting at the array
        /// index offset (data grows when too small). Returns the frames read, 0 when cancelled.
        /// </summary>
        public uint Read(ref float[] data, uint offset, uint frames, Progress progress, out bool wasCancelled)
        {
            wasCancelled = false;
            int channels = (int)FileInfo.NumChannels;
            uint total = (uint)Math.Min(frames, Math.Max(0, FileInfo.NumFrames - m_position));
            long needed = offset + (long)total * channels;
            if (data == null || data.Length < needed)
                Array.Resize(ref data, (int)needed);

            byte[] bytes = m_decoded == null ? new byte[BlockFrames * m_frameBytes] : null;
            uint done = 0;
            while (done < total)
            {
                uint n = Math.Min(BlockFrames, total - done);
                long target = offset + (long)done * channels;
                if (m_decoded != null)
                {
                    Array.Copy(m_decoded, m_position * channels, data, target, n * channels);
                }
                else
                {
                    m_stream.Position = m_dataStart + m_position * m_frameBytes;
                    n = (uint)(Pcm.ReadFully(m_stream, bytes, (int)n * m_frameBytes) / m_frameBytes);
                    for (int i = 0; i < n * channels; i++)
                        data[target + i] = Pcm.Decode(bytes, i * m_layout.Size, m_layout);
                    if (n == 0)
                        break;
                }
                done += n;
                m_position += n;
                if (progress != null && progress((uint)(100L * done / total), "Reading"))
                {
                    wasCancelled = true;
                    return 0;
                }
            }
            return done;
        }

        public void Close()
        {
            m_decoded = null;
            m_stream = null;
        }
    }
}
