namespace Alto.Controls.Launcher
{
    /// <summary>
    /// Where the thumb of a scroll bar lies, in pixels along the bar. Length 0: not known.
    /// </summary>
    public struct ScrollBarThumbData
    {
        public int Start;
        public int Length;
    }
}
