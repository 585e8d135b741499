/*
 * Produces one low-frequency control value per Tick from a phase held in cycles (0 to 1) in
 * m_index. It shapes that phase with one of seven waveforms, remaps the result by polarity, and
 * scales it by a linear fade-in. Retrigger sets the phase and fade-in length and reseeds the
 * random source; call it before a run so those values take effect. Tick rereads
 * VelteNex.SampleRate and Pitch on every call, so rate changes apply on the next sample.
 */
using Alto;
using System;

namespace VelteNex.DSP
{
    public class LFO
    {
        public enum Shape
        {
            Pulse = 0, Random, SampleAndHold, SawDown, SawUp, Sine, Triangle, 
        }

        public enum Polarity
        {
            Both = 0, Negative, Positive
        }

        public Shape Waveform { get { return m_shape; }  set { m_shape = value; }  }
        public Polarity Pol { get { return m_polarity; } set { m_polarity = value; } }
        public float Pitch { get { return m_pitch; } set { m_pitch = value; } }
        public float Amplitude { get { return m_amp; } set { m_amp = value; } }
        public float Phase { get { return m_phase; } set { m_phase = value; } }
        public float Delay { get { return m_delay; } set { m_delay = value; } }
        public float FadeIn { get { return m_fadeIn; } set { m_fadeIn = value; } }

        MathUtils.KahanSum m_index = new MathUtils.KahanSum();
        float m_amp = 1.0f;
        float m_pitch = 1.0f;
        Shape m_shape = Shape.Sine;
        System.Random m_random = new System.Random();
        uint m_sampleIndex;
        float m_lastSHValue;
        float m_inc = 1.0f;
        float m_phase;
        float m_delay;
        float m_fadeIn;
        uint m_fadeInSamples;
        Polarity m_polarity;

        public void Retrigger()
        {
            // A fixed seed of 55 makes the Random and SampleAndHold sequences repeat identically
            // after every retrigger.
            m_random = new Random(55);
            // Phase is given in degrees and converted to cycles, e.g. 90 degrees gives a start
            // index of 0.25.
            m_index.Set(m_phase/360.0f);
            m_lastSHValue = (float)m_random.NextDouble();
            // Fade-in length in samples, e.g. FadeIn 0.5 s at 48000 Hz gives 24000 samples.
            m_fadeInSamples = (uint)(m_fadeIn*VelteNex.SampleRate);
            m_sampleIndex = 0;
        }

        public float Tick()
        {
            float x = 0.0f;

            // Increment in cycles per sample, e.g. Pitch 2 Hz at 48000 Hz gives about 0.0000417.
            m_inc = m_pitch / VelteNex.SampleRate;

            if (m_shape != Shape.Random)
            {
                // Wrapping happens before the output is computed, and at most once per Tick.
                // Random skips it because it never reads the phase.
                if (m_index.Sum > 1.0f)
                {
                    m_index.Minus(1.0f);
                    // SampleAndHold draws a new value only at each cycle wrap, so the value is
                    // held for one full period.
                    if (m_shape == Shape.SampleAndHold)
                    {
                        // get next random ..
                        m_lastSHValue = (float)m_random.NextDouble();
                    }
                }
            }

            switch (m_shape)
            {
                case Shape.Sine:
                    x = m_amp * MathUtils.FastSin(6.2831855f * m_index.Sum);
                    // Maps the sine from [-amp, amp] to [0.5 - amp/2, 0.5 + amp/2], e.g. [0, 1]
                    // when Amplitude is 1, matching the unipolar range of the other shapes.
                    x = 0.5f*(x + 1.0f);
                    break;
                case Shape.SawUp:
                    x = m_amp * m_index.Sum;
                    break;
                case Shape.SawDown:
                    x = m_amp * (1.0f - m_index.Sum);
                    break;
                case Shape.Pulse:
                    // Low for the first half of the cycle and high for the second.
                    if (m_index.Sum > 0.5f)
                    {
                        x = m_amp;
                    }
                    else
                    {
                        x = 0;
                    }
                    break;
                case Shape.Random:
                    // A fresh random value on every sample, unlike SampleAndHold.
                    x = (float)(m_amp * m_random.NextDouble());
                    break;
                case Shape.Triangle:
                    if (m_index.Sum < 0.5f)  // attack
                    {
                        x = m_amp * m_index.Sum / 0.5f;
                    }
                    else // decay
                    {
                        x = m_amp * (1 - ((m_index.Sum - 0.5f) / 0.5f));
                    }
                    break;
                case Shape.SampleAndHold:
                    // Returns the held draw in [0, 1) as is, without Amplitude scaling.
                    x = m_lastSHValue;
                    break;
            }

            // Treats x as unipolar [0, 1]. Both maps it to [-1, 1] and Negative to [-1, 0]; e.g.
            // 0.75 becomes 0.5 under Both and -0.25 under Negative.
            switch (m_polarity)
            {
                case Polarity.Both:
                    x = 2*x - 1;
                    break;
                case Polarity.Negative:
                    x = x - 1;
                    break;
                case Polarity.Positive:                    
                    break;
            }

            if (m_fadeIn > 0.0f)
            {
                if (m_sampleIndex < m_fadeInSamples)
                {
                    // Ramps from 0 on the first sample after Retrigger towards full level; from
                    // sample m_fadeInSamples on, x passes unchanged.
                    x *= ((float)m_sampleIndex / (float)m_fadeInSamples);
                }
            }

            // The phase advances after the output, so the first Tick after Retrigger plays the
            // exact start phase.
            m_index.Add(m_inc);
            ++m_sampleIndex;
            return x;
        }

    }
}
