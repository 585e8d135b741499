/*
 * Implements a multi-voice chorus over one circular delay buffer. Each Tick writes the input, then
 * reads one interpolated tap per voice and mixes the summed taps with the dry input. Each tap's
 * delay is the base delay divided by the voice number, swung by that voice's LFO. The buffer size
 * and base delay are computed from DelayTime and VelteNex.SampleRate only in the constructor and
 * Reset, so a new DelayTime takes effect after Reset. Voices can grow the LFO array but never
 * shrinks it.
 */
using System;

namespace VelteNex.DSP
{
    public class Chorus
    {
        // used for making chorus kind of sound , refered to
        // http://music.columbia.edu/pipermail/music-dsp/1998-October/thread.html (search for "flanger")
        // and http://recherche.ircam.fr/pub/dafx98/index.html

        public enum ChorusShape
        {
            Sine = 0,
            Triangle = 1
        }
        
        public float DelayTime
        {
            get { return m_delayTime; }
            set { m_delayTime = value; }
        }

        public float PreDelay
        {
            get { return m_preDelay; }
            set { m_preDelay = value; }
        }

        public ChorusShape LFOShape
        {
            get { return m_lfoShape; }
            set
            {
                // Only LFOs created later by the Voices setter pick up the new shape; existing
                // ones keep the waveform they were built with.
                m_lfoShape = value;
            }
        }

        public float LFORate
        {
            get { return m_lfoRate; }
            set
            {
                m_lfoRate = value;
                // Updates every LFO in the array, including any beyond the active voice count, so
                // they match if Voices is raised again.
                for (int v = 0; v < m_lfo.Length; v++)
                {
                    m_lfo[v].Pitch = value;
                }
            }
        }

        public float LFOAmount
        {
            get { return m_lfoAmount; }
            set { m_lfoAmount = value; }
        }

        public float WetDryMix
        {
            get { return m_wetDryMix; }
            set { m_wetDryMix = value; }
        }

        public uint Voices
        {
            get { return m_voices; }
            set
            {
                // Growing appends LFOs set up as in the constructor; shrinking only lowers
                // m_voices and keeps the extra LFOs for later reuse.
                if (value > m_lfo.Length)
                {
                    uint oldLength = (uint)m_lfo.Length;
                    Array.Resize(ref m_lfo, (int)value);
                    for (uint v = oldLength; v < value; v++)
                    {
                        m_lfo[v] = new LFO();
                        m_lfo[v].Amplitude = 1.0f;
                        m_lfo[v].Pitch = m_lfoRate;
                        m_lfo[v].Phase = 360.0f / (v + 1);
                        m_lfo[v].Pol = LFO.Polarity.Both;
                        m_lfo[v].Waveform = (m_lfoShape == ChorusShape.Sine) ? LFO.Shape.Sine : LFO.Shape.Triangle;
                        m_lfo[v].Retrigger();
                    }
                }
                m_voices = value;
            }
        }

        private float m_lfoRate = 1.0f;
        private float m_lfoAmount = 50.0f;
        private float m_preDelay = 0.01f;
        private float m_delayTime = 1.0f;
        private uint m_voices = 4;
        private float m_wetDryMix = 50.0f;

        // shape of the LFO source that modulate the delay time
        private Chorus.ChorusShape m_lfoShape;

        private float[] m_buffer;
        private uint m_delayInSamples;

        private uint m_writeIndex;

        LFO[] m_lfo;

