/*
 * Holds one second-order IIR filter whose type, Fc, Q and gain set five coefficients. Each setter
 * that changes a parameter recomputes the coefficients through UpdateBiquadCoefficients. Process
 * then runs samples one at a time through two state values kept between calls. Evaluate computes a
 * magnitude response in decibels from coefficients passed to it, so it can chart any coefficient
 * set without touching this filter's state.
 */
using System;

namespace Alto.DSP.Synthesizer
{
    public class RBJBiquad
    {
        public enum Type {
      Lowpass = 0,
            Highpass,
            Bandpass,
            Notch,
            Peak,
            Lowshelf,
            Highshelf
        };

        private Type m_type;
    /// <summary>
    /// m_a0..m_a2 scale the input, forming the numerator. m_b1 and m_b2 scale the fed-back output,
    /// forming the denominator with its leading term fixed at 1, and that sign convention is shared
    /// by Process and Evaluate.
    /// </summary>
    private double m_a0, m_a1, m_a2, m_b1, m_b2;
    /// <summary>
    /// m_Fc is a fraction of the sample rate, because the coefficients use tan(pi * Fc). m_peakGain
    /// is in decibels.
    /// </summary>
    private double m_Fc, m_Q, m_peakGain;
    /// <summary>
    /// Filter memory. Coefficient changes leave it untouched, so a retuned filter continues from
    /// its current state.
    /// </summary>
    private double m_z1, m_z2;

    // public access
    public Type BiquadType { get { return m_type; } set { if (m_type != value) { m_type = value; this.UpdateBiquadCoefficients(); } } }
    public double Q { get { return m_Q; } set { if (m_Q != value) { m_Q = value; this.UpdateBiquadCoefficients(); } } }
    public double Fc { get { return m_Fc; } set { if (m_Fc != value) { m_Fc = value; this.UpdateBiquadCoefficients(); } } }
    /// <summary>
    /// Unlike the other setters, this one recomputes even when the value is unchanged. Lowpass,
    /// Highpass, Bandpass and Notch ignore the gain.
    /// </summary>
    public double PeakGain { get { return m_peakGain; } set { m_peakGain = value; this.UpdateBiquadCoefficients(); } }

        public RBJBiquad() {
      m_type = Type.Lowpass;
      m_a0 = 1.0;
      m_a1 = m_a2 = m_b1 = m_b2 = 0.0;
      m_Fc = 0.5;
      m_Q = 0.707;
      m_peakGain = 0.0;
      m_z1 = m_z2 = 0.0;
      UpdateBiquadCoefficients();
    }

    public RBJBiquad(Type type, double Fc, double Q, double peakGain) {
      m_type = type;
      m_Q = Q;
      m_Fc = Fc;
      m_peakGain = peakGain;
      // UpdateBiquadCoefficients reads only the parameters, so clearing the state after it is the
      // same as clearing it before.
      this.UpdateBiquadCoefficients();
      m_z1 = m_z2 = 0.0;
    }

