/*
 * Resamples a stored curve to a coarse number of points by linear interpolation. Assign copies the
 * curve and empties the cache. Process turns a length into ceil(length / 64) points and returns
 * the cached array for that count if there is one; otherwise it builds a new array and caches it.
 */
using System.Collections.Generic;

namespace VelteNex.Data
{
    public class Curve : Modulator
    {
        public Curve()
        {
            m_name = "Curve";
            m_signalCache = new Dictionary<uint, float[]>();
        }

        public void Assign(float[] data)
        {
            m_signalCache = new Dictionary<uint, float[]>();

            if (data == null || data.Length == 0)
            {
                // A null or empty curve is stored as the single value 1.
                m_buffer = new float[] { 1 };
                return;
            }

            m_buffer = new float[data.Length];
            for (int i = 0; i < data.Length; ++i)
            {
                m_buffer[i] = data[i];
            }
        }

        public override bool Initialize()
        {
            return true;
        }

        public override float[] Process(uint length)
        {
            //  64 in this case is just an arbitrary number used for caching.
            double blockSize = length / 64.0;
            uint bSize = (uint)blockSize;
            if (bSize < blockSize) ++bSize;
            // Cached arrays are returned as the same instance. Lengths 0 to 64 give at most one
            // point and return {1}.
            if (m_signalCache.ContainsKey(bSize))
            {
                return m_signalCache[bSize];
            }
            else if (m_buffer == null || bSize <= 1)
            {
                return new float[] { 1 };
            }

            Alto.MathUtils.KahanSumDouble progress = new Alto.MathUtils.KahanSumDouble();
            float[] dst = new float[bSize];
            // The first point falls on buffer index 0 and the last on Length - 1. For [0,1,0] with
            // 4 points the step is 2/3, giving 0, 0.667, 0.667, 0.
            double ratio = ((double)(m_buffer.Length - 1)) / (bSize - 1);
            for (uint i = 0; i < bSize; ++i)
            {
                double tmp = progress.Sum;
                uint bot = (uint)tmp, top = bot + 1;
                float bval = (float)m_buffer[bot], tval = 0;
                if (top < m_buffer.Length)
                {
                    tval = (float)m_buffer[top];
                    float remainder = (float)(tmp - bot);
                    dst[i] = bval * (1 - remainder) + tval * remainder;
                }
                else
                {
                    dst[i] = bval;
                }
                progress.Add(ratio);
            }

            m_signalCache.Add(bSize, dst);
            return dst;
        }

        public override bool Terminate()
        {
            return true;
        }

        #region Private Member

        private float[] m_buffer;

        #endregion
    }
}
