using System;

namespace VelteNex.DSP
{
    /// <summary>
    /// Two-pole resonant band-pass (0 dB at the centre) set by centre frequency in Hz and Q.
    /// </summary>
    public class Bandpass
    {
        private float m_frequency;
        private float m_q;
        private float m_b0, m_a1, m_a2;
        private float m_x1, m_x2, m_y1, m_y2;

        public Bandpass() : this(1000.0f, 5.0f)
        {
        }

        public Bandpass(float frequency, float q)
        {
            m_frequency = frequency;
            m_q = q;
            Update();
        }

        public void SetFrequency(float frequency)
        {
            if (frequency != m_frequency)
            {
                m_frequency = frequency;
                Update();
            }
        }

        public void SetResonance(float q)
        {
            if (q != m_q)
            {
                m_q = q;
                Update();
            }
        }

        public void Reset()
        {
            m_x1 = m_x2 = m_y1 = m_y2 = 0.0f;
        }

        public float Tick(float x)
        {
            float y = m_b0 * (x - m_x2) - m_a1 * m_y1 - m_a2 * m_y2;
            m_x2 = m_x1;
            m_x1 = x;
            m_y2 = m_y1;
            m_y1 = y;
            return y;
        }

        private void Update()
        {
            double w = 2.0 * Math.PI * Math.Min(Math.Max(m_frequency, 1.0f), 0.49f * VelteNex.SampleRate) / VelteNex.SampleRate;
            double alpha = Math.Sin(w) / (2.0 * Math.Max(m_q, 0.01f));
            double a0 = 1.0 + alpha;
            m_b0 = (float)(alpha / a0);
            m_a1 = (float)(-2.0 * Math.Cos(w) / a0);
            m_a2 = (float)((1.0 - alpha) / a0);
        }
    }
}
