using System.Collections.Generic;

namespace Alto
{
    /// <summary>
    /// Called by ReadAudioMetaInfoWorker once it has read the headers, stopped or failed.
    /// </summary>
    public delegate void ReadAudioMetaInfoCompletedEventHandler();

    public class ReadAudioMetaInfoParameter
    {
        /// <summary>
        /// Paths whose audio metadata is to be read.
        /// </summary>
        public List<string> FilePathList;

        public ReadAudioMetaInfoCompletedEventHandler ReadAudioMetaFilesCompleted;
    }
}
