/*
 * Produces a positive-polarity low-frequency oscillator signal as a modulator. It renders one
 * sample per 64 and caches the result by that decimated length until a parameter changes.
 * Initialize compares the five parameters with the values last seen, and it rebuilds the
 * oscillator and empties the cache only when one differs, so Process can return the same array for
 * repeated requests. GetLFOShape renders a separate full-rate, bipolar preview of the shape
 * without touching that state.
 */
using System;
using System.Collections.Generic;

using Alto;
using VelteNex.DSP;


namespace VelteNex.Data {
    public class LFO : Modulator {

        /// <summary>
        /// Oscillator reused by Process; it is retriggered before each new render.
        /// </summary>
        DSP.LFO m_lfo;
        /// <summary>
        /// Last seen parameter values, compared and then overwritten by ParametersAreDifferent.
        /// m_amp is applied in Process, not in the oscillator, which always runs at amplitude 1.
        /// </summary>
        float m_attack;
        float m_phase;
        float m_amp   = 1.0f;
        float m_pitch = 1.0f;
        DSP.LFO.Shape  m_shape = DSP.LFO.Shape.Sine;

        public LFO() {
            m_name = "LFO";
            // Default index 5 selects Sine; the names must match DSP.LFO.Shape members, since they
            // are parsed back to that enum by name.
            this.m_parameters.Add("Shape", new EnumParameter("Shape", "LFO shape", "", 5,
                                                             new string[] { "Pulse", "Random", "SampleAndHold", "SawDown", "SawUp", "Sine", "Triangle" }, Parameter.NoFlags));
            this.m_parameters.Add("Amplitude", new NumberParameter("Amplitude", "LFO amplitude", "", 0.5f, 0.0f, 1.0f,
                                                                   NumberParameter.NumberType.Float, NumberParameter.Scale.Linear, Parameter.NoFlags));
            this.m_parameters.Add("Frequency", new NumberParameter("Frequency", "LFO frequency", "Hz", 1.0f, 0.01f, 100.0f,
                                                                   NumberParameter.NumberType.Float, NumberParameter.Scale.FrequencyNarrow, Parameter.NoFlags));
            this.m_parameters.Add("Phase", new NumberParameter("Phase", "LFO phase", "", 0.0f, 0.0f, 360.0f,
                                                               NumberParameter.NumberType.Float, NumberParameter.Scale.Linear, Parameter.NoFlags));
            this.m_parameters.Add("Attack", new NumberParameter("Attack", "LFO attack time", "s", 0.0f, 0.0f, 10.0f,
                                                                NumberParameter.NumberType.Float, NumberParameter.Scale.Exp1Center, Parameter.NoFlags));

            m_signalCache = new Dictionary<uint, float[]>();
            m_lfo = new DSP.LFO() { Amplitude = 1.0f, Pitch = m_pitch, FadeIn = m_attack, Phase = m_phase, Pol = DSP.LFO.Polarity.Positive, Waveform = m_shape };
        }

        public override bool Initialize() {
            if (ParametersAreDifferent()) {
                m_signalCache = new Dictionary<uint, float[]>();
                m_lfo = new DSP.LFO();
                m_lfo.Amplitude = 1.0f;
                m_lfo.Pitch = m_pitch;
                m_lfo.FadeIn = m_attack;
                m_lfo.Phase = m_phase;
                m_lfo.Pol = DSP.LFO.Polarity.Positive;
                m_lfo.Waveform = m_shape;
            }

            return true;
        }

