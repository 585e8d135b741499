/*
 * Plays a loaded wave sample as the input stage of a rack, with gain and tuning that are either
 * fixed or modulated. It also extracts amplitude, noisiness and pitch curves from the raw input
 * into the shared modulators named Amplitude, Noisiness and Pitch. The host calls Initialize, then
 * Prepare, then Process. Prepare extracts the features and decides whether the previous preview
 * render can be reused, and Process renders through a one-shot player. In preview mode the render,
 * the sample path and a bitmask of already extracted features persist between runs so unchanged
 * work is skipped; Reset and ClearCache clear that bitmask.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;

using Alto;
using VelteNex.DSP;
using talmeTro;

namespace VelteNex.Data {
    [RackAttribute(RackType.Input)]
    public class Input : Rack {

        /// <summary>
        /// Keys of the five analysis parameters; each string is both the dictionary key and the
        /// parameter name, and CheckAnalysisSettings reads the values back by these keys.
        /// </summary>
        public const string KEY_AMPLITUDE_NOISE_THREHOSLD = "AmplitudeNoiseThreshold";
        public const string KEY_PITCH_NOISE_THRESHOLD = "PitchNoiseThreshold";
        public const string KEY_PITCH_SENSITIVITY = "PitchSensitivity";
        public const string KEY_NOISINESS_NOISE_THRESHOLD = "NoisinessNoiseThreshold";
        public const string KEY_NOISINESS_SENSITIVITY = "NoisiessSensitivity";

        /// <summary>
        /// Bit flags for m_accumulatedState and for the required-feature mask; FEATURE_ALL is 7,
        /// with all three bits set.
        /// </summary>
        const uint FEATURE_AMPLITUDE = 1u;
        const uint FEATURE_PITCH     = 2u;
        const uint FEATURE_NOISINESS = 4u;
        const uint FEATURE_ALL       = FEATURE_AMPLITUDE | FEATURE_PITCH | FEATURE_NOISINESS;

        NumberParameter m_gain;
        NumberParameter m_tuning;
        ModulationValues m_gainMod;
        ModulationValues m_tuningMod;
        bool m_bReverse;

        /// <summary>
        /// Output length after tuning, computed in Prepare and used as the length of the gain and
        /// tuning modulation values.
        /// </summary>
        uint   m_inputLength;
        /// <summary>
        /// Sample path that the preview cache belongs to; when AudioManager.CurrentPath differs in
        /// Initialize, the render and the feature bits are dropped.
        /// </summary>
        string m_previousPath;
        float[] m_previousOutput;
        bool    m_previousReverse;
        /// <summary>
        /// Bitmask of features whose curves are already assigned for the current input; a set bit
        /// lets AssignFeaturesToModulators skip that analysis.
        /// </summary>
        uint    m_accumulatedState;


        public PitchAnalysisSetting PitchAnalysisSetting { get { return m_pitchAnalysisSetting; } set { m_pitchAnalysisSetting = value; } }
        public NoisinessAnalysisSetting NoisinessAnalysisSetting { get { return m_noisinessAnalysisSetting; } set { m_noisinessAnalysisSetting = value; } }
        public AmplitudeAnalysisSetting AmplitudeAnalysisSetting { get { return m_amplitudeAnalysisSetting; } set { m_amplitudeAnalysisSetting = value; } }

        private PitchAnalysisSetting m_pitchAnalysisSetting;
        private NoisinessAnalysisSetting m_noisinessAnalysisSetting;
        private AmplitudeAnalysisSetting m_amplitudeAnalysisSetting;

        public Input() {
            m_name = "Input";
            m_parameters.Add("Sample",  new StringParameter("Sample", "Wave file to be played", "", StringType.WaveFileReadPath, Parameter.NoFlags));
            m_parameters.Add("Gain",    new NumberParameter("Gain",   "Gain adjustment", "dB", 0, -96.0f, 12.0f, NumberParameter.NumberType.Float, NumberParameter.Scale.LogDB, Parameter.Modulable));
            m_parameters.Add("Tuning",  new NumberParameter("Tuning", "Tuning", "cents", 0, -1200, 1200, NumberParameter.NumberType.Integer, NumberParameter.Scale.Linear, Parameter.Modulable));
            m_parameters.Add("Reverse",  new BooleanParameter("Reverse", "Reverse", false, Parameter.NoFlags));

            m_pitchAnalysisSetting = new PitchAnalysisSetting();
            m_noisinessAnalysisSetting = new NoisinessAnalysisSetting();
            m_amplitudeAnalysisSetting = new AmplitudeAnalysisSetting();

            // Each analysis parameter starts from the default held in its settings object, so
            // CheckAnalysisSettings finds the values equal until the user edits them.
            m_parameters.Add(KEY_AMPLITUDE_NOISE_THREHOSLD, new NumberParameter(KEY_AMPLITUDE_NOISE_THREHOSLD, "", "", m_amplitudeAnalysisSetting.NoiseFloor, 0.0f, 1.0f, NumberParameter.NumberType.Float, NumberParameter.Scale.Linear, Parameter.Flags.None));
            m_parameters.Add(KEY_PITCH_NOISE_THRESHOLD, new NumberParameter(KEY_PITCH_NOISE_THRESHOLD, "", "", m_pitchAnalysisSetting.NoiseFloor, 0.0f, 1.0f, NumberParameter.NumberType.Float, NumberParameter.Scale.Linear, Parameter.Flags.None));
            m_parameters.Add(KEY_PITCH_SENSITIVITY, new NumberParameter(KEY_PITCH_SENSITIVITY, "", "", m_pitchAnalysisSetting.Sensitivity, 0.0f, 1.0f, NumberParameter.NumberType.Float, NumberParameter.Scale.Linear, Parameter.Flags.None));
            m_parameters.Add(KEY_NOISINESS_NOISE_THRESHOLD, new NumberParameter(KEY_NOISINESS_NOISE_THRESHOLD, "", "", m_noisinessAnalysisSetting.NoiseFloor, 0.0f, 1.0f, NumberParameter.NumberType.Float, NumberParameter.Scale.Linear, Parameter.Flags.None));
            m_parameters.Add(KEY_NOISINESS_SENSITIVITY, new NumberParameter(KEY_NOISINESS_SENSITIVITY, "", "", m_noisinessAnalysisSetting.Sensitivity, 0.0f, 1.0f, NumberParameter.NumberType.Float, NumberParameter.Scale.Linear, Parameter.Flags.None));

            // Starts with no cached path and no extracted features.
            m_previousPath = string.Empty;
            m_accumulatedState = 0;
        }

        public override Image Icon  { get { return null; } }
        public override float[] Cache { get { return m_previousOutput; } }

        public override bool Initialize() {
            m_gain   = (NumberParameter)m_parameters["Gain"];
            m_tuning = (NumberParameter)m_parameters["Tuning"];
            // Reverse is read once here as a plain value, while gain and tuning keep their
            // parameter objects for the modulation lookups in Prepare and Process.
            m_bReverse = (bool)m_parameters["Reverse"].Value;

            if (VelteNex.Mode == VelteNex.ProcessingMode.Preview) {
                // A different sample invalidates both the cached render and every extracted
                // feature curve.
                if (m_previousPath != AudioManager.CurrentPath) {
                    m_previousOutput = null;
                    m_previousPath = AudioManager.CurrentPath;
                    m_accumulatedState = 0;
                }
            }

            return true;
        }

        public override void Reset() {
            m_accumulatedState = 0;
        }

        /// <summary>
        /// Returns true when Process must run and false when preview can reuse the cached output.
        /// Feature extraction runs first, on every call, whatever the cache outcome.
        /// </summary>
        public override bool Prepare(float[] input, bool useCache) {
            // assign input features
            AssignFeaturesToModulators(input, m_pitchAnalysisSetting, m_noisinessAnalysisSetting, m_amplitudeAnalysisSetting);

            // assign modulation values
            m_inputLength = (uint)(input.Length / Math.Pow(2, m_tuning.GetFloat() / 1200.0));
            // m_inputLength scales the sample length by the playback speed implied by the tuning
            // in cents: 44100 samples at +1200 cents give 44100 / 2 = 22050, and at -1200 cents
            // give 88200. The modulation values below are sized to that output length.
            ModulationValues currentTuning = VelteNex.GetModulationValues(m_tuning, m_inputLength);
            ModulationValues currentGain = VelteNex.GetModulationValues(m_gain, m_inputLength);

            bool isModified = true;
            // The cache is reused only in preview with useCache set, when a render exists and
            // reverse, tuning and gain modulation all match the previous run. Any mismatch drops
            // the render and records the new reverse flag.
            if (VelteNex.Mode == VelteNex.ProcessingMode.Preview && useCache) {
                if (m_previousOutput != null && m_previousReverse == m_bReverse && currentTuning.EqualsTo(m_tuningMod) && currentGain.EqualsTo(m_gainMod)) {
                    isModified = false;
                } else {
                    m_previousReverse = m_bReverse;
                    m_previousOutput = null;
                }
            }
            // The new modulation values are stored even when nothing changed, so both the next
            // comparison and Process see the latest ones.
            m_tuningMod = currentTuning;
            m_gainMod = currentGain;
            return isModified;
        }

        /// <summary>
        /// Picks one of four player paths by which of tuning and gain have a modulator. An
        /// unmodulated value is applied as a fixed setting from the parameter's current value, with
        /// gain converted from dB to linear amplitude.
        /// </summary>
        public override float[] Process(float[] input) {
            bool modulableTuning = m_tuningMod.HasModulator;
            bool modulableGain   = m_gainMod.HasModulator;
            float[] output = null;

            // A fresh player is made on each call, so no player state carries over between
            // renders.
            var player = new SimpleOneShotPlayer();
            player.Reverse = m_bReverse;

            if (modulableTuning & modulableGain) {
                output = player.ProcessWithModulations(input, m_tuningMod, m_gainMod);
            } else if (modulableTuning) {
                player.Gain = AudioUtils.DBToAmp(m_gain.GetFloat());
                output = player.ProcessWithTuningModulation(input, m_tuningMod);
            } else if (modulableGain) {
                player.SetPlayBackSpeedFromCent(m_tuning.GetFloat());
                output = player.ProcessWithGainModulation(input, m_gainMod);
            } else {
                player.SetPlayBackSpeedFromCent(m_tuning.GetFloat());
                player.Gain = AudioUtils.DBToAmp(m_gain.GetFloat());
                output = player.Process(input);
            }
       
            if (VelteNex.Mode == VelteNex.ProcessingMode.Preview) {
                // The clone keeps the cached render independent of later stages that may write
                // into the returned array, as Limiter.Process does in place.
                m_previousOutput = (float[])output.Clone();
                m_previousReverse = m_bReverse;
            }

            return output;
        }

        /// <summary>
        /// Drops the parameter references; Initialize must run again before Prepare or Process use
        /// them.
        /// </summary>
        public override bool Terminate() {
            m_gain  = null;
            m_tuning = null;

            return true;
        }

        /// <summary>
        /// Forgets the sample path, the render, the stored modulation values and every feature bit,
        /// so the next preview run recomputes everything.
        /// </summary>
        public override void ClearCache() {
            m_previousPath = string.Empty;
            m_previousOutput = null;

            m_gainMod = null;
            m_tuningMod = null;

            m_accumulatedState = 0;
        }

        /// <summary>
        /// Extracts from the raw input only the features the chain needs that are not yet marked in
        /// m_accumulatedState, each in its own task, and blocks until they finish. For example, a
        /// required mask of 3 (amplitude and pitch) with a state of 1 gives missing 2, so only the
        /// pitch task starts. Each curve is written with Assign into the shared modulator of the
        /// same name.
        /// </summary>
        private void AssignFeaturesToModulators(float[] audio, PitchAnalysisSetting pitchSetting, NoisinessAnalysisSetting noisinessSetting, AmplitudeAnalysisSetting amplitudeSetting) {
            // Must come first: it clears the bits of features whose analysis settings changed,
            // which widens the missing mask computed next.
            CheckAnalysisSettings();

            // only extract the features which are required and not already computed
            uint missingFeatures = VelteNex.GetRequiredFeatures() & ~m_accumulatedState;

            // When all three features are missing, they run in parallel with the sample rate read
            // once, and the state is set to all bits at once.
            if (missingFeatures == FEATURE_ALL) {
                uint sampleRate = (uint)VelteNex.SampleRate;

                Task amplitudeTask = Task.Factory.StartNew(() => {
                    var curve = VelteNex.Modulators["Amplitude"] as Curve;
                    curve.Assign(FeatureExtraction.GetAmplitudeCurve(audio, sampleRate, amplitudeSetting, null, null));
                });
                Task noisinessTask = Task.Factory.StartNew(() => {
                    var curve = VelteNex.Modulators["Noisiness"] as Curve;
                    curve.Assign(FeatureExtraction.GetNoisinessCurve(audio, sampleRate, noisinessSetting, null, null));
                });
                Task pitchTask = Task.Factory.StartNew(() => {
                    var curve = VelteNex.Modulators["Pitch"] as Curve;
                    curve.Assign(FeatureExtraction.GetPitchCurve(audio, sampleRate, pitchSetting, null, null));
                });

                // The bits are marked as soon as the tasks start; the waits below still hold this
                // call until every curve is assigned.
                m_accumulatedState = FEATURE_ALL;

                amplitudeTask.Wait();
                noisinessTask.Wait();
                pitchTask.Wait();
                return;
            }

            // Otherwise each missing feature gets its own task and its bit is OR-ed in, leaving
            // features that are already extracted untouched.
            var pendingTasks = new List<Task>();

            if ((missingFeatures & FEATURE_AMPLITUDE) == FEATURE_AMPLITUDE) {
                pendingTasks.Add(Task.Factory.StartNew(() => {
                    var curve = VelteNex.Modulators["Amplitude"] as Curve;
                    curve.Assign(FeatureExtraction.GetAmplitudeCurve(audio, (uint)VelteNex.SampleRate, amplitudeSetting, null, null));
                }));
                m_accumulatedState |= FEATURE_AMPLITUDE;
            }

            if ((missingFeatures & FEATURE_NOISINESS) == FEATURE_NOISINESS) {
                pendingTasks.Add(Task.Factory.StartNew(() => {
                    var curve = VelteNex.Modulators["Noisiness"] as Curve;
                    curve.Assign(FeatureExtraction.GetNoisinessCurve(audio, (uint)VelteNex.SampleRate, noisinessSetting, null, null));
                }));
                m_accumulatedState |= FEATURE_NOISINESS;
            }

            if ((missingFeatures & FEATURE_PITCH) == FEATURE_PITCH) {
                pendingTasks.Add(Task.Factory.StartNew(() => {
                    var curve = VelteNex.Modulators["Pitch"] as Curve;
                    curve.Assign(FeatureExtraction.GetPitchCurve(audio, (uint)VelteNex.SampleRate, pitchSetting, null, null));
                }));
                m_accumulatedState |= FEATURE_PITCH;
            }

            // Waiting on every task keeps Prepare from going on before the curves are in place.
            foreach (var task in pendingTasks) {
                task.Wait();
            }
        }

        /// <summary>
        /// Copies the five analysis parameters into the settings objects, first clearing feature
        /// bits in preview when a value differs. The comparison has to come before the assignment,
        /// or every setting would compare equal to itself.
        /// </summary>
        private void CheckAnalysisSettings() {
            float amplitudeNoiseFloor  = (float)m_parameters[KEY_AMPLITUDE_NOISE_THREHOSLD].Value;
            float pitchNoiseFloor      = (float)m_parameters[KEY_PITCH_NOISE_THRESHOLD].Value;
            float pitchSensitivity     = (float)m_parameters[KEY_PITCH_SENSITIVITY].Value;
            float noisinessNoiseFloor  = (float)m_parameters[KEY_NOISINESS_NOISE_THRESHOLD].Value;
            float noisinessSensitivity = (float)m_parameters[KEY_NOISINESS_SENSITIVITY].Value;

            if (VelteNex.Mode == VelteNex.ProcessingMode.Preview) {
                // Without a cached render, every feature is recomputed regardless of the settings.
                if (m_previousOutput == null) {
                    m_accumulatedState = 0;
                } else {
                    // invalidate the features whose analysis settings have changed
                    if (amplitudeNoiseFloor != m_amplitudeAnalysisSetting.NoiseFloor) {
                        m_accumulatedState &= ~FEATURE_AMPLITUDE;
                    }
                    // Pitch and noisiness depend on both noise floor and sensitivity, so a change
                    // in either one clears their bit.
                    if (pitchNoiseFloor != m_pitchAnalysisSetting.NoiseFloor || pitchSensitivity != m_pitchAnalysisSetting.Sensitivity) {
                        m_accumulatedState &= ~FEATURE_PITCH;
                    }
                    if (noisinessNoiseFloor != m_noisinessAnalysisSetting.NoiseFloor || noisinessSensitivity != m_noisinessAnalysisSetting.Sensitivity) {
                        m_accumulatedState &= ~FEATURE_NOISINESS;
                    }
                }
            }

            // Outside preview no bit is cleared here; there the state is reset only by Reset or
            // ClearCache.
            m_amplitudeAnalysisSetting.NoiseFloor = amplitudeNoiseFloor;
            m_pitchAnalysisSetting.NoiseFloor = pitchNoiseFloor;
            m_pitchAnalysisSetting.Sensitivity = pitchSensitivity;
            m_noisinessAnalysisSetting.NoiseFloor = noisinessNoiseFloor;
            m_noisinessAnalysisSetting.Sensitivity = noisinessSensitivity;
        }
    }
}
