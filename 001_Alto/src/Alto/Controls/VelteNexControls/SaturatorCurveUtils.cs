using System.Collections.Generic;
using System.Drawing;

namespace VelteNex.DSP
{
    /// <summary>
    /// Transfer curve of the wave shaper, computed with the engine's own Saturator.
    /// </summary>
    public static class SaturatorCurveUtils
    {
        /// <summary>
        /// One point per pixel column: X is the column, Y is the output (-1..1) for an input
        /// running from -1 at the left edge to 1 at the right edge.
        /// </summary>
        public static List<PointF> GetSaturatorCurve(Saturator.Type type, float saturation, int width)
        {
            Saturator saturator = new Saturator();
            saturator.Init(type, saturation);
            List<PointF> points = new List<PointF>();
            for (int i = 0; i < width; i++)
            {
                float input = width > 1 ? -1.0f + 2.0f * i / (width - 1) : 0.0f;
                points.Add(new PointF(i, saturator.Tick(input)));
            }
            return points;
        }
    }
}
