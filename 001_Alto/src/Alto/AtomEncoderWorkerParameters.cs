using System.Collections.Generic;

namespace Alto
{
    /// <summary>
    /// Input of AtomEncoderWorker: the sound files, the cue and encoding settings written to the
    /// encoder's CSV, the AWB file to make and the task counters the worker updates.
    /// </summary>
    public class AtomEncoderWorkerParameters
    {
        public AtomEncoderWorker.AtomEncoderWorkerCompleteEventHandler ProcessingComplete;
        public List<string> Files;
        public uint TotalTasks;
        public uint FinishedTasks;
        public bool UseFileNameForCueName;
        public string FixedCueName = string.Empty;
        public int FirstCueId;
        public string Codec = string.Empty;
        public string ResamplingFrequency = string.Empty;
        public string ResamplingQuality = string.Empty;
        public string EncodingQuality = string.Empty;
        public float Volume_Scaling;
        public string AWBFilePath = string.Empty;
        public bool CreateACBFile;
    }
}
