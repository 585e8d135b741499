using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Alto.Controls;
using Alto.Data;

namespace Alto
{
    /// <summary>
    /// Modeless window of Tools > Interactive dialogue tester. It hosts a BlockPlayControl, plays
    /// what the control asks for through Globals.Playback, and passes the drag cursor, added sounds
    /// and "show in main form" requests on to MainForm. The dialogue lines live in
    /// Globals.Project.InteractiveDialogue and are saved with the project.
    /// </summary>
    public class InteractiveDialogueForm : Form
    {
        private const string USER_DATA = "InteractiveDialogue";

        private BlockPlayControl m_blockPlay;
        /// <summary>
        /// True while a dialogue line name is edited, so typed keys are not taken as playback keys.
        /// </summary>
        private bool m_bBlockNameEditing = false;
        /// <summary>
        /// Raised on every start and stop. A playback callback carries the value of its start and
        /// is dropped when the value has moved on, so a late callback of a stopped playback does
        /// not reset the buttons of the next one.
        /// </summary>
        private int m_playbackGeneration = 0;

        public event BSC_ChangeDragCursorEventHandler ChangeDragCursor;
        public event BSCSP_SoundEventHandler SoundAdded;
        public event BSC_SoundPlaybackEventHandler SentDisplayingMainFormData;

        public InteractiveDialogueForm()
        {
            InitializeComponent();

            m_blockPlay.ChangeDragCursor += new BSC_ChangeDragCursorEventHandler(m_blockPlay_ChangeDragCursor);
            m_blockPlay.SoundAdded += new BSCSP_SoundEventHandler(m_blockPlay_SoundAdded);
            m_blockPlay.SentDisplayingMainFormData += new BSC_SoundPlaybackEventHandler(m_blockPlay_SentDisplayingMainFormData);
            m_blockPlay.SentErrorMessage += new BPC_SendErrorMessageEventHandler(m_blockPlay_SentErrorMessage);
            m_blockPlay.SoundPlayback += new BSC_SoundPlaybackEventHandler(m_blockPlay_SoundPlayback);
            m_blockPlay.SoundStop += new BSC_DialogueLineEventHandler(m_blockPlay_SoundStop);
            m_blockPlay.DialogueLinePlayback += new BSC_DialogueLineEventHandler(m_blockPlay_DialogueLinePlayback);
            m_blockPlay.DialogueLineStop += new BSC_DialogueLineEventHandler(m_blockPlay_DialogueLineStop);
            m_blockPlay.ExportDialogue += new BSC_DialogueLineEventHandler(m_blockPlay_ExportDialogue);
            m_blockPlay.BlockNameEditStart += new BNP_BlockNameEditEventHandler(m_blockPlay_BlockNameEditStart);
            m_blockPlay.BlockNameEditEnd += new BNP_BlockNameEditEventHandler(m_blockPlay_BlockNameEditEnd);
        }

