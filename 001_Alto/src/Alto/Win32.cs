using System.Diagnostics;

namespace Alto
{
    public static partial class Win32
    {
        /// <summary>
        /// High resolution timer of the elapsed time between Start and Stop.
        /// </summary>
        public class HiPerfTimer
        {
            private readonly Stopwatch m_stopwatch = new Stopwatch();

            public void Start()
            {
                m_stopwatch.Reset();
                m_stopwatch.Start();
            }

            public void Stop()
            {
                m_stopwatch.Stop();
            }
        }
    }
}
