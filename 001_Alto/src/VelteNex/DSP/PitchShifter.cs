/*
 * Pitch shifting runs one sample at a time: Tick stores each input in m_inFifo, returns a sample
 * from m_outFifo and calls ProcessFrame every hop samples. ProcessFrame windows the last frameSize
 * inputs and transforms them with Fourier.FFT. It then estimates each bin's true frequency from
 * its phase advance since the previous frame, moves magnitudes and frequencies to scaled bins, and
 * inverts the result. Windowed frames are summed in m_outputAccum, whose first hop samples become
 * the next block Tick reads. Phase history in m_lastPhase and m_sumPhase links the frames, so Init
 * must run before Tick; Reset clears that history along with the FIFOs and the accumulator.
 */
using System;

namespace VelteNex.DSP
{
    /// <summary>
    /// Phase-vocoder pitch shifter working sample by sample: frames of frameSize samples are taken
    /// every frameSize / overSampling samples, their partials are moved by the ratio and resynthesised
    /// by overlap-add. Output lags input by InitDelay samples. With formant preservation the
    /// spectral envelope stays in place while the partials move.
    /// </summary>
    public class PitchShifter
    {
        /// <summary>
        /// Partials at bin k move to bin round(k * ratio), so 1 leaves the pitch unchanged and 2
        /// raises it an octave.
        /// </summary>
        private float m_ratio = 1.0f;
        private int m_frameSize;
        private int m_overSampling;
        private int m_hop;
        private bool m_preserveFormants;

        private float[] m_inFifo;
        private float[] m_outFifo;
        private float[] m_outputAccum;
        private float[] m_window;
        private float[] m_fftBuffer;
        private float[] m_lastPhase;
        private float[] m_sumPhase;
        private float[] m_magnitude;
        private float[] m_frequency;
        private float[] m_envelope;
        private float[] m_synthMagnitude;
        private float[] m_synthFrequency;
        private int m_fifoPosition;

        /// <summary>
        /// With frameSize 1024 and overSampling 4 the lag is 1024 - 256 = 768 samples.
        /// </summary>
        public uint InitDelay { get { return (uint)(m_frameSize - m_hop); } }

        public void Init(float ratio, int frameSize, int overSampling, bool preserveFormants)
        {
            m_ratio = ratio;
            m_frameSize = frameSize;
            m_overSampling = overSampling;
            m_hop = frameSize / overSampling;
            m_preserveFormants = preserveFormants;

            int half = frameSize / 2 + 1;
            m_inFifo = new float[frameSize];
            m_outFifo = new float[frameSize];
            m_outputAccum = new float[2 * frameSize];
            m_fftBuffer = new float[2 * frameSize];
            m_lastPhase = new float[half];
            m_sumPhase = new float[half];
            m_magnitude = new float[half];
            m_frequency = new float[half];
            m_envelope = new float[half];
            m_synthMagnitude = new float[half];
            m_synthFrequency = new float[half];
            m_window = new float[frameSize];
            for (int i = 0; i < frameSize; i++)
            {
                m_window[i] = (float)(0.5 - 0.5 * Math.Cos(2.0 * Math.PI * i / frameSize));
            }
            Reset();
        }

        public void Reset()
        {
            Array.Clear(m_inFifo, 0, m_inFifo.Length);
            Array.Clear(m_outFifo, 0, m_outFifo.Length);
            Array.Clear(m_outputAccum, 0, m_outputAccum.Length);
            Array.Clear(m_lastPhase, 0, m_lastPhase.Length);
            Array.Clear(m_sumPhase, 0, m_sumPhase.Length);
            m_fifoPosition = (int)InitDelay;
        }

        public float Tick(float input)
        {
            m_inFifo[m_fifoPosition] = input;
            // The read index runs 0..hop-1 while writes run InitDelay..frameSize-1, so each call
            // hands out one of the hop samples ProcessFrame last produced.
            float output = m_outFifo[m_fifoPosition - InitDelay];
            m_fifoPosition++;

            if (m_fifoPosition >= m_frameSize)
            {
                // After hop samples the frame is full; the position returns to InitDelay because
                // ProcessFrame moves the newest InitDelay inputs to the front.
                m_fifoPosition = (int)InitDelay;
                ProcessFrame();
            }
            return output;
        }

