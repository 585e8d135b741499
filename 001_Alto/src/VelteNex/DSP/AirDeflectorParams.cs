namespace VelteNex.DSP
{
    /// <summary>
    /// Settings of one air deflector of a spectral model: level, gustiness, centre frequency and Q.
    /// </summary>
    public class AirDeflectorParams
    {
        public float Amp { get; set; }
        public float GustinessOffset { get; set; }
        public float CenterFreq { get; set; }
        public float Q { get; set; }

        public AirDeflectorParams(float amp, float gustinessOffset, float centerFreq, float q)
        {
            Amp = amp;
            GustinessOffset = gustinessOffset;
            CenterFreq = centerFreq;
            Q = q;
        }
    }
}
