namespace Alto
{
    #region using

    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    #endregion

    public partial class FilesRemoverForm
    {
        #region Designer

        // Required designer variable.
        private IContainer components = null;
        private Controls.AltoPictureBox m_picFilesToRemove;
        private Controls.AltoCheckBox m_chkRemoveShortFiles;
        private Controls.AltoCheckBox m_chkRemoveNonAudioFiles;
        private Controls.AltoButton m_btnOk;
        private Controls.AltoButton m_btnCancel;
        private Controls.AltoPictureBox m_picBackupFiles;
        private Controls.AltoLabel m_lblBackupFolder;
        private Controls.AltoTextBox m_txtBackupFolder;
        private Controls.AltoBorderingButton m_btnBrowseBackupFolder;
        private Controls.AltoCheckBox m_chkRemoveQuietFiles;
        private Controls.AltoDoubleBufferedPanel m_pnlFolderStructureSelector;
        private Controls.AltoCheckBox m_chkEnableBackup;
        private Controls.AltoLabel m_lblSilenceThresholdUnit;
        private Controls.AltoLabel m_lblSilenceThreshold;
        private Controls.AltoNumericUpDown m_numSilenceThreshold;
        private Alto.Controls.AltoLabel altoLabel1;
        private Alto.Controls.AltoTextBox m_txtFolder;
        private Alto.Controls.AltoBorderingButton m_btnBrowseFolder;
        private Alto.Controls.AltoNumericUpDown m_numMaximumDuration;
        private Alto.Controls.AltoLabel m_lblMaximumDuration;
        private Alto.Controls.AltoLabel m_lblMaximumDurationUnit;
        private Alto.Controls.AltoCheckBox m_chkCheckSubfolders;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilesRemoverForm));
            this.m_picFilesToRemove = new Alto.Controls.AltoPictureBox();
            this.m_chkRemoveShortFiles = new Alto.Controls.AltoCheckBox();
            this.m_chkRemoveNonAudioFiles = new Alto.Controls.AltoCheckBox();
            this.m_btnOk = new Alto.Controls.AltoButton();
            this.m_btnCancel = new Alto.Controls.AltoButton();
            this.m_picBackupFiles = new Alto.Controls.AltoPictureBox();
            this.m_lblBackupFolder = new Alto.Controls.AltoLabel();
            this.m_txtBackupFolder = new Alto.Controls.AltoTextBox();
            this.m_btnBrowseBackupFolder = new Alto.Controls.AltoBorderingButton();
            this.m_chkRemoveQuietFiles = new Alto.Controls.AltoCheckBox();
            this.m_pnlFolderStructureSelector = new Alto.Controls.AltoDoubleBufferedPanel();
            this.m_chkEnableBackup = new Alto.Controls.AltoCheckBox();
            this.m_lblSilenceThresholdUnit = new Alto.Controls.AltoLabel();
            this.m_lblSilenceThreshold = new Alto.Controls.AltoLabel();
            this.m_numSilenceThreshold = new Alto.Controls.AltoNumericUpDown();
            this.altoLabel1 = new Alto.Controls.AltoLabel();
            this.m_txtFolder = new Alto.Controls.AltoTextBox();
            this.m_btnBrowseFolder = new Alto.Controls.AltoBorderingButton();
            this.m_numMaximumDuration = new Alto.Controls.AltoNumericUpDown();
            this.m_lblMaximumDuration = new Alto.Controls.AltoLabel();
            this.m_lblMaximumDurationUnit = new Alto.Controls.AltoLabel();
            this.m_chkCheckSubfolders = new Alto.Controls.AltoCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_picFilesToRemove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picBackupFiles)).BeginInit();
            this.SuspendLayout();
            // 
            // m_picFilesToRemove
            // 
            this.m_picFilesToRemove.Image = global::Alto.Properties.Resources.RFHeaderFilesToRemove;
            this.m_picFilesToRemove.Location = new System.Drawing.Point(180, 29);
            this.m_picFilesToRemove.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.m_picFilesToRemove.Name = "m_picFilesToRemove";
            this.m_picFilesToRemove.Size = new System.Drawing.Size(459, 20);
            this.m_picFilesToRemove.TabIndex = 3;
            this.m_picFilesToRemove.TabStop = false;
            // 
            // m_chkRemoveShortFiles
            // 
            this.m_chkRemoveShortFiles.CheckedImage = ((System.Drawing.Image)(resources.GetObject("m_chkRemoveShortFiles.CheckedImage")));
            this.m_chkRemoveShortFiles.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_chkRemoveShortFiles.Location = new System.Drawing.Point(254, 151);
            this.m_chkRemoveShortFiles.MinimumSize = new System.Drawing.Size(0, 13);
            this.m_chkRemoveShortFiles.Name = "m_chkRemoveShortFiles";
            this.m_chkRemoveShortFiles.Size = new System.Drawing.Size(154, 21);
            this.m_chkRemoveShortFiles.TabIndex = 5;
            this.m_chkRemoveShortFiles.Text = "Remove very short files";
            this.m_chkRemoveShortFiles.UseVisualStyleBackColor = true;
            this.m_chkRemoveShortFiles.CheckedChanged += new System.EventHandler(this.m_chkRemoveShortFiles_CheckedChanged);
            // 
            // m_chkRemoveNonAudioFiles
            // 
            this.m_chkRemoveNonAudioFiles.CheckedImage = ((System.Drawing.Image)(resources.GetObject("m_chkRemoveNonAudioFiles.CheckedImage")));
            this.m_chkRemoveNonAudioFiles.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_chkRemoveNonAudioFiles.Location = new System.Drawing.Point(254, 177);
            this.m_chkRemoveNonAudioFiles.MinimumSize = new System.Drawing.Size(0, 13);
            this.m_chkRemoveNonAudioFiles.Name = "m_chkRemoveNonAudioFiles";
            this.m_chkRemoveNonAudioFiles.Size = new System.Drawing.Size(154, 21);
            this.m_chkRemoveNonAudioFiles.TabIndex = 6;
            this.m_chkRemoveNonAudioFiles.Text = "Remove non-audio files";
            this.m_chkRemoveNonAudioFiles.UseVisualStyleBackColor = true;
            // 
            // m_btnOk
            // 
            this.m_btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOk.FocusedRectangleColor = System.Drawing.Color.White;
            this.m_btnOk.FocusedRectanglePadding = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.m_btnOk.ForeDisabledImage = ((System.Drawing.Image)(resources.GetObject("m_btnOk.ForeDisabledImage")));
            this.m_btnOk.ForeHotImage = ((System.Drawing.Image)(resources.GetObject("m_btnOk.ForeHotImage")));
            this.m_btnOk.ForeNormalImage = ((System.Drawing.Image)(resources.GetObject("m_btnOk.ForeNormalImage")));
            this.m_btnOk.ForePressedImage = ((System.Drawing.Image)(resources.GetObject("m_btnOk.ForePressedImage")));
            this.m_btnOk.Image = ((System.Drawing.Image)(resources.GetObject("m_btnOk.Image")));
            this.m_btnOk.Kind = Alto.Controls.AltoButton.ButtonKind.OK;
            this.m_btnOk.Location = new System.Drawing.Point(493, 326);
            this.m_btnOk.MaximumSize = new System.Drawing.Size(73, 22);
            this.m_btnOk.MinimumSize = new System.Drawing.Size(73, 22);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.Size = new System.Drawing.Size(73, 22);
            this.m_btnOk.TabIndex = 27;
            this.m_btnOk.Text = "altoButton1";
            this.m_btnOk.UseVisualStyleBackColor = true;
            this.m_btnOk.Click += new System.EventHandler(this.m_btnOk_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.FocusedRectangleColor = System.Drawing.Color.White;
            this.m_btnCancel.FocusedRectanglePadding = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.m_btnCancel.ForeDisabledImage = ((System.Drawing.Image)(resources.GetObject("m_btnCancel.ForeDisabledImage")));
            this.m_btnCancel.ForeHotImage = ((System.Drawing.Image)(resources.GetObject("m_btnCancel.ForeHotImage")));
            this.m_btnCancel.ForeNormalImage = ((System.Drawing.Image)(resources.GetObject("m_btnCancel.ForeNormalImage")));
            this.m_btnCancel.ForePressedImage = ((System.Drawing.Image)(resources.GetObject("m_btnCancel.ForePressedImage")));
            this.m_btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("m_btnCancel.Image")));
            this.m_btnCancel.Kind = Alto.Controls.AltoButton.ButtonKind.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(572, 326);
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(73, 22);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(73, 22);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(73, 22);
            this.m_btnCancel.TabIndex = 28;
            this.m_btnCancel.Text = "altoButton2";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            this.m_btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // m_picBackupFiles
            // 
            this.m_picBackupFiles.Image = global::Alto.Properties.Resources.RFHeaderFilesBackup;
            this.m_picBackupFiles.Location = new System.Drawing.Point(180, 227);
            this.m_picBackupFiles.Margin = new System.Windows.Forms.Padding(3, 20, 3, 3);
            this.m_picBackupFiles.Name = "m_picBackupFiles";
            this.m_picBackupFiles.Size = new System.Drawing.Size(459, 20);
            this.m_picBackupFiles.TabIndex = 20;
            this.m_picBackupFiles.TabStop = false;
            // 
            // m_lblBackupFolder
            // 
            this.m_lblBackupFolder.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblBackupFolder.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblBackupFolder.Location = new System.Drawing.Point(189, 285);
            this.m_lblBackupFolder.Margin = new System.Windows.Forms.Padding(3);
            this.m_lblBackupFolder.Name = "m_lblBackupFolder";
            this.m_lblBackupFolder.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_lblBackupFolder.Size = new System.Drawing.Size(59, 19);
            this.m_lblBackupFolder.TabIndex = 21;
            this.m_lblBackupFolder.Text = "Folder";
            this.m_lblBackupFolder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_txtBackupFolder
            // 
            this.m_txtBackupFolder.AcceptsReturn = false;
            this.m_txtBackupFolder.AccetpsTab = false;
            this.m_txtBackupFolder.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_txtBackupFolder.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.m_txtBackupFolder.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_txtBackupFolder.HideSelection = true;
            this.m_txtBackupFolder.Location = new System.Drawing.Point(254, 285);
            this.m_txtBackupFolder.MaxLength = 32767;
            this.m_txtBackupFolder.Modified = false;
            this.m_txtBackupFolder.Multiline = false;
            this.m_txtBackupFolder.Name = "m_txtBackupFolder";
            this.m_txtBackupFolder.PasswordChar = '\0';
            this.m_txtBackupFolder.ReadOnly = true;
            this.m_txtBackupFolder.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_txtBackupFolder.SelectedText = "";
            this.m_txtBackupFolder.SelectionLength = 0;
            this.m_txtBackupFolder.SelectionStart = 0;
            this.m_txtBackupFolder.Size = new System.Drawing.Size(360, 19);
            this.m_txtBackupFolder.TabIndex = 22;
            this.m_txtBackupFolder.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_txtBackupFolder.WordWrap = true;
            // 
            // m_btnBrowseBackupFolder
            // 
            this.m_btnBrowseBackupFolder.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.Path;
            this.m_btnBrowseBackupFolder.Location = new System.Drawing.Point(620, 285);
            this.m_btnBrowseBackupFolder.Name = "m_btnBrowseBackupFolder";
            this.m_btnBrowseBackupFolder.Size = new System.Drawing.Size(19, 19);
            this.m_btnBrowseBackupFolder.TabIndex = 23;
            this.m_btnBrowseBackupFolder.Text = "altoBorderingButton1";
            this.m_btnBrowseBackupFolder.UseVisualStyleBackColor = true;
            this.m_btnBrowseBackupFolder.Click += new System.EventHandler(this.m_btnBrowseBackupFolder_Click);
            // 
            // m_chkRemoveQuietFiles
            // 
            this.m_chkRemoveQuietFiles.CheckedImage = ((System.Drawing.Image)(resources.GetObject("m_chkRemoveQuietFiles.CheckedImage")));
            this.m_chkRemoveQuietFiles.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_chkRemoveQuietFiles.Location = new System.Drawing.Point(254, 125);
            this.m_chkRemoveQuietFiles.MinimumSize = new System.Drawing.Size(0, 13);
            this.m_chkRemoveQuietFiles.Name = "m_chkRemoveQuietFiles";
            this.m_chkRemoveQuietFiles.Size = new System.Drawing.Size(176, 21);
            this.m_chkRemoveQuietFiles.TabIndex = 2;
            this.m_chkRemoveQuietFiles.Text = "Remove silent or quiet files";
            this.m_chkRemoveQuietFiles.UseVisualStyleBackColor = true;
            this.m_chkRemoveQuietFiles.CheckedChanged += new System.EventHandler(this.m_chkRemoveQuietFiles_CheckedChanged);
            // 
            // m_pnlFolderStructureSelector
            // 
            this.m_pnlFolderStructureSelector.AutoSize = true;
            this.m_pnlFolderStructureSelector.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_pnlFolderStructureSelector.Location = new System.Drawing.Point(254, 306);
            this.m_pnlFolderStructureSelector.Name = "m_pnlFolderStructureSelector";
            this.m_pnlFolderStructureSelector.Size = new System.Drawing.Size(0, 0);
            this.m_pnlFolderStructureSelector.TabIndex = 24;
            // 
            // m_chkEnableBackup
            // 
            this.m_chkEnableBackup.CheckedImage = ((System.Drawing.Image)(resources.GetObject("m_chkEnableBackup.CheckedImage")));
            this.m_chkEnableBackup.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_chkEnableBackup.Location = new System.Drawing.Point(254, 258);
            this.m_chkEnableBackup.MinimumSize = new System.Drawing.Size(0, 13);
            this.m_chkEnableBackup.Name = "m_chkEnableBackup";
            this.m_chkEnableBackup.Size = new System.Drawing.Size(123, 21);
            this.m_chkEnableBackup.TabIndex = 29;
            this.m_chkEnableBackup.Text = "Copy deleted files";
            this.m_chkEnableBackup.UseVisualStyleBackColor = true;
            this.m_chkEnableBackup.CheckedChanged += new System.EventHandler(this.m_chkEnableBackup_CheckedChanged);
            // 
            // m_lblSilenceThresholdUnit
            // 
            this.m_lblSilenceThresholdUnit.AutoSize = true;
            this.m_lblSilenceThresholdUnit.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblSilenceThresholdUnit.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblSilenceThresholdUnit.Location = new System.Drawing.Point(638, 133);
            this.m_lblSilenceThresholdUnit.Margin = new System.Windows.Forms.Padding(0);
            this.m_lblSilenceThresholdUnit.Name = "m_lblSilenceThresholdUnit";
            this.m_lblSilenceThresholdUnit.Size = new System.Drawing.Size(19, 13);
            this.m_lblSilenceThresholdUnit.TabIndex = 43;
            this.m_lblSilenceThresholdUnit.Text = "dB";
            this.m_lblSilenceThresholdUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lblSilenceThreshold
            // 
            this.m_lblSilenceThreshold.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblSilenceThreshold.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblSilenceThreshold.Location = new System.Drawing.Point(461, 127);
            this.m_lblSilenceThreshold.Margin = new System.Windows.Forms.Padding(3);
            this.m_lblSilenceThreshold.Name = "m_lblSilenceThreshold";
            this.m_lblSilenceThreshold.Size = new System.Drawing.Size(107, 19);
            this.m_lblSilenceThreshold.TabIndex = 41;
            this.m_lblSilenceThreshold.Text = "Silence threshold";
            this.m_lblSilenceThreshold.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_numSilenceThreshold
            // 
            this.m_numSilenceThreshold.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_numSilenceThreshold.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.m_numSilenceThreshold.ButtonBackgroundColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(13)))), ((int)(((byte)(13)))));
            this.m_numSilenceThreshold.ButtonBackgroundColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(23)))), ((int)(((byte)(23)))));
            this.m_numSilenceThreshold.ButtonTriagnleColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(139)))), ((int)(((byte)(18)))));
            this.m_numSilenceThreshold.ButtonTriangleColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(169)))), ((int)(((byte)(135)))));
            this.m_numSilenceThreshold.ButtonWidth = 14;
            this.m_numSilenceThreshold.CallValueChangedEventDuringInput = false;
            this.m_numSilenceThreshold.DigitsForNotIntegerValue = 2;
            this.m_numSilenceThreshold.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_numSilenceThreshold.ForeColor = System.Drawing.Color.White;
            this.m_numSilenceThreshold.GoToNextControlByEnterKeyDown = true;
            this.m_numSilenceThreshold.Increment = 1D;
            this.m_numSilenceThreshold.IsInteger = false;
            this.m_numSilenceThreshold.Location = new System.Drawing.Point(574, 127);
            this.m_numSilenceThreshold.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.m_numSilenceThreshold.Maximum = 0D;
            this.m_numSilenceThreshold.Minimum = -96D;
            this.m_numSilenceThreshold.Name = "m_numSilenceThreshold";
            this.m_numSilenceThreshold.ReadOnly = false;
            this.m_numSilenceThreshold.Size = new System.Drawing.Size(64, 19);
            this.m_numSilenceThreshold.TabIndex = 42;
            this.m_numSilenceThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_numSilenceThreshold.Value = 0D;
            // 
            // altoLabel1
            // 
            this.altoLabel1.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.altoLabel1.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.altoLabel1.Location = new System.Drawing.Point(189, 66);
            this.altoLabel1.Margin = new System.Windows.Forms.Padding(3);
            this.altoLabel1.Name = "altoLabel1";
            this.altoLabel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.altoLabel1.Size = new System.Drawing.Size(59, 19);
            this.altoLabel1.TabIndex = 21;
            this.altoLabel1.Text = "Folder";
            this.altoLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_txtFolder
            // 
            this.m_txtFolder.AcceptsReturn = false;
            this.m_txtFolder.AccetpsTab = false;
            this.m_txtFolder.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_txtFolder.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.m_txtFolder.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_txtFolder.HideSelection = true;
            this.m_txtFolder.Location = new System.Drawing.Point(254, 66);
            this.m_txtFolder.MaxLength = 32767;
            this.m_txtFolder.Modified = false;
            this.m_txtFolder.Multiline = false;
            this.m_txtFolder.Name = "m_txtFolder";
            this.m_txtFolder.PasswordChar = '\0';
            this.m_txtFolder.ReadOnly = true;
            this.m_txtFolder.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_txtFolder.SelectedText = "";
            this.m_txtFolder.SelectionLength = 0;
            this.m_txtFolder.SelectionStart = 0;
            this.m_txtFolder.Size = new System.Drawing.Size(360, 19);
            this.m_txtFolder.TabIndex = 22;
            this.m_txtFolder.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_txtFolder.WordWrap = true;
            // 
            // m_btnBrowseFolder
            // 
            this.m_btnBrowseFolder.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.Path;
            this.m_btnBrowseFolder.Location = new System.Drawing.Point(620, 66);
            this.m_btnBrowseFolder.Name = "m_btnBrowseFolder";
            this.m_btnBrowseFolder.Size = new System.Drawing.Size(19, 19);
            this.m_btnBrowseFolder.TabIndex = 23;
            this.m_btnBrowseFolder.Text = "altoBorderingButton1";
            this.m_btnBrowseFolder.UseVisualStyleBackColor = true;
            this.m_btnBrowseFolder.Click += new System.EventHandler(this.m_btnBrowseFolder_Click);
            // 
            // m_numMaximumDuration
            // 
            this.m_numMaximumDuration.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_numMaximumDuration.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.m_numMaximumDuration.ButtonBackgroundColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(13)))), ((int)(((byte)(13)))));
            this.m_numMaximumDuration.ButtonBackgroundColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(23)))), ((int)(((byte)(23)))));
            this.m_numMaximumDuration.ButtonTriagnleColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(139)))), ((int)(((byte)(18)))));
            this.m_numMaximumDuration.ButtonTriangleColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(169)))), ((int)(((byte)(135)))));
            this.m_numMaximumDuration.ButtonWidth = 14;
            this.m_numMaximumDuration.CallValueChangedEventDuringInput = false;
            this.m_numMaximumDuration.DigitsForNotIntegerValue = 2;
            this.m_numMaximumDuration.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_numMaximumDuration.ForeColor = System.Drawing.Color.White;
            this.m_numMaximumDuration.GoToNextControlByEnterKeyDown = true;
            this.m_numMaximumDuration.Increment = 1D;
            this.m_numMaximumDuration.IsInteger = false;
            this.m_numMaximumDuration.Location = new System.Drawing.Point(574, 153);
            this.m_numMaximumDuration.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.m_numMaximumDuration.Maximum = 1D;
            this.m_numMaximumDuration.Minimum = 0D;
            this.m_numMaximumDuration.Name = "m_numMaximumDuration";
            this.m_numMaximumDuration.ReadOnly = false;
            this.m_numMaximumDuration.Size = new System.Drawing.Size(64, 19);
            this.m_numMaximumDuration.TabIndex = 42;
            this.m_numMaximumDuration.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_numMaximumDuration.Value = 0.01D;
            // 
            // m_lblMaximumDuration
            // 
            this.m_lblMaximumDuration.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblMaximumDuration.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblMaximumDuration.Location = new System.Drawing.Point(457, 153);
            this.m_lblMaximumDuration.Margin = new System.Windows.Forms.Padding(3);
            this.m_lblMaximumDuration.Name = "m_lblMaximumDuration";
            this.m_lblMaximumDuration.Size = new System.Drawing.Size(111, 19);
            this.m_lblMaximumDuration.TabIndex = 41;
            this.m_lblMaximumDuration.Text = "Maximum Duration";
            this.m_lblMaximumDuration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lblMaximumDurationUnit
            // 
            this.m_lblMaximumDurationUnit.AutoSize = true;
            this.m_lblMaximumDurationUnit.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblMaximumDurationUnit.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblMaximumDurationUnit.Location = new System.Drawing.Point(638, 159);
            this.m_lblMaximumDurationUnit.Margin = new System.Windows.Forms.Padding(0);
            this.m_lblMaximumDurationUnit.Name = "m_lblMaximumDurationUnit";
            this.m_lblMaximumDurationUnit.Size = new System.Drawing.Size(12, 13);
            this.m_lblMaximumDurationUnit.TabIndex = 43;
            this.m_lblMaximumDurationUnit.Text = "s";
            this.m_lblMaximumDurationUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_chkCheckSubfolders
            // 
            this.m_chkCheckSubfolders.CheckedImage = ((System.Drawing.Image)(resources.GetObject("m_chkCheckSubfolders.CheckedImage")));
            this.m_chkCheckSubfolders.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_chkCheckSubfolders.Location = new System.Drawing.Point(254, 88);
            this.m_chkCheckSubfolders.MinimumSize = new System.Drawing.Size(0, 13);
            this.m_chkCheckSubfolders.Name = "m_chkCheckSubfolders";
            this.m_chkCheckSubfolders.Size = new System.Drawing.Size(113, 21);
            this.m_chkCheckSubfolders.TabIndex = 29;
            this.m_chkCheckSubfolders.Text = "Check subfolders";
            this.m_chkCheckSubfolders.UseVisualStyleBackColor = true;
            // 
            // FilesRemoverForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(668, 371);
            this.Controls.Add(this.m_lblMaximumDurationUnit);
            this.Controls.Add(this.m_lblSilenceThresholdUnit);
            this.Controls.Add(this.m_lblMaximumDuration);
            this.Controls.Add(this.m_numMaximumDuration);
            this.Controls.Add(this.m_lblSilenceThreshold);
            this.Controls.Add(this.m_numSilenceThreshold);
            this.Controls.Add(this.m_chkCheckSubfolders);
            this.Controls.Add(this.m_chkEnableBackup);
            this.Controls.Add(this.m_pnlFolderStructureSelector);
            this.Controls.Add(this.m_chkRemoveQuietFiles);
            this.Controls.Add(this.m_btnBrowseFolder);
            this.Controls.Add(this.m_btnBrowseBackupFolder);
            this.Controls.Add(this.m_txtFolder);
            this.Controls.Add(this.altoLabel1);
            this.Controls.Add(this.m_txtBackupFolder);
            this.Controls.Add(this.m_lblBackupFolder);
            this.Controls.Add(this.m_picBackupFiles);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOk);
            this.Controls.Add(this.m_chkRemoveNonAudioFiles);
            this.Controls.Add(this.m_chkRemoveShortFiles);
            this.Controls.Add(this.m_picFilesToRemove);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IconImage = global::Alto.Properties.Resources.LeftIconFilesRemover;
            this.Name = "FilesRemoverForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FilesRemoverForm";
            ((System.ComponentModel.ISupportInitialize)(this.m_picFilesToRemove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picBackupFiles)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
