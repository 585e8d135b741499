/*
 * Sine LFO whose depth ramps linearly from 0 to Amount between StartTime and StartTime +
 * AttackTime, both in seconds. Initialize converts those times to sample offsets and zeroes the
 * counters; neither constructor calls it, so call Initialize before ticking. Tick derives the
 * phase from the sample index rather than accumulating it.
 */
using System;

namespace VelteNex.DSP
{
    public class LFOBasic
    {

        /// <summary>
        /// The Rate setter recomputes the radians per sample immediately, e.g. 10 Hz at 48000 Hz
        /// gives about 0.001309.
        /// </summary>
        public float Rate { get { return m_rate; } set { m_rate = value; m_normalizedRate = 6.2831855f * m_rate / VelteNex.SampleRate;  } }
        public float Amount { get { return m_amount; } set { m_amount = value; } }
        public float StartTime { get { return m_startTime; } set { m_startTime = value; } }
        /// <summary>
        /// Changing AttackTime only takes effect at the next Initialize, which recomputes
        /// m_sustainOffset.
        /// </summary>
        public float AttackTime { get { return m_attackTime; } set { m_attackTime = value;  } }
      
        private float m_rate = 10;
        private float m_amount = 0.3f;
        private float m_startTime;
        private uint m_startOffset;
        private float m_attackTime = 1.0f;
        private uint m_sustainOffset;

        private uint m_index = 0;
        private float m_normalizedRate;
        private float m_lastPhase = 0;
        private uint m_numCycles = 0;

        private const double PI2 = 6.2831854820251465;

        public LFOBasic()
        {
            
        }

        public LFOBasic(float rate, float amount, float start, float attack)
        {
            m_rate = rate;
            m_amount = amount;
            m_startTime = start;
            m_attackTime = attack;
        }

        public void Initialize()
        {
            m_startOffset = (uint)(m_startTime * VelteNex.SampleRate);
            m_sustainOffset = (uint)((m_startTime + m_attackTime) * VelteNex.SampleRate);
            m_normalizedRate = 6.2831855f * m_rate / VelteNex.SampleRate;
            m_index = 0;
            m_numCycles = 0;
        }
        
        public float Tick()
        {
            float x = 0;

            if (m_index < m_startOffset)
            {
                x = 0;
            }
            else if (m_index >= m_startOffset && m_index < m_sustainOffset)
            {
                // Linear attack, e.g. start 0.5 s and attack 1 s at 48000 Hz give offsets 24000
                // and 72000, so index 48000 yields 0.5.
                x = (float)(m_index - m_startOffset) / (float)(m_sustainOffset - m_startOffset);
            }
            else if (m_index >= m_sustainOffset)
            {
                x = 1;
            }

            // The phase is recomputed from the index each call, so there is no accumulated phase
            // state to reset beyond m_index.
            float phase = (float)m_index * m_normalizedRate;

            float outputValue = m_amount * x * (float)System.Math.Sin(phase);

            // Counts cycles started: the first sample counts as one, then each crossing of a
            // multiple of 2π adds one.
            if (m_index == 0)
            {
                ++m_numCycles;
            }
            else if (Math.Floor(phase / PI2) > Math.Floor(m_lastPhase / PI2))
            {
                ++m_numCycles;
            }

            m_lastPhase = phase;
            ++m_index;
            return outputValue;
        }

    }
}
