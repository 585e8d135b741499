using System;

namespace Alto
{
    /// <summary>
    /// Called when AddFilesWorker is done, with the numbers of files and folders it added.
    /// </summary>
    public delegate void AddFilesComplete(UInt32 numFiles, UInt32 numFolders);
}
