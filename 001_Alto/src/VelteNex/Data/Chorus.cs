/*
 * Wraps a DSP chorus as a rack. The constructor declares six parameters, Initialize reads them and
 * builds the DSP object, Prepare builds per-block modulation values and decides whether the block
 * must be recomputed, and Process runs the chorus sample by sample in place. For each block the
 * calls must go Initialize, then Prepare, then Process: Prepare needs the parameter references set
 * by Initialize, and Process needs the length and modulation values that Prepare stores. In
 * Preview mode the last output is kept as a cache, and unchanged settings let Prepare skip the
 * work. Terminate and ClearCache drop the DSP object and the cache.
 */
using Alto;
using Alto.Properties;
using System;
using System.Drawing;
using VelteNex.DSP;

namespace VelteNex.Data
{
    [RackAttribute(RackType.AudioProcessor)]
    public class Chorus : Rack
    {
        /// <summary>
        /// Rebuilt by every Initialize and set to null by Terminate, so Reset and Process need an
        /// Initialize first.
        /// </summary>
        private DSP.Chorus m_chorus;
        private DSP.Chorus.ChorusShape m_lfoShape;
        /// <summary>
        /// Last read Delay value in milliseconds. Like the voice count and LFO shape, it only takes
        /// effect when the DSP object is built, which is why CheckParameterChange compares these
        /// three to decide on a recompute.
        /// </summary>
        private float m_delay;
        private uint m_inputLength;
        private NumberParameter m_lfoRate;
        private NumberParameter m_depth;
        private NumberParameter m_wetDryMix;
        /// <summary>
        /// Modulation values captured by the latest Prepare. Process ticks them once per sample,
        /// and the next Prepare compares against them to decide whether the cached output still
        /// matches.
        /// </summary>
        private DSP.ModulationValues m_lfoRateMod;
        private DSP.ModulationValues m_depthMod;
        private DSP.ModulationValues m_wetDryMixMod;
        /// <summary>
        /// Starts at 1, the Voices default, so in Preview mode the first check sees no voice
        /// change. The delay field still starts at 0 against a default of 50, so the first
        /// Initialize reports a change anyway.
        /// </summary>
        private uint m_voices = 1;
        private bool m_isModified = false;
        /// <summary>
        /// Copy of the last Preview output, exposed through Cache; while it is null nothing can be
        /// reused.
        /// </summary>
        private float[] m_previousOutput = null;

        public Chorus()
        {
            m_name = "Chorus";

            m_parameters.Add("Voices", new NumberParameter(
                /** Name **/            "Voices",
                /** Description **/     "Number of delayed voices",
                /** Unit **/            "",
                /** Default Value **/   1.0f, 1.0f, 8.0f,
                /** NumberType **/      NumberParameter.NumberType.Integer,
                /** NumberScale **/     NumberParameter.Scale.Linear,
                /** Flags **/           Parameter.NoFlags)
            );

            m_parameters.Add("Delay", new NumberParameter(
                /** Name **/            "Delay",
                /** Description **/     "Delay time",
                /** Unit **/            "ms",
                /** Default Value **/   50.0f, 20.0f, 100.0f,
                /** NumberType **/      NumberParameter.NumberType.Integer,
                /** NumberScale **/     NumberParameter.Scale.FrequencyNarrow,
                /** Flags **/           Parameter.NoFlags)
            );

            // The selected index is cast straight to DSP.Chorus.ChorusShape, so this item order
            // must follow that enum's order.
            m_parameters.Add("LFO Shape", new EnumParameter(
                /** Name **/            "LFO Shape",
                /** Description **/     "Shape of the LFO",
                /** Unit **/            "",
                /** Default Value **/   0,
                /** Items **/           new string[] { "Sine", "Triangle" },
                /** Flags **/           Parameter.NoFlags)
            );

            m_parameters.Add("LFO Rate", new NumberParameter(
                /** Name **/            "LFO Rate",
                /** Description **/     "Rate of the LFO",
                /** Unit **/            "Hz",
                /** Default Value **/   1.0f, 0.1f, 10.0f,
                /** NumberType **/      NumberParameter.NumberType.Float,
                /** NumberScale **/     NumberParameter.Scale.FrequencyNarrow,
                /** Flags **/           Parameter.Modulable)
            );

            m_parameters.Add("Depth", new NumberParameter(
                /** Name **/            "Depth",
                /** Description **/     "Depth of the modulation",
                /** Unit **/            "%",
                /** Default Value **/   20.0f, 1.0f, 100.0f,
                /** NumberType **/      NumberParameter.NumberType.Integer,
                /** NumberScale **/     NumberParameter.Scale.Linear,
                /** Flags **/           Parameter.Modulable)
            );

            m_parameters.Add("Dry/Wet Mix", new NumberParameter(
                /** Name **/            "Dry/Wet Mix",
                /** Description **/     "Mix between wet and dry signals",
                /** Unit **/            "%",
                /** Default Value **/   50.0f, 0.0f, 100.0f,
                /** NumberType **/      NumberParameter.NumberType.Integer,
                /** NumberScale **/     NumberParameter.Scale.Linear,
                /** Flags **/           Parameter.Modulable)
            );

            // Overwritten by Initialize before any Prepare reads it.
            m_isModified = true;
        }

