namespace Alto
{
    partial class LipSyncForm
    {
        private Controls.AltoPictureBox m_picFileToRename;
        
        private Controls.BatchRenamer.BatchRenamerButton m_btnAddFiles;
        private Controls.BatchRenamer.BatchRenamerButton m_btnAddFolder;
        private Controls.BatchRenamer.BatchRenamerButton m_btnAddLanguageFiles;
        private Controls.BatchRenamer.BatchRenamerButton m_btnClearFiles;
        private Controls.AltoListBox m_listTargetFiles;
        private Controls.BatchRenamer.BatchRenamerAllFileCheckeButton m_btnChangeSelectAllDeselectAll;
        
        private Controls.AltoPictureBox m_picActor;
        private Controls.AltoLabel m_lblSourceActor;
        private Controls.AltoTextBox m_txtSourceActor;
        private Controls.AltoBorderingButton m_btnSelectSourceActor;
        
        private Controls.AltoPictureBox m_picAnalysis;
        private Controls.AltoLabel m_lblAnalysisActor;
        private Controls.AltoTextBox m_txtAnalysisActor;
        private Controls.AltoBorderingButton m_btnAnalysisActor;

        private Controls.AltoLabel m_lblAnalysisLanguage;
        private Controls.AltoComboBox m_cmbAnalysisLanguage;

        private Controls.AltoPictureBox m_picResults;
        private Controls.AltoLabel m_lblGroupName;
        private Controls.AltoTextBox m_txtGroupName;

        private Controls.AltoLabel m_lblAnimationName;

        private Controls.AltoDoubleBufferedPanel m_pnlAnimationNameSelector;
        private Controls.AltoRadioButton m_radioAnimeNameUseFileName;
        private Controls.AltoRadioButton m_radioAnimeNameText;
        private Controls.AltoLabel m_lblIndexStart;
        private Controls.AltoTextBox m_txtAnimeNameText;
        private Controls.AltoNumericUpDown m_nudIndexStart;

        private Controls.AltoLabel m_lblDestinationActor;
        private Controls.AltoDoubleBufferedPanel m_pnlDestinationActorSelector;
        private Controls.AltoBorderingButton m_btnDestinationActor;
        private Controls.AltoTextBox m_txtDestinationNewFile;
        private Controls.AltoRadioButton m_radioDestinationNewFile;
        private Controls.AltoRadioButton m_radioDestinationOverwrite;

