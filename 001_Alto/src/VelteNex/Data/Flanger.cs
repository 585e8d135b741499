/*
 * Runs a DSP flanger over each block in place as an audio-processor rack. The input highpass,
 * voice count, delay and LFO shape are read once in Initialize and passed to the flanger's
 * constructor. LFO rate, depth, feedback and mix are instead turned into per-sample modulation
 * streams in Prepare and pushed into the flanger before every sample in Process. Prepare allows
 * the cached Preview output to be reused only when the fixed settings were unchanged at Initialize
 * and all four streams match the previous block's.
 */
namespace VelteNex.Data
{
    [Rack(RackType.AudioProcessor)]
    public class Flanger : Rack
    {
        /// <summary>
        /// Built in Initialize with the fixed settings, so changing those settings takes effect
        /// only after Terminate and Initialize.
        /// </summary>
        private DSP.Flanger m_flanger;
        private uint m_inputLength;

        /// <summary>
        /// Holds the Input Highpass setting; it is passed as the constructor's first argument.
        /// </summary>
        private float m_highCut;

        private DSP.Flanger.FlangerShape m_lfoShape;

        /// <summary>
        /// Delay in milliseconds as read from the parameter; it is divided by 1000 only when the
        /// flanger is constructed.
        /// </summary>
        private float m_delay;
        /// <summary>
        /// The initial 1 is only what the first non-batch comparison in CheckParameter sees.
        /// </summary>
        private uint m_voices = 1;

        /// <summary>
        /// The modulable parameters, resolved in Initialize; Prepare builds their per-block streams
        /// from them.
        /// </summary>
        private NumberParameter m_feedback;
        private NumberParameter m_lfoRate;
        private NumberParameter m_depth;
        private NumberParameter m_dryWetMix;

        /// <summary>
        /// Built by Prepare with one value per input sample and consumed in lockstep by Process.
        /// </summary>
        private DSP.ModulationValues m_feedbackMod;
        private DSP.ModulationValues m_lfoRateMod;
        private DSP.ModulationValues m_depthMod;
        private DSP.ModulationValues m_dryWetMixMod; 

        private float[] m_previousOutput;
        /// <summary>
        /// CheckParameter's result at the last Initialize, used by Prepare to block cache reuse
        /// after a fixed-setting change.
        /// </summary>
        private bool m_isModified;

        public Flanger()
        {
            m_name = "Flanger";

            m_parameters.Add("Input Highpass", new NumberParameter("Input Highpass", "Input Highpass Cutoff", "Hz", 500, 20, 5000, NumberParameter.NumberType.Integer, NumberParameter.Scale.FrequencyNarrow, Parameter.NoFlags));
            m_parameters.Add("Voices", new NumberParameter("Voices", "Number of delayed voices", "", 1, 1, 5, NumberParameter.NumberType.Integer, NumberParameter.Scale.Linear, Parameter.NoFlags));
            m_parameters.Add("Delay", new NumberParameter("Delay", "Delay time", "ms", 1, 0.1f, 10, NumberParameter.NumberType.Float, NumberParameter.Scale.Exp1Center, Parameter.NoFlags));
            
            m_parameters.Add("LFO Shape", new EnumParameter("LFO Shape", "Shape of the LFO", "", 0, new string[] { "Sine", "Triangle" }, Parameter.NoFlags));

            m_parameters.Add("LFO Rate", new NumberParameter("LFO Rate", "Rate of the LFO", "Hz", 1, 0.1f, 10, NumberParameter.NumberType.Float, NumberParameter.Scale.Exp1Center, Parameter.Modulable));
            m_parameters.Add("Depth", new NumberParameter("Depth", "Depth of the modulation", "%", 20, 1, 100, NumberParameter.NumberType.Integer, NumberParameter.Scale.Linear, Parameter.Modulable));
            m_parameters.Add("Feedback", new NumberParameter("Feedback", "Amount of feedback", "%", 30, 1, 99, NumberParameter.NumberType.Integer, NumberParameter.Scale.Linear, Parameter.Modulable));
            m_parameters.Add("Dry/Wet Mix", new NumberParameter("Dry/Wet Mix", "Mix between wet and dry signals", "%", 50, 0, 100, NumberParameter.NumberType.Integer, NumberParameter.Scale.Linear, Parameter.Modulable));
        }

        public override System.Drawing.Image Icon
        {
            get
            {
                return Alto.Properties.Resources.VelteNex_LB_Icon_Flanger;
            }
        }

        public override float[] Cache
        {
            get { return m_previousOutput; }
        }

