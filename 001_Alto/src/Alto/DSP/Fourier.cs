/*
 * Provides in-place FFTs on float arrays of interleaved real/imaginary pairs, a real-input FFT
 * built on the complex one, and a magnitude/phase spectrum of a real signal. RealFFT forward runs
 * FFT first and then separates the half-size complex result. RealFFT backward does the separation
 * first and ends with the backward FFT, and neither direction rescales by 1/N. MagnitudeSpectrum
 * copies its input, runs RealFFT forward and reads the packed result, in which index 0 holds the
 * DC term and index 1 the Nyquist term.
 */
using System;
using System.Linq;
using TransformDirection = VelteNex.DSP.TransformDirection;

namespace Alto.DSP
{
    public class Fourier
    {
        private Fourier() { }

        // Inplace FFT routine from p. 507 of The Scientist and Engineer's Guide to Digital Signal Processing
        // by Steven W. Smith, Ph.D.
        // http://www.dspguide.com/ch12/2.htm
        static public void FFT(float[] fftBuffer, long fftFrameSize, TransformDirection direction)
        {
            float wr, wi, arg, temp, ur, ui, tr, ti;
            long i, bitm, j, le, le2, k;
            long sign = 0;
            // The direction only flips the sign of the twiddle's imaginary part.
            if (direction == TransformDirection.Forward)
            {
                sign = 1;
            }
            else // TransformDirection.Backwards
            {
                sign = -1;
            }

            // Bit-reversal permutation over complex pairs. i and j step by two because each
            // complex value takes two floats, so fftFrameSize counts complex values and the buffer
            // needs 2*fftFrameSize floats.
            for (i = 2; i < 2 * fftFrameSize - 2; i += 2)
            {
                for (bitm = 2, j = 0; bitm < 2 * fftFrameSize; bitm <<= 1)
                {
                    if ((i & bitm) != 0) j++;
                    j <<= 1;
                }
                // Swapping only when i < j exchanges each pair once instead of swapping it back.
                if (i < j)
                {
                    temp = fftBuffer[i]; fftBuffer[i] = fftBuffer[j]; fftBuffer[j] = temp;
                    temp = fftBuffer[i + 1]; fftBuffer[i + 1] = fftBuffer[j + 1]; fftBuffer[j + 1] = temp;
                }
            }

            // The added 0.5 before truncation absorbs results such as 2.9999 for a size of 8.
            long log2n = (long)(System.Math.Log(fftFrameSize) / System.Math.Log(2.0) + 0.5);

            for (k = 0, le = 2; k < log2n; k++)
            {
                le <<= 1;
                le2 = le >> 1;
                ur = 1.0f;
                ui = 0.0f;
                // le2>>1 is the number of complex values in half a butterfly group. In the first
                // stage le is 4, le2 is 2 and arg is π. In the next stage arg is π/2.
                arg = 3.14159265f / (le2 >> 1);
                wr = (float)System.Math.Cos(arg);
                wi = (float)(sign * System.Math.Sin(arg));
                for (j = 0; j < le2; j += 2)
                {
                    for (i = j; i < 2 * fftFrameSize; i += le)
                    {
                        tr = fftBuffer[i + le2] * ur - fftBuffer[i + le2 + 1] * ui;
                        ti = fftBuffer[i + le2] * ui + fftBuffer[i + le2 + 1] * ur;
                        fftBuffer[i + le2] = fftBuffer[i] - tr;
                        fftBuffer[i + le2 + 1] = fftBuffer[i + 1] - ti;
                        fftBuffer[i] += tr;
                        fftBuffer[i + 1] += ti;
                    }
                    // Rotates (ur, ui) by (wr, wi) to get the twiddle for the next offset inside
                    // the group.
                    tr = ur * wr - ui * wi;
                    ui = ur * wi + ui * wr;
                    ur = tr;
                }
            }
        }

