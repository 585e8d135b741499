/*
 * Runs audio through a comb filter whose feedback, damping and delay can be modulated per sample,
 * and appends zero-input output after each block until it falls quiet. Initialize notes whether
 * the filter type changed and builds a fresh filter from the current parameter values. Prepare
 * computes the block's modulation values and decides whether the preview cache can stand in.
 * Process filters the block in place, renders the tail in 10 ms chunks and returns a longer array
 * made by MergeArray.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using VelteNex.DSP;

namespace VelteNex.Data
{
    [RackAttribute(RackType.AudioProcessor)]
    public class CombFilter : Rack
    {
        private float[] m_previousOutput;

        private ModulationValues m_feedbackMod;
        private ModulationValues m_dampingMod;
        private ModulationValues m_delayMod;

        private NumberParameter m_feedback;
        private NumberParameter m_damping;
        private NumberParameter m_delay;

        private CombFilter2 comb;
        private CombFilter2.FilterType m_filterType;

        /// <summary>
        /// Set by Initialize from CheckParameterChange; while it is true, Prepare never allows the
        /// cached preview output to be reused.
        /// </summary>
        private bool m_isModified;

        private uint m_inputLength;

        public override Image Icon { get { return Alto.Properties.Resources.VelteNex_LB_Icon_CombFilter; } }

        public CombFilter()
        {
            m_name = "Comb Filter";

            m_parameters.Add("Type", new EnumParameter("Type", "type", "", 0, CombFilter2.FilterTypeName, Parameter.NoFlags));
            m_parameters.Add("Feedback", new NumberParameter("Feedback", "Feedback of the filter", "", 0.5f, 0.01f, 0.99f, NumberParameter.NumberType.Float, NumberParameter.Scale.Linear, Parameter.Modulable));
            m_parameters.Add("Damping", new NumberParameter("Damping", "Damping of the filter", "hz", 1000.0f, 20, 20000, NumberParameter.NumberType.Float, NumberParameter.Scale.FrequencyWide, Parameter.Modulable));
            m_parameters.Add("Delay", new NumberParameter("Delay", "Delay line", "ms", 5, 0.01f, 10, NumberParameter.NumberType.Float, NumberParameter.Scale.Linear, Parameter.Modulable));
        }

        public override float[] Cache
        {
            get
            {
                return m_previousOutput;
            }
        }

        public override void ClearCache()
        {
            m_previousOutput = null;
            m_feedbackMod = null;
            m_dampingMod = null;
            m_delayMod = null;
        }

        public override bool Initialize()
        {
            m_isModified = CheckParameterChange();

            m_feedback = (NumberParameter)m_parameters["Feedback"];
            m_damping = (NumberParameter)m_parameters["Damping"];
            m_delay = (NumberParameter)m_parameters["Delay"];

            // A new filter is built on every Initialize, so delay-line contents from the previous
            // run are dropped; the maximum of 10 matches the Delay parameter's upper bound.
            comb = new CombFilter2();
            comb.MaxDelay = 10.0f;

            comb.Delay = Converter.MsToSample(m_delay.GetFloat(), VelteNex.SampleRate);
            comb.Feedback = m_feedback.GetFloat();
            comb.Damping = m_damping.GetFloat();
            comb.Filter = m_filterType;

            comb.Initialize();

            return true; 
        }

        public override bool Prepare(float[] input, bool useCache)
        {
            m_inputLength = (uint)input.Length;
            ModulationValues feedback = VelteNex.GetModulationValues(m_feedback, m_inputLength);
            ModulationValues damping = VelteNex.GetModulationValues(m_damping, m_inputLength);
            ModulationValues delay = VelteNex.GetModulationValues(m_delay, m_inputLength);

            bool result = true;

            if (VelteNex.Mode == VelteNex.ProcessingMode.Preview && useCache && !m_isModified && m_previousOutput != null)
            {
                if (feedback.EqualsTo(m_feedbackMod) && damping.EqualsTo(m_dampingMod) && delay.EqualsTo(m_delayMod))
                {
                    result = false;
                }
            }

            m_feedbackMod = feedback;
            m_dampingMod = damping;
            m_delayMod = delay;
            return result;
        }

        public override float[] Process(float[] input)
        {
            // Parameters are pushed into the filter before each sample, so modulation takes effect
            // per sample; delay ticks are in milliseconds and are converted to samples each time.
            for (uint i = 0; i < m_inputLength; ++i)
            {
                comb.Damping = m_dampingMod.Tick();
                comb.Delay = Converter.MsToSample(m_delayMod.Tick(), VelteNex.SampleRate);
                comb.Feedback = m_feedbackMod.Tick();

                input[i] = comb.Tick(input[i]);
            }

            // Chunk size for the tail is the number of samples in 10 ms, for example 441 at 44100
            // Hz; GetTailSize only sets the list's starting capacity.
            uint maxTailSizeInFrames = (uint)Converter.MsToSample(10.0f, VelteNex.SampleRate);
            List<float> tail = new List<float>(CombFilter2.GetTailSize(comb.Feedback, 0.001f, comb.Delay, (int)maxTailSizeInFrames));

            float totalTailLevel = float.MaxValue;
            float tailLevel = 0.001f * maxTailSizeInFrames;
            // Stops after the first chunk whose summed absolute level is at or below 0.001 times
            // the chunk size, an average magnitude of 0.001 per sample. Since the level starts at
            // the float maximum, at least one whole chunk is always appended, and the tail length
            // is always a multiple of the chunk size.
            while (totalTailLevel > tailLevel)
            {
                totalTailLevel = 0;
                for (uint i = 0; i < maxTailSizeInFrames; ++i)
                {
                    float frame = comb.Tick(0);
                    totalTailLevel += (float)Math.Abs(frame);
                    tail.Add(frame);
                }
            }

            // The returned array is longer than the input block: input length plus tail length
            // samples.
            input = MergeArray(input, tail);

            if (VelteNex.Mode == VelteNex.ProcessingMode.Preview)
            {
                m_previousOutput = (float[])input.Clone();
            }

            return input;
        }

        public override void Reset()
        {
            comb.Reset();
        }

        public override bool Terminate()
        {
            m_feedback = null;
            m_damping = null;
            m_delay = null;

            return true;
        }

        private bool CheckParameterChange()
        {
            // In Batch mode the type is always reported as changed, so the cache check never
            // treats it as unchanged.
            if (VelteNex.Mode == VelteNex.ProcessingMode.Batch)
            {
                m_filterType = (CombFilter2.FilterType)((EnumParameter)m_parameters["Type"]).GetIndex();
                return true;
            }

            CombFilter2.FilterType newValue = (CombFilter2.FilterType)((EnumParameter)m_parameters["Type"]).GetIndex();
            bool result = !(newValue == m_filterType);
            m_filterType = newValue;
            return result;
        }

        /// <summary>
        /// Copies the input followed by every tail sample into one new array of their combined
        /// length; neither source is modified.
        /// </summary>
        private float[] MergeArray(float[] input, List<float> tail)
        {
            uint inputLength = (uint)input.Length;
            uint maxLength = inputLength + (uint)tail.Count;
            float[] extendArray = new float[maxLength];

            uint i = 0;
            for (; i != inputLength; ++i)
            {
                extendArray[i] = input[i];
            }
            
            int k = 0;
            for (; i != maxLength; ++i, ++k)
            {
                extendArray[i] = tail[k];
            }

            return extendArray;
        }
    }
}
