namespace Alto.Controls
{
    partial class FindFileResultTabGroupPanel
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
            this.m_radioAll = new FindFileResultTab();
            this.m_btnScrollRight = new AltoReportScrollButton();
            this.m_btnScrollLeft = new AltoReportScrollButton();
            this.SuspendLayout();
            // 
            // m_radioAll
            // 
            this.m_radioAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_radioAll.AutoSize = true;
            this.m_radioAll.FixedWidth = true;
            this.m_radioAll.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_radioAll.Location = new System.Drawing.Point(278, 0);
            this.m_radioAll.Margin = new System.Windows.Forms.Padding(0);
            this.m_radioAll.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_radioAll.MinimumSize = new System.Drawing.Size(100, 19);
            this.m_radioAll.Name = "m_radioAll";
            this.m_radioAll.Size = new System.Drawing.Size(100, 19);
            this.m_radioAll.TabIndex = 4;
            this.m_radioAll.TabStop = true;
            this.m_radioAll.Text = "All (99999)";
            this.m_radioAll.UseVisualStyleBackColor = true;
            // 
            // m_btnScrollRight
            // 
            this.m_btnScrollRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnScrollRight.ArrowDirection = AltoReportScrollButton.Direction.Right;
            this.m_btnScrollRight.Location = new System.Drawing.Point(262, 0);
            this.m_btnScrollRight.Margin = new System.Windows.Forms.Padding(0);
            this.m_btnScrollRight.MaximumSize = new System.Drawing.Size(16, 19);
            this.m_btnScrollRight.MinimumSize = new System.Drawing.Size(16, 19);
            this.m_btnScrollRight.Name = "m_btnScrollRight";
            this.m_btnScrollRight.Size = new System.Drawing.Size(16, 19);
            this.m_btnScrollRight.TabIndex = 3;
            this.m_btnScrollRight.Text = "altoReportScrollButton1";
            this.m_btnScrollRight.UseVisualStyleBackColor = true;
            this.m_btnScrollRight.LocationChanged += new System.EventHandler(this.m_btnScrollRight_LocationChanged);
            // 
            // m_btnScrollLeft
            // 
            this.m_btnScrollLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.m_btnScrollLeft.ArrowDirection = AltoReportScrollButton.Direction.Left;
            this.m_btnScrollLeft.Location = new System.Drawing.Point(0, 0);
            this.m_btnScrollLeft.Margin = new System.Windows.Forms.Padding(0);
            this.m_btnScrollLeft.MaximumSize = new System.Drawing.Size(16, 19);
            this.m_btnScrollLeft.MinimumSize = new System.Drawing.Size(16, 19);
            this.m_btnScrollLeft.Name = "m_btnScrollLeft";
            this.m_btnScrollLeft.Size = new System.Drawing.Size(16, 19);
            this.m_btnScrollLeft.TabIndex = 1;
            this.m_btnScrollLeft.Text = "altoReportScrollButton1";
            this.m_btnScrollLeft.UseVisualStyleBackColor = true;
            // 
            // FindFileResultTabGroupPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.m_radioAll);
            this.Controls.Add(this.m_btnScrollRight);
            this.Controls.Add(this.m_btnScrollLeft);
            this.DoubleBuffered = true;
            this.MaximumSize = new System.Drawing.Size(1000, 19);
            this.MinimumSize = new System.Drawing.Size(0, 19);
            this.Name = "FindFileResultTabGroupPanel";
            this.Size = new System.Drawing.Size(378, 19);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private AltoReportScrollButton m_btnScrollLeft;
        private AltoReportScrollButton m_btnScrollRight;
        private FindFileResultTab m_radioAll;
    }
}
