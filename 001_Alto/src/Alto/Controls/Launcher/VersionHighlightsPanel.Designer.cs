namespace Alto.Controls.Launcher
{
	partial class VersionHighlightsPanel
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
			if ( disposing && (components != null) ) {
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
			this.m_lblRead = new System.Windows.Forms.Label();
			this.m_lnkVersionOverview = new System.Windows.Forms.LinkLabel();
			this.m_lblOr = new System.Windows.Forms.Label();
			this.m_lnkReleaseNotes = new System.Windows.Forms.LinkLabel();
			this.m_lblForMoreDetails = new System.Windows.Forms.Label();
			this.m_picHeader = new System.Windows.Forms.PictureBox();
			this.m_pnlListContainer = new Alto.Controls.Launcher.LauncherCustomPanel();
			((System.ComponentModel.ISupportInitialize)(this.m_picHeader)).BeginInit();
			this.SuspendLayout();
			// 
			// m_lblRead
			// 
			this.m_lblRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.m_lblRead.AutoSize = true;
			this.m_lblRead.Location = new System.Drawing.Point(3, 59);
			this.m_lblRead.Margin = new System.Windows.Forms.Padding(3, 6, 0, 3);
			this.m_lblRead.Name = "m_lblRead";
			this.m_lblRead.Size = new System.Drawing.Size(35, 14);
			this.m_lblRead.TabIndex = 1;
			this.m_lblRead.Text = "Read";
			this.m_lblRead.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_lnkVersionOverview
			// 
			this.m_lnkVersionOverview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.m_lnkVersionOverview.AutoSize = true;
			this.m_lnkVersionOverview.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			this.m_lnkVersionOverview.Location = new System.Drawing.Point(38, 59);
			this.m_lnkVersionOverview.Margin = new System.Windows.Forms.Padding(0, 6, 0, 3);
			this.m_lnkVersionOverview.Name = "m_lnkVersionOverview";
			this.m_lnkVersionOverview.Size = new System.Drawing.Size(132, 14);
			this.m_lnkVersionOverview.TabIndex = 2;
			this.m_lnkVersionOverview.TabStop = true;
			this.m_lnkVersionOverview.Text = "the full documentation";
			// 
			// m_lblOr
			// 
			this.m_lblOr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.m_lblOr.AutoSize = true;
			this.m_lblOr.Location = new System.Drawing.Point(170, 59);
			this.m_lblOr.Margin = new System.Windows.Forms.Padding(0, 6, 0, 3);
			this.m_lblOr.Name = "m_lblOr";
			this.m_lblOr.Size = new System.Drawing.Size(18, 14);
			this.m_lblOr.TabIndex = 3;
			this.m_lblOr.Text = "or";
			this.m_lblOr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_lnkReleaseNotes
			// 
			this.m_lnkReleaseNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.m_lnkReleaseNotes.AutoSize = true;
			this.m_lnkReleaseNotes.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			this.m_lnkReleaseNotes.Location = new System.Drawing.Point(188, 59);
			this.m_lnkReleaseNotes.Margin = new System.Windows.Forms.Padding(0, 6, 0, 3);
			this.m_lnkReleaseNotes.Name = "m_lnkReleaseNotes";
			this.m_lnkReleaseNotes.Size = new System.Drawing.Size(104, 14);
			this.m_lnkReleaseNotes.TabIndex = 4;
			this.m_lnkReleaseNotes.TabStop = true;
			this.m_lnkReleaseNotes.Text = "the release notes";
			// 
			// m_lblForMoreDetails
			// 
			this.m_lblForMoreDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.m_lblForMoreDetails.AutoSize = true;
			this.m_lblForMoreDetails.Location = new System.Drawing.Point(292, 59);
			this.m_lblForMoreDetails.Margin = new System.Windows.Forms.Padding(0, 6, 0, 3);
			this.m_lblForMoreDetails.Name = "m_lblForMoreDetails";
			this.m_lblForMoreDetails.Size = new System.Drawing.Size(98, 14);
			this.m_lblForMoreDetails.TabIndex = 5;
			this.m_lblForMoreDetails.Text = "for more details.";
			this.m_lblForMoreDetails.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_picHeader
			// 
			this.m_picHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_picHeader.Location = new System.Drawing.Point(0, 0);
			this.m_picHeader.Name = "m_picHeader";
			this.m_picHeader.Size = new System.Drawing.Size(392, 20);
			this.m_picHeader.TabIndex = 9;
			this.m_picHeader.TabStop = false;
			// 
			// m_pnlListContainer
			// 
			this.m_pnlListContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_pnlListContainer.AutoScroll = true;
			this.m_pnlListContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(47)))), ((int)(((byte)(64)))));
			this.m_pnlListContainer.IsDownMouseLeft = false;
			this.m_pnlListContainer.Location = new System.Drawing.Point(0, 26);
			this.m_pnlListContainer.Name = "m_pnlListContainer";
			this.m_pnlListContainer.Size = new System.Drawing.Size(392, 24);
			this.m_pnlListContainer.TabIndex = 0;
			// 
			// VersionHighlightsPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.m_picHeader);
			this.Controls.Add(this.m_pnlListContainer);
			this.Controls.Add(this.m_lblForMoreDetails);
			this.Controls.Add(this.m_lnkReleaseNotes);
			this.Controls.Add(this.m_lblOr);
			this.Controls.Add(this.m_lnkVersionOverview);
			this.Controls.Add(this.m_lblRead);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "VersionHighlightsPanel";
			this.Size = new System.Drawing.Size(392, 76);
			((System.ComponentModel.ISupportInitialize)(this.m_picHeader)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		private LauncherCustomPanel m_pnlListContainer;
		private System.Windows.Forms.Label m_lblRead;
		private System.Windows.Forms.LinkLabel m_lnkVersionOverview;
		private System.Windows.Forms.Label m_lblOr;
		private System.Windows.Forms.LinkLabel m_lnkReleaseNotes;
		private System.Windows.Forms.Label m_lblForMoreDetails;
		private System.Windows.Forms.PictureBox m_picHeader;
	}
}
