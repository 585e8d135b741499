/*
 * Estimates one pitch value per block of mono audio with the YIN method. Extract cuts the input
 * into equal blocks and zero-pads the last one. Blocks whose decibel level is not above the noise
 * threshold get 0; the rest go through ACF, YIN_diff, YIN_CumNorm and YIN_GetMaxFrequency in that
 * order. ACF uses the class's own radix-2 complex FFT. Its twiddle tables and bit-reversal tables
 * are built on first need and cached in instance fields, so they only grow and are reused by later
 * calls.
 */
using System;
using System.Linq;
using ChannelMapping = AltoPlugIns.ChannelMapping;
using TransformDirection = VelteNex.DSP.TransformDirection;

/// <summary>
/// This class implements pitch detection with Yingram (using YIN).
/// 
/// http://audition.ens.fr/adc/pdf/2002_JASA_YIN.pdf
/// </summary>
namespace Alto.DSP
{
    public class PitchDetector
    {
        /// <summary>
        /// Only stores settings. minPitch and maxPitch bound the lag search, noiseThreshold is
        /// compared with a decibel level, and blockDuration times sampleRate sets the block length
        /// in samples.
        /// </summary>
        public PitchDetector(float minPitch, float maxPitch, float noiseThreshold, float blockDuration, float sampleRate)
        {
            m_minPitch = minPitch;
            m_maxPitch = maxPitch;
            m_noiseThreshold = noiseThreshold;
            m_blockDuration = blockDuration;
            m_sampleRate = sampleRate;
        }

        public float[] Extract(float[] data)
        {
            /// To do the analysis, we want a 2^n... so:
            uint frameLength = (uint)(m_blockDuration * m_sampleRate);
            // The length goes through MathUtils.NextPowerOf2 because ACF's FFT works on
            // power-of-two sizes. For example, 0.04 s at 44100 Hz gives 1764 samples, which is
            // expected to become 2048.
            frameLength = MathUtils.NextPowerOf2((int)frameLength);

            /// To make sure that we cover all data, we have to pad the end:
            uint numFrames = (uint)System.Math.Ceiling((float)data.Length / (float)frameLength);
            // The ceiling gives one entry per block, including a final partial block; 5000 samples
            // in 2048-sample blocks give 3 values.
            var pitchVal = new float[numFrames];

            for (uint f = 0; f < numFrames; ++f)
            {
                var dataChunk = new float[frameLength];
                uint offset = f * frameLength;
                for (uint i = 0; i < frameLength; ++i)
                {
                    // Indices past the end of data read as zero, padding the final block to full
                    // length.
                    if (offset + i < data.Length)
                        dataChunk[i] = data[offset + i];
                    else
                        dataChunk[i] = 0.0f;
                }

                float freq = 0.0f;
                // RMS returns decibels, so the threshold is in dB as well. Blocks at or below it
                // keep frequency 0.
                if (Alto.DSP.Level.RMS(dataChunk, 1, ChannelMapping.ITU) > m_noiseThreshold)
                {
                    var rACF = ACF(ref dataChunk);
                    int n = dataChunk.Length;
                    var difference = new float[n];
                    // n/2 is both the comparison window and the largest lag, so ins[n/2 + i] never
                    // passes index n - 1.
                    YIN_diff(dataChunk, rACF, n / 2, difference);

                    {
                        var d_primes = new float[n];
                        YIN_CumNorm(difference, n / 2, d_primes);

                        // The returned frequency comes from the lag with the smallest normalized
                        // difference, whatever the method name says.
                        freq = YIN_GetMaxFrequency(d_primes, n / 2);
                    }
                }
                pitchVal[f] = freq;
            }

            return pitchVal;
        }
        /// <summary>
        /// Computes the difference for lags 0 to n-1 from the autocorrelation r: r[0], plus a
        /// running energy term, minus twice r at that lag.
        /// </summary>
        private void YIN_diff(float[] ins, float[] r, int n, float[] difference)
        {
            // sum starts at r[0] and slides one sample per lag. It adds the square of the sample
            // at n+i and removes the square of the sample at i, so each lag gets the shifted
            // window's energy without re-summing.
            float sum = r[0];

            for (int i = 0; i < n; i++)
            {
                difference[i] = r[0] + sum - 2.0f * r[i];
                sum = sum + ins[n + i] * ins[n + i] - ins[i] * ins[i];
            }
        }

