/*
 * Computes radix-2 complex FFTs and inverse FFTs on interleaved float arrays, with real parts at
 * even indices and imaginary parts at odd ones, and derives a log-frequency power spectrum from
 * real samples. TsugiFFT2 forwards every call to a private Impl, whose constructor builds a
 * bit-reversal table and a twiddle-factor table for one transform length. A transform copies the
 * input into bit-reversed order, then runs in-place butterfly stages that walk the twiddle table
 * with one cursor. The data and both tables must therefore be sized for the same number of complex
 * points. The spectrum path zero-pads real input, transforms it and averages bin powers under
 * triangular weights around exponentially spaced centre frequencies.
 */
using System;
using System.Collections.Generic;

namespace VelteNex.DSP
{
    class TsugiFFT2
    {
        #region Public members

        public TsugiFFT2(int fftSize)
        {
            m_impl = new Impl(fftSize);
        }

        public void ComplexMul(out float outReal, out float outImg,
                float aReal, float aImg, float bReal, float bImg)
        {
            m_impl.ComplexMul(out outReal, out outImg, aReal, aImg, bReal, bImg);
        }

        public Tuple<float, float> ComplexMul(float aReal, float aImg,
                float bReal, float bImg)
        {
            return m_impl.ComplexMul(aReal, aImg, bReal, bImg);
        }

        /// <summary>
        /// Expects fftSize complex points as 2 * fftSize floats and returns a new array. The
        /// caller's array is left as it was, because the bit-reversal step copies before the
        /// butterflies write in place.
        /// </summary>
        public float[] FFT(float[] data)
        {
            return m_impl.FFT(data);
        }

        /// <summary>
        /// Takes the same layout and length as FFT. Conjugate twiddles and the final scaling make
        /// IFFT(FFT(x)) give back x up to rounding.
        /// </summary>
        public float[] IFFT(float[] data)
        {
            return m_impl.IFFT(data);
        }

        /// <summary>
        ///  Converts real data to complex data.
        /// </summary>
        /// <param name="data">data to be converted</param>
        public float[] RealToComplex(float[] data)
        {
            // No padding happens here: the output holds data.Length complex points, twice as many
            // floats as the input.
            return m_impl.RealToComplex(data, data.Length);
        }

        public float[] LogPowerSpectrum(float[] data,
                int realLengthAfterZeroPadding, int lengthOfOutput,
                float sampleRate)
        {
            // The FFT indexes tables built for the constructor's fftSize, so
            // realLengthAfterZeroPadding must equal that size and be at least data.Length.
            return m_impl.LogPowerSpectrum(
                    m_impl.FFT(m_impl.RealToComplex(data, realLengthAfterZeroPadding)),
                    lengthOfOutput, sampleRate);
        }

        #endregion

        #region Private types

        class Impl
        {
            public Impl(int fftSize)
            {
                m_fftSize = fftSize;
                m_ReverseBits = MakeReverseBits(fftSize);
                m_euler = CreateCache(fftSize);
            }

            public float[] FFT(float[] data)
            {
                return Butterfly(SwapReverseBit(data), 1);
            }

            public float[] IFFT(float[] data)
            {
                data = Butterfly(SwapReverseBit(data), -1);
                // data.Length counts floats, two per complex point, so 2 / data.Length is 1 / N.
                // For 8 floats, which is 4 points, each value is multiplied by 0.25.
                var scale = 2.0f / data.Length;
                for (int i = 0; i < data.Length; i++)
                {
                    data[i] *= scale;
                }

                return data;
            }

            public void ComplexMul(out float outReal, out float outImg,
                    float aReal, float aImg, float bReal, float bImg)
            {
                // Uses three multiplications instead of four. m2 - bImg*(aReal+aImg) expands to
                // aReal*bReal - aImg*bImg, and m2 + bReal*(aImg-aReal) expands to aReal*bImg +
                // aImg*bReal.
                float m1 = aReal;
                float m2 = m1 * (bReal + bImg);
                outReal = m2 - bImg * (m1 + aImg);
                outImg = m2 + bReal * (aImg - m1);
            }

            public Tuple<float, float> ComplexMul(float aReal, float aImg,
                    float bReal, float bImg)
            {
                float outReal, outImg;
                ComplexMul(out outReal, out outImg, aReal, aImg, bReal, bImg);
                return new Tuple<float, float>(outReal, outImg);
            }

