/*
 * Implements a compressor working in place on interleaved blocks. The input is scaled by a
 * pre-gain, and an envelope detector gives a level per frame, taking the louder of left and right
 * for stereo. Each frame is then scaled by a gain reduction from a soft-knee static curve and by a
 * post-gain. Process uses fixed dB settings, while the other overload and ProcessMono take
 * ModulationValues that are ticked per sample. Detectors 0 and 1 keep state between calls, so
 * blocks must arrive in order.
 */
using Alto;

namespace VelteNex.DSP
{
    public class Compressor
    {
        /// <summary>
        /// Every detector is built with this mode; Reset rebuilds them with its current value, so a
        /// change applies after Reset.
        /// </summary>
        public EnvelopeDetector.DetectionMode m_detectMode;
        EnvelopeDetector[] m_EnvelopeDetector;

        float m_threshold = -10.0f;
        float m_ratio = 1.0f;
        float m_knee = 0.2f;
        float m_preGain;
        float m_postGain;
        float m_attackTime = 10.0f;
        float m_releaseTime = 50.0f;
        float m_lookaheadTime;

        public Compressor(float threshold,
                          float ratio,
                          float knee,
                          float preGain,
                          float postGain,
                          float attackTime,
                          float releaseTime,
                          float lookAhead,
                          float sampleRate,
                          EnvelopeDetector.DetectionMode detectMode)
        {
            m_threshold = threshold;
            m_ratio = ratio;
            m_knee = knee;

            m_preGain = preGain;
            m_postGain = postGain;

            m_attackTime = attackTime;
            m_releaseTime = releaseTime;

            m_lookaheadTime = lookAhead;

            m_detectMode = detectMode;

            m_EnvelopeDetector = new EnvelopeDetector[6];

            for (int i = 0; i < 6; i++)
            {
                // Attack and release are scaled by 0.001, so the defaults of 10 and 50 become 0.01
                // and 0.05.
                m_EnvelopeDetector[i] = new EnvelopeDetector(attackTime * 0.001f, releaseTime * 0.001f, sampleRate, m_detectMode);
            }
        }

        public void Reset()
        {
            for (int i = 0; i < 6; i++)
            {
                // Rebuilding the detectors clears their state and picks up the current
                // VelteNex.SampleRate rather than the rate given to the constructor.
                m_EnvelopeDetector[i] = new EnvelopeDetector(m_attackTime * 0.001f, m_releaseTime * 0.001f, VelteNex.SampleRate, m_detectMode);
            }
        }

        public float[] Process(float[] data, uint numChannels)
        {
            float postGain = Converter.DBToLinear(m_postGain);
            // The knee width is a fraction of the threshold's magnitude, centred on the threshold:
            // threshold -10 dB with knee 0.2 gives a 2 dB knee from -11 to -9 dB.
            float knee = (float)System.Math.Abs(m_threshold * m_knee);
            float kneeMin = m_threshold - knee / 2.0f;
            float kneeMax = m_threshold + knee / 2.0f;

            float preGainLevel = Converter.DBToLinear(m_preGain);

            // apply pre-gain
            if (preGainLevel != 1.0f)
            {
                for (int i = 0; i < data.Length; i++)
                {
                    data[i] *= preGainLevel;
                }
            }

            // Envelope detection
            // ------------------

            float[][] sidechainEnv = new float[numChannels][];

            // Stereo runs each channel through its own detector and keeps the larger envelope per
            // frame in channel 0's array, so both channels get the same gain reduction.
            if (numChannels == 2)
            {
                float[][] split;
                DeinterleaveBuffer(data, out split, (int)numChannels);

                m_EnvelopeDetector[0].GetEnvelope(split[0], out sidechainEnv[0]);
                m_EnvelopeDetector[1].GetEnvelope(split[1], out sidechainEnv[1]);

                // find the max value between the two arrays
                for (int i = 0; i < sidechainEnv[0].Length; i++)
                {
                    sidechainEnv[0][i] = System.Math.Max(sidechainEnv[0][i], sidechainEnv[1][i]);
                }
            }
            else if (numChannels == 1)
            {
                m_EnvelopeDetector[0].GetEnvelope(data, out sidechainEnv[0]);
            }

            uint inputSampleCount = 0;
            uint outputSampleCount = 0;
            int i2;

            // Walks one frame at a time: inputSampleCount indexes the interleaved data, and
            // outputSampleCount indexes the per-frame envelope.
            while (inputSampleCount < data.Length)
            {
                // convert to dB
                float input = Converter.LinearToDB(sidechainEnv[0][outputSampleCount]);

                // static curve; ratio mx + b (threshold) + knee
                float gainDB = 1.0f - 1.0f / m_ratio;

                // calculate gain reduction
                float attenuation;

                // soft knee between threshold - knee/2...threshold+knee
                if (knee > 0 && input > kneeMin && input < kneeMax)
                {
                    // Inside the knee the slope is scaled by half the fraction of the knee already
                    // crossed. E.g. threshold -10, knee 2, input -10 dB and ratio 4 give 0.75 *
                    // 0.25 = 0.1875, times (kneeMin - input) = -1, so -0.1875 dB.
                    gainDB *= (float)((input - kneeMin) / knee * 0.5);
                    attenuation = gainDB * (float)(kneeMin - input);
                }
                else
                {
                    // Outside the knee, levels below threshold give a positive value that is
                    // clamped to 0 dB. For input -4 dB, threshold -10 and ratio 4, the result is
                    // 0.75 * -6 = -4.5 dB.
                    attenuation = gainDB * (m_threshold - input);
                    if (attenuation > 0) attenuation = 0;
                }

                // The dB reduction becomes one linear factor, applied equally to every channel of
                // the frame.
                attenuation = Converter.DBToLinear(attenuation);

                // apply gain reduction and post-gain
                for (i2 = 0; i2 < numChannels; ++i2)
                    data[inputSampleCount + i2] = (data[inputSampleCount + i2] * attenuation) * postGain;

                // increment counters - jump a frame for multichannel
                inputSampleCount += numChannels;
                outputSampleCount++;
            }

            return data;
        }

