/*
 * Saturates the audio passing through this rack: each sample is scaled by a pre-gain, shaped by a
 * Saturator transfer function and scaled by a post-gain, with an optional pass that subtracts a DC
 * offset from the block. Initialize refreshes parameter references, picks up the transfer type and
 * DC setting through CheckParameter, and builds the Saturator and, when DC blocking is on, a Kahan
 * summer. Prepare builds per-sample curves for both gains and the saturation amount and, in
 * Preview mode, decides whether the cached output can be reused. Process routes the block through
 * NormalProcessing or BlockDCProcessing, whose four branches differ only in which gains follow a
 * modulator.
 */
using VelteNex.DSP;
using System.Drawing;
using static Alto.MathUtils;
using VelteNex;
using Alto;

namespace VelteNex.Data
{
    [Rack(RackType.AudioProcessor)]
    public class WaveShaper : Rack
    {
        // Wave shapers
        private Saturator m_saturator;

        // Offset removal
        private KahanSumDouble kahanSum;

        // Easy parameters
        private NumberParameter m_preGain;
        private NumberParameter m_postGain;
        private NumberParameter m_saturation;

        /// <summary>
        /// Set by CheckParameter; in Initialize it decides whether kahanSum exists and in Reset
        /// whether it is reset, so the two stay consistent until the next Initialize.
        /// </summary>
        private bool m_blockDC;

        // Data processing
        private float[] m_previousOutput; //Previous output for a faster preview mode
        private bool m_isModified; //To know if we process according to the previous output or not
        private uint m_inputLength;

        // MOdulation values
        private ModulationValues m_preGainMod;
        private ModulationValues m_postGainMod;
        private ModulationValues m_saturationMod;

        // Constants
        const float GAIN_MIN = -96.0f;  //-96.0 dB ie approximately -1.0f/65535.0f in power terms
        const float GAIN_MAX = 12.0f;   //+12.0 dB

        // Transfer function type
        private Saturator.Type m_type = Saturator.Type.Pow2;

        public WaveShaper()
        {
            // The Type choice is read by index and cast straight to Saturator.Type in
            // CheckParameter, so the display names below follow the enum's order.
            m_name = "Saturator";

            //Parameters that are to be the same in the Batch and Priview listeners.
            m_parameters.Add("Type", new EnumParameter("Type", "Type of the non-linear transfer function", "", (int)Saturator.Type.Pow2,
                new string[] { "Power A", "Power B", "Tanh", "Cubic", "Cos", "ArcTan", "Pre-amp" }, Parameter.Flags.None));
            m_parameters.Add("Saturation", new NumberParameter("Saturation", "Amount of saturation", "",
                0.5f, 0.0f, 1.0f, NumberParameter.NumberType.Float, NumberParameter.Scale.Linear, Parameter.Modulable));
            // Both gains are in dB from -96 to +12; processing converts them to amplitude with
            // DBToAmp.
            m_parameters.Add("Pre-gain", new NumberParameter("Pre-gain", "Input gain", "dB",
                0.0f, GAIN_MIN, GAIN_MAX, NumberParameter.NumberType.Float, NumberParameter.Scale.LogDB, Parameter.Modulable));
            m_parameters.Add("Post-gain", new NumberParameter("Post-gain", "Output gain", "dB",
                0.0f, GAIN_MIN, GAIN_MAX, NumberParameter.NumberType.Float, NumberParameter.Scale.LogDB, Parameter.Modulable));

            // Not modulable; a change counts as a modification and decides in Initialize whether a
            // Kahan summer is built.
            m_parameters.Add("Block DC", new BooleanParameter("Block DC", "Remove DC offset from the output", false, Parameter.Flags.None));
        }

        public override Image Icon { get { return Alto.Properties.Resources.VelteNex_LB_Icon_Saturator; } }
        public override float[] Cache { get { return this.m_previousOutput; } }

        public override bool Initialize()
        {
            // Copy parameter references to easy access variables
            this.m_saturation = (NumberParameter)this.m_parameters["Saturation"];
            this.m_preGain = (NumberParameter)this.m_parameters["Pre-gain"];
            this.m_postGain = (NumberParameter)this.m_parameters["Post-gain"];

            // Check parameter changes from the last call
            this.m_isModified = this.CheckParameter();

            // Init wave shapers
            this.m_saturator = new Saturator();
            // CheckParameter must run first because it sets m_type. The saturation value here is
            // only a starting factor; processing overwrites SaturationFactor each sample from its
            // curve.
            this.m_saturator.Init(this.m_type, this.m_saturation.GetFloat());

            if (m_blockDC)
            {
                this.kahanSum = new KahanSumDouble();
            }
            return true;
        }

