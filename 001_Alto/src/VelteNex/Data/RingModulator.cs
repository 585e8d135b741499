/*
 * Rack that multiplies each input sample by an LFO output and a depth value. The constructor
 * registers a Shape choice, a modulable Depth from 0 to 1, and a modulable Rate in Hz. Initialize
 * creates the LFO, reads the shape, and configures and retriggers it. Prepare must run before each
 * Process: it records the length, fetches per-sample depth and rate modulation, and decides
 * whether a cached preview can be reused. Process keeps the output the same length as the input.
 */
using System;
using Alto.Properties;
using VelteNex.DSP;
using System.Drawing;

namespace VelteNex.Data
{
    [RackAttribute(RackType.AudioProcessor)]
    public class RingModulator : Rack
    {
        #region UI stuff
        public override System.Drawing.Image Icon { get { return Resources.VelteNex_LB_Icon_RingModular; } }
        #endregion

        #region Processing variables
        uint m_inputLength;
        private ModulationValues m_depthMod;
        private ModulationValues m_rateMod;
        /// <summary>
        /// CheckParameter compares against this value. Outside batch mode, a shape still equal to
        /// Sine at Initialize counts as unchanged.
        /// </summary>
        private DSP.LFO.Shape m_shape = DSP.LFO.Shape.Sine;

        private DSP.LFO m_lfo = null;
        private float[] m_previousOutput = null;
        private bool m_isModified = false;

        /// <summary>
        /// Applied to the LFO once, in Initialize.
        /// </summary>
        private const DSP.LFO.Polarity POLARITY = DSP.LFO.Polarity.Positive;
        #endregion

        private NumberParameter m_depth;
        private NumberParameter m_rate;

        public RingModulator()
        {
            m_name = "Ring Modulator";

            // Index 5 in this list is "Sine". CheckParameter casts the selected index directly to
            // LFO.Shape, so the list order has to match that enum.
            m_parameters.Add("Shape", new EnumParameter(
                                          "Shape",
                                          "Shape",
                                          "",
                                          5,
                                          new string[]{
                                                        "Pulse",
                                                        "Random",
                                                        "SampleAndHold",
                                                        "SawDown",
                                                        "SawUp",
                                                        "Sine",
                                                        "Triangle"
                                                      },
                                          Parameter.NoFlags));

            m_parameters.Add("Depth", new NumberParameter(
                                          "Depth",
                                          "Depth",
                                          "",
                                          0.5f,
                                          0f,
                                          1.0f,
                                          NumberParameter.NumberType.Float,
                                          NumberParameter.Scale.Linear,
                                          Parameter.Modulable));

            m_parameters.Add("Rate", new NumberParameter(
                                          "Rate",
                                          "Rate",
                                          "Hz",
                                          1.0f,
                                          0.01f,
                                          5000.0f,
                                          NumberParameter.NumberType.Integer,
                                          NumberParameter.Scale.FrequencyNarrow,
                                          Parameter.Modulable));
        }

        public override bool Initialize()
        {
            m_lfo = new DSP.LFO();

            m_depth = (NumberParameter)m_parameters["Depth"];
            m_rate = (NumberParameter)m_parameters["Rate"];

            // Runs before the LFO is configured so that Waveform receives the current shape.
            m_isModified = CheckParameter();

            m_lfo.FadeIn = 0.0f;
            m_lfo.Phase = 0.0f;
            m_lfo.Pol = POLARITY;
            m_lfo.Waveform = m_shape;
            // Retriggers after all settings are applied, so the first tick starts from the
            // configured phase.
            m_lfo.Retrigger();

            return true;
        }

        public override void Reset()
        {
            // Only retriggers. The waveform, polarity, and the other settings from Initialize stay
            // as they were.
            m_lfo.Retrigger();
        }

        public override float[] Cache { get { return m_previousOutput; } }

        public override bool Prepare(float[] input, bool useCache)
        {
            m_inputLength = (uint)input.Length;

            ModulationValues depthMod = VelteNex.GetModulationValues(m_depth, m_inputLength);
            ModulationValues rateMod = VelteNex.GetModulationValues(m_rate, m_inputLength);

            bool shouldProcessWave = true;
            // Skips processing only in preview, when caching is allowed, the shape was unchanged
            // at Initialize, a previous output exists, and both modulation curves match the last
            // call.
            if (VelteNex.Mode == VelteNex.ProcessingMode.Preview && useCache && !m_isModified && m_previousOutput != null && depthMod.EqualsTo(m_depthMod) && rateMod.EqualsTo(m_rateMod))
            {
                shouldProcessWave = false;
            }
            m_rateMod = rateMod;
            m_depthMod = depthMod;

            return shouldProcessWave;
        }

        public override float[] Process(float[] input)
        {
            // Apply modulation
            for (uint i = 0; i < m_inputLength; ++i)
            {
                // Pitch is set before each tick so that rate modulation takes effect on that same
                // sample.
                m_lfo.Pitch = (float)m_rateMod.Tick();

                // For example, input 1.0 with an LFO output of 0.8 and depth 0.5 gives 0.4. Depth
                // 0 silences the signal.
                input[i] = input[i] * m_lfo.Tick() * (float)m_depthMod.Tick();
            }

            if (VelteNex.Mode == VelteNex.ProcessingMode.Preview)
                m_previousOutput = (float[])input.Clone();

            return input;
        }

        public override bool Terminate()
        {
            m_lfo = null;
            m_depth = null;
            m_rate = null;

            return true;
        }

        #region Private Functions

        /// <summary>
        /// Clearing the stored curves forces the next Prepare comparison to fail, and clearing the
        /// output removes the reusable cache.
        /// </summary>
        public override void ClearCache()
        {
            m_previousOutput = null;
            m_depthMod = null;
            m_rateMod = null;
        }

        /// <summary>
        /// In batch mode the shape is always loaded and the result is true. Otherwise it is true
        /// only when the selected index maps to a different shape.
        /// </summary>
        private bool CheckParameter()
        {
            if (VelteNex.Mode == VelteNex.ProcessingMode.Batch)
            {
                m_shape = (DSP.LFO.Shape)((EnumParameter)m_parameters["Shape"]).GetIndex();
                return true;
            }

            DSP.LFO.Shape shape = (DSP.LFO.Shape)((EnumParameter)m_parameters["Shape"]).GetIndex();

            bool shouldUpdate = (shape != m_shape);

            m_shape = shape;

            return shouldUpdate;
        }

        #endregion
    }
}
