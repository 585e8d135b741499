namespace Alto
{
    partial class AnalysisSettingsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( AnalysisSettingsForm ) );
            this.m_btnExcludedFiles = new Alto.Controls.AltoBorderingButton();
            this.m_chkExtraOrMisnamed = new Alto.Controls.AltoCheckBox();
            this.m_numPaddingOutRel = new Alto.Controls.AltoNumericUpDown();
            this.m_numPaddingOutAbs = new Alto.Controls.AltoNumericUpDown();
            this.m_numPaddingInRel = new Alto.Controls.AltoNumericUpDown();
            this.m_numPaddingInAbs = new Alto.Controls.AltoNumericUpDown();
            this.m_numTotalDurationAbs = new Alto.Controls.AltoNumericUpDown();
            this.m_numTotalDurationRel = new Alto.Controls.AltoNumericUpDown();
            this.m_picSpectrumHeader = new Alto.Controls.AltoPictureBox();
            this.m_picTimingHeader = new Alto.Controls.AltoPictureBox();
            this.m_picLevelHeader = new Alto.Controls.AltoPictureBox();
            this.m_picFormatHeader = new Alto.Controls.AltoPictureBox();
            this.m_picFileHeader = new Alto.Controls.AltoPictureBox();
            this.m_picLanguageHeader = new Alto.Controls.AltoPictureBox();
            this.m_lblCentroidVariationAllowed = new Alto.Controls.AltoLabel();
            this.m_lblCentroidHz = new Alto.Controls.AltoLabel();
            this.m_lblTimingShlesholdUnit = new Alto.Controls.AltoLabel();
            this.m_lblSilenceThreShold = new Alto.Controls.AltoLabel();
            this.m_lblPaddingOutPer = new Alto.Controls.AltoLabel();
            this.m_lblPaddingOutSec = new Alto.Controls.AltoLabel();
            this.m_lblPaddingInPer = new Alto.Controls.AltoLabel();
            this.m_lblPaddingInSec = new Alto.Controls.AltoLabel();
            this.m_lblTotalDurationPer = new Alto.Controls.AltoLabel();
            this.m_lblTotalDurationSec = new Alto.Controls.AltoLabel();
            this.m_labelPeakDB = new Alto.Controls.AltoLabel();
            this.m_labelAverageDB = new Alto.Controls.AltoLabel();
            this.m_lblPeakVariationAllowed = new Alto.Controls.AltoLabel();
            this.m_lblAverageVariationAllowed = new Alto.Controls.AltoLabel();
            this.m_lblLanguages = new Alto.Controls.AltoLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.m_radioPaddingOutAbs = new Alto.Controls.AltoRadioButton();
            this.m_radioPaddingOutRel = new Alto.Controls.AltoRadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_radioPaddingInAbs = new Alto.Controls.AltoRadioButton();
            this.m_radioPaddingInRel = new Alto.Controls.AltoRadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_radioTotalDurationAbs = new Alto.Controls.AltoRadioButton();
            this.m_radioTotalDurationRel = new Alto.Controls.AltoRadioButton();
            this.m_numCentroid = new Alto.Controls.AltoNumericUpDown();
            this.m_numPaddingThreshold = new Alto.Controls.AltoNumericUpDown();
            this.m_chkCentroid = new Alto.Controls.AltoCheckBox();
            this.m_chkChannels = new Alto.Controls.AltoCheckBox();
            this.m_chkPaddingOut = new Alto.Controls.AltoCheckBox();
            this.m_numPeak = new Alto.Controls.AltoNumericUpDown();
            this.m_chkPaddingIn = new Alto.Controls.AltoCheckBox();
            this.m_chkTotalDuration = new Alto.Controls.AltoCheckBox();
            this.m_numAverage = new Alto.Controls.AltoNumericUpDown();
            this.m_chkBitDepth = new Alto.Controls.AltoCheckBox();
            this.m_chkPeak = new Alto.Controls.AltoCheckBox();
            this.m_chkSampleRate = new Alto.Controls.AltoCheckBox();
            this.m_chkFileType = new Alto.Controls.AltoCheckBox();
            this.m_chkAverage = new Alto.Controls.AltoCheckBox();
            this.m_btnCancel = new Alto.Controls.AltoButton();
            this.m_chkMissingFiles = new Alto.Controls.AltoCheckBox();
            this.m_btnOk = new Alto.Controls.AltoButton();
            this.m_labelLoundnessRangeDB = new Alto.Controls.AltoLabel();
            this.m_lblLoudnessRange = new Alto.Controls.AltoLabel();
            this.m_numLoudnessRange = new Alto.Controls.AltoNumericUpDown();
            this.m_chkLoudnessRange = new Alto.Controls.AltoCheckBox();
            this.m_adgvLanguages = new Alto.Controls.AltoDataGirdView();
            this.m_columnLanguages = new Alto.Controls.CustomGridViewCellAndColumns.FullTextCheckBoxCellColumn();
            this.m_picCharacterHeader = new Alto.Controls.AltoPictureBox();
            this.m_lblCharacter = new Alto.Controls.AltoLabel();
            this.m_adgvCharacter = new Alto.Controls.AltoDataGirdView();
            this.fullTextCheckBoxCellColumn1 = new Alto.Controls.CustomGridViewCellAndColumns.FullTextCheckBoxCellColumn();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.m_pnlLanguageSection = new Alto.Controls.AltoDoubleBufferedPanel();
            this.m_pnlCharacterSection = new Alto.Controls.AltoDoubleBufferedPanel();
            ( (System.ComponentModel.ISupportInitialize)( this.m_picSpectrumHeader ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_picTimingHeader ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_picLevelHeader ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_picFormatHeader ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_picFileHeader ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_picLanguageHeader ) ).BeginInit();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.m_adgvLanguages ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_picCharacterHeader ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_adgvCharacter ) ).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.m_pnlLanguageSection.SuspendLayout();
            this.m_pnlCharacterSection.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_btnExcludedFiles
            // 
            this.m_btnExcludedFiles.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.ExcludedFiles;
            this.m_btnExcludedFiles.Location = new System.Drawing.Point( 487, 651 );
            this.m_btnExcludedFiles.Margin = new System.Windows.Forms.Padding( 3, 3, 3, 20 );
            this.m_btnExcludedFiles.Name = "m_btnExcludedFiles";
            this.m_btnExcludedFiles.Size = new System.Drawing.Size( 83, 21 );
            this.m_btnExcludedFiles.TabIndex = 3;
            this.m_btnExcludedFiles.Text = "altoBorderingButton1";
            this.m_btnExcludedFiles.UseVisualStyleBackColor = true;
            this.m_btnExcludedFiles.Click += new System.EventHandler( this.m_btnExcludedFiles_Click );
            // 
            // m_chkExtraOrMisnamed
            // 
            this.m_chkExtraOrMisnamed.Location = new System.Drawing.Point( 183, 644 );
            this.m_chkExtraOrMisnamed.Margin = new System.Windows.Forms.Padding( 0, 3, 3, 20 );
            this.m_chkExtraOrMisnamed.MinimumSize = new System.Drawing.Size( 0, 13 );
            this.m_chkExtraOrMisnamed.Name = "m_chkExtraOrMisnamed";
            this.m_chkExtraOrMisnamed.Size = new System.Drawing.Size( 96, 15 );
            this.m_chkExtraOrMisnamed.TabIndex = 2;
            this.m_chkExtraOrMisnamed.Text = "Extra files";
            this.m_chkExtraOrMisnamed.UseVisualStyleBackColor = true;
            // 
            // m_numPaddingOutRel
            // 
            this.m_numPaddingOutRel.BorderColor1 = System.Drawing.Color.FromArgb( 76, 87, 101 );
            this.m_numPaddingOutRel.BorderColor2 = System.Drawing.Color.FromArgb( 41, 55, 72 );
            this.m_numPaddingOutRel.ButtonBackgroundColor1 = System.Drawing.Color.FromArgb( 13, 13, 13 );
            this.m_numPaddingOutRel.ButtonBackgroundColor2 = System.Drawing.Color.FromArgb( 23, 23, 23 );
            this.m_numPaddingOutRel.ButtonTriagnleColor2 = System.Drawing.Color.FromArgb( 171, 139, 18 );
            this.m_numPaddingOutRel.ButtonTriangleColor1 = System.Drawing.Color.FromArgb( 178, 169, 135 );
            this.m_numPaddingOutRel.ButtonWidth = 14;
            this.m_numPaddingOutRel.CallValueChangedEventDuringInput = false;
            this.m_numPaddingOutRel.DigitsForNotIntegerValue = 2;
            this.m_numPaddingOutRel.Font = new System.Drawing.Font( "Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.m_numPaddingOutRel.ForeColor = System.Drawing.Color.White;
            this.m_numPaddingOutRel.GoToNextControlByEnterKeyDown = true;
            this.m_numPaddingOutRel.Increment = 1D;
            this.m_numPaddingOutRel.IsInteger = false;
            this.m_numPaddingOutRel.Location = new System.Drawing.Point( 787, 530 );
            this.m_numPaddingOutRel.Margin = new System.Windows.Forms.Padding( 3, 3, 0, 3 );
            this.m_numPaddingOutRel.Maximum = 100D;
            this.m_numPaddingOutRel.Minimum = 0D;
            this.m_numPaddingOutRel.Name = "m_numPaddingOutRel";
            this.m_numPaddingOutRel.ReadOnly = false;
            this.m_numPaddingOutRel.Size = new System.Drawing.Size( 64, 19 );
            this.m_numPaddingOutRel.TabIndex = 35;
            this.m_numPaddingOutRel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_numPaddingOutRel.Value = 50D;
            // 
            // m_numPaddingOutAbs
            // 
            this.m_numPaddingOutAbs.BorderColor1 = System.Drawing.Color.FromArgb( 76, 87, 101 );
            this.m_numPaddingOutAbs.BorderColor2 = System.Drawing.Color.FromArgb( 41, 55, 72 );
            this.m_numPaddingOutAbs.ButtonBackgroundColor1 = System.Drawing.Color.FromArgb( 13, 13, 13 );
            this.m_numPaddingOutAbs.ButtonBackgroundColor2 = System.Drawing.Color.FromArgb( 23, 23, 23 );
            this.m_numPaddingOutAbs.ButtonTriagnleColor2 = System.Drawing.Color.FromArgb( 171, 139, 18 );
            this.m_numPaddingOutAbs.ButtonTriangleColor1 = System.Drawing.Color.FromArgb( 178, 169, 135 );
            this.m_numPaddingOutAbs.ButtonWidth = 14;
            this.m_numPaddingOutAbs.CallValueChangedEventDuringInput = false;
            this.m_numPaddingOutAbs.DigitsForNotIntegerValue = 2;
            this.m_numPaddingOutAbs.Font = new System.Drawing.Font( "Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.m_numPaddingOutAbs.ForeColor = System.Drawing.Color.White;
            this.m_numPaddingOutAbs.GoToNextControlByEnterKeyDown = true;
            this.m_numPaddingOutAbs.Increment = 1D;
            this.m_numPaddingOutAbs.IsInteger = false;
            this.m_numPaddingOutAbs.Location = new System.Drawing.Point( 787, 505 );
            this.m_numPaddingOutAbs.Margin = new System.Windows.Forms.Padding( 3, 3, 0, 3 );
            this.m_numPaddingOutAbs.Maximum = 100D;
            this.m_numPaddingOutAbs.Minimum = 0D;
            this.m_numPaddingOutAbs.Name = "m_numPaddingOutAbs";
            this.m_numPaddingOutAbs.ReadOnly = false;
            this.m_numPaddingOutAbs.Size = new System.Drawing.Size( 64, 19 );
            this.m_numPaddingOutAbs.TabIndex = 34;
            this.m_numPaddingOutAbs.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_numPaddingOutAbs.Value = 50D;
            // 
            // m_numPaddingInRel
            // 
            this.m_numPaddingInRel.BorderColor1 = System.Drawing.Color.FromArgb( 76, 87, 101 );
            this.m_numPaddingInRel.BorderColor2 = System.Drawing.Color.FromArgb( 41, 55, 72 );
            this.m_numPaddingInRel.ButtonBackgroundColor1 = System.Drawing.Color.FromArgb( 13, 13, 13 );
            this.m_numPaddingInRel.ButtonBackgroundColor2 = System.Drawing.Color.FromArgb( 23, 23, 23 );
            this.m_numPaddingInRel.ButtonTriagnleColor2 = System.Drawing.Color.FromArgb( 171, 139, 18 );
            this.m_numPaddingInRel.ButtonTriangleColor1 = System.Drawing.Color.FromArgb( 178, 169, 135 );
            this.m_numPaddingInRel.ButtonWidth = 14;
            this.m_numPaddingInRel.CallValueChangedEventDuringInput = false;
            this.m_numPaddingInRel.DigitsForNotIntegerValue = 2;
            this.m_numPaddingInRel.Font = new System.Drawing.Font( "Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.m_numPaddingInRel.ForeColor = System.Drawing.Color.White;
            this.m_numPaddingInRel.GoToNextControlByEnterKeyDown = true;
            this.m_numPaddingInRel.Increment = 1D;
            this.m_numPaddingInRel.IsInteger = false;
            this.m_numPaddingInRel.Location = new System.Drawing.Point( 787, 459 );
            this.m_numPaddingInRel.Margin = new System.Windows.Forms.Padding( 3, 3, 0, 3 );
            this.m_numPaddingInRel.Maximum = 100D;
            this.m_numPaddingInRel.Minimum = 0D;
            this.m_numPaddingInRel.Name = "m_numPaddingInRel";
            this.m_numPaddingInRel.ReadOnly = false;
            this.m_numPaddingInRel.Size = new System.Drawing.Size( 64, 19 );
            this.m_numPaddingInRel.TabIndex = 29;
            this.m_numPaddingInRel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_numPaddingInRel.Value = 50D;
            // 
            // m_numPaddingInAbs
            // 
            this.m_numPaddingInAbs.BorderColor1 = System.Drawing.Color.FromArgb( 76, 87, 101 );
            this.m_numPaddingInAbs.BorderColor2 = System.Drawing.Color.FromArgb( 41, 55, 72 );
            this.m_numPaddingInAbs.ButtonBackgroundColor1 = System.Drawing.Color.FromArgb( 13, 13, 13 );
            this.m_numPaddingInAbs.ButtonBackgroundColor2 = System.Drawing.Color.FromArgb( 23, 23, 23 );
            this.m_numPaddingInAbs.ButtonTriagnleColor2 = System.Drawing.Color.FromArgb( 171, 139, 18 );
            this.m_numPaddingInAbs.ButtonTriangleColor1 = System.Drawing.Color.FromArgb( 178, 169, 135 );
            this.m_numPaddingInAbs.ButtonWidth = 14;
            this.m_numPaddingInAbs.CallValueChangedEventDuringInput = false;
            this.m_numPaddingInAbs.DigitsForNotIntegerValue = 2;
            this.m_numPaddingInAbs.Font = new System.Drawing.Font( "Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.m_numPaddingInAbs.ForeColor = System.Drawing.Color.White;
            this.m_numPaddingInAbs.GoToNextControlByEnterKeyDown = true;
            this.m_numPaddingInAbs.Increment = 1D;
            this.m_numPaddingInAbs.IsInteger = false;
            this.m_numPaddingInAbs.Location = new System.Drawing.Point( 787, 434 );
            this.m_numPaddingInAbs.Margin = new System.Windows.Forms.Padding( 3, 3, 0, 3 );
            this.m_numPaddingInAbs.Maximum = 100D;
            this.m_numPaddingInAbs.Minimum = 0D;
            this.m_numPaddingInAbs.Name = "m_numPaddingInAbs";
            this.m_numPaddingInAbs.ReadOnly = false;
            this.m_numPaddingInAbs.Size = new System.Drawing.Size( 64, 19 );
            this.m_numPaddingInAbs.TabIndex = 28;
            this.m_numPaddingInAbs.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_numPaddingInAbs.Value = 50D;
            // 
            // m_numTotalDurationAbs
            // 
            this.m_numTotalDurationAbs.BorderColor1 = System.Drawing.Color.FromArgb( 76, 87, 101 );
            this.m_numTotalDurationAbs.BorderColor2 = System.Drawing.Color.FromArgb( 41, 55, 72 );
            this.m_numTotalDurationAbs.ButtonBackgroundColor1 = System.Drawing.Color.FromArgb( 13, 13, 13 );
            this.m_numTotalDurationAbs.ButtonBackgroundColor2 = System.Drawing.Color.FromArgb( 23, 23, 23 );
            this.m_numTotalDurationAbs.ButtonTriagnleColor2 = System.Drawing.Color.FromArgb( 171, 139, 18 );
            this.m_numTotalDurationAbs.ButtonTriangleColor1 = System.Drawing.Color.FromArgb( 178, 169, 135 );
            this.m_numTotalDurationAbs.ButtonWidth = 14;
            this.m_numTotalDurationAbs.CallValueChangedEventDuringInput = false;
            this.m_numTotalDurationAbs.DigitsForNotIntegerValue = 2;
            this.m_numTotalDurationAbs.Font = new System.Drawing.Font( "Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.m_numTotalDurationAbs.ForeColor = System.Drawing.Color.White;
            this.m_numTotalDurationAbs.GoToNextControlByEnterKeyDown = true;
            this.m_numTotalDurationAbs.Increment = 1D;
            this.m_numTotalDurationAbs.IsInteger = false;
            this.m_numTotalDurationAbs.Location = new System.Drawing.Point( 787, 363 );
            this.m_numTotalDurationAbs.Margin = new System.Windows.Forms.Padding( 3, 3, 0, 3 );
            this.m_numTotalDurationAbs.Maximum = 100D;
            this.m_numTotalDurationAbs.Minimum = 0D;
            this.m_numTotalDurationAbs.Name = "m_numTotalDurationAbs";
            this.m_numTotalDurationAbs.ReadOnly = false;
            this.m_numTotalDurationAbs.Size = new System.Drawing.Size( 64, 19 );
            this.m_numTotalDurationAbs.TabIndex = 22;
            this.m_numTotalDurationAbs.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_numTotalDurationAbs.Value = 50D;
            // 
            // m_numTotalDurationRel
            // 
            this.m_numTotalDurationRel.BorderColor1 = System.Drawing.Color.FromArgb( 76, 87, 101 );
            this.m_numTotalDurationRel.BorderColor2 = System.Drawing.Color.FromArgb( 41, 55, 72 );
            this.m_numTotalDurationRel.ButtonBackgroundColor1 = System.Drawing.Color.FromArgb( 13, 13, 13 );
            this.m_numTotalDurationRel.ButtonBackgroundColor2 = System.Drawing.Color.FromArgb( 23, 23, 23 );
            this.m_numTotalDurationRel.ButtonTriagnleColor2 = System.Drawing.Color.FromArgb( 171, 139, 18 );
            this.m_numTotalDurationRel.ButtonTriangleColor1 = System.Drawing.Color.FromArgb( 178, 169, 135 );
            this.m_numTotalDurationRel.ButtonWidth = 14;
            this.m_numTotalDurationRel.CallValueChangedEventDuringInput = false;
            this.m_numTotalDurationRel.DigitsForNotIntegerValue = 2;
            this.m_numTotalDurationRel.Font = new System.Drawing.Font( "Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.m_numTotalDurationRel.ForeColor = System.Drawing.Color.White;
            this.m_numTotalDurationRel.GoToNextControlByEnterKeyDown = true;
            this.m_numTotalDurationRel.Increment = 1D;
            this.m_numTotalDurationRel.IsInteger = false;
            this.m_numTotalDurationRel.Location = new System.Drawing.Point( 787, 388 );
            this.m_numTotalDurationRel.Margin = new System.Windows.Forms.Padding( 3, 3, 0, 3 );
            this.m_numTotalDurationRel.Maximum = 100D;
            this.m_numTotalDurationRel.Minimum = 0D;
            this.m_numTotalDurationRel.Name = "m_numTotalDurationRel";
            this.m_numTotalDurationRel.ReadOnly = false;
            this.m_numTotalDurationRel.Size = new System.Drawing.Size( 64, 19 );
            this.m_numTotalDurationRel.TabIndex = 23;
            this.m_numTotalDurationRel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_numTotalDurationRel.Value = 50D;
            // 
            // m_picSpectrumHeader
            // 
            this.m_picSpectrumHeader.Image = global::Alto.Properties.Resources.ASFHeaderSpectrum;
            this.m_picSpectrumHeader.Location = new System.Drawing.Point( 593, 597 );
            this.m_picSpectrumHeader.Margin = new System.Windows.Forms.Padding( 20, 20, 3, 3 );
            this.m_picSpectrumHeader.Name = "m_picSpectrumHeader";
            this.m_picSpectrumHeader.Size = new System.Drawing.Size( 387, 20 );
            this.m_picSpectrumHeader.TabIndex = 42;
            this.m_picSpectrumHeader.TabStop = false;
            // 
            // m_picTimingHeader
            // 
            this.m_picTimingHeader.Image = global::Alto.Properties.Resources.ASFHeaderTiming;
            this.m_picTimingHeader.Location = new System.Drawing.Point( 593, 316 );
            this.m_picTimingHeader.Margin = new System.Windows.Forms.Padding( 20, 20, 3, 3 );
            this.m_picTimingHeader.Name = "m_picTimingHeader";
            this.m_picTimingHeader.Size = new System.Drawing.Size( 387, 20 );
            this.m_picTimingHeader.TabIndex = 41;
            this.m_picTimingHeader.TabStop = false;
            // 
            // m_picLevelHeader
            // 
            this.m_picLevelHeader.Image = global::Alto.Properties.Resources.ASFHeaderLevel;
            this.m_picLevelHeader.Location = new System.Drawing.Point( 593, 150 );
            this.m_picLevelHeader.Margin = new System.Windows.Forms.Padding( 20, 20, 3, 3 );
            this.m_picLevelHeader.Name = "m_picLevelHeader";
            this.m_picLevelHeader.Size = new System.Drawing.Size( 387, 20 );
            this.m_picLevelHeader.TabIndex = 40;
            this.m_picLevelHeader.TabStop = false;
            // 
            // m_picFormatHeader
            // 
            this.m_picFormatHeader.Image = global::Alto.Properties.Resources.ASFHeaderFormat;
            this.m_picFormatHeader.Location = new System.Drawing.Point( 593, 23 );
            this.m_picFormatHeader.Margin = new System.Windows.Forms.Padding( 20, 3, 3, 3 );
            this.m_picFormatHeader.Name = "m_picFormatHeader";
            this.m_picFormatHeader.Size = new System.Drawing.Size( 387, 20 );
            this.m_picFormatHeader.TabIndex = 39;
            this.m_picFormatHeader.TabStop = false;
            // 
            // m_picFileHeader
            // 
            this.m_picFileHeader.Image = global::Alto.Properties.Resources.ASFHeaderFiles;
            this.m_picFileHeader.Location = new System.Drawing.Point( 183, 597 );
            this.m_picFileHeader.Name = "m_picFileHeader";
            this.m_picFileHeader.Size = new System.Drawing.Size( 387, 20 );
            this.m_picFileHeader.TabIndex = 38;
            this.m_picFileHeader.TabStop = false;
            // 
            // m_picLanguageHeader
            // 
            this.m_picLanguageHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_picLanguageHeader.Image = global::Alto.Properties.Resources.ASFHeaderLanguages;
            this.m_picLanguageHeader.Location = new System.Drawing.Point( 0, 0 );
            this.m_picLanguageHeader.Name = "m_picLanguageHeader";
            this.m_picLanguageHeader.Size = new System.Drawing.Size( 387, 20 );
            this.m_picLanguageHeader.TabIndex = 37;
            this.m_picLanguageHeader.TabStop = false;
            // 
            // m_lblCentroidVariationAllowed
            // 
            this.m_lblCentroidVariationAllowed.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblCentroidVariationAllowed.Font = new System.Drawing.Font( "Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.m_lblCentroidVariationAllowed.Location = new System.Drawing.Point( 590, 641 );
            this.m_lblCentroidVariationAllowed.Name = "m_lblCentroidVariationAllowed";
            this.m_lblCentroidVariationAllowed.Size = new System.Drawing.Size( 158, 19 );
            this.m_lblCentroidVariationAllowed.TabIndex = 42;
            this.m_lblCentroidVariationAllowed.Text = "Variation allowed";
            this.m_lblCentroidVariationAllowed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_lblCentroidHz
            // 
            this.m_lblCentroidHz.AutoSize = true;
            this.m_lblCentroidHz.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblCentroidHz.Font = new System.Drawing.Font( "Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.m_lblCentroidHz.Location = new System.Drawing.Point( 818, 647 );
            this.m_lblCentroidHz.Margin = new System.Windows.Forms.Padding( 0, 0, 0, 3 );
            this.m_lblCentroidHz.Name = "m_lblCentroidHz";
            this.m_lblCentroidHz.Size = new System.Drawing.Size( 18, 13 );
            this.m_lblCentroidHz.TabIndex = 44;
            this.m_lblCentroidHz.Text = "Hz";
            this.m_lblCentroidHz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lblTimingShlesholdUnit
            // 
            this.m_lblTimingShlesholdUnit.AutoSize = true;
            this.m_lblTimingShlesholdUnit.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblTimingShlesholdUnit.Font = new System.Drawing.Font( "Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.m_lblTimingShlesholdUnit.Location = new System.Drawing.Point( 767, 561 );
            this.m_lblTimingShlesholdUnit.Margin = new System.Windows.Forms.Padding( 0 );
            this.m_lblTimingShlesholdUnit.Name = "m_lblTimingShlesholdUnit";
            this.m_lblTimingShlesholdUnit.Size = new System.Drawing.Size( 19, 13 );
            this.m_lblTimingShlesholdUnit.TabIndex = 40;
            this.m_lblTimingShlesholdUnit.Text = "dB";
            this.m_lblTimingShlesholdUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lblSilenceThreShold
            // 
            this.m_lblSilenceThreShold.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblSilenceThreShold.Font = new System.Drawing.Font( "Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.m_lblSilenceThreShold.Location = new System.Drawing.Point( 590, 555 );
            this.m_lblSilenceThreShold.Margin = new System.Windows.Forms.Padding( 3 );
            this.m_lblSilenceThreShold.Name = "m_lblSilenceThreShold";
            this.m_lblSilenceThreShold.Size = new System.Drawing.Size( 107, 19 );
            this.m_lblSilenceThreShold.TabIndex = 38;
            this.m_lblSilenceThreShold.Text = "Silence threshold";
            this.m_lblSilenceThreShold.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lblPaddingOutPer
            // 
            this.m_lblPaddingOutPer.AutoSize = true;
            this.m_lblPaddingOutPer.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblPaddingOutPer.Font = new System.Drawing.Font( "Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.m_lblPaddingOutPer.Location = new System.Drawing.Point( 851, 536 );
            this.m_lblPaddingOutPer.Margin = new System.Windows.Forms.Padding( 0 );
            this.m_lblPaddingOutPer.Name = "m_lblPaddingOutPer";
            this.m_lblPaddingOutPer.Size = new System.Drawing.Size( 15, 13 );
            this.m_lblPaddingOutPer.TabIndex = 37;
            this.m_lblPaddingOutPer.Text = "%";
            this.m_lblPaddingOutPer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lblPaddingOutSec
            // 
            this.m_lblPaddingOutSec.AutoSize = true;
            this.m_lblPaddingOutSec.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblPaddingOutSec.Font = new System.Drawing.Font( "Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.m_lblPaddingOutSec.Location = new System.Drawing.Point( 851, 511 );
            this.m_lblPaddingOutSec.Margin = new System.Windows.Forms.Padding( 0 );
            this.m_lblPaddingOutSec.Name = "m_lblPaddingOutSec";
            this.m_lblPaddingOutSec.Size = new System.Drawing.Size( 46, 13 );
            this.m_lblPaddingOutSec.TabIndex = 36;
            this.m_lblPaddingOutSec.Text = "seconds";
            this.m_lblPaddingOutSec.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lblPaddingInPer
            // 
            this.m_lblPaddingInPer.AutoSize = true;
            this.m_lblPaddingInPer.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblPaddingInPer.Font = new System.Drawing.Font( "Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.m_lblPaddingInPer.Location = new System.Drawing.Point( 851, 465 );
            this.m_lblPaddingInPer.Margin = new System.Windows.Forms.Padding( 0 );
            this.m_lblPaddingInPer.Name = "m_lblPaddingInPer";
            this.m_lblPaddingInPer.Size = new System.Drawing.Size( 15, 13 );
            this.m_lblPaddingInPer.TabIndex = 31;
            this.m_lblPaddingInPer.Text = "%";
            this.m_lblPaddingInPer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lblPaddingInSec
            // 
            this.m_lblPaddingInSec.AutoSize = true;
            this.m_lblPaddingInSec.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblPaddingInSec.Font = new System.Drawing.Font( "Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.m_lblPaddingInSec.Location = new System.Drawing.Point( 851, 440 );
            this.m_lblPaddingInSec.Margin = new System.Windows.Forms.Padding( 0 );
            this.m_lblPaddingInSec.Name = "m_lblPaddingInSec";
            this.m_lblPaddingInSec.Size = new System.Drawing.Size( 46, 13 );
            this.m_lblPaddingInSec.TabIndex = 30;
            this.m_lblPaddingInSec.Text = "seconds";
            this.m_lblPaddingInSec.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lblTotalDurationPer
            // 
            this.m_lblTotalDurationPer.AutoSize = true;
            this.m_lblTotalDurationPer.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblTotalDurationPer.Font = new System.Drawing.Font( "Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.m_lblTotalDurationPer.Location = new System.Drawing.Point( 851, 394 );
            this.m_lblTotalDurationPer.Margin = new System.Windows.Forms.Padding( 0 );
            this.m_lblTotalDurationPer.Name = "m_lblTotalDurationPer";
            this.m_lblTotalDurationPer.Size = new System.Drawing.Size( 15, 13 );
            this.m_lblTotalDurationPer.TabIndex = 25;
            this.m_lblTotalDurationPer.Text = "%";
            this.m_lblTotalDurationPer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lblTotalDurationSec
            // 
            this.m_lblTotalDurationSec.AutoSize = true;
            this.m_lblTotalDurationSec.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblTotalDurationSec.Font = new System.Drawing.Font( "Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.m_lblTotalDurationSec.Location = new System.Drawing.Point( 851, 369 );
            this.m_lblTotalDurationSec.Margin = new System.Windows.Forms.Padding( 0 );
            this.m_lblTotalDurationSec.Name = "m_lblTotalDurationSec";
            this.m_lblTotalDurationSec.Size = new System.Drawing.Size( 46, 13 );
            this.m_lblTotalDurationSec.TabIndex = 24;
            this.m_lblTotalDurationSec.Text = "seconds";
            this.m_lblTotalDurationSec.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelPeakDB
            // 
            this.m_labelPeakDB.AutoSize = true;
            this.m_labelPeakDB.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_labelPeakDB.Font = new System.Drawing.Font( "Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.m_labelPeakDB.Location = new System.Drawing.Point( 818, 280 );
            this.m_labelPeakDB.Margin = new System.Windows.Forms.Padding( 0 );
            this.m_labelPeakDB.Name = "m_labelPeakDB";
            this.m_labelPeakDB.Size = new System.Drawing.Size( 30, 13 );
            this.m_labelPeakDB.TabIndex = 19;
            this.m_labelPeakDB.Text = "dBTP";
            this.m_labelPeakDB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelAverageDB
            // 
            this.m_labelAverageDB.AutoSize = true;
            this.m_labelAverageDB.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_labelAverageDB.Font = new System.Drawing.Font( "Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.m_labelAverageDB.Location = new System.Drawing.Point( 818, 200 );
            this.m_labelAverageDB.Margin = new System.Windows.Forms.Padding( 0 );
            this.m_labelAverageDB.Name = "m_labelAverageDB";
            this.m_labelAverageDB.Size = new System.Drawing.Size( 19, 13 );
            this.m_labelAverageDB.TabIndex = 11;
            this.m_labelAverageDB.Text = "LU";
            this.m_labelAverageDB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lblPeakVariationAllowed
            // 
            this.m_lblPeakVariationAllowed.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblPeakVariationAllowed.Font = new System.Drawing.Font( "Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.m_lblPeakVariationAllowed.Location = new System.Drawing.Point( 593, 274 );
            this.m_lblPeakVariationAllowed.Name = "m_lblPeakVariationAllowed";
            this.m_lblPeakVariationAllowed.Size = new System.Drawing.Size( 155, 19 );
            this.m_lblPeakVariationAllowed.TabIndex = 17;
            this.m_lblPeakVariationAllowed.Text = "Variation allowed";
            this.m_lblPeakVariationAllowed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_lblAverageVariationAllowed
            // 
            this.m_lblAverageVariationAllowed.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblAverageVariationAllowed.Font = new System.Drawing.Font( "Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.m_lblAverageVariationAllowed.Location = new System.Drawing.Point( 593, 194 );
            this.m_lblAverageVariationAllowed.Name = "m_lblAverageVariationAllowed";
            this.m_lblAverageVariationAllowed.Size = new System.Drawing.Size( 155, 19 );
            this.m_lblAverageVariationAllowed.TabIndex = 9;
            this.m_lblAverageVariationAllowed.Text = "Variation allowed";
            this.m_lblAverageVariationAllowed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_lblLanguages
            // 
            this.m_lblLanguages.AutoSize = true;
            this.m_lblLanguages.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblLanguages.Font = new System.Drawing.Font( "Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.m_lblLanguages.Location = new System.Drawing.Point( 0, 23 );
            this.m_lblLanguages.Margin = new System.Windows.Forms.Padding( 0 );
            this.m_lblLanguages.Name = "m_lblLanguages";
            this.m_lblLanguages.Size = new System.Drawing.Size( 212, 14 );
            this.m_lblLanguages.TabIndex = 0;
            this.m_lblLanguages.Text = "Compare the reference language with";
            // 
            // panel3
            // 
            this.panel3.Controls.Add( this.m_radioPaddingOutAbs );
            this.panel3.Controls.Add( this.m_radioPaddingOutRel );
            this.panel3.Location = new System.Drawing.Point( 608, 505 );
            this.panel3.Margin = new System.Windows.Forms.Padding( 3, 3, 0, 3 );
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size( 173, 44 );
            this.panel3.TabIndex = 33;
            this.panel3.TabStop = true;
            // 
            // m_radioPaddingOutAbs
            // 
            this.m_radioPaddingOutAbs.AutoSize = true;
            this.m_radioPaddingOutAbs.Font = new System.Drawing.Font( "Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.m_radioPaddingOutAbs.Location = new System.Drawing.Point( 0, 0 );
            this.m_radioPaddingOutAbs.Margin = new System.Windows.Forms.Padding( 20, 3, 3, 3 );
            this.m_radioPaddingOutAbs.MaximumSize = new System.Drawing.Size( 0, 16 );
            this.m_radioPaddingOutAbs.MinimumSize = new System.Drawing.Size( 0, 16 );
            this.m_radioPaddingOutAbs.Name = "m_radioPaddingOutAbs";
            this.m_radioPaddingOutAbs.Size = new System.Drawing.Size( 173, 16 );
            this.m_radioPaddingOutAbs.TabIndex = 0;
            this.m_radioPaddingOutAbs.TabStop = true;
            this.m_radioPaddingOutAbs.Text = "Absolute variation allowed";
            this.m_radioPaddingOutAbs.UseVisualStyleBackColor = true;
            // 
            // m_radioPaddingOutRel
            // 
            this.m_radioPaddingOutRel.AutoSize = true;
            this.m_radioPaddingOutRel.Font = new System.Drawing.Font( "Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.m_radioPaddingOutRel.Location = new System.Drawing.Point( 0, 25 );
            this.m_radioPaddingOutRel.Margin = new System.Windows.Forms.Padding( 20, 3, 3, 3 );
            this.m_radioPaddingOutRel.MaximumSize = new System.Drawing.Size( 0, 16 );
            this.m_radioPaddingOutRel.MinimumSize = new System.Drawing.Size( 0, 16 );
            this.m_radioPaddingOutRel.Name = "m_radioPaddingOutRel";
            this.m_radioPaddingOutRel.Size = new System.Drawing.Size( 168, 16 );
            this.m_radioPaddingOutRel.TabIndex = 1;
            this.m_radioPaddingOutRel.TabStop = true;
            this.m_radioPaddingOutRel.Text = "Relative variation allowed";
            this.m_radioPaddingOutRel.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add( this.m_radioPaddingInAbs );
            this.panel2.Controls.Add( this.m_radioPaddingInRel );
            this.panel2.Location = new System.Drawing.Point( 608, 434 );
            this.panel2.Margin = new System.Windows.Forms.Padding( 3, 3, 0, 3 );
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size( 173, 44 );
            this.panel2.TabIndex = 27;
            this.panel2.TabStop = true;
            // 
            // m_radioPaddingInAbs
            // 
            this.m_radioPaddingInAbs.AutoSize = true;
            this.m_radioPaddingInAbs.Font = new System.Drawing.Font( "Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.m_radioPaddingInAbs.Location = new System.Drawing.Point( 0, 0 );
            this.m_radioPaddingInAbs.Margin = new System.Windows.Forms.Padding( 20, 3, 3, 3 );
            this.m_radioPaddingInAbs.MaximumSize = new System.Drawing.Size( 0, 16 );
            this.m_radioPaddingInAbs.MinimumSize = new System.Drawing.Size( 0, 16 );
            this.m_radioPaddingInAbs.Name = "m_radioPaddingInAbs";
            this.m_radioPaddingInAbs.Size = new System.Drawing.Size( 173, 16 );
            this.m_radioPaddingInAbs.TabIndex = 0;
            this.m_radioPaddingInAbs.TabStop = true;
            this.m_radioPaddingInAbs.Text = "Absolute variation allowed";
            this.m_radioPaddingInAbs.UseVisualStyleBackColor = true;
            // 
            // m_radioPaddingInRel
            // 
            this.m_radioPaddingInRel.AutoSize = true;
            this.m_radioPaddingInRel.Font = new System.Drawing.Font( "Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.m_radioPaddingInRel.Location = new System.Drawing.Point( 0, 25 );
            this.m_radioPaddingInRel.Margin = new System.Windows.Forms.Padding( 20, 3, 3, 3 );
            this.m_radioPaddingInRel.MaximumSize = new System.Drawing.Size( 0, 16 );
            this.m_radioPaddingInRel.MinimumSize = new System.Drawing.Size( 0, 16 );
            this.m_radioPaddingInRel.Name = "m_radioPaddingInRel";
            this.m_radioPaddingInRel.Size = new System.Drawing.Size( 168, 16 );
            this.m_radioPaddingInRel.TabIndex = 1;
            this.m_radioPaddingInRel.TabStop = true;
            this.m_radioPaddingInRel.Text = "Relative variation allowed";
            this.m_radioPaddingInRel.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add( this.m_radioTotalDurationAbs );
            this.panel1.Controls.Add( this.m_radioTotalDurationRel );
            this.panel1.Location = new System.Drawing.Point( 608, 363 );
            this.panel1.Margin = new System.Windows.Forms.Padding( 3, 3, 0, 3 );
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size( 173, 44 );
            this.panel1.TabIndex = 21;
            this.panel1.TabStop = true;
            // 
            // m_radioTotalDurationAbs
            // 
            this.m_radioTotalDurationAbs.AutoSize = true;
            this.m_radioTotalDurationAbs.Font = new System.Drawing.Font( "Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.m_radioTotalDurationAbs.Location = new System.Drawing.Point( 0, 0 );
            this.m_radioTotalDurationAbs.Margin = new System.Windows.Forms.Padding( 20, 3, 3, 3 );
            this.m_radioTotalDurationAbs.MaximumSize = new System.Drawing.Size( 0, 16 );
            this.m_radioTotalDurationAbs.MinimumSize = new System.Drawing.Size( 0, 16 );
            this.m_radioTotalDurationAbs.Name = "m_radioTotalDurationAbs";
            this.m_radioTotalDurationAbs.Size = new System.Drawing.Size( 173, 16 );
            this.m_radioTotalDurationAbs.TabIndex = 0;
            this.m_radioTotalDurationAbs.TabStop = true;
            this.m_radioTotalDurationAbs.Text = "Absolute variation allowed";
            this.m_radioTotalDurationAbs.UseVisualStyleBackColor = true;
            // 
            // m_radioTotalDurationRel
            // 
            this.m_radioTotalDurationRel.AutoSize = true;
            this.m_radioTotalDurationRel.Font = new System.Drawing.Font( "Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.m_radioTotalDurationRel.Location = new System.Drawing.Point( 0, 25 );
            this.m_radioTotalDurationRel.Margin = new System.Windows.Forms.Padding( 20, 3, 3, 3 );
            this.m_radioTotalDurationRel.MaximumSize = new System.Drawing.Size( 0, 16 );
            this.m_radioTotalDurationRel.MinimumSize = new System.Drawing.Size( 0, 16 );
            this.m_radioTotalDurationRel.Name = "m_radioTotalDurationRel";
            this.m_radioTotalDurationRel.Size = new System.Drawing.Size( 168, 16 );
            this.m_radioTotalDurationRel.TabIndex = 1;
            this.m_radioTotalDurationRel.TabStop = true;
            this.m_radioTotalDurationRel.Text = "Relative variation allowed";
            this.m_radioTotalDurationRel.UseVisualStyleBackColor = true;
            // 
            // m_numCentroid
            // 
            this.m_numCentroid.BorderColor1 = System.Drawing.Color.FromArgb( 76, 87, 101 );
            this.m_numCentroid.BorderColor2 = System.Drawing.Color.FromArgb( 41, 55, 72 );
            this.m_numCentroid.ButtonBackgroundColor1 = System.Drawing.Color.FromArgb( 13, 13, 13 );
            this.m_numCentroid.ButtonBackgroundColor2 = System.Drawing.Color.FromArgb( 23, 23, 23 );
            this.m_numCentroid.ButtonTriagnleColor2 = System.Drawing.Color.FromArgb( 171, 139, 18 );
            this.m_numCentroid.ButtonTriangleColor1 = System.Drawing.Color.FromArgb( 178, 169, 135 );
            this.m_numCentroid.ButtonWidth = 14;
            this.m_numCentroid.CallValueChangedEventDuringInput = false;
            this.m_numCentroid.DigitsForNotIntegerValue = 2;
            this.m_numCentroid.Font = new System.Drawing.Font( "Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.m_numCentroid.ForeColor = System.Drawing.Color.White;
            this.m_numCentroid.GoToNextControlByEnterKeyDown = true;
            this.m_numCentroid.Increment = 1D;
            this.m_numCentroid.IsInteger = false;
            this.m_numCentroid.Location = new System.Drawing.Point( 754, 641 );
            this.m_numCentroid.Margin = new System.Windows.Forms.Padding( 3, 3, 0, 3 );
            this.m_numCentroid.Maximum = 2000D;
            this.m_numCentroid.Minimum = 0D;
            this.m_numCentroid.Name = "m_numCentroid";
            this.m_numCentroid.ReadOnly = false;
            this.m_numCentroid.Size = new System.Drawing.Size( 64, 19 );
            this.m_numCentroid.TabIndex = 43;
            this.m_numCentroid.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_numCentroid.Value = 50D;
            // 
            // m_numPaddingThreshold
            // 
            this.m_numPaddingThreshold.BorderColor1 = System.Drawing.Color.FromArgb( 76, 87, 101 );
            this.m_numPaddingThreshold.BorderColor2 = System.Drawing.Color.FromArgb( 41, 55, 72 );
            this.m_numPaddingThreshold.ButtonBackgroundColor1 = System.Drawing.Color.FromArgb( 13, 13, 13 );
            this.m_numPaddingThreshold.ButtonBackgroundColor2 = System.Drawing.Color.FromArgb( 23, 23, 23 );
            this.m_numPaddingThreshold.ButtonTriagnleColor2 = System.Drawing.Color.FromArgb( 171, 139, 18 );
            this.m_numPaddingThreshold.ButtonTriangleColor1 = System.Drawing.Color.FromArgb( 178, 169, 135 );
            this.m_numPaddingThreshold.ButtonWidth = 14;
            this.m_numPaddingThreshold.CallValueChangedEventDuringInput = false;
            this.m_numPaddingThreshold.DigitsForNotIntegerValue = 2;
            this.m_numPaddingThreshold.Font = new System.Drawing.Font( "Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.m_numPaddingThreshold.ForeColor = System.Drawing.Color.White;
            this.m_numPaddingThreshold.GoToNextControlByEnterKeyDown = true;
            this.m_numPaddingThreshold.Increment = 1D;
            this.m_numPaddingThreshold.IsInteger = false;
            this.m_numPaddingThreshold.Location = new System.Drawing.Point( 703, 555 );
            this.m_numPaddingThreshold.Margin = new System.Windows.Forms.Padding( 3, 3, 0, 3 );
            this.m_numPaddingThreshold.Maximum = 0D;
            this.m_numPaddingThreshold.Minimum = -96D;
            this.m_numPaddingThreshold.Name = "m_numPaddingThreshold";
            this.m_numPaddingThreshold.ReadOnly = false;
            this.m_numPaddingThreshold.Size = new System.Drawing.Size( 64, 19 );
            this.m_numPaddingThreshold.TabIndex = 39;
            this.m_numPaddingThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_numPaddingThreshold.Value = 0D;
            // 
            // m_chkCentroid
            // 
            this.m_chkCentroid.Location = new System.Drawing.Point( 593, 623 );
            this.m_chkCentroid.MinimumSize = new System.Drawing.Size( 0, 13 );
            this.m_chkCentroid.Name = "m_chkCentroid";
            this.m_chkCentroid.Size = new System.Drawing.Size( 96, 15 );
            this.m_chkCentroid.TabIndex = 41;
            this.m_chkCentroid.Text = "Centroid";
            this.m_chkCentroid.UseVisualStyleBackColor = true;
            // 
            // m_chkChannels
            // 
            this.m_chkChannels.Location = new System.Drawing.Point( 593, 112 );
            this.m_chkChannels.Margin = new System.Windows.Forms.Padding( 0, 3, 3, 3 );
            this.m_chkChannels.MinimumSize = new System.Drawing.Size( 0, 13 );
            this.m_chkChannels.Name = "m_chkChannels";
            this.m_chkChannels.Size = new System.Drawing.Size( 90, 15 );
            this.m_chkChannels.TabIndex = 7;
            this.m_chkChannels.Text = "Channels";
            this.m_chkChannels.UseVisualStyleBackColor = true;
            // 
            // m_chkPaddingOut
            // 
            this.m_chkPaddingOut.Location = new System.Drawing.Point( 593, 484 );
            this.m_chkPaddingOut.MinimumSize = new System.Drawing.Size( 0, 13 );
            this.m_chkPaddingOut.Name = "m_chkPaddingOut";
            this.m_chkPaddingOut.Size = new System.Drawing.Size( 104, 15 );
            this.m_chkPaddingOut.TabIndex = 32;
            this.m_chkPaddingOut.Text = "Silence out";
            this.m_chkPaddingOut.UseVisualStyleBackColor = true;
            // 
            // m_numPeak
            // 
            this.m_numPeak.BorderColor1 = System.Drawing.Color.FromArgb( 76, 87, 101 );
            this.m_numPeak.BorderColor2 = System.Drawing.Color.FromArgb( 41, 55, 72 );
            this.m_numPeak.ButtonBackgroundColor1 = System.Drawing.Color.FromArgb( 13, 13, 13 );
            this.m_numPeak.ButtonBackgroundColor2 = System.Drawing.Color.FromArgb( 23, 23, 23 );
            this.m_numPeak.ButtonTriagnleColor2 = System.Drawing.Color.FromArgb( 171, 139, 18 );
            this.m_numPeak.ButtonTriangleColor1 = System.Drawing.Color.FromArgb( 178, 169, 135 );
            this.m_numPeak.ButtonWidth = 14;
            this.m_numPeak.CallValueChangedEventDuringInput = false;
            this.m_numPeak.DigitsForNotIntegerValue = 2;
            this.m_numPeak.Font = new System.Drawing.Font( "Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.m_numPeak.ForeColor = System.Drawing.Color.White;
            this.m_numPeak.GoToNextControlByEnterKeyDown = true;
            this.m_numPeak.Increment = 1D;
            this.m_numPeak.IsInteger = false;
            this.m_numPeak.Location = new System.Drawing.Point( 754, 274 );
            this.m_numPeak.Margin = new System.Windows.Forms.Padding( 3, 3, 0, 3 );
            this.m_numPeak.Maximum = 60D;
            this.m_numPeak.Minimum = 0D;
            this.m_numPeak.Name = "m_numPeak";
            this.m_numPeak.ReadOnly = false;
            this.m_numPeak.Size = new System.Drawing.Size( 64, 19 );
            this.m_numPeak.TabIndex = 18;
            this.m_numPeak.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_numPeak.Value = 50D;
            // 
            // m_chkPaddingIn
            // 
            this.m_chkPaddingIn.Location = new System.Drawing.Point( 593, 413 );
            this.m_chkPaddingIn.MinimumSize = new System.Drawing.Size( 0, 13 );
            this.m_chkPaddingIn.Name = "m_chkPaddingIn";
            this.m_chkPaddingIn.Size = new System.Drawing.Size( 104, 15 );
            this.m_chkPaddingIn.TabIndex = 26;
            this.m_chkPaddingIn.Text = "Silence in";
            this.m_chkPaddingIn.UseVisualStyleBackColor = true;
            // 
            // m_chkTotalDuration
            // 
            this.m_chkTotalDuration.Location = new System.Drawing.Point( 593, 342 );
            this.m_chkTotalDuration.MinimumSize = new System.Drawing.Size( 0, 13 );
            this.m_chkTotalDuration.Name = "m_chkTotalDuration";
            this.m_chkTotalDuration.Size = new System.Drawing.Size( 104, 15 );
            this.m_chkTotalDuration.TabIndex = 20;
            this.m_chkTotalDuration.Text = "Total duration";
            this.m_chkTotalDuration.UseVisualStyleBackColor = true;
            // 
            // m_numAverage
            // 
            this.m_numAverage.BorderColor1 = System.Drawing.Color.FromArgb( 76, 87, 101 );
            this.m_numAverage.BorderColor2 = System.Drawing.Color.FromArgb( 41, 55, 72 );
            this.m_numAverage.ButtonBackgroundColor1 = System.Drawing.Color.FromArgb( 13, 13, 13 );
            this.m_numAverage.ButtonBackgroundColor2 = System.Drawing.Color.FromArgb( 23, 23, 23 );
            this.m_numAverage.ButtonTriagnleColor2 = System.Drawing.Color.FromArgb( 171, 139, 18 );
            this.m_numAverage.ButtonTriangleColor1 = System.Drawing.Color.FromArgb( 178, 169, 135 );
            this.m_numAverage.ButtonWidth = 14;
            this.m_numAverage.CallValueChangedEventDuringInput = false;
            this.m_numAverage.DigitsForNotIntegerValue = 2;
            this.m_numAverage.Font = new System.Drawing.Font( "Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.m_numAverage.ForeColor = System.Drawing.Color.White;
            this.m_numAverage.GoToNextControlByEnterKeyDown = true;
            this.m_numAverage.Increment = 1D;
            this.m_numAverage.IsInteger = false;
            this.m_numAverage.Location = new System.Drawing.Point( 754, 194 );
            this.m_numAverage.Margin = new System.Windows.Forms.Padding( 3, 3, 0, 3 );
            this.m_numAverage.Maximum = 60D;
            this.m_numAverage.Minimum = 0D;
            this.m_numAverage.Name = "m_numAverage";
            this.m_numAverage.ReadOnly = false;
            this.m_numAverage.Size = new System.Drawing.Size( 64, 19 );
            this.m_numAverage.TabIndex = 10;
            this.m_numAverage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_numAverage.Value = 50D;
            // 
            // m_chkBitDepth
            // 
            this.m_chkBitDepth.Location = new System.Drawing.Point( 593, 91 );
            this.m_chkBitDepth.Margin = new System.Windows.Forms.Padding( 0, 3, 3, 3 );
            this.m_chkBitDepth.MinimumSize = new System.Drawing.Size( 0, 13 );
            this.m_chkBitDepth.Name = "m_chkBitDepth";
            this.m_chkBitDepth.Size = new System.Drawing.Size( 90, 15 );
            this.m_chkBitDepth.TabIndex = 6;
            this.m_chkBitDepth.Text = "Bit depth";
            this.m_chkBitDepth.UseVisualStyleBackColor = true;
            // 
            // m_chkPeak
            // 
            this.m_chkPeak.Location = new System.Drawing.Point( 593, 256 );
            this.m_chkPeak.MinimumSize = new System.Drawing.Size( 0, 13 );
            this.m_chkPeak.Name = "m_chkPeak";
            this.m_chkPeak.Size = new System.Drawing.Size( 142, 15 );
            this.m_chkPeak.TabIndex = 16;
            this.m_chkPeak.Text = "Peak";
            this.m_chkPeak.UseVisualStyleBackColor = true;
            // 
            // m_chkSampleRate
            // 
            this.m_chkSampleRate.Location = new System.Drawing.Point( 593, 70 );
            this.m_chkSampleRate.Margin = new System.Windows.Forms.Padding( 0, 3, 3, 3 );
            this.m_chkSampleRate.MinimumSize = new System.Drawing.Size( 0, 13 );
            this.m_chkSampleRate.Name = "m_chkSampleRate";
            this.m_chkSampleRate.Size = new System.Drawing.Size( 90, 15 );
            this.m_chkSampleRate.TabIndex = 5;
            this.m_chkSampleRate.Text = "Sample rate";
            this.m_chkSampleRate.UseVisualStyleBackColor = true;
            // 
            // m_chkFileType
            // 
            this.m_chkFileType.Location = new System.Drawing.Point( 593, 49 );
            this.m_chkFileType.Margin = new System.Windows.Forms.Padding( 0, 3, 3, 3 );
            this.m_chkFileType.MinimumSize = new System.Drawing.Size( 0, 13 );
            this.m_chkFileType.Name = "m_chkFileType";
            this.m_chkFileType.Size = new System.Drawing.Size( 90, 15 );
            this.m_chkFileType.TabIndex = 4;
            this.m_chkFileType.Text = "File type";
            this.m_chkFileType.UseVisualStyleBackColor = true;
            // 
            // m_chkAverage
            // 
            this.m_chkAverage.Location = new System.Drawing.Point( 593, 176 );
            this.m_chkAverage.MinimumSize = new System.Drawing.Size( 0, 13 );
            this.m_chkAverage.Name = "m_chkAverage";
            this.m_chkAverage.Size = new System.Drawing.Size( 142, 15 );
            this.m_chkAverage.TabIndex = 8;
            this.m_chkAverage.Text = "Average loudness";
            this.m_chkAverage.UseVisualStyleBackColor = true;
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Font = new System.Drawing.Font( "Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.m_btnCancel.Kind = Alto.Controls.AltoButton.ButtonKind.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point( 907, 695 );
            this.m_btnCancel.Margin = new System.Windows.Forms.Padding( 3, 10, 3, 3 );
            this.m_btnCancel.MaximumSize = new System.Drawing.Size( 73, 22 );
            this.m_btnCancel.MinimumSize = new System.Drawing.Size( 73, 22 );
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size( 73, 22 );
            this.m_btnCancel.TabIndex = 46;
            this.m_btnCancel.Text = "Cancel";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // m_chkMissingFiles
            // 
            this.m_chkMissingFiles.Location = new System.Drawing.Point( 183, 623 );
            this.m_chkMissingFiles.Margin = new System.Windows.Forms.Padding( 0, 3, 3, 3 );
            this.m_chkMissingFiles.MinimumSize = new System.Drawing.Size( 0, 13 );
            this.m_chkMissingFiles.Name = "m_chkMissingFiles";
            this.m_chkMissingFiles.Size = new System.Drawing.Size( 96, 15 );
            this.m_chkMissingFiles.TabIndex = 1;
            this.m_chkMissingFiles.Text = "Missing files";
            this.m_chkMissingFiles.UseVisualStyleBackColor = true;
            // 
            // m_btnOk
            // 
            this.m_btnOk.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.m_btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOk.Font = new System.Drawing.Font( "Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.m_btnOk.Kind = Alto.Controls.AltoButton.ButtonKind.OK;
            this.m_btnOk.Location = new System.Drawing.Point( 828, 695 );
            this.m_btnOk.Margin = new System.Windows.Forms.Padding( 3, 20, 3, 3 );
            this.m_btnOk.MaximumSize = new System.Drawing.Size( 73, 22 );
            this.m_btnOk.MinimumSize = new System.Drawing.Size( 73, 22 );
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.Size = new System.Drawing.Size( 73, 22 );
            this.m_btnOk.TabIndex = 45;
            this.m_btnOk.Text = "OK";
            this.m_btnOk.UseVisualStyleBackColor = true;
            // 
            // m_labelLoundnessRangeDB
            // 
            this.m_labelLoundnessRangeDB.AutoSize = true;
            this.m_labelLoundnessRangeDB.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_labelLoundnessRangeDB.Font = new System.Drawing.Font( "Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.m_labelLoundnessRangeDB.Location = new System.Drawing.Point( 818, 240 );
            this.m_labelLoundnessRangeDB.Margin = new System.Windows.Forms.Padding( 0 );
            this.m_labelLoundnessRangeDB.Name = "m_labelLoundnessRangeDB";
            this.m_labelLoundnessRangeDB.Size = new System.Drawing.Size( 19, 13 );
            this.m_labelLoundnessRangeDB.TabIndex = 15;
            this.m_labelLoundnessRangeDB.Text = "LU";
            this.m_labelLoundnessRangeDB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lblLoudnessRange
            // 
            this.m_lblLoudnessRange.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblLoudnessRange.Font = new System.Drawing.Font( "Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.m_lblLoudnessRange.Location = new System.Drawing.Point( 593, 234 );
            this.m_lblLoudnessRange.Name = "m_lblLoudnessRange";
            this.m_lblLoudnessRange.Size = new System.Drawing.Size( 155, 19 );
            this.m_lblLoudnessRange.TabIndex = 13;
            this.m_lblLoudnessRange.Text = "Variation allowed";
            this.m_lblLoudnessRange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_numLoudnessRange
            // 
            this.m_numLoudnessRange.BorderColor1 = System.Drawing.Color.FromArgb( 76, 87, 101 );
            this.m_numLoudnessRange.BorderColor2 = System.Drawing.Color.FromArgb( 41, 55, 72 );
            this.m_numLoudnessRange.ButtonBackgroundColor1 = System.Drawing.Color.FromArgb( 13, 13, 13 );
            this.m_numLoudnessRange.ButtonBackgroundColor2 = System.Drawing.Color.FromArgb( 23, 23, 23 );
            this.m_numLoudnessRange.ButtonTriagnleColor2 = System.Drawing.Color.FromArgb( 171, 139, 18 );
            this.m_numLoudnessRange.ButtonTriangleColor1 = System.Drawing.Color.FromArgb( 178, 169, 135 );
            this.m_numLoudnessRange.ButtonWidth = 14;
            this.m_numLoudnessRange.CallValueChangedEventDuringInput = false;
            this.m_numLoudnessRange.DigitsForNotIntegerValue = 2;
            this.m_numLoudnessRange.Font = new System.Drawing.Font( "Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.m_numLoudnessRange.ForeColor = System.Drawing.Color.White;
            this.m_numLoudnessRange.GoToNextControlByEnterKeyDown = true;
            this.m_numLoudnessRange.Increment = 1D;
            this.m_numLoudnessRange.IsInteger = false;
            this.m_numLoudnessRange.Location = new System.Drawing.Point( 754, 234 );
            this.m_numLoudnessRange.Margin = new System.Windows.Forms.Padding( 3, 3, 0, 3 );
            this.m_numLoudnessRange.Maximum = 60D;
            this.m_numLoudnessRange.Minimum = 0D;
            this.m_numLoudnessRange.Name = "m_numLoudnessRange";
            this.m_numLoudnessRange.ReadOnly = false;
            this.m_numLoudnessRange.Size = new System.Drawing.Size( 64, 19 );
            this.m_numLoudnessRange.TabIndex = 14;
            this.m_numLoudnessRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_numLoudnessRange.Value = 50D;
            // 
            // m_chkLoudnessRange
            // 
            this.m_chkLoudnessRange.Location = new System.Drawing.Point( 593, 216 );
            this.m_chkLoudnessRange.MinimumSize = new System.Drawing.Size( 0, 13 );
            this.m_chkLoudnessRange.Name = "m_chkLoudnessRange";
            this.m_chkLoudnessRange.Size = new System.Drawing.Size( 142, 15 );
            this.m_chkLoudnessRange.TabIndex = 12;
            this.m_chkLoudnessRange.Text = "Loudness range";
            this.m_chkLoudnessRange.UseVisualStyleBackColor = true;
            // 
            // m_adgvLanguages
            // 
            this.m_adgvLanguages.AllowUserToAddRows = false;
            this.m_adgvLanguages.AllowUserToDeleteRows = false;
            this.m_adgvLanguages.AllowUserToResizeColumns = false;
            this.m_adgvLanguages.AllowUserToResizeRows = false;
            this.m_adgvLanguages.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom ) | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.m_adgvLanguages.BackgroundColor = System.Drawing.Color.FromArgb( 32, 47, 64 );
            this.m_adgvLanguages.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_adgvLanguages.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.m_adgvLanguages.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.m_adgvLanguages.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.m_adgvLanguages.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_adgvLanguages.ColumnHeadersVisible = false;
            this.m_adgvLanguages.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnLanguages} );
            this.m_adgvLanguages.GridColor = System.Drawing.Color.FromArgb( 32, 47, 64 );
            this.m_adgvLanguages.Location = new System.Drawing.Point( 0, 37 );
            this.m_adgvLanguages.Margin = new System.Windows.Forms.Padding( 0 );
            this.m_adgvLanguages.Name = "m_adgvLanguages";
            this.m_adgvLanguages.OneRowScrolling = false;
            this.m_adgvLanguages.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.m_adgvLanguages.RowHeadersVisible = false;
            this.m_adgvLanguages.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_adgvLanguages.RowTemplate.Height = 21;
            this.m_adgvLanguages.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_adgvLanguages.ScrollButtonHotColor = System.Drawing.Color.FromArgb( 161, 171, 183 );
            this.m_adgvLanguages.ScrollButtonNormalColor = System.Drawing.Color.FromArgb( 113, 123, 135 );
            this.m_adgvLanguages.ScrollButtonPressedColor = System.Drawing.Color.FromArgb( 217, 221, 226 );
            this.m_adgvLanguages.ScrollThumbMoveColor = System.Drawing.Color.FromArgb( 150, 160, 172 );
            this.m_adgvLanguages.ScrollThumbNormalColor = System.Drawing.Color.FromArgb( 113, 123, 135 );
            this.m_adgvLanguages.ScrollTrackColor = System.Drawing.Color.FromArgb( 58, 73, 90 );
            this.m_adgvLanguages.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_adgvLanguages.ShowCellErrors = false;
            this.m_adgvLanguages.ShowCellToolTips = false;
            this.m_adgvLanguages.ShowEditingIcon = false;
            this.m_adgvLanguages.ShowRowErrors = false;
            this.m_adgvLanguages.Size = new System.Drawing.Size( 387, 228 );
            this.m_adgvLanguages.TabIndex = 1;
            // 
            // m_columnLanguages
            // 
            this.m_columnLanguages.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb( 32, 47, 64 );
            dataGridViewCellStyle1.Font = new System.Drawing.Font( "Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb( 32, 47, 64 );
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            this.m_columnLanguages.DefaultCellStyle = dataGridViewCellStyle1;
            this.m_columnLanguages.HeaderText = "Column1";
            this.m_columnLanguages.Name = "m_columnLanguages";
            // 
            // m_picCharacterHeader
            // 
            this.m_picCharacterHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_picCharacterHeader.Image = global::Alto.Properties.Resources.ASFHeaderCharacters;
            this.m_picCharacterHeader.Location = new System.Drawing.Point( 0, 0 );
            this.m_picCharacterHeader.Name = "m_picCharacterHeader";
            this.m_picCharacterHeader.Size = new System.Drawing.Size( 387, 20 );
            this.m_picCharacterHeader.TabIndex = 50;
            this.m_picCharacterHeader.TabStop = false;
            // 
            // m_lblCharacter
            // 
            this.m_lblCharacter.AutoSize = true;
            this.m_lblCharacter.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblCharacter.Font = new System.Drawing.Font( "Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.m_lblCharacter.Location = new System.Drawing.Point( 0, 23 );
            this.m_lblCharacter.Margin = new System.Windows.Forms.Padding( 0 );
            this.m_lblCharacter.Name = "m_lblCharacter";
            this.m_lblCharacter.Size = new System.Drawing.Size( 257, 14 );
            this.m_lblCharacter.TabIndex = 0;
            this.m_lblCharacter.Text = "Select the character(s) whose lines to analyze";
            // 
            // m_adgvCharacter
            // 
            this.m_adgvCharacter.AllowUserToAddRows = false;
            this.m_adgvCharacter.AllowUserToDeleteRows = false;
            this.m_adgvCharacter.AllowUserToResizeColumns = false;
            this.m_adgvCharacter.AllowUserToResizeRows = false;
            this.m_adgvCharacter.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom ) | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.m_adgvCharacter.BackgroundColor = System.Drawing.Color.FromArgb( 32, 47, 64 );
            this.m_adgvCharacter.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_adgvCharacter.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.m_adgvCharacter.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.m_adgvCharacter.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.m_adgvCharacter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_adgvCharacter.ColumnHeadersVisible = false;
            this.m_adgvCharacter.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this.fullTextCheckBoxCellColumn1} );
            this.m_adgvCharacter.GridColor = System.Drawing.Color.FromArgb( 32, 47, 64 );
            this.m_adgvCharacter.Location = new System.Drawing.Point( 0, 40 );
            this.m_adgvCharacter.Margin = new System.Windows.Forms.Padding( 0 );
            this.m_adgvCharacter.Name = "m_adgvCharacter";
            this.m_adgvCharacter.OneRowScrolling = false;
            this.m_adgvCharacter.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.m_adgvCharacter.RowHeadersVisible = false;
            this.m_adgvCharacter.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_adgvCharacter.RowTemplate.Height = 21;
            this.m_adgvCharacter.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_adgvCharacter.ScrollButtonHotColor = System.Drawing.Color.FromArgb( 161, 171, 183 );
            this.m_adgvCharacter.ScrollButtonNormalColor = System.Drawing.Color.FromArgb( 113, 123, 135 );
            this.m_adgvCharacter.ScrollButtonPressedColor = System.Drawing.Color.FromArgb( 217, 221, 226 );
            this.m_adgvCharacter.ScrollThumbMoveColor = System.Drawing.Color.FromArgb( 150, 160, 172 );
            this.m_adgvCharacter.ScrollThumbNormalColor = System.Drawing.Color.FromArgb( 113, 123, 135 );
            this.m_adgvCharacter.ScrollTrackColor = System.Drawing.Color.FromArgb( 58, 73, 90 );
            this.m_adgvCharacter.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_adgvCharacter.ShowCellErrors = false;
            this.m_adgvCharacter.ShowCellToolTips = false;
            this.m_adgvCharacter.ShowEditingIcon = false;
            this.m_adgvCharacter.ShowRowErrors = false;
            this.m_adgvCharacter.Size = new System.Drawing.Size( 387, 226 );
            this.m_adgvCharacter.TabIndex = 1;
            // 
            // fullTextCheckBoxCellColumn1
            // 
            this.fullTextCheckBoxCellColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb( 32, 47, 64 );
            dataGridViewCellStyle2.Font = new System.Drawing.Font( "Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb( 32, 47, 64 );
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this.fullTextCheckBoxCellColumn1.DefaultCellStyle = dataGridViewCellStyle2;
            this.fullTextCheckBoxCellColumn1.HeaderText = "Column1";
            this.fullTextCheckBoxCellColumn1.Name = "fullTextCheckBoxCellColumn1";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.tableLayoutPanel1.Controls.Add( this.m_pnlLanguageSection, 0, 0 );
            this.tableLayoutPanel1.Controls.Add( this.m_pnlCharacterSection, 0, 1 );
            this.tableLayoutPanel1.Location = new System.Drawing.Point( 183, 23 );
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding( 3, 3, 3, 20 );
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.tableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.tableLayoutPanel1.Size = new System.Drawing.Size( 387, 551 );
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // m_pnlLanguageSection
            // 
            this.m_pnlLanguageSection.Controls.Add( this.m_picLanguageHeader );
            this.m_pnlLanguageSection.Controls.Add( this.m_lblLanguages );
            this.m_pnlLanguageSection.Controls.Add( this.m_adgvLanguages );
            this.m_pnlLanguageSection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnlLanguageSection.Location = new System.Drawing.Point( 0, 0 );
            this.m_pnlLanguageSection.Margin = new System.Windows.Forms.Padding( 0, 0, 0, 10 );
            this.m_pnlLanguageSection.Name = "m_pnlLanguageSection";
            this.m_pnlLanguageSection.Size = new System.Drawing.Size( 387, 265 );
            this.m_pnlLanguageSection.TabIndex = 0;
            // 
            // m_pnlCharacterSection
            // 
            this.m_pnlCharacterSection.Controls.Add( this.m_picCharacterHeader );
            this.m_pnlCharacterSection.Controls.Add( this.m_adgvCharacter );
            this.m_pnlCharacterSection.Controls.Add( this.m_lblCharacter );
            this.m_pnlCharacterSection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnlCharacterSection.Location = new System.Drawing.Point( 0, 285 );
            this.m_pnlCharacterSection.Margin = new System.Windows.Forms.Padding( 0, 10, 0, 0 );
            this.m_pnlCharacterSection.Name = "m_pnlCharacterSection";
            this.m_pnlCharacterSection.Size = new System.Drawing.Size( 387, 266 );
            this.m_pnlCharacterSection.TabIndex = 1;
            // 
            // AnalysisSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size( 1003, 740 );
            this.Controls.Add( this.tableLayoutPanel1 );
            this.Controls.Add( this.m_labelLoundnessRangeDB );
            this.Controls.Add( this.m_lblLoudnessRange );
            this.Controls.Add( this.m_numLoudnessRange );
            this.Controls.Add( this.m_chkLoudnessRange );
            this.Controls.Add( this.m_btnExcludedFiles );
            this.Controls.Add( this.m_chkExtraOrMisnamed );
            this.Controls.Add( this.m_numPaddingOutRel );
            this.Controls.Add( this.m_numPaddingOutAbs );
            this.Controls.Add( this.m_numPaddingInRel );
            this.Controls.Add( this.m_numPaddingInAbs );
            this.Controls.Add( this.m_numTotalDurationAbs );
            this.Controls.Add( this.m_numTotalDurationRel );
            this.Controls.Add( this.m_picSpectrumHeader );
            this.Controls.Add( this.m_picTimingHeader );
            this.Controls.Add( this.m_picLevelHeader );
            this.Controls.Add( this.m_picFormatHeader );
            this.Controls.Add( this.m_picFileHeader );
            this.Controls.Add( this.m_lblCentroidVariationAllowed );
            this.Controls.Add( this.m_lblCentroidHz );
            this.Controls.Add( this.m_lblTimingShlesholdUnit );
            this.Controls.Add( this.m_lblSilenceThreShold );
            this.Controls.Add( this.m_lblPaddingOutPer );
            this.Controls.Add( this.m_lblPaddingOutSec );
            this.Controls.Add( this.m_lblPaddingInPer );
            this.Controls.Add( this.m_lblPaddingInSec );
            this.Controls.Add( this.m_lblTotalDurationPer );
            this.Controls.Add( this.m_lblTotalDurationSec );
            this.Controls.Add( this.m_labelPeakDB );
            this.Controls.Add( this.m_labelAverageDB );
            this.Controls.Add( this.m_lblPeakVariationAllowed );
            this.Controls.Add( this.m_lblAverageVariationAllowed );
            this.Controls.Add( this.panel3 );
            this.Controls.Add( this.panel2 );
            this.Controls.Add( this.panel1 );
            this.Controls.Add( this.m_numCentroid );
            this.Controls.Add( this.m_numPaddingThreshold );
            this.Controls.Add( this.m_chkCentroid );
            this.Controls.Add( this.m_chkChannels );
            this.Controls.Add( this.m_chkPaddingOut );
            this.Controls.Add( this.m_numPeak );
            this.Controls.Add( this.m_chkPaddingIn );
            this.Controls.Add( this.m_chkTotalDuration );
            this.Controls.Add( this.m_numAverage );
            this.Controls.Add( this.m_chkBitDepth );
            this.Controls.Add( this.m_chkPeak );
            this.Controls.Add( this.m_chkSampleRate );
            this.Controls.Add( this.m_chkFileType );
            this.Controls.Add( this.m_chkAverage );
            this.Controls.Add( this.m_btnCancel );
            this.Controls.Add( this.m_chkMissingFiles );
            this.Controls.Add( this.m_btnOk );
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font( "Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
            this.Name = "AnalysisSettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AnalysisSettingsForm";
            ( (System.ComponentModel.ISupportInitialize)( this.m_picSpectrumHeader ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_picTimingHeader ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_picLevelHeader ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_picFormatHeader ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_picFileHeader ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_picLanguageHeader ) ).EndInit();
            this.panel3.ResumeLayout( false );
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout( false );
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout( false );
            this.panel1.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.m_adgvLanguages ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_picCharacterHeader ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_adgvCharacter ) ).EndInit();
            this.tableLayoutPanel1.ResumeLayout( false );
            this.m_pnlLanguageSection.ResumeLayout( false );
            this.m_pnlLanguageSection.PerformLayout();
            this.m_pnlCharacterSection.ResumeLayout( false );
            this.m_pnlCharacterSection.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        #endregion

        private Alto.Controls.AltoCheckBox m_chkMissingFiles;
        private Alto.Controls.AltoCheckBox m_chkFileType;
        private Alto.Controls.AltoCheckBox m_chkChannels;
        private Alto.Controls.AltoCheckBox m_chkBitDepth;
        private Alto.Controls.AltoCheckBox m_chkSampleRate;
        private Alto.Controls.AltoCheckBox m_chkAverage;
        private Alto.Controls.AltoNumericUpDown m_numAverage;
        private Alto.Controls.AltoNumericUpDown m_numPeak;
        private Alto.Controls.AltoCheckBox m_chkPeak;
        private Alto.Controls.AltoCheckBox m_chkTotalDuration;
        private Alto.Controls.AltoNumericUpDown m_numTotalDurationRel;
        private Alto.Controls.AltoRadioButton m_radioTotalDurationRel;
        private Alto.Controls.AltoNumericUpDown m_numTotalDurationAbs;
        private Alto.Controls.AltoRadioButton m_radioTotalDurationAbs;
        private Alto.Controls.AltoNumericUpDown m_numPaddingInRel;
        private Alto.Controls.AltoRadioButton m_radioPaddingInRel;
        private Alto.Controls.AltoNumericUpDown m_numPaddingInAbs;
        private Alto.Controls.AltoRadioButton m_radioPaddingInAbs;
        private Alto.Controls.AltoCheckBox m_chkPaddingIn;
        private Alto.Controls.AltoNumericUpDown m_numPaddingOutRel;
        private Alto.Controls.AltoRadioButton m_radioPaddingOutRel;
        private Alto.Controls.AltoNumericUpDown m_numPaddingOutAbs;
        private Alto.Controls.AltoRadioButton m_radioPaddingOutAbs;
        private Alto.Controls.AltoCheckBox m_chkPaddingOut;
        private Alto.Controls.AltoNumericUpDown m_numPaddingThreshold;
        private Alto.Controls.AltoCheckBox m_chkCentroid;
        private Alto.Controls.AltoNumericUpDown m_numCentroid;
        private Alto.Controls.AltoButton m_btnCancel;
        private Alto.Controls.AltoButton m_btnOk;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private Alto.Controls.AltoLabel m_lblLanguages;
        private Alto.Controls.AltoLabel m_lblAverageVariationAllowed;
        private Alto.Controls.AltoLabel m_lblPeakVariationAllowed;
        private Alto.Controls.AltoLabel m_labelAverageDB;
        private Alto.Controls.AltoLabel m_labelPeakDB;
        private Alto.Controls.AltoLabel m_lblTotalDurationSec;
        private Alto.Controls.AltoLabel m_lblTotalDurationPer;
        private Alto.Controls.AltoLabel m_lblPaddingInSec;
        private Alto.Controls.AltoLabel m_lblPaddingInPer;
        private Alto.Controls.AltoLabel m_lblPaddingOutSec;
        private Alto.Controls.AltoLabel m_lblPaddingOutPer;
        private Alto.Controls.AltoLabel m_lblSilenceThreShold;
        private Alto.Controls.AltoLabel m_lblTimingShlesholdUnit;
        private Alto.Controls.AltoLabel m_lblCentroidHz;
        private Alto.Controls.AltoLabel m_lblCentroidVariationAllowed;
        private Alto.Controls.AltoPictureBox m_picLanguageHeader;
        private Alto.Controls.AltoPictureBox m_picFileHeader;
        private Alto.Controls.AltoPictureBox m_picFormatHeader;
        private Alto.Controls.AltoPictureBox m_picLevelHeader;
        private Alto.Controls.AltoPictureBox m_picTimingHeader;
        private Alto.Controls.AltoPictureBox m_picSpectrumHeader;
        private Alto.Controls.AltoCheckBox m_chkExtraOrMisnamed;
        private Alto.Controls.AltoBorderingButton m_btnExcludedFiles;
        private Alto.Controls.AltoLabel m_labelLoundnessRangeDB;
        private Alto.Controls.AltoLabel m_lblLoudnessRange;
        private Alto.Controls.AltoNumericUpDown m_numLoudnessRange;
        private Alto.Controls.AltoCheckBox m_chkLoudnessRange;
        private Alto.Controls.AltoDataGirdView m_adgvLanguages;
        private Alto.Controls.CustomGridViewCellAndColumns.FullTextCheckBoxCellColumn m_columnLanguages;
        private Alto.Controls.AltoPictureBox m_picCharacterHeader;
        private Alto.Controls.AltoLabel m_lblCharacter;
        private Alto.Controls.AltoDataGirdView m_adgvCharacter;
        private Alto.Controls.CustomGridViewCellAndColumns.FullTextCheckBoxCellColumn fullTextCheckBoxCellColumn1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Alto.Controls.AltoDoubleBufferedPanel m_pnlLanguageSection;
        private Alto.Controls.AltoDoubleBufferedPanel m_pnlCharacterSection;
    }
}