        public override void Reset()
        {
            // Guarded because kahanSum exists only when DC blocking was on at the last Initialize.
            if (m_blockDC)
            {
                // Reset sum
                this.kahanSum.Reset();
            }
        }

        public override bool Prepare(float[] input, bool useCache)
        {
            // The block length sets how many modulation values are generated and how many samples
            // the processing loops walk.
            this.m_inputLength = (uint)input.Length;

            // Modulation values
            ModulationValues preGainMod = VelteNex.GetModulationValues(this.m_preGain, this.m_inputLength);
            ModulationValues postGainMod = VelteNex.GetModulationValues(this.m_postGain, this.m_inputLength);
            ModulationValues saturationMod = VelteNex.GetModulationValues(this.m_saturation, this.m_inputLength);

            // Can we use the previous result ?
            bool processMe = true;
            // m_previousOutput is tested before any EqualsTo call, so after ClearCache nulls
            // everything together the null curves are never compared.
            if (VelteNex.Mode == VelteNex.ProcessingMode.Preview && useCache && this.m_previousOutput != null &&
                !this.m_isModified && preGainMod.EqualsTo(this.m_preGainMod) &&
                postGainMod.EqualsTo(this.m_postGainMod) && saturationMod.EqualsTo(this.m_saturationMod))
            {
                processMe = false;
            }

            // Update modulation values
            this.m_preGainMod = preGainMod;
            this.m_postGainMod = postGainMod;
            this.m_saturationMod = saturationMod;

            return processMe;
        }

        public override float[] Process(float[] input)
        {
            // Both paths write into the input array in place and return that same array.
            if (!this.m_blockDC)
            {
                input = NormalProcessing(input);
            }
            else
            {
                input = BlockDCProcessing(input);
            }

            // Record for the next call (testing parameter changes)
            if (VelteNex.Mode == VelteNex.ProcessingMode.Preview)
            {
                this.m_previousOutput = (float[])input.Clone();
            }
            return input;
        }

        public override bool Terminate()
        {
            //Clean
            this.m_saturator = null;
            this.kahanSum = null;

            return true;
        }

        public override void ClearCache()
        {
            this.m_previousOutput = null;
            this.m_preGainMod = null;
            this.m_postGainMod = null;
            this.m_saturationMod = null;
        }

        private bool CheckParameter()
        {
            // Only Type and Block DC are compared here; gain and saturation changes are caught by
            // Prepare's curve comparison. Batch mode always reports a change.
            if (VelteNex.Mode == VelteNex.ProcessingMode.Batch)
            {
                // In batch mode, just refresh
                this.m_type = (Saturator.Type)((EnumParameter)m_parameters["Type"]).GetIndex();
                this.m_blockDC = (bool)((BooleanParameter)m_parameters["Block DC"]).Value;

                return true;
            }
            else
            {
                // In preview mode, check parameter changes
                Saturator.Type t = (Saturator.Type)((EnumParameter)m_parameters["Type"]).GetIndex();
                bool blockDC = (bool)((BooleanParameter)m_parameters["Block DC"]).Value;

                bool modified = (t != m_type || !(m_blockDC == blockDC));
                this.m_blockDC = blockDC;
                this.m_type = t;
                return modified;
            }
        }

        private float[] NormalProcessing(float[] input)
        {
            // A gain with a modulator ticks its curve each sample through DBToAmp; a gain without
            // one reads GetFloat and converts it each sample. Saturation ticks in every branch, so
            // its curve stays in step with the block.
            if (this.m_preGainMod.HasModulator && this.m_postGainMod.HasModulator)
            {
                for (uint i = 0; i < m_inputLength; ++i)
                {
                    // Saturation parameter with modulation
                    this.m_saturator.SaturationFactor = m_saturationMod.Tick();

                    // Wave shaping with pre- and post-gains with modulation
                    input[i] = this.m_saturator.Tick(input[i] * (this.m_preGainMod.Tick(v => AudioUtils.DBToAmp(v)))) * (this.m_postGainMod.Tick(v => AudioUtils.DBToAmp(v)));
                }
            }
            else if (this.m_postGainMod.HasModulator)
            {
                for (uint i = 0; i < m_inputLength; ++i)
                {
                    // Pre-gain parameter
                    float preGain = AudioUtils.DBToAmp(this.m_preGain.GetFloat());

                    // Saturation parameter with modulation
                    this.m_saturator.SaturationFactor = m_saturationMod.Tick();

                    // Wave shaping with post-gain with modulation
                    input[i] = this.m_saturator.Tick(input[i] * preGain) * (this.m_postGainMod.Tick(v => AudioUtils.DBToAmp(v)));
                }
            }
            else if (this.m_preGainMod.HasModulator)
            {
                for (uint i = 0; i < m_inputLength; ++i)
                {
                    // Post-gain parameter
                    float postGain = AudioUtils.DBToAmp(this.m_postGain.GetFloat());

                    // Saturation parameter with modulation
                    this.m_saturator.SaturationFactor = m_saturationMod.Tick();

                    // Wave shaping with pre-gain with modulation
                    input[i] = this.m_saturator.Tick(input[i] * (this.m_preGainMod.Tick(v => AudioUtils.DBToAmp(v)))) * postGain;
                }
            }
            else
            {
                for (uint i = 0; i < m_inputLength; ++i)
                {
                    // Pre- and post-gain parameters
                    float postGain = AudioUtils.DBToAmp(this.m_postGain.GetFloat());
                    float preGain = AudioUtils.DBToAmp(this.m_preGain.GetFloat());

                    // Saturation parameter with modulation
                    this.m_saturator.SaturationFactor = m_saturationMod.Tick();

                    // Wave shaping with pre- and post-gains
                    input[i] = this.m_saturator.Tick(input[i] * preGain) * postGain;
                }
            }
            return input;
        }

