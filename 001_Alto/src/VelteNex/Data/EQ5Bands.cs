/*
 * Runs a five-band equalizer as a rack, with modulable input and output gains. The EQ object is
 * shared with the EQ Control parameter. Initialize takes it back from that parameter, recomputes
 * each band's filter and snapshots the band settings so edits between Preview runs can be
 * detected. Prepare builds per-block gain modulation values and decides whether the cached output
 * can be reused, and Process then runs the EQ in place. When the sample rate has changed since it
 * was last recorded, Reset recomputes the filters instead of resetting them.
 */
using Alto;
using Alto.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using VelteNex.DSP;

namespace VelteNex.Data
{
    [RackAttribute(RackType.AudioProcessor)]
    public class EQ5Bands : Rack
    {
        DSP.EQ5Bands m_eq;
        NumberParameter m_inputGain;
        NumberParameter m_outputGain;
        DSP.ModulationValues m_inputGainMod;
        DSP.ModulationValues m_outputGainMod;
        private float[] m_previousOutput = null;
        bool m_isModified = false;
        /// <summary>
        /// Snapshot of every band's enable flag, frequency, gain, Q and type from the last CheckEQ;
        /// while it is null, the next check reports a change.
        /// </summary>
        List<MutiTypesEQFilterBuilder> m_eqBuilders = null;
        /// <summary>
        /// Set by Prepare and used as the loop bound in Process.
        /// </summary>
        uint m_inputLength;
        /// <summary>
        /// Sample rate recorded at Initialize, or at the last rate-driven filter update in Reset.
        /// </summary>
        float m_oldSampleRate;

        public EQ5Bands()
        {
            m_name = "EQ (5 bands)";

            // This instance is handed to the EQ Control parameter, and Initialize later reads the
            // EQ back through that parameter's Value.
            m_eq = new DSP.EQ5Bands();

            m_parameters.Add("EQ Control", new EQCurveParameter(
                /** Name **/            "EQ Control",
                /** Description **/     "Control the EQ",
                /** Equalizer **/       m_eq,
                /** Flags **/           Parameter.Flags.None)
            );

            m_parameters.Add("Pre-gain", new NumberParameter(
                /** Name **/            "Pre-gain",
                /** Description **/     "Pre-gain",
                /** Unit **/            "dB",
                /** Default Value **/   0.0f, -96.0f, 12.0f,
                /** NumberType **/      NumberParameter.NumberType.Float,
                /** NumberScale **/     NumberParameter.Scale.LogDB,
                /** Flags **/           Parameter.Modulable)
            );

            m_parameters.Add("Post-gain", new NumberParameter(
                /** Name **/            "Post-gain",
                /** Description **/     "Post-gain",
                /** Unit **/            "dB",
                /** Default Value **/   0.0f, -96.0f, 12.0f,
                /** NumberType **/      NumberParameter.NumberType.Float,
                /** NumberScale **/     NumberParameter.Scale.LogDB,
                /** Flags **/           Parameter.Modulable)
            );
        }

