// Stand-in for the tsugiLog library (the vendor's logger, not in this repository): appends the
// exporter's messages to a log file in the temporary folder.
using System;
using System.IO;

namespace tsugiLog
{
    public static class Log
    {
        public static string FilePath = Path.Combine(Path.GetTempPath(), "tsugiAudioExporter.log");

        public static void Write(string message)
        {
            try
            {
                File.AppendAllText(FilePath, DateTime.Now.ToString("s") + " " + message + Environment.NewLine);
            }
            catch (IOException)
            {
                // Logging never stops an export.
            }
        }
    }
}