    private void UpdateBiquadCoefficients() {
      double norm;
      // V is the linear amplitude of the gain's magnitude; for example, 6 dB gives about 1.995.
      // The sign of the gain instead chooses between the boost and cut branches below.
      double V = Math.Pow(10, Math.Abs(m_peakGain) / 20.0);
      double K = Math.Tan(Math.PI * m_Fc);
      switch (m_type) {
        case Type.Lowpass:
          // Example with Fc = 0.25 and Q = 0.707: K = 1 and norm = 1 / 3.414 = 0.2929. That gives
          // a0 = a2 = 0.2929, a1 = 0.5858, b1 = 0 and b2 = 0.1716, so the DC gain is 1.1716 /
          // 1.1716 = 1.
          norm = 1 / (1 + K / m_Q + K * K);
          m_a0 = K * K * norm;
          m_a1 = 2 * m_a0;
          m_a2 = m_a0;
          m_b1 = 2 * (K * K - 1) * norm;
          m_b2 = (1 - K / m_Q + K * K) * norm;
          break;


        case Type.Highpass:
          norm = 1 / (1 + K / m_Q + K * K);
          m_a0 = 1 * norm;
          m_a1 = -2 * m_a0;
          m_a2 = m_a0;
          m_b1 = 2 * (K * K - 1) * norm;
          m_b2 = (1 - K / m_Q + K * K) * norm;
          break;

        case Type.Bandpass:
          norm = 1 / (1 + K / m_Q + K * K);
          m_a0 = K / m_Q * norm;
          m_a1 = 0;
          m_a2 = -m_a0;
          m_b1 = 2 * (K * K - 1) * norm;
          m_b2 = (1 - K / m_Q + K * K) * norm;
          break;

        case Type.Notch:
          norm = 1 / (1 + K / m_Q + K * K);
          m_a0 = (1 + K * K) * norm;
          m_a1 = 2 * (K * K - 1) * norm;
          m_a2 = m_a0;
          m_b1 = m_a1;
          m_b2 = (1 - K / m_Q + K * K) * norm;
          break;

        case Type.Peak:
          if (m_peakGain >= 0) {
            norm = 1 / (1 + 1 / m_Q * K + K * K);
            m_a0 = (1 + V / m_Q * K + K * K) * norm;
            m_a1 = 2 * (K * K - 1) * norm;
            m_a2 = (1 - V / m_Q * K + K * K) * norm;
            m_b1 = m_a1;
            m_b2 = (1 - 1 / m_Q * K + K * K) * norm;
          } else {
            // A cut swaps the numerator and denominator forms of the boost, so a gain of -g dB
            // mirrors +g dB.
            norm = 1 / (1 + V / m_Q * K + K * K);
            m_a0 = (1 + 1 / m_Q * K + K * K) * norm;
            m_a1 = 2 * (K * K - 1) * norm;
            m_a2 = (1 - 1 / m_Q * K + K * K) * norm;
            m_b1 = m_a1;
            m_b2 = (1 - V / m_Q * K + K * K) * norm;
          }
          break;
        case Type.Lowshelf:
          if (m_peakGain >= 0) {
            // Both shelf types use a fixed sqrt(2) term in place of m_Q, so Q has no effect on
            // them.
            norm = 1 / (1 + Math.Sqrt(2) * K + K * K);
            m_a0 = (1 + Math.Sqrt(2 * V) * K + V * K * K) * norm;
            m_a1 = 2 * (V * K * K - 1) * norm;
            m_a2 = (1 - Math.Sqrt(2 * V) * K + V * K * K) * norm;
            m_b1 = 2 * (K * K - 1) * norm;
            m_b2 = (1 - Math.Sqrt(2) * K + K * K) * norm;
          } else {
            norm = 1 / (1 + Math.Sqrt(2 * V) * K + V * K * K);
            m_a0 = (1 + Math.Sqrt(2) * K + K * K) * norm;
            m_a1 = 2 * (K * K - 1) * norm;
            m_a2 = (1 - Math.Sqrt(2) * K + K * K) * norm;
            m_b1 = 2 * (V * K * K - 1) * norm;
            m_b2 = (1 - Math.Sqrt(2 * V) * K + V * K * K) * norm;
          }
          break;
        case Type.Highshelf:
          if (m_peakGain >= 0) {
            norm = 1 / (1 + Math.Sqrt(2) * K + K * K);
            m_a0 = (V + Math.Sqrt(2 * V) * K + K * K) * norm;
            m_a1 = 2 * (K * K - V) * norm;
            m_a2 = (V - Math.Sqrt(2 * V) * K + K * K) * norm;
            m_b1 = 2 * (K * K - 1) * norm;
            m_b2 = (1 - Math.Sqrt(2) * K + K * K) * norm;
          } else {
            norm = 1 / (V + Math.Sqrt(2 * V) * K + K * K);
            m_a0 = (1 + Math.Sqrt(2) * K + K * K) * norm;
            m_a1 = 2 * (K * K - 1) * norm;
            m_a2 = (1 - Math.Sqrt(2) * K + K * K) * norm;
            m_b1 = 2 * (K * K - V) * norm;
            m_b2 = (V - Math.Sqrt(2 * V) * K + K * K) * norm;
          }
          break;
      }
    }

    /** Process sample through the biquad (DF2).
    */

    public float Process(float input) {
      // Each call consumes one input and advances the state, with m_z1 and m_z2 carrying the
      // delayed input and output terms into the next two calls.
      double output = input * m_a0 + m_z1;
      m_z1 = input * m_a1 + m_z2 - m_b1 * output;
      m_z2 = input * m_a2 - m_b2 * output;
      return (float)output;
    }

    /// <summary>
    /// Evaluates the transfer function at w = 2 pi freq / sampleRate by splitting the numerator and
    /// denominator into real and imaginary parts. Dividing by the squared denominator magnitude Dm
    /// gives the complex ratio, whose magnitude is returned as 20 log10. A response of exactly
    /// zero, as at a notch centre, yields negative infinity.
    /// </summary>
    public double Evaluate(double freq, double sampleRate, double a0, double a1, double a2, double b1, double b2) {
      double th = 2.0 * Math.PI * freq / sampleRate;
      double cs = Math.Cos(-1 * th);
      double cs2 = Math.Cos(-2 * th);
      double sn = Math.Sin(-1 * th);
      double sn2 = Math.Sin(-2 * th);
      double N_0 = a0 + a1 * cs + a2 * cs2;
      double N_1 = (a1 * sn + a2 * sn2);
      double D_0 = 1 + b1 * cs + b2 * cs2;
      double D_1 = (b1 * sn + b2 * sn2);
      double Dm = D_0 * D_0 + D_1 * D_1;
      double w_0 = (N_0 * D_0 + N_1 * D_1) / Dm;
      double w_1 = (N_1 * D_0 - N_0 * D_1) / Dm;
      double wmag = Math.Sqrt(w_0 * w_0 + w_1 * w_1);
      return 20.0 * Math.Log10(wmag);
    }
  }
}