        public Chorus(uint voices, float delayTime, Chorus.ChorusShape lfoShape, float lfoRate, float lfoAmount, float wetDryMix)
        {
            m_delayTime = delayTime;

            m_delayInSamples = (uint)(delayTime * VelteNex.SampleRate);

            // The buffer holds twice the base delay, e.g. 0.02 s at 44100 Hz gives 882 delay
            // samples and a 1764-sample buffer. This lets voice 0's delay swing up to double the
            // base.
            uint bufferLength = (uint)(m_delayInSamples * 2.0f);
            m_buffer = new float[bufferLength];

            m_voices = voices;
            m_writeIndex = 0;

            m_wetDryMix = wetDryMix;

            m_lfoAmount = lfoAmount;

            m_lfoRate = lfoRate;

            m_lfoShape = lfoShape;

            m_lfo = new LFO[m_voices];

            for (uint v = 0; v < m_voices; v++)
            {
                m_lfo[v] = new LFO();

                m_lfo[v].Amplitude = 1.0f;
                m_lfo[v].Pitch = lfoRate;
                // Staggered start phases of 360, 180, 120 and 90 for the first four voices keep
                // the voices from moving together.
                m_lfo[v].Phase = 360.0f / (v + 1);

                m_lfo[v].Pol = LFO.Polarity.Both;

                if (m_lfoShape == ChorusShape.Sine)
                {
                    m_lfo[v].Waveform = LFO.Shape.Sine;
                }
                else
                {
                    m_lfo[v].Waveform = LFO.Shape.Triangle;
                }

                m_lfo[v].Retrigger();
            }
        }

        public void Reset()
        {
            m_delayInSamples = (uint)(m_delayTime * VelteNex.SampleRate);

            uint bufferLength = (uint)(m_delayInSamples * 2.0f);

            // Reallocates only when the size changed; otherwise it zeroes in place, so restarting
            // the write index at 0 reads silence rather than stale audio.
            if (bufferLength != m_buffer.Length)
            {
                m_buffer = new float[bufferLength];
            }
            else
            {
                for (int i = 0; i < m_buffer.Length; i++)
                {
                    m_buffer[i] = 0.0f;
                }
            }

            m_writeIndex = 0;

            // reset LFO
            for (uint v = 0; v < m_voices; v++)
            {
                m_lfo[v].Retrigger();
            }
        }

        public float Tick(float input)
        {
            // Writing before reading lets a tap whose delay is near zero read the current sample.
            m_buffer[m_writeIndex] = input;

            float totalOutput = 0.0f;

            for (uint v = 0; v < m_voices; v++)
            {
                // Voice v uses the base delay divided by v+1, scaled by 1 plus LFOAmount percent
                // of its LFO value. E.g. 882 samples, voice 1, amount 50 and LFO 0.5 give 441 *
                // 1.25 = 551.25 samples.
                float delayValues = ((float)m_delayInSamples / (v + 1)) * (1.0f + (m_lfoAmount / 100.0f) * m_lfo[v].Tick());
                float readIndex = (float)m_writeIndex - delayValues;

                // These two loops bring the fractional read position into [0, buffer length),
                // however far the delay overshoots.
                while (readIndex < 0.0f)
                {
                    readIndex += m_buffer.Length;
                }

                // wrap index around if index > length
                while (readIndex >= m_buffer.Length)
                {
                    readIndex -= m_buffer.Length;
                }

                float currentOutput;

                // if read index wrap around, ex: writeIndex is 3, and delay is 5
                // then readIndex will be 3 - 5 = -2, and since it's negative it need to be wrap around.
                // thus the readIndex may end up in middle position of the array being interpolate with the first
                // array index of the array which will create small sound artifact.
                if (readIndex > m_buffer.Length - 2)
                {
                    currentOutput = m_buffer[(uint)readIndex] + (m_buffer[0] - m_buffer[(uint)readIndex]) *
                                (readIndex - (float)Math.Truncate(readIndex));
                }
                else
                {
                    // Linear interpolation on the fractional part, e.g. readIndex 10.25 gives 0.75
                    // of sample 10 plus 0.25 of sample 11.
                    currentOutput = m_buffer[(uint)readIndex] + (m_buffer[(uint)readIndex + 1] - m_buffer[(uint)readIndex]) *
                                    (readIndex - (float)Math.Truncate(readIndex));
                }

                totalOutput += currentOutput;
            }

            // WetDryMix is a percentage. The wet part is the sum over all voices, not their
            // average, so more voices raise the wet level.
            float wet = m_wetDryMix / 100.0f;

            // final output
            float output = totalOutput * wet + input * (1.0f - wet);

            m_writeIndex++;

            if (m_writeIndex == m_buffer.Length)
            {
                m_writeIndex = 0;
            }

            return output;
        }
    }
}
