/*
 * Hard-clips each audio block to a threshold that can be modulated per sample. Initialize binds
 * the Threshold parameter. Prepare records the block length, builds that block's threshold
 * modulation values and tells the caller whether the cached preview output can be reused. Process
 * then clamps samples in place, so the three calls must come in that order.
 */
using System.Drawing;
using VelteNex.DSP;

namespace VelteNex.Data
{
    [RackAttribute(RackType.AudioProcessor)]
    public class Clipper : Rack
    {
        private float[] m_previousOutput;

        private ModulationValues m_thresholdMod;

        private NumberParameter m_threshold;

        private uint m_inputLength;
        public override Image Icon { get { return Alto.Properties.Resources.VelteNex_Rack_Icon_Clipper; } }

        public Clipper()
        {
            m_name = "Clipper";

            m_parameters.Add("Threshold", new NumberParameter("Threshold", "threshold", "", 0.9f, 0, 1, NumberParameter.NumberType.Float, NumberParameter.Scale.Linear, Parameter.Modulable));
        }

        public override float[] Cache
        {
            get
            {
                return m_previousOutput;
            }
        }

        public override void ClearCache()
        {
            m_previousOutput = null;
            m_thresholdMod = null;
        }

        public override bool Initialize()
        {
            m_threshold = (m_parameters["Threshold"] as NumberParameter);

            return true; 
        }

        /// <summary>
        /// Returns false only in Preview mode, when caching is allowed, an earlier output exists
        /// and the new threshold values equal the previous ones, meaning Cache can stand in for
        /// Process. In every case the new values replace the stored ones for the next comparison.
        /// </summary>
        public override bool Prepare(float[] input, bool useCache)
        {
            m_inputLength = (uint)input.Length;
            ModulationValues threshold = VelteNex.GetModulationValues(m_threshold, m_inputLength);

            bool result = true;

            if (VelteNex.Mode == VelteNex.ProcessingMode.Preview && useCache && m_previousOutput != null)
            {
                if (threshold.EqualsTo(m_thresholdMod))
                {
                    result = false;
                }
            }

            m_thresholdMod = threshold;
            return result;
        }

        public override float[] Process(float[] input)
        {
            // Clamps in place to the range from -th to th; with th at 0.9, 1.2 becomes 0.9, -1.5
            // becomes -0.9 and 0.5 is kept.
            for (uint i = 0; i < m_inputLength; ++i)
            {
                float th = m_thresholdMod.Tick();

                if (input[i] > th)
                {
                    input[i] = th;
                }
                else if (input[i] < -th)
                {
                    input[i] = -th;
                }
            }

            if (VelteNex.Mode == VelteNex.ProcessingMode.Preview)
            {
                // Process changes the caller's array in place and returns it, so a separate copy
                // is stored for Cache.
                m_previousOutput = (float[])input.Clone();
            }

            return input;
        }

        public override void Reset() { }

        public override bool Terminate()
        {
            m_threshold = null;

            return true;
        }
    }
}
