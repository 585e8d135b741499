using System;
using System.Collections.Generic;
using System.Linq;
using ChannelMapping = AltoPlugIns.ChannelMapping;


namespace Alto.DSP
{
    /// <summary>
    /// API for loudness metering (For video production 
    /// and post-production, radio and TV broadcasting, music and cinema production,
    /// streaming and internet delivery).
    /// https://tech.ebu.ch/docs/tech/tech3341.pdf
    /// </summary>
    public class EbuR128
    {
        /// <summary>
        /// Contructor. Initialize Recursive Filters with specified sampling frequency.
        /// </summary>
        public EbuR128(uint numChannels, float sampleRate, ChannelMapping channelMapping)
        {
            m_fs = sampleRate;
            m_numChannels = numChannels;

            // Some formats like DTS have a gap in L/R:
            var DTS_INDICES = new int[] { 0, 1, 4, 2, 3 };
            // ITU is 5ch (not 6ch)
            var ITU_INDICES = new int[] { 0, 1, 2, 4, 5 };
            // Film is analogous to DTS (but swapped).
            var FILM_INDICES = new int[] { 0, 2, 1, 3, 4 };

            // A 6-channel stream is measured as 5 channels, and the mapping picks which five
            // interleaved channels count. ITU leaves out channel 3; DTS and Film leave out channel
            // 5.
            uint channelsProcessed = m_numChannels;
            if (channelsProcessed == 6)
                channelsProcessed = 5;

            m_indexToChannelMap = new int[channelsProcessed];

            // Other channel counts map one-to-one. ChannelWeights has five entries, so at most
            // five processed channels are supported.
            if (numChannels == 6)
            {
                switch (channelMapping)
                {
                case ChannelMapping.DTS:
                    Array.Copy(DTS_INDICES, m_indexToChannelMap, channelsProcessed);
                    break;
                case ChannelMapping.ITU:
                    Array.Copy(ITU_INDICES, m_indexToChannelMap, channelsProcessed);
                    break;
                case ChannelMapping.Film:
                    Array.Copy(FILM_INDICES, m_indexToChannelMap, channelsProcessed);
                    break;
                }
            }
            else
            {
                for (int i = 0; i < channelsProcessed; ++i)
                    m_indexToChannelMap[i] = i;
            }

            // Create the K-filters.
            m_kFilters = new Biquad[m_indexToChannelMap.Length, 2];
            // Filters are indexed by mapping position, not by interleaved channel. Each position
            // has stage 1 followed by stage 2.
            for (int i = 0; i < m_kFilters.GetLength(0); i++)
            {
                // Stage 1 filter
                m_kFilters[i, 0] = new Biquad();
                // Stage 2 filter
                m_kFilters[i, 1] = new Biquad();

                InitStage1KFilter(m_kFilters[i, 0]);
                InitStage2KFilter(m_kFilters[i, 1]);
            }

            // Given a blocksize we should look at a 400 ms moving window
            m_gateLengthInFrames = (int)(sampleRate * GateDurationInSeconds);
            // 0.4 s blocks with a quarter-length step give 75% overlap. At 48000 Hz that is 19200
            // frames per block and a 4800-frame step.
            m_gateStepInFrames = m_gateLengthInFrames / 4;
        }

