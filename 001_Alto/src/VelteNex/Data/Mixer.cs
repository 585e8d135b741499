/*
 * Plays a wave file and mixes it, sample by sample, into the audio passing through this rack.
 * GetAudioFile loads or reuses the file and flags a change. Initialize then fills a dictionary of
 * sample buffers keyed by sample rate and builds a Groove player over the buffer for the current
 * rate. Reset swaps that buffer when the rate changes. Prepare builds per-sample gain and tuning
 * curves and, in Preview mode, decides whether the cached output can be reused; Process adds the
 * Groove's output to the input.
 */
using System.Collections.Generic;
using Alto;
using VelteNex.DSP;

namespace VelteNex.Data
{
    [Rack(RackType.AudioProcessor)]
    class Mixer : Rack
    {
        public override System.Drawing.Image Icon { get { return Alto.Properties.Resources.VelteNex_LB_Icon_Mixer; } }
        public override float[] Cache { get { return this.m_previousOutput; } }

        public Mixer()
        {
            this.m_name = "Mixer";
            this.m_parameters.Add("Sample", new StringParameter("Sample", "Wave file to be played", "", StringType.WaveFileReadPath, Parameter.NoFlags));
            this.m_parameters.Add("Gain", new NumberParameter("Gain", "Gain", "dB", 0.0f, -96.0f, 12.0f, NumberParameter.NumberType.Float, NumberParameter.Scale.LogDB, Parameter.Modulable));
            this.m_parameters.Add("Tuning", new NumberParameter("Tuning", "Tuning", "cents", 0.0f, -1200.0f, 1200.0f, NumberParameter.NumberType.Integer, NumberParameter.Scale.Linear, Parameter.Modulable));
            this.m_parameters.Add("Looping", new BooleanParameter("Looping", "Looping", false, Parameter.NoFlags));
            // Starts true so the first Initialize that finds a loaded file builds the dictionary
            // and Groove from scratch.
            this.m_isAudioFileModified = true;
        }

