/*
 * Wraps a DSP delay line as an audio-processor rack whose output is longer than its input by a
 * computed tail. Initialize reads the parameters and builds the delay. Prepare sizes the output
 * and builds per-sample modulation streams that cover the input plus the tail. Process ticks the
 * delay across the input and then across zeros for the tail. In Preview mode each result is cloned
 * into a cache, and Prepare reports the block clean only when the time and trim were unchanged at
 * Initialize and both modulation streams match those of the previous Prepare.
 */
namespace VelteNex.Data
{
    [Rack(RackType.AudioProcessor)]
    public class Delay : Rack
    {
        /// <summary>
        /// Created in Initialize and released in Terminate, so Reset, Prepare and Process only work
        /// between those two calls.
        /// </summary>
        private DSP.Delay m_delay;

        /// <summary>
        /// Delay time in seconds once CheckParameter has run; the initial 1 is only what the first
        /// non-batch comparison sees.
        /// </summary>
        private float m_time = 1f;
        /// <summary>
        /// Holds -1 minus the selected trim index, so RT20, RT40 and RT60 become -1, -2 and -3.
        /// </summary>
        private float m_trimPoint;

        private NumberParameter m_feedback;
        private NumberParameter m_dryWetMix;

        private DSP.ModulationValues m_feedbackMod;
        private DSP.ModulationValues m_dryWetMixMod;

        private uint m_delayLength;
        private uint m_inputLength;
        /// <summary>
        /// Set by Prepare as the input length plus the tail and read by Process as the size of the
        /// returned array.
        /// </summary>
        private uint m_outputLength;

        /// <summary>
        /// Clone of the last Preview output, exposed through Cache; while it is null, Prepare
        /// always reports dirty.
        /// </summary>
        private float[] m_previousOutput;
        /// <summary>
        /// Result of CheckParameter at the last Initialize; it keeps that value until Initialize
        /// runs again.
        /// </summary>
        private bool m_isModified;

        public Delay()
        {
            m_name = "Delay";

            m_parameters.Add("Time", new NumberParameter("Time", "Time during two repetitions", "ms", 500, 1, 2000, NumberParameter.NumberType.Integer, NumberParameter.Scale.Exp100Center, Parameter.NoFlags));
            m_parameters.Add("Feedback", new NumberParameter("Feedback", "Feedback of the delay", "%", 0, 0, 99, NumberParameter.NumberType.Float, NumberParameter.Scale.Linear, Parameter.Modulable));
            m_parameters.Add("Dry/Wet Mix", new NumberParameter("Dry/Wet Mix", "Mix dry/wet of the delay", "%", 0, 0, 100, NumberParameter.NumberType.Integer, NumberParameter.Scale.Linear, Parameter.Modulable));
            m_parameters.Add("Trim point", new EnumParameter("Trim point", "Trim the output when the sound level is below a certian threshold", "dB", 1, new string[] { "RT20", "RT40", "RT60" }, Parameter.NoFlags));
        }

        public override System.Drawing.Image Icon
        {
            get
            {
                return Alto.Properties.Resources.VelteNex_LB_Icon_Delay;
            }
        }

        public override float[] Cache 
        { 
            get { return m_previousOutput; }
        }
        
        public override bool Initialize()
        {
            m_delay = new DSP.Delay();

            m_feedback = ((NumberParameter)m_parameters["Feedback"]);
            m_dryWetMix = ((NumberParameter)m_parameters["Dry/Wet Mix"]);

            // Must run before m_delay.Initialize, because it converts Time and Trim point into the
            // m_time value read there.
            m_isModified = CheckParameter();

            m_delay.Initialize(m_time, m_feedback.GetFloat(), m_dryWetMix.GetFloat());

            return true;
        }
        
        public override void Reset() 
        {
            m_delay.Reset();
        }
        
        public override bool Prepare(float[] input, bool useCache)
        {
            // The tail length uses the unmodulated feedback and mix values plus the trim code, so
            // it is fixed for the whole block.
            m_delayLength = DSP.Delay.CalculateDelayedSamples(m_time, m_feedback.GetFloat(), m_dryWetMix.GetFloat(), m_trimPoint);
            m_inputLength = (uint)input.Length;
            m_outputLength = m_inputLength + m_delayLength;

            // Sized to the output length, not the input length, because Process ticks each stream
            // once per output sample, tail included.
            DSP.ModulationValues feedbackMod = VelteNex.GetModulationValues(m_feedback, m_outputLength);
            DSP.ModulationValues dryWetMixMod = VelteNex.GetModulationValues(m_dryWetMix, m_outputLength);

            bool isDirty = true;
            // Reuse requires Preview mode, a caller that allows the cache, no time or trim change
            // at Initialize, an existing cached output, and modulation identical to the previous
            // block.
            if ((VelteNex.Mode == VelteNex.ProcessingMode.Preview) && useCache && !m_isModified && m_previousOutput != null
                && feedbackMod.EqualsTo(m_feedbackMod)
                && dryWetMixMod.EqualsTo(m_dryWetMixMod))
            {
                isDirty = false;
            }

            // Stored even when the block is dirty, so the next Prepare compares against the
            // streams Process is about to use.
            m_feedbackMod = feedbackMod;
            m_dryWetMixMod = dryWetMixMod;

            return isDirty;
        }
 
        public override float[] Process(float[] input)
        {
            float[] output = new float[m_outputLength];

            uint i;
            for (i = 0; i < m_inputLength; i++)
            {
                m_delay.Feedback = m_feedbackMod.Tick();
                m_delay.Wet = m_dryWetMixMod.Tick();

                output[i] = m_delay.Tick(input[i]);
            }
            // Feeds zeros after the input ends so the echoes can decay; with 1000 input samples
            // and a 500-sample tail, this loop fills indices 1000 to 1499.
            for (; i < m_outputLength; i++)
            {
                m_delay.Feedback = m_feedbackMod.Tick();
                m_delay.Wet = m_dryWetMixMod.Tick();

                output[i] = m_delay.Tick(0);
            }

            if (VelteNex.Mode == VelteNex.ProcessingMode.Preview)
            {
                // Cloned so that later changes to the returned array do not alter the cached copy.
                m_previousOutput = (float[])output.Clone();
            }

            return output;
        }

        public override bool Terminate()
        {
            m_delay = null;
            m_dryWetMix = null;
            m_feedback = null;

            return true;
        }

        public override void ClearCache()
        {
            // With m_previousOutput null, the next Prepare reports dirty whatever the modulation.
            m_dryWetMixMod = null;
            m_feedbackMod = null;
            m_previousOutput = null;
        }

        private bool CheckParameter()
        {
            // Special case management for batch processing: always process.
            if (VelteNex.Mode == VelteNex.ProcessingMode.Batch)
            {
                // Converts milliseconds to seconds; the default of 500 ms becomes 0.5.
                m_time = ((NumberParameter)m_parameters["Time"]).GetFloat() * 0.001f;
                m_trimPoint = -1 - ((EnumParameter)m_parameters["Trim point"]).GetIndex();
                return true;
            }


            float tempTime = ((NumberParameter)m_parameters["Time"]).GetFloat() * 0.001f;
            float tempTrim = -1 - ((EnumParameter)m_parameters["Trim point"]).GetIndex();

            // Exact float comparison against the values kept from the previous call.
            bool paramModified = (tempTime != m_time) || (m_trimPoint != tempTrim);

            m_time = tempTime;
            m_trimPoint = tempTrim;

            return paramModified;
        }

    }
}
