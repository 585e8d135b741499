/*
 * Scales each block in place by a gain given in decibels. When the parameter is modulated, Process
 * converts each per-sample stream value to an amplitude. Otherwise it converts the fixed parameter
 * value once and applies it to every sample. Prepare builds the stream and lets the cached Preview
 * output stand only when the stream matches the previous block's.
 */
namespace VelteNex.Data
{
    [Rack(RackType.AudioProcessor)]
    public class Gain : Rack
    {
        public override System.Drawing.Image Icon
        {
            get
            {
                return Alto.Properties.Resources.VelteNex_LB_Icon_Gain;
            }
        }

        public override float[] Cache
        {
            get { return m_previousOutput; }
        }

        public Gain()
        {
            m_name = "Gain";

            m_parameters.Add("Gain", new NumberParameter("Gain", "Gain in dB", "dB", 0, -96, 12, NumberParameter.NumberType.Float, NumberParameter.Scale.LogDB, Parameter.Modulable));
        }

        public override bool Initialize()
        {
            m_gain = (NumberParameter)m_parameters["Gain"];

            return true;
        }

        public override void Reset()
        {
            // Do Nothing.
        }

        public override bool Prepare(float[] input, bool useCache)
        {
            m_inputLength = (uint)input.Length;
            DSP.ModulationValues gainMod = VelteNex.GetModulationValues(m_gain, m_inputLength);

            bool isDirty = true;
            // There is no changed-settings flag here because Gain is the only parameter and its
            // changes show up in the stream comparison.
            if ((VelteNex.Mode == VelteNex.ProcessingMode.Preview) && useCache && m_previousOutput != null
                && gainMod.EqualsTo(m_gainMod))
            {
                isDirty = false;
            }

            m_gainMod = gainMod;

            return isDirty;
        }

        public override float[] Process(float[] input)
        {
            // The per-sample path is taken only when a modulator is attached; otherwise the
            // dB-to-amplitude conversion is done once per block.
            if (m_gainMod.HasModulator)
            {
                for (uint i = 0; i < m_inputLength; i++)
                {
                    // Tick is given the conversion function, so each dB value in the stream
                    // becomes an amplitude factor as it is read.
                    input[i] *= m_gainMod.Tick(Alto.AudioUtils.DBToAmp);
                }
            }
            else
            {
                float gain = Alto.AudioUtils.DBToAmp(m_gain.GetFloat());

                for (uint i = 0; i < m_inputLength; i++)
                {
                    input[i] *= gain;
                }
            }

            // Cache Updating
            if (VelteNex.Mode == VelteNex.ProcessingMode.Preview)
            {
                // Cloned because the returned array is the caller's buffer.
                m_previousOutput = (float[])input.Clone();
            }

            return input;
        }

        public override bool Terminate()
        {
            m_gain = null;

            return true;
        }

        public override void ClearCache()
        {
            m_gainMod = null;
            // With m_previousOutput null, the next Prepare reports dirty.
            m_previousOutput = null;
        }

        /*
         * Variables
         */

        private float[] m_previousOutput;

        private NumberParameter m_gain;
        private DSP.ModulationValues m_gainMod;

        private uint m_inputLength;
    }
}
