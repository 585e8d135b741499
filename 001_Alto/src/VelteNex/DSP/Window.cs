/*
 * Builds analysis windows as new float arrays of a requested length, with one static factory per
 * shape. CreateWindow dispatches on WindowType, and ApplyWindow multiplies a signal in place by
 * the chosen window. Most shapes are evaluated against length−1, so the first and last samples
 * fall on the window's edges. Four types take one float parameter: CreateWindow uses 0.5 when none
 * is given and returns null for any unmatched type/parameter combination.
 */
using System;
using System.Linq;

namespace VelteNex.DSP
{
    public class Window
    {
        public enum WindowType
        {
            Bartlett = 0,
            Blackman,
            BlackmanHarris,
            BlackmanNuttall,
            CosineTapered, // Parameterized
            FlatTop,
            Gaussian, // Parameterized
            HalfSine,
            HalfSineCubed,
            Hamming,
            Hanning,
            Kaiser, // Parameterized
            Lanczos,
            Nuttall,
            Parzen,
            Rectangular,
            Trapezoid,
            Triangular,
            Tukey, // Parameterized
            Welch
        }

        private Window()
        {
        }

        #region Call These First to Create your Window

        /// <summary>
        /// Rises by c = 2/(length−1) per sample up to halfsize, then falls as 2 − c·i. Example:
        /// length 5 gives c 0.5 and values 0, 0.5, 1, 0.5, 0.
        /// </summary>
        public static float[] Bartlett(uint length)
        {
            float[] windowArray = new float[length];
            uint halfsize = length / 2;
            float c = 2.0f / (float)(length - 1);

            for (uint i = 0; i < halfsize; i++)
            {
                windowArray[i] = c * i;
            };

            for (uint i = halfsize; i < length; i++)
            {
                windowArray[i] = 2.0f - c * i;
            };

            return windowArray;
        }

        /// <summary>
        /// Computes 0.42 − 0.5cos θ + 0.08cos 2θ, with θ = 2πi/(length−1), where angle + angle is
        /// 2θ. The ends come to 0 up to rounding, and θ = π gives 0.42 + 0.5 + 0.08 = 1.
        /// </summary>
        public static float[] Blackman(uint length)
        {
            float[] windowArray = new float[length];
            double two_pi_div_size = 2 * Math.PI / (length - 1);

            for (uint i = 0; i < length; ++i)
            {
                double angle = two_pi_div_size * i;
                windowArray[i] =
                    0.42f -
                    0.5f * (float)Math.Cos(angle) +
                    0.08f * (float)Math.Cos(angle + angle);
            };

            return windowArray;
        }

        /// <summary>
        /// The ends sum to 0.35875 − 0.48829 + 0.14128 − 0.01168 = 0.00006, small but not zero. The
        /// coefficient magnitudes add to 1 at the centre.
        /// </summary>
        public static float[] BlackmanHarris(uint length)
        {
            float[] windowArray = new float[length];
            uint n_minus_1 = length - 1;

            for (uint i = 0; i < length; ++i)
            {
                float x = (float)(2 * Math.PI * (float)i / (float)(n_minus_1));
                windowArray[i] = (float)(0.35875 -
                                         0.48829 * Math.Cos(x) +
                                         0.14128 * Math.Cos(2 * x) -
                                         0.01168 * Math.Cos(3 * x));
            };

            return windowArray;
        }

        /// <summary>
        /// Has the same four-term form as BlackmanHarris, and its ends come to 0.0003628.
        /// </summary>
        public static float[] BlackmanNuttall(uint length)
        {
            float[] windowArray = new float[length];
            uint n_minus_1 = length - 1;

            for (uint i = 0; i < length; ++i)
            {
                float x = (float)(2 * Math.PI * (float)i / (float)(n_minus_1));
                windowArray[i] = (float)(0.3635819 -
                                              0.4891775 * Math.Cos(x) +
                                              0.1365995 * Math.Cos(2 * x) -
                                              0.0106411 * Math.Cos(3 * x));
            };

            return windowArray;
        }

