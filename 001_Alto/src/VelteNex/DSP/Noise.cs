/*
 * White noise uniform in [-1, 1) from System.Random; the seeded constructor gives a repeatable
 * sequence.
 */
using Alto;
using System;

namespace VelteNex.DSP
{
    public class Noise
    {
        System.Random m_random;

        public Noise()
        {
            m_random = new System.Random();
        }

        public Noise(int seed)
        {
            m_random = new System.Random(seed);
        }

        public float Tick()
        {
            return 2.0f * (float)m_random.NextDouble() - 1.0f;
        }
    }

    
}
