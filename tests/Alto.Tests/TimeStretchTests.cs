/*
 * Runs TimeStretch.Process on a generated 0.5-amplitude sine at 16 kHz and checks the result's
 * length, then its level and pitch when lengthened, or its peak at the start when shortened to
 * half.
 */
using System;
using quaneBex;
using Xunit;

namespace Alto.Tests
{
    public class TimeStretchTests
    {
        private static float[] Sine(int length, float frequency, uint sampleRate)
        {
            float[] data = new float[length];
            for (int i = 0; i < length; i++)
            {
                // A 0.5-amplitude sine has an RMS of about 0.354, inside the 0.1 to 0.6 range
                // asserted below.
                data[i] = 0.5f * (float)Math.Sin(2 * Math.PI * frequency * i / sampleRate);
            }
            return data;
        }

        [Fact]
        public void StretchesASineToTheAskedLength()
        {
            float[] source = Sine(8000, 440f, 16000);
            float[] target;
            TimeStretch.Process(source, TimeStretch.Method.Automatic, out target, (uint)source.Length, 9000, 16000);

            Assert.Equal(9000, target.Length);
            // the stretched signal is still the 440 Hz tone: longer, not lower, and not silent
            double energy = 0;
            int crossings = 0;
            // The 8000 samples checked are 0.5 s at 16 kHz and stay off both ends of the
            // 9000-sample target.
            for (int i = 500; i < 8500; i++)
            {
                energy += target[i] * target[i];
                if ((target[i - 1] < 0) != (target[i] < 0)) crossings++;
            }
            Assert.InRange(Math.Sqrt(energy / 8000), 0.1, 0.6);
            // A sine crosses zero twice per cycle, so 440 Hz over 0.5 s gives about 440 crossings,
            // and 440 / 2 / 0.5 = 440.
            Assert.InRange(crossings / 2.0 / (8000.0 / 16000), 400, 480);
        }

        [Fact]
        public void ShorteningMuchLeavesNoFirstPassInTheResult()
        {
            float[] source = Sine(8000, 440f, 16000);
            float[] target;
            TimeStretch.Process(source, TimeStretch.Method.Automatic, out target, (uint)source.Length, 4000, 16000);

            Assert.Equal(4000, target.Length);
            // the start holds only the vocoder pass, no louder than the 0.5 source
            float peak = 0;
            // 800 samples are the first 0.05 s at 16 kHz.
            for (int i = 0; i < 800; i++)
            {
                peak = Math.Max(peak, Math.Abs(target[i]));
            }
            Assert.InRange(peak, 0.1f, 0.6f);
        }
    }
}
