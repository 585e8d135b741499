/*
 * Wavetable oscillator that reads a float table at a fractional index. The index advances each
 * sample by Frequency * table length / SampleRate and is truncated without interpolation. When not
 * looping, the first wrap past the table end sets Done, and Tick returns 0 from then on.
 */
using System;

namespace VelteNex.DSP
{
    public class Oscillator
    {
        System.Random m_random = new System.Random();
        float m_level = 1.0f;
        float m_frequency = 440.0f;
        float m_index;
        float m_inc;
        float[] m_table;
        int m_tableLength;
        bool m_bDone;
        bool m_bLooping;
        float m_start;

        /// <summary>
        /// The constructor leaves the increment at 0, so set Shape or Frequency before ticking, or
        /// Tick keeps returning the same table entry.
        /// </summary>
        public float[] Shape { get { return m_table; } set { m_table = value; m_tableLength = m_table.Length; m_inc = m_frequency* m_tableLength/VelteNex.SampleRate;  } }
        public float Level { get { return m_level; } set { m_level = value; } }
        public bool Done { get { return m_bDone; } set { m_bDone = value; } }
        public bool Looping { get { return m_bLooping; } set { m_bLooping = value; } }
        public float Frequency { get { return m_frequency; } set { m_frequency = value; m_inc = m_frequency* m_tableLength/VelteNex.SampleRate; } }
        /// <summary>
        /// Start is a fraction of the table, e.g. 0.25 with 1024 entries gives index 256, truncated
        /// through uint.
        /// </summary>
        public float Start { get { return m_start; } set { m_start = value; m_index = (uint)(m_start * m_tableLength); } }
       

        public Oscillator(float[] table)
        {
            m_index = 0;
            m_table = table;
            m_tableLength = m_table.Length;
            m_bDone = false;
        }

        public float Tick()
        {
            
            if (m_table == null || m_bDone == true)
                return 0;

            // Truncates the fractional index to an entry, e.g. 3.7 reads entry 3.
            float outputValue = m_table[(uint)m_index];

            outputValue *= m_level;

            m_index += m_inc;

            // A loop rather than an if handles increments longer than the table, e.g. length 1024,
            // index 1023.5 plus 2 gives 1.5.
            while (m_index >= m_tableLength)
            {
                m_index -= m_tableLength;

                if (m_bLooping == false)
                    m_bDone = true;
            }

            // Negative frequencies wrap backwards here; this path never sets Done.
            while (m_index < 0)
            {
                m_index += m_tableLength;
            }

            return outputValue;
        }

    }
}
