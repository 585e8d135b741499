/*
 * Degrades audio by passing each sample through a decimator and then a quantifier, both built in
 * Initialize from the Decimation and Quantification parameters. Neither parameter is modulable, so
 * Prepare only decides whether the cached Preview output can be reused. Process works in place on
 * the input array and caches a copy in Preview mode.
 */
using Alto;
using Alto.Properties;
using System;
using System.Drawing;
using VelteNex.DSP;

namespace VelteNex.Data
{
    [RackAttribute(RackType.AudioProcessor)]
    public class Degrader : Rack
    {
        DSP.Quantifier m_quantifier;
        DSP.Decimator m_decimator;
        private float[] m_previousOutput = null;
        bool m_isModified = false;

        /// <summary>
        /// Start at the parameter defaults of 8 bits and factor 1. In Preview mode, a first
        /// Initialize with default settings therefore reports no change, but the missing cached
        /// output still forces the first computation.
        /// </summary>
        private uint m_numBits = 8;
        private uint m_factor = 1;

        public Degrader()
        {
            m_name = "Degrader";

            m_parameters.Add("Quantification", new NumberParameter(
                /** Name **/            "Quantification",
                /** Description **/     "Simulates the number of bits on which the signal will be coded.",
                /** Unit **/            "bits",
                /** Default Value **/   8.0f, 1.0f, 16.0f,
                /** NumberType **/      NumberParameter.NumberType.Integer,
                /** NumberScale **/     NumberParameter.Scale.Linear,
                /** Flags **/           Parameter.NoFlags)
            );

            m_parameters.Add("Decimation", new NumberParameter(
                /** Name **/            "Decimation",
                /** Description **/     "Number of frames during which a sample is hold.",
                /** Unit **/            "x",
                /** Default Value **/   1.0f, 1.0f, 32.0f,
                /** NumberType **/      NumberParameter.NumberType.Integer,
                /** NumberScale **/     NumberParameter.Scale.Linear,
                /** Flags **/           Parameter.NoFlags)
            );
        }

        public override Image Icon
        {
            get
            {
                return Resources.VelteNex_LB_Icon_Degrader;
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
            m_isModified = CheckParameter();

            // Each Initialize builds new decimator and quantifier objects from the values
            // CheckParameter has just stored.
            m_decimator = new DSP.Decimator();
            m_decimator.Init(m_factor);
            m_quantifier = new DSP.Quantifier();
            m_quantifier.Init(m_numBits);

            return true;
        }

        /// <summary>
        /// Restarts the decimator between runs; the quantifier is rebuilt only in Initialize.
        /// </summary>
        public override void Reset()
        {
            m_decimator.Reset();
        }

        public override bool Prepare(float[] input, bool useCache)
        {
            // With no modulable parameters, reuse depends only on these: Preview mode, caching
            // requested, no change seen at the last Initialize, and an existing cached output.
            if (VelteNex.Mode == VelteNex.ProcessingMode.Preview
                && useCache
                && !m_isModified
                && m_previousOutput != null
            )
            {
                return false;
            }

            return true;
        }

        public override float[] Process(float[] input)
        {
            uint n = (uint)input.Length;
            for (uint p = 0; p < n; ++p)
            {
                // Decimation runs first, so the value it outputs is what gets quantized.
                float x = m_decimator.Tick(input[p]);
                input[p] = m_quantifier.Tick(x);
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
            m_quantifier = null;
            m_decimator = null;

            return true;
        }

        public override void ClearCache()
        {
            m_previousOutput = null;
        }

        /// <summary>
        /// Batch mode always reports a change. Otherwise it compares the decimation factor and bit
        /// count with the stored ones, stores the current values and returns whether either
        /// differed.
        /// </summary>
        bool CheckParameter()
        {
            if (VelteNex.Mode == VelteNex.ProcessingMode.Batch)
            {
                m_factor = ((NumberParameter)m_parameters["Decimation"]).GetUInt32();
                m_numBits = ((NumberParameter)m_parameters["Quantification"]).GetUInt32();
                return true;
            }
            else
            {
                uint factor = ((NumberParameter)m_parameters["Decimation"]).GetUInt32();
                uint numBits = ((NumberParameter)m_parameters["Quantification"]).GetUInt32();

                bool changed = (m_factor != factor || m_numBits != numBits);

                m_factor = ((NumberParameter)m_parameters["Decimation"]).GetUInt32();
                m_numBits = ((NumberParameter)m_parameters["Quantification"]).GetUInt32();

                return changed;
            }
        }
    }
}
