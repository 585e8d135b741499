namespace Alto
{
    partial class BatchProcessingForm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchProcessingForm));
            this.m_btnSelectProcessChain = new Alto.Controls.AltoBorderingButton();
            this.m_txtProcessChain = new Alto.Controls.AltoTextBox();
            this.altoPictureBox1 = new Alto.Controls.AltoPictureBox();
            this.m_btnChangeSelectAllDeselectAll = new Alto.Controls.BatchRenamer.BatchRenamerAllFileCheckeButton();
            this.m_listTargetFiles = new Alto.Controls.AltoListBox();
            this.m_btnClearFiles = new Alto.Controls.BatchRenamer.BatchRenamerButton();
            this.m_btnAddLanguageFiles = new Alto.Controls.BatchRenamer.BatchRenamerButton();
            this.m_btnAddFolder = new Alto.Controls.BatchRenamer.BatchRenamerButton();
            this.m_btnAddFiles = new Alto.Controls.BatchRenamer.BatchRenamerButton();
            this.m_picFileToRename = new Alto.Controls.AltoPictureBox();
            this.m_btnProcess = new Alto.Controls.AltoButton();
            this.m_btnCancel = new Alto.Controls.AltoButton();
            this.m_lblExplainProcessChain = new Alto.Controls.AltoLabel();
            ((System.ComponentModel.ISupportInitialize)(this.altoPictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picFileToRename)).BeginInit();
            this.SuspendLayout();
            // 
            // m_btnSelectProcessChain
            // 
            this.m_btnSelectProcessChain.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.Path;
            this.m_btnSelectProcessChain.Location = new System.Drawing.Point(473, 395);
            this.m_btnSelectProcessChain.Name = "m_btnSelectProcessChain";
            this.m_btnSelectProcessChain.Size = new System.Drawing.Size(19, 19);
            this.m_btnSelectProcessChain.TabIndex = 7;
            this.m_btnSelectProcessChain.Text = "altoBorderingButton1";
            this.m_btnSelectProcessChain.UseVisualStyleBackColor = true;
            // 
            // m_txtProcessChain
            // 
            this.m_txtProcessChain.AcceptsReturn = false;
            this.m_txtProcessChain.AccetpsTab = false;
            this.m_txtProcessChain.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_txtProcessChain.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.m_txtProcessChain.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_txtProcessChain.HideSelection = true;
            this.m_txtProcessChain.Location = new System.Drawing.Point(183, 395);
            this.m_txtProcessChain.MaxLength = 32767;
            this.m_txtProcessChain.Modified = false;
            this.m_txtProcessChain.Multiline = false;
            this.m_txtProcessChain.Name = "m_txtProcessChain";
            this.m_txtProcessChain.PasswordChar = '\0';
            this.m_txtProcessChain.ReadOnly = true;
            this.m_txtProcessChain.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_txtProcessChain.SelectedText = "";
            this.m_txtProcessChain.SelectionLength = 0;
            this.m_txtProcessChain.SelectionStart = 0;
            this.m_txtProcessChain.Size = new System.Drawing.Size(284, 19);
            this.m_txtProcessChain.TabIndex = 6;
            this.m_txtProcessChain.Text = "altoTextBox1";
            this.m_txtProcessChain.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_txtProcessChain.WordWrap = true;
            // 
            // altoPictureBox1
            // 
            this.altoPictureBox1.Image = global::Alto.Properties.Resources.BPFHeaderProcessingChain;
            this.altoPictureBox1.Location = new System.Drawing.Point(183, 352);
            this.altoPictureBox1.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
            this.altoPictureBox1.Name = "altoPictureBox1";
            this.altoPictureBox1.Size = new System.Drawing.Size(309, 20);
            this.altoPictureBox1.TabIndex = 13;
            this.altoPictureBox1.TabStop = false;
            // 
            // m_btnChangeSelectAllDeselectAll
            // 
            this.m_btnChangeSelectAllDeselectAll.CurrentMode = Alto.Controls.BatchRenamer.BatchRenamerAllFileCheckeButton.Mode.Deselect;
            this.m_btnChangeSelectAllDeselectAll.Enabled = false;
            this.m_btnChangeSelectAllDeselectAll.Image = ((System.Drawing.Image)(resources.GetObject("m_btnChangeSelectAllDeselectAll.Image")));
            this.m_btnChangeSelectAllDeselectAll.Location = new System.Drawing.Point(419, 312);
            this.m_btnChangeSelectAllDeselectAll.Name = "m_btnChangeSelectAllDeselectAll";
            this.m_btnChangeSelectAllDeselectAll.Size = new System.Drawing.Size(73, 22);
            this.m_btnChangeSelectAllDeselectAll.TabIndex = 5;
            this.m_btnChangeSelectAllDeselectAll.Text = "batchRenamerAllFileCheckeButton1";
            this.m_btnChangeSelectAllDeselectAll.UseVisualStyleBackColor = true;
            // 
            // m_listTargetFiles
            // 
            this.m_listTargetFiles.AllowDrop = true;
            this.m_listTargetFiles.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(47)))), ((int)(((byte)(64)))));
            this.m_listTargetFiles.ListBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(47)))), ((int)(((byte)(64)))));
            this.m_listTargetFiles.Location = new System.Drawing.Point(183, 97);
            this.m_listTargetFiles.Name = "m_listTargetFiles";
            this.m_listTargetFiles.Size = new System.Drawing.Size(309, 209);
            this.m_listTargetFiles.TabIndex = 4;
            this.m_listTargetFiles.TabStop = false;
            // 
            // m_btnClearFiles
            // 
            this.m_btnClearFiles.Enabled = false;
            this.m_btnClearFiles.Image = ((System.Drawing.Image)(resources.GetObject("m_btnClearFiles.Image")));
            this.m_btnClearFiles.Kind = Alto.Controls.BatchRenamer.BatchRenamerButton.ButtonKind.Clear;
            this.m_btnClearFiles.Location = new System.Drawing.Point(417, 49);
            this.m_btnClearFiles.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.m_btnClearFiles.Name = "m_btnClearFiles";
            this.m_btnClearFiles.Size = new System.Drawing.Size(75, 42);
            this.m_btnClearFiles.TabIndex = 3;
            this.m_btnClearFiles.Text = "batchRenamerButton1";
            this.m_btnClearFiles.UseVisualStyleBackColor = true;
            // 
            // m_btnAddLanguageFiles
            // 
            this.m_btnAddLanguageFiles.Image = ((System.Drawing.Image)(resources.GetObject("m_btnAddLanguageFiles.Image")));
            this.m_btnAddLanguageFiles.Kind = Alto.Controls.BatchRenamer.BatchRenamerButton.ButtonKind.Language;
            this.m_btnAddLanguageFiles.Location = new System.Drawing.Point(339, 49);
            this.m_btnAddLanguageFiles.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.m_btnAddLanguageFiles.Name = "m_btnAddLanguageFiles";
            this.m_btnAddLanguageFiles.Size = new System.Drawing.Size(75, 42);
            this.m_btnAddLanguageFiles.TabIndex = 2;
            this.m_btnAddLanguageFiles.Text = "batchRenamerButton1";
            this.m_btnAddLanguageFiles.UseVisualStyleBackColor = true;
            // 
            // m_btnAddFolder
            // 
            this.m_btnAddFolder.Image = ((System.Drawing.Image)(resources.GetObject("m_btnAddFolder.Image")));
            this.m_btnAddFolder.Kind = Alto.Controls.BatchRenamer.BatchRenamerButton.ButtonKind.Folder;
            this.m_btnAddFolder.Location = new System.Drawing.Point(261, 49);
            this.m_btnAddFolder.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.m_btnAddFolder.Name = "m_btnAddFolder";
            this.m_btnAddFolder.Size = new System.Drawing.Size(75, 42);
            this.m_btnAddFolder.TabIndex = 1;
            this.m_btnAddFolder.Text = "batchRenamerButton1";
            this.m_btnAddFolder.UseVisualStyleBackColor = true;
            // 
            // m_btnAddFiles
            // 
            this.m_btnAddFiles.Image = ((System.Drawing.Image)(resources.GetObject("m_btnAddFiles.Image")));
            this.m_btnAddFiles.Kind = Alto.Controls.BatchRenamer.BatchRenamerButton.ButtonKind.Files;
            this.m_btnAddFiles.Location = new System.Drawing.Point(183, 49);
            this.m_btnAddFiles.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.m_btnAddFiles.Name = "m_btnAddFiles";
            this.m_btnAddFiles.Size = new System.Drawing.Size(75, 42);
            this.m_btnAddFiles.TabIndex = 0;
            this.m_btnAddFiles.Text = "batchRenamerButton1";
            this.m_btnAddFiles.UseVisualStyleBackColor = true;
            // 
            // m_picFileToRename
            // 
            this.m_picFileToRename.Image = global::Alto.Properties.Resources.BPFHeaderFilesToProcess;
            this.m_picFileToRename.Location = new System.Drawing.Point(183, 23);
            this.m_picFileToRename.Name = "m_picFileToRename";
            this.m_picFileToRename.Size = new System.Drawing.Size(309, 20);
            this.m_picFileToRename.TabIndex = 6;
            this.m_picFileToRename.TabStop = false;
            // 
            // m_btnProcess
            // 
            this.m_btnProcess.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnProcess.Kind = Alto.Controls.AltoButton.ButtonKind.Process;
            this.m_btnProcess.Location = new System.Drawing.Point(340, 432);
            this.m_btnProcess.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
            this.m_btnProcess.MaximumSize = new System.Drawing.Size(73, 22);
            this.m_btnProcess.MinimumSize = new System.Drawing.Size(73, 22);
            this.m_btnProcess.Name = "m_btnProcess";
            this.m_btnProcess.Size = new System.Drawing.Size(73, 22);
            this.m_btnProcess.TabIndex = 8;
            this.m_btnProcess.Text = "altoButton1";
            this.m_btnProcess.UseVisualStyleBackColor = true;
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Kind = Alto.Controls.AltoButton.ButtonKind.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(419, 432);
            this.m_btnCancel.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(73, 22);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(73, 22);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(73, 22);
            this.m_btnCancel.TabIndex = 9;
            this.m_btnCancel.Text = "altoButton2";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // m_lblExplainProcessChain
            // 
            this.m_lblExplainProcessChain.AutoSize = true;
            this.m_lblExplainProcessChain.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblExplainProcessChain.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblExplainProcessChain.Location = new System.Drawing.Point(183, 378);
            this.m_lblExplainProcessChain.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.m_lblExplainProcessChain.Name = "m_lblExplainProcessChain";
            this.m_lblExplainProcessChain.Size = new System.Drawing.Size(235, 14);
            this.m_lblExplainProcessChain.TabIndex = 14;
            this.m_lblExplainProcessChain.Text = "Optional AudioBot processing chain (.bpc)";
            // 
            // BatchProcessingForm
            // 
            this.AcceptButton = this.m_btnProcess;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(515, 477);
            this.Controls.Add(this.m_lblExplainProcessChain);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnProcess);
            this.Controls.Add(this.m_btnSelectProcessChain);
            this.Controls.Add(this.m_txtProcessChain);
            this.Controls.Add(this.altoPictureBox1);
            this.Controls.Add(this.m_btnChangeSelectAllDeselectAll);
            this.Controls.Add(this.m_listTargetFiles);
            this.Controls.Add(this.m_btnClearFiles);
            this.Controls.Add(this.m_btnAddLanguageFiles);
            this.Controls.Add(this.m_btnAddFolder);
            this.Controls.Add(this.m_btnAddFiles);
            this.Controls.Add(this.m_picFileToRename);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IconImage = global::Alto.Properties.Resources.LeftIconBatchProcessingForm;
            this.KeyPreview = true;
            this.Name = "BatchProcessingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "BatchProcessingForm";
            ((System.ComponentModel.ISupportInitialize)(this.altoPictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picFileToRename)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Alto.Controls.AltoPictureBox m_picFileToRename;
        private Alto.Controls.BatchRenamer.BatchRenamerButton m_btnAddFiles;
        private Alto.Controls.BatchRenamer.BatchRenamerButton m_btnAddFolder;
        private Alto.Controls.BatchRenamer.BatchRenamerButton m_btnAddLanguageFiles;
        private Alto.Controls.BatchRenamer.BatchRenamerButton m_btnClearFiles;
        private Alto.Controls.AltoListBox m_listTargetFiles;
        private Alto.Controls.BatchRenamer.BatchRenamerAllFileCheckeButton m_btnChangeSelectAllDeselectAll;
        private Alto.Controls.AltoPictureBox altoPictureBox1;
        private Alto.Controls.AltoTextBox m_txtProcessChain;
        private Alto.Controls.AltoBorderingButton m_btnSelectProcessChain;
        private Alto.Controls.AltoButton m_btnProcess;
        private Alto.Controls.AltoButton m_btnCancel;
        private Alto.Controls.AltoLabel m_lblExplainProcessChain;
    }
}
