/*
 * Implements a second-order IIR filter. Its five coefficients are recomputed from type, normalized
 * cutoff, Q and peak gain in dB whenever one of those changes. Process runs a two-state recurrence
 * whose memory, m_z1 and m_z2, persists across calls until a Reset clears it. The Fc, Q and
 * BiquadType setters skip recomputation when the value is unchanged, while PeakGain always
 * recomputes. Evaluate reads only its arguments and returns the magnitude response in dB for any
 * coefficient set.
 */
using System;
using System.Linq;

/*
 *  PARAMETERS
 *  Lowpass 12dB/octive rolloff
 *  Highpass 12dB/octave rolloff
 *  Bandpass fo: center frequency
 *  Q: typically 0.5 to 20
 */
namespace VelteNex.DSP
{
    public class Biquad
    {
        /// <summary>
        /// Different basic filter types.
        /// </summary>
        public enum Type
        {
            Lowpass,
            Highpass,
            Bandpass,
            Notch,
            Peak,
            Lowshelf,
            Highshelf
        } // Type

        #region Constructor

        public Biquad()
        {
            m_type = Type.Lowpass;

            // Filter tends towards straight-thru at a cutoff of 0.5.  Zero
            // peaking means don't boost or cut the gain of filter.
            m_a0 = 1.0;
            m_a1 = m_a2 = m_b1 = m_b2 = 0.0;
            m_Fc = 0.5;
            m_Q = 0.707;
            m_peakGain = 0.0;
            m_z1 = m_z2 = 0.0;
            // The coefficient values assigned above are replaced here, derived from type, Fc, Q
            // and gain.
            UpdateBiquadCoefficients();
        }

        /// <summary>
        /// Fc is stored exactly as given, without the 0.5 clamp that Update, Reset and the Fc
        /// setter apply.
        /// </summary>
        public Biquad(Type type, double Fc, double Q, double peakGain)
        {
            m_type = type;
            m_Q = Q;
            m_Fc = Fc;
            m_peakGain = peakGain;
            UpdateBiquadCoefficients();
            m_z1 = m_z2 = 0.0;
        }

        #endregion

        #region Private Worker Functions

