namespace Alto.Controls.VelteNexControls.HelperControl
{
    partial class VelteNexNoiseBandsEditPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            VelteNex.Controls.VelteNexSpectralPanel.MultiSelectionRectangleVisualSettings multiSelectionRectangleVisualSettings1 = new VelteNex.Controls.VelteNexSpectralPanel.MultiSelectionRectangleVisualSettings();
            VelteNex.Controls.VelteNexSpectralPanel.PeakVisualSettings peakVisualSettings1 = new VelteNex.Controls.VelteNexSpectralPanel.PeakVisualSettings();
            this.m_spectralPanel = new VelteNex.Controls.VelteNexSpectralPanel();
            this.SuspendLayout();
            // 
            // m_spectralPanel
            // 
            this.m_spectralPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_spectralPanel.CurrentExclusionDrawMode = VelteNex.Controls.VelteNexSpectralPanel.MaximumPeakExclusionDrawMode.Gray;
            this.m_spectralPanel.CurrentExclusionMode = VelteNex.Controls.VelteNexSpectralPanel.MaximumPeakExclusionMode.LowestOne;
            this.m_spectralPanel.FrameColor = System.Drawing.Color.Black;
            this.m_spectralPanel.GridHorizontalLineCount = ((uint)(1u));
            this.m_spectralPanel.GridVerticalLineCount = ((uint)(1u));
            this.m_spectralPanel.InitialPeakDegreeAngle = 0F;
            this.m_spectralPanel.Location = new System.Drawing.Point(0, 0);
            this.m_spectralPanel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.m_spectralPanel.MaximumPeakCount = ((uint)(8u));
            this.m_spectralPanel.MaximumPeakDegreeAngle = 120F;
            this.m_spectralPanel.MinimumPeakDegreeAngle = 0F;
            multiSelectionRectangleVisualSettings1.EdgeColor = System.Drawing.Color.Black;
            multiSelectionRectangleVisualSettings1.EdgeDashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            multiSelectionRectangleVisualSettings1.EdgeWidth = 1F;
            multiSelectionRectangleVisualSettings1.FillAlpha = 128;
            multiSelectionRectangleVisualSettings1.FillColor = System.Drawing.Color.White;
            this.m_spectralPanel.MultiSelectionRectangleVisual = multiSelectionRectangleVisualSettings1;
            this.m_spectralPanel.Name = "m_spectralPanel";
            this.m_spectralPanel.NoPeakText = "";
            this.m_spectralPanel.Peaks = new VelteNex.PeakData[0];
            peakVisualSettings1.EdgeWidth = 1F;
            peakVisualSettings1.HotEdgeColor = System.Drawing.Color.Gray;
            peakVisualSettings1.NormalEdgeColor = System.Drawing.Color.Black;
            peakVisualSettings1.Radius = 1F;
            peakVisualSettings1.SelectedEdgeColor = System.Drawing.Color.White;
            this.m_spectralPanel.PeakVisual = peakVisualSettings1;
            this.m_spectralPanel.SelectedPeakIndex = ((uint)(4294967295u));
            this.m_spectralPanel.ShiftXPositionValue = 0.001F;
            this.m_spectralPanel.ShiftYPositionValue = 0.001F;
            this.m_spectralPanel.Size = new System.Drawing.Size(325, 100);
            this.m_spectralPanel.TabIndex = 0;
            // 
            // VelteNexNoiseBandsEditPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.m_spectralPanel);
            this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "VelteNexNoiseBandsEditPanel";
            this.Size = new System.Drawing.Size(357, 198);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private VelteNex.Controls.VelteNexSpectralPanel m_spectralPanel;
    }
}