            /// <summary>
            /// Works in place on data already in bit-reversed order and returns the same array.
            /// forward is 1 or -1; it multiplies each twiddle's imaginary part, so -1 uses
            /// conjugates for the inverse.
            /// </summary>
            public float[] Butterfly(float[] data, int forward)
            {
                int numComplexData = data.Length / 2;
                List<float> cache = m_euler;

                int i = 0;  // i is the cursor position of cache.

                // num is the butterfly span in floats and doubles each stage, and halfsize, twice
                // num, is the stride between groups. For 8 floats the stages are num 2 and 4.
                for (int size = numComplexData << 1, num = 2;
                        size > num; num <<= 1)
                {
                    int halfsize = num << 1;
                    float pha1 = cache[i++],
                            pha2 = cache[i++];

                    for (int j = 0; j < num; j += 2)
                    {
                        for (int k = j; k < size; k += halfsize)
                        {
                            int l = k + num;
                            Tuple<float, float> tpl = ComplexMul(pha1, pha2 * forward,
                                    data[l], data[l + 1]);
                            // data[l] is overwritten first, while data[k] still holds its old
                            // value, giving data[k] minus and plus twiddle * data[l].
                            data[l] = data[k] - tpl.Item1;
                            data[l + 1] = data[k + 1] - tpl.Item2;
                            data[k] = data[k] + tpl.Item1;
                            data[k + 1] = data[k + 1] + tpl.Item2;
                        }
                        // A stage reads num / 2 + 1 twiddle pairs but uses one fewer. This last
                        // read skips the extra pair CreateCache stores per stage, leaving the
                        // cursor on the next stage's first pair.
                        pha1 = cache[i++];
                        pha2 = cache[i++];
                    }

                }

                return data;
            }

            /// <summary>
            ///  Return a rearranged array so that data are in the order
            ///  of FFT butterfly operation.
            /// </summary>
            public float[] SwapReverseBit(float[] data)
            {
                List<int> reverseBits = m_ReverseBits;
                // reverseBits has fftSize entries, so every index lands inside both arrays only
                // when data carries exactly fftSize complex points.
                int length = data.Length / 2;
                float[] swappedArray = new float[data.Length];

                for (int i = 0; i < length; ++i)
                {
                    int ind = reverseBits[i] * 2;
                    int j = i * 2;
                    swappedArray[j] = data[ind];
                    swappedArray[j + 1] = data[ind + 1];
                }

                return swappedArray;
            }

            /// <summary>
            ///   This makes the index list that tells where each element
            ///   should be placed ahead of the butterfly operation.
            /// </summary>
            public List<int> MakeReverseBits(int size)
            {
                List<int> newList = new List<int>(new int[size]);
                newList[0] = 0;
                int mv = size >> 1;
                // Each pass copies the filled prefix shifted by mv, and mv halves each pass. For a
                // power-of-two size this gives bit-reversed indices; size 8 yields
                // 0,4,2,6,1,5,3,7.
                for (int i = 1; i < size; i <<= 1)
                {
                    for (int j = 0; j < i; ++j)
                    {
                        newList[j + i] = newList[j] + mv;
                    }
                    mv >>= 1;
                }
                return newList;
            }

            public List<float> CreateCache(int size)
            {
                List<float> euler = new List<float>();

                // Stages follow Butterfly's num sequence for 2 * size floats, and each stores 1 +
                // num / 2 pairs stepping by -2*pi/num from angle 0. For size 4 this gives
                // (1,0),(-1,0) then (1,0),(0,-1),(-1,0).
                for (int n = size << 1, num = 2; n > num; num <<= 1)
                {
                    //  cache angle (angle speed)
                    float rad = (float)(-2 * Math.PI / num);
                    float cSin = (float)Math.Sin(rad);
                    float cCos = (float)Math.Cos(rad);
                    float a1 = 1.0f, a2 = 0.0f;

                    //  Cache euler.
                    euler.Add(a1);
                    euler.Add(a2);
                    for (int i = 0; i < num; i += 2)
                    {
                        //  each time num changes
                        ComplexMul(out a1, out a2, a1, a2, cCos, cSin);
                        euler.Add(a1);
                        euler.Add(a2);
                    }
                }

                return euler;
            }

