using System;

namespace VelteNex.DSP
{
    /// <summary>
    /// Attack/release envelope follower on the rectified (Peak) or squared (RMS) signal; the state
    /// carries over from one block to the next.
    /// </summary>
    public class EnvelopeDetector
    {
        public enum DetectionMode
        {
            Peak,
            RMS
        }

        private readonly float m_attackCoef;
        private readonly float m_releaseCoef;
        private readonly DetectionMode m_mode;
        private float m_envelope;

        public EnvelopeDetector(float attackTime, float releaseTime, float sampleRate, DetectionMode mode)
        {
            m_attackCoef = TimeToCoef(attackTime, sampleRate);
            m_releaseCoef = TimeToCoef(releaseTime, sampleRate);
            m_mode = mode;
        }

        public void GetEnvelope(float[] data, out float[] envelope)
        {
            envelope = new float[data.Length];
            for (int i = 0; i < data.Length; i++)
            {
                float v = m_mode == DetectionMode.Peak ? Math.Abs(data[i]) : data[i] * data[i];
                float coef = v > m_envelope ? m_attackCoef : m_releaseCoef;
                m_envelope = coef * m_envelope + (1.0f - coef) * v;
                envelope[i] = m_mode == DetectionMode.Peak ? m_envelope : (float)Math.Sqrt(m_envelope);
            }
        }

        /// <summary>
        /// A time of 0 follows the signal instantly.
        /// </summary>
        private static float TimeToCoef(float time, float sampleRate)
        {
            return time > 0.0f ? (float)Math.Exp(-1.0 / (time * sampleRate)) : 0.0f;
        }
    }
}
