namespace Alto
{
    partial class WwiseExportProjectSettingsForm
    {
        private static string s_lastWwiseProjectLocation = string.Empty;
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WwiseExportProjectSettingsForm));
            this.m_picAssetsOrganization = new Alto.Controls.AltoPictureBox();
            this.m_btnProject = new Alto.Controls.AltoBorderingButton();
            this.m_txtProject = new Alto.Controls.AltoTextBox();
            this.m_lblProject = new Alto.Controls.AltoLabel();
            this.m_lblWorkUnitName = new Alto.Controls.AltoLabel();
            this.m_lblContainerName = new Alto.Controls.AltoLabel();
            this.m_lblContainerType = new Alto.Controls.AltoLabel();
            this.m_cmbAoContainerType = new Alto.Controls.AltoComboBox2();
            this.m_picSoundProperties = new Alto.Controls.AltoPictureBox();
            this.m_lblDefaultVoiceVolume = new Alto.Controls.AltoLabel();
            this.m_nudSpDefaultVoiceVolume = new Alto.Controls.AltoNumericUpDown();
            this.m_lblDefaultVoicePitch = new Alto.Controls.AltoLabel();
            this.m_nudSpDefaultVoicePitch = new Alto.Controls.AltoNumericUpDown();
            this.m_lblDefaultVoiceLowpass = new Alto.Controls.AltoLabel();
            this.m_nudSpDefaultVoiceLowpass = new Alto.Controls.AltoNumericUpDown();
            this.m_picIncludeLanguages = new Alto.Controls.AltoPictureBox();
            this.m_listIncludeLanguages = new Alto.Controls.AltoListBox();
            this.m_chkOpenAfterExport = new Alto.Controls.AltoCheckBox();
            this.m_btnOk = new Alto.Controls.AltoButton();
            this.m_btnCancel = new Alto.Controls.AltoButton();
            this.m_txtAoWorkUnitName = new Alto.Controls.AltoTextBox();
            this.m_txtAoContainerName = new Alto.Controls.AltoTextBox();
            this.m_lblDefaultVoiceVolumeUnit = new Alto.Controls.AltoLabel();
            this.m_lblDefaultVoicePitchUnit = new Alto.Controls.AltoLabel();
            this.m_lblDefaultVoiceLowpassUnit = new Alto.Controls.AltoLabel();
            this.m_lblDefaultVoiceHighpass = new Alto.Controls.AltoLabel();
            this.m_nudSpDefaultVoiceHighpass = new Alto.Controls.AltoNumericUpDown();
            this.m_lblDefaultVoiceHighpassUnit = new Alto.Controls.AltoLabel();
            this.m_lblDialogueBus = new Alto.Controls.AltoLabel();
            this.m_cmbAoDialogBus = new Alto.Controls.AltoComboBox2();
            this.m_chkDialogDataInComments = new Alto.Controls.AltoCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_picAssetsOrganization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picSoundProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picIncludeLanguages)).BeginInit();
            this.SuspendLayout();
            // 
            // m_picAssetsOrganization
            // 
            this.m_picAssetsOrganization.Enabled = false;
            this.m_picAssetsOrganization.Image = global::Alto.Properties.Resources.EPHeaderAssetsOrganization;
            this.m_picAssetsOrganization.Location = new System.Drawing.Point(183, 66);
            this.m_picAssetsOrganization.Margin = new System.Windows.Forms.Padding(3, 20, 3, 10);
            this.m_picAssetsOrganization.Name = "m_picAssetsOrganization";
            this.m_picAssetsOrganization.Size = new System.Drawing.Size(463, 20);
            this.m_picAssetsOrganization.TabIndex = 11;
            this.m_picAssetsOrganization.TabStop = false;
            // 
            // m_btnProject
            // 
            this.m_btnProject.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.Path;
            this.m_btnProject.Location = new System.Drawing.Point(627, 23);
            this.m_btnProject.Name = "m_btnProject";
            this.m_btnProject.Size = new System.Drawing.Size(19, 20);
            this.m_btnProject.TabIndex = 2;
            this.m_btnProject.Text = "altoBorderingButton1";
            this.m_btnProject.UseVisualStyleBackColor = true;
            // 
            // m_txtProject
            // 
            this.m_txtProject.AcceptsReturn = false;
            this.m_txtProject.AccetpsTab = false;
            this.m_txtProject.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_txtProject.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.m_txtProject.HideSelection = true;
            this.m_txtProject.Location = new System.Drawing.Point(237, 23);
            this.m_txtProject.MaxLength = 32767;
            this.m_txtProject.Modified = false;
            this.m_txtProject.Multiline = false;
            this.m_txtProject.Name = "m_txtProject";
            this.m_txtProject.PasswordChar = '\0';
            this.m_txtProject.ReadOnly = true;
            this.m_txtProject.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_txtProject.SelectedText = "";
            this.m_txtProject.SelectionLength = 0;
            this.m_txtProject.SelectionStart = 0;
            this.m_txtProject.Size = new System.Drawing.Size(384, 20);
            this.m_txtProject.TabIndex = 1;
            this.m_txtProject.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_txtProject.WordWrap = true;
            // 
            // m_lblProject
            // 
            this.m_lblProject.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblProject.Location = new System.Drawing.Point(183, 23);
            this.m_lblProject.Margin = new System.Windows.Forms.Padding(3);
            this.m_lblProject.Name = "m_lblProject";
            this.m_lblProject.Size = new System.Drawing.Size(48, 20);
            this.m_lblProject.TabIndex = 0;
            this.m_lblProject.Text = "Project";
            this.m_lblProject.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_lblWorkUnitName
            // 
            this.m_lblWorkUnitName.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblWorkUnitName.Location = new System.Drawing.Point(183, 99);
            this.m_lblWorkUnitName.Margin = new System.Windows.Forms.Padding(3);
            this.m_lblWorkUnitName.Name = "m_lblWorkUnitName";
            this.m_lblWorkUnitName.Size = new System.Drawing.Size(132, 20);
            this.m_lblWorkUnitName.TabIndex = 3;
            this.m_lblWorkUnitName.Text = "Work unit name";
            this.m_lblWorkUnitName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_lblContainerName
            // 
            this.m_lblContainerName.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblContainerName.Location = new System.Drawing.Point(183, 125);
            this.m_lblContainerName.Margin = new System.Windows.Forms.Padding(3);
            this.m_lblContainerName.Name = "m_lblContainerName";
            this.m_lblContainerName.Size = new System.Drawing.Size(132, 20);
            this.m_lblContainerName.TabIndex = 5;
            this.m_lblContainerName.Text = "Container name";
            this.m_lblContainerName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_lblContainerType
            // 
            this.m_lblContainerType.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblContainerType.Location = new System.Drawing.Point(183, 151);
            this.m_lblContainerType.Margin = new System.Windows.Forms.Padding(3);
            this.m_lblContainerType.Name = "m_lblContainerType";
            this.m_lblContainerType.Size = new System.Drawing.Size(132, 21);
            this.m_lblContainerType.TabIndex = 7;
            this.m_lblContainerType.Text = "Container type";
            this.m_lblContainerType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_cmbAoContainerType
            // 
            this.m_cmbAoContainerType.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_cmbAoContainerType.ButtonHot = ((System.Drawing.Image)(resources.GetObject("m_cmbAoContainerType.ButtonHot")));
            this.m_cmbAoContainerType.ButtonNormal = ((System.Drawing.Image)(resources.GetObject("m_cmbAoContainerType.ButtonNormal")));
            this.m_cmbAoContainerType.ButtonPressed = ((System.Drawing.Image)(resources.GetObject("m_cmbAoContainerType.ButtonPressed")));
            this.m_cmbAoContainerType.DropDownHeight = 100;
            this.m_cmbAoContainerType.Font = new System.Drawing.Font("Calibri", 9F);
            this.m_cmbAoContainerType.ForeColor = System.Drawing.Color.White;
            this.m_cmbAoContainerType.ItemHotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(86)))), ((int)(((byte)(103)))));
            this.m_cmbAoContainerType.ItemHotForeColor = System.Drawing.Color.White;
            this.m_cmbAoContainerType.ItemNormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(186)))), ((int)(((byte)(186)))));
            this.m_cmbAoContainerType.Location = new System.Drawing.Point(321, 151);
            this.m_cmbAoContainerType.Name = "m_cmbAoContainerType";
            this.m_cmbAoContainerType.PopUpBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
            this.m_cmbAoContainerType.ScrollBarArrowHotColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(171)))), ((int)(((byte)(183)))));
            this.m_cmbAoContainerType.ScrollBarArrowNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
            this.m_cmbAoContainerType.ScrollBarArrowPressedColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(226)))));
            this.m_cmbAoContainerType.ScrollBarMinimumThumbHight = 10;
            this.m_cmbAoContainerType.ScrollBarThumbMovingColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(160)))), ((int)(((byte)(172)))));
            this.m_cmbAoContainerType.ScrollBarThumbNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
            this.m_cmbAoContainerType.ScrollBarTrackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(73)))), ((int)(((byte)(90)))));
            this.m_cmbAoContainerType.SelectedIndex = -1;
            this.m_cmbAoContainerType.Size = new System.Drawing.Size(150, 21);
            this.m_cmbAoContainerType.TabIndex = 8;
            this.m_cmbAoContainerType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmbAoContainerType.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
            // 
            // m_picSoundProperties
            // 
            this.m_picSoundProperties.Enabled = false;
            this.m_picSoundProperties.Image = global::Alto.Properties.Resources.EPHeaderSoundProperties;
            this.m_picSoundProperties.Location = new System.Drawing.Point(183, 222);
            this.m_picSoundProperties.Margin = new System.Windows.Forms.Padding(3, 20, 3, 10);
            this.m_picSoundProperties.Name = "m_picSoundProperties";
            this.m_picSoundProperties.Size = new System.Drawing.Size(463, 20);
            this.m_picSoundProperties.TabIndex = 18;
            this.m_picSoundProperties.TabStop = false;
            // 
            // m_lblDefaultVoiceVolume
            // 
            this.m_lblDefaultVoiceVolume.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblDefaultVoiceVolume.Location = new System.Drawing.Point(183, 255);
            this.m_lblDefaultVoiceVolume.Margin = new System.Windows.Forms.Padding(3);
            this.m_lblDefaultVoiceVolume.Name = "m_lblDefaultVoiceVolume";
            this.m_lblDefaultVoiceVolume.Size = new System.Drawing.Size(132, 23);
            this.m_lblDefaultVoiceVolume.TabIndex = 11;
            this.m_lblDefaultVoiceVolume.Text = "Default voice volume";
            this.m_lblDefaultVoiceVolume.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_nudSpDefaultVoiceVolume
            // 
            this.m_nudSpDefaultVoiceVolume.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_nudSpDefaultVoiceVolume.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.m_nudSpDefaultVoiceVolume.ButtonBackgroundColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(13)))), ((int)(((byte)(13)))));
            this.m_nudSpDefaultVoiceVolume.ButtonBackgroundColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(23)))), ((int)(((byte)(23)))));
            this.m_nudSpDefaultVoiceVolume.ButtonTriagnleColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(139)))), ((int)(((byte)(18)))));
            this.m_nudSpDefaultVoiceVolume.ButtonTriangleColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(169)))), ((int)(((byte)(135)))));
            this.m_nudSpDefaultVoiceVolume.ButtonWidth = 14;
            this.m_nudSpDefaultVoiceVolume.CallValueChangedEventDuringInput = false;
            this.m_nudSpDefaultVoiceVolume.DigitsForNotIntegerValue = 2;
            this.m_nudSpDefaultVoiceVolume.GoToNextControlByEnterKeyDown = true;
            this.m_nudSpDefaultVoiceVolume.Increment = 3D;
            this.m_nudSpDefaultVoiceVolume.IsInteger = true;
            this.m_nudSpDefaultVoiceVolume.Location = new System.Drawing.Point(321, 255);
            this.m_nudSpDefaultVoiceVolume.Maximum = 12D;
            this.m_nudSpDefaultVoiceVolume.Minimum = -96D;
            this.m_nudSpDefaultVoiceVolume.Name = "m_nudSpDefaultVoiceVolume";
            this.m_nudSpDefaultVoiceVolume.ReadOnly = false;
            this.m_nudSpDefaultVoiceVolume.Size = new System.Drawing.Size(100, 23);
            this.m_nudSpDefaultVoiceVolume.TabIndex = 12;
            this.m_nudSpDefaultVoiceVolume.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_nudSpDefaultVoiceVolume.Value = 0D;
            // 
            // m_lblDefaultVoicePitch
            // 
            this.m_lblDefaultVoicePitch.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblDefaultVoicePitch.Location = new System.Drawing.Point(183, 284);
            this.m_lblDefaultVoicePitch.Margin = new System.Windows.Forms.Padding(3);
            this.m_lblDefaultVoicePitch.Name = "m_lblDefaultVoicePitch";
            this.m_lblDefaultVoicePitch.Size = new System.Drawing.Size(132, 23);
            this.m_lblDefaultVoicePitch.TabIndex = 14;
            this.m_lblDefaultVoicePitch.Text = "Default voice pitch";
            this.m_lblDefaultVoicePitch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_nudSpDefaultVoicePitch
            // 
            this.m_nudSpDefaultVoicePitch.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_nudSpDefaultVoicePitch.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.m_nudSpDefaultVoicePitch.ButtonBackgroundColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(13)))), ((int)(((byte)(13)))));
            this.m_nudSpDefaultVoicePitch.ButtonBackgroundColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(23)))), ((int)(((byte)(23)))));
            this.m_nudSpDefaultVoicePitch.ButtonTriagnleColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(139)))), ((int)(((byte)(18)))));
            this.m_nudSpDefaultVoicePitch.ButtonTriangleColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(169)))), ((int)(((byte)(135)))));
            this.m_nudSpDefaultVoicePitch.ButtonWidth = 14;
            this.m_nudSpDefaultVoicePitch.CallValueChangedEventDuringInput = false;
            this.m_nudSpDefaultVoicePitch.DigitsForNotIntegerValue = 2;
            this.m_nudSpDefaultVoicePitch.GoToNextControlByEnterKeyDown = true;
            this.m_nudSpDefaultVoicePitch.Increment = 100D;
            this.m_nudSpDefaultVoicePitch.IsInteger = true;
            this.m_nudSpDefaultVoicePitch.Location = new System.Drawing.Point(321, 284);
            this.m_nudSpDefaultVoicePitch.Maximum = 2400D;
            this.m_nudSpDefaultVoicePitch.Minimum = -2400D;
            this.m_nudSpDefaultVoicePitch.Name = "m_nudSpDefaultVoicePitch";
            this.m_nudSpDefaultVoicePitch.ReadOnly = false;
            this.m_nudSpDefaultVoicePitch.Size = new System.Drawing.Size(100, 23);
            this.m_nudSpDefaultVoicePitch.TabIndex = 15;
            this.m_nudSpDefaultVoicePitch.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_nudSpDefaultVoicePitch.Value = 0D;
            // 
            // m_lblDefaultVoiceLowpass
            // 
            this.m_lblDefaultVoiceLowpass.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblDefaultVoiceLowpass.Location = new System.Drawing.Point(183, 313);
            this.m_lblDefaultVoiceLowpass.Margin = new System.Windows.Forms.Padding(3);
            this.m_lblDefaultVoiceLowpass.Name = "m_lblDefaultVoiceLowpass";
            this.m_lblDefaultVoiceLowpass.Size = new System.Drawing.Size(132, 23);
            this.m_lblDefaultVoiceLowpass.TabIndex = 17;
            this.m_lblDefaultVoiceLowpass.Text = "Default voice lowpass";
            this.m_lblDefaultVoiceLowpass.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_nudSpDefaultVoiceLowpass
            // 
            this.m_nudSpDefaultVoiceLowpass.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_nudSpDefaultVoiceLowpass.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.m_nudSpDefaultVoiceLowpass.ButtonBackgroundColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(13)))), ((int)(((byte)(13)))));
            this.m_nudSpDefaultVoiceLowpass.ButtonBackgroundColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(23)))), ((int)(((byte)(23)))));
            this.m_nudSpDefaultVoiceLowpass.ButtonTriagnleColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(139)))), ((int)(((byte)(18)))));
            this.m_nudSpDefaultVoiceLowpass.ButtonTriangleColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(169)))), ((int)(((byte)(135)))));
            this.m_nudSpDefaultVoiceLowpass.ButtonWidth = 14;
            this.m_nudSpDefaultVoiceLowpass.CallValueChangedEventDuringInput = false;
            this.m_nudSpDefaultVoiceLowpass.DigitsForNotIntegerValue = 2;
            this.m_nudSpDefaultVoiceLowpass.GoToNextControlByEnterKeyDown = true;
            this.m_nudSpDefaultVoiceLowpass.Increment = 1D;
            this.m_nudSpDefaultVoiceLowpass.IsInteger = true;
            this.m_nudSpDefaultVoiceLowpass.Location = new System.Drawing.Point(321, 313);
            this.m_nudSpDefaultVoiceLowpass.Maximum = 100D;
            this.m_nudSpDefaultVoiceLowpass.Minimum = 0D;
            this.m_nudSpDefaultVoiceLowpass.Name = "m_nudSpDefaultVoiceLowpass";
            this.m_nudSpDefaultVoiceLowpass.ReadOnly = false;
            this.m_nudSpDefaultVoiceLowpass.Size = new System.Drawing.Size(100, 23);
            this.m_nudSpDefaultVoiceLowpass.TabIndex = 18;
            this.m_nudSpDefaultVoiceLowpass.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_nudSpDefaultVoiceLowpass.Value = 0D;
            // 
            // m_picIncludeLanguages
            // 
            this.m_picIncludeLanguages.Enabled = false;
            this.m_picIncludeLanguages.Image = global::Alto.Properties.Resources.EPHeaderLanguageSettings;
            this.m_picIncludeLanguages.Location = new System.Drawing.Point(183, 388);
            this.m_picIncludeLanguages.Margin = new System.Windows.Forms.Padding(3, 20, 3, 10);
            this.m_picIncludeLanguages.Name = "m_picIncludeLanguages";
            this.m_picIncludeLanguages.Size = new System.Drawing.Size(463, 20);
            this.m_picIncludeLanguages.TabIndex = 34;
            this.m_picIncludeLanguages.TabStop = false;
            // 
            // m_listIncludeLanguages
            // 
            this.m_listIncludeLanguages.ArrowHotColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(171)))), ((int)(((byte)(183)))));
            this.m_listIncludeLanguages.ArrowNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
            this.m_listIncludeLanguages.ArrowPressedColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(226)))));
            this.m_listIncludeLanguages.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(47)))), ((int)(((byte)(64)))));
            this.m_listIncludeLanguages.ItemXOffset = 0;
            this.m_listIncludeLanguages.ListBackColor = System.Drawing.Color.Empty;
            this.m_listIncludeLanguages.Location = new System.Drawing.Point(183, 421);
            this.m_listIncludeLanguages.Margin = new System.Windows.Forms.Padding(3, 3, 3, 30);
            this.m_listIncludeLanguages.Name = "m_listIncludeLanguages";
            this.m_listIncludeLanguages.ScrollTrackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(73)))), ((int)(((byte)(90)))));
            this.m_listIncludeLanguages.Size = new System.Drawing.Size(200, 100);
            this.m_listIncludeLanguages.TabIndex = 23;
            this.m_listIncludeLanguages.ThumbMovedColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(160)))), ((int)(((byte)(172)))));
            this.m_listIncludeLanguages.ThumbNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
            // 
            // m_chkOpenAfterExport
            // 
            this.m_chkOpenAfterExport.Location = new System.Drawing.Point(183, 554);
            this.m_chkOpenAfterExport.MinimumSize = new System.Drawing.Size(0, 13);
            this.m_chkOpenAfterExport.Name = "m_chkOpenAfterExport";
            this.m_chkOpenAfterExport.Size = new System.Drawing.Size(121, 22);
            this.m_chkOpenAfterExport.TabIndex = 25;
            this.m_chkOpenAfterExport.Text = "Open after export";
            this.m_chkOpenAfterExport.UseVisualStyleBackColor = true;
            // 
            // m_btnOk
            // 
            this.m_btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOk.Kind = Alto.Controls.AltoButton.ButtonKind.Export;
            this.m_btnOk.Location = new System.Drawing.Point(494, 554);
            this.m_btnOk.MaximumSize = new System.Drawing.Size(73, 22);
            this.m_btnOk.MinimumSize = new System.Drawing.Size(73, 22);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.Size = new System.Drawing.Size(73, 22);
            this.m_btnOk.TabIndex = 26;
            this.m_btnOk.Text = "altoButton1";
            this.m_btnOk.UseVisualStyleBackColor = true;
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Kind = Alto.Controls.AltoButton.ButtonKind.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(573, 554);
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(73, 22);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(73, 22);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(73, 22);
            this.m_btnCancel.TabIndex = 27;
            this.m_btnCancel.Text = "altoButton1";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // m_txtAoWorkUnitName
            // 
            this.m_txtAoWorkUnitName.AcceptsReturn = false;
            this.m_txtAoWorkUnitName.AccetpsTab = false;
            this.m_txtAoWorkUnitName.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_txtAoWorkUnitName.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.m_txtAoWorkUnitName.HideSelection = true;
            this.m_txtAoWorkUnitName.Location = new System.Drawing.Point(321, 99);
            this.m_txtAoWorkUnitName.MaxLength = 32767;
            this.m_txtAoWorkUnitName.Modified = false;
            this.m_txtAoWorkUnitName.Multiline = false;
            this.m_txtAoWorkUnitName.Name = "m_txtAoWorkUnitName";
            this.m_txtAoWorkUnitName.PasswordChar = '\0';
            this.m_txtAoWorkUnitName.ReadOnly = false;
            this.m_txtAoWorkUnitName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_txtAoWorkUnitName.SelectedText = "";
            this.m_txtAoWorkUnitName.SelectionLength = 0;
            this.m_txtAoWorkUnitName.SelectionStart = 0;
            this.m_txtAoWorkUnitName.Size = new System.Drawing.Size(150, 20);
            this.m_txtAoWorkUnitName.TabIndex = 4;
            this.m_txtAoWorkUnitName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_txtAoWorkUnitName.WordWrap = true;
            // 
            // m_txtAoContainerName
            // 
            this.m_txtAoContainerName.AcceptsReturn = false;
            this.m_txtAoContainerName.AccetpsTab = false;
            this.m_txtAoContainerName.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_txtAoContainerName.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.m_txtAoContainerName.HideSelection = true;
            this.m_txtAoContainerName.Location = new System.Drawing.Point(321, 125);
            this.m_txtAoContainerName.MaxLength = 32767;
            this.m_txtAoContainerName.Modified = false;
            this.m_txtAoContainerName.Multiline = false;
            this.m_txtAoContainerName.Name = "m_txtAoContainerName";
            this.m_txtAoContainerName.PasswordChar = '\0';
            this.m_txtAoContainerName.ReadOnly = false;
            this.m_txtAoContainerName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_txtAoContainerName.SelectedText = "";
            this.m_txtAoContainerName.SelectionLength = 0;
            this.m_txtAoContainerName.SelectionStart = 0;
            this.m_txtAoContainerName.Size = new System.Drawing.Size(150, 20);
            this.m_txtAoContainerName.TabIndex = 6;
            this.m_txtAoContainerName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_txtAoContainerName.WordWrap = true;
            // 
            // m_lblDefaultVoiceVolumeUnit
            // 
            this.m_lblDefaultVoiceVolumeUnit.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblDefaultVoiceVolumeUnit.Location = new System.Drawing.Point(422, 255);
            this.m_lblDefaultVoiceVolumeUnit.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.m_lblDefaultVoiceVolumeUnit.Name = "m_lblDefaultVoiceVolumeUnit";
            this.m_lblDefaultVoiceVolumeUnit.Size = new System.Drawing.Size(21, 23);
            this.m_lblDefaultVoiceVolumeUnit.TabIndex = 13;
            this.m_lblDefaultVoiceVolumeUnit.Text = "dB";
            this.m_lblDefaultVoiceVolumeUnit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_lblDefaultVoicePitchUnit
            // 
            this.m_lblDefaultVoicePitchUnit.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblDefaultVoicePitchUnit.Location = new System.Drawing.Point(422, 284);
            this.m_lblDefaultVoicePitchUnit.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.m_lblDefaultVoicePitchUnit.Name = "m_lblDefaultVoicePitchUnit";
            this.m_lblDefaultVoicePitchUnit.Size = new System.Drawing.Size(36, 23);
            this.m_lblDefaultVoicePitchUnit.TabIndex = 16;
            this.m_lblDefaultVoicePitchUnit.Text = "cents";
            this.m_lblDefaultVoicePitchUnit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_lblDefaultVoiceLowpassUnit
            // 
            this.m_lblDefaultVoiceLowpassUnit.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblDefaultVoiceLowpassUnit.Location = new System.Drawing.Point(422, 313);
            this.m_lblDefaultVoiceLowpassUnit.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.m_lblDefaultVoiceLowpassUnit.Name = "m_lblDefaultVoiceLowpassUnit";
            this.m_lblDefaultVoiceLowpassUnit.Size = new System.Drawing.Size(16, 23);
            this.m_lblDefaultVoiceLowpassUnit.TabIndex = 19;
            this.m_lblDefaultVoiceLowpassUnit.Text = "%";
            this.m_lblDefaultVoiceLowpassUnit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_lblDefaultVoiceHighpass
            // 
            this.m_lblDefaultVoiceHighpass.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblDefaultVoiceHighpass.Location = new System.Drawing.Point(183, 342);
            this.m_lblDefaultVoiceHighpass.Margin = new System.Windows.Forms.Padding(3);
            this.m_lblDefaultVoiceHighpass.Name = "m_lblDefaultVoiceHighpass";
            this.m_lblDefaultVoiceHighpass.Size = new System.Drawing.Size(132, 23);
            this.m_lblDefaultVoiceHighpass.TabIndex = 20;
            this.m_lblDefaultVoiceHighpass.Text = "Default voice highpass";
            this.m_lblDefaultVoiceHighpass.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_nudSpDefaultVoiceHighpass
            // 
            this.m_nudSpDefaultVoiceHighpass.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_nudSpDefaultVoiceHighpass.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.m_nudSpDefaultVoiceHighpass.ButtonBackgroundColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(13)))), ((int)(((byte)(13)))));
            this.m_nudSpDefaultVoiceHighpass.ButtonBackgroundColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(23)))), ((int)(((byte)(23)))));
            this.m_nudSpDefaultVoiceHighpass.ButtonTriagnleColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(139)))), ((int)(((byte)(18)))));
            this.m_nudSpDefaultVoiceHighpass.ButtonTriangleColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(169)))), ((int)(((byte)(135)))));
            this.m_nudSpDefaultVoiceHighpass.ButtonWidth = 14;
            this.m_nudSpDefaultVoiceHighpass.CallValueChangedEventDuringInput = false;
            this.m_nudSpDefaultVoiceHighpass.DigitsForNotIntegerValue = 2;
            this.m_nudSpDefaultVoiceHighpass.GoToNextControlByEnterKeyDown = true;
            this.m_nudSpDefaultVoiceHighpass.Increment = 1D;
            this.m_nudSpDefaultVoiceHighpass.IsInteger = true;
            this.m_nudSpDefaultVoiceHighpass.Location = new System.Drawing.Point(321, 342);
            this.m_nudSpDefaultVoiceHighpass.Maximum = 100D;
            this.m_nudSpDefaultVoiceHighpass.Minimum = 0D;
            this.m_nudSpDefaultVoiceHighpass.Name = "m_nudSpDefaultVoiceHighpass";
            this.m_nudSpDefaultVoiceHighpass.ReadOnly = false;
            this.m_nudSpDefaultVoiceHighpass.Size = new System.Drawing.Size(100, 23);
            this.m_nudSpDefaultVoiceHighpass.TabIndex = 21;
            this.m_nudSpDefaultVoiceHighpass.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_nudSpDefaultVoiceHighpass.Value = 0D;
            // 
            // m_lblDefaultVoiceHighpassUnit
            // 
            this.m_lblDefaultVoiceHighpassUnit.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblDefaultVoiceHighpassUnit.Location = new System.Drawing.Point(422, 342);
            this.m_lblDefaultVoiceHighpassUnit.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.m_lblDefaultVoiceHighpassUnit.Name = "m_lblDefaultVoiceHighpassUnit";
            this.m_lblDefaultVoiceHighpassUnit.Size = new System.Drawing.Size(16, 23);
            this.m_lblDefaultVoiceHighpassUnit.TabIndex = 22;
            this.m_lblDefaultVoiceHighpassUnit.Text = "%";
            this.m_lblDefaultVoiceHighpassUnit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_lblDialogueBus
            // 
            this.m_lblDialogueBus.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblDialogueBus.Location = new System.Drawing.Point(183, 178);
            this.m_lblDialogueBus.Margin = new System.Windows.Forms.Padding(3);
            this.m_lblDialogueBus.Name = "m_lblDialogueBus";
            this.m_lblDialogueBus.Size = new System.Drawing.Size(132, 21);
            this.m_lblDialogueBus.TabIndex = 9;
            this.m_lblDialogueBus.Text = "Dialogue bus";
            this.m_lblDialogueBus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_cmbAoDialogBus
            // 
            this.m_cmbAoDialogBus.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_cmbAoDialogBus.ButtonHot = ((System.Drawing.Image)(resources.GetObject("m_cmbAoDialogBus.ButtonHot")));
            this.m_cmbAoDialogBus.ButtonNormal = ((System.Drawing.Image)(resources.GetObject("m_cmbAoDialogBus.ButtonNormal")));
            this.m_cmbAoDialogBus.ButtonPressed = ((System.Drawing.Image)(resources.GetObject("m_cmbAoDialogBus.ButtonPressed")));
            this.m_cmbAoDialogBus.DropDownHeight = 100;
            this.m_cmbAoDialogBus.Font = new System.Drawing.Font("Calibri", 9F);
            this.m_cmbAoDialogBus.ForeColor = System.Drawing.Color.White;
            this.m_cmbAoDialogBus.ItemHotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(86)))), ((int)(((byte)(103)))));
            this.m_cmbAoDialogBus.ItemHotForeColor = System.Drawing.Color.White;
            this.m_cmbAoDialogBus.ItemNormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(186)))), ((int)(((byte)(186)))));
            this.m_cmbAoDialogBus.Location = new System.Drawing.Point(321, 178);
            this.m_cmbAoDialogBus.Name = "m_cmbAoDialogBus";
            this.m_cmbAoDialogBus.PopUpBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
            this.m_cmbAoDialogBus.ScrollBarArrowHotColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(171)))), ((int)(((byte)(183)))));
            this.m_cmbAoDialogBus.ScrollBarArrowNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
            this.m_cmbAoDialogBus.ScrollBarArrowPressedColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(226)))));
            this.m_cmbAoDialogBus.ScrollBarMinimumThumbHight = 10;
            this.m_cmbAoDialogBus.ScrollBarThumbMovingColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(160)))), ((int)(((byte)(172)))));
            this.m_cmbAoDialogBus.ScrollBarThumbNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
            this.m_cmbAoDialogBus.ScrollBarTrackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(73)))), ((int)(((byte)(90)))));
            this.m_cmbAoDialogBus.SelectedIndex = -1;
            this.m_cmbAoDialogBus.Size = new System.Drawing.Size(150, 21);
            this.m_cmbAoDialogBus.TabIndex = 10;
            this.m_cmbAoDialogBus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmbAoDialogBus.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
            // 
            // m_chkDialogDataInComments
            // 
            this.m_chkDialogDataInComments.Location = new System.Drawing.Point(389, 421);
            this.m_chkDialogDataInComments.MinimumSize = new System.Drawing.Size(0, 13);
            this.m_chkDialogDataInComments.Name = "m_chkDialogDataInComments";
            this.m_chkDialogDataInComments.Size = new System.Drawing.Size(257, 22);
            this.m_chkDialogDataInComments.TabIndex = 24;
            this.m_chkDialogDataInComments.Text = "Export characters and script lines as notes";
            this.m_chkDialogDataInComments.UseVisualStyleBackColor = true;
            // 
            // WwiseExportProjectSettingsForm
            // 
            this.AcceptButton = this.m_btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(669, 599);
            this.Controls.Add(this.m_chkDialogDataInComments);
            this.Controls.Add(this.m_cmbAoDialogBus);
            this.Controls.Add(this.m_lblDialogueBus);
            this.Controls.Add(this.m_lblDefaultVoiceHighpassUnit);
            this.Controls.Add(this.m_nudSpDefaultVoiceHighpass);
            this.Controls.Add(this.m_lblDefaultVoiceHighpass);
            this.Controls.Add(this.m_lblDefaultVoiceLowpassUnit);
            this.Controls.Add(this.m_lblDefaultVoicePitchUnit);
            this.Controls.Add(this.m_lblDefaultVoiceVolumeUnit);
            this.Controls.Add(this.m_txtAoContainerName);
            this.Controls.Add(this.m_txtAoWorkUnitName);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOk);
            this.Controls.Add(this.m_chkOpenAfterExport);
            this.Controls.Add(this.m_listIncludeLanguages);
            this.Controls.Add(this.m_picIncludeLanguages);
            this.Controls.Add(this.m_nudSpDefaultVoiceLowpass);
            this.Controls.Add(this.m_lblDefaultVoiceLowpass);
            this.Controls.Add(this.m_nudSpDefaultVoicePitch);
            this.Controls.Add(this.m_lblDefaultVoicePitch);
            this.Controls.Add(this.m_nudSpDefaultVoiceVolume);
            this.Controls.Add(this.m_lblDefaultVoiceVolume);
            this.Controls.Add(this.m_picSoundProperties);
            this.Controls.Add(this.m_cmbAoContainerType);
            this.Controls.Add(this.m_lblContainerType);
            this.Controls.Add(this.m_lblContainerName);
            this.Controls.Add(this.m_lblWorkUnitName);
            this.Controls.Add(this.m_picAssetsOrganization);
            this.Controls.Add(this.m_btnProject);
            this.Controls.Add(this.m_txtProject);
            this.Controls.Add(this.m_lblProject);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Calibri", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WwiseExportProjectSettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "WwiseExportProjectSettingsForm";
            ((System.ComponentModel.ISupportInitialize)(this.m_picAssetsOrganization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picSoundProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picIncludeLanguages)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Alto.Controls.AltoPictureBox m_picAssetsOrganization;

        private Alto.Controls.AltoListBox m_listIncludeLanguages;

        private Alto.Controls.AltoBorderingButton m_btnProject;
        private Alto.Controls.AltoTextBox m_txtProject;
        private Alto.Controls.AltoLabel m_lblProject;
        private Alto.Controls.AltoLabel m_lblWorkUnitName;
        private Alto.Controls.AltoLabel m_lblContainerName;
        private Alto.Controls.AltoLabel m_lblContainerType;
        private Alto.Controls.AltoComboBox2 m_cmbAoContainerType;
        private Alto.Controls.AltoPictureBox m_picSoundProperties;
        private Alto.Controls.AltoLabel m_lblDefaultVoiceVolume;
        private Alto.Controls.AltoNumericUpDown m_nudSpDefaultVoiceVolume;
        private Alto.Controls.AltoLabel m_lblDefaultVoicePitch;
        private Alto.Controls.AltoNumericUpDown m_nudSpDefaultVoicePitch;
        private Alto.Controls.AltoLabel m_lblDefaultVoiceLowpass;
        private Alto.Controls.AltoNumericUpDown m_nudSpDefaultVoiceLowpass;
        private Alto.Controls.AltoPictureBox m_picIncludeLanguages;
        private Alto.Controls.AltoCheckBox m_chkOpenAfterExport;
        private Alto.Controls.AltoButton m_btnOk;
        private Alto.Controls.AltoButton m_btnCancel;
        private Alto.Controls.AltoTextBox m_txtAoWorkUnitName;
        private Alto.Controls.AltoTextBox m_txtAoContainerName;
        private Alto.Controls.AltoLabel m_lblDefaultVoiceVolumeUnit;
        private Alto.Controls.AltoLabel m_lblDefaultVoicePitchUnit;
        private Alto.Controls.AltoLabel m_lblDefaultVoiceLowpassUnit;
        private Alto.Controls.AltoLabel m_lblDefaultVoiceHighpass;
        private Alto.Controls.AltoNumericUpDown m_nudSpDefaultVoiceHighpass;
        private Alto.Controls.AltoLabel m_lblDefaultVoiceHighpassUnit;
        private Alto.Controls.AltoLabel m_lblDialogueBus;
        private Alto.Controls.AltoComboBox2 m_cmbAoDialogBus;
        private Alto.Controls.AltoCheckBox m_chkDialogDataInComments;


    }// End of WwiseExportProjectSettingsForm
}// End of Alto Namespace
