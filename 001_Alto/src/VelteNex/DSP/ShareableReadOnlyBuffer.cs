/*
 * Wraps a float array as a circular buffer. ReadSamples accepts any fractional index, folds it
 * into range and blends the two neighbouring samples linearly. Init must run before reading or
 * clearing; it keeps the caller's array itself, so writes made through either reference are
 * shared.
 */
namespace VelteNex.DSP
{
    using Alto;
    using System;
    using System.Runtime.CompilerServices;

    public class ShareableReadOnlyBuffer : IShareableBuffer
    {
        protected float[] m_buffer;
        protected int m_size;

        public float ReadSamples(float index)
        {
            // Example with size 8 and index -0.25: the floor is -1 and the rest is 0.75; -1 folds
            // to 7 and 8 folds to 0, giving b[7]*0.25 + b[0]*0.75.
            int i = (int)Math.Floor(index);
            float rest = index - i;
            i = ClampToBufferSize(i);
            int i1 = ClampToBufferSize(i + 1);

            return m_buffer[i] * (1.0F - rest) + m_buffer[i1] * rest;
        }

        private int ClampToBufferSize(int idx)
        {
            while (idx < 0)
            {
                idx += m_size;
            }
            while (idx >= m_size)
            {
                idx -= m_size;
            }
            return idx;
        }

        public int Size { get { return m_size; } }

        // Fills m_buffer with zeros.
        public void Clear()
        {
            for (int i = 0; i < m_buffer.Length; i++)
                m_buffer[i] = 0F;
        }

        // Uses the given array as the buffer.
        public void Init(float[] data)
        {
            m_buffer = data;
            m_size = data.Length;
        }

        // Releases the buffer, so it needs to be re-initialized.
        public void Release()
        {
            // m_size keeps its old value, so Init has to run before the next read.
            m_buffer = null;
        }
    }
}