            public float[] LogPowerSpectrum(float[] data, int spectrumLength, float sampleRate)
            {
                // The output has one value centred on bin 0, followed by one per centre frequency;
                // there are spectrumLength - 1 centres, so spectrumLength values in all.
                int numOfBins = data.Length / 2;
                List<float> centerFreqs = Get1000CenterFrequencyScale(spectrumLength - 1, sampleRate);
                float[] dst = new float[spectrumLength];

                int ind = 0, itr = 0, prevBin = 0, // Data index
                        b = 0;    // Bin index

                // A frequency maps to bin floor(freq / sampleRate * numOfBins). At 48000 Hz with
                // 1024 bins, 1000 Hz falls in bin 21.
                int currentBin = (int)(centerFreqs[itr++] / sampleRate * numOfBins);

                Alto.MathUtils.KahanSum sum = new Alto.MathUtils.KahanSum();

                //  First element
                int count = currentBin - b;
                if (count < 3)
                {
                    int cur = b * 2;
                    float real = data[cur], img = data[cur + 1];
                    sum.Add(img * img);
                    sum.Add(real * real);
                }
                else
                {
                    int length = count;
                    --count;
                    int lv = count;
                    for (int i = b; i < currentBin - 1; ++i)
                    {
                        int cur = i * 2;
                        float real = data[cur], img = data[cur + 1];
                        // Falling ramp: with the first centre at bin 5, bins 0 to 3 get weights
                        // 4/4, 3/4, 2/4 and 1/4, and the total is later divided by 5.
                        sum.Add((real * real + img * img) * lv / count);
                        --lv;
                    }
                    // Assigning to Sum divides the accumulated total in place, turning it into a
                    // mean.
                    sum.Sum /= length;
                }
                dst[ind++] = sum.Sum;

                // Each pass shifts the window, so prevBin, b and currentBin are the previous,
                // current and next centre bins. The value for b joins a rising left ramp and a
                // falling right ramp.
                while (itr != centerFreqs.Count)
                {
                    prevBin = b;
                    b = currentBin;
                    currentBin = (int)(centerFreqs[itr++] / sampleRate * numOfBins);

                    sum.Reset();

                    //  Left
                    count = b - prevBin;
                    int l = 0;
                    // A left span under three bins adds bin b's power once and counts as 1.
                    // Otherwise, for prevBin 5 and b 10, bins 6 to 9 get 1/4, 2/4, 3/4 and 1, and
                    // l becomes 5.
                    if (count < 3)
                    {
                        int cur = b * 2;
                        float real = data[cur], img = data[cur + 1];
                        sum.Add(img * img);
                        sum.Add(real * real);
                        l = 1;
                    }
                    else
                    {
                        l = count;
                        --count;
                        int lv = 1;
                        for (int i = prevBin + 1; i < b; ++i)
                        {
                            int cur = i * 2;
                            float real = data[cur], img = data[cur + 1];
                            sum.Add((real * real + img * img) * lv / count);
                            ++lv;
                        }
                    }
                    count = currentBin - b;
                    if (count < 3)
                    {
                        int cur = b * 2;
                        float real = data[cur], img = data[cur + 1];
                        sum.Add(img * img);
                        sum.Add(real * real);
                        ++l;
                    }
                    else
                    {
                        l += count;
                        --count;
                        int lv = count;
                        for (int i = b; i < currentBin - 1; ++i)
                        {
                            int cur = i * 2;
                            float real = data[cur], img = data[cur + 1];
                            sum.Add((real * real + img * img) * lv / count);
                            --lv;
                        }
                    }

                    // l counts the bins spanned by both ramps, or 1 per short side; prevBin 5, b
                    // 10 and currentBin 15 divide by 10.
                    sum.Sum /= l;
                    dst[ind++] = sum.Sum;
                }

                prevBin = b;
                b = currentBin;

                sum.Reset();

                //  Last element
                count = b - prevBin;
                if (count < 3)
                {
                    int cur = b * 2;
                    float real = data[cur], img = data[cur + 1];
                    sum.Add(img * img);
                    sum.Add(real * real);
                }
                else
                {
                    int length = count;
                    --count;
                    int lv = 1;
                    for (int i = prevBin + 1; i < b; ++i)
                    {
                        int cur = i * 2;
                        float real = data[cur], img = data[cur + 1];
                        sum.Add((real * real + img * img) * lv / count);
                        ++lv;
                    }
                    sum.Sum /= length;
                }
                dst[ind++] = sum.Sum;

                return dst;
            }

