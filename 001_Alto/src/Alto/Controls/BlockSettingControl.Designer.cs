namespace Alto.Controls
{
    partial class BlockSettingControl
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BlockSettingControl));
            this.m_labelBlockName = new System.Windows.Forms.Label();
            this.m_labelInterva = new System.Windows.Forms.Label();
            this.m_labelMsec = new System.Windows.Forms.Label();
            this.m_picLogo = new System.Windows.Forms.PictureBox();
            this.m_btnExport = new InteractiveDialogueExportButton();
            this.m_btnRandomPlay = new BlockPlay.InteractiveDialogueRandomPlayButton();
            this.m_btnSequencialPlay = new BlockPlay.InteractiveDialogueSequencePlayButton();
            this.m_btnPlay = new InteractiveDialoguePlayButton();
            this.m_pnlOuter = new AltoDoubleBufferedPanel();
            this.m_pnlInner = new AltoDoubleBufferedPanel();
            this.m_scrollHori = new AltoHScrollBar();
            this.m_scrollVert = new AltoVScrollBar();
            this.m_nudMsec = new AltoNumericUpDown();
            this.m_cbLanguage = new AltoComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_picLogo)).BeginInit();
            this.m_pnlOuter.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelBlockName
            // 
            this.m_labelBlockName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelBlockName.AutoEllipsis = true;
            this.m_labelBlockName.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelBlockName.ForeColor = System.Drawing.Color.White;
            this.m_labelBlockName.Location = new System.Drawing.Point(33, 3);
            this.m_labelBlockName.Margin = new System.Windows.Forms.Padding(0, 3, 6, 0);
            this.m_labelBlockName.Name = "m_labelBlockName";
            this.m_labelBlockName.Size = new System.Drawing.Size(767, 30);
            this.m_labelBlockName.TabIndex = 1;
            this.m_labelBlockName.Text = "label1";
            this.m_labelBlockName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelInterva
            // 
            this.m_labelInterva.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelInterva.ForeColor = System.Drawing.Color.White;
            this.m_labelInterva.Location = new System.Drawing.Point(176, 48);
            this.m_labelInterva.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.m_labelInterva.Name = "m_labelInterva";
            this.m_labelInterva.Size = new System.Drawing.Size(49, 21);
            this.m_labelInterva.TabIndex = 3;
            this.m_labelInterva.Text = "Interval";
            this.m_labelInterva.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_labelMsec
            // 
            this.m_labelMsec.AutoSize = true;
            this.m_labelMsec.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelMsec.ForeColor = System.Drawing.Color.White;
            this.m_labelMsec.Location = new System.Drawing.Point(295, 56);
            this.m_labelMsec.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.m_labelMsec.Name = "m_labelMsec";
            this.m_labelMsec.Size = new System.Drawing.Size(32, 13);
            this.m_labelMsec.TabIndex = 5;
            this.m_labelMsec.Text = "msec";
            this.m_labelMsec.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // m_picLogo
            // 
            this.m_picLogo.Image = global::Alto.Properties.Resources.BSCIcon;
            this.m_picLogo.Location = new System.Drawing.Point(3, 3);
            this.m_picLogo.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.m_picLogo.Name = "m_picLogo";
            this.m_picLogo.Size = new System.Drawing.Size(30, 30);
            this.m_picLogo.TabIndex = 0;
            this.m_picLogo.TabStop = false;
            this.m_picLogo.Visible = false;
            // 
            // m_btnExport
            // 
            this.m_btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnExport.Image = ((System.Drawing.Image)(resources.GetObject("m_btnExport.Image")));
            this.m_btnExport.Location = new System.Drawing.Point(669, 48);
            this.m_btnExport.Name = "m_btnExport";
            this.m_btnExport.Size = new System.Drawing.Size(120, 21);
            this.m_btnExport.TabIndex = 9;
            this.m_btnExport.Text = "interactiveDialogueExportButton1";
            this.m_btnExport.UseVisualStyleBackColor = true;
            // 
            // m_btnRandomPlay
            // 
            this.m_btnRandomPlay.Image = ((System.Drawing.Image)(resources.GetObject("m_btnRandomPlay.Image")));
            this.m_btnRandomPlay.Location = new System.Drawing.Point(511, 48);
            this.m_btnRandomPlay.Name = "m_btnRandomPlay";
            this.m_btnRandomPlay.Size = new System.Drawing.Size(86, 21);
            this.m_btnRandomPlay.TabIndex = 8;
            this.m_btnRandomPlay.Text = "interactiveDialogueRandomPlayButton1";
            this.m_btnRandomPlay.UseVisualStyleBackColor = true;
            // 
            // m_btnSequencialPlay
            // 
            this.m_btnSequencialPlay.Image = ((System.Drawing.Image)(resources.GetObject("m_btnSequencialPlay.Image")));
            this.m_btnSequencialPlay.Location = new System.Drawing.Point(415, 48);
            this.m_btnSequencialPlay.Name = "m_btnSequencialPlay";
            this.m_btnSequencialPlay.Size = new System.Drawing.Size(90, 21);
            this.m_btnSequencialPlay.TabIndex = 7;
            this.m_btnSequencialPlay.UseVisualStyleBackColor = true;
            // 
            // m_btnPlay
            // 
            this.m_btnPlay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.m_btnPlay.Image = ((System.Drawing.Image)(resources.GetObject("m_btnPlay.Image")));
            this.m_btnPlay.Location = new System.Drawing.Point(333, 48);
            this.m_btnPlay.Name = "m_btnPlay";
            this.m_btnPlay.Size = new System.Drawing.Size(76, 21);
            this.m_btnPlay.TabIndex = 6;
            this.m_btnPlay.UseVisualStyleBackColor = false;
            // 
            // m_pnlOuter
            // 
            this.m_pnlOuter.AllowDrop = true;
            this.m_pnlOuter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_pnlOuter.Controls.Add(this.m_pnlInner);
            this.m_pnlOuter.Location = new System.Drawing.Point(3, 82);
            this.m_pnlOuter.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.m_pnlOuter.Name = "m_pnlOuter";
            this.m_pnlOuter.Size = new System.Drawing.Size(786, 226);
            this.m_pnlOuter.TabIndex = 10;
            // 
            // m_pnlInner
            // 
            this.m_pnlInner.AllowDrop = true;
            this.m_pnlInner.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_pnlInner.AutoSize = true;
            this.m_pnlInner.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_pnlInner.Location = new System.Drawing.Point(0, 0);
            this.m_pnlInner.Margin = new System.Windows.Forms.Padding(0);
            this.m_pnlInner.Name = "m_pnlInner";
            this.m_pnlInner.Size = new System.Drawing.Size(0, 0);
            this.m_pnlInner.TabIndex = 11;
            this.m_pnlInner.TabStop = true;
            // 
            // m_scrollHori
            // 
            this.m_scrollHori.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_scrollHori.ArrowHoverColro = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(171)))), ((int)(((byte)(183)))));
            this.m_scrollHori.ArrowNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
            this.m_scrollHori.ArrowPressedColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(226)))));
            this.m_scrollHori.Enabled = false;
            this.m_scrollHori.LargeChange = 10;
            this.m_scrollHori.Location = new System.Drawing.Point(3, 314);
            this.m_scrollHori.Margin = new System.Windows.Forms.Padding(3, 3, 11, 3);
            this.m_scrollHori.Maximum = 100;
            this.m_scrollHori.Minimum = 0;
            this.m_scrollHori.MinimumThumbWidth = 1;
            this.m_scrollHori.Name = "m_scrollHori";
            this.m_scrollHori.Size = new System.Drawing.Size(786, 8);
            this.m_scrollHori.SmallChange = 1;
            this.m_scrollHori.TabIndex = 13;
            this.m_scrollHori.TabStop = false;
            this.m_scrollHori.ThumbMovedColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(160)))), ((int)(((byte)(172)))));
            this.m_scrollHori.ThumbNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
            this.m_scrollHori.TrackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(73)))), ((int)(((byte)(90)))));
            this.m_scrollHori.Value = 0;
            // 
            // m_scrollVert
            // 
            this.m_scrollVert.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_scrollVert.ArrowHoverColro = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(171)))), ((int)(((byte)(183)))));
            this.m_scrollVert.ArrowNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
            this.m_scrollVert.ArrowPressedColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(226)))));
            this.m_scrollVert.Enabled = false;
            this.m_scrollVert.LargeChange = 10;
            this.m_scrollVert.Location = new System.Drawing.Point(795, 82);
            this.m_scrollVert.Margin = new System.Windows.Forms.Padding(3, 10, 3, 11);
            this.m_scrollVert.Maximum = 100;
            this.m_scrollVert.Minimum = 0;
            this.m_scrollVert.MinimumThumbHeight = 1;
            this.m_scrollVert.Name = "m_scrollVert";
            this.m_scrollVert.Size = new System.Drawing.Size(8, 226);
            this.m_scrollVert.SmallChange = 1;
            this.m_scrollVert.TabIndex = 12;
            this.m_scrollVert.TabStop = false;
            this.m_scrollVert.ThumbMovedColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(160)))), ((int)(((byte)(172)))));
            this.m_scrollVert.ThumbNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
            this.m_scrollVert.TrackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(73)))), ((int)(((byte)(90)))));
            this.m_scrollVert.Value = 0;
            // 
            // m_nudMsec
            // 
            this.m_nudMsec.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
            this.m_nudMsec.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_nudMsec.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.m_nudMsec.ButtonBackgroundColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(13)))), ((int)(((byte)(13)))));
            this.m_nudMsec.ButtonBackgroundColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(23)))), ((int)(((byte)(23)))));
            this.m_nudMsec.ButtonTriagnleColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(139)))), ((int)(((byte)(18)))));
            this.m_nudMsec.ButtonTriangleColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(169)))), ((int)(((byte)(135)))));
            this.m_nudMsec.ButtonWidth = 14;
            this.m_nudMsec.CallValueChangedEventDuringInput = true;
            this.m_nudMsec.Enabled = false;
            this.m_nudMsec.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_nudMsec.ForeColor = System.Drawing.Color.White;
            this.m_nudMsec.Location = new System.Drawing.Point(225, 50);
            this.m_nudMsec.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.m_nudMsec.Maximum = 1000D;
            this.m_nudMsec.Minimum = 0D;
            this.m_nudMsec.Name = "m_nudMsec";
            this.m_nudMsec.ReadOnly = false;
            this.m_nudMsec.Size = new System.Drawing.Size(70, 19);
            this.m_nudMsec.TabIndex = 4;
            this.m_nudMsec.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_nudMsec.Value = 0D;
            this.m_nudMsec.ValueChanged += new ValueChangedEventHandler(this.m_nudMsec_ValueChanged);
            // 
            // m_cbLanguage
            // 
            this.m_cbLanguage.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_cbLanguage.DropDownHeight = 100;
            this.m_cbLanguage.Enabled = false;
            this.m_cbLanguage.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_cbLanguage.ForeColor = System.Drawing.Color.White;
            this.m_cbLanguage.Location = new System.Drawing.Point(6, 48);
            this.m_cbLanguage.Margin = new System.Windows.Forms.Padding(6, 15, 3, 3);
            this.m_cbLanguage.Name = "m_cbLanguage";
            this.m_cbLanguage.SelectedIndex = -1;
            this.m_cbLanguage.Size = new System.Drawing.Size(167, 21);
            this.m_cbLanguage.TabIndex = 2;
            this.m_cbLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cbLanguage.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
            // 
            // BlockSettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.m_btnExport);
            this.Controls.Add(this.m_btnRandomPlay);
            this.Controls.Add(this.m_btnSequencialPlay);
            this.Controls.Add(this.m_btnPlay);
            this.Controls.Add(this.m_pnlOuter);
            this.Controls.Add(this.m_scrollHori);
            this.Controls.Add(this.m_scrollVert);
            this.Controls.Add(this.m_labelMsec);
            this.Controls.Add(this.m_nudMsec);
            this.Controls.Add(this.m_labelInterva);
            this.Controls.Add(this.m_cbLanguage);
            this.Controls.Add(this.m_labelBlockName);
            this.Controls.Add(this.m_picLogo);
            this.DoubleBuffered = true;
            this.Name = "BlockSettingControl";
            this.Size = new System.Drawing.Size(806, 325);
            ((System.ComponentModel.ISupportInitialize)(this.m_picLogo)).EndInit();
            this.m_pnlOuter.ResumeLayout(false);
            this.m_pnlOuter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox m_picLogo;
        private System.Windows.Forms.Label m_labelBlockName;
        private AltoComboBox m_cbLanguage;
        private System.Windows.Forms.Label m_labelInterva;
        private AltoNumericUpDown m_nudMsec;
        private System.Windows.Forms.Label m_labelMsec;
        private AltoVScrollBar m_scrollVert;
        private AltoHScrollBar m_scrollHori;
        private AltoDoubleBufferedPanel m_pnlOuter;
        private AltoDoubleBufferedPanel m_pnlInner;
        private InteractiveDialoguePlayButton m_btnPlay;
        private BlockPlay.InteractiveDialogueSequencePlayButton m_btnSequencialPlay;
        private BlockPlay.InteractiveDialogueRandomPlayButton m_btnRandomPlay;
        private InteractiveDialogueExportButton m_btnExport;
    }
}
