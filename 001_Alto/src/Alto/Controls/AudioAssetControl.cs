/*
 * A Windows Forms control that shows one audio asset in a chosen language: a waveform with a
 * pitch-contour overlay, a banded spectrum with hover readouts, file information, and optional
 * character and script text. UpdateControls drives it. It resolves a file path from the reference
 * file and the selected language, loads the audio, and assigns AudioFile and SpectralBands, whose
 * setters feed the child displays. It then looks up extra data for that path. Picking a language
 * in the combo box stores it and calls UpdateControls again with the remembered reference file.
 * Playback goes through the shared Globals.Playback engine, tagged with this control's Name, and
 * the control casts its Parent to WaveformsPanel to reset the sibling control's display.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Alto.Controls;
using Alto.DSP;
using Alto.Data;
using tsugi.Io;

#pragma warning disable 1591

namespace Alto.Controls
{
    public class AudioAssetControl : UserControl
    {
        # region -- Local variables ----------------------------
        private System.ComponentModel.IContainer components;
        private SignalDisplay m_ctrlWaveform;
        private SpectrumControl m_ctrlSpectrum;
        private System.Windows.Forms.Label m_labelLevel;
        private System.Windows.Forms.Label m_labelLevelValue;
        private System.Windows.Forms.Label m_labelWidthValue;
        private System.Windows.Forms.Label m_labelCenterValue;
        private System.Windows.Forms.Label m_labelBandValue;
        private System.Windows.Forms.Label m_labelWidth;
        private System.Windows.Forms.Label m_labelCenter;
        private System.Windows.Forms.Label m_labelBand;
        private WaveInfoControl m_ctrlWaveInfo;
        private AltoComboBox m_cbLanguages;
        private AltoDoubleBufferedPanel m_pnlExtraData;
        private AltoDoubleBufferedPanel altoDoubleBufferedPanel1;
        private Label m_lblTitleCharacterName;
        private Label m_lblCharacterName;
        private Label m_lblTitleDialogue;

        /// <summary>
        /// Empty means no language has been picked; for a non-reference selection, UpdateControls
        /// then clears the displays instead of loading.
        /// </summary>
        private string m_language = "";
        /// <summary>
        /// Path resolved by the last UpdateControls call; it is also the key used to look up extra
        /// data in the project dictionaries.
        /// </summary>
        private string m_filePath = "";
        /// <summary>
        /// Remembered so a language change in the combo box can reload the same asset without the
        /// caller passing it again.
        /// </summary>
        private string m_referenceFile = "";
        private AudioFile m_audioFile = null;
        private System.Drawing.Color m_waveColor = Color.Yellow;
        private System.Drawing.Color m_spectrumColor = Color.Yellow;
        private Palettes m_featurePalette = Palettes.BlueOrangeYellow;
        private float[] m_spectralBands;
        /// <summary>
        /// Number of spectral bands requested from Spectrum.CalculateSpectralBands for each loaded
        /// file.
        /// </summary>
        private uint m_numBands = 31;
        /// <summary>
        /// Script text pre-rendered into a bitmap by UpdateControls and copied to the dialogue
        /// panel on every paint; the previous bitmap is disposed before it is replaced.
        /// </summary>
        private Image m_image = null;
        private AltoDoubleBufferedPanel m_pnlDialogue;
        private AltoScrollBarDoubleBufferedPanel m_pnlDialogueScrollBar;

        private System.Windows.Forms.Cursor m_playCursor;
        private System.Windows.Forms.Cursor m_stopCursor;
        /// <summary>
        /// The progress callback moves the waveform's playback cursor only while this is true; the
        /// stop branch of Play clears it.
        /// </summary>
        private bool m_bPlaybackRefresh = false;

        # endregion ----------------------------------------------

        # region -- Public properties ----------------------------

        public string Language
        {
            get { return m_language; }
            // The reference language is listed in the combo box with a " - Reference" suffix, so
            // the name is adjusted before the lookup; a name that isn't listed gives IndexOf -1.
            set
            {
                m_language = value;
                if (Globals.Project != null)
                {
                    string language = m_language;
                    if (m_language == Globals.Project.SourceProject.ReferenceLanguage)
                    {
                        language += " - Reference";
                    }

                    m_cbLanguages.SelectedIndex = m_cbLanguages.Items.IndexOf(language);
                }
            }
        }

        public Color WaveColor
        {
            get { return m_waveColor; }
            set { m_waveColor = value; }
        }

        public Color SpectrumColor
        {
            get { return m_spectrumColor; }
            set { m_spectrumColor = value; }
        }

        public Palettes FeaturePalette
        {
            get { return m_featurePalette; }
            set
            {
                // The palette is pushed to the waveform at once, and OnLoad pushes it again.
                m_featurePalette = value;
                m_ctrlWaveform.FeaturePalette = m_featurePalette;
            }
        }

        public SignalDisplay SignalDisplay
        {
            get { return m_ctrlWaveform; }
        }

        public bool PlaybackRefresh
        {
            get { return m_bPlaybackRefresh; }
            set { m_bPlaybackRefresh = value; }
        }

        public AudioFile AudioFile
        {
            get { return m_audioFile; }
            // A non-null file is split into one Signal per channel, a pitch contour is derived,
            // and all displays are shown; null clears the signals and hides the displays.
            set
            {
                if (value != null)
                {
                    if (this.DesignMode) return;
                    m_audioFile = value;

                    if (m_audioFile.Channels == 1)
                    {
                        // Mono data is already one sample per frame, so the buffer is passed as it
                        // is.
                        m_ctrlWaveform.Signals = new Signal[] { new Signal(m_audioFile.Data, (float)m_audioFile.SampleRate) };
                    }
                    else
                    {
                        m_ctrlWaveform.Signals = new Signal[m_audioFile.Channels];
                        for (int c = 0; c < m_audioFile.Channels; c++)
                        {
                            // Multi-channel data is interleaved by frame. For stereo, channel 1 of
                            // frame 2 is at index 2*2+1 = 5.
                            float[] channelData = new float[m_audioFile.Frames];
                            for (int i = 0; i < m_audioFile.Frames; ++i)
                            {
                                channelData[i] = (float)m_audioFile.Data[i * m_audioFile.Channels + c];
                            }
                            m_ctrlWaveform.Signals[c] = new Signal(channelData, (float)m_audioFile.SampleRate);
                        }
                    }

                    // Pitch is searched only between 80 and 500 Hz, and these bounds also scale
                    // the contour.
                    float minPitch = 80.0f;
                    float maxPitch = 500.0f;
                    PitchDetector pitchDetector = new PitchDetector(minPitch, maxPitch, -50.0f, 0.02f, (int)m_audioFile.SampleRate);
                    // The pitch is taken from the first channel only.
                    float[] f0Points = pitchDetector.Extract(m_ctrlWaveform.Signals[0].Data);

                    List<PointF> data = new List<PointF>();
                    for (int i = 0; i < f0Points.Length; i++)
                    {
                        float f0 = f0Points[i];
                        // Each value is clamped to the search range and mapped to 0..1. For
                        // example, 290 Hz gives (290-80)/(500-80) = 0.5.
                        if (f0 < minPitch) f0 = minPitch;
                        if (f0 > maxPitch) f0 = maxPitch;

                        if (f0 != 0)
                        {
                            f0 = (f0 - minPitch) / (maxPitch - minPitch);
                        }

                        // X is the point's position across the file. With 5 points, x runs 0,
                        // 0.25, 0.5, 0.75, 1.
                        data.Add(new PointF((float)i / (f0Points.Length - 1), f0));
                    }

                    m_ctrlWaveform.FeatureData = data;
                    // The view is reset to span the whole file, from frame 0 to the last frame.
                    m_ctrlWaveform.DisplayStartOffset = 0;
                    m_ctrlWaveform.DisplayEndOffset = m_audioFile.Frames - 1;
                    m_ctrlWaveform.Invalidate();
                    m_ctrlWaveInfo.AudioFile = AudioFile;
                    m_ctrlWaveInfo.MakeControlsVisible(m_filePath, true);

                    MakeControlsVisible(true);
                    Visible = true;
                }
                else
                {
                    m_ctrlWaveform.Signals = null;
                    m_audioFile = null;

                    m_ctrlWaveInfo.MakeControlsVisible(m_filePath, false);
                    MakeControlsVisible(false);
                }
            }
        }

        public float[] SpectralBands
        {
            get { return m_spectralBands; }
            set
            {
                // The value is stored even in design mode or when null. A null value skips the
                // spectrum redraw, but the readout labels are still reset.
                m_spectralBands = value;
                if (this.DesignMode) return;

                if (value != null)
                {
                    int numPoints = m_spectralBands.Length;
                    List<float> xPoints = new List<float>();
                    for (int i = 0; i < numPoints; i++)
                    {
                        // Each band gets an evenly spaced left edge. With 31 bands these are 0,
                        // 1/31, up to 30/31.
                        xPoints.Add(i / (float)numPoints);
                    }
                    List<float> points = new List<float>();
                    for (int i = 0; i < numPoints; i++)
                    {
                        points.Add(m_spectralBands[i]);
                    }

                    //
                    // Normalize the points
                    //
                    float maxPointValue = 0f;
                    foreach (float value2 in points)
                    {
                        if (value2 > maxPointValue)
                        {
                            maxPointValue = value2;
                        }
                    }
                    // The bands are scaled so the tallest is 1.0; if no value is above zero, the
                    // heights are passed on unscaled.
                    if (maxPointValue != 0)
                    {
                        for (int i = 0; i < points.Count; i++)
                        {
                            points[i] = points[i] / maxPointValue;
                        }
                    }

                    m_ctrlSpectrum.SetInitialRectangles(xPoints, points);
                    m_ctrlSpectrum.Refresh();
                }

                // The hover readouts belong to the previous spectrum, so they are blanked until
                // the mouse moves over a band again.
                m_labelLevelValue.Text = "---";
                m_labelBandValue.Text = "---";
                m_labelCenterValue.Text = "---";
                m_labelWidthValue.Text = "---";
            }
        }
        #endregion ----------------------------------------------

        #region -- Constructor and destructor ------------------

        public AudioAssetControl()
        {
            InitializeComponent();
            // The play and stop cursors are built from bitmap resources through their icon
            // handles.
            m_playCursor = new Cursor(Alto.Properties.Resources.PlayCursor.GetHicon());
            m_stopCursor = new Cursor(Alto.Properties.Resources.StopCursor.GetHicon());
        }

        protected override void OnLoad(EventArgs e)
        {
            // In the designer the styling and event wiring below are skipped, and base.OnLoad is
            // not called.
            if (this.DesignMode) return;

            Visible = true;

            BackColor = Colors.LightBackground;
            m_ctrlWaveform.BackgroundColor1 =
            m_ctrlWaveform.BackgroundColor2 = Colors.LightBackground;
            m_ctrlWaveform.SignalColor1 = m_waveColor;
            m_ctrlWaveform.SignalColor2 = m_waveColor;
            m_ctrlWaveform.FillingMode = SignalDisplayParameters.FillingMode.FeatureBased;
            m_ctrlWaveform.FeaturePalette = m_featurePalette;
            m_ctrlWaveform.EdgeColor = Color.FromArgb(28, 39, 51);

            m_ctrlSpectrum.DefaultHeight = 0.5f;
            m_ctrlSpectrum.BackgroundColor1 =
                m_ctrlWaveform.BackgroundColor2 = Colors.LightBackground;
            m_ctrlSpectrum.BackgroundColor2 =
                m_ctrlWaveform.BackgroundColor2 = Colors.LightBackground;
            m_ctrlSpectrum.BarColor1 = m_spectrumColor;
            m_ctrlSpectrum.BarColor2 = m_spectrumColor;
            m_ctrlSpectrum.BarEdgeColor = Color.Black;

            // The language handler is attached only at load, so changing the selection before then
            // does not trigger a reload.
            m_cbLanguages.IndexChanged += new IndexChangeEventHandler(m_cbLanguages_SelectedIndexChanged);

            // This must run after InitializeComponent has put the labels into m_pnlExtraData.
            SetupExtraDataLabelToolTips();

            // The extra-data panel stays hidden until UpdateControls finds data for the current
            // file.
            m_pnlExtraData.Visible = false;
            m_pnlDialogue.Paint += m_pnlDialogue_Paint;

            base.OnLoad(e);

        }

        /// <summary>
        /// Copies the cached script bitmap at the origin; UpdateControls sizes the panel to match
        /// that bitmap.
        /// </summary>
        private void m_pnlDialogue_Paint(object sender, PaintEventArgs e)
        {
            if (m_image != null)
            {
                e.Graphics.DrawImage(m_image, 0, 0, m_image.Width, m_image.Height);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion ---------------------------------------------

        #region -- Public methods ------------------------------

        /// <summary>
        /// Emptying the language list makes the next UpdateControls rebuild it and choose a default
        /// selection again; the displays themselves are not cleared.
        /// </summary>
        public void ResetControls()
        {
            m_cbLanguages.Items.ClearForAltoComboBox(m_cbLanguages);
            m_audioFile = null;
            m_spectralBands = null;
        }

        public void UpdateControls(string referenceFile)
        {
            if (this.DesignMode) return;
            // Loading a new asset stops any playback and resets the playback cursor on both
            // sibling controls.
            Globals.Playback.StopSignal();
            ((WaveformsPanel)Parent).AudioAsset2.SignalDisplay.PlaybackFinished();
            ((WaveformsPanel)Parent).AudioAsset1.SignalDisplay.PlaybackFinished();
            m_referenceFile = referenceFile;

            // The list is built only once. The reference language comes first at index 0, and any
            // language whose name contains the reference name is skipped.
            if (m_cbLanguages.Items.Count == 0)
            {
                m_cbLanguages.Items.AddForAltoComboBox(Globals.Project.SourceProject.ReferenceLanguage + " - Reference", m_cbLanguages);

                foreach (string language in Globals.Project.SourceProject.Languages)
                {
                    if (!language.Contains(Globals.Project.SourceProject.ReferenceLanguage))
                        m_cbLanguages.Items.AddForAltoComboBox(language, m_cbLanguages);
                }

                // The control named m_audioAssetControl1 shows the reference; any other prefers
                // its remembered language, otherwise index 1. For example, with reference
                // "English" and languages English, French, German, the items are "English -
                // Reference", "French", "German", and the second control defaults to French.
                if (Name == "m_audioAssetControl1")
                {
                    m_cbLanguages.SelectedIndex = 0;
                }
                else
                {
                    if (m_language != "")
                    {
                        if (m_cbLanguages.Items.Contains(m_language))
                        {
                            m_cbLanguages.SelectedIndex = m_cbLanguages.Items.IndexOf(m_language);
                        }
                        else
                        {
                            m_cbLanguages.SelectedIndex = 1;
                        }
                    }
                    else
                    {
                        m_cbLanguages.SelectedIndex = 1;
                    }
                }
            }

            if (m_cbLanguages.SelectedIndex == 0)
            {
                m_filePath = referenceFile;
            }
            else
            {
                // When a localized item is selected but no language is remembered, the displays
                // are cleared and extra data hidden before returning.
                if (m_language == string.Empty)
                {
                    AudioFile = null;
                    SpectralBands = null;
                    m_pnlExtraData.Visible = false;
                    return;
                }
                m_filePath = Globals.Project.SourceProject.GetLocalizedPath(referenceFile, m_language);
            }

            bool IsAac = false;
            // If the file can't be read as audio, the control is cleared the same way as for a
            // missing language.
            AudioFile audioData = AudioUtils.GetAudioData(m_filePath, null, out IsAac);
            if (audioData == null)
            {
                AudioFile = null;
                SpectralBands = null;
                m_pnlExtraData.Visible = false;
                return;
            }

            // The order matters: the AudioFile setter fills the waveform first, then the spectrum
            // is computed from the same data.
            AudioFile = audioData;
            SpectralBands = Spectrum.CalculateSpectralBands(audioData, m_numBands);

            m_pnlExtraData.Visible = false;
            // Extra data is looked up only when both project dictionaries exist. The reference
            // entries are keyed by path, and the localized entries by language and then path.
            if (Globals.Project.RefFilesExtraData != null && Globals.Project.LocFilesExtraData != null)
            {
                string curSelectedLanguage = m_cbLanguages.SelectedText;
                Dictionary<string, FileExtraData> refFilesExtraData = Globals.Project.RefFilesExtraData;
                Dictionary<string, Dictionary<string, FileExtraData>> locFilesExtraData = Globals.Project.LocFilesExtraData;

                FileExtraData curExtraData = null;
                if (m_cbLanguages.SelectedIndex == 0 && refFilesExtraData.ContainsKey(m_filePath))
                {
                    curExtraData = refFilesExtraData[m_filePath];
                }
                else if (locFilesExtraData.ContainsKey(curSelectedLanguage) && locFilesExtraData[curSelectedLanguage].ContainsKey(m_filePath))
                {
                    curExtraData = locFilesExtraData[curSelectedLanguage][m_filePath];
                }

                if (curExtraData != null)
                {
                    m_lblCharacterName.Text = string.IsNullOrEmpty(curExtraData.Character) ? "---" : curExtraData.Character;

                    string scriptLine = string.IsNullOrEmpty(curExtraData.ScriptLine) ? "---" : curExtraData.ScriptLine;
                    // The panel is sized to the wrapped text height for the scroll panel width
                    // minus 17 pixels, so long lines grow the panel and become scrollable.
                    m_pnlDialogue.Size = TextRenderer.MeasureText(scriptLine, m_pnlDialogue.Font, new Size(m_pnlDialogueScrollBar.Width-17, int.MaxValue), TextFormatFlags.WordBreak);

                    if (m_image != null)
                    {
                        m_image.Dispose();
                        m_image = null;
                    }
                    m_image = new Bitmap(m_pnlDialogue.Width, m_pnlDialogue.Height);
                    using (Graphics g = Graphics.FromImage(m_image))
                    {
                        g.Clear(m_pnlDialogue.BackColor);
                        // The text is rendered once into the bitmap, so each Paint only copies an
                        // image.
                        TextRenderer.DrawText(g, scriptLine, m_pnlDialogue.Font, new Rectangle(0, 0, m_image.Width, m_image.Height), m_pnlDialogue.ForeColor, m_pnlDialogue.BackColor, TextFormatFlags.WordBreak);
                    }

                    m_pnlExtraData.Visible = true;
                    // The scroll bars are redrawn after the panel size has changed.
                    m_pnlDialogueScrollBar.RedrawScrollBars();
                }
            }
        }

        /// <summary>
        /// Play works as a toggle. If the engine is idle or owned by another control, this file
        /// starts playing; if this control already owns a running playback, that playback stops.
        /// </summary>
        public void Play()
        {
            if (Globals.Playback.EngineMode == Playback.Mode.None || (string)Globals.Playback.UserData != Name)
            {
                // Another control's playback is being taken over, so the sibling's waveform cursor
                // is reset before this one starts.
                if ((string)Globals.Playback.UserData != Name && Globals.Playback.EngineMode != Playback.Mode.None)
                {
                    m_ctrlWaveform.Cursor = m_stopCursor;
                    if (Name == "m_audioAssetControl1")
                    {
                        ((WaveformsPanel)Parent).AudioAsset2.SignalDisplay.PlaybackFinished();
                    }
                    else if (Name == "m_audioAssetControl2")
                    {
                        ((WaveformsPanel)Parent).AudioAsset1.SignalDisplay.PlaybackFinished();
                    }
                }



                Globals.Playback.StopSignal();
                // Playback is tagged with this control's Name through UserData, which is how the
                // checks above know who owns the engine. If starting fails, the cursor shows play
                // again.
                if (!Globals.Playback.PlaySignal(m_audioFile, new Playback.PlaybackProgressCallback(PlaybackProgressCallback), new Playback.PlaybackFinishedCallback(PlaybackFinishedCallback), this.Name))
                {
                    m_ctrlWaveform.Cursor = m_playCursor;
                    return;
                }
            }
            else if (Globals.Playback.EngineMode == Playback.Mode.PlayBack && (string)Globals.Playback.UserData == Name)
            {
                PlaybackRefresh = false;
                Globals.Playback.StopSignal();
                m_ctrlWaveform.PlaybackFinished();
                PlaybackRefresh = false;
            }
        }

        /// <summary>
        /// Called by the playback engine; Invoke runs the update on the UI thread. Reaching 1.5 s
        /// of a 6 s file puts the cursor at 0.25 of the width.
        /// </summary>
        public void PlaybackProgressCallback(float time, float duration)
        {
            Invoke((MethodInvoker)delegate
            {
                if (PlaybackRefresh)
                {
                    m_ctrlWaveform.PlaybackOffset = time / duration;
                    m_ctrlWaveform.ForceRedraw();
                }
            });

        }

        /// <summary>
        /// Resets the waveform's playback state on the UI thread when the engine reports the end of
        /// playback.
        /// </summary>
        public void PlaybackFinishedCallback()
        {
            Invoke((MethodInvoker)delegate
            {
                m_ctrlWaveform.PlaybackFinished();
            });
        }

        /// <summary>
        /// For each AutoEllipsis label in the extra-data panel, reflection looks for any non-public
        /// ToolTip-typed instance field. A tooltip found there becomes owner-drawn in this
        /// control's colors. A field that is still null at load gets no handler.
        /// </summary>
        private void SetupExtraDataLabelToolTips()
        {
            foreach (Control control in m_pnlExtraData.Controls)
            {
                Label label = control as Label;
                if (label != null && label.AutoEllipsis)
                {
                    System.Reflection.FieldInfo[] mFields = label.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

                    foreach (System.Reflection.FieldInfo fld in mFields)
                    {
                        ToolTip toolTip = fld.GetValue(label) as ToolTip;
                        if (toolTip != null && label.AutoEllipsis)
                        {
                            toolTip.OwnerDraw = true;
                            toolTip.BackColor = this.BackColor;
                            toolTip.ForeColor = Color.White;
                            toolTip.Draw += new DrawToolTipEventHandler(extraDataLabelToolTip_Draw);
                        }
                    }
                }
            }
        }

        # endregion ------------------------------------

        # region -- Private methods ------------------------------

        /// <summary>
        /// Toggles only the waveform, the spectrum and the band readouts; the combo box, wave info
        /// and extra-data panel keep their own visibility.
        /// </summary>
        private void MakeControlsVisible(bool bVisible)
        {
            m_ctrlWaveform.Visible = bVisible;
            m_ctrlSpectrum.Visible = bVisible;
            m_labelLevelValue.Visible = bVisible;
            m_labelBandValue.Visible = bVisible;
            m_labelCenterValue.Visible = bVisible;
            m_labelWidthValue.Visible = bVisible;
            m_labelLevel.Visible = bVisible;
            m_labelBand.Visible = bVisible;
            m_labelCenter.Visible = bVisible;
            m_labelWidth.Visible = bVisible;
        }

        /// <summary>
        /// Band edges are rebuilt on each hover as ERB bands from 0 Hz to half the sample rate (0
        /// to 24000 Hz at 48 kHz); this needs a loaded audio file. The band number is shown
        /// 1-based.
        /// </summary>
        private void DisplayBandInformation(int index, float value)
        {
            m_labelLevelValue.Text = value.ToString("N3");

            Band bands = new Band();
            bands.InitializeERBBands(0, (float)m_audioFile.SampleRate / 2, Band.NumBands);

            m_labelBandValue.Text = "#" + (index + 1);
            m_labelCenterValue.Text = bands.Bands[index].CenterFreq.ToString("N0") + " Hz";
            m_labelWidthValue.Text = bands.Bands[index].BandWidth.ToString("N0") + " Hz";
        }
        # endregion ---------------------------------------------

        # region -- Event handlers
        private void SpectrumControl_OnBandOver(int index)
        {
            if (this.DesignMode) return;

            // Indexes outside the current height list are ignored, so hovering off the bars leaves
            // the last readout in place.
            if (index < 0 || index > m_ctrlSpectrum.HeightList.Count - 1)
            {
                return;
            }
            DisplayBandInformation(index, m_ctrlSpectrum.HeightList[index]);
        }

        private void m_cbLanguages_SelectedIndexChanged(int newSelectedIndex)
        {
            if (this.DesignMode) return;

            // For the reference item, m_language takes the suffixed text; index 0 in
            // UpdateControls uses the reference path and does not read m_language.
            if (m_cbLanguages.SelectedIndex != AltoComboBox.NON_SELECTED_INDEX)
            {
                m_language = m_cbLanguages.SelectedText;
                UpdateControls(m_referenceFile);
            }
        }

        private void extraDataLabelToolTip_Draw(object sender, DrawToolTipEventArgs e)
        {
            e.DrawBackground();
            // The border uses a quarter of each background channel. A background of (45, 54, 64)
            // gives (11, 13, 16).
            int red = (int)(BackColor.R * 0.25f);
            int green = (int)(BackColor.G * 0.25f);
            int blue = (int)(BackColor.B * 0.25f);
            using (Pen pen = new Pen(Color.FromArgb(red, green, blue), 1.0f))
            {
                Rectangle rect = e.Bounds;
                // The rectangle is shrunk by one pixel because DrawRectangle with a 1-pixel pen
                // covers Width+1 by Height+1 pixels, which would clip the right and bottom edges.
                rect.Width--;
                rect.Height--;
                e.Graphics.DrawRectangle(pen, rect);
            }
            e.DrawText(TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }

        #endregion ----------------------------------------------

        #region -- Component designer methods ------------------
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AudioAssetControl));
            Alto.Controls.MarkerDisplayParameters markerDisplayParameters1 = new Alto.Controls.MarkerDisplayParameters();
            Alto.Controls.RegionDisplayParameters regionDisplayParameters1 = new Alto.Controls.RegionDisplayParameters();
            this.m_labelLevel = new System.Windows.Forms.Label();
            this.m_labelLevelValue = new System.Windows.Forms.Label();
            this.m_labelWidthValue = new System.Windows.Forms.Label();
            this.m_labelCenterValue = new System.Windows.Forms.Label();
            this.m_labelBandValue = new System.Windows.Forms.Label();
            this.m_labelWidth = new System.Windows.Forms.Label();
            this.m_labelCenter = new System.Windows.Forms.Label();
            this.m_labelBand = new System.Windows.Forms.Label();
            this.m_ctrlSpectrum = new Alto.Controls.SpectrumControl();
            this.m_ctrlWaveform = new Alto.Controls.SignalDisplay();
            this.m_ctrlWaveInfo = new Alto.Controls.WaveInfoControl();
            this.m_cbLanguages = new Alto.Controls.AltoComboBox();
            this.m_pnlExtraData = new Alto.Controls.AltoDoubleBufferedPanel();
            this.m_pnlDialogueScrollBar = new AltoScrollBarDoubleBufferedPanel();
            this.m_pnlDialogue = new AltoDoubleBufferedPanel();
            this.m_lblTitleDialogue = new System.Windows.Forms.Label();
            this.m_lblCharacterName = new System.Windows.Forms.Label();
            this.m_lblTitleCharacterName = new System.Windows.Forms.Label();
            this.altoDoubleBufferedPanel1 = new Alto.Controls.AltoDoubleBufferedPanel();
            this.m_pnlExtraData.SuspendLayout();
            this.m_pnlDialogueScrollBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelLevel
            // 
            this.m_labelLevel.AutoSize = true;
            this.m_labelLevel.Font = new System.Drawing.Font("Calibri", 9F);
            this.m_labelLevel.ForeColor = System.Drawing.Color.White;
            this.m_labelLevel.Location = new System.Drawing.Point(290, 443);
            this.m_labelLevel.Name = "m_labelLevel";
            this.m_labelLevel.Size = new System.Drawing.Size(38, 14);
            this.m_labelLevel.TabIndex = 10;
            this.m_labelLevel.Text = "Level:";
            // 
            // m_labelLevelValue
            // 
            this.m_labelLevelValue.AutoSize = true;
            this.m_labelLevelValue.Font = new System.Drawing.Font("Calibri", 9F);
            this.m_labelLevelValue.ForeColor = System.Drawing.Color.White;
            this.m_labelLevelValue.Location = new System.Drawing.Point(324, 443);
            this.m_labelLevelValue.Name = "m_labelLevelValue";
            this.m_labelLevelValue.Size = new System.Drawing.Size(19, 14);
            this.m_labelLevelValue.TabIndex = 11;
            this.m_labelLevelValue.Text = "---";
            // 
            // m_labelWidthValue
            // 
            this.m_labelWidthValue.AutoSize = true;
            this.m_labelWidthValue.Font = new System.Drawing.Font("Calibri", 9F);
            this.m_labelWidthValue.ForeColor = System.Drawing.Color.White;
            this.m_labelWidthValue.Location = new System.Drawing.Point(225, 443);
            this.m_labelWidthValue.Name = "m_labelWidthValue";
            this.m_labelWidthValue.Size = new System.Drawing.Size(19, 14);
            this.m_labelWidthValue.TabIndex = 9;
            this.m_labelWidthValue.Text = "---";
            // 
            // m_labelCenterValue
            // 
            this.m_labelCenterValue.AutoSize = true;
            this.m_labelCenterValue.Font = new System.Drawing.Font("Calibri", 9F);
            this.m_labelCenterValue.ForeColor = System.Drawing.Color.White;
            this.m_labelCenterValue.Location = new System.Drawing.Point(117, 443);
            this.m_labelCenterValue.Name = "m_labelCenterValue";
            this.m_labelCenterValue.Size = new System.Drawing.Size(19, 14);
            this.m_labelCenterValue.TabIndex = 7;
            this.m_labelCenterValue.Text = "---";
            // 
            // m_labelBandValue
            // 
            this.m_labelBandValue.AutoSize = true;
            this.m_labelBandValue.Font = new System.Drawing.Font("Calibri", 9F);
            this.m_labelBandValue.ForeColor = System.Drawing.Color.White;
            this.m_labelBandValue.Location = new System.Drawing.Point(38, 443);
            this.m_labelBandValue.Name = "m_labelBandValue";
            this.m_labelBandValue.Size = new System.Drawing.Size(19, 14);
            this.m_labelBandValue.TabIndex = 5;
            this.m_labelBandValue.Text = "---";
            // 
            // m_labelWidth
            // 
            this.m_labelWidth.AutoSize = true;
            this.m_labelWidth.Font = new System.Drawing.Font("Calibri", 9F);
            this.m_labelWidth.ForeColor = System.Drawing.Color.White;
            this.m_labelWidth.Location = new System.Drawing.Point(185, 443);
            this.m_labelWidth.Name = "m_labelWidth";
            this.m_labelWidth.Size = new System.Drawing.Size(43, 14);
            this.m_labelWidth.TabIndex = 8;
            this.m_labelWidth.Text = "Width:";
            // 
            // m_labelCenter
            // 
            this.m_labelCenter.AutoSize = true;
            this.m_labelCenter.Font = new System.Drawing.Font("Calibri", 9F);
            this.m_labelCenter.ForeColor = System.Drawing.Color.White;
            this.m_labelCenter.Location = new System.Drawing.Point(76, 443);
            this.m_labelCenter.Name = "m_labelCenter";
            this.m_labelCenter.Size = new System.Drawing.Size(45, 14);
            this.m_labelCenter.TabIndex = 6;
            this.m_labelCenter.Text = "Center:";
            // 
            // m_labelBand
            // 
            this.m_labelBand.AutoSize = true;
            this.m_labelBand.Font = new System.Drawing.Font("Calibri", 9F);
            this.m_labelBand.ForeColor = System.Drawing.Color.White;
            this.m_labelBand.Location = new System.Drawing.Point(4, 443);
            this.m_labelBand.Name = "m_labelBand";
            this.m_labelBand.Size = new System.Drawing.Size(38, 14);
            this.m_labelBand.TabIndex = 4;
            this.m_labelBand.Text = "Band:";
            // 
            // m_ctrlSpectrum
            // 
            this.m_ctrlSpectrum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ctrlSpectrum.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_ctrlSpectrum.DefaultHeight = 0.7F;
            this.m_ctrlSpectrum.HeightList = ((System.Collections.Generic.List<float>)(resources.GetObject("m_spectrumControl.HeightList")));
            this.m_ctrlSpectrum.Location = new System.Drawing.Point(0, 285);
            this.m_ctrlSpectrum.Name = "m_spectrumControl";
            this.m_ctrlSpectrum.Size = new System.Drawing.Size(500, 150);
            this.m_ctrlSpectrum.TabIndex = 3;
            this.m_ctrlSpectrum.OnBandOver += new Alto.Controls.OnBandOverEventHandler(this.SpectrumControl_OnBandOver);
            // 
            // m_ctrlWaveform
            // 
            this.m_ctrlWaveform.AcceptDroppedFiles = false;
            this.m_ctrlWaveform.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ctrlWaveform.BackAngle = 45F;
            this.m_ctrlWaveform.BackgroundColor1 = System.Drawing.Color.LightSteelBlue;
            this.m_ctrlWaveform.BackgroundColor2 = System.Drawing.Color.LightSlateGray;
            this.m_ctrlWaveform.DisplayEndOffset = ((uint)(0u));
            this.m_ctrlWaveform.DisplayStartOffset = ((uint)(0u));
            this.m_ctrlWaveform.EdgeColor = System.Drawing.Color.Black;
            this.m_ctrlWaveform.FeatureData = ((System.Collections.Generic.List<System.Drawing.PointF>)(resources.GetObject("m_ctrlWaveform1.FeatureData")));
            this.m_ctrlWaveform.FeaturePalette = Alto.Controls.Palettes.BlackGrayYellow;
            this.m_ctrlWaveform.FillingMode = Alto.Controls.SignalDisplayParameters.FillingMode.Gradient;
            this.m_ctrlWaveform.Location = new System.Drawing.Point(0, 111);
            markerDisplayParameters1.DisplayLabel = true;
            markerDisplayParameters1.FontName = "Arial";
            markerDisplayParameters1.FontSize = 10;
            markerDisplayParameters1.FontStyle = System.Drawing.FontStyle.Regular;
            markerDisplayParameters1.LabelColor = System.Drawing.Color.Yellow;
            markerDisplayParameters1.LabelPosition = Alto.Controls.MarkerDisplayParameters.MarkerLabelPosition.TopLeft;
            markerDisplayParameters1.MarkerColor = System.Drawing.Color.Red;
            this.m_ctrlWaveform.MarkerParameters = markerDisplayParameters1;
            this.m_ctrlWaveform.Markers = null;
            this.m_ctrlWaveform.Name = "m_ctrlWaveform1";
            regionDisplayParameters1.BackColor1 = System.Drawing.Color.DarkRed;
            regionDisplayParameters1.BackColor2 = System.Drawing.Color.Gold;
            regionDisplayParameters1.BorderColor = System.Drawing.Color.Red;
            regionDisplayParameters1.DisplayBorders = true;
            regionDisplayParameters1.DisplayLabel = true;
            regionDisplayParameters1.EdgeColor = System.Drawing.Color.Black;
            regionDisplayParameters1.FontName = "Arial";
            regionDisplayParameters1.FontSize = 10;
            regionDisplayParameters1.FontStyle = System.Drawing.FontStyle.Regular;
            regionDisplayParameters1.LabelColor = System.Drawing.Color.Yellow;
            regionDisplayParameters1.LabelPosition = Alto.Controls.RegionDisplayParameters.RegionLabelPosition.TopLeft;
            regionDisplayParameters1.SignalColor1 = System.Drawing.Color.Goldenrod;
            regionDisplayParameters1.SignalColor2 = System.Drawing.Color.Orange;
            this.m_ctrlWaveform.RegionParameters = regionDisplayParameters1;
            this.m_ctrlWaveform.Regions = null;
            this.m_ctrlWaveform.SignalColor1 = System.Drawing.Color.LightCyan;
            this.m_ctrlWaveform.SignalColor2 = System.Drawing.Color.DarkSlateGray;
            this.m_ctrlWaveform.Signals = null;
            this.m_ctrlWaveform.Size = new System.Drawing.Size(500, 165);
            this.m_ctrlWaveform.TabIndex = 2;
            // 
            // m_ctrlWaveInfo
            // 
            this.m_ctrlWaveInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ctrlWaveInfo.AudioFile = null;
            this.m_ctrlWaveInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(84)))), ((int)(((byte)(101)))));
            this.m_ctrlWaveInfo.Location = new System.Drawing.Point(0, 31);
            this.m_ctrlWaveInfo.Name = "m_ctrlWaveInfo";
            this.m_ctrlWaveInfo.Size = new System.Drawing.Size(500, 74);
            this.m_ctrlWaveInfo.TabIndex = 1;
            // 
            // m_cbLanguages
            // 
            this.m_cbLanguages.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_cbLanguages.DropDownHeight = 100;
            this.m_cbLanguages.Font = new System.Drawing.Font("Calibri", 9F);
            this.m_cbLanguages.ForeColor = System.Drawing.Color.White;
            this.m_cbLanguages.Location = new System.Drawing.Point(3, 4);
            this.m_cbLanguages.Name = "m_cbLanguages";
            this.m_cbLanguages.SelectedIndex = ((int)(-1));
            this.m_cbLanguages.Size = new System.Drawing.Size(185, 21);
            this.m_cbLanguages.TabIndex = 0;
            this.m_cbLanguages.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cbLanguages.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
            // 
            // m_pnlExtraData
            // 
            this.m_pnlExtraData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_pnlExtraData.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_pnlExtraData.Controls.Add(this.m_pnlDialogueScrollBar);
            this.m_pnlExtraData.Controls.Add(this.m_lblTitleDialogue);
            this.m_pnlExtraData.Controls.Add(this.m_lblCharacterName);
            this.m_pnlExtraData.Controls.Add(this.m_lblTitleCharacterName);
            this.m_pnlExtraData.Font = new System.Drawing.Font("Calibri", 9F);
            this.m_pnlExtraData.ForeColor = System.Drawing.Color.White;
            this.m_pnlExtraData.Location = new System.Drawing.Point(4, 463);
            this.m_pnlExtraData.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.m_pnlExtraData.Name = "m_pnlExtraData";
            this.m_pnlExtraData.Size = new System.Drawing.Size(493, 59);
            this.m_pnlExtraData.TabIndex = 12;
            // 
            // m_pnlDialogueScrollBar
            // 
            this.m_pnlDialogueScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_pnlDialogueScrollBar.AutoScroll = true;
            this.m_pnlDialogueScrollBar.Controls.Add(this.m_pnlDialogue);
            this.m_pnlDialogueScrollBar.Location = new System.Drawing.Point(61, 14);
            this.m_pnlDialogueScrollBar.Margin = new System.Windows.Forms.Padding(0);
            this.m_pnlDialogueScrollBar.Name = "m_pnlDialogueScrollBar";
            this.m_pnlDialogueScrollBar.Size = new System.Drawing.Size(432, 45);
            this.m_pnlDialogueScrollBar.TabIndex = 4;
            // 
            // m_pnlDialogue
            // 
            this.m_pnlDialogue.Location = new System.Drawing.Point(0, 0);
            this.m_pnlDialogue.Margin = new System.Windows.Forms.Padding(0);
            this.m_pnlDialogue.Name = "m_pnlDialogue";
            this.m_pnlDialogue.Size = new System.Drawing.Size(432, 14);
            this.m_pnlDialogue.TabIndex = 4;
            // 
            // m_lblTitleDialogue
            // 
            this.m_lblTitleDialogue.AutoSize = true;
            this.m_lblTitleDialogue.Font = new System.Drawing.Font("Calibri", 9F);
            this.m_lblTitleDialogue.ForeColor = System.Drawing.Color.White;
            this.m_lblTitleDialogue.Location = new System.Drawing.Point(30, 14);
            this.m_lblTitleDialogue.Margin = new System.Windows.Forms.Padding(0);
            this.m_lblTitleDialogue.Name = "m_lblTitleDialogue";
            this.m_lblTitleDialogue.Size = new System.Drawing.Size(31, 14);
            this.m_lblTitleDialogue.TabIndex = 2;
            this.m_lblTitleDialogue.Text = "Text:";
            this.m_lblTitleDialogue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lblCharacterName
            // 
            this.m_lblCharacterName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lblCharacterName.AutoEllipsis = true;
            this.m_lblCharacterName.Font = new System.Drawing.Font("Calibri", 9F);
            this.m_lblCharacterName.ForeColor = System.Drawing.Color.White;
            this.m_lblCharacterName.Location = new System.Drawing.Point(61, 0);
            this.m_lblCharacterName.Margin = new System.Windows.Forms.Padding(0);
            this.m_lblCharacterName.Name = "m_lblCharacterName";
            this.m_lblCharacterName.Size = new System.Drawing.Size(432, 14);
            this.m_lblCharacterName.TabIndex = 1;
            this.m_lblCharacterName.Text = "---";
            this.m_lblCharacterName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lblTitleCharacterName
            // 
            this.m_lblTitleCharacterName.AutoSize = true;
            this.m_lblTitleCharacterName.Font = new System.Drawing.Font("Calibri", 9F);
            this.m_lblTitleCharacterName.ForeColor = System.Drawing.Color.White;
            this.m_lblTitleCharacterName.Location = new System.Drawing.Point(0, 0);
            this.m_lblTitleCharacterName.Margin = new System.Windows.Forms.Padding(0);
            this.m_lblTitleCharacterName.Name = "m_lblTitleCharacterName";
            this.m_lblTitleCharacterName.Size = new System.Drawing.Size(61, 14);
            this.m_lblTitleCharacterName.TabIndex = 0;
            this.m_lblTitleCharacterName.Text = "Character:";
            this.m_lblTitleCharacterName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // altoDoubleBufferedPanel1
            // 
            this.altoDoubleBufferedPanel1.Location = new System.Drawing.Point(0, 14);
            this.altoDoubleBufferedPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.altoDoubleBufferedPanel1.Name = "altoDoubleBufferedPanel1";
            this.altoDoubleBufferedPanel1.Size = new System.Drawing.Size(432, 14);
            this.altoDoubleBufferedPanel1.TabIndex = 4;
            // 
            // AudioAssetControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(64)))));
            this.Controls.Add(this.m_labelLevelValue);
            this.Controls.Add(this.m_pnlExtraData);
            this.Controls.Add(this.m_cbLanguages);
            this.Controls.Add(this.m_ctrlWaveInfo);
            this.Controls.Add(this.m_labelLevel);
            this.Controls.Add(this.m_labelWidthValue);
            this.Controls.Add(this.m_labelCenterValue);
            this.Controls.Add(this.m_labelBandValue);
            this.Controls.Add(this.m_labelWidth);
            this.Controls.Add(this.m_labelCenter);
            this.Controls.Add(this.m_labelBand);
            this.Controls.Add(this.m_ctrlSpectrum);
            this.Controls.Add(this.m_ctrlWaveform);
            this.DoubleBuffered = true;
            this.Name = "AudioAssetControl";
            this.Size = new System.Drawing.Size(500, 525);
            this.m_pnlExtraData.ResumeLayout(false);
            this.m_pnlExtraData.PerformLayout();
            this.m_pnlDialogueScrollBar.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}


#pragma warning restore 1591
