/*
 * Runs the input through a limiter one sample at a time. Ceiling, input gain and output gain are
 * given in dB and converted to linear amplitude, and all five settings are fed from modulation
 * values. Initialize builds the limiter from the static parameter values, Prepare builds
 * per-sample modulation values and decides whether the preview render can be reused, and Process
 * ticks those values together with the limiter. Results are written into the input array, and in
 * preview a copy is kept as the cache.
 */
using System.Drawing;

using Alto;
using Properties = Alto.Properties;

using VelteNex.DSP;

namespace VelteNex.Data {
    [RackAttribute(RackType.AudioProcessor)]
    public class Limiter : Rack {

        float[] m_previousOutput;

        ModulationValues m_lookaheadMod;
        ModulationValues m_releaseMod;
        ModulationValues m_ceilingMod;
        ModulationValues m_inputGainMod;
        ModulationValues m_outputGainMod;

        NumberParameter m_lookahead;
        NumberParameter m_release;
        NumberParameter m_ceiling;
        NumberParameter m_inputGain;
        NumberParameter m_outputGain;

        /// <summary>
        /// Created in Initialize; Reset re-initializes it without rebuilding it.
        /// </summary>
        DSP.Limiter m_limiter = null;
        bool m_isModified = false;
        /// <summary>
        /// Set by Prepare from the input length; Process loops over exactly this many samples, so
        /// it must receive an array of the same length.
        /// </summary>
        uint m_inputLength;

        public Limiter() {
            m_name = "Limiter";
            m_parameters.Add("Lookahead",  new NumberParameter("Lookahead",  "lookahead", "ms",   5.0f,   0.010f,  10.0f, NumberParameter.NumberType.Float, NumberParameter.Scale.Linear, Parameter.NoFlags));
            m_parameters.Add("Release",    new NumberParameter("Release",    "release",   "ms", 250.0f,   2.000f, 2000.0f, NumberParameter.NumberType.Float, NumberParameter.Scale.Linear, Parameter.NoFlags));
            m_parameters.Add("Ceiling",    new NumberParameter("Ceiling",    "ceiling",   "dB",   0.0f, -20.000f,    0.0f, NumberParameter.NumberType.Float, NumberParameter.Scale.LogDB, Parameter.Modulable));
            m_parameters.Add("Input gain", new NumberParameter("Input gain", "input gain","dB",  0.0f, -96.000f,   12.0f, NumberParameter.NumberType.Float, NumberParameter.Scale.LogDB, Parameter.Modulable));
            m_parameters.Add("Output gain",new NumberParameter("Output gain","output gain","dB", 0.0f, -96.000f,   12.0f, NumberParameter.NumberType.Float, NumberParameter.Scale.LogDB, Parameter.Modulable));
        }

        public override Image Icon { get { return Properties.Resources.VelteNex_LB_Icon_Limiter; } }
        public override float[] Cache { get { return m_previousOutput; } }

        public override void ClearCache() {
            m_previousOutput = null;

            m_lookaheadMod  = null;
            m_releaseMod    = null;
            m_ceilingMod    = null;
            m_inputGainMod  = null;
            m_outputGainMod = null;
        }

        public override bool Initialize() {
            m_lookahead  = m_parameters["Lookahead"]  as NumberParameter;
            m_release    = m_parameters["Release"]    as NumberParameter;
            m_ceiling    = m_parameters["Ceiling"]    as NumberParameter;
            m_inputGain  = m_parameters["Input gain"] as NumberParameter;
            m_outputGain = m_parameters["Output gain"]as NumberParameter;

            m_limiter = new DSP.Limiter();
            m_limiter.LookAHead  = m_lookahead.GetFloat();
            m_limiter.Release    = m_release.GetFloat();
            m_limiter.Ceiling    = AudioUtils.DBToAmp(m_ceiling.GetFloat());
            m_limiter.InputGain  = AudioUtils.DBToAmp(m_inputGain.GetFloat());
            m_limiter.OutputGain = AudioUtils.DBToAmp(m_outputGain.GetFloat());

            m_limiter.Initialize();

            return true;
        }

        /// <summary>
        /// Returns false only in preview with useCache, when a render exists and all five
        /// modulation values equal the previous ones. The new values are stored either way, for
        /// Process to use.
        /// </summary>
        public override bool Prepare(float[] input, bool useCache) {
            m_inputLength = (uint)input.Length;

            ModulationValues lookahead  = VelteNex.GetModulationValues(m_lookahead , m_inputLength);
            ModulationValues release    = VelteNex.GetModulationValues(m_release   , m_inputLength);
            ModulationValues ceiling    = VelteNex.GetModulationValues(m_ceiling   , m_inputLength);
            ModulationValues input_gain = VelteNex.GetModulationValues(m_inputGain , m_inputLength);
            ModulationValues output_gain = VelteNex.GetModulationValues(m_outputGain, m_inputLength);

            bool isModified = true;

            if (VelteNex.Mode == VelteNex.ProcessingMode.Preview && useCache) {
                if (!m_isModified && m_previousOutput != null
                 && lookahead.EqualsTo(m_lookaheadMod) && release.EqualsTo(m_releaseMod) && ceiling.EqualsTo(m_ceilingMod)
                 && input_gain.EqualsTo(m_inputGainMod) && output_gain.EqualsTo(m_outputGainMod)) {
                    isModified = false;
                }
            }
            m_lookaheadMod = lookahead;
            m_releaseMod = release;
            m_ceilingMod = ceiling;
            m_inputGainMod = input_gain;
            m_outputGainMod = output_gain;
            return isModified;
        }

        public override float[] Process(float[] input) {
            // Each modulation value is ticked once per sample in step with the limiter, so sample
            // i uses the i-th value of each; the three dB settings pass through DBToAmp on the
            // way.
            for (uint i = 0; i < m_inputLength; i++) {
                m_limiter.LookAHead  = m_lookaheadMod.Tick();
                m_limiter.Release    = m_releaseMod.Tick();
                m_limiter.Ceiling    = m_ceilingMod.Tick(v => AudioUtils.DBToAmp(v));
                m_limiter.InputGain  = m_inputGainMod.Tick(v => AudioUtils.DBToAmp(v));
                m_limiter.OutputGain = m_outputGainMod.Tick(v =>AudioUtils.DBToAmp(v));

                // Overwrites the input in place; the same array is returned.
                input[i] = m_limiter.Tick(input[i]);
            }

            if (VelteNex.Mode == VelteNex.ProcessingMode.Preview) {
               // The clone keeps the cache from changing if a later stage writes into the returned
               // array.
               m_previousOutput = (float[])input.Clone();
            }

            return input;
        }

        public override void Reset() {
            m_limiter.Initialize();
        }

        /// <summary>
        /// Also drops the cache; Initialize must run again before the parameter fields are used.
        /// </summary>
        public override bool Terminate() {
            m_previousOutput = null;

            m_lookahead = null;
            m_release = null;
            m_ceiling = null;
            m_inputGain = null;
            m_outputGain = null;

            return true;
        }
    }
}