        /// Cumulative mean normalized difference function
        private void YIN_CumNorm(float[] difference, int n, float[] d_primes)
        {
            // sum accumulates difference[0..i], so each lag divides by a running total instead of
            // re-summing.
            float sum = difference[0];

            // Lag 0 is set to 1 rather than computed.
            d_primes[0] = 1.0f;

            for (int i = 1; i < n; i++)
            {
                sum += difference[i];

                // A zero running sum, as in a silent block, maps to 0 instead of dividing by zero.
                if (sum == 0.0f)
                {
                    d_primes[i] = 0.0f;
                }
                else
                {
                    // Each difference is weighted by its lag over the running sum. For example,
                    // differences {0, 3, 6} at i 2 give 2·6/9 ≈ 1.33.
                    d_primes[i] = i * difference[i] / sum;
                }
            }
        }

        private float YIN_GetMaxFrequency(float[] d_primes, int n)
        {
            // Lags are in samples, so the pitch bounds invert: at 44100 Hz, 80 Hz gives maxLag 551
            // and 500 Hz gives minLag 88. maxLag is capped at n so the search stays inside the
            // computed lags.
            int maxLag = (int)(m_sampleRate / m_minPitch);
            maxLag = System.Math.Min(maxLag, n);

            int minLag = (int)(m_sampleRate / m_maxPitch);

            int minIndex = 0;
            float min = 1e10f;
            // The strict < keeps the earliest lag when several lags share the minimum.
            for (int i = minLag; i < maxLag; ++i)
            {
                if (d_primes[i] < min)
                {
                    min = d_primes[i];
                    minIndex = i;
                }
            }

            // If the lag range is empty, minIndex stays 0 and the float division gives infinity.
            return m_sampleRate / minIndex;
        }

        /// <summary>
        /// Computes the autocorrelation by zero-padding the block to twice its length, squaring the
        /// FFT magnitudes and transforming back. The padding keeps the circular correlation from
        /// wrapping the block's end onto its start.
        /// </summary>
        public float[] ACF(ref float[] data)
        {
            ushort length = (ushort)data.Length;
            var tempData = new Complex[2 * length];
            var revData = new Complex[2 * length];
            /* Data windowing */
            for (int i = 0; i < length; i++)
            {
                tempData[i].Re = data[i];
                tempData[i].Im = 0.0f;
            }

            /* Set zeros */
            for (int i = length; i < 2 * length; i++)
            {
                tempData[i].Re = 0.0f;
                tempData[i].Im = 0.0f;
            }

            /* compute the FFT */
            this.ComplexFFT(tempData, 2 * length, TransformDirection.Forward);
            // revData now refers to the same array as tempData, so the power spectrum overwrites
            // the FFT in place. Each index reads only itself, so this is consistent.
            revData = tempData;
            /* compute the power spectrum */
            for (int i = 0; i < 2 * length; i++)
            {
                tempData[i].Re = (revData[i].Re * revData[i].Re) + (revData[i].Im * revData[i].Im);
                tempData[i].Im = 0.0f;
            }

            /* compute the inverse FFT of the power spectrum */
            this.ComplexFFT(tempData, 2 * length, TransformDirection.Backwards);

            /* ignore the imaginary part */
            var ret = new float[length];
            for (int i = 0; i < length; i++)
            {
                // Dividing by 2·length undoes the unscaled inverse transform. length/(length - i)
                // is integer division: it is 1 below length/2 and grows after that, so length 1024
                // and i 600 give 2.
                ret[i] = ((tempData[i].Re / (2 * length)) * (length / (length - i)));
            }

            return ret;
        }