        /// <summary>
        /// Rounds length / 64 up: 130 gives 2.03, which is truncated to 2 and then raised to 3.
        /// Every length from 129 to 192 therefore shares key 3 and the same cached array.
        /// </summary>
        public override float[] Process(uint length) {
            // the lfo processing is slow, so it makes the signal down sampled and lower bit depth
            const uint DECIMATION_RATIO = 64;
            double length64 = length / (double)DECIMATION_RATIO;
            uint length64ceil = (uint)length64;

            if (length64ceil < length64) { length64ceil++; }

            // Lengths 0 and 1 return a constant 1.0 without rendering or caching.
            if (length <= 1) {// eliminate for retrigger
                return new float[] { 1.0f };
            } else {
                if (m_signalCache.ContainsKey(length64ceil)) {
                    return m_signalCache[length64ceil];
                } else {
                    m_lfo.Retrigger();

                    float[] output = new float[length64ceil];

                    // Every output but the last takes one tick and discards 63 more, so 3 outputs
                    // consume 64 + 64 + 1 ticks. Each value is recentred so that amplitude scales
                    // its distance from 0.5: a tick of 1.0 with amplitude 0.5 gives 0.75.
                    uint _size = length64ceil - 1;
                    for (var i = 0; i < _size; i++) {
                        output[i] = ((m_lfo.Tick() - 0.5f) * m_amp + 0.5f);
                        for (var k = 0; k < DECIMATION_RATIO - 1; k++) {
                            // thanks to this speed up we have a little stepping modulation signal instead of smooth signal
                            m_lfo.Tick();
                        }
                    }
                    output[_size] = ((m_lfo.Tick() - 0.5f) * m_amp + 0.5f);

                    m_signalCache.Add(length64ceil, output);
                    return output;
                }
            }
        }

        public override bool Terminate() {
            return true;
        }

        /// <summary>
        /// Scales the frequency by SampleRate / length, so 1 Hz at 44100 over 441 samples sets
        /// pitch 100. Attack is a fraction of the length here: attack 0.5 over 100 samples
        /// multiplies sample j by j / 50 for the first 50 samples, and an attack above 1 leaves the
        /// whole output on the ramp.
        /// </summary>
        public float[] GetLFOShape(uint length) {
            float pitch = (float)((NumberParameter)this.m_parameters["Frequency"]).Value;
            float attack = (float)((NumberParameter)this.m_parameters["Attack"]).Value;
            DSP.LFO.Shape shape = (DSP.LFO.Shape)Enum.Parse(typeof(DSP.LFO.Shape), ((EnumParameter)this.m_parameters["Shape"]).m_valueNames[(short)((EnumParameter)this.m_parameters["Shape"]).Value]);
            float phase = (float)((NumberParameter)this.m_parameters["Phase"]).Value;

            DSP.LFO lfo = new DSP.LFO() { Pitch = pitch * VelteNex.SampleRate / length, Delay = 0, Amplitude = 1, Pol = DSP.LFO.Polarity.Both, Waveform = shape, Phase = phase, FadeIn = 0 };
            lfo.Retrigger();

            float[] output = new float[length];

            uint fadeInSteps = (uint)(attack * length);
            for (uint j = 0; j < length; j++) {
                output[j] = lfo.Tick();
                if (attack != 0f && j < fadeInSteps) {
                    output[j] *= (float)j / fadeInSteps;
                }
            }
            return output;
        }

        /// <summary>
        /// Reads all five parameters, reports whether any differs from the stored values, then
        /// stores them. Calling it consumes the difference, so only the first call after a change
        /// returns true.
        /// </summary>
        private bool ParametersAreDifferent() {
            float amp = (float)((NumberParameter)this.m_parameters["Amplitude"]).Value;
            float pitch = (float)((NumberParameter)this.m_parameters["Frequency"]).Value;
            float attack = (float)((NumberParameter)this.m_parameters["Attack"]).Value;
            DSP.LFO.Shape shape = (DSP.LFO.Shape)Enum.Parse(typeof(DSP.LFO.Shape), ((EnumParameter)this.m_parameters["Shape"]).m_valueNames[(short)((EnumParameter)this.m_parameters["Shape"]).Value]);
            float phase = (float)((NumberParameter)this.m_parameters["Phase"]).Value;

            bool parametersAreDifferent = (
                       amp != m_amp
                    || pitch != m_pitch
                    || attack != m_attack
                    || shape != m_shape
                    || phase != m_phase);

            m_amp = amp;
            m_pitch = pitch;
            m_attack = attack;
            m_shape = shape;
            m_phase = phase;

            return parametersAreDifferent;
        }
    }
}
