using System;
using System.Collections.Generic;
using System.Drawing;

namespace VelteNex.DSP
{
    /// <summary>
    /// Static input/output curve of the compressor, with the same soft knee as DSP.Compressor.
    /// </summary>
    public static class CompressorCurveUtils
    {
        public class CompressorCurve
        {
            /// <summary>X is input and Y is output, both as 0..1 fractions of the dB range.</summary>
            public List<PointF> Points { get; private set; }

            public CompressorCurve(List<PointF> points)
            {
                Points = points;
            }
        }

        /// <summary>
        /// Samples the curve at 'count' inputs from minimumDB to maximumDB. The knee width is the
        /// knee fraction of the threshold magnitude, as in DSP.Compressor.
        /// </summary>
        public static CompressorCurve GetCompressorCurve(float threshold, float ratio, float knee, int count, float minimumDB, float maximumDB)
        {
            float kneeWidth = Math.Abs(threshold * knee);
            float kneeMin = threshold - kneeWidth / 2.0f;
            float kneeMax = threshold + kneeWidth / 2.0f;
            float range = maximumDB - minimumDB;
            List<PointF> points = new List<PointF>();
            for (int i = 0; i < count; i++)
            {
                float x = count > 1 ? (float)i / (count - 1) : 0.0f;
                float input = minimumDB + x * range;
                float slope = ratio != 0 ? 1.0f - 1.0f / ratio : 0.0f;
                float attenuation;
                if (kneeWidth > 0 && input > kneeMin && input < kneeMax)
                {
                    slope *= (input - kneeMin) / kneeWidth * 0.5f;
                    attenuation = slope * (kneeMin - input);
                }
                else
                {
                    attenuation = Math.Min(0.0f, slope * (threshold - input));
                }
                points.Add(new PointF(x, (input + attenuation - minimumDB) / range));
            }
            return new CompressorCurve(points);
        }
    }
}
