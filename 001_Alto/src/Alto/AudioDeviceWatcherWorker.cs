/*
 * Polls the name of the default multimedia playback endpoint every 100 ms on a BackgroundWorker,
 * and raises AudioDeviceChanged when it differs from the last name seen. Start and Stop lock the
 * instance. A ManualResetEvent records whether the polling loop has ended, so Stop and a
 * restarting Start can wait for it. Subscribers whose target implements ISynchronizeInvoke are
 * called through BeginInvoke; all others are called directly on the polling thread.
 */
using System;
using System.ComponentModel;
using System.Threading;

using Alto.Data;

namespace Alto
{
    public class AudioDeviceWatcherWorker
    {
        private static int UpdateInterval = 100;
        private BackgroundWorker m_worker = new BackgroundWorker();
        /// <summary>
        /// Signalled means no loop is running. Start resets it, and the loop sets it on exit or
        /// when the enumerator cannot be created.
        /// </summary>
        private ManualResetEvent m_stopped = new ManualResetEvent(true);

        public event EventHandler AudioDeviceChanged;

        public void Start()
        {
            lock (this)
            {
                // CancelAsync does not wait, so the previous run is awaited and a fresh worker is
                // used, since IsBusy clears only after the completion callback.
                if (m_worker.IsBusy)
                {
                    m_worker.CancelAsync();
                    m_stopped.WaitOne();
                    m_worker = new BackgroundWorker();
                }

                // The handler is added on every Start. It is removed only by Stop.
                m_worker.DoWork += new DoWorkEventHandler(Worker);
                m_worker.WorkerSupportsCancellation = true;
                m_stopped.Reset();
                m_worker.RunWorkerAsync(this);
            }
        }

        public void Stop()
        {
            lock (this)
            {
                m_worker.CancelAsync();
                // Waits on the calling thread until the loop sees the cancellation, which
                // takes up to one poll interval.
                m_stopped.WaitOne();
                m_worker.DoWork -= new DoWorkEventHandler(Worker);
            }
        }

        /// <summary>
        /// Static; the owning instance arrives through the RunWorkerAsync argument.
        /// </summary>
        private static void Worker(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            AudioDeviceWatcherWorker thisWorker = e.Argument as AudioDeviceWatcherWorker;
            MMDeviceEnumerator deviceEnum;
            try
            {
                deviceEnum = new MMDeviceEnumerator();
            }
            catch
            {
                if (thisWorker != null)
                {
                    // Signals before rethrowing, so a waiting Stop or Start is not blocked
                    // forever.
                    thisWorker.m_stopped.Set();
                }
                throw;
            }
            string previousDevice = "";
            string currentDevice = "";

            do
            {
                try
                {
                    currentDevice = deviceEnum.GetDefaultAudioEndpointName(PInvoke.EDataFlow.eRender, PInvoke.ERole.eMultimedia);
                    // The first reading only records a baseline, so starting the watcher raises no
                    // event.
                    if (previousDevice == "")
                    {
                        previousDevice = currentDevice;
                    }
                    else if (!previousDevice.Equals(currentDevice))
                    {
                        previousDevice = currentDevice;
                        if (thisWorker != null)
                        {
                            thisWorker.OnAudioDeviceChanged(new EventArgs());
                        }
                    }
                }
                catch (Exception)
                {
                }
                // A failed poll is swallowed above and retried after this pause.
                Thread.Sleep(UpdateInterval);
            } while (!worker.CancellationPending);
            if (thisWorker != null)
            {
                thisWorker.m_stopped.Set();
            }
        }

        private void OnAudioDeviceChanged(EventArgs e)
        {
            if (AudioDeviceChanged != null)
            {
                foreach (Delegate d in AudioDeviceChanged.GetInvocationList())
                {
                    ISynchronizeInvoke s = d.Target as ISynchronizeInvoke;
                    if (s == null)
                    {
                        d.DynamicInvoke(this, e);
                    }
                    else
                    {
                        // BeginInvoke does not wait, so the polling loop continues while the
                        // handler runs on the target's thread.
                        s.BeginInvoke(d, new object[] { this, e });
                    }
                }
            }
        }
    }
}
