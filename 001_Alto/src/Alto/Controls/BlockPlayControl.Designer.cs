namespace Alto.Controls
{
    partial class BlockPlayControl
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
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_splitter = new System.Windows.Forms.SplitContainer();
            this.m_blockSetting = new Alto.Controls.BlockSettingControl();
            this.m_pnlBlockManager = new Alto.Controls.BlockManagementControl();
            ((System.ComponentModel.ISupportInitialize)(this.m_splitter)).BeginInit();
            this.m_splitter.Panel1.SuspendLayout();
            this.m_splitter.Panel2.SuspendLayout();
            this.m_splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_splitter
            // 
            this.m_splitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_splitter.IsSplitterFixed = true;
            this.m_splitter.Location = new System.Drawing.Point(0, 0);
            this.m_splitter.Name = "m_splitter";
            // 
            // m_splitter.Panel1
            // 
            this.m_splitter.Panel1.Controls.Add(this.m_blockSetting);
            // 
            // m_splitter.Panel2
            // 
            this.m_splitter.Panel2.Controls.Add(this.m_pnlBlockManager);
            this.m_splitter.Size = new System.Drawing.Size(1074, 674);
            this.m_splitter.SplitterDistance = 806;
            this.m_splitter.TabIndex = 0;
            this.m_splitter.Paint += new System.Windows.Forms.PaintEventHandler(this.m_splitter_Paint);
            // 
            // m_blockSetting
            // 
            this.m_blockSetting.BackColor = System.Drawing.SystemColors.Control;
            this.m_blockSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_blockSetting.Location = new System.Drawing.Point(0, 0);
            this.m_blockSetting.Name = "m_blockSetting";
            this.m_blockSetting.Size = new System.Drawing.Size(806, 674);
            this.m_blockSetting.TabIndex = 0;
            // 
            // m_pnlBlockManager
            // 
            this.m_pnlBlockManager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnlBlockManager.Location = new System.Drawing.Point(0, 0);
            this.m_pnlBlockManager.Name = "m_pnlBlockManager";
            this.m_pnlBlockManager.Size = new System.Drawing.Size(264, 674);
            this.m_pnlBlockManager.TabIndex = 0;
            // 
            // BlockPlayControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.m_splitter);
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(870, 495);
            this.Name = "BlockPlayControl";
            this.Size = new System.Drawing.Size(1074, 674);
            this.m_splitter.Panel1.ResumeLayout(false);
            this.m_splitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_splitter)).EndInit();
            this.m_splitter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer m_splitter;
        private BlockSettingControl m_blockSetting;
        private BlockManagementControl m_pnlBlockManager;
    }
}
