namespace Alto
{
    partial class SofdecProjectSettingsForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SofdecProjectSettingsForm));
            this.m_lblRootFolder = new Alto.Controls.AltoLabel();
            this.m_txtRootFolder = new Alto.Controls.AltoTextBox();
            this.m_btnRootFolder = new Alto.Controls.AltoBorderingButton();
            this.m_chksfd2ewproj = new Alto.Controls.AltoCheckBox();
            this.m_chksfd2encprojh264 = new Alto.Controls.AltoCheckBox();
            this.m_chkUseSubfolder = new Alto.Controls.AltoCheckBox();
            this.m_lblRefLanguage = new Alto.Controls.AltoLabel();
            this.m_cmbRefLanguage = new Alto.Controls.AltoComboBox();
            this.m_btnCancel = new Alto.Controls.AltoButton();
            this.m_btnOk = new Alto.Controls.AltoButton();
            this.SuspendLayout();
            // 
            // m_lblRootFolder
            // 
            this.m_lblRootFolder.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblRootFolder.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblRootFolder.Location = new System.Drawing.Point(183, 23);
            this.m_lblRootFolder.Margin = new System.Windows.Forms.Padding(3);
            this.m_lblRootFolder.Name = "m_lblRootFolder";
            this.m_lblRootFolder.Size = new System.Drawing.Size(70, 19);
            this.m_lblRootFolder.TabIndex = 0;
            this.m_lblRootFolder.Text = "Root Folder";
            this.m_lblRootFolder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_txtRootFolder
            // 
            this.m_txtRootFolder.AcceptsReturn = false;
            this.m_txtRootFolder.AccetpsTab = false;
            this.m_txtRootFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtRootFolder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.m_txtRootFolder.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_txtRootFolder.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.m_txtRootFolder.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_txtRootFolder.ForeColor = System.Drawing.Color.White;
            this.m_txtRootFolder.HideSelection = true;
            this.m_txtRootFolder.Location = new System.Drawing.Point(259, 23);
            this.m_txtRootFolder.MaxLength = 32767;
            this.m_txtRootFolder.Modified = false;
            this.m_txtRootFolder.Multiline = false;
            this.m_txtRootFolder.Name = "m_txtRootFolder";
            this.m_txtRootFolder.PasswordChar = '\0';
            this.m_txtRootFolder.ReadOnly = true;
            this.m_txtRootFolder.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_txtRootFolder.SelectedText = "";
            this.m_txtRootFolder.SelectionLength = 0;
            this.m_txtRootFolder.SelectionStart = 0;
            this.m_txtRootFolder.Size = new System.Drawing.Size(343, 19);
            this.m_txtRootFolder.TabIndex = 1;
            this.m_txtRootFolder.TabStop = false;
            this.m_txtRootFolder.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_txtRootFolder.WordWrap = true;
            // 
            // m_btnRootFolder
            // 
            this.m_btnRootFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnRootFolder.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.Path;
            this.m_btnRootFolder.Location = new System.Drawing.Point(608, 23);
            this.m_btnRootFolder.Name = "m_btnRootFolder";
            this.m_btnRootFolder.Size = new System.Drawing.Size(19, 19);
            this.m_btnRootFolder.TabIndex = 2;
            this.m_btnRootFolder.Text = "...";
            this.m_btnRootFolder.UseVisualStyleBackColor = true;
            // 
            // m_chksfd2ewproj
            // 
            this.m_chksfd2ewproj.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_chksfd2ewproj.Location = new System.Drawing.Point(183, 78);
            this.m_chksfd2ewproj.MinimumSize = new System.Drawing.Size(0, 13);
            this.m_chksfd2ewproj.Name = "m_chksfd2ewproj";
            this.m_chksfd2ewproj.Size = new System.Drawing.Size(130, 18);
            this.m_chksfd2ewproj.TabIndex = 4;
            this.m_chksfd2ewproj.Text = "Process .sfd2ewproj";
            this.m_chksfd2ewproj.UseVisualStyleBackColor = true;
            // 
            // m_chksfd2encprojh264
            // 
            this.m_chksfd2encprojh264.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_chksfd2encprojh264.Location = new System.Drawing.Point(183, 102);
            this.m_chksfd2encprojh264.MinimumSize = new System.Drawing.Size(0, 13);
            this.m_chksfd2encprojh264.Name = "m_chksfd2encprojh264";
            this.m_chksfd2encprojh264.Size = new System.Drawing.Size(160, 18);
            this.m_chksfd2encprojh264.TabIndex = 5;
            this.m_chksfd2encprojh264.Text = "Process .sfd2encprojh264";
            this.m_chksfd2encprojh264.UseVisualStyleBackColor = true;
            // 
            // m_chkUseSubfolder
            // 
            this.m_chkUseSubfolder.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_chkUseSubfolder.Location = new System.Drawing.Point(183, 48);
            this.m_chkUseSubfolder.Margin = new System.Windows.Forms.Padding(3, 3, 3, 9);
            this.m_chkUseSubfolder.MinimumSize = new System.Drawing.Size(0, 13);
            this.m_chkUseSubfolder.Name = "m_chkUseSubfolder";
            this.m_chkUseSubfolder.Size = new System.Drawing.Size(126, 18);
            this.m_chkUseSubfolder.TabIndex = 3;
            this.m_chkUseSubfolder.Text = "Include subfolders";
            this.m_chkUseSubfolder.UseVisualStyleBackColor = true;
            // 
            // m_lblRefLanguage
            // 
            this.m_lblRefLanguage.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblRefLanguage.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblRefLanguage.Location = new System.Drawing.Point(180, 133);
            this.m_lblRefLanguage.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.m_lblRefLanguage.Name = "m_lblRefLanguage";
            this.m_lblRefLanguage.Size = new System.Drawing.Size(116, 21);
            this.m_lblRefLanguage.TabIndex = 6;
            this.m_lblRefLanguage.Text = "Reference language";
            this.m_lblRefLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_cmbRefLanguage
            // 
            this.m_cmbRefLanguage.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_cmbRefLanguage.DropDownHeight = 100;
            this.m_cmbRefLanguage.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_cmbRefLanguage.ForeColor = System.Drawing.Color.White;
            this.m_cmbRefLanguage.Location = new System.Drawing.Point(302, 133);
            this.m_cmbRefLanguage.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.m_cmbRefLanguage.Name = "m_cmbRefLanguage";
            this.m_cmbRefLanguage.SelectedIndex = -1;
            this.m_cmbRefLanguage.Size = new System.Drawing.Size(140, 21);
            this.m_cmbRefLanguage.TabIndex = 7;
            this.m_cmbRefLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmbRefLanguage.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnCancel.Kind = Alto.Controls.AltoButton.ButtonKind.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(554, 185);
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(73, 22);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(73, 22);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(73, 22);
            this.m_btnCancel.TabIndex = 9;
            this.m_btnCancel.Text = "Cancel";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // m_btnOk
            // 
            this.m_btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOk.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnOk.Kind = Alto.Controls.AltoButton.ButtonKind.OK;
            this.m_btnOk.Location = new System.Drawing.Point(475, 185);
            this.m_btnOk.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.m_btnOk.MaximumSize = new System.Drawing.Size(73, 22);
            this.m_btnOk.MinimumSize = new System.Drawing.Size(73, 22);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.Size = new System.Drawing.Size(73, 22);
            this.m_btnOk.TabIndex = 8;
            this.m_btnOk.Text = "OK";
            this.m_btnOk.UseVisualStyleBackColor = true;
            // 
            // SofdecProjectSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(650, 230);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOk);
            this.Controls.Add(this.m_cmbRefLanguage);
            this.Controls.Add(this.m_lblRefLanguage);
            this.Controls.Add(this.m_chkUseSubfolder);
            this.Controls.Add(this.m_chksfd2encprojh264);
            this.Controls.Add(this.m_chksfd2ewproj);
            this.Controls.Add(this.m_btnRootFolder);
            this.Controls.Add(this.m_txtRootFolder);
            this.Controls.Add(this.m_lblRootFolder);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SofdecProjectSettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SofdecProjectSettingsForm";
            this.ResumeLayout(false);

        }

        #endregion

        private Alto.Controls.AltoLabel m_lblRootFolder;
        private Alto.Controls.AltoTextBox m_txtRootFolder;
        private Alto.Controls.AltoBorderingButton m_btnRootFolder;
        private Alto.Controls.AltoCheckBox m_chksfd2ewproj;
        private Alto.Controls.AltoCheckBox m_chksfd2encprojh264;
        private Alto.Controls.AltoCheckBox m_chkUseSubfolder;
        private Alto.Controls.AltoLabel m_lblRefLanguage;
        private Alto.Controls.AltoComboBox m_cmbRefLanguage;
        private Alto.Controls.AltoButton m_btnCancel;
        private Alto.Controls.AltoButton m_btnOk;
    }
}