        public override Image Icon
        {
            get
            {
                return Resources.VelteNex_LB_Icon_EQ;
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
            // Reading the EQ back from the parameter picks up band edits made through it; a null
            // value falls back to a new default EQ.
            m_eq = (DSP.EQ5Bands)m_parameters["EQ Control"].Value;
            if (m_eq == null)
                m_eq = new DSP.EQ5Bands();

            // Recomputes each band's filter for the current type and sample rate before the
            // settings are compared.
            m_eq.Filters.ForEach(o => o.ChangeType());
            m_isModified = CheckEQ(m_eq);

            m_inputGain = (NumberParameter)m_parameters["Pre-gain"];
            m_outputGain = (NumberParameter)m_parameters["Post-gain"];

            m_oldSampleRate = VelteNex.SampleRate;
            return true;
        }

        public override void Reset()
        {
            if (m_eq != null)
            {
                // At an unchanged rate the coefficients still fit, so clearing the filter state is
                // enough.
                if (m_oldSampleRate == VelteNex.SampleRate)
                {
                    m_eq.Reset();
                }
                else
                {
                    // Must update the filter coefficients with the new sampling frequency
                    m_eq.Filters.ForEach(o => o.ChangeType());
                    m_oldSampleRate = VelteNex.SampleRate;
                }
            }
        }

        public override bool Prepare(float[] input, bool useCache)
        {
            m_inputLength = (uint)input.Length;

            DSP.ModulationValues inputGainMod = VelteNex.GetModulationValues(m_inputGain, m_inputLength);
            DSP.ModulationValues outputGainMod = VelteNex.GetModulationValues(m_outputGain, m_inputLength);

            bool compute = true;

            // Reuse needs all of these: Preview mode, caching requested, no band change at the
            // last Initialize, a cached output, and both gain modulations equal to the previous
            // block's.
            if (VelteNex.Mode == VelteNex.ProcessingMode.Preview
                && useCache
                && !m_isModified
                && m_previousOutput != null
                && inputGainMod.EqualsTo(m_inputGainMod)
                && outputGainMod.EqualsTo(m_outputGainMod)
            )
            {
                compute = false;
            }

            m_inputGainMod = inputGainMod;
            m_outputGainMod = outputGainMod;

            return compute;
        }

        public override float[] Process(float[] input)
        {
            // Without modulators each gain is constant over the block, so the dB-to-amplitude
            // conversion runs once; for example, a 0 dB carrier gives a gain of 1.
            if (!m_inputGainMod.HasModulator && !m_outputGainMod.HasModulator)
            {
                m_eq.InputGain = AudioUtils.DBToAmp(m_inputGainMod.Carrier);
                m_eq.OutputGain = AudioUtils.DBToAmp(m_outputGainMod.Carrier);
                for (uint i = 0; i < m_inputLength; ++i)
                {
                    input[i] = m_eq.Tick(input[i]);
                }
            }
            else
            {
                // With a modulator on either gain, both gains are ticked and converted to
                // amplitude before every sample is filtered.
                for (uint i = 0; i < m_inputLength; ++i)
                {
                    m_eq.InputGain = m_inputGainMod.Tick(AudioUtils.DBToAmp);
                    m_eq.OutputGain = m_outputGainMod.Tick(AudioUtils.DBToAmp);
                    input[i] = m_eq.Tick(input[i]);
                }
            }

            if (VelteNex.Mode == VelteNex.ProcessingMode.Preview)
            {
                m_previousOutput = (float[])input.Clone();
            }

            return input;
        }

        public override bool Terminate()
        {
            m_eq = null;
            m_inputGain = null;
            m_outputGain = null;

            return true;
        }

        public override void ClearCache()
        {
            m_previousOutput = null;
            m_inputGainMod = null;
            m_outputGainMod = null;
            // Dropping the snapshot makes the next Preview Initialize rebuild it and report a
            // change.
            m_eqBuilders = null;
        }

        /// <summary>
        /// Batch mode always reports a change and leaves the snapshot untouched. Otherwise, with no
        /// snapshot, it records one and returns true. With a snapshot, the first band whose enable
        /// flag, frequency, gain, Q or type differs clears it, and the recursive call records a
        /// fresh one and still returns true. If every band matches, the snapshot stays and the
        /// result is false.
        /// </summary>
        bool CheckEQ(DSP.EQ5Bands eq)
        {
            if (VelteNex.Mode == VelteNex.ProcessingMode.Batch)
                return true;

            bool check = false;
            if (m_eqBuilders != null)
            {
                for (int i = 0; i < m_eqBuilders.Count; ++i)
                {
                    if (m_eqBuilders[i].Enable != eq.Filters[i].Enable ||
                        m_eqBuilders[i].Frequency != eq.Filters[i].Frequency ||
                        m_eqBuilders[i].Gain != eq.Filters[i].Gain ||
                        m_eqBuilders[i].Q != eq.Filters[i].Q ||
                        m_eqBuilders[i].Type != eq.Filters[i].Type
                    )
                    {
                        check = true;
                        // Any change replaces the snapshot with the current band settings.
                        m_eqBuilders = null;
                        return CheckEQ(eq);
                    }
                }
            }
            else
            {
                check = true;
                m_eqBuilders = new List<MutiTypesEQFilterBuilder>(eq.Filters.Count);
                foreach (var filter in eq.Filters)
                {
                    m_eqBuilders.Add(new MutiTypesEQFilterBuilder
                    {
                        Frequency = filter.Frequency,
                        Gain = filter.Gain,
                        Q = filter.Q,
                        Type = filter.Type,
                        Enable = filter.Enable,
                    });
                }
            }
            return check;
        }
    }
}
