/*
 * Implements an allpass stage over a caller-supplied circular buffer. Each Tick outputs the
 * delayed sample minus the input, then stores the input plus the feedback-scaled delayed sample.
 * SetBuffer must run before Tick, Mute or Reset.
 */
using Alto;

namespace VelteNex.DSP
{
    public class AllpassFilter
    {
        public AllpassFilter()
        {
            bufidx = 0;
        }

        public void SetBuffer(float[] buf, int size)
        {
            buffer = buf;
            bufsize = size;
        }

        public float Feedback
        {
            set
            {
                feedback = value;
            }

            get
            {
                return feedback;
            }
        }

        public void Reset()
        {
            Mute();

            bufidx = 0;
        }

        public void Mute()
        {
            for (int i = 0; i < bufsize; ++i)
                buffer[i] = 0.0f;
        }

        public float Tick(float input)
        {
            float output;
            output = buffer[bufidx];

            MathUtils.Undenormalise(output);

            float temp = -input + output;
            buffer[bufidx] = input + (output * feedback);

             // The shared read/write index wraps at bufsize, so the delay is exactly bufsize
             // samples.
             if (++bufidx >= bufsize) bufidx = 0;

            return temp;
        }

        float feedback;

        float[] buffer;
        int bufsize;
        int bufidx;
    }
}
