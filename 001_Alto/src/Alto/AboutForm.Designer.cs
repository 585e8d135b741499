namespace Alto
{
    partial class AboutForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
            this.m_btnFacebook = new Alto.Controls.AltoButton();
            this.m_btnTwitter = new Alto.Controls.AltoButton();
            this.m_btnLinkedIn = new Alto.Controls.AltoButton();
            this.m_btnWebSite = new Alto.Controls.AltoButton();
            this.m_btnYouTube = new Alto.Controls.AltoButton();
            this.m_btnCylerel = new Alto.Controls.AltoButton();
            this.m_btnAltoStudio = new Alto.Controls.AltoButton();
            this.m_btnClose = new Alto.Controls.AltoButton();
            this.m_vsScroller = new Alto.Controls.AltoVScroller();
            this.m_btnInstagram = new Alto.Controls.AltoButton();
            this.SuspendLayout();
            // 
            // m_btnFacebook
            // 
            this.m_btnFacebook.BackColor = System.Drawing.Color.FromArgb(44, 45, 49);
            this.m_btnFacebook.FocusedRectangleColor = System.Drawing.Color.Transparent;
            this.m_btnFacebook.FocusedRectanglePadding = new System.Windows.Forms.Padding(0);
            this.m_btnFacebook.ForeDisabledImage = null;
            this.m_btnFacebook.ForeHotImage = global::Alto.Properties.Resources.ALTO_ABOUT_FACEBOOK_HOVER;
            this.m_btnFacebook.ForeNormalImage = global::Alto.Properties.Resources.ALTO_ABOUT_FACEBOOK_NORMAL;
            this.m_btnFacebook.ForePressedImage = global::Alto.Properties.Resources.ALTO_ABOUT_FACEBOOK_PRESSED;
            this.m_btnFacebook.Image = global::Alto.Properties.Resources.ALTO_ABOUT_FACEBOOK_NORMAL;
            this.m_btnFacebook.Kind = Alto.Controls.AltoButton.ButtonKind.UserSetting;
            this.m_btnFacebook.Location = new System.Drawing.Point(189, 400);
            this.m_btnFacebook.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.m_btnFacebook.MaximumSize = new System.Drawing.Size(28, 28);
            this.m_btnFacebook.MinimumSize = new System.Drawing.Size(28, 28);
            this.m_btnFacebook.Name = "m_btnFacebook";
            this.m_btnFacebook.Size = new System.Drawing.Size(28, 28);
            this.m_btnFacebook.TabIndex = 0;
            this.m_btnFacebook.TabStop = false;
            this.m_btnFacebook.Text = "altoButton1";
            this.m_btnFacebook.UseVisualStyleBackColor = false;
            this.m_btnFacebook.Click += new System.EventHandler(this.m_btnFacebook_Click);
            // 
            // m_btnTwitter
            // 
            this.m_btnTwitter.BackColor = System.Drawing.Color.FromArgb(44, 45, 49);
            this.m_btnTwitter.FocusedRectangleColor = System.Drawing.Color.Transparent;
            this.m_btnTwitter.FocusedRectanglePadding = new System.Windows.Forms.Padding(0);
            this.m_btnTwitter.ForeDisabledImage = null;
            this.m_btnTwitter.ForeHotImage = global::Alto.Properties.Resources.ALTO_ABOUT_TWITTER_HOVER;
            this.m_btnTwitter.ForeNormalImage = global::Alto.Properties.Resources.ALTO_ABOUT_TWITTER_NORMAL;
            this.m_btnTwitter.ForePressedImage = global::Alto.Properties.Resources.ALTO_ABOUT_TWITTER_PRESSED;
            this.m_btnTwitter.Image = global::Alto.Properties.Resources.ALTO_ABOUT_TWITTER_NORMAL;
            this.m_btnTwitter.Kind = Alto.Controls.AltoButton.ButtonKind.UserSetting;
            this.m_btnTwitter.Location = new System.Drawing.Point(151, 400);
            this.m_btnTwitter.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.m_btnTwitter.MaximumSize = new System.Drawing.Size(28, 28);
            this.m_btnTwitter.MinimumSize = new System.Drawing.Size(28, 28);
            this.m_btnTwitter.Name = "m_btnTwitter";
            this.m_btnTwitter.Size = new System.Drawing.Size(28, 28);
            this.m_btnTwitter.TabIndex = 0;
            this.m_btnTwitter.TabStop = false;
            this.m_btnTwitter.Text = "altoButton1";
            this.m_btnTwitter.UseVisualStyleBackColor = false;
            this.m_btnTwitter.Click += new System.EventHandler(this.m_btnTwitter_Click);
            // 
            // m_btnLinkedIn
            // 
            this.m_btnLinkedIn.BackColor = System.Drawing.Color.FromArgb(44, 45, 49);
            this.m_btnLinkedIn.FocusedRectangleColor = System.Drawing.Color.Transparent;
            this.m_btnLinkedIn.FocusedRectanglePadding = new System.Windows.Forms.Padding(0);
            this.m_btnLinkedIn.ForeDisabledImage = null;
            this.m_btnLinkedIn.ForeHotImage = global::Alto.Properties.Resources.ALTO_ABOUT_LINKEDIN_HOVER;
            this.m_btnLinkedIn.ForeNormalImage = global::Alto.Properties.Resources.ALTO_ABOUT_LINKEDIN_NORMAL;
            this.m_btnLinkedIn.ForePressedImage = global::Alto.Properties.Resources.ALTO_ABOUT_LINKEDIN_PRESSED;
            this.m_btnLinkedIn.Image = global::Alto.Properties.Resources.ALTO_ABOUT_LINKEDIN_NORMAL;
            this.m_btnLinkedIn.Kind = Alto.Controls.AltoButton.ButtonKind.UserSetting;
            this.m_btnLinkedIn.Location = new System.Drawing.Point(229, 400);
            this.m_btnLinkedIn.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.m_btnLinkedIn.MaximumSize = new System.Drawing.Size(28, 28);
            this.m_btnLinkedIn.MinimumSize = new System.Drawing.Size(28, 28);
            this.m_btnLinkedIn.Name = "m_btnLinkedIn";
            this.m_btnLinkedIn.Size = new System.Drawing.Size(28, 28);
            this.m_btnLinkedIn.TabIndex = 0;
            this.m_btnLinkedIn.TabStop = false;
            this.m_btnLinkedIn.Text = "altoButton1";
            this.m_btnLinkedIn.UseVisualStyleBackColor = false;
            this.m_btnLinkedIn.Click += new System.EventHandler(this.m_btnLinkedIn_Click);
            // 
            // m_btnWebSite
            // 
            this.m_btnWebSite.BackColor = System.Drawing.Color.FromArgb(44, 45, 49);
            this.m_btnWebSite.FocusedRectangleColor = System.Drawing.Color.Transparent;
            this.m_btnWebSite.FocusedRectanglePadding = new System.Windows.Forms.Padding(0);
            this.m_btnWebSite.ForeDisabledImage = null;
            this.m_btnWebSite.ForeHotImage = global::Alto.Properties.Resources.ALTO_ABOUT_WEBSITE_HOVER;
            this.m_btnWebSite.ForeNormalImage = global::Alto.Properties.Resources.ALTO_ABOUT_WEBSITE_NORMAL;
            this.m_btnWebSite.ForePressedImage = global::Alto.Properties.Resources.ALTO_ABOUT_WEBSITE_PRESSED;
            this.m_btnWebSite.Image = global::Alto.Properties.Resources.ALTO_ABOUT_WEBSITE_NORMAL;
            this.m_btnWebSite.Kind = Alto.Controls.AltoButton.ButtonKind.UserSetting;
            this.m_btnWebSite.Location = new System.Drawing.Point(272, 400);
            this.m_btnWebSite.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.m_btnWebSite.MaximumSize = new System.Drawing.Size(28, 28);
            this.m_btnWebSite.MinimumSize = new System.Drawing.Size(28, 28);
            this.m_btnWebSite.Name = "m_btnWebSite";
            this.m_btnWebSite.Size = new System.Drawing.Size(28, 28);
            this.m_btnWebSite.TabIndex = 0;
            this.m_btnWebSite.TabStop = false;
            this.m_btnWebSite.Text = "altoButton1";
            this.m_btnWebSite.UseVisualStyleBackColor = false;
            this.m_btnWebSite.Click += new System.EventHandler(this.m_btnWebSite_Click);
            // 
            // m_btnYouTube
            // 
            this.m_btnYouTube.BackColor = System.Drawing.Color.FromArgb(44, 45, 49);
            this.m_btnYouTube.FocusedRectangleColor = System.Drawing.Color.Transparent;
            this.m_btnYouTube.FocusedRectanglePadding = new System.Windows.Forms.Padding(0);
            this.m_btnYouTube.ForeDisabledImage = null;
            this.m_btnYouTube.ForeHotImage = global::Alto.Properties.Resources.ALTO_ABOUT_YOUTUBE_HOVER;
            this.m_btnYouTube.ForeNormalImage = global::Alto.Properties.Resources.ALTO_ABOUT_YOUTUBE_NORMAL;
            this.m_btnYouTube.ForePressedImage = global::Alto.Properties.Resources.ALTO_ABOUT_YOUTUBE_PRESSED;
            this.m_btnYouTube.Image = global::Alto.Properties.Resources.ALTO_ABOUT_YOUTUBE_NORMAL;
            this.m_btnYouTube.Kind = Alto.Controls.AltoButton.ButtonKind.UserSetting;
            this.m_btnYouTube.Location = new System.Drawing.Point(104, 400);
            this.m_btnYouTube.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.m_btnYouTube.MaximumSize = new System.Drawing.Size(28, 28);
            this.m_btnYouTube.MinimumSize = new System.Drawing.Size(28, 28);
            this.m_btnYouTube.Name = "m_btnYouTube";
            this.m_btnYouTube.Size = new System.Drawing.Size(28, 28);
            this.m_btnYouTube.TabIndex = 0;
            this.m_btnYouTube.TabStop = false;
            this.m_btnYouTube.Text = "altoButton1";
            this.m_btnYouTube.UseVisualStyleBackColor = false;
            this.m_btnYouTube.Click += new System.EventHandler(this.m_btnYouTube_Click);
            // 
            // m_btnCylerel
            // 
            this.m_btnCylerel.BackColor = System.Drawing.Color.FromArgb(44, 45, 49);
            this.m_btnCylerel.FocusedRectangleColor = System.Drawing.Color.Transparent;
            this.m_btnCylerel.FocusedRectanglePadding = new System.Windows.Forms.Padding(0);
            this.m_btnCylerel.ForeDisabledImage = null;
            this.m_btnCylerel.ForeHotImage = global::Alto.Properties.Resources.ALTO_ABOUT_TSUGILOGO_HOVER;
            this.m_btnCylerel.ForeNormalImage = global::Alto.Properties.Resources.ALTO_ABOUT_TSUGILOGO_NORMAL;
            this.m_btnCylerel.ForePressedImage = global::Alto.Properties.Resources.ALTO_ABOUT_TSUGILOGO_HOVER;
            this.m_btnCylerel.Image = global::Alto.Properties.Resources.ALTO_ABOUT_TSUGILOGO_NORMAL;
            this.m_btnCylerel.Kind = Alto.Controls.AltoButton.ButtonKind.UserSetting;
            this.m_btnCylerel.Location = new System.Drawing.Point(10, 8);
            this.m_btnCylerel.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.m_btnCylerel.MaximumSize = new System.Drawing.Size(49, 22);
            this.m_btnCylerel.MinimumSize = new System.Drawing.Size(49, 22);
            this.m_btnCylerel.Name = "m_btnCylerel";
            this.m_btnCylerel.Size = new System.Drawing.Size(49, 22);
            this.m_btnCylerel.TabIndex = 0;
            this.m_btnCylerel.Text = "altoButton1";
            this.m_btnCylerel.UseVisualStyleBackColor = false;
            this.m_btnCylerel.Click += new System.EventHandler(this.m_btnCylerel_Click);
            // 
            // m_btnAltoStudio
            // 
            this.m_btnAltoStudio.BackColor = System.Drawing.Color.FromArgb(44, 45, 49);
            this.m_btnAltoStudio.FocusedRectangleColor = System.Drawing.Color.Transparent;
            this.m_btnAltoStudio.FocusedRectanglePadding = new System.Windows.Forms.Padding(0);
            this.m_btnAltoStudio.ForeDisabledImage = null;
            this.m_btnAltoStudio.ForeHotImage = global::Alto.Properties.Resources.ALTO_ABOUT_ALTOSTUDIO_HOVER;
            this.m_btnAltoStudio.ForeNormalImage = global::Alto.Properties.Resources.ALTO_ABOUT_ALTOSTUDIO_NORMAL;
            this.m_btnAltoStudio.ForePressedImage = global::Alto.Properties.Resources.ALTO_ABOUT_ALTOSTUDIO_HOVER;
            this.m_btnAltoStudio.Image = global::Alto.Properties.Resources.ALTO_ABOUT_ALTOSTUDIO_NORMAL;
            this.m_btnAltoStudio.Kind = Alto.Controls.AltoButton.ButtonKind.UserSetting;
            this.m_btnAltoStudio.Location = new System.Drawing.Point(73, 42);
            this.m_btnAltoStudio.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.m_btnAltoStudio.MaximumSize = new System.Drawing.Size(290, 57);
            this.m_btnAltoStudio.MinimumSize = new System.Drawing.Size(290, 57);
            this.m_btnAltoStudio.Name = "m_btnAltoStudio";
            this.m_btnAltoStudio.Size = new System.Drawing.Size(290, 57);
            this.m_btnAltoStudio.TabIndex = 0;
            this.m_btnAltoStudio.Text = "altoButton2";
            this.m_btnAltoStudio.UseVisualStyleBackColor = false;
            this.m_btnAltoStudio.Click += new System.EventHandler(this.m_btnAltoStudio_Click);
            // 
            // m_btnClose
            // 
            this.m_btnClose.BackColor = System.Drawing.Color.FromArgb(44, 45, 49);
            this.m_btnClose.FocusedRectangleColor = System.Drawing.Color.Transparent;
            this.m_btnClose.FocusedRectanglePadding = new System.Windows.Forms.Padding(0);
            this.m_btnClose.ForeDisabledImage = null;
            this.m_btnClose.ForeHotImage = global::Alto.Properties.Resources.ALTO_CLOSE_BTN_HOVER;
            this.m_btnClose.ForeNormalImage = global::Alto.Properties.Resources.ALTO_CLOSE_BTN_NORMAL;
            this.m_btnClose.ForePressedImage = global::Alto.Properties.Resources.ALTO_CLOSE_BTN_SELECTED;
            this.m_btnClose.Image = global::Alto.Properties.Resources.ALTO_CLOSE_BTN_NORMAL;
            this.m_btnClose.Kind = Alto.Controls.AltoButton.ButtonKind.UserSetting;
            this.m_btnClose.Location = new System.Drawing.Point(422, 5);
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
            // m_vsScroller
            // 
            this.m_vsScroller.FirstVisible = ((ulong)(0ul));
            this.m_vsScroller.FullRange = ((ulong)(100ul));
            this.m_vsScroller.LargeIncrement = 10;
            this.m_vsScroller.Location = new System.Drawing.Point(362, 152);
            this.m_vsScroller.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.m_vsScroller.Name = "m_vsScroller";
            this.m_vsScroller.Size = new System.Drawing.Size(23, 167);
            this.m_vsScroller.SmallIncrement = ((long)(1));
            this.m_vsScroller.TabIndex = 8;
            this.m_vsScroller.ThumbHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(127)))), ((int)(((byte)(146)))));
            this.m_vsScroller.ThumbNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(97)))), ((int)(((byte)(107)))), ((int)(((byte)(127)))));
            this.m_vsScroller.ThumbSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(151)))), ((int)(((byte)(170)))));
            this.m_vsScroller.TrackColor = System.Drawing.Color.FromArgb(63, 73, 91);
            this.m_vsScroller.VisibleRange = ((ulong)(50ul));
            this.m_vsScroller.PositionChanged += new System.EventHandler(this.m_vsScroller_PositionChanged);
            // 
            // m_btnInstagram
            // 
            this.m_btnInstagram.BackColor = System.Drawing.Color.FromArgb(44, 45, 49);
            this.m_btnInstagram.FocusedRectangleColor = System.Drawing.Color.Transparent;
            this.m_btnInstagram.FocusedRectanglePadding = new System.Windows.Forms.Padding(0);
            this.m_btnInstagram.ForeDisabledImage = null;
            this.m_btnInstagram.ForeHotImage = global::Alto.Properties.Resources.ALTO_ABOUT_INSTAGRAM_HOVER;
            this.m_btnInstagram.ForeNormalImage = global::Alto.Properties.Resources.ALTO_ABOUT_INSTAGRAM_NORMAL;
            this.m_btnInstagram.ForePressedImage = global::Alto.Properties.Resources.ALTO_ABOUT_INSTAGRAM_PRESSED;
            this.m_btnInstagram.Image = global::Alto.Properties.Resources.ALTO_ABOUT_INSTAGRAM_NORMAL;
            this.m_btnInstagram.Kind = Alto.Controls.AltoButton.ButtonKind.UserSetting;
            this.m_btnInstagram.Location = new System.Drawing.Point(314, 400);
            this.m_btnInstagram.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.m_btnInstagram.MaximumSize = new System.Drawing.Size(28, 28);
            this.m_btnInstagram.MinimumSize = new System.Drawing.Size(28, 28);
            this.m_btnInstagram.Name = "m_btnInstagram";
            this.m_btnInstagram.Size = new System.Drawing.Size(28, 28);
            this.m_btnInstagram.TabIndex = 0;
            this.m_btnInstagram.TabStop = false;
            this.m_btnInstagram.Text = "altoButton1";
            this.m_btnInstagram.UseVisualStyleBackColor = false;
            this.m_btnInstagram.Click += new System.EventHandler(this.m_btnInstagram_Click);
            // 
            // AboutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(41, 55, 72);
            this.ClientSize = new System.Drawing.Size(446, 450);
            this.Controls.Add(this.m_vsScroller);
            this.Controls.Add(this.m_btnClose);
            this.Controls.Add(this.m_btnAltoStudio);
            this.Controls.Add(this.m_btnCylerel);
            this.Controls.Add(this.m_btnYouTube);
            this.Controls.Add(this.m_btnInstagram);
            this.Controls.Add(this.m_btnWebSite);
            this.Controls.Add(this.m_btnLinkedIn);
            this.Controls.Add(this.m_btnTwitter);
            this.Controls.Add(this.m_btnFacebook);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(41, 55, 72);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "AboutForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AboutForm";
            this.Load += new System.EventHandler(this.AboutForm_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.AboutForm_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AboutForm_KeyDown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AboutForm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.AboutForm_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.AboutForm_MouseUp);
            this.ResumeLayout(false);

        }

        #endregion

        private Alto.Controls.AltoButton m_btnFacebook;
        private Alto.Controls.AltoButton m_btnTwitter;
        private Alto.Controls.AltoButton m_btnLinkedIn;
        private Alto.Controls.AltoButton m_btnWebSite;
        private Alto.Controls.AltoButton m_btnYouTube;
        private Alto.Controls.AltoButton m_btnCylerel;
        private Alto.Controls.AltoButton m_btnAltoStudio;
        private Alto.Controls.AltoButton m_btnClose;
        private Alto.Controls.AltoVScroller m_vsScroller;
        private Alto.Controls.AltoButton m_btnInstagram;
    }
}
