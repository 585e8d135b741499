/*
 * Wraps the DSP resonator as an audio-processing rack. Initialize loads the resonance bands and
 * four modulable settings into a fresh DSP resonator. Prepare builds per-sample modulation curves
 * and decides whether preview can reuse the cached output. Process runs every input sample through
 * the resonator, keeps feeding silence until the ringing fades, and appends that tail. Calls must
 * come in the order Initialize, Prepare, Process, because Prepare reads the parameter fields and
 * Process ticks the curves and length that Prepare stores; in preview mode the whole result is
 * cloned into the cache.
 */
using System.Collections.Generic;
using VelteNex.DSP;
using System;
using System.Drawing;

namespace VelteNex.Data
{
    [RackAttribute(RackType.AudioProcessor)]
    public class Resonator : Rack
    {
        /// <summary>
        /// Copy of the last preview output, tail included; null until a preview Process runs and
        /// again after ClearCache.
        /// </summary>
        float[] m_previousOutput;
        /// <summary>
        /// Fully qualified because this rack class is itself named Resonator, which would otherwise
        /// hide the DSP type.
        /// </summary>
        global::VelteNex.DSP.Resonator m_resonator;
        /// <summary>
        /// Curves stored by Prepare; Process ticks each once per sample, and the next Prepare
        /// compares fresh curves against them.
        /// </summary>
        ModulationValues m_basePitchMod;
        ModulationValues m_spreadMod;
        ModulationValues m_feedbackMod;
        ModulationValues m_dryWetMixMod;

        NoiseBandsParameter m_noiseBandsParameter;
        /// <summary>
        /// Flattened bands from the last non-batch CheckParameterChange, three entries per band in
        /// the order amplitude, bandwidth, frequency.
        /// </summary>
        List<double> m_bandSnapshot;
        NumberParameter m_basePitch;
        NumberParameter m_spread;
        NumberParameter m_feedback;
        NumberParameter m_dryWetMix;

        /// <summary>
        /// Set by Initialize when the bands changed; while true, Prepare never reuses the cache.
        /// </summary>
        bool m_isModified = false;

        public override Image Icon { get { return Alto.Properties.Resources.VelteNex_LB_Icon_Resonator; } }

        public override float[] Cache
        {
            get
            {
                return this.m_previousOutput;
            }
        }
        public Resonator()
        {
            m_name = "Resonator";
            m_parameters.Add("Resonances", new NoiseBandsParameter("Resonances", "Set of resonant modes", new List<NoiseBand>(), Parameter.NoFlags));
            m_parameters.Add("Base pitch", new NumberParameter("Base pitch", "Lowest pitch in the graph", "Hz", 1000.0f, 20.0f, 20000.0f, NumberParameter.NumberType.Float, NumberParameter.Scale.FrequencyWide, Parameter.Modulable));
            m_parameters.Add("Spread", new NumberParameter("Spread", "Pitch Spread", "Hz", 1000.0f, 1.0f, 20000.0f, NumberParameter.NumberType.Float, NumberParameter.Scale.Exp1000Center, Parameter.Modulable));
            m_parameters.Add("Feedback", new NumberParameter("Feedback", "Feedback", "", 0.5f, 0.0f, 0.99f, NumberParameter.NumberType.Float, NumberParameter.Scale.Linear, Parameter.Modulable));
            // Mix is an integer percentage; Initialize and Process divide it by 100, so the
            // default 50 becomes 0.5.
            m_parameters.Add("Dry/Wet Mix", new NumberParameter("Dry/Wet Mix", "Mix between wet and dry signals", "%", 50, 0.0f, 100.0f, NumberParameter.NumberType.Integer, NumberParameter.Scale.Linear, Parameter.Modulable));
        }
        public override bool Initialize()
        {
            // Must come first, since it assigns m_noiseBandsParameter, which the resonator setup
            // below reads.
            m_isModified = CheckParameterChange();

            m_basePitch = m_parameters["Base pitch"] as NumberParameter;
            m_spread = m_parameters["Spread"] as NumberParameter;
            m_feedback = m_parameters["Feedback"] as NumberParameter;
            m_dryWetMix = m_parameters["Dry/Wet Mix"] as NumberParameter;

            // A new DSP resonator on every Initialize, so earlier ringing state is discarded;
            // these starting values are replaced per sample in Process.
            m_resonator = new global::VelteNex.DSP.Resonator();
            m_resonator.Pitch = m_basePitch.GetFloat();
            m_resonator.Spread = m_spread.GetFloat();
            m_resonator.Feedback = m_feedback.GetFloat();
            m_resonator.DryWetMix = m_dryWetMix.GetFloat() / 100.0f;
            m_resonator.Initialize(m_noiseBandsParameter.Bands.ToArray());
            return true;
        }

        UInt32 m_inputLength;

