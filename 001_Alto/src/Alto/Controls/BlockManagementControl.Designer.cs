namespace Alto.Controls
{
    partial class BlockManagementControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.m_pnlOuter = new System.Windows.Forms.Panel();
            this.m_flpModels = new System.Windows.Forms.FlowLayoutPanel();
            this.m_labelTitle = new System.Windows.Forms.Label();
            this.m_btnAdd = new System.Windows.Forms.Button();
            this.m_btnRename = new System.Windows.Forms.Button();
            this.m_btnRemove = new System.Windows.Forms.Button();
            this.m_btnClear = new System.Windows.Forms.Button();
            this.m_scrollVerti = new AltoVScrollBar();
            this.m_scrollHori = new AltoHScrollBar();
            this.m_pnlOuter.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_pnlOuter
            // 
            this.m_pnlOuter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_pnlOuter.Controls.Add(this.m_flpModels);
            this.m_pnlOuter.Location = new System.Drawing.Point(3, 82);
            this.m_pnlOuter.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.m_pnlOuter.Name = "m_pnlOuter";
            this.m_pnlOuter.Size = new System.Drawing.Size(302, 205);
            this.m_pnlOuter.TabIndex = 5;
            // 
            // m_flpModels
            // 
            this.m_flpModels.AutoSize = true;
            this.m_flpModels.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_flpModels.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.m_flpModels.Location = new System.Drawing.Point(0, 0);
            this.m_flpModels.Margin = new System.Windows.Forms.Padding(0);
            this.m_flpModels.Name = "m_flpModels";
            this.m_flpModels.Size = new System.Drawing.Size(0, 0);
            this.m_flpModels.TabIndex = 6;
            // 
            // m_labelTitle
            // 
            this.m_labelTitle.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelTitle.ForeColor = System.Drawing.Color.White;
            this.m_labelTitle.Location = new System.Drawing.Point(3, 3);
            this.m_labelTitle.Margin = new System.Windows.Forms.Padding(3);
            this.m_labelTitle.Name = "m_labelTitle";
            this.m_labelTitle.Size = new System.Drawing.Size(316, 30);
            this.m_labelTitle.TabIndex = 0;
            this.m_labelTitle.Text = "Dialogue Lines";
            // 
            // m_btnAdd
            // 
            this.m_btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.m_btnAdd.FlatAppearance.BorderSize = 0;
            this.m_btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnAdd.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnAdd.ForeColor = System.Drawing.Color.White;
            this.m_btnAdd.Image = global::Alto.Properties.Resources.BMCAddNormal;
            this.m_btnAdd.Location = new System.Drawing.Point(57, 51);
            this.m_btnAdd.Margin = new System.Windows.Forms.Padding(3, 3, 1, 3);
            this.m_btnAdd.Name = "m_btnAdd";
            this.m_btnAdd.Size = new System.Drawing.Size(46, 18);
            this.m_btnAdd.TabIndex = 1;
            this.m_btnAdd.UseVisualStyleBackColor = false;
            // 
            // m_btnRename
            // 
            this.m_btnRename.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnRename.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.m_btnRename.FlatAppearance.BorderSize = 0;
            this.m_btnRename.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnRename.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnRename.ForeColor = System.Drawing.Color.White;
            this.m_btnRename.Image = global::Alto.Properties.Resources.BMCRenameNormal;
            this.m_btnRename.Location = new System.Drawing.Point(241, 51);
            this.m_btnRename.Name = "m_btnRename";
            this.m_btnRename.Size = new System.Drawing.Size(78, 18);
            this.m_btnRename.TabIndex = 4;
            this.m_btnRename.UseVisualStyleBackColor = false;
            // 
            // m_btnRemove
            // 
            this.m_btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnRemove.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.m_btnRemove.FlatAppearance.BorderSize = 0;
            this.m_btnRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnRemove.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnRemove.ForeColor = System.Drawing.Color.White;
            this.m_btnRemove.Image = global::Alto.Properties.Resources.BMCRemoveNormal;
            this.m_btnRemove.Location = new System.Drawing.Point(105, 51);
            this.m_btnRemove.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.m_btnRemove.Name = "m_btnRemove";
            this.m_btnRemove.Size = new System.Drawing.Size(72, 18);
            this.m_btnRemove.TabIndex = 2;
            this.m_btnRemove.UseVisualStyleBackColor = false;
            // 
            // m_btnClear
            // 
            this.m_btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.m_btnClear.FlatAppearance.BorderSize = 0;
            this.m_btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnClear.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnClear.ForeColor = System.Drawing.Color.White;
            this.m_btnClear.Image = global::Alto.Properties.Resources.BMCClearNormal;
            this.m_btnClear.Location = new System.Drawing.Point(179, 51);
            this.m_btnClear.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.m_btnClear.Name = "m_btnClear";
            this.m_btnClear.Size = new System.Drawing.Size(56, 18);
            this.m_btnClear.TabIndex = 3;
            this.m_btnClear.UseVisualStyleBackColor = false;
            // 
            // m_scrollVerti
            // 
            this.m_scrollVerti.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_scrollVerti.ArrowHoverColro = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(171)))), ((int)(((byte)(183)))));
            this.m_scrollVerti.ArrowNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
            this.m_scrollVerti.ArrowPressedColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(226)))));
            this.m_scrollVerti.LargeChange = 10;
            this.m_scrollVerti.Location = new System.Drawing.Point(311, 82);
            this.m_scrollVerti.Maximum = 100;
            this.m_scrollVerti.Minimum = 0;
            this.m_scrollVerti.MinimumThumbHeight = 1;
            this.m_scrollVerti.Name = "m_scrollVerti";
            this.m_scrollVerti.Size = new System.Drawing.Size(8, 205);
            this.m_scrollVerti.SmallChange = 1;
            this.m_scrollVerti.TabIndex = 7;
            this.m_scrollVerti.TabStop = false;
            this.m_scrollVerti.ThumbMovedColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(160)))), ((int)(((byte)(172)))));
            this.m_scrollVerti.ThumbNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
            this.m_scrollVerti.TrackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(73)))), ((int)(((byte)(90)))));
            this.m_scrollVerti.Value = 0;
            // 
            // m_scrollHori
            // 
            this.m_scrollHori.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_scrollHori.ArrowHoverColro = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(171)))), ((int)(((byte)(183)))));
            this.m_scrollHori.ArrowNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
            this.m_scrollHori.ArrowPressedColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(226)))));
            this.m_scrollHori.Enabled = false;
            this.m_scrollHori.LargeChange = 10;
            this.m_scrollHori.Location = new System.Drawing.Point(3, 293);
            this.m_scrollHori.Maximum = 100;
            this.m_scrollHori.Minimum = 0;
            this.m_scrollHori.MinimumThumbWidth = 1;
            this.m_scrollHori.Name = "m_scrollHori";
            this.m_scrollHori.Size = new System.Drawing.Size(302, 8);
            this.m_scrollHori.SmallChange = 1;
            this.m_scrollHori.TabIndex = 8;
            this.m_scrollHori.TabStop = false;
            this.m_scrollHori.ThumbMovedColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(160)))), ((int)(((byte)(172)))));
            this.m_scrollHori.ThumbNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
            this.m_scrollHori.TrackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(73)))), ((int)(((byte)(90)))));
            this.m_scrollHori.Value = 0;
            // 
            // BlockManagementControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.m_labelTitle);
            this.Controls.Add(this.m_btnAdd);
            this.Controls.Add(this.m_btnRename);
            this.Controls.Add(this.m_btnRemove);
            this.Controls.Add(this.m_btnClear);
            this.Controls.Add(this.m_scrollVerti);
            this.Controls.Add(this.m_pnlOuter);
            this.Controls.Add(this.m_scrollHori);
            this.DoubleBuffered = true;
            this.Name = "BlockManagementControl";
            this.Size = new System.Drawing.Size(322, 304);
            this.m_pnlOuter.ResumeLayout(false);
            this.m_pnlOuter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button m_btnAdd;
        private System.Windows.Forms.Button m_btnRemove;
        private AltoHScrollBar m_scrollHori;
        private System.Windows.Forms.Panel m_pnlOuter;
        private System.Windows.Forms.FlowLayoutPanel m_flpModels;
        private System.Windows.Forms.Button m_btnClear;
        private System.Windows.Forms.Button m_btnRename;
        private AltoVScrollBar m_scrollVerti;
        private System.Windows.Forms.Label m_labelTitle;
    }
}
