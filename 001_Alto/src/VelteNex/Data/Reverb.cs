/*
 * Rack that runs audio through a DSP.Reverb engine and then appends the decaying tail. The
 * constructor registers Room Size, Damping, and the modulable Dry and Wet levels. Initialize
 * creates the engine and applies room size and damping. Prepare must run before each Process: it
 * records the input length, fetches per-sample dry/wet modulation, and decides whether a cached
 * preview can be reused. Process ticks the engine for each input sample, then keeps feeding
 * silence until the output has decayed, so the returned array is longer than the input.
 */
using System.Collections.Generic;
using Alto.Properties;
using VelteNex.DSP;
using System.Drawing;

namespace VelteNex.Data
{
    [RackAttribute(RackType.AudioProcessor)]
    public class Reverb : Rack
    {
        #region UI stuff
        public override System.Drawing.Image Icon { get { return Resources.VelteNex_LB_Icon_Reverb; } }
        #endregion

        #region Processing variables
        /// <summary>
        /// Set by Prepare and used as the loop bound in Process.
        /// </summary>
        uint m_inputLength;
        private ModulationValues m_dryMod;
        private ModulationValues m_wetMod;
        private float m_roomSize;
        private float m_damping;

        /// <summary>
        /// The global:: prefix is needed because inside this class the name Reverb refers to the
        /// rack itself.
        /// </summary>
        private global::VelteNex.DSP.Reverb m_reverb = null;
        private float[] m_previousOutput = null;
        private bool m_isModified;
        private float m_oldSampleRate;
        #endregion

        private NumberParameter m_dry;
        private NumberParameter m_wet;

        public Reverb()
        {
            m_name = "Reverb";

            //Parameter flags
            m_parameters.Add("Room Size", new NumberParameter(
                                                "Room Size",
                                                "Size of the room",
                                                "",
                                                1.0f,
                                                0.1f,
                                                2.0f,
                                                NumberParameter.NumberType.Float,
                                                NumberParameter.Scale.Exp1Center,
                                                Parameter.NoFlags));

            m_parameters.Add("Damping", new NumberParameter(
                                                "Damping",
                                                "Reverb attenuation",
                                                "",
                                                0.1f,
                                                0.0f,
                                                10.0f,
                                                NumberParameter.NumberType.Float,
                                                NumberParameter.Scale.Exp1Center,
                                                Parameter.NoFlags));

            m_parameters.Add("Dry Level", new NumberParameter(
                                                "Dry Level",
                                                "Mix level of original signal",
                                                "",
                                                0.5f,
                                                0f,
                                                1.0f,
                                                NumberParameter.NumberType.Float,
                                                NumberParameter.Scale.Linear,
                                                Parameter.Modulable));

            m_parameters.Add("Wet Level", new NumberParameter(
                                                "Wet Level",
                                                "Mix level of reverberated signal",
                                                "",
                                                0.5f,
                                                0f,
                                                1.0f,
                                                NumberParameter.NumberType.Float,
                                                NumberParameter.Scale.Linear,
                                                Parameter.Modulable));
        }

        public override bool Initialize()
        {
            m_reverb = new global::VelteNex.DSP.Reverb();

            m_dry = (NumberParameter)m_parameters["Dry Level"];
            m_wet = (NumberParameter)m_parameters["Wet Level"];

            // Loads room size and damping into the fields. The result marks the cache as stale
            // when they changed, and is always true in batch mode.
            m_isModified = CheckParameter();

            m_reverb.RoomSize = m_roomSize;
            m_reverb.Damp = m_damping;
            m_oldSampleRate = VelteNex.SampleRate;
            return true;
        }

        public override void Reset()
        {
            // If the sample rate changed since Initialize or the last Reset, the engine is
            // resynced. Otherwise ClaerBuffer is called.
            if (m_oldSampleRate != VelteNex.SampleRate) // need to resample reverb setting when sampleRate changes
            {
                m_reverb.SyncWithSampleRate();
                m_oldSampleRate = VelteNex.SampleRate;
            }
            else
            {
                m_reverb.ClaerBuffer();
            }
        }

        public override float[] Cache { get { return m_previousOutput; } }

        public override bool Prepare(float[] input, bool useCache)
        {
            m_inputLength = (uint)input.Length;

            ModulationValues dryMod = VelteNex.GetModulationValues(m_dry, m_inputLength);
            ModulationValues wetMod = VelteNex.GetModulationValues(m_wet, m_inputLength);

            bool shouldProcessWave = true;
            // The cache is reused only in preview, when the caller allows it, a previous output
            // exists, room size and damping were unchanged at Initialize, and both modulation
            // curves match the ones from the last call.
            if (VelteNex.Mode == VelteNex.ProcessingMode.Preview && useCache && m_previousOutput != null && !m_isModified && dryMod.EqualsTo(m_dryMod) && wetMod.EqualsTo(m_wetMod))
            {
                shouldProcessWave = false;
            }

            // The new curves are stored even when processing goes ahead, so the next call compares
            // against them.
            m_dryMod = dryMod;
            m_wetMod = wetMod;

            return shouldProcessWave;
        }

