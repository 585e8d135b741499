using System;
using System.ComponentModel;
using System.Threading;

using Alto.Data;

namespace Alto
{
    /// <summary>
    /// Polls the default multimedia render device every 100 ms and raises AudioDeviceChanged when
    /// its name changes.
    /// </summary>
    public class AudioDeviceWatcherWorker
    {
        private static int UpdateInterval = 100;
        private BackgroundWorker m_worker = new BackgroundWorker();

        public event EventHandler AudioDeviceChanged;

        public void Start()
        {
            lock (this)
            {
                // CancelAsync does not wait, so RunWorkerAsync throws if the previous run is still
                // busy.
                if (m_worker.IsBusy)
                {
                    m_worker.CancelAsync();
                }

                // The handler is added on every Start. It is removed only by Stop, so calling
                // Start twice without Stop runs the loop handler twice.
                m_worker.DoWork += new DoWorkEventHandler(Worker);
                m_worker.WorkerSupportsCancellation = true;
                m_worker.RunWorkerAsync(this);
            }
        }

        public void Stop()
        {
            lock (this)
            {
                m_worker.CancelAsync();
                // Busy-waits on the calling thread until the loop sees the cancellation, which
                // takes up to one poll interval.
                do { } while (m_worker.IsBusy);
                m_worker.DoWork -= new DoWorkEventHandler(Worker);
            }
        }

        private static void Worker(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            AudioDeviceWatcherWorker thisWorker = e.Argument as AudioDeviceWatcherWorker;
            MMDeviceEnumerator deviceEnum = new MMDeviceEnumerator();
            string previousDevice = "";
            string currentDevice = "";

            do
            {
                try
                {
                    currentDevice = deviceEnum.GetDefaultAudioEndpointName(PInvoke.EDataFlow.eRender, PInvoke.ERole.eMultimedia);
                    // The first name read only sets the baseline. A change is reported only from
                    // the second successful read on.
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
                Thread.Sleep(UpdateInterval);
            } while (!worker.CancellationPending);
        }

        private void OnAudioDeviceChanged(EventArgs e)
        {
            if (AudioDeviceChanged != null)
            {
                foreach (Delegate d in AudioDeviceChanged.GetInvocationList())
                {
                    // Handlers whose target is a synchronizing control, such as a form, are
                    // marshalled to that control's thread with BeginInvoke. Any other handler is
                    // invoked on the polling thread.
                    ISynchronizeInvoke s = d.Target as ISynchronizeInvoke;
                    if (s == null)
                    {
                        d.DynamicInvoke(this, e);
                    }
                    else
                    {
                        s.BeginInvoke(d, new object[] { this, e });
                    }
                }
            }
        }
    }
}
