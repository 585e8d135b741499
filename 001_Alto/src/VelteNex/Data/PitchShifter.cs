/*
 * Rack that shifts pitch by a number of cents, optionally preserving formants, by feeding samples
 * one at a time through a DSP pitch shifter and compensating for its start-up delay. Initialize
 * turns the parameters into a frequency ratio and builds the shifter. Prepare lets preview mode
 * reuse the last output when Initialize found no parameter change. Process either passes the audio
 * through at a ratio of 1 or runs it through the shifter in place, caching the result in preview
 * mode.
 */
using System.Drawing;
using VelteNex.DSP;

namespace VelteNex.Data
{
    [RackAttribute(RackType.AudioProcessor)]
    public class PitchShifter : Rack
    {
        public override Image Icon {get {return Alto.Properties.Resources.VelteNex_LB_Icon_PitchShifter;}}
        public override float[] Cache { get { return m_previousOutput; } }

        // Constructor
        public PitchShifter() : base()
        {
            m_name = "Pitch Shifter";
            // Integer cents from -1200 to +1200, that is, from one octave down to one octave up.
            m_parameters.Add("Pitch Shift", new NumberParameter("Pitch Shift", "Pitch shift in cents", "cents", 0.0f, -1200.0f, 1200.0f, NumberParameter.NumberType.Integer, NumberParameter.Scale.Linear, Parameter.Flags.None));
            m_parameters.Add("Formants Preservation", new BooleanParameter("Formants Preservation", "Formants Preservation", false, Parameter.Flags.None));
        }

        public override bool Initialize()
        {
            // CheckParameter must run before the shifter is built, because it sets the m_shift and
            // m_bFormantPreservation values that Init receives.
            m_isModified = CheckParameter();
            m_pitchShifter = new DSP.PitchShifter();
            m_pitchShifter.Init(m_shift, 2048, 32, m_bFormantPreservation);
            return true;
        }

        public override void Reset()
        {
            m_pitchShifter.Reset();
        }

        public override bool Prepare(float[] input, bool useCache)
        {
            // Work is skipped only in preview mode with caching on, a cached output present, and
            // no change found by the last Initialize.
            if (VelteNex.Mode == VelteNex.ProcessingMode.Preview & useCache
                && !m_isModified && m_previousOutput != null)
            {
                return false;
            }

            return true;
        }

        public override float[] Process(float[] input)
        {
            // Only 0 cents gives a ratio of exactly 1.0, in which case the input is returned
            // untouched.
            if (m_shift == 1.0f)
            {
                if (VelteNex.Mode == VelteNex.ProcessingMode.Preview)
                    m_previousOutput = (float[])input.Clone();

                return input; 
            }

            // Output samples overwrite the input array in place; writeofs trails readofs by the
            // shifter's delay.
            uint readofs    = 0, 
                writeofs    = 0,
                insize      = (uint)input.Length;

            // Prefill buffer
            if (insize < m_pitchShifter.InitDelay)
            {
                // Input shorter than the delay: all of it is fed in, zeros make up the rest of the
                // delay, and further zeros then pull out insize output samples.
                while (readofs < insize)
                    m_pitchShifter.Tick(input[readofs++]);

                while (readofs < m_pitchShifter.InitDelay)
                {
                    m_pitchShifter.Tick(0.0f);
                    readofs++;
                }

                while (writeofs < insize)
                    input[writeofs++] = m_pitchShifter.Tick(0.0f);
            }
            else
            {
                // The first InitDelay samples are fed without keeping their output, so later
                // outputs line up with the start of the input. For example, with a delay of 100
                // and 1000 samples, input samples 100 to 999 produce outputs 0 to 899, and 100
                // zeros produce outputs 900 to 999.
                while (readofs < m_pitchShifter.InitDelay)
                    m_pitchShifter.Tick(input[readofs++]);

                while (readofs < insize)
                    input[writeofs++] = m_pitchShifter.Tick(input[readofs++]);

                while (writeofs < insize)
                    input[writeofs++] = m_pitchShifter.Tick(0.0f);
            }

            if (VelteNex.Mode == VelteNex.ProcessingMode.Preview)
                m_previousOutput = (float[]) input.Clone();

            return input;
        }

        public override bool Terminate()
        {
            // Once the shifter is dropped, Reset and Process need Initialize to build a new one.
            m_pitchShifter = null;
            return true;
        }

        public override void ClearCache()
        {
            m_previousOutput = null;
        }

        private bool CheckParameter()
        {
            // In batch mode the values are read and always reported as changed.
            if (VelteNex.Mode == VelteNex.ProcessingMode.Batch)
            {
                m_shift         = ((NumberParameter)m_parameters["Pitch Shift"]).GetFloat();
                // The ratio is 2^(cents/1200): 1200 cents gives 2.0, -1200 gives 0.5, and 700
                // gives about 1.498.
                m_shift         = (float)System.Math.Pow(2.0, m_shift / 1200.0f);
                m_bFormantPreservation  = (bool)m_parameters["Formants Preservation"].Value;
                return true;
            }
            else
            {
                float shift     = ((NumberParameter)m_parameters["Pitch Shift"]).GetFloat();
                shift           = (float)System.Math.Pow(2.0, shift / 1200.0f); //cents to ratio
                          
                bool bFormantPreservation = (bool)m_parameters["Formants Preservation"].Value;

                // Outside batch mode, the values count as changed only if the ratio or the formant
                // flag differs from what the previous call stored.
                bool isModified = (m_shift != shift) || (m_bFormantPreservation != bFormantPreservation);
                m_shift         = shift;
                m_bFormantPreservation = bFormantPreservation;
                return isModified;
            }
        }

        // Members
        private float m_shift = 1.0f;
        private DSP.PitchShifter m_pitchShifter = null;
        private bool m_bFormantPreservation;

        private float[] m_previousOutput;
        private bool m_isModified;
    };
}
