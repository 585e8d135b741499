namespace Alto.Controls.BatchRenamer
{
    partial class RenamingRulePresetNameLabel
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
            this.m_txtPresetEdit = new Alto.Controls.AltoTextBox();
            this.SuspendLayout();
            // 
            // m_txtPresetEdit
            // 
            this.m_txtPresetEdit.AcceptsReturn = false;
            this.m_txtPresetEdit.AccetpsTab = false;
            this.m_txtPresetEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtPresetEdit.BorderColor1 = System.Drawing.Color.FromArgb(76, 87, 101);
            this.m_txtPresetEdit.BorderColor2 = System.Drawing.Color.FromArgb(41, 55, 72);
            this.m_txtPresetEdit.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_txtPresetEdit.ForeColor = System.Drawing.Color.White;
            this.m_txtPresetEdit.HideSelection = true;
            this.m_txtPresetEdit.Location = new System.Drawing.Point(0, 0);
            this.m_txtPresetEdit.Margin = new System.Windows.Forms.Padding(0);
            this.m_txtPresetEdit.MaxLength = 32767;
            this.m_txtPresetEdit.Modified = false;
            this.m_txtPresetEdit.Multiline = false;
            this.m_txtPresetEdit.Name = "m_txtPresetEdit";
            this.m_txtPresetEdit.PasswordChar = '\0';
            this.m_txtPresetEdit.ReadOnly = false;
            this.m_txtPresetEdit.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_txtPresetEdit.SelectedText = "";
            this.m_txtPresetEdit.SelectionLength = 0;
            this.m_txtPresetEdit.SelectionStart = 0;
            this.m_txtPresetEdit.Size = new System.Drawing.Size(241, 19);
            this.m_txtPresetEdit.TabIndex = 0;
            this.m_txtPresetEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_txtPresetEdit.Visible = false;
            this.m_txtPresetEdit.WordWrap = false;
            this.m_txtPresetEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_txtPresetEdit_KeyUp);
            // 
            // RenamingRulePresetNameLabel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.m_txtPresetEdit);
            this.DoubleBuffered = true;
            this.MaximumSize = new System.Drawing.Size(9999, 19);
            this.MinimumSize = new System.Drawing.Size(50, 19);
            this.Name = "RenamingRulePresetNameLabel";
            this.Size = new System.Drawing.Size(241, 19);
            this.ResumeLayout(false);

        }

        #endregion

        private Alto.Controls.AltoTextBox m_txtPresetEdit;
    }
}