        /// <summary>
        /// Same four-way branching as NormalProcessing, but each output is also summed so its mean
        /// can be subtracted afterwards.
        /// </summary>
        private float[] BlockDCProcessing(float[] input)
        {
            if (this.m_preGainMod.HasModulator && this.m_postGainMod.HasModulator)
            {
                for (uint i = 0; i < m_inputLength; ++i)
                {
                    // Saturation parameter with modulation
                    this.m_saturator.SaturationFactor = m_saturationMod.Tick();

                    // Wave shaping with pre- and post-gains with modulation
                    float value = this.m_saturator.Tick(input[i] * (this.m_preGainMod.Tick(v => AudioUtils.DBToAmp(v)))) * (this.m_postGainMod.Tick(v => AudioUtils.DBToAmp(v)));
                    // Output values are summed in double precision with Kahan compensation, so
                    // per-sample rounding errors do not build up over the block.
                    this.kahanSum.Add((double)value);
                    input[i] = value;
                }
            }
            else if (this.m_postGainMod.HasModulator)
            {
                for (uint i = 0; i < m_inputLength; ++i)
                {
                    // Pre-gain parameter
                    float preGain = AudioUtils.DBToAmp(this.m_preGain.GetFloat());

                    // Saturation parameter with modulation
                    this.m_saturator.SaturationFactor = m_saturationMod.Tick();

                    // Wave shaping with post-gain with modulation
                    float value = this.m_saturator.Tick(input[i] * preGain) * (this.m_postGainMod.Tick(v => AudioUtils.DBToAmp(v)));
                    this.kahanSum.Add((double)value);
                    input[i] = value;
                }
            }
            else if (this.m_preGainMod.HasModulator)
            {
                for (uint i = 0; i < m_inputLength; ++i)
                {
                    // Post-gain parameter
                    float postGain = AudioUtils.DBToAmp(this.m_postGain.GetFloat());

                    // Saturation parameter with modulation
                    this.m_saturator.SaturationFactor = m_saturationMod.Tick();

                    // Wave shaping with pre-gain with modulation
                    float value = this.m_saturator.Tick(input[i] * (this.m_preGainMod.Tick(v => AudioUtils.DBToAmp(v)))) * postGain;
                    this.kahanSum.Add((double)value);
                    input[i] = value;
                }
            }
            else
            {
                for (uint i = 0; i < m_inputLength; ++i)
                {
                    // Pre- and post-gain parameters
                    float postGain = AudioUtils.DBToAmp(this.m_postGain.GetFloat());
                    float preGain = AudioUtils.DBToAmp(this.m_preGain.GetFloat());

                    // Saturation parameter with modulation
                    this.m_saturator.SaturationFactor = m_saturationMod.Tick();

                    // Wave shaping with pre- and post-gains
                    float value = this.m_saturator.Tick(input[i] * preGain) * postGain;
                    this.kahanSum.Add((double)value);
                    input[i] = value;
                }
            }

            // Remove DC
            float offset = (float)(this.kahanSum.Sum / m_inputLength);
            // The offset is kahanSum.Sum divided by the block length, and the sum holds every
            // value added since the summer was created or last reset. Right after a Reset, a
            // 4-sample block of 0.1, 0.3, 0.1, 0.3 gives 0.8 / 4 = 0.2 and leaves -0.1, 0.1, -0.1,
            // 0.1. An empty block gives NaN or infinity from the double division, but this loop
            // then runs zero times.
            for (uint i = 0; i < m_inputLength; ++i)
            {
                input[i] -= offset;
            }
            return input;
        }
    }
}
