// Stand-in for the progress notifications of the tsugiAudioExporter library (not in this
// repository): the event data AudioExporter raises while it exports.
using System;

namespace Alto.NotificationLogic
{
    public class NewPerformedTaskEventArgs : EventArgs
    {
        public NewPerformedTaskEventArgs(string task)
        {
            Task = task;
        }

        public string Task { get; private set; }
    }

    public class NewCompletionPercentageEventArgs : EventArgs
    {
        public NewCompletionPercentageEventArgs(int percentage)
        {
            Percentage = percentage;
        }

        public int Percentage { get; private set; }
    }
}
