using System;

namespace VelteNex.DSP
{
    /// <summary>
    /// One-pole low-pass at a cutoff in Hz, at the engine sample rate.
    /// </summary>
    public class Lowpass
    {
        private float m_coef;
        private float m_y1;

        public Lowpass(float cutoffHz)
        {
            float c = (float)(2.0 * Math.PI * cutoffHz / VelteNex.SampleRate);
            m_coef = Math.Min(Math.Max(c, 0.0f), 1.0f);
        }

        public void Reset()
        {
            m_y1 = 0.0f;
        }

        public float Tick(float x)
        {
            m_y1 += m_coef * (x - m_y1);
            return m_y1;
        }
    }
}