        // Original function for RFFT. Fails on both the upper bin and some off other phase.
        // http://www.engineeringproductivitytools.com/stuff/T0001/PT10.HTM
        static public void RealFFT(float[] data, int N, TransformDirection direction)
        {
            // InitRealFFT

            float wlut = 0.5f;
            float str;

            // headLUT is 2π/N, the angle step between real-spectrum bins. The backward branch
            // negates it so the twiddles rotate the other way.
            float headLUT = 3.1415926536f / (float)(N >> 1);

            if (direction == TransformDirection.Forward) 
            {
                str = -0.5f;
                // The N real samples are read as N/2 complex pairs and transformed before being
                // split into one real spectrum.
                FFT(data, N >> 1, TransformDirection.Forward); /* Perform the half n complex fft    */
            }
            else
            {
                str = 0.5f;
                headLUT = -headLUT;
            }

            float w2sLUT = (float)System.Math.Sin(0.5f * headLUT);
            // -2·sin²(headLUT/2) equals cos(headLUT) - 1. The recurrence in the loop adds the
            // current value back, which advances the twiddle without calling Cos or Sin at each
            // step.
            float wrSTr = -2.0f * w2sLUT * w2sLUT;
            float wiSTr = (float)System.Math.Sin(headLUT);
            float temp;

            float wrLUT = 1.0f + wrSTr;
            float wiLUT = wiSTr;
            // Each pass handles mirror bins i and N/2 - i together. Complex bin 0 is handled after
            // the loop, and the middle bin N/4 is left as the FFT produced it.
            for (int i = 1; i < N >> 2; i++)
            {
                int i1, i2;
                float h1r, h1i, h2r, h2i;
                i1 = 2 * i;
                i2 = N - 2 * i;
                h1r = wlut * (data[i1] + data[i2]);    /* Compute DFT of two real functions */
                h1i = wlut * (data[i1 + 1] - data[i2 + 1]);    /* DFT is sum of DFT's of two */
                h2r = -str * (data[i1 + 1] + data[i2 + 1]);    /* functions of which one is imag: */
                h2i = str * (data[i1] - data[i2]);    /* sum = DFT(a+ib) = DFT(a)+i*DFT(b) */

                data[i1] = h1r + wrLUT * h2r - wiLUT * h2i;   /* Split two FFT's into one */
                data[i1 + 1] = h1i + wrLUT * h2i + wiLUT * h2r;
                data[i2] = h1r - wrLUT * h2r + wiLUT * h2i;   /* and order result properly */
                data[i2 + 1] = -h1i + wrLUT * h2i + wiLUT * h2r;

                temp = wrLUT;                   /* Next angle constants */
                wrLUT = wrLUT * wrSTr - wiLUT * wiSTr + wrLUT;
                wiLUT = wiLUT * wrSTr + temp * wiSTr + wiLUT;
            }

            // Forward packs the real DC value into data[0] and the real Nyquist value into
            // data[1].
            if (direction == TransformDirection.Forward) 
            {
                temp = data[0];
                data[0] = temp + data[1];
                data[1] = temp - data[1];
            }
            else
            {
                float h1r = data[0];
                data[0] = wlut * (h1r + data[1]);
                data[1] = wlut * (h1r - data[1]);

                // The backward result is not divided by N.
                FFT(data, N >> 1, TransformDirection.Backwards);
            }
        }

        // Returns FFT magnitudes and phases of real valued signal provided as non interleaved
        // The data structure is easily extractable to give back positive magnitudes and phases,
        // up to the Nyquist frequency/bin.
        static public Spectrum MagnitudeSpectrum(float[] data)
        {
            int length = data.Length;

            var work = new float[length];
            for (int i = 0; i < length; ++i) 
                work[i] = data[i];

            Fourier.RealFFT(work, length, TransformDirection.Forward);

            // Holds N/2+1 bins, from DC up to and including Nyquist.
            var spectrum = new Spectrum(length / 2 + 1);
            for (int i = 1; i < length / 2; i++)
            {
                var re = work[i * 2 + 0];
                var im = work[i * 2 + 1];

                spectrum.Magnitudes[i] = (float)System.Math.Sqrt(MathUtils.Sqr(re) + MathUtils.Sqr(im));
                spectrum.Phases[i] = (float)System.Math.Atan2(im, re);
            }
            // DC and Nyquist come packed as the real values in work[0] and work[1], so their
            // magnitudes are absolute values and their phases are 0.
            spectrum.Magnitudes[0] = (float)System.Math.Abs(work[0]);
            spectrum.Phases[0] = 0;

            spectrum.Magnitudes[length / 2] = (float)System.Math.Abs(work[1]);
            spectrum.Phases[length / 2] = 0;

            return spectrum;
        }
    }
}
