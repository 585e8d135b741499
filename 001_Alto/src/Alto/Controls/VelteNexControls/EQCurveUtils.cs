using System;
using System.Collections.Generic;
using System.Drawing;
using Alto;

namespace VelteNex.DSP
{
    /// <summary>
    /// Frequency response of a filter chain, one value per pixel column.
    /// </summary>
    public class EQCurveData
    {
        /// <summary>Frequency in Hz of each column.</summary>
        public float[] Frequencies { get; set; }
        /// <summary>Response of each column, in the unit that was asked for.</summary>
        public float[] FrequencyResponse { get; set; }
    }

    /// <summary>
    /// Computes the curves drawn by the filter and EQ panels. Columns are spread over 20 Hz to
    /// 20 kHz (or Nyquist) with the same exponential scale the EQ editor uses (1 kHz mid point).
    /// </summary>
    public static class EQCurveUtils
    {
        public enum Unit
        {
            dB,
            Linear
        }

        private const float FREQUENCY_MINIMUM = 20.0f;
        private const float FREQUENCY_MAXIMUM = 20000.0f;
        private const float FREQUENCY_MIDDLE = 1000.0f;
        /// <summary>dB span of the filter panel graph: top is +24 dB, bottom is -48 dB.</summary>
        private const float FILTER_GRAPH_MAXIMUM_DB = 24.0f;
        private const float FILTER_GRAPH_MINIMUM_DB = -48.0f;

        /// <summary>
        /// Sums the response of every enabled filter. Values are clamped to minimum..maximum.
        /// </summary>
        public static EQCurveData BiquadsToFrequencyResponse(List<MultiTypesEQFilter> filters, float sampleRate, int width, Unit unit, float maximum, float minimum)
        {
            int count = Math.Max(width, 1);
            float[] frequencies = GetColumnFrequencies(count, sampleRate);
            float[] response = new float[count];
            for (int i = 0; i < count; i++)
            {
                double dB = 0.0;
                if (filters != null)
                {
                    foreach (MultiTypesEQFilter filter in filters)
                    {
                        if (!filter.Enable) continue;
                        // Order is b0, b1, b2, a1, a2 with a0 = 1.
                        float[] c = filter.FilterCoefficients;
                        dB += MagnitudeDB(frequencies[i], sampleRate, c[0], c[1], c[2], c[3], c[4]);
                    }
                }
                float value = unit == Unit.dB ? (float)dB : (float)Math.Pow(10.0, dB / 20.0);
                response[i] = Math.Max(minimum, Math.Min(maximum, value));
            }
            return new EQCurveData { Frequencies = frequencies, FrequencyResponse = response };
        }

        /// <summary>
        /// Response of a multi-mode filter, as points whose X is the pixel column and whose Y is
        /// the fraction 0..1 of the graph height (+24 dB at 1, -48 dB at 0).
        /// </summary>
        public static List<PointF> GetFrequencyResponseFromFilter(MultiModeFilter.Type type, float cutoff, float resonance, int width)
        {
            float sampleRate = VelteNex.SampleRate;
            int count = Math.Max(width, 1);
            float[] frequencies = GetColumnFrequencies(count, sampleRate);
            float[] coeff = null;
            if (type != MultiModeFilter.Type.None)
            {
                // The 24 dB ladder has no biquad coefficients; it is drawn as two 12 dB low-pass
                // sections.
                MultiModeFilter filter = new MultiModeFilter(type == MultiModeFilter.Type.Lowpass24dB ? MultiModeFilter.Type.Lowpass12dB : type);
                filter.Reset(cutoff / sampleRate, Math.Max(resonance, 0.01f));
                coeff = filter.FilterCoeff;
            }
            List<PointF> points = new List<PointF>(count);
            for (int i = 0; i < count; i++)
            {
                double dB = 0.0;
                if (coeff != null)
                {
                    // Biquad.FilterCoeff order is a0, a1, a2 (numerator), b1, b2 (denominator).
                    dB = MagnitudeDB(frequencies[i], sampleRate, coeff[0], coeff[1], coeff[2], coeff[3], coeff[4]);
                    if (type == MultiModeFilter.Type.Lowpass24dB) dB *= 2.0;
                }
                float y = (float)((dB - FILTER_GRAPH_MINIMUM_DB) / (FILTER_GRAPH_MAXIMUM_DB - FILTER_GRAPH_MINIMUM_DB));
                points.Add(new PointF(i, Math.Max(0.0f, Math.Min(1.0f, y))));
            }
            return points;
        }

        private static float[] GetColumnFrequencies(int count, float sampleRate)
        {
            float upper = Math.Min(FREQUENCY_MAXIMUM, sampleRate / 2.0f);
            float[] frequencies = new float[count];
            for (int i = 0; i < count; i++)
            {
                float index = count > 1 ? (float)i / (count - 1) : 0.0f;
                frequencies[i] = AudioUtils.IndexToExp(index, FREQUENCY_MINIMUM, upper, FREQUENCY_MIDDLE);
            }
            return frequencies;
        }

        /// <summary>
        /// |H| in dB of (n0 + n1 z^-1 + n2 z^-2) / (1 + d1 z^-1 + d2 z^-2) at the given frequency.
        /// </summary>
        private static double MagnitudeDB(double frequency, double sampleRate, double n0, double n1, double n2, double d1, double d2)
        {
            double w = 2.0 * Math.PI * frequency / sampleRate;
            double nRe = n0 + n1 * Math.Cos(w) + n2 * Math.Cos(2 * w);
            double nIm = -(n1 * Math.Sin(w) + n2 * Math.Sin(2 * w));
            double dRe = 1.0 + d1 * Math.Cos(w) + d2 * Math.Cos(2 * w);
            double dIm = -(d1 * Math.Sin(w) + d2 * Math.Sin(2 * w));
            double magnitude = Math.Sqrt((nRe * nRe + nIm * nIm) / (dRe * dRe + dIm * dIm));
            return 20.0 * Math.Log10(Math.Max(magnitude, 1e-10));
        }
    }

    public static class CurvePresetExt
    {
        /// <summary>
        /// Menu text of a preset: the enum name with a space before each inner capital, e.g.
        /// "BassCut" gives "Bass Cut".
        /// </summary>
        public static string GetFriendlyName(this AbstractEQ.CurvePreset me)
        {
            string name = me.ToString();
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 0; i < name.Length; i++)
            {
                if (i > 0 && char.IsUpper(name[i])) sb.Append(' ');
                sb.Append(name[i]);
            }
            return sb.ToString();
        }
    }
}
