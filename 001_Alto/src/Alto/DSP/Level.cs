/*
 * Computes the root-mean-square level of all interleaved samples, pooling every channel, and
 * returns it in decibels through Converter.LinearToDB.
 */
using System;
using ChannelMapping = AltoPlugIns.ChannelMapping;


namespace Alto.DSP
{
    public static class Level
    {
        public static float RMS(float[] data, uint channels, ChannelMapping channelMapping)
        {
            // Integer division leaves out trailing samples that do not fill a whole frame.
            uint frames = (uint)data.Length / channels;

            float rms = 0.0f;
            for (int n = 0; n < frames; ++n)
            {
                for (uint channel = 0; channel < channels; ++channel)
                {
                    float v = data[n * channels + channel];
                    rms += (v * v);
                }
            }
            // The divisor is the total sample count; for example, 2 channels × 100 frames divide
            // by 200.
            rms /= channels * frames;
            rms = (float)System.Math.Sqrt(rms);
            rms = Converter.LinearToDB(rms);

            return rms;
        }
    }
}
