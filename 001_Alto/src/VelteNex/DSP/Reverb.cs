/*
 * Each Tick scales the input by INPUT_GAIN, feeds it to every comb in parallel, sums their
 * outputs, passes that sum through the allpasses in series and mixes it with the dry input. Every
 * delay line is a circular buffer with its own index, and each comb also keeps a one-pole damping
 * state in m_combStore. SyncWithSampleRate reallocates all of this and has to follow any change of
 * VelteNex.SampleRate; ClaerBuffer zeroes it in place.
 */
using System;

namespace VelteNex.DSP
{
    /// <summary>
    /// Schroeder-Moorer reverb: eight parallel damped feedback combs followed by four series
    /// allpasses, with delay lengths tuned at 44100 Hz and scaled to the engine sample rate.
    /// RoomSize (0.1..2) sets the comb feedback, Damp (0..10) the high-frequency loss in the
    /// feedback path; Dry and Wet are the mix levels.
    /// </summary>
    public class Reverb
    {
        /// <summary>
        /// Delay lengths are samples at 44100 Hz; at 48000 Hz the first comb becomes (int)(1116 *
        /// 1.0884) = 1214 samples.
        /// </summary>
        private static readonly int[] COMB_TUNING = { 1116, 1188, 1277, 1356, 1422, 1491, 1557, 1617 };
        private static readonly int[] ALLPASS_TUNING = { 556, 441, 341, 225 };
        private const float INPUT_GAIN = 0.015f;
        private const float WET_SCALE = 3.0f;
        private const float ALLPASS_FEEDBACK = 0.5f;

        private float[][] m_combs;
        private int[] m_combIndex;
        private float[] m_combStore;
        private float[][] m_allpasses;
        private int[] m_allpassIndex;

        private float m_roomSize = 1.0f;
        private float m_damp = 0.1f;
        private float m_feedback;
        private float m_damping;

        public float Dry { get; set; }
        public float Wet { get; set; }

        public float RoomSize
        {
            get { return m_roomSize; }
            set
            {
                m_roomSize = value;
                // Stays below 1 for any room size so the tail always dies out.
                m_feedback = Math.Min(0.7f + 0.14f * value, 0.98f);
            }
        }

        public float Damp
        {
            get { return m_damp; }
            set
            {
                m_damp = value;
                // Maps Damp into 0..1: 0.1 gives 0.091, 10 gives 0.909 and negatives give 0.
                m_damping = Math.Max(value, 0.0f) / (1.0f + Math.Max(value, 0.0f));
            }
        }

        public Reverb()
        {
            Dry = 0.5f;
            Wet = 0.5f;
            // Assigning through the setters fills m_feedback and m_damping, which would otherwise
            // stay 0.
            RoomSize = m_roomSize;
            Damp = m_damp;
            SyncWithSampleRate();
        }

        /// <summary>
        /// Rebuilds the delay lines for the current VelteNex.SampleRate; this also empties them.
        /// </summary>
        public void SyncWithSampleRate()
        {
            float scale = VelteNex.SampleRate / 44100.0f;
            m_combs = new float[COMB_TUNING.Length][];
            for (int i = 0; i < COMB_TUNING.Length; i++)
            {
                // Max(1, ...) keeps every line at least one sample long at very low rates.
                m_combs[i] = new float[Math.Max(1, (int)(COMB_TUNING[i] * scale))];
            }
            m_allpasses = new float[ALLPASS_TUNING.Length][];
            for (int i = 0; i < ALLPASS_TUNING.Length; i++)
            {
                m_allpasses[i] = new float[Math.Max(1, (int)(ALLPASS_TUNING[i] * scale))];
            }
            m_combIndex = new int[m_combs.Length];
            m_combStore = new float[m_combs.Length];
            m_allpassIndex = new int[m_allpasses.Length];
        }

        public void ClaerBuffer()
        {
            foreach (float[] b in m_combs)
            {
                Array.Clear(b, 0, b.Length);
            }
            foreach (float[] b in m_allpasses)
            {
                Array.Clear(b, 0, b.Length);
            }
            Array.Clear(m_combIndex, 0, m_combIndex.Length);
            Array.Clear(m_combStore, 0, m_combStore.Length);
            Array.Clear(m_allpassIndex, 0, m_allpassIndex.Length);
        }

        public float Tick(float input)
        {
            float x = input * INPUT_GAIN;
            float sum = 0.0f;
            for (int i = 0; i < m_combs.Length; i++)
            {
                float[] buffer = m_combs[i];
                int idx = m_combIndex[i];
                float y = buffer[idx];
                // One-pole low-pass on the comb output: higher damping keeps more of the previous
                // state and less of the new sample.
                m_combStore[i] = y * (1.0f - m_damping) + m_combStore[i] * m_damping;
                buffer[idx] = x + m_combStore[i] * m_feedback;
                m_combIndex[i] = idx + 1 == buffer.Length ? 0 : idx + 1;
                sum += y;
            }
            for (int i = 0; i < m_allpasses.Length; i++)
            {
                float[] buffer = m_allpasses[i];
                int idx = m_allpassIndex[i];
                float delayed = buffer[idx];
                buffer[idx] = sum + delayed * ALLPASS_FEEDBACK;
                // The allpass stores its input plus half the delayed value and outputs the delayed
                // value minus the input.
                sum = delayed - sum;
                m_allpassIndex[i] = idx + 1 == buffer.Length ? 0 : idx + 1;
            }
            // The wet path carries INPUT_GAIN on the way in and WET_SCALE on the way out, while
            // Dry multiplies the unscaled input.
            return input * Dry + sum * Wet * WET_SCALE;
        }
    }
}
