/*
 * Synthesizes one short chirp sample by sample. A decaying noise burst and a brief downward sine
 * sweep are summed, run through four weighted band-pass resonators in parallel, then through a
 * final band-pass. Tick advances a shared sample index. IsFinished turns true once that index has
 * passed both the noise length and the sweep length.
 */
using System;

namespace VelteNex.DSP
{
    public class Chirp
    {
        private Noise m_noise = new Noise();
        /// <summary>
        /// Field defaults read VelteNex.SampleRate at construction; the constructor overwrites the
        /// noise length with the requested duration anyway.
        /// </summary>
        private uint m_noiseLength = (uint)(0.4f * VelteNex.SampleRate);
        private uint m_chirpLength = (uint)(0.01f * VelteNex.SampleRate);
        private uint m_index;
        private bool m_bDone;

        private Bandpass bpFormant1;
        private Bandpass bpFormant2;
        private Bandpass bpFormant3;
        private Bandpass bpFormant4;
        private Bandpass bpFinal = new Bandpass(2500.0f, 0.5f);

        public Chirp(float tone, float duration)
        {
            bpFormant1 = new Bandpass(tone * 4600.0f, 5.0f);
            bpFormant2 = new Bandpass(tone * 7200.0f, 5.0f);
            bpFormant3 = new Bandpass(tone * 480.0f, 7.0f);
            bpFormant4 = new Bandpass(tone * 720.0f, 8.0f);

            m_noiseLength = (uint)(duration * VelteNex.SampleRate);
            m_chirpLength = (uint)(0.01f * VelteNex.SampleRate);

            m_bDone = false;
        }

        public bool IsFinished()
        {
            return m_bDone;
        }

        public float Tick()
        {
            float noise = 0.0f;

            if (m_index < m_noiseLength)
            {
                // The envelope falls linearly from 1 at the first sample to 0 at the end, and the
                // two squarings raise it to the fourth power; halfway through it is 0.5^4 =
                // 0.0625.
                float environment = 1.0f - ((float)m_index / (float)m_noiseLength);
                environment *= environment;
                environment *= environment;
                noise = m_noise.Tick() * environment;

                noise *= 0.5f;
            }

            // chirp
            float chirp = 0.0f;

            if (m_index < m_chirpLength)
            {
                float environment = 1.0f - ((float)m_index / (float)m_chirpLength);

                // The sweep frequency falls from 7020 Hz at index 0 toward 20 Hz as the envelope
                // drops. It lasts 0.01 s of samples, e.g. 441 samples at 44100 Hz.
                float frequency = 20.0f + 7000.0f * environment;
                // The phase uses the sample index divided by the sample rate.
                chirp = environment * (float)Math.Sin(2.0f * Math.PI * frequency * m_index / VelteNex.SampleRate);
            }

            float input = noise + chirp;

            // resonators
            float output = 2.0f * bpFormant1.Tick(input) + 2.0f * bpFormant2.Tick(input) + 1.2f * bpFormant3.Tick(input) + 2.5f * bpFormant4.Tick(input);

            output = bpFinal.Tick(output);

            m_index++;

            // The index keeps counting if Tick is called after this point; the noise and sweep are
            // then zero, so the output is only the resonators ringing out on silence.
            if (m_index >= m_chirpLength && m_index >= m_noiseLength)
            {
                m_bDone = true;
            }

            return output;
        }
    }
}
