// Replaces the audio I/O library's sample-rate converter tsugi.DSP.Src: band-limited
// interpolation with a Blackman-windowed sinc kernel, cut off at the lower of the two Nyquist
// frequencies.
using System;
using System.Collections.Generic;
using tsugi.Io;

namespace tsugi.DSP
{
    public class Src : IDisposable
    {
        private const int ZeroCrossings = 16;
        private const int TableResolution = 512;

        private readonly int m_channels;
        private readonly double m_ratio;
        private readonly double m_cutoff;
        private readonly double m_halfWidth;
        private readonly double[] m_kernel;
        private List<float> m_pending = new List<float>();

        /// <summary>ratio is the output rate over the input rate, e.g. 44100 / 48000.</summary>
        public Src(int channels, double ratio)
        {
            if (channels <= 0 || !(ratio > 0))
                throw new ArgumentOutOfRangeException(channels <= 0 ? "channels" : "ratio");
            m_channels = channels;
            m_ratio = ratio;
            m_cutoff = Math.Min(1.0, ratio);
            m_halfWidth = ZeroCrossings / m_cutoff;
            m_kernel = new double[(int)Math.Ceiling(m_halfWidth * TableResolution) + 2];
            for (int i = 0; i < m_kernel.Length; i++)
            {
                double d = (double)i / TableResolution;
                if (d >= m_halfWidth)
                    break;
                double u = Math.PI * m_cutoff * d;
                double sinc = u == 0 ? 1.0 : Math.Sin(u) / u;
                double w = Math.PI * d / m_halfWidth;
                m_kernel[i] = m_cutoff * sinc * (0.42 + 0.5 * Math.Cos(w) + 0.08 * Math.Cos(2 * w));
            }
        }

        private double Kernel(double d)
        {
            double x = Math.Abs(d) * TableResolution;
            int i = (int)x;
            if (i >= m_kernel.Length - 1)
                return 0;
            double frac = x - i;
            return m_kernel[i] + (m_kernel[i + 1] - m_kernel[i]) * frac;
        }

        /// <summary>
        /// Takes inCount interleaved input samples. Input is gathered until endOfInput; then the
        /// whole signal is converted, ceil(frames * ratio) frames, and written to output from
        /// outOffset, at most outCount samples. Returns the samples written (0 when cancelled or
        /// still gathering).
        /// </summary>
        public int Process(float[] input, int inOffset, int inCount, bool endOfInput, ref float[] output, int outOffset, int outCount, Progress progress, out bool wasCancelled)
        {
            wasCancelled = false;
            for (int i = 0; i < inCount; i++)
                m_pending.Add(input[inOffset + i]);
            if (!endOfInput)
                return 0;

            float[] x = m_pending.ToArray();
            m_pending.Clear();
            int frames = x.Length / m_channels;
            long outFrames = Math.Min((long)Math.Ceiling(frames * m_ratio), outCount / m_channels);

            if (m_ratio == 1.0)
            {
                Array.Copy(x, 0, output, outOffset, outFrames * m_channels);
                return (int)outFrames * m_channels;
            }

            double[] weights = new double[(int)(2 * m_halfWidth) + 3];
            double[] acc = new double[m_channels];
            for (long j = 0; j < outFrames; j++)
            {
                double t = j / m_ratio;
                int first = (int)Math.Ceiling(t - m_halfWidth);
                int last = (int)Math.Floor(t + m_halfWidth);
                double sum = 0;
                for (int k = first; k <= last; k++)
                {
                    double w = Kernel(t - k);
                    weights[k - first] = w;
                    sum += w;
                }
                Array.Clear(acc, 0, m_channels);
                for (int k = Math.Max(first, 0); k <= last && k < frames; k++)
                {
                    double w = weights[k - first];
                    int p = k * m_channels;
                    for (int c = 0; c < m_channels; c++)
                        acc[c] += w * x[p + c];
                }
                // Dividing by the kernel's sum keeps the gain at exactly 1 for a constant signal.
                long o = outOffset + j * m_channels;
                for (int c = 0; c < m_channels; c++)
                    output[o + c] = (float)(sum != 0 ? acc[c] / sum : 0);

                if (progress != null && (j & 4095) == 4095 && progress((uint)(100 * j / outFrames), "Converting sample rate"))
                {
                    wasCancelled = true;
                    return 0;
                }
            }
            return (int)outFrames * m_channels;
        }

        public void Dispose()
        {
            m_pending = new List<float>();
        }
    }
}