        /// <summary>
        /// K = tan(pi*Fc), with Fc as a fraction of the sample rate, and V = 10^(|peakGain|/20) is
        /// a linear gain. For example, Fc 0.25 gives K 1, and 6 dB gives V ≈ 1.995. The a
        /// coefficients form the numerator, and b1 and b2 form the denominator, whose leading 1 is
        /// implied.
        /// </summary>
        private void UpdateBiquadCoefficients()
        {
            double K;
            double V;
            double norm;
            V = Math.Pow(10, Math.Abs(m_peakGain) / 20.0);
            K = Math.Tan(System.Math.PI * m_Fc);
            switch (m_type)
            {
                // Example with Fc 0.25 and Q 0.707: norm ≈ 1/3.414 ≈ 0.293, so a0 ≈ 0.293, a1 ≈
                // 0.586, a2 ≈ 0.293, b1 = 0 and b2 ≈ 0.172. The numerator sum 1.172 over the
                // denominator sum 1.172 gives unity gain at DC.
                case Type.Lowpass:
                    norm = 1.0 / (1.0 + K / m_Q + K * K);
                    m_a0 = K * K * norm;
                    m_a1 = 2.0 * m_a0;
                    m_a2 = m_a0;
                    m_b1 = 2.0 * (K * K - 1.0) * norm;
                    m_b2 = (1.0 - K / m_Q + K * K) * norm;
                    break;

                case Type.Highpass:
                    norm = 1.0 / (1.0 + K / m_Q + K * K);
                    m_a0 = 1.0 * norm;
                    m_a1 = -2.0 * m_a0;
                    m_a2 = m_a0;
                    m_b1 = 2.0 * (K * K - 1.0) * norm;
                    m_b2 = (1.0 - K / m_Q + K * K) * norm;
                    break;

                case Type.Bandpass:
                    norm = 1.0 / (1.0 + K / m_Q + K * K);
                    m_a0 = K / m_Q * norm;
                    m_a1 = 0.0;
                    m_a2 = -m_a0;
                    m_b1 = 2.0 * (K * K - 1.0) * norm;
                    m_b2 = (1.0 - K / m_Q + K * K) * norm;
                    break;

                case Type.Notch:
                    norm = 1.0 / (1.0 + K / m_Q + K * K);
                    m_a0 = (1.0 + K * K) * norm;
                    m_a1 = 2.0 * (K * K - 1.0) * norm;
                    m_a2 = m_a0;
                    m_b1 = m_a1;
                    m_b2 = (1.0 - K / m_Q + K * K) * norm;
                    break;

                case Type.Peak:
                    // V comes from |peakGain|, so the sign only picks the branch. The cut branch
                    // swaps the numerator and denominator terms of the boost branch, so a cut is
                    // the exact reciprocal of a boost of equal magnitude.
                    if (m_peakGain >= 0.0)
                    {    // boost
                        norm = 1.0 / (1.0 + 1.0 / m_Q * K + K * K);
                        m_a0 = (1.0 + V / m_Q * K + K * K) * norm;
                        m_a1 = 2.0 * (K * K - 1.0) * norm;
                        m_a2 = (1.0 - V / m_Q * K + K * K) * norm;
                        m_b1 = m_a1;
                        m_b2 = (1.0 - 1.0 / m_Q * K + K * K) * norm;
                    }
                    else
                    {    // cut
                        norm = 1.0 / (1.0 + V / m_Q * K + K * K);
                        m_a0 = (1.0 + 1.0 / m_Q * K + K * K) * norm;
                        m_a1 = 2.0 * (K * K - 1.0) * norm;
                        m_a2 = (1.0 - 1.0 / m_Q * K + K * K) * norm;
                        m_b1 = m_a1;
                        m_b2 = (1.0 - V / m_Q * K + K * K) * norm;
                    }
                    break;

                // The shelf cases ignore m_Q and use a fixed sqrt(2) damping. The same boost/cut
                // reciprocal swap as Peak applies.
                case Type.Lowshelf:
                    if (m_peakGain >= 0.0)
                    {    // boost
                        norm = 1.0 / (1.0 + Math.Sqrt(2.0) * K + K * K);
                        m_a0 = (1.0 + Math.Sqrt(2.0 * V) * K + V * K * K) * norm;
                        m_a1 = 2.0 * (V * K * K - 1.0) * norm;
                        m_a2 = (1.0 - Math.Sqrt(2.0 * V) * K + V * K * K) * norm;
                        m_b1 = 2.0 * (K * K - 1.0) * norm;
                        m_b2 = (1.0 - Math.Sqrt(2.0) * K + K * K) * norm;
                    }
                    else
                    {    // cut
                        norm = 1.0 / (1.0 + Math.Sqrt(2.0 * V) * K + V * K * K);
                        m_a0 = (1.0 + Math.Sqrt(2.0) * K + K * K) * norm;
                        m_a1 = 2.0 * (K * K - 1.0) * norm;
                        m_a2 = (1.0 - Math.Sqrt(2.0) * K + K * K) * norm;
                        m_b1 = 2.0 * (V * K * K - 1.0) * norm;
                        m_b2 = (1.0 - Math.Sqrt(2.0 * V) * K + V * K * K) * norm;
                    }
                    break;

                case Type.Highshelf:
                    if (m_peakGain >= 0.0)
                    {    // boost
                        norm = 1.0 / (1.0 + Math.Sqrt(2.0) * K + K * K);
                        m_a0 = (V + Math.Sqrt(2.0 * V) * K + K * K) * norm;
                        m_a1 = 2.0 * (K * K - V) * norm;
                        m_a2 = (V - Math.Sqrt(2.0 * V) * K + K * K) * norm;
                        m_b1 = 2.0 * (K * K - 1.0) * norm;
                        m_b2 = (1.0 - Math.Sqrt(2.0) * K + K * K) * norm;
                    }
                    else
                    {    // cut
                        norm = 1.0 / (V + Math.Sqrt(2.0 * V) * K + K * K);
                        m_a0 = (1.0 + Math.Sqrt(2.0) * K + K * K) * norm;
                        m_a1 = 2.0 * (K * K - 1.0) * norm;
                        m_a2 = (1.0 - Math.Sqrt(2.0) * K + K * K) * norm;
                        m_b1 = 2.0 * (K * K - V) * norm;
                        m_b2 = (V - Math.Sqrt(2.0 * V) * K + K * K) * norm;
                    }
                    break;
            }
        } // updateBiquadCoeffs

        #endregion

        #region Public Functions

        /// <summary>
        /// The state is kept, so a running signal continues through the coefficient change.
        /// Reset(cutOff, Q) does the same update and also zeroes the state.
        /// </summary>
        public void Update(float cutOff, float Q)
        {
            m_Fc = Math.Min(0.5, (double)cutOff);
            m_Q = Q;

            UpdateBiquadCoefficients();
        }

