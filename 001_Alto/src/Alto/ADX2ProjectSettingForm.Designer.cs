namespace Alto
{
	partial class ADX2ProjectSettingForm
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Managed Resources Disposing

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

		#endregion

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ADX2ProjectSettingForm));
			this.m_btnOk = new Alto.Controls.AltoButton();
			this.m_btnCancel = new Alto.Controls.AltoButton();
			this.m_txtProjectPath = new Alto.Controls.AltoTextBox();
			this.m_btnShowProjectFileBrowser = new Alto.Controls.AltoBorderingButton();
			this.m_pnlLanguageSettings = new Alto.Controls.AltoPanel();
			this.m_cbRefLanguage = new Alto.Controls.AltoComboBox();
			this.m_cbCategory = new Alto.Controls.AltoComboBox();
			this.m_lblAdx2FileName = new Alto.Controls.AltoLabel();
			this.m_labelLanguageName = new Alto.Controls.AltoLabel();
			this.m_labelRefLanguage = new Alto.Controls.AltoLabel();
			this.m_labelCategory = new Alto.Controls.AltoLabel();
			this.m_labelFolderName = new Alto.Controls.AltoLabel();
			this.m_labelPrefix = new Alto.Controls.AltoLabel();
			this.m_labelSuffix = new Alto.Controls.AltoLabel();
			this.m_listCueSheets = new Alto.Controls.AltoListBox();
			this.m_lblCueSheetsList = new Alto.Controls.AltoLabel();
			this.m_btnCheckChangAllCueSheets = new Alto.Controls.BatchRenamer.BatchRenamerAllFileCheckeButton();
			this.SuspendLayout();
			// 
			// m_btnOk
			// 
			this.m_btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_btnOk.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_btnOk.Kind = Alto.Controls.AltoButton.ButtonKind.OK;
			this.m_btnOk.Location = new System.Drawing.Point(428, 491);
			this.m_btnOk.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.m_btnOk.MaximumSize = new System.Drawing.Size(73, 22);
			this.m_btnOk.MinimumSize = new System.Drawing.Size(73, 22);
			this.m_btnOk.Name = "m_btnOk";
			this.m_btnOk.Size = new System.Drawing.Size(73, 22);
			this.m_btnOk.TabIndex = 13;
			this.m_btnOk.Text = "OK";
			this.m_btnOk.UseVisualStyleBackColor = true;
			// 
			// m_btnCancel
			// 
			this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btnCancel.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_btnCancel.Kind = Alto.Controls.AltoButton.ButtonKind.Cancel;
			this.m_btnCancel.Location = new System.Drawing.Point(507, 491);
			this.m_btnCancel.Margin = new System.Windows.Forms.Padding(3, 10, 15, 3);
			this.m_btnCancel.MaximumSize = new System.Drawing.Size(73, 22);
			this.m_btnCancel.MinimumSize = new System.Drawing.Size(73, 22);
			this.m_btnCancel.Name = "m_btnCancel";
			this.m_btnCancel.Size = new System.Drawing.Size(73, 22);
			this.m_btnCancel.TabIndex = 14;
			this.m_btnCancel.Text = "Cancel";
			this.m_btnCancel.UseVisualStyleBackColor = true;
			// 
			// m_txtProjectPath
			// 
			this.m_txtProjectPath.AcceptsReturn = false;
			this.m_txtProjectPath.AccetpsTab = false;
			this.m_txtProjectPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_txtProjectPath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.m_txtProjectPath.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
			this.m_txtProjectPath.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
			this.m_txtProjectPath.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_txtProjectPath.ForeColor = System.Drawing.Color.White;
			this.m_txtProjectPath.HideSelection = true;
			this.m_txtProjectPath.Location = new System.Drawing.Point(261, 20);
			this.m_txtProjectPath.MaxLength = 32767;
			this.m_txtProjectPath.Modified = false;
			this.m_txtProjectPath.Multiline = false;
			this.m_txtProjectPath.Name = "m_txtProjectPath";
			this.m_txtProjectPath.PasswordChar = '\0';
			this.m_txtProjectPath.ReadOnly = true;
			this.m_txtProjectPath.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.m_txtProjectPath.SelectedText = "";
			this.m_txtProjectPath.SelectionLength = 0;
			this.m_txtProjectPath.SelectionStart = 0;
			this.m_txtProjectPath.Size = new System.Drawing.Size(294, 19);
			this.m_txtProjectPath.TabIndex = 1;
			this.m_txtProjectPath.TabStop = false;
			this.m_txtProjectPath.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_txtProjectPath.WordWrap = true;
			// 
			// m_btnShowProjectFileBrowser
			// 
			this.m_btnShowProjectFileBrowser.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.m_btnShowProjectFileBrowser.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.Path;
			this.m_btnShowProjectFileBrowser.Location = new System.Drawing.Point(561, 20);
			this.m_btnShowProjectFileBrowser.Margin = new System.Windows.Forms.Padding(3, 15, 15, 3);
			this.m_btnShowProjectFileBrowser.Name = "m_btnShowProjectFileBrowser";
			this.m_btnShowProjectFileBrowser.Size = new System.Drawing.Size(19, 19);
			this.m_btnShowProjectFileBrowser.TabIndex = 2;
			this.m_btnShowProjectFileBrowser.Text = "...";
			this.m_btnShowProjectFileBrowser.UseVisualStyleBackColor = true;
			this.m_btnShowProjectFileBrowser.Click += new System.EventHandler(this.m_btnShowProjectFileBrowser_Click);
			// 
			// m_pnlLanguageSettings
			// 
			this.m_pnlLanguageSettings.Enabled = false;
			this.m_pnlLanguageSettings.Location = new System.Drawing.Point(186, 74);
			this.m_pnlLanguageSettings.Margin = new System.Windows.Forms.Padding(3, 0, 3, 15);
			this.m_pnlLanguageSettings.Name = "m_pnlLanguageSettings";
			this.m_pnlLanguageSettings.Size = new System.Drawing.Size(394, 152);
			this.m_pnlLanguageSettings.TabIndex = 7;
			this.m_pnlLanguageSettings.WhenDisabledScrollBarVisibleMode = Alto.Controls.AltoPanel.DisabledScrollBarVisibleMode.VerticalOnly;
			// 
			// m_cbRefLanguage
			// 
			this.m_cbRefLanguage.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
			this.m_cbRefLanguage.DropDownHeight = 100;
			this.m_cbRefLanguage.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_cbRefLanguage.ForeColor = System.Drawing.Color.White;
			this.m_cbRefLanguage.Location = new System.Drawing.Point(306, 244);
			this.m_cbRefLanguage.Name = "m_cbRefLanguage";
			this.m_cbRefLanguage.SelectedIndex = -1;
			this.m_cbRefLanguage.Size = new System.Drawing.Size(120, 21);
			this.m_cbRefLanguage.TabIndex = 9;
			this.m_cbRefLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.m_cbRefLanguage.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
			// 
			// m_cbCategory
			// 
			this.m_cbCategory.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
			this.m_cbCategory.DropDownHeight = 100;
			this.m_cbCategory.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_cbCategory.ForeColor = System.Drawing.Color.White;
			this.m_cbCategory.Location = new System.Drawing.Point(306, 271);
			this.m_cbCategory.Name = "m_cbCategory";
			this.m_cbCategory.SelectedIndex = -1;
			this.m_cbCategory.Size = new System.Drawing.Size(120, 21);
			this.m_cbCategory.TabIndex = 11;
			this.m_cbCategory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.m_cbCategory.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
			// 
			// m_lblAdx2FileName
			// 
			this.m_lblAdx2FileName.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
			this.m_lblAdx2FileName.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_lblAdx2FileName.Location = new System.Drawing.Point(183, 20);
			this.m_lblAdx2FileName.Name = "m_lblAdx2FileName";
			this.m_lblAdx2FileName.Size = new System.Drawing.Size(72, 19);
			this.m_lblAdx2FileName.TabIndex = 0;
			this.m_lblAdx2FileName.Text = "Project Path";
			this.m_lblAdx2FileName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// m_labelLanguageName
			// 
			this.m_labelLanguageName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			this.m_labelLanguageName.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
			this.m_labelLanguageName.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_labelLanguageName.ForeColor = System.Drawing.Color.White;
			this.m_labelLanguageName.Location = new System.Drawing.Point(186, 54);
			this.m_labelLanguageName.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.m_labelLanguageName.Name = "m_labelLanguageName";
			this.m_labelLanguageName.Size = new System.Drawing.Size(150, 20);
			this.m_labelLanguageName.TabIndex = 3;
			this.m_labelLanguageName.Text = "Name";
			this.m_labelLanguageName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// m_labelRefLanguage
			// 
			this.m_labelRefLanguage.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
			this.m_labelRefLanguage.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_labelRefLanguage.Location = new System.Drawing.Point(183, 244);
			this.m_labelRefLanguage.Name = "m_labelRefLanguage";
			this.m_labelRefLanguage.Size = new System.Drawing.Size(117, 21);
			this.m_labelRefLanguage.TabIndex = 8;
			this.m_labelRefLanguage.Text = "Reference Language";
			this.m_labelRefLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// m_labelCategory
			// 
			this.m_labelCategory.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
			this.m_labelCategory.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_labelCategory.Location = new System.Drawing.Point(183, 271);
			this.m_labelCategory.Name = "m_labelCategory";
			this.m_labelCategory.Size = new System.Drawing.Size(117, 21);
			this.m_labelCategory.TabIndex = 10;
			this.m_labelCategory.Text = "Category";
			this.m_labelCategory.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// m_labelFolderName
			// 
			this.m_labelFolderName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
			this.m_labelFolderName.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
			this.m_labelFolderName.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_labelFolderName.ForeColor = System.Drawing.Color.White;
			this.m_labelFolderName.Location = new System.Drawing.Point(337, 54);
			this.m_labelFolderName.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.m_labelFolderName.Name = "m_labelFolderName";
			this.m_labelFolderName.Size = new System.Drawing.Size(100, 20);
			this.m_labelFolderName.TabIndex = 4;
			this.m_labelFolderName.Text = "Folder";
			this.m_labelFolderName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// m_labelPrefix
			// 
			this.m_labelPrefix.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.m_labelPrefix.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
			this.m_labelPrefix.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_labelPrefix.ForeColor = System.Drawing.Color.White;
			this.m_labelPrefix.Location = new System.Drawing.Point(438, 54);
			this.m_labelPrefix.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.m_labelPrefix.Name = "m_labelPrefix";
			this.m_labelPrefix.Size = new System.Drawing.Size(60, 20);
			this.m_labelPrefix.TabIndex = 5;
			this.m_labelPrefix.Text = "Prefix";
			this.m_labelPrefix.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// m_labelSuffix
			// 
			this.m_labelSuffix.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.m_labelSuffix.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
			this.m_labelSuffix.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_labelSuffix.ForeColor = System.Drawing.Color.White;
			this.m_labelSuffix.Location = new System.Drawing.Point(499, 54);
			this.m_labelSuffix.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.m_labelSuffix.Name = "m_labelSuffix";
			this.m_labelSuffix.Size = new System.Drawing.Size(60, 20);
			this.m_labelSuffix.TabIndex = 6;
			this.m_labelSuffix.Text = "Suffix";
			this.m_labelSuffix.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// m_listCueSheets
			// 
			this.m_listCueSheets.BackColor = System.Drawing.Color.FromArgb(32, 47, 64);
			this.m_listCueSheets.Enabled = false;
			this.m_listCueSheets.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_listCueSheets.ForeColor = System.Drawing.Color.White;
			this.m_listCueSheets.ItemXOffset = 0;
			this.m_listCueSheets.ListBackColor = System.Drawing.Color.Empty;
			this.m_listCueSheets.Location = new System.Drawing.Point(306, 298);
			this.m_listCueSheets.Name = "m_listCueSheets";
			this.m_listCueSheets.Size = new System.Drawing.Size(274, 152);
			this.m_listCueSheets.TabIndex = 12;
			// 
			// m_lblCueSheetsList
			// 
			this.m_lblCueSheetsList.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
			this.m_lblCueSheetsList.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_lblCueSheetsList.Location = new System.Drawing.Point(183, 298);
			this.m_lblCueSheetsList.Name = "m_lblCueSheetsList";
			this.m_lblCueSheetsList.Size = new System.Drawing.Size(117, 21);
			this.m_lblCueSheetsList.TabIndex = 15;
			this.m_lblCueSheetsList.Text = "CueSheets";
			this.m_lblCueSheetsList.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// m_btnCheckChangAllCueSheets
			// 
			this.m_btnCheckChangAllCueSheets.CurrentMode = Alto.Controls.BatchRenamer.BatchRenamerAllFileCheckeButton.Mode.Select;
			this.m_btnCheckChangAllCueSheets.Image = ((System.Drawing.Image)(resources.GetObject("m_btnCheckChangAllCueSheets.Image")));
			this.m_btnCheckChangAllCueSheets.Location = new System.Drawing.Point(306, 456);
			this.m_btnCheckChangAllCueSheets.Name = "m_btnCheckChangAllCueSheets";
			this.m_btnCheckChangAllCueSheets.Size = new System.Drawing.Size(73, 22);
			this.m_btnCheckChangAllCueSheets.TabIndex = 16;
			this.m_btnCheckChangAllCueSheets.Text = "batchRenamerAllFileCheckeButton1";
			this.m_btnCheckChangAllCueSheets.UseVisualStyleBackColor = true;
			// 
			// ADX2ProjectSettingForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(615, 536);
			this.Controls.Add(this.m_btnCheckChangAllCueSheets);
			this.Controls.Add(this.m_lblCueSheetsList);
			this.Controls.Add(this.m_listCueSheets);
			this.Controls.Add(this.m_labelSuffix);
			this.Controls.Add(this.m_labelPrefix);
			this.Controls.Add(this.m_labelFolderName);
			this.Controls.Add(this.m_labelCategory);
			this.Controls.Add(this.m_labelRefLanguage);
			this.Controls.Add(this.m_labelLanguageName);
			this.Controls.Add(this.m_lblAdx2FileName);
			this.Controls.Add(this.m_cbCategory);
			this.Controls.Add(this.m_cbRefLanguage);
			this.Controls.Add(this.m_pnlLanguageSettings);
			this.Controls.Add(this.m_btnShowProjectFileBrowser);
			this.Controls.Add(this.m_txtProjectPath);
			this.Controls.Add(this.m_btnCancel);
			this.Controls.Add(this.m_btnOk);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ADX2ProjectSettingForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ADX2ProjectSettingForm";
			this.ResumeLayout(false);

		}

		#endregion

		private Controls.AltoButton m_btnOk;
		private Controls.AltoButton m_btnCancel;
		private Controls.AltoTextBox m_txtProjectPath;
		private Controls.AltoBorderingButton m_btnShowProjectFileBrowser;
		private Controls.AltoPanel m_pnlLanguageSettings;
		private Controls.AltoComboBox m_cbRefLanguage;
		private Controls.AltoComboBox m_cbCategory;
		private Controls.AltoLabel m_lblAdx2FileName;
		private Controls.AltoLabel m_labelLanguageName;
		private Controls.AltoLabel m_labelRefLanguage;
		private Controls.AltoLabel m_labelCategory;
		private Controls.AltoLabel m_labelFolderName;
		private Controls.AltoLabel m_labelPrefix;
		private Controls.AltoLabel m_labelSuffix;
		private Controls.AltoListBox m_listCueSheets;
		private Controls.AltoLabel m_lblCueSheetsList;
		private Controls.BatchRenamer.BatchRenamerAllFileCheckeButton m_btnCheckChangAllCueSheets;
	}
}
