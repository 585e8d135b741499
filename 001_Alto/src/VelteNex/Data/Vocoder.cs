/*
 * Vocodes the audio passing through this rack with a DSP.Vocoder whose band count, band levels and
 * resonance come from parameters, optionally using a loaded wave file as the external carrier.
 * Initialize refreshes parameter references, works out through CheckParameter whether anything
 * changed since the last call, builds a fresh DSP vocoder and, via ReadAudio, selects the carrier
 * buffer for the current sample rate. Reset reselects that buffer if the rate changed and resets
 * the vocoder. Prepare builds one modulation curve per modulable parameter and, in Preview mode,
 * decides whether the cached output can be reused; Process replaces each input sample with the
 * vocoder's output.
 */
using static Alto.MathUtils;
using VelteNex.DSP;
using System.Collections.Generic;
using System.Drawing;
using VelteNex;
using Alto;

namespace VelteNex.Data
{
    [Rack(RackType.AudioProcessor)]
    public class Vocoder : Rack
    {
        /// <summary>
        /// Bounds of the Bands parameter; kMaxBands also sizes the band level list and the initial
        /// m_bandLevels array.
        /// </summary>
        public const uint kMinBands = 8;
        public const uint kMaxBands = 32;

        /// <summary>
        /// Frequency span passed to every DSP vocoder built in Initialize.
        /// </summary>
        public const float MIN_FREQ = 55.0f;
        public const float MAX_FREQ = 7040.0f;

        public Vocoder()
        {
            this.m_name = "Vocoder";

            //Parameters that are to be the same in the Batch, Priview, and Analysis listeners.
            this.m_parameters.Add("Bands", new NumberParameter("Bands", "Number of bands of the vocoder", "",
                20, kMinBands, kMaxBands, NumberParameter.NumberType.Integer, NumberParameter.Scale.Linear, Parameter.NoFlags));

            // One level per possible band, all 1.0, so the list covers any band count from
            // kMinBands to kMaxBands.
            List<float> levels = new List<float>();
            for (uint i = 0; i < kMaxBands; ++i)
                levels.Add(1.0f);
            this.m_parameters.Add("Band Levels", new NumberListParameter("Band Levels", "Levels for each band of the vocoder",
                levels, Parameter.NoFlags));

            this.m_parameters.Add("External Carrier Level", new NumberParameter("External Carrier Level", "Level of the external carrier waveform", "",
                0.0f, 0.0f, 1.0f, NumberParameter.NumberType.Float, NumberParameter.Scale.Linear, Parameter.Modulable));
            this.m_parameters.Add("Noise Level", new NumberParameter("Noise Level", "Level of the built-in noise generator", "",
                0.0f, 0.0f, 1.0f, NumberParameter.NumberType.Float, NumberParameter.Scale.Linear, Parameter.Modulable));
            this.m_parameters.Add("Synth Level", new NumberParameter("Synth Level", "Level of the built-in oscillator", "",
                1.0f, 0.0f, 1.0f, NumberParameter.NumberType.Float, NumberParameter.Scale.Linear, Parameter.Modulable));
            // The default of -1200 cents puts the built-in oscillator one octave down.
            this.m_parameters.Add("Synth Detune", new NumberParameter("Synth Detune", "Detune of the built-in oscillator", "cents",
                -1200.0f, -1200.0f, 1200.0f, NumberParameter.NumberType.Integer, NumberParameter.Scale.Linear, Parameter.Modulable));
            this.m_parameters.Add("Resonance", new NumberParameter("Resonance", "Resonance of the bandpass filters", "",
                0.0f, 0.0f, 1.0f, NumberParameter.NumberType.Float, NumberParameter.Scale.Exp01Center, Parameter.Modulable));

            this.m_parameters.Add("Sample", new StringParameter("Sample", "Wave file to be played", "", StringType.WaveFileReadPath, Parameter.NoFlags));

            // Starts true so the first Initialize reports a change and ReadAudio builds the
            // dictionary if a file is loaded.
            this.m_isAudioFileModified = true;
        }

        /// <summary>
        /// An empty path skips the existence check. A missing file drops both the file and its
        /// sample-rate dictionary and flags a change; a path equal to the loaded file's FileName
        /// returns it without rereading.
        /// </summary>
        public AudioFile GetAudioFile(string path)
        {
            if (path != "" && !System.IO.File.Exists(path))
            {
                this.m_audioFile = null;
                this.m_audioData = null;
                this.m_isAudioFileModified = true;
                return null;
            }
            if (this.m_audioFile != null && path == this.m_audioFile.FileName)
            {
                return this.m_audioFile;
            }
            bool outIsReal = false;
            this.m_audioFile = AudioUtils.GetAudioData(path, null, out outIsReal);
            this.m_isAudioFileModified = true;
            return this.m_audioFile;
        }

