namespace VelteNex.DSP
{
    /// <summary>
    /// Sample-and-hold: each input sample is held for factor frames.
    /// </summary>
    public class Decimator
    {
        private uint m_factor = 1;
        private uint m_count;
        private float m_held;

        public void Init(uint factor)
        {
            // A factor of 0 is treated as 1, which passes the input straight through.
            m_factor = factor < 1 ? 1 : factor;
            Reset();
        }

        public void Reset()
        {
            m_count = 0;
            m_held = 0.0f;
        }

        public float Tick(float x)
        {
            // A new input is taken only when the count is 0: with factor 3, x0 is returned for
            // three calls, then x3.
            if (m_count == 0)
            {
                m_held = x;
            }
            if (++m_count >= m_factor)
            {
                m_count = 0;
            }
            return m_held;
        }
    }
}
