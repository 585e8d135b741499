namespace Alto
{
    /// <summary>
    /// Lists the audio files FaceFX could not analyse.
    /// </summary>
    public class LipSyncErrorFilesDisplayForm : UnauthorizedAccessFilesDisplayForm
    {
        public LipSyncErrorFilesDisplayForm(string[] files)
            : base(files, "These files could not be analyzed:", "Lip sync errors")
        {
        }
    }
}
