using System;

namespace talmeTro
{
    /// <summary>
    /// What every analysis setting lets a caller tune.
    /// </summary>
    public interface IAnalysisSetting
    {
        float Sensitivity { get; set; }

        float NoiseFloor { get; set; }
    }

    /// <summary>
    /// Window and hop in samples and the noise floor, kept in the 16-byte native block.
    /// </summary>
    public partial class AmplitudeAnalysisSetting : IAnalysisSetting
    {
        private float m_sensitivity = 1.0f;

        public AmplitudeAnalysisSetting()
            : this(1024, 512, 0.001f)
        {
        }

        public unsafe AmplitudeAnalysisSetting(uint winSize, uint hopSize, float noiseFloor)
        {
            m_impl = (cylerelFeatureExtraction.AmplitudeAnalysisSetting*)Module1.@new(16uL);
            m_impl->winSize = winSize;
            m_impl->hopSize = hopSize;
            m_impl->noiseFloor = noiseFloor;
        }

        public unsafe float NoiseFloor
        {
            get { return (float)m_impl->noiseFloor; }
            set { m_impl->noiseFloor = value; }
        }

        /// <summary>
        /// The amplitude analysis has no sensitivity; the value is only kept for the interface.
        /// </summary>
        public float Sensitivity
        {
            get { return m_sensitivity; }
            set { m_sensitivity = value; }
        }
    }

    /// <summary>
    /// Window and hop in samples, sensitivity and noise floor, kept in the 32-byte native block.
    /// </summary>
    public partial class NoisinessAnalysisSetting : IAnalysisSetting
    {
        public unsafe NoisinessAnalysisSetting()
        {
            m_impl = (cylerelFeatureExtraction.NoisinessAnalysisSetting*)Module1.@new(32uL);
            m_impl->winSize = 2048;
            m_impl->hopSize = 1024;
            m_impl->sensitivity = 1.0;
            m_impl->noiseFloor = 0.001;
        }

        public unsafe float Sensitivity
        {
            get { return (float)m_impl->sensitivity; }
            set { m_impl->sensitivity = value; }
        }

        public unsafe float NoiseFloor
        {
            get { return (float)m_impl->noiseFloor; }
            set { m_impl->noiseFloor = value; }
        }
    }

    /// <summary>
    /// Window and hop in samples, sample rate, pitch range in Hz, sensitivity and noise floor, kept
    /// in the 48-byte native block.
    /// </summary>
    public partial class PitchAnalysisSetting : IAnalysisSetting
    {
        public PitchAnalysisSetting()
            : this(4096, 2048, 44100, 80, 500, 0.99f, 0.001f)
        {
        }

        public unsafe PitchAnalysisSetting(uint winSize, uint hopSize, uint sampleRate, float minFreq, float maxFreq, float sensitivity, float noiseFloor)
        {
            m_impl = (cylerelFeatureExtraction.PitchAnalysisSetting*)Module1.@new(48uL);
            m_impl->winSize = winSize;
            m_impl->hopSize = hopSize;
            m_impl->sampleRate = sampleRate;
            m_impl->minFreq = minFreq;
            m_impl->maxFreq = maxFreq;
            m_impl->sensitivity = sensitivity;
            m_impl->noiseFloor = noiseFloor;
        }

        public unsafe uint SampleRate
        {
            get { return m_impl->sampleRate; }
            set { m_impl->sampleRate = value; }
        }


        public unsafe float Sensitivity
        {
            get { return (float)m_impl->sensitivity; }
            set { m_impl->sensitivity = value; }
        }

        public unsafe float NoiseFloor
        {
            get { return (float)m_impl->noiseFloor; }
            set { m_impl->noiseFloor = value; }
        }
    }
}
