namespace VelteNex.Data
{
    /// <summary>
    /// Role of a rack in the chain: the fixed Input and Output ends, or an effect between them.
    /// </summary>
    public enum RackType
    {
        Input,
        Output,
        AudioProcessor
    }
}
