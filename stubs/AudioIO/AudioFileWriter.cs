// Replaces the audio I/O library's tsugi.Io.AudioFileWriter: writes interleaved floats as WAV
// (integer 8/16/24/32-bit, float, double), AIFF (integer; AIFF-C fl32/fl64 for float, double) or
// headerless little-endian raw PCM. MP3, Ogg and FLAC cannot be written.
using System;
using System.IO;
using System.Text;

namespace tsugi.Io
{
    public class AudioFileWriter
    {
        private const int BlockFrames = 16384;

        private Stream m_stream;
        private readonly AudioFileInfo m_info;
        private readonly PcmLayout m_layout;
        private readonly int m_frameBytes;
        private readonly long m_headerStart;
        private long m_dataStart;
        private long m_frames;

        public AudioFileWriter(Stream stream, AudioFileInfo info)
        {
            if (info.Format != AudioFormat.Wave && info.Format != AudioFormat.Aiff && info.Format != AudioFormat.Raw)
                throw new NotSupportedException(info.Format + " files cannot be written.");
            if (info.NumChannels == 0)
                throw new ArgumentException("No channels to write.");
            m_stream = stream;
            m_info = info;
            m_layout = PcmLayout.From(info.BitDepth, info.Format == AudioFormat.Aiff, info.Format != AudioFormat.Aiff);
            m_frameBytes = m_layout.Size * (int)info.NumChannels;
            m_headerStart = stream.Position;
            WriteHeader();
            m_dataStart = stream.Position;
        }

        /// <summary>Header with the sizes known so far; Close writes it again with the final ones.</summary>
        private void WriteHeader()
        {
            long dataBytes = m_frames * m_frameBytes;
            long pad = dataBytes & 1;
            byte[] h;
            if (m_info.Format == AudioFormat.Wave)
            {
                // Float data gets the 18-byte fmt chunk (with a zero cbSize) that non-PCM needs.
                int fmtSize = m_layout.IsFloat ? 18 : 16;
                h = new byte[28 + fmtSize];
                Put(h, 0, "RIFF");
                Pcm.PutUInt(h, 4, (uint)(h.Length - 8 + dataBytes + pad), 4, false);
                Put(h, 8, "WAVEfmt ");
                Pcm.PutUInt(h, 16, (uint)fmtSize, 4, false);
                Pcm.PutUInt(h, 20, m_layout.IsFloat ? 3u : 1u, 2, false);
                Pcm.PutUInt(h, 22, m_info.NumChannels, 2, false);
                Pcm.PutUInt(h, 24, (uint)m_info.SampleRate, 4, false);
                Pcm.PutUInt(h, 28, (uint)(m_info.SampleRate * m_frameBytes), 4, false);
                Pcm.PutUInt(h, 32, (uint)m_frameBytes, 2, false);
                Pcm.PutUInt(h, 34, (uint)(m_layout.Size * 8), 2, false);
                Put(h, 20 + fmtSize, "data");
                Pcm.PutUInt(h, 24 + fmtSize, (uint)dataBytes, 4, false);
            }
            else if (m_info.Format == AudioFormat.Aiff)
            {
                // Plain AIFF holds integers only; float data goes into AIFF-C with an FVER chunk
                // and a COMM chunk naming the compression type and an empty name.
                bool aifc = m_layout.IsFloat;
                int commSize = aifc ? 24 : 18;
                int offset = aifc ? 24 : 12;
                h = new byte[offset + 8 + commSize + 16];
                Put(h, 0, "FORM");
                Pcm.PutUInt(h, 4, (uint)(h.Length - 8 + dataBytes + pad), 4, true);
                Put(h, 8, aifc ? "AIFC" : "AIFF");
                if (aifc)
                {
                    Put(h, 12, "FVER");
                    Pcm.PutUInt(h, 16, 4, 4, true);
                    Pcm.PutUInt(h, 20, 0xA2805140, 4, true);
                }
                Put(h, offset, "COMM");
                Pcm.PutUInt(h, offset + 4, (uint)commSize, 4, true);
                Pcm.PutUInt(h, offset + 8, m_info.NumChannels, 2, true);
                Pcm.PutUInt(h, offset + 10, (uint)m_frames, 4, true);
                Pcm.PutUInt(h, offset + 14, (uint)(m_layout.Size * 8), 2, true);
                Pcm.PutExtended(h, offset + 16, m_info.SampleRate);
                if (aifc)
                    Put(h, offset + 26, m_layout.Size == 4 ? "fl32" : "fl64");
                int ssnd = offset + 8 + commSize;
                Put(h, ssnd, "SSND");
                Pcm.PutUInt(h, ssnd + 4, (uint)(8 + dataBytes), 4, true);
            }
            else
            {
                return;
            }
            m_stream.Position = m_headerStart;
            m_stream.Write(h, 0, h.Length);
        }

        private static void Put(byte[] b, int p, string ascii)
        {
            Encoding.ASCII.GetBytes(ascii, 0, ascii.Length, b, p);
        }

        /// <summary>Appends frames frames of interleaved samples; returns early when cancelled.</summary>
        public void Write(float[] data, uint frames, Progress progress, out bool wasCancelled)
        {
            wasCancelled = false;
            int channels = (int)m_info.NumChannels;
            byte[] bytes = new byte[BlockFrames * m_frameBytes];
            m_stream.Position = m_dataStart + m_frames * m_frameBytes;
            uint done = 0;
            while (done < frames)
            {
                uint n = Math.Min(BlockFrames, frames - done);
                long source = (long)done * channels;
                for (int i = 0; i < n * channels; i++)
                    Pcm.Encode(data[source + i], bytes, i * m_layout.Size, m_layout);
                m_stream.Write(bytes, 0, (int)n * m_frameBytes);
                done += n;
                m_frames += n;
                if (progress != null && progress((uint)(100L * done / frames), "Writing"))
                {
                    wasCancelled = true;
                    return;
                }
            }
        }

        /// <summary>Pads the data to an even length where the format needs it and fixes the header sizes.</summary>
        public void Close()
        {
            if (m_stream == null)
                return;
            long end = m_dataStart + m_frames * m_frameBytes;
            m_stream.Position = end;
            if (m_info.Format != AudioFormat.Raw && ((end - m_dataStart) & 1) != 0)
                m_stream.WriteByte(0);
            m_stream.SetLength(m_stream.Position);
            WriteHeader();
            m_stream.Flush();
            m_stream = null;
        }
    }
}
