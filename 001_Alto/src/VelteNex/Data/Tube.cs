/*
 * Rack that runs audio through a one-dimensional waveguide, then appends the decaying tail the
 * waveguide rings out after the input ends. Its length, lowpass, damping, dispersion and dry/wet
 * mix can each be modulated per sample. Initialize binds the five parameters and builds the
 * waveguide from their values. Prepare fetches and stores this block's modulation values, and
 * Process advances them once per sample before each waveguide tick. The returned array is longer
 * than the input by the tail, and in preview mode a copy is kept as the cache.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using VelteNex.DSP;

namespace VelteNex.Data
{
    [RackAttribute(RackType.AudioProcessor)]
    class Tube : Rack
    {
        public override Image Icon
        {
            get { return Alto.Properties.Resources.VelteNex_LB_Icon_Tube; }
        }
        public override float[] Cache
        {
            get { return m_previousOutput; }
        }

        public Tube() : base()
        {
            m_name = "Tube";
            // Each parameter is stored under the same key as its name, which Initialize and
            // Rack.Read look up; Dry/Wet Mix is an integer percentage from 0 to 100.
            m_parameters["Length"] = new NumberParameter("Length", "Length of the waveguide", "cm", 100.0f, 0.01f, 1000.0f, NumberParameter.NumberType.Float, NumberParameter.Scale.Exp100Center, Parameter.Modulable);
            m_parameters["Lowpass"] = new NumberParameter("Lowpass", "Lowpass frequency", "Hz", 1000.0f, 0.0f, 20000.0f, NumberParameter.NumberType.Float, NumberParameter.Scale.FrequencyNarrow, Parameter.Modulable);
            m_parameters["Damping"] = new NumberParameter("Damping", "Amount of damping", "", 0.50f, 0.01f, 1.0f, NumberParameter.NumberType.Float, NumberParameter.Scale.Linear, Parameter.Modulable);
            m_parameters["Dispersion"] = new NumberParameter("Dispersion", "Amount of dispersion", "", 0.50f, 0.0f, 1.0f, NumberParameter.NumberType.Float, NumberParameter.Scale.Linear, Parameter.Modulable);
            m_parameters["Dry/Wet Mix"] = new NumberParameter("Dry/Wet Mix", "Mix between wet and dry signals", "%", 50.0f, 0.0f, 100.0f, NumberParameter.NumberType.Integer, NumberParameter.Scale.Linear, Parameter.Modulable);
 
            m_isModified = true;
        }

        public override bool Initialize()
        {
            m_lengthParameter = m_parameters["Length"] as NumberParameter;
            m_lowpassParameter = m_parameters["Lowpass"] as NumberParameter;
            m_dampingParameter = m_parameters["Damping"] as NumberParameter;
            m_dispersionParameter = m_parameters["Dispersion"] as NumberParameter;
            m_wetdryParameter = m_parameters["Dry/Wet Mix"] as NumberParameter;

            // The mix percentage is divided by 100, so the default of 50 becomes 0.5; the other
            // values pass through unchanged.
            m_waveguide1D = new Waveguide1D(1000.0f, m_lengthParameter.GetFloat(), m_lowpassParameter.GetFloat(), m_dampingParameter.GetFloat(), m_dispersionParameter.GetFloat(), VelteNex.SampleRate, m_wetdryParameter.GetFloat() / 100.0f);
            return true;
        }
        public override void Reset()
        {
            m_waveguide1D.Reset();
        }
        public override bool Prepare(float[] input, bool useCache)
        {
            // Process loops over this stored length, so it expects an input of the length last
            // passed here.
            m_inputLength = (uint)input.Length;

            ModulationValues lengthMod   = VelteNex.GetModulationValues(m_lengthParameter, m_inputLength);
            ModulationValues lowpassMod  = VelteNex.GetModulationValues(m_lowpassParameter, m_inputLength);
            ModulationValues dampingMod  = VelteNex.GetModulationValues(m_dampingParameter, m_inputLength);
            ModulationValues dispersMod  = VelteNex.GetModulationValues(m_dispersionParameter, m_inputLength);
            ModulationValues wetdryMod   = VelteNex.GetModulationValues(m_wetdryParameter, m_inputLength);

            bool process = true;
            // Processing is skipped only if all five modulations equal the stored ones and the
            // preview, cache and m_isModified conditions hold. The new values replace the stored
            // ones either way.
            if (VelteNex.Mode == VelteNex.ProcessingMode.Preview & useCache
                && !m_isModified && m_previousOutput != null
                && lengthMod.EqualsTo(m_lengthMod) 
                && m_lowpassMod.EqualsTo(lowpassMod) 
                && dampingMod.EqualsTo(m_dampingMod) 
                && dispersMod.EqualsTo(m_dispersionMod)
                && wetdryMod.EqualsTo(m_wetdryMod))
            {
                process = false;
            }

            m_lengthMod     = lengthMod;
            m_lowpassMod     = lowpassMod;
            m_dampingMod     = dampingMod;
            m_dispersionMod = dispersMod;
            m_wetdryMod     = wetdryMod;

            return process;
        }
        public override float[] Process(float[] input)
        {
            for (uint i = 0; i < m_inputLength; i++)
            {
                // Each modulation advances exactly once per sample, which keeps all five aligned
                // with the sample index.
                m_waveguide1D.Length        = m_lengthMod.Tick();
                m_waveguide1D.Lowpass       = m_lowpassMod.Tick();
                m_waveguide1D.Damping       = m_dampingMod.Tick();
                m_waveguide1D.Dispersion    = m_dispersionMod.Tick();
                m_waveguide1D.WetDryMix     = m_wetdryMod.Tick() / 100.0f;
                input[i] = m_waveguide1D.Tick(input[i]); 
            }

            // The waveguide's reported tail length sets only the list's starting capacity; the
            // tail itself may end up shorter or longer.
            List<float> tail = new List<float>( m_waveguide1D.GetTailLength() );
            // This is 0.01 * SampleRate + 0.5, truncated, which rounds 10 ms to whole samples; at
            // 44100 Hz it is 441.
            uint SampleLength = (uint)(0.010 * VelteNex.SampleRate + 0.5);
            // Starting at MaxValue makes the loop pull at least one block.
            float len = Single.MaxValue;
            // The threshold is a mean absolute value of 0.0001 per sample, which is -80 dB; with
            // 441-sample blocks, the block sum must fall to 0.0441.
            float threshold = 0.0001f * SampleLength;

            // Pull it until the power drops below -80dB
            while (len > threshold)
            {
                // Each pass feeds one block of silence and sums the absolute outputs. The block
                // that first sums to the threshold or below is still kept, so the tail is a whole
                // number of blocks.
                len = 0.0f;
                for (uint i = 0; i < SampleLength; i++)
                {
                    float val = m_waveguide1D.Tick(0.0f);
                    len += Math.Abs(val);
                    tail.Add( val );
                }
            }

            // Merge arrays
            input = MergeArray(input, tail);

            // The cached copy includes the tail.
            if (VelteNex.Mode == VelteNex.ProcessingMode.Preview)
                m_previousOutput = (float[])input.Clone();

            return input;
        }
        public override bool Terminate()
        {
            // Once the waveguide and parameters are dropped, Reset and Process need Initialize
            // again.
            m_waveguide1D       = null;
            m_lengthParameter   = null;
            m_lowpassParameter  = null;
            m_dampingParameter  = null;
            m_dispersionParameter = null;
            m_wetdryParameter   = null;
            return true;
        }
        public override void ClearCache()
        {
            m_previousOutput    = null;
            // Clearing the cache also drops the stored modulations that Prepare compares against.
            m_lengthMod         = null;
            m_lowpassMod        = null;
            m_dampingMod        = null;
            m_dispersionMod     = null;
            m_wetdryMod         = null;
        }

        private Waveguide1D m_waveguide1D;
        private NumberParameter m_lengthParameter;
        private NumberParameter m_lowpassParameter;
        private NumberParameter m_dampingParameter;
        private NumberParameter m_dispersionParameter;
        private NumberParameter m_wetdryParameter;
        private ModulationValues m_lengthMod;
        private ModulationValues m_lowpassMod;
        private ModulationValues m_dampingMod;
        private ModulationValues m_dispersionMod;
        private ModulationValues m_wetdryMod;
        private float[] m_previousOutput;
        private bool m_isModified;
        private uint m_inputLength;

        /// <summary>
        /// Returns a new array holding the input samples followed by the tail, in order; 1000 input
        /// samples and a 441-sample tail give 1441.
        /// </summary>
        private float[] MergeArray(float[] input, List<float> tail)
        {
            uint size1 = (uint)input.Length;
            uint size2 = size1 + (uint)tail.Count;
            float[] res = new float[size2];

            uint j = 0;
            for (; j != size1; ++j)
            {
                res[j] = input[j];
            }

            int c = 0;
            while (j != size2)
            {
                res[j] = tail[c];
                ++j;
                ++c;
            }

            return res;
        }
    }
}
