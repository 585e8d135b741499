/*
 * Plays a sample buffer at a pitch-shifted rate, one output per Tick, by reading a fractional
 * position and linearly interpolating between neighbouring samples. The constructor or
 * SetPlayBackSpeedFromCent turns cents into a per-sample step. Tick scales by Gain and advances
 * the position, and Loop decides whether passing the end wraps the position or sets Done. Reset
 * rewinds and may swap in a new buffer.
 */
using Alto;
using System;
using System.Linq;

namespace VelteNex.DSP
{
    /// <summary>
    /// GrooveをC#に移植。
    /// oneshotを意識して割と適当な書き方になってる
    /// </summary>
    public class Groove
    {
        private float m_amp;
        private float m_inc;
        public float Gain { get { return m_amp; } set { m_amp = value; } }


        private bool m_bDone;
        public bool Done { get { return m_bDone; } set { m_bDone = value; } }

        //ループするかどうか
        private bool m_loop = true;
        public bool Loop { get { return m_loop; } set { m_loop = value; } }

        private MathUtils.KahanSum m_index;
        private float[] m_buffer;

        const float m_12toneBase = 1.05946311f;


        /// <summary>
        /// バッファ、音程、振幅、ループするかどうか
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="pitch"></param>
        /// <param name="amp"></param>
        /// <param name="loop"></param>
        public Groove(float[] buffer, float pitch, float amp, bool loop)
        {
            m_index = new MathUtils.KahanSum();
            // The step is 1.05946311 raised to pitch/100, so 0 cents steps by 1.0 and 1200 cents
            // by about 2.0.
            m_inc = (float)Math.Pow(m_12toneBase, pitch / 100.0);
            m_amp = amp;
            m_buffer = buffer;
            m_loop = loop;
            m_bDone = false;
        }

        public void Reset()
        {
            m_bDone = false;
            m_index.Reset();
        }

        public void Reset(float[] audioData)
        {
            m_buffer = audioData;
            m_bDone = false;
            m_index.Reset();
        }

        public void SetPlayBackSpeedFromCent(float pitch)
        {
            m_inc = (float)Math.Pow(m_12toneBase, pitch / 100.0);
        }

        public float Tick()
        {
            float result = 0.0f;

            if (!m_bDone)
            {
                var intPart = (int)m_index.Sum;
                var fraction = (m_index.Sum - intPart);
                int nextI = intPart + 1;
                // At position 3.25 in a 4-sample buffer, intPart is 3, fraction 0.25 and nextI
                // wraps from 4 to 0, giving 0.75·b[3] + 0.25·b[0].
                if (nextI >= m_buffer.Length)
                {
                    nextI = nextI - (nextI / m_buffer.Length) * m_buffer.Length;
                }
                var base1 = m_buffer[intPart];
                var base2 = m_buffer[nextI];
                result = base1 * (1.0f - fraction) + base2 * fraction;

                result *= Gain;
                m_index.Add(m_inc);
                if(m_index.Sum >= m_buffer.Length)
                {
                    if(m_loop == true)
                    {
                        // Only the whole-number part is removed and the fraction is kept, so 4.25
                        // becomes 0.25.
                        m_index.Minus((float)Math.Floor(m_index.Sum));
                    }
                    else
                    {
                        // Once Done is set, every later Tick returns 0 until a Reset clears it.
                        m_bDone = true;
                    }
                }
            }

            return result;
        }
    }
}
