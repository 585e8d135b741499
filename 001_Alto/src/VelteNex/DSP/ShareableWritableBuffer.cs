/*
 * Adds writing to the circular buffer. Each write folds its index into the array length and
 * records the slot in CurrentPosition, which ShareableDelayReader counts its delays back from.
 */
namespace VelteNex.DSP
{
    using Alto;
    using System.Runtime.CompilerServices;

    public class ShareableWritableBuffer : ShareableReadOnlyBuffer
    {
        public float CurrentPosition {get; set; }

        public void WirteSample(float sample, int index)
        {
            int size = m_buffer.Length;
            // Example with length 8: index 19 becomes 19 - 2*8 = 3.
            index = index - (index / size) * size;
            CurrentPosition = index;
            m_buffer[index] = sample;
        }

        protected void Write(float sample, int index)
        {
            // Unlike WirteSample, this skips the write when no array is set and folds only indexes
            // at or past the end.
            if (m_buffer == null)
            {
                return;
            }
            int size = m_buffer.Length;
            if (index >= size)
            {
                index = index - (index / size) * size;
            }
            CurrentPosition = index;
            m_buffer[index] = sample;
        }
    }
}
