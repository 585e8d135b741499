/*
 * Forms a bandpass by passing each sample through a ButterHighpass at the low cutoff and then a
 * ButterLowpass at the high cutoff, both of the same order. Each setter forwards the low value to
 * the highpass and the high value to the lowpass. Nothing here checks that low is below high.
 */
using System;

namespace VelteNex.DSP
{
    public class ButterBandpass
    {
        private ButterLowpass lp;
        private ButterHighpass hp;

        /// <summary>
        /// Note the crossing of arguments: the high edge configures the lowpass and the low edge
        /// configures the highpass.
        /// </summary>
        public ButterBandpass(uint order, double low_cut_off_Hz, double high_cut_off_Hz, float sample_rate)
        {
            lp = new ButterLowpass(order, high_cut_off_Hz, sample_rate);
            hp = new ButterHighpass(order, low_cut_off_Hz, sample_rate);
        }

        public void Clear()
        {
            lp.Clear();
            hp.Clear();
        }

        public void ChangeSampleRate(float sampleRate)
        {
            lp.ChangeSampleRate(sampleRate);
            hp.ChangeSampleRate(sampleRate);
        }

        public void FastSetCutOff(double low_cut_off_Hz, double high_cut_off_Hz)
        {
            lp.FastSetCutOff(high_cut_off_Hz);
            hp.FastSetCutOff(low_cut_off_Hz);
        }

        public void FastSetCutOff(double low_cut_off_Hz, double high_cut_off_Hz, float sample_rate)
        {
            lp.FastSetCutOff(high_cut_off_Hz, sample_rate);
            hp.FastSetCutOff(low_cut_off_Hz, sample_rate);
        }

        public void SetCutOff(double low_cut_off_Hz, double high_cut_off_Hz)
        {
            lp.SetCutOff(high_cut_off_Hz);
            hp.SetCutOff(low_cut_off_Hz);
        }

        /// <summary>
        /// Each edge setter touches only the one stage that owns that edge, leaving the other
        /// stage's cutoff as it was.
        /// </summary>
        public void SetLowCutOff(double low_cut_off_Hz)
        {
            hp.SetCutOff(low_cut_off_Hz);
        }

        public void SetHighCutOff(double high_cut_off_Hz)
        {
            lp.SetCutOff(high_cut_off_Hz);
        }

        public void SetCutOff(double low_cut_off_Hz, double high_cut_off_Hz, float sample_rate)
        {
            lp.SetCutOff(high_cut_off_Hz, sample_rate);
            hp.SetCutOff(low_cut_off_Hz, sample_rate);
        }

        // Float Version
        public float Tick(float x)
        {
            // The highpass runs first and its output feeds the lowpass.
            return lp.Tick(hp.Tick(x));
        }

        public double Tick(double x)
        {
            return lp.Tick(hp.Tick(x));
        }
    }
}