        /// <summary>
        /// Drops only the file reference; the dictionary and current carrier buffer stay, and no
        /// change is flagged.
        /// </summary>
        public void ClearAudioFile()
        {
            this.m_audioFile = null;
        }

        public override Image Icon { get { return Alto.Properties.Resources.VelteNex_LB_Icon_Vocoder; } }
        public override float[] Cache { get { return this.m_previousOutput; } }

        public override bool Initialize()
        {
            // Copy parameter references to easy access variables
            this.m_extCarrierLevel = (NumberParameter)this.m_parameters["External Carrier Level"];
            this.m_noiseLevel = (NumberParameter)this.m_parameters["Noise Level"];
            this.m_synthLevel = (NumberParameter)this.m_parameters["Synth Level"];
            this.m_synthDetune = (NumberParameter)this.m_parameters["Synth Detune"];
            this.m_resonance = (NumberParameter)this.m_parameters["Resonance"];

            // Check parameter changes from the last call
            this.m_isModified = this.CheckParameter() || this.m_isAudioFileModified;

            // Create vocoder
            this.m_vocoder = new global::VelteNex.DSP.Vocoder(MIN_FREQ, MAX_FREQ, this.m_bands, this.m_resonance.GetFloat());
            // Built anew on every Initialize from m_bands and m_bandLevels, which CheckParameter
            // has just refreshed, so no filter state carries over between runs. The resonance
            // given here is only a starting value; Process overwrites it each sample from its
            // curve.
            this.m_vocoder.BandLevels = this.m_bandLevels;

            // Read and resample audio if present
            return this.ReadAudio();
        }

        public override void Reset()
        {
            // Update the sample rate if the new one does not exist
            if (this.m_audioFile != null)
            {
                // Needs the dictionary from an earlier ReadAudio with a file loaded; an unseen
                // rate is resampled and stored, and m_currentFsAudioData follows the current rate.
                uint sampleRate = (uint)VelteNex.SampleRate;
                if (!this.m_audioData.ContainsKey(sampleRate))
                {
                    float[] temp;
                    if (AudioManager.Resample(this.m_audioFile, VelteNex.SampleRate, out temp))
                    {
                        this.m_audioData.Add(sampleRate, temp);
                    }
                    this.m_currentFsAudioData = temp;
                }
                else
                {
                    this.m_currentFsAudioData = this.m_audioData[sampleRate];
                }
            }
            // Runs with or without a file, so Initialize must have built m_vocoder first; after
            // Terminate it must run again before Reset.
            this.m_vocoder.Reset();
        }

        public override bool Prepare(float[] input, bool useCache)
        {
            // The block length sets how many modulation values are generated and how many samples
            // Process walks.
            this.m_inputLength = (uint)input.Length;

            // Modulation values
            ModulationValues extCarrierLevelMod = VelteNex.GetModulationValues(this.m_extCarrierLevel, this.m_inputLength);
            ModulationValues noiseLevelMod      = VelteNex.GetModulationValues(this.m_noiseLevel     , this.m_inputLength);
            ModulationValues synthLevelMod      = VelteNex.GetModulationValues(this.m_synthLevel     , this.m_inputLength);
            ModulationValues synthDetuneMod     = VelteNex.GetModulationValues(this.m_synthDetune    , this.m_inputLength);
            ModulationValues resonanceMod       = VelteNex.GetModulationValues(this.m_resonance      , this.m_inputLength);

            // Can we use the previous result ?
            bool processMe = true;
            // All five curves must match the previous ones. m_previousOutput is tested before any
            // EqualsTo call, so after ClearCache nulls everything together the null curves are
            // never compared.
            if (VelteNex.Mode == VelteNex.ProcessingMode.Preview && useCache && !this.m_isModified && this.m_previousOutput != null &&
                extCarrierLevelMod.EqualsTo(this.m_extCarrierLevelMod) && noiseLevelMod.EqualsTo(this.m_noiseLevelMod) &&
                synthLevelMod.EqualsTo(this.m_synthLevelMod) && synthDetuneMod.EqualsTo(this.m_synthDetuneMod) && resonanceMod.EqualsTo(this.m_resonanceMod))
            {
                processMe = false;
            }

            // Stored even when processing is skipped, so the next Prepare compares against this
            // call's curves.
            this.m_extCarrierLevelMod = extCarrierLevelMod;
            this.m_noiseLevelMod = noiseLevelMod;
            this.m_synthLevelMod = synthLevelMod;
            this.m_synthDetuneMod = synthDetuneMod;
            this.m_resonanceMod = resonanceMod;

            return processMe;
        }

