/*
 * Output-stage rack that applies a gain, set in dB and possibly modulated, and then passes the
 * result through a limiter. Initialize must run first to bind the gain parameter and build the
 * limiter. Prepare records the input length and the gain modulation that Process uses. In preview
 * mode Process keeps a copy of its output, so a later Prepare can report that nothing needs
 * recomputing.
 */
using System.Drawing;

using Alto;
using VelteNex.DSP;

namespace VelteNex.Data
{
    [RackAttribute(RackType.Output)]
    public class Output : Rack
    {
        public override Image Icon { get { return null; } }
        public override float[] Cache { get { return m_previousOutput; } }

        public Output() : base()
        {
            m_name = "Output";
            // Gain defaults to 0 dB, ranges from -96 to +12 dB, and is marked modulable.
            m_parameters.Add("PostGain", new NumberParameter("Gain", "Gain adjustment", "dB", 0.0f, -96.0f, 12.0f, NumberParameter.NumberType.Float, NumberParameter.Scale.LogDB, Parameter.Modulable));
        }

        public override bool Initialize()
        {
            m_gain = (NumberParameter) m_parameters["PostGain"];
            m_simpleLimiter = new SimpleLimiter(0.002f);
            return true;
        }
        public override void Reset()
        {
            // Reset builds a new limiter, which drops any state held from earlier audio.
            m_simpleLimiter = new SimpleLimiter(0.002f);
        }
        public override bool Prepare(float[] input, bool useCache)
        {
            m_inputLength   = (uint)input.Length;
            ModulationValues gainMod = VelteNex.GetModulationValues(m_gain, m_inputLength);

            bool process = true;
            // Processing is skipped only in preview mode with caching allowed, a cached output
            // present, and the same gain modulation as the last call. The new modulation is stored
            // either way, for the next comparison.
            if (VelteNex.Mode == VelteNex.ProcessingMode.Preview & useCache 
                && m_previousOutput != null && gainMod.EqualsTo(m_gainMod))
            {
                process = false;
            }

            m_gainMod = gainMod;
            return process;
        }
        public override float[] Process(float[] input)
        { 
            if (m_gainMod.HasModulator)
            {
                // The loop bound comes from Prepare, so Process expects an input of the length
                // last passed there. Each sample advances the modulator once, and its dB value is
                // converted to an amplitude before multiplying.
                for (uint i = 0; i < m_inputLength; i++)
                {
                    input[i] = input[i] * m_gainMod.Tick( (delegate (float v) { return AudioUtils.DBToAmp(v); }));
                }
            }
            else
            {
                // Without a modulator, one amplitude is computed once from the parameter and
                // applied to every sample.
                float gain = AudioUtils.DBToAmp(m_gain.GetFloat());

                for (uint i = 0; i < m_inputLength; i++)
                {
                    input[i] = input[i] * gain;
                }
            }

            input = m_simpleLimiter.Process(input);

            if (VelteNex.Mode == VelteNex.ProcessingMode.Preview)
                m_previousOutput = (float[])input.Clone();

            return input;
        }

        public override bool Terminate()
        {
            m_simpleLimiter = null;
            m_gain          = null;
            return true;
        }

        public override void ClearCache()
        {
            // With m_previousOutput null, the next preview Prepare cannot skip processing.
            m_gainMod       = null;
            m_previousOutput = null;
        }

        private NumberParameter m_gain;
        private SimpleLimiter m_simpleLimiter;
        private ModulationValues m_gainMod;
        private uint m_inputLength;
        private float[] m_previousOutput;
    };
}
