using System;
using System.Linq;

namespace VelteNex.DSP
{
    /// <summary>
    /// Holds the settings for a MultiTypesEQFilter built from it.
    /// </summary>
    public class MutiTypesEQFilterBuilder
    {
        public MultiTypesEQFilter.FilterType Type { get; set; }
        public float Frequency { get; set; }
        public float Gain { get; set; }
        public float Q { get; set; }
        public bool Enable { get; set; }
    }

    /// <summary>
    /// Equalizer biquad whose coefficients come from gain in dB, frequency in Hz and Q for the
    /// chosen type.
    /// </summary>
    public class MultiTypesEQFilter : EQBiquad
    {
        public enum FilterType
        {
            Bell,      // [en]This setting provides a bell curve, which can be 
                       // boosted (Gain > 0 dB) or cut (Gain < 0 dB)
            HighShelf, // [en]Gain is the amplification level, and is constant for the whole high shelf
            LowShelf,  // [en]Gain is the amplification level, and is constant for the whole low shelf
            Highpass,
            Lowpass
        }

        // [en]Gain of the filter, in dB.
        // [en]In a Bell, gain is at the center frequency. For HighShelf it is the gain of the filtered part of the
        // [en]signal that is filtered
        private float m_gain;

        // [en]Set Frequency, in Hz. Bell changes the whole frequency curve, LowShelf is the frequency under which
        // [en]gain is applied, and HighShelf, the frequency above which gain is applied. If
        // [en]Gain > 0 dB then the frequency will be boosted. If Gain < 0 then the frequency will be cut.
        // [en]For the LowShelf and HighShelf this is the 6 dB slope point (3 dB point from the corner level).
        private float m_frequency;

        // [en]Q-factor for the Bell setting. For the LowShelf and HighShelf this is the shelf slope parameter (default is 1).
        // [en]Higher the Q is, the sharper the slope will be. For the Bell setting higher the Q is, the more
        // [en]pointy the Bell curve will be. Inverse.
        // [en]Note that for high values of Q the filter exhibits latent positive feedback; the output signal may get
        // [en]progressivly bigger if fed into the filter repeatedly. To avoid this ensure that the filter is operating
        // [en]at low gain where this can occur.
        private float m_q;

        // [en]Set the type of filter. See FilterType enum
        private FilterType m_type;

        private bool m_enable;

        public float[] FilterCoefficients
        {
            // Order is b0, b1, b2, a1, a2; a0 is always 1, so it is left out.
            get { return new float[5] { (float)m_b0, (float)m_b1, (float)m_b2, (float)m_a1, (float)m_a2 }; }
        }

        /// <summary>
        /// Setting Gain, Frequency, Q or Type changes nothing until Refresh or ChangeType
        /// recomputes the coefficients.
        /// </summary>
        public float Gain
        {
            get { return m_gain; }
            set { m_gain = value; }
        }

        public float Frequency
        {
            get { return m_frequency; }
            set { m_frequency = value; }
        }

        public float Q
        {
            get { return m_q; }
            set { m_q = value; }
        }

        public FilterType Type
        {
            get { return m_type; }
            set { m_type = value; }
        }

        public bool Enable
        {
            get { return m_enable; }
            // Turning the filter on clears its state so stale samples are not played.
            set { m_enable = value; if (value == true) { Reset(); } }
        }

        public MultiTypesEQFilter(MultiTypesEQFilter other)
        {
            // Copies coefficients as they are, without recomputing them, then clears the state.
            if (!other.Equals(this))
            {
                m_a0 = other.m_a0;
                m_a1 = other.m_a1;
                m_a2 = other.m_a2;
                m_b0 = other.m_b0;
                m_b1 = other.m_b1;
                m_b2 = other.m_b2;

                m_gain = other.Gain;
                m_frequency = other.Frequency;
                m_q = other.Q;
                m_type = other.Type;
                m_enable = other.Enable;

                Reset();
            }
        }

        public MultiTypesEQFilter(float gain, float frequency, float q,
            FilterType type, bool enable = true)
        {
            m_gain = gain;
            m_frequency = frequency;
            m_q = q;
            m_type = type;
            m_enable = enable;

            Refresh();
        }

        public MultiTypesEQFilter(MutiTypesEQFilterBuilder builder)
        {
            m_gain = builder.Gain;
            m_frequency = builder.Frequency;
            m_q = builder.Q;
            m_type = builder.Type;
            m_enable = builder.Enable;

            Refresh();
        }

