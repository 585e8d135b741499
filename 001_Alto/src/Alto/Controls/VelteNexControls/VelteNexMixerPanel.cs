/*
 * Builds the mixer rack's sample panel: a file name label, a path button, a play/stop button, a
 * Looping check box, a waveform area that accepts dropped audio files, and Gain and Tuning
 * sliders. Files chosen in the dialog or dropped pass through CheckAudioHeader and then the
 * FileName setter. The setter stores the path in the "Sample" parameter, refreshes the label and
 * waveform, enables playback and marks the project modified. Playback goes through the shared
 * Globals.Playback engine, tagged with a per-instance id so that a click can tell this panel's
 * playback apart from any other.
 */
using Alto.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Alto.Controls.VelteNexControls
{
    using Data = VelteNex.Data;
    /// <summary>
    /// ミキサーのエフェクトパネル
    /// </summary>
    [VelteNexEffectPanel(typeof(Data.Mixer))]
    public class VelteNexMixerPanel : VelteNexEffectPanelBase
    {
        #region Fields
        private static string m_s_folderLocation = string.Empty;
        /// <summary>
        /// Instance counter shared by all mixer panels. Each constructor takes the current value as
        /// its id and then increments it, so the first panel gets 0.
        /// </summary>
        private static uint m_s_count = 0;
        private Label m_lblFileName;
        private VelteNexWaveformPanel m_pnlWaveform;
        private AltoBorderingButton m_btnPlayback;
        /// <summary>
        /// Per-panel id used to build the playback tag in m_btnPlayback_Click.
        /// </summary>
        private readonly uint m_id;
        private IContainer components;
        #endregion

        #region Properties

        /// <summary>
        /// AudioFileのパス
        /// </summary>
        public string FileName
        {
            // There is only a setter. The controls it touches are created in
            // GetSpecificContentControls, so it must not run before that method has built them.
            set
            {
                // A missing file clears both the label and the "Sample" parameter. An empty
                // string, which CheckAudioHeader returns on rejection, also takes that branch
                // because File.Exists is false for it.
                if (File.Exists(value))
                {
                    m_lblFileName.Text = GetCompactPathText(value, m_lblFileName);
                    this.RackInstance.Rack.Parameters["Sample"].Value = value;
                }
                else
                {
                    m_lblFileName.Text = string.Empty;
                    this.RackInstance.Rack.Parameters["Sample"].Value = string.Empty;
                }

                // The project is marked modified on every set, including when the value is cleared
                // or unchanged.
                VelteNex.VelteNex.IsModified = true;
                // The waveform panel gets the raw value even when the file was not found; only the
                // label and the parameter are cleared.
                m_pnlWaveform.FileName = value;
                Data.Mixer mixer = this.RackInstance.Rack as Data.Mixer;
                this.m_pnlWaveform.RefreshWaveForm(mixer.GetAudioFile(value));
                // Play stays disabled while no sample path is stored.
                this.m_btnPlayback.Enabled = this.RackInstance.Rack.Parameters["Sample"].Value.ToString() != string.Empty;

                this.RaiseFilePathChanged();
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="rackInstance"></param>
        public VelteNexMixerPanel(Data.RackInstance rackInstance)
            : base(rackInstance)
        {
            this.InitializeComponent();
            // Post-increment: this panel takes the counter's current value, and the next panel
            // gets one more.
            this.m_id = m_s_count++;
        }
        static VelteNexMixerPanel()
        {
            m_s_folderLocation = Globals.Settings.AudioFiles;
        }
        #endregion

        #region Methods
        /// <summary>
        /// アイコンを取得する
        /// </summary>
        /// <returns></returns>
        protected override Image GetIcon()
        {
            return Resources.VelteNex_Rack_Icon_Mixer;
        }

        protected override Control[] GetSpecificContentControls()
        {
            this.m_btnPlayback = new AltoBorderingButton()
            {
                ButtonKind = AltoBorderingButton.Kind.VelteNex_RackPlayback,
                Size = new Size(19, 19),
                Enabled = false,
            };
            m_btnPlayback.Top = this.TitleLabelLeftBottom.Y;
            // Buttons are laid out leftward from a point 206 px left of the right edge. With
            // ContentsPanelWidth 600, play sits at 600 − 22 − 206 = 372 and the path button at 372
            // − 6 − 19 = 347. The file name label fills the space to the left of the path button,
            // less a 6 px gap.
            m_btnPlayback.Left = this.ContentsPanelWidth - (m_btnPlayback.Width + 3) - 206;
            m_btnPlayback.Click += this.m_btnPlayback_Click;

            AltoBorderingButton btnPath = new AltoBorderingButton()
            {
                ButtonKind = AltoBorderingButton.Kind.VelteNex_Path,
                Size = new Size(19, 19),
            };
            btnPath.Top = this.TitleLabelLeftBottom.Y;
            btnPath.Left = m_btnPlayback.Left - 6 - btnPath.Width;
            btnPath.Click += this.btnPath_Click;

            this.m_lblFileName = new Label()
            {
                Font = this.Font,
                AutoSize = false,
                Location = this.TitleLabelLeftBottom,
                Height = btnPath.Height,
                Width = btnPath.Left - 6 - this.TitleLabelLeftBottom.X,
                TextAlign = ContentAlignment.MiddleLeft,
                BackColor = VelteNexEffectPanelBase.BACKGROUND_DARK,
                BorderStyle = BorderStyle.FixedSingle
            };

            this.m_pnlWaveform = new VelteNexWaveformPanel()
            {
                Top = m_lblFileName.Bottom + 6,
                Left = m_lblFileName.Left,
                AllowDrop = true,
                BackColor = VelteNexEffectPanelBase.BACKGROUND_DARK,
                TypeOfRackPanel = this.GetType()
            };
            m_pnlWaveform.DragEnter += this.m_pnlWaveform_DragEnter;
            m_pnlWaveform.DragDrop += this.m_pnlWaveform_DragDrop;
            m_pnlWaveform.Paint += this.m_pnlWaveform_Paint;

            AltoVelteNexSliderPanel sliderGain = this.GetRandomRangeSlider("Gain");
            AltoVelteNexSliderPanel sliderTune = this.GetRandomRangeSlider("Tuning");

            // Sliders sit 203 px from the right edge. The waveform panel fills the width to their
            // left and the combined height of both sliders.
            sliderGain.Left = sliderTune.Left = this.ContentsPanelWidth - 203;
            sliderGain.Top = m_pnlWaveform.Top;
            sliderTune.Top = sliderGain.Bottom + 6;

            m_pnlWaveform.Height = sliderTune.Bottom - sliderGain.Top;
            m_pnlWaveform.Width = sliderGain.Left - 6 - this.TitleLabelLeftBottom.X;

            VelteNexCheckBox chkLooping = this.GetCheckBox("Looping", 66);
            // The check box is bottom-aligned with the play button and sits 6 px to its right.
            chkLooping.Top = m_btnPlayback.Bottom - chkLooping.Height;
            chkLooping.Left = m_btnPlayback.Right + 6;

            // Loads the stored sample through the setter. The setter needs the label, waveform
            // panel and play button assigned above, so this line must stay after them.
            this.FileName = this.RackInstance.Rack.Parameters["Sample"].Value.ToString();

            return new Control[]
            {
                m_lblFileName,
                btnPath,
                m_btnPlayback,
                chkLooping,
                m_pnlWaveform,
                sliderGain,
                sliderTune,
            };
        }

        /// <summary>
        /// 波形の読み込みに使うパラメータを取得する
        /// </summary>
        /// <returns>サンプルのパラメータ</returns>
        public override Data.Parameter GetWaveformReadParameter()
        {
            // Points waveform reading at the "Sample" parameter, the same entry that FileName
            // writes.
            return this.RackInstance.Rack.Parameters["Sample"];
        }

        /// <summary>
        /// ロード時の処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            GUIUtils.SetupLabels(this.Controls, null);
            base.OnLoad(e);
        }

        /// <summary>
        /// ファイルのパスを設定するためのボタンが押された時の動作
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        private void btnPath_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "All supported file types(*.aif;*.aiff;*.flac;*.mp3;*.ogg;*.wav)|*.aif;*.aiff;*.flac;*.mp3;*.ogg;*.wav|AIFF file(*.aif;*.aiff)|*.aif;*.aiff|FLAC file(*.flac)|*.flac|MP3 file(*.mp3)|*.mp3|OGG Vorbis file(*.ogg)|*.ogg|WAVE file(*.wav)|*.wav";
                dialog.Multiselect = true;
                // Starts in the last used audio folder, or in the configured audio folder when
                // none has been recorded.
                dialog.InitialDirectory = Globals.LastAudioFilePath != string.Empty ? Globals.LastAudioFilePath : Globals.Settings.AudioFiles;
                dialog.Multiselect = false;
                dialog.Title = "Select a audio file";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // A file that fails the header check comes back as an empty string, which
                    // clears the sample.
                    FileName = this.CheckAudioHeader(dialog.FileName);
                    // The folder is remembered even when the header check rejected the file.
                    Globals.LastAudioFilePath = Path.GetDirectoryName(dialog.FileNames.First());
                }
            }
        }

        /// <summary>
        /// 再生ボタンが押された時の動作
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        private void m_btnPlayback_Click(object sender, EventArgs e)
        {
            // Tag identifying this panel's playback, for example "fromVelteNexMixer_3" for the
            // panel with id 3.
            string userData = "fromVelteNexMixer_" + this.m_id.ToString();
            // When anything other than this panel is playing, that playback's finished callback is
            // invoked and the engine is stopped, so this panel can start.
            if (Globals.Playback.EngineMode != Playback.Mode.None
                && Globals.Playback.UserData.ToString() != userData)
            {
                PlaybackExtension.InvokePlaybackFinishedCallback(Globals.Playback);
                Globals.Playback.StopSignal();
            }

            // Playback starts only on an idle engine. The button shows the stop glyph first, and
            // the completion callback passed to PlaySignal switches it back to the play glyph.
            if (Globals.Playback.EngineMode == Playback.Mode.None)
            {
                Data.Mixer mixer = this.RackInstance.Rack as Data.Mixer;
                if (mixer != null)
                {
                    this.m_btnPlayback.ButtonKind = AltoBorderingButton.Kind.VelteNex_RackStop;
                    this.m_btnPlayback.Refresh();
                    Globals.Playback.PlaySignal(mixer.GetAudioFile(this.RackInstance.Rack.Parameters["Sample"].Value.ToString()), null, () =>
                    {
                        this.m_btnPlayback.ButtonKind = AltoBorderingButton.Kind.VelteNex_RackPlayback;
                        this.m_btnPlayback.Invalidate();
                    }, userData);
                }
            }
            else
            {
                // Reached when the engine is still busy after the check above, which includes this
                // panel's own playback, so the click then acts as stop.
                Globals.Playback.StopSignal();
                this.m_btnPlayback.ButtonKind = AltoBorderingButton.Kind.VelteNex_RackPlayback;
                this.m_btnPlayback.Refresh();
            }
        }

        private void m_pnlWaveform_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] array = (string[])e.Data.GetData(DataFormats.FileDrop);
                // Accepts only a single file whose lowercased extension is one of the six in the
                // open dialog's filter; otherwise Effect is not changed here.
                if ((array.Length == 1) && (new string[] { ".aif", ".aiff", ".flac", ".mp3", ".ogg", ".wav" }).Contains(Path.GetExtension(array[0]).ToLower()))
                {
                    // Move is granted only if the source allows it; otherwise the result is None,
                    // which DragDrop checks for.
                    e.Effect = e.AllowedEffect & DragDropEffects.Move;
                }
            }
        }

        private void m_pnlWaveform_DragDrop(object sender, DragEventArgs e)
        {
            // Only drops that DragEnter granted as Move are handled, and the single-file check is
            // repeated.
            if (e.Effect == DragDropEffects.Move)
            {
                string[] array = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (array.Length == 1)
                {
                    this.FileName = this.CheckAudioHeader(array[0]);
                }
            }
        }

        /// <summary>
        /// 波形表示エリアを必要に応じてあらかじめ塗る
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        private void m_pnlWaveform_Paint(object sender, PaintEventArgs e)
        {
            // Passes the waveform area to the base DrawCurveGraphDisabled helper on every paint,
            // as the EQ curve panel does.
            this.DrawCurveGraphDisabled(m_pnlWaveform, e);
        }

        /// <summary>
        /// ファイルのヘッダをチェックする
        /// </summary>
        /// <param name="path">チェック対象ファイルのパス</param>
        /// <returns></returns>
        private string CheckAudioHeader(string path)
        {
            string message;
            // When the manager's check returns true, its message is shown with a cross icon and an
            // empty path is returned. The FileName setter treats that empty path as clearing the
            // sample.
            if (VelteNex.AudioManager.CheckAudioHeader(path, out message))
            {
                AltoMessageBox.ShowVelteNexColor(message, this, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross, false);
                return string.Empty;
            }
            return path;
        }

        /// <summary>
        /// クリーンアップ
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only on explicit disposal, then always defers to the
            // base class.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // VelteNexMixerPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "VelteNexMixerPanel";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
