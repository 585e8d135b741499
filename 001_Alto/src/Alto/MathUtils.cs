using System;

namespace Alto
{
    /// <summary>
    /// Small numeric helpers shared by the analysis code and the VelteNex engine.
    /// </summary>
    public static class MathUtils
    {
        public static float Clamp(float value, float min, float max)
        {
            return value < min ? min : (value > max ? max : value);
        }

        public static double Clamp(double value, double min, double max)
        {
            return value < min ? min : (value > max ? max : value);
        }

        public static float Sqr(float value)
        {
            return value * value;
        }

        public static double Sqr(double value)
        {
            return value * value;
        }

        public static float Sqrt(float value)
        {
            return (float)Math.Sqrt(value);
        }

        /// <summary>
        /// Maps value from the range [inMin, inMax] to [outMin, outMax], linearly.
        /// </summary>
        public static float Remap(float value, float inMin, float inMax, float outMin, float outMax)
        {
            return outMin + (value - inMin) * (outMax - outMin) / (inMax - inMin);
        }

        /// <summary>
        /// The signed difference of value from reference, in percent of the reference.
        /// </summary>
        public static float ErrorPercentage(float reference, float value)
        {
            if (reference == 0)
            {
                return value == 0 ? 0 : 100;
            }
            return (value - reference) / reference * 100f;
        }

        /// <summary>
        /// value increased (or, for a negative percentage, decreased) by percentage percent.
        /// </summary>
        public static float AddPercentage(float value, float percentage)
        {
            return value + value * percentage / 100f;
        }

        /// <summary>
        /// Flushes denormal values, which slow the recursive filters, to zero.
        /// </summary>
        public static float Undenormalise(float value)
        {
            return Math.Abs(value) < 1.0e-15f ? 0f : value;
        }

        /// <summary>
        /// The smallest power of two that is not below value.
        /// </summary>
        public static uint NextPowerOf2(int value)
        {
            uint power = 1;
            while (power < value)
            {
                power <<= 1;
            }
            return power;
        }

        /// <summary>
        /// The base-2 logarithm of value, rounded down.
        /// </summary>
        public static int Log2(int value)
        {
            int log = 0;
            while ((value >>= 1) != 0)
            {
                log++;
            }
            return log;
        }

        public static int Pow2(int exponent)
        {
            return 1 << exponent;
        }

        /// <summary>
        /// Sine of an angle in radians, through a parabola approximation after wrapping to [-pi, pi].
        /// </summary>
        public static float FastSin(float x)
        {
            const float PI = 3.14159265f;
            const float TWO_PI = 6.28318531f;
            x = x - TWO_PI * (float)Math.Floor((x + PI) / TWO_PI);
            float y = 4f / PI * x - 4f / (PI * PI) * x * Math.Abs(x);
            return 0.225f * (y * Math.Abs(y) - y) + y;
        }

        public static int FastCeil(float value)
        {
            int truncated = (int)value;
            return value > truncated ? truncated + 1 : truncated;
        }

        /// <summary>
        /// Grows data to length with zeros at its end.
        /// </summary>
        public static void ZeroPad(ref float[] data, int length)
        {
            if (data.Length < length)
            {
                Array.Resize(ref data, length);
            }
        }

        /// <summary>
        /// Orders a and b so that a is not above b.
        /// </summary>
        public static void SwapIfNeeded(ref float a, ref float b)
        {
            if (a > b)
            {
                float tmp = a;
                a = b;
                b = tmp;
            }
        }

        /// <summary>
        /// A running sum that keeps the rounding error of each addition (Kahan summation).
        /// </summary>
        public class KahanSum
        {
            public float Sum { get; set; }

            public float Error { get; set; }

            public void Add(float value)
            {
                float y = value - Error;
                float t = Sum + y;
                Error = (t - Sum) - y;
                Sum = t;
            }

            public void Minus(float value)
            {
                Add(-value);
            }

            public void Set(float value)
            {
                Sum = value;
                Error = 0;
            }

            public void Reset()
            {
                Set(0);
            }
        }

        public class KahanSumDouble
        {
            private double m_error;

            public double Sum { get; private set; }

            public void Add(double value)
            {
                double y = value - m_error;
                double t = Sum + y;
                m_error = (t - Sum) - y;
                Sum = t;
            }

            public void Reset()
            {
                Sum = 0;
                m_error = 0;
            }
        }
    }
}