        /// <summary>
        /// Rebuilds the coefficients from the stored settings. An unknown type leaves the old
        /// coefficients unchanged.
        /// </summary>
        public void Refresh()
        {
            switch (Type)
            {
                case FilterType.Bell:
                    PeakFilter();
                    break;

                case FilterType.Highpass:
                    HighpassFilter();
                    break;

                case FilterType.Lowpass:
                    LowpassFilter();
                    break;

                case FilterType.HighShelf:
                    HighShelfFilter();
                    break;

                case FilterType.LowShelf:
                    LowShelfFilter();
                    break;

                default:
                    return;
            }
        }

        //
        //  Change the type of the filter. It will reset itself.
        //
        //
        public void ChangeType()
        {
            Refresh();
            Reset();
        }

        // Peak filter
        private void PeakFilter()
        {
            // Limit the frequency to the Nyquist rate to prevent aliasing
            double
            lFrequency = Math.Min((double)VelteNex.SampleRate / 2, (double)m_frequency);

            // Get the number of radians per cycle
            double
            lOmega0 = Math.PI * lFrequency / VelteNex.SampleRate;

            // Bilinear prewarp: tan(π·f/fs); e.g. 1000 Hz at 48000 Hz gives about 0.0655.
            double
            lTan = Math.Tan(lOmega0);

            // Convert the gain quantity e.g. gain = 14.0 => gain = 5.01f 
            // Calculate the absolute value of the gain in HP.
            double
            lGain = Math.Pow(10, m_gain / 20.0);

            // Boost and cut use the same magnitude, e.g. ±6 dB both give about 1.995, and the sign
            // chooses the branch.
            if (lGain < 1)
                lGain = 1 / lGain;

            double
            lOmegaPow = lTan * lTan;

            // A gain of exactly 0 dB takes the cut branch; with a factor of 1 both branches give a
            // flat response.
            if (Gain > 0)
            {
                // If the gain is > 1, it will boost
                double lF = (1.0f + (1.0f / Q) * lTan + lOmegaPow);

                m_b0 = (1.0f + ((lGain / Q) * lTan) + lOmegaPow) / lF;
                m_b1 = (2.0f * (lOmegaPow - 1.0f)) / lF;
                m_b2 = (1.0f - ((lGain / Q) * lTan) + lOmegaPow) / lF;

                // In both branches a1 equals b1 because they share the same (tan² − 1) term.
                m_a1 = m_b1;
                m_a2 = (1.0f - ((1.0f / Q) * lTan) + lOmegaPow) / lF;
            }
            else
            {
                // If the gain is < 1, it will attenuate
                double lF = 1.0f + ((lGain / Q) * lTan) + lOmegaPow;

                m_b0 = (1.0f + ((1.0f / Q) * lTan) + lOmegaPow) / lF;
                m_b1 = (2.0f * (lOmegaPow - 1.0f)) / lF;
                m_b2 = (1.0f - ((1.0 / Q ) * lTan) + lOmegaPow) / lF;

                m_a1 = m_b1;
                m_a2 = (1.0f - ((lGain / Q) * lTan) + lOmegaPow) / lF;				
            }

            m_a0 = 1.0f;
        }

        private void HighpassFilter()
        {
            // Limit the frequency to the Nyquist rate to prevent aliasing
            double
            lFrequency = Math.Min(((double)VelteNex.SampleRate / 2), m_frequency);

            // Get the number of radians per cycle
            double
            lOmega0 = Math.PI * lFrequency / VelteNex.SampleRate;

            double
            lTan = Math.Tan(lOmega0),
            lPow = lTan * lTan;

            // Shared normalizing factor so that a0 becomes 1. Q must be nonzero.
            double lR = 1.0f / (1.0f + (lTan / Q) + lPow);

            m_b0 = (1.0f) * lR;
            // A high-pass has b1 = −2·b0, so the response is zero at DC.
            m_b1 = (-2.0f) * m_b0;
            m_b2 = m_b0;
            m_a1 = (2.0f * (lPow - 1.0f)) * lR;
            m_a2 = (1.0f - (lTan / Q) + lPow) * lR;

            m_a0 = 1.0f;
        }

