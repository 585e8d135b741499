using System;

namespace VelteNex.DSP
{
    /// <summary>
    /// Look-ahead peak limiter. The input is delayed by LookAHead ms while the gain needed to keep
    /// every sample in that window under Ceiling is applied at once; the gain recovers with the
    /// Release time (ms). Gains and Ceiling are linear.
    /// </summary>
    public class Limiter
    {
        private const float MAX_LOOKAHEAD_MS = 10.0f;

        private float[] m_delay;
        private float[] m_required;
        private int m_writeIndex;
        private float m_gain;

        public float LookAHead { get; set; }
        public float Release { get; set; }
        public float Ceiling { get; set; }
        public float InputGain { get; set; }
        public float OutputGain { get; set; }

        public void Initialize()
        {
            int size = (int)(MAX_LOOKAHEAD_MS * 0.001f * VelteNex.SampleRate) + 1;
            m_delay = new float[size];
            m_required = new float[size];
            for (int i = 0; i < size; i++)
            {
                m_required[i] = 1.0f;
            }
            m_writeIndex = 0;
            m_gain = 1.0f;
        }

        public float Tick(float input)
        {
            int size = m_delay.Length;
            int lookahead = (int)Math.Round(Math.Min(Math.Max(LookAHead, 0.0f), MAX_LOOKAHEAD_MS) * 0.001f * VelteNex.SampleRate);
            lookahead = Math.Min(lookahead, size - 1);

            float x = input * InputGain;
            float peak = Math.Abs(x);
            m_delay[m_writeIndex] = x;
            m_required[m_writeIndex] = peak > Ceiling ? Ceiling / peak : 1.0f;

            // Smallest gain needed by any sample between the one leaving the delay and the newest.
            float target = 1.0f;
            int idx = m_writeIndex;
            for (int k = 0; k <= lookahead; k++)
            {
                target = Math.Min(target, m_required[idx]);
                if (--idx < 0)
                {
                    idx = size - 1;
                }
            }

            if (target < m_gain)
            {
                m_gain = target;
            }
            else
            {
                float releaseSamples = Math.Max(Release, 0.001f) * 0.001f * VelteNex.SampleRate;
                m_gain = target + (m_gain - target) * (float)Math.Exp(-1.0 / releaseSamples);
            }

            int readIndex = m_writeIndex - lookahead;
            if (readIndex < 0)
            {
                readIndex += size;
            }
            float output = m_delay[readIndex] * m_gain * OutputGain;
            if (++m_writeIndex == size)
            {
                m_writeIndex = 0;
            }
            return output;
        }
    }
}
