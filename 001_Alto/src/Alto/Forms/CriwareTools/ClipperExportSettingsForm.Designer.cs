namespace Alto.Forms.CriwareTools
{
    partial class ClipperExportSettingsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClipperExportSettingsForm));
			this.m_picFilesToProcess = new Alto.Controls.AltoPictureBox();
			this.m_btnAddFiles = new Alto.Controls.BatchRenamer.BatchRenamerButton();
			this.m_btnAddFolder = new Alto.Controls.BatchRenamer.BatchRenamerButton();
			this.m_btnAddLanguageFiles = new Alto.Controls.BatchRenamer.BatchRenamerButton();
			this.m_btnClearFiles = new Alto.Controls.BatchRenamer.BatchRenamerButton();
			this.m_listFilePaths = new Alto.Controls.AltoListBox();
			this.m_picOptions = new Alto.Controls.AltoPictureBox();
			this.m_lblAnalysisParaMeterFile = new Alto.Controls.AltoLabel();
			this.m_txtAnalyseParameterFile = new Alto.Controls.AltoTextBox();
			this.m_btnAnalyseParameterFile = new Alto.Controls.AltoBorderingButton();
			this.m_lblCharacterParameterFile = new Alto.Controls.AltoLabel();
			this.m_txtCharacterParameterFile = new Alto.Controls.AltoTextBox();
			this.m_btnCharacterParameterFile = new Alto.Controls.AltoBorderingButton();
			this.m_chkCvtSampleRate = new Alto.Controls.AltoCheckBox();
			this.m_lblDestinationFolder = new Alto.Controls.AltoLabel();
			this.m_btnDestinationFolder = new Alto.Controls.AltoBorderingButton();
			this.m_txtDestinationFolder = new Alto.Controls.AltoTextBox();
			this.m_picOutput = new Alto.Controls.AltoPictureBox();
			this.m_lblClipperAnalyseData = new Alto.Controls.AltoLabel();
			this.m_txtClipperAnalyseDataFile = new Alto.Controls.AltoTextBox();
			this.m_btnClipperAnalyseDataFile = new Alto.Controls.AltoBorderingButton();
			this.m_lblLipPetternFile = new Alto.Controls.AltoLabel();
			this.m_txtLipPetternFile = new Alto.Controls.AltoTextBox();
			this.m_btnLipPetternFile = new Alto.Controls.AltoBorderingButton();
			this.m_btnCancel = new Alto.Controls.AltoButton();
			this.m_btnProcess = new Alto.Controls.AltoButton();
			this.m_lblClipperPetternDictionaryFile = new Alto.Controls.AltoLabel();
			this.m_txtClipperPertternDictionaryFile = new Alto.Controls.AltoTextBox();
			this.m_btnClipperPertternDictionaryFile = new Alto.Controls.AltoBorderingButton();
			this.m_lblValidAudioExtensions = new Alto.Controls.AltoLabel();
			((System.ComponentModel.ISupportInitialize)(this.m_picFilesToProcess)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_picOptions)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_picOutput)).BeginInit();
			this.SuspendLayout();
			// 
			// m_picFilesToProcess
			// 
			this.m_picFilesToProcess.Image = global::Alto.Properties.Resources.LEHeaderFilesToProcess;
			this.m_picFilesToProcess.Location = new System.Drawing.Point(183, 23);
			this.m_picFilesToProcess.Name = "m_picFilesToProcess";
			this.m_picFilesToProcess.Size = new System.Drawing.Size(371, 20);
			this.m_picFilesToProcess.TabIndex = 1;
			this.m_picFilesToProcess.TabStop = false;
			// 
			// m_btnAddFiles
			// 
			this.m_btnAddFiles.Image = ((System.Drawing.Image)(resources.GetObject("m_btnAddFiles.Image")));
			this.m_btnAddFiles.Kind = Alto.Controls.BatchRenamer.BatchRenamerButton.ButtonKind.Files;
			this.m_btnAddFiles.Location = new System.Drawing.Point(183, 66);
			this.m_btnAddFiles.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
			this.m_btnAddFiles.Name = "m_btnAddFiles";
			this.m_btnAddFiles.Size = new System.Drawing.Size(75, 42);
			this.m_btnAddFiles.TabIndex = 1;
			this.m_btnAddFiles.Text = "batchRenamerButton1";
			this.m_btnAddFiles.UseVisualStyleBackColor = true;
			// 
			// m_btnAddFolder
			// 
			this.m_btnAddFolder.Image = ((System.Drawing.Image)(resources.GetObject("m_btnAddFolder.Image")));
			this.m_btnAddFolder.Kind = Alto.Controls.BatchRenamer.BatchRenamerButton.ButtonKind.Folder;
			this.m_btnAddFolder.Location = new System.Drawing.Point(261, 66);
			this.m_btnAddFolder.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
			this.m_btnAddFolder.Name = "m_btnAddFolder";
			this.m_btnAddFolder.Size = new System.Drawing.Size(75, 42);
			this.m_btnAddFolder.TabIndex = 2;
			this.m_btnAddFolder.Text = "batchRenamerButton1";
			this.m_btnAddFolder.UseVisualStyleBackColor = true;
			// 
			// m_btnAddLanguageFiles
			// 
			this.m_btnAddLanguageFiles.Image = ((System.Drawing.Image)(resources.GetObject("m_btnAddLanguageFiles.Image")));
			this.m_btnAddLanguageFiles.Kind = Alto.Controls.BatchRenamer.BatchRenamerButton.ButtonKind.Language;
			this.m_btnAddLanguageFiles.Location = new System.Drawing.Point(339, 66);
			this.m_btnAddLanguageFiles.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
			this.m_btnAddLanguageFiles.Name = "m_btnAddLanguageFiles";
			this.m_btnAddLanguageFiles.Size = new System.Drawing.Size(75, 42);
			this.m_btnAddLanguageFiles.TabIndex = 3;
			this.m_btnAddLanguageFiles.Text = "batchRenamerButton1";
			this.m_btnAddLanguageFiles.UseVisualStyleBackColor = true;
			// 
			// m_btnClearFiles
			// 
			this.m_btnClearFiles.Enabled = false;
			this.m_btnClearFiles.Image = ((System.Drawing.Image)(resources.GetObject("m_btnClearFiles.Image")));
			this.m_btnClearFiles.Kind = Alto.Controls.BatchRenamer.BatchRenamerButton.ButtonKind.Clear;
			this.m_btnClearFiles.Location = new System.Drawing.Point(417, 66);
			this.m_btnClearFiles.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
			this.m_btnClearFiles.Name = "m_btnClearFiles";
			this.m_btnClearFiles.Size = new System.Drawing.Size(75, 42);
			this.m_btnClearFiles.TabIndex = 4;
			this.m_btnClearFiles.Text = "batchRenamerButton1";
			this.m_btnClearFiles.UseVisualStyleBackColor = true;
			// 
			// m_listFilePaths
			// 
			this.m_listFilePaths.AllowDrop = true;
			this.m_listFilePaths.BackColor = System.Drawing.Color.FromArgb(32, 47, 64);
			this.m_listFilePaths.ListBackColor = System.Drawing.Color.FromArgb(32, 47, 64);
			this.m_listFilePaths.Location = new System.Drawing.Point(183, 114);
			this.m_listFilePaths.Name = "m_listFilePaths";
			this.m_listFilePaths.Size = new System.Drawing.Size(371, 181);
			this.m_listFilePaths.TabIndex = 5;
			// 
			// m_picOptions
			// 
			this.m_picOptions.Image = global::Alto.Properties.Resources.LEHeaderLoudnessTarget;
			this.m_picOptions.Location = new System.Drawing.Point(577, 23);
			this.m_picOptions.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
			this.m_picOptions.Name = "m_picOptions";
			this.m_picOptions.Size = new System.Drawing.Size(400, 20);
			this.m_picOptions.TabIndex = 8;
			this.m_picOptions.TabStop = false;
			// 
			// m_lblAnalysisParaMeterFile
			// 
			this.m_lblAnalysisParaMeterFile.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
			this.m_lblAnalysisParaMeterFile.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_lblAnalysisParaMeterFile.Location = new System.Drawing.Point(574, 49);
			this.m_lblAnalysisParaMeterFile.Margin = new System.Windows.Forms.Padding(3);
			this.m_lblAnalysisParaMeterFile.Name = "m_lblAnalysisParaMeterFile";
			this.m_lblAnalysisParaMeterFile.Size = new System.Drawing.Size(174, 19);
			this.m_lblAnalysisParaMeterFile.TabIndex = 9;
			this.m_lblAnalysisParaMeterFile.Text = "Analyse parameter file (.apm)";
			this.m_lblAnalysisParaMeterFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// m_txtAnalyseParameterFile
			// 
			this.m_txtAnalyseParameterFile.AcceptsReturn = false;
			this.m_txtAnalyseParameterFile.AccetpsTab = false;
			this.m_txtAnalyseParameterFile.BorderColor1 = System.Drawing.Color.FromArgb(76, 87, 101);
			this.m_txtAnalyseParameterFile.BorderColor2 = System.Drawing.Color.FromArgb(41, 55, 72);
			this.m_txtAnalyseParameterFile.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_txtAnalyseParameterFile.ForeColor = System.Drawing.Color.White;
			this.m_txtAnalyseParameterFile.HideSelection = true;
			this.m_txtAnalyseParameterFile.Location = new System.Drawing.Point(754, 49);
			this.m_txtAnalyseParameterFile.MaxLength = 32767;
			this.m_txtAnalyseParameterFile.Modified = false;
			this.m_txtAnalyseParameterFile.Multiline = false;
			this.m_txtAnalyseParameterFile.Name = "m_txtAnalyseParameterFile";
			this.m_txtAnalyseParameterFile.PasswordChar = '\0';
			this.m_txtAnalyseParameterFile.ReadOnly = true;
			this.m_txtAnalyseParameterFile.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.m_txtAnalyseParameterFile.SelectedText = "";
			this.m_txtAnalyseParameterFile.SelectionLength = 0;
			this.m_txtAnalyseParameterFile.SelectionStart = 0;
			this.m_txtAnalyseParameterFile.Size = new System.Drawing.Size(198, 19);
			this.m_txtAnalyseParameterFile.TabIndex = 10;
			this.m_txtAnalyseParameterFile.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_txtAnalyseParameterFile.WordWrap = true;
			// 
			// m_btnAnalyseParameterFile
			// 
			this.m_btnAnalyseParameterFile.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.Path;
			this.m_btnAnalyseParameterFile.Location = new System.Drawing.Point(958, 49);
			this.m_btnAnalyseParameterFile.Name = "m_btnAnalyseParameterFile";
			this.m_btnAnalyseParameterFile.Size = new System.Drawing.Size(19, 19);
			this.m_btnAnalyseParameterFile.TabIndex = 11;
			this.m_btnAnalyseParameterFile.Text = "altoBorderingButton1";
			this.m_btnAnalyseParameterFile.UseVisualStyleBackColor = true;
			// 
			// m_lblCharacterParameterFile
			// 
			this.m_lblCharacterParameterFile.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
			this.m_lblCharacterParameterFile.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_lblCharacterParameterFile.Location = new System.Drawing.Point(574, 74);
			this.m_lblCharacterParameterFile.Margin = new System.Windows.Forms.Padding(3);
			this.m_lblCharacterParameterFile.Name = "m_lblCharacterParameterFile";
			this.m_lblCharacterParameterFile.Size = new System.Drawing.Size(174, 19);
			this.m_lblCharacterParameterFile.TabIndex = 12;
			this.m_lblCharacterParameterFile.Text = "Character parameter file (.cpm)";
			this.m_lblCharacterParameterFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// m_txtCharacterParameterFile
			// 
			this.m_txtCharacterParameterFile.AcceptsReturn = false;
			this.m_txtCharacterParameterFile.AccetpsTab = false;
			this.m_txtCharacterParameterFile.BorderColor1 = System.Drawing.Color.FromArgb(76, 87, 101);
			this.m_txtCharacterParameterFile.BorderColor2 = System.Drawing.Color.FromArgb(41, 55, 72);
			this.m_txtCharacterParameterFile.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_txtCharacterParameterFile.ForeColor = System.Drawing.Color.White;
			this.m_txtCharacterParameterFile.HideSelection = true;
			this.m_txtCharacterParameterFile.Location = new System.Drawing.Point(754, 74);
			this.m_txtCharacterParameterFile.MaxLength = 32767;
			this.m_txtCharacterParameterFile.Modified = false;
			this.m_txtCharacterParameterFile.Multiline = false;
			this.m_txtCharacterParameterFile.Name = "m_txtCharacterParameterFile";
			this.m_txtCharacterParameterFile.PasswordChar = '\0';
			this.m_txtCharacterParameterFile.ReadOnly = true;
			this.m_txtCharacterParameterFile.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.m_txtCharacterParameterFile.SelectedText = "";
			this.m_txtCharacterParameterFile.SelectionLength = 0;
			this.m_txtCharacterParameterFile.SelectionStart = 0;
			this.m_txtCharacterParameterFile.Size = new System.Drawing.Size(198, 19);
			this.m_txtCharacterParameterFile.TabIndex = 13;
			this.m_txtCharacterParameterFile.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_txtCharacterParameterFile.WordWrap = true;
			// 
			// m_btnCharacterParameterFile
			// 
			this.m_btnCharacterParameterFile.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.Path;
			this.m_btnCharacterParameterFile.Location = new System.Drawing.Point(958, 74);
			this.m_btnCharacterParameterFile.Name = "m_btnCharacterParameterFile";
			this.m_btnCharacterParameterFile.Size = new System.Drawing.Size(19, 19);
			this.m_btnCharacterParameterFile.TabIndex = 14;
			this.m_btnCharacterParameterFile.Text = "altoBorderingButton1";
			this.m_btnCharacterParameterFile.UseVisualStyleBackColor = true;
			// 
			// m_chkCvtSampleRate
			// 
			this.m_chkCvtSampleRate.Location = new System.Drawing.Point(577, 99);
			this.m_chkCvtSampleRate.MinimumSize = new System.Drawing.Size(0, 13);
			this.m_chkCvtSampleRate.Name = "m_chkCvtSampleRate";
			this.m_chkCvtSampleRate.Size = new System.Drawing.Size(197, 19);
			this.m_chkCvtSampleRate.TabIndex = 15;
			this.m_chkCvtSampleRate.Text = "Convert sample rate to 11025 Hz";
			this.m_chkCvtSampleRate.UseVisualStyleBackColor = true;
			// 
			// m_lblDestinationFolder
			// 
			this.m_lblDestinationFolder.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
			this.m_lblDestinationFolder.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_lblDestinationFolder.Location = new System.Drawing.Point(690, 124);
			this.m_lblDestinationFolder.Margin = new System.Windows.Forms.Padding(3);
			this.m_lblDestinationFolder.Name = "m_lblDestinationFolder";
			this.m_lblDestinationFolder.Size = new System.Drawing.Size(106, 19);
			this.m_lblDestinationFolder.TabIndex = 16;
			this.m_lblDestinationFolder.Text = "Destination folder";
			this.m_lblDestinationFolder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// m_btnDestinationFolder
			// 
			this.m_btnDestinationFolder.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.Path;
			this.m_btnDestinationFolder.Location = new System.Drawing.Point(958, 124);
			this.m_btnDestinationFolder.Name = "m_btnDestinationFolder";
			this.m_btnDestinationFolder.Size = new System.Drawing.Size(19, 19);
			this.m_btnDestinationFolder.TabIndex = 18;
			this.m_btnDestinationFolder.Text = "altoBorderingButton1";
			this.m_btnDestinationFolder.UseVisualStyleBackColor = true;
			// 
			// m_txtDestinationFolder
			// 
			this.m_txtDestinationFolder.AcceptsReturn = false;
			this.m_txtDestinationFolder.AccetpsTab = false;
			this.m_txtDestinationFolder.BorderColor1 = System.Drawing.Color.FromArgb(76, 87, 101);
			this.m_txtDestinationFolder.BorderColor2 = System.Drawing.Color.FromArgb(41, 55, 72);
			this.m_txtDestinationFolder.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_txtDestinationFolder.ForeColor = System.Drawing.Color.White;
			this.m_txtDestinationFolder.HideSelection = true;
			this.m_txtDestinationFolder.Location = new System.Drawing.Point(802, 124);
			this.m_txtDestinationFolder.MaxLength = 32767;
			this.m_txtDestinationFolder.Modified = false;
			this.m_txtDestinationFolder.Multiline = false;
			this.m_txtDestinationFolder.Name = "m_txtDestinationFolder";
			this.m_txtDestinationFolder.PasswordChar = '\0';
			this.m_txtDestinationFolder.ReadOnly = true;
			this.m_txtDestinationFolder.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.m_txtDestinationFolder.SelectedText = "";
			this.m_txtDestinationFolder.SelectionLength = 0;
			this.m_txtDestinationFolder.SelectionStart = 0;
			this.m_txtDestinationFolder.Size = new System.Drawing.Size(150, 19);
			this.m_txtDestinationFolder.TabIndex = 17;
			this.m_txtDestinationFolder.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_txtDestinationFolder.WordWrap = true;
			// 
			// m_picOutput
			// 
			this.m_picOutput.Image = global::Alto.Properties.Resources.LEHeaderOutput;
			this.m_picOutput.Location = new System.Drawing.Point(577, 166);
			this.m_picOutput.Margin = new System.Windows.Forms.Padding(20, 20, 3, 3);
			this.m_picOutput.Name = "m_picOutput";
			this.m_picOutput.Size = new System.Drawing.Size(400, 20);
			this.m_picOutput.TabIndex = 16;
			this.m_picOutput.TabStop = false;
			// 
			// m_lblClipperAnalyseData
			// 
			this.m_lblClipperAnalyseData.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
			this.m_lblClipperAnalyseData.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_lblClipperAnalyseData.Location = new System.Drawing.Point(574, 192);
			this.m_lblClipperAnalyseData.Margin = new System.Windows.Forms.Padding(3);
			this.m_lblClipperAnalyseData.Name = "m_lblClipperAnalyseData";
			this.m_lblClipperAnalyseData.Size = new System.Drawing.Size(206, 19);
			this.m_lblClipperAnalyseData.TabIndex = 19;
			this.m_lblClipperAnalyseData.Text = "Clipper analyse data file (.cla) folder";
			this.m_lblClipperAnalyseData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// m_txtClipperAnalyseDataFile
			// 
			this.m_txtClipperAnalyseDataFile.AcceptsReturn = false;
			this.m_txtClipperAnalyseDataFile.AccetpsTab = false;
			this.m_txtClipperAnalyseDataFile.BorderColor1 = System.Drawing.Color.FromArgb(76, 87, 101);
			this.m_txtClipperAnalyseDataFile.BorderColor2 = System.Drawing.Color.FromArgb(41, 55, 72);
			this.m_txtClipperAnalyseDataFile.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_txtClipperAnalyseDataFile.ForeColor = System.Drawing.Color.White;
			this.m_txtClipperAnalyseDataFile.HideSelection = true;
			this.m_txtClipperAnalyseDataFile.Location = new System.Drawing.Point(786, 192);
			this.m_txtClipperAnalyseDataFile.MaxLength = 32767;
			this.m_txtClipperAnalyseDataFile.Modified = false;
			this.m_txtClipperAnalyseDataFile.Multiline = false;
			this.m_txtClipperAnalyseDataFile.Name = "m_txtClipperAnalyseDataFile";
			this.m_txtClipperAnalyseDataFile.PasswordChar = '\0';
			this.m_txtClipperAnalyseDataFile.ReadOnly = true;
			this.m_txtClipperAnalyseDataFile.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.m_txtClipperAnalyseDataFile.SelectedText = "";
			this.m_txtClipperAnalyseDataFile.SelectionLength = 0;
			this.m_txtClipperAnalyseDataFile.SelectionStart = 0;
			this.m_txtClipperAnalyseDataFile.Size = new System.Drawing.Size(166, 19);
			this.m_txtClipperAnalyseDataFile.TabIndex = 20;
			this.m_txtClipperAnalyseDataFile.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_txtClipperAnalyseDataFile.WordWrap = true;
			// 
			// m_btnClipperAnalyseDataFile
			// 
			this.m_btnClipperAnalyseDataFile.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.Path;
			this.m_btnClipperAnalyseDataFile.Location = new System.Drawing.Point(958, 192);
			this.m_btnClipperAnalyseDataFile.Name = "m_btnClipperAnalyseDataFile";
			this.m_btnClipperAnalyseDataFile.Size = new System.Drawing.Size(19, 19);
			this.m_btnClipperAnalyseDataFile.TabIndex = 21;
			this.m_btnClipperAnalyseDataFile.Text = "altoBorderingButton1";
			this.m_btnClipperAnalyseDataFile.UseVisualStyleBackColor = true;
			// 
			// m_lblLipPetternFile
			// 
			this.m_lblLipPetternFile.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
			this.m_lblLipPetternFile.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_lblLipPetternFile.Location = new System.Drawing.Point(574, 217);
			this.m_lblLipPetternFile.Margin = new System.Windows.Forms.Padding(3);
			this.m_lblLipPetternFile.Name = "m_lblLipPetternFile";
			this.m_lblLipPetternFile.Size = new System.Drawing.Size(206, 19);
			this.m_lblLipPetternFile.TabIndex = 22;
			this.m_lblLipPetternFile.Text = "Lip pettern file (.lip) folder";
			this.m_lblLipPetternFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// m_txtLipPetternFile
			// 
			this.m_txtLipPetternFile.AcceptsReturn = false;
			this.m_txtLipPetternFile.AccetpsTab = false;
			this.m_txtLipPetternFile.BorderColor1 = System.Drawing.Color.FromArgb(76, 87, 101);
			this.m_txtLipPetternFile.BorderColor2 = System.Drawing.Color.FromArgb(41, 55, 72);
			this.m_txtLipPetternFile.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_txtLipPetternFile.ForeColor = System.Drawing.Color.White;
			this.m_txtLipPetternFile.HideSelection = true;
			this.m_txtLipPetternFile.Location = new System.Drawing.Point(786, 217);
			this.m_txtLipPetternFile.MaxLength = 32767;
			this.m_txtLipPetternFile.Modified = false;
			this.m_txtLipPetternFile.Multiline = false;
			this.m_txtLipPetternFile.Name = "m_txtLipPetternFile";
			this.m_txtLipPetternFile.PasswordChar = '\0';
			this.m_txtLipPetternFile.ReadOnly = true;
			this.m_txtLipPetternFile.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.m_txtLipPetternFile.SelectedText = "";
			this.m_txtLipPetternFile.SelectionLength = 0;
			this.m_txtLipPetternFile.SelectionStart = 0;
			this.m_txtLipPetternFile.Size = new System.Drawing.Size(166, 19);
			this.m_txtLipPetternFile.TabIndex = 23;
			this.m_txtLipPetternFile.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_txtLipPetternFile.WordWrap = true;
			// 
			// m_btnLipPetternFile
			// 
			this.m_btnLipPetternFile.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.Path;
			this.m_btnLipPetternFile.Location = new System.Drawing.Point(958, 217);
			this.m_btnLipPetternFile.Name = "m_btnLipPetternFile";
			this.m_btnLipPetternFile.Size = new System.Drawing.Size(19, 19);
			this.m_btnLipPetternFile.TabIndex = 24;
			this.m_btnLipPetternFile.Text = "altoBorderingButton1";
			this.m_btnLipPetternFile.UseVisualStyleBackColor = true;
			// 
			// m_btnCancel
			// 
			this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btnCancel.Kind = Alto.Controls.AltoButton.ButtonKind.Cancel;
			this.m_btnCancel.Location = new System.Drawing.Point(904, 338);
			this.m_btnCancel.MaximumSize = new System.Drawing.Size(73, 22);
			this.m_btnCancel.MinimumSize = new System.Drawing.Size(73, 22);
			this.m_btnCancel.Name = "m_btnCancel";
			this.m_btnCancel.Size = new System.Drawing.Size(73, 22);
			this.m_btnCancel.TabIndex = 26;
			this.m_btnCancel.Text = "altoButton1";
			this.m_btnCancel.UseVisualStyleBackColor = true;
			// 
			// m_btnProcess
			// 
			this.m_btnProcess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_btnProcess.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_btnProcess.Kind = Alto.Controls.AltoButton.ButtonKind.Process;
			this.m_btnProcess.Location = new System.Drawing.Point(825, 338);
			this.m_btnProcess.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
			this.m_btnProcess.MaximumSize = new System.Drawing.Size(73, 22);
			this.m_btnProcess.MinimumSize = new System.Drawing.Size(73, 22);
			this.m_btnProcess.Name = "m_btnProcess";
			this.m_btnProcess.Size = new System.Drawing.Size(73, 22);
			this.m_btnProcess.TabIndex = 25;
			this.m_btnProcess.Text = "altoButton1";
			this.m_btnProcess.UseVisualStyleBackColor = true;
			// 
			// m_lblClipperPetternDictionaryFile
			// 
			this.m_lblClipperPetternDictionaryFile.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
			this.m_lblClipperPetternDictionaryFile.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_lblClipperPetternDictionaryFile.Location = new System.Drawing.Point(183, 301);
			this.m_lblClipperPetternDictionaryFile.Margin = new System.Windows.Forms.Padding(3);
			this.m_lblClipperPetternDictionaryFile.Name = "m_lblClipperPetternDictionaryFile";
			this.m_lblClipperPetternDictionaryFile.Size = new System.Drawing.Size(198, 19);
			this.m_lblClipperPetternDictionaryFile.TabIndex = 6;
			this.m_lblClipperPetternDictionaryFile.Text = "Clipper pettern dictionary file (.cpd)";
			this.m_lblClipperPetternDictionaryFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// m_txtClipperPertternDictionaryFile
			// 
			this.m_txtClipperPertternDictionaryFile.AcceptsReturn = false;
			this.m_txtClipperPertternDictionaryFile.AccetpsTab = false;
			this.m_txtClipperPertternDictionaryFile.BorderColor1 = System.Drawing.Color.FromArgb(76, 87, 101);
			this.m_txtClipperPertternDictionaryFile.BorderColor2 = System.Drawing.Color.FromArgb(41, 55, 72);
			this.m_txtClipperPertternDictionaryFile.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_txtClipperPertternDictionaryFile.ForeColor = System.Drawing.Color.White;
			this.m_txtClipperPertternDictionaryFile.HideSelection = true;
			this.m_txtClipperPertternDictionaryFile.Location = new System.Drawing.Point(387, 301);
			this.m_txtClipperPertternDictionaryFile.MaxLength = 32767;
			this.m_txtClipperPertternDictionaryFile.Modified = false;
			this.m_txtClipperPertternDictionaryFile.Multiline = false;
			this.m_txtClipperPertternDictionaryFile.Name = "m_txtClipperPertternDictionaryFile";
			this.m_txtClipperPertternDictionaryFile.PasswordChar = '\0';
			this.m_txtClipperPertternDictionaryFile.ReadOnly = true;
			this.m_txtClipperPertternDictionaryFile.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.m_txtClipperPertternDictionaryFile.SelectedText = "";
			this.m_txtClipperPertternDictionaryFile.SelectionLength = 0;
			this.m_txtClipperPertternDictionaryFile.SelectionStart = 0;
			this.m_txtClipperPertternDictionaryFile.Size = new System.Drawing.Size(142, 19);
			this.m_txtClipperPertternDictionaryFile.TabIndex = 7;
			this.m_txtClipperPertternDictionaryFile.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_txtClipperPertternDictionaryFile.WordWrap = true;
			// 
			// m_btnClipperPertternDictionaryFile
			// 
			this.m_btnClipperPertternDictionaryFile.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.Path;
			this.m_btnClipperPertternDictionaryFile.Location = new System.Drawing.Point(535, 301);
			this.m_btnClipperPertternDictionaryFile.Name = "m_btnClipperPertternDictionaryFile";
			this.m_btnClipperPertternDictionaryFile.Size = new System.Drawing.Size(19, 19);
			this.m_btnClipperPertternDictionaryFile.TabIndex = 8;
			this.m_btnClipperPertternDictionaryFile.Text = "altoBorderingButton1";
			this.m_btnClipperPertternDictionaryFile.UseVisualStyleBackColor = true;
			// 
			// m_lblValidAudioExtensions
			// 
			this.m_lblValidAudioExtensions.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
			this.m_lblValidAudioExtensions.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_lblValidAudioExtensions.Location = new System.Drawing.Point(180, 49);
			this.m_lblValidAudioExtensions.Margin = new System.Windows.Forms.Padding(3);
			this.m_lblValidAudioExtensions.Name = "m_lblValidAudioExtensions";
			this.m_lblValidAudioExtensions.Size = new System.Drawing.Size(374, 14);
			this.m_lblValidAudioExtensions.TabIndex = 0;
			this.m_lblValidAudioExtensions.Text = "Valid audio extensions is uncompressed WAVE or AIFF";
			this.m_lblValidAudioExtensions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ClipperExportSettingsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(1000, 383);
			this.Controls.Add(this.m_lblValidAudioExtensions);
			this.Controls.Add(this.m_btnClipperPertternDictionaryFile);
			this.Controls.Add(this.m_txtClipperPertternDictionaryFile);
			this.Controls.Add(this.m_lblClipperPetternDictionaryFile);
			this.Controls.Add(this.m_btnCancel);
			this.Controls.Add(this.m_btnProcess);
			this.Controls.Add(this.m_btnLipPetternFile);
			this.Controls.Add(this.m_txtLipPetternFile);
			this.Controls.Add(this.m_lblLipPetternFile);
			this.Controls.Add(this.m_btnClipperAnalyseDataFile);
			this.Controls.Add(this.m_txtClipperAnalyseDataFile);
			this.Controls.Add(this.m_lblClipperAnalyseData);
			this.Controls.Add(this.m_picOutput);
			this.Controls.Add(this.m_txtDestinationFolder);
			this.Controls.Add(this.m_btnDestinationFolder);
			this.Controls.Add(this.m_lblDestinationFolder);
			this.Controls.Add(this.m_chkCvtSampleRate);
			this.Controls.Add(this.m_btnCharacterParameterFile);
			this.Controls.Add(this.m_txtCharacterParameterFile);
			this.Controls.Add(this.m_lblCharacterParameterFile);
			this.Controls.Add(this.m_btnAnalyseParameterFile);
			this.Controls.Add(this.m_txtAnalyseParameterFile);
			this.Controls.Add(this.m_lblAnalysisParaMeterFile);
			this.Controls.Add(this.m_picOptions);
			this.Controls.Add(this.m_listFilePaths);
			this.Controls.Add(this.m_btnClearFiles);
			this.Controls.Add(this.m_btnAddLanguageFiles);
			this.Controls.Add(this.m_btnAddFolder);
			this.Controls.Add(this.m_btnAddFiles);
			this.Controls.Add(this.m_picFilesToProcess);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "ClipperExportSettingsForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ClipperExportSettingsForm";
			((System.ComponentModel.ISupportInitialize)(this.m_picFilesToProcess)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_picOptions)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_picOutput)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion

        private Controls.AltoPictureBox m_picFilesToProcess;
        private Controls.BatchRenamer.BatchRenamerButton m_btnAddFiles;
        private Controls.BatchRenamer.BatchRenamerButton m_btnAddFolder;
        private Controls.BatchRenamer.BatchRenamerButton m_btnAddLanguageFiles;
        private Controls.BatchRenamer.BatchRenamerButton m_btnClearFiles;
        private Controls.AltoListBox m_listFilePaths;
        private Controls.AltoPictureBox m_picOptions;
        private Controls.AltoLabel m_lblAnalysisParaMeterFile;
        private Controls.AltoTextBox m_txtAnalyseParameterFile;
        private Controls.AltoBorderingButton m_btnAnalyseParameterFile;
        private Controls.AltoLabel m_lblCharacterParameterFile;
        private Controls.AltoTextBox m_txtCharacterParameterFile;
        private Controls.AltoBorderingButton m_btnCharacterParameterFile;
        private Controls.AltoCheckBox m_chkCvtSampleRate;
        private Controls.AltoLabel m_lblDestinationFolder;
        private Controls.AltoBorderingButton m_btnDestinationFolder;
        private Controls.AltoTextBox m_txtDestinationFolder;
        private Controls.AltoPictureBox m_picOutput;
        private Controls.AltoLabel m_lblClipperAnalyseData;
        private Controls.AltoTextBox m_txtClipperAnalyseDataFile;
        private Controls.AltoBorderingButton m_btnClipperAnalyseDataFile;
        private Controls.AltoLabel m_lblLipPetternFile;
        private Controls.AltoTextBox m_txtLipPetternFile;
        private Controls.AltoBorderingButton m_btnLipPetternFile;
        private Controls.AltoButton m_btnCancel;
        private Controls.AltoButton m_btnProcess;
        private Controls.AltoLabel m_lblClipperPetternDictionaryFile;
        private Controls.AltoTextBox m_txtClipperPertternDictionaryFile;
        private Controls.AltoBorderingButton m_btnClipperPertternDictionaryFile;
        private Controls.AltoLabel m_lblValidAudioExtensions;
    }
}