        /// <summary>
        /// An empty path skips the existence check; a non-empty path to a missing file drops the
        /// file and flags a change. A path equal to the loaded file's FileName returns it without
        /// rereading or raising the flag, so the Groove is rebuilt only when the file changes.
        /// </summary>
        public AudioFile GetAudioFile(string path)
        {
            if (path != "" && !System.IO.File.Exists(path))
            {
                this.m_audioFile = null;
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

        public void ClearAudioFile()
        {
            this.m_audioFile = null;
        }

        public override bool Initialize()
        {
            // Refreshed on every Initialize because Terminate sets these references to null.
            this.m_gain = (NumberParameter)this.m_parameters["Gain"];
            this.m_tuning = (NumberParameter)this.m_parameters["Tuning"];

            // Check parameter modifications
            this.m_isModified = this.CheckParameter() || this.m_isAudioFileModified;
            // CheckParameter has already refreshed m_looping, which the Groove below needs.
            // m_isAudioFileModified is cleared only inside this branch, so while no file is loaded
            // it stays true and every Initialize reports a modification.
            if (this.m_audioFile != null)
            {
                if (this.m_isAudioFileModified)
                {
                    // Accumulated audio data
                    this.m_audioData = new Dictionary<uint, float[]>();
                    // The file's own rate keeps the unconverted data, so later rate changes can be
                    // resampled without reloading the file.
                    this.m_audioData.Add(this.m_audioFile.SampleRate, this.m_audioFile.Data);

                    // Resample to current sample rate
                    float[] buffer;
                    if (AudioManager.Resample(this.m_audioFile, VelteNex.SampleRate, out buffer))
                    {
                        this.m_audioData.Add((uint)VelteNex.SampleRate, buffer);
                    }
                    // The Groove starts from the present tuning, gain and looping values;
                    // per-sample changes arrive later through the modulation curves in Process.
                    this.m_groove = new Groove(buffer, this.m_tuning.GetFloat(), this.m_gain.GetFloat(), this.m_looping);

                    // Updated
                    this.m_isAudioFileModified = false;
                }
                else
                {
                    // For efficiency, we reuse the previous set dictionary
                    uint sampleRate = (uint)VelteNex.SampleRate;
                    float[] audio = null;
                    // A buffer made earlier for this rate is reused, so switching 44100 to 48000
                    // and back resamples once per rate.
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
                    this.m_groove = new Groove(audio, this.m_tuning.GetFloat(), this.m_gain.GetFloat(), this.m_looping);
                }
            }
            return true;
        }

        public override void Reset()
        {
            // Without a sample there is no dictionary or groove to reset, since both are only
            // created when Initialize finds a loaded sample.
            if (this.m_audioFile == null)
            {
                return;
            }
            // Update the sample rate if the new one does not exist
            uint sampleRate = (uint)VelteNex.SampleRate;
            // Needs the dictionary made by an earlier Initialize with a loaded file; a missing
            // rate is added, then the Groove restarts on that rate's buffer.
            if (!this.m_audioData.ContainsKey(sampleRate))
            {
                float[] buffer;
                if (AudioManager.Resample(this.m_audioFile, VelteNex.SampleRate, out buffer))
                {
                    this.m_audioData.Add((uint)VelteNex.SampleRate, buffer);
                }
                this.m_groove.Reset(buffer);
            }
            else
            {
                this.m_groove.Reset(this.m_audioData[sampleRate]);
            }
        }

        public override bool Prepare(float[] input, bool useCache)
        {
            // The block length sets how many modulation values are generated and how many samples
            // Process walks.
            this.m_inputLength = (uint)input.Length;

            // Modulation values
            ModulationValues gainMod = VelteNex.GetModulationValues(this.m_gain, this.m_inputLength);
            ModulationValues tuningMod = VelteNex.GetModulationValues(this.m_tuning, this.m_inputLength);

            // Can we use the previous result ?
            bool processMe = true;
            // m_previousOutput is tested before the EqualsTo calls, so after ClearCache nulls all
            // three together the null curves are never compared. m_isModified comes from the last
            // Initialize and holds for every Prepare until the next one.
            if (VelteNex.Mode == VelteNex.ProcessingMode.Preview && useCache &&
                !this.m_isModified && this.m_previousOutput != null &&
                gainMod.EqualsTo(this.m_gainMod) && tuningMod.EqualsTo(this.m_tuningMod))
            {
                processMe = false;
            }

            // Stored even when processing is skipped, so the next Prepare compares against this
            // call's curves.
            this.m_gainMod = gainMod;
            this.m_tuningMod = tuningMod;

            return processMe;
        }

        public override float[] Process(float[] input)
        {
            // Gain and tuning advance once per sample, so each modulation curve must hold one
            // value per input sample (as many as m_inputLength). Without a sample the input
            // passes through unchanged.
            for (uint i = 0; this.m_audioFile != null && i < this.m_inputLength; ++i)
            {
                // Playback speed parameter with modulation
                this.m_groove.Gain = this.m_gainMod.Tick(v => AudioUtils.DBToAmp(v));
                // Each Tick advances its curve by one value; gain goes through DBToAmp before
                // reaching the Groove, tuning goes in as cents.
                this.m_groove.SetPlayBackSpeedFromCent(this.m_tuningMod.Tick());

                // Output mixing
                input[i] += this.m_groove.Tick();
            }

            // Update cache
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
            // Clear memory
            this.m_groove = null;
            this.m_gain = null;
            this.m_tuning = null;

            return true;
        }

        public override void ClearCache()
        {
            this.m_previousOutput = null;
            this.m_gainMod = null;
            this.m_tuningMod = null;
        }
        
        /// <summary>
        /// Only Looping is compared; gain and tuning changes are caught by Prepare's curve
        /// comparison. Batch mode always reports a change, so no cache is reused there.
        /// </summary>
        private bool CheckParameter()
        {
            if (VelteNex.Mode == VelteNex.ProcessingMode.Batch)
            {
                this.m_looping = (bool)this.m_parameters["Looping"].Value;
                // Always update
                return true;
            }

            // Preview
            bool looping = (bool)this.m_parameters["Looping"].Value;
            bool modified = !(looping == this.m_looping);
            this.m_looping = looping;
            return modified;
        }

        //Audio Data
        private Groove m_groove;
        /// <summary>
        /// Maps a sample rate in Hz to the file's samples at that rate.
        /// </summary>
        private Dictionary<uint, float[]> m_audioData;

        //Mixer parameters
        //General
        private NumberParameter m_gain;
        private NumberParameter m_tuning;

        //Modulation
        private ModulationValues m_gainMod;
        private ModulationValues m_tuningMod;

        //Data processing
        private uint m_inputLength; //Input length
        private float[] m_previousOutput; //Previous output for a faster preview mode
        private bool m_isModified; //To know if we process according to the previous output or not

        //Audio file
        bool m_isAudioFileModified;
        bool m_looping;
        AudioFile m_audioFile;
    }
}