        /// <summary>
        /// Radix-2 decimation-in-time FFT in place: the data is put into bit-reversed order, then
        /// log2(n) butterfly stages run, each doubling the span.
        /// </summary>
        public void ComplexFFT(Complex[] data, int length, TransformDirection direction)
        {
            // The tables must exist before the stage loop indexes them by level.
            this.SyncLookupTableLength(length);

            int n = length;
            int factors = MathUtils.Log2(n);

            // ReorderArray permutes by data.Length rather than by length, so callers pass a length
            // equal to the array length, as ACF does.
            this.ReorderArray(data);

            int span = 1; // 2^(stage - 1)

            // Column 0 of the tables holds twiddles at angle +π/lastSpan and column 1 at
            // -π/lastSpan. Forward uses column 0.
            int concurrency = direction == TransformDirection.Forward ? 0 : 1;
            for (int level = 1; level <= factors; level++)
            {
                int lastSpan = span;
                span <<= 1;

                double[] unReal = m_uRLookup[level, concurrency];
                double[] unImag = m_uILookup[level, concurrency];

                for (int j = 0; j < lastSpan; j++)
                {
                    float currentRe = (float)unReal[j];
                    float currentIm = (float)unImag[j];

                    // precursor and sibling are lastSpan apart. Each butterfly reads both values
                    // before writing either, so the stage runs in place.
                    for (int precursor = j; precursor < n; precursor += span)
                    {
                        int sibling = precursor + lastSpan;

                        float sibRe = (data[sibling].Re * currentRe) - (data[sibling].Im * currentIm);
                        float sibIm = (data[sibling].Re * currentIm) + (data[sibling].Im * currentRe);

                        float precRe = data[precursor].Re;
                        float precIm = data[precursor].Im;

                        // Compute butterfly based on the exponential notation of the DFT.
                        data[precursor].Re = precRe + sibRe;
                        data[precursor].Im = precIm + sibIm;
                        data[sibling].Re = precRe - sibRe;
                        data[sibling].Im = precIm - sibIm;
                    }
                }
            }
        }

        /// <summary>
        /// Reverses the lowest n bits and drops the rest; 0b001 with n 3 gives 0b100.
        /// </summary>
        private int ReverseBits(int bits, int n)
        {
            // From http://livepage.apple.com/documentation/Performance/Conceptual/vDSP_Programming_Guide/FourierTransforms/FourierTransforms.html
            int res = 0;
            for (int i = 0; i < n; i++)
            {
                res = (res << 1) + (bits & 1);
                bits >>= 1;
            }

            return res;
        }

        /// <summary>
        /// Assures that the lookup tables have the necessary length for doing a DFT of size <paramref name="length"/>.
        /// </summary>
        /// <param name="length">The desired length of the DFT.</param>
        private void SyncLookupTableLength(int length)
        {
            /// Check whether <paramref name="length"/> exceeds the maximum length we can currently support.
            if (length > m_lookupTableLength)
            {
                /// Max requested length is larger than the length of the lookup table - so make it larger
                int levels = (int)(System.Math.Ceiling(System.Math.Log(length, 2)));
                // levels is rounded up, so a length of 1500 builds tables for 2048. Only a larger
                // request triggers a rebuild; smaller later requests reuse the existing tables.
                this.InitializeComplexRotations(levels);

                m_lookupTableLength = length;
            }
        }

        /// <summary>
        /// Setting the length to -1 makes the next SyncLookupTableLength rebuild the tables.
        /// </summary>
        private void ClearLookupTables()
        {
            m_uRLookupF = null;
            m_uILookupF = null;

            m_uRLookup = null;
            m_uILookup = null;
            m_lookupTableLength = -1;
        }

