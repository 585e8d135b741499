/*
 * Runs a single-channel comb filter over a circular delay line. Each sample reads the line Delay
 * samples behind the write position with linear interpolation and scales it by the square root of
 * Feedback. It then low-passes that value with a cutoff of Damping divided by the sample rate. The
 * Feedback type subtracts the result from the input and stores the difference; Feedforward stores
 * the dry input and adds the result. Initialize must run before Tick or ProcessFirstChannel,
 * because it sizes the line from the global VelteNex sample rate and MaxDelay.
 */
namespace VelteNex.DSP
{
    using Alto;
    using System;
    using System.Runtime.CompilerServices;

    internal class CombFilter2
    {
        /// <summary>
        /// Damps the delayed signal; Tick and ProcessFirstChannel overwrite its cutoff with Damping
        /// / m_fs on every sample.
        /// </summary>
        private Biquad m_filter = new Biquad(Biquad.Type.Lowpass, 0.5, 0.707F, 0.0);

        /// <summary>
        /// MaxDelay is multiplied by the sample rate to size the buffer, while Delay is subtracted
        /// straight from the write index, so Delay counts samples.
        /// </summary>
        public float MaxDelay = 100F;
        public float Delay = 50F;
        public float Feedback = 0.5F;
        public float Damping = 0.5F;
        private float[] m_buffer;
        private int m_write;
        private int m_size;
        public CombFilter2.FilterType Filter;
        private float m_fs;
        private float m_fc;
        /// <summary>
        /// Names are in enum order, so FilterTypeName[(int)Filter] gives the display name of the
        /// current type.
        /// </summary>
        public static readonly string[] FilterTypeName = new string[] { "Feedback", "Feedforward" };

        /// <summary>
        /// Before Initialize m_size is 0, so this only resets the write index and the filter.
        /// </summary>
        public void Reset()
        {
            for (int i = 0; i < m_size; i++)
            {
                m_buffer[i] = 0F;
            }
            m_write = 0;
            m_filter.Reset();
        }

        public void Initialize()
        {
            m_fs = VelteNex.SampleRate;
            m_fc = Damping / m_fs;
            // With the defaults at 44100 Hz this allocates 44100 * 100 + 2 = 4,410,002 floats.
            m_size = (int)(m_fs * MaxDelay) + 2;
            m_buffer = new float[m_size];
            m_write = 0;
            m_filter.Reset(m_fc, 0.707F);
        }

        public float Tick(float input)
        {
            float value = 0.0F;
            // The extra -1 makes a Delay of 0 read the sample stored on the previous call, because
            // the current slot is written only after the read.
            float rp = m_write - Delay - 1.0F;
            // Example: m_write 3, Delay 10.25, m_size 100 gives rp -8.25, which wraps to 91.75;
            // the read then blends slots 91 and 92 at fraction 0.75.
            while (rp < 0.0F)
            {
                rp += m_size;
            }
            int currentPos = (int)rp;
            rp = rp - currentPos;
            int nextPos = currentPos + 1;
            // nextPos equals m_size when currentPos is the last slot and then wraps to 0. The same
            // modulo also folds an rp that a negative Delay pushed past the end.
            if (currentPos >= m_size)
            {
                currentPos -= currentPos / m_size * m_size;
            }
            if (nextPos >= m_size)
            {
                nextPos -= nextPos / m_size * m_size;
            }
            m_filter.Fc = Damping / m_fs;
            // The gain on each pass is the square root of Feedback, so a Feedback of 0.25 scales
            // the delayed sample by 0.5.
            value = Interpolation.Linear(m_buffer[currentPos], m_buffer[nextPos], rp) * MathUtils.Sqrt(Feedback);
            value = m_filter.Process(value);
            // Feedback recirculates the output through the line; Feedforward delays only the dry
            // input, so its echoes do not build on each other.
            if (Filter == FilterType.Feedback)
            {
                value = input - value;
                m_buffer[m_write] = value;
            }
            else
            {
                m_buffer[m_write] = input;
                value = input + value;
            }
            m_write++;

            if (m_write >= m_size)
            {
                m_write -= m_size;
            }

            return value;
        }