        /// <summary>
        /// Calculates the integrated loudness of an entire piece.
        /// </summary>
        /// <param name="input">Interleaved floating point input data.</param>
        /// <param name="work">Preallocated working buffer (can be the same as input).</param>
        /// <param name="offsetInFrames">First frame to read (double check).</param>
        /// <param name="lengthInFrames">Total length of audio buffer. Must be at least 4 times the sample rate in frames.</param>
        /// <returns>The integrated loudness (LUFS)</returns>
        public float CalculateLufs(float[] input, float[] work, uint offsetInFrames, uint lengthInFrames, out float[] momentaryLoudness)
        {
            // Blocks are 400 ms with a quarter-length step, whatever an earlier CalculateLRA set.
            m_gateLengthInFrames = (int)((float)m_fs * GateDurationInSeconds);
            m_gateStepInFrames = m_gateLengthInFrames / 4;

            // If the file isn't atleast as long as the window that we need, always return very low LUFS.
            if (lengthInFrames < m_gateLengthInFrames)
            {
                // When the input is too short for one block, this returns float.MaxValue with
                // momentaryLoudness null, so callers must check for that value.
                momentaryLoudness = null;
                return float.MaxValue;
            }

            // Filtering runs in place, so a work buffer shared with input gets its own block buffer.
            if (ReferenceEquals(work, input))
                work = new float[m_gateLengthInFrames * m_numChannels];

            /// 4. Loudness Measurement
            ///    https://tech.ebu.ch/docs/tech/tech3341.pdf?vers=2.0
            ///
            /// -- Step 1: Apply Filter
            /// -- Step 2: Compute Mean of Squares per 400ms Gating Interval ---------
            /// ---- (a) Blocks are 400ms long and overlapping by 75% (= 100ms step). 
            /// ---- (b) Coefficients for each channel.
            ///    https://tech.ebu.ch/docs/tech/tech3341.pdf?vers=2.0
            ///
            /// (a) Round this to the nearest integer. I'm going to assume that we also need to clamp/pad the
            ///     data at the end of the stream with 0's.
            /// (b) Same as RMS
            /// 2014 changes: 75% overlap instead of 50% (or I think they implied that 50% was wrong...)
            int numGates = (int)(lengthInFrames - m_gateLengthInFrames) / m_gateStepInFrames + 1;
            // Block count for 10 s at 48000 Hz: (480000 - 19200) / 4800 + 1 = 97. The while loop
            // below runs exactly this many times.
            GateBlock[] gates = new GateBlock[numGates];

            /// -- Step 3: Calculate Loudness for each gating block
            ///            -10 * log10(sumOfWeightedMeanSquares) - 0.691

            // Calculate for each 400ms block
            int offset = (int)offsetInFrames;
            int gateIdx = 0;
            while (offset + m_gateLengthInFrames <= offsetInFrames + lengthInFrames)
            {
                gates[gateIdx] = new GateBlock(m_indexToChannelMap.Length);

                for (int i = 0; i < m_kFilters.GetLength(0); i++)
                {
                    for (int c = 0; c < m_kFilters.GetLength(1); c++)
                    {
                        // History is cleared for every block, so each block is filtered on its own
                        // from silence. Overlapping samples are filtered once per block they fall
                        // in.
                        m_kFilters[i, c].ResetHistory();
                    }
                }

                for (int n = 0; n < m_gateLengthInFrames; n++)
                {
                    for (int chIdx = 0; chIdx < m_indexToChannelMap.Length; chIdx++)
                    {
                        // Only the current block is copied, to the start of work, so work needs at
                        // least gate length × numChannels elements. Unmapped channels are not
                        // written.
                        work[n * m_numChannels + m_indexToChannelMap[chIdx]] = input[(n + offset) * m_numChannels + m_indexToChannelMap[chIdx]];
                    }
                }

                // Filter stage 1
                for (int chIdx = 0; chIdx < m_indexToChannelMap.Length; chIdx++)
                {
                    m_kFilters[chIdx, 0].Filter(work, m_numChannels, (uint)m_indexToChannelMap[chIdx], 0, (uint)m_gateLengthInFrames);
                }
                // Filter stage 2
                for (int chIdx = 0; chIdx < m_indexToChannelMap.Length; chIdx++)
                {
                    m_kFilters[chIdx, 1].Filter(work, m_numChannels, (uint)m_indexToChannelMap[chIdx], 0, (uint)m_gateLengthInFrames);
                }

                // Calculate Mean Squares
                for (int ch = 0; ch < m_indexToChannelMap.Length; ++ch)
                {
                    gates[gateIdx].MeanSquares[ch] = 0.0;
                    for (int idx = 0; idx < m_gateLengthInFrames; idx++)
                    {
                        double sample = work[idx * m_numChannels + m_indexToChannelMap[ch]];
                        gates[gateIdx].MeanSquares[ch] += (sample * sample);
                    }
                    gates[gateIdx].MeanSquares[ch] /= m_gateLengthInFrames;
                }

                // z
                gates[gateIdx].WeightedSum = 0.0;
                for (int ch = 0; ch < gates[gateIdx].MeanSquares.Length; ++ch)
                {
                    // Weights follow mapping position: positions 3 and 4 get 1.41 and the rest get
                    // 1.0.
                    gates[gateIdx].WeightedSum += (gates[gateIdx].MeanSquares[ch] * ChannelWeights[ch]);
                }

                // z = 1 gives -0.691. A silent block gives log10(0) = negative infinity, which
                // then fails the -70 gate.
                gates[gateIdx].Loudness = -0.691 + 10 * Math.Log10(gates[gateIdx].WeightedSum);

                offset += m_gateStepInFrames;
                gateIdx++;
            }

            // One momentary value per block, which is one per 100 ms step.
            momentaryLoudness = new float[numGates];
            for (uint i = 0; i < numGates; i++)
            {
                momentaryLoudness[i] = (float)gates[i].Loudness;
            }

            /// 5. Gating
            ///    https://tech.ebu.ch/docs/tech/tech3341.pdf?vers=2.0
            ///
            /// There are two gating thresholds:
            /// 1. The absolute threshold = -70 LKFS
            /// 2. The relative threshold, which is set 10 LU lower than 
            ///    the ungated loudness of gating interval that pass 
            ///    the absolute threshold.

            // -- Step 1: Absolute Gating Threshold -----------------------------
            // -- Step 2: Relative Gating Threshold -----------------------------
            int aboveThreshold = 0;
            double zSum = 0.0;
            List<GateBlock> temp = new List<GateBlock>();
            for (int i = 0; i < numGates; i++)
            {
                // Step 1
                if (gates[i].Loudness > -70.0)
                {
                    // Only blocks strictly above -70 reach here; a block at exactly -70 is
                    // dropped.
                    zSum += gates[i].WeightedSum;
                    aboveThreshold++;
                    temp.Add(gates[i]);
                }
            }
            // If no block is above -70, the integrated loudness is negative infinity.
            if (aboveThreshold == 0)
                return float.NegativeInfinity;

            // The mean is taken over the weighted sums (power), not over the dB values.
            zSum /= aboveThreshold;

            // Calculate the relative threshold
            double relativeThreshold = (-0.691 + 10.0 * Math.Log10(zSum)) - 10.0;

            // The relative gate sits 10 LU below the loudness of that mean. A mean of -20 LUFS
            // means blocks must exceed -30.
            aboveThreshold = 0;
            zSum = 0.0;
            for (int i = 0; i < temp.Count; ++i)
            {
                // Step 2
                if (temp[i].Loudness > relativeThreshold)
                {
                    zSum += temp[i].WeightedSum;
                    aboveThreshold++;
                }
            }

            if (aboveThreshold == 0)
                return float.NegativeInfinity;
            
            zSum /= aboveThreshold;

            /// Step 3
            /// Finally, the integrated loudness, IL, is calculated from
            /// all blocks that pass both gates.
            return (float)(-0.691 + 10 * Math.Log10(zSum));
        }

