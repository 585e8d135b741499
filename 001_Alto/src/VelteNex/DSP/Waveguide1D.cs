using System;

namespace VelteNex.DSP
{
    /// <summary>
    /// Tube resonance: a delay line as long as the round trip of sound through a tube of Length cm
    /// (up to the maximum length given at construction), closed by a reflection that loses Damping,
    /// a one-pole low-pass at Lowpass Hz and a dispersion allpass. WetDryMix (0..1) blends the
    /// tube with the input.
    /// </summary>
    public class Waveguide1D
    {
        private const float SPEED_OF_SOUND_CM = 34300.0f;

        private readonly float m_sampleRate;
        private float[] m_line;
        private int m_writeIndex;
        private float m_lowpassState;
        private float m_allpassX1;
        private float m_allpassY1;

        public float Length { get; set; }
        public float Lowpass { get; set; }
        public float Damping { get; set; }
        public float Dispersion { get; set; }
        public float WetDryMix { get; set; }

        public Waveguide1D(float maxLength, float length, float lowpass, float damping, float dispersion, float sampleRate, float wetDryMix)
        {
            m_sampleRate = sampleRate;
            m_line = new float[(int)(2.0f * maxLength / SPEED_OF_SOUND_CM * sampleRate) + 2];
            Length = length;
            Lowpass = lowpass;
            Damping = damping;
            Dispersion = dispersion;
            WetDryMix = wetDryMix;
        }

        public void Reset()
        {
            Array.Clear(m_line, 0, m_line.Length);
            m_writeIndex = 0;
            m_lowpassState = 0.0f;
            m_allpassX1 = 0.0f;
            m_allpassY1 = 0.0f;
        }

        public float Tick(float input)
        {
            float delay = Math.Min(Math.Max(DelaySamples, 1.0f), m_line.Length - 1);
            float readPos = m_writeIndex - delay;
            if (readPos < 0)
            {
                readPos += m_line.Length;
            }
            int i0 = (int)readPos;
            int i1 = i0 + 1 == m_line.Length ? 0 : i0 + 1;
            float frac = readPos - i0;
            float tube = m_line[i0] + (m_line[i1] - m_line[i0]) * frac;

            // Reflection: inverted, damped, low-passed and dispersed before going back in.
            float coef = Math.Min((float)(2.0 * Math.PI * Math.Max(Lowpass, 0.0f) / m_sampleRate), 1.0f);
            m_lowpassState += coef * (tube - m_lowpassState);
            float reflected = -m_lowpassState * (1.0f - Math.Min(Math.Max(Damping, 0.0f), 1.0f)) * 0.999f;
            float a = Math.Min(Math.Max(Dispersion, 0.0f), 1.0f) * 0.9f;
            float dispersed = -a * reflected + m_allpassX1 + a * m_allpassY1;
            m_allpassX1 = reflected;
            m_allpassY1 = dispersed;

            m_line[m_writeIndex] = input + dispersed;
            if (++m_writeIndex == m_line.Length)
            {
                m_writeIndex = 0;
            }
            return input * (1.0f - WetDryMix) + tube * WetDryMix;
        }

        /// <summary>
        /// Samples until the resonance has decayed by 80 dB, used as a size hint for the tail.
        /// </summary>
        public int GetTailLength()
        {
            float loss = (1.0f - Math.Min(Math.Max(Damping, 0.0f), 1.0f)) * 0.999f;
            if (loss <= 0.0f)
            {
                return (int)DelaySamples;
            }
            double trips = Math.Log(1e-4) / Math.Log(loss);
            return (int)Math.Min(trips * DelaySamples, 60.0 * m_sampleRate);
        }

        private float DelaySamples
        {
            get { return 2.0f * Length / SPEED_OF_SOUND_CM * m_sampleRate; }
        }
    }
}
