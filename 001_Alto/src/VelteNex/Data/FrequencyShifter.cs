/*
 * Runs a DSP frequency shifter over each block in place, with the shift amount driven per sample
 * by a modulation stream. Initialize resolves the parameter, builds the shifter and initializes it
 * with the parameter's current value. Reset re-initializes it with that same value. Prepare builds
 * the stream and decides whether the cached Preview output can be reused; Process feeds each
 * stream value into the shifter before ticking it.
 */
using VelteNex.DSP;

namespace VelteNex.Data
{
    [Rack(RackType.AudioProcessor)]
    public class FrequencyShifter : Rack
    {
        public override System.Drawing.Image Icon
        {
            get
            {
                return Alto.Properties.Resources.VelteNex_LB_Icon_FrequencyShifter;
            }
        }

        public override float[] Cache
        {
            get { return m_previousOutput; }
        }

        public FrequencyShifter()
        {
            m_name = "Frequency Shifter";

            m_parameters.Add("Frequency Shift", new NumberParameter("Frequency Shifter", "Frequency shift in Hz", "Hz", 0, -1000, 1000, NumberParameter.NumberType.Float, NumberParameter.Scale.Linear, Parameter.Modulable));
        }

        public override void ClearCache()
        {
            m_frequencyShiftMod = null;
            m_previousOutput = null;
        }

        public override bool Initialize()
        {
            m_frequencyShift = ((NumberParameter)m_parameters["Frequency Shift"]);

            pitchShifter = new DSP.FrequencyShifter();
            // m_shift keeps this first value so that Reset can initialize the shifter the same
            // way.
            pitchShifter.PitchShift = m_shift = m_frequencyShift.GetFloat();
            pitchShifter.Initialize(m_shift, 1024, 6);

            return true;
        }

        public override bool Prepare(float[] input, bool useCache)
        {
            m_inputLength = (uint)input.Length;
            DSP.ModulationValues frequencyShiftMod = VelteNex.GetModulationValues(m_frequencyShift, m_inputLength);

            bool isDirty = true;
            // Reuse requires Preview mode, cache permission, an existing cached output and a
            // stream identical to the previous block's.
            if ((VelteNex.Mode == VelteNex.ProcessingMode.Preview) && useCache && !m_isModified && m_previousOutput != null
                && frequencyShiftMod.EqualsTo(m_frequencyShiftMod))
            {
                isDirty = false;
            }

            m_frequencyShiftMod = frequencyShiftMod;

            return isDirty;
        }

        public override float[] Process(float[] input)
        {
            // Process
            for (uint i = 0; i < m_inputLength; i++)
            {
                // The shift is updated before every sample, so modulation takes effect sample by
                // sample.
                pitchShifter.PitchShift = m_frequencyShiftMod.Tick();
                input[i] = pitchShifter.Tick(input[i]);
            }

            // Cache Updating
            if (VelteNex.Mode == VelteNex.ProcessingMode.Preview)
            {
                m_previousOutput = (float[])input.Clone();
            }

            return input;
        }

        public override void Reset()
        {
            // Uses the shift captured at Initialize, not the last modulated value.
            pitchShifter.Initialize(m_shift, 1024, 6);
        }

        public override bool Terminate()
        {
            pitchShifter = null;

            m_frequencyShift = null;

            return true;
        }

        /*
         * Variables
         */

        private float[] m_previousOutput;

        private ModulationValues m_frequencyShiftMod;
        private NumberParameter m_frequencyShift;
        private float m_shift;

        private bool m_isModified;

        private uint m_inputLength;

        /// <summary>
        /// Created in Initialize and released in Terminate; Reset and Process need it present.
        /// </summary>
        private DSP.FrequencyShifter pitchShifter;
    }
}
