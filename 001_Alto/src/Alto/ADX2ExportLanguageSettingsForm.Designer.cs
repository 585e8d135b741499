namespace Alto
{
    partial class ADX2ExportLanguageSettingsForm
    {
        private System.ComponentModel.IContainer components = null;
        private Alto.Controls.AltoLabel m_lblMessage;
        private Alto.Controls.LanguageSettingPanel m_pnlLanguageSettings;
        private Alto.Controls.AltoButton m_btnOk;
        private Alto.Controls.AltoButton m_btnCancel;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ADX2ExportLanguageSettingsForm));
            this.m_lblMessage = new Alto.Controls.AltoLabel();
            this.m_pnlLanguageSettings = new Alto.Controls.LanguageSettingPanel();
            this.m_btnOk = new Alto.Controls.AltoButton();
            this.m_btnCancel = new Alto.Controls.AltoButton();
            this.SuspendLayout();
            // 
            // m_lblMessage
            // 
            this.m_lblMessage.AutoSize = true;
            this.m_lblMessage.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblMessage.Location = new System.Drawing.Point(23, 20);
            this.m_lblMessage.Name = "m_lblMessage";
            this.m_lblMessage.Size = new System.Drawing.Size(216, 14);
            this.m_lblMessage.TabIndex = 0;
            this.m_lblMessage.Text = "Please configure the language settings";
            // 
            // m_pnlLanguageSettings
            // 
            this.m_pnlLanguageSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_pnlLanguageSettings.BackColor = System.Drawing.Color.FromArgb(41, 55, 72);
            this.m_pnlLanguageSettings.HideButtons = true;
            this.m_pnlLanguageSettings.Location = new System.Drawing.Point(23, 37);
            this.m_pnlLanguageSettings.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.m_pnlLanguageSettings.Name = "m_pnlLanguageSettings";
            this.m_pnlLanguageSettings.Size = new System.Drawing.Size(508, 257);
            this.m_pnlLanguageSettings.TabIndex = 1;
            // 
            // m_btnOk
            // 
            this.m_btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOk.Kind = Alto.Controls.AltoButton.ButtonKind.OK;
            this.m_btnOk.Location = new System.Drawing.Point(379, 294);
            this.m_btnOk.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.m_btnOk.MaximumSize = new System.Drawing.Size(73, 22);
            this.m_btnOk.MinimumSize = new System.Drawing.Size(73, 22);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.Size = new System.Drawing.Size(73, 22);
            this.m_btnOk.TabIndex = 2;
            this.m_btnOk.Text = "altoButton1";
            this.m_btnOk.UseVisualStyleBackColor = true;
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Kind = Alto.Controls.AltoButton.ButtonKind.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(458, 294);
            this.m_btnCancel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(73, 22);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(73, 22);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(73, 22);
            this.m_btnCancel.TabIndex = 3;
            this.m_btnCancel.Text = "altoButton2";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // ADX2ExportLanguageSettingsForm
            // 
            this.AcceptButton = this.m_btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(554, 339);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOk);
            this.Controls.Add(this.m_pnlLanguageSettings);
            this.Controls.Add(this.m_lblMessage);
            this.DoubleBuffered = true;
            this.DrawBorder = false;
            this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ADX2ExportLanguageSettingsForm";
            this.Padding = new System.Windows.Forms.Padding(20);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ADX2ExportLanguageSettingsForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
