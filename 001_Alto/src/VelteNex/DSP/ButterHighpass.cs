/*
 * Builds a high-pass filter from a ButterLowpass of the same order and cut-off by subtracting the
 * low-passed signal from the input. Every setter forwards straight to that inner filter.
 */
namespace VelteNex.DSP
{
    public class ButterHighpass
    {
        ButterLowpass lp;

        public ButterHighpass(uint order, double cut_off_Hz, float sample_rate)
        {
            lp = new ButterLowpass(order, cut_off_Hz, sample_rate);
        }

        public void ChangeSampleRate(float sampleRate)
        {
            lp.ChangeSampleRate(sampleRate);
        }

        public void Clear()
        {
            lp.Clear();
        }

        public void FastSetCutOff(double cut_off_Hz)
        {
            lp.FastSetCutOff(cut_off_Hz);
        }

        public void FastSetCutOff(double cut_off_Hz, float sample_rate)
        {
            lp.FastSetCutOff(cut_off_Hz, sample_rate);
        }

        public void SetCutOff(double cut_off_Hz)
        {
            lp.SetCutOff(cut_off_Hz);
        }

        public void SetCutOff(double cut_off_Hz, float sample_rate)
        {
            lp.SetCutOff(cut_off_Hz, sample_rate);
        }

        /// <summary>
        /// Each call advances the inner low-pass, so every input sample must pass through Tick
        /// exactly once and in order.
        /// </summary>
        public float Tick(float x) { return (x - (lp.Tick(x))); }
        public double Tick(double x) { return (x - (lp.Tick(x))); }
    }
}
