using System;
using System.IO;
using Alto;

// Windows Forms under Mono is not safe for windows made on two threads at once, and several
// collections make main windows: the collections run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Alto.Tests
{
    /// <summary>
    /// Made-up audio and folders for the tests.
    /// </summary>
    internal static class TestFiles
    {
        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "AltoTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>Half a second of a sine in every channel.</summary>
        public static AudioFile Sine(uint sampleRate, uint channels, BitDepthType depth, float level, float frequency, float seconds = 0.5f)
        {
            uint frames = (uint)(sampleRate * seconds);
            float[] data = new float[frames * channels];
            for (uint i = 0; i < frames; i++)
            {
                for (uint c = 0; c < channels; c++)
                {
                    data[i * channels + c] = level * (float)Math.Sin(2 * Math.PI * frequency * i / sampleRate + c);
                }
            }
            return new AudioFile { Data = data, SampleRate = sampleRate, Channels = channels, BitDepth = depth, Frames = frames };
        }

        public static string WriteSine(string path, float level, float frequency = 440, float seconds = 1, uint sampleRate = 44100)
        {
            bool cancelled;
            Type error;
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            AudioUtils.PutAudioData(path, Sine(sampleRate, 1, BitDepthType.Signed16, level, frequency, seconds), null, out cancelled, out error);
            return path;
        }

        /// <summary>
        /// Runs the worker behind its progress window, as the program does, and tells whether it
        /// ended as failed. The window is shown without a modal loop of its own, so this thread
        /// pumps its messages until it closes.
        /// </summary>
        public static bool EndsAsFailed(Worker worker)
        {
            bool fromCommandLine = Globals.FromCommandLine;
            Globals.FromCommandLine = false;
            System.Threading.SynchronizationContext.SetSynchronizationContext(new System.Windows.Forms.WindowsFormsSynchronizationContext());
            try
            {
                using (ProgressForm progress = new ProgressForm())
                {
                    progress.Reports.Add("File");
                    progress.WorkerObject = worker;
                    progress.Show();
                    for (int i = 0; i < 6000 && progress.Visible; i++)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        System.Threading.Thread.Sleep(10);
                    }
                    return progress.Failed;
                }
            }
            finally
            {
                Globals.FromCommandLine = fromCommandLine;
            }
        }
    }
}
