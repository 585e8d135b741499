/*
 * Runs in-place Fourier transforms on float arrays that store complex values as interleaved real
 * and imaginary pairs. FFT is a radix-2 complex transform: it first reorders the values by
 * bit-reversed index, then runs log2(N) butterfly stages. RealFFT treats N real samples as N/2
 * complex values. Going forward it calls FFT and then separates the two packed spectra; going
 * backward it does the separation first and calls FFT last. MagnitudeSpectrum copies a signal,
 * runs the forward RealFFT and turns the packed result into per-bin magnitudes and phases.
 */
using System;
using Alto;
using Alto.DSP;

namespace VelteNex.DSP
{
    public class Fourier
    {
        const int MaxLength = 65536;
        const int MinLength = 1;
        const int MaxBits = 16;
        const int MinBits = 0;

        /// <summary>
        /// The private constructor blocks instances; every method here is static.
        /// </summary>
        private Fourier()
        {
        }

        /// <summary>
        /// A Discrete Fourier Transform implementation.
        /// </summary>
        /// <param name="fftBuffer">an array of alternating real and imaginary parts.</param>
        /// <param name="fftFrameSize">the number of complex numbers in the input.</param>
        /// <param name="direction">the transform direction.</param>
        public static void FFT(float[] fftBuffer, long fftFrameSize, TransformDirection direction)
        {
            float wr, wi, arg, temp;
            float tr, ti, ur, ui;
            long i, bitm, j, le, le2, k;
            long sign;

            // Forward uses a positive sign in the twiddle sine and backward a negative one;
            // neither direction scales the result by 1/N.
            if (direction == TransformDirection.Forward)
            {
                sign = 1;
            }
            else
            {
                sign = -1;
            }

            // Float indexes step by 2, one complex value per step, and j is built as the
            // bit-reversal of i's complex index: for N = 8, i = 2 (complex 1, binary 001) gives j
            // = 8 (complex 4, binary 100). Complex 0 and N-1 are their own reversals, so the loop
            // skips them.
            for (i = 2; i < 2 * fftFrameSize - 2; i += 2)
            {
                for (bitm = 2, j = 0; bitm < 2 * fftFrameSize; bitm <<= 1)
                {
                    if ((i & bitm) != 0) j++;
                    j <<= 1;
                }
                // Swapping only when i < j moves each pair once; swapping again at the mirrored
                // index would undo the first swap.
                if (i < j)
                {
                    temp = fftBuffer[i];
                    fftBuffer[i] = fftBuffer[j];
                    fftBuffer[j] = temp;
                    temp = fftBuffer[i + 1];
                    fftBuffer[i + 1] = fftBuffer[j + 1];
                    fftBuffer[j + 1] = temp;
                }
            }

            // The stage count is log2 of the frame size rounded to the nearest integer, so the
            // butterfly stages expect a power-of-two size; 1024 gives 10 stages.
            long max = (long)(Math.Log((double)fftFrameSize) / Math.Log(2.0) + .5);

            // le is the span of a butterfly group in floats and doubles each stage to 4, 8, 16 and
            // so on; le2 is half of it, the distance to each butterfly's partner.
            for (k = 0, le = 2; k < max; k++)
            {
                le <<= 1;
                le2 = le >> 1;
                ur = 1.0F;
                ui = 0.0F;
                // le2 >> 1 is the number of complex points in half a group, so the twiddle step is
                // pi on the first stage and pi/2 on the second.
                arg = (float)Math.PI / (le2 >> 1);
                wr = (float)(Math.Cos((double)arg));
                wi = (float)(sign * Math.Sin((double)arg));
                // ur, ui start at 1 + 0i and are rotated by wr, wi after each position j, so all
                // butterflies at the same position in their groups share one twiddle factor.
                for (j = 0; j < le2; j += 2)
                {
                    for (i = j; i < 2 * fftFrameSize; i += le)
                    {
                        // t is the partner times the twiddle; the partner becomes x - t before x
                        // becomes x + t, because both results need the old x.
                        tr = fftBuffer[i + le2] * ur - fftBuffer[i + le2 + 1] * ui;
                        ti = fftBuffer[i + le2] * ui + fftBuffer[i + le2 + 1] * ur;
                        fftBuffer[i + le2] = fftBuffer[i] - tr;
                        fftBuffer[i + le2 + 1] = fftBuffer[i + 1] - ti;
                        fftBuffer[i] += tr;
                        fftBuffer[i + 1] += ti;
                    }
                    tr = ur * wr - ui * wi;
                    ui = ur * wi + ui * wr;
                    ur = tr;
                }
            }
        }