        private void ProcessFrame()
        {
            int n = m_frameSize;
            int half = n / 2;
            double expected = 2.0 * Math.PI * m_hop / n;
            double binWidth = VelteNex.SampleRate / (double)n;

            for (int k = 0; k < n; k++)
            {
                m_fftBuffer[2 * k] = m_inFifo[k] * m_window[k];
                m_fftBuffer[2 * k + 1] = 0.0f;
            }
            Fourier.FFT(m_fftBuffer, n, TransformDirection.Forward);

            // Analysis: magnitude and true frequency (in bins) of each bin from its phase advance.
            for (int k = 0; k <= half; k++)
            {
                double re = m_fftBuffer[2 * k];
                double im = m_fftBuffer[2 * k + 1];
                double phase = Math.Atan2(im, re);
                // This is the deviation from the expected advance. For example, a partial 0.25 bin
                // above bin k with overSampling 4 deviates by 0.25 * 2pi / 4 = pi/8, which yields
                // a frequency of k + 0.25.
                double delta = phase - m_lastPhase[k] - k * expected;
                m_lastPhase[k] = (float)phase;
                delta -= 2.0 * Math.PI * Math.Round(delta / (2.0 * Math.PI));
                m_magnitude[k] = (float)(2.0 * Math.Sqrt(re * re + im * im));
                m_frequency[k] = (float)(k + delta * m_overSampling / (2.0 * Math.PI));
            }

            if (m_preserveFormants)
            {
                SmoothEnvelope(half);
            }

            // Move each partial to ratio times its bin.
            Array.Clear(m_synthMagnitude, 0, m_synthMagnitude.Length);
            Array.Clear(m_synthFrequency, 0, m_synthFrequency.Length);
            for (int k = 0; k <= half; k++)
            {
                // Math.Round rounds halves to even: with ratio 1.5, bin 11 (16.5) goes to 16 and
                // bin 13 (19.5) goes to 20.
                int target = (int)Math.Round(k * m_ratio);
                if (target > half)
                {
                    continue;
                }
                float magnitude = m_magnitude[k];
                if (m_preserveFormants && m_envelope[k] > 1e-9f)
                {
                    // Scales by the envelope at the destination over the envelope at the source,
                    // so the spectral shape stays at the original bins; a near-zero source
                    // envelope is left unscaled.
                    magnitude *= m_envelope[target] / m_envelope[k];
                }
                // When several source bins land on one target, only the loudest is kept, which
                // happens often for ratios below 1.
                if (magnitude > m_synthMagnitude[target])
                {
                    m_synthMagnitude[target] = magnitude;
                    m_synthFrequency[target] = m_frequency[k] * m_ratio;
                }
            }

            // Synthesis: accumulate phase from the new frequencies and rebuild a conjugate-symmetric
            // spectrum.
            for (int k = 0; k <= half; k++)
            {
                // This inverts the analysis step, turning frequency in bins back into a phase
                // advance per hop; empty bins have magnitude 0, so their phase does not matter.
                double delta = (m_synthFrequency[k] - k) * 2.0 * Math.PI / m_overSampling + k * expected;
                m_sumPhase[k] = (float)((m_sumPhase[k] + delta) % (2.0 * Math.PI));
                m_fftBuffer[2 * k] = (float)(m_synthMagnitude[k] * Math.Cos(m_sumPhase[k]));
                m_fftBuffer[2 * k + 1] = (float)(m_synthMagnitude[k] * Math.Sin(m_sumPhase[k]));
            }
            // Bins 1..n/2-1 are mirrored as complex conjugates so the inverse is real; only the
            // real parts are read afterwards.
            for (int k = half + 1; k < n; k++)
            {
                m_fftBuffer[2 * k] = m_fftBuffer[2 * (n - k)];
                m_fftBuffer[2 * k + 1] = -m_fftBuffer[2 * (n - k) + 1];
            }
            Fourier.FFT(m_fftBuffer, n, TransformDirection.Backwards);

            // The inverse transform is unscaled (n) and the magnitudes were doubled (2); Hann analysis
            // and synthesis windows overlapped overSampling times sum to 3/8 * overSampling.
            float scale = (float)(1.0 / (n * 2.0 * 0.375 * m_overSampling));
            for (int k = 0; k < n; k++)
            {
                m_outputAccum[k] += m_window[k] * m_fftBuffer[2 * k] * scale;
            }
            Array.Copy(m_outputAccum, m_outFifo, m_hop);
            // Shifts the accumulator left by hop and zeroes the vacated tail, ready for the next
            // frame's overlap-add.
            Array.Copy(m_outputAccum, m_hop, m_outputAccum, 0, n);
            Array.Clear(m_outputAccum, n, m_hop);
            // Keeps the newest InitDelay inputs as the start of the next frame, matching the
            // position Tick resets to.
            Array.Copy(m_inFifo, m_hop, m_inFifo, 0, (int)InitDelay);
        }

        /// <summary>
        /// Spectral envelope as a moving average of the magnitudes over a few hundred Hz, wide enough
        /// to bridge the harmonics of a voice.
        /// </summary>
        private void SmoothEnvelope(int half)
        {
            // At 44100 Hz and frameSize 1024 this gives 8 bins on each side, a 17-bin average, and
            // never less than 1.
            int width = Math.Max(1, (int)(350.0 * m_frameSize / VelteNex.SampleRate));
            for (int k = 0; k <= half; k++)
            {
                // Near the edges the span is cut rather than padded, so bin 0 averages only bins
                // 0..8.
                int from = Math.Max(0, k - width);
                int to = Math.Min(half, k + width);
                float sum = 0.0f;
                for (int j = from; j <= to; j++)
                {
                    sum += m_magnitude[j];
                }
                m_envelope[k] = sum / (to - from + 1);
            }
        }
    }
}
