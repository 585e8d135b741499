namespace Alto.Data
{
    /// <summary>
    /// Kind of a node in the renaming rule tree; saved by name in presets, so members keep their
    /// names. Root is the invisible top node and has no settings.
    /// </summary>
    public enum RenamingRule
    {
        Root,
        Adding,
        Removing,
        Replacing,
        Condition,
        Mapping,
    }
}
