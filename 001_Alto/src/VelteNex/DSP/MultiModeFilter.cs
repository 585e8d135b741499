/*
 * Wraps either a Biquad (12 dB types) or a MoogFilter (24 dB lowpass) behind one interface; the
 * type is fixed in the constructor. Type.None creates neither and passes input through. The Fc and
 * Q setters, Update and Reset forward parameters to whichever filter exists and clamp Fc to 0.5.
 * Reset(f, Q) reinitializes with new values, while Reset() only clears filter state.
 */
using Alto;
using System;
using System.Linq;

namespace VelteNex.DSP
{
    public class MultiModeFilter
    {
        public enum Type
        {
            /// <summary>
            /// The explicit values put None at 4 and the filter types at 0 to 3.
            /// </summary>
            None = 4, Lowpass12dB = 0, Highpass12dB = 1, Bandpass12dB = 2, Lowpass24dB = 3
        }

        double m_Fc = 1.0f;
        double m_Q;
        Type m_type;

        Biquad m_biquad;
        MoogFilter m_moogLadder;

        public Type MultiModeType { get { return m_type; } }
        public double Q
        {
            get { return m_Q; }
            set
            {
                m_Q = value;
                // With None the value is only stored, because neither filter exists.
                if (m_type != Type.None)
                {
                    // For the ladder, Q is cast to float and used as Resonance, so the feedback
                    // gain is 4 * Q.
                    if (m_type == Type.Lowpass24dB)
                        m_moogLadder.Resonance = (float)m_Q;
                    else
                        m_biquad.Q = m_Q;
                }
            }
        }

        // normalized cutoff freq, at most 0.5
        public double Fc
        {
            set
            {
                // Clamped to the normalized Nyquist frequency, e.g. 0.7 becomes 0.5.
                m_Fc = Math.Min(value, 0.5);
                if (m_type != Type.None)
                {
                    if (m_type == Type.Lowpass24dB)
                        m_moogLadder.Cutoff = (float)m_Fc;
                    else
                        m_biquad.Fc = m_Fc;
                }
            }
            get { return m_Fc; }
        }

        public float[] FilterCoeff
        {
            get
            {
                // Coefficients are exposed only for the biquad types; the ladder has none to
                // return.
                if (m_type == Type.Lowpass24dB)
                    throw new NotImplementedException();
                else
                    return m_biquad.FilterCoeff;
            }
        }

        public void Update(float normalizedFrequency, float Q)
        {
            // Writes the fields directly and pushes both values in one call, instead of going
            // through the Fc and Q setters.
            m_Fc = Math.Min((double)normalizedFrequency, 0.5);
            m_Q = Q;
            if (m_type == Type.Lowpass24dB)
            {
                m_moogLadder.Cutoff = (float)m_Fc;
                m_moogLadder.Resonance = (float)m_Q;
            }
            else if (m_type != Type.None)
                m_biquad.Update((float)m_Fc, (float)m_Q);
        }

        public void Reset(float normalizedFrequency, float Q)
        {
            m_Fc = Math.Min((double)normalizedFrequency, 0.5);
            m_Q = Q;
            if (m_type == Type.Lowpass24dB)
            {
                // Replaces the ladder with a new instance, discarding its state, before applying
                // the new parameters.
                m_moogLadder = new MoogFilter();
                m_moogLadder.Cutoff = (float)m_Fc;
                m_moogLadder.Resonance = (float)m_Q;
            }
            else if (m_type != Type.None)
                m_biquad.Reset((float)m_Fc, (float)m_Q);
        }

        public void Reset()
        {
            // Null checks are needed because at most one of the two filters is ever created.
            if (m_moogLadder != null)
                m_moogLadder.Reset();
            if (m_biquad != null)
                m_biquad.Reset();
        }

        public MultiModeFilter(Type type)
        {
            m_type = type;

            if(m_type != Type.None)
            {
                // Lowpass24dB uses the ladder; each 12 dB type sets the matching Biquad.Type.
                if (type == Type.Lowpass24dB)
                    m_moogLadder = new MoogFilter();
                else
                {
                    m_biquad = new Biquad();
                    if (type == Type.Lowpass12dB)
                        m_biquad.BiquadType = Biquad.Type.Lowpass;
                    if (type == Type.Highpass12dB)
                        m_biquad.BiquadType = Biquad.Type.Highpass;
                    if (type == Type.Bandpass12dB)
                        m_biquad.BiquadType = Biquad.Type.Bandpass;
                }
            }
        }

        public float Process(float input)
        {
            // Dispatches on the fixed type; None returns the input unchanged.
            if (m_type == Type.None)
                return input;
            else if (m_type == Type.Lowpass24dB)
                return m_moogLadder.Tick(input);
            else
                return m_biquad.Process(input);
        }

    }
}
