namespace Alto.Controls
{
    /// <summary>
    /// Raised by the report panel's shortcuts (play, sound editor, waveform view) for the selected
    /// row: its reference file, its localized file and its language.
    /// </summary>
    public delegate void AltoReportPanelShortcutEventHandler(string referenceFile, string localizedFile, string language);

    /// <summary>
    /// Raised when a report tab is checked or unchecked; tabText names the tab.
    /// </summary>
    public delegate void TabCheckedChangedEventHandler(bool isChecked, string tabText);
}
