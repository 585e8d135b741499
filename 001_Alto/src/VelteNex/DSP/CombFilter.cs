/*
 * Implements a damped feedback comb filter over a buffer the caller supplies. Each Tick returns
 * the sample stored one buffer length ago and blends it into a one-pole low-pass state. It then
 * writes the input plus that state times Feedback back into the same slot. SetBuffer must be
 * called before Tick, Mute or Reset.
 */
using Alto;

namespace VelteNex.DSP
{
    public class CombFilter
    {
        float feedback;
        float filterstore = 0.0f;
        public float Feedback { get { return feedback; } set { feedback = value; } }
        public float Damping
        {
            get { return damp1; }
            set
            {
                damp1 = value;
                damp2 = 1.0f - value;
            }
        }
        float damp1;
        float damp2;

        float[] buffer;
        int bufsize;
        int bufidx;

        public CombFilter()
        {
            filterstore = 0.0f;
            bufidx = 0;
        }

        public void SetBuffer(float[] buf, int size)
        {
            buffer = buf; bufsize = size;
        }

        public void Reset()
        {
            Mute();
            filterstore = 0.0f;
            bufidx = 0;
        }

        public void Mute()
        {
            for (int i = 0; i < bufsize; i++)
                buffer[i] = 0.0f;
        }

        public float Tick(float input)
        {
            float output;

            output = buffer[bufidx];
            output = MathUtils.Undenormalise(output);

            // Damping sets the one-pole blend: at 0 the state follows the delayed sample directly,
            // at 1 it holds its old value, so no new echo enters the feedback.
            filterstore = (output * damp2) + (filterstore * damp1);
            filterstore = MathUtils.Undenormalise(filterstore);

            buffer[bufidx] = input + filterstore * feedback;

            if (++bufidx >= bufsize)
                bufidx = 0;

            return output;
        }
    }
}
