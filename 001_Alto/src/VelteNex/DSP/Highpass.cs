using System;

namespace VelteNex.DSP
{
    /// <summary>
    /// One-pole high-pass at a cutoff in Hz, at the engine sample rate.
    /// </summary>
    public class Highpass
    {
        private float m_coef;
        private float m_x1;
        private float m_y1;

        public Highpass(float cutoffHz)
        {
            float c = 1.0f - (float)(2.0 * Math.PI * cutoffHz / VelteNex.SampleRate);
            m_coef = Math.Min(Math.Max(c, 0.0f), 1.0f);
        }

        public void Reset()
        {
            m_x1 = 0.0f;
            m_y1 = 0.0f;
        }

        public float Tick(float x)
        {
            m_y1 = x - m_x1 + m_coef * m_y1;
            m_x1 = x;
            return m_y1;
        }
    }
}