        public float[] Process(float[] data, uint numChannels, ModulationValues preGain, ModulationValues postGain)
        {
            float knee = (float)System.Math.Abs(m_threshold * m_knee);
            float kneeMin = m_threshold - knee / 2.0f;
            float kneeMax = m_threshold + knee / 2.0f;

            uint dataLength = (uint)data.Length;

            for (uint i = 0; i < dataLength; i++)
            {
                // The pre-gain modulation advances once per interleaved sample, so in stereo it
                // moves twice per frame.
                data[i] *= preGain.Tick((x) => Converter.DBToLinear(x));
            }

            // Envelope detection
            // ------------------
            float[][] sidechainEnv = new float[numChannels][];

            if (numChannels == 2)
            {
                float[][] split;
                DeinterleaveBuffer(data, out split, (int)numChannels);

                m_EnvelopeDetector[0].GetEnvelope(split[0], out sidechainEnv[0]);
                m_EnvelopeDetector[1].GetEnvelope(split[1], out sidechainEnv[1]);

                // find the max value between the two arrays
                for (int i = 0; i < sidechainEnv[0].Length; i++)
                {
                    sidechainEnv[0][i] = System.Math.Max(sidechainEnv[0][i], sidechainEnv[1][i]);
                }
            }
            else if (numChannels == 1)
            {
                m_EnvelopeDetector[0].GetEnvelope(data, out sidechainEnv[0]);
            }

            uint inputSampleCount = 0;
            uint outputSampleCount = 0;
            
            while (inputSampleCount < dataLength)
            {
                // convert to dB
                float input = Converter.LinearToDB(sidechainEnv[0][outputSampleCount]);

                // static curve; ratio mx + b (threshold) + knee
                float gainDB = 1.0f - 1.0f / m_ratio;

                // calculate gain reduction
                float attenuation;

                // soft knee between threshold - knee/2...threshold+knee
                if (knee > 0 && input > kneeMin && input < kneeMax)
                {
                    gainDB *= (float)((input - kneeMin) / knee * 0.5);
                    attenuation = gainDB * (float)(kneeMin - input);
                }
                else
                {
                    attenuation = gainDB * (m_threshold - input);
                    if (attenuation > 0) attenuation = 0;
                }

                attenuation = Converter.DBToLinear(attenuation);

                // apply gain reduction and post-gain
                for (int i2 = 0; i2 < numChannels; ++i2)
                {
                    // Post-gain is ticked per channel sample inside the frame, while attenuation
                    // is computed once per frame.
                    float pg = postGain.Tick((x) => Alto.AudioUtils.DBToAmp(x));
                    data[inputSampleCount + i2] *= attenuation * pg;
                }

                // increment counters - jump a frame for multichannel
                inputSampleCount += numChannels;
                outputSampleCount++;
            }

            return data;
        }

        public float[] ProcessMono(float[] data, ModulationValues preGain, ModulationValues postGain)
        {
            float knee = (float)System.Math.Abs(m_threshold * m_knee);
            float kneeMin = m_threshold - knee / 2.0f;
            float kneeMax = m_threshold + knee / 2.0f;

            uint dataLength = (uint)data.Length;

            for (uint i = 0; i < dataLength; i++)
            {
                data[i] *= preGain.Tick((x) => Converter.DBToLinear(x));
            }

            // Envelope detection
            // ------------------
            float[] sidechainEnv;

            // The envelope has one value per sample here, so index i serves both the data and the
            // envelope.
            m_EnvelopeDetector[0].GetEnvelope(data, out sidechainEnv);

            for (uint i = 0; i < dataLength;++i)
            {
                // convert to dB
                float input = Converter.LinearToDB(sidechainEnv[i]);

                // static curve; ratio mx + b (threshold) + knee
                float gainDB = 1.0f - 1.0f / m_ratio;

                // calculate gain reduction
                float attenuation;

                // soft knee between threshold - knee/2...threshold+knee
                if (knee > 0 && input > kneeMin && input < kneeMax)
                {
                    gainDB *= (float)((input - kneeMin) / knee * 0.5);
                    attenuation = gainDB * (float)(kneeMin - input);
                }
                else
                {
                    attenuation = gainDB * (m_threshold - input);
                    if (attenuation > 0) attenuation = 0;
                }

                attenuation = Converter.DBToLinear(attenuation);

                // apply gain reduction and post-gain
                data[i] *= attenuation *
                    postGain.Tick((x) => Alto.AudioUtils.DBToAmp(x));
            }

            return data;
        }

        /// <summary>
        /// Splits interleaved samples into one array per channel, where sample i3 of channel i
        /// comes from source index i3 * channels + i. E.g. L R L R gives [L, L] and [R, R]; the
        /// integer division drops any trailing partial frame.
        /// </summary>
        public static void DeinterleaveBuffer(float[] source, out float[][] output, int sourceChannels)
        {
            int splitLength = source.Length / sourceChannels;
            output = new float[sourceChannels][];

            for (int i = 0; i < sourceChannels; i++)
            {
                output[i] = new float[splitLength];

                int i2 = 0;

                for (int i3 = 0; i3 < splitLength; i3++)
                {
                    output[i][i3] = source[i2 + i];
                    i2 += sourceChannels;
                }
            }
        }
    }
}
