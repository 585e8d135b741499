/*
 * Edits one dialogue line as a left-to-right row of step panels, each followed by a dashed-line
 * panel, all inside an inner panel that scrolls within an outer panel. SetNewDialogueLine, drops
 * and step removal or insertion rebuild that row, and edits reported by the steps are passed on
 * through this control's events together with the displayed block name. After most edits the
 * control rebuilds the cartesian product of the steps' file lists, which random playback draws
 * from. A single m_playbackKind field tracks which playback button is active; button handlers,
 * keyboard methods and playback callbacks all update it. Waveform peak data is shared between
 * panels through a reference-counted dictionary.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Alto.Data;
using Alto.Properties;
using Microsoft.VisualBasic;

namespace Alto.Controls
{
    /// <summary>
    /// デザインを描いているコントロール。
    /// </summary>
    public partial class BlockSettingControl : UserControl
    {
        #region MemberVariables
        // マウスホイールのスクロールバーの変化値
        private const int MOUSE_MOVE_SCROLL_BOREDER    = 20;
        // マウス移動スクロール時に、スクロールバーの値を足す値
        private const int MOUSE_MOVE_SCROLL_ADD_VALUE = 5;
        // 波形置換時のドロップ先のファイル名
        private string m_dropTargetFileName = string.Empty;
        // 会話の設定内容が含まれているか？
        private bool m_bHasDialogueLine = false;
        // 現在のパネルの最後の位置？
        private int m_currentRightInPnlInner = 0;
        // 選ばれた音（シングル再生用）
        private string m_currentSelectedRefFileName = string.Empty;
        // ステップカウント
        private uint m_stepCount = 0;
        // ドラッグソースとなる波形パネル（波形置換用）
        private BSCWaveFormPanel m_dragSourceWaveFormPanel = null;
        // 波形パネルのドラッグ開始フラグ
        private bool m_bStartWaveFormDrag = false;
        // 波形の置き換えフラグ
        private bool m_bReplaceSoundInnerWFP = false;
        // マウス移動スクロール開始フラグ
        private bool m_bScrollUsingMouseMove = false;
        // マウス移動スクロールを開始した座標
        private Point m_mouseMoveScrollStartLocation = Point.Empty;
        // 再生シーケンス
        private InteractiveDialoguePlaybackKind m_playbackKind = InteractiveDialoguePlaybackKind.None;
        // シーケンスもしくはランダム再生可能なコンビネーションリスト（Step->WaveForm)
        private List<List<string>> m_combinationList = new List<List<string>>();
        // ランダム再生可能なコンビネーションの作業用リスト
        private List<List<string>> m_workCombList;
        // コンビネーションの乱数作成用
        private Random m_random = new Random();
        // シーケンス・ランダム再生中のレファレンスファイルのファイル名リスト
        private List<string> m_interactiveDialoguePlaybackFileNameList = new List<string>();
        // シーケンス再生中の波形移動用添え字
        private uint m_interactiveDialoguePlaybackStempIndex = 0;
        // 異なるStep間でシングル再生音が同じの場合の時に利用される登録された再生データを削除する
        private EliminateSinglePlaybackSource m_eliminateSinglePlaybackSource = null;
        // 今回選択されているシングル再生データ
        private Data.InteractiveDialogueLine.SelectedSoundData m_singlePlaybackData = null;
        // シグナルピークスの辞書(音声ファイル名 - シグナルピークスオブジェクト)
        private Dictionary<string, SignalPeaksStore> m_signalPeaksDictionaly = null;
        #endregion
        #region Delegates
        /// <summary>
        /// Holds the EliminateSinglePlaybackSource method of the waveform panel most recently
        /// registered for single playback. Calling it runs that panel's cleanup before another
        /// panel is registered or the selection is re-applied.
        /// </summary>
        private delegate void EliminateSinglePlaybackSource();
        #endregion
        #region Class
        /// <summary>
        /// A snapshot of one step: its file list and its last-selected file. It is taken before the
        /// inner panel is cleared so that AlignmentStepPanel can rebuild steps in a new order.
        /// dlp_InsertNewStep and sp_RemoveStep build lists of these.
        /// </summary>
        private class StepAlignmentData
        {
            #region public
            public string LastTimeSelectedFileName
            {
                get { return m_lastTimeSelectedFileName; }
            }
            public List<string> FileList
            {
                get { return m_flieList; }
            }
            /// <summary>
            /// Stores the list reference it is given without copying it.
            /// </summary>
            public StepAlignmentData(string lastTimeSelectedFileName, List<string> fileNameList)
            {
                m_lastTimeSelectedFileName = lastTimeSelectedFileName;
                m_flieList = fileNameList;
            }
            #endregion
            #region private
            private string m_lastTimeSelectedFileName = string.Empty;
            private List<string> m_flieList;
            #endregion
        }
        /// <summary>
        /// Wraps a SignalPeaks object with a reference count so that panels showing the same file
        /// share one instance. The first registration creates the store with a count of 1. Later
        /// registrations raise the count, and sp_DecrementSingalPeaksRefCount drops the dictionary
        /// entry once the count falls to 0.
        /// </summary>
        private class SignalPeaksStore
        {
            public SignalPeaks Peaks
            { 
                get { return m_peaks; }
            }
            public int ReferenceCount
            {
                get { return m_refCount; }
            }

            /// <summary>
            /// The count starts at 1 because a store is only created by the first increment
            /// request, and that request is itself one reference.
            /// </summary>
            public SignalPeaksStore(SignalPeaks peaks)
            {
                m_peaks = peaks;
                m_refCount = 1;
            }
            public void IncrementRefCount()
            {
                ++m_refCount;
            }
            public void DecrementRefCount()
            {
                --m_refCount;
            }

            private SignalPeaks m_peaks;
            private int m_refCount;
        }
        #endregion

        #region Events
        /// <summary>
        /// ドラッグカーソルの変更イベント
        /// </summary>
        public event BSC_ChangeDragCursorEventHandler ChangeDragCursor;
        /// <summary>
        /// 新しい会話行が追加されたイベント
        /// </summary>
        public event BSC_DialogueLineEventHandler AddNewDialogueLine;
        /// <summary>
        /// サウンドが追加されたイベント
        /// </summary>
        public event BSC_SoundEventHandler SoundAdded;
        /// <summary>
        /// 新しいステップが追加されたイベント
        /// </summary>
        public event BSC_StepEventHandler NewStepAdded;
        /// <summary>
        /// 全てのステップ削除イベント
        /// </summary>
        public event BSC_ClearAllStepEventHandler ClearAllStep;
        /// <summary>
        /// サウンド置換イベント
        /// </summary>
        public event BSC_ReplaceSoundEventHanlder ReplaceSound;
        /// <summary>
        /// サウンド削除イベント
        /// </summary>
        public event BSC_SoundEventHandler SoundRemoved;
        /// <summary>
        /// 音声選択イベント
        /// </summary>
        public event BSC_SoundSelectedEventHandler SoundSelected;
        /// <summary>
        /// インターバル変更イベント
        /// </summary>
        public event BSC_IntervalChangedEventHandler IntervalChanged;
        /// <summary>
        /// エラーメッセージ送信イベント
        /// </summary>
        public event BPC_SendErrorMessageEventHandler SentErrorMessage;
        /// <summary>
        /// 言語変更イベント
        /// </summary>
        public event BSC_ChangeLanguageEventHanlder LanguageChanged;
        /// <summary>
        /// ステップ削除イベント
        /// </summary>
        public event BSC_StepEventHandler RemoveStep;
        /// <summary>
        /// サウンド再生イベント（シングルプレーモード）
        /// </summary>
        public event BSC_SoundPlaybackEventHandler SoundPlayback;
        /// <summary>
        /// サウンド音停止イベント
        /// </summary>
        public event BSC_DialogueLineEventHandler SoundStop;
        /// <summary>
        /// 会話再生イベント（シーケンシャル & ランダムプレイモード）
        /// </summary>
        public event BSC_DialogueLineEventHandler DialogueLinePlayback;
        /// <summary>
        /// 会話再生停止イベント（シーケンシャル & ランダムプレイモード）
        /// </summary>
        public event BSC_DialogueLineEventHandler DialogueLineStop;
        /// <summary>
        /// 会話の書き出しイベント
        /// </summary>
        public event BSC_DialogueLineEventHandler ExportDialogue;
        /// <summary>
        /// シングル再生音選択イベント
        /// </summary>
        public event BSC_SinglePlaybackDataEnvetHanlder SentSinglePlaybackData;
        /// <summary>
        /// メインフォーム関連データ受信
        /// </summary>
        public event BSC_SoundPlaybackEventHandler SentDisplayingMainFormData;
        #endregion

        #region Properties
        /// <summary>
        /// 現在選択されているレファレンスを取得・設定する
        /// </summary>
        /// <value>選択されているレファレンスのファイル名</value>
        public string CurrentSelectedRefFileName
        {
            get { return m_currentSelectedRefFileName; }
            // Besides storing the name, the setter toggles the single-play button. An empty string
            // disables it, and any other value enables it; null also enables it, because null does
            // not equal string.Empty.
            set 
            { 
                m_currentSelectedRefFileName = value; 
                if (m_currentSelectedRefFileName == string.Empty)
                {
                    m_btnPlay.Enabled = false;
                }
                else
                {
                    m_btnPlay.Enabled = true;
                }
            }
        }
        #endregion

        #region PuclicMethods
        /// <summary>
        /// コンストラクター
        /// </summary>
        public BlockSettingControl()
        {
            // The constructor only subscribes to Load. Event wiring, the language list and the
            // creation of m_signalPeaksDictionaly all wait for Load, so SetNewDialogueLine and
            // AlignmentStepPanel, which call Clear on that dictionary, throw a
            // NullReferenceException if they are called before the control has loaded.
            this.InitializeComponent();

            //ロード時の初期化処理
            this.Load += new EventHandler(BlockSettingControl_Load);
        }

        /// <summary>
        /// 新しくブロックが選択された時に使用
        /// </summary>
        /// <param name="blockName">選択されている会話の名前</param>
        /// <param name="line">選択された会話のデータ</param>
        public void SetNewDialogueLine(string blockName, InteractiveDialogueLine line)
        {
            //辞書をクリア
            m_signalPeaksDictionaly.Clear();
            // Stops any active mode first, so that no play button stays checked for the line being
            // replaced.
            StopSoundPlayback();

            // Clears all panels and disables the controls. The outer panel is refreshed only when
            // the new line has no steps, so that m_pnlOuter_Paint draws the "no sounds" image,
            // which it does only while m_stepCount is 0.
            this.SimpleInitialize(line.StepList.Count == 0 ? true : false);
            // The leading dashed line goes in first. Its Tag is 0 because the panel was just
            // cleared, and the ControlAdded handler moves m_currentRightInPnlInner to its right
            // edge, so the first step starts after it.
            m_pnlInner.Controls.Add(this.GetDashLinePanel());

            m_labelBlockName.Text = blockName;
            // Also sets m_bHasDialogueLine to true, so later drops onto this control no longer
            // raise AddNewDialogueLine.
            this.EnableControls(true);
            // Uses the line's saved language when the combo box lists it. Otherwise it falls back
            // to the project's reference language; if that is missing too, IndexOf yields -1 and
            // nothing is selected.
            if (m_cbLanguage.Items.Contains(line.Language))
            {
                m_cbLanguage.SelectedIndex = m_cbLanguage.Items.IndexOf(line.Language);
            }
            else
            {
                m_cbLanguage.SelectedIndex = m_cbLanguage.Items.IndexOf(Globals.Project.SourceProject.ReferenceLanguage);
            }
            // Numbering restarts at 0, and each StepPanel takes m_stepCount++, so the indices run
            // 0, 1, 2 … in the order of line.StepList.
            m_stepCount = 0;
            foreach (var step in line.StepList)
            {
                StepPanel newStep = new StepPanel(m_stepCount++);
                // Each new control is placed at the current right edge, which the ControlAdded
                // handler advances after every add. The row therefore reads dash, step0, dash,
                // step1, dash from left to right.
                newStep.Location = new Point(m_currentRightInPnlInner, 0);
                // The height comes from the tallest step already present, which is 0 for the first
                // step. AlignmentHeight later brings the dashed lines to the tallest step's
                // height.
                newStep.Height = this.GetHighestHeightOfStepPanel();
                // Subscribing a step's events also enables the playback buttons and refreshes the
                // outer panel, once for each step.
                this.SetStepPanelEvent(newStep);
                foreach (string refFile in step.ReferenceFilePathList)
                {
                    // Uses the variant that does not raise SoundAdded, because these files already
                    // belong to the saved line. The drop path in AddStep, by contrast, uses
                    // AddWaveForm.
                    newStep.AddWaveFormWithoutCallingSoundAdded(refFile, m_cbLanguage.SelectedText);
                }
                m_pnlInner.Controls.Add(newStep);
                m_pnlInner.Controls.Add(this.GetDashLinePanel());
                // The last selection is restored only after the step has been added to the inner
                // panel.
                newStep.SetLastTimeSelected(step.SelectedRefFileName);
            }
            m_pnlInner.Focus();
            if (m_stepCount == 0)
            {
                // ステップが一つもない場合が再生ボタン系を無効にする
                this.PlaybackButtonsEnable(false);
            }
            // The stored interval is converted to double for the up-down control, whose range the
            // designer sets to 0–1000.
            m_nudMsec.Value = Convert.ToDouble(line.Interval);
            // Marks the saved single-playback sample in the step whose Index equals StepIndex. If
            // no step matches, nothing is marked.
            this.SelectSinglePlaybackSample(line.SelectedSound.StepIndex, line.SelectedSound.SoundName);
            // Kept so that m_cbLanguage_IndexChanged can re-apply this selection after a language
            // change.
            m_singlePlaybackData = line.SelectedSound;

            // Rebuilds the combination list from the steps just loaded.
            this.GetCombinations();
        }
        /// <summary>
        /// ブロック名変更時に使用
        /// </summary>
        /// <param name="oldName">古い会話のブロック名</param>
        /// <param name="newName">新しい会話のブロック名</param>
        public void SetNewDialogueLineName(string oldName, string newName)
        {
            // A rename changes the label only when the renamed block is the one currently shown.
            if (m_labelBlockName.Text == oldName)
            {
                m_labelBlockName.Text = newName;
            }
        }
        /// <summary>
        /// ステップ、BSCで選択されている会話を削除し初期化する
        /// </summary>
        /// <param name="callRefresh">再描画を行うかどうか</param>
        public void SimpleInitialize(bool callRefresh)
        {
            // Removes every step and dashed line; Controls.Clear does not dispose them. Resetting
            // the right edge makes the next added control start at x = 0.
            m_pnlInner.Controls.Clear();
            m_currentRightInPnlInner = 0;
            m_labelBlockName.Text = string.Empty;
            // EnableControls(false) also clears m_bHasDialogueLine, so the next drop first raises
            // AddNewDialogueLine.
            this.EnableControls(false);
            m_stepCount = 0;
            // Resets the interval to the up-down's minimum, which is 0 in the designer.
            m_nudMsec.Value = m_nudMsec.Minimum;
            m_cbLanguage.SelectedIndex = AltoComboBox.NON_SELECTED_INDEX;
            // Unchecks only the button that belongs to the current mode. The mode is then forced
            // to None whatever it was.
            switch (m_playbackKind)
            {
                case InteractiveDialoguePlaybackKind.Dialogue:
                    m_btnSequencialPlay.Checked = false;
                    break;
                case InteractiveDialoguePlaybackKind.Random:
                    m_btnRandomPlay.Checked = false;
                    break;
                case InteractiveDialoguePlaybackKind.Single:
                    m_btnPlay.Checked = false;
                    break;
                default:
                    // do nothing
                    break;
            }
            m_playbackKind = InteractiveDialoguePlaybackKind.None;
            // A refresh repaints the outer panel, which shows the "no sounds" image while
            // m_stepCount is 0.
            if (callRefresh)
            {
                m_pnlOuter.Refresh();
            }
        }
        /// <summary>
        /// 会話削除時に呼ばれるコールバック
        /// </summary>
        /// <param name="blockName">削除された会話のブロック名</param>
        public void RemoveDialogueLine(string blockName)
        {
            // Clears the view only if the deleted block is the one currently displayed.
            if (m_labelBlockName.Text == blockName)
            {
                this.SimpleInitialize(true);
            }
        }
        /// <summary>
        /// キーボードからのシングル再生開始
        /// </summary>
        public void SinglePlaybackFromKeyboard()
        {
            // The keyboard shortcut respects the button's disabled state. The single-play button
            // stays disabled while no reference file is selected.
            if (!m_btnPlay.Enabled)
            {
                return;
            }
            // Acts as a toggle. From None it checks play. From sequence or random it unchecks that
            // mode's button and then checks play. In Single mode it unchecks play. m_playbackKind
            // itself is not assigned here.
            switch (m_playbackKind)
            {
                case InteractiveDialoguePlaybackKind.None:
                    m_btnPlay.Checked = true;
                    break;
                case InteractiveDialoguePlaybackKind.Dialogue:
                    m_btnSequencialPlay.Checked = false;
                    m_btnPlay.Checked = true;
                    break;
                case InteractiveDialoguePlaybackKind.Random:
                    m_btnRandomPlay.Checked = false;
                    m_btnPlay.Checked = true;
                    break;
                case InteractiveDialoguePlaybackKind.Single:
                    m_btnPlay.Checked = false;
                    break;
                default:
                    // do nothing;
                    break;
            }
        }
        /// <summary>
        /// キーボードからのシーケンス再生開始
        /// </summary>
        public void SequencePlaybackFromKeyboard()
        {
            // Follows the same toggle pattern for the sequence button, but unlike single playback
            // there is no Enabled check first.
            switch (m_playbackKind)
            {
                case InteractiveDialoguePlaybackKind.None:
                    m_btnSequencialPlay.Checked = true;
                    break;
                case InteractiveDialoguePlaybackKind.Single:
                    m_btnPlay.Checked = false;
                    m_btnSequencialPlay.Checked = true;
                    break;
                case InteractiveDialoguePlaybackKind.Random:
                    m_btnRandomPlay.Checked = false;
                    m_btnSequencialPlay.Checked = true;
                    break;
                case InteractiveDialoguePlaybackKind.Dialogue:
                    m_btnSequencialPlay.Checked = false;
                    break;
                default:
                    // do nothing;
                    break;
            }
        }
        /// <summary>
        /// キーボードからのランダム再生開始
        /// </summary>
        public void RandomPlaybackFromKeyboard()
        {
            // Follows the same toggle pattern for the random button. Pressing it while random
            // playback is active only unchecks the button.
            switch (m_playbackKind)
            {
                case InteractiveDialoguePlaybackKind.None:
                    m_btnRandomPlay.Checked = true;
                    break;
                case InteractiveDialoguePlaybackKind.Single:
                    m_btnPlay.Checked = false;
                    m_btnRandomPlay.Checked = true;
                    break;
                case InteractiveDialoguePlaybackKind.Dialogue:
                    m_btnSequencialPlay.Checked = false;
                    m_btnRandomPlay.Checked = true;
                    break;
                case InteractiveDialoguePlaybackKind.Random:
                    m_btnRandomPlay.Checked = false;
                    break;
                default:
                    // do nothing;
                    break;
            }
        }
        /// <summary>
        /// 新しいレファレンスを選択したときに、会話行が作成されていない場合、会話行を追加する
        /// </summary>
        public void CheckAddNewDialogueLine()
        {
            // Asks listeners to create a dialogue line only while none is shown, since
            // EnableControls(true) sets the flag once a line is loaded.
            if (m_bHasDialogueLine == false)
            {
                if (this.AddNewDialogueLine != null)
                {
                    this.AddNewDialogueLine();
                }
            }
        }
        /// <summary>
        /// シングル再生音選択イベント
        /// </summary>
        public void SelectSinglePlaybackSample(uint stepIndex, string refFileName)
        {
            // Scans the inner panel in order; dashed lines fail the StepPanel cast and are
            // skipped. Only Index is compared, and the file name is handed to the first step that
            // matches.
            foreach (Control control in m_pnlInner.Controls)
            {
                StepPanel stepPanel = control as StepPanel;
                if (stepPanel != null && stepPanel.Index == stepIndex)
                {
                    //Index、refFileName共に一致したら
                    stepPanel.SetSinglePlaybackSource(refFileName);
                    break;
                }
            }
        }
        /// <summary>
        /// 音声削除内容の反映呼び出し。
        /// </summary>
        public void RemoveSound()
        {
            // Asks each step in order to apply its pending removals, and stops at the first step
            // that returns true.
            foreach (Control control in m_pnlInner.Controls)
            {
                StepPanel stepPanel = control as StepPanel;
                if (stepPanel != null)
                {
                    // 指定されたステップ内の波形を削除する。
                    if (stepPanel.RemoveSound())
                    {
                        // 選択されている音声が削除された時、コールバック関数内で Globals.Selected* は空になる。
                        // 結果、メインフォームの下部情報は初期化される。
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// シングルプレイ再生完了時のコールバック
        /// ※NativeApi : InteractiveDialogue_IPlayback_ISequentialPlaybackEngine_AddSingleSource_uint32_tsugiSrc_IO_File_const_t_uint32
        /// </summary>
        public void SinglePlaybackFinishedCallback()
        {
            // Resets only while single playback is still the active mode, so a late finish notice
            // does not cancel a sequence or random run the user has since started.
            if (m_playbackKind == InteractiveDialoguePlaybackKind.Single)
            {
                m_btnPlay.Checked = false;
                m_playbackKind = InteractiveDialoguePlaybackKind.None;
            }
        }
        /// <summary>
        /// 会話再生完了時のコールバック
        /// ※NativeApi : InteractiveDialogue_IPlayback_ISequentialPlaybackEngine_AddDialogueLine_DialogueLine_t_uint32
        /// </summary>
        public void InteractiveDialogueFinishedCallback()
        {
            // The current step's highlight is cleared and the step cursor reset before the mode is
            // checked, so the images are reset even when the mode has already changed.
            this.ResetWaveformImages();
            if (m_playbackKind == InteractiveDialoguePlaybackKind.Dialogue)
            {
                m_btnSequencialPlay.Checked = false;
                m_playbackKind = InteractiveDialoguePlaybackKind.None;
            }
            else if (m_playbackKind == InteractiveDialoguePlaybackKind.Random)
            {
                m_btnRandomPlay.Checked = false;
                m_playbackKind = InteractiveDialoguePlaybackKind.None;
            }
        }
        /// <summary>
        /// 会話再生中のオフセット到達
        /// </summary>
        /// <param name="offset">オフセット位置</param>
        /// <param name="type">オフセットタイプ</param>
        public void InteractiveDialogueOffsetReachedCallback(uint offset, Playback.OffsetType type)
        {
            // Finds the step whose Index equals the playback cursor. A SampleStart or MissingStart
            // offset highlights that step's file from the playback list. Any other offset type
            // removes the highlight and advances the cursor. With three steps, the sequence
            // start0, end0, start1, end1, start2, end2 moves the cursor 0→1→2→3.
            foreach (Control control in m_pnlInner.Controls)
            {
                StepPanel stepPanel = control as StepPanel;
                if (stepPanel != null && stepPanel.Index == m_interactiveDialoguePlaybackStempIndex)
                {
                    // 現在のステップを探したときに
                    if (type == Playback.OffsetType.SampleStart || type == Playback.OffsetType.MissingStart)
                    {
                        //オフセットの開始ポイントだったら
                        stepPanel.SetPlaybackWaveform(m_interactiveDialoguePlaybackFileNameList[(int)m_interactiveDialoguePlaybackStempIndex]);
                    }
                    else
                    {
                        //オフセットの最終ポイントだったら
                        stepPanel.RemovePlaybackWaveform(m_interactiveDialoguePlaybackFileNameList[(int)m_interactiveDialoguePlaybackStempIndex]);
                        // The cursor advances only on an end offset, so the next start offset
                        // finds the following step. Once the cursor equals the step count, no step
                        // matches and the list is not indexed.
                        ++m_interactiveDialoguePlaybackStempIndex;
                    }
                    break;
                }
            }
        }
        #endregion

        #region PrivateMethods
        /// <summary>
        /// データの有無を切り替えるOKのコントロールを使用可能・不可能にする
        /// </summary>
        /// <param name="enable">コントロール使用可能フラグ</param>
        private void EnableControls(bool enable)
        {
            // Switches the controls that only make sense while a dialogue line is shown.
            m_cbLanguage.Enabled = enable;
            m_nudMsec.Enabled = enable;
            // The single-play button still needs a selected reference file, whatever the value of
            // enable.
            if (m_currentSelectedRefFileName != string.Empty)
            {
                m_btnPlay.Enabled = enable;
            }
            else
            {
                m_btnPlay.Enabled = false;
            }
            m_btnSequencialPlay.Enabled = enable;
            m_btnRandomPlay.Enabled = enable;
            m_btnExport.Enabled = enable;
            m_picLogo.Visible = enable;
            // The flag follows enable, so disabling the view also means "no dialogue line" for
            // later drops.
            m_bHasDialogueLine = enable;
        }
        /// <summary>
        /// ボタンを初期化する
        /// </summary>
        private void InitializeButtons()
        {
            // Called once from Load. Because the handlers are attached with +=, calling this again
            // would attach them twice.
            m_btnPlay.Checked = false;
            m_btnPlay.SingleSoundPlay += new BSC_SinglePlayEventHandler(m_btnPlay_SingleSoundPlay);
            m_btnPlay.SingleSoundStop += new BSC_SinglePlayEventHandler(m_btnPlay_SingleSoundStop);
            m_btnSequencialPlay.Checked = false;
            m_btnSequencialPlay.SequencePlay += new Controls.BlockPlay.BSC_SequencePlayEventHandler(m_btnSequencialPlay_SequencePlay);
            m_btnSequencialPlay.SequenceStop += new Controls.BlockPlay.BSC_SequencePlayEventHandler(m_btnSequencialPlay_SequenceStop);
            m_btnRandomPlay.Checked = false;
            m_btnRandomPlay.RandomPlay += new Controls.BlockPlay.BSC_RandomPlayEventHandler(m_btnRandomPlay_RandomPlay);
            m_btnRandomPlay.RandomStop += new Controls.BlockPlay.BSC_RandomPlayEventHandler(m_btnRandomPlay_RandomStop);
            m_btnExport.MouseClick += new MouseEventHandler(m_btnExport_MouseClick);
        }
        /// <summary>
        /// パネルのイベントのハンドリングを行う
        /// </summary>
        /// <param name="panel">対象とするパネル</param>
        private void HandlingPanelEvents(Panel panel)
        {
            // Dragイベント
            panel.AllowDrop = true;
            // Both the outer and the inner panel get these handlers, so a drop is handled whether
            // it lands on the steps or on empty space.
            panel.DragDrop += new DragEventHandler(Panel_DragDrop);
            panel.DragEnter += new DragEventHandler(Panel_DragEnter);
            panel.DragOver += new DragEventHandler(Panel_DragOver);
            // マウスダウンイベント
            panel.MouseDown += new MouseEventHandler(BlockSettingControl_MouseDown);
        }
        /// <summary>
        /// ステップを区切る点線のパネルを取得する
        /// </summary>
        /// <returns>ステップを区切る点線のパネル</returns>
        private DashLinePanel GetDashLinePanel()
        {
            // Counts the dashed lines already present, so each new one gets its ordinal as its
            // Tag: 0 for the first, then 1, 2 … dlp_InsertNewStep compares these Tags to find
            // where to insert.
            int counter = 0;

            DashLinePanel dlp = new DashLinePanel();
            // It is placed at the current right edge. The ControlAdded handler moves that edge
            // only once the panel is actually added, so each panel must be added before the next
            // one is created.
            dlp.Location = new Point(m_currentRightInPnlInner, 0);
            dlp.Height = this.GetHighestHeightOfStepPanel();
            // A dashed line can change the drag cursor and receive a dropped file as a new step,
            // and a middle-button press on it starts panning.
            dlp.ChangeDragCursor += new BSC_ChangeDragCursorEventHandler(dlp_ChangeDragCursor);
            dlp.InsertNewStep += new BSC_InsertNewStep(dlp_InsertNewStep);
            dlp.MouseDown += new MouseEventHandler(BlockSettingControl_MouseDown);
            foreach (Control ctrl in m_pnlInner.Controls)
            {
                if (ctrl is DashLinePanel)
                {
                    ++counter;
                }
            }
            // The Tag holds a boxed int. dlp_InsertNewStep reads it back through ToString and
            // int.Parse.
            dlp.Tag = counter++;
            return dlp;
        }
        /// <summary>
        /// スクロールバーの小さな変更値を取得する
        /// </summary>
        /// <param name="largeChange">大きな変化値</param>
        /// <returns>小さな変化地</returns>
        private int GetScrollBarSmallChange(int largeChange)
        {
            // Takes 10% of the large change, truncated. For example, 786 gives 78, and anything
            // under 10 truncates to 0 and is raised to 1.
            int smallChange = (int)((float)largeChange * 0.1f);
            if (smallChange < 1)
            {
                smallChange = 1;
            }
            return smallChange;
        }
        /// <summary>
        /// スクロールバーの値をリセットして返す
        /// </summary>
        /// <param name="currentValue">現在の値</param>
        /// <param name="maximum">最大値</param>
        /// <returns>リセットした値</returns>
        private int ResetScrollBarValue(int currentValue, int maximum)
        {
            // Clamps only from above, bringing the old value down to a new, smaller maximum.
            if (currentValue > maximum)
            {
                return maximum; 
            }
            return currentValue;
        }
        /// <summary>
        /// ステップを追加をする
        /// </summary>
        /// <param name="refFileName">一番最初に入れるレファレンスファイルのファイル名</param>
        private void AddStep(string refFileName)
        {
            // Stops playback because the step set is changing. The new step takes the next index,
            // and m_stepCount is incremented before the outer panel is refreshed in
            // SetStepPanelEvent, so the empty-state image is not redrawn.
            this.StopSoundPlayback();
            StepPanel newStep = new StepPanel(m_stepCount++);
            newStep.Location = new Point(m_currentRightInPnlInner, 0);
            newStep.Height = this.GetHighestHeightOfStepPanel();
            this.SetStepPanelEvent(newStep);
            // NewStepAdded is raised before the first file is put into the step, so listeners know
            // about the step first.
            if (this.NewStepAdded != null)
            {
                // ステップ追加のコールバック
                this.NewStepAdded(m_labelBlockName.Text, newStep.Index);
            }
            newStep.AddWaveForm(refFileName, m_cbLanguage.SelectedText, true);
            // The step goes in first and its trailing dashed line after it, keeping the
            // alternating dash, step, dash pattern.
            m_pnlInner.Controls.Add(newStep);
            m_pnlInner.Controls.Add(this.GetDashLinePanel());
            m_pnlInner.Focus();

            // Rebuilds the combinations so that random playback includes the new step.
            this.GetCombinations();
        }
        /// <summary>
        /// ステップパネルの中で一番高いものを取得する
        /// </summary>
        /// <returns>一番高いステップパネルの高さ</returns>
        private int GetHighestHeightOfStepPanel()
        {
            // Returns 0 when there are no steps, so the first step and the first dashed line start
            // with height 0.
            int height = 0;
            foreach (Control control in m_pnlInner.Controls)
            {
                StepPanel stepPanel = control as StepPanel;
                if (stepPanel != null)
                {
                    height = Math.Max(height, stepPanel.Height);
                }
            }
            return height;
        }
        /// <summary>
        /// 点線のパネルの高さを一番高いステップパネルの高さと合わせる
        /// </summary>
        private void AlignmentHeight()
        {
            // Only the dashed lines are resized; each step keeps its own height.
            int height = this.GetHighestHeightOfStepPanel();
            foreach (Control control in m_pnlInner.Controls)
            {
                DashLinePanel dashLine = control as DashLinePanel;
                if (dashLine != null)
                {
                    dashLine.Height = height;
                }
            }
        }
        /// <summary>
        /// カーソルの下に、ステップパネルがあるかどうかのチェック
        /// </summary>
        /// <param name="pos">カーソルの位置</param>
        /// <returns>ステップパネルがあるかどうか</returns>
        private bool CheckCursorInStep(Point pos)
        {
            // Tests only X, against the steps' Left and Right in inner-panel coordinates. The
            // bounds are strict, so a point exactly on a step's edge counts as outside, and a drop
            // there adds a new step.
            foreach (Control control in m_pnlInner.Controls)
            {
                StepPanel stepPanel = control as StepPanel;
                if (stepPanel != null && pos.X > stepPanel.Left && pos.X < stepPanel.Right)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// カーソルが入ったステップに波形を追加する
        /// </summary>
        /// <param name="pos">カーソルの位置</param>
        /// <param name="refFileName">ドロップされたレファレンスファイルのファイル名</param>
        private void AddWaveFormToCursorContainsStep(Point pos, string refFileName)
        {
            // Uses the same strict X test as CheckCursorInStep. The first step that matches gets
            // the file; if none matches, nothing is added, but focus still moves to the inner
            // panel.
            foreach (Control control in m_pnlInner.Controls)
            {
                StepPanel stepPanel = control as StepPanel;
                if (stepPanel != null && pos.X > stepPanel.Left && pos.X < stepPanel.Right)
                {
                    //待機中のパネルカーソルの下に入っていたら
                    stepPanel.AddWaveForm(refFileName, m_cbLanguage.SelectedText, true);
                    break;
                }
            }
            m_pnlInner.Focus();
        }
        /// <summary>
        /// ステップパネルのコントロールにイベントを登録する。
        /// </summary>
        /// <param name="sp">設定対象ステップ パネル</param>
        private void SetStepPanelEvent(StepPanel sp)
        {
            //----- ステップ パネルのイベント -----
            sp.ChangeDragCursor += new BSC_ChangeDragCursorEventHandler(sp_ChangeDragCursor);
            // Each step event comes back with the step's index or the waveform panel, so one set
            // of handlers serves every step and passes the information on with the block name.
            sp.SoundAdded += new BSCSP_SoundEventHandler(sp_SoundAdded);
            sp.StartDragWaveForm += new BSCWFP_StartDragEventHandler(sp_StartDragWaveForm);
            sp.WaveFormDragCompleted += new BSCWFP_CompleteDragEventHandler(sp_WaveFormDragCompleted);
            sp.ReplaceSound += new BSCSP_ReplaceSoundEventHandler(sp_ReplaceSound);
            sp.SoundRemoved += new BSCSP_SoundEventHandler(sp_SoundRemoved);
            sp.RemoveStep += new BSCSP_RemoveStepPanelEventHandler(sp_RemoveStep);
            sp.SoundSelected += new BSCSP_SoundSelectedEventHandler(sp_SoundSelected);
            sp.SentErrorMessage += new BPC_SendErrorMessageEventHandler(sp_SentErrorMessage);
            sp.SentSoundName += new BSCSP_SoundEventHandler(sp_SentSoundName);
            sp.MouseDown += new MouseEventHandler(BlockSettingControl_MouseDown);
            sp.MouseMiddleButtonDown += new BSCWaveFormPanelEventHandler(sp_MouseMiddleButtonDown);
            sp.SentSinglePlaybackSource += new BSCSP_SentSinglePlaybackDataEventHandler(sp_SentSinglePlaybackSource);
            // These three handlers let waveform panels share SignalPeaks through
            // m_signalPeaksDictionaly instead of each panel keeping its own copy.
            sp.IncrementSingalPeaksRefCount += new BSCWFP_SentSignalPeaksEventHandler(sp_IncrementSingalPeaksRefCount);
            sp.DecrementSingalPeaksRefCount += new BSCWFP_SentSoundNameEventHandler(sp_DecrementSingalPeaksRefCount);
            sp.GetSignalPeaks += new BSCSP_GetSignalPeaksEventHandler(sp_GetSignalPeaks);
            sp.SentRefFileNameForDisplayingMainForm += new BSCWFP_SentSoundNameEventHandler(sp_SentRefFileNameForDisplayingMainForm);

            //----- プレイボタン groupの有効化 -----
            this.PlaybackButtonsEnable(true);
            // Callers increment m_stepCount before this point, so the repaint no longer draws the
            // "no sounds" image.
            m_pnlOuter.Refresh();
        }
        /// <summary>
        /// ドラッグカーソルを切り替えるかを選択する
        /// </summary>
        /// <param name="kind">ドラッグカーソル</param>
        private void ChangeDragCursorWaveFormOrFileTree(InteractiveDialogueCursorKind kind)
        {
            // During a drag that started from a waveform inside this control, the cursor is set on
            // that source panel. Otherwise, for a drag from outside, the request goes out through
            // ChangeDragCursor.
            if (m_bStartWaveFormDrag)
            {
                // sp_StartDragWaveForm sets this panel together with the flag, so it is non-null
                // whenever the flag is true.
                m_dragSourceWaveFormPanel.CurrentCursorKind = kind;
            }
            else
            {
                if (this.ChangeDragCursor != null)
                {
                    this.ChangeDragCursor(kind);
                }
            }
        }
        /// <summary>
        /// ステップ パネルの再配置の内容を反映する
        /// </summary>
        /// <param name="list">再配置データ</param>
        private void AlignmentStepPanel(List<StepAlignmentData> list)
        {
            //パネルの選択音が入れ替わった時に、Mainフォームから選択音を削除する
            m_pnlInner.Controls.Clear();
            // A full rebuild. Everything is cleared and numbering reset, ClearAllStep tells
            // listeners to drop every step of this block, and the steps are recreated in list
            // order with indices 0 … n-1, each announced through NewStepAdded.
            m_currentRightInPnlInner = 0;
            m_stepCount = 0;
            if (this.ClearAllStep != null)
            {
                // choice of sample を利用している checkbox を削除
                this.ClearAllStep(m_labelBlockName.Text);
            }

            // The leading dashed line is recreated with Tag 0.
            m_pnlInner.Controls.Add(this.GetDashLinePanel());

            // The old panels are gone, so the peak store is emptied. Entries return only through
            // increment events from the rebuilt panels.
            m_signalPeaksDictionaly.Clear();
            foreach (var stepAlignmentData in list)
            {
                StepPanel newStep = new StepPanel(m_stepCount++);
                newStep.Location = new Point(m_currentRightInPnlInner, 0);
                newStep.Height = this.GetHighestHeightOfStepPanel();
                this.SetStepPanelEvent(newStep);
                if (NewStepAdded != null)
                {
                    this.NewStepAdded(m_labelBlockName.Text, newStep.Index);
                }
                foreach (string refFile in stepAlignmentData.FileList)
                {
                    // Uses the false flag, unlike the true flag used when a file is dropped.
                    newStep.AddWaveForm(refFile, m_cbLanguage.SelectedText, false);
                }
                newStep.SetLastTimeSelected(stepAlignmentData.LastTimeSelectedFileName);
                // The step is added to the inner panel before the per-file HandlingSoundAddedEvent
                // calls, which follow the same order as the file list.
                m_pnlInner.Controls.Add(newStep);
                foreach (string refFile in stepAlignmentData.FileList)
                {
                    newStep.HandlingSoundAddedEvent(refFile);
                }
                
                m_pnlInner.Controls.Add(this.GetDashLinePanel());
            }
            m_pnlInner.Focus();
        }
        /// <summary>
        /// マウス移動でスクロールを開始する
        /// </summary>
        /// <param name="location">カーソルの位置</param>
        private void StartMouseMoveScroll(Point location)
        {
            // Panning starts only if at least one scrollbar is enabled. Repeat presses are
            // ignored. The anchor is the point the mouse-move angle and distance are measured
            // from, and disabling the inner panel stops the steps from taking mouse input while
            // panning.
            if (m_scrollHori.Enabled || m_scrollVert.Enabled)
            {
                if (!m_bScrollUsingMouseMove)
                {
                    m_mouseMoveScrollStartLocation = location;
                    m_bScrollUsingMouseMove = true;
                    m_pnlInner.Enabled = false;
                }
            }
        }
        /// <summary>
        /// マウス移動でのスクロールを終了する
        /// </summary>
        private void EndMouseMoveScroll()
        {
            // Restores the state set by StartMouseMoveScroll and resets the cursor. It does
            // nothing if panning was not active.
            if (m_bScrollUsingMouseMove)
            {
                m_mouseMoveScrollStartLocation = Point.Empty;
                m_bScrollUsingMouseMove = false;
                m_pnlInner.Enabled = true;
                m_pnlOuter.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// マウス移動でのスクロールを行う
        /// </summary>
        /// <param name="degreeAngle">スクロールの角度。</param>
        private void ScrollWithMouseMove(double degreeAngle)
        {
            // The angle is measured clockwise from east, because screen Y grows downward; for
            // example, 90 means straight down. The sectors are east (0–10 and 350–360), SE, S, SW,
            // W, NW, N and NE. A boundary value such as 10 takes the first branch it matches. Each
            // call moves each enabled bar by 5.
            if ((degreeAngle >= 0 && degreeAngle <= 10) || (degreeAngle >= 350 && degreeAngle <= 360))
            {
                m_pnlOuter.Cursor = Cursors.PanEast;
                if (m_scrollHori.Enabled)
                {
                    // The upper clamp Maximum − LargeChange + 1 keeps the viewport inside the
                    // content. For example, Maximum 1200 and LargeChange 786 cap Value at 415,
                    // leaving the inner panel at Left −415.
                    m_scrollHori.Value = Math.Min(m_scrollHori.Value + MOUSE_MOVE_SCROLL_ADD_VALUE, m_scrollHori.Maximum - m_scrollHori.LargeChange + 1);
                }
            }
            else if (degreeAngle >= 10 && degreeAngle <= 80)
            {
                m_pnlOuter.Cursor = Cursors.PanSE;
                if (m_scrollHori.Enabled)
                {
                    m_scrollHori.Value = Math.Min(m_scrollHori.Value + MOUSE_MOVE_SCROLL_ADD_VALUE, m_scrollHori.Maximum - m_scrollHori.LargeChange + 1);
                }
                if (m_scrollVert.Enabled)
                {
                    m_scrollVert.Value = Math.Min(m_scrollVert.Value + MOUSE_MOVE_SCROLL_ADD_VALUE, m_scrollVert.Maximum - m_scrollVert.LargeChange + 1);
                }
            }
            else if (degreeAngle >= 80 && degreeAngle <= 100)
            {
                m_pnlOuter.Cursor = Cursors.PanSouth;
                if (m_scrollVert.Enabled)
                {
                    m_scrollVert.Value = Math.Min(m_scrollVert.Value + MOUSE_MOVE_SCROLL_ADD_VALUE, m_scrollVert.Maximum - m_scrollVert.LargeChange + 1);
                }
            }
            else if (degreeAngle >= 100 && degreeAngle <= 170)
            {
                m_pnlOuter.Cursor = Cursors.PanSW;
                if (m_scrollHori.Enabled)
                {
                    m_scrollHori.Value = Math.Max(m_scrollHori.Value - MOUSE_MOVE_SCROLL_ADD_VALUE, m_scrollHori.Minimum);
                }
                if (m_scrollVert.Enabled)
                {
                    m_scrollVert.Value = Math.Min(m_scrollVert.Value + MOUSE_MOVE_SCROLL_ADD_VALUE, m_scrollVert.Maximum - m_scrollVert.LargeChange + 1);
                }
            }
            else if (degreeAngle >= 170 && degreeAngle <= 190)
            {
                m_pnlOuter.Cursor = Cursors.PanWest;
                if (m_scrollHori.Enabled)
                {
                    m_scrollHori.Value = Math.Max(m_scrollHori.Value - MOUSE_MOVE_SCROLL_ADD_VALUE, m_scrollHori.Minimum);
                }
            }
            else if (degreeAngle >= 190 && degreeAngle <= 260)
            {
                m_pnlOuter.Cursor = Cursors.PanNW;
                if (m_scrollHori.Enabled)
                {
                    m_scrollHori.Value = Math.Max(m_scrollHori.Value - MOUSE_MOVE_SCROLL_ADD_VALUE, m_scrollHori.Minimum);
                }
                if (m_scrollVert.Enabled)
                {
                    m_scrollVert.Value = Math.Max(m_scrollVert.Value - MOUSE_MOVE_SCROLL_ADD_VALUE, m_scrollVert.Minimum);
                }
            }
            else if (degreeAngle >= 260 && degreeAngle <= 280)
            {
                m_pnlOuter.Cursor = Cursors.PanNorth;
                if (m_scrollVert.Enabled)
                {
                    m_scrollVert.Value = Math.Max(m_scrollVert.Value - MOUSE_MOVE_SCROLL_ADD_VALUE, m_scrollVert.Minimum);
                }
            }
            else if (degreeAngle >= 280 && degreeAngle <= 350)
            {
                m_pnlOuter.Cursor = Cursors.PanNE;
                if (m_scrollHori.Enabled)
                {
                    m_scrollHori.Value = Math.Min(m_scrollHori.Value + MOUSE_MOVE_SCROLL_ADD_VALUE, m_scrollHori.Maximum - m_scrollHori.LargeChange + 1);
                }
                if (m_scrollVert.Enabled)
                {
                    m_scrollVert.Value = Math.Max(m_scrollVert.Value - MOUSE_MOVE_SCROLL_ADD_VALUE, m_scrollVert.Minimum);
                }
            }
            // Moves the inner panel opposite to the scroll values for both axes. A bar that is
            // disabled has its value reset to 0 by the size handlers.
            m_pnlInner.Left = -m_scrollHori.Value;
            m_pnlInner.Top = -m_scrollVert.Value;
            m_pnlOuter.Refresh();
        }
        /// <summary>
        /// シーケンス再生中に別の会話再生をしようとした場合、シーケンス再生を停止する。
        /// </summary>
        private void StopSoundPlayback()
        {
            // Unchecks the active mode's button and returns to None. It raises none of this
            // control's stop events directly.
            switch (m_playbackKind)
            {
                case InteractiveDialoguePlaybackKind.Dialogue:
                    m_btnSequencialPlay.Checked = false;
                    m_playbackKind = InteractiveDialoguePlaybackKind.None;
                    break;
                case InteractiveDialoguePlaybackKind.Random:
                    m_btnRandomPlay.Checked = false;
                    m_playbackKind = InteractiveDialoguePlaybackKind.None;
                    break;
                case InteractiveDialoguePlaybackKind.Single:
                    m_btnPlay.Checked = false;
                    m_playbackKind = InteractiveDialoguePlaybackKind.None;
                    break;
                default:
                    // do nothing
                    break;
            }
        }
        /// <summary>
        /// シーケンス・ランダム再生の時に利用する各ステップのコンビネーションリストを作成する
        /// </summary>
        private void GetCombinations()
        {
            // Collects each step's file list in inner-panel order, which is index order, and
            // builds their cartesian product. For example, steps [a, b] and [c] give [a, c] and
            // [b, c]. With no steps the result is one empty combination, and a step with no files
            // yields no combinations at all.
            List<List<string>> rlist = new List<List<string>>();
            foreach (Control ctrl in m_pnlInner.Controls)
            {
                StepPanel sp = ctrl as StepPanel;
                if (sp != null)
                {
                    rlist.Add(sp.ReferenceFileList);
                }
            }
            // ステップの配列からコンビネーションリストを作成する
            m_combinationList.Clear();
            Stack<string> stack = new Stack<string>();
            this.GetCombinationsCore(stack, m_combinationList, rlist);
            // The working copy for random playback is a new outer list that shares the same inner
            // lists.
            m_workCombList = new List<List<string>>(m_combinationList);
        }
        /// <summary>
        /// コンビネーションリストを作成する
        /// </summary>
        /// <param name="stack">一時格納用</param>
        /// <param name="result">作成したコンビネーション</param>
        /// <param name="source">ステップ情報</param>
        private void GetCombinationsCore(Stack<string> stack, List<List<string>> result, List<List<string>> source)
        {
            // The stack depth equals the step currently being filled. Once it reaches the step
            // count, the stack holds one file per step with the last step on top.
            int len = stack.Count;
            // Stackの要素数に達していたら（あるパターン作成済み）
            if (source.Count <= len)
            {
                // Stack.ToList enumerates from the top, so Reverse puts the files back in step
                // order. For example, pushing a and then c gives [c, a], which becomes [a, c].
                List<string> temp = stack.ToList();
                temp.Reverse();
                result.Add(temp);
                return;
            }
            // Backtracking: each file of this step is pushed, the remaining steps are expanded,
            // and the file is popped before the next one.
            foreach (var str in source[len])
            {
                stack.Push(str);
                this.GetCombinationsCore(stack, result, source);
                stack.Pop();
            }
        }
        /// <summary>
        ///  コンビネーションリストからランダム再生等の時に利用する音声ファイルをランダムに選択する
        /// </summary>
        private void RandomSoundSelect()
        {
            // 選択する会話を乱数を使用して選択する。
            List<string> target = null;
            // With exactly one combination, that one is always used and the working list is left
            // untouched.
            if (m_combinationList.Count == 1)
            {
                target = m_combinationList.First();
            }
            else
            {
                // Draws without replacement: Random.Next(n) returns a value from 0 to n − 1, and
                // the chosen combination is removed. When the list runs empty, it is refilled from
                // the full list minus the combination just used, so none repeats back to back.
                // With A, B and C, the draws might be A, C, B, and the refill then holds only A
                // and C.
                target = m_workCombList[(int)m_random.Next(m_workCombList.Count)];
                m_workCombList.Remove(target);
                if (m_workCombList.Count == 0)
                {
                    m_workCombList = new List<List<string>>(m_combinationList);
                    m_workCombList.Remove(target);
                }
            }
            // 順番に波形を再生する
            foreach (Control ctrl in m_pnlInner.Controls)
            {
                StepPanel sp = ctrl as StepPanel;
                if (sp != null)
                {
                    // Each step selects the file at its own Index within the combination. This
                    // relies on step indices matching the step order GetCombinations used.
                    sp.SelectWaveform(target[(int)sp.Index]);
                }
            }
        }
        /// <summary>
        /// プレイボタンの使用有効・無効を切り替える
        /// </summary>
        /// <param name="bEnable">プレイボタンの有効・無効フラグ</param>
        private void PlaybackButtonsEnable(bool bEnable)
        {
            // Unlike EnableControls, this touches only the playback and export buttons. Single
            // play still needs a selected file.
            if (m_currentSelectedRefFileName != string.Empty)
            {
                m_btnPlay.Enabled = bEnable;
            }
            else
            {
                m_btnPlay.Enabled = false;
            }
            m_btnSequencialPlay.Enabled = bEnable;
            m_btnRandomPlay.Enabled = bEnable;
            m_btnExport.Enabled = bEnable;
        }
        /// <summary>
        /// 再生中の波形表示を初期状態に戻す
        /// </summary>
        private void ResetWaveformImages()
        {
            // Clears the highlight on the step under the playback cursor, then resets the cursor.
            // After a complete run the cursor equals the step count, no step matches, and nothing
            // is indexed.
            foreach (Control control in m_pnlInner.Controls)
            {
                StepPanel stepPanel = control as StepPanel;
                if (stepPanel != null && stepPanel.Index == m_interactiveDialoguePlaybackStempIndex)
                {
                    stepPanel.RemovePlaybackWaveform(m_interactiveDialoguePlaybackFileNameList[(int)m_interactiveDialoguePlaybackStempIndex]);
                    break;
                }
            }
            m_interactiveDialoguePlaybackStempIndex = 0;
        }
        /// <summary>
        /// シーケンス・ランダム再生の時に参照するレファレンスファイルパスリストを作成する
        /// </summary>
        private void GetSequencialPlaybackRefFileList()
        {
            // Builds one entry per step in panel order, so entry i belongs to the step with Index
            // i, which is what InteractiveDialogueOffsetReachedCallback indexes by.
            m_interactiveDialoguePlaybackFileNameList.Clear();
            foreach (Control control in m_pnlInner.Controls)
            {
                StepPanel stepPanel = control as StepPanel;
                if (stepPanel != null)
                {
                    m_interactiveDialoguePlaybackFileNameList.Add(stepPanel.SelectedRefFileName);
                }
            }
        }
        /// <summary>
        /// 登録されているシグナルピークスを取得する
        /// </summary>
        private SignalPeaks sp_GetSignalPeaks(string locFileName)
        {
            // A null result means no panel has registered peaks for this file yet.
            if (m_signalPeaksDictionaly.ContainsKey(locFileName))
            {
                return m_signalPeaksDictionaly[locFileName].Peaks;
            }
            return null;
        }

        private void sp_SentRefFileNameForDisplayingMainForm(string soundName)
        {
            // Forwards the file name together with the currently selected language.
            if (SentDisplayingMainFormData != null)
                SentDisplayingMainFormData(soundName, m_cbLanguage.SelectedText);
        }
        #endregion

        #region Event
        /// <summary>
        /// ----- BlockSettingControl -----
        /// シングルモードでの再生ボタンが押された時に発生するイベント。
        /// </summary>
        private void m_btnPlay_SingleSoundPlay()
        {
            // シーケンス再生を強制停止する
            this.StopSoundPlayback();

            // 波形ビューアエンジンにファイル名が選択されている場合は、再生する
            if (m_currentSelectedRefFileName != string.Empty)
            {
                // Sends the selected file and the current language to the SoundPlayback listener.
                if (SoundPlayback != null)
                {
                    SoundPlayback(m_currentSelectedRefFileName, m_cbLanguage.SelectedText);
                }
            }
            // The mode is set to Single even when no file is selected. The check that follows then
            // reverts it through StopSoundPlayback, which unchecks the button and returns to None.
            m_playbackKind = InteractiveDialoguePlaybackKind.Single;

            // ファイル名が選択されていない場合は、ボタンが押されていても変更しない
            if (m_currentSelectedRefFileName == string.Empty)
            {
                // ボタンを戻す
                this.StopSoundPlayback();
            }
        }
        /// <summary>
        /// ----- BlockSettingControl -----
        /// シングルモードでのストップボタンが押された時に発生するイベント。
        /// </summary>
        private void m_btnPlay_SingleSoundStop()
        {
            // Raises SoundStop and clears the mode without touching the button.
            if (this.SoundStop != null)
            {
                this.SoundStop();
            }
            m_playbackKind = InteractiveDialoguePlaybackKind.None;
        }
        /// <summary>
        /// ----- BlockSettingControl -----
        /// シーケンシャルボタンが押された時に発生するイベント。
        /// </summary>
        private void m_btnSequencialPlay_SequencePlay()
        {
            // シーケンス再生を強制停止する
            this.StopSoundPlayback();

            // シーケンシャル再生を行う
            this.GetSequencialPlaybackRefFileList();
            // The playback file list is built before DialogueLinePlayback is raised, so offset
            // callbacks can index it from the first offset on.
            if (this.DialogueLinePlayback != null)
            {
                this.DialogueLinePlayback();
            }
            m_playbackKind = InteractiveDialoguePlaybackKind.Dialogue;
        }
        /// <summary>
        /// ----- BlockSettingControl -----
        /// シーケンシャルストップボタンが押された時に発生するイベント。
        /// </summary>
        private void m_btnSequencialPlay_SequenceStop()
        {
            //初期状態に戻し、使用したレファレンスファイルパスリストをリフレッシュする
            this.ResetWaveformImages();
            // The waveform highlights and the cursor are reset before listeners are told to stop.
            if (this.DialogueLineStop != null)
            {
                this.DialogueLineStop();
            }
            m_playbackKind = InteractiveDialoguePlaybackKind.None;
        }
        /// <summary>
        /// ----- BlockSettingControl -----
        /// ランダムボタンが押された時に発生するイベント。
        /// </summary>
        private void m_btnRandomPlay_RandomPlay()
        {
            //シーケンス再生を強制停止する
            this.StopSoundPlayback();
            //選択する会話を選択するイベント
            this.RandomSoundSelect();
            //ランダム再生を行う
            this.GetSequencialPlaybackRefFileList();
            // RandomSoundSelect has already switched each step's selected waveform, so the file
            // list built just before this matches the drawn combination.
            if (this.DialogueLinePlayback != null)
            {
                this.DialogueLinePlayback();
            }
            m_playbackKind = InteractiveDialoguePlaybackKind.Random;
        }
        /// <summary>
        /// ----- BlockSettingControl -----
        /// ランダムストップボタンが押された時に発生するイベント。
        /// </summary>
        private void m_btnRandomPlay_RandomStop()
        {
            //初期状態に戻し、使用したレファレンスファイルパスリストをリフレッシュする
            this.ResetWaveformImages();
            if (this.DialogueLineStop != null)
            {
                this.DialogueLineStop();
            }
            m_playbackKind = InteractiveDialoguePlaybackKind.None;
        }
        /// <summary>
        /// ----- BlockSettingControl -----
        /// 書き出しボタンが押された時に発生するイベント。
        /// </summary>
        private void m_btnExport_MouseClick(object sender, MouseEventArgs e)
        {
            // Playback is stopped before ExportDialogue is raised.
            this.StopSoundPlayback();
            if (this.ExportDialogue != null)
            {
                this.ExportDialogue();
            }
        }
        /// <summary>
        /// ----- BlockSettingControl -----
        /// パネルにドラッグ中のオブジェクトの処理
        /// </summary>
        private void Panel_DragOver(object sender, DragEventArgs e)
        {
            // While dragging, the cursor shows "add to waveform" when over a step and "add step"
            // elsewhere.
            Panel panel = sender as Panel;
            if (panel != null)
            {
                Point pos = panel.PointToClient(new Point(e.X, e.Y));              
                ChangeDragCursorWaveFormOrFileTree(this.CheckCursorInStep(pos) ? InteractiveDialogueCursorKind.DragOverWaveForm : InteractiveDialogueCursorKind.DragOverAddStep);
            }

            // Only string data is accepted, and only as a copy.
            if (e.Data.GetDataPresent(typeof(string)))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }
        /// <summary>
        /// ----- BlockSettingControl -----
        /// パネルにドロップされた時の処理
        /// </summary>
        private void Panel_DragDrop(object sender, DragEventArgs e)
        {
            // The dropped string is reduced to its file name and mapped to a project reference
            // path. An exact file-name match wins; otherwise the first path containing the name is
            // used. For example, "dir/greet.wav" looks for "greet.wav". The drop is ignored if
            // neither match is found.
            if (e.Data.GetDataPresent(typeof(string)))
            {
                string refFileName = (string)e.Data.GetData(typeof(string));
                // ドロップされたファイル名に一致するレファレンスファイルのパスに置き換える
                string droppedFileName = Path.GetFileName(refFileName);
                List<string> refPaths = Globals.Project.SourceProject.GetReferencePaths().ToList();
                refFileName = refPaths.FirstOrDefault(name => Path.GetFileName(name) == droppedFileName) ?? refPaths.FirstOrDefault(name => name.Contains(droppedFileName));
                if (refFileName == null)
                {
                    return;
                }
                // A dialogue line is requested first, so that the step or file added below has a
                // line to belong to.
                if (m_bHasDialogueLine == false)
                {
                    if (AddNewDialogueLine != null)
                    {
                        AddNewDialogueLine();
                    }
                }
                Panel panel = sender as Panel;
                if (panel != null)
                {
                    // e.X and e.Y are screen coordinates. For the outer panel, the horizontal
                    // scroll value is added, so that after PointToClient the point is in
                    // inner-panel coordinates, where the inner panel sits at Left = −scroll. For
                    // the inner panel, PointToClient gives that space directly. Y needs no
                    // adjustment because steps are hit-tested on X only.
                    Point insertPoint = new Point(e.X, e.Y);
                    // 親パネル（panelOuter）からのドラッグ & ドロップの場合の Drop 座標調整
                    if (panel.Name == m_pnlOuter.Name)
                    {
                        //-----ステップのドロップ処理（レファレンスファイルをドロップした時）-----
                        insertPoint.X += m_scrollHori.Value;
                    }
                    // ドロップした場所の Step の上にオブジェクトが位置するか
                    Point clientPoint = panel.PointToClient(new Point(insertPoint.X, insertPoint.Y));
                    if (this.CheckCursorInStep(clientPoint))
                    {   //存在する
                        // カーソルの場所にあるステップパネルにレファレンスファイルを追加する
                        this.AddWaveFormToCursorContainsStep(clientPoint, refFileName);
                    }
                    else
                    {   //存在しない
                        //ステップ追加
                        this.AddStep(refFileName);
                    }
                }
            }
        }
        /// <summary>
        /// ----- BlockSettingControl -----
        /// パネルにオブジェクトが入ってきた時のイベント
        /// </summary>
        private void Panel_DragEnter(object sender, DragEventArgs e)
        {
            // Entering a panel sets the generic drag-and-drop cursor. DragOver then refines it to
            // step or add-step.
            ChangeDragCursorWaveFormOrFileTree(InteractiveDialogueCursorKind.DragDrop);
        }
        /// <summary>
        /// ----- BlockSettingControl -----
        /// パネルでマウスが押された時の処理
        /// </summary>
        private void BlockSettingControl_MouseDown(object sender, MouseEventArgs e)
        {
            // A middle-button press starts panning and a left-button press ends it; other buttons
            // are ignored.
            if (e.Button == MouseButtons.Middle)
            {
                //中ボタンが押された場合、マウス移動スクロールを開始する
                this.StartMouseMoveScroll(e.Location);
            }
            else if (e.Button == MouseButtons.Left)
            {
                //左ボタンが押された場合、マウス移動スクロールを終了する
                this.EndMouseMoveScroll();
            }
        }
        /// <summary>
        /// ----- BlockSettingControl -----
        /// 内側のパネルのSizeが変更された時の処理
        /// </summary>
        private void m_pnlInner_SizeChanged(object sender, EventArgs e)
        {
            // 内側のパネルのサイズが変化した時に、スクロールバーのサイズを変更する
            // 縦スクロールバー
            if (m_pnlInner.Height > m_pnlOuter.Height)
            {
                //スクロールバーを有効に
                m_scrollVert.Enabled = true;
                // When the content is taller than the viewport, the range becomes 0 to the content
                // height with the viewport as one page. For example, inner 600 and outer 226 give
                // Maximum 600, LargeChange 226 and SmallChange 22, and the old Value is clamped to
                // the new maximum.
                m_scrollVert.Minimum = 0;
                m_scrollVert.Maximum = m_pnlInner.Height;
                m_scrollVert.LargeChange = m_pnlOuter.Height;
                m_scrollVert.SmallChange = this.GetScrollBarSmallChange(m_scrollVert.LargeChange);
                m_scrollVert.Value = this.ResetScrollBarValue(m_scrollVert.Value, m_scrollVert.Maximum);
            }
            else
            {
                // パネルの大きさがかわり、内部のパネルの方が小さくなったら、スクロールをTopの状態まで持っていく
                m_scrollVert.Value = 0;
                // When the content fits, the view snaps back to the top and the bar is disabled,
                // so wheel and pan input leave it alone.
                m_pnlInner.Top = 0;
                m_scrollVert.Enabled = false;
            }
            // 横スクロールバー
            if (m_pnlInner.Width > m_pnlOuter.Width)
            {
                // The same rule applies horizontally, with the content width and the viewport
                // width.
                m_scrollHori.Enabled = true;
                m_scrollHori.Minimum = 0;
                m_scrollHori.Maximum = m_pnlInner.Width;
                m_scrollHori.LargeChange = m_pnlOuter.Width;
                m_scrollHori.SmallChange = this.GetScrollBarSmallChange(m_scrollHori.LargeChange);
                m_scrollHori.Value = this.ResetScrollBarValue(m_scrollHori.Value, m_scrollHori.Maximum);
            }
            else
            {
                // パネルの大きさがかわり、内部のパネルの方が小さくなったら、スクロールをLeftの状態まで持っていく
                m_scrollHori.Value = 0;
                m_pnlInner.Left = 0;
                m_scrollHori.Enabled = false;
            }
        }
        /// <summary>
        /// ----- BlockSettingControl -----
        /// 外側のパネルのSizeが変更された時の処理
        /// </summary>
        private void m_pnlOuter_SizeChanged(object sender, EventArgs e)
        {
            // 外側のパネルのサイズが変化した時に、スクロールバーのサイズが変更する
            // 縦スクロールバー
            if (m_pnlInner.Height > m_pnlOuter.Height)
            {
                // This mirrors m_pnlInner_SizeChanged, so that resizing either panel gives the
                // same bar state; the two must be kept identical.
                m_scrollVert.Enabled = true;
                m_scrollVert.Minimum = 0;
                m_scrollVert.Maximum = m_pnlInner.Height;
                m_scrollVert.LargeChange = m_pnlOuter.Height;
                m_scrollVert.SmallChange = this.GetScrollBarSmallChange(m_scrollVert.LargeChange);
                m_scrollVert.Value = this.ResetScrollBarValue(m_scrollVert.Value, m_scrollVert.Maximum);
            }
            else
            {
                m_scrollVert.Value = 0;
                m_pnlInner.Top = 0;
                m_scrollVert.Enabled = false;
            }
            // 横スクロールバー
            if (m_pnlInner.Width > m_pnlOuter.Width)
            {
                m_scrollHori.Enabled = true;
                m_scrollHori.Minimum = 0;
                m_scrollHori.Maximum = m_pnlInner.Width;
                m_scrollHori.LargeChange = m_pnlOuter.Width;
                m_scrollHori.SmallChange = this.GetScrollBarSmallChange(m_scrollHori.LargeChange);
                m_scrollHori.Value = this.ResetScrollBarValue(m_scrollHori.Value, m_scrollHori.Maximum);
            }
            else
            {
                m_scrollHori.Value = 0;
                m_pnlInner.Left = 0;
                m_scrollHori.Enabled = false;
            }
        }
        /// <summary>
        /// ----- BlockSettingControl -----
        /// ステップパネルが追加された時の処理
        /// </summary>
        private void m_pnlInner_ControlAdded(object sender, ControlEventArgs e)
        {
            //パネルの右端を取得する
            m_currentRightInPnlInner = e.Control.Right;
            // ステップパネルの高さを全部合わせる
            this.AlignmentHeight();
        }
        /// <summary>
        /// ----- BlockSettingControl -----
        /// 内部パネルの上でマウスホイールが動いた時の処理
        /// </summary>
        private void m_pnlInner_MouseWheel(object sender, MouseEventArgs e)
        {
            // 内側のパネルでマウスホイールの動きを行った時に縦スクロールを動かす。
            if (m_scrollVert.Enabled)
            {
                // マウスホイールの動きより行う
                if (Math.Sign(e.Delta) == 1)
                {
                    // マウスホイールを上に行った時、前のスクロールに戻る。
                    m_scrollVert.Value = Math.Max(m_scrollVert.Value - m_scrollVert.SmallChange, m_scrollVert.Minimum);
                }
                else
                {
                    // マウスホイールを下に行った時、次のスクロールに進む。
                    m_scrollVert.Value = Math.Min(m_scrollVert.Value + m_scrollVert.SmallChange, m_scrollVert.Maximum - m_scrollVert.LargeChange + 1);
                }
                // A positive delta (wheel up) moves up by SmallChange and anything else moves
                // down, using the same upper clamp as mouse panning. The panel then follows the
                // bar.
                m_pnlInner.Top = -m_scrollVert.Value;
            }
        }
        /// <summary>
        /// ----- BlockSettingControl -----
        /// 外側のパネルでマウスが動いた時の処理
        /// </summary>
        private void m_pnlOuter_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_bScrollUsingMouseMove)
            {
                // The distance from the anchor decides whether to pan at all.
                double distance =
                    Math.Sqrt(
                        Math.Pow((double)(e.Location.X - m_mouseMoveScrollStartLocation.X), 2.0) +
                        Math.Pow((double)(e.Location.Y - m_mouseMoveScrollStartLocation.Y), 2.0));
                // Atan2 of (dy, dx) in degrees, shifted into 0–360. For example, a move of (+30,
                // +30) gives a distance of about 42.4 and an angle of 45, which pans south-east.
                double degreeAngle =
                    Math.Atan2(
                        (double)(e.Location.Y - m_mouseMoveScrollStartLocation.Y),
                        (double)(e.Location.X - m_mouseMoveScrollStartLocation.X)) * 180 / Math.PI;
                if (degreeAngle < 0)
                {
                    degreeAngle += 360;
                }
                // Within 20 pixels of the anchor the cursor shows "No" and nothing scrolls. Beyond
                // that, every MouseMove event pans by another step of 5.
                if (distance >= MOUSE_MOVE_SCROLL_BOREDER)
                {
                    this.ScrollWithMouseMove(degreeAngle);
                }
                else
                {
                    m_pnlOuter.Cursor = Cursors.No;
                }
            }
        }
        /// <summary>
        /// ----- BlockSettingControl -----
        /// 外側のパネルのPaint処理
        /// </summary>
        private void m_pnlOuter_Paint(object sender, PaintEventArgs e)
        {
            // With no steps, the placeholder image is centred. For example, an image 200 wide in
            // the 786-wide panel is drawn at X = 293.
            if (m_stepCount == 0)
            {   // ステップがない場合
                Rectangle noSoundPos = Rectangle.Empty;
                noSoundPos.X = m_pnlOuter.Width / 2 - Resources.BSCNoSounds.Width / 2;
                noSoundPos.Y = m_pnlOuter.Height / 2 - Resources.BSCNoSounds.Height / 2;
                noSoundPos.Width = Resources.BSCNoSounds.Width;
                noSoundPos.Height = Resources.BSCNoSounds.Height;
                e.Graphics.DrawImage(Resources.BSCNoSounds, noSoundPos);
            }
        }
        /// <summary>
        /// ----- BlockSettingControl -----
        /// 横スクロールバー変化時コールバック
        /// </summary>
        private void m_scrollHori_Scroll(object sender, EventArgs e)
        {
            // Keeps the inner panel's offset equal to the negative bar value.
            if (m_scrollHori.Enabled)
            {
                m_pnlInner.Left = -m_scrollHori.Value;
            }
        }
        /// <summary>
        /// ----- BlockSettingControl -----
        /// 縦スクロールバー変化時コールバック
        /// </summary>
        private void m_scrollVert_Scroll(object sender, EventArgs e)
        {
            if (m_scrollVert.Enabled)
            {
                m_pnlInner.Top = -m_scrollVert.Value;
            }
        }
        /// <summary>
        /// ----- BlockSettingControl -----
        /// 言語が変更された時に呼ばれる関数。
        /// </summary>
        private void m_cbLanguage_IndexChanged(int index)
        {
            // Listeners learn the new language first, then each step is told to switch.
            if (LanguageChanged != null)
                LanguageChanged(m_labelBlockName.Text, m_cbLanguage.SelectedText);

            foreach (Control control in m_pnlInner.Controls)
            {
                StepPanel stepPanel = control as StepPanel;
                if (stepPanel != null)
                    stepPanel.ChangeLanguage(m_cbLanguage.SelectedText);
            }

            //再生中の音声NoとStepが言語変更によって変わる可能性があるので、
            //言語が変更された時に、再解析を行えるように領域を確保しておく
            if (m_singlePlaybackData != null)
            {
                // If a single-playback source is registered, its cleanup runs and the delegate is
                // dropped before the saved sample is marked again, because a language change can
                // put the sample on a different waveform panel.
                if (m_eliminateSinglePlaybackSource != null)
                {
                    //シングル再生可能音声を削除するdelegaeに登録されている場合
                    //登録されている内容を削除する
                    //（再解析時に、削除する音声ファイルが別になって、削除出来ない音が発生するのを回避するため）
                    m_eliminateSinglePlaybackSource();
                    m_eliminateSinglePlaybackSource = null;
                    //登録されている内容を削除した後に、今回選択されているシングル再生用のデータを登録する
                    SelectSinglePlaybackSample(m_singlePlaybackData.StepIndex, m_singlePlaybackData.SoundName);
                }
            }
        }
        /// <summary>
        /// ----- StepPanelの子であるWaveFormのイベント処理 -----
        /// パネルの境界線で、カーソルがドラッグ可能かどうかで変わるイベント
        /// </summary>
        private void dlp_ChangeDragCursor(InteractiveDialogueCursorKind kind)
        {
            ChangeDragCursorWaveFormOrFileTree(kind);
        }
        /// <summary>
        /// ----- BlockSettingControl -----
        /// パネルの境界線で、ステップを挿入するイベント
        /// </summary>
        /// <param name="sender">パネルの方の点線の名称</param>
        /// <param name="refFileName">挿入するレファレンスファイルのIndexFileの書式変更されたファイル名</param>
        private void dlp_InsertNewStep(DashLinePanel sender, string refFileName)
        {
            //コントロールを初期化する際に、新しいパネルの選択状態等を把握できなくなるので、配置換えデータを優先的に取得する
            List<StepAlignmentData> list = new List<StepAlignmentData>();

            //現在のパネルの配置の取得
            int senderIndex = 0;
            // Walks the row in order (dash0, step0, dash1, step1, dash2) and snapshots each step
            // that CanBeStoringForIserting allows. At the dashed line whose Tag equals the
            // sender's, a new single-file step is inserted. Dropping on dash1 gives step0, new,
            // step1.
            foreach (Control ctrl in m_pnlInner.Controls)
            {
                StepPanel stepPanel = ctrl as StepPanel;
                if (stepPanel != null)
                {
                    // Steps for which this returns false, given the current drag source, are left
                    // out of the rebuilt order.
                    if (stepPanel.CanBeStoringForIserting(m_dragSourceWaveFormPanel))
                    {
                        list.Add(new StepAlignmentData(stepPanel.SelectedRefFileName, stepPanel.ReferenceFileList));
                    }
                }
                DashLinePanel dashLinePanel = ctrl as DashLinePanel;
                if (dashLinePanel != null)
                {
                    ++senderIndex;
                    // Tags are compared as parsed ints; GetDashLinePanel stores them as ordinals.
                    if (int.Parse(dashLinePanel.Tag.ToString()) == int.Parse(sender.Tag.ToString()))
                    {   //選択されているパネルの下に新しいパネルを挿入
                        //D&Dしてきたレファレンスファイルを追加
                        list.Add(new StepAlignmentData(refFileName, new List<string>() { refFileName }));
                    }
                }
            }
            //対象パネルが一番右の点線のパネルの場合は、最後に挿入
            if (int.Parse(sender.Tag.ToString()) >= senderIndex)
            {
                // Appends the new step at the end when the sender's Tag is not below the number of
                // dashed lines found during the walk.
                list.Add(new StepAlignmentData(refFileName, new List<string>() { refFileName }));
            }
            // Rebuilds the row from the snapshots, renumbering every step.
            this.AlignmentStepPanel(list);
        }

        /// <summary>
        /// ----- StepPanelの子であるWaveFormのイベント処理 -----
        /// パネルの境界線で、カーソルがドラッグ可能かどうかで変わるイベント
        /// </summary>
        private void sp_ChangeDragCursor(InteractiveDialogueCursorKind kind)
        {
            this.ChangeDragCursorWaveFormOrFileTree(kind);
        }
        /// <summary>
        /// ----- StepPanelの子であるWaveFormのイベント処理 -----
        /// 表示される音声が追加された時のコールバック。
        /// </summary>
        private void sp_SoundAdded(uint index, string refFileName)
        {
            // Playback is stopped and heights aligned before listeners hear of the new sound, and
            // the combinations are rebuilt afterwards.
            this.StopSoundPlayback();
            this.AlignmentHeight();
            if (SoundAdded != null)
            {
                SoundAdded(m_labelBlockName.Text, index, refFileName);
            }
            this.GetCombinations();
        }
        /// <summary>
        /// ----- StepPanelの子であるWaveFormのイベント処理 -----
        /// ドラッグスタート時に呼ばれるコールバック
        /// </summary>
        private void sp_StartDragWaveForm(BSCWaveFormPanel sender, string fileName)
        {
            // Remembers the source panel, so the drag cursor and a later swap go to it.
            m_dragSourceWaveFormPanel = sender;
            m_bStartWaveFormDrag = true;
        }
        /// <summary>
        /// ----- StepPanelの子であるWaveFormのイベント処理 -----
        /// ドラッグ完了で、呼ばれるコールバック
        /// </summary>
        private void sp_WaveFormDragCompleted()
        {
            // If the drop target reported a replacement during this drag, the source panel takes
            // the target's previous file. The drag state is then cleared whether or not a
            // replacement happened.
            m_bStartWaveFormDrag = false;
            if (m_dragSourceWaveFormPanel != null)
            {
                if (m_bReplaceSoundInnerWFP)
                {
                    //ドラッグ元の波形をドロップ先の音声で置き換える
                    m_dragSourceWaveFormPanel.ReplaceSound(m_dropTargetFileName);
                }
            }
            m_dragSourceWaveFormPanel = null;
            m_bReplaceSoundInnerWFP = false;
            m_dropTargetFileName = string.Empty;
        }
        /// <summary>
        /// ----- StepPanelの子であるWaveFormのイベント処理 -----
        /// 音声の置き換え時に呼ばれるコールバック。
        /// </summary>
        private void sp_ReplaceSound(uint index, string oldFileName, string newFileName)
        {
            // A replacement that arrives during an internal waveform drag records the replaced
            // file, so sp_WaveFormDragCompleted can hand it to the drag source.
            this.StopSoundPlayback();
            if (m_bStartWaveFormDrag)
            {
                m_bReplaceSoundInnerWFP = true;
                m_dropTargetFileName = oldFileName;
            }
            if (ReplaceSound != null)
            {
                this.ReplaceSound(m_labelBlockName.Text, index, oldFileName, newFileName);
            }
            this.GetCombinations();
        }
        /// <summary>
        /// ----- StepPanelの子であるWaveFormのイベント処理 -----
        /// 音声削除時に呼ばれるコールバック
        /// </summary>
        private void sp_SoundRemoved(uint index, string refFileName)
        {
            this.StopSoundPlayback();
            this.AlignmentHeight();
            // If the removed file was the selected one, the selection is cleared through the
            // property setter, which also disables single play.
            if (m_currentSelectedRefFileName == refFileName)
            {
                this.CurrentSelectedRefFileName = string.Empty;
            }
            if (this.SoundRemoved != null)
            {
                this.SoundRemoved(m_labelBlockName.Text, index, refFileName);
            }
            this.GetCombinations();
        }
        /// <summary>
        /// ----- StepPanelの子であるWaveFormのイベント処理 -----
        /// ステップパネル削除時に呼ばれるコールバック。
        /// </summary>
        private void sp_RemoveStep(StepPanel sender)
        {
            // Listeners get the step's old index before removal. The rebuild then renumbers the
            // remaining steps; removing step 1 of three makes the old step 2 the new step 1.
            if (this.RemoveStep != null)
            {
                this.RemoveStep(m_labelBlockName.Text, sender.Index);
            }
            //ステップを削除
            m_pnlInner.Controls.Remove(sender);
            List<StepAlignmentData> list = new List<StepAlignmentData>();
            //現在のパネルの配置の取得
            foreach (Control ctrl in m_pnlInner.Controls)
            {
                StepPanel stepPanel = ctrl as StepPanel;
                if (stepPanel != null)
                {
                    list.Add(new StepAlignmentData(stepPanel.SelectedRefFileName, stepPanel.ReferenceFileList));
                }
            }
            //パネルの再配置
            this.AlignmentStepPanel(list);
            // No steps remain, so the playback and export buttons are disabled, and the refresh
            // shows the empty-state image.
            if (m_stepCount == 0)
            {
                this.PlaybackButtonsEnable(false);
            }
            m_pnlOuter.Refresh();
        }
        /// <summary>
        /// ----- StepPanelの子であるWaveFormのイベント処理 -----
        /// 音声が選択された時のエヴェントハンドラ
        /// </summary>
        private void sp_SoundSelected(uint index, string refFileName, bool isExistLocalizedFile)
        {
            // Passes the selection on with the block name added.
            if (this.SoundSelected != null)
            {
                this.SoundSelected(m_labelBlockName.Text, index, refFileName, isExistLocalizedFile);
            }
        }
        /// <summary>
        /// ----- StepPanelの子であるWaveFormのイベント処理 -----
        /// エラーメッセージ受信時に呼ばれるコールバック。
        /// </summary>
        private void sp_SentErrorMessage(string message, AltoMessageBox.AltoMessageBoxButtons buttons, AltoMessageBox.AltoMessageBoxIcon icon)
        {
            // Relays the step's message unchanged.
            if (this.SentErrorMessage != null)
            {
                this.SentErrorMessage(message, buttons, icon);
            }
        }
        /// <summary>
        /// ----- StepPanelの子であるWaveFormのイベント処理 -----
        /// 選択された音声のファイル名を受け取るイベント
        /// </summary>
        private void sp_SentSoundName(uint index, string refFileName)
        {
            //NGDesignerでは、移動の可動の問題で、選択音をステップのWaveFormにSelectされたものにしていたが、
            //Alto/Designerでは、入っているData全てを保存する方式に変わった為
            //ファイル名を選択するイベントを作成し
            //ステップ内の最後に選択したDataを復元できる仕組みを作ろうと思ったが、
            //Xmlの保存でキレイに保存不可だったので変更
            //（仕様変更で作業コスト面で利にあっていない変更だが、仕方がない…）
            this.CurrentSelectedRefFileName = refFileName;
        }
        /// <summary>
        /// ----- StepPanelの子であるWaveFormのイベント処理 -----
        /// 中ボタンが押された時に、マウス移動スクロールを開始する
        /// </summary>
        private void sp_MouseMiddleButtonDown(BSCWaveFormPanel sender)
        {
            // The cursor's screen position is converted to outer-panel coordinates, the same space
            // m_pnlOuter_MouseMove measures in.
            this.StartMouseMoveScroll(m_pnlOuter.PointToClient(Cursor.Position));
        }
        /// <summary>
        /// ----- StepPanelの子であるWaveFormのイベント処理 -----
        /// シングル再生音を選択した際のコールバック。
        /// </summary>
        private void sp_SentSinglePlaybackSource(uint index, BSCWaveFormPanel wfp)
        {
            // At most one cleanup delegate is kept. The previous one runs first and is then
            // replaced by the new panel's delegate, or cleared when wfp is null.
            if (m_eliminateSinglePlaybackSource != null)
            {
                m_eliminateSinglePlaybackSource();
                if (wfp != null)
                {
                    m_eliminateSinglePlaybackSource = new EliminateSinglePlaybackSource(wfp.EliminateSinglePlaybackSource);
                }
                else
                {
                    m_eliminateSinglePlaybackSource = null;
                }
            }
            else if (wfp != null)
            {   // 削除する場合はNULLになっているので削除しない
                m_eliminateSinglePlaybackSource = new EliminateSinglePlaybackSource(wfp.EliminateSinglePlaybackSource);
            }

            if (null != this.SentSinglePlaybackData)
            {
                if (null != wfp)
                {
                    // Sends the chosen panel's file name. When wfp is null the event is still
                    // sent, with index uint.MaxValue and a null name.
                    this.SentSinglePlaybackData(m_labelBlockName.Text, index, wfp.ReferenceFileName);
                }
                else
                {
                    // イベントを受け取れなくすると、DialogueLine にユーザーブロック名が存在しない事になる為、ここでイベントは送信する。ただし、FileName=nullで送信する。
                    this.SentSinglePlaybackData( m_labelBlockName.Text, uint.MaxValue, null );
                }
            }
        }

        /// <summary>
        /// ----- StepPanelの子であるWaveFormのイベント処理 -----
        /// シグナルピークスの参照数を１増やすイベントハンドラ
        /// </summary>
        private void sp_IncrementSingalPeaksRefCount(string fileName, SignalPeaks peaks)
        {
            // The first registration stores the given peaks with a count of 1. Later registrations
            // only raise the count, and the peaks they pass are ignored.
            if (m_signalPeaksDictionaly.ContainsKey(fileName))
            {
                m_signalPeaksDictionaly[fileName].IncrementRefCount();
            }
            else
            {
                m_signalPeaksDictionaly.Add(fileName, new SignalPeaksStore(peaks));
            }
        }
        /// <summary>
        /// ----- StepPanelの子であるWaveFormのイベント処理 -----
        /// シグナルピークスの参照数を１減らすイベントハンドラ
        /// </summary>
        private void sp_DecrementSingalPeaksRefCount(string soundName)
        {
            // Unknown names are ignored. When the count reaches 0 the entry is removed, so the
            // next panel for that file registers fresh peaks.
            if (m_signalPeaksDictionaly.ContainsKey(soundName))
            {
                m_signalPeaksDictionaly[soundName].DecrementRefCount();
                if (m_signalPeaksDictionaly[soundName].ReferenceCount == 0)
                {
                    //参照が０になったら辞書から削除する
                    m_signalPeaksDictionaly.Remove(soundName);
                }
            }
        }

        /// <summary>
        /// ----- BlockSettingControl -----
        /// インターバルの値が変更された時に発生するイベント。
        /// </summary>
        private void m_nudMsec_ValueChanged(double value)
        {
            // The interval is forwarded as a float with the block name.
            if (IntervalChanged != null)
            {
                IntervalChanged(m_labelBlockName.Text, (float)value);
            }
        }

        /// <summary>
        /// ----- BlockSettingControl -----
        /// BSCのロード時の初期化処理。
        /// </summary>
        private void BlockSettingControl_Load(object sender, EventArgs e)
        {
            // Overrides the designer back colour.
            m_nudMsec.BackColor = Colors.BlockPlayerDarkBlue;

            this.InitializeButtons();
            // Both panels get the drag and middle-button handling, so drops and panning work on
            // empty space as well as over steps.
            this.HandlingPanelEvents(m_pnlOuter);
            this.HandlingPanelEvents(m_pnlInner);
            m_pnlOuter.SizeChanged += new EventHandler(m_pnlOuter_SizeChanged);
            m_pnlOuter.MouseMove += new MouseEventHandler(m_pnlOuter_MouseMove);
            m_pnlOuter.Paint += new PaintEventHandler(m_pnlOuter_Paint);
            m_pnlInner.SizeChanged += new EventHandler(m_pnlInner_SizeChanged);
            m_pnlInner.ControlAdded += new ControlEventHandler(m_pnlInner_ControlAdded);
            m_pnlInner.MouseWheel += new MouseEventHandler(m_pnlInner_MouseWheel);
            m_scrollHori.Scroll += new EventHandler(m_scrollHori_Scroll);
            m_scrollVert.Scroll += new EventHandler(m_scrollVert_Scroll);
            m_labelBlockName.Text = string.Empty;
            // The language list is filled only when a project is loaded, and IndexChanged is
            // subscribed only after the items are added.
            if (Globals.Project != null)
            {
                foreach (string lan in Globals.Project.SourceProject.Languages)
                {
                    if (lan == Globals.Project.SourceProject.ReferenceLanguage)
                    {
                        m_cbLanguage.Items.AddForAltoComboBox(lan, m_cbLanguage);
                    }
                    else
                    {
                        m_cbLanguage.Items.AddForAltoComboBox(lan, m_cbLanguage);
                    }
                }
                m_cbLanguage.IndexChanged += new IndexChangeEventHandler(m_cbLanguage_IndexChanged);
            }
            // The control starts disabled until SetNewDialogueLine loads a line.
            this.EnableControls(false);
            m_pnlOuter.BackColor = Color.FromArgb(36, 50, 66);
            // The peak dictionary is created last. Until Load has run, any method that clears it
            // throws.
            m_signalPeaksDictionaly = new Dictionary<string, SignalPeaksStore>();
        }
        #endregion
    }
}
