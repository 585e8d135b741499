using System;

namespace VelteNex.DSP
{
    /// <summary>
    /// Natural cubic splines through control points.
    /// </summary>
    public static class CubicSpline
    {
        /// <summary>
        /// Fits x(t) and y(t) through the points, t being the running chord length, and samples
        /// nOutputPoints points evenly along t from the first point to the last.
        /// </summary>
        public static void FitParametric(float[] x, float[] y, int nOutputPoints, out float[] xOutput, out float[] yOutput)
        {
            int n = x.Length;
            float[] t = new float[n];
            for (int i = 1; i < n; i++)
            {
                float dx = x[i] - x[i - 1];
                float dy = y[i] - y[i - 1];
                // A tiny step keeps repeated points from giving a zero-length interval.
                t[i] = t[i - 1] + Math.Max((float)Math.Sqrt(dx * dx + dy * dy), 1e-6f);
            }
            float[] samples = new float[nOutputPoints];
            for (int i = 0; i < nOutputPoints; i++)
            {
                samples[i] = nOutputPoints > 1 ? t[n - 1] * i / (nOutputPoints - 1) : 0.0f;
            }
            xOutput = Evaluate(t, x, samples);
            yOutput = Evaluate(t, y, samples);
        }

        private static float[] Evaluate(float[] t, float[] v, float[] at)
        {
            int n = t.Length;
            float[] result = new float[at.Length];
            if (n < 2)
            {
                for (int i = 0; i < at.Length; i++)
                {
                    result[i] = n == 1 ? v[0] : 0.0f;
                }
                return result;
            }

            // Second derivatives of the natural spline by the tridiagonal (Thomas) solve.
            double[] m = new double[n];
            double[] c = new double[n];
            double[] d = new double[n];
            for (int i = 1; i < n - 1; i++)
            {
                double h0 = t[i] - t[i - 1];
                double h1 = t[i + 1] - t[i];
                double rhs = 6.0 * ((v[i + 1] - v[i]) / h1 - (v[i] - v[i - 1]) / h0);
                double diag = 2.0 * (h0 + h1) - h0 * c[i - 1];
                c[i] = h1 / diag;
                d[i] = (rhs - h0 * d[i - 1]) / diag;
            }
            for (int i = n - 2; i > 0; i--)
            {
                m[i] = d[i] - c[i] * m[i + 1];
            }

            int seg = 0;
            for (int k = 0; k < at.Length; k++)
            {
                float s = at[k];
                while (seg < n - 2 && s > t[seg + 1])
                {
                    seg++;
                }
                double h = t[seg + 1] - t[seg];
                double a = (t[seg + 1] - s) / h;
                double b = (s - t[seg]) / h;
                result[k] = (float)(a * v[seg] + b * v[seg + 1]
                    + ((a * a * a - a) * m[seg] + (b * b * b - b) * m[seg + 1]) * h * h / 6.0);
            }
            return result;
        }
    }
}
