/*
 * Four-stage nonlinear ladder lowpass with a one-pole DC-blocking highpass after it. Each stage
 * integrates toward a tanh-saturated input, and the last stage's previous output is fed back,
 * scaled by 4 * Resonance. State carried between samples lives in ya1..yd1 and wa1..wc1; Reset
 * clears all of it.
 */
using Alto;
using System;
using System.Linq;

namespace VelteNex.DSP
{
    public class MoogFilter
    {
        private float m_freq;
        private float m_res;

        /// <summary>
        /// Cutoff is a normalized frequency in cycles per sample, clamped at 0.5 (Nyquist) with no
        /// lower bound.
        /// </summary>
        public float Cutoff { get { return m_freq; } set { m_freq = Math.Min(0.5f, value); } }
        public float Resonance { get { return m_res; } set { m_res = value; } }

        float lowPassX1;
        float lowPassY1;

        double v;
        double ya1= 0;
        double wa1;
        double yb1 = 0;
        double wb1;
        double yc1 = 0;
        double wc1;
        double yd1 = 0;

        public MoogFilter()
        {
            // v scales the tanh saturation curve: tanh(x / v) with v = 2.
            v = 2;
            ya1 = 0;
            wa1 = 0;
            yb1 = 0;
	        wb1 = 0;
            yc1 = 0;
            wc1 = 0;
            yd1 = 0;
        }

        public void Reset()
        {
            ya1 = 0;
            wa1 = 0;
            yb1 = 0;
            wb1 = 0;
            yc1 = 0;
            wc1 = 0;
            yd1 = 0;

            lowPassY1 = 0;
            lowPassX1 = 0;
        }

        public float Tick (float input)
        {
            double x = input;

            // Per-sample coefficient, e.g. cutoff 0.01 gives g = 1 - exp(-0.0628) ≈ 0.0609.
            double g = 1 - Math.Exp(-2 * Math.PI * m_freq);

            // The feedback uses the previous sample's last-stage output yd1, so the resonance loop
            // has one sample of delay.
            double stageInput = ya1 + v* g * (Math.Tanh((x - 4 * m_res * yd1) / v) - wa1);
            double yaRes = (float)Math.Tanh(stageInput / v);
            double yb = yb1 + v *  g * (yaRes- wb1);

            double stageInput2 = (float)Math.Tanh(yb / v);
            double yc = yc1 + v * g*(stageInput2 - wc1);

            double stageInput3 = (float)Math.Tanh(yc / v);
            // The last stage subtracts the tanh of its own previous output, since no wd1 is
            // cached.
            double yd = yd1 + v * g * (stageInput3 - Math.Tanh(yd1 / v));

            float outputValue = (float)yd;

            // Caches each stage's output and its tanh so the next sample reuses them instead of
            // recomputing.
            ya1 = stageInput;
            wa1 = yaRes;

            yb1 = yb;
            wb1 = stageInput2;

            yc1 = yc;
            wc1 = stageInput3;

            yd1 = yd;

            // highpass 6dB
            float filteredValue = outputValue - lowPassX1 + 0.9995f * lowPassY1;
            // First-order highpass y = x - x1 + 0.9995 * y1; a pole this close to 1 removes only
            // DC and very low frequencies.
            lowPassY1 = filteredValue;
            lowPassX1 = outputValue;
            return filteredValue;
        }
    }
}
