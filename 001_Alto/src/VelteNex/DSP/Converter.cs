using System;

namespace VelteNex.DSP
{
    /// <summary>
    /// Level conversions between decibels and linear amplitude.
    /// </summary>
    public static class Converter
    {
        public static float DBToLinear(float dB)
        {
            return (float)Math.Pow(10.0, dB / 20.0);
        }

        /// <summary>
        /// Silence is given a -200 dB floor instead of minus infinity.
        /// </summary>
        public static float LinearToDB(float linear)
        {
            return linear > 1e-10f ? (float)(20.0 * Math.Log10(linear)) : -200.0f;
        }

        public static float MsToSample(float ms, float sampleRate)
        {
            return ms * 0.001f * sampleRate;
        }
    }
}
