namespace Alto.Controls
{
    partial class WaveInfoControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelSampleRate = new System.Windows.Forms.Label();
            this.m_labelBitDepth = new System.Windows.Forms.Label();
            this.m_labelChannels = new System.Windows.Forms.Label();
            this.m_labelDuration = new System.Windows.Forms.Label();
            this.m_txtSampleRate = new System.Windows.Forms.Label();
            this.m_txtBitDepth = new System.Windows.Forms.Label();
            this.m_txtChannels = new System.Windows.Forms.Label();
            this.m_txtDuration = new System.Windows.Forms.Label();
            this.m_labelFileSize = new System.Windows.Forms.Label();
            this.m_labelModified = new System.Windows.Forms.Label();
            this.m_txtFileSize = new System.Windows.Forms.Label();
            this.m_txtDateModified = new System.Windows.Forms.Label();
            this.m_txtFileName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_labelSampleRate
            // 
            this.m_labelSampleRate.AutoSize = true;
            this.m_labelSampleRate.Font = new System.Drawing.Font("Calibri", 8.5F);
            this.m_labelSampleRate.ForeColor = System.Drawing.Color.White;
            this.m_labelSampleRate.Location = new System.Drawing.Point(11, 30);
            this.m_labelSampleRate.Name = "m_labelSampleRate";
            this.m_labelSampleRate.Size = new System.Drawing.Size(79, 14);
            this.m_labelSampleRate.TabIndex = 0;
            this.m_labelSampleRate.Text = "Sample Rate:";
            // 
            // m_labelBitDepth
            // 
            this.m_labelBitDepth.AutoSize = true;
            this.m_labelBitDepth.Font = new System.Drawing.Font("Calibri", 8.5F);
            this.m_labelBitDepth.ForeColor = System.Drawing.Color.White;
            this.m_labelBitDepth.Location = new System.Drawing.Point(29, 42);
            this.m_labelBitDepth.Name = "m_labelBitDepth";
            this.m_labelBitDepth.Size = new System.Drawing.Size(61, 14);
            this.m_labelBitDepth.TabIndex = 0;
            this.m_labelBitDepth.Text = "Bit Depth:";
            // 
            // m_labelChannels
            // 
            this.m_labelChannels.AutoSize = true;
            this.m_labelChannels.Font = new System.Drawing.Font("Calibri", 8.5F);
            this.m_labelChannels.ForeColor = System.Drawing.Color.White;
            this.m_labelChannels.Location = new System.Drawing.Point(29, 55);
            this.m_labelChannels.Name = "m_labelChannels";
            this.m_labelChannels.Size = new System.Drawing.Size(61, 14);
            this.m_labelChannels.TabIndex = 0;
            this.m_labelChannels.Text = "Channels:";
            // 
            // m_labelDuration
            // 
            this.m_labelDuration.AutoSize = true;
            this.m_labelDuration.Font = new System.Drawing.Font("Calibri", 8.5F);
            this.m_labelDuration.ForeColor = System.Drawing.Color.White;
            this.m_labelDuration.Location = new System.Drawing.Point(197, 55);
            this.m_labelDuration.Name = "m_labelDuration";
            this.m_labelDuration.Size = new System.Drawing.Size(57, 14);
            this.m_labelDuration.TabIndex = 0;
            this.m_labelDuration.Text = "Duration:";
            // 
            // m_txtSampleRate
            // 
            this.m_txtSampleRate.AutoSize = true;
            this.m_txtSampleRate.Font = new System.Drawing.Font("Calibri", 8.5F);
            this.m_txtSampleRate.ForeColor = System.Drawing.Color.White;
            this.m_txtSampleRate.Location = new System.Drawing.Point(92, 30);
            this.m_txtSampleRate.Name = "m_txtSampleRate";
            this.m_txtSampleRate.Size = new System.Drawing.Size(19, 14);
            this.m_txtSampleRate.TabIndex = 0;
            this.m_txtSampleRate.Text = "---";
            // 
            // m_txtBitDepth
            // 
            this.m_txtBitDepth.AutoSize = true;
            this.m_txtBitDepth.Font = new System.Drawing.Font("Calibri", 8.5F);
            this.m_txtBitDepth.ForeColor = System.Drawing.Color.White;
            this.m_txtBitDepth.Location = new System.Drawing.Point(92, 42);
            this.m_txtBitDepth.Name = "m_txtBitDepth";
            this.m_txtBitDepth.Size = new System.Drawing.Size(19, 14);
            this.m_txtBitDepth.TabIndex = 0;
            this.m_txtBitDepth.Text = "---";
            // 
            // m_txtChannels
            // 
            this.m_txtChannels.AutoSize = true;
            this.m_txtChannels.Font = new System.Drawing.Font("Calibri", 8.5F);
            this.m_txtChannels.ForeColor = System.Drawing.Color.White;
            this.m_txtChannels.Location = new System.Drawing.Point(92, 55);
            this.m_txtChannels.Name = "m_txtChannels";
            this.m_txtChannels.Size = new System.Drawing.Size(19, 14);
            this.m_txtChannels.TabIndex = 0;
            this.m_txtChannels.Text = "---";
            // 
            // m_txtDuration
            // 
            this.m_txtDuration.AutoSize = true;
            this.m_txtDuration.Font = new System.Drawing.Font("Calibri", 8.5F);
            this.m_txtDuration.ForeColor = System.Drawing.Color.White;
            this.m_txtDuration.Location = new System.Drawing.Point(255, 55);
            this.m_txtDuration.Name = "m_txtDuration";
            this.m_txtDuration.Size = new System.Drawing.Size(19, 14);
            this.m_txtDuration.TabIndex = 0;
            this.m_txtDuration.Text = "---";
            // 
            // m_labelFileSize
            // 
            this.m_labelFileSize.AutoSize = true;
            this.m_labelFileSize.Font = new System.Drawing.Font("Calibri", 8.5F);
            this.m_labelFileSize.ForeColor = System.Drawing.Color.White;
            this.m_labelFileSize.Location = new System.Drawing.Point(198, 30);
            this.m_labelFileSize.Name = "m_labelFileSize";
            this.m_labelFileSize.Size = new System.Drawing.Size(56, 14);
            this.m_labelFileSize.TabIndex = 0;
            this.m_labelFileSize.Text = "File Size:";
            // 
            // m_labelModified
            // 
            this.m_labelModified.AutoSize = true;
            this.m_labelModified.Font = new System.Drawing.Font("Calibri", 8.5F);
            this.m_labelModified.ForeColor = System.Drawing.Color.White;
            this.m_labelModified.Location = new System.Drawing.Point(196, 42);
            this.m_labelModified.Name = "m_labelModified";
            this.m_labelModified.Size = new System.Drawing.Size(58, 14);
            this.m_labelModified.TabIndex = 0;
            this.m_labelModified.Text = "Modified:";
            // 
            // m_txtFileSize
            // 
            this.m_txtFileSize.AutoSize = true;
            this.m_txtFileSize.Font = new System.Drawing.Font("Calibri", 8.5F);
            this.m_txtFileSize.ForeColor = System.Drawing.Color.White;
            this.m_txtFileSize.Location = new System.Drawing.Point(255, 30);
            this.m_txtFileSize.Name = "m_txtFileSize";
            this.m_txtFileSize.Size = new System.Drawing.Size(19, 14);
            this.m_txtFileSize.TabIndex = 0;
            this.m_txtFileSize.Text = "---";
            // 
            // m_txtDateModified
            // 
            this.m_txtDateModified.AutoSize = true;
            this.m_txtDateModified.Font = new System.Drawing.Font("Calibri", 8.5F);
            this.m_txtDateModified.ForeColor = System.Drawing.Color.White;
            this.m_txtDateModified.Location = new System.Drawing.Point(255, 42);
            this.m_txtDateModified.Name = "m_txtDateModified";
            this.m_txtDateModified.Size = new System.Drawing.Size(19, 14);
            this.m_txtDateModified.TabIndex = 0;
            this.m_txtDateModified.Text = "---";
            // 
            // m_txtFileName
            // 
            this.m_txtFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtFileName.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_txtFileName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(183)))), ((int)(((byte)(190)))));
            this.m_txtFileName.Location = new System.Drawing.Point(12, 8);
            this.m_txtFileName.Margin = new System.Windows.Forms.Padding(3, 0, 12, 0);
            this.m_txtFileName.Name = "m_txtFileName";
            this.m_txtFileName.Size = new System.Drawing.Size(346, 13);
            this.m_txtFileName.TabIndex = 0;
            this.m_txtFileName.Text = "---";
            this.m_txtFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // WaveInfoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(94)))), ((int)(((byte)(111)))));
            this.Controls.Add(this.m_txtDuration);
            this.Controls.Add(this.m_labelDuration);
            this.Controls.Add(this.m_txtChannels);
            this.Controls.Add(this.m_labelChannels);
            this.Controls.Add(this.m_txtDateModified);
            this.Controls.Add(this.m_txtBitDepth);
            this.Controls.Add(this.m_txtFileSize);
            this.Controls.Add(this.m_txtSampleRate);
            this.Controls.Add(this.m_labelModified);
            this.Controls.Add(this.m_labelBitDepth);
            this.Controls.Add(this.m_labelFileSize);
            this.Controls.Add(this.m_labelSampleRate);
            this.Controls.Add(this.m_txtFileName);
            this.Name = "WaveInfoControl";
            this.Size = new System.Drawing.Size(370, 81);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label m_labelSampleRate;
        private System.Windows.Forms.Label m_labelBitDepth;
        private System.Windows.Forms.Label m_labelChannels;
        private System.Windows.Forms.Label m_labelDuration;
        private System.Windows.Forms.Label m_txtSampleRate;
        private System.Windows.Forms.Label m_txtBitDepth;
        private System.Windows.Forms.Label m_txtChannels;
        private System.Windows.Forms.Label m_txtDuration;
        private System.Windows.Forms.Label m_labelFileSize;
        private System.Windows.Forms.Label m_labelModified;
        private System.Windows.Forms.Label m_txtFileSize;
        private System.Windows.Forms.Label m_txtDateModified;
        private System.Windows.Forms.Label m_txtFileName;

    }
}
