using System;

namespace VelteNex.DSP
{
    /// <summary>
    /// Noise passed through a low-pass and then a high-pass biquad; the band left between them is
    /// the audible noise.
    /// </summary>
    public class BandLimitedNoise
    {
        #region Constants

        /// <summary>
        /// Constant for the fixed RNG seed.
        /// </summary>
        private const int kSeed = 78935;

        #endregion

        #region Member Variables

        private Noise m_noise;

        private Biquad m_lowpass;

        private Biquad m_highpass;

        private float m_scaler;

        /// <summary>
        /// Cutoff frequency for high-pass filter.
        /// </summary>
        private float m_lowFrequency = 400.0f;

        /// <summary>
        /// Cutoff frequency for low-pass filter.
        /// </summary>
        private float m_highFrequency = 500.0f;

        /// <summary>
        /// Sample rate of the sourde device.
        /// </summary>
        private float m_sampleRate = VelteNex.SampleRate;
        #endregion

        #region  Constructor

        /// <summary>
        /// Uses the 400 Hz and 500 Hz defaults at VelteNex.SampleRate.
        /// </summary>
        public BandLimitedNoise()
        {
            Init();
        }

        /// <summary>
        /// If the two frequencies are given in the wrong order, Init swaps them.
        /// </summary>
        public BandLimitedNoise(float lowFrequency, float highFrequency, float sampleRate)
        {
            m_lowFrequency = lowFrequency;
            m_highFrequency = highFrequency;
            m_sampleRate = sampleRate;
            Init();
        }

        #endregion

        #region Private Worker Functions

        /// <summary>
        /// The fixed seed makes every instance produce the same noise sequence.
        /// </summary>
        private void Init()
        {
            m_noise = new Noise(kSeed);

            // Make sure the biquads are in low to high order.
            Alto.MathUtils.SwapIfNeeded(ref m_lowFrequency, ref m_highFrequency);

            // Cutoffs are clamped to Nyquist and then normalised to the range 0 to 0.5. For
            // example, 400 Hz at 44100 Hz gives about 0.00907.
            m_lowpass = new Biquad(Biquad.Type.Lowpass,
            System.Math.Min(m_highFrequency, 0.5f * m_sampleRate) / m_sampleRate,
                1, 1);

            m_highpass = new Biquad(Biquad.Type.Highpass,
            System.Math.Min(m_lowFrequency, 0.5f * m_sampleRate) / m_sampleRate,
                1, 1);

            UpdateScaler();
        }

        /// <summary>
        /// The scaler only grows: m_scaler is never cleared, so after a cutoff change it keeps the
        /// largest peak seen so far.
        /// </summary>
        private void UpdateScaler()
        {
            float max, sample;

            // Calculate the scaler.  We want to find the maximum sample over many numouts.  We're
            // doing it statistically since analytically isn't working out too well.  The scaler
            // will let us scale our band-limited noise into the range [-1, 1].  We do that because
            // we set the filter Q to 1 which will cause the output to exceed 1.  The scaler lets us
            // control the output amplitude.  An important side-effect of calculating the scaler
            // here is that it let's us know when the input to the filter has stabilized.  There is
            // a settling period during which the output from the filter is practically zero.  Since
            // the scaler is the max sample value encountered during the iterations, we need to wait
            // until the real output is active.
            for (uint i = 0; i < 1000; ++i)
            {
                // This also pushes the biquad state forward by 1000 samples, so later Tick output
                // starts past the settling period.
                sample = m_highpass.Process(m_lowpass.Process(m_noise.Tick()));
                if (Math.Abs(sample) > m_scaler)
                {
                    m_scaler = Math.Abs(sample);
                }
            }

            // We changed the noise state, so reset it.
            m_noise = new Noise(kSeed);
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// Output is not multiplied by Scaler here; callers apply it themselves if they need output
        /// in [-1, 1].
        /// </summary>
        public float Tick()
        {
            return m_highpass.Process(m_lowpass.Process(m_noise.Tick()));
        }

        public float LowFreq
        {
            set
            {
                m_lowFrequency = value;
                if (null != m_highpass)
                {
                    // Unlike Init, this path neither clamps to Nyquist nor swaps low and high.
                    m_highpass.Fc =
                        m_lowFrequency / m_sampleRate;
                        UpdateScaler();
                }
            }
            get
            {
                return m_lowFrequency;
            }
        }

        public float HighFreq
        {
            set
            {
                m_highFrequency = value;
                if (null != m_lowpass)
                {
                    m_lowpass.Fc =
                        m_highFrequency / m_sampleRate;
                        UpdateScaler();
                }
            }
            get
            {
                return m_highFrequency;
            }
        }

        public float Scaler
        {
            get { return m_scaler; }
        }

        #endregion
    }

}
