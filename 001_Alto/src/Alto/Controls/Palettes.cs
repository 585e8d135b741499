namespace Alto.Controls
{
    /// <summary>
    /// The colour scales that the waveform and spectrum displays draw features with (LSPLabel
    /// holds their colours).
    /// </summary>
    public enum Palettes
    {
        BlackAndWhite,
        ColdBlue,
        Spectral,
        EQ,
        BlackGrayYellow,
        BlueOrangeYellow,
        SpectralBlue,
    }
}
