namespace Alto.Controls.BatchRenamer
{
    partial class RenamingRuleSettingsPanelBase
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
            this.SuspendLayout();
            // 
            // RenamingRuleSettingsPanelBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(41, 55, 72);
            this.DoubleBuffered = true;
            this.MaximumSize = new System.Drawing.Size(520, 85);
            this.MinimumSize = new System.Drawing.Size(520, 85);
            this.Name = "RenamingRuleSettingsPanelBase";
            this.Size = new System.Drawing.Size(520, 85);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
