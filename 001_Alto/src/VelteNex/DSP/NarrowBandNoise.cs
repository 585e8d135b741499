/*
 * Makes a band of noise around a center frequency by multiplying lowpassed white noise by a sine
 * at that frequency. The lowpass cutoff is set from the bandwidth, so the result spreads about
 * that width either side of the center. Tick reapplies cutoff and resonance every call, so the
 * setters take effect on the next sample.
 */
using System;

namespace VelteNex.DSP
{
    public class NarrowBandNoise
    {
        Noise m_noise = new Noise();
        /// <summary>
        /// The 24 dB ladder lowpass, so Q acts as ladder resonance.
        /// </summary>
        MultiModeFilter m_filter = new MultiModeFilter(MultiModeFilter.Type.Lowpass24dB);
        float m_centerFreq = 1000;
        float m_bandwidth = 200;
        float m_resonance = 1.0f;
        float m_index;

        public void SetCenterFrequency(float centerFreq)
        {
            m_centerFreq = centerFreq;
        }

        public void SetResonance(float resonance)
        {
            m_resonance = resonance;
        }

        public void SetBandwidth(float bandwidth)
        {
            m_bandwidth = bandwidth;
        }

        public NarrowBandNoise()
        {

        }

        public NarrowBandNoise(float centerFreq, float bandwidth, float resonance)
        {   
            m_centerFreq = centerFreq;
            m_bandwidth = bandwidth;
            m_resonance = resonance;
        }

        public float Tick()
        {
            // Normalized cutoff, e.g. bandwidth 200 Hz at 48000 Hz gives about 0.00417.
            m_filter.Fc = m_bandwidth / VelteNex.SampleRate;
            m_filter.Q = m_resonance;
            float y = m_filter.Process(m_noise.Tick());
            // Sine phase in cycles, kept within [0, 1) so precision stays fine over long runs.
            float outputValue = (float)System.Math.Sin(2 * Math.PI * m_index);
            // Phase step in cycles, e.g. 1000 Hz at 48000 Hz gives about 0.0208 per sample.
            m_index += (float)(m_centerFreq / VelteNex.SampleRate);
            m_index -= (float)Math.Floor(m_index);
            return outputValue * y;
        }
    }
}
