/*
 * Wraps a DSP compressor as a rack. Initialize reads threshold, ratio, knee, attack and release
 * once and builds the compressor from them. Pre- and post-gain stay modulable: Prepare turns them
 * into per-block modulation values, and Process hands both to the compressor's mono processing.
 * Prepare must come before Process for each block, because it sets the modulation values that
 * Process uses. In Preview mode the last output is cached, and Prepare returns false when nothing
 * relevant has changed, so the caller can reuse that output.
 */
using Alto;
using Alto.Properties;
using Microsoft.VisualBasic.Logging;
using System;
using System.Drawing;
using System.Windows.Forms;
using VelteNex.DSP;

namespace VelteNex.Data
{
    [RackAttribute(RackType.AudioProcessor)]
    public class Compressor : Rack
    {
        /// <summary>
        /// Built by Initialize and released by Terminate; Reset and Process both need it to be
        /// built.
        /// </summary>
        DSP.Compressor m_compressor;
        private NumberParameter m_preGain;
        private NumberParameter m_postGain;
        /// <summary>
        /// Set by each Prepare and passed whole to the compressor in Process. The next Prepare
        /// compares against them to judge whether the cached output is still valid.
        /// </summary>
        private DSP.ModulationValues m_preGainMod;
        private DSP.ModulationValues m_postGainMod;
        private float[] m_previousOutput = null;
        /// <summary>
        /// True when a fixed setting changed at the last Initialize; while it is true, Prepare
        /// never reuses the cache.
        /// </summary>
        bool m_isModified = false;

        /// <summary>
        /// Values read from the non-modulable parameters at the last Initialize. They start at 0,
        /// so in Preview mode the first check differs from the -20 dB threshold default and reports
        /// a change.
        /// </summary>
        float m_threshold;
        float m_ratio;
        float m_knee;
        float m_attackTime;
        float m_releaseTime;

        public Compressor()
        {
            m_name = "Compressor";

            m_parameters.Add("Threshold", new NumberParameter(
                /** Name **/            "Threshold",
                /** Description **/     "Level at which the compression starts",
                /** Unit **/            "dB",
                /** Default Value **/   -20.0f, -60.0f, 0.0f,
                /** NumberType **/      NumberParameter.NumberType.Float,
                /** NumberScale **/     NumberParameter.Scale.LogDB,
                /** Flags **/           Parameter.NoFlags)
            );

            // The dictionary key is "Ratio", while the displayed name is "Ratio (1:x)"; the
            // lookups in CheckForParameterChanges use the key.
            m_parameters.Add("Ratio", new NumberParameter(
                /** Name **/            "Ratio (1:x)",
                /** Description **/     "Compression Ratio",
                /** Unit **/            "",
                /** Default Value **/   10.0f, 1.0f, 20.0f,
                /** NumberType **/      NumberParameter.NumberType.Integer,
                /** NumberScale **/     NumberParameter.Scale.Exp10Center,
                /** Flags **/           Parameter.NoFlags)
            );

            m_parameters.Add("Knee", new NumberParameter(
                /** Name **/            "Knee",
                /** Description **/     "Compression Knee",
                /** Unit **/            "",
                /** Default Value **/   0.2f, 0.0f, 1.0f,
                /** NumberType **/      NumberParameter.NumberType.Float,
                /** NumberScale **/     NumberParameter.Scale.Exp01Center,
                /** Flags **/           Parameter.NoFlags)
            );

            m_parameters.Add("PreGain", new NumberParameter(
                /** Name **/            "PreGain",
                /** Description **/     "Amplifies the audio signal prior to envelope detection",
                /** Unit **/            "dB",
                /** Default Value **/   0.0f, -96.0f, 12.0f,
                /** NumberType **/      NumberParameter.NumberType.Float,
                /** NumberScale **/     NumberParameter.Scale.LogDB,
                /** Flags **/           Parameter.Modulable)
            );

            m_parameters.Add("PostGain", new NumberParameter(
                /** Name **/            "PostGain",
                /** Description **/     "Amplifies the audio signal after compression",
                /** Unit **/            "dB",
                /** Default Value **/   0.0f, -96.0f, 12.0f,
                /** NumberType **/      NumberParameter.NumberType.Float,
                /** NumberScale **/     NumberParameter.Scale.LogDB,
                /** Flags **/           Parameter.Modulable)
            );

            m_parameters.Add("Attack Time", new NumberParameter(
                /** Name **/            "Attack Time",
                /** Description **/     "Attack Time",
                /** Unit **/            "ms",
                /** Default Value **/   10.0f, 0.0f, 200.0f,
                /** NumberType **/      NumberParameter.NumberType.Integer,
                /** NumberScale **/     NumberParameter.Scale.Exp10Center,
                /** Flags **/           Parameter.NoFlags)
            );

            m_parameters.Add("Release Time", new NumberParameter(
                /** Name **/            "Release Time",
                /** Description **/     "Release Time",
                /** Unit **/            "ms",
                /** Default Value **/   50.0f, 10.0f, 3000.0f,
                /** NumberType **/      NumberParameter.NumberType.Integer,
                /** NumberScale **/     NumberParameter.Scale.Exp100Center,
                /** Flags **/           Parameter.NoFlags)
            );

            m_isModified = true;
        }

