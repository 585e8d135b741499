namespace Alto.Controls.BatchRenamer
{
    /// <summary>
    /// リネームルール詳細設定パネルのイベントを処理するメソッドを表します。
    /// </summary>
    public delegate void RenamingRuleSettingsPanelBaseEventHandler(RenamingRuleSettingsPanelBase sender);

    /// <summary>
    /// プリセット名ラベルのイベントを処理するメソッドを表します。
    /// </summary>
    public delegate void RenamingRulePresetNameLabelEventHandler(RenamingRulePresetNameLabel sender);

    /// <summary>
    /// プリセット名が変化した時のイベントを処理するメソッドを表します。
    /// </summary>
    public delegate void RenamingRulePresetNameLabelPresetNameChangeEventHandler(RenamingRulePresetNameLabel sender, string oldPresetName, string newPresetName);
}
