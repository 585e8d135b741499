/*
 * Sits between a settings pane and a dialogue-line manager pane placed side by side in a fixed
 * splitter, and keeps the shared store in Globals.Project.InteractiveDialogue in step with both.
 * Events from the settings pane change the dialogue line dictionary (steps, sound paths, selected
 * sound, interval, language) or are raised again outward for playback, errors and cursor changes.
 * Events from the manager pane add, rename, select, remove or clear dialogue lines in the
 * dictionary and then push the result back into the settings pane. The public keyboard and
 * playback-callback methods pass straight through to the settings pane. Child handlers are
 * attached only in Load, so child events raised earlier are not relayed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using static Alto.AltoMessageBox;
using Alto.Data;
using IO = System.IO;
using System.Collections.Generic;

namespace Alto.Controls
{
    /// <summary>
    /// The <see cref="BlockPlayControl"/> class inherits from <see cref="UserControl"/>
    /// and defines a block playback control is enable to create Interactive Dialogues.
    /// </summary>
    public partial class BlockPlayControl : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BlockPlayControl"/> class.
        /// </summary>
        public BlockPlayControl()
        {
            // Creates m_blockSetting and m_pnlBlockManager; it must run before
            // BlockPlayControl_Load subscribes to their events.
            this.InitializeComponent();

            // Subscriptions to child events are put off until Load rather than done here in the
            // constructor.
            this.Load += new EventHandler( this.BlockPlayControl_Load );
            this.SizeChanged += new EventHandler( this.BlockPlayControl_SizeChanged );
        }

        #region - - - - Event and callback method - - - -

        /// <summary>
        /// Outward events that raise child events again for the host; every relay checks for null
        /// first, so a host may leave any of them unsubscribed.
        /// </summary>
        public event BSC_ChangeDragCursorEventHandler ChangeDragCursor;
        public event BSCSP_SoundEventHandler SoundAdded;
        public event BPC_SendErrorMessageEventHandler SentErrorMessage;
        public event BSC_SoundPlaybackEventHandler SoundPlayback;
        public event BSC_DialogueLineEventHandler SoundStop;

        public event BSC_DialogueLineEventHandler DialogueLinePlayback;
        public event BSC_DialogueLineEventHandler DialogueLineStop;

        public event BNP_BlockNameEditEventHandler BlockNameEditStart;
        public event BNP_BlockNameEditEventHandler BlockNameEditEnd;
        public event BSC_DialogueLineEventHandler ExportDialogue;

        public event BSC_SoundPlaybackEventHandler SentDisplayingMainFormData;

        /// <summary>
        /// Keyboard playback requests are handed to m_blockSetting unchanged; this control keeps no
        /// playback state of its own.
        /// </summary>
        public void SinglePlayFromKeyboard()
        {
            m_blockSetting.SinglePlaybackFromKeyboard();
        }
        public void SequencePlayFromKeyboard()
        {
            m_blockSetting.SequencePlaybackFromKeyboard();
        }
        public void RandomPlayFromKeyboard()
        {
            m_blockSetting.RandomPlaybackFromKeyboard();
        }
        public void RemoveSound()
        {
            m_blockSetting.RemoveSound();
        }
        /// <summary>
        /// Completion notices from the playback side are handed to m_blockSetting so it can update
        /// its own state.
        /// </summary>
        public void SinglePlaybackFinishedCallback()
        {
            m_blockSetting.SinglePlaybackFinishedCallback();
        }
        public void InteractiveDialoguePlaybackFinishedCallback()
        {
            m_blockSetting.InteractiveDialogueFinishedCallback();
        }

        /// <summary>
        /// The reached offset and its kind are passed through unchanged.
        /// </summary>
        public void InteractiveDialoguePlaybackOffsetReachedCallback( uint offset, Playback.OffsetType type )
        {
            m_blockSetting.InteractiveDialogueOffsetReachedCallback( offset, type );
        }

        /// <summary>
        /// Rebuilds the playback list of selected sounds from scratch for one line: it clears the
        /// list, then adds each step's selected file with its localized flag, in StepList order.
        /// For example, steps whose selections are "a.wav", "" and "c.wav" yield a list of a.wav
        /// then c.wav.
        /// </summary>
        private void UpdatePlaybackSoundList( InteractiveDialogueLine line )
        {
            Globals.Project.InteractiveDialogue.PlaybackData.ClearSelectedSoundList();

            foreach( DialogueLineStep step in line.StepList )
            {
                // Steps with no chosen sound are skipped, so the playback list can be shorter than
                // StepList.
                if( step.SelectedRefFileName != string.Empty )
                {
                    Globals.Project.InteractiveDialogue.PlaybackData.AddSelectedSound( step.SelectedRefFileName, step.IsExsitLocalizedFile );
                }
            }
        }

        #region - - - - Methods for events from m_blockSetting - - - -

        /// <summary>
        /// Copies the background color to the settings pane, attaches every child handler, and only
        /// then restores the last selected line, so any selection events that call raises are
        /// already handled here.
        /// </summary>
        private void BlockPlayControl_Load( object sender, EventArgs e )
        {
            this.m_blockSetting.BackColor = this.BackColor;
            #region - - - - bind event - - - -

            // - - - -  event for m_blockSetting  - - - -
            this.m_blockSetting.ChangeDragCursor += new BSC_ChangeDragCursorEventHandler( m_blockSetting_DragEnterLeave );
            // A request from the settings pane for a new line goes to the manager pane, which
            // creates the button; the dictionary entry is made later in
            // m_pnlBlockManager_AddDialogueLine.
            this.m_blockSetting.AddNewDialogueLine += new BSC_DialogueLineEventHandler( m_blockSetting_AddNewDialogueLine );

            this.m_blockSetting.SoundAdded += new BSC_SoundEventHandler( m_blockSetting_SoundAdded );

            // Step and sound events from here on change the dictionary entry named by their first
            // argument; unknown names are ignored.
            this.m_blockSetting.NewStepAdded += new BSC_StepEventHandler( m_blockSetting_NewStepAdded );
            this.m_blockSetting.ClearAllStep += new BSC_ClearAllStepEventHandler( m_blockSetting_ClearAllStep );

            this.m_blockSetting.ReplaceSound += new BSC_ReplaceSoundEventHanlder( m_blockSetting_ReplaceSound );
            this.m_blockSetting.SoundRemoved += new BSC_SoundEventHandler( m_blockSetting_SoundRemoved );
            this.m_blockSetting.SoundSelected += new BSC_SoundSelectedEventHandler( m_blockSetting_SoundSelected );

            this.m_blockSetting.IntervalChanged += new BSC_IntervalChangedEventHandler( m_blockSetting_IntervalChanged );

            this.m_blockSetting.SentErrorMessage += new BPC_SendErrorMessageEventHandler( m_blockSetting_SentErrorMessage );
            this.m_blockSetting.LanguageChanged += new BSC_ChangeLanguageEventHanlder( m_blockSetting_LanguageChanged );

            // Playback, stop and export events are only relayed outward with the same arguments.
            this.m_blockSetting.SoundPlayback += new BSC_SoundPlaybackEventHandler( m_blockSetting_SoundPlayback );
            this.m_blockSetting.DialogueLinePlayback += new BSC_DialogueLineEventHandler( m_blockSetting_DialogueLinePlayback );

            this.m_blockSetting.SoundStop += new BSC_DialogueLineEventHandler( m_blockSetting_SoundStop );
            this.m_blockSetting.DialogueLineStop += new BSC_DialogueLineEventHandler( m_blockSetting_DialogueLineStop );

            this.m_blockSetting.ExportDialogue += new BSC_DialogueLineEventHandler( m_blockSetting_ExportDialogue );

            // Single playback selection is stored in the line's SelectedSound by
            // m_blockSetting_SentSinglePlaybackData.
            this.m_blockSetting.SentSinglePlaybackData += new BSC_SinglePlaybackDataEnvetHanlder( m_blockSetting_SentSinglePlaybackData );
            this.m_blockSetting.SentDisplayingMainFormData += new BSC_SoundPlaybackEventHandler( m_blockSetting_SentDisplayingMainFormData );

            // - - - -  event for m_pnlBlockManager - - - -
            this.m_pnlBlockManager.AddDialogueLine += new BMC_SelectedBNPEventHandler( m_pnlBlockManager_AddDialogueLine );
            // Manager pane events drive selection, renaming, removal and clearing of lines in the
            // dictionary.
            this.m_pnlBlockManager.SelectedDialogueLine += new BMC_SelectedBNPEventHandler( m_pnlBlockManager_SelectedBNP );
            this.m_pnlBlockManager.ChangedCurrentDialogueLineName += new BNP_ChangeBlockNameEventHandler( m_pnlBlockManager_ChangedCurrentDialogueLineName );
            this.m_pnlBlockManager.RemoveDialogueLine += new BMC_SelectedBNPEventHandler( m_pnlBlockManager_RemoveBNP );
            this.m_pnlBlockManager.ClearDialogueLines += new BMC_ClearDialogueLines( m_pnlBlockManager_ClearDialogueLines );

            this.m_pnlBlockManager.BlockNameEditStart += new BNP_BlockNameEditEventHandler( m_pnlBlockManager_BlockNameEditStart );
            this.m_pnlBlockManager.BlockNameEditEnd += new BNP_BlockNameEditEventHandler( m_pnlBlockManager_BlockNameEditEnd );

            #endregion
            // select last time selected dialogue line
            this.m_pnlBlockManager.SetLastTimeSelectedDialogueLine();
        }
        /// <summary>
        /// Repaints the splitter on resize so m_splitter_Paint redraws the separator band at the
        /// new size.
        /// </summary>
        private void BlockPlayControl_SizeChanged( object sender, EventArgs e )
        {
            this.m_splitter.Refresh();
        }
        private void m_blockSetting_AddNewDialogueLine()
        {
            this.m_pnlBlockManager.AddNewBNP();
        }

        /// <summary>
        /// Passes the cursor kind the settings pane asks for up to the host, which owns the cursor.
        /// </summary>
        private void m_blockSetting_DragEnterLeave( InteractiveDialogueCursorKind kind )
        {
            if( this.ChangeDragCursor != null )
            {
                this.ChangeDragCursor.Invoke( kind );
            }
        }

        // for dialogue line class
        private void m_blockSetting_NewStepAdded( string name, uint index )
        {
            // A new step holds only its index; the sounds it gets later are matched to it by that
            // index in m_blockSetting_SoundAdded.
            if( Globals.Project.InteractiveDialogue.DialogueLineDictionary.ContainsKey( name ) )
            {
                Globals.Project.InteractiveDialogue.DialogueLineDictionary[name].StepList.Add( new DialogueLineStep( index ) );
            }
        }
        /// <summary>
        /// Stores the sound in the first step whose Index matches, as a full path. A relative name
        /// is resolved against the current directory by Path.GetFullPath. If no step matches,
        /// nothing is stored, but SoundAdded is still raised outward.
        /// </summary>
        private void m_blockSetting_SoundAdded( string name, uint index, string refFileName )
        {
            if( Globals.Project.InteractiveDialogue.DialogueLineDictionary.ContainsKey( name ) )
            {
                foreach( DialogueLineStep step in Globals.Project.InteractiveDialogue.DialogueLineDictionary[name].StepList )
                {
                    if( step.Index == index )
                    {
                        step.ReferenceFilePathList.Add( IO.Path.GetFullPath( refFileName ) );
                        break;
                    }
                }
            }

            if( this.SoundAdded != null )
            {
                // The outward event carries the name as received, not the full path stored above.
                this.SoundAdded.Invoke( index, refFileName );
            }
        }

        private void m_blockSetting_ClearAllStep( string name )
        {
            if( Globals.Project.InteractiveDialogue.DialogueLineDictionary.ContainsKey( name ) )
            {
                // Resets the single-playback selection to a fresh default and empties the steps;
                // the playback sound list is not rebuilt here.
                Globals.Project.InteractiveDialogue.DialogueLineDictionary[name].SelectedSound = new InteractiveDialogueLine.SelectedSoundData();
                Globals.Project.InteractiveDialogue.DialogueLineDictionary[name].StepList.Clear();
            }
        }
        /// <summary>
        /// Only the first step with a matching Index is examined. Within it, only the first exact
        /// match of oldFileName is replaced, keeping its place in the list. The step's
        /// SelectedRefFileName is left unchanged.
        /// </summary>
        private void m_blockSetting_ReplaceSound( string name, uint index, string oldFileName, string newFileName )
        {
            if( Globals.Project.InteractiveDialogue.DialogueLineDictionary.ContainsKey( name ) )
            {
                foreach( DialogueLineStep step in Globals.Project.InteractiveDialogue.DialogueLineDictionary[name].StepList )
                {
                    if( step.Index == index )
                    {
                        // Lets a step that does not hold oldFileName skip the inner loop; the
                        // break below then ends the search either way.
                        if( step.ReferenceFilePathList.Contains( oldFileName ) )
                        {
                            for( int i = 0; i < step.ReferenceFilePathList.Count; ++i )
                            {
                                if( step.ReferenceFilePathList[i] == oldFileName )
                                {
                                    step.ReferenceFilePathList[i] = newFileName;
                                    break;
                                }
                            }
                        }
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// List.Remove drops only the first equal entry. If the removed file was the step's
        /// selection, the selection is cleared. The playback list is then rebuilt from this line,
        /// even when no step matched or when the line is not the one that is selected.
        /// </summary>
        private void m_blockSetting_SoundRemoved( string name, uint index, string refFileName )
        {
            if( Globals.Project.InteractiveDialogue.DialogueLineDictionary.ContainsKey( name ) )
            {
                foreach( DialogueLineStep step in Globals.Project.InteractiveDialogue.DialogueLineDictionary[name].StepList )
                {
                    if( step.Index == index )
                    {
                        step.ReferenceFilePathList.Remove( refFileName );
                        if( step.SelectedRefFileName == refFileName )
                        {
                            step.SelectedRefFileName = string.Empty;
                        }
                        break;
                    }
                }
                this.UpdatePlaybackSoundList( Globals.Project.InteractiveDialogue.DialogueLineDictionary[name] );
            }
        }
        /// <summary>
        /// Records the chosen file and its localized flag on the first matching step, then rebuilds
        /// the playback list so it reflects the new choice.
        /// </summary>
        private void m_blockSetting_SoundSelected( string name, uint index, string refFileName, bool isExistLocalizedFile )
        {
            if( Globals.Project.InteractiveDialogue.DialogueLineDictionary.ContainsKey( name ) )
            {
                foreach( DialogueLineStep step in Globals.Project.InteractiveDialogue.DialogueLineDictionary[name].StepList )
                {
                    if( step.Index == index )
                    {
                        step.SelectedRefFileName = refFileName;
                        step.IsExsitLocalizedFile = isExistLocalizedFile;
                        break;
                    }
                }
                this.UpdatePlaybackSoundList( Globals.Project.InteractiveDialogue.DialogueLineDictionary[name] );
            }
        }
        /// <summary>
        /// The interval is always saved on the line, but it reaches PlaybackData only when this
        /// line is the selected one, so edits to other lines do not change what is playing.
        /// </summary>
        private void m_blockSetting_IntervalChanged( string name, float interval )
        {
            if( Globals.Project.InteractiveDialogue.DialogueLineDictionary.ContainsKey( name ) )
            {
                Globals.Project.InteractiveDialogue.DialogueLineDictionary[name].Interval = interval;

                // update playback data if dialogue line is selected dialogue line
                if( Globals.Project.InteractiveDialogue.SelectedDialogueLine == name )
                {
                    Globals.Project.InteractiveDialogue.PlaybackData.Interval = interval;
                }
            }
        }
        /// <summary>
        /// A language change on any line is applied to every line in the dictionary, so all lines
        /// share one language; PlaybackData follows only when the named line is the selected one.
        /// </summary>
        private void m_blockSetting_LanguageChanged( string name, string language )
        {
            if( Globals.Project.InteractiveDialogue.DialogueLineDictionary.ContainsKey( name ) )
            {
                // change to selected dialogue line language to all dialogue lines
                foreach( KeyValuePair<string, InteractiveDialogueLine> pair in Globals.Project.InteractiveDialogue.DialogueLineDictionary )
                {
                    // Setting a property on each value during enumeration is allowed because the
                    // dictionary's keys and entries are not added or removed.
                    pair.Value.Language = language;
                }
                // change language of the dialogue line
                Globals.Project.InteractiveDialogue.DialogueLineDictionary[name].Language = language;

                // update playback data if dialogue line is selected dialogue line
                if( Globals.Project.InteractiveDialogue.SelectedDialogueLine == name )
                {
                    Globals.Project.InteractiveDialogue.PlaybackData.Language = language;
                }
            }
        }

        /// <summary>
        /// Error prompts from the settings pane are shown by the host, not by this control.
        /// </summary>
        private void m_blockSetting_SentErrorMessage( string message, AltoMessageBoxButtons buttons, AltoMessageBoxIcon icon )
        {
            if( this.SentErrorMessage != null )
            {
                this.SentErrorMessage.Invoke( message, buttons, icon );
            }
        }
        /// <summary>
        /// Relays the file to play and its language to the host, which does the actual playback.
        /// </summary>
        private void m_blockSetting_SoundPlayback( string refFileName, string language )
        {
            if( this.SoundPlayback != null )
            {
                this.SoundPlayback.Invoke( refFileName, language );
            }
        }
        private void m_blockSetting_SoundStop()
        {
            if( this.SoundStop != null )
            {
                this.SoundStop.Invoke();
            }
        }
        private void m_blockSetting_DialogueLinePlayback()
        {
            if( this.DialogueLinePlayback != null )
            {
                this.DialogueLinePlayback.Invoke();
            }
        }
        private void m_blockSetting_DialogueLineStop()
        {
            if( this.DialogueLineStop != null )
            {
                this.DialogueLineStop.Invoke();
            }
        }

        /// <summary>
        /// Export is left to the host; this control only relays the request.
        /// </summary>
        private void m_blockSetting_ExportDialogue()
        {
            if( this.ExportDialogue != null )
            {
                this.ExportDialogue.Invoke();
            }
        }

        /// <summary>
        /// A step index of UInt32.MaxValue or a null file name means there is no selection, and
        /// SelectedSound is replaced by a new default. Otherwise the name and index are written to
        /// the line's SelectedSound. For example, ("L1", 2, "x.wav") sets SoundName x.wav and
        /// StepIndex 2, while ("L1", UInt32.MaxValue, "x.wav") resets it.
        /// </summary>
        private void m_blockSetting_SentSinglePlaybackData( string name, uint stepIndex, string refFileName )
        {
            if( Globals.Project.InteractiveDialogue.DialogueLineDictionary.ContainsKey( name ) )
            {
                InteractiveDialogueLine.SelectedSoundData selectedSound = Globals.Project.InteractiveDialogue.DialogueLineDictionary[name].SelectedSound;

                if( stepIndex != UInt32.MaxValue && refFileName != null )
                {
                    selectedSound.SoundName = refFileName;
                    selectedSound.StepIndex = stepIndex;
                    return;
                }

                // invalidate
                Globals.Project.InteractiveDialogue.DialogueLineDictionary[name].SelectedSound = new InteractiveDialogueLine.SelectedSoundData();
            }
        }

        /// <summary>
        /// Relays data the host shows in its main form.
        /// </summary>
        private void m_blockSetting_SentDisplayingMainFormData( string refFileName, string language )
        {
            if( this.SentDisplayingMainFormData != null )
            {
                this.SentDisplayingMainFormData.Invoke( refFileName, language );
            }
        }

        #endregion

        #region - - - - Methods for events form m_pnlBlockManager - - - -

        /// <summary>
        /// Creates the dictionary entry for a button the manager pane has added and rebuilds the
        /// playback list from that new line. When the name is a duplicate, the dictionary is left
        /// unchanged and an error is raised only if the host subscribed.
        /// </summary>
        private void m_pnlBlockManager_AddDialogueLine( string blockName )
        {
            // ブロック名がブロックリストに無い時だけブロックを追加する
            if( !Globals.Project.InteractiveDialogue.DialogueLineDictionary.ContainsKey( blockName ) )
            {
                Globals.Project.InteractiveDialogue.DialogueLineDictionary.Add( blockName, new InteractiveDialogueLine( blockName ) );
                this.UpdatePlaybackSoundList( Globals.Project.InteractiveDialogue.DialogueLineDictionary[blockName] );
            }
            // ブロック名が重複しているとき
            else
            {
                if( this.SentErrorMessage != null )
                {
                    // error message
                    string message = "A dialogue line with this name already exists.";
                    AltoMessageBoxButtons buttons = AltoMessageBoxButtons.OK;
                    AltoMessageBoxIcon icon = AltoMessageBoxIcon.Message;
                    this.SentErrorMessage( message, buttons, icon );
                }
            }
        }
        /// <summary>
        /// Renaming to a name already in the dictionary raises an error and returns before the
        /// settings pane is told. This includes renaming a line to its own current name. If the
        /// panel's name is empty, the old name is put back on it.
        /// </summary>
        private void m_pnlBlockManager_ChangedCurrentDialogueLineName( BlockNamePanel sender, string oldName, string newName )
        {
            if( Globals.Project.InteractiveDialogue.DialogueLineDictionary.ContainsKey( newName ) )
            {
                if( this.SentErrorMessage != null )
                {
                    // error message
                    string message = "A dialogue line with this name already exists.";
                    AltoMessageBoxButtons buttons = AltoMessageBoxButtons.OK;
                    AltoMessageBoxIcon icon = AltoMessageBoxIcon.Message;
                    this.SentErrorMessage( message, buttons, icon );
                }

                if( sender.BlockName == string.Empty )
                {
                    sender.BlockName = oldName;
                }
                return;
            }
            else
            {
                // ブロック名がブロックリストにある時のみブロック名を変更する
                if( Globals.Project.InteractiveDialogue.DialogueLineDictionary.ContainsKey( oldName ) )
                {
                    // The selection is moved to the new name first so that it still points at an
                    // existing key after the swap.
                    if( Globals.Project.InteractiveDialogue.SelectedDialogueLine == oldName )
                    {
                        Globals.Project.InteractiveDialogue.SelectedDialogueLine = newName;
                    }
                    InteractiveDialogueLine tmpLine = Globals.Project.InteractiveDialogue.DialogueLineDictionary[oldName];
                    tmpLine.Name = newName;

                    // 新しい辞書
                    Dictionary<string, InteractiveDialogueLine> tmpDic = new Dictionary<string, InteractiveDialogueLine>();

                    // set new data
                    foreach( KeyValuePair<string, InteractiveDialogueLine> pair in Globals.Project.InteractiveDialogue.DialogueLineDictionary )
                    {
                        if( pair.Key == oldName )
                        {
                            tmpDic.Add( newName, tmpLine );
                            continue;
                        }

                        tmpDic.Add( pair.Key, pair.Value );
                    }
                    Globals.Project.InteractiveDialogue.DialogueLineDictionary = tmpDic;
                }
            }
            // Reached on every successful path, including when oldName was not in the dictionary
            // and nothing was renamed there.
            this.m_blockSetting.SetNewDialogueLineName( oldName, newName );
        }

        /// <summary>
        /// SelectedDialogueLine is set even for a name missing from the dictionary; the settings
        /// pane is loaded only when the line exists.
        /// </summary>
        private void m_pnlBlockManager_SelectedBNP( string blockName )
        {
            Globals.Project.InteractiveDialogue.SelectedDialogueLine = blockName;

            if( Globals.Project.InteractiveDialogue.DialogueLineDictionary.ContainsKey( blockName ) )
            {
                InteractiveDialogueLine tmpLine = Globals.Project.InteractiveDialogue.DialogueLineDictionary[blockName];
                this.m_blockSetting.SetNewDialogueLine( blockName, tmpLine );
            }
        }
        /// <summary>
        /// Clears the selection first if it is the removed line, then drops the dictionary entry
        /// and the settings pane's copy. The count checked afterwards comes from the manager pane,
        /// not from the dictionary.
        /// </summary>
        private void m_pnlBlockManager_RemoveBNP( string blockName )
        {
            if( Globals.Project.InteractiveDialogue.SelectedDialogueLine == blockName )
            {
                Globals.Project.InteractiveDialogue.SelectedDialogueLine = string.Empty;
            }

            if( Globals.Project.InteractiveDialogue.DialogueLineDictionary.ContainsKey( blockName ) )
            {
                Globals.Project.InteractiveDialogue.DialogueLineDictionary.Remove( blockName );
            }
            this.m_blockSetting.RemoveDialogueLine( blockName );

            if( m_pnlBlockManager.NumOfDialogueLines == 0 )
            {
                // With no lines left, the settings pane decides whether a new line should be
                // added.
                this.m_blockSetting.CheckAddNewDialogueLine();
            }
            // 消したボタンよりひとつ下のボタンを選択する(末尾だった場合はひとつ上を選択する)
            else
            {
                this.m_pnlBlockManager.SelectDialogueLineFromRemove();
            }
        }

        /// <summary>
        /// Clears the selection and the dictionary before resetting the settings pane, then asks
        /// for a new line so the view is not left empty. PlaybackData is not cleared here.
        /// </summary>
        private void m_pnlBlockManager_ClearDialogueLines()
        {
            // 選択中のダイアログ行を削除
            Globals.Project.InteractiveDialogue.SelectedDialogueLine= string.Empty;
            // 全ブロックの削除
            Globals.Project.InteractiveDialogue.DialogueLineDictionary.Clear();

            // 画面上のブロックの削除
            this.m_blockSetting.SimpleInitialize( true );

            // 新規ブロックの追加指示
            this.m_blockSetting.CheckAddNewDialogueLine();
        }

        #endregion

        /// <summary>
        /// Name-editing start and end are relayed so the host can react while a name is being
        /// typed.
        /// </summary>
        private void m_pnlBlockManager_BlockNameEditStart()
        {
            if( this.BlockNameEditStart != null )
            {
                this.BlockNameEditStart.Invoke();
            }
        }

        private void m_pnlBlockManager_BlockNameEditEnd()
        {
            if( this.BlockNameEditEnd != null )
            {
                this.BlockNameEditEnd.Invoke();
            }
        }

        #endregion

        /// <summary>
        /// Fills the strip between the two panels across the full splitter width. Its height is
        /// Panel2.Top minus Panel1.Bottom, which is the splitter band when the panels are stacked
        /// top to bottom.
        /// </summary>
        private void m_splitter_Paint( object sender, PaintEventArgs e )
        {
            // The brush is disposed by the using block after each paint.
            using( SolidBrush brush = new SolidBrush( Colors.WaveformSeparationLine ) )
            {
                int top = this.m_splitter.Panel1.Bottom;
                int height = this.m_splitter.Panel2.Top - this.m_splitter.Panel1.Bottom;
                Rectangle r = new Rectangle( 0, top, this.m_splitter.Width, height );
                e.Graphics.FillRectangle( brush, r );
            }
        }
    }
}
