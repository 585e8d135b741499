namespace VelteNex.DSP
{
    public static class Interpolation
    {
        /// <summary>
        /// Straight line from a (at 0) to b (at 1).
        /// </summary>
        public static float Linear(float a, float b, float fraction)
        {
            return a + (b - a) * fraction;
        }
    }
}
