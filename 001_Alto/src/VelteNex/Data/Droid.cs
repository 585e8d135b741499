/*
 * Turns speech into a droid-like voice through DSP.Droid as a rack. Variation, smoothness, voice
 * type and a seed are fixed when Initialize builds the DSP object. Tuning is modulable and reaches
 * the object per block through the modulation values that Prepare creates. The seed is the hash of
 * the current audio path, so a different path counts as a change in Preview mode. The output of
 * the last Preview block is cached for reuse.
 */
using Alto;
using Alto.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelteNex.Data
{
    [RackAttribute(RackType.AudioProcessor)]
    public class Droid : Rack
    {
        private DSP.Droid m_droid;
        private NumberParameter m_tuning;
        private DSP.ModulationValues m_tuningMod;
        private float[] m_previousOutput = null;
        bool m_isModified = false;
        /// <summary>
        /// Holds the values as mapped by CheckParameter, not the raw percentages.
        /// </summary>
        float m_variation;
        float m_smoothness;
        DSP.Droid.VoiceType m_voiceType;
        int m_seed;

        public Droid()
        {
            m_name = "Droid";

            m_parameters.Add("Variation", new NumberParameter(
                /** Name **/            "Variation",
                /** Description **/     "Variation of the droid's speech ",
                /** Unit **/            "%",
                /** Default Value **/   50.0f, 0.0f, 100.0f,
                /** NumberType **/      NumberParameter.NumberType.Integer,
                /** NumberScale **/     NumberParameter.Scale.Linear,
                /** Flags **/           Parameter.NoFlags)
            );

            m_parameters.Add("Smoothness", new NumberParameter(
                /** Name **/            "Smoothness",
                /** Description **/     "Smoothness of the droid's speech ",
                /** Unit **/            "%",
                /** Default Value **/   50.0f, 0.0f, 100.0f,
                /** NumberType **/      NumberParameter.NumberType.Integer,
                /** NumberScale **/     NumberParameter.Scale.Linear,
                /** Flags **/           Parameter.NoFlags)
            );

            m_parameters.Add("Tuning", new NumberParameter(
                /** Name **/            "Tuning",
                /** Description **/     "The tuning",
                /** Unit **/            "cents",
                /** Default Value **/   0.0f, -2400.0f, 2400.0f,
                /** NumberType **/      NumberParameter.NumberType.Integer,
                /** NumberScale **/     NumberParameter.Scale.Linear,
                /** Flags **/           Parameter.Modulable)
            );

            // The index is cast straight to DSP.Droid.VoiceType, so this item order must follow
            // that enum; the default of 2 selects "Any".
            m_parameters.Add("Voice Type", new EnumParameter(
                /** Name **/            "Voice Type",
                /** Description **/     "The type of the input voice",
                /** Unit **/            "",
                /** Default Value **/   2,
                /** Items **/           new string[] { "Male", "Female", "Any", "Children" },
                /** Flags **/           Parameter.Flags.None)
            );
        }

        public override Image Icon
        {
            get
            {
                return Resources.VelteNex_LB_Icon_Droid;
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
            // Fetched before CheckParameter, although only the fixed settings and the seed take
            // part in that check.
            m_tuning = (NumberParameter)m_parameters["Tuning"];
            
            m_isModified = CheckParameter();

            m_droid = new DSP.Droid(m_voiceType, m_tuning.GetFloat(), m_variation, m_smoothness, m_seed);

            return true;
        }

        public override void Reset()
        {
            m_droid.Reset();
            // Reseeds from the current path after the reset, so each run on a path starts from the
            // seed that path's hash gives.
            m_droid.Seed = AudioManager.CurrentPath.GetHashCode();
        }

        public override bool Prepare(float[] input, bool useCache)
        {
            // Tuning changes are caught here through the modulation values, not in CheckParameter.
            DSP.ModulationValues tuningMod = VelteNex.GetModulationValues(m_tuning, (uint)input.Length);

            bool compute = true;

            // Reuse needs all of these: Preview mode, caching requested, no fixed setting or path
            // change at the last Initialize, a cached output, and unchanged tuning modulation.
            if (VelteNex.Mode == VelteNex.ProcessingMode.Preview
                && useCache
                && !m_isModified
                && m_previousOutput != null
                && tuningMod.EqualsTo(m_tuningMod)
            )
            {
                compute = false;
            }

            m_tuningMod = tuningMod;

            return compute;
        }

        public override float[] Process(float[] input)
        {
            // Hands the whole block and the tuning modulation to the DSP object and takes its
            // returned array as the output.
            float[] output = m_droid.Process(input, m_tuningMod);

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
            m_droid = null;

            return true;
        }

        public override void ClearCache()
        {
            m_tuningMod = null;

            m_previousOutput = null;
        }

        /// <summary>
        /// Batch mode always reports a change. Otherwise it compares the mapped values and the seed
        /// with the stored ones, stores the new set and returns whether any of them differed.
        /// </summary>
        bool CheckParameter()
        {
            if (VelteNex.Mode == VelteNex.ProcessingMode.Batch)
            {
                // Variation maps 0–100 % onto 0.15–1.0: the default 50 gives 50 × 0.0085 + 0.15 =
                // 0.575, and 100 gives exactly 1.0. Smoothness simply maps onto 0–1.
                m_variation = ((NumberParameter)m_parameters["Variation"]).GetFloat() * 0.0085f + 0.15f;
                m_smoothness = ((NumberParameter)m_parameters["Smoothness"]).GetFloat() * 0.01f;
                m_voiceType = (DSP.Droid.VoiceType)((EnumParameter)m_parameters["Voice Type"]).GetIndex();
                m_seed = AudioManager.CurrentPath.GetHashCode();

                return true;
            }
            else
            {
                float variation = ((NumberParameter)m_parameters["Variation"]).GetFloat() * 0.0085f + 0.15f;
                float smoothness = ((NumberParameter)m_parameters["Smoothness"]).GetFloat() * 0.01f;
                DSP.Droid.VoiceType voiceType = (DSP.Droid.VoiceType)((EnumParameter)m_parameters["Voice Type"]).GetIndex();
                int seed = AudioManager.CurrentPath.GetHashCode();

                // Any of the four differing marks the rack modified, including a new audio path
                // and therefore a new seed.
                bool changed =
                    m_variation != variation ||
                    m_smoothness != smoothness ||
                    m_voiceType != voiceType ||
                    m_seed != seed;

                m_variation = variation;
                m_smoothness = smoothness;
                m_voiceType = voiceType;
                m_seed = seed;

                return changed;
            }
        }
    }
}
