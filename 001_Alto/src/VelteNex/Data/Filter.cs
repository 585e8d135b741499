/*
 * Applies a multimode filter as a rack, with the filter type fixed at Initialize and cutoff and
 * resonance modulable per block. Prepare must run before Process for each block, since it stores
 * the block length and the cutoff and resonance modulation values. Process converts the cutoff
 * from Hz to a fraction of the sample rate. It sets that value once when nothing is modulated and
 * updates it per sample otherwise. In Preview mode the last output is cached and reused when
 * nothing has changed.
 */
using Alto;
using Alto.Properties;
using System;
using System.Drawing;
using VelteNex.DSP;

namespace VelteNex.Data
{
    [RackAttribute(RackType.AudioProcessor)]
    public class Filter : Rack
    {
        private DSP.MultiModeFilter m_filter;
        private NumberParameter m_cutoff;
        private NumberParameter m_resonance;
        /// <summary>
        /// Type read at the last Initialize. It is the only setting CheckParameter compares,
        /// because cutoff and resonance are judged through their modulation values in Prepare.
        /// </summary>
        MultiModeFilter.Type m_filterType;
        private DSP.ModulationValues m_cutoffMod;
        private DSP.ModulationValues m_resonanceMod;
        uint m_inputLength;
        private float[] m_previousOutput = null;
        bool m_isModified = false;

        public Filter()
        {
            m_name = "Filter";

            // The index is cast straight to DSP.MultiModeFilter.Type, so this item order must
            // follow that enum.
            m_parameters.Add("Type", new EnumParameter(
                /** Name **/            "Type",
                /** Description **/     "Filter type",
                /** Unit **/            "",
                /** Default Value **/   0,
                /** Items **/           new string[] { "Lowpass", "Highpass", "Bandpass" },
                /** Flags **/           Parameter.NoFlags)
            );

            m_parameters.Add("Cutoff", new NumberParameter(
                /** Name **/            "Cutoff",
                /** Description **/     "Cutoff frequency of the filter",
                /** Unit **/            "Hz",
                /** Default Value **/   1000.0f, 10.0f, 20000.0f,
                /** NumberType **/      NumberParameter.NumberType.Integer,
                /** NumberScale **/     NumberParameter.Scale.Exp1000Center,
                /** Flags **/           Parameter.Modulable)
            );

            m_parameters.Add("Resonance", new NumberParameter(
                /** Name **/            "Resonance",
                /** Description **/     "Resonance of the filter",
                /** Unit **/            "",
                /** Default Value **/   1.0f, 0.1f, 10.0f,
                /** NumberType **/      NumberParameter.NumberType.Float,
                /** NumberScale **/     NumberParameter.Scale.Linear,
                /** Flags **/           Parameter.Modulable)
            );
        }

        public override Image Icon
        {
            get
            {
                return Resources.VelteNex_LB_Icon_Filter;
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
            m_cutoff = (NumberParameter)m_parameters["Cutoff"];
            m_resonance = (NumberParameter)m_parameters["Resonance"];

            m_isModified = CheckParameter();

            // A new filter is built on each Initialize from the type alone; Process sets cutoff
            // and resonance later.
            m_filter = new DSP.MultiModeFilter(m_filterType);

            return true;
        }

        public override void Reset()
        {
            m_filter.Reset();
        }

        public override bool Prepare(float[] input, bool useCache)
        {
            m_inputLength = (uint)input.Length;

            DSP.ModulationValues cutoffMod = VelteNex.GetModulationValues(m_cutoff, m_inputLength);
            DSP.ModulationValues resonanceMod = VelteNex.GetModulationValues(m_resonance, m_inputLength);

            bool compute = true;

            // Reuse needs all of these: Preview mode, caching requested, no type change at the
            // last Initialize, a cached output, and both modulations equal to the previous
            // block's.
            if (VelteNex.Mode == VelteNex.ProcessingMode.Preview
                && useCache
                && !m_isModified
                && m_previousOutput != null
                && cutoffMod.EqualsTo(m_cutoffMod)
                && resonanceMod.EqualsTo(m_resonanceMod)
            )
            {
                compute = false;
            }

            m_cutoffMod = cutoffMod;
            m_resonanceMod = resonanceMod;

            return compute;
        }

        public override float[] Process(float[] input)
        {
            if (!m_cutoffMod.HasModulator && !m_resonanceMod.HasModulator)
            {
                // Constant settings are applied once for the block; for example, a 1000 Hz cutoff
                // at a 44100 Hz rate gives about 0.0227.
                m_filter.Reset(m_cutoffMod.Carrier / VelteNex.SampleRate, m_resonanceMod.Carrier);
                for (uint i = 0; i < m_inputLength; ++i)
                {
                    input[i] = m_filter.Process(input[i]);
                }
            }
            else
            {
                for (uint i = 0; i < m_inputLength; ++i)
                {
                    // The cutoff is converted by FreqToNormalized as it is ticked, while resonance
                    // is passed on as ticked.
                    m_filter.Update(m_cutoffMod.Tick(FreqToNormalized), m_resonanceMod.Tick());
                    input[i] = m_filter.Process(input[i]);
                }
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
            m_filter = null;
            m_cutoff = null;
            m_resonance = null;

            return true;
        }

        public override void ClearCache()
        {
            m_previousOutput = null;
            m_cutoffMod = null;
            m_resonanceMod = null;
        }

        /// <summary>
        /// Divides by the current sample rate, the same conversion the unmodulated path uses.
        /// </summary>
        float FreqToNormalized(float freq)
        {
            return freq / VelteNex.SampleRate;
        }

        /// <summary>
        /// Batch mode always reports a change. Otherwise it compares the type with the stored one,
        /// stores the new type and returns whether it differed.
        /// </summary>
        bool CheckParameter()
        {
            if (VelteNex.Mode == VelteNex.ProcessingMode.Batch)
            {
                var filterType = (DSP.MultiModeFilter.Type)((EnumParameter)m_parameters["Type"]).GetIndex();

                m_filterType = filterType;

                return true;
            }
            else
            {
                var filterType = (DSP.MultiModeFilter.Type)((EnumParameter)m_parameters["Type"]).GetIndex();
                
                bool changed = m_filterType != filterType;

                m_filterType = filterType;

                return changed;
            }
        }
    }
}
