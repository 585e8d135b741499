// Stand-in for the sound output device (a host: there is no sound card here). It plays nothing
// aloud: it consumes the samples at their rate on a thread of its own, reports the position as
// it goes and tells the end, so that the player's callbacks fire as on a real device.
using System;
using System.Threading;

namespace SoundDevice
{
    public class OutputDevice
    {
        private Thread m_thread;
        private volatile bool m_stop;

        /// <summary>Frames consumed per block, about 10 ms at 44.1 kHz.</summary>
        public const int BlockFrames = 441;

        /// <summary>
        /// Starts consuming frames frames at sampleRate. position is called after each block with
        /// the frames consumed so far; finished is called once at the end, unless Stop was called.
        /// </summary>
        public void Play(long frames, float sampleRate, Action<long> position, Action finished)
        {
            Stop();
            m_stop = false;
            m_thread = new Thread(() =>
            {
                DateTime start = DateTime.UtcNow;
                long done = 0;
                while (!m_stop && done < frames)
                {
                    done = Math.Min(frames, done + BlockFrames);
                    // wait until the device would have played this block
                    double due = done / (double)sampleRate;
                    double wait = due - (DateTime.UtcNow - start).TotalSeconds;
                    if (wait > 0)
                    {
                        Thread.Sleep(TimeSpan.FromSeconds(wait));
                    }
                    if (!m_stop && position != null)
                    {
                        position(done);
                    }
                }
                if (!m_stop && finished != null)
                {
                    finished();
                }
            });
            m_thread.IsBackground = true;
            m_thread.Start();
        }

        /// <summary>Stops at once; no end is reported for a stopped play.</summary>
        public void Stop()
        {
            m_stop = true;
            if (m_thread != null && m_thread != Thread.CurrentThread)
            {
                m_thread.Join();
            }
            m_thread = null;
        }
    }
}
