using System;

namespace Alto.DSP
{
    /// <summary>
    /// Level conversions and channel-count conversions of interleaved sample data.
    /// </summary>
    public static class Converter
    {
        public static float DBToLinear(float dB)
        {
            return global::VelteNex.DSP.Converter.DBToLinear(dB);
        }

        public static float LinearToDB(float linear)
        {
            return global::VelteNex.DSP.Converter.LinearToDB(linear);
        }

        /// <summary>
        /// Returns one sample per frame, the mean of the frame's channels. The input is unchanged.
        /// </summary>
        public static float[] MultiChannelToMono(float[] data, int channels)
        {
            if (channels <= 1)
                return (float[])data.Clone();

            int frames = data.Length / channels;
            float[] mono = new float[frames];
            for (int n = 0; n < frames; n++)
            {
                float sum = 0.0f;
                for (int c = 0; c < channels; c++)
                    sum += data[n * channels + c];
                mono[n] = sum / channels;
            }
            return mono;
        }

        /// <summary>
        /// Adds channels: output channel c repeats input channel c modulo the input count, so mono
        /// is copied to every channel.
        /// </summary>
        public static float[] ExpandChannels(float[] data, uint fromChannels, uint toChannels)
        {
            uint frames = (uint)data.Length / fromChannels;
            float[] output = new float[frames * toChannels];
            for (uint n = 0; n < frames; n++)
            {
                for (uint c = 0; c < toChannels; c++)
                    output[n * toChannels + c] = data[n * fromChannels + (c % fromChannels)];
            }
            return output;
        }

        /// <summary>
        /// Removes channels: output channel c is the mean of input channels c, c + toChannels, ...,
        /// so stereo to mono averages left and right.
        /// </summary>
        public static float[] ReduceChannels(float[] data, uint fromChannels, uint toChannels)
        {
            uint frames = (uint)data.Length / fromChannels;
            float[] output = new float[frames * toChannels];
            for (uint n = 0; n < frames; n++)
            {
                for (uint c = 0; c < toChannels; c++)
                {
                    float sum = 0.0f;
                    uint count = 0;
                    for (uint i = c; i < fromChannels; i += toChannels)
                    {
                        sum += data[n * fromChannels + i];
                        count++;
                    }
                    output[n * toChannels + c] = sum / count;
                }
            }
            return output;
        }
    }
}
