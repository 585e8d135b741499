/*
 * Holds the adjustable parameters of a pitch analysis: a pitch range of 80 to 500, sensitivity,
 * noise floor, frame size and interval. The last four default to 0.99, 0.001, 4096 and 0.05
 * seconds. The setters store values as given, with no range checks and no check that MinPitch
 * stays below MaxPitch. Clone copies all six values into a new instance that can be edited on its
 * own.
 */
using System;

namespace VelteNex.DSP
{
    public class PitchAnalysisSetting :
        IAnalysisSetting
    {
        private float m_minPitch = 80;
        private float m_maxPitch = 500;
        /// <summary>
        /// These constants are compile-time values, so the initializers can use them even though
        /// they are declared further down.
        /// </summary>
        private float m_sensitivity = DEFAULT_VALUE_SENSITIVITY;
        private float m_noiseFloor = DEFAULT_VALUE_NOISE_FLOOR;
        private UInt32 m_frameSize = 4096;
        private float m_intervalInSecond = 0.05f;

        public float MinPitch
        {
            get { return m_minPitch; }
            set { m_minPitch = value; }
        }

        public float MaxPitch
        {
            get { return m_maxPitch; }
            set { m_maxPitch = value; }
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

        /// <summary>
        /// The default sensitivity here is 0.99, while the default noise floor matches the
        /// noisiness setting's 0.001.
        /// </summary>
        public const float DEFAULT_VALUE_SENSITIVITY = 0.99f;
        public const float DEFAULT_VALUE_NOISE_FLOOR = 0.001f;

        public IAnalysisSetting Clone()
        {
            PitchAnalysisSetting setting = new PitchAnalysisSetting();

            setting.MinPitch = this.MinPitch;
            setting.MaxPitch = this.MaxPitch;
            setting.Sensitivity = this.Sensitivity;
            setting.FrameSize = this.FrameSize;
            setting.IntervalInSecond = this.IntervalInSecond;
            setting.NoiseFloor = this.NoiseFloor;

            return setting;
        }
    }
}