            /// <summary>
            /// Gets the center frequencies of the log power spectrum.
            /// 
            /// The frequencies approach 20 kHz at the right end of the spectrum.
            /// 1000.0 Hz is at the center of the spectrum.
            /// 
            /// The frequencies will be calculated while avoiding aliasing
            /// if possible; i.e., they will approach half of the <paramref name="sampleRate"/>
            /// if it's lower than 20 kHz.
            /// </summary>
            /// <param name="numOfBins">
            /// the number of frequency bins.
            /// 
            /// This will give (<paramref name="numOfBins"/> - 1) fractional exponents
            /// from 0 to 1.
            /// </param>
            public List<float> Get1000CenterFrequencyScale(int numOfBins,
                    float sampleRate)
            {
                List<float> freqs = new List<float>(numOfBins);
                // Caps at half the sample rate below 40 kHz; for example, 16000 Hz gives a top of
                // 8000 Hz.
                float topFreq = Math.Min(sampleRate / 2.0f, 20000.0f);
                float indicesFactor = numOfBins - 1;

                for (int i = 0; i < numOfBins; i++)
                {
                    // Fractions run 0, 1/(numOfBins-1), ..., 1, so the first centre is 20 Hz and
                    // the last is topFreq.
                    float linearIndex = i / indicesFactor;
                    freqs.Add(IndexToExp(linearIndex, 20.0f, topFreq, 1000.0f));
                }

                return freqs;
            }

            private float IndexToExp(float linearIndex, float lowerBound = 20.0f,
                    float upperBound = 20000.0f, float midPoint = 1000.0f)
            {
                const float topLimit = 1.0f;
                const float bottomLimit = 0.0f;

                if (linearIndex >= topLimit)
                    return upperBound;
                else if (linearIndex <= bottomLimit)
                    return lowerBound;

                float baseValue, scaleFactor;

                GetExpBase(lowerBound, upperBound,
                        out baseValue, out scaleFactor, midPoint);

                // Computes (base^x - 1) * scaleFactor + lowerBound, which equals lowerBound at 0
                // and, by the choice of scaleFactor, upperBound at 1.
                return (float)(Math.Pow(baseValue, linearIndex) - 1.0) * scaleFactor
                        + lowerBound;
            }

            private void GetExpBase(float lowerBound, float upperBound,
                    out float baseValue, out float scaleFactor,
                    float midPoint = 1000.0f)
            {
                float lower = midPoint - lowerBound;
                float upper = upperBound - lowerBound;

                float mid = lower / upper;

                // Squaring the reciprocal minus one makes base^0.5 equal upper / lower - 1, so the
                // curve passes through midPoint at linearIndex 0.5 and reaches upperBound at 1.
                baseValue = (1.0f / mid - 1.0f) * (1.0f / mid - 1.0f);
                // With bounds 20 and 20000 and a midpoint of 1000, mid is about 0.049, baseValue
                // about 375.9 and scaleFactor about 53.3. Index 0.5 then gives (19.39 - 1) * 53.3
                // + 20, about 1000 Hz.
                scaleFactor = upper / (baseValue - 1.0f);
            }

            /// <summary>
            ///  Converts real data to complex data.
            /// </summary>
            /// <param name="realData">
            ///  real data to be converted to complex data
            /// </param>
            /// <param name="outputLength">
            ///  The length to be calculated and returned after padding with zeros
            ///  for an up coming FFT.
            /// </param>
            /// <returns>
            ///  Returns the complex data after zero padding.  The actual length
            ///  will be <paramref name="outputLength"/> * 2
            /// </returns>
            public float[] RealToComplex(float[] realData, int outputLength)
            {
                // The new array is zero-filled, so imaginary slots and everything past the input
                // stay zero. realData must not be longer than outputLength.
                float[] complexData = new float[outputLength * 2];

                for (int i = 0; i < realData.Length; ++i)
                    complexData[i * 2] = realData[i];

                return complexData;
            }

            #region Private members

            List<int> m_ReverseBits;
            List<float> m_euler;
            int m_fftSize;

            #endregion
        }

        #endregion

        #region Private members

        Impl m_impl;

        #endregion
    }
}