        public override Image Icon
        {
            get
            {
                return Resources.VelteNex_LB_Icon_Chorus;
            }
        }

        public override float[] Cache
        {
            get
            {
                return m_previousOutput;
            }
        }

        public override bool Initialize()
        {
            // Must come first, because it refreshes the delay, voice count and shape fields that
            // the constructor below takes.
            m_isModified = CheckParameterChange();
            
            m_lfoRate = m_parameters["LFO Rate"] as NumberParameter;
            m_depth = m_parameters["Depth"] as NumberParameter;;
            m_wetDryMix = m_parameters["Dry/Wet Mix"] as NumberParameter;

            // The rate, depth and mix given here are only starting values; Process replaces them
            // every sample from the modulation ticks.
            m_chorus = new DSP.Chorus(
                m_voices,
                m_delay * 0.001f, //conversion to seconds
                m_lfoShape,
                m_lfoRate.GetFloat(),
                m_depth.GetFloat(),
                m_wetDryMix.GetFloat()
            );

            return true;
        }

        public override void Reset()
        {
            m_chorus.Reset();
        }

        public override bool Prepare(float[] input, bool useCache)
        {
            // Stored for Process, which loops over this count rather than over the length of its
            // own argument.
            m_inputLength = (uint)input.Length;

            DSP.ModulationValues lfoRateMod = VelteNex.GetModulationValues(m_lfoRate, m_inputLength);
            DSP.ModulationValues depthMod = VelteNex.GetModulationValues(m_depth, m_inputLength);
            DSP.ModulationValues wetDryMixMod = VelteNex.GetModulationValues(m_wetDryMix, m_inputLength);

            bool compute = true;

            // Skipping is allowed only when all of these hold: the rack is in Preview mode,
            // caching was requested, no delay, voice or shape change was seen at Initialize, a
            // cached output exists, and all three modulation sets equal the previous block's.
            if (VelteNex.Mode == VelteNex.ProcessingMode.Preview
                && useCache
                && !m_isModified
                && m_previousOutput != null
                && lfoRateMod.EqualsTo(m_lfoRateMod)
                && depthMod.EqualsTo(m_depthMod)
                && wetDryMixMod.EqualsTo(m_wetDryMixMod)
            )
            {
                compute = false;
            }

            // Stored even when the cache is reused, so the next block is always compared with this
            // one.
            m_lfoRateMod = lfoRateMod;
            m_depthMod = depthMod;
            m_wetDryMixMod = wetDryMixMod;

            return compute;
        }

        public override float[] Process(float[] input)
        {
            // Each sample first advances the three modulations and pushes them into the chorus,
            // then overwrites its own input slot with the chorus output.
            for (uint s = 0; s < m_inputLength; ++s)
            {
                m_chorus.LFORate = m_lfoRateMod.Tick();
                m_chorus.LFOAmount = m_depthMod.Tick();
                m_chorus.WetDryMix = m_wetDryMixMod.Tick();

                input[s] = m_chorus.Tick(input[s]);
            }

            if (VelteNex.Mode == VelteNex.ProcessingMode.Preview)
            {
                // Cloned so that later in-place writes to the returned array leave the cache
                // intact.
                m_previousOutput = (float[])input.Clone();
            }

            return input;
        }

        public override bool Terminate()
        {
            m_chorus = null;
            m_lfoRate = null;
            m_depth = null;
            m_wetDryMix = null;

            return true;
        }

        /// <summary>
        /// Drops the cached output and the stored modulation values; with the output null, the next
        /// Prepare must compute.
        /// </summary>
        public override void ClearCache()
        {
            m_previousOutput = null;
            m_lfoRateMod = null;
            m_depthMod = null;
            m_wetDryMixMod = null;
        }

        /// <summary>
        /// In Batch mode it always reports a change and just stores the current values. Otherwise
        /// it compares the delay, voice count and LFO shape with the values stored last time,
        /// replaces them, and returns whether any of them differed.
        /// </summary>
        bool CheckParameterChange()
        {
            if (VelteNex.Mode == VelteNex.ProcessingMode.Batch)
            {
                m_delay = (m_parameters["Delay"] as NumberParameter).GetFloat();
                m_voices = ((NumberParameter)m_parameters["Voices"]).GetUInt32();
                var lfoShape = (DSP.Chorus.ChorusShape)((EnumParameter)m_parameters["LFO Shape"]).GetIndex();

                m_lfoShape = lfoShape;
                return true;
            }
            else
            {
                float delay = (m_parameters["Delay"] as NumberParameter).GetFloat();
                uint voices = ((NumberParameter)m_parameters["Voices"]).GetUInt32();
                var lfoShape = (DSP.Chorus.ChorusShape)((EnumParameter)m_parameters["LFO Shape"]).GetIndex();

                bool changed = (delay != m_delay || voices != m_voices || m_lfoShape != lfoShape);
                
                m_delay = delay;
                m_voices = voices;
                m_lfoShape = lfoShape;

                return changed;
            }
        }
    }
}