        /// <summary>
        /// Creates Tukey raise cosine window type for
        /// the given size with the given alpha.
        /// Alpha parameter equals to the shorter (if alpha is
        /// smaller than 0.5) length of the cosine part of the window
        /// in percentage of the whole window length.
        /// </summary>
        /// <param name="length">The size of the window.</param>
        /// <param name="alpha">Alpha parameter of the window
        /// from the interval [0..1].</param>
        /// <returns>Returns raise cosine window. The type of the window depends
        /// on the given percentage. E.g when alpha is 1, then the
        /// Tukey window will be equal to Hanning window and when alpha is 0
        /// then the window will be equal to Rectangular window.
        /// </returns>
        public static float[] CosineTapered(uint length, float alpha)
        {
            float[] windowArray = new float[length];
            // For the first x = alpha·length/2 samples (truncated), a taper is computed and
            // mirrored onto the same count at the end. The samples from x to length−x are set to
            // 1. halfsize uses integer division. Example: length 8 with alpha 0.5 gives x 2 and
            // halfsize 3, so funcVal is −1 and −0.333, giving 0 and 0.75 at each end.
            uint halfsize = (length - 1) / 2;
            //alpha * 100% of the data is within the window
            uint x = (uint)(((alpha * length) / 2.0f));
            for (uint i = 0; i < x; i++)
            {
                float funcVal = (i - alpha * (float)halfsize) /
                                (alpha * (float)halfsize);

                windowArray[i] = (float)(0.5 * (1.0 + Math.Cos(Math.PI * funcVal)));
                windowArray[length - i - 1] = windowArray[i];
            }

            //outside of alpha is 1
            for (uint i = x; i < (length - x); i++)
            {
                windowArray[i] = 1.0f;
            }

            return windowArray;
        }

        /// <summary>
        /// Creates Flat top window type for the given size.
        /// </summary>
        /// <param name="length">The size of the window.</param>
        /// <returns>Returns type Flat top window.</returns>
        public static float[] FlatTop(uint length)
        {
            float[] windowArray = new float[length];
            uint n_minus_1 = length - 1;

            // The five-term sum comes to 1 − 1.93 + 1.29 − 0.388 + 0.032 = 0.004 at the ends and
            // 4.64 at the centre.
            for (uint i = 0; i < length; ++i)
            {
                float x = (float)(2 * Math.PI * (float)i / (float)(n_minus_1));
                windowArray[i] = (float)(1.0 -
                                  1.93 * Math.Cos(x) +
                                  1.29 * Math.Cos(2 * x) -
                                  0.388 * Math.Cos(3 * x) +
                                  0.032 * Math.Cos(4 * x));
            };

            return windowArray;
        }

        /// <summary>
        /// Creates Gaussian window type for the given size with the given alpha.
        /// </summary>
        /// <param name="length">The size of the window.</param>
        /// <param name="alpha">Alpha parameter of the window.</param>
        /// <returns>Returns Gaussian window type.</returns>
        public static float[] Gaussian(uint length, float alpha)
        {
            float[] windowArray = new float[length];
            // Computes exp(−alpha·v²), where v runs from −1 in steps of 1/halfsize. halfsize uses
            // integer division, so an even length ends with v above 1. Example: length 5 with
            // alpha 0.5 gives e^−0.5 ≈ 0.607 at both ends and 1 at the centre.
            uint halfsize = (length - 1) / 2;

            for (uint i = 0; i < length; i++)
            {
                float val = ((float)i - (float)halfsize) / (float)halfsize;
                windowArray[i] = (float)Math.Exp(-alpha * val * val);
            }

            return windowArray;
        }

        /// <summary>
        /// Computes sin over 0..π in steps of π/(length−1). The ends are 0 up to rounding, and an
        /// odd length peaks at 1.
        /// </summary>
        public static float[] HalfSine(uint length)
        {
            float[] windowArray = new float[length];
            double n_step = Math.PI / (length - 1);

            for (uint n = 0; n < length; n++)
            {
                windowArray[n] = (float)Math.Sin(n * n_step);
            }

            return windowArray;
        }

        public static float[] HalfSineCubed(uint length)
        {
            float[] windowArray = new float[length];
            double n_step = Math.PI / (length - 1);

            for (uint n = 0; n < length; n++)
            {
                // use as a temporary storage
                windowArray[n] = (float)Math.Sin(n * n_step);
                // After the previous line the element holds s, and multiplying it by s·s leaves
                // s³.
                windowArray[n] *= windowArray[n] * windowArray[n];
            }

            return windowArray;
        }

        /// <summary>
        /// The ends are 0.54 − 0.46 = 0.08, and the centre of an odd length is 1.
        /// </summary>
        public static float[] Hamming(uint length)
        {
            float[] windowArray = new float[length];

            double n_step = 2 * Math.PI / (length - 1);

            for (uint n = 0; n < length; n++)
            {
                windowArray[n] = 0.54f - 0.46f * (float)Math.Cos(n * n_step);
            }

            return windowArray;
        }

        /// <summary>
        /// The ends are 0 and the centre of an odd length is 1.
        /// </summary>
        public static float[] Hanning(uint length)
        {
            float[] windowArray = new float[length];

            double n_step = 2 * Math.PI / (length - 1);

            for (uint n = 0; n < length; n++)
            {
                windowArray[n] = 0.5f * (1.0f - (float)Math.Cos(n * n_step));
            }

            return windowArray;
        }

