using System;

namespace VelteNex.DSP
{
    /// <summary>
    /// Feedback echo. Feedback and Wet are percentages; the output blends the dry input with the
    /// delay line by Wet.
    /// </summary>
    public class Delay
    {
        private const float MAX_TAIL_SECONDS = 60.0f;

        private float[] m_buffer = new float[1];
        private int m_index;

        public float Feedback { get; set; }
        public float Wet { get; set; }

        public void Initialize(float time, float feedback, float wet)
        {
            m_buffer = new float[Math.Max(1, (int)(time * VelteNex.SampleRate))];
            m_index = 0;
            Feedback = feedback;
            Wet = wet;
        }

        public void Reset()
        {
            Array.Clear(m_buffer, 0, m_buffer.Length);
            m_index = 0;
        }

        public float Tick(float input)
        {
            float delayed = m_buffer[m_index];
            m_buffer[m_index] = input + delayed * Feedback * 0.01f;
            if (++m_index == m_buffer.Length)
            {
                m_index = 0;
            }
            float wet = Wet * 0.01f;
            return input * (1.0f - wet) + delayed * wet;
        }

        /// <summary>
        /// Samples of tail needed until the echoes fall below the trim point (-1, -2, -3 for RT20,
        /// RT40, RT60, i.e. trimPoint * 20 dB), capped at a minute.
        /// </summary>
        public static uint CalculateDelayedSamples(float time, float feedback, float dryWetMix, float trimPoint)
        {
            if (dryWetMix <= 0.0f)
            {
                return 0;
            }
            double repetitions = 1.0;
            float fb = feedback * 0.01f;
            if (fb > 0.0f)
            {
                repetitions += Math.Ceiling(trimPoint / Math.Log10(fb));
            }
            double samples = Math.Min(repetitions * time, MAX_TAIL_SECONDS) * VelteNex.SampleRate;
            return (uint)samples;
        }
    }
}
