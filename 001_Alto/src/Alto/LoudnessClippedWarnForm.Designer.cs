namespace Alto
{
    partial class LoudnessClippedWarnForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose (bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent ()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoudnessClippedWarnForm));
            this.m_vScrollBar = new Alto.Controls.AltoVScrollBar();
            this.m_pnlListView = new Alto.Controls.AltoDoubleBufferedPanel();
            this.m_btnClose = new Alto.Controls.AltoButton();
            this.m_lblTitle = new Alto.Controls.AltoLabel();
            this.SuspendLayout();
            // 
            // m_vScrollBar
            // 
            this.m_vScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_vScrollBar.ArrowHoverColro = System.Drawing.Color.FromArgb(161, 171, 183);
            this.m_vScrollBar.ArrowNormalColor = System.Drawing.Color.FromArgb(113, 123, 135);
            this.m_vScrollBar.ArrowPressedColor = System.Drawing.Color.FromArgb(217, 221, 226);
            this.m_vScrollBar.LargeChange = 10;
            this.m_vScrollBar.Location = new System.Drawing.Point(417, 38);
            this.m_vScrollBar.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.m_vScrollBar.Maximum = 100;
            this.m_vScrollBar.Minimum = 0;
            this.m_vScrollBar.MinimumThumbHeight = 1;
            this.m_vScrollBar.Name = "m_vScrollBar";
            this.m_vScrollBar.Size = new System.Drawing.Size(10, 399);
            this.m_vScrollBar.SmallChange = 1;
            this.m_vScrollBar.TabIndex = 3;
            this.m_vScrollBar.TabStop = false;
            this.m_vScrollBar.ThumbMovedColor = System.Drawing.Color.FromArgb(150, 160, 172);
            this.m_vScrollBar.ThumbNormalColor = System.Drawing.Color.FromArgb(113, 123, 135);
            this.m_vScrollBar.TrackColor = System.Drawing.Color.FromArgb(58, 73, 90);
            this.m_vScrollBar.Value = 0;
            // 
            // m_pnlListView
            // 
            this.m_pnlListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_pnlListView.BackColor = System.Drawing.Color.FromArgb(32, 47, 64);
            this.m_pnlListView.Location = new System.Drawing.Point(24, 38);
            this.m_pnlListView.Margin = new System.Windows.Forms.Padding(3, 3, 1, 15);
            this.m_pnlListView.Name = "m_pnlListView";
            this.m_pnlListView.Size = new System.Drawing.Size(392, 399);
            this.m_pnlListView.TabIndex = 2;
            // 
            // m_btnClose
            // 
            this.m_btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnClose.Kind = Alto.Controls.AltoButton.ButtonKind.Close;
            this.m_btnClose.Location = new System.Drawing.Point(354, 455);
            this.m_btnClose.MaximumSize = new System.Drawing.Size(73, 22);
            this.m_btnClose.MinimumSize = new System.Drawing.Size(73, 22);
            this.m_btnClose.Name = "m_btnClose";
            this.m_btnClose.Size = new System.Drawing.Size(73, 22);
            this.m_btnClose.TabIndex = 1;
            this.m_btnClose.Text = "altoButton1";
            this.m_btnClose.UseVisualStyleBackColor = true;
            // 
            // m_lblTitle
            // 
            this.m_lblTitle.AutoSize = true;
            this.m_lblTitle.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblTitle.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblTitle.Location = new System.Drawing.Point(23, 20);
            this.m_lblTitle.Name = "m_lblTitle";
            this.m_lblTitle.Size = new System.Drawing.Size(113, 14);
            this.m_lblTitle.TabIndex = 0;
            this.m_lblTitle.Text = "Files for which clipping occurred";
            // 
            // LoudnessClippedWarnForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(450, 500);
            this.Controls.Add(this.m_vScrollBar);
            this.Controls.Add(this.m_pnlListView);
            this.Controls.Add(this.m_btnClose);
            this.Controls.Add(this.m_lblTitle);
            this.DoubleBuffered = true;
            this.DrawBorder = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "LoudnessClippedWarnForm";
            this.Padding = new System.Windows.Forms.Padding(20);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "LoudnessClippedWarnForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Alto.Controls.AltoLabel m_lblTitle;
        private Alto.Controls.AltoButton m_btnClose;
        private Alto.Controls.AltoDoubleBufferedPanel m_pnlListView;
        private Alto.Controls.AltoVScrollBar m_vScrollBar;
    }
}