        /// <summary>
        /// Overwrites the instance gate fields with 3 s blocks and a 1 s step (at 48000 Hz, 144000
        /// and 48000 frames). These values persist until CalculateLufs restores its 400 ms blocks.
        /// </summary>
        public float CalculateLRA(float[] input, float[] work, uint offsetInFrames, uint lengthInFrames, out float[] shortTermLoudness)
        {
            // If the file isn't atleast as long as the window that we need, always return very low LUFS.
            m_gateLengthInFrames = (int)System.Math.Round(m_fs * 3);
            m_gateStepInFrames = (int)System.Math.Round(m_gateLengthInFrames * 1f / 3f);

            if (lengthInFrames < m_gateLengthInFrames)
            {
                shortTermLoudness = null;
                return float.MaxValue;
            }

            /// I think that this has to be a moving window of the signal. Unlike RMS which
            /// is continuous or something.
            int numGates = (int)(lengthInFrames - m_gateLengthInFrames) / m_gateStepInFrames + 1;
            GateBlock[] gates = new GateBlock[numGates];

            // Calculate for each 3s block
            int offset = (int)offsetInFrames;
            int gateIdx = 0;
            while (offset + m_gateLengthInFrames <= offsetInFrames + lengthInFrames)
            {
                gates[gateIdx] = new GateBlock(m_indexToChannelMap.Length);

                for (int i = 0; i < m_kFilters.GetLength(0); i++)
                {
                    for (int c = 0; c < m_kFilters.GetLength(1); c++)
                    {
                        m_kFilters[i, c].ResetHistory();
                    }
                }

                for (int n = 0; n < m_gateLengthInFrames; n++)
                {
                    for (int chIdx = 0; chIdx < m_indexToChannelMap.Length; chIdx++)
                    {
                        work[n * m_numChannels + m_indexToChannelMap[chIdx]] = input[(n + offset) * m_numChannels + m_indexToChannelMap[chIdx]];
                    }
                }

                // Filter stage 1
                for (int chIdx = 0; chIdx < m_indexToChannelMap.Length; chIdx++)
                {
                    m_kFilters[chIdx, 0].Filter(work, m_numChannels, (uint)m_indexToChannelMap[chIdx], 0, (uint)m_gateLengthInFrames);
                }
                // Filter stage 2
                for (int chIdx = 0; chIdx < m_indexToChannelMap.Length; chIdx++)
                {
                    m_kFilters[chIdx, 1].Filter(work, m_numChannels, (uint)m_indexToChannelMap[chIdx], 0, (uint)m_gateLengthInFrames);
                }

                // Calculate Mean Squares
                for (int ch = 0; ch < m_indexToChannelMap.Length; ++ch)
                {
                    gates[gateIdx].MeanSquares[ch] = 0.0;
                    for (int idx = 0; idx < m_gateLengthInFrames; idx++)
                    {
                        double sample = work[idx * m_numChannels + m_indexToChannelMap[ch]];
                        gates[gateIdx].MeanSquares[ch] += (sample * sample);
                    }
                    gates[gateIdx].MeanSquares[ch] /= m_gateLengthInFrames;
                }

                gates[gateIdx].WeightedSum = 0.0;
                for (int ch = 0; ch < gates[gateIdx].MeanSquares.Length; ++ch)
                {
                    gates[gateIdx].WeightedSum += (gates[gateIdx].MeanSquares[ch] * ChannelWeights[ch]);
                }

                gates[gateIdx].Loudness = -0.691 + 10 * Math.Log10(gates[gateIdx].WeightedSum);

                offset += m_gateStepInFrames;
                gateIdx++;
            }

            shortTermLoudness = new float[numGates];
            for (uint i = 0; i < numGates; i++)
            {
                shortTermLoudness[i] = (float)gates[i].Loudness;
            }

            List<GateBlock> temp = new List<GateBlock>();
            for (int i = 0; i < numGates; i++)
            {
                if (gates[i].Loudness > -70.0)
                {
                    temp.Add(gates[i]);
                }
            }
            
            // Returns 0 when no short-term block passes the absolute gate, and likewise when none
            // pass the relative gate.
            if (temp.Count == 0)
                return 0.0f;

            int numBlocks = temp.Count;
            float zSum = 0.0f;

            // Loudness values are turned back into power and averaged in float. Each value already
            // includes the -0.691 offset, so 10 * log10 of the mean lands on the same scale.
            for (int i = 0; i < numBlocks; ++i)
                zSum += (float)System.Math.Pow(10.0, temp[i].Loudness / 10.0);
            zSum /= numBlocks;

            // Calculate the relative threshold
            float relativeThreshold = 10.0f * (float)System.Math.Log10(zSum);

            List<GateBlock> temp2 = new List<GateBlock>();
            // LRA uses a 20 LU relative gate and keeps blocks equal to it, unlike the strict 10 LU
            // gate in CalculateLufs.
            for (int i = 0; i < numBlocks; ++i)
            {
                if (temp[i].Loudness >= relativeThreshold + -20.0)
                {
                    temp2.Add(temp[i]);
                }
            }
            
            if (temp2.Count == 0)
                return 0.0f;

            numBlocks = temp2.Count;
            var loudness = new float[numBlocks];
            for (int i = 0; i < numBlocks; ++i)
            {
                loudness[i] = (float)temp2[i].Loudness;
            }

            System.Array.Sort(loudness);

            // These are the 10th and 95th percentile positions in the sorted list, rounded. 101
            // blocks give indices 10 and 95; a single block gives 0 and 0, so a range of 0.
            int indexLow = (int)System.Math.Round(((float)(numBlocks - 1) * 10.0 / 100.0));
            int indexHigh = (int)System.Math.Round(((float)(numBlocks - 1) * 95.0 / 100.0));

            float valueLow = loudness[indexLow];

            return loudness[indexHigh] - valueLow;
        }