        public override float[] Process(float[] input)
        {
            if (this.m_audioFile != null)
            {
                // Each call reads the carrier from its first sample: sample i of the block pairs
                // with sample i of the carrier buffer.
                uint audioDataLength = (uint)this.m_currentFsAudioData.Length;

                // A carrier at least as long as the block supplies every sample. Otherwise the
                // carrier covers the start and the rest is fed 0; a 300-sample carrier and a
                // 512-sample block give 300 carrier samples and 212 zeros.
                if (audioDataLength >= this.m_inputLength)
                {
                    // In every branch each curve ticks exactly once per sample, so all stay in
                    // step with the block even where the carrier is zero.
                    for (uint i = 0; i < m_inputLength; ++i)
                    {
                        // Vocoder parameters with modulation
                        this.m_vocoder.ExtCarrierLevel = m_extCarrierLevelMod.Tick();
                        this.m_vocoder.NoiseLevel      =      m_noiseLevelMod.Tick();
                        this.m_vocoder.SynthLevel      =      m_synthLevelMod.Tick();
                        // Detune is not a property; its curve is ticked inside the Tick call and
                        // passed along with the input and carrier samples.
                        this.m_vocoder.Resonance       =       m_resonanceMod.Tick();

                        // Vocoding
                        input[i] = this.m_vocoder.Tick(input[i], m_currentFsAudioData[i], this.m_synthDetuneMod.Tick());
                    }
                }
                else
                {
                    // Declared outside the loop so the zero-carrier loop below picks up where the
                    // carrier ran out.
                    uint i = 0;
                    for (; i < audioDataLength; ++i)
                    {
                        // Vocoder parameters with modulation
                        this.m_vocoder.ExtCarrierLevel = m_extCarrierLevelMod.Tick();
                        this.m_vocoder.NoiseLevel      =      m_noiseLevelMod.Tick();
                        this.m_vocoder.SynthLevel      =      m_synthLevelMod.Tick();
                        this.m_vocoder.Resonance       =       m_resonanceMod.Tick();

                        // Vocoding
                        input[i] = this.m_vocoder.Tick(input[i], m_currentFsAudioData[i], this.m_synthDetuneMod.Tick());
                    }

                    //Safety measure
                    for (; i < m_inputLength; ++i)
                    {
                        // Vocoder parameters with modulation
                        this.m_vocoder.ExtCarrierLevel = m_extCarrierLevelMod.Tick();
                        this.m_vocoder.NoiseLevel      =      m_noiseLevelMod.Tick();
                        this.m_vocoder.SynthLevel      =      m_synthLevelMod.Tick();
                        this.m_vocoder.Resonance       =       m_resonanceMod.Tick();

                        // Vocoding
                        input[i] = this.m_vocoder.Tick(input[i], 0.0f, this.m_synthDetuneMod.Tick());
                    }
                }
            }
            else
            {
                // No audio file, vocode without external carrier
                for (uint i = 0; i < m_inputLength; ++i)
                {
                    // Vocoder parameters with modulation
                    this.m_vocoder.ExtCarrierLevel = m_extCarrierLevelMod.Tick();
                    this.m_vocoder.NoiseLevel      =      m_noiseLevelMod.Tick();
                    this.m_vocoder.SynthLevel      =      m_synthLevelMod.Tick();
                    this.m_vocoder.Resonance       =       m_resonanceMod.Tick();

                    // Vocoding
                    input[i] = this.m_vocoder.Tick(input[i], 0.0f, this.m_synthDetuneMod.Tick());
                }
            }

            // Record for the next call (testing parameter changes)
            if (VelteNex.Mode == VelteNex.ProcessingMode.Preview)
            {
                // Process writes into the caller's array in place, so a clone is cached and later
                // writes to that array leave it unchanged.
                this.m_previousOutput = (float[])input.Clone();
            }
            return input;
        }

        public override bool Terminate()
        {
            // Clean
            this.m_vocoder = null;
            // The file and dictionary are kept so the next ReadAudio can reuse them when the file
            // is unchanged.
            this.m_currentFsAudioData = null;
            this.m_extCarrierLevel = null;
            this.m_noiseLevel = null;
            this.m_synthLevel = null;
            this.m_synthDetune = null;
            this.m_resonance = null;

            return true;
        }

        public override void ClearCache()
        {
            this.m_previousOutput       = null;
            this.m_extCarrierLevelMod   = null;
            this.m_noiseLevelMod        = null;
            this.m_synthLevelMod        = null;
            this.m_synthDetuneMod       = null;
            this.m_resonanceMod         = null;
        }

