/*
 * Shows one sound of a project as a fixed-size 200x60 panel: a waveform picture below a file-name
 * label, with a remove button and an audio-info tooltip. The constructor only resolves a reference
 * path. GetWaveFormImage maps that path to a localized file for a language, renders the waveform
 * and reports peak data up and down through events, so the host can count how many panels use each
 * file. Mouse and keyboard input select the panel or make it the single playback source. Strings
 * dropped onto the panel replace its sound. Dragging out of the panel carries its reference path,
 * and the host's cursor kind decides whether the drag ends in a drop, a cancel or the panel's own
 * removal.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;

using Alto.Properties;
using Alto.Controls.BlockPlay;

namespace Alto.Controls
{
    /// <summary>
    /// Carries only a file name. DecrementSignalPeaksRefCount and
    /// SentRefFileNameForDisplayingMainForm use it; the peaks variant below also carries the peak
    /// data being counted.
    /// </summary>
    public delegate void BSCWFP_SentSoundNameEventHandler(string sndName);
    public delegate void BSCWFP_SentSignalPeaksEventHandler(string sndName, SignalPeaks peaks);

    /// <summary>
    /// All layout sizes used in the comments below are the designer values from
    /// InitializeComponent: a 60-pixel-high panel, a 14-pixel label and a 3-pixel shadow.
    /// </summary>
    public class BSCWaveFormPanel : UserControl
    {
        public event BSCWaveFormPanelEventHandler Selected;
        /// <summary>
        /// Raised with the old reference path first and the new one second, after the new waveform
        /// has been built.
        /// </summary>
        public event BSCWFP_ReplaceSoundEventHandler SoundReplaced;
        public event BSC_ChangeDragCursorEventHandler ChangeDragCursor;
        public event BSCWFP_StartDragEventHandler StartDrag;
        public event BSCWFP_CompleteDragEventHandler DragCompleted;
        /// <summary>
        /// Its result is used as a veto: when a handler returns true, ReplaceSound and OnDragDrop
        /// leave the panel unchanged.
        /// </summary>
        public event BSCWFP_CheckSoundDuplicateEventHandler CheckSoundDuplicate;
        public event BSCWaveFormPanelEventHandler RemoveWaveForm;
        public event BSCWaveFormPanelEventHandler SentSoundName;
        public event BSCWaveFormPanelEventHandler MouseMiddleButtonDown;
        /// <summary>
        /// Increment and decrement are keyed by the localized file name alone, with no directory,
        /// so the host pairs them per file name.
        /// </summary>
        public event BSCWFP_SentSignalPeaksEventHandler IncrementSignalPeaksRefCount;
        public event BSCWFP_SentSoundNameEventHandler DecrementSignalPeaksRefCount;
        public event BSCWFP_SentSoundNameEventHandler SentRefFileNameForDisplayingMainForm;

        /// <summary>
        /// Holds the path found at construction, or the one set by ReplaceSound or a drop. It is
        /// also the data an outgoing drag carries.
        /// </summary>
        public string ReferenceFileName
        {
            get { return m_referenceFileName; }
        }

        /// <summary>
        /// Stays empty until GetWaveFormImage has set the localized path.
        /// </summary>
        public string LocalizedFileName
        {
            get { return Path.GetFileName(m_locFilePath); }
        }

        /// <summary>
        /// Write-only. The host sets it during drags; it decides whether OnDragOver accepts data,
        /// which cursor OnGiveFeedback shows and whether a released button drops or cancels.
        /// </summary>
        public InteractiveDialogueCursorKind CurrentCursorKind
        {
            set { m_currentCursorKind = value; }
        }

        public bool IsExistAudioFile
        {
            get { return m_bIsExistAudioFile; }
        }

        /// <summary>
        /// Set by a left click, a plain Tab or a successful drop, and drawn as a dotted border.
        /// RemoveThis only acts while it is true.
        /// </summary>
        public bool IsSinglePlaybackSource
        {
            get { return m_bSinglePlaybackSource; }
        }

        public uint ID
        {
            get { return m_identifier; }
        }

        /// <summary>
        /// Bottom strip kept for the shadow. For example, the waveform height is 60 - 14 - 3 = 43
        /// pixels.
        /// </summary>
        private const int UNDER_SHADOW_HEIGHT = 3;
        private const int TOOLTIP_FONT_SIZE = 9;

        private readonly string TOOLTIP_FONT_NAME = "Calibri";

        private string m_referenceFileName = string.Empty;

        /// <summary>
        /// While this is null, OnPaint draws the missing-file background and text instead of a
        /// waveform.
        /// </summary>
        private Bitmap m_waveForm = null;
        /// <summary>
        /// Overlay drawn over the waveform during playback. It is only built while m_waveForm
        /// exists and is disposed by RemovePlaybackWaveform.
        /// </summary>
        private Bitmap m_waveFormPlayback = null;

        /// <summary>
        /// Waveform drawing area. GetWaveFormImage renders at Y = 0, then moves Y below the label
        /// for painting.
        /// </summary>
        private Rectangle m_waveFormRect = Rectangle.Empty;
        /// <summary>
        /// Copy of the area taken while Y is still 0. SetPlaybackWaveform uses it as the size of
        /// the overlay picture.
        /// </summary>
        private Rectangle m_tempWaveFormRect = Rectangle.Empty;

        private bool m_bPlayback = false;
        private bool m_bSelected = false;
        /// <summary>
        /// Arms drag start. It is set by a left press and cleared by a left release or once a drag
        /// has begun.
        /// </summary>
        private bool m_bMouseDown = false;
        /// <summary>
        /// Set during a drag this panel started, when the target accepts the data under a cursor
        /// other than ReplaceSound. On the drop, OnQueryContinueDrag then asks the host to remove
        /// this panel.
        /// </summary>
        private bool m_bRemoveFromDrag = false;
        private bool m_bIsExistAudioFile = false;

        private string m_language = string.Empty;

        private InteractiveDialogueCursorKind m_currentCursorKind = InteractiveDialogueCursorKind.None;

        /// <summary>
        /// Unmanaged icon handles owned by this control. Dispose destroys them.
        /// </summary>
        private IntPtr m_cursorAddSound = IntPtr.Zero;
        private IntPtr m_cursorInsert = IntPtr.Zero;
        private IntPtr m_cursorReplaceSound = IntPtr.Zero;
        private IntPtr m_cursorDragDrop = IntPtr.Zero;

        private string m_locFilePath = string.Empty;

        private bool m_bSinglePlaybackSource = false;
        /// <summary>
        /// Every bit is set (4294967295) until the constructor stores the caller's id.
        /// </summary>
        private uint m_identifier = unchecked((uint)-1);

        private IContainer components = null;
        private Label m_labelFileName;
        private WaveFormRemoveButton m_btnRemove;
        private ToolTip m_ttAudioInfo;

        public BSCWaveFormPanel(string fileName, string language, uint id)
        {
            InitializeComponent();

            m_bPlayback = false;

            // A reference path with the same file name is taken first; otherwise exactly one
            // reference path must contain the file name.
            var refPaths = Globals.Project.SourceProject.GetReferencePaths();
            // Enumerable.Single throws InvalidOperationException when no path, or more than one,
            // contains the name, so construction fails in that case. For example, with paths
            // x/a.wav and y/ba.wav, the name a.wav takes x/a.wav through the exact match before
            // Single is ever reached.
            m_referenceFileName = refPaths.FirstOrDefault(name => Path.GetFileName(name) == Path.GetFileName(fileName)) ?? refPaths.Single(name => name.Contains(Path.GetFileName(fileName)));
            m_language = language;

            m_bSelected = false;

            // GetHicon creates a new handle for each call, so each cursor needs the matching
            // DestroyIconHandle call in Dispose.
            m_cursorAddSound = Resources.BSCCursorAddSound.GetHicon();
            m_cursorInsert = Resources.BSCCursorInserStep.GetHicon();
            m_cursorReplaceSound = Resources.BSCCursorReplaceSound.GetHicon();
            m_cursorDragDrop = Resources.BSCCursorDragDrop.GetHicon();

            // Wired here rather than in InitializeComponent. The remove button bypasses
            // RemoveThis, so it works even when this panel is not the playback source.
            m_btnRemove.MouseClick += new MouseEventHandler(m_btnRemove_MouseClick);

            m_bSinglePlaybackSource = false;

            m_identifier = id;
        }

        /// <summary>
        /// Uses the peaks handed in by the caller and draws them over the same localized file. When
        /// no waveform exists, only the flag changes, and OnPaint then shows the flat missing-file
        /// playback fill.
        /// </summary>
        public void SetPlaybackWaveform(SignalPeaks peaks)
        {
            // set playback object
            m_bPlayback = true;

            if (m_waveForm != null)
            {
                // Sized from m_tempWaveFormRect (for example 200x43) so that OnPaint can stretch
                // it exactly over m_waveFormRect.
                m_waveFormPlayback = GraphicsUtils.GetWaveformPicture(
                    null, m_locFilePath, m_tempWaveFormRect,
                    Colors.BlockPlayerPlaybackBackground, Colors.BlockPlayerPlaybackSignalColor, Color.Black, peaks);
            }

            // playback object changed. so repaint
            this.Refresh();
        }

        public void RemovePlaybackWaveform()
        {
            // remove playback object
            m_bPlayback = false;
            // The flag is cleared whether or not an overlay exists, so a missing-file panel also
            // leaves its playback look.
            if (m_waveFormPlayback != null)
            {
                m_waveFormPlayback.Dispose();
                m_waveFormPlayback = null;
            }

            // playback object chnaged. so repaint
            this.Refresh();
        }

        public void GetWaveFormImage(string language)
        {
            // The old file's count must be released before m_locFilePath is overwritten below,
            // because the decrement key comes from that path.
            if (m_waveForm != null)
            {
                // Waveformの参照カウントを下げるようMainformへ通知
                if (DecrementSignalPeaksRefCount != null)
                {
                    // ファイル名だけ渡してやる
                    DecrementSignalPeaksRefCount(Path.GetFileName(m_locFilePath));
                }

                m_waveForm.Dispose();
                m_waveForm = null;
            }

            string refFileName = Path.GetFileName(m_referenceFileName);

            // Only the file name is matched, by substring, and the first containing path in list
            // order wins. List.Find returns null when none matches.
            string referenceFileName = Globals.Project.SourceProject.GetReferencePaths().Find(p => p.Contains(refFileName));
            m_locFilePath = Globals.Project.SourceProject.GetLocalizedPath(referenceFileName, language);

            m_labelFileName.Text = Path.GetFileName(m_locFilePath);

            // Resetting the Rectangle representing the size of the display
            m_waveFormRect.X = 0;
            m_waveFormRect.Y = 0;
            m_waveFormRect.Width = this.Width;
            // Example: 60 - 14 - 3 = 43, which leaves the label above and the shadow strip below.
            m_waveFormRect.Height = this.Height - m_labelFileName.Height - UNDER_SHADOW_HEIGHT;

            m_tempWaveFormRect = m_waveFormRect;

            SignalPeaks peaks = null;
            // Also reports through m_bIsExistAudioFile whether the file exists, and returns the
            // peaks that the host is told about next.
            m_waveForm = GraphicsUtils.GetWaveformPicture(null, m_locFilePath, m_waveFormRect,
                Color.Transparent, Colors.BlockPlayerSignalColor, Color.Black, out m_bIsExistAudioFile, out peaks);
            if (IncrementSignalPeaksRefCount != null)
            {
                // The label text equals Path.GetFileName(m_locFilePath), which is the same key
                // form the decrement uses, so the two calls pair up.
                IncrementSignalPeaksRefCount(m_labelFileName.Text, peaks);
            }

            // The 43-pixel picture drawn from Y = 14 ends at 57, exactly where the 3-pixel shadow
            // starts.
            m_waveFormRect.Y = m_labelFileName.Bottom;

            this.Refresh();

            // Stored after rendering, so that ReplaceSound and drops rebuild with the same
            // language.
            m_language = language;
            bool enablenoteproperty = false;
            AudioFile audioInfo = AudioUtils.GetAudioData(m_locFilePath, null, out enablenoteproperty);
            if (audioInfo != null)
            {
                FileInfo finfo = new FileInfo(m_locFilePath);
                // Duration is frames divided by sample rate. For example, 96000 frames at 48000 Hz
                // give 2 seconds before StringUtils formats them.
                string duration = StringUtils.SecondsToString((float)audioInfo.Frames / (float)audioInfo.SampleRate);
                string infoText = string.Empty;
                infoText = "Bit Depth: " + audioInfo.BitDepth.ToFriendlyString();
                infoText += "\nChannels: " + audioInfo.Channels.ToString();
                infoText += "\nSample Rate: " + audioInfo.SampleRate.ToString() + " Hz";
                infoText += "\nDuration: " + duration;

                m_ttAudioInfo.SetToolTip(this, infoText);
            }
            else
            {
                // Clears any text left from the previous file when the audio data cannot be read.
                m_ttAudioInfo.RemoveAll();
            }

            // A panel that was already selected raises Selected again, so handlers see it after
            // its sound has changed.
            if (m_bSelected)
            {
                SelectThis();
            }
        }

        #region Control Operations

        /// <summary>
        /// Only sets this panel's flag and repaints. Clearing other panels is left to whatever
        /// handles Selected.
        /// </summary>
        public void SelectThis()
        {
            m_bSelected = true;

            if (Selected != null)
            {
                Selected(this);
            }

            this.Refresh();
        }

        /// <summary>
        /// Raises no event, unlike SelectThis.
        /// </summary>
        public void UnSelectThis()
        {
            m_bSelected = false;

            this.Refresh();
        }

        public void ReplaceSound(string soundName)
        {
            // Don't call Event when duplicating the same sound
            if (CheckSoundDuplicate != null)
            {
                // A vetoed sound leaves the reference path, the picture and the events untouched.
                if (CheckSoundDuplicate(soundName))
                {
                    return;
                }
            }

            string previousSoundName = m_referenceFileName;
            // Must be set before GetWaveFormImage, which derives the localized path from
            // m_referenceFileName.
            this.m_referenceFileName = soundName;
            GetWaveFormImage(m_language);

            if (SoundReplaced != null)
            {
                SoundReplaced(previousSoundName, this.m_referenceFileName);
            }
        }

        /// <summary>
        /// Clears the source flag without raising SentSoundName.
        /// </summary>
        public void EliminateSinglePlaybackSource()
        {
            m_bSinglePlaybackSource = false;

            this.Refresh();
        }

        public void SetSinglePlaybackSource()
        {
            // Acts only on the change from false to true, so repeated clicks or Tabs neither
            // repaint nor send SentSoundName again.
            if (m_bSinglePlaybackSource == false)
            {
                m_bSinglePlaybackSource = true;
                this.Refresh();

                if (SentSoundName != null)
                {
                    SentSoundName(this);
                }
            }
        }

        /// <summary>
        /// Only the single playback source removes itself. It first sends null in place of a panel,
        /// then asks for removal, and returns true. Any other panel returns false and raises
        /// nothing.
        /// </summary>
        public bool RemoveThis()
        {
            if (m_bSinglePlaybackSource)
            {
                if (SentSoundName != null)
                {
                    SentSoundName(null);
                }

                if (RemoveWaveForm != null)
                {
                    RemoveWaveForm(this);
                }

                return (true);
            }

            return false;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The handler clears whatever the label drew and redraws its text in white with an end
            // ellipsis.
            m_labelFileName.Paint += new PaintEventHandler(m_labelFileName_Paint);
        }

        #endregion

        #region Events

        /// <summary>
        /// Layers are painted in order: background, waveform, playback overlay, bottom shadow, then
        /// the dotted source border.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (m_waveForm != null)
            {
                // draw background
                DrawBackground(e.Graphics);

                // Draw a waveform
                e.Graphics.DrawImage(m_waveForm, m_waveFormRect);

                // Draw waveform when command is played
                if (m_bPlayback && m_waveFormPlayback != null)
                {
                    // Drawn into the same rectangle as the waveform, so the overlay covers it
                    // fully while playback lasts.
                    e.Graphics.DrawImage(m_waveFormPlayback, m_waveFormRect.X, m_waveFormRect.Y, m_waveFormRect.Width, m_waveFormRect.Height);
                }
            }
            else
            {
                // Only when Waveform is not, it is processing (missing file is the worst case)
                DrawFileMissingBackground(e.Graphics);

                string fileMissingText = "Missing File";
                using (Font txtFont = new Font("Calibri", 12f))
                {
                    Rectangle text_rect = new Rectangle();
                    text_rect.X = 0;
                    text_rect.Y = m_labelFileName.Bottom;
                    text_rect.Width = this.Width;
                    // The text area runs from the label's bottom to the panel's bottom (60 - 14 =
                    // 46 pixels), so the message is centred over the shadow strip as well.
                    text_rect.Height = this.Height - m_labelFileName.Height;

                    TextRenderer.DrawText(e.Graphics, fileMissingText, txtFont, text_rect, Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
            }

            DrawUnderShadow(e.Graphics);

            if (m_bSinglePlaybackSource)
            {
                Rectangle DashedLineRect = new Rectangle(m_waveFormRect.Location, m_waveFormRect.Size);
                // A one-pixel pen draws the right and bottom edges at X + Width and Y + Height.
                // Shrinking by 1 keeps the dotted line inside the waveform area.
                DashedLineRect.Width -= 1;
                DashedLineRect.Height -= 1;
                using (Pen p = new Pen(Color.White, 1.0f))
                {
                    p.DashStyle = DashStyle.Dot;
                    e.Graphics.DrawRectangle(p, DashedLineRect);
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // A left press selects the panel, arms dragging and makes the panel the playback
            // source, in that order.
            if (e.Button == MouseButtons.Left)
            {
                m_bSelected = true;

                if (Selected != null)
                {
                    Selected(this);
                }

                m_bMouseDown = true;
                SetSinglePlaybackSource();
            }
            else if (e.Button == MouseButtons.Middle)
            {
                // Middle presses are only forwarded. Right presses are ignored.
                if (MouseMiddleButtonDown != null)
                {
                    MouseMiddleButtonDown(this);
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (m_bMouseDown)
            {
                // A drag begins only once the pointer leaves the panel with the left button still
                // held after a press on it.
                if (!this.DisplayRectangle.Contains(e.Location))
                {
                    if (StartDrag != null)
                    {
                        // Handlers get the localized name from the label, while the drag itself
                        // carries the reference path.
                        StartDrag(this, m_labelFileName.Text);
                    }

                    // DoDragDrop does not return until the drag ends, so the flag is cleared only
                    // afterwards.
                    this.DoDragDrop(m_referenceFileName, DragDropEffects.Copy);

                    m_bMouseDown = false;
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            if (e.Button == MouseButtons.Left)
            {
                m_bMouseDown = false;
            }
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);

            // Strings are accepted as a copy only while no cursor kind is set; any set kind
            // refuses the drop.
            if (m_currentCursorKind == InteractiveDialogueCursorKind.None)
            {
                if (e.Data.GetDataPresent(typeof(string)))
                {
                    e.Effect = DragDropEffects.Copy;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);

            if (e.Data.GetDataPresent(typeof(string)))
            {
                string tempRefFileName = (string)e.Data.GetData(typeof(string));
                // The dropped string is mapped back to a reference path by file name. A path with
                // the same file name, else the first path containing it, is taken, and the drop is
                // ignored when none does.
                string dropFileName;
                try
                {
                    // Path.GetFileName throws ArgumentException for strings that are not valid
                    // paths; such drops are dropped silently.
                    dropFileName = Path.GetFileName(tempRefFileName);
                }
                catch (ArgumentException)
                {
                    return;
                }
                var refPaths = Globals.Project.SourceProject.GetReferencePaths();
                // Unlike the constructor, this lookup uses FirstOrDefault for both steps, so an
                // unmatched string leads to the return below rather than an exception.
                tempRefFileName = refPaths.FirstOrDefault(name => Path.GetFileName(name) == dropFileName) ?? refPaths.FirstOrDefault(name => name.Contains(dropFileName));
                if (tempRefFileName == null)
                {
                    return;
                }

                // Don't call Event when duplicating the same sound
                if (CheckSoundDuplicate != null)
                {
                    if (CheckSoundDuplicate(tempRefFileName))
                    {
                        return;
                    }
                }

                // From here on the order matches ReplaceSound, followed by DragCompleted, becoming
                // the playback source and clearing the cursor kind.
                string previousSoundName = m_referenceFileName;

                m_referenceFileName = tempRefFileName;
                GetWaveFormImage(m_language);

                if (SoundReplaced != null)
                {
                    SoundReplaced(previousSoundName, tempRefFileName);
                }

                if (DragCompleted != null)
                {
                    DragCompleted();
                }

                SetSinglePlaybackSource();

                // Return to previous mouse cursor (= no mouse cursor)
                m_currentCursorKind = InteractiveDialogueCursorKind.None;
            }
        }

        protected override void OnDragEnter(DragEventArgs drgevent)
        {
            base.OnDragEnter(drgevent);

            if (ChangeDragCursor != null)
            {
                // Only tells the host which cursor applies. This control stores a cursor kind only
                // when the host sets CurrentCursorKind.
                ChangeDragCursor(InteractiveDialogueCursorKind.ReplaceSound);
            }
        }

        protected override void OnGiveFeedback(GiveFeedbackEventArgs e)
        {
            base.OnGiveFeedback(e);

            // Runs on the panel that started the drag. Any accepted effect marks the panel for
            // removal when the drag ends.
            if (e.Effect == DragDropEffects.None)
            {
                m_bRemoveFromDrag = false;
            }
            else
            {
                m_bRemoveFromDrag = true;
            }

            // Stops the system cursor from overriding the one chosen below.
            e.UseDefaultCursors = false;
            Cursor.Current.Dispose();
            switch (m_currentCursorKind)
            {
                case InteractiveDialogueCursorKind.AddSound:
                    Cursor.Current = new Cursor(this.m_cursorAddSound);
                    break;
                case InteractiveDialogueCursorKind.DragDrop:
                    Cursor.Current = new Cursor(this.m_cursorDragDrop);
                    break;
                case InteractiveDialogueCursorKind.InsertStep:
                    Cursor.Current = new Cursor(this.m_cursorInsert);
                    break;
                case InteractiveDialogueCursorKind.ReplaceSound:
                    Cursor.Current = new Cursor(this.m_cursorReplaceSound);
                    // Replacing another panel's sound must not remove this one, so the removal
                    // mark is cleared.
                    m_bRemoveFromDrag = false;
                    break;
                // Kinds with no case, including None, leave Cursor.Current as the system set it.
                default:
                    break;
            }
        }

        protected override void OnQueryContinueDrag(QueryContinueDragEventArgs e)
        {
            base.OnQueryContinueDrag(e);

            if (e.Action == DragAction.Continue)
            {
                // Any button state other than the left button alone ends the drag. For example,
                // left plus right pressed together also ends it: it drops when a cursor kind is
                // set and cancels otherwise.
                if (Control.MouseButtons != MouseButtons.Left)
                {
                    if (m_currentCursorKind != InteractiveDialogueCursorKind.None)
                    {
                        e.Action = DragAction.Drop;
                    }
                    else
                    {
                        e.Action = DragAction.Cancel;
                    }
                }
            }

            if (e.Action == DragAction.Drop)
            {
                // DragCompleted is raised before the removal request, and the mark is cleared so
                // that a later drag starts unmarked.
                if (m_bRemoveFromDrag)
                {
                    // DragCompleted EventDelete
                    // ここはチェックする必要はないであろ
                    if (DragCompleted != null)
                    {
                        DragCompleted();
                    }

                    if (RemoveWaveForm != null)
                    {
                        RemoveWaveForm(this);
                    }

                    m_bRemoveFromDrag = false;
                }
                // Reset on every drop, whether or not the panel asked to be removed.
                m_currentCursorKind = InteractiveDialogueCursorKind.None;
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
        }

        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            // Playback key (Tab) is overrided (for block switch)
            base.OnPreviewKeyDown(e);

            // Ctrl+Tab is marked as an input key so that KeyDown fires, and it sends the reference
            // path. A plain Tab stays a dialog key, so focus moves on after this panel becomes the
            // source.
            if (e.KeyCode == Keys.Tab)
            {
                if (e.Control)
                {
                    e.IsInputKey = true;        // To make OnKeyDown Event
                    if (SentRefFileNameForDisplayingMainForm != null)
                    {
                        SentRefFileNameForDisplayingMainForm(this.m_referenceFileName);
                    }
                }
                else
                {
                    SetSinglePlaybackSource();
                }
            }
        }

        // Absence of background on waveform
        private void DrawBackground(Graphics g)
        {
            // The vertical gradient covers only the area below the label and depends on the
            // selection state.
            Color cFirst = m_bSelected ? Colors.BlockPlayerSelectedFirstBackground : Colors.BlockPlayerUnselectedFirstBackground;
            Color cSecond = m_bSelected ? Colors.BlockPlayerSelectedSecondBackground : Colors.BlockPlayerUnselectedSecondBackground;

            using (LinearGradientBrush br = new LinearGradientBrush(m_waveFormRect, cFirst, cSecond, LinearGradientMode.Vertical))
            {
                g.FillRectangle(br, m_waveFormRect);
            }
        }

        // Background of zero sound file (current color is refer to V2 for that matter)
        private void DrawFileMissingBackground(Graphics g)
        {
            // ↑ The status of the zero sound file is unclear, so there are five
            // Data pattern: Zero actual data, zero underlying file, zero name

            if (m_bPlayback)
            {
                // To display a thinly colored panel when playback
                using (SolidBrush br = new SolidBrush(Colors.BlockPlayerFileMissingPlaybackBackground))
                {
                    // During playback a flat fill replaces the gradient, whatever the selection
                    // state.
                    g.FillRectangle(br, m_waveFormRect);
                }
            }
            else
            {
                // Normal display
                Color cFirst = m_bSelected ? Colors.BlockPlayerFileMissingSelectedFirstBackground : Colors.BlockPlayerFileMissingUnselectedFirstBackground;
                Color cSecond = m_bSelected ? Colors.BlockPlayerFileMissingSelectedSecondBackground : Colors.BlockPlayerFileMissingUnselectedSecondBackground;

                using (LinearGradientBrush br = new LinearGradientBrush(m_waveFormRect, cFirst, cSecond, LinearGradientMode.Vertical))
                {
                    g.FillRectangle(br, m_waveFormRect);
                }
            }
        }

        // Make the bottom of the panel into a translucent shadow.  Could not draw with ControlPaint
        private void DrawUnderShadow(Graphics g)
        {
            // Covers the bottom 3 pixels across the full width, for example rows 57 to 59 of a
            // 60-pixel panel.
            Rectangle bounds = new Rectangle(0, this.Height - UNDER_SHADOW_HEIGHT, this.Width, UNDER_SHADOW_HEIGHT);
            using (SolidBrush br = new SolidBrush(Colors.BlockPlayerUnderShadowColor))
            {
                g.FillRectangle(br, bounds);
            }
        }

        // Remove buttons
        private void m_btnRemove_MouseClick(object sender, MouseEventArgs e)
        {
            // If it is a soloist, silence first
            if (m_bSinglePlaybackSource)
            {
                // The button removes the panel whether or not it is the playback source. Only the
                // playback source sends null first.
                if (SentSoundName != null)
                {
                    SentSoundName(null);
                }
            }

            // Remove the WAVE waveForm level
            if (RemoveWaveForm != null)
            {
                RemoveWaveForm(this);
            }
        }

        // tool tip
        private void m_ttAudioInfo_Draw(object sender, DrawToolTipEventArgs e)
        {
            // Filled from the origin at the bounds' size. The 2-pixel pen is centred on the
            // rectangle's edge, so half of the frame falls outside it.
            Rectangle rect = new Rectangle(0, 0, e.Bounds.Width, e.Bounds.Height);
            using (LinearGradientBrush br = new LinearGradientBrush(rect, Colors.BlockPlayerAudioInfoToolTipFirstBackground, Colors.BlockPlayerAudioInfoToolTipSecondBackground, LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(br, rect);
            }

            // frame
            using (Pen p = new Pen(Colors.BlockPlayerAudioInfoToolTipBorderColor, 2.0f))
            {
                e.Graphics.DrawRectangle(p, rect);
            }

            // Text
            using (Font txtFont = new Font(TOOLTIP_FONT_NAME, TOOLTIP_FONT_SIZE))
            {
                TextRenderer.DrawText(e.Graphics, e.ToolTipText, txtFont, e.Bounds, Color.White, TextFormatFlags.Default);
            }
        }

        // Measure tool tip maximum display range
        private void m_ttAudioInfo_Popup(object sender, PopupEventArgs e)
        {
            using (Font txtFont = new Font(TOOLTIP_FONT_NAME, TOOLTIP_FONT_SIZE))
            {
                // Must use the same font as the Draw handler, so the measured size fits the text
                // that is drawn.
                e.ToolTipSize = TextRenderer.MeasureText(m_ttAudioInfo.GetToolTip(e.AssociatedControl), txtFont);
            }
        }

        private void m_labelFileName_Paint(object sender, PaintEventArgs e)
        {
            // The label's parent is this panel, so the label's own painting is replaced by the
            // panel's back color.
            e.Graphics.Clear(m_labelFileName.Parent.BackColor);

            Rectangle bounds = new Rectangle(0, 0, m_labelFileName.Width, m_labelFileName.Height);
            TextRenderer.DrawText(e.Graphics, m_labelFileName.Text, m_labelFileName.Font, bounds,
                Color.White, TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter);
        }


        #endregion

        #region Component Designer generated code

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool DestroyIcon(IntPtr hIcon);

        private static void DestroyIconHandle(ref IntPtr handle)
        {
            // Zeroing the handle makes repeated Dispose calls do nothing. DestroyIcon is only
            // called on Windows NT platforms.
            if (handle != IntPtr.Zero)
            {
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    DestroyIcon(handle);
                handle = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Icon handles are unmanaged, so they are released even when disposing is false.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            DestroyIconHandle(ref m_cursorAddSound);
            DestroyIconHandle(ref m_cursorInsert);
            DestroyIconHandle(ref m_cursorReplaceSound);
            DestroyIconHandle(ref m_cursorDragDrop);
            base.Dispose(disposing);
        }

        /// <summary>
        /// Minimum and maximum sizes both equal 200x60, which fixes the panel's size. The remove
        /// button sits at 187,17, just below the 14-pixel label and anchored top-right. AllowDrop
        /// enables the drag events handled above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_labelFileName = new System.Windows.Forms.Label();
            this.m_ttAudioInfo = new System.Windows.Forms.ToolTip(this.components);
            this.m_btnRemove = new Alto.Controls.BlockPlay.WaveFormRemoveButton();
            this.SuspendLayout();
            // 
            // m_labelFileName
            // 
            this.m_labelFileName.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_labelFileName.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelFileName.ForeColor = System.Drawing.Color.White;
            this.m_labelFileName.Location = new System.Drawing.Point(0, 0);
            this.m_labelFileName.Name = "m_labelFileName";
            this.m_labelFileName.Size = new System.Drawing.Size(200, 14);
            this.m_labelFileName.TabIndex = 0;
            // 
            // m_ttAudioInfo
            // 
            this.m_ttAudioInfo.OwnerDraw = true;
            this.m_ttAudioInfo.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.m_ttAudioInfo_Draw);
            this.m_ttAudioInfo.Popup += new System.Windows.Forms.PopupEventHandler(this.m_ttAudioInfo_Popup);
            // 
            // m_btnRemove
            // 
            this.m_btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnRemove.BackColor = System.Drawing.Color.Transparent;
            this.m_btnRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnRemove.Location = new System.Drawing.Point(187, 17);
            this.m_btnRemove.Name = "m_btnRemove";
            this.m_btnRemove.Size = new System.Drawing.Size(10, 10);
            this.m_btnRemove.TabIndex = 1;
            this.m_btnRemove.UseVisualStyleBackColor = false;
            // 
            // BSCWaveFormPanel
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.m_btnRemove);
            this.Controls.Add(this.m_labelFileName);
            this.DoubleBuffered = true;
            this.MaximumSize = new System.Drawing.Size(200, 60);
            this.MinimumSize = new System.Drawing.Size(200, 60);
            this.Name = "BSCWaveFormPanel";
            this.Size = new System.Drawing.Size(200, 60);
            this.ResumeLayout(false);
        }

        #endregion
    }

    /// <summary>
    /// Used by events that only need to know which panel raised them. SentSoundName may pass null
    /// instead of a panel.
    /// </summary>
    public delegate void BSCWaveFormPanelEventHandler(BSCWaveFormPanel waveformPanel);
}
