namespace Alto
{
    partial class IdGenereateForm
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
            if (disposing && (components != null)) {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IdGenereateForm));
            this.m_picLanguages = new Alto.Controls.AltoPictureBox();
            this.m_listLanguages = new Alto.Controls.AltoListBox();
            this.m_btnListItemsChecksChange = new Alto.Controls.BatchRenamer.BatchRenamerAllFileCheckeButton();
            this.altoPictureBox1 = new Alto.Controls.AltoPictureBox();
            this.m_cmbTypeOfID = new Alto.Controls.AltoComboBox();
            this.altoPictureBox2 = new Alto.Controls.AltoPictureBox();
            this.m_cmbTypeOfFormat = new Alto.Controls.AltoComboBox();
            this.m_btnGenerate = new Alto.Controls.AltoButton();
            this.m_btnClose = new Alto.Controls.AltoButton();
            this.m_chkPerLanguage = new Alto.Controls.AltoCheckBox();
            this.altoLabel1 = new Alto.Controls.AltoLabel();
            this.altoLabel2 = new Alto.Controls.AltoLabel();
            this.m_pnlRadioButtonContainer = new Alto.Controls.AltoDoubleBufferedPanel();
            this.m_radioPrependingFolderName = new Alto.Controls.AltoRadioButton();
            this.m_radioUsingSubClasses = new Alto.Controls.AltoRadioButton();
            this.m_chkHexadecimal = new Alto.Controls.AltoCheckBox();
            this.m_chkLanguageMask = new Alto.Controls.AltoCheckBox();
            this.m_chkOpenAfterFile = new Alto.Controls.AltoCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_picLanguages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.altoPictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.altoPictureBox2)).BeginInit();
            this.m_pnlRadioButtonContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_picLanguages
            // 
            this.m_picLanguages.Image = global::Alto.Properties.Resources.FFFHeaderLanguages;
            this.m_picLanguages.Location = new System.Drawing.Point(183, 23);
            this.m_picLanguages.Name = "m_picLanguages";
            this.m_picLanguages.Size = new System.Drawing.Size(240, 20);
            this.m_picLanguages.TabIndex = 1;
            this.m_picLanguages.TabStop = false;
            // 
            // m_listLanguages
            // 
            this.m_listLanguages.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(47)))), ((int)(((byte)(64)))));
            this.m_listLanguages.ListBackColor = System.Drawing.Color.Empty;
            this.m_listLanguages.Location = new System.Drawing.Point(183, 49);
            this.m_listLanguages.Name = "m_listLanguages";
            this.m_listLanguages.Size = new System.Drawing.Size(240, 243);
            this.m_listLanguages.TabIndex = 0;
            // 
            // m_btnListItemsChecksChange
            // 
            this.m_btnListItemsChecksChange.CurrentMode = Alto.Controls.BatchRenamer.BatchRenamerAllFileCheckeButton.Mode.Deselect;
            this.m_btnListItemsChecksChange.Image = ((System.Drawing.Image)(resources.GetObject("m_btnListItemsChecksChange.Image")));
            this.m_btnListItemsChecksChange.Location = new System.Drawing.Point(350, 298);
            this.m_btnListItemsChecksChange.Name = "m_btnListItemsChecksChange";
            this.m_btnListItemsChecksChange.Size = new System.Drawing.Size(73, 22);
            this.m_btnListItemsChecksChange.TabIndex = 1;
            this.m_btnListItemsChecksChange.Text = "batchRenamerAllFileCheckeButton1";
            this.m_btnListItemsChecksChange.UseVisualStyleBackColor = true;
            // 
            // altoPictureBox1
            // 
            this.altoPictureBox1.Image = global::Alto.Properties.Resources.IGHeaderWhatTypeOfId;
            this.altoPictureBox1.Location = new System.Drawing.Point(446, 23);
            this.altoPictureBox1.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.altoPictureBox1.Name = "altoPictureBox1";
            this.altoPictureBox1.Size = new System.Drawing.Size(240, 20);
            this.altoPictureBox1.TabIndex = 10;
            this.altoPictureBox1.TabStop = false;
            // 
            // m_cmbTypeOfID
            // 
            this.m_cmbTypeOfID.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_cmbTypeOfID.DropDownHeight = 100;
            this.m_cmbTypeOfID.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_cmbTypeOfID.ForeColor = System.Drawing.Color.White;
            this.m_cmbTypeOfID.Items.AddRange(new string[] {
            "GUID",
            "Hash",
            "Index"});
            this.m_cmbTypeOfID.Location = new System.Drawing.Point(446, 49);
            this.m_cmbTypeOfID.Name = "m_cmbTypeOfID";
            this.m_cmbTypeOfID.SelectedIndex = -1;
            this.m_cmbTypeOfID.Size = new System.Drawing.Size(70, 21);
            this.m_cmbTypeOfID.TabIndex = 2;
            this.m_cmbTypeOfID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmbTypeOfID.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
            // 
            // altoPictureBox2
            // 
            this.altoPictureBox2.Image = global::Alto.Properties.Resources.IGHeaderExport;
            this.altoPictureBox2.Location = new System.Drawing.Point(446, 137);
            this.altoPictureBox2.Margin = new System.Windows.Forms.Padding(20, 20, 3, 3);
            this.altoPictureBox2.Name = "altoPictureBox2";
            this.altoPictureBox2.Size = new System.Drawing.Size(240, 20);
            this.altoPictureBox2.TabIndex = 11;
            this.altoPictureBox2.TabStop = false;
            // 
            // m_cmbTypeOfFormat
            // 
            this.m_cmbTypeOfFormat.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_cmbTypeOfFormat.DropDownHeight = 100;
            this.m_cmbTypeOfFormat.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_cmbTypeOfFormat.ForeColor = System.Drawing.Color.White;
            this.m_cmbTypeOfFormat.Items.AddRange(new string[] {
            "XML",
            "XLS",
            ".h (C/C++ Header file)",
            ".cs (C# Source file)"});
            this.m_cmbTypeOfFormat.Location = new System.Drawing.Point(477, 163);
            this.m_cmbTypeOfFormat.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.m_cmbTypeOfFormat.Name = "m_cmbTypeOfFormat";
            this.m_cmbTypeOfFormat.SelectedIndex = 0;
            this.m_cmbTypeOfFormat.Size = new System.Drawing.Size(140, 21);
            this.m_cmbTypeOfFormat.TabIndex = 6;
            this.m_cmbTypeOfFormat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmbTypeOfFormat.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
            // 
            // m_btnGenerate
            // 
            this.m_btnGenerate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnGenerate.Kind = Alto.Controls.AltoButton.ButtonKind.Generate;
            this.m_btnGenerate.Location = new System.Drawing.Point(534, 338);
            this.m_btnGenerate.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
            this.m_btnGenerate.MaximumSize = new System.Drawing.Size(73, 22);
            this.m_btnGenerate.MinimumSize = new System.Drawing.Size(73, 22);
            this.m_btnGenerate.Name = "m_btnGenerate";
            this.m_btnGenerate.Size = new System.Drawing.Size(73, 22);
            this.m_btnGenerate.TabIndex = 11;
            this.m_btnGenerate.Text = "altoButton1";
            this.m_btnGenerate.UseVisualStyleBackColor = true;
            this.m_btnGenerate.Click += new System.EventHandler(this.m_btnGenerate_Click);
            // 
            // m_btnClose
            // 
            this.m_btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnClose.Kind = Alto.Controls.AltoButton.ButtonKind.Close;
            this.m_btnClose.Location = new System.Drawing.Point(613, 338);
            this.m_btnClose.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
            this.m_btnClose.MaximumSize = new System.Drawing.Size(73, 22);
            this.m_btnClose.MinimumSize = new System.Drawing.Size(73, 22);
            this.m_btnClose.Name = "m_btnClose";
            this.m_btnClose.Size = new System.Drawing.Size(73, 22);
            this.m_btnClose.TabIndex = 12;
            this.m_btnClose.Text = "altoButton2";
            this.m_btnClose.UseVisualStyleBackColor = true;
            // 
            // m_chkPerLanguage
            // 
            this.m_chkPerLanguage.Checked = true;
            this.m_chkPerLanguage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_chkPerLanguage.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_chkPerLanguage.Location = new System.Drawing.Point(446, 190);
            this.m_chkPerLanguage.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.m_chkPerLanguage.MinimumSize = new System.Drawing.Size(0, 13);
            this.m_chkPerLanguage.Name = "m_chkPerLanguage";
            this.m_chkPerLanguage.Size = new System.Drawing.Size(165, 16);
            this.m_chkPerLanguage.TabIndex = 7;
            this.m_chkPerLanguage.Text = "Creating file per language";
            this.m_chkPerLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_chkPerLanguage.UseVisualStyleBackColor = true;
            // 
            // altoLabel1
            // 
            this.altoLabel1.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.altoLabel1.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.altoLabel1.Location = new System.Drawing.Point(446, 163);
            this.altoLabel1.Margin = new System.Windows.Forms.Padding(20, 3, 0, 3);
            this.altoLabel1.Name = "altoLabel1";
            this.altoLabel1.Size = new System.Drawing.Size(31, 21);
            this.altoLabel1.TabIndex = 5;
            this.altoLabel1.Text = "Type";
            this.altoLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // altoLabel2
            // 
            this.altoLabel2.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.altoLabel2.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.altoLabel2.Location = new System.Drawing.Point(446, 215);
            this.altoLabel2.Margin = new System.Windows.Forms.Padding(20, 6, 3, 3);
            this.altoLabel2.Name = "altoLabel2";
            this.altoLabel2.Size = new System.Drawing.Size(126, 14);
            this.altoLabel2.TabIndex = 8;
            this.altoLabel2.Text = "Resolve duplicate IDs";
            this.altoLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_pnlRadioButtonContainer
            // 
            this.m_pnlRadioButtonContainer.AutoSize = true;
            this.m_pnlRadioButtonContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_pnlRadioButtonContainer.Controls.Add(this.m_radioPrependingFolderName);
            this.m_pnlRadioButtonContainer.Controls.Add(this.m_radioUsingSubClasses);
            this.m_pnlRadioButtonContainer.Location = new System.Drawing.Point(446, 232);
            this.m_pnlRadioButtonContainer.Margin = new System.Windows.Forms.Padding(20, 0, 3, 3);
            this.m_pnlRadioButtonContainer.Name = "m_pnlRadioButtonContainer";
            this.m_pnlRadioButtonContainer.Size = new System.Drawing.Size(206, 38);
            this.m_pnlRadioButtonContainer.TabIndex = 9;
            // 
            // m_radioPrependingFolderName
            // 
            this.m_radioPrependingFolderName.AutoSize = true;
            this.m_radioPrependingFolderName.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_radioPrependingFolderName.Location = new System.Drawing.Point(0, 22);
            this.m_radioPrependingFolderName.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.m_radioPrependingFolderName.MaximumSize = new System.Drawing.Size(0, 16);
            this.m_radioPrependingFolderName.MinimumSize = new System.Drawing.Size(0, 16);
            this.m_radioPrependingFolderName.Name = "m_radioPrependingFolderName";
            this.m_radioPrependingFolderName.Size = new System.Drawing.Size(179, 16);
            this.m_radioPrependingFolderName.TabIndex = 1;
            this.m_radioPrependingFolderName.Text = "By prepending folder names";
            this.m_radioPrependingFolderName.UseVisualStyleBackColor = true;
            // 
            // m_radioUsingSubClasses
            // 
            this.m_radioUsingSubClasses.AutoSize = true;
            this.m_radioUsingSubClasses.Checked = true;
            this.m_radioUsingSubClasses.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_radioUsingSubClasses.Location = new System.Drawing.Point(0, 0);
            this.m_radioUsingSubClasses.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.m_radioUsingSubClasses.MaximumSize = new System.Drawing.Size(0, 16);
            this.m_radioUsingSubClasses.MinimumSize = new System.Drawing.Size(0, 16);
            this.m_radioUsingSubClasses.Name = "m_radioUsingSubClasses";
            this.m_radioUsingSubClasses.Size = new System.Drawing.Size(206, 16);
            this.m_radioUsingSubClasses.TabIndex = 0;
            this.m_radioUsingSubClasses.TabStop = true;
            this.m_radioUsingSubClasses.Text = "By using sub classes or elements";
            this.m_radioUsingSubClasses.UseVisualStyleBackColor = true;
            // 
            // m_chkHexadecimal
            // 
            this.m_chkHexadecimal.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_chkHexadecimal.Location = new System.Drawing.Point(446, 76);
            this.m_chkHexadecimal.MinimumSize = new System.Drawing.Size(0, 13);
            this.m_chkHexadecimal.Name = "m_chkHexadecimal";
            this.m_chkHexadecimal.Size = new System.Drawing.Size(95, 16);
            this.m_chkHexadecimal.TabIndex = 3;
            this.m_chkHexadecimal.Text = "Hexadecimal";
            this.m_chkHexadecimal.UseVisualStyleBackColor = true;
            this.m_chkHexadecimal.EnabledChanged += new System.EventHandler(this.TypeDetailCheckBox_EnabledChanged);
            // 
            // m_chkLanguageMask
            // 
            this.m_chkLanguageMask.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_chkLanguageMask.Location = new System.Drawing.Point(446, 98);
            this.m_chkLanguageMask.MinimumSize = new System.Drawing.Size(0, 13);
            this.m_chkLanguageMask.Name = "m_chkLanguageMask";
            this.m_chkLanguageMask.Size = new System.Drawing.Size(130, 16);
            this.m_chkLanguageMask.TabIndex = 4;
            this.m_chkLanguageMask.Text = "Use language mask";
            this.m_chkLanguageMask.UseVisualStyleBackColor = true;
            this.m_chkLanguageMask.EnabledChanged += new System.EventHandler(this.TypeDetailCheckBox_EnabledChanged);
            // 
            // m_chkOpenAfterFile
            // 
            this.m_chkOpenAfterFile.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_chkOpenAfterFile.Location = new System.Drawing.Point(446, 289);
            this.m_chkOpenAfterFile.Margin = new System.Windows.Forms.Padding(20, 16, 3, 3);
            this.m_chkOpenAfterFile.MinimumSize = new System.Drawing.Size(0, 13);
            this.m_chkOpenAfterFile.Name = "m_chkOpenAfterFile";
            this.m_chkOpenAfterFile.Size = new System.Drawing.Size(140, 16);
            this.m_chkOpenAfterFile.TabIndex = 10;
            this.m_chkOpenAfterFile.Text = "Open generated files";
            this.m_chkOpenAfterFile.UseVisualStyleBackColor = true;
            // 
            // IdGenereateForm
            // 
            this.AcceptButton = this.m_btnGenerate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.m_btnClose;
            this.ClientSize = new System.Drawing.Size(709, 383);
            this.Controls.Add(this.m_chkOpenAfterFile);
            this.Controls.Add(this.m_chkLanguageMask);
            this.Controls.Add(this.m_chkHexadecimal);
            this.Controls.Add(this.m_pnlRadioButtonContainer);
            this.Controls.Add(this.altoLabel2);
            this.Controls.Add(this.altoLabel1);
            this.Controls.Add(this.m_chkPerLanguage);
            this.Controls.Add(this.m_btnClose);
            this.Controls.Add(this.m_btnGenerate);
            this.Controls.Add(this.m_cmbTypeOfFormat);
            this.Controls.Add(this.altoPictureBox2);
            this.Controls.Add(this.m_cmbTypeOfID);
            this.Controls.Add(this.altoPictureBox1);
            this.Controls.Add(this.m_btnListItemsChecksChange);
            this.Controls.Add(this.m_listLanguages);
            this.Controls.Add(this.m_picLanguages);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IconImage = global::Alto.Properties.Resources.IdGeneratorIcon;
            this.Name = "IdGenereateForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "IdGenereateForm";
            ((System.ComponentModel.ISupportInitialize)(this.m_picLanguages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.altoPictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.altoPictureBox2)).EndInit();
            this.m_pnlRadioButtonContainer.ResumeLayout(false);
            this.m_pnlRadioButtonContainer.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Controls.AltoPictureBox m_picLanguages;
        private Controls.AltoListBox m_listLanguages;
        private Controls.BatchRenamer.BatchRenamerAllFileCheckeButton m_btnListItemsChecksChange;
        private Controls.AltoPictureBox altoPictureBox1;
        private Controls.AltoComboBox m_cmbTypeOfID;
        private Controls.AltoPictureBox altoPictureBox2;
        private Controls.AltoComboBox m_cmbTypeOfFormat;
        private Controls.AltoButton m_btnGenerate;
        private Controls.AltoButton m_btnClose;
        private Controls.AltoCheckBox m_chkPerLanguage;
        private Controls.AltoLabel altoLabel1;
        private Controls.AltoLabel altoLabel2;
        private Controls.AltoDoubleBufferedPanel m_pnlRadioButtonContainer;
        private Controls.AltoRadioButton m_radioPrependingFolderName;
        private Controls.AltoRadioButton m_radioUsingSubClasses;
        private Controls.AltoCheckBox m_chkHexadecimal;
        private Controls.AltoCheckBox m_chkLanguageMask;
        private Controls.AltoCheckBox m_chkOpenAfterFile;
    }
}
