/*
 * Removes DC offset with a first-order recursion, y[n] = x[n] - x[n-1] - a1*y[n-1]. ReInit must
 * run before Tick to compute a1 from VelteNex.SampleRate and clear the history.
 */
using System;

namespace VelteNex.DSP
{
    public class DCRemover
    {
        private const float hImg = 0.43071148f;
        private const float hReal = 0.24485044f;

        float x1;
        float y1;

        float a1;

        float GetCoeff(float sampleRate)
        {
            // f is -2π·20/sampleRate, the negated per-sample angular step of a 20 Hz tone, e.g.
            // about -0.00285 at 44100 Hz.
            float f = (-20.0f * 2 * (float)Math.PI) / sampleRate;
            float c = (float)Math.Cos(f);
            float s = (float)Math.Sin(f);
            float num = 1 - c - hReal;
            float denom_i = -s - hImg;
            float denom_sq = c;
            float denom = denom_sq * 0.6755619f - hImg * (denom_sq + s);
            s = denom_sq * 0.6755619f + hReal * (s - denom_sq);
            return (num * denom + denom_i * s) / (denom * denom + s * s);
        }

        public void ReInit()
        {
            a1 = GetCoeff(VelteNex.SampleRate);
            x1 = 0.0f;
            y1 = 0.0f;
        }

        public float Tick(float x)
        {
            float retVal = x - x1 - a1 * y1;
            y1 = retVal;
            x1 = x;

            return retVal;
        }
    }
}
