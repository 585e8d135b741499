namespace VelteNex.DSP
{
    /// <summary>
    /// Decoded mono samples of the audio file being analysed.
    /// </summary>
    public class WaveFile
    {
        public float[] Data { get; set; }
    }
}
