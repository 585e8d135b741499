namespace Alto.Controls
{
    /// <summary>
    /// What the tester is playing: one sound, the dialogue line in step order, or a random
    /// combination of the line's sounds.
    /// </summary>
    public enum InteractiveDialoguePlaybackKind
    {
        None,
        Single,
        Dialogue,
        Random,
    }
}