        /// <summary>
        /// TruePeak extraction. To be used if/when ISP(s) is/are considered a bad metric.
        /// 
        /// Based on: https://tech.ebu.ch/docs/tech/tech3341.pdf?vers=3.0
        /// </summary>
        private static readonly float[,] TruePeakCoefficients = new float[,]
        {
     { +0.0017089843750f, +0.0109863281250f, -0.0196533203125f, +0.0332031250000f,-0.0594482421875f, +0.1373291015625f, +0.9721679687500f,-0.1022949218750f, +0.0476074218750f, -0.0266113281250f, +0.0148925781250f, -0.0083007812500f},
     {-0.0291748046875f, +0.0292968750000f, -0.0517578125000f, +0.0891113281250f,-0.1665039062500f, +0.4650878906250f, +0.7797851562500f,-0.2003173828125f, +0.1015625000000f, -0.0582275390625f, +0.0330810546875f, -0.0189208984375f},
     {-0.0189208984375f, +0.0330810546875f, -0.0582275390625f, +0.1015625000000f,-0.2003173828125f, +0.7797851562500f, +0.4650878906250f,-0.1665039062500f, +0.0891113281250f, -0.0517578125000f, +0.0292968750000f, -0.0291748046875f},
     {-0.0083007812500f, +0.0148925781250f, -0.0266113281250f, +0.0476074218750f,-0.1022949218750f, +0.9721679687500f, +0.1373291015625f,-0.0594482421875f, +0.0332031250000f, -0.0196533203125f, +0.0109863281250f, +0.0017089843750f}
        };
        /// <summary>
        /// Calculate the peak above FS of any given channel. According to
        /// ITU-R BS.1770-3 Annex 2 we should calculate for each channel
        /// a true peak. This uses a 12-taps FIR filter according to 
        /// the specification at various sub-sample offsets.
        /// </summary>
        /// <param name="input">Audio data. Interleaved</param>
        /// <param name="offsetInFrames">The frame index that we want to start at.</param>
        /// <param name="lengthInFrames">The number of frames that we want to process. 
        /// This must be at least 12 frames so that we can filter the end of stream.</param>
        /// <returns>The true peak of the input (linear).</returns>
        public float CalculateDbTp(float[] input, uint offsetInFrames, uint lengthInFrames)
        {
            /// 1) Replace each sample with a number of sub sample interpolated samples.
            /// 2) Low-pass filter to get an envelope.
            /// 3) Take maximum of envelope.

            float x = 0.0f;
            // min and max are shared across all channels, so the result is the largest
            // interpolated magnitude found in any channel.
            float min = float.MaxValue;
            float max = float.MinValue;
            const int TRUE_PEAK_NUM_PHASES = 4;
            // Each row of TruePeakCoefficients is one of four interpolation phases of 12 taps;
            // column c multiplies input frame n + c.
            const int TRUE_PEAK_FIR_ORDER = 12;
            var mem = new float[TRUE_PEAK_NUM_PHASES];
            for (int ch = 0; ch < m_numChannels; ++ch)
            {
                for (int n = 0; n < lengthInFrames - TRUE_PEAK_FIR_ORDER; ++n)
                {
                    // Each output frame starts from zero, so every phase is a fresh 12-tap dot
                    // product rather than a running sum.
                    for (int j = 0; j < TRUE_PEAK_NUM_PHASES; j++)
                        mem[j] = 0.0f;

                    for (int c = 0; c < TRUE_PEAK_FIR_ORDER; ++c)
                    {
                        x = input[(n + (int)offsetInFrames + c) * m_numChannels + ch];
                        for (int i = 0; i < TRUE_PEAK_NUM_PHASES; ++i)
                            mem[i] += x * TruePeakCoefficients[i, c];
                    }

                    for (int i = 0; i < TRUE_PEAK_NUM_PHASES; ++i)
                    {
                        min = Math.Min(min, mem[i]);
                        max = Math.Max(max, mem[i]);
                    }
                }
            }

            // Taking both extremes catches a negative peak larger in magnitude than the positive
            // one.
            return Math.Max(Math.Abs(min), Math.Abs(max));
        }