        public void LowpassFilter()
        {
            // Limit the frequency to the Nyquist rate to prevent aliasing
            double
            lFrequency = Math.Min(((double)VelteNex.SampleRate / 2), m_frequency);

            // Get the number of radians per cycle
            double
            lOmega0 = Math.PI * lFrequency / VelteNex.SampleRate;

            double
            lTan = Math.Tan(lOmega0),
            lPow = lTan * lTan;

            double lR = 1.0f / (1.0f + (lTan / Q) + lPow);

            m_b0 = lPow * lR;
            // A low-pass has b1 = 2·b0, so the response is zero at Nyquist.
            m_b1 = (2.0f) * m_b0;
            m_b2 = m_b0;
            m_a1 = (2.0f * (lPow - 1.0f)) * lR;
            m_a2 = (1.0f - (lTan / Q) + lPow) * lR;

            m_a0 = 1.0f;
        }

        public void HighShelfFilter()
        {
            // Limit the frequency to the Nyquist rate to prevent aliasing
            double
            lOmega0 = Math.Min((double)VelteNex.SampleRate / 2, m_frequency),
            lOmega = Math.Tan(Math.PI * lOmega0 / VelteNex.SampleRate),
            lGain = Math.Pow(10, m_gain / 20.0),
            lBoost = 1.0f / Q;

            if (lGain < 1)
                lGain = 1 / lGain;

            double
            lPow = lOmega * lOmega;

            if (Gain > 0)
            {
                double
                lR = 1 + (lBoost * lOmega) + lPow;

                m_b0 = (lGain + lBoost * Math.Sqrt(lGain) * lOmega + lPow) / lR;
                m_b1 = 2 * (lPow - lGain) / lR;
                m_b2 = (lGain - lBoost * Math.Sqrt(lGain) * lOmega + lPow) / lR;
                m_a1 = 2 * (lPow - 1) / lR;
                m_a2 = (1 - lBoost * lOmega + lPow) / lR;
            }
            else
            {
                // The cut shelf uses the inverse of the boost transfer function, so the numerator
                // and denominator have their own normalizers.
                double
                lR = lGain + lBoost * Math.Sqrt(lGain) * lOmega + lPow,
                lS = 1 + lBoost / Math.Sqrt(lGain) * lOmega + lPow / lGain;

                m_b0 = (1 + lBoost * lOmega + lPow) / lR;
                m_b1 = 2 * (lPow - 1) / lR;
                m_b2 = (1 - lBoost * lOmega + lPow) / lR;
                m_a1 = (2 * (lPow / lGain - 1)) / lS;
                m_a2 = (1 - lBoost / Math.Sqrt(lGain) * lOmega + lPow / lGain) / lS;
            }

            m_a0 = 1.0f;
        }

        public void LowShelfFilter()
        {
            // Limit the frequency to the Nyquist rate to prevent aliasing
            double
            lOmega0 = Math.Min((double)VelteNex.SampleRate / 2, m_frequency),
            lOmega = Math.Tan(Math.PI * lOmega0 / VelteNex.SampleRate),
			lGain = Math.Pow(10, m_gain / 20.0),
            lBoost = 1.0f / Q;

            // Same magnitude for boost and cut, as in the other shapes.
            if (lGain < 1)
                lGain = 1 / lGain;

            double
            lPow = lOmega * lOmega;

            if (Gain > 0)
            {
                double
                lR = 1 + lBoost * lOmega + lPow;

                m_b0 = (1 + Math.Sqrt(lGain) * lBoost * lOmega + lGain * lPow) / lR;
                m_b1 = 2 * (lGain * lPow - 1) / lR;
                m_b2 = (1 - Math.Sqrt(lGain) * lBoost * lOmega + lGain * lPow) / lR;
                m_a1 = (2 * (lPow - 1)) / lR;
                m_a2 = (1 - lBoost * lOmega + lPow) / lR;
            }
            else
            {
                double
                lR = 1 + lBoost * Math.Sqrt(lGain) * lOmega + lGain * lPow;

                m_b0 = (1 + lBoost * lOmega + lPow) / lR;
                m_b1 = 2 * (lPow - 1) / lR;
                m_b2 = (1 - lBoost * lOmega + lPow) / lR;
                // In the cut branch the roles are swapped: the gain terms move to the denominator,
                // which is the inverse of the boost.
                m_a1 = (2 * (lGain * lPow - 1)) / lR;
                m_a2 = (1 - lBoost * Math.Sqrt(lGain) * lOmega + lGain * lPow) / lR;
            }

            m_a0 = 1.0f;
        }
    };
}
