namespace Alto
{
    /// <summary>
    /// Called by GenerateSpeechFilesWorker once its run ends, whether it finished or failed.
    /// </summary>
    public delegate void GenerateSpeechFilesComplete();
}