        /// <summary>
        /// Returns false only in preview mode with useCache set, when the bands are unchanged, a
        /// cached output exists and all four curves equal the stored ones. The m_previousOutput
        /// test precedes the EqualsTo calls, so stored curves left null by ClearCache are not
        /// dereferenced.
        /// </summary>
        public override bool Prepare(float[] input, bool useCache)
        {
            m_inputLength = (UInt32)input.Length;
            ModulationValues basePitch = VelteNex.GetModulationValues(m_basePitch, m_inputLength);
            ModulationValues spread = VelteNex.GetModulationValues(m_spread, m_inputLength);
            ModulationValues feedback = VelteNex.GetModulationValues(m_feedback, m_inputLength);
            ModulationValues dryWetMix = VelteNex.GetModulationValues(m_dryWetMix, m_inputLength);

            bool changed = true;
            if ((VelteNex.Mode == VelteNex.ProcessingMode.Preview) & useCache)
            {
                if (!m_isModified && (m_previousOutput != null) && m_basePitchMod.EqualsTo(basePitch) && m_spreadMod.EqualsTo(spread)
                    && m_feedbackMod.EqualsTo(feedback) && m_dryWetMixMod.EqualsTo(dryWetMix))
                {
                    changed = false;
                }
            }

            // The new curves replace the stored ones in every case, so Process always ticks the
            // ones just built for this input length.
            m_basePitchMod = basePitch;
            m_spreadMod = spread;
            m_feedbackMod = feedback;
            m_dryWetMixMod = dryWetMix;

            return changed;
        }

        public override float[] Process(float[] input)
        {
            // The input is overwritten in place; one tick per curve per sample keeps each curve
            // aligned with its sample.
            for (UInt32 i = 0; i < m_inputLength; i++)
            {
                m_resonator.Pitch = m_basePitchMod.Tick();
                m_resonator.Spread = m_spreadMod.Tick();
                m_resonator.Feedback = m_feedbackMod.Tick();
                m_resonator.DryWetMix = m_dryWetMixMod.Tick() / 100.0f;
                input[i] = m_resonator.Tick(input[i]);
            }

            // Tail
            List<float> tail = new List<float>(m_resonator.TailSize());
            // Tail is rendered in 10 ms blocks of silent input, e.g. 441 samples at 44.1 kHz, so
            // its length is a whole number of blocks.
            UInt32 blockSize = (UInt32)(0.01 * VelteNex.SampleRate);
            // Starting at float.MaxValue guarantees at least one block is rendered.
            float sum = float.MaxValue;
            // Scaling by block size makes the test a mean absolute value of 0.0001; with 441
            // samples the loop stops after the first block whose sum is at or below 0.0441.
            float threshold = 0.0001f * blockSize;
            while (sum > threshold)
            { 
                sum = 0.0f;
                for (UInt32 i = 0; i < blockSize; i++)
                {
                    float sample = m_resonator.Tick(0.0f);
                    sum += Math.Abs(sample);
                    tail.Add(sample);
                }
            }

            // merge all arrays
            input = MergeArray(input, tail);

            // Only preview output is cached; the clone keeps Cache independent of later changes to
            // the returned array.
            if (VelteNex.Mode == VelteNex.ProcessingMode.Preview)
            {
                m_previousOutput = (float[])input.Clone();
            }

            return input;
        }

        public override void Reset()
        {
            m_resonator.Mute();
        }

        public override void ClearCache()
        {
            // With the output null, the next Prepare always reports a change.
            m_previousOutput = null;
            m_basePitchMod = null;
            m_spreadMod = null;
            m_feedbackMod = null;
            m_dryWetMixMod = null;
        }

        public override bool Terminate()
        {
            // Only parameter references are dropped; Initialize must run again before Prepare
            // reads them.
            m_noiseBandsParameter = null;
            m_basePitch = null;
            m_spread = null;
            m_feedback = null;
            m_dryWetMix = null;
            return true;
        }

        /// <summary>
        /// Builds a new array of the processed input followed by the tail, e.g. 4 input and 3 tail
        /// samples give 7.
        /// </summary>
        float[] MergeArray(float[] input, List<float> tail)
        {
            UInt32 inputSize = (UInt32)input.Length;
            UInt32 totalSize = inputSize + (UInt32)tail.Count;

            float[] final = new float[totalSize];

            UInt32 i; 
            for (i = 0; i != inputSize; i++)
            {
                final[i] = input[i];
            }

            int j = 0;
            while (i != totalSize)
            {
                final[i] = tail[j];
                i++;
                j++;
            }

            return final;
        }

        bool CheckParameterChange()
        {
            // Batch mode always counts as changed and takes no snapshot.
            if (VelteNex.Mode == VelteNex.ProcessingMode.Batch)
            {
                m_noiseBandsParameter = m_parameters["Resonances"] as NoiseBandsParameter;
                return true;
            }

            NoiseBandsParameter noiseBandsParameter = m_parameters["Resonances"] as NoiseBandsParameter;

            bool hasChanged = false;

            // A missing snapshot or a different band count counts as a change; e.g. 2 bands need a
            // 6-entry snapshot to be compared.
            if ((m_bandSnapshot != null) && (m_bandSnapshot.Count == noiseBandsParameter.Bands.Count * 3))
            {
                for (int i = 0; i < noiseBandsParameter.Bands.Count; i++)
                {
                    if ((noiseBandsParameter.Bands[i].Amplitude != m_bandSnapshot[i * 3]) ||
                        (noiseBandsParameter.Bands[i].Bandwidth != m_bandSnapshot[i * 3 + 1]) ||
                        (noiseBandsParameter.Bands[i].Frequency != m_bandSnapshot[i * 3 + 2]))
                    {
                        hasChanged = true;
                        break;
                    }
                }
            }
            else
            {
                hasChanged = true;
            }
            // Rebuilt after every comparison, so the next Initialize compares against the bands
            // seen now.
            m_bandSnapshot = new List<double>();
            foreach (NoiseBand band in noiseBandsParameter.Bands)
            {
                m_bandSnapshot.Add(band.Amplitude);
                m_bandSnapshot.Add(band.Bandwidth);
                m_bandSnapshot.Add(band.Frequency);
            }
            m_noiseBandsParameter = noiseBandsParameter;
            return hasChanged;
        }
    }
}