        private void InitStage1KFilter(Biquad biquad)
        {
            // Coefficients are given for 48000 Hz. fs must be set before Requantize, which keeps
            // them unchanged at 48000 Hz and rescales them for any other rate.
            biquad.fs     = 48000.0;
            biquad.a1     = -1.69065929318241;
            biquad.a2     = 0.73248077421585;
            biquad.b0     = 1.53512485958697;
            biquad.b1     = -2.69169618940638;
            biquad.b2     = 1.19839281085285;

            biquad.Requantize(m_fs);
        }

        private void InitStage2KFilter(Biquad biquad)
        {
            biquad.fs     = 48000.0;
            biquad.a1     = -1.99004745483398;
            biquad.a2     = 0.99007225036621;
            // b = 1, -2, 1 puts a double zero at z = 1, so this stage removes DC.
            biquad.b0     = 1.0;
            biquad.b1     = -2.0;
            biquad.b2     = 1.0;

            biquad.Requantize(m_fs);
        }

        const float GateDurationInSeconds = 0.4f;
        const int TruePeakNumPhases = 4;
        const int TruePeakFirOrder = 12;
        static readonly double[] ChannelWeights = { 1.0, 1.0, 1.0, 1.41, 1.41 };

        /// <summary>
        /// Per-block result: the mean square of each mapped channel, their weighted sum z, and z
        /// expressed in LUFS.
        /// </summary>
        class GateBlock
        {
            public GateBlock(int numChannelsBeingProcessed) 
            { 
                MeanSquares = new double[numChannelsBeingProcessed];
            }

            public double[] MeanSquares;
            public double WeightedSum;
            public double Loudness;
        }

        int m_gateLengthInFrames;
        int m_gateStepInFrames;

        /// <summary>
        /// Defaults only; the constructor always sets both.
        /// </summary>
        double m_fs = 44100;
        uint m_numChannels = 1;
        int[] m_indexToChannelMap;
        Biquad[,] m_kFilters;
    }
}
