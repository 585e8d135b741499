/*
 * Holds the adjustable parameters of a noisiness analysis. The defaults are a frame size of 2048,
 * an interval of 0.02 seconds, a sensitivity of 1.0 and a noise floor of 0.001. The setters store
 * values as given, with no range checks. Clone builds a separate instance with all four values
 * copied, so editing the copy leaves the original untouched.
 */
using System;

namespace VelteNex.DSP
{
    public class NoisinessAnalysisSetting :
        IAnalysisSetting
    {
        private UInt32 m_frameSize = 2048;
        private float m_intervalInSecond = 0.02f;
        /// <summary>
        /// These initializers can name the constants declared below because constants are
        /// compile-time values, so the order of declaration has no effect.
        /// </summary>
        private float m_sensitivity = DEFAULT_VALUE_SENSITIVITY;
        private float m_noiseFloor = DEFAULT_VALUE_NOISE_FLOOR;

        public UInt32 FrameSize
        {
            get { return m_frameSize; }
            set { m_frameSize = value; }
        }

        public float IntervalInSecond
        {
            get { return m_intervalInSecond; }
            set { m_intervalInSecond = value; }
        }

        public float Sensitivity
        {
            get { return m_sensitivity; }
            set { m_sensitivity = value; }
        }

        public float NoiseFloor
        {
            get { return m_noiseFloor; }
            set { m_noiseFloor = value; }
        }

        public const float DEFAULT_VALUE_SENSITIVITY = 1.0f;
        public const float DEFAULT_VALUE_NOISE_FLOOR = 0.001f;

        public IAnalysisSetting Clone()
        {
            NoisinessAnalysisSetting setting = new NoisinessAnalysisSetting();

            setting.FrameSize = this.FrameSize;
            setting.IntervalInSecond = this.IntervalInSecond;
            setting.Sensitivity = this.Sensitivity;
            setting.NoiseFloor = this.NoiseFloor;

            return setting;
        }
    }
}
