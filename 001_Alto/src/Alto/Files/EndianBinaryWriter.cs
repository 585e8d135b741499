using System.IO;
using System.Text;

namespace Alto.Files
{
    /// <summary>
    /// Writes binary values to a stream in the byte order of its bit converter. Characters and
    /// strings are written one byte per character (ASCII).
    /// </summary>
    public class EndianBinaryWriter
    {
        private readonly LittleEndianBitConverter m_bitConverter;
        private readonly Stream m_stream;
        private readonly byte[] m_buffer = new byte[8];

        public EndianBinaryWriter(LittleEndianBitConverter bitConverter, Stream stream)
        {
            m_bitConverter = bitConverter;
            m_stream = stream;
        }

        public Stream BaseStream
        {
            get { return m_stream; }
        }

        public void Seek(int offset, SeekOrigin origin)
        {
            m_stream.Seek(offset, origin);
        }

        public void Write(byte value)
        {
            m_stream.WriteByte(value);
        }

        public void Write(ushort value)
        {
            WriteInteger(value, 2);
        }

        public void Write(int value)
        {
            WriteInteger((uint)value, 4);
        }

        public void Write(uint value)
        {
            WriteInteger(value, 4);
        }

        public void Write(char[] chars)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(chars);
            m_stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Writes the string followed by a terminating zero byte.
        /// </summary>
        public void WriteZString(string value)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(value);
            m_stream.Write(bytes, 0, bytes.Length);
            m_stream.WriteByte(0);
        }

        public void Close()
        {
            m_stream.Flush();
        }

        private void WriteInteger(ulong value, int bytes)
        {
            m_bitConverter.CopyBytes(value, bytes, m_buffer, 0);
            m_stream.Write(m_buffer, 0, bytes);
        }
    }
}
