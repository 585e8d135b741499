using Alto;

namespace VelteNex.DSP
{
    /// <summary>
    /// A mean filter used as a simple low pass filtering
    /// The order is the size of the filter
    /// </summary>
    public class MeanFilter
    {

        private MathUtils.KahanSum mean;
        private int m_length;

        /// <summary>
        /// A larger size gives heavier smoothing. Size 0 makes the coefficient 1, so input passes
        /// through unchanged.
        /// </summary>
        public MeanFilter(int size)
        {
            m_length = size;
            mean = new MathUtils.KahanSum();
        }

        public void Reset()
        {
            mean.Reset();
        }

        public float Tick(float input)
        {
            // This is a one-pole smoother with coefficient 1/(size+1). For size 3, each sample
            // moves the output a quarter of the way toward the input.
            mean.Add((input - mean.Sum) / (m_length + 1.0f));
            return mean.Sum;
        }
    }
}
