using System;

namespace VelteNex.DSP
{
    /// <summary>
    /// Rounds samples to the levels of a signed integer of the given bit count.
    /// </summary>
    public class Quantifier
    {
        private float m_steps = 128.0f;

        public void Init(uint numBits)
        {
            m_steps = (float)Math.Pow(2.0, Math.Max(numBits, 1u) - 1);
        }

        public float Tick(float x)
        {
            float q = (float)Math.Round(x * m_steps) / m_steps;
            return Math.Max(-1.0f, Math.Min(q, 1.0f));
        }
    }
}
