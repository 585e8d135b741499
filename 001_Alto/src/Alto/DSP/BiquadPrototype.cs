namespace Alto.DSP
{
    /// <summary>
    /// Analog prototype of a biquad: warped frequency k, quality q and the band-pass, low-pass and
    /// high-pass gains the coefficients are built from (see Biquad.GetPrototype/Requantize).
    /// </summary>
    public class BiquadPrototype
    {
        public double k;
        public double q;
        public double vb;
        public double vl;
        public double vh;
    }
}