        /// <summary>
        /// In-place FFT for float array.
        /// </summary>
        public static void RealFFT(float[] data, int N, TransformDirection direction)
        {
            float c1 = 0.5f, c2;
            // N counts real values, so the complex transform has N / 2 points; N = 8 gives theta =
            // pi/4.
            float theta = (float)Math.PI / (N / 2);

            if (direction == TransformDirection.Forward)
            {
                c2 = -0.5f;
                FFT(data, N / 2, direction);
            }
            else
            {
                c2 = 0.5f;
                theta = -theta;
            }
            // wpr = -2 sin²(theta/2) equals cos(theta) - 1 and wpi = sin(theta); the loop advances
            // wr, wi by this rotation each step, starting from cos(theta), sin(theta), instead of
            // calling sin and cos every time.
            float wtemp = (float)Math.Sin(0.5 * theta);
            float wpr = -2.0f * wtemp * wtemp;
            float wpi = (float)Math.Sin(theta);
            float wr = 1.0f + wpr;
            float wi = wpi;
            float wis;
            int i1, i2, i3, i4;
            float h1r, h1i, h2r, h2i;
            // Each step pairs bin i with its mirror N/2 - i (float index N - 2i), splits them into
            // the parts h1 and h2 and writes both bins back.
            for (int i = 1; i < N / 4; i++)
            {
                i1 = 2 * i;
                i2 = N - 2 * i;
                h1r = c1 * (data[i1] + data[i2]);
                h1i = c1 * (data[i1 + 1] - data[i2 + 1]);
                h2r = -c2 * (data[i1 + 1] + data[i2 + 1]);
                h2i = c2 * (data[i1] - data[i2]);
                data[i1] = h1r + wr * h2r - wi * h2i;
                data[i1 + 1] = h1i + wr * h2i + wi * h2r;
                data[i2] = h1r - wr * h2r + wi * h2i;
                data[i2 + 1] = -h1i + wr * h2i + wi * h2r;
                wis = wr;
                wr = wis * wpr - wi * wpi + wr;
                wi = wi * wpr + wis * wpi + wi;
            }

            // Bin 0 and the Nyquist bin are both real, so the forward result packs them into
            // data[0] and data[1]; the backward branch unpacks them with a 0.5 factor before the
            // inverse FFT.
            if (direction == TransformDirection.Forward) 
            {
                float temp = data[0];
                data[0] = temp + data[1];
                data[1] = temp - data[1];
            } 
            else 
            {
                float temp = data[0]; 
                data[0] = c1 * (temp + data[1]);
                data[1] = c1 * (temp - data[1]);
                Fourier.FFT(data, N / 2, TransformDirection.Backwards);
            }
        }


        /// <summary>
        /// Tranforms a real valued signal in the time-domain to a spectrogram
        /// in the frequency domain (using the discrete Fourier transform).
        /// </summary>
        /// <param name="data">data array.</param>
        /// <returns>a Spectrum.</returns>
        public static Spectrum MagnitudeSpectrum(float[] data)
        {
            int spectrumSize = data.Length;
            float[] buffer;
            Spectrum spectrum;

            // RealFFT overwrites its input, so working on a copy leaves the caller's array
            // unchanged.
            buffer = new float[spectrumSize];

            for (int i = 0; i < spectrumSize; i++)
            {
                buffer[i] = data[i];
            }

            Fourier.RealFFT(buffer, spectrumSize, TransformDirection.Forward);

            // N samples give N/2 + 1 bins; 1024 samples give 513 bins, numbered 0 through 512.
            spectrum = new Spectrum(spectrumSize / 2 + 1);

            // Bins 1 to N/2 - 1 come from interleaved pairs; bins 0 and N/2 are filled after the
            // loop from the packed slots.
            for (int i = 1; i < spectrumSize / 2; i++)
            {
                float real, imag;

                real = buffer[i * 2];
                imag = buffer[i * 2 + 1];

                spectrum.Magnitudes[i] = (float)Math.Sqrt(MathUtils.Sqr(real) + MathUtils.Sqr(imag));
                spectrum.Phases[i] = (float)Math.Atan2(imag, real); //angle of complex point.
            }

            // buffer[0] holds the real DC value and buffer[1] the real Nyquist value; taking
            // absolute values drops their sign, so their phases are set to 0.
            spectrum.Magnitudes[0] = (float)Math.Abs(buffer[0]);
            spectrum.Phases[0] = 0;

            spectrum.Magnitudes[spectrumSize / 2] = (float)Math.Abs(buffer[1]);
            spectrum.Phases[spectrumSize / 2] = 0;


            return spectrum;
        }
    }
}
