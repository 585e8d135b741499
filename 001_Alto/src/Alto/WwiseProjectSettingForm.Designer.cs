namespace Alto
{
    partial class WwiseProjectSettingForm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WwiseProjectSettingForm));
            this.m_txtProjectPath = new Alto.Controls.AltoTextBox();
            this.m_btnProjectPath = new Alto.Controls.AltoBorderingButton();
            this.m_pnlLanguageSetting = new Alto.Controls.AltoPanel();
            this.m_cbRefLanguage = new Alto.Controls.AltoComboBox();
            this.m_btnOk = new Alto.Controls.AltoButton();
            this.m_btnCancel = new Alto.Controls.AltoButton();
            this.m_labelProjectPath = new Alto.Controls.AltoLabel();
            this.m_labelLanguageSetting = new Alto.Controls.AltoLabel();
            this.m_labelRefLanguage = new Alto.Controls.AltoLabel();
            this.SuspendLayout();
            // 
            // m_txtProjectPath
            // 
            this.m_txtProjectPath.AcceptsReturn = false;
            this.m_txtProjectPath.AccetpsTab = false;
            this.m_txtProjectPath.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.m_txtProjectPath.BorderColor1 = System.Drawing.Color.FromArgb(76, 87, 101);
            this.m_txtProjectPath.BorderColor2 = System.Drawing.Color.FromArgb(41, 55, 72);
            this.m_txtProjectPath.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_txtProjectPath.ForeColor = System.Drawing.Color.White;
            this.m_txtProjectPath.HideSelection = true;
            this.m_txtProjectPath.Location = new System.Drawing.Point(259, 20);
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
            this.m_txtProjectPath.Size = new System.Drawing.Size(332, 19);
            this.m_txtProjectPath.TabIndex = 2;
            this.m_txtProjectPath.TabStop = false;
            this.m_txtProjectPath.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_txtProjectPath.WordWrap = true;
            // 
            // m_btnProjectPath
            // 
            this.m_btnProjectPath.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.m_btnProjectPath.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.Path;
            this.m_btnProjectPath.Location = new System.Drawing.Point(597, 20);
            this.m_btnProjectPath.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
            this.m_btnProjectPath.Name = "m_btnProjectPath";
            this.m_btnProjectPath.Size = new System.Drawing.Size(19, 19);
            this.m_btnProjectPath.TabIndex = 3;
            this.m_btnProjectPath.Text = "...";
            this.m_btnProjectPath.UseVisualStyleBackColor = true;
            // 
            // m_pnlLanguageSetting
            // 
            this.m_pnlLanguageSetting.Enabled = false;
            this.m_pnlLanguageSetting.Location = new System.Drawing.Point(186, 76);
            this.m_pnlLanguageSetting.Margin = new System.Windows.Forms.Padding(0, 2, 3, 15);
            this.m_pnlLanguageSetting.Name = "m_pnlLunguageSetting";
            this.m_pnlLanguageSetting.Size = new System.Drawing.Size(240, 152);
            this.m_pnlLanguageSetting.TabIndex = 5;
            this.m_pnlLanguageSetting.WhenDisabledScrollBarVisibleMode = Alto.Controls.AltoPanel.DisabledScrollBarVisibleMode.VerticalOnly;
            // 
            // m_cbRefLanguage
            // 
            this.m_cbRefLanguage.BorderColor = System.Drawing.Color.FromArgb(76, 87, 101);
            this.m_cbRefLanguage.DropDownHeight = 100;
            this.m_cbRefLanguage.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_cbRefLanguage.ForeColor = System.Drawing.Color.White;
            this.m_cbRefLanguage.Location = new System.Drawing.Point(306, 243);
            this.m_cbRefLanguage.Name = "m_cbRefLanguage";
            this.m_cbRefLanguage.SelectedIndex = -1;
            this.m_cbRefLanguage.Size = new System.Drawing.Size(120, 21);
            this.m_cbRefLanguage.TabIndex = 7;
            this.m_cbRefLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cbRefLanguage.TextBackColor = System.Drawing.Color.FromArgb(30, 44, 61);
            // 
            // m_btnOk
            // 
            this.m_btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOk.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnOk.Kind = Alto.Controls.AltoButton.ButtonKind.OK;
            this.m_btnOk.Location = new System.Drawing.Point(464, 286);
            this.m_btnOk.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.m_btnOk.MaximumSize = new System.Drawing.Size(73, 22);
            this.m_btnOk.MinimumSize = new System.Drawing.Size(73, 22);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.Size = new System.Drawing.Size(73, 22);
            this.m_btnOk.TabIndex = 8;
            this.m_btnOk.Text = "OK";
            this.m_btnOk.UseVisualStyleBackColor = true;
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnCancel.Kind = Alto.Controls.AltoButton.ButtonKind.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(543, 286);
            this.m_btnCancel.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(73, 22);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(73, 22);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(73, 22);
            this.m_btnCancel.TabIndex = 9;
            this.m_btnCancel.Text = "Cancel";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // m_labelProjectPath
            // 
            this.m_labelProjectPath.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelProjectPath.ForeColor = System.Drawing.Color.White;
            this.m_labelProjectPath.Location = new System.Drawing.Point(183, 20);
            this.m_labelProjectPath.Name = "m_labelProjectPath";
            this.m_labelProjectPath.Size = new System.Drawing.Size(70, 19);
            this.m_labelProjectPath.TabIndex = 1;
            this.m_labelProjectPath.Text = "Project Path";
            this.m_labelProjectPath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_labelLanguageSetting
            // 
            this.m_labelLanguageSetting.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelLanguageSetting.ForeColor = System.Drawing.Color.White;
            this.m_labelLanguageSetting.Location = new System.Drawing.Point(183, 54);
            this.m_labelLanguageSetting.Name = "m_labelLanguageSetting";
            this.m_labelLanguageSetting.Size = new System.Drawing.Size(120, 20);
            this.m_labelLanguageSetting.TabIndex = 4;
            this.m_labelLanguageSetting.Text = "Available Languages";
            this.m_labelLanguageSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelRefLanguage
            // 
            this.m_labelRefLanguage.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelRefLanguage.ForeColor = System.Drawing.Color.White;
            this.m_labelRefLanguage.Location = new System.Drawing.Point(183, 243);
            this.m_labelRefLanguage.Name = "m_labelRefLanguage";
            this.m_labelRefLanguage.Size = new System.Drawing.Size(117, 21);
            this.m_labelRefLanguage.TabIndex = 6;
            this.m_labelRefLanguage.Text = "Reference Language";
            this.m_labelRefLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // WwiseProjectSettingForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(636, 328);
            this.Controls.Add(this.m_labelRefLanguage);
            this.Controls.Add(this.m_labelLanguageSetting);
            this.Controls.Add(this.m_labelProjectPath);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOk);
            this.Controls.Add(this.m_cbRefLanguage);
            this.Controls.Add(this.m_pnlLanguageSetting);
            this.Controls.Add(this.m_btnProjectPath);
            this.Controls.Add(this.m_txtProjectPath);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WwiseProjectSettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "WwiseProjectSettingForm";
            this.ResumeLayout(false);
        }

        private Alto.Controls.AltoTextBox m_txtProjectPath;
        private Alto.Controls.AltoBorderingButton m_btnProjectPath;
        private Alto.Controls.AltoPanel m_pnlLanguageSetting;
        private Alto.Controls.AltoComboBox m_cbRefLanguage;
        private Alto.Controls.AltoButton m_btnOk;
        private Alto.Controls.AltoButton m_btnCancel;
        private Alto.Controls.AltoLabel m_labelProjectPath;
        private Alto.Controls.AltoLabel m_labelLanguageSetting;
        private Alto.Controls.AltoLabel m_labelRefLanguage;
    }
}
