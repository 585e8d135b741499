using System;

namespace VelteNex.DSP
{
    /// <summary>
    /// Single-sideband frequency shifter: a windowed FIR Hilbert transformer gives the quadrature
    /// signal, which is mixed with a table-driven cosine/sine oscillator at PitchShift Hz.
    /// </summary>
    public class FrequencyShifter
    {
        private float[] m_sineTable;
        private float[] m_hilbert;
        private float[] m_history;
        private int m_historyIndex;
        private double m_phase;

        public float PitchShift { get; set; }

        /// <summary>
        /// tableSize is the length of the oscillator's sine table; the Hilbert filter has
        /// 4 * 2^order + 1 taps (order 6 gives 257).
        /// </summary>
        public void Initialize(float shift, int tableSize, int order)
        {
            PitchShift = shift;
            m_sineTable = new float[tableSize + 1];
            for (int i = 0; i <= tableSize; i++)
            {
                m_sineTable[i] = (float)Math.Sin(2.0 * Math.PI * i / tableSize);
            }

            int half = 2 << order;
            m_hilbert = new float[2 * half + 1];
            for (int n = -half; n <= half; n++)
            {
                // Ideal Hilbert response (2/(pi n) for odd n) under a Blackman window.
                double h = (n & 1) != 0 ? 2.0 / (Math.PI * n) : 0.0;
                double w = 0.42 + 0.5 * Math.Cos(Math.PI * n / half) + 0.08 * Math.Cos(2.0 * Math.PI * n / half);
                m_hilbert[n + half] = (float)(h * w);
            }
            m_history = new float[m_hilbert.Length];
            m_historyIndex = 0;
            m_phase = 0.0;
        }

        public float Tick(float input)
        {
            int length = m_history.Length;
            m_history[m_historyIndex] = input;

            float quadrature = 0.0f;
            int idx = m_historyIndex;
            for (int k = 0; k < length; k++)
            {
                quadrature += m_hilbert[k] * m_history[idx];
                if (--idx < 0)
                {
                    idx = length - 1;
                }
            }
            // The in-phase branch is the input delayed by the filter's group delay.
            int mid = m_historyIndex - length / 2;
            if (mid < 0)
            {
                mid += length;
            }
            float inPhase = m_history[mid];
            if (++m_historyIndex == length)
            {
                m_historyIndex = 0;
            }

            int tableSize = m_sineTable.Length - 1;
            float sin = Lookup(m_phase, tableSize);
            float cos = Lookup(m_phase + 0.25, tableSize);
            m_phase += PitchShift / VelteNex.SampleRate;
            m_phase -= Math.Floor(m_phase);

            return inPhase * cos - quadrature * sin;
        }

        private float Lookup(double phase, int tableSize)
        {
            double pos = (phase - Math.Floor(phase)) * tableSize;
            int i = (int)pos;
            float frac = (float)(pos - i);
            return m_sineTable[i] + (m_sineTable[i + 1] - m_sineTable[i]) * frac;
        }
    }
}
