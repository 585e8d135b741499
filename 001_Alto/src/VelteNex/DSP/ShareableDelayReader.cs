/*
 * Reads a ShareableWritableBuffer a fixed, possibly fractional, number of samples behind
 * CurrentPosition, the slot of the latest write. A delay of 0 returns that sample, and 1.5 blends
 * the two samples before it equally.
 */
namespace VelteNex.DSP
{
    using Alto;
    using System.Runtime.CompilerServices;

    public class ShareableDelayReader
    {
        private float m_delaySample;
        public float DelaySample
        {
	        get { return m_delaySample;}
	        set { m_delaySample = value;}
        }

        public ShareableDelayReader Clone()
        {
            return new ShareableDelayReader { DelaySample = m_delaySample };
        }

        public float Tick(ShareableWritableBuffer m_buffer)
        {
            return m_buffer.ReadSamples(m_buffer.CurrentPosition - m_delaySample);
        }
    }
}
