namespace VelteNex.Data
{
    /// <summary>
    /// What a StringParameter holds; every kind except PureString is a path resolved against the
    /// preset folder.
    /// </summary>
    public enum StringType
    {
        PureString,
        WaveFileReadPath
    }
}
