/*
 * Splits each sample into a configurable number of frequency bands with second-order Butterworth
 * lowpass and highpass filters. Each band goes through a pair of circular buffers with a
 * fractional read position and subtractive feedback, and the bands are summed and scaled by an
 * overall amplitude. Initialize pads the per-band lists and builds one lowpass and one highpass
 * per crossover, plus one Subband per band; Prepare builds curves for amplitude, delay time and
 * feedback and decides whether preview can reuse the cache. Process then renders silent input
 * until the delays have drained and appends that tail. Per-band factors stay fixed between
 * Initialize calls, while the three modulable values change per sample.
 */
using System;
using System.Drawing;
 using System.Collections.Generic;
 using VelteNex.DSP;

namespace VelteNex.Data
{
    [RackAttribute(RackType.AudioProcessor)]
    class SpectralDelay : Rack
	{
        /// <summary>
        /// The Bands parameter range is 8 to 32; kMaxBands is also the length every per-band list
        /// is padded to.
        /// </summary>
        public const UInt32 kMinBands = 8;
        public const UInt32 kMaxBands = 32;

        /// <summary>
        /// Length of each circular buffer, two seconds of samples, set in Initialize.
        /// </summary>
        int m_bufferSize;
        int m_numberOfBands;

        float m_amplitude;
        float m_maxDelayTime;
        float m_maxFeedback;

        NumberParameter m_numberOfBandsParameter;
        NumberParameter m_amplitudeParameter;
        NumberParameter m_maxDelayTimeParameter;
        NumberParameter m_maxFeedbackParameter;
        ModulationValues m_amplitudeMod;
        ModulationValues m_maxDelayTimeMod;
        ModulationValues m_maxFeedbackMod;
 
        float m_tailThreshold;
        /// <summary>
        /// Per-band factors, indexed by band: the delay factor scales the Delay time, the level
        /// scales the band signal, and the feedback factor scales the Feedback amount.
        /// </summary>
        List<float> m_bandDelays;
        List<float> m_bandLevels;
        List<float> m_bandFeedback;
        /// <summary>
        /// N bands use N-1 crossovers: band j ticks m_lowpass[j] unless it is the last band and
        /// m_highpass[j-1] unless it is the first, so each filter is ticked by exactly one band.
        /// </summary>
        List<ButterLowpass> m_lowpass = new  List<ButterLowpass>();
        List<ButterHighpass> m_highpass = new List<ButterHighpass>();
        List<Subband>  m_subbands = new  List<Subband>();

		/// <summary>
		/// Delay state of one band: FeedforwardBuffer holds filtered input, FeedbackwardBuffer
		/// holds input minus fed-back signal, and DelayWrite is the write index shared by both.
		/// </summary>
		public class Subband
		{
			public float[] FeedforwardBuffer;
			public float[] FeedbackwardBuffer;
			public int DelayWrite;
		}

