/*
 * Runs a second-order recursive (biquad) filter in place over one channel of interleaved float
 * audio, keeping the last two inputs and outputs in public fields so that consecutive Filter calls
 * continue one signal. GetPrototype recovers prototype values (k, q, vl, vb, vh) from the current
 * coefficients, and Requantize rebuilds the coefficients from them for a new sample rate. Before
 * Requantize is called, fs must hold the rate the current coefficients were designed for.
 */
using System;
using System.Linq;


namespace Alto.DSP
{
    public class Biquad
    {
        /// <summary>
        /// Filter for a block of multi-channel, floating point data.
        /// </summary>
        public void Filter(float[] audio, uint numChannels, uint channel, uint offsetInFrames, uint lengthInFrames)
        {
            for (uint n = 0; n < lengthInFrames; n++)
            {
                // Frame n+offset of the given channel sits at frame*numChannels + channel. For
                // example, 2 channels, channel 1, offset 3 and n 0 give index 7.
                uint index = (n + offsetInFrames) * numChannels + channel;

                double xn = audio[index];
                // The sum is computed in double and only narrowed to float when it is stored back
                // into the buffer.
                double yn = b0 * xn + b1 * x1 + b2 * x2 - a1 * y1 - a2 * y2;
                audio[index] = (float)yn;

                // The history shifts only after the output is written. Shifting earlier would feed
                // the new sample into its own output.
                x2 = x1;
                x1 = xn;
                y2 = y1;
                y1 = yn;
            }
        }

        /// <summary>
        /// Reset all history/memory, that is x1, x2, y1, y2 are set to 0.0.
        /// </summary>
        public void ResetHistory()
        {
            // Call this before filtering an unrelated block, or the previous block's last samples
            // leak into the first two outputs.
            x1 = 0.0;
            x2 = 0.0;
            y1 = 0.0;
            y2 = 0.0;
        }

        /// <summary>
        /// Extract prototype filter magnitude response squared values
        /// from biquad coefficients.
        /// </summary>
        public BiquadPrototype GetPrototype()
        {
            double temp1 = a1 - 2.0;
            double temp2 = a1;
            double temp3 = -a1 - 2.0;
            double temp4 = a2 - 1.0;
            double temp5 = a2 + 1.0;
            double temp6 = -a2 + 1.0;
            // temp7 is the shared denominator of k2power and q2power. With degenerate coefficients
            // it is zero, and both results become non-finite.
            double temp7 = temp5 * temp1 - temp2 * temp4;
            double k2power = (temp5 * temp3 - temp2 * temp6) / temp7;
            double q2power = (temp1 * temp6 - temp4 * temp3) / temp7;
            double temp8 = 1.0 + q2power + k2power;

            BiquadPrototype prototype = new BiquadPrototype();
            prototype.k = Math.Sqrt(k2power);
            prototype.q = prototype.k / q2power;
            prototype.vb = 0.5 * temp8 * (b0 - b2) / q2power;
            prototype.vl = 0.25 * temp8 * (b0 + b1 + b2) / k2power;
            prototype.vh = 0.25 * temp8 * (b0 - b1 + b2);

            return prototype;
        }

        /// <summary>
        /// Recalculate all equation coefficients based on
        /// new sampling rate.
        /// </summary>
        public void Requantize(double newFs)
        {
            if (fs == newFs)
                return;

            BiquadPrototype prototype = GetPrototype();
            // Requantize passes the prototype angle atan(k) through the ratio of the old rate to
            // the new one, then back through tan. For example, going from 48000 to 96000 halves
            // the angle.
            double argTan = Math.Tan((fs / newFs) * Math.Atan(prototype.k));
            double temp1 = argTan * argTan;
            double temp2 = argTan / prototype.q;
            double temp0 = 1.0 + temp2 + temp1;

            a1 = 2.0 * (temp1 - 1.0) / temp0;
            a2 = (1.0 - temp2 + temp1) / temp0;
            b0 = (prototype.vh + prototype.vb * temp2 + prototype.vl * temp1) / temp0;
            b1 = 2.0 * (prototype.vl * temp1 - prototype.vh) / temp0;
            b2 = (prototype.vh - prototype.vb * temp2 + prototype.vl * temp1) / temp0;

            // The rate is updated last, so a later Requantize measures from the new rate.
            fs = newFs;
        }

        public double fs;
        public double a1;
        public double a2;
        public double b0;
        public double b1;
        public double b2;

        public double x1;
        public double x2;
        public double y1;
        public double y2;
    }
}