        public override float[] Process(float[] input)
        {
            // Dry and wet each tick once per sample, so their modulation follows the input sample
            // by sample.
            for (uint i = 0; i < m_inputLength; ++i)
            {
                // Pre process variables
                m_reverb.Dry = (float)m_dryMod.Tick();
                m_reverb.Wet = (float)m_wetMod.Tick();
                input[i] = m_reverb.Tick(input[i]);
            }


            // This argument is only the initial capacity; the list starts empty. At room size 1.0
            // the estimate is 11567 + 32896 - 22942 + 10118 = 31639 samples at 44100 Hz.
            var backLog = new List<float>(ReverbTail(m_reverb.RoomSize));

            float sSquared = float.MaxValue;
            // The block is 1% of the sample rate, for example 441 samples at 44100 Hz.
            uint nStep = (uint)(0.01 * VelteNex.SampleRate);

            // Starting from MaxValue guarantees at least one block. The loop stops after the first
            // block whose mean square is at most 1e-8, which is an RMS of 1e-4, and that block is
            // kept. If nStep is 0, 0/0 gives NaN and the loop ends.
            while (sSquared > 1e-8)
            {
                float operationSum = 0;
                for (uint runStep = 0; runStep < nStep; ++runStep)
                {
                    float s = m_reverb.Tick(0);
                    operationSum += s * s;
                    backLog.Add(s);
                }
                sSquared = operationSum / nStep;
            }

            // Returns a new array of input length plus tail length. The input array was already
            // overwritten in place above.
            input = MergeArray(input, backLog);

            // The cache holds a clone, so later changes to the returned array do not alter it.
            if (VelteNex.Mode == VelteNex.ProcessingMode.Preview)
                m_previousOutput = (float[])input.Clone();

            return input;
        }

        public override bool Terminate()
        {
            m_reverb = null;
            m_dry = null;
            m_wet = null;

            return true;
        }

        public override void ClearCache()
        {
            m_wetMod = null;
            m_dryMod = null;
            m_previousOutput = null;
        }

        #region Self Helper

        /// <summary>
        /// Cubic polynomial coefficients in ascending powers of room size.
        /// </summary>
        static readonly float[] m_coeff = { 11567f, 32896f, -22942f, 10118f };

        // Polynomial model of RoomSize parameter
        int ReverbTail(float roomSize)
        {
            // Evaluates c0 + c1·r + c2·r² + c3·r³, keeping r^i in roomSizePow.
            float E_8 = m_coeff[0];

            float roomSizePow = roomSize;

            for (int i = 1; i < 4; ++i)
            {
                E_8 += roomSizePow * m_coeff[i];
                roomSizePow *= roomSize;
            }

            // Scales the sample count from the 44100 Hz base. For example, 31639 at 48000 Hz gives
            // about 34437.
            return (int)(E_8 * VelteNex.SampleRate / 44100.0f); // fit coef.py is based on 44100
        }

        float[] MergeArray(float[] input, List<float> tail)
        {
            // Copies the input first and then the tail, in order.
            uint firstLength = (uint)input.Length;
            uint totalLength = firstLength + (uint)tail.Count;
            
            var output = new float[totalLength];
            uint i;
            for (i = 0; i != firstLength; ++i)
            {
                output[i] = input[i];
            }

            int j = 0;
            while (i != totalLength)
            {
                output[i++] = tail[j++];
            }

            return output;
        }

        /// <summary>
        /// In batch mode the values are always loaded and the result is true. Otherwise it is true
        /// only when a value differs from the one stored by the previous call.
        /// </summary>
        private bool CheckParameter()
        {
            if (VelteNex.Mode == VelteNex.ProcessingMode.Batch)
            {
                m_roomSize = ((NumberParameter)m_parameters["Room Size"]).GetFloat();
                m_damping = ((NumberParameter)m_parameters["Damping"]).GetFloat();
                return true;
            }

            float roomSize = ((NumberParameter)m_parameters["Room Size"]).GetFloat();
            float damping = ((NumberParameter)m_parameters["Damping"]).GetFloat();

            bool shouldUpdate = (m_roomSize != roomSize || m_damping != damping);

            m_roomSize = roomSize;
            m_damping = damping;

            return shouldUpdate;
        }
        #endregion
    }
}
