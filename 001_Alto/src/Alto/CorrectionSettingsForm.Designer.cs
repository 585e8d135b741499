namespace Alto
{
    partial class CorrectionSettingsForm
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CorrectionSettingsForm));
            this.m_picCorrections = new Alto.Controls.AltoPictureBox();
            this.m_chkCorrectSampleRate = new Alto.Controls.AltoCheckBox();
            this.m_chkCorrectChannels = new Alto.Controls.AltoCheckBox();
            this.m_chkCorrectBitDepth = new Alto.Controls.AltoCheckBox();
            this.m_chkCorrectPaddingIn = new Alto.Controls.AltoCheckBox();
            this.m_chkCorrectPaddingOut = new Alto.Controls.AltoCheckBox();
            this.m_chkCorrectLoudness = new Alto.Controls.AltoCheckBox();
            this.m_labelPaddingInTarget = new Alto.Controls.AltoLabel();
            this.m_cmbPaddingInTarget = new Alto.Controls.AltoComboBox();
            this.m_labelPaddingOutTarget = new Alto.Controls.AltoLabel();
            this.m_cmbPaddingOutTarget = new Alto.Controls.AltoComboBox();
            this.m_labelLoudnessTarget = new Alto.Controls.AltoLabel();
            this.m_cmbLoudnessTarget = new Alto.Controls.AltoComboBox();
            this.m_btnOk = new Alto.Controls.AltoButton();
            this.m_btnCancel = new Alto.Controls.AltoButton();
            this.m_btnExcludedFiles = new Alto.Controls.AltoBorderingButton();
            this.m_picOutput = new Alto.Controls.AltoPictureBox();
            this.m_labelCorrectionMode = new Alto.Controls.AltoLabel();
            this.m_cmbCorrectionMode = new Alto.Controls.AltoComboBox();
            this.m_labelNewFileCreation = new Alto.Controls.AltoLabel();
            this.m_cmbNewFileCreation = new Alto.Controls.AltoComboBox();
            this.m_labelNewRoot = new Alto.Controls.AltoLabel();
            this.m_textNewRoot = new Alto.Controls.AltoTextBox();
            this.m_btnNewRoot = new Alto.Controls.AltoBorderingButton();
            this.m_labelSuffix = new Alto.Controls.AltoLabel();
            this.m_textSuffix = new Alto.Controls.AltoTextBox();
            this.m_chkCorrectMissingFile = new Alto.Controls.AltoCheckBox();
            this.m_lblMissingCorrectionMode = new Alto.Controls.AltoLabel();
            this.m_cmbMissingFileCorrectionMode = new Alto.Controls.AltoComboBox();
            this.m_pnlFolderStructureSelector = new Alto.Controls.AltoDoubleBufferedPanel();
            this.m_radioKeepHierarchy = new Alto.Controls.AltoRadioButton();
            this.m_radioFlatStructure = new Alto.Controls.AltoRadioButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.m_pnlCharacterSection = new Alto.Controls.AltoDoubleBufferedPanel();
            this.m_adgvCharacters = new Alto.Controls.AltoDataGirdView();
            this.fullTextCheckBoxCellColumn2 = new Alto.Controls.CustomGridViewCellAndColumns.FullTextCheckBoxCellColumn();
            this.m_picHeaderCharacters = new Alto.Controls.AltoPictureBox();
            this.m_pnlLanguageSection = new Alto.Controls.AltoDoubleBufferedPanel();
            this.m_adgvLanguages = new Alto.Controls.AltoDataGirdView();
            this.fullTextCheckBoxCellColumn1 = new Alto.Controls.CustomGridViewCellAndColumns.FullTextCheckBoxCellColumn();
            this.m_picHeaderLanguages = new Alto.Controls.AltoPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_picCorrections)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picOutput)).BeginInit();
            this.m_pnlFolderStructureSelector.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.m_pnlCharacterSection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_adgvCharacters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picHeaderCharacters)).BeginInit();
            this.m_pnlLanguageSection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_adgvLanguages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picHeaderLanguages)).BeginInit();
            this.SuspendLayout();
            // 
            // m_picCorrections
            // 
            this.m_picCorrections.Image = global::Alto.Properties.Resources.CSFHeaderCorrections;
            this.m_picCorrections.Location = new System.Drawing.Point(485, 23);
            this.m_picCorrections.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.m_picCorrections.Name = "m_picCorrections";
            this.m_picCorrections.Size = new System.Drawing.Size(390, 20);
            this.m_picCorrections.TabIndex = 3;
            this.m_picCorrections.TabStop = false;
            // 
            // m_chkCorrectSampleRate
            // 
            this.m_chkCorrectSampleRate.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_chkCorrectSampleRate.Location = new System.Drawing.Point(485, 76);
            this.m_chkCorrectSampleRate.MinimumSize = new System.Drawing.Size(0, 13);
            this.m_chkCorrectSampleRate.Name = "m_chkCorrectSampleRate";
            this.m_chkCorrectSampleRate.Size = new System.Drawing.Size(129, 21);
            this.m_chkCorrectSampleRate.TabIndex = 5;
            this.m_chkCorrectSampleRate.Text = "Correct sample rate";
            this.m_chkCorrectSampleRate.UseVisualStyleBackColor = true;
            // 
            // m_chkCorrectChannels
            // 
            this.m_chkCorrectChannels.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_chkCorrectChannels.Location = new System.Drawing.Point(485, 103);
            this.m_chkCorrectChannels.MinimumSize = new System.Drawing.Size(0, 13);
            this.m_chkCorrectChannels.Name = "m_chkCorrectChannels";
            this.m_chkCorrectChannels.Size = new System.Drawing.Size(113, 21);
            this.m_chkCorrectChannels.TabIndex = 6;
            this.m_chkCorrectChannels.Text = "Correct channels";
            this.m_chkCorrectChannels.UseVisualStyleBackColor = true;
            // 
            // m_chkCorrectBitDepth
            // 
            this.m_chkCorrectBitDepth.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_chkCorrectBitDepth.Location = new System.Drawing.Point(485, 130);
            this.m_chkCorrectBitDepth.MinimumSize = new System.Drawing.Size(0, 13);
            this.m_chkCorrectBitDepth.Name = "m_chkCorrectBitDepth";
            this.m_chkCorrectBitDepth.Size = new System.Drawing.Size(113, 21);
            this.m_chkCorrectBitDepth.TabIndex = 7;
            this.m_chkCorrectBitDepth.Text = "Correct bit depth";
            this.m_chkCorrectBitDepth.UseVisualStyleBackColor = true;
            // 
            // m_chkCorrectPaddingIn
            // 
            this.m_chkCorrectPaddingIn.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_chkCorrectPaddingIn.Location = new System.Drawing.Point(485, 157);
            this.m_chkCorrectPaddingIn.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.m_chkCorrectPaddingIn.MinimumSize = new System.Drawing.Size(0, 13);
            this.m_chkCorrectPaddingIn.Name = "m_chkCorrectPaddingIn";
            this.m_chkCorrectPaddingIn.Size = new System.Drawing.Size(129, 21);
            this.m_chkCorrectPaddingIn.TabIndex = 8;
            this.m_chkCorrectPaddingIn.Text = "Correct silence in";
            this.m_chkCorrectPaddingIn.UseVisualStyleBackColor = true;
            this.m_chkCorrectPaddingIn.CheckedChanged += new System.EventHandler(this.m_chkCorrectPaddingIn_CheckedChanged);
            // 
            // m_chkCorrectPaddingOut
            // 
            this.m_chkCorrectPaddingOut.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_chkCorrectPaddingOut.Location = new System.Drawing.Point(485, 184);
            this.m_chkCorrectPaddingOut.MinimumSize = new System.Drawing.Size(0, 13);
            this.m_chkCorrectPaddingOut.Name = "m_chkCorrectPaddingOut";
            this.m_chkCorrectPaddingOut.Size = new System.Drawing.Size(129, 21);
            this.m_chkCorrectPaddingOut.TabIndex = 11;
            this.m_chkCorrectPaddingOut.Text = "Correct silence out";
            this.m_chkCorrectPaddingOut.UseVisualStyleBackColor = true;
            this.m_chkCorrectPaddingOut.CheckedChanged += new System.EventHandler(this.m_chkCorrectPaddingOut_CheckedChanged);
            // 
            // m_chkCorrectLoudness
            // 
            this.m_chkCorrectLoudness.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_chkCorrectLoudness.Location = new System.Drawing.Point(485, 211);
            this.m_chkCorrectLoudness.MinimumSize = new System.Drawing.Size(0, 13);
            this.m_chkCorrectLoudness.Name = "m_chkCorrectLoudness";
            this.m_chkCorrectLoudness.Size = new System.Drawing.Size(115, 21);
            this.m_chkCorrectLoudness.TabIndex = 14;
            this.m_chkCorrectLoudness.Text = "Correct loudness";
            this.m_chkCorrectLoudness.UseVisualStyleBackColor = true;
            this.m_chkCorrectLoudness.CheckedChanged += new System.EventHandler(this.m_chkCorrectLoudness_CheckedChanged);
            // 
            // m_labelPaddingInTarget
            // 
            this.m_labelPaddingInTarget.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_labelPaddingInTarget.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelPaddingInTarget.Location = new System.Drawing.Point(664, 157);
            this.m_labelPaddingInTarget.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.m_labelPaddingInTarget.Name = "m_labelPaddingInTarget";
            this.m_labelPaddingInTarget.Size = new System.Drawing.Size(40, 21);
            this.m_labelPaddingInTarget.TabIndex = 9;
            this.m_labelPaddingInTarget.Text = "Target";
            this.m_labelPaddingInTarget.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_cmbPaddingInTarget
            // 
            this.m_cmbPaddingInTarget.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_cmbPaddingInTarget.DropDownHeight = 100;
            this.m_cmbPaddingInTarget.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_cmbPaddingInTarget.Location = new System.Drawing.Point(710, 157);
            this.m_cmbPaddingInTarget.Name = "m_cmbPaddingInTarget";
            this.m_cmbPaddingInTarget.SelectedIndex = -1;
            this.m_cmbPaddingInTarget.Size = new System.Drawing.Size(165, 21);
            this.m_cmbPaddingInTarget.TabIndex = 10;
            this.m_cmbPaddingInTarget.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmbPaddingInTarget.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
            // 
            // m_labelPaddingOutTarget
            // 
            this.m_labelPaddingOutTarget.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_labelPaddingOutTarget.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelPaddingOutTarget.Location = new System.Drawing.Point(664, 184);
            this.m_labelPaddingOutTarget.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.m_labelPaddingOutTarget.Name = "m_labelPaddingOutTarget";
            this.m_labelPaddingOutTarget.Size = new System.Drawing.Size(40, 21);
            this.m_labelPaddingOutTarget.TabIndex = 12;
            this.m_labelPaddingOutTarget.Text = "Target";
            this.m_labelPaddingOutTarget.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_cmbPaddingOutTarget
            // 
            this.m_cmbPaddingOutTarget.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_cmbPaddingOutTarget.DropDownHeight = 100;
            this.m_cmbPaddingOutTarget.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_cmbPaddingOutTarget.Location = new System.Drawing.Point(710, 184);
            this.m_cmbPaddingOutTarget.Name = "m_cmbPaddingOutTarget";
            this.m_cmbPaddingOutTarget.SelectedIndex = -1;
            this.m_cmbPaddingOutTarget.Size = new System.Drawing.Size(165, 21);
            this.m_cmbPaddingOutTarget.TabIndex = 13;
            this.m_cmbPaddingOutTarget.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmbPaddingOutTarget.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
            // 
            // m_labelLoudnessTarget
            // 
            this.m_labelLoudnessTarget.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_labelLoudnessTarget.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelLoudnessTarget.Location = new System.Drawing.Point(664, 211);
            this.m_labelLoudnessTarget.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.m_labelLoudnessTarget.Name = "m_labelLoudnessTarget";
            this.m_labelLoudnessTarget.Size = new System.Drawing.Size(40, 21);
            this.m_labelLoudnessTarget.TabIndex = 15;
            this.m_labelLoudnessTarget.Text = "Target";
            this.m_labelLoudnessTarget.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_cmbLoudnessTarget
            // 
            this.m_cmbLoudnessTarget.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_cmbLoudnessTarget.DropDownHeight = 100;
            this.m_cmbLoudnessTarget.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_cmbLoudnessTarget.Location = new System.Drawing.Point(710, 211);
            this.m_cmbLoudnessTarget.Name = "m_cmbLoudnessTarget";
            this.m_cmbLoudnessTarget.SelectedIndex = -1;
            this.m_cmbLoudnessTarget.Size = new System.Drawing.Size(165, 21);
            this.m_cmbLoudnessTarget.TabIndex = 16;
            this.m_cmbLoudnessTarget.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmbLoudnessTarget.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
            // 
            // m_btnOk
            // 
            this.m_btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOk.Kind = Alto.Controls.AltoButton.ButtonKind.OK;
            this.m_btnOk.Location = new System.Drawing.Point(723, 555);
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
            this.m_btnCancel.Kind = Alto.Controls.AltoButton.ButtonKind.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(802, 555);
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(73, 22);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(73, 22);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(73, 22);
            this.m_btnCancel.TabIndex = 28;
            this.m_btnCancel.Text = "altoButton2";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            this.m_btnCancel.Click += new System.EventHandler(this.altoButton2_Click);
            // 
            // m_btnExcludedFiles
            // 
            this.m_btnExcludedFiles.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.ExcludedFiles;
            this.m_btnExcludedFiles.Location = new System.Drawing.Point(382, 335);
            this.m_btnExcludedFiles.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.m_btnExcludedFiles.Name = "m_btnExcludedFiles";
            this.m_btnExcludedFiles.Size = new System.Drawing.Size(83, 21);
            this.m_btnExcludedFiles.TabIndex = 1;
            this.m_btnExcludedFiles.Text = "altoBorderingButton1";
            this.m_btnExcludedFiles.UseVisualStyleBackColor = true;
            this.m_btnExcludedFiles.Click += new System.EventHandler(this.m_btnExcludedFiles_Click);
            // 
            // m_picOutput
            // 
            this.m_picOutput.Image = global::Alto.Properties.Resources.CSFHeaderCorrectionOutput;
            this.m_picOutput.Location = new System.Drawing.Point(183, 379);
            this.m_picOutput.Margin = new System.Windows.Forms.Padding(3, 20, 3, 3);
            this.m_picOutput.Name = "m_picOutput";
            this.m_picOutput.Size = new System.Drawing.Size(692, 20);
            this.m_picOutput.TabIndex = 20;
            this.m_picOutput.TabStop = false;
            // 
            // m_labelCorrectionMode
            // 
            this.m_labelCorrectionMode.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_labelCorrectionMode.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelCorrectionMode.Location = new System.Drawing.Point(183, 405);
            this.m_labelCorrectionMode.Margin = new System.Windows.Forms.Padding(3);
            this.m_labelCorrectionMode.Name = "m_labelCorrectionMode";
            this.m_labelCorrectionMode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_labelCorrectionMode.Size = new System.Drawing.Size(98, 21);
            this.m_labelCorrectionMode.TabIndex = 17;
            this.m_labelCorrectionMode.Text = "Correction mode";
            this.m_labelCorrectionMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_cmbCorrectionMode
            // 
            this.m_cmbCorrectionMode.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_cmbCorrectionMode.DropDownHeight = 100;
            this.m_cmbCorrectionMode.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_cmbCorrectionMode.Location = new System.Drawing.Point(287, 405);
            this.m_cmbCorrectionMode.Name = "m_cmbCorrecionMode";
            this.m_cmbCorrectionMode.SelectedIndex = -1;
            this.m_cmbCorrectionMode.Size = new System.Drawing.Size(167, 21);
            this.m_cmbCorrectionMode.TabIndex = 18;
            this.m_cmbCorrectionMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmbCorrectionMode.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
            this.m_cmbCorrectionMode.IndexChanged += new Alto.IndexChangeEventHandler(this.m_cmbCorrectionMode_IndexChanged);
            // 
            // m_labelNewFileCreation
            // 
            this.m_labelNewFileCreation.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_labelNewFileCreation.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelNewFileCreation.Location = new System.Drawing.Point(183, 432);
            this.m_labelNewFileCreation.Margin = new System.Windows.Forms.Padding(3);
            this.m_labelNewFileCreation.Name = "m_labelNewFileCreation";
            this.m_labelNewFileCreation.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_labelNewFileCreation.Size = new System.Drawing.Size(98, 21);
            this.m_labelNewFileCreation.TabIndex = 19;
            this.m_labelNewFileCreation.Text = "New file creation";
            this.m_labelNewFileCreation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_cmbNewFileCreation
            // 
            this.m_cmbNewFileCreation.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_cmbNewFileCreation.DropDownHeight = 100;
            this.m_cmbNewFileCreation.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_cmbNewFileCreation.Location = new System.Drawing.Point(287, 432);
            this.m_cmbNewFileCreation.Name = "m_cmbNewFileCreation";
            this.m_cmbNewFileCreation.SelectedIndex = -1;
            this.m_cmbNewFileCreation.Size = new System.Drawing.Size(167, 21);
            this.m_cmbNewFileCreation.TabIndex = 20;
            this.m_cmbNewFileCreation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmbNewFileCreation.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
            this.m_cmbNewFileCreation.IndexChanged += new Alto.IndexChangeEventHandler(this.m_cmbNewFileCreation_IndexChanged);
            this.m_cmbNewFileCreation.EnabledChanged += new System.EventHandler(this.m_cmbNewFileCreation_EnabledChanged);
            // 
            // m_labelNewRoot
            // 
            this.m_labelNewRoot.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_labelNewRoot.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelNewRoot.Location = new System.Drawing.Point(284, 459);
            this.m_labelNewRoot.Margin = new System.Windows.Forms.Padding(3);
            this.m_labelNewRoot.Name = "m_labelNewRoot";
            this.m_labelNewRoot.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_labelNewRoot.Size = new System.Drawing.Size(59, 19);
            this.m_labelNewRoot.TabIndex = 21;
            this.m_labelNewRoot.Text = "New Root";
            this.m_labelNewRoot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_textNewRoot
            // 
            this.m_textNewRoot.AcceptsReturn = false;
            this.m_textNewRoot.AccetpsTab = false;
            this.m_textNewRoot.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_textNewRoot.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.m_textNewRoot.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_textNewRoot.HideSelection = true;
            this.m_textNewRoot.Location = new System.Drawing.Point(349, 459);
            this.m_textNewRoot.MaxLength = 32767;
            this.m_textNewRoot.Modified = false;
            this.m_textNewRoot.Multiline = false;
            this.m_textNewRoot.Name = "m_textNewRoot";
            this.m_textNewRoot.PasswordChar = '\0';
            this.m_textNewRoot.ReadOnly = true;
            this.m_textNewRoot.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_textNewRoot.SelectedText = "";
            this.m_textNewRoot.SelectionLength = 0;
            this.m_textNewRoot.SelectionStart = 0;
            this.m_textNewRoot.Size = new System.Drawing.Size(360, 19);
            this.m_textNewRoot.TabIndex = 22;
            this.m_textNewRoot.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textNewRoot.WordWrap = true;
            // 
            // m_btnNewRoot
            // 
            this.m_btnNewRoot.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.Path;
            this.m_btnNewRoot.Location = new System.Drawing.Point(715, 459);
            this.m_btnNewRoot.Name = "m_btnNewRoot";
            this.m_btnNewRoot.Size = new System.Drawing.Size(19, 19);
            this.m_btnNewRoot.TabIndex = 23;
            this.m_btnNewRoot.Text = "altoBorderingButton1";
            this.m_btnNewRoot.UseVisualStyleBackColor = true;
            this.m_btnNewRoot.Click += new System.EventHandler(this.m_btnNewRoot_Click);
            // 
            // m_labelSuffix
            // 
            this.m_labelSuffix.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_labelSuffix.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelSuffix.Location = new System.Drawing.Point(284, 506);
            this.m_labelSuffix.Margin = new System.Windows.Forms.Padding(3);
            this.m_labelSuffix.Name = "m_labelSuffix";
            this.m_labelSuffix.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_labelSuffix.Size = new System.Drawing.Size(59, 19);
            this.m_labelSuffix.TabIndex = 25;
            this.m_labelSuffix.Text = "Suffix";
            this.m_labelSuffix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_textSuffix
            // 
            this.m_textSuffix.AcceptsReturn = false;
            this.m_textSuffix.AccetpsTab = false;
            this.m_textSuffix.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_textSuffix.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.m_textSuffix.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_textSuffix.HideSelection = true;
            this.m_textSuffix.Location = new System.Drawing.Point(349, 506);
            this.m_textSuffix.MaxLength = 32767;
            this.m_textSuffix.Modified = false;
            this.m_textSuffix.Multiline = false;
            this.m_textSuffix.Name = "m_textSuffix";
            this.m_textSuffix.PasswordChar = '\0';
            this.m_textSuffix.ReadOnly = false;
            this.m_textSuffix.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_textSuffix.SelectedText = "";
            this.m_textSuffix.SelectionLength = 0;
            this.m_textSuffix.SelectionStart = 0;
            this.m_textSuffix.Size = new System.Drawing.Size(180, 19);
            this.m_textSuffix.TabIndex = 26;
            this.m_textSuffix.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textSuffix.WordWrap = true;
            // 
            // m_chkCorrectMissingFile
            // 
            this.m_chkCorrectMissingFile.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_chkCorrectMissingFile.Location = new System.Drawing.Point(485, 49);
            this.m_chkCorrectMissingFile.MinimumSize = new System.Drawing.Size(0, 13);
            this.m_chkCorrectMissingFile.Name = "m_chkCorrectMissingFile";
            this.m_chkCorrectMissingFile.Size = new System.Drawing.Size(129, 21);
            this.m_chkCorrectMissingFile.TabIndex = 2;
            this.m_chkCorrectMissingFile.Text = "Correct missing file";
            this.m_chkCorrectMissingFile.UseVisualStyleBackColor = true;
            this.m_chkCorrectMissingFile.CheckedChanged += new System.EventHandler(this.m_chkCorrectMissingFile_CheckedChanged);
            // 
            // m_lblMissingCorrectionMode
            // 
            this.m_lblMissingCorrectionMode.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblMissingCorrectionMode.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblMissingCorrectionMode.Location = new System.Drawing.Point(664, 49);
            this.m_lblMissingCorrectionMode.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.m_lblMissingCorrectionMode.Name = "m_lblMissingCorrectionMode";
            this.m_lblMissingCorrectionMode.Size = new System.Drawing.Size(40, 21);
            this.m_lblMissingCorrectionMode.TabIndex = 3;
            this.m_lblMissingCorrectionMode.Text = "Mode";
            this.m_lblMissingCorrectionMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_cmbMissingFileCorrectionMode
            // 
            this.m_cmbMissingFileCorrectionMode.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_cmbMissingFileCorrectionMode.DropDownHeight = 100;
            this.m_cmbMissingFileCorrectionMode.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_cmbMissingFileCorrectionMode.Location = new System.Drawing.Point(710, 49);
            this.m_cmbMissingFileCorrectionMode.Name = "m_cmbMissingFileCorrectionMode";
            this.m_cmbMissingFileCorrectionMode.SelectedIndex = -1;
            this.m_cmbMissingFileCorrectionMode.Size = new System.Drawing.Size(165, 21);
            this.m_cmbMissingFileCorrectionMode.TabIndex = 4;
            this.m_cmbMissingFileCorrectionMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmbMissingFileCorrectionMode.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
            // 
            // m_pnlFolderStructureSelector
            // 
            this.m_pnlFolderStructureSelector.AutoSize = true;
            this.m_pnlFolderStructureSelector.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_pnlFolderStructureSelector.Controls.Add(this.m_radioKeepHierarchy);
            this.m_pnlFolderStructureSelector.Controls.Add(this.m_radioFlatStructure);
            this.m_pnlFolderStructureSelector.Location = new System.Drawing.Point(349, 484);
            this.m_pnlFolderStructureSelector.Name = "m_pnlFolderStructureSelector";
            this.m_pnlFolderStructureSelector.Size = new System.Drawing.Size(208, 16);
            this.m_pnlFolderStructureSelector.TabIndex = 24;
            // 
            // m_radioKeepHierarchy
            // 
            this.m_radioKeepHierarchy.AutoSize = true;
            this.m_radioKeepHierarchy.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_radioKeepHierarchy.Location = new System.Drawing.Point(103, 0);
            this.m_radioKeepHierarchy.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.m_radioKeepHierarchy.MaximumSize = new System.Drawing.Size(0, 16);
            this.m_radioKeepHierarchy.MinimumSize = new System.Drawing.Size(0, 16);
            this.m_radioKeepHierarchy.Name = "m_radioKeepHierarchy";
            this.m_radioKeepHierarchy.Size = new System.Drawing.Size(105, 16);
            this.m_radioKeepHierarchy.TabIndex = 1;
            this.m_radioKeepHierarchy.Text = "Keep hierarchy";
            this.m_radioKeepHierarchy.UseVisualStyleBackColor = true;
            // 
            // m_radioFlatStructure
            // 
            this.m_radioFlatStructure.AutoSize = true;
            this.m_radioFlatStructure.Checked = true;
            this.m_radioFlatStructure.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_radioFlatStructure.Location = new System.Drawing.Point(0, 0);
            this.m_radioFlatStructure.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.m_radioFlatStructure.MaximumSize = new System.Drawing.Size(0, 16);
            this.m_radioFlatStructure.MinimumSize = new System.Drawing.Size(0, 16);
            this.m_radioFlatStructure.Name = "m_radioFlatStructure";
            this.m_radioFlatStructure.Size = new System.Drawing.Size(97, 16);
            this.m_radioFlatStructure.TabIndex = 0;
            this.m_radioFlatStructure.TabStop = true;
            this.m_radioFlatStructure.Text = "Flat structure";
            this.m_radioFlatStructure.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.m_pnlCharacterSection, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.m_pnlLanguageSection, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(183, 23);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(282, 302);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // m_pnlCharacterSection
            // 
            this.m_pnlCharacterSection.Controls.Add(this.m_adgvCharacters);
            this.m_pnlCharacterSection.Controls.Add(this.m_picHeaderCharacters);
            this.m_pnlCharacterSection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnlCharacterSection.Location = new System.Drawing.Point(0, 161);
            this.m_pnlCharacterSection.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.m_pnlCharacterSection.Name = "m_pnlCharacterSection";
            this.m_pnlCharacterSection.Size = new System.Drawing.Size(282, 141);
            this.m_pnlCharacterSection.TabIndex = 1;
            // 
            // m_adgvCharacters
            // 
            this.m_adgvCharacters.AllowUserToAddRows = false;
            this.m_adgvCharacters.AllowUserToDeleteRows = false;
            this.m_adgvCharacters.AllowUserToResizeColumns = false;
            this.m_adgvCharacters.AllowUserToResizeRows = false;
            this.m_adgvCharacters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_adgvCharacters.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(47)))), ((int)(((byte)(64)))));
            this.m_adgvCharacters.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_adgvCharacters.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.m_adgvCharacters.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.m_adgvCharacters.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.m_adgvCharacters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_adgvCharacters.ColumnHeadersVisible = false;
            this.m_adgvCharacters.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.fullTextCheckBoxCellColumn2});
            this.m_adgvCharacters.Enabled = false;
            this.m_adgvCharacters.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(47)))), ((int)(((byte)(64)))));
            this.m_adgvCharacters.Location = new System.Drawing.Point(0, 26);
            this.m_adgvCharacters.Name = "m_adgvCharacters";
            this.m_adgvCharacters.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.m_adgvCharacters.RowHeadersVisible = false;
            this.m_adgvCharacters.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_adgvCharacters.RowTemplate.Height = 21;
            this.m_adgvCharacters.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_adgvCharacters.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_adgvCharacters.ShowCellErrors = false;
            this.m_adgvCharacters.ShowCellToolTips = false;
            this.m_adgvCharacters.ShowEditingIcon = false;
            this.m_adgvCharacters.ShowRowErrors = false;
            this.m_adgvCharacters.Size = new System.Drawing.Size(282, 115);
            this.m_adgvCharacters.TabIndex = 0;
            // 
            // fullTextCheckBoxCellColumn2
            // 
            this.fullTextCheckBoxCellColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(47)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(47)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            this.fullTextCheckBoxCellColumn2.DefaultCellStyle = dataGridViewCellStyle1;
            this.fullTextCheckBoxCellColumn2.HeaderText = "Column1";
            this.fullTextCheckBoxCellColumn2.Name = "fullTextCheckBoxCellColumn2";
            // 
            // m_picHeaderCharacters
            // 
            this.m_picHeaderCharacters.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_picHeaderCharacters.Image = global::Alto.Properties.Resources.CSFHeaderCharacters;
            this.m_picHeaderCharacters.Location = new System.Drawing.Point(0, 0);
            this.m_picHeaderCharacters.Name = "m_picHeaderCharacters";
            this.m_picHeaderCharacters.Size = new System.Drawing.Size(282, 20);
            this.m_picHeaderCharacters.TabIndex = 40;
            this.m_picHeaderCharacters.TabStop = false;
            // 
            // m_pnlLanguageSection
            // 
            this.m_pnlLanguageSection.Controls.Add(this.m_adgvLanguages);
            this.m_pnlLanguageSection.Controls.Add(this.m_picHeaderLanguages);
            this.m_pnlLanguageSection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnlLanguageSection.Location = new System.Drawing.Point(0, 0);
            this.m_pnlLanguageSection.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.m_pnlLanguageSection.Name = "m_pnlLanguageSection";
            this.m_pnlLanguageSection.Size = new System.Drawing.Size(282, 141);
            this.m_pnlLanguageSection.TabIndex = 0;
            // 
            // m_adgvLanguages
            // 
            this.m_adgvLanguages.AllowUserToAddRows = false;
            this.m_adgvLanguages.AllowUserToDeleteRows = false;
            this.m_adgvLanguages.AllowUserToResizeColumns = false;
            this.m_adgvLanguages.AllowUserToResizeRows = false;
            this.m_adgvLanguages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_adgvLanguages.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(47)))), ((int)(((byte)(64)))));
            this.m_adgvLanguages.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_adgvLanguages.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.m_adgvLanguages.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.m_adgvLanguages.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.m_adgvLanguages.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_adgvLanguages.ColumnHeadersVisible = false;
            this.m_adgvLanguages.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.fullTextCheckBoxCellColumn1});
            this.m_adgvLanguages.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(47)))), ((int)(((byte)(64)))));
            this.m_adgvLanguages.Location = new System.Drawing.Point(0, 26);
            this.m_adgvLanguages.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.m_adgvLanguages.Name = "m_adgvLanguages";
            this.m_adgvLanguages.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.m_adgvLanguages.RowHeadersVisible = false;
            this.m_adgvLanguages.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_adgvLanguages.RowTemplate.Height = 21;
            this.m_adgvLanguages.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_adgvLanguages.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_adgvLanguages.ShowCellErrors = false;
            this.m_adgvLanguages.ShowCellToolTips = false;
            this.m_adgvLanguages.ShowEditingIcon = false;
            this.m_adgvLanguages.ShowRowErrors = false;
            this.m_adgvLanguages.Size = new System.Drawing.Size(282, 115);
            this.m_adgvLanguages.TabIndex = 0;
            // 
            // fullTextCheckBoxCellColumn1
            // 
            this.fullTextCheckBoxCellColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(47)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(47)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this.fullTextCheckBoxCellColumn1.DefaultCellStyle = dataGridViewCellStyle2;
            this.fullTextCheckBoxCellColumn1.HeaderText = "Column1";
            this.fullTextCheckBoxCellColumn1.Name = "fullTextCheckBoxCellColumn1";
            // 
            // m_picHeaderLanguages
            // 
            this.m_picHeaderLanguages.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_picHeaderLanguages.Image = ((System.Drawing.Image)(resources.GetObject("m_picHeaderLanguages.Image")));
            this.m_picHeaderLanguages.Location = new System.Drawing.Point(0, 0);
            this.m_picHeaderLanguages.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.m_picHeaderLanguages.Name = "m_picHeaderLanguages";
            this.m_picHeaderLanguages.Size = new System.Drawing.Size(282, 20);
            this.m_picHeaderLanguages.TabIndex = 1;
            this.m_picHeaderLanguages.TabStop = false;
            // 
            // CorrectionSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(898, 600);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.m_pnlFolderStructureSelector);
            this.Controls.Add(this.m_cmbMissingFileCorrectionMode);
            this.Controls.Add(this.m_lblMissingCorrectionMode);
            this.Controls.Add(this.m_chkCorrectMissingFile);
            this.Controls.Add(this.m_textSuffix);
            this.Controls.Add(this.m_labelSuffix);
            this.Controls.Add(this.m_btnNewRoot);
            this.Controls.Add(this.m_textNewRoot);
            this.Controls.Add(this.m_labelNewRoot);
            this.Controls.Add(this.m_cmbNewFileCreation);
            this.Controls.Add(this.m_labelNewFileCreation);
            this.Controls.Add(this.m_cmbCorrectionMode);
            this.Controls.Add(this.m_labelCorrectionMode);
            this.Controls.Add(this.m_picOutput);
            this.Controls.Add(this.m_btnExcludedFiles);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOk);
            this.Controls.Add(this.m_cmbLoudnessTarget);
            this.Controls.Add(this.m_labelLoudnessTarget);
            this.Controls.Add(this.m_cmbPaddingOutTarget);
            this.Controls.Add(this.m_labelPaddingOutTarget);
            this.Controls.Add(this.m_cmbPaddingInTarget);
            this.Controls.Add(this.m_labelPaddingInTarget);
            this.Controls.Add(this.m_chkCorrectLoudness);
            this.Controls.Add(this.m_chkCorrectPaddingOut);
            this.Controls.Add(this.m_chkCorrectPaddingIn);
            this.Controls.Add(this.m_chkCorrectBitDepth);
            this.Controls.Add(this.m_chkCorrectChannels);
            this.Controls.Add(this.m_chkCorrectSampleRate);
            this.Controls.Add(this.m_picCorrections);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IconImage = global::Alto.Properties.Resources.CorrectionSettingsIcon;
            this.Name = "CorrectionSettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CorrectionSettingsForm";
            ((System.ComponentModel.ISupportInitialize)(this.m_picCorrections)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picOutput)).EndInit();
            this.m_pnlFolderStructureSelector.ResumeLayout(false);
            this.m_pnlFolderStructureSelector.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.m_pnlCharacterSection.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_adgvCharacters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picHeaderCharacters)).EndInit();
            this.m_pnlLanguageSection.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_adgvLanguages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picHeaderLanguages)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Alto.Controls.AltoPictureBox m_picCorrections;
        private Alto.Controls.AltoCheckBox m_chkCorrectSampleRate;
        private Alto.Controls.AltoCheckBox m_chkCorrectChannels;
        private Alto.Controls.AltoCheckBox m_chkCorrectBitDepth;
        private Alto.Controls.AltoCheckBox m_chkCorrectPaddingIn;
        private Alto.Controls.AltoCheckBox m_chkCorrectPaddingOut;
        private Alto.Controls.AltoCheckBox m_chkCorrectLoudness;
        private Alto.Controls.AltoLabel m_labelPaddingInTarget;
        private Alto.Controls.AltoComboBox m_cmbPaddingInTarget;
        private Alto.Controls.AltoLabel m_labelPaddingOutTarget;
        private Alto.Controls.AltoComboBox m_cmbPaddingOutTarget;
        private Alto.Controls.AltoLabel m_labelLoudnessTarget;
        private Alto.Controls.AltoComboBox m_cmbLoudnessTarget;
        private Alto.Controls.AltoButton m_btnOk;
        private Alto.Controls.AltoButton m_btnCancel;
        private Alto.Controls.AltoBorderingButton m_btnExcludedFiles;
        private Alto.Controls.AltoPictureBox m_picOutput;
        private Alto.Controls.AltoLabel m_labelCorrectionMode;
        private Alto.Controls.AltoComboBox m_cmbCorrectionMode;
        private Alto.Controls.AltoLabel m_labelNewFileCreation;
        private Alto.Controls.AltoComboBox m_cmbNewFileCreation;
        private Alto.Controls.AltoLabel m_labelNewRoot;
        private Alto.Controls.AltoTextBox m_textNewRoot;
        private Alto.Controls.AltoBorderingButton m_btnNewRoot;
        private Alto.Controls.AltoLabel m_labelSuffix;
        private Alto.Controls.AltoTextBox m_textSuffix;
        private Alto.Controls.AltoCheckBox m_chkCorrectMissingFile;
        private Alto.Controls.AltoLabel m_lblMissingCorrectionMode;
        private Alto.Controls.AltoComboBox m_cmbMissingFileCorrectionMode;
        private Alto.Controls.AltoDoubleBufferedPanel m_pnlFolderStructureSelector;
        private Alto.Controls.AltoRadioButton m_radioKeepHierarchy;
        private Alto.Controls.AltoRadioButton m_radioFlatStructure;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Alto.Controls.AltoDoubleBufferedPanel m_pnlLanguageSection;
        private Alto.Controls.AltoDoubleBufferedPanel m_pnlCharacterSection;
        private Alto.Controls.AltoPictureBox m_picHeaderLanguages;
        private Alto.Controls.AltoDataGirdView m_adgvLanguages;
        private Alto.Controls.CustomGridViewCellAndColumns.FullTextCheckBoxCellColumn fullTextCheckBoxCellColumn1;
        private Alto.Controls.AltoPictureBox m_picHeaderCharacters;
        private Alto.Controls.AltoDataGirdView m_adgvCharacters;
        private Alto.Controls.CustomGridViewCellAndColumns.FullTextCheckBoxCellColumn fullTextCheckBoxCellColumn2;
    }
}