        /// <summary>
        /// The first loop sums I0(alpha) = Σ((alpha/2)^k/k!)², stopping once a term falls within
        /// toler, and the result becomes the normaliser. Each sample then repeats the series with
        /// argument alpha·sqrt(1 − c²), where c runs from −1 to 1, giving 1 at the centre and
        /// 1/I0(alpha) at the ends. Example: alpha 0.5 gives a normaliser of about 1.0635, so the
        /// ends are about 0.940.
        /// </summary>
        public static float[] Kaiser(uint length, float alpha)
        {
            float[] windowArray = new float[length];

            // get the normalising bessel sum
            float lastsum = 0;
            float bessel_arg = 0;
            float power = 1;
            float fact = 1;
            float num = 1;
            float lastnum = 1;
            float toler = (float)1e-14;
            float alpha_div_2 = alpha / 2;
            do
            {
                ++bessel_arg;
                fact *= alpha_div_2 / bessel_arg;
                power += fact * fact;
                lastnum = lastsum - power;
                lastsum = power;
            } while (lastnum < -toler || lastnum > toler);

            // calculate actual window values
            float M_1_2 = (float)(length - 1) / 2;
            for (uint n = 0; (int)n < length; ++n) // i indexes a data array, so it's safe to assume int
            {
                float Cnum = ((float)n - M_1_2) / M_1_2;
                alpha_div_2 = alpha * (float)System.Math.Sqrt(1 - Cnum * Cnum);
                lastsum = bessel_arg = 0;
                lastnum = fact = num = 1;
                alpha_div_2 /= 2;
                do
                {
                    ++bessel_arg;
                    fact *= alpha_div_2 / bessel_arg;
                    num += fact * fact;
                    lastnum = lastsum - num;
                    lastsum = num;
                } while (lastnum < -toler || lastnum > toler);
                windowArray[n] = num / power;
            }

            return windowArray;
        }

        /// <summary>
        /// x_n runs from −q to q, so the sinc argument spans −π to π and the ends are near 0. The
        /// zero-argument branch gives an odd-length centre its limit value of 1.
        /// </summary>
        public static float[] Lanczos(uint length)
        {
            float[] windowArray = new float[length];
            float q = (length - 1) / 2.0f;
            float x_n = -q;

            for (uint n = 0; n < length; n++)
            {
                float temp = (float)(Math.PI * (x_n) / q);
                if (temp != 0)
                {
                    windowArray[n] = (float)Math.Sin(temp) / temp;
                }
                else
                {
                    windowArray[n] = 1.0f;
                }
                x_n++;
            }

            return windowArray;
        }

        public static float[] Nuttall(uint length)
        {
            float[] windowArray = new float[length];
            uint n_minus_1 = length - 1;

            for (uint i = 0; i < length; ++i)
            {
                float x = (float)(2 * Math.PI * (float)i / (float)(n_minus_1));
                windowArray[i] = (float)(0.355768 -
                                              0.487396 * Math.Cos(x) +
                                              0.144232 * Math.Cos(2 * x) -
                                              0.012604 * Math.Cos(3 * x));
            };

            return windowArray;
        }

        // Also known as the De La Valle Poussin window
        public static float[] Parzen(uint length)
        {
            float[] windowArray = new float[length];
            float half = length / 2.0f;
            float centre = (length - 1) / 2.0f;

            // r = |n − centre|/(length/2) selects between two cubics. Example: length 9, n 0 gives
            // k 4 and r 0.889, which falls in the outer branch: 2·0.111³ ≈ 0.0027.
            for (uint n = 0; n < length; n++)
            {
                float k = Math.Abs((float)n - centre);
                float r = k / half;
                if (k <= centre / 2.0f)
                {
                    windowArray[n] = 1.0f - 6.0f * r * r * (1.0f - r);
                }
                else
                {
                    windowArray[n] = 2.0f * (float)Math.Pow(1.0f - r, 3);
                }
            }

            return windowArray;
        }

        public static float[] Rectangular(uint length)
        {
            float[] windowArray = new float[length];

            for (uint n = 0; n < length; n++)
            {
                windowArray[n] = 1.0f;
            }

            return windowArray;
        }

        /// <summary>
        /// The window ramps up by d = 4/(length−1) over the first quarter, holds 1, then ramps down
        /// as 4 − d·n. Example: length 9 gives 0, 0.5, 1, 1, 1, 1, 1, 0.5, 0.
        /// </summary>
        public static float[] Trapezoid(uint length)
        {
            float[] windowArray = new float[length];

            uint quarter_size = length / 4;
            uint three_quarter_size = (length * 3) / 4;

            float d = 4.0f / (float)(length - 1);

            for (uint n = 0; n < quarter_size; n++)
            {
                windowArray[n] = d * n;
            };

            for (uint n = quarter_size; n < three_quarter_size; n++)
            {
                windowArray[n] = 1.0f;
            };

            for (uint n = three_quarter_size; n < length; n++)
            {
                windowArray[n] = 4.0f - d * n;
            };

            return windowArray;
        }