        private Controls.AltoButton m_btnProcess;
        private Controls.AltoButton m_btnCancel;
                
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LipSyncForm));
            this.m_picFileToRename = new Controls.AltoPictureBox();
            this.m_btnAddFiles = new Controls.BatchRenamer.BatchRenamerButton();
            this.m_btnAddFolder = new Controls.BatchRenamer.BatchRenamerButton();
            this.m_btnAddLanguageFiles = new Controls.BatchRenamer.BatchRenamerButton();
            this.m_btnClearFiles = new Controls.BatchRenamer.BatchRenamerButton();
            this.m_listTargetFiles = new Controls.AltoListBox();
            this.m_btnChangeSelectAllDeselectAll = new Controls.BatchRenamer.BatchRenamerAllFileCheckeButton();
            this.m_picActor = new Controls.AltoPictureBox();
            this.m_lblSourceActor = new Controls.AltoLabel();
            this.m_txtSourceActor = new Controls.AltoTextBox();
            this.m_btnSelectSourceActor = new Controls.AltoBorderingButton();
            this.m_picAnalysis = new Controls.AltoPictureBox();
            this.m_lblAnalysisActor = new Controls.AltoLabel();
            this.m_txtAnalysisActor = new Controls.AltoTextBox();
            this.m_btnAnalysisActor = new Controls.AltoBorderingButton();
            this.m_lblAnalysisLanguage = new Controls.AltoLabel();
            this.m_cmbAnalysisLanguage = new Controls.AltoComboBox();
            this.m_picResults = new Controls.AltoPictureBox();
            this.m_lblGroupName = new Controls.AltoLabel();
            this.m_txtGroupName = new Controls.AltoTextBox();
            this.m_lblAnimationName = new Controls.AltoLabel();
            this.m_pnlAnimationNameSelector = new Controls.AltoDoubleBufferedPanel();
            this.m_nudIndexStart = new Controls.AltoNumericUpDown();
            this.m_lblIndexStart = new Controls.AltoLabel();
            this.m_txtAnimeNameText = new Controls.AltoTextBox();
            this.m_radioAnimeNameText = new Controls.AltoRadioButton();
            this.m_radioAnimeNameUseFileName = new Controls.AltoRadioButton();
            this.m_lblDestinationActor = new Controls.AltoLabel();
            this.m_pnlDestinationActorSelector = new Controls.AltoDoubleBufferedPanel();
            this.m_btnDestinationActor = new Controls.AltoBorderingButton();
            this.m_txtDestinationNewFile = new Controls.AltoTextBox();
            this.m_radioDestinationNewFile = new Controls.AltoRadioButton();
            this.m_radioDestinationOverwrite = new Controls.AltoRadioButton();
            this.m_btnProcess = new Controls.AltoButton();
            this.m_btnCancel = new Controls.AltoButton();
            ((System.ComponentModel.ISupportInitialize)(this.m_picFileToRename)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picActor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picAnalysis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picResults)).BeginInit();
            this.m_pnlAnimationNameSelector.SuspendLayout();
            this.m_pnlDestinationActorSelector.SuspendLayout();
            this.SuspendLayout();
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
            // m_btnAddFiles
            // 
            this.m_btnAddFiles.Image = ((System.Drawing.Image)(resources.GetObject("m_btnAddFiles.Image")));
            this.m_btnAddFiles.Kind = global::Alto.Controls.BatchRenamer.BatchRenamerButton.ButtonKind.Files;
            this.m_btnAddFiles.Location = new System.Drawing.Point(183, 49);
            this.m_btnAddFiles.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.m_btnAddFiles.Name = "m_btnAddFiles";
            this.m_btnAddFiles.Size = new System.Drawing.Size(75, 42);
            this.m_btnAddFiles.TabIndex = 0;
            this.m_btnAddFiles.Text = "batchRenamerButton1";
            this.m_btnAddFiles.UseVisualStyleBackColor = true;
            // 
            // m_btnAddFolder
            // 
            this.m_btnAddFolder.Image = ((System.Drawing.Image)(resources.GetObject("m_btnAddFolder.Image")));
            this.m_btnAddFolder.Kind = global::Alto.Controls.BatchRenamer.BatchRenamerButton.ButtonKind.Folder;
            this.m_btnAddFolder.Location = new System.Drawing.Point(261, 49);
            this.m_btnAddFolder.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.m_btnAddFolder.Name = "m_btnAddFolder";
            this.m_btnAddFolder.Size = new System.Drawing.Size(75, 42);
            this.m_btnAddFolder.TabIndex = 1;
            this.m_btnAddFolder.Text = "batchRenamerButton1";
            this.m_btnAddFolder.UseVisualStyleBackColor = true;
            // 
            // m_btnAddLanguageFiles
            // 
            this.m_btnAddLanguageFiles.Image = ((System.Drawing.Image)(resources.GetObject("m_btnAddLanguageFiles.Image")));
            this.m_btnAddLanguageFiles.Kind = global::Alto.Controls.BatchRenamer.BatchRenamerButton.ButtonKind.Language;
            this.m_btnAddLanguageFiles.Location = new System.Drawing.Point(339, 49);
            this.m_btnAddLanguageFiles.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.m_btnAddLanguageFiles.Name = "m_btnAddLanguageFiles";
            this.m_btnAddLanguageFiles.Size = new System.Drawing.Size(75, 42);
            this.m_btnAddLanguageFiles.TabIndex = 2;
            this.m_btnAddLanguageFiles.Text = "batchRenamerButton1";
            this.m_btnAddLanguageFiles.UseVisualStyleBackColor = true;
            // 
            // m_btnClearFiles
            // 
            this.m_btnClearFiles.Enabled = false;
            this.m_btnClearFiles.Image = ((System.Drawing.Image)(resources.GetObject("m_btnClearFiles.Image")));
            this.m_btnClearFiles.Kind = global::Alto.Controls.BatchRenamer.BatchRenamerButton.ButtonKind.Clear;
            this.m_btnClearFiles.Location = new System.Drawing.Point(417, 49);
            this.m_btnClearFiles.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.m_btnClearFiles.Name = "m_btnClearFiles";
            this.m_btnClearFiles.Size = new System.Drawing.Size(75, 42);
            this.m_btnClearFiles.TabIndex = 3;
            this.m_btnClearFiles.Text = "batchRenamerButton1";
            this.m_btnClearFiles.UseVisualStyleBackColor = true;
            // 
            // m_listTargetFiles
            // 
            this.m_listTargetFiles.AllowDrop = true;
            this.m_listTargetFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.m_listTargetFiles.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(47)))), ((int)(((byte)(64)))));
            this.m_listTargetFiles.ListBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(47)))), ((int)(((byte)(64)))));
            this.m_listTargetFiles.Location = new System.Drawing.Point(183, 97);
            this.m_listTargetFiles.Name = "m_listTargetFiles";
            this.m_listTargetFiles.Size = new System.Drawing.Size(309, 392);
            this.m_listTargetFiles.TabIndex = 4;
            // 
            // m_btnChangeSelectAllDeselectAll
            // 
            this.m_btnChangeSelectAllDeselectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_btnChangeSelectAllDeselectAll.CurrentMode = global::Alto.Controls.BatchRenamer.BatchRenamerAllFileCheckeButton.Mode.Deselect;
            this.m_btnChangeSelectAllDeselectAll.Enabled = false;
            this.m_btnChangeSelectAllDeselectAll.Image = ((System.Drawing.Image)(resources.GetObject("m_btnChangeSelectAllDeselectAll.Image")));
            this.m_btnChangeSelectAllDeselectAll.Location = new System.Drawing.Point(419, 495);
            this.m_btnChangeSelectAllDeselectAll.Name = "m_btnChangeSelectAllDeselectAll";
            this.m_btnChangeSelectAllDeselectAll.Size = new System.Drawing.Size(73, 22);
            this.m_btnChangeSelectAllDeselectAll.TabIndex = 5;
            this.m_btnChangeSelectAllDeselectAll.Text = "batchRenamerAllFileCheckeButton1";
            this.m_btnChangeSelectAllDeselectAll.UseVisualStyleBackColor = true;
            // 
            // m_picActor
            // 
            this.m_picActor.Image = global::Alto.Properties.Resources.LSFHeaderActor;
            this.m_picActor.Location = new System.Drawing.Point(510, 23);
            this.m_picActor.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.m_picActor.Name = "m_picActor";
            this.m_picActor.Size = new System.Drawing.Size(400, 20);
            this.m_picActor.TabIndex = 7;
            this.m_picActor.TabStop = false;
            // 
            // m_lblSourceActor
            // 
            this.m_lblSourceActor.Ellipsis = global::Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblSourceActor.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblSourceActor.Location = new System.Drawing.Point(510, 52);
            this.m_lblSourceActor.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.m_lblSourceActor.Name = "m_lblSourceActor";
            this.m_lblSourceActor.Size = new System.Drawing.Size(100, 19);
            this.m_lblSourceActor.TabIndex = 6;
            this.m_lblSourceActor.Text = "Source Actor";
            this.m_lblSourceActor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_txtSourceActor
            // 
            this.m_txtSourceActor.AcceptsReturn = false;
            this.m_txtSourceActor.AccetpsTab = false;
            this.m_txtSourceActor.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_txtSourceActor.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.m_txtSourceActor.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_txtSourceActor.HideSelection = true;
            this.m_txtSourceActor.Location = new System.Drawing.Point(616, 52);
            this.m_txtSourceActor.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.m_txtSourceActor.MaxLength = 32767;
            this.m_txtSourceActor.Modified = false;
            this.m_txtSourceActor.Multiline = false;
            this.m_txtSourceActor.Name = "m_txtSourceActor";
            this.m_txtSourceActor.PasswordChar = '\0';
            this.m_txtSourceActor.ReadOnly = true;
            this.m_txtSourceActor.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_txtSourceActor.SelectedText = "";
            this.m_txtSourceActor.SelectionLength = 0;
            this.m_txtSourceActor.SelectionStart = 0;
            this.m_txtSourceActor.Size = new System.Drawing.Size(269, 19);
            this.m_txtSourceActor.TabIndex = 7;
            this.m_txtSourceActor.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_txtSourceActor.WordWrap = true;
            // 
            // m_btnSelectSourceActor
            // 
            this.m_btnSelectSourceActor.ButtonKind = global::Alto.Controls.AltoBorderingButton.Kind.Path;
            this.m_btnSelectSourceActor.Location = new System.Drawing.Point(891, 52);
            this.m_btnSelectSourceActor.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.m_btnSelectSourceActor.Name = "m_btnSelectSourceActor";
            this.m_btnSelectSourceActor.Size = new System.Drawing.Size(19, 19);
            this.m_btnSelectSourceActor.TabIndex = 8;
            this.m_btnSelectSourceActor.Text = "altoBorderingButton1";
            this.m_btnSelectSourceActor.UseVisualStyleBackColor = true;
            // 
            // m_picAnalysis
            // 
            this.m_picAnalysis.Image = global::Alto.Properties.Resources.LSFHeaderAnalysis;
            this.m_picAnalysis.Location = new System.Drawing.Point(510, 89);
            this.m_picAnalysis.Margin = new System.Windows.Forms.Padding(15, 15, 3, 3);
            this.m_picAnalysis.Name = "m_picAnalysis";
            this.m_picAnalysis.Size = new System.Drawing.Size(400, 20);
            this.m_picAnalysis.TabIndex = 9;
            this.m_picAnalysis.TabStop = false;
            // 
            // m_lblAnalysisActor
            // 
            this.m_lblAnalysisActor.Ellipsis = global::Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblAnalysisActor.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblAnalysisActor.Location = new System.Drawing.Point(510, 118);
            this.m_lblAnalysisActor.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.m_lblAnalysisActor.Name = "m_lblAnalysisActor";
            this.m_lblAnalysisActor.Size = new System.Drawing.Size(108, 19);
            this.m_lblAnalysisActor.TabIndex = 9;
            this.m_lblAnalysisActor.Text = "Analysis Actor";
            this.m_lblAnalysisActor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_txtAnalysisActor
            // 
            this.m_txtAnalysisActor.AcceptsReturn = false;
            this.m_txtAnalysisActor.AccetpsTab = false;
            this.m_txtAnalysisActor.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_txtAnalysisActor.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.m_txtAnalysisActor.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_txtAnalysisActor.HideSelection = true;
            this.m_txtAnalysisActor.Location = new System.Drawing.Point(624, 118);
            this.m_txtAnalysisActor.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.m_txtAnalysisActor.MaxLength = 32767;
            this.m_txtAnalysisActor.Modified = false;
            this.m_txtAnalysisActor.Multiline = false;
            this.m_txtAnalysisActor.Name = "m_txtAnalysisActor";
            this.m_txtAnalysisActor.PasswordChar = '\0';
            this.m_txtAnalysisActor.ReadOnly = true;
            this.m_txtAnalysisActor.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_txtAnalysisActor.SelectedText = "";
            this.m_txtAnalysisActor.SelectionLength = 0;
            this.m_txtAnalysisActor.SelectionStart = 0;
            this.m_txtAnalysisActor.Size = new System.Drawing.Size(261, 19);
            this.m_txtAnalysisActor.TabIndex = 10;
            this.m_txtAnalysisActor.Text = "Default";
            this.m_txtAnalysisActor.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_txtAnalysisActor.WordWrap = true;
            // 
            // m_btnAnalysisActor
            // 
            this.m_btnAnalysisActor.ButtonKind = global::Alto.Controls.AltoBorderingButton.Kind.Path;
            this.m_btnAnalysisActor.Location = new System.Drawing.Point(891, 118);
            this.m_btnAnalysisActor.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.m_btnAnalysisActor.Name = "m_btnAnalysisActor";
            this.m_btnAnalysisActor.Size = new System.Drawing.Size(19, 19);
            this.m_btnAnalysisActor.TabIndex = 11;
            this.m_btnAnalysisActor.Text = "altoBorderingButton1";
            this.m_btnAnalysisActor.UseVisualStyleBackColor = true;
            // 
            // m_lblAnalysisLanguage
            // 
            this.m_lblAnalysisLanguage.Ellipsis = global::Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblAnalysisLanguage.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblAnalysisLanguage.Location = new System.Drawing.Point(510, 143);
            this.m_lblAnalysisLanguage.Margin = new System.Windows.Forms.Padding(3);
            this.m_lblAnalysisLanguage.Name = "m_lblAnalysisLanguage";
            this.m_lblAnalysisLanguage.Size = new System.Drawing.Size(108, 21);
            this.m_lblAnalysisLanguage.TabIndex = 12;
            this.m_lblAnalysisLanguage.Text = "Analysis Language";
            this.m_lblAnalysisLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_cmbAnalysisLanguage
            // 
            this.m_cmbAnalysisLanguage.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_cmbAnalysisLanguage.DropDownHeight = 100;
            this.m_cmbAnalysisLanguage.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_cmbAnalysisLanguage.Location = new System.Drawing.Point(624, 143);
            this.m_cmbAnalysisLanguage.Name = "m_cmbAnalysisLanguage";
            this.m_cmbAnalysisLanguage.SelectedIndex = -1;
            this.m_cmbAnalysisLanguage.Size = new System.Drawing.Size(100, 21);
            this.m_cmbAnalysisLanguage.TabIndex = 13;
            this.m_cmbAnalysisLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmbAnalysisLanguage.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
            // 
            // m_picResults
            // 
            this.m_picResults.Image = global::Alto.Properties.Resources.LSFHeaderResults;
            this.m_picResults.Location = new System.Drawing.Point(510, 182);
            this.m_picResults.Margin = new System.Windows.Forms.Padding(15, 15, 3, 3);
            this.m_picResults.Name = "m_picResults";
            this.m_picResults.Size = new System.Drawing.Size(400, 20);
            this.m_picResults.TabIndex = 15;
            this.m_picResults.TabStop = false;
            // 
            // m_lblGroupName
            // 
            this.m_lblGroupName.Ellipsis = global::Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblGroupName.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblGroupName.Location = new System.Drawing.Point(510, 211);
            this.m_lblGroupName.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.m_lblGroupName.Name = "m_lblGroupName";
            this.m_lblGroupName.Size = new System.Drawing.Size(100, 19);
            this.m_lblGroupName.TabIndex = 14;
            this.m_lblGroupName.Text = "Group Name";
            this.m_lblGroupName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_txtGroupName
            // 
            this.m_txtGroupName.AcceptsReturn = false;
            this.m_txtGroupName.AccetpsTab = false;
            this.m_txtGroupName.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_txtGroupName.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.m_txtGroupName.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_txtGroupName.HideSelection = true;
            this.m_txtGroupName.Location = new System.Drawing.Point(616, 211);
            this.m_txtGroupName.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.m_txtGroupName.MaxLength = 32767;
            this.m_txtGroupName.Modified = false;
            this.m_txtGroupName.Multiline = false;
            this.m_txtGroupName.Name = "m_txtGroupName";
            this.m_txtGroupName.PasswordChar = '\0';
            this.m_txtGroupName.ReadOnly = false;
            this.m_txtGroupName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_txtGroupName.SelectedText = "";
            this.m_txtGroupName.SelectionLength = 0;
            this.m_txtGroupName.SelectionStart = 0;
            this.m_txtGroupName.Size = new System.Drawing.Size(294, 19);
            this.m_txtGroupName.TabIndex = 15;
            this.m_txtGroupName.Text = "Default";
            this.m_txtGroupName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_txtGroupName.WordWrap = true;
            // 
            // m_lblAnimationName
            // 
            this.m_lblAnimationName.Ellipsis = global::Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblAnimationName.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblAnimationName.Location = new System.Drawing.Point(513, 238);
            this.m_lblAnimationName.Margin = new System.Windows.Forms.Padding(3);
            this.m_lblAnimationName.Name = "m_lblAnimationName";
            this.m_lblAnimationName.Size = new System.Drawing.Size(100, 14);
            this.m_lblAnimationName.TabIndex = 16;
            this.m_lblAnimationName.Text = "Animation Name";
            this.m_lblAnimationName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_pnlAnimationNameSelector
            // 
            this.m_pnlAnimationNameSelector.AutoSize = true;
            this.m_pnlAnimationNameSelector.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_pnlAnimationNameSelector.Controls.Add(this.m_nudIndexStart);
            this.m_pnlAnimationNameSelector.Controls.Add(this.m_lblIndexStart);
            this.m_pnlAnimationNameSelector.Controls.Add(this.m_txtAnimeNameText);
            this.m_pnlAnimationNameSelector.Controls.Add(this.m_radioAnimeNameText);
            this.m_pnlAnimationNameSelector.Controls.Add(this.m_radioAnimeNameUseFileName);
            this.m_pnlAnimationNameSelector.Location = new System.Drawing.Point(616, 236);
            this.m_pnlAnimationNameSelector.Name = "m_pnlAnimationNameSelector";
            this.m_pnlAnimationNameSelector.Size = new System.Drawing.Size(300, 71);
            this.m_pnlAnimationNameSelector.TabIndex = 17;
            // 
            // m_nudIndexStart
            // 
            this.m_nudIndexStart.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_nudIndexStart.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.m_nudIndexStart.ButtonBackgroundColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(13)))), ((int)(((byte)(13)))));
            this.m_nudIndexStart.ButtonBackgroundColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(23)))), ((int)(((byte)(23)))));
            this.m_nudIndexStart.ButtonTriagnleColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(139)))), ((int)(((byte)(18)))));
            this.m_nudIndexStart.ButtonTriangleColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(169)))), ((int)(((byte)(135)))));
            this.m_nudIndexStart.ButtonWidth = 14;
            this.m_nudIndexStart.CallValueChangedEventDuringInput = false;
            this.m_nudIndexStart.DigitsForNotIntegerValue = 2;
            this.m_nudIndexStart.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_nudIndexStart.GoToNextControlByEnterKeyDown = true;
            this.m_nudIndexStart.Increment = 1D;
            this.m_nudIndexStart.IsInteger = true;
            this.m_nudIndexStart.Location = new System.Drawing.Point(120, 49);
            this.m_nudIndexStart.Maximum = 100D;
            this.m_nudIndexStart.Minimum = 0D;
            this.m_nudIndexStart.Name = "m_nudIndexStart";
            this.m_nudIndexStart.ReadOnly = false;
            this.m_nudIndexStart.Size = new System.Drawing.Size(50, 19);
            this.m_nudIndexStart.TabIndex = 4;
            this.m_nudIndexStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_nudIndexStart.Value = 0D;
            // 
            // m_lblIndexStart
            // 
            this.m_lblIndexStart.Ellipsis = global::Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblIndexStart.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblIndexStart.Location = new System.Drawing.Point(49, 49);
            this.m_lblIndexStart.Margin = new System.Windows.Forms.Padding(3);
            this.m_lblIndexStart.Name = "m_lblIndexStart";
            this.m_lblIndexStart.Size = new System.Drawing.Size(65, 19);
            this.m_lblIndexStart.TabIndex = 3;
            this.m_lblIndexStart.Text = "Index Start";
            this.m_lblIndexStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_txtAnimeNameText
            // 
            this.m_txtAnimeNameText.AcceptsReturn = false;
            this.m_txtAnimeNameText.AccetpsTab = false;
            this.m_txtAnimeNameText.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_txtAnimeNameText.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.m_txtAnimeNameText.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_txtAnimeNameText.HideSelection = true;
            this.m_txtAnimeNameText.Location = new System.Drawing.Point(52, 24);
            this.m_txtAnimeNameText.MaxLength = 32767;
            this.m_txtAnimeNameText.Modified = false;
            this.m_txtAnimeNameText.Multiline = false;
            this.m_txtAnimeNameText.Name = "m_txtAnimeNameText";
            this.m_txtAnimeNameText.PasswordChar = '\0';
            this.m_txtAnimeNameText.ReadOnly = false;
            this.m_txtAnimeNameText.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_txtAnimeNameText.SelectedText = "";
            this.m_txtAnimeNameText.SelectionLength = 0;
            this.m_txtAnimeNameText.SelectionStart = 0;
            this.m_txtAnimeNameText.Size = new System.Drawing.Size(245, 19);
            this.m_txtAnimeNameText.TabIndex = 2;
            this.m_txtAnimeNameText.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_txtAnimeNameText.WordWrap = true;
            // 
            // m_radioAnimeNameText
            // 
            this.m_radioAnimeNameText.AutoSize = true;
            this.m_radioAnimeNameText.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_radioAnimeNameText.Location = new System.Drawing.Point(0, 24);
            this.m_radioAnimeNameText.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.m_radioAnimeNameText.Name = "m_radioAnimeNameText";
            this.m_radioAnimeNameText.Size = new System.Drawing.Size(46, 18);
            this.m_radioAnimeNameText.TabIndex = 1;
            this.m_radioAnimeNameText.TabStop = true;
            this.m_radioAnimeNameText.Text = "Text";
            this.m_radioAnimeNameText.UseVisualStyleBackColor = true;
            // 
            // m_radioAnimeNameUseFileName
            // 
            this.m_radioAnimeNameUseFileName.AutoSize = true;
            this.m_radioAnimeNameUseFileName.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_radioAnimeNameUseFileName.Location = new System.Drawing.Point(0, 0);
            this.m_radioAnimeNameUseFileName.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.m_radioAnimeNameUseFileName.Name = "m_radioAnimeNameUseFileName";
            this.m_radioAnimeNameUseFileName.Size = new System.Drawing.Size(101, 18);
            this.m_radioAnimeNameUseFileName.TabIndex = 0;
            this.m_radioAnimeNameUseFileName.TabStop = true;
            this.m_radioAnimeNameUseFileName.Text = "Use Filename";
            this.m_radioAnimeNameUseFileName.UseVisualStyleBackColor = true;
            // 
            // m_lblDestinationActor
            // 
            this.m_lblDestinationActor.Ellipsis = global::Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblDestinationActor.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblDestinationActor.Location = new System.Drawing.Point(510, 315);
            this.m_lblDestinationActor.Margin = new System.Windows.Forms.Padding(3);
            this.m_lblDestinationActor.Name = "m_lblDestinationActor";
            this.m_lblDestinationActor.Size = new System.Drawing.Size(100, 14);
            this.m_lblDestinationActor.TabIndex = 18;
            this.m_lblDestinationActor.Text = "Destination Actor";
            this.m_lblDestinationActor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_pnlDestinationActorSelector
            // 
            this.m_pnlDestinationActorSelector.AutoSize = true;
            this.m_pnlDestinationActorSelector.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_pnlDestinationActorSelector.Controls.Add(this.m_btnDestinationActor);
            this.m_pnlDestinationActorSelector.Controls.Add(this.m_txtDestinationNewFile);
            this.m_pnlDestinationActorSelector.Controls.Add(this.m_radioDestinationNewFile);
            this.m_pnlDestinationActorSelector.Controls.Add(this.m_radioDestinationOverwrite);
            this.m_pnlDestinationActorSelector.Location = new System.Drawing.Point(616, 313);
            this.m_pnlDestinationActorSelector.Name = "m_pnlDestinationActorSelector";
            this.m_pnlDestinationActorSelector.Size = new System.Drawing.Size(297, 46);
            this.m_pnlDestinationActorSelector.TabIndex = 19;
            // 
            // m_btnDestinationActor
            // 
            this.m_btnDestinationActor.ButtonKind = global::Alto.Controls.AltoBorderingButton.Kind.Path;
            this.m_btnDestinationActor.Location = new System.Drawing.Point(275, 24);
            this.m_btnDestinationActor.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.m_btnDestinationActor.Name = "m_btnDestinationActor";
            this.m_btnDestinationActor.Size = new System.Drawing.Size(19, 19);
            this.m_btnDestinationActor.TabIndex = 3;
            this.m_btnDestinationActor.Text = "altoBorderingButton1";
            this.m_btnDestinationActor.UseVisualStyleBackColor = true;
            // 
            // m_txtDestinationNewFile
            // 
            this.m_txtDestinationNewFile.AcceptsReturn = false;
            this.m_txtDestinationNewFile.AccetpsTab = false;
            this.m_txtDestinationNewFile.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_txtDestinationNewFile.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.m_txtDestinationNewFile.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_txtDestinationNewFile.HideSelection = true;
            this.m_txtDestinationNewFile.Location = new System.Drawing.Point(79, 24);
            this.m_txtDestinationNewFile.MaxLength = 32767;
            this.m_txtDestinationNewFile.Modified = false;
            this.m_txtDestinationNewFile.Multiline = false;
            this.m_txtDestinationNewFile.Name = "m_txtDestinationNewFile";
            this.m_txtDestinationNewFile.PasswordChar = '\0';
            this.m_txtDestinationNewFile.ReadOnly = true;
            this.m_txtDestinationNewFile.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_txtDestinationNewFile.SelectedText = "";
            this.m_txtDestinationNewFile.SelectionLength = 0;
            this.m_txtDestinationNewFile.SelectionStart = 0;
            this.m_txtDestinationNewFile.Size = new System.Drawing.Size(190, 19);
            this.m_txtDestinationNewFile.TabIndex = 2;
            this.m_txtDestinationNewFile.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_txtDestinationNewFile.WordWrap = true;
            // 
            // m_radioDestinationNewFile
            // 
            this.m_radioDestinationNewFile.AutoSize = true;
            this.m_radioDestinationNewFile.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_radioDestinationNewFile.Location = new System.Drawing.Point(0, 24);
            this.m_radioDestinationNewFile.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.m_radioDestinationNewFile.Name = "m_radioDestinationNewFile";
            this.m_radioDestinationNewFile.Size = new System.Drawing.Size(73, 18);
            this.m_radioDestinationNewFile.TabIndex = 1;
            this.m_radioDestinationNewFile.TabStop = true;
            this.m_radioDestinationNewFile.Text = "New File";
            this.m_radioDestinationNewFile.UseVisualStyleBackColor = true;
            // 
            // m_radioDestinationOverwrite
            // 
            this.m_radioDestinationOverwrite.AutoSize = true;
            this.m_radioDestinationOverwrite.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_radioDestinationOverwrite.Location = new System.Drawing.Point(0, 0);
            this.m_radioDestinationOverwrite.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.m_radioDestinationOverwrite.Name = "m_radioDestinationOverwrite";
            this.m_radioDestinationOverwrite.Size = new System.Drawing.Size(77, 18);
            this.m_radioDestinationOverwrite.TabIndex = 0;
            this.m_radioDestinationOverwrite.TabStop = true;
            this.m_radioDestinationOverwrite.Text = "Overwrite";
            this.m_radioDestinationOverwrite.UseVisualStyleBackColor = true;
            // 
            // m_btnProcess
            // 
            this.m_btnProcess.Kind = global::Alto.Controls.AltoButton.ButtonKind.Process;
            this.m_btnProcess.Location = new System.Drawing.Point(758, 495);
            this.m_btnProcess.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
            this.m_btnProcess.MaximumSize = new System.Drawing.Size(73, 22);
            this.m_btnProcess.MinimumSize = new System.Drawing.Size(73, 22);
            this.m_btnProcess.Name = "m_btnProcess";
            this.m_btnProcess.Size = new System.Drawing.Size(73, 22);
            this.m_btnProcess.TabIndex = 20;
            this.m_btnProcess.Text = "altoButton1";
            this.m_btnProcess.UseVisualStyleBackColor = true;
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Kind = global::Alto.Controls.AltoButton.ButtonKind.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(837, 495);
            this.m_btnCancel.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(73, 22);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(73, 22);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(73, 22);
            this.m_btnCancel.TabIndex = 21;
            this.m_btnCancel.Text = "altoButton2";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // LipSyncForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(933, 540);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnProcess);
            this.Controls.Add(this.m_pnlDestinationActorSelector);
            this.Controls.Add(this.m_lblDestinationActor);
            this.Controls.Add(this.m_pnlAnimationNameSelector);
            this.Controls.Add(this.m_lblAnimationName);
            this.Controls.Add(this.m_txtGroupName);
            this.Controls.Add(this.m_lblGroupName);
            this.Controls.Add(this.m_picResults);
            this.Controls.Add(this.m_cmbAnalysisLanguage);
            this.Controls.Add(this.m_lblAnalysisLanguage);
            this.Controls.Add(this.m_btnAnalysisActor);
            this.Controls.Add(this.m_txtAnalysisActor);
            this.Controls.Add(this.m_lblAnalysisActor);
            this.Controls.Add(this.m_picAnalysis);
            this.Controls.Add(this.m_btnSelectSourceActor);
            this.Controls.Add(this.m_txtSourceActor);
            this.Controls.Add(this.m_lblSourceActor);
            this.Controls.Add(this.m_picActor);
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
            this.IconImage = global::Alto.Properties.Resources.LipSyncFormIcon;
            this.Name = "LipSyncForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "LipSync";
            ((System.ComponentModel.ISupportInitialize)(this.m_picFileToRename)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picActor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picAnalysis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picResults)).EndInit();
            this.m_pnlAnimationNameSelector.ResumeLayout(false);
            this.m_pnlAnimationNameSelector.PerformLayout();
            this.m_pnlDestinationActorSelector.ResumeLayout(false);
            this.m_pnlDestinationActorSelector.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