        /// <summary>
        /// Applies the filter in place to samples 0, channel, 2*channel and so on, below
        /// inputLength, which is the full interleaved length; channel must be positive. delay,
        /// feedback and damping hold one value per a2kRate samples, blended between neighbouring
        /// entries.
        /// </summary>
        public void ProcessFirstChannel(float[] audioBuffer, int inputLength, int channel, float[] delay, float[] feedback, float[] damping, int a2kRate)
        {
            int bufferCounter = 0;
            // With a single-entry delay array both positions stay 0 and the parameters stay
            // constant. feedback and damping are read at the same positions, so they need at least
            // delay.Length entries.
            int lastPos = 0, nextPos = Math.Min(1, delay.Length - 1);
            if (Filter == FilterType.Feedback)
            {
                for (int i = 0; i < inputLength; i += channel)
                {
                    float v = audioBuffer[i];
                    // Example: a2kRate 64 and bufferCounter 16 give fraction 0.25 between entries
                    // lastPos and nextPos.
                    float fraction = (float)bufferCounter / a2kRate;
                    Delay = Interpolation.Linear(delay[lastPos], delay[nextPos], fraction);
                    Feedback = Interpolation.Linear(feedback[lastPos], feedback[nextPos], fraction);
                    Damping = Interpolation.Linear(damping[lastPos], damping[nextPos], fraction);
                    float value = 0.0F;
                    // From here on the steps match Tick's Feedback branch, with names kept apart
                    // from the control-rate positions.
                    float rp = m_write - Delay - 1.0F;
                    while (rp < 0.0F)
                    {
                        rp += m_size;
                    }
                    int currentPos2 = (int)rp;
                    rp = rp - currentPos2;
                    int nextPos2 = currentPos2 + 1;
                    if (currentPos2 >= m_size)
                    {
                        currentPos2 -= currentPos2 / m_size * m_size;
                    }
                    if (nextPos2 >= m_size)
                    {
                        nextPos2 -= nextPos2 / m_size * m_size;
                    }
                    m_filter.Fc = Damping / m_fs;
                    value = Interpolation.Linear(m_buffer[currentPos2], m_buffer[nextPos2], rp) * MathUtils.Sqrt(Feedback);
                    value = m_filter.Process(value);

                    value = v - value;
                    m_buffer[m_write] = value;

                    m_write++;
                    if (m_write >= m_size)
                    {
                        m_write -= m_size;
                    }

                    audioBuffer[i] = value;

                    bufferCounter++;

                    // After every a2kRate samples both positions move one entry on. They stop at
                    // the last entry, so the final values hold for the rest of the block.
                    if (bufferCounter == a2kRate)
                    {
                        bufferCounter = 0;
                        lastPos = Math.Min(lastPos + 1, delay.Length - 1);
                        nextPos = Math.Min(nextPos + 1, delay.Length - 1);
                    }
                }
            }
            else
            {
                // The Feedforward branch stores the dry input and adds the filtered delayed
                // sample, matching Tick.
                for (int i = 0; i < inputLength; i += channel)
                {
                    float v = audioBuffer[i];
                    float fraction = (float)bufferCounter / a2kRate;
                    Delay = Interpolation.Linear(delay[lastPos], delay[nextPos], fraction);
                    Feedback = Interpolation.Linear(feedback[lastPos], feedback[nextPos], fraction);
                    Damping = Interpolation.Linear(damping[lastPos], damping[nextPos], fraction);
                    float value = 0.0F;
                    float rp = m_write - Delay - 1.0F;
                    while (rp < 0.0F)
                    {
                        rp += m_size;
                    }
                    int idx0 = (int)rp;
                    rp = rp - idx0;
                    int idx1 = idx0 + 1;
                    if (idx0 >= m_size)
                    {
                        idx0 -= idx0 / m_size * m_size;
                    }
                    if (idx1 >= m_size)
                    {
                        idx1 -= idx1 / m_size * m_size;
                    }
                    m_filter.Fc = Damping / m_fs;
                    value = Interpolation.Linear(m_buffer[idx0], m_buffer[idx1], rp) * MathUtils.Sqrt(Feedback);
                    value = m_filter.Process(value);

                    m_buffer[m_write] = v;
                    value = v + value;

                    m_write++;

                    if (m_write >= m_size)
                    {
                        m_write -= m_size;
                    }

                    audioBuffer[i] = value;

                    bufferCounter++;

                    if (bufferCounter == a2kRate)
                    {
                        bufferCounter = 0;
                        lastPos = Math.Min(lastPos + 1, delay.Length - 1);
                        nextPos = Math.Min(nextPos + 1, delay.Length - 1);
                    }
                }
            }
        }

        /// <summary>
        /// Counts how many passes through the line bring feedback^n below threshold and multiplies
        /// that by delay. Example: feedback 0.5, threshold 0.001 gives ln 0.001 / ln 0.5 = 9.97,
        /// rounded up to 10; a delay of 441 then gives 4410 unless leastTailSize is larger.
        /// </summary>
        public static int GetTailSize(float feedback, float threshold, float delay, int leastTailSize)
        {
            float b = (float)Math.Log((double)threshold);
            // A feedback of 0 has no logarithm and counts as a single pass, so the tail is one
            // delay long.
            float a = (feedback == 0.0F ? 1.0F : MathUtils.FastCeil(b / (float)Math.Log(feedback)));
            return Math.Max((int)(delay * a + 0.5F), leastTailSize);
        }

        public enum FilterType
        {
            Feedback, Feedforward
        }
    }
}
