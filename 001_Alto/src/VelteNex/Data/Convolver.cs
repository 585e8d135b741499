/*
 * Convolves incoming audio with an impulse response loaded from a wave file and applies a gain
 * that can be modulated. GetAudioFile loads and truncates the response. Initialize builds the
 * convolution engine and gives it a copy of the response at the engine sample rate, keeping copies
 * per rate in a dictionary. Prepare sizes the output to the full convolution length and builds
 * gain values for it, and Process feeds the engine sample by sample. With no audio file loaded,
 * Initialize returns false and Process passes the input through unchanged.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using VelteNex.DSP;

namespace VelteNex.Data
{
    [RackAttribute(RackType.AudioProcessor)]
    public class Convolver : Rack
    {
        private StaticConvolution m_convolution;

        private NumberParameter m_gain;

        /// <summary>
        /// Impulse responses keyed by sample rate, holding the file's own data and any resampled
        /// copies, so a later rate change can reuse a stored copy instead of resampling again.
        /// </summary>
        private Dictionary<uint, float[]> m_impulseResponses;
        private Alto.AudioFile m_audioFile;

        private StaticConvolution.WindowSize m_windowSize;

        /// <summary>
        /// Both flags start true in the constructor, so the first Initialize builds everything from
        /// scratch and Prepare cannot reuse a cache.
        /// </summary>
        private bool m_IsModified;
        private bool m_IsAudioFileModified;

        private uint m_outputLength;
        private uint m_inputLength;

        private float[] m_previousOutput;

        private ModulationValues m_gainMod;

        public override Image Icon { get { return Alto.Properties.Resources.VelteNex_LB_Icon_Convolver; } }

        public Convolver()
        {
            m_name = "Convolver";
            m_parameters.Add("Sample", new StringParameter("Sample", "Wave file to be played", "", StringType.WaveFileReadPath, Parameter.NoFlags));
            m_parameters.Add("Gain", new NumberParameter("Gain", "Gain adjustment", "dB", -9.0f, -96.0f, 12.0f, NumberParameter.NumberType.Float, NumberParameter.Scale.LogDB, Parameter.Modulable));
            m_parameters.Add("Quality", new NumberParameter("Quality", "Quality", "", 5, 0, 10, NumberParameter.NumberType.Integer, NumberParameter.Scale.Linear, Parameter.NoFlags));

            m_IsAudioFileModified = true;
            m_IsModified = true;
        }

        public override float[] Cache
        {
            get
            {
                return m_previousOutput;
            }
        }

        public Alto.AudioFile GetAudioFile(string path)
        {
            // A non-empty path naming a missing file clears the loaded response and marks it
            // changed; asking again for the file already loaded returns it without reading the
            // disk.
            if (path != string.Empty && !File.Exists(path))
            {
                m_audioFile = null;
                m_IsAudioFileModified = true;
                return null;
            }
            else if (m_audioFile != null && path == m_audioFile.FileName)
            {
                return m_audioFile;
            }

            bool resampled;
            m_audioFile = Alto.AudioUtils.GetAudioData(path, null, out resampled);
            m_IsAudioFileModified = true;

            if (m_audioFile != null)
            {
                // Responses longer than 65536 frames are cut to their first 65536 values, which
                // bounds the output length Prepare computes.
                if (m_audioFile.Frames > 65536u)
                {
                    float[] DataCutted = new float[65536];

                    for (int i = 0; i < 65536; ++i)
                    {
                        DataCutted[i] = m_audioFile.Data[i];
                    }

                    m_audioFile.Data = DataCutted;
                    m_audioFile.Frames = 65536u;
                }

                return m_audioFile;
            }

            return null;
        }

        public void ClearAudioFile()
        {
            m_audioFile = null;
        }

        public override bool Initialize()
        {
            // A new window size or a newly loaded file marks the rack modified, which blocks reuse
            // of the preview cache in Prepare.
            m_IsModified = CheckForParameterChanges() || m_IsAudioFileModified;
            m_gain = (NumberParameter)m_parameters["Gain"];

            if (m_audioFile != null)
            {
                if (m_IsAudioFileModified)
                {
                    // A changed file discards every stored copy; the dictionary restarts with the
                    // file's data under the file's own sample rate.
                    m_impulseResponses = new Dictionary<uint, float[]>();
                    m_impulseResponses.Add(m_audioFile.SampleRate, m_audioFile.Data);

                    m_convolution = new StaticConvolution(m_windowSize);

                    float[] resampledIR;
                    if (AudioManager.Resample(m_audioFile, VelteNex.SampleRate, out resampledIR))
                    {
                        uint newSampleRate = (uint)VelteNex.SampleRate;
                        m_convolution.IRSamplerate = newSampleRate;
                        m_impulseResponses.Add(newSampleRate, resampledIR);
                        m_convolution.ImpulseResponse = resampledIR;
                    }
                    // The unresampled data is used only when no resampled copy was made.
                    else
                    {
                        m_convolution.ImpulseResponse = m_audioFile.Data;
                    }

                    m_IsAudioFileModified = false;
                }
                else
                {
                    // Same file, so the dictionary is reused: a copy at the engine rate is looked
                    // up, or made and stored when missing, while the engine itself is rebuilt with
                    // the current window size.
                    uint newSampleRate = (uint)VelteNex.SampleRate;

                    m_convolution = new StaticConvolution(m_windowSize);
                    m_convolution.IRSamplerate = newSampleRate;

                    float[] resampledIR = null;
                    if (!m_impulseResponses.ContainsKey(newSampleRate))
                    {
                        if (AudioManager.Resample(m_audioFile, VelteNex.SampleRate, out resampledIR))
                        {
                            m_impulseResponses.Add(newSampleRate, resampledIR);
                        }
                    }
                    else
                    {
                        resampledIR = m_impulseResponses[newSampleRate];
                    }
                    m_convolution.ImpulseResponse = resampledIR;
                }

                return true;
            }

            return false;
        }

        public override void Reset()
        {
            if (m_audioFile != null)
            {
                uint newSampleRate = (uint)VelteNex.SampleRate;
                if (!m_impulseResponses.ContainsKey(newSampleRate))
                {
                    float[] resampledIR;
                    if (AudioManager.Resample(m_audioFile, VelteNex.SampleRate, out resampledIR))
                    {
                        m_impulseResponses.Add(newSampleRate, resampledIR);
                    }
                }
                // The engine's response is swapped only when its rate differs from the current
                // engine rate, using the copy stored just above.
                if (m_convolution.IRSamplerate != newSampleRate)
                {
                    m_convolution.IRSamplerate = newSampleRate;
                    m_convolution.ImpulseResponse = m_impulseResponses[newSampleRate];
                }
            }
            m_convolution.Reset();
        }

        public override bool Prepare(float[] input, bool useCache)
        {
            m_inputLength = (uint)input.Length;
            // Full linear convolution length: for 1000 input samples and a 256-sample response the
            // output has 1255 samples, which is why gain values are built for the output length
            // rather than the input length.
            m_outputLength = (uint)(m_inputLength + m_convolution.IRLength - 1);
            ModulationValues gain = VelteNex.GetModulationValues(m_gain, m_outputLength);

            bool result = true;

            if (VelteNex.Mode == VelteNex.ProcessingMode.Preview && useCache && !m_IsModified && m_previousOutput != null)
            {
                if (gain.EqualsTo(m_gainMod))
                {
                    result = false;
                }
            }

            m_gainMod = gain;

            return result;
        }

        public override float[] Process(float[] input)
        {
            if (m_audioFile != null)
            {
                float[] result = new float[m_outputLength];
                
                uint i = 0;
                uint k = 0;

                // Zero padding on the input if needed
                if (m_inputLength < m_convolution.CurrentWindowSize)
                {
                    // Input shorter than one window: the whole block plus zero padding up to one
                    // window is fed with outputs ignored, then every result sample comes from zero
                    // input as the engine drains.
                    for (; k < m_inputLength; ++k)
                    {
                        m_convolution.Tick(input[k]);
                    }
                    for (; k < m_convolution.CurrentWindowSize; ++k)
                    {
                        m_convolution.Tick(0.0f);
                    }

                    // Optimization for the case where the gain isn't modulating
                    if (m_gainMod.HasModulator)
                    {
                        for (; i < m_outputLength; ++i)
                        {
                            // Each modulation tick is a dB value converted to amplitude by DBToAmp
                            // before multiplying.
                            result[i] = m_convolution.Tick(0.0f) * m_gainMod.Tick(Alto.AudioUtils.DBToAmp);
                        }
                    }
                    else
                    {
                        // A fixed dB gain is converted once and applied to every sample.
                        float gain = Alto.AudioUtils.DBToAmp(m_gain.GetFloat());
                        for (; i < m_outputLength; ++i)
                        {
                            result[i] = m_convolution.Tick(0.0f) * gain;
                        }
                    }

                    if (VelteNex.Mode == VelteNex.ProcessingMode.Preview)
                    {
                        m_previousOutput = (float[])result.Clone();
                    }

                    return result;
                }

                // The outputs of the first CurrentWindowSize ticks are discarded, so the result
                // begins one window into the engine's output stream; the remaining input then
                // yields one result sample per tick, and zero input fills the rest of the output
                // length.
                while (k < m_convolution.CurrentWindowSize)
                {
                    m_convolution.Tick(input[k]);

                    ++k;
                }

                // Optimization for the case where the gain isn't modulating
                if (m_gainMod.HasModulator)
                {
                    while (k < m_inputLength)
                    {
                        result[i] = m_convolution.Tick(input[k]) * m_gainMod.Tick(Alto.AudioUtils.DBToAmp);

                        ++k;
                        ++i;
                    }
                    for (; i < m_outputLength; ++i)
                    {
                        result[i] = m_convolution.Tick(0.0f) * m_gainMod.Tick(Alto.AudioUtils.DBToAmp);
                    }
                }
                else
                {
                    float gain = Alto.AudioUtils.DBToAmp(m_gain.GetFloat());
                    while (k < m_inputLength)
                    {
                        result[i] = m_convolution.Tick(input[k]) * gain;

                        ++k;
                        ++i;
                    }
                    for (; i < m_outputLength; ++i)
                    {
                        result[i] = m_convolution.Tick(0.0f) * gain;
                    }
                }

                if (VelteNex.Mode == VelteNex.ProcessingMode.Preview)
                {
                    m_previousOutput = (float[])result.Clone();
                }

                return result;
            }

            // With no impulse response loaded, the block is returned as is and no preview output
            // is cached.
            return input;
        }

        public override bool Terminate()
        {
            m_convolution = null;
            m_gain = null;
            return true;
        }

        public override void ClearCache()
        {
            m_previousOutput = null;
            m_gainMod = null;
        }

        private bool CheckForParameterChanges()
        {
            if (VelteNex.Mode == VelteNex.ProcessingMode.Batch)
            {
                // Quality from 0 to 10 is scaled by 0.6999 and truncated to a window size index
                // from 0 to 6; for example 5 gives 3.4995, so index 3, and 10 gives 6.999, so
                // index 6. Batch mode always reports a change.
                m_windowSize = (StaticConvolution.WindowSize)((int)(((NumberParameter)m_parameters["Quality"]).GetFloat() * 0.6999f));
                return true;
            }

            StaticConvolution.WindowSize newWindowSize = (StaticConvolution.WindowSize)((int)(((NumberParameter)m_parameters["Quality"]).GetFloat() * 0.6999f));
            bool result = !(newWindowSize == m_windowSize);
            m_windowSize = newWindowSize;

            return result;
        }
    }
}