        public override bool Initialize()
        {
            m_lfoRate = ((NumberParameter)m_parameters["LFO Rate"]);
            m_depth = ((NumberParameter)m_parameters["Depth"]);
            m_feedback = ((NumberParameter)m_parameters["Feedback"]);
            m_dryWetMix = ((NumberParameter)m_parameters["Dry/Wet Mix"]);

            // Must come before the constructor call, because it fills m_highCut, m_voices, m_delay
            // and m_lfoShape.
            m_isModified = CheckParameter();

            // The default delay of 1 ms is passed as 0.001.
            m_flanger = new DSP.Flanger(m_highCut, (uint)m_voices, m_delay / 1000f, m_lfoShape, m_lfoRate.GetFloat(), m_depth.GetFloat(), m_feedback.GetFloat(), m_dryWetMix.GetFloat());

            return true;
        }

        public override void Reset() 
        {
            m_flanger.Reset();
        }

        public override bool Prepare(float[] input, bool useCache)
        {
            // The output length equals the input length here, so the streams are sized to the
            // input.
            m_inputLength = (uint)input.Length;

            DSP.ModulationValues lfoRateMod = VelteNex.GetModulationValues(m_lfoRate, m_inputLength);
            DSP.ModulationValues depthMod = VelteNex.GetModulationValues(m_depth, m_inputLength);
            DSP.ModulationValues feedbackMod = VelteNex.GetModulationValues(m_feedback, m_inputLength);
            DSP.ModulationValues dryWetMixMod = VelteNex.GetModulationValues(m_dryWetMix, m_inputLength);
            
            bool isDirty = true;
            // All four streams must match the previous block's for the cached output to stand.
            if ((VelteNex.Mode == VelteNex.ProcessingMode.Preview) && useCache && !m_isModified && m_previousOutput != null
                && lfoRateMod.EqualsTo(m_lfoRateMod)
                && depthMod.EqualsTo(m_depthMod)
                && feedbackMod.EqualsTo(m_feedbackMod)
                && dryWetMixMod.EqualsTo(m_dryWetMixMod))
            {
                isDirty = false;
            }

            // Kept even when the block is dirty, so the next Prepare compares against what Process
            // will use now.
            m_lfoRateMod = lfoRateMod;
            m_depthMod = depthMod;
            m_feedbackMod = feedbackMod;
            m_dryWetMixMod = dryWetMixMod;

            return isDirty;
        }

        public override float[] Process(float[] input)
        {
            // Overwrites the caller's array and returns it. Before each sample, all four settings
            // are updated from their streams.
            for (uint i = 0; i < m_inputLength; i++)
            {
                m_flanger.LFORate = m_lfoRateMod.Tick();
                m_flanger.LFOAmount = m_depthMod.Tick();
                m_flanger.Feedback = m_feedbackMod.Tick();
                m_flanger.WetDryMix = m_dryWetMixMod.Tick();

                input[i] = m_flanger.Tick(input[i]);
            }

            if (VelteNex.Mode == VelteNex.ProcessingMode.Preview)
            {
                // Cloned because the returned array is the caller's buffer, which may be changed
                // later.
                m_previousOutput = (float[])input.Clone();
            }

            return input;
        }
        
        public override bool Terminate()
        {
            m_flanger = null;

            m_feedback = null;
            m_lfoRate = null;
            m_depth = null;
            m_dryWetMix = null;

            return true;
        }

        public override void ClearCache()
        {
            // Clearing the output makes the next Prepare report dirty.
            m_previousOutput = null;

            m_feedbackMod = null;
            m_lfoRateMod = null;
            m_depthMod = null;
            m_dryWetMixMod = null;
        }

        private bool CheckParameter()
        {
            // Special case management for batch processing: always process.
            if (VelteNex.Mode == VelteNex.ProcessingMode.Batch)
            {
                m_highCut = ((NumberParameter)m_parameters["Input Highpass"]).GetFloat();
                m_delay = ((NumberParameter)m_parameters["Delay"]).GetFloat();
                m_voices = ((NumberParameter)m_parameters["Voices"]).GetUInt32();
                // The enum index is cast straight to FlangerShape, so the parameter's list order
                // must match that enum's numbering.
                m_lfoShape = (DSP.Flanger.FlangerShape)((EnumParameter)m_parameters["LFO Shape"]).GetIndex();

                return true;
            }


            float tempHighCut = ((NumberParameter)m_parameters["Input Highpass"]).GetFloat();
            float tempDelay = ((NumberParameter)m_parameters["Delay"]).GetFloat();
            uint tempVoices = ((NumberParameter)m_parameters["Voices"]).GetUInt32();
            DSP.Flanger.FlangerShape tempLfoShape = (DSP.Flanger.FlangerShape)((EnumParameter)m_parameters["LFO Shape"]).GetIndex();

            // True if any fixed setting differs from the values kept by the previous call.
            bool paramModified = (m_highCut != tempHighCut) || (m_delay != tempDelay) || (m_voices != tempVoices) || (m_lfoShape != tempLfoShape);

            m_highCut = tempHighCut;
            m_delay = tempDelay;
            m_voices = tempVoices;
            m_lfoShape = tempLfoShape;

            return paramModified;
        }

    }
}