        /// <summary>
        /// Bartlett divides by length−1, but this divides by length+1, which keeps the ends above
        /// 0. Length 5 gives 1/3, 2/3, 1, 2/3, 1/3.
        /// </summary>
        public static float[] Triangular(uint length)
        {
            float[] windowArray = new float[length];
            uint n_minus_1 = length - 1;
            uint n_PLUS_1 = length + 1;

            for (uint n = 0; n < length; n++)
            {
                windowArray[n] = 1.0f - (float)Math.Abs(((float)(2 * n) - (float)n_minus_1) / (float)(n_PLUS_1));
            }

            return windowArray;
        }

        /// <summary>
        /// Creates Tukey raise cosine window type for
        /// the given size with the given alpha.
        /// </summary>
        /// <param name="length">The size of the window.</param>
        /// <param name="alpha">Alpha parameter of the window
        /// from the interval [0..1].</param>
        /// <returns>Returns raise cosine window.</returns>
        public static float[] Tukey(uint length, float alpha)
        {
            // Tukey and CosineTapered produce identical arrays for the same alpha.
            return CosineTapered(length, alpha);
        }

        /// <summary>
        /// Computes 1 − v² with v from −1 to 1. The ends are 0 and the centre of an odd length is
        /// 1.
        /// </summary>
        public static float[] Welch(uint length)
        {
            float[] windowArray = new float[length];
            uint n_minus_1 = length - 1;

            for (uint i = 0; i < length; i++)
            {
                float val = ((float)(2 * i) - (float)n_minus_1) / (float)n_minus_1;
                windowArray[i] = 1 - val * val;
            };

            return windowArray;
        }

        /// <summary>
        /// With no parameters every type resolves, and the four parameterized types get 0.5. With
        /// one parameter only those four resolve. A parameter passed to any other type, two or more
        /// parameters, or an unmatched type all return null.
        /// </summary>
        public static float[] CreateWindow(WindowType type, uint length, params float[] parameters)
        {
            if (parameters.Length == 0)
            {
                switch (type)
                {
                    case WindowType.Bartlett:
                        return Bartlett(length);
                    case WindowType.Blackman:
                        return Blackman(length);
                    case WindowType.BlackmanHarris:
                        return BlackmanHarris(length);
                    case WindowType.BlackmanNuttall:
                        return BlackmanNuttall(length);
                    case WindowType.FlatTop:
                        return FlatTop(length);
                    case WindowType.HalfSine:
                        return HalfSine(length);
                    case WindowType.HalfSineCubed:
                        return HalfSineCubed(length);
                    case WindowType.Hamming:
                        return Hamming(length);
                    case WindowType.Hanning:
                        return Hanning(length);
                    case WindowType.Lanczos:
                        return Lanczos(length);
                    case WindowType.Nuttall:
                        return Nuttall(length);
                    case WindowType.Parzen:
                        return Parzen(length);
                    case WindowType.Rectangular:
                        return Rectangular(length);
                    case WindowType.Trapezoid:
                        return Trapezoid(length);
                    case WindowType.Triangular:
                        return Triangular(length);
                    case WindowType.Welch:
                        return Welch(length);

                    case WindowType.CosineTapered:
                        return CosineTapered(length, 0.5f);
                    case WindowType.Gaussian:

                        return Gaussian(length, 0.5f);
                    case WindowType.Kaiser:

                        return Kaiser(length, 0.5f);
                    case WindowType.Tukey:

                        return Tukey(length, 0.5f);

                    default:
                        break;
                }
            }
            else if (parameters.Length == 1)
            {
                switch (type)
                {
                    case WindowType.CosineTapered:
                        return CosineTapered(length, parameters[0]);

                    case WindowType.Gaussian:

                        return Gaussian(length, parameters[0]);

                    case WindowType.Kaiser:

                        return Kaiser(length, parameters[0]);

                    case WindowType.Tukey:

                        return Tukey(length, parameters[0]);

                    default:
                        break;
                }
            }

            return null;
        }

        /// <summary>
        /// The window is built to the signal's length and applied in place. For a non-empty signal,
        /// a null window from CreateWindow throws on the first index before any sample changes.
        /// </summary>
        public static void ApplyWindow(float[] signal, WindowType type, params float[] parameters)
        {
            int length = (int)signal.Length; // strong assumption

            float[] window = CreateWindow(type, (uint)length, parameters);

            for (uint i = 0; i < length; ++i)
            {
                signal[i] *= window[i];
            }
        }

        #endregion
    }
}
