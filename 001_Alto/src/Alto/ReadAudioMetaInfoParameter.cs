using System.Collections.Generic;

namespace Alto
{
    public class ReadAudioMetaInfoParameter
    {
        /// <summary>
        /// Paths whose audio metadata is to be read.
        /// </summary>
        public List<string> FilePathList;

        public ReadAudioMetaInfoCompletedEventHandler ReadAudioMetaFilesCompleted;
    }
}