        /// <summary>
        /// Space plays the selected sound, Enter the line in step order, Ctrl+Enter a random
        /// combination, Delete removes the sound marked for single playback. Each key toggles its
        /// playback. Keys typed into a text field are left alone.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (!m_bBlockNameEditing && !IsTextInputFocused())
            {
                switch (keyData)
                {
                    case Keys.Space:
                        m_blockPlay.SinglePlayFromKeyboard();
                        return true;
                    case Keys.Enter:
                        m_blockPlay.SequencePlayFromKeyboard();
                        return true;
                    case Keys.Control | Keys.Enter:
                        m_blockPlay.RandomPlayFromKeyboard();
                        return true;
                    case Keys.Delete:
                        m_blockPlay.RemoveSound();
                        return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // MainForm stops the playback once the form is closed; its callbacks are dropped.
            ++m_playbackGeneration;
            base.OnFormClosing(e);
        }

        private bool IsTextInputFocused()
        {
            Control focused = this.ActiveControl;
            while (focused is ContainerControl && ((ContainerControl)focused).ActiveControl != null)
            {
                focused = ((ContainerControl)focused).ActiveControl;
            }
            return focused is TextBoxBase;
        }

        /// <summary>
        /// Runs a playback callback on the UI thread, after the handler that started the playback
        /// has returned, and only if no other playback was started or stopped since.
        /// </summary>
        private void InvokePlaybackCallback(int generation, MethodInvoker callback)
        {
            if (this.IsDisposed || !this.IsHandleCreated)
            {
                return;
            }
            this.BeginInvoke(new MethodInvoker(() =>
            {
                if (generation == m_playbackGeneration)
                {
                    callback();
                }
            }));
        }

        /// <summary>
        /// Interval and language of the playback data are taken from the selected line, so the
        /// data matches the line even when the values were set before the line was selected.
        /// </summary>
        private PlaybackData GetSelectedLinePlaybackData()
        {
            InteractiveDialogue dialogue = Globals.Project.InteractiveDialogue;
            InteractiveDialogueLine line;
            if (dialogue.DialogueLineDictionary.TryGetValue(dialogue.SelectedDialogueLine, out line))
            {
                dialogue.PlaybackData.Interval = line.Interval;
                dialogue.PlaybackData.Language = line.Language;
            }
            return dialogue.PlaybackData;
        }

        private void m_blockPlay_ChangeDragCursor(InteractiveDialogueCursorKind kind)
        {
            if (ChangeDragCursor != null)
            {
                ChangeDragCursor(kind);
            }
        }

        private void m_blockPlay_SoundAdded(uint index, string refFileName)
        {
            if (SoundAdded != null)
            {
                SoundAdded(index, refFileName);
            }
        }

        private void m_blockPlay_SentDisplayingMainFormData(string refFileName, string language)
        {
            if (SentDisplayingMainFormData != null)
            {
                SentDisplayingMainFormData(refFileName, language);
            }
        }

        private void m_blockPlay_SentErrorMessage(string message, AltoMessageBox.AltoMessageBoxButtons buttons, AltoMessageBox.AltoMessageBoxIcon icon)
        {
            AltoMessageBox.Show(message, this, buttons, icon);
        }

        /// <summary>
        /// Single playback: the sound's file in the chosen language. A file that cannot be read
        /// finishes at once, which releases the play button.
        /// </summary>
        private void m_blockPlay_SoundPlayback(string refFileName, string language)
        {
            int generation = ++m_playbackGeneration;

            bool wasCancelled = false;
            AudioFile audioFile = AudioUtils.GetAudioData(Globals.Project.SourceProject.GetLocalizedPath(refFileName, language), null, out wasCancelled);
            Playback.PlaybackFinishedCallback finished = () => InvokePlaybackCallback(generation, m_blockPlay.SinglePlaybackFinishedCallback);
            if (audioFile == null || !Globals.Playback.PlaySignal(audioFile, null, finished, USER_DATA))
            {
                finished();
            }
        }

        private void m_blockPlay_SoundStop()
        {
            ++m_playbackGeneration;
            if (Globals.Playback.EngineMode == Playback.Mode.PlayBack)
            {
                Globals.Playback.StopSignal();
            }
        }

        /// <summary>
        /// Sequence and random playback: the control has already chosen one sound per step, so the
        /// selected line's playback data is played as it is, with the interval between sounds.
        /// </summary>
        private void m_blockPlay_DialogueLinePlayback()
        {
            int generation = ++m_playbackGeneration;

            PlaybackData data = GetSelectedLinePlaybackData();
            Playback.PlaybackFinishedCallback finished = () => InvokePlaybackCallback(generation, m_blockPlay.InteractiveDialoguePlaybackFinishedCallback);
            Playback.OffsetReachedCallback offsetReached = (offset, type) => InvokePlaybackCallback(generation, () => m_blockPlay.InteractiveDialoguePlaybackOffsetReachedCallback(offset, type));
            if (data.PlaybackReferencePathList.Count == 0 || !Globals.Playback.PlayInteractiveDialogue(data, offsetReached, finished))
            {
                finished();
            }
        }

        private void m_blockPlay_DialogueLineStop()
        {
            ++m_playbackGeneration;
            if (Globals.Playback.EngineMode == Playback.Mode.InteractiveDialogue)
            {
                Globals.Playback.StopInteractiveDialogue();
            }
        }

        /// <summary>
        /// Writes the selected line, as sequence playback would play it, to a mono wave file.
        /// </summary>
        private void m_blockPlay_ExportDialogue()
        {
            PlaybackData data = GetSelectedLinePlaybackData();
            if (data.PlaybackReferencePathList.Count == 0)
            {
                return;
            }

            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Wave files (*.wav)|*.wav";
                dialog.FileName = Globals.Project.InteractiveDialogue.SelectedDialogueLine + ".wav";
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                float sampleRate;
                Dictionary<uint, Playback.OffsetType> offsets;
                AudioFile audioFile = new AudioFile();
                audioFile.Data = AudioUtils.BuildInteractiveDialogue(data, out sampleRate, out offsets);
                audioFile.SampleRate = (uint)sampleRate;
                audioFile.Channels = 1;
                audioFile.Frames = (uint)audioFile.Data.Length;
                audioFile.BitDepth = BitDepthType.Signed16;

                bool wasCancelled;
                Type errorType;
                if (!AudioUtils.PutAudioData(dialog.FileName, audioFile, null, out wasCancelled, out errorType))
                {
                    AltoMessageBox.Show("The dialogue line could not be exported.", this, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                }
            }
        }

        private void m_blockPlay_BlockNameEditStart()
        {
            m_bBlockNameEditing = true;
        }

        private void m_blockPlay_BlockNameEditEnd()
        {
            m_bBlockNameEditing = false;
        }

        private void InitializeComponent()
        {
            this.m_blockPlay = new Alto.Controls.BlockPlayControl();
            this.SuspendLayout();
            // 
            // m_blockPlay
            // 
            this.m_blockPlay.BackColor = Color.FromArgb(41, 55, 72);
            this.m_blockPlay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_blockPlay.Location = new System.Drawing.Point(0, 0);
            this.m_blockPlay.Name = "m_blockPlay";
            this.m_blockPlay.TabIndex = 0;
            // 
            // InteractiveDialogueForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(41, 55, 72);
            this.ClientSize = new System.Drawing.Size(1074, 674);
            this.Controls.Add(this.m_blockPlay);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(890, 535);
            this.Name = "InteractiveDialogueForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Interactive Dialogue Tester";
            this.ResumeLayout(false);
        }
    }
}