        /// <summary>
        /// Clears m_isAudioFileModified, so Initialize must read that flag into m_isModified before
        /// calling this.
        /// </summary>
        private bool ReadAudio()
        {
            // Audio processing
            if (this.m_audioFile != null)
            {
                if (this.m_isAudioFileModified)
                {
                    // Accumulated audio data
                    this.m_audioData = new Dictionary<uint, float[]>();
                    // The file's own rate keeps the unconverted data, so later rate changes can be
                    // resampled without reloading the file.
                    this.m_audioData.Add(this.m_audioFile.SampleRate, this.m_audioFile.Data);

                    this.m_originalSampleRate = this.m_audioFile.SampleRate;

                    // Resample to current sample rate
                    float[] buffer;
                    if (AudioManager.Resample(this.m_audioFile, VelteNex.SampleRate, out buffer))
                    {
                        this.m_audioData.Add((uint)VelteNex.SampleRate, buffer);
                    }
                    // m_currentFsAudioData is the buffer Process reads the carrier from.
                    this.m_currentFsAudioData = buffer;
                }
                else
                {
                    // For efficiency, we reuse the previous set dictionary
                    uint sampleRate = (uint)VelteNex.SampleRate;
                    float[] audio = null;
                    // A buffer made earlier for this rate is reused rather than resampled again.
                    if (!this.m_audioData.ContainsKey(sampleRate))
                    {
                        // Resample to current sample rate
                        if (AudioManager.Resample(this.m_audioFile, VelteNex.SampleRate, out audio))
                        {
                            this.m_audioData.Add(sampleRate, audio);
                        }
                    }
                    else
                    {
                        audio = this.m_audioData[sampleRate];
                    }
                    this.m_currentFsAudioData = audio;
                }
            }

            // Cleared even when no file is loaded, so the next Initialize without a file change
            // reports no audio-related modification.
            this.m_isAudioFileModified = false;
            return true;
        }

        /// <summary>
        /// Batch mode refreshes and always reports a change. Preview mode compares the band count,
        /// the level count and each level. On the first Preview call m_bands is still 0 while Bands
        /// is at least 8, so a change is reported.
        /// </summary>
        private bool CheckParameter()
        {
            if (VelteNex.Mode == VelteNex.ProcessingMode.Batch)
            {
                // In batch mode, just refresh
                this.m_bands = (uint)(float)((NumberParameter)this.m_parameters["Bands"]).Value;
                this.m_bandLevels = ((NumberListParameter)m_parameters["Band Levels"]).List.ToArray();

                return true;
            }
            else
            {
                // In preview mode, check parameter changes
                uint bands = (uint)(float)((NumberParameter)this.m_parameters["Bands"]).Value;
                float[] bandLevels = ((NumberListParameter)m_parameters["Band Levels"]).List.ToArray();

                // A length difference short-circuits, so the element loop runs only on
                // equal-length arrays and never indexes past either.
                bool modified = (m_bands != bands || !(bandLevels.Length == this.m_bandLevels.Length));
                if (!modified)
                {
                    for (int i = 0; i < bandLevels.Length; ++i)
                    {
                        if (bandLevels[i] != this.m_bandLevels[i])
                        {
                            modified = true;
                            break;
                        }
                    }
                }
                this.m_bands = bands;
                this.m_bandLevels = bandLevels;

                return modified;
            }
        }

        // Vocoder
        private global::VelteNex.DSP.Vocoder m_vocoder;
        /// <summary>
        /// Preset to kMaxBands zeros so the first Preview comparison in CheckParameter has an array
        /// to compare against.
        /// </summary>
        private float[] m_bandLevels = new float[kMaxBands];
        private uint m_bands;

        // Vocoder parameters
        //General
        private NumberParameter m_extCarrierLevel;
        private NumberParameter m_noiseLevel;
        private NumberParameter m_synthLevel;
        private NumberParameter m_synthDetune;
        private NumberParameter m_resonance;

        // Audio data
        private Dictionary<uint, float[]>  m_audioData          ;
        private uint                       m_originalSampleRate ;
        private float[]                    m_currentFsAudioData ;

        // Audio file parameters
        private AudioFile    m_audioFile;
        private float[]      m_previousOutput      = null  ;     //Previous output for a faster preview mode
        private bool         m_isModified                  ;     //To know if we process according to the previous output or not
        private bool         m_isAudioFileModified = false ;     //Last known state

        // Processed input length
        private uint m_inputLength = 0;     //Length of the input

        // Modulation values
        private ModulationValues m_extCarrierLevelMod;
        private ModulationValues m_noiseLevelMod;
        private ModulationValues m_synthLevelMod;
        private ModulationValues m_synthDetuneMod;
        private ModulationValues m_resonanceMod;
    }
}