        /// <summary>
        /// Initializes lookup tables to hold all complex roots of unity (aka twiddle factors) for doing a DFT of up to 
        /// 2^<paramref name="levels"/> length.
        /// </summary>
        /// <param name="levels">Defies the maximum length of the DFT. (Max length = 2^<paramref name="levels"/>).</param>
        private void InitializeComplexRotations(int levels)
        {
            // Level i serves the stage whose half-span is 2^(i-1). Row 0 is left null so that
            // level numbers index the arrays directly.
            int n = levels;

            /// Creation of lookuptables for DFT's
            m_uRLookup = new double[levels + 1, 2][];
            m_uILookup = new double[levels + 1, 2][];
            m_uRLookupF = new float[levels + 1, 2][];
            m_uILookupF = new float[levels + 1, 2][];

            int span = 1;
            for (int i = 1; i <= n; i++)
            {
                int lastSpan = span;
                span <<= 1;

                /* Set real (uR) and imaginary (uI) part of u to exp(i * pi/someGivenLength). */
                double uR = 1.0;
                double uI = 0.0;
                // Twiddle j of level i is exp(±iπj/lastSpan). For example, level 2 (lastSpan 2)
                // gives angles 0 and π/2.
                double angle = System.Math.PI / lastSpan * (+1);
                double wR = System.Math.Cos(angle);
                double wI = System.Math.Sin(angle);

                m_uRLookup[i, 0] = new double[lastSpan];
                m_uILookup[i, 0] = new double[lastSpan];
                m_uRLookupF[i, 0] = new float[lastSpan];
                m_uILookupF[i, 0] = new float[lastSpan];

                for (int j = 0; j < lastSpan; j++)
                {
                    m_uRLookup[i, 0][j] = uR;
                    m_uILookup[i, 0][j] = uI;

                    m_uRLookupF[i, 0][j] = (float)uR;
                    m_uILookupF[i, 0][j] = (float)uI;

                    /* Update u, with = u*w. */
                    double tempR = uR * wI + uI * wR;
                    // The new imaginary part is saved in tempR before uR is overwritten. Each step
                    // multiplies u by w, so the table fills by repeated rotation instead of fresh
                    // Cos/Sin calls.
                    uR = uR * wR - uI * wI;
                    uI = tempR;
                }

                /* Set real (uR) and imaginary (uI) part of u to exp(i * pi/someGivenLength). */
                uR = 1.0;
                uI = 0.0;
                angle = System.Math.PI / lastSpan * (-1);
                wR = System.Math.Cos(angle);
                wI = System.Math.Sin(angle);

                m_uRLookup[i, 1] = new double[lastSpan];
                m_uILookup[i, 1] = new double[lastSpan];
                m_uRLookupF[i, 1] = new float[lastSpan];
                m_uILookupF[i, 1] = new float[lastSpan];

                for (int j = 0; j < lastSpan; j++)
                {
                    m_uRLookup[i, 1][j] = uR;
                    m_uILookup[i, 1][j] = uI;

                    m_uRLookupF[i, 1][j] = (float)uR;
                    m_uILookupF[i, 1][j] = (float)uI;

                    /* Update u, with = u*w. */
                    double tempR = uR * wI + uI * wR;
                    uR = uR * wR - uI * wI;
                    uI = tempR;
                }
            }
        }

        /// <summary>
        /// Reorders the data part of <paramref name="DFTData"/> using bit-reversed permutation.
        /// Used for pre-permuting the input to the DFT, so that the in-place DFT produces the DFT spectrum in-order.
        /// </summary>
        /// <param name="DFTData"> </param>
        private void ReorderArray(Complex[] DFTData)
        {
            int n = DFTData.Length;
            // Uses the bit-reversal table for log2(n) bits, cached per bit count.
            int[] LUT = this.GetReversedBits(MathUtils.Log2(n));

            for (int i = 0; i < n; ++i)
            {
                int m = LUT[i];
                // Swapping only when m > i exchanges each pair once; a second swap would undo it.
                if (m > i)
                {
                    var data = DFTData[i];
                    DFTData[i] = DFTData[m];
                    DFTData[m] = data;
                }
            }
        }

        private int[] GetReversedBits(int numberOfBits)
        {
            // Tables are cached in slot numberOfBits - 1, so the 16-slot array covers 1 to 16
            // bits. A 2048-point transform uses 11 bits and slot 10.
            if (m_reversedBits[numberOfBits - 1] == null)
            {
                int maxBits = MathUtils.Pow2(numberOfBits);

                int[] reversedBits = new int[maxBits];
                for (int i = 0; i < maxBits; i++)
                {
                    int oldBits = i;
                    int newBits = 0;

                    for (int j = 0; j < numberOfBits; j++)
                    {
                        newBits = (newBits << 1) | (oldBits & 1);
                        oldBits >>= 1;
                    }

                    reversedBits[i] = newBits;
                }
                m_reversedBits[numberOfBits - 1] = reversedBits;
            }

            return m_reversedBits[numberOfBits - 1];
        }

        const int MaxLength = 65536;
        const int MinLength = 1;

        const int MaxBits = 16;
        const int MinBits = 0;

        double[,][] m_uRLookup;
        double[,][] m_uILookup;
        float[,][] m_uRLookupF;
        float[,][] m_uILookupF;

        /// <summary>
        /// Sized by MaxBits, which caps the bit-reversal permutation at 2^16 points.
        /// </summary>
        int[][] m_reversedBits = new int[MaxBits][];

        /// <summary>
        /// -1 means no tables have been built, so the first SyncLookupTableLength always builds
        /// them.
        /// </summary>
        int m_lookupTableLength = -1;

        /// <summary>
        /// Defaults only; the constructor replaces all of them.
        /// </summary>
        float m_minPitch = 80.0f;
        float m_maxPitch = 500.0f;
        float m_noiseThreshold = -30.0f;
        float m_sampleRate = 44100.0f;
        float m_blockDuration;    
    }
}
