/*
 * Declares the signatures of the events the interactive dialogue tester's controls raise toward
 * their parents: drag cursor changes, step insertion and removal, sound replacement and selection,
 * interval and language changes, playback requests, error messages and block naming. The BSC forms
 * carry a string name and a uint step index, and the matching BSCSP forms carry the index alone.
 * Two of them return a value to the control that raises them.
 */
namespace Alto.Controls
{
    // Delegates of the interactive dialogue tester's events. The prefix names the control that
    // raises them: BSC = BlockSettingControl, BSCSP = StepPanel, BSCWFP = BSCWaveFormPanel,
    // BPC = BlockPlayControl, BMC = BlockManagementControl, BNP = BlockNamePanel.
    public delegate void BSC_ChangeDragCursorEventHandler(InteractiveDialogueCursorKind kind);
    /// <summary>
    /// Passes the DashLinePanel that raised the event together with a file name.
    /// </summary>
    public delegate void BSC_InsertNewStep(DashLinePanel sender, string refFileName);
    public delegate void BSC_DialogueLineEventHandler();
    public delegate void BSC_SoundEventHandler(string name, uint index, string refFileName);
    public delegate void BSC_StepEventHandler(string name, uint index);
    public delegate void BSC_ClearAllStepEventHandler(string name);
    public delegate void BSC_ReplaceSoundEventHanlder(string name, uint index, string oldFileName, string newFileName);
    public delegate void BSC_SoundSelectedEventHandler(string name, uint index, string refFileName, bool isExistLocalizedFile);
    public delegate void BSC_IntervalChangedEventHandler(string name, float interval);
    public delegate void BSC_ChangeLanguageEventHanlder(string name, string language);
    public delegate void BSC_SoundPlaybackEventHandler(string refFileName, string language);
    public delegate void BSC_SinglePlaybackDataEnvetHanlder(string name, uint stepIndex, string refFileName);
    public delegate void BSC_SinglePlayEventHandler();

    public delegate void BSCSP_SoundEventHandler(uint index, string refFileName);
    public delegate void BSCSP_ReplaceSoundEventHandler(uint index, string oldFileName, string newFileName);
    public delegate void BSCSP_RemoveStepPanelEventHandler(StepPanel sender);
    public delegate void BSCSP_SoundSelectedEventHandler(uint index, string refFileName, bool isExistLocalizedFile);
    public delegate void BSCSP_SentSinglePlaybackDataEventHandler(uint index, BSCWaveFormPanel wfp);
    /// <summary>
    /// This delegate returns a value, so with several handlers attached the raiser gets only the
    /// SignalPeaks of the last handler invoked.
    /// </summary>
    public delegate SignalPeaks BSCSP_GetSignalPeaksEventHandler(string locFileName);

    public delegate void BSCWFP_ReplaceSoundEventHandler(string oldSoundName, string newSoundName);
    public delegate void BSCWFP_StartDragEventHandler(BSCWaveFormPanel sender, string fileName);
    public delegate void BSCWFP_CompleteDragEventHandler();
    /// <summary>
    /// Returns a bool, so the raiser learns whether the sound name counts as a duplicate; with
    /// several handlers only the last answer reaches it.
    /// </summary>
    public delegate bool BSCWFP_CheckSoundDuplicateEventHandler(string soundName);

    public delegate void BPC_SendErrorMessageEventHandler(string message, AltoMessageBox.AltoMessageBoxButtons buttons, AltoMessageBox.AltoMessageBoxIcon icon);

    public delegate void BMC_SelectedBNPEventHandler(string blockName);
    public delegate void BMC_ClearDialogueLines();

    public delegate void BNP_BlockNamePanelEventHandler(BlockNamePanel sender);
    public delegate void BNP_ChangeBlockNameEventHandler(BlockNamePanel sender, string oldName, string newName);
    public delegate void BNP_BlockNameEditEventHandler();
}
