/*
 * Keeps a wrapping write index for a ShareableWritableBuffer. Write stores a sample at the current
 * index, then advances the index and folds it back into 0..MaxIndex-1, so successive writes cycle
 * through the buffer.
 */
namespace VelteNex.DSP
{
    using Alto;
    using System.Runtime.CompilerServices;

    public class ShareableBufferWriter
    {
        private int m_index;
        private int m_maxIndex;

        public int MaxIndex { get { return m_maxIndex; } set { m_maxIndex = value; } }

        public ShareableBufferWriter(int maxIndex)
        {
            m_maxIndex = maxIndex;
        }

        public void SetIndex(int index)
        {
            m_index = index;
        }

        public void Clear()
        {
            m_index = 0;
        }

        public void Write(float sample, ShareableWritableBuffer buffer)
        {
            buffer.WirteSample(sample, m_index++);
            // Example with MaxIndex 4: a write at 3 leaves the index at 4, which folds to 0.
            while (m_index >= m_maxIndex)
            {
                m_index -= m_maxIndex;
            }
            while (m_index < 0)
            {
                m_index += m_maxIndex;
            }
        }
    }
}