        public override Image Icon
        {
            get
            {
                return Resources.VelteNex_LB_Icon_Compressor;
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
            // Runs before the compressor is built, since it loads the five fields the constructor
            // takes.
            m_isModified = CheckForParameterChanges();

            m_preGain = (NumberParameter)m_parameters["PreGain"];
            m_postGain = (NumberParameter)m_parameters["PostGain"];

            // Pre- and post-gain go in as their current values; Process supplies the per-block
            // modulated values.
            m_compressor = new DSP.Compressor(m_threshold, m_ratio, m_knee, m_preGain.GetFloat(), m_postGain.GetFloat(), m_attackTime, m_releaseTime, 0.0f, VelteNex.SampleRate, DSP.EnvelopeDetector.DetectionMode.Peak);

            return true;
        }

        public override void Reset()
        {
            m_compressor.Reset();
        }

        public override bool Prepare(float[] input, bool useCache)
        {
            // The block length sizes the modulation values for both gains.
            uint inputLength = (uint)input.Length;

            DSP.ModulationValues preGainMod = VelteNex.GetModulationValues(m_preGain, inputLength);
            DSP.ModulationValues postGainMod = VelteNex.GetModulationValues(m_postGain, inputLength);

            bool compute = true;

            // Recompute unless all of these hold: Preview mode, caching requested, no fixed
            // setting changed at Initialize, a cached output exists, and both gain modulations
            // equal the previous block's.
            if (VelteNex.Mode == VelteNex.ProcessingMode.Preview
                && useCache
                && !m_isModified
                && m_previousOutput != null
                && preGainMod.EqualsTo(m_preGainMod)
                && postGainMod.EqualsTo(m_postGainMod)
            )
            {
                compute = false;
            }

            // Kept even when the cache is reused, so each block is compared with the one before
            // it.
            m_preGainMod = preGainMod;
            m_postGainMod = postGainMod;

            return compute;
        }

        public override float[] Process(float[] input)
        {
            // The result comes from the compressor's return value, not from writing into the input
            // array.
            float[] output = m_compressor.ProcessMono(input, m_preGainMod, m_postGainMod);

            if (VelteNex.Mode == VelteNex.ProcessingMode.Preview)
            {
                // Cloned so that later in-place writes to the returned array leave the cache
                // intact.
                m_previousOutput = (float[])output.Clone();
            }

            return output;
        }

        public override bool Terminate()
        {
            m_compressor = null;

            return true;
        }

        /// <summary>
        /// With the cached output gone, the next Prepare must compute.
        /// </summary>
        public override void ClearCache()
        {
            m_previousOutput = null;
            m_preGainMod = null;
            m_postGainMod = null;
        }

        /// <summary>
        /// Batch mode always reports a change, so the compressor is rebuilt from fresh values.
        /// Otherwise each of the five values is compared with the stored one and the stored set is
        /// replaced. For example, changing only Knee from 0.2 to 0.5 returns true, and a second
        /// Initialize with no edits returns false.
        /// </summary>
        bool CheckForParameterChanges()
        {
            if (VelteNex.Mode == VelteNex.ProcessingMode.Batch)
            {
                m_threshold = ((NumberParameter)m_parameters["Threshold"]).GetFloat();
                m_ratio = ((NumberParameter)m_parameters["Ratio"]).GetFloat();
                m_knee = ((NumberParameter)m_parameters["Knee"]).GetFloat();
                m_attackTime = ((NumberParameter)m_parameters["Attack Time"]).GetFloat();
                m_releaseTime = ((NumberParameter)m_parameters["Release Time"]).GetFloat();

                return true;
            }
            else
            {
                float threshold = ((NumberParameter)m_parameters["Threshold"]).GetFloat();
                float ratio = ((NumberParameter)m_parameters["Ratio"]).GetFloat();
                float knee = ((NumberParameter)m_parameters["Knee"]).GetFloat();
                float attackTime = ((NumberParameter)m_parameters["Attack Time"]).GetFloat();
                float releaseTime = ((NumberParameter)m_parameters["Release Time"]).GetFloat();

                bool changed =
                        m_threshold != threshold ||
                        m_ratio != ratio ||
                        m_knee != knee ||
                        m_attackTime != attackTime ||
                        m_releaseTime != releaseTime;

                m_threshold = threshold;
                m_ratio = ratio;
                m_knee = knee;
                m_attackTime = attackTime;
                m_releaseTime = releaseTime;

                return changed;
            }
        }
    }
}