        public void Reset(float cutOff, float Q)
        {
            m_Fc = Math.Min(0.5, (double)cutOff);
            m_Q = Q;

            UpdateBiquadCoefficients();
            m_z1 = m_z2 = 0.0;
        }

        public void Reset()
        {
            m_z1 = m_z2 = 0.0;

        }

        /// <summary>
        /// y = a0·x + z1, then z1 = a1·x + z2 − b1·y, then z2 = a2·x − b2·y. z1 must be updated
        /// before z2 because it reads the old z2.
        /// </summary>
        public float Process(float input)
        {
            double output = input * m_a0 + m_z1;

            m_z1 = input * m_a1 + m_z2 - m_b1 * output;
            m_z2 = input * m_a2 - m_b2 * output;

            return (float)output;
        } // Process

        /// <summary>
        /// Evaluates H(z) = (a0 + a1 z^-1 + a2 z^-2)/(1 + b1 z^-1 + b2 z^-2) at z =
        /// e^(j·2π·freq/sampleRate). The complex division multiplies by the denominator's
        /// conjugate. For the lowpass example, freq 0 gives n_real and d_real both 1.172, so the
        /// result is 0 dB.
        /// </summary>
        public double Evaluate(double freq, double sampleRate,
            double a0, double a1, double a2, double b1, double b2)
        {
            double two_pi_fs = 2 * System.Math.PI * freq / sampleRate;
            double cos_one = System.Math.Cos(-1 * two_pi_fs);
            double cos_two = System.Math.Cos(-2 * two_pi_fs);
            double sin_one = System.Math.Sin(-1 * two_pi_fs);
            double sin_two = System.Math.Sin(-2 * two_pi_fs);

            double n_real, n_imag, d_real, d_imag, d_abs_squared;
            n_real = a0 + a1 * cos_one + a2 * cos_two;
            n_imag = a1 * sin_one + a2 * sin_two;
            d_real = 1.0 + b1 * cos_one + b2 * cos_two;
            d_imag = b1 * sin_one + b2 * sin_two;
            d_abs_squared = d_real * d_real + d_imag * d_imag;

            double H_real, H_imag;
            H_real = (n_real * d_real + n_imag * d_imag) / d_abs_squared;
            H_imag = (n_imag * d_real - n_real * d_imag) / d_abs_squared;
            double H_abs = System.Math.Sqrt(H_real * H_real + H_imag * H_imag);
            double H_arg = System.Math.Atan2(H_imag, H_real);
            return 20 * System.Math.Log10(H_abs);
        }

        public double Fc
        {
            get
            {
                return m_Fc;
            }

            set
            {
                // The comparison uses the unclamped value, so the stored result of any value above
                // 0.5 is 0.5.
                if (m_Fc != value)
                {
                    m_Fc = Math.Min(0.5, value);
                    UpdateBiquadCoefficients();
                }
            }
        }

        public double Q
        {
            get
            {
                return m_Q;
            }

            set
            {
                if (m_Q != value)
                {
                    m_Q = value;
                    UpdateBiquadCoefficients();
                }
            }
        }
        public double PeakGain
        {
            get
            {
                return m_peakGain;
            }

            // This setter recomputes even for an unchanged value. Only the Peak and shelf cases
            // read V.
            set
            {
                m_peakGain = value;
                UpdateBiquadCoefficients();
            }
        }

        public Type BiquadType
        {
            get
            {
                return m_type;
            }

            set
            {
                if (m_type != value)
                {
                    m_type = value;
                    UpdateBiquadCoefficients();
                }
            }
        }

        /// <summary>
        /// Returns a new float array each call, in the order a0, a1, a2, b1, b2, narrowed from
        /// double.
        /// </summary>
        public float[] FilterCoeff
        {
            get
            {
                return new float[5] {
                    (float)m_a0, (float)m_a1, (float)m_a2,
                    (float)m_b1, (float)m_b2 };
            }
        }

        #endregion Public Functions

        #region Member Variables

        private Type m_type;

        // Filter Coefficients
        private double m_a0, m_a1, m_a2, m_b1, m_b2;

        // Filter Parameters
        private double m_Fc; // (0 - 0.5 Nyquist)
        private double m_Q;  // Q (>=0)
        private double m_peakGain; // Peak Gain in dB

        // Filter memory values
        private double m_z1, m_z2;

        #endregion
    } // Biquad class
}
