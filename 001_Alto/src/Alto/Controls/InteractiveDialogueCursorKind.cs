namespace Alto.Controls
{
    /// <summary>
    /// Drag cursor asked for while a sound is dragged over the interactive dialogue tester.
    /// None means no drop target, so the default cursor is kept.
    /// </summary>
    public enum InteractiveDialogueCursorKind
    {
        None,
        AddSound,
        DragDrop,
        InsertStep,
        ReplaceSound,
        DragOverWaveForm,
        DragOverAddStep,
    }
}
