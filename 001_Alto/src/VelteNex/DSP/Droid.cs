/*
 * Resynthesizes a voice recording as an oscillator tone. Process first analyses the whole input on
 * two tasks, giving a pitch curve per 2048-sample hop and an amplitude curve per 256-sample hop.
 * It then ramps toward each successive point while driving a phasor plus an LFO through a sine,
 * which the input lightly modulates before it is band-passed and scaled by amplitude. Three random
 * lines, updated at each new pitch point, vary the phasor rate and the LFO rate and depth;
 * Variation sets their range and Smoothness their ramp time. VoiceType picks the pitch search
 * range, and the output gets a short fade in and out.
 */
using talmeTro;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VelteNex.DSP
{
    public class Droid
    {
        /// <summary>
        /// The values are explicit, with Any as 2 and Children as 3, so casts and stored values
        /// depend on these numbers rather than on declaration order.
        /// </summary>
        public enum VoiceType
        {
            Male = 0,
            Female = 1,
            Children = 3,
            Any = 2,
        };

        /// <summary>
        /// The hop sizes are also passed to the amplitude and frequency LineRamps in the
        /// constructor and Reset.
        /// </summary>
        private const uint PITCH_ANALYSIS_WINSIZE = 4096;
        private const int PITCH_ANALYSIS_HOPSIZE = 2048;
        private const uint AMP_ANALYSIS_WINSIZE = 512;
        private const int AMP_ANALYSIS_HOPSIZE = 256;
        private const int MIN_RAMP_TIME = 10;
        private const int MAX_RAMP_TIME = 2000;
        private const float SENSITIVITY = 0.994f;
        private const float PHASOR_RANDOM_RANGE = 1.0f;
        private const float LFO_RANDOM_RANGE = 800.0f;
        private const float LFO_AM_RANDOM_RANGE = 0.5f;

        private VoiceType m_voiceType;
        private float m_variation;
        private float m_smoothness;
        private float m_basePitch;
        private int m_rampTime;

        private ButterBandpass m_butterBandpass = null;

        LineRamp m_AmpLineRamp;
        LineRamp m_FreqLineRamp;
        RandomLine m_PhasorRandomLine;
        RandomLine m_LFORandomLine;
        RandomLine m_LFOAMRandomLine;

        SineOsc m_lfo;
        Phasor m_phasor;

        talmeTro.PitchAnalysisSetting m_pitchAnalysisSetting;
        talmeTro.AmplitudeAnalysisSetting m_ampAnalysisSetting;

        public float BasePitch
        {
            get { return m_basePitch; }
            set
            {
                // The setter takes cents but stores the converted pitch, so the getter returns the
                // converted value, e.g. setting 0 reads back 256.
                m_basePitch = CentsToPitch(value);
            }
        }

        public float Variation
        {
            get { return m_variation; }
            set
            {
                // Each random line's range scales linearly with Variation, e.g. 0.5 gives ranges
                // of 0.5, 400 and 0.25.
                m_variation = value;
                m_PhasorRandomLine.RandomRange = PHASOR_RANDOM_RANGE * value;
                m_LFORandomLine.RandomRange = LFO_RANDOM_RANGE * value;
                m_LFOAMRandomLine.RandomRange = LFO_AM_RANDOM_RANGE * value;
            }
        }

        public VoiceType CurrentVoiceType
        {
            get { return m_voiceType; }
        }

        public float Smoothness
        {
            get { return m_smoothness; }
            set
            {
                m_smoothness = value;
                UpdateRampTime();
            }
        }

        public int Seed
        {
            set
            {
                m_LFOAMRandomLine.ChangeSeed(value);
                m_LFORandomLine.ChangeSeed(value);
                m_PhasorRandomLine.ChangeSeed(value);
            }
        }

        public Droid(VoiceType voiceType, float basePitch, float variation, float smoothness, int randomSeed)
        {
            m_voiceType = voiceType;
            m_basePitch = CentsToPitch(basePitch);
            m_variation = variation;
            m_smoothness = smoothness;

            // -10 in order to keep the curve under 2 seconds
            int rampRange = MAX_RAMP_TIME - MIN_RAMP_TIME - 10;

            m_rampTime = (int)(((m_smoothness * rampRange) + MIN_RAMP_TIME) * 0.001 * VelteNex.SampleRate);

            m_lfo = new SineOsc();
            m_phasor = new Phasor();

            // Second-order band-pass from 200 Hz to 18 kHz, applied to the synthesized signal
            // before amplitude scaling.
            m_butterBandpass = new ButterBandpass(2, 200.0, 18000.0, VelteNex.SampleRate);

            m_AmpLineRamp = new LineRamp(0.0f, AMP_ANALYSIS_HOPSIZE);
            m_FreqLineRamp = new LineRamp(0.0f, PITCH_ANALYSIS_HOPSIZE);
            
            m_PhasorRandomLine = new RandomLine(PHASOR_RANDOM_RANGE * variation,
                                                m_rampTime,
                                                1.0f,
                                                0.5f,
                                                4.8f,
                                                0.2f,
                                                randomSeed);

            m_LFORandomLine = new RandomLine(LFO_RANDOM_RANGE * variation,
                                                m_rampTime,
                                                0.25f,
                                                0.5f,
                                                1.0f,
                                                20.0f,
                                                randomSeed);

            m_LFOAMRandomLine = new RandomLine(LFO_AM_RANDOM_RANGE * variation,
                                                m_rampTime,
                                                0.24f,
                                                0.5f,
                                                1.0f,
                                                0.2f,
                                                randomSeed);

            UpdateAnalysisSettings();
        }

        public void ChangeVoiceType(VoiceType voiceType)
        {
            m_voiceType = voiceType;
            UpdateAnalysisSettings();
        }

        public void Reset()
        {
            // Refreshes everything tied to VelteNex.SampleRate (ramp times, the pitch analysis
            // rate and the band-pass) and clears oscillator, ramp and filter state.
            UpdateRampTime();

            // reset oscs
            m_lfo.Reset();
            m_phasor.Reset();

            m_PhasorRandomLine.Reset();
            m_LFORandomLine.Reset();
            m_LFOAMRandomLine.Reset();

            m_AmpLineRamp.Reset(AMP_ANALYSIS_HOPSIZE);
            m_FreqLineRamp.Reset(PITCH_ANALYSIS_HOPSIZE);

            m_pitchAnalysisSetting.SampleRate = (uint)VelteNex.SampleRate;

            m_butterBandpass.ChangeSampleRate(VelteNex.SampleRate);

            m_butterBandpass.Clear();
        }

        public float[] Process(float[] input, ModulationValues tuning)
        {
            uint inputLength = (uint)input.Length;

            float[] output = new float[inputLength];

            float[] pitchCurve = null;
            float[] ampCurve = null;

            List<Task> tasks = new List<Task>();

            // Both analyses read the full input in parallel. Both must finish before synthesis,
            // since the loop below indexes both curves.
            tasks.Add(Task.Factory.StartNew(() => { pitchCurve = OfflineAnalyzer.GetPostProcessedPitch(input, m_pitchAnalysisSetting); }));
            tasks.Add(Task.Factory.StartNew(() => { ampCurve = OfflineAnalyzer.FollowAmplitude(input, m_ampAnalysisSetting); }));

            foreach (var task in tasks)
            {
                task.Wait();
            }

            int indexFreq = 0, indexAmp = 0;

            // Primes both ramps with their first targets; inside the loop a ramp takes its next
            // point only once IsDone reports the current segment finished.
            if (indexAmp < ampCurve.Length)
            {
                m_AmpLineRamp.SetTarget(ampCurve[indexAmp++]);
            }

            if (indexFreq < pitchCurve.Length)
            {
                m_FreqLineRamp.SetTarget(pitchCurve[indexFreq++]);
            }

            m_PhasorRandomLine.Update();
            m_LFOAMRandomLine.Update();
            m_LFORandomLine.Update();

            for (uint i = 0; i < inputLength; i++)
            {
                if (m_AmpLineRamp.IsDone())
                {
                    if (indexAmp < ampCurve.Length)
                    {
                        m_AmpLineRamp.SetTarget(ampCurve[indexAmp++]);
                    }
                }

                if (m_FreqLineRamp.IsDone())
                {
                    // The random lines are updated only when a new pitch point is taken, plus once
                    // before the loop.
                    if (indexFreq < pitchCurve.Length)
                    {
                        m_FreqLineRamp.SetTarget(pitchCurve[indexFreq++]);
                        m_PhasorRandomLine.Update();
                        m_LFOAMRandomLine.Update();
                        m_LFORandomLine.Update();
                    }
                }

                float phasor = m_PhasorRandomLine.Tick();
                float lfo = m_LFORandomLine.Tick();
                float lfoAM = m_LFOAMRandomLine.Tick();

                // Frequency is the ramped pitch plus the tuning value after CentsToPitch; the
                // phasor random line then scales it.
                float freq = m_FreqLineRamp.Tick() + tuning.Tick((x) => CentsToPitch(x));
                float amp = m_AmpLineRamp.Tick();

                m_phasor.Frequency = phasor * freq;
                m_lfo.Frequency = phasor * lfo;

                // The phasor output plus the LFO scaled by the AM line is treated as cycles and
                // turned into radians for FastSin.
                float env = SineOsc.FastSin((m_phasor.Tick() + m_lfo.Tick() * m_LFOAMRandomLine.Tick()) * 2.0f * (float)Math.PI);

                // The input only slightly modulates the tone: a sample of 1 gives a factor of
                // 1.095 and -1 gives 0.895.
                float inputEnv = input[i] * 0.1f + 0.995f;

                output[i] = m_butterBandpass.Tick(env * inputEnv) * amp;
            }

            FadeInAndOut(output);

            return output;
        }

        private Tuple<float, float> GetVoiceRange()
        {
            // Pitch search range per voice type; Any, and any other value, falls back to the
            // widest range, 80 to 400.
            switch (m_voiceType)
            {
                case VoiceType.Male:
                    return new Tuple<float, float>(100, 220);

                case VoiceType.Female:
                    return new Tuple<float, float>(150, 350);

                case VoiceType.Children:
                    return new Tuple<float, float>(190, 370);

                default:
                    return new Tuple<float, float>(80, 400);
            }
        }

        private void UpdateAnalysisSettings()
        {
            var voiceRange = GetVoiceRange();
            // The analysis settings capture VelteNex.SampleRate now; Reset later updates only the
            // pitch setting's rate.
            m_pitchAnalysisSetting = new PitchAnalysisSetting(PITCH_ANALYSIS_WINSIZE, PITCH_ANALYSIS_HOPSIZE, (uint)VelteNex.SampleRate, voiceRange.Item1, voiceRange.Item2, SENSITIVITY, 0.01f);
            m_ampAnalysisSetting = new AmplitudeAnalysisSetting(AMP_ANALYSIS_WINSIZE, AMP_ANALYSIS_HOPSIZE, 0.00001f);
        }

        private void UpdateRampTime()
        {
            // -10 in order to keep the curve under 2 seconds
            int rampRange = MAX_RAMP_TIME - MIN_RAMP_TIME - 10;
            m_rampTime = (int)(((m_smoothness * rampRange) + MIN_RAMP_TIME) * 0.001 * VelteNex.SampleRate);

            m_PhasorRandomLine.RampTime = m_rampTime;
            m_LFORandomLine.RampTime = m_rampTime;
            m_LFOAMRandomLine.RampTime = m_rampTime;
        }

        private float CentsToPitch(float cents)
        {
            // Computes 256 * 2^(cents/1200), since 4^(c/2400) equals 2^(c/1200); e.g. 1200 cents
            // gives 512 and -1200 gives 128.
            return 256.0f * (float)Math.Pow(4.0, cents / 2400.0);
        }

        private void FadeInAndOut(float[] data)
        {
            // The window is 20 ms, e.g. 882 samples at 44100 Hz; shorter output is returned
            // without a fade.
            uint windowSize = (uint)(0.02f * VelteNex.SampleRate);

            if (data.Length < windowSize)
            {
                return;
            }

            int halfWindowSize = (int)(windowSize / 2);

            float[] window = Window.Hanning(windowSize);

            int startPhase = 0;

            for (; startPhase < halfWindowSize; ++startPhase)
            {
                data[startPhase] *= window[startPhase];
            }

            startPhase = halfWindowSize;
            // The falling half covers the last windowSize - halfWindowSize samples, starting at
            // data.Length - windowSize + halfWindowSize, so it ends exactly on the final sample.
            long endPhase = data.Length - windowSize + halfWindowSize;

            while (startPhase < window.Length)
            {
                data[endPhase++] *= window[startPhase++];
            }
        }
    }
}
