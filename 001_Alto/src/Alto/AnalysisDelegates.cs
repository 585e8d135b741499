namespace Alto
{
    /// <summary>
    /// Called by the analysis workers once a run ends, whether it finished or failed.
    /// </summary>
    public delegate void AnalysisComplete();

    /// <summary>
    /// Receives one progress line per analysed file when running from the command line.
    /// </summary>
    public delegate void AnalysisProgess(string progress);

    /// <summary>
    /// Called by the correction workers once a run ends, whether it finished or failed.
    /// </summary>
    public delegate void CorrectionComplete();

    /// <summary>
    /// Receives one progress line per corrected file when running from the command line.
    /// </summary>
    public delegate void CorrectionProgess(string progress);

    /// <summary>
    /// Receives one progress line per checked file, and one when the report is written.
    /// </summary>
    public delegate void CheckProgess(string progress);

    /// <summary>
    /// Called by the loudness equalizer once its run ends.
    /// </summary>
    public delegate void LoudnessEqualizerComplete();

    /// <summary>
    /// Receives one progress line per processed file when running from the command line.
    /// </summary>
    public delegate void LoudnessEqualizerProgess(string progress);
}
