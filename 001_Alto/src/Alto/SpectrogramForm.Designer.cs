using Alto.Controls;
namespace Alto
{
    partial class SpectrogramForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Alto.Controls.SpectrogramDisplay.SpectrogramAnalysisSettings spectrogramAnalysisSettings1 = new Alto.Controls.SpectrogramDisplay.SpectrogramAnalysisSettings();
            Alto.Controls.MarkerDisplayParameters markerDisplayParameters1 = new Alto.Controls.MarkerDisplayParameters();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpectrogramForm));
            this.m_vsScroller = new Alto.Controls.AltoVScroller();
            this.m_btnClose = new Alto.Controls.AltoButton();
            this.m_spectrogramDisplay = new Alto.Controls.SpectrogramDisplay();
            this.SuspendLayout();
            // 
            // m_vsScroller
            // 
            this.m_vsScroller.FirstVisible = ((ulong)(0ul));
            this.m_vsScroller.FullRange = ((ulong)(100ul));
            this.m_vsScroller.LargeIncrement = ((long)(10));
            this.m_vsScroller.Location = new System.Drawing.Point(655, 29);
            this.m_vsScroller.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.m_vsScroller.Name = "m_vsScroller";
            this.m_vsScroller.Size = new System.Drawing.Size(23, 167);
            this.m_vsScroller.SmallIncrement = ((long)(1));
            this.m_vsScroller.TabIndex = 8;
            this.m_vsScroller.ThumbHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(188)))), ((int)(((byte)(202)))));
            this.m_vsScroller.ThumbNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(164)))), ((int)(((byte)(182)))));
            this.m_vsScroller.ThumbSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(208)))), ((int)(((byte)(221)))));
            this.m_vsScroller.TrackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(116)))), ((int)(((byte)(136)))));
            this.m_vsScroller.VisibleRange = ((ulong)(50ul));
            this.m_vsScroller.PositionChanged += new System.EventHandler(this.m_vsScroller_PositionChanged);
            // 
            // m_btnClose
            // 
            this.m_btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(45)))), ((int)(((byte)(49)))));
            this.m_btnClose.FocusedRectangleColor = System.Drawing.Color.Transparent;
            this.m_btnClose.FocusedRectanglePadding = new System.Windows.Forms.Padding(0);
            this.m_btnClose.ForeDisabledImage = null;
            this.m_btnClose.ForeHotImage = global::Alto.Properties.Resources.ALTO_CLOSE_BTN_HOVER;
            this.m_btnClose.ForeNormalImage = global::Alto.Properties.Resources.ALTO_CLOSE_BTN_NORMAL;
            this.m_btnClose.ForePressedImage = global::Alto.Properties.Resources.ALTO_CLOSE_BTN_SELECTED;
            this.m_btnClose.Image = global::Alto.Properties.Resources.ALTO_CLOSE_BTN_NORMAL;
            this.m_btnClose.Kind = Alto.Controls.AltoButton.ButtonKind.UserSetting;
            this.m_btnClose.Location = new System.Drawing.Point(655, 5);
            this.m_btnClose.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.m_btnClose.MaximumSize = new System.Drawing.Size(18, 18);
            this.m_btnClose.MinimumSize = new System.Drawing.Size(18, 18);
            this.m_btnClose.Name = "m_btnClose";
            this.m_btnClose.Size = new System.Drawing.Size(18, 18);
            this.m_btnClose.TabIndex = 0;
            this.m_btnClose.TabStop = false;
            this.m_btnClose.Text = "altoButton1";
            this.m_btnClose.UseVisualStyleBackColor = false;
            this.m_btnClose.Click += new System.EventHandler(this.m_btnClose_Click);
            // 
            // m_spectrogramDisplay
            // 
            this.m_spectrogramDisplay.AcceptDroppedFiles = false;
            this.m_spectrogramDisplay.AllowDrop = true;
            spectrogramAnalysisSettings1.WindowSize = ((uint)(1024u));
            spectrogramAnalysisSettings1.WindowSlide = ((uint)(512u));
            spectrogramAnalysisSettings1.WindowType = Alto.DSP.Window.WindowType.Hanning;
            this.m_spectrogramDisplay.AnalysisSettings = spectrogramAnalysisSettings1;
            this.m_spectrogramDisplay.ColorPalette = Alto.Controls.SpectrogramDisplayParameters.Palette.Color2;
            this.m_spectrogramDisplay.FrequencyTrackColor = System.Drawing.Color.Yellow;
            this.m_spectrogramDisplay.FrequencyTrackPointColor = System.Drawing.Color.Yellow;
            this.m_spectrogramDisplay.FrequencyTracks = null;
            this.m_spectrogramDisplay.HideFrequencyTracks = false;
            this.m_spectrogramDisplay.Location = new System.Drawing.Point(SCROLLER_WIDTH, SCROLLER_WIDTH);
            markerDisplayParameters1.DisplayLabel = true;
            markerDisplayParameters1.FontName = "Arial";
            markerDisplayParameters1.FontSize = 10;
            markerDisplayParameters1.FontStyle = System.Drawing.FontStyle.Regular;
            markerDisplayParameters1.LabelColor = System.Drawing.Color.Yellow;
            markerDisplayParameters1.LabelPosition = Alto.Controls.MarkerDisplayParameters.MarkerLabelPosition.TopLeft;
            markerDisplayParameters1.MarkerColor = System.Drawing.Color.Red;
            this.m_spectrogramDisplay.MarkerParameters = markerDisplayParameters1;
            this.m_spectrogramDisplay.Markers = null;
            this.m_spectrogramDisplay.MaxFrame = 0;
            this.m_spectrogramDisplay.MaxFreq = 22050F;
            this.m_spectrogramDisplay.MinFrame = 0;
            this.m_spectrogramDisplay.MinFreq = 0F;
            this.m_spectrogramDisplay.Mode = Alto.Controls.SpectrogramDisplayParameters.Mode.Sonogram;
            this.m_spectrogramDisplay.Name = "m_spectrogramDisplay";
            this.m_spectrogramDisplay.Scalar = 1F;
            this.m_spectrogramDisplay.Size = new System.Drawing.Size(638, 426);
            this.m_spectrogramDisplay.SpectralPeaks = null;
            this.m_spectrogramDisplay.Spectrogram = null;
            this.m_spectrogramDisplay.TabIndex = 9;
            // 
            // SpectrogramForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.ClientSize = new System.Drawing.Size(679, 450);
            this.Controls.Add(this.m_spectrogramDisplay);
            this.Controls.Add(this.m_vsScroller);
            this.Controls.Add(this.m_btnClose);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "SpectrogramForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AboutForm";
            this.Load += new System.EventHandler(this.SpectrogramForm_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SpectrogramForm_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SpectrogramForm_KeyDown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SpectrogramForm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SpectrogramForm_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SpectrogramForm_MouseUp);
            this.ResumeLayout(false);

        }

        #endregion

        private Alto.Controls.AltoButton m_btnClose;
        private Alto.Controls.AltoVScroller m_vsScroller;
        private SpectrogramDisplay m_spectrogramDisplay;
    }
}
