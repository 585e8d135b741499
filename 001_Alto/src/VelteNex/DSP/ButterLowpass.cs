using System;

namespace VelteNex.DSP
{
    /// <summary>
    /// Butterworth low-pass of any order, made of bilinear second-order sections plus one
    /// first-order section for odd orders.
    /// </summary>
    public class ButterLowpass
    {
        /// <summary>
        /// Requested order; zero is raised to 1 below.
        /// </summary>
        private readonly uint m_order;
        private double m_cutOff;
        private float m_sampleRate;
        // Per section: b0, b1, b2, a1, a2 and the two state values.
        private double[][] m_sections;

        public ButterLowpass(uint order, double cut_off_Hz, float sample_rate)
        {
            m_order = Math.Max(order, 1u);
            // One biquad per pole pair plus one first-order section for odd orders: order 5 gives
            // 3 sections, order 1 gives 1.
            m_sections = new double[(m_order + 1) / 2][];
            for (int i = 0; i < m_sections.Length; i++)
            {
                m_sections[i] = new double[7];
            }
            SetCutOff(cut_off_Hz, sample_rate);
        }

        public void ChangeSampleRate(float sampleRate)
        {
            SetCutOff(m_cutOff, sampleRate);
        }

        public void Clear()
        {
            foreach (double[] s in m_sections)
            {
                // Only the two state values are zeroed; the coefficients are kept.
                s[5] = s[6] = 0.0;
            }
        }

        public void FastSetCutOff(double cut_off_Hz)
        {
            SetCutOff(cut_off_Hz, m_sampleRate);
        }

        public void FastSetCutOff(double cut_off_Hz, float sample_rate)
        {
            SetCutOff(cut_off_Hz, sample_rate);
        }

        public void SetCutOff(double cut_off_Hz)
        {
            SetCutOff(cut_off_Hz, m_sampleRate);
        }

        public void SetCutOff(double cut_off_Hz, float sample_rate)
        {
            // The unclamped request is stored, so ChangeSampleRate clamps it again against the new
            // rate.
            m_cutOff = cut_off_Hz;
            m_sampleRate = sample_rate;
            // Clamping to 1 Hz .. 0.49 * sample rate keeps the tangent finite and positive.
            double fc = Math.Min(Math.Max(cut_off_Hz, 1.0), 0.49 * sample_rate);
            // Bilinear prewarp: a cutoff of a quarter of the sample rate gives k = 1.
            double k = Math.Tan(Math.PI * fc / sample_rate);
            double k2 = k * k;
            uint pairs = m_order / 2;
            for (uint i = 0; i < pairs; i++)
            {
                // Q of pole pair i; for order 2, i = 0 gives 1 / (2 sin(pi/4)), about 0.707.
                double q = 1.0 / (2.0 * Math.Sin(Math.PI * (2 * i + 1) / (2.0 * m_order)));
                double norm = 1.0 / (1.0 + k / q + k2);
                double[] s = m_sections[i];
                s[0] = k2 * norm;
                s[1] = 2.0 * s[0];
                s[2] = s[0];
                s[3] = 2.0 * (k2 - 1.0) * norm;
                s[4] = (1.0 - k / q + k2) * norm;
            }
            if ((m_order & 1) == 1)
            {
                double norm = 1.0 / (1.0 + k);
                double[] s = m_sections[pairs];
                s[0] = k * norm;
                s[1] = s[0];
                s[2] = 0.0;
                s[3] = (k - 1.0) * norm;
                s[4] = 0.0;
            }
        }

        public float Tick(float x)
        {
            return (float)Tick((double)x);
        }

        public double Tick(double x)
        {
            // Transposed direct form II for each section in turn.
            foreach (double[] s in m_sections)
            {
                double y = s[0] * x + s[5];
                s[5] = s[1] * x - s[3] * y + s[6];
                s[6] = s[2] * x - s[4] * y;
                x = y;
            }
            return x;
        }
    }
}
