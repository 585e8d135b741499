/*
 * Builds the editing panel for a Convolver rack. It holds a file-name label, a path button, a
 * playback button, a waveform panel that accepts dropped audio files, and Gain and Quality
 * sliders. A file can come from the open dialog, from a drag-drop, or from the stored "Sample"
 * parameter when the panel is built, and every one of these ends in the FileName setter. That
 * setter updates the label, the rack parameter, the modified flag, the waveform and the playback
 * button together. Paths from the dialog or a drop first pass through CheckAudioHeader, which
 * turns a rejected file into an empty string, while playback runs on the shared Globals.Playback
 * engine tagged with a per-panel string.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Alto.Properties;
using VelteNex;
using VelteNex.Data;

namespace Alto.Controls.VelteNexControls
{
    [VelteNexEffectPanel(typeof (Convolver))]
    public class VelteNexConvolverPanel : VelteNexEffectPanelBase
    {
        private Label m_lblFileName;

        private VelteNexWaveformPanel m_pnlWaveform;
        private AltoBorderingButton m_btnPlayback;

        private IContainer components;

        /// <summary>
        /// Write-only. A path that does not exist on disk, including the empty string from a
        /// rejected file, clears both the label and the "Sample" parameter. The waveform panel
        /// still receives the raw value, and the setter reads controls created in
        /// GetSpecificContentControls, so it can only run after that method has built them.
        /// </summary>
        public string FileName
        {
            set
            {
                if (File.Exists(value))
                {
                    m_lblFileName.Text = GetCompactPathText(value, m_lblFileName);

                    RackInstance.Rack.Parameters["Sample"].Value = value;
                }
                else
                {
                    m_lblFileName.Text = string.Empty;

                    RackInstance.Rack.Parameters["Sample"].Value = string.Empty;
                }

                VelteNex.VelteNex.IsModified = true;

                m_pnlWaveform.FileName = value;
                m_pnlWaveform.RefreshWaveForm((RackInstance.Rack as Convolver).GetAudioFile(value));

                // Playback is enabled only when the stored parameter is non-empty, which happens
                // only when the branch above accepted an existing file.
                m_btnPlayback.Enabled = RackInstance.Rack.Parameters["Sample"].Value.ToString() != string.Empty;

                RaiseFilePathChanged();
            }
        }

        private static string m_s_folderLocation;

        static VelteNexConvolverPanel()
        {
            m_s_folderLocation = Globals.Settings.AudioFiles;
        }

        /// <summary>
        /// Static counter shared by all panels; each instance copies it into m_id, which
        /// btnPlayback_Click uses to build this panel's playback tag.
        /// </summary>
        private static uint m_s_count;
        private readonly uint m_id;

        public VelteNexConvolverPanel(RackInstance rackInstance)
            : base(rackInstance)
        {
            InitializeComponent();

            // The id is read before the increment, so the first panel gets 0, the second 1, and so
            // on.
            m_id = m_s_count;

            ++m_s_count;
        }

        protected override Image GetIcon()
        {
            return Resources.VelteNex_Rack_Icon_Convolver;
        }

        protected override Control[] GetSpecificContentControls()
        {
            m_btnPlayback = new AltoBorderingButton
            {
                ButtonKind = AltoBorderingButton.Kind.VelteNex_RackPlayback,
                Size = new Size(19, 19),
                Enabled = false
            };

            m_btnPlayback.Top = TitleLabelLeftBottom.Y;
            // The slider column starts at ContentsPanelWidth - 203, and this button is placed to
            // its left with a gap. For a width of 500 the button sits at 272 to 291, the sliders
            // begin at 297, and btnPath then lands at 272 - 6 - 19 = 247.
            m_btnPlayback.Left = ContentsPanelWidth - 200 - (m_btnPlayback.Width + 3) - 6;

            m_btnPlayback.Click += btnPlayback_Click;

            AltoBorderingButton btnPath = new AltoBorderingButton
            {
                ButtonKind = AltoBorderingButton.Kind.VelteNex_Path,
                Size = new Size(19, 19)
            };

            btnPath.Top = TitleLabelLeftBottom.Y;
            btnPath.Left = m_btnPlayback.Left - 6 - btnPath.Width;

            btnPath.Click += btnPath_Click;

            m_lblFileName = new Label
            {
                Font = Font,
                AutoSize = false,
                Location = TitleLabelLeftBottom,
                Height = btnPath.Height,
                Width = btnPath.Left - 6 - TitleLabelLeftBottom.X,
                TextAlign = ContentAlignment.MiddleLeft,
                BackColor = BACKGROUND_DARK,
                BorderStyle = BorderStyle.FixedSingle,
            };

            m_pnlWaveform = new VelteNexWaveformPanel
            {
                Top = m_lblFileName.Bottom + 6,
                Left = m_lblFileName.Left,
                AllowDrop = true,
                BackColor = BACKGROUND_DARK,
                TypeOfRackPanel = GetType()
            };

            m_pnlWaveform.DragEnter += m_pnlWaveform_DragEnter;
            m_pnlWaveform.DragDrop += m_pnlWaveform_DragDrop;
            m_pnlWaveform.Paint += m_pnlWaveform_Paint;

            AltoVelteNexSliderPanel pnlGain = GetRandomRangeSlider("Gain");
            AltoVelteNexSliderPanel pnlQuality = GetRandomRangeSlider("Quality");

            pnlGain.Left = pnlQuality.Left = ContentsPanelWidth - 200 - 3;
            pnlGain.Top = m_pnlWaveform.Top;
            pnlQuality.Top = pnlGain.Bottom + 6;

            // The waveform panel spans from the top of Gain to the bottom of Quality, so its
            // height matches the two stacked sliders.
            m_pnlWaveform.Height = pnlQuality.Bottom - pnlGain.Top;
            m_pnlWaveform.Width = pnlGain.Left - 6 - TitleLabelLeftBottom.X;

            // Pushes the stored sample through the setter now that every control exists. A stored
            // path that is no longer on disk is cleared here, and VelteNex.IsModified is set to
            // true each time the panel is built.
            FileName = RackInstance.Rack.Parameters["Sample"].Value.ToString();

            return new Control[] {m_lblFileName, btnPath, m_btnPlayback, m_pnlWaveform, pnlGain, pnlQuality};
        }

        public override Parameter GetWaveformReadParameter()
        {
            return RackInstance.Rack.Parameters["Sample"];
        }

        protected override void OnLoad(EventArgs e)
        {
            GUIUtils.SetupLabels(Controls);

            base.OnLoad(e);
        }

        private void btnPath_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter =
                    "All supported file types(*.aif;*.aiff;*.flac;*.mp3;*.ogg;*.wav)|*.aif;*.aiff;*.flac;*.mp3;*.ogg;*.wav|AIFF file(*.aif;*.aiff)|*.aif;*.aiff|FLAC file(*.flac)|*.flac|MP3 file(*.mp3)|*.mp3|OGG Vorbis file(*.ogg)|*.ogg|WAVE file(*.wav)|*.wav";

                ofd.Multiselect = true;

                // Opens in the last folder an audio file was picked from, falling back to the
                // configured audio folder while none has been recorded.
                ofd.InitialDirectory = Globals.LastAudioFilePath != string.Empty
                    ? Globals.LastAudioFilePath
                    : Globals.Settings.AudioFiles;
                ofd.Multiselect = false;
                ofd.Title = "Select a audio file";

                if (ofd.ShowDialog(this) == DialogResult.OK)
                {
                    // CheckAudioHeader returns an empty string for a rejected file, so the setter
                    // then clears the sample.
                    FileName = CheckAudioHeader(ofd.FileName);
                    // The folder is remembered even when the chosen file was rejected.
                    Globals.LastAudioFilePath = Path.GetDirectoryName(ofd.FileNames.First());
                }
            }
        }

        private void btnPlayback_Click(object sender, EventArgs e)
        {
            // Tag stored as the engine's UserData, letting a later click tell whether the running
            // playback belongs to this panel.
            string currentPanelString = "fromVelteNexConvolver_" + m_id;

            // If a different panel's playback is running, its finished callback is invoked and it
            // is stopped first, which resets that panel's button. The engine mode is then checked
            // again to decide between starting and stopping.
            if (Globals.Playback.EngineMode != Playback.Mode.None &&
                (Globals.Playback.UserData.ToString() != currentPanelString))
            {
                Globals.Playback.InvokePlaybackFinishedCallback();

                Globals.Playback.StopSignal();
            }

            if (Globals.Playback.EngineMode == Playback.Mode.None)
            {
                Convolver convolver = RackInstance.Rack as Convolver;
                if (convolver != null)
                {
                    m_btnPlayback.ButtonKind = AltoBorderingButton.Kind.VelteNex_RackStop;
                    m_btnPlayback.Refresh();
                    // Shows the stop icon and plays this panel's sample; the callback restores the
                    // play icon when playback finishes.
                    Globals.Playback.PlaySignal(
                        convolver.GetAudioFile(RackInstance.Rack.Parameters["Sample"].Value.ToString()), null,
                        () =>
                        {
                            m_btnPlayback.ButtonKind = AltoBorderingButton.Kind.VelteNex_RackPlayback;
                            m_btnPlayback.Invalidate();
                        }, currentPanelString);
                }
            }
            else
            {
                // Reached while the engine is still busy, such as on a second click while this
                // panel's sample plays: playback is stopped and the play icon restored.
                Globals.Playback.StopSignal();
                m_btnPlayback.ButtonKind = AltoBorderingButton.Kind.VelteNex_RackPlayback;
                m_btnPlayback.Refresh();
            }
        }

        private void m_pnlWaveform_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] files = (string[]) e.Data.GetData(DataFormats.FileDrop);
                // Only a single file with one of the listed extensions is accepted, compared
                // case-insensitively through ToLower. In any other case Effect is left unchanged.
                if (files.Length == 1 && new[] {".aif", ".aiff", ".flac", ".mp3", ".ogg", ".wav"}.Contains(Path.GetExtension(files[0]).ToLower()))
                {
                    // ANDing with AllowedEffect yields Move only when the drag source permits
                    // moving, and None otherwise.
                    e.Effect = e.AllowedEffect & DragDropEffects.Move;
                }
            }
        }

        private void m_pnlWaveform_DragDrop(object sender, DragEventArgs e)
        {
            // Only drops that DragEnter marked as Move are taken, and the file count is checked
            // again before the path is used.
            if (e.Effect == DragDropEffects.Move)
            {
                string[] files = (string[]) e.Data.GetData(DataFormats.FileDrop);

                if (files.Length == 1)
                {
                    FileName = CheckAudioHeader(files[0]);
                }
            }
        }

        private void m_pnlWaveform_Paint(object sender, PaintEventArgs e)
        {
            // Every repaint of the waveform panel is passed to the base class's
            // DrawCurveGraphDisabled.
            DrawCurveGraphDisabled(m_pnlWaveform, e);
        }

        /// <summary>
        /// Returns the path unchanged when it is accepted. When AudioManager.CheckAudioHeader
        /// returns true, its message is shown with a cross icon and the empty string is returned. A
        /// file longer than 65536 samples is still accepted but shows a warning, so 70000 samples
        /// warns and 65536 does not.
        /// </summary>
        private string CheckAudioHeader(string path)
        {
            string message;

            uint sampleLength;

            if (AudioManager.CheckAudioHeader(path, out sampleLength, out message))
            {
                AltoMessageBox.ShowVelteNexColor(message, this, AltoMessageBox.AltoMessageBoxButtons.OK,
                    AltoMessageBox.AltoMessageBoxIcon.Cross);

                return string.Empty;
            }

            if (sampleLength > 65536)
                AltoMessageBox.ShowVelteNexColor(
                    path + "\nis too long. Only the first 65536 samples will be used for convolution.", this,
                    AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Warning);

            return path;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            AutoScaleMode = AutoScaleMode.Font;
        }

        #endregion
    }
}
