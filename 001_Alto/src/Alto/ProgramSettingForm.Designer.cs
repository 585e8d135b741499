namespace Alto
{
    partial class ProgramSettingForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgramSettingForm));
            this.m_txtAltoProjects = new Alto.Controls.AltoTextBox();
            this.m_btnAltoDefualtProject = new Alto.Controls.AltoBorderingButton();
            this.m_txtAltoReports = new Alto.Controls.AltoTextBox();
            this.m_btnAltoReports = new Alto.Controls.AltoBorderingButton();
            this.altoButton1 = new Alto.Controls.AltoButton();
            this.altoButton2 = new Alto.Controls.AltoButton();
            this.m_checkOpenLastProject = new Alto.Controls.AltoCheckBox();
            this.m_txtAdx2Projects = new Alto.Controls.AltoTextBox();
            this.m_btnAdx2Projects = new Alto.Controls.AltoBorderingButton();
            this.m_txtFmodPorjcects = new Alto.Controls.AltoTextBox();
            this.m_btnFmodProjects = new Alto.Controls.AltoBorderingButton();
            this.m_txtWwiseProjects = new Alto.Controls.AltoTextBox();
            this.m_btnWwiseProjects = new Alto.Controls.AltoBorderingButton();
            this.m_txtSoundEditor = new Alto.Controls.AltoTextBox();
            this.m_btnSoundEditor = new Alto.Controls.AltoBorderingButton();
            this.altoLabel1 = new Alto.Controls.AltoLabel();
            this.altoLabel2 = new Alto.Controls.AltoLabel();
            this.altoLabel3 = new Alto.Controls.AltoLabel();
            this.altoLabel4 = new Alto.Controls.AltoLabel();
            this.altoLabel5 = new Alto.Controls.AltoLabel();
            this.altoLabel6 = new Alto.Controls.AltoLabel();
            this.altoPictureBox1 = new Alto.Controls.AltoPictureBox();
            this.m_picMisc = new Alto.Controls.AltoPictureBox();
            this.altoLabel7 = new Alto.Controls.AltoLabel();
            this.m_txtFabricXmls = new Alto.Controls.AltoTextBox();
            this.m_btnFabricXmls = new Alto.Controls.AltoBorderingButton();
            this.altoLabel8 = new Alto.Controls.AltoLabel();
            this.m_txtUnityProjects = new Alto.Controls.AltoTextBox();
            this.m_btnUnityProjects = new Alto.Controls.AltoBorderingButton();
            this.m_lblAudioBotPath = new Alto.Controls.AltoLabel();
            this.m_txtAudioBotPath = new Alto.Controls.AltoTextBox();
            this.m_btnAudioBotPath = new Alto.Controls.AltoBorderingButton();
            this.altoLabel9 = new Alto.Controls.AltoLabel();
            this.m_txtAudioFilesPath = new Alto.Controls.AltoTextBox();
            this.m_btnAudioFiles = new Alto.Controls.AltoBorderingButton();
            this.m_chkBypassLuancher = new Alto.Controls.AltoCheckBox();
            this.m_btnFaceFXActors = new Alto.Controls.AltoBorderingButton();
            this.m_txtFaceFXActors = new Alto.Controls.AltoTextBox();
            this.altoLabel10 = new Alto.Controls.AltoLabel();
            ((System.ComponentModel.ISupportInitialize)(this.altoPictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picMisc)).BeginInit();
            this.SuspendLayout();
            // 
            // m_txtAltoProjects
            // 
            this.m_txtAltoProjects.AcceptsReturn = false;
            this.m_txtAltoProjects.AccetpsTab = false;
            this.m_txtAltoProjects.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.m_txtAltoProjects.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_txtAltoProjects.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.m_txtAltoProjects.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_txtAltoProjects.ForeColor = System.Drawing.Color.White;
            this.m_txtAltoProjects.HideSelection = true;
            this.m_txtAltoProjects.Location = new System.Drawing.Point(279, 47);
            this.m_txtAltoProjects.MaxLength = 32767;
            this.m_txtAltoProjects.Modified = false;
            this.m_txtAltoProjects.Multiline = false;
            this.m_txtAltoProjects.Name = "m_txtAltoProjects";
            this.m_txtAltoProjects.PasswordChar = '\0';
            this.m_txtAltoProjects.ReadOnly = true;
            this.m_txtAltoProjects.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_txtAltoProjects.SelectedText = "";
            this.m_txtAltoProjects.SelectionLength = 0;
            this.m_txtAltoProjects.SelectionStart = 0;
            this.m_txtAltoProjects.Size = new System.Drawing.Size(263, 19);
            this.m_txtAltoProjects.TabIndex = 1;
            this.m_txtAltoProjects.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_txtAltoProjects.WordWrap = true;
            // 
            // m_btnAltoDefualtProject
            // 
            this.m_btnAltoDefualtProject.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.Path;
            this.m_btnAltoDefualtProject.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnAltoDefualtProject.Location = new System.Drawing.Point(548, 47);
            this.m_btnAltoDefualtProject.Name = "m_btnAltoDefualtProject";
            this.m_btnAltoDefualtProject.Size = new System.Drawing.Size(19, 19);
            this.m_btnAltoDefualtProject.TabIndex = 2;
            this.m_btnAltoDefualtProject.Text = "...";
            this.m_btnAltoDefualtProject.UseVisualStyleBackColor = true;
            // 
            // m_txtAltoReports
            // 
            this.m_txtAltoReports.AcceptsReturn = false;
            this.m_txtAltoReports.AccetpsTab = false;
            this.m_txtAltoReports.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.m_txtAltoReports.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_txtAltoReports.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.m_txtAltoReports.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_txtAltoReports.ForeColor = System.Drawing.Color.White;
            this.m_txtAltoReports.HideSelection = true;
            this.m_txtAltoReports.Location = new System.Drawing.Point(279, 72);
            this.m_txtAltoReports.MaxLength = 32767;
            this.m_txtAltoReports.Modified = false;
            this.m_txtAltoReports.Multiline = false;
            this.m_txtAltoReports.Name = "m_txtAltoReports";
            this.m_txtAltoReports.PasswordChar = '\0';
            this.m_txtAltoReports.ReadOnly = true;
            this.m_txtAltoReports.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_txtAltoReports.SelectedText = "";
            this.m_txtAltoReports.SelectionLength = 0;
            this.m_txtAltoReports.SelectionStart = 0;
            this.m_txtAltoReports.Size = new System.Drawing.Size(263, 19);
            this.m_txtAltoReports.TabIndex = 4;
            this.m_txtAltoReports.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_txtAltoReports.WordWrap = true;
            // 
            // m_btnAltoReports
            // 
            this.m_btnAltoReports.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.Path;
            this.m_btnAltoReports.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnAltoReports.Location = new System.Drawing.Point(548, 72);
            this.m_btnAltoReports.Name = "m_btnAltoReports";
            this.m_btnAltoReports.Size = new System.Drawing.Size(19, 19);
            this.m_btnAltoReports.TabIndex = 5;
            this.m_btnAltoReports.Text = "...";
            this.m_btnAltoReports.UseVisualStyleBackColor = true;
            // 
            // altoButton1
            // 
            this.altoButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.altoButton1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.altoButton1.Kind = Alto.Controls.AltoButton.ButtonKind.OK;
            this.altoButton1.Location = new System.Drawing.Point(418, 429);
            this.altoButton1.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.altoButton1.MaximumSize = new System.Drawing.Size(73, 22);
            this.altoButton1.MinimumSize = new System.Drawing.Size(73, 22);
            this.altoButton1.Name = "altoButton1";
            this.altoButton1.Size = new System.Drawing.Size(73, 22);
            this.altoButton1.TabIndex = 35;
            this.altoButton1.Text = "altoButton1";
            this.altoButton1.UseVisualStyleBackColor = true;
            // 
            // altoButton2
            // 
            this.altoButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.altoButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.altoButton2.Kind = Alto.Controls.AltoButton.ButtonKind.Cancel;
            this.altoButton2.Location = new System.Drawing.Point(497, 429);
            this.altoButton2.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.altoButton2.MaximumSize = new System.Drawing.Size(73, 22);
            this.altoButton2.MinimumSize = new System.Drawing.Size(73, 22);
            this.altoButton2.Name = "altoButton2";
            this.altoButton2.Size = new System.Drawing.Size(73, 22);
            this.altoButton2.TabIndex = 36;
            this.altoButton2.Text = "altoButton2";
            this.altoButton2.UseVisualStyleBackColor = true;
            // 
            // m_checkOpenLastProject
            // 
            this.m_checkOpenLastProject.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_checkOpenLastProject.ForeColor = System.Drawing.Color.White;
            this.m_checkOpenLastProject.Location = new System.Drawing.Point(180, 370);
            this.m_checkOpenLastProject.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.m_checkOpenLastProject.MinimumSize = new System.Drawing.Size(0, 13);
            this.m_checkOpenLastProject.Name = "m_checkOpenLastProject";
            this.m_checkOpenLastProject.Size = new System.Drawing.Size(172, 20);
            this.m_checkOpenLastProject.TabIndex = 33;
            this.m_checkOpenLastProject.Text = "Open last project at startup";
            this.m_checkOpenLastProject.UseVisualStyleBackColor = true;
            // 
            // m_txtAdx2Projects
            // 
            this.m_txtAdx2Projects.AcceptsReturn = false;
            this.m_txtAdx2Projects.AccetpsTab = false;
            this.m_txtAdx2Projects.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.m_txtAdx2Projects.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_txtAdx2Projects.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.m_txtAdx2Projects.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_txtAdx2Projects.ForeColor = System.Drawing.Color.White;
            this.m_txtAdx2Projects.HideSelection = true;
            this.m_txtAdx2Projects.Location = new System.Drawing.Point(279, 122);
            this.m_txtAdx2Projects.MaxLength = 32767;
            this.m_txtAdx2Projects.Modified = false;
            this.m_txtAdx2Projects.Multiline = false;
            this.m_txtAdx2Projects.Name = "m_txtAdx2Projects";
            this.m_txtAdx2Projects.PasswordChar = '\0';
            this.m_txtAdx2Projects.ReadOnly = true;
            this.m_txtAdx2Projects.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_txtAdx2Projects.SelectedText = "";
            this.m_txtAdx2Projects.SelectionLength = 0;
            this.m_txtAdx2Projects.SelectionStart = 0;
            this.m_txtAdx2Projects.Size = new System.Drawing.Size(263, 19);
            this.m_txtAdx2Projects.TabIndex = 10;
            this.m_txtAdx2Projects.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_txtAdx2Projects.WordWrap = true;
            // 
            // m_btnAdx2Projects
            // 
            this.m_btnAdx2Projects.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.Path;
            this.m_btnAdx2Projects.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnAdx2Projects.Location = new System.Drawing.Point(548, 122);
            this.m_btnAdx2Projects.Name = "m_btnAdx2Projects";
            this.m_btnAdx2Projects.Size = new System.Drawing.Size(19, 19);
            this.m_btnAdx2Projects.TabIndex = 11;
            this.m_btnAdx2Projects.Text = "...";
            this.m_btnAdx2Projects.UseVisualStyleBackColor = true;
            // 
            // m_txtFmodPorjcects
            // 
            this.m_txtFmodPorjcects.AcceptsReturn = false;
            this.m_txtFmodPorjcects.AccetpsTab = false;
            this.m_txtFmodPorjcects.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.m_txtFmodPorjcects.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_txtFmodPorjcects.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.m_txtFmodPorjcects.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_txtFmodPorjcects.ForeColor = System.Drawing.Color.White;
            this.m_txtFmodPorjcects.HideSelection = true;
            this.m_txtFmodPorjcects.Location = new System.Drawing.Point(279, 197);
            this.m_txtFmodPorjcects.MaxLength = 32767;
            this.m_txtFmodPorjcects.Modified = false;
            this.m_txtFmodPorjcects.Multiline = false;
            this.m_txtFmodPorjcects.Name = "m_txtFmodPorjcects";
            this.m_txtFmodPorjcects.PasswordChar = '\0';
            this.m_txtFmodPorjcects.ReadOnly = true;
            this.m_txtFmodPorjcects.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_txtFmodPorjcects.SelectedText = "";
            this.m_txtFmodPorjcects.SelectionLength = 0;
            this.m_txtFmodPorjcects.SelectionStart = 0;
            this.m_txtFmodPorjcects.Size = new System.Drawing.Size(263, 19);
            this.m_txtFmodPorjcects.TabIndex = 19;
            this.m_txtFmodPorjcects.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_txtFmodPorjcects.WordWrap = true;
            // 
            // m_btnFmodProjects
            // 
            this.m_btnFmodProjects.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.Path;
            this.m_btnFmodProjects.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnFmodProjects.Location = new System.Drawing.Point(548, 197);
            this.m_btnFmodProjects.Name = "m_btnFmodProjects";
            this.m_btnFmodProjects.Size = new System.Drawing.Size(19, 19);
            this.m_btnFmodProjects.TabIndex = 20;
            this.m_btnFmodProjects.Text = "...";
            this.m_btnFmodProjects.UseVisualStyleBackColor = true;
            // 
            // m_txtWwiseProjects
            // 
            this.m_txtWwiseProjects.AcceptsReturn = false;
            this.m_txtWwiseProjects.AccetpsTab = false;
            this.m_txtWwiseProjects.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.m_txtWwiseProjects.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_txtWwiseProjects.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.m_txtWwiseProjects.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_txtWwiseProjects.ForeColor = System.Drawing.Color.White;
            this.m_txtWwiseProjects.HideSelection = true;
            this.m_txtWwiseProjects.Location = new System.Drawing.Point(279, 222);
            this.m_txtWwiseProjects.MaxLength = 32767;
            this.m_txtWwiseProjects.Modified = false;
            this.m_txtWwiseProjects.Multiline = false;
            this.m_txtWwiseProjects.Name = "m_txtWwiseProjects";
            this.m_txtWwiseProjects.PasswordChar = '\0';
            this.m_txtWwiseProjects.ReadOnly = true;
            this.m_txtWwiseProjects.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_txtWwiseProjects.SelectedText = "";
            this.m_txtWwiseProjects.SelectionLength = 0;
            this.m_txtWwiseProjects.SelectionStart = 0;
            this.m_txtWwiseProjects.Size = new System.Drawing.Size(263, 19);
            this.m_txtWwiseProjects.TabIndex = 22;
            this.m_txtWwiseProjects.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_txtWwiseProjects.WordWrap = true;
            // 
            // m_btnWwiseProjects
            // 
            this.m_btnWwiseProjects.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.Path;
            this.m_btnWwiseProjects.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnWwiseProjects.Location = new System.Drawing.Point(548, 222);
            this.m_btnWwiseProjects.Name = "m_btnWwiseProjects";
            this.m_btnWwiseProjects.Size = new System.Drawing.Size(19, 19);
            this.m_btnWwiseProjects.TabIndex = 23;
            this.m_btnWwiseProjects.Text = "...";
            this.m_btnWwiseProjects.UseVisualStyleBackColor = true;
            // 
            // m_txtSoundEditor
            // 
            this.m_txtSoundEditor.AcceptsReturn = false;
            this.m_txtSoundEditor.AccetpsTab = false;
            this.m_txtSoundEditor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.m_txtSoundEditor.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_txtSoundEditor.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.m_txtSoundEditor.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_txtSoundEditor.ForeColor = System.Drawing.Color.White;
            this.m_txtSoundEditor.HideSelection = true;
            this.m_txtSoundEditor.Location = new System.Drawing.Point(279, 247);
            this.m_txtSoundEditor.MaxLength = 32767;
            this.m_txtSoundEditor.Modified = false;
            this.m_txtSoundEditor.Multiline = false;
            this.m_txtSoundEditor.Name = "m_txtSoundEditor";
            this.m_txtSoundEditor.PasswordChar = '\0';
            this.m_txtSoundEditor.ReadOnly = true;
            this.m_txtSoundEditor.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_txtSoundEditor.SelectedText = "";
            this.m_txtSoundEditor.SelectionLength = 0;
            this.m_txtSoundEditor.SelectionStart = 0;
            this.m_txtSoundEditor.Size = new System.Drawing.Size(263, 19);
            this.m_txtSoundEditor.TabIndex = 25;
            this.m_txtSoundEditor.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_txtSoundEditor.WordWrap = true;
            // 
            // m_btnSoundEditor
            // 
            this.m_btnSoundEditor.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.Path;
            this.m_btnSoundEditor.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnSoundEditor.Location = new System.Drawing.Point(548, 247);
            this.m_btnSoundEditor.Name = "m_btnSoundEditor";
            this.m_btnSoundEditor.Size = new System.Drawing.Size(19, 19);
            this.m_btnSoundEditor.TabIndex = 26;
            this.m_btnSoundEditor.Text = "...";
            this.m_btnSoundEditor.UseVisualStyleBackColor = true;
            // 
            // altoLabel1
            // 
            this.altoLabel1.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.altoLabel1.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.altoLabel1.Location = new System.Drawing.Point(183, 47);
            this.altoLabel1.Margin = new System.Windows.Forms.Padding(3);
            this.altoLabel1.Name = "altoLabel1";
            this.altoLabel1.Size = new System.Drawing.Size(90, 19);
            this.altoLabel1.TabIndex = 0;
            this.altoLabel1.Text = "Alto projects";
            this.altoLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // altoLabel2
            // 
            this.altoLabel2.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.altoLabel2.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.altoLabel2.Location = new System.Drawing.Point(183, 72);
            this.altoLabel2.Margin = new System.Windows.Forms.Padding(3);
            this.altoLabel2.Name = "altoLabel2";
            this.altoLabel2.Size = new System.Drawing.Size(90, 19);
            this.altoLabel2.TabIndex = 3;
            this.altoLabel2.Text = "Alto reports";
            this.altoLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // altoLabel3
            // 
            this.altoLabel3.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.altoLabel3.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.altoLabel3.Location = new System.Drawing.Point(183, 122);
            this.altoLabel3.Margin = new System.Windows.Forms.Padding(3);
            this.altoLabel3.Name = "altoLabel3";
            this.altoLabel3.Size = new System.Drawing.Size(90, 19);
            this.altoLabel3.TabIndex = 9;
            this.altoLabel3.Text = "ADX2 projects";
            this.altoLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // altoLabel4
            // 
            this.altoLabel4.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.altoLabel4.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.altoLabel4.Location = new System.Drawing.Point(183, 197);
            this.altoLabel4.Margin = new System.Windows.Forms.Padding(3);
            this.altoLabel4.Name = "altoLabel4";
            this.altoLabel4.Size = new System.Drawing.Size(90, 19);
            this.altoLabel4.TabIndex = 18;
            this.altoLabel4.Text = "FMOD projects";
            this.altoLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // altoLabel5
            // 
            this.altoLabel5.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.altoLabel5.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.altoLabel5.Location = new System.Drawing.Point(183, 222);
            this.altoLabel5.Margin = new System.Windows.Forms.Padding(3);
            this.altoLabel5.Name = "altoLabel5";
            this.altoLabel5.Size = new System.Drawing.Size(90, 19);
            this.altoLabel5.TabIndex = 21;
            this.altoLabel5.Text = "Wwise projects";
            this.altoLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // altoLabel6
            // 
            this.altoLabel6.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.altoLabel6.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.altoLabel6.Location = new System.Drawing.Point(183, 247);
            this.altoLabel6.Margin = new System.Windows.Forms.Padding(3);
            this.altoLabel6.Name = "altoLabel6";
            this.altoLabel6.Size = new System.Drawing.Size(90, 19);
            this.altoLabel6.TabIndex = 24;
            this.altoLabel6.Text = "Sound editor";
            this.altoLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // altoPictureBox1
            // 
            this.altoPictureBox1.Image = global::Alto.Properties.Resources.PSFHeaderDefaultFolders;
            this.altoPictureBox1.Location = new System.Drawing.Point(180, 21);
            this.altoPictureBox1.Name = "altoPictureBox1";
            this.altoPictureBox1.Size = new System.Drawing.Size(390, 20);
            this.altoPictureBox1.TabIndex = 28;
            this.altoPictureBox1.TabStop = false;
            // 
            // m_picMisc
            // 
            this.m_picMisc.Image = global::Alto.Properties.Resources.PSFHeaderMiscellaneous;
            this.m_picMisc.Location = new System.Drawing.Point(180, 344);
            this.m_picMisc.Margin = new System.Windows.Forms.Padding(3, 25, 3, 3);
            this.m_picMisc.Name = "m_picMisc";
            this.m_picMisc.Size = new System.Drawing.Size(390, 20);
            this.m_picMisc.TabIndex = 29;
            this.m_picMisc.TabStop = false;
            // 
            // altoLabel7
            // 
            this.altoLabel7.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.altoLabel7.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.altoLabel7.Location = new System.Drawing.Point(183, 147);
            this.altoLabel7.Margin = new System.Windows.Forms.Padding(3);
            this.altoLabel7.Name = "altoLabel7";
            this.altoLabel7.Size = new System.Drawing.Size(90, 19);
            this.altoLabel7.TabIndex = 12;
            this.altoLabel7.Text = "Fabric XMLs";
            this.altoLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_txtFabricXmls
            // 
            this.m_txtFabricXmls.AcceptsReturn = false;
            this.m_txtFabricXmls.AccetpsTab = false;
            this.m_txtFabricXmls.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.m_txtFabricXmls.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_txtFabricXmls.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.m_txtFabricXmls.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_txtFabricXmls.ForeColor = System.Drawing.Color.White;
            this.m_txtFabricXmls.HideSelection = true;
            this.m_txtFabricXmls.Location = new System.Drawing.Point(279, 147);
            this.m_txtFabricXmls.MaxLength = 32767;
            this.m_txtFabricXmls.Modified = false;
            this.m_txtFabricXmls.Multiline = false;
            this.m_txtFabricXmls.Name = "m_txtFabricXmls";
            this.m_txtFabricXmls.PasswordChar = '\0';
            this.m_txtFabricXmls.ReadOnly = true;
            this.m_txtFabricXmls.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_txtFabricXmls.SelectedText = "";
            this.m_txtFabricXmls.SelectionLength = 0;
            this.m_txtFabricXmls.SelectionStart = 0;
            this.m_txtFabricXmls.Size = new System.Drawing.Size(263, 19);
            this.m_txtFabricXmls.TabIndex = 13;
            this.m_txtFabricXmls.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_txtFabricXmls.WordWrap = true;
            // 
            // m_btnFabricXmls
            // 
            this.m_btnFabricXmls.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.Path;
            this.m_btnFabricXmls.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnFabricXmls.Location = new System.Drawing.Point(548, 147);
            this.m_btnFabricXmls.Name = "m_btnFabricXmls";
            this.m_btnFabricXmls.Size = new System.Drawing.Size(19, 19);
            this.m_btnFabricXmls.TabIndex = 14;
            this.m_btnFabricXmls.Text = "...";
            this.m_btnFabricXmls.UseVisualStyleBackColor = true;
            // 
            // altoLabel8
            // 
            this.altoLabel8.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.altoLabel8.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.altoLabel8.Location = new System.Drawing.Point(183, 172);
            this.altoLabel8.Margin = new System.Windows.Forms.Padding(3);
            this.altoLabel8.Name = "altoLabel8";
            this.altoLabel8.Size = new System.Drawing.Size(90, 19);
            this.altoLabel8.TabIndex = 15;
            this.altoLabel8.Text = "Unity projects";
            this.altoLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_txtUnityProjects
            // 
            this.m_txtUnityProjects.AcceptsReturn = false;
            this.m_txtUnityProjects.AccetpsTab = false;
            this.m_txtUnityProjects.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.m_txtUnityProjects.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_txtUnityProjects.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.m_txtUnityProjects.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_txtUnityProjects.ForeColor = System.Drawing.Color.White;
            this.m_txtUnityProjects.HideSelection = true;
            this.m_txtUnityProjects.Location = new System.Drawing.Point(279, 172);
            this.m_txtUnityProjects.MaxLength = 32767;
            this.m_txtUnityProjects.Modified = false;
            this.m_txtUnityProjects.Multiline = false;
            this.m_txtUnityProjects.Name = "m_txtUnityProjects";
            this.m_txtUnityProjects.PasswordChar = '\0';
            this.m_txtUnityProjects.ReadOnly = true;
            this.m_txtUnityProjects.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_txtUnityProjects.SelectedText = "";
            this.m_txtUnityProjects.SelectionLength = 0;
            this.m_txtUnityProjects.SelectionStart = 0;
            this.m_txtUnityProjects.Size = new System.Drawing.Size(263, 19);
            this.m_txtUnityProjects.TabIndex = 16;
            this.m_txtUnityProjects.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_txtUnityProjects.WordWrap = true;
            // 
            // m_btnUnityProjects
            // 
            this.m_btnUnityProjects.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.Path;
            this.m_btnUnityProjects.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnUnityProjects.Location = new System.Drawing.Point(548, 172);
            this.m_btnUnityProjects.Name = "m_btnUnityProjects";
            this.m_btnUnityProjects.Size = new System.Drawing.Size(19, 19);
            this.m_btnUnityProjects.TabIndex = 17;
            this.m_btnUnityProjects.Text = "...";
            this.m_btnUnityProjects.UseVisualStyleBackColor = true;
            // 
            // m_lblAudioBotPath
            // 
            this.m_lblAudioBotPath.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblAudioBotPath.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblAudioBotPath.Location = new System.Drawing.Point(183, 272);
            this.m_lblAudioBotPath.Margin = new System.Windows.Forms.Padding(3);
            this.m_lblAudioBotPath.Name = "m_lblAudioBotPath";
            this.m_lblAudioBotPath.Size = new System.Drawing.Size(90, 19);
            this.m_lblAudioBotPath.TabIndex = 27;
            this.m_lblAudioBotPath.Text = "AudioBot";
            this.m_lblAudioBotPath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_txtAudioBotPath
            // 
            this.m_txtAudioBotPath.AcceptsReturn = false;
            this.m_txtAudioBotPath.AccetpsTab = false;
            this.m_txtAudioBotPath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.m_txtAudioBotPath.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_txtAudioBotPath.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.m_txtAudioBotPath.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_txtAudioBotPath.ForeColor = System.Drawing.Color.White;
            this.m_txtAudioBotPath.HideSelection = true;
            this.m_txtAudioBotPath.Location = new System.Drawing.Point(279, 272);
            this.m_txtAudioBotPath.MaxLength = 32767;
            this.m_txtAudioBotPath.Modified = false;
            this.m_txtAudioBotPath.Multiline = false;
            this.m_txtAudioBotPath.Name = "m_txtAudioBotPath";
            this.m_txtAudioBotPath.PasswordChar = '\0';
            this.m_txtAudioBotPath.ReadOnly = true;
            this.m_txtAudioBotPath.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_txtAudioBotPath.SelectedText = "";
            this.m_txtAudioBotPath.SelectionLength = 0;
            this.m_txtAudioBotPath.SelectionStart = 0;
            this.m_txtAudioBotPath.Size = new System.Drawing.Size(263, 19);
            this.m_txtAudioBotPath.TabIndex = 28;
            this.m_txtAudioBotPath.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_txtAudioBotPath.WordWrap = true;
            // 
            // m_btnAudioBotPath
            // 
            this.m_btnAudioBotPath.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.Path;
            this.m_btnAudioBotPath.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnAudioBotPath.Location = new System.Drawing.Point(548, 272);
            this.m_btnAudioBotPath.Name = "m_btnAudioBotPath";
            this.m_btnAudioBotPath.Size = new System.Drawing.Size(19, 19);
            this.m_btnAudioBotPath.TabIndex = 29;
            this.m_btnAudioBotPath.Text = "...";
            this.m_btnAudioBotPath.UseVisualStyleBackColor = true;
            // 
            // altoLabel9
            // 
            this.altoLabel9.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.altoLabel9.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.altoLabel9.Location = new System.Drawing.Point(183, 97);
            this.altoLabel9.Margin = new System.Windows.Forms.Padding(3);
            this.altoLabel9.Name = "altoLabel9";
            this.altoLabel9.Size = new System.Drawing.Size(90, 19);
            this.altoLabel9.TabIndex = 6;
            this.altoLabel9.Text = "Audio files";
            this.altoLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_txtAudioFilesPath
            // 
            this.m_txtAudioFilesPath.AcceptsReturn = false;
            this.m_txtAudioFilesPath.AccetpsTab = false;
            this.m_txtAudioFilesPath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.m_txtAudioFilesPath.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_txtAudioFilesPath.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.m_txtAudioFilesPath.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_txtAudioFilesPath.ForeColor = System.Drawing.Color.White;
            this.m_txtAudioFilesPath.HideSelection = true;
            this.m_txtAudioFilesPath.Location = new System.Drawing.Point(279, 97);
            this.m_txtAudioFilesPath.MaxLength = 32767;
            this.m_txtAudioFilesPath.Modified = false;
            this.m_txtAudioFilesPath.Multiline = false;
            this.m_txtAudioFilesPath.Name = "m_txtAudioFilesPath";
            this.m_txtAudioFilesPath.PasswordChar = '\0';
            this.m_txtAudioFilesPath.ReadOnly = true;
            this.m_txtAudioFilesPath.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_txtAudioFilesPath.SelectedText = "";
            this.m_txtAudioFilesPath.SelectionLength = 0;
            this.m_txtAudioFilesPath.SelectionStart = 0;
            this.m_txtAudioFilesPath.Size = new System.Drawing.Size(263, 19);
            this.m_txtAudioFilesPath.TabIndex = 7;
            this.m_txtAudioFilesPath.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_txtAudioFilesPath.WordWrap = true;
            // 
            // m_btnAudioFiles
            // 
            this.m_btnAudioFiles.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.Path;
            this.m_btnAudioFiles.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnAudioFiles.Location = new System.Drawing.Point(548, 97);
            this.m_btnAudioFiles.Name = "m_btnAudioFiles";
            this.m_btnAudioFiles.Size = new System.Drawing.Size(19, 19);
            this.m_btnAudioFiles.TabIndex = 8;
            this.m_btnAudioFiles.Text = "...";
            this.m_btnAudioFiles.UseVisualStyleBackColor = true;
            // 
            // m_chkBypassLuancher
            // 
            this.m_chkBypassLuancher.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_chkBypassLuancher.ForeColor = System.Drawing.Color.White;
            this.m_chkBypassLuancher.Location = new System.Drawing.Point(180, 396);
            this.m_chkBypassLuancher.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.m_chkBypassLuancher.MinimumSize = new System.Drawing.Size(0, 13);
            this.m_chkBypassLuancher.Name = "m_chkBypassLuancher";
            this.m_chkBypassLuancher.Size = new System.Drawing.Size(178, 20);
            this.m_chkBypassLuancher.TabIndex = 34;
            this.m_chkBypassLuancher.Text = "Do not start Project Launcher";
            this.m_chkBypassLuancher.UseVisualStyleBackColor = true;
            // 
            // m_btnFaceFXActors
            // 
            this.m_btnFaceFXActors.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.Path;
            this.m_btnFaceFXActors.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnFaceFXActors.Location = new System.Drawing.Point(548, 297);
            this.m_btnFaceFXActors.Name = "m_btnFaceFXActors";
            this.m_btnFaceFXActors.Size = new System.Drawing.Size(19, 19);
            this.m_btnFaceFXActors.TabIndex = 32;
            this.m_btnFaceFXActors.Text = "...";
            this.m_btnFaceFXActors.UseVisualStyleBackColor = true;
            // 
            // m_txtFaceFXActors
            // 
            this.m_txtFaceFXActors.AcceptsReturn = false;
            this.m_txtFaceFXActors.AccetpsTab = false;
            this.m_txtFaceFXActors.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.m_txtFaceFXActors.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_txtFaceFXActors.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.m_txtFaceFXActors.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_txtFaceFXActors.ForeColor = System.Drawing.Color.White;
            this.m_txtFaceFXActors.HideSelection = true;
            this.m_txtFaceFXActors.Location = new System.Drawing.Point(279, 297);
            this.m_txtFaceFXActors.MaxLength = 32767;
            this.m_txtFaceFXActors.Modified = false;
            this.m_txtFaceFXActors.Multiline = false;
            this.m_txtFaceFXActors.Name = "m_txtFaceFXActors";
            this.m_txtFaceFXActors.PasswordChar = '\0';
            this.m_txtFaceFXActors.ReadOnly = true;
            this.m_txtFaceFXActors.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_txtFaceFXActors.SelectedText = "";
            this.m_txtFaceFXActors.SelectionLength = 0;
            this.m_txtFaceFXActors.SelectionStart = 0;
            this.m_txtFaceFXActors.Size = new System.Drawing.Size(263, 19);
            this.m_txtFaceFXActors.TabIndex = 31;
            this.m_txtFaceFXActors.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_txtFaceFXActors.WordWrap = true;
            // 
            // altoLabel10
            // 
            this.altoLabel10.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.altoLabel10.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.altoLabel10.Location = new System.Drawing.Point(183, 297);
            this.altoLabel10.Margin = new System.Windows.Forms.Padding(3);
            this.altoLabel10.Name = "altoLabel10";
            this.altoLabel10.Size = new System.Drawing.Size(90, 19);
            this.altoLabel10.TabIndex = 30;
            this.altoLabel10.Text = "FaceFX actors";
            this.altoLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ProgramSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.altoButton2;
            this.ClientSize = new System.Drawing.Size(590, 471);
            this.Controls.Add(this.m_btnFaceFXActors);
            this.Controls.Add(this.m_txtFaceFXActors);
            this.Controls.Add(this.altoLabel10);
            this.Controls.Add(this.m_chkBypassLuancher);
            this.Controls.Add(this.m_btnAudioFiles);
            this.Controls.Add(this.m_txtAudioFilesPath);
            this.Controls.Add(this.altoLabel9);
            this.Controls.Add(this.m_btnAudioBotPath);
            this.Controls.Add(this.m_txtAudioBotPath);
            this.Controls.Add(this.m_lblAudioBotPath);
            this.Controls.Add(this.m_btnUnityProjects);
            this.Controls.Add(this.m_txtUnityProjects);
            this.Controls.Add(this.altoLabel8);
            this.Controls.Add(this.m_btnFabricXmls);
            this.Controls.Add(this.m_txtFabricXmls);
            this.Controls.Add(this.altoLabel7);
            this.Controls.Add(this.m_picMisc);
            this.Controls.Add(this.altoPictureBox1);
            this.Controls.Add(this.altoLabel6);
            this.Controls.Add(this.altoLabel5);
            this.Controls.Add(this.altoLabel4);
            this.Controls.Add(this.altoLabel3);
            this.Controls.Add(this.altoLabel2);
            this.Controls.Add(this.altoLabel1);
            this.Controls.Add(this.m_btnSoundEditor);
            this.Controls.Add(this.m_txtSoundEditor);
            this.Controls.Add(this.m_btnWwiseProjects);
            this.Controls.Add(this.m_txtWwiseProjects);
            this.Controls.Add(this.m_btnFmodProjects);
            this.Controls.Add(this.m_txtFmodPorjcects);
            this.Controls.Add(this.m_btnAdx2Projects);
            this.Controls.Add(this.m_txtAdx2Projects);
            this.Controls.Add(this.m_checkOpenLastProject);
            this.Controls.Add(this.altoButton2);
            this.Controls.Add(this.altoButton1);
            this.Controls.Add(this.m_btnAltoReports);
            this.Controls.Add(this.m_txtAltoReports);
            this.Controls.Add(this.m_btnAltoDefualtProject);
            this.Controls.Add(this.m_txtAltoProjects);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ProgramSettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ProgramSettingForm";
            ((System.ComponentModel.ISupportInitialize)(this.altoPictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picMisc)).EndInit();
            this.ResumeLayout(false);
        }

        private Alto.Controls.AltoTextBox m_txtAltoProjects;
        private Alto.Controls.AltoBorderingButton m_btnAltoDefualtProject;
        private Alto.Controls.AltoTextBox m_txtAltoReports;
        private Alto.Controls.AltoBorderingButton m_btnAltoReports;
        private Alto.Controls.AltoButton altoButton1;
        private Alto.Controls.AltoButton altoButton2;
        private Alto.Controls.AltoCheckBox m_checkOpenLastProject;
        private Alto.Controls.AltoTextBox m_txtAdx2Projects;
        private Alto.Controls.AltoBorderingButton m_btnAdx2Projects;
        private Alto.Controls.AltoTextBox m_txtFmodPorjcects;
        private Alto.Controls.AltoBorderingButton m_btnFmodProjects;
        private Alto.Controls.AltoTextBox m_txtWwiseProjects;
        private Alto.Controls.AltoBorderingButton m_btnWwiseProjects;
        private Alto.Controls.AltoTextBox m_txtSoundEditor;
        private Alto.Controls.AltoBorderingButton m_btnSoundEditor;
        private Alto.Controls.AltoLabel altoLabel1;
        private Alto.Controls.AltoLabel altoLabel2;
        private Alto.Controls.AltoLabel altoLabel3;
        private Alto.Controls.AltoLabel altoLabel4;
        private Alto.Controls.AltoLabel altoLabel5;
        private Alto.Controls.AltoLabel altoLabel6;
        private Alto.Controls.AltoPictureBox altoPictureBox1;
        private Alto.Controls.AltoPictureBox m_picMisc;
        private Alto.Controls.AltoLabel altoLabel7;
        private Alto.Controls.AltoTextBox m_txtFabricXmls;
        private Alto.Controls.AltoBorderingButton m_btnFabricXmls;
        private Alto.Controls.AltoLabel altoLabel8;
        private Alto.Controls.AltoTextBox m_txtUnityProjects;
        private Alto.Controls.AltoBorderingButton m_btnUnityProjects;
        private Alto.Controls.AltoLabel m_lblAudioBotPath;
        private Alto.Controls.AltoTextBox m_txtAudioBotPath;
        private Alto.Controls.AltoBorderingButton m_btnAudioBotPath;
        private Alto.Controls.AltoLabel altoLabel9;
        private Alto.Controls.AltoTextBox m_txtAudioFilesPath;
        private Alto.Controls.AltoBorderingButton m_btnAudioFiles;
        private Alto.Controls.AltoCheckBox m_chkBypassLuancher;
        private Alto.Controls.AltoBorderingButton m_btnFaceFXActors;
        private Alto.Controls.AltoTextBox m_txtFaceFXActors;
        private Alto.Controls.AltoLabel altoLabel10;
    }
}