        /// <summary>
        /// Batch mode loads the values and always reports a change. Otherwise the band count is
        /// compared first, and only when it matches does the loop compare the first m_numberOfBands
        /// entries. m_numberOfBands starts at 0, so the first call reports a change for any count
        /// from 8 to 32.
        /// </summary>
        bool CheckParameterChange()
        {
            if (VelteNex.Mode == VelteNex.ProcessingMode.Batch)
            {
                m_numberOfBands = (m_parameters["Bands"] as NumberParameter).GetInt();
                m_bandLevels = (m_parameters["Band Levels"] as NumberListParameter).List;
                m_bandDelays = (m_parameters["Band Delays"] as NumberListParameter).List;
                m_bandFeedback = (m_parameters["Band Feedback"] as NumberListParameter).List;
                return true;
            }

            int numberOfBands = (m_parameters["Bands"] as NumberParameter).GetInt();
            List<float> bandLevels = (m_parameters["Band Levels"] as NumberListParameter).List;
            List<float> bandDelays = (m_parameters["Band Delays"] as NumberListParameter).List;
            List<float> bandFeedback = (m_parameters["Band Feedback"] as NumberListParameter).List;

            bool changed = false;
            if ((m_bandLevels != null) && (m_bandDelays != null) && (m_bandFeedback != null))
            {
                changed = (numberOfBands != m_numberOfBands);
                if (!changed)
                {
                    for (int i = 0; i < m_numberOfBands; i++)
                    {
                        if ((bandLevels[i] != m_bandLevels[i]) || (bandDelays[i] != m_bandDelays[i]) || (bandFeedback[i] != m_bandFeedback[i]))
                        {
                            changed = true;
                            break;
                        }
                    }
                }
            }
            else
            {
                changed = true;
            }

            // Stored in every non-batch case, so the next call compares against these.
            m_numberOfBands = numberOfBands;
            m_bandLevels = bandLevels;
            m_bandDelays = bandDelays;
            m_bandFeedback = bandFeedback;

            return changed;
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

        public SpectralDelay()
        {
            m_tailThreshold = Converter.DBToLinear(-60.0f);

            m_name = "Spectral Delay";

            m_bandLevels = new List<float>();
            m_bandFeedback = new List<float>();
            m_bandDelays = new List<float>();

            // All 32 bands default to 1.0: full level, the full Delay time and the full Feedback
            // amount.
            for (UInt32 i = 0; i < kMaxBands; i++)
            {
                m_bandLevels.Add(1.0f);
                m_bandFeedback.Add(1.0f);
                m_bandDelays.Add(1.0f);
            }

            // Bands is not modulable, so the band count and filter bank change only through
            // Initialize.
            m_parameters.Add("Bands", new NumberParameter("Bands", "Number of bands fo the vocoder", "", 20, 8, 32, NumberParameter.NumberType.Integer, NumberParameter.Scale.Linear, Parameter.NoFlags));
            m_parameters.Add("Band Levels", new NumberListParameter("Band Levels", "Levels for each band of the vocoder", m_bandLevels, Parameter.NoFlags));
            m_parameters.Add("Band Delays", new NumberListParameter("Band Delays", "Delays for each band of the vocoder", m_bandDelays, Parameter.NoFlags));
            m_parameters.Add("Band Feedback", new NumberListParameter("Band Feedback", "Feedback for each band of the vocoder", m_bandFeedback, Parameter.NoFlags));
            m_parameters.Add("Amplitude", new NumberParameter("Amplitude", "Amplitude", "", 0.5f, 0.0f, 1.0f, NumberParameter.NumberType.Float, NumberParameter.Scale.Linear, Parameter.Modulable));
            m_parameters.Add("Delay", new NumberParameter("Delay", "Delay", "ms", 500.0f, 0.0f, 1000.0f, NumberParameter.NumberType.Float, NumberParameter.Scale.Linear, Parameter.Modulable));
            m_parameters.Add("Feedback", new NumberParameter("Feedback", "Feedback", "", 0.5f, 0.0f, 0.99f, NumberParameter.NumberType.Float, NumberParameter.Scale.Linear, Parameter.Modulable));
        }

        bool m_isModified;

        float[] m_previousOutput;

        public override Image Icon { get { return Alto.Properties.Resources.VelteNex_Rack_Icon_SpectralDelay; } }
        public override float[] Cache
        {
            get
            {
                return this.m_previousOutput;
            }
        }
        public override bool Initialize()
        {
            // Must come first, since it loads m_numberOfBands and the per-band lists the rest of
            // Initialize uses.
            m_isModified = CheckParameterChange();

            m_numberOfBandsParameter = m_parameters["Bands"] as NumberParameter;
            m_amplitudeParameter = m_parameters["Amplitude"] as NumberParameter;
            m_maxDelayTimeParameter = m_parameters["Delay"] as NumberParameter;
            m_maxFeedbackParameter = m_parameters["Feedback"] as NumberParameter;

            // Lists shorter than 32 are padded with values from Alto.Globals.Random.NextDouble();
            // longer lists are left as they are.
            if (m_bandLevels.Count != kMaxBands)
            {
                for (int i = m_bandLevels.Count; i < kMaxBands; i++)
                {
                    m_bandLevels.Add((float)Alto.Globals.Random.NextDouble());
                }
            }

            if (m_bandDelays.Count != kMaxBands)
            {
                for (int i = m_bandDelays.Count; i < kMaxBands; i++)
                {
                    m_bandDelays.Add((float)Alto.Globals.Random.NextDouble());
                }
            }

            if (m_bandFeedback.Count != kMaxBands)
            {
                for (int i = m_bandFeedback.Count; i < kMaxBands; i++)
                {
                    m_bandFeedback.Add((float)Alto.Globals.Random.NextDouble());
                }
            }

            // Filters and buffers are rebuilt on every Initialize, discarding all delay and filter
            // state.
            m_lowpass = new List<ButterLowpass>();
            m_highpass = new List<ButterHighpass>();

            m_subbands = new List<Subband>();

            float sampleRate = (float)VelteNex.SampleRate;
            // Sample rate rounded to an integer and doubled, e.g. 88200 at 44.1 kHz; a band factor
            // of 1.0 with the maximum Delay of 1000 ms reads 44100 samples back, which fits.
            m_bufferSize = (((int)(sampleRate + 0.5f)) * 2);
            for (int i = 0; i < m_numberOfBands; i++)
            {
                m_subbands.Add(new Subband()
                {
                    FeedforwardBuffer = new float[m_bufferSize],
                    FeedbackwardBuffer = new float[m_bufferSize],
                    DelayWrite = 0
                });
                // Crossover i lies between band i and band i+1, so the last band adds no filters.
                if (i + 1 < m_numberOfBands)
                {
                    // Positions i/(N-1) for i up to N-2 are mapped onto 100 to 16000 with the
                    // FrequencyWide scale; with 8 bands the positions are 0, 1/7, and so on up to
                    // 6/7.
                    float cutoff = Alto.AudioUtils.InnerValueToDisplayValue( (float)i / (float)(m_numberOfBands - 1), NumberParameter.Scale.FrequencyWide, 100.0f, 16000.0f);
                    ButterLowpass lowpass = new ButterLowpass( 2 /*order*/, cutoff, sampleRate);
                    m_lowpass.Add(lowpass);
                    ButterHighpass hf = new ButterHighpass(2, cutoff, sampleRate);
                    m_highpass.Add(hf);
                }
            }

            return true;
        }

        UInt32 m_inputLength;

        /// <summary>
        /// Returns false only in preview mode with useCache set, when the bands are unchanged, a
        /// cached output exists and all three curves equal the stored ones.
        /// </summary>
        public override bool Prepare(float[] input, bool useCache)
        {
            m_inputLength = (UInt32)input.Length;
            ModulationValues amplitude = VelteNex.GetModulationValues(m_amplitudeParameter, m_inputLength);
            ModulationValues maxDelayTime = VelteNex.GetModulationValues(m_maxDelayTimeParameter, m_inputLength);
            ModulationValues maxFeedback = VelteNex.GetModulationValues(m_maxFeedbackParameter, m_inputLength);

            bool changed = true;
            if ((VelteNex.Mode == VelteNex.ProcessingMode.Preview) & useCache)
            {
                // The m_previousOutput test comes first; after ClearCache both it and the stored
                // curves are null, so the comparisons are skipped.
                if (!m_isModified && (m_previousOutput != null) && amplitude.EqualsTo(m_amplitudeMod) && maxDelayTime.EqualsTo(m_maxDelayTimeMod) 
                                                              && maxFeedback.EqualsTo(m_maxFeedbackMod))
                {
                    changed = false;
                }
            }

            m_amplitudeMod = amplitude;
            m_maxDelayTimeMod = maxDelayTime;
            m_maxFeedbackMod = maxFeedback;

            return changed;
        }

        public override void Reset()
        {
            // Zeroes both buffers of every band and rewinds its write index, then clears every
            // crossover filter, so the next Process starts from silence with the same band layout.
            for (int i = 0; i < m_subbands.Count; i++)
            {
                for (int j = 0; j < m_subbands[i].FeedbackwardBuffer.Length; j++)
                {
                    m_subbands[i].FeedbackwardBuffer[j] = 0.0f;
                }
                for (int j = 0; j < m_subbands[i].FeedforwardBuffer.Length; j++)
                {
                    m_subbands[i].FeedforwardBuffer[j] = 0.0f;
                }
                m_subbands[i].DelayWrite = 0;
            }

            // Clear filters
            for (int i = 0; i < m_lowpass.Count; i++)
            {
                m_lowpass[i].Clear();
            }
            for (int i = 0; i < m_highpass.Count; i++)
            {
                m_highpass[i].Clear();
            }
        }
        public override void ClearCache()
        {
            m_amplitudeMod = null;
            m_maxDelayTimeMod = null;
            m_maxFeedbackMod = null;
            m_previousOutput = null;
        }
        public override float[] Process(float[] input)
        {
            // Amplitude, delay time and feedback advance one step per sample.
            for (int i = 0; i < input.Length; i++)
            {
                m_amplitude = m_amplitudeMod.Tick();
                m_maxDelayTime = m_maxDelayTimeMod.Tick();
                m_maxFeedback = m_maxFeedbackMod.Tick();

                float audioInput = input[i];

                float sum = 0.0f;
                for (int j = 0; j < m_numberOfBands; j++)
                {
                    float filteredInput = audioInput;
                    // Band 0 is only lowpassed and the last band only highpassed; middle bands
                    // pass through lowpass j and then highpass j-1.
                    if (j < m_numberOfBands - 1)
                    {
                        filteredInput = m_lowpass[j].Tick(filteredInput);
                    }
                    if (j > 0)
                    {
                        filteredInput = m_highpass[j - 1].Tick(filteredInput);
                    }
                    filteredInput *= m_bandLevels[j];

                    // Delay in samples is band factor times Delay in ms divided by 1000 times
                    // sample rate; e.g. factor 0.5 with 500 ms at 44.1 kHz gives 11025. The
                    // fraction is kept for interpolation.
                    float delaySample = m_bandDelays[j] * m_maxDelayTime / 1000.0f * VelteNex.SampleRate;
                    float readPos = m_subbands[j].DelayWrite - delaySample;
                    // Wraps a position behind the write index round the buffer; e.g. write index
                    // 100 with a delay of 200.25 in an 88200-sample buffer gives 88099.75.
                    while (readPos < 0.0f)
                    {
                        readPos += m_bufferSize;
                    }
                    // Splits off the integer index and its neighbour; readPos keeps only the
                    // fraction, e.g. 88099.75 gives 88099, 88100 and 0.75.
                    int readIndex0 = (int)readPos;
                    int readIndex1 = readIndex0 + 1;
                    readPos -= readIndex0;

                    while (readIndex0 < 0)
                    {
                        readIndex0 += m_bufferSize;
                    }
                    while (readIndex0 >= m_bufferSize)
                    {
                        readIndex0 -= m_bufferSize;
                    }
                    // When readIndex0 is the last slot, readIndex1 equals m_bufferSize and wraps
                    // to 0.
                    while (readIndex1 < 0)
                    {
                        readIndex1 += m_bufferSize;
                    }
                    while (readIndex1 >= m_bufferSize)
                    {
                        readIndex1 -= m_bufferSize;
                    }

                    int delayWrite = m_subbands[j].DelayWrite;

                    // The new input is written before the feedforward read below, so a zero delay
                    // returns the current input. The feedback read comes before its own write and
                    // so sees the older value at that slot.
                    m_subbands[j].FeedforwardBuffer[delayWrite] = filteredInput;
                    float feedbackSample = Interpolation.Linear(m_subbands[j].FeedbackwardBuffer[readIndex0], m_subbands[j].FeedbackwardBuffer[readIndex1], readPos);
                    // Feedback is subtracted; e.g. input 1.0, delayed feedback 0.5, Feedback 0.5
                    // and band factor 1.0 store 0.75.
                    float feedbackWriteSample = filteredInput - (feedbackSample * m_maxFeedback * m_bandFeedback[j]);
                    m_subbands[j].FeedbackwardBuffer[delayWrite] = feedbackWriteSample;

                    delayWrite++;
                    if (delayWrite == m_bufferSize)
                    {
                        delayWrite = 0;
                    }
                    m_subbands[j].DelayWrite = delayWrite;

                    float feedforwardSample = Interpolation.Linear(m_subbands[j].FeedforwardBuffer[readIndex0], m_subbands[j].FeedforwardBuffer[readIndex1], readPos);
                    // Each band contributes its delayed input plus the value just written to its
                    // feedback path.
                    sum += feedforwardSample + feedbackWriteSample;
                }
                input[i] = sum * m_amplitude;
            }

            // The tail keeps running the same per-band code with silent input until 10 ms
            // blocks whose mean square is at or below 1e-8, which is about -80 dB RMS, have
            // covered more than the longest band delay. The m_tailThreshold value is not used for this.
            float rms = float.MaxValue;
            UInt32 blockSize = (UInt32)(0.01 * VelteNex.SampleRate);
            List<float> tail = new List<float>((int)blockSize);
            // Uses the delay time ticked for the last input sample; e.g. factor 1.0 with 500 ms at
            // 44.1 kHz gives 22050 samples.
            float longestDelay = 0.0f;
            for (int b = 0; b < m_numberOfBands; b++)
            {
                longestDelay = Math.Max(longestDelay, m_bandDelays[b] * m_maxDelayTime / 1000.0f * VelteNex.SampleRate);
            }
            float quietSamples = 0.0f;
            // With 441-sample blocks and a 22050-sample longest delay, 51 consecutive quiet blocks
            // are needed, because 50 give exactly 22050. A NaN mean square also ends the loop,
            // since both comparisons are then false.
            while (rms > 0.00000001f || (quietSamples <= longestDelay && !float.IsNaN(rms)))
            {
                float sq = 0.0f;
                for (int i = 0; i < blockSize; i++)
                {
                    float sum = 0.0f;
                    for (int b = 0; b < m_numberOfBands; b++)
                    {
                        // Same per-band path as the main loop with silent input, so both filter
                        // ringing and delayed signal drain into the tail; edits to the main loop
                        // need repeating here.
                        float filteredInput = 0.0f;
                        if (b < m_numberOfBands - 1)
                        {
                            filteredInput = m_lowpass[b].Tick(filteredInput);
                        }
                        if (b > 0)
                        {
                            filteredInput = m_highpass[b - 1].Tick(filteredInput);
                        }
                        filteredInput *= m_bandLevels[b];

                        float delaySample = m_bandDelays[b] * m_maxDelayTime / 1000.0f * VelteNex.SampleRate;
                        float readPos = m_subbands[b].DelayWrite - delaySample;
                        while (readPos < 0.0f)
                        {
                            readPos += m_bufferSize;
                        }
                        int readIndex0 = (int)readPos;
                        int readIndex1 = readIndex0 + 1;
                        readPos -= readIndex0;

                        while (readIndex0 < 0)
                        {
                            readIndex0 += m_bufferSize;
                        }
                        while (readIndex0 >= m_bufferSize)
                        {
                            readIndex0 -= m_bufferSize;
                        }
                        while (readIndex1 < 0)
                        {
                            readIndex1 += m_bufferSize;
                        }
                        while (readIndex1 >= m_bufferSize)
                        {
                            readIndex1 -= m_bufferSize;
                        }

                        int delayWrite = m_subbands[b].DelayWrite;

                        m_subbands[b].FeedforwardBuffer[delayWrite] = filteredInput;
                        float feedbackSample = Interpolation.Linear(m_subbands[b].FeedbackwardBuffer[readIndex0], m_subbands[b].FeedbackwardBuffer[readIndex1], readPos);
                        float feedbackWriteSample = filteredInput - (feedbackSample * m_maxFeedback * m_bandFeedback[b]);
                        m_subbands[b].FeedbackwardBuffer[delayWrite] = feedbackWriteSample;

                        delayWrite++;
                        if (delayWrite == m_bufferSize)
                        {
                            delayWrite = 0;
                        }
                        m_subbands[b].DelayWrite = delayWrite;

                        float feedforwardSample = Interpolation.Linear(m_subbands[b].FeedforwardBuffer[readIndex0], m_subbands[b].FeedforwardBuffer[readIndex1], readPos);
                        sum += feedforwardSample + feedbackWriteSample;
                    }
                    var res = sum * m_amplitude;
                    tail.Add(res);

                    sq += res * res;
                    
                }
                rms = sq / (float)blockSize;
                if (rms > 0.00000001f)
                {
                    // A loud block restarts the quiet count.
                    quietSamples = 0.0f;
                }
                else
                {
                    quietSamples += blockSize;
                }
            }

            input = MergeArray(input, tail);

            // Only preview output is cached, as a copy of the merged result.
            if (VelteNex.Mode == VelteNex.ProcessingMode.Preview)
            {
                m_previousOutput = (float[])input.Clone();
            }

            return input;
        }

        /// <summary>
        /// Drops lists, filters and buffers; the next Initialize reloads the lists through
        /// CheckParameterChange and rebuilds the rest.
        /// </summary>
        public override bool Terminate()
        {
            m_bandDelays = null;
            m_bandLevels = null;
            m_bandFeedback = null;
            m_lowpass = null;
            m_highpass = null;
            m_subbands = null;
            
            return true;
        }
    }
}
