namespace Alto
{
    /// <summary>
    /// Called by LipSyncWorker once its run ends, whether it finished, failed or was aborted.
    /// </summary>
    public delegate void LipSyncComplete();

    /// <summary>
    /// Receives one progress line per analysed file when running from the command line.
    /// </summary>
    public delegate void LipSyncProgess(string progress);
}
