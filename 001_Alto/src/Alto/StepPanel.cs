/*
 * Keeps a vertical column of waveform panels for one step, identified by the index given at
 * construction, and passes child panel events upward tagged with that index. Files come in through
 * AddWaveForm or by dropping a file-name string. Each one is resolved against the project's
 * reference paths, stored in m_refFileNameList and placed using m_lastControlBottom, which the
 * control added and removed overrides keep current. Selection, playback and language changes are
 * sent down to the child whose ReferenceFileName matches. Removing a panel repacks the rest and
 * selects a neighbour, and RemoveStep fires once none are left. A drag flag set by child panels
 * suspends duplicate checks, adding on drop and removal of the last panel while a drag runs.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace Alto
{
    namespace Controls
    {
        /// <summary>
        /// BSCのステッププロパティを扱うパネル
        /// </summary>
        public class StepPanel : UserControl
        {
            /// <summary>
            /// Raised with a cursor kind in two cases: when any drag enters this panel (always
            /// AddSound), and when a child waveform panel asks for a cursor change.
            /// </summary>
            public event BSC_ChangeDragCursorEventHandler ChangeDragCursor;

            /// <summary>
            /// Carries this step's index and the file name, after AddWaveForm adds a panel or when
            /// HandlingSoundAddedEvent is called.
            /// </summary>
            public event BSCSP_SoundEventHandler SoundAdded;

            public event BSCWFP_StartDragEventHandler StartDragWaveForm;

            public event BSCWFP_CompleteDragEventHandler WaveFormDragCompleted;

            public event BSCSP_ReplaceSoundEventHandler ReplaceSound;

            public event BSCSP_SoundEventHandler SoundRemoved;

            /// <summary>
            /// Passes this StepPanel itself, and fires only after the removal of its last waveform
            /// panel.
            /// </summary>
            public event BSCSP_RemoveStepPanelEventHandler RemoveStep;

            public event BSCSP_SoundSelectedEventHandler SoundSelected;

            /// <summary>
            /// Shows the duplicate-file message, both when AddWaveForm rejects a name and when a
            /// child panel asks through wfp_CheckSoundDuplicate.
            /// </summary>
            public event BPC_SendErrorMessageEventHandler SentErrorMessage;

            public event BSCSP_SoundEventHandler SentSoundName;

            public event BSCWaveFormPanelEventHandler MouseMiddleButtonDown;

            public event BSCSP_SentSinglePlaybackDataEventHandler SentSinglePlaybackSource;

            public event BSCWFP_SentSignalPeaksEventHandler IncrementSingalPeaksRefCount;

            public event BSCWFP_SentSoundNameEventHandler DecrementSingalPeaksRefCount;

            /// <summary>
            /// Queried for a value rather than just notified: SetPlaybackWaveform hands its return
            /// value straight to the matching child, and does nothing if no handler is attached.
            /// </summary>
            public event BSCSP_GetSignalPeaksEventHandler GetSignalPeaks;

            public event BSCWFP_SentSoundNameEventHandler SentRefFileNameForDisplayingMainForm;

            /// <summary>
            /// ステップパネルの行数
            /// </summary>
            public uint Index
            {
                // Set only in the constructor, and sent as the first argument of most relayed
                // events so subscribers can tell which step they came from.
                get { return m_index; }
            }

            /// <summary>
            /// このステップパネルに追加されている参照先ファイル名リスト
            /// </summary>
            public List<string> ReferenceFileList
            {
                // Returns the field's own list object, so any change a caller makes to it also
                // changes the duplicate checks and next-selection logic of this panel.
                get { return m_refFileNameList; }
            }

            /// <summary>
            /// 選択されている参照先ファイル名
            /// </summary>
            public string SelectedRefFileName
            {
                // Empty until a child raises Selected, then holds the last selected panel's
                // ReferenceFileName; removing that panel does not clear it here.
                get { return m_selectedRefFileName; }
            }

            /// <summary>
            /// 言語
            /// </summary>
            private string m_language = string.Empty;

            /// <summary>
            /// このステップパネルに追加されている参照先ファイル名リスト
            /// </summary>
            private List<string> m_refFileNameList = new List<string>();

            /// <summary>
            /// 選択されている参照先ファイル名
            /// </summary>
            private string m_selectedRefFileName = string.Empty;

            /// <summary>
            /// ステップパネルの行数
            /// </summary>
            private uint m_index;

            /// <summary>
            /// Only the index is stored; no waveform panel exists until AddWaveForm,
            /// AddWaveFormWithoutCallingSoundAdded or a drop adds one.
            /// </summary>
            public StepPanel(uint index)
            {
                InitializeComponent();
                m_index = index;
            }

            /// <summary>
            /// 波形の表示パネルを追加する
            /// </summary>
            public void AddWaveForm(string refFileName, string language, bool callSoundAddedEvent = true)
            {
                // 重複を認めないことにする
                if (m_refFileNameList.Contains(refFileName))
                {
                    // The check is an exact string match against m_refFileNameList; on a match
                    // nothing is added and SoundAdded is not raised.
                    if (SentErrorMessage != null)
                    {
                        SentErrorMessage("This file is already present in the column.", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);
                    }
                    return;
                }

                // Passing true lets the new panel select itself when it becomes the only entry in
                // the list.
                AddWaveFormPanel(refFileName, language, true);

                // The flag only controls the event; the duplicate check above applies either way.
                if (callSoundAddedEvent == true && SoundAdded != null)
                {
                    SoundAdded(m_index, refFileName);
                }
            }

            /// <summary>
            /// SoundAddedイベントを呼ばずに波形の表示パネルを追加する
            /// </summary>
            public void AddWaveFormWithoutCallingSoundAdded(string refFileName, string language)
            {
                // Unlike AddWaveForm, this skips the duplicate check and never selects the new
                // panel, even when it is the first; HandlingSoundAddedEvent can announce it later.
                AddWaveFormPanel(refFileName, language, false);
            }

            /// <summary>
            /// 前回最後に選択されていた参照先ファイルを再現する
            /// </summary>
            public void SetLastTimeSelected(string refFileName)
            {
                SelectWaveform(refFileName);
            }

            /// <summary>
            /// 参照先ファイルに関連づいた波形を選択する
            /// </summary>
            /// <param name="refFileName"></param>
            public void SelectWaveform(string refFileName)
            {
                // Only the first child with a matching ReferenceFileName is selected; if none
                // matches, nothing changes.
                foreach (var ctrl in Controls)
                {
                    BSCWaveFormPanel wfp = ctrl as BSCWaveFormPanel;

                    if (wfp == null) continue;

                    if (wfp.ReferenceFileName == refFileName)
                    {
                        wfp.SelectThis();
                        break;
                    }
                }
            }

            /// <summary>
            /// 表示言語を変更する
            /// </summary>
            public void ChangeLanguage(string language)
            {
                // Stored so that later drops, which pass m_language to AddWaveForm, use the same
                // language as the panels already shown.
                m_language = language;

                foreach (var ctrl in Controls)
                {
                    BSCWaveFormPanel wfp = ctrl as BSCWaveFormPanel;

                    if (wfp == null) continue;
                    // Each existing panel is asked to reload its image for the new language.
                    wfp.GetWaveFormImage(m_language);
                }
            }

            /// <summary>
            /// 並び替えでドラッグ中に入った際に、並び替えをして良いか確認する
            /// </summary>
            public bool CanBeStoringForIserting(BSCWaveFormPanel dragSource)
            {
                // もともとの音列が複数あるなら並び替えをしても良い
                if (m_refFileNameList.Count >= 2)
                {
                    // With two or more entries, moving one panel out still leaves at least one
                    // behind, so a reorder cannot empty the column.
                    return true;
                }

                // もともとの音列が1つで、そのコントロールを含んでいれば、並び替えをしない
                if (Controls.Contains(dragSource))
                {
                    // Example: the column holds one file and its own panel is dragged over it, so
                    // this returns false; with one file and a panel from another column, the
                    // result is true.
                    return false;
                }
                return true;
            }

            /// <summary>
            /// 個別再生の試聴音を設定する
            /// </summary>
            public void SetSinglePlaybackSource(string refFileName)
            {
                // Only the first matching child is told it is the single-playback source; the
                // others are not reset here.
                foreach (var ctrl in Controls)
                {
                    BSCWaveFormPanel wfp = ctrl as BSCWaveFormPanel;

                    if (wfp == null) continue;

                    if (wfp.ReferenceFileName == refFileName)
                    {
                        wfp.SetSinglePlaybackSource();
                        break;
                    }
                }
            }

            /// <summary>
            /// 音素材のパネルを削除して良いか尋ねる
            /// </summary>
            public bool RemoveSound()
            {
                // Children are asked in Controls order, and the loop stops at the first whose
                // RemoveThis returns true; false means no child returned true.
                foreach (var ctrl in Controls)
                {
                    BSCWaveFormPanel wfp = ctrl as BSCWaveFormPanel;

                    if (wfp == null) continue;

                    if (wfp.RemoveThis() == true)
                    {
                        return true;
                    }
                }

                return false;
            }

            /// <summary>
            /// 選択されているSoundのSingalPeaksを再生開始したファイルのものに更新する
            /// </summary>
            public void SetPlaybackWaveform(string playbackRefFileName)
            {
                foreach (var ctrl in Controls)
                {
                    BSCWaveFormPanel wfp = ctrl as BSCWaveFormPanel;

                    if (wfp == null) continue;

                    if (wfp.ReferenceFileName != playbackRefFileName) continue;

                    // Without a GetSignalPeaks handler there is no peak data to pass on, so the
                    // matching panel is left untouched.
                    if (GetSignalPeaks == null)
                    {
                        break;
                    }

                    // The lookup key is the panel's LocalizedFileName, not the reference file name
                    // used to find the panel.
                    wfp.SetPlaybackWaveform(GetSignalPeaks(wfp.LocalizedFileName));
                    break;
                }
            }

            /// <summary>
            /// 再生が終了したファイルの波形を非選択状態にする
            /// </summary>
            /// <param name="playbackRefFileName"></param>
            public void RemovePlaybackWaveform(string playbackRefFileName)
            {
                foreach (var ctrl in Controls)
                {
                    BSCWaveFormPanel wfp = ctrl as BSCWaveFormPanel;

                    if (wfp == null) continue;

                    if (wfp.ReferenceFileName != playbackRefFileName) continue;
                    // Only the first matching panel is reset, as in SetPlaybackWaveform.
                    wfp.RemovePlaybackWaveform();

                    break;
                }
            }

            /// <summary>
            /// Raises SoundAdded for a name without touching the panels or the list, so a caller
            /// that used AddWaveFormWithoutCallingSoundAdded can announce the addition separately.
            /// </summary>
            public void HandlingSoundAddedEvent(string refFileName)
            {
                if (SoundAdded != null)
                {
                    SoundAdded(m_index, refFileName);
                }
            }

            #region イベント処理

            /// <summary>
            /// このコントロール範囲内にドラッグが進入したときのイベント処理
            /// </summary>
            /// <param name="e"></param>
            protected override void OnDragOver(DragEventArgs e)
            {
                base.OnDragOver(e);
                // Any payload without string data gets DragDropEffects.None, which refuses the
                // drop.
                if (e.Data.GetDataPresent(typeof(string)))
                {
                    e.Effect = DragDropEffects.Copy;
                    return;
                }
                e.Effect = DragDropEffects.None;
            }

            /// <summary>
            /// このコントロールにドロップされたときのイベント処理
            /// </summary>
            /// <param name="e"></param>
            protected override void OnDragDrop(DragEventArgs e)
            {
                base.OnDragDrop(e);
                if (e.Data.GetDataPresent(typeof(string)))
                {
                    // A reference path with the dropped file name, else one containing it, is taken.
                    // If there is none, the drop is ignored.
                    string refFileName = (string)e.Data.GetData(typeof(string));

                    string droppedFileName;
                    try
                    {
                        // Path.GetFileName can throw ArgumentException for invalid path
                        // characters; such a drop is ignored without a message.
                        droppedFileName = Path.GetFileName(refFileName);
                    }
                    catch (ArgumentException)
                    {
                        return;
                    }
                    // A null dragged string gives a null file name, which also ends the drop.
                    if (droppedFileName == null)
                    {
                        return;
                    }

                    // セッションに登録されているファイルかどうか
                    List<string> refPaths = Globals.Project.SourceProject.GetReferencePaths();
                    // The Contains fallback is a plain substring test, so a short name such as
                    // "a.wav" also matches a path ending in "data.wav".
                    refFileName = refPaths.FirstOrDefault(name => Path.GetFileName(name) == droppedFileName) ?? refPaths.FirstOrDefault(name => name.Contains(droppedFileName));
                    if (refFileName == null)
                    {
                        return;
                    }


                    // While one of this panel's own children is being dragged, the flag is true,
                    // so a drop onto this same column adds nothing here.
                    if (m_bHasDragWaveForm == false)
                    { 
                        // AddWaveForm applies the duplicate check and raises SoundAdded.
                        AddWaveForm(refFileName, m_language);
                    }
                }
            }

            /// <summary>
            /// コントロール範囲内にドラッグが進入したとき
            /// </summary>
            /// <param name="drgevent"></param>
            protected override void OnDragEnter(DragEventArgs drgevent)
            {
                base.OnDragEnter(drgevent);

                if (ChangeDragCursor != null)
                {
                    // Each drag entering the panel switches to the AddSound cursor, whatever its
                    // payload.
                    ChangeDragCursor(InteractiveDialogueCursorKind.AddSound);
                }
            }

            /// <summary>
            /// 子要素が追加されたとき
            /// </summary>
            protected override void OnControlAdded(ControlEventArgs e)
            {
                base.OnControlAdded(e);
                // AddWaveFormPanel places the next panel at this Bottom, which stacks panels top
                // to bottom. Example: panels 60 and 80 high get Top 0 and 60, leaving the value at
                // 140.
                m_lastControlBottom = e.Control.Bottom;
            }

            /// <summary>
            /// 子要素が削除されたとき
            /// </summary>
            protected override void OnControlRemoved(ControlEventArgs e)
            {
                base.OnControlRemoved(e);
                // Moving the value back to the removed control's Top lets the next added panel
                // take that slot; wfp_RemoveWaveForm resets it to 0 itself after clearing.
                m_lastControlBottom = e.Control.Top;
            }

            #endregion

            /// <summary>
            /// コントロールの下端
            /// </summary>
            private int m_lastControlBottom;

            /// <summary>
            /// ドラッグ中の波形表示オブジェクトがコントロール内にあるかどうか
            /// </summary>
            private bool m_bHasDragWaveForm = false;
            /// <summary>
            /// Mirrors the selected panel's IsExistAudioFile and is set together with
            /// m_selectedRefFileName in wfp_Selected.
            /// </summary>
            private bool m_bIsExistSelectedLocalizedSoundFile = false;

            /// <summary>
            /// 波形の表示パネルを追加する
            /// </summary>
            private void AddWaveFormPanel(string refFileName, string language, bool bCallSelectThis)
            {
                // セッションに登録されているファイルかどうか
                List<string> refPaths = Globals.Project.SourceProject.GetReferencePaths();
                // The stored value is the resolved project path. An exact file-name match is tried
                // first; otherwise Single over paths containing the name is used, which throws
                // InvalidOperationException when no path, or more than one path, contains it.
                m_refFileNameList.Add(refPaths.FirstOrDefault(name => Path.GetFileName(name) == Path.GetFileName(refFileName)) ?? refPaths.Single(name => name.Contains(Path.GetFileName(refFileName))));

                // The counter only grows, so each panel this StepPanel creates gets a distinct
                // number.
                m_waveformPanelCount++;
                BSCWaveFormPanel wfp = new BSCWaveFormPanel(refFileName, language, m_waveformPanelCount);
                // Top is set before Controls.Add, so OnControlAdded then reads this panel's Bottom
                // and moves the stack down.
                wfp.Top = m_lastControlBottom;

                // All handlers are attached before GetWaveFormImage and SelectThis run, so events
                // raised during those calls already reach this panel.
                wfp.Selected += wfp_Selected;
                wfp.SoundReplaced += wfp_SoundReplaced;
                wfp.ChangeDragCursor += wfp_ChangeDragCursor;
                wfp.StartDrag += wfp_StartDrag;
                wfp.DragCompleted += wfp_DragCompleted;
                wfp.CheckSoundDuplicate += wfp_CheckSoundDuplicate;
                wfp.RemoveWaveForm += wfp_RemoveWaveForm;
                wfp.SentSoundName += wfp_SentSoundName;
                wfp.MouseMiddleButtonDown += wfp_MouseMiddleButtonDown;
                wfp.IncrementSignalPeaksRefCount += wfp_SentSignalPeaks;
                wfp.DecrementSignalPeaksRefCount += wfp_DecrementSignalPeaksRefCount;
                wfp.SentRefFileNameForDisplayingMainForm += wfp_SentRefFileNameForDisplayingMainForm;

                wfp.GetWaveFormImage(language);

                // Only the first entry selects itself; later additions leave the current selection
                // alone.
                if (bCallSelectThis == true && m_refFileNameList.Count == 1)
                {
                    wfp.SelectThis();
                }

                // Adding the panel triggers OnControlAdded, which moves m_lastControlBottom below
                // it.
                Controls.Add(wfp);
                m_language = language;
            }

            /// <summary>
            /// Passes the choice from GetNextSelectSound to SelectSoundFromRemoved inside
            /// wfp_RemoveWaveForm; empty means select nothing.
            /// </summary>
            private string m_nextSelectFileName = string.Empty;
            /// <summary>
            /// 削除した後に次に選択するWaveformの音ファイル名を取得する
            /// </summary>
            private void GetNextSelectSound(string removingRefFineName)
            {
                // Must run while the name being removed is still in the list; with a single entry,
                // nothing will be left to select.
                if (m_refFileNameList.Count == 1)
                {
                    m_nextSelectFileName = string.Empty;
                    return;
                }

                // 削除するのが最後の項目なら、最後から2番目の要素名(外した後の最後の要素名)を取得する
                if (m_refFileNameList.Last() == removingRefFineName)
                {
                    // Example: in the list [a, b, c], removing c gives b.
                    m_nextSelectFileName = m_refFileNameList[m_refFileNameList.Count - 2];
                    return;
                }


                // それ以外は削除した位置の次の要素名を取得する
                int index = m_refFileNameList.IndexOf(removingRefFineName);
                // Example: in the list [a, b, c], removing a gives b and removing b gives c; the
                // last-entry case above keeps index + 1 in range.
                index += 1;
                m_nextSelectFileName = m_refFileNameList[index];
            }

            /// <summary>
            /// 削除されたときのWaveformの次のWaveformを選択する
            /// </summary>
            private void SelectSoundFromRemoved()
            {
                // The name is empty after removing the only panel, so no selection is tried on an
                // empty column.
                if (m_nextSelectFileName == string.Empty)
                {
                    return;
                }

                // Goes through SelectWaveform, so a name that matches no child is ignored.
                SelectWaveform(m_nextSelectFileName);
            }

            #region ステップパネルのイベント処理

            /// <summary>
            /// このステップパネルが波形のパネルを選択したとき
            /// </summary>
            private void wfp_Selected(BSCWaveFormPanel sender)
            {
                // Subscribers are told before the other panels are unselected and before
                // m_selectedRefFileName changes, so during the event the field still holds the
                // previous selection.
                if (SoundSelected != null)
                {
                    SoundSelected(m_index, sender.ReferenceFileName, sender.IsExistAudioFile);
                }

                // 他の波形のパネルを全て未選択にする
                foreach (var ctrl in Controls)
                {
                    BSCWaveFormPanel wfp = ctrl as BSCWaveFormPanel;

                    if (wfp == null) continue;
                    // The sender is skipped so it keeps its selected state.
                    if (wfp.Equals(sender)) continue;
                    wfp.UnSelectThis();
                }

                // 選択された波形の参照先ファイル名を記録
                m_selectedRefFileName = sender.ReferenceFileName;
                m_bIsExistSelectedLocalizedSoundFile = sender.IsExistAudioFile;
            }

            /// <summary>
            /// このステップパネルの波形のパネルの音素材の差し替えが行われたとき
            /// </summary>
            private void wfp_SoundReplaced(string oldSoundName, string newSoundName)
            {
                // The list is rebuilt from the names the children now hold, in Controls order, so
                // it picks up the replacement made inside the child.
                m_refFileNameList.Clear();

                // 参照ファイル名リストを整理
                foreach (var ctrl in Controls)
                {
                    BSCWaveFormPanel wfp = ctrl as BSCWaveFormPanel;

                    if (wfp == null) continue;
                    m_refFileNameList.Add(wfp.ReferenceFileName);
                }

                if (ReplaceSound != null)
                {
                    ReplaceSound(m_index, oldSoundName, newSoundName);
                }
            }

            /// <summary>
            /// このステップパネルの波形のパネルがドラッグカーソルを変えるように通知してきたとき
            /// </summary>
            private void wfp_ChangeDragCursor(InteractiveDialogueCursorKind kind)
            {
                if (ChangeDragCursor != null)
                {
                    ChangeDragCursor(kind);
                }
            }

            /// <summary>
            /// このステップパネルの波形のパネルがドラッグ操作を開始したとき
            /// </summary>
            private void wfp_StartDrag(BSCWaveFormPanel sender, string fileName)
            {
                // Stays set for the whole drag. While set, it disables duplicate checks, adding on
                // drop and removal of the last panel, until wfp_DragCompleted clears it.
                m_bHasDragWaveForm = true;

                if (StartDragWaveForm != null)
                {
                    StartDragWaveForm(sender, fileName);
                }
            }

            /// <summary>
            /// このステップパネルの波形のパネルがドラッグ操作が完了したとき
            /// </summary>
            private void wfp_DragCompleted()
            {
                m_bHasDragWaveForm = false;

                if (WaveFormDragCompleted != null)
                {
                    WaveFormDragCompleted();
                }
            }

            private bool wfp_CheckSoundDuplicate(string soundName)
            {
                // While m_bHasDragWaveForm is true this always returns false; otherwise a name
                // already in the list shows the message and returns true.
                if (m_bHasDragWaveForm == false && m_refFileNameList.Contains(soundName))
                {
                    if (SentErrorMessage != null)
                    {
                        SentErrorMessage("This file is already present in the column.", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);
                    }
                    return true;
                }
                return false;
            }

            /// <summary>
            /// このステップパネルの波形のパネルが削除されたとき
            /// </summary>
            private void wfp_RemoveWaveForm(BSCWaveFormPanel sender)
            {
                // ドラッグしている最中なら確認しない
                if (m_bHasDragWaveForm == true && m_refFileNameList.Count == 1)
                {
                    // Example: dragging the only panel out of this column keeps it here, so the
                    // step is not removed during the drag.
                    return;
                }

                // Called before the list entry is removed, because GetNextSelectSound needs the
                // name in the list to find its neighbour.
                GetNextSelectSound(sender.ReferenceFileName);

                m_refFileNameList.Remove(sender.ReferenceFileName);
                
                // 削除した音素材を破棄する
                Controls.Remove(sender);
                // The panel is disposed after leaving Controls, and sender is still read below for
                // the event arguments.
                sender.Dispose();

                // コントロールを詰める
                List<BSCWaveFormPanel> list = new List<BSCWaveFormPanel>();
                // Only waveform panels are collected, so any other child control is dropped by the
                // Controls.Clear below.
                foreach (var ctrl in Controls)
                {
                    BSCWaveFormPanel wfp = ctrl as BSCWaveFormPanel;
                    if (wfp == null) continue;

                    list.Add(wfp);
                }

                // Clearing raises OnControlRemoved for each child, so the bottom is reset to 0
                // explicitly afterwards.
                Controls.Clear();
                m_lastControlBottom = 0;

                foreach (var wfp in list)
                {
                    // Re-adding in the old order restacks the panels without gaps, because
                    // OnControlAdded moves m_lastControlBottom down after each one. Example: with
                    // panels 60, 40 and 80 high, removing the 40 one gives the others Top 0 and
                    // 60.
                    wfp.Top = m_lastControlBottom;
                    Controls.Add(wfp);
                }

                if (SoundRemoved != null)
                {
                    // Raised after the layout is repacked but before the next panel is selected.
                    SoundRemoved(m_index, sender.ReferenceFileName);
                }

                if (DecrementSingalPeaksRefCount != null)
                {
                    // Uses LocalizedFileName as the key, the same key SetPlaybackWaveform passes
                    // to GetSignalPeaks.
                    DecrementSingalPeaksRefCount(sender.LocalizedFileName);
                }

                // Selecting after the repack means SelectWaveform searches the final set of
                // children.
                SelectSoundFromRemoved();

                // 音が０個になればステップを削除する
                if (list.Count == 0 && RemoveStep != null)
                {
                    // Fires only when no waveform panel is left after the repack.
                    RemoveStep(this);
                }
            }

            /// <summary>
            /// このステップパネルの波形のパネルの参照先ファイル名を請求してきたとき
            /// </summary>
            private void wfp_SentSoundName(BSCWaveFormPanel sender)
            {
                if (SentSoundName != null)
                {
                    if (sender != null)
                    {
                        // A panel with no existing audio file is reported with an empty name, the
                        // same as a null sender.
                        SentSoundName(m_index, sender.IsExistAudioFile ? sender.ReferenceFileName : string.Empty);
                    }
                    else
                    {
                        SentSoundName(m_index, String.Empty);
                    }
                }

                if (SentSinglePlaybackSource != null)
                {
                    // Raised even when sender is null, and the handler receives the panel as it
                    // is.
                    SentSinglePlaybackSource(m_index, sender);
                }
            }

            private void wfp_MouseMiddleButtonDown(BSCWaveFormPanel sender)
            {
                if (MouseMiddleButtonDown != null)
                {
                    MouseMiddleButtonDown(sender);
                }
            }


            private void wfp_SentSignalPeaks(string fileName, SignalPeaks peaks)
            {
                if (IncrementSingalPeaksRefCount != null)
                {
                    // Passes the child's file name and peaks upward unchanged, under the event
                    // named IncrementSingalPeaksRefCount.
                    IncrementSingalPeaksRefCount(fileName, peaks);
                }
            }


            /// <summary>
            /// Sound素材の表示リソースの参照カウントを１つ下げる
            /// </summary>
            private void wfp_DecrementSignalPeaksRefCount(string soundName)
            {
                if (DecrementSingalPeaksRefCount != null)
                {
                    // Same event that wfp_RemoveWaveForm raises directly when a panel is removed.
                    DecrementSingalPeaksRefCount(soundName);
                }
            }

            private void wfp_SentRefFileNameForDisplayingMainForm(string soundName)
            {
                if (SentRefFileNameForDisplayingMainForm != null)
                {
                    // Forwards the child's name unchanged; this panel keeps no state for it.
                    SentRefFileNameForDisplayingMainForm(soundName);
                }
            }

            #endregion

            /// <summary>
            /// 不要なリソースなどリソースを破棄する
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                // No code in this class assigns components, so in practice only the base disposal
                // does work.
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            private System.ComponentModel.IContainer components;

            /// <summary>
            /// Numbers each new panel in AddWaveFormPanel; removing panels never lowers it.
            /// </summary>
            private uint m_waveformPanelCount = 0;

            /// <summary>
            /// コンポーネントの初期化
            /// </summary>
            private void InitializeComponent()
            {
                this.SuspendLayout();

                this.AllowDrop = true;
                this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
                this.AutoScaleMode = AutoScaleMode.Dpi;
                this.AutoSize = true;
                this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                this.DoubleBuffered = true;
                this.Name = "StepPanel";
                this.Size = new System.Drawing.Size(0, 0);
                this.ResumeLayout(false);

            }
        }

    }
}
