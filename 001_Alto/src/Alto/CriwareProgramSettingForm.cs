/*
 * Shows the program's folder paths, tool-executable paths and two startup options in a borderless
 * dialog, and lets the user edit them. The constructor copies the current values from
 * Globals.Settings into the controls. The public properties read straight from those controls, so
 * a caller reads them after the dialog closes; nothing here writes back to Globals.Settings. On
 * Load, the text boxes take the form's back color and each "..." button gets a MouseUp handler:
 * five open a folder picker through MainForm.SelectFolder, and five open a file dialog for one
 * executable. The OK and Cancel buttons close the dialog with their DialogResult.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Alto.Controls;
using Alto.Properties;

namespace Alto
{
    public class CriwareProgramSettingForm : AltoFormBase
    {
        /// <summary>
        /// Each path property reads or writes a text box's Text directly. The boxes are ReadOnly,
        /// so a path changes only through a setter, the constructor or a picker.
        /// </summary>
        public string AltoProjectsPath
        {
            get { return m_txtAltoProjects.Text; }
            set { m_txtAltoProjects.Text = value; }
        }

        public string AltoReportsPath
        {
            get { return m_txtAltoReports.Text; }
            set { m_txtAltoReports.Text = value; }
        }

        /// <summary>
        /// This property has no setter. Its starting value is Globals.Settings.ReloadLastProject
        /// from the constructor, and after that it reflects whatever the user ticks.
        /// </summary>
        public bool OpenLastProjectAtStartup
        {
            get { return m_checkOpenLastProject.Checked; }
        }

        public string ADX2ProjectsFolderPath
        {
            get { return m_txtAdx2Projects.Text; }
            set { m_txtAdx2Projects.Text = value; }
        }

        /// <summary>
        /// The constructor does not load the AtomCraft, Clipper, AtomEncoder and Sofdec2 paths, so
        /// these four boxes start empty unless the caller assigns them through these setters.
        /// </summary>
        public string AtomCraftPath
        {
            get { return m_txtAtomCraftPath.Text; }
            set { m_txtAtomCraftPath.Text = value; }
        }

        public string ClipperPath
        {
            get { return m_txtClipperPath.Text; }
            set { m_txtClipperPath.Text = value; }
        }

        public string AtomEncoderPath
        {
            get { return m_txtAtomEncoderPath.Text; }
            set { m_txtAtomEncoderPath.Text = value; }
        }

        public string Sofdec2Path
        {
            get { return m_txtSofdec2Path.Text; }
            set { m_txtSofdec2Path.Text = value; }
        }

        public string SoundEditorPath
        {
            get { return m_txtSoundEditor.Text; }
            set { m_txtSoundEditor.Text = value; }
        }

        public string AudioBotPath
        {
            get { return m_txtAudioBotPath.Text; }
            set { m_txtAudioBotPath.Text = value; }
        }

        public string AudioFiles
        {
            get { return m_txtAudioFilesPath.Text; }
            set { m_txtAudioFilesPath.Text = value; }
        }

        /// <summary>
        /// Like OpenLastProjectAtStartup, this has no setter; the constructor seeds it from
        /// Globals.Settings.BypassLauncher.
        /// </summary>
        public bool BypassProjectLuancher
        {
            get { return m_chkBypassLuancher.Checked; }
        }

        public CriwareProgramSettingForm()
        {
            // InitializeComponent must run first, because every control field stays null until it
            // creates the controls.
            InitializeComponent();

            IconImage = Alto.Properties.Resources.LeftIconProgramSettingForm;

            // Back colors and button handlers are set in Load rather than here, so they run when
            // the form is first shown, after a caller may have used the property setters.
            Load += new EventHandler(ProgramSettingForm_Load);

            // Only these eight controls are filled from Globals.Settings.
            m_txtAltoProjects.Text = Globals.Settings.AltoProjectsPath;
            m_txtAltoReports.Text = Globals.Settings.AltoReportPath;
            m_checkOpenLastProject.Checked = Globals.Settings.ReloadLastProject;
            m_txtAdx2Projects.Text = Globals.Settings.ADX2ProjectsPath;
            m_txtSoundEditor.Text = Globals.Settings.SoundEditorPath;
            m_txtAudioBotPath.Text = Globals.Settings.AudioBotPath;
            m_txtAudioFilesPath.Text = Globals.Settings.AudioFiles;
            m_chkBypassLuancher.Checked = Globals.Settings.BypassLauncher;
        }

        #region Event Handler

        /// <summary>
        /// This walks only the direct children of the form. Every text box is added straight to
        /// this.Controls, so all ten are reached, and each loses the BackColor set in
        /// InitializeComponent.
        /// </summary>
        private void SetTextBoxBackColor()
        {
            foreach (Control control in this.Controls)
            {
                AltoTextBox textBox = control as AltoTextBox;
                if (textBox != null)
                {
                    textBox.BackColor = this.BackColor;
                }
            }
        }

        /// <summary>
        /// Every bordering button except the five executable pickers gets the shared folder
        /// handler, which leaves the projects, reports, ADX2, Clipper and audio-files buttons. A
        /// new AltoBorderingButton added to the form also lands here. It must therefore be
        /// excluded, or given a branch in ShowFolderBrowserDialogButton_MouseUp, or textBox stays
        /// null there.
        /// </summary>
        private void SetButtonMouseUpEvent()
        {
            foreach (Control control in this.Controls)
            {
                AltoBorderingButton button = control as AltoBorderingButton;
                if (button != null && !button.Equals(m_btnSoundEditor) && !button.Equals(m_btnAudioBotPath) && !button.Equals(m_btnAtomCraftPath) && !button.Equals(m_btnAtomEncoderPath) && !button.Equals(m_btnSofdec2Path))
                {
                    button.MouseUp += new MouseEventHandler(ShowFolderBrowserDialogButton_MouseUp);
                }
            }
        }

        /// <summary>
        /// The exclusion list in SetButtonMouseUpEvent must match the five subscriptions below, or
        /// a button would open both a folder picker and a file dialog.
        /// </summary>
        private void ProgramSettingForm_Load(object sender, EventArgs e)
        {
            SetTextBoxBackColor();
            SetButtonMouseUpEvent();

            m_btnSoundEditor.MouseUp += new MouseEventHandler(m_btnSoundEditor_MouseUp);
            m_btnAudioBotPath.MouseUp += new MouseEventHandler(m_btnAudioBotPath_MouseUp);
            m_btnAtomCraftPath.MouseUp += new MouseEventHandler(m_btnAtomCraftPath_MouseUp);
            m_btnAtomEncoderPath.MouseUp += new MouseEventHandler(m_btnAtomEncoderPath_MouseUp);
            m_btnSofdec2Path.MouseUp += new MouseEventHandler(m_btnSofdec2Path_MouseUp);
        }

        /// <summary>
        /// The sender is matched to its text box by reference, and the five branches cover exactly
        /// the five buttons SetButtonMouseUpEvent subscribes. Because e.Button is not checked,
        /// releasing any mouse button opens the picker.
        /// </summary>
        private void ShowFolderBrowserDialogButton_MouseUp(object sender, MouseEventArgs e)
        {
            AltoTextBox textBox = null;

            if (sender.Equals(m_btnAdx2Projects))
                textBox = m_txtAdx2Projects;
            else if (sender.Equals(m_btnAltoDefualtProject))
                textBox = m_txtAltoProjects;
            else if (sender.Equals(m_btnAltoReports))
                textBox = m_txtAltoReports;
            else if (sender.Equals(m_btnClipperPath))
                textBox = m_txtClipperPath;
            else if (sender.Equals(m_btnAudioFiles))
                textBox = m_txtAudioFilesPath;

            // The current text seeds the picker. It is passed by ref, and the box is replaced only
            // when SelectFolder returns true, so a cancelled pick keeps the old value.
            string path = textBox.Text;

            if (MainForm.SelectFolder(ref path))
                textBox.Text = path;
        }

        /// <summary>
        /// This accepts any .exe file, or any file at all. The dialog starts in the folder of the
        /// current path when that path names an existing file. For example, an existing
        /// "C:\Tools\ed.exe" opens in C:\Tools, while an empty box fails File.Exists and opens in
        /// Program Files.
        /// </summary>
        private void m_btnSoundEditor_MouseUp(object sender, MouseEventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Multiselect = false;
                dialog.Filter = "Executable|*.exe|All files|*.*";
                if (System.IO.File.Exists(m_txtSoundEditor.Text))
                    dialog.InitialDirectory = System.IO.Path.GetDirectoryName(m_txtSoundEditor.Text);
                else
                    dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    m_txtSoundEditor.Text = dialog.FileName;
                }
            }
        }

        /// <summary>
        /// The filter matches only files named AudioBot.exe, so a pick made through it has that
        /// name. The text box changes only when the dialog returns OK.
        /// </summary>
        private void m_btnAudioBotPath_MouseUp(object sender, MouseEventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Multiselect = false;
                dialog.Filter = "AudioBot executalbe|AudioBot.exe";
                if (System.IO.File.Exists(m_txtAudioBotPath.Text))
                    dialog.InitialDirectory = System.IO.Path.GetDirectoryName(m_txtAudioBotPath.Text);
                else
                    dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    m_txtAudioBotPath.Text = dialog.FileName;
                }
            }
        }

        /// <summary>
        /// This works the same way as the AudioBot picker, but the filter accepts only
        /// CriAtomCraft.exe.
        /// </summary>
        private void m_btnAtomCraftPath_MouseUp(object sender, MouseEventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Multiselect = false;
                dialog.Filter = "CriAtomCraft executable|CriAtomCraft.exe";
                if (System.IO.File.Exists(m_txtAtomCraftPath.Text))
                    dialog.InitialDirectory = System.IO.Path.GetDirectoryName(m_txtAtomCraftPath.Text);
                else
                    dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    m_txtAtomCraftPath.Text = dialog.FileName;
                }
            }
        }

        /// <summary>
        /// The filter accepts only criatomencd.exe. The starting folder follows the same rule as
        /// the other executable pickers.
        /// </summary>
        private void m_btnAtomEncoderPath_MouseUp(object sender, MouseEventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Multiselect = false;
                dialog.Filter = "CriAtomEncoder Console Version executable|criatomencd.exe";
                if (System.IO.File.Exists(m_txtAtomEncoderPath.Text))
                    dialog.InitialDirectory = System.IO.Path.GetDirectoryName(m_txtAtomEncoderPath.Text);
                else
                    dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    m_txtAtomEncoderPath.Text = dialog.FileName;
                }
            }
        }

        /// <summary>
        /// The filter accepts only Sofdec2EncWiz.exe. Dismissing the dialog leaves m_txtSofdec2Path
        /// unchanged.
        /// </summary>
        private void m_btnSofdec2Path_MouseUp(object sender, MouseEventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Multiselect = false;
                dialog.Filter = "Sofdec2EncWiz executable|Sofdec2EncWiz.exe";
                if (System.IO.File.Exists(m_txtSofdec2Path.Text))
                    dialog.InitialDirectory = System.IO.Path.GetDirectoryName(m_txtSofdec2Path.Text);
                else
                    dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    m_txtSofdec2Path.Text = dialog.FileName;
                }
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and this branch is
            // skipped; only base.Dispose does work here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            m_txtAltoProjects = new Alto.Controls.AltoTextBox();
            m_btnAltoDefualtProject = new Alto.Controls.AltoBorderingButton();
            m_txtAltoReports = new Alto.Controls.AltoTextBox();
            m_btnAltoReports = new Alto.Controls.AltoBorderingButton();
            altoButton1 = new Alto.Controls.AltoButton();
            altoButton2 = new Alto.Controls.AltoButton();
            m_checkOpenLastProject = new Alto.Controls.AltoCheckBox();
            m_txtAdx2Projects = new Alto.Controls.AltoTextBox();
            m_btnAdx2Projects = new Alto.Controls.AltoBorderingButton();
            m_txtSoundEditor = new Alto.Controls.AltoTextBox();
            m_btnSoundEditor = new Alto.Controls.AltoBorderingButton();
            altoLabel1 = new Alto.Controls.AltoLabel();
            altoLabel2 = new Alto.Controls.AltoLabel();
            altoLabel3 = new Alto.Controls.AltoLabel();
            altoLabel6 = new Alto.Controls.AltoLabel();
            altoPictureBox1 = new Alto.Controls.AltoPictureBox();
            m_picMisc = new Alto.Controls.AltoPictureBox();
            m_lblAudioBotPath = new Alto.Controls.AltoLabel();
            m_txtAudioBotPath = new Alto.Controls.AltoTextBox();
            m_btnAudioBotPath = new Alto.Controls.AltoBorderingButton();
            altoLabel9 = new Alto.Controls.AltoLabel();
            m_txtAudioFilesPath = new Alto.Controls.AltoTextBox();
            m_btnAudioFiles = new Alto.Controls.AltoBorderingButton();
            m_chkBypassLuancher = new Alto.Controls.AltoCheckBox();
            m_lblAtomCraftPath = new Alto.Controls.AltoLabel();
            m_txtAtomCraftPath = new Alto.Controls.AltoTextBox();
            m_btnAtomCraftPath = new Alto.Controls.AltoBorderingButton();
            m_lblClipperPath = new Alto.Controls.AltoLabel();
            m_txtClipperPath = new Alto.Controls.AltoTextBox();
            m_btnClipperPath = new Alto.Controls.AltoBorderingButton();
            m_lblAtomEncoderPath = new Alto.Controls.AltoLabel();
            m_txtAtomEncoderPath = new Alto.Controls.AltoTextBox();
            m_btnAtomEncoderPath = new Alto.Controls.AltoBorderingButton();
            m_lblSofdec2Path = new Alto.Controls.AltoLabel();
            m_txtSofdec2Path = new Alto.Controls.AltoTextBox();
            m_btnSofdec2Path = new Alto.Controls.AltoBorderingButton();
            ((System.ComponentModel.ISupportInitialize)altoPictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)m_picMisc).BeginInit();
            this.SuspendLayout();
            // 
            // m_txtAltoProjects
            // 
            m_txtAltoProjects.AcceptsReturn = false;
            m_txtAltoProjects.AccetpsTab = false;
            m_txtAltoProjects.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            m_txtAltoProjects.BorderColor1 = System.Drawing.Color.FromArgb(76, 87, 101);
            m_txtAltoProjects.BorderColor2 = System.Drawing.Color.FromArgb(41, 55, 72);
            m_txtAltoProjects.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_txtAltoProjects.ForeColor = System.Drawing.Color.White;
            m_txtAltoProjects.HideSelection = true;
            m_txtAltoProjects.Location = new System.Drawing.Point(295, 47);
            m_txtAltoProjects.MaxLength = 32767;
            m_txtAltoProjects.Modified = false;
            m_txtAltoProjects.Multiline = false;
            m_txtAltoProjects.Name = "m_txtAltoProjects";
            m_txtAltoProjects.PasswordChar = '\0';
            m_txtAltoProjects.ReadOnly = true;
            m_txtAltoProjects.ScrollBars = ScrollBars.None;
            m_txtAltoProjects.SelectedText = "";
            m_txtAltoProjects.SelectionLength = 0;
            m_txtAltoProjects.SelectionStart = 0;
            m_txtAltoProjects.Size = new System.Drawing.Size(247, 19);
            m_txtAltoProjects.TabIndex = 1;
            m_txtAltoProjects.TextAlign = HorizontalAlignment.Left;
            m_txtAltoProjects.WordWrap = true;
            // 
            // m_btnAltoDefualtProject
            // 
            m_btnAltoDefualtProject.ButtonKind = AltoBorderingButton.Kind.Path;
            m_btnAltoDefualtProject.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_btnAltoDefualtProject.Location = new System.Drawing.Point(548, 47);
            m_btnAltoDefualtProject.Name = "m_btnAltoDefualtProject";
            m_btnAltoDefualtProject.Size = new System.Drawing.Size(19, 19);
            m_btnAltoDefualtProject.TabIndex = 2;
            m_btnAltoDefualtProject.Text = "...";
            m_btnAltoDefualtProject.UseVisualStyleBackColor = true;
            // 
            // m_txtAltoReports
            // 
            m_txtAltoReports.AcceptsReturn = false;
            m_txtAltoReports.AccetpsTab = false;
            m_txtAltoReports.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            m_txtAltoReports.BorderColor1 = System.Drawing.Color.FromArgb(76, 87, 101);
            m_txtAltoReports.BorderColor2 = System.Drawing.Color.FromArgb(41, 55, 72);
            m_txtAltoReports.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_txtAltoReports.ForeColor = System.Drawing.Color.White;
            m_txtAltoReports.HideSelection = true;
            m_txtAltoReports.Location = new System.Drawing.Point(295, 72);
            m_txtAltoReports.MaxLength = 32767;
            m_txtAltoReports.Modified = false;
            m_txtAltoReports.Multiline = false;
            m_txtAltoReports.Name = "m_txtAltoReports";
            m_txtAltoReports.PasswordChar = '\0';
            m_txtAltoReports.ReadOnly = true;
            m_txtAltoReports.ScrollBars = ScrollBars.None;
            m_txtAltoReports.SelectedText = "";
            m_txtAltoReports.SelectionLength = 0;
            m_txtAltoReports.SelectionStart = 0;
            m_txtAltoReports.Size = new System.Drawing.Size(247, 19);
            m_txtAltoReports.TabIndex = 4;
            m_txtAltoReports.TextAlign = HorizontalAlignment.Left;
            m_txtAltoReports.WordWrap = true;
            // 
            // m_btnAltoReports
            // 
            m_btnAltoReports.ButtonKind = AltoBorderingButton.Kind.Path;
            m_btnAltoReports.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_btnAltoReports.Location = new System.Drawing.Point(548, 72);
            m_btnAltoReports.Name = "m_btnAltoReports";
            m_btnAltoReports.Size = new System.Drawing.Size(19, 19);
            m_btnAltoReports.TabIndex = 5;
            m_btnAltoReports.Text = "...";
            m_btnAltoReports.UseVisualStyleBackColor = true;
            // 
            // altoButton1
            // 
            altoButton1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            altoButton1.DialogResult = System.Windows.Forms.DialogResult.OK;
            altoButton1.Kind = AltoButton.ButtonKind.OK;
            altoButton1.Location = new System.Drawing.Point(418, 404);
            altoButton1.Margin = new Padding(3, 10, 3, 0);
            altoButton1.MaximumSize = new Size(73, 22);
            altoButton1.MinimumSize = new Size(73, 22);
            altoButton1.Name = "altoButton1";
            altoButton1.Size = new Size(73, 22);
            altoButton1.TabIndex = 32;
            altoButton1.Text = "altoButton1";
            altoButton1.UseVisualStyleBackColor = true;
            // 
            // altoButton2
            // 
            altoButton2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            altoButton2.DialogResult = DialogResult.Cancel;
            altoButton2.Kind = AltoButton.ButtonKind.Cancel;
            altoButton2.Location = new System.Drawing.Point(497, 404);
            altoButton2.Margin = new Padding(3, 0, 0, 0);
            altoButton2.MaximumSize = new Size(73, 22);
            altoButton2.MinimumSize = new Size(73, 22);
            altoButton2.Name = "altoButton2";
            altoButton2.Size = new Size(73, 22);
            altoButton2.TabIndex = 33;
            altoButton2.Text = "altoButton2";
            altoButton2.UseVisualStyleBackColor = true;
            // 
            // m_checkOpenLastProject
            // 
            m_checkOpenLastProject.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_checkOpenLastProject.ForeColor = System.Drawing.Color.White;
            m_checkOpenLastProject.Location = new System.Drawing.Point(180, 345);
            m_checkOpenLastProject.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            m_checkOpenLastProject.MinimumSize = new System.Drawing.Size(0, 13);
            m_checkOpenLastProject.Name = "m_checkOpenLastProject";
            m_checkOpenLastProject.Size = new System.Drawing.Size(172, 20);
            m_checkOpenLastProject.TabIndex = 30;
            m_checkOpenLastProject.Text = "Open last project at startup";
            m_checkOpenLastProject.UseVisualStyleBackColor = true;
            // 
            // m_txtAdx2Projects
            // 
            m_txtAdx2Projects.AcceptsReturn = false;
            m_txtAdx2Projects.AccetpsTab = false;
            m_txtAdx2Projects.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            m_txtAdx2Projects.BorderColor1 = System.Drawing.Color.FromArgb(76, 87, 101);
            m_txtAdx2Projects.BorderColor2 = System.Drawing.Color.FromArgb(41, 55, 72);
            m_txtAdx2Projects.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_txtAdx2Projects.ForeColor = System.Drawing.Color.White;
            m_txtAdx2Projects.HideSelection = true;
            m_txtAdx2Projects.Location = new System.Drawing.Point(295, 147);
            m_txtAdx2Projects.MaxLength = 32767;
            m_txtAdx2Projects.Modified = false;
            m_txtAdx2Projects.Multiline = false;
            m_txtAdx2Projects.Name = "m_txtAdx2Projects";
            m_txtAdx2Projects.PasswordChar = '\0';
            m_txtAdx2Projects.ReadOnly = true;
            m_txtAdx2Projects.ScrollBars = ScrollBars.None;
            m_txtAdx2Projects.SelectedText = "";
            m_txtAdx2Projects.SelectionLength = 0;
            m_txtAdx2Projects.SelectionStart = 0;
            m_txtAdx2Projects.Size = new System.Drawing.Size(247, 19);
            m_txtAdx2Projects.TabIndex = 13;
            m_txtAdx2Projects.TextAlign = HorizontalAlignment.Left;
            m_txtAdx2Projects.WordWrap = true;
            // 
            // m_btnAdx2Projects
            // 
            m_btnAdx2Projects.ButtonKind = AltoBorderingButton.Kind.Path;
            m_btnAdx2Projects.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_btnAdx2Projects.Location = new System.Drawing.Point(548, 147);
            m_btnAdx2Projects.Name = "m_btnAdx2Projects";
            m_btnAdx2Projects.Size = new System.Drawing.Size(19, 19);
            m_btnAdx2Projects.TabIndex = 14;
            m_btnAdx2Projects.Text = "...";
            m_btnAdx2Projects.UseVisualStyleBackColor = true;
            // 
            // m_txtSoundEditor
            // 
            m_txtSoundEditor.AcceptsReturn = false;
            m_txtSoundEditor.AccetpsTab = false;
            m_txtSoundEditor.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            m_txtSoundEditor.BorderColor1 = System.Drawing.Color.FromArgb(76, 87, 101);
            m_txtSoundEditor.BorderColor2 = System.Drawing.Color.FromArgb(41, 55, 72);
            m_txtSoundEditor.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_txtSoundEditor.ForeColor = System.Drawing.Color.White;
            m_txtSoundEditor.HideSelection = true;
            m_txtSoundEditor.Location = new System.Drawing.Point(295, 247);
            m_txtSoundEditor.MaxLength = 32767;
            m_txtSoundEditor.Modified = false;
            m_txtSoundEditor.Multiline = false;
            m_txtSoundEditor.Name = "m_txtSoundEditor";
            m_txtSoundEditor.PasswordChar = '\0';
            m_txtSoundEditor.ReadOnly = true;
            m_txtSoundEditor.ScrollBars = ScrollBars.None;
            m_txtSoundEditor.SelectedText = "";
            m_txtSoundEditor.SelectionLength = 0;
            m_txtSoundEditor.SelectionStart = 0;
            m_txtSoundEditor.Size = new System.Drawing.Size(247, 19);
            m_txtSoundEditor.TabIndex = 25;
            m_txtSoundEditor.TextAlign = HorizontalAlignment.Left;
            m_txtSoundEditor.WordWrap = true;
            // 
            // m_btnSoundEditor
            // 
            m_btnSoundEditor.ButtonKind = AltoBorderingButton.Kind.Path;
            m_btnSoundEditor.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_btnSoundEditor.Location = new System.Drawing.Point(548, 247);
            m_btnSoundEditor.Name = "m_btnSoundEditor";
            m_btnSoundEditor.Size = new System.Drawing.Size(19, 19);
            m_btnSoundEditor.TabIndex = 26;
            m_btnSoundEditor.Text = "...";
            m_btnSoundEditor.UseVisualStyleBackColor = true;
            // 
            // altoLabel1
            // 
            altoLabel1.Ellipsis = AltoLabel.EllipsisMode.None;
            altoLabel1.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            altoLabel1.ForeColor = System.Drawing.Color.White;
            altoLabel1.Location = new System.Drawing.Point(183, 47);
            altoLabel1.Margin = new System.Windows.Forms.Padding(3);
            altoLabel1.Name = "altoLabel1";
            altoLabel1.Size = new System.Drawing.Size(106, 19);
            altoLabel1.TabIndex = 0;
            altoLabel1.Text = "Alto projects";
            altoLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // altoLabel2
            // 
            altoLabel2.Ellipsis = AltoLabel.EllipsisMode.None;
            altoLabel2.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            altoLabel2.ForeColor = System.Drawing.Color.White;
            altoLabel2.Location = new System.Drawing.Point(183, 72);
            altoLabel2.Margin = new System.Windows.Forms.Padding(3);
            altoLabel2.Name = "altoLabel2";
            altoLabel2.Size = new System.Drawing.Size(106, 19);
            altoLabel2.TabIndex = 3;
            altoLabel2.Text = "Alto reports";
            altoLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // altoLabel3
            // 
            altoLabel3.Ellipsis = AltoLabel.EllipsisMode.None;
            altoLabel3.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            altoLabel3.ForeColor = System.Drawing.Color.White;
            altoLabel3.Location = new System.Drawing.Point(183, 147);
            altoLabel3.Margin = new System.Windows.Forms.Padding(3);
            altoLabel3.Name = "altoLabel3";
            altoLabel3.Size = new System.Drawing.Size(106, 19);
            altoLabel3.TabIndex = 12;
            altoLabel3.Text = "ADX2 projects";
            altoLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // altoLabel6
            // 
            altoLabel6.Ellipsis = AltoLabel.EllipsisMode.None;
            altoLabel6.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            altoLabel6.ForeColor = System.Drawing.Color.White;
            altoLabel6.Location = new System.Drawing.Point(183, 247);
            altoLabel6.Margin = new System.Windows.Forms.Padding(3);
            altoLabel6.Name = "altoLabel6";
            altoLabel6.Size = new System.Drawing.Size(106, 19);
            altoLabel6.TabIndex = 24;
            altoLabel6.Text = "Sound editor";
            altoLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // altoPictureBox1
            // 
            altoPictureBox1.Image = Alto.Properties.Resources.PSFHeaderDefaultFolders;
            altoPictureBox1.Location = new System.Drawing.Point(180, 21);
            altoPictureBox1.Name = "altoPictureBox1";
            altoPictureBox1.Size = new System.Drawing.Size(390, 20);
            altoPictureBox1.TabIndex = 28;
            altoPictureBox1.TabStop = false;
            // 
            // m_picMisc
            // 
            m_picMisc.Image = Alto.Properties.Resources.PSFHeaderMiscellaneous;
            m_picMisc.Location = new System.Drawing.Point(180, 319);
            m_picMisc.Margin = new System.Windows.Forms.Padding(3, 25, 3, 3);
            m_picMisc.Name = "m_picMisc";
            m_picMisc.Size = new System.Drawing.Size(390, 20);
            m_picMisc.TabIndex = 29;
            m_picMisc.TabStop = false;
            // 
            // m_lblAudioBotPath
            // 
            m_lblAudioBotPath.Ellipsis = AltoLabel.EllipsisMode.None;
            m_lblAudioBotPath.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_lblAudioBotPath.ForeColor = System.Drawing.Color.White;
            m_lblAudioBotPath.Location = new System.Drawing.Point(183, 272);
            m_lblAudioBotPath.Margin = new System.Windows.Forms.Padding(3);
            m_lblAudioBotPath.Name = "m_lblAudioBotPath";
            m_lblAudioBotPath.Size = new System.Drawing.Size(106, 19);
            m_lblAudioBotPath.TabIndex = 27;
            m_lblAudioBotPath.Text = "AudioBot";
            m_lblAudioBotPath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_txtAudioBotPath
            // 
            m_txtAudioBotPath.AcceptsReturn = false;
            m_txtAudioBotPath.AccetpsTab = false;
            m_txtAudioBotPath.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            m_txtAudioBotPath.BorderColor1 = System.Drawing.Color.FromArgb(76, 87, 101);
            m_txtAudioBotPath.BorderColor2 = System.Drawing.Color.FromArgb(41, 55, 72);
            m_txtAudioBotPath.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_txtAudioBotPath.ForeColor = System.Drawing.Color.White;
            m_txtAudioBotPath.HideSelection = true;
            m_txtAudioBotPath.Location = new System.Drawing.Point(295, 272);
            m_txtAudioBotPath.MaxLength = 32767;
            m_txtAudioBotPath.Modified = false;
            m_txtAudioBotPath.Multiline = false;
            m_txtAudioBotPath.Name = "m_txtAudioBotPath";
            m_txtAudioBotPath.PasswordChar = '\0';
            m_txtAudioBotPath.ReadOnly = true;
            m_txtAudioBotPath.ScrollBars = ScrollBars.None;
            m_txtAudioBotPath.SelectedText = "";
            m_txtAudioBotPath.SelectionLength = 0;
            m_txtAudioBotPath.SelectionStart = 0;
            m_txtAudioBotPath.Size = new System.Drawing.Size(247, 19);
            m_txtAudioBotPath.TabIndex = 28;
            m_txtAudioBotPath.TextAlign = HorizontalAlignment.Left;
            m_txtAudioBotPath.WordWrap = true;
            // 
            // m_btnAudioBotPath
            // 
            m_btnAudioBotPath.ButtonKind = AltoBorderingButton.Kind.Path;
            m_btnAudioBotPath.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_btnAudioBotPath.Location = new System.Drawing.Point(548, 272);
            m_btnAudioBotPath.Name = "m_btnAudioBotPath";
            m_btnAudioBotPath.Size = new System.Drawing.Size(19, 19);
            m_btnAudioBotPath.TabIndex = 29;
            m_btnAudioBotPath.Text = "...";
            m_btnAudioBotPath.UseVisualStyleBackColor = true;
            // 
            // altoLabel9
            // 
            altoLabel9.Ellipsis = AltoLabel.EllipsisMode.None;
            altoLabel9.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            altoLabel9.ForeColor = System.Drawing.Color.White;
            altoLabel9.Location = new System.Drawing.Point(183, 97);
            altoLabel9.Margin = new System.Windows.Forms.Padding(3);
            altoLabel9.Name = "altoLabel9";
            altoLabel9.Size = new System.Drawing.Size(106, 19);
            altoLabel9.TabIndex = 6;
            altoLabel9.Text = "Audio files";
            altoLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_txtAudioFilesPath
            // 
            m_txtAudioFilesPath.AcceptsReturn = false;
            m_txtAudioFilesPath.AccetpsTab = false;
            m_txtAudioFilesPath.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            m_txtAudioFilesPath.BorderColor1 = System.Drawing.Color.FromArgb(76, 87, 101);
            m_txtAudioFilesPath.BorderColor2 = System.Drawing.Color.FromArgb(41, 55, 72);
            m_txtAudioFilesPath.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_txtAudioFilesPath.ForeColor = System.Drawing.Color.White;
            m_txtAudioFilesPath.HideSelection = true;
            m_txtAudioFilesPath.Location = new System.Drawing.Point(295, 97);
            m_txtAudioFilesPath.MaxLength = 32767;
            m_txtAudioFilesPath.Modified = false;
            m_txtAudioFilesPath.Multiline = false;
            m_txtAudioFilesPath.Name = "m_txtAudioFilesPath";
            m_txtAudioFilesPath.PasswordChar = '\0';
            m_txtAudioFilesPath.ReadOnly = true;
            m_txtAudioFilesPath.ScrollBars = ScrollBars.None;
            m_txtAudioFilesPath.SelectedText = "";
            m_txtAudioFilesPath.SelectionLength = 0;
            m_txtAudioFilesPath.SelectionStart = 0;
            m_txtAudioFilesPath.Size = new System.Drawing.Size(247, 19);
            m_txtAudioFilesPath.TabIndex = 7;
            m_txtAudioFilesPath.TextAlign = HorizontalAlignment.Left;
            m_txtAudioFilesPath.WordWrap = true;
            // 
            // m_btnAudioFiles
            // 
            m_btnAudioFiles.ButtonKind = AltoBorderingButton.Kind.Path;
            m_btnAudioFiles.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_btnAudioFiles.Location = new System.Drawing.Point(548, 97);
            m_btnAudioFiles.Name = "m_btnAudioFiles";
            m_btnAudioFiles.Size = new System.Drawing.Size(19, 19);
            m_btnAudioFiles.TabIndex = 8;
            m_btnAudioFiles.Text = "...";
            m_btnAudioFiles.UseVisualStyleBackColor = true;
            // 
            // m_chkBypassLuancher
            // 
            m_chkBypassLuancher.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_chkBypassLuancher.ForeColor = System.Drawing.Color.White;
            m_chkBypassLuancher.Location = new System.Drawing.Point(180, 371);
            m_chkBypassLuancher.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            m_chkBypassLuancher.MinimumSize = new System.Drawing.Size(0, 13);
            m_chkBypassLuancher.Name = "m_chkBypassLuancher";
            m_chkBypassLuancher.Size = new System.Drawing.Size(178, 20);
            m_chkBypassLuancher.TabIndex = 31;
            m_chkBypassLuancher.Text = "Do not start Project Launcher";
            m_chkBypassLuancher.UseVisualStyleBackColor = true;
            // 
            // m_lblAtomCraftPath
            // 
            m_lblAtomCraftPath.Ellipsis = AltoLabel.EllipsisMode.None;
            m_lblAtomCraftPath.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_lblAtomCraftPath.ForeColor = System.Drawing.Color.White;
            m_lblAtomCraftPath.Location = new System.Drawing.Point(183, 122);
            m_lblAtomCraftPath.Margin = new System.Windows.Forms.Padding(3);
            m_lblAtomCraftPath.Name = "m_lblAtomCraftPath";
            m_lblAtomCraftPath.Size = new System.Drawing.Size(106, 19);
            m_lblAtomCraftPath.TabIndex = 9;
            m_lblAtomCraftPath.Text = "AtomCraft path";
            m_lblAtomCraftPath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_txtAtomCraftPath
            // 
            m_txtAtomCraftPath.AcceptsReturn = false;
            m_txtAtomCraftPath.AccetpsTab = false;
            m_txtAtomCraftPath.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            m_txtAtomCraftPath.BorderColor1 = System.Drawing.Color.FromArgb(76, 87, 101);
            m_txtAtomCraftPath.BorderColor2 = System.Drawing.Color.FromArgb(41, 55, 72);
            m_txtAtomCraftPath.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_txtAtomCraftPath.ForeColor = System.Drawing.Color.White;
            m_txtAtomCraftPath.HideSelection = true;
            m_txtAtomCraftPath.Location = new System.Drawing.Point(295, 122);
            m_txtAtomCraftPath.MaxLength = 32767;
            m_txtAtomCraftPath.Modified = false;
            m_txtAtomCraftPath.Multiline = false;
            m_txtAtomCraftPath.Name = "m_txtAtomCraftPath";
            m_txtAtomCraftPath.PasswordChar = '\0';
            m_txtAtomCraftPath.ReadOnly = true;
            m_txtAtomCraftPath.ScrollBars = ScrollBars.None;
            m_txtAtomCraftPath.SelectedText = "";
            m_txtAtomCraftPath.SelectionLength = 0;
            m_txtAtomCraftPath.SelectionStart = 0;
            m_txtAtomCraftPath.Size = new System.Drawing.Size(247, 19);
            m_txtAtomCraftPath.TabIndex = 10;
            m_txtAtomCraftPath.TextAlign = HorizontalAlignment.Left;
            m_txtAtomCraftPath.WordWrap = true;
            // 
            // m_btnAtomCraftPath
            // 
            m_btnAtomCraftPath.ButtonKind = AltoBorderingButton.Kind.Path;
            m_btnAtomCraftPath.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_btnAtomCraftPath.Location = new System.Drawing.Point(548, 122);
            m_btnAtomCraftPath.Name = "m_btnAtomCraftPath";
            m_btnAtomCraftPath.Size = new System.Drawing.Size(19, 19);
            m_btnAtomCraftPath.TabIndex = 11;
            m_btnAtomCraftPath.Text = "...";
            m_btnAtomCraftPath.UseVisualStyleBackColor = true;
            // 
            // m_lblClipperPath
            // 
            m_lblClipperPath.Ellipsis = AltoLabel.EllipsisMode.None;
            m_lblClipperPath.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_lblClipperPath.ForeColor = System.Drawing.Color.White;
            m_lblClipperPath.Location = new System.Drawing.Point(183, 172);
            m_lblClipperPath.Margin = new System.Windows.Forms.Padding(3);
            m_lblClipperPath.Name = "m_lblClipperPath";
            m_lblClipperPath.Size = new System.Drawing.Size(106, 19);
            m_lblClipperPath.TabIndex = 15;
            m_lblClipperPath.Text = "Clipper path";
            m_lblClipperPath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_txtClipperPath
            // 
            m_txtClipperPath.AcceptsReturn = false;
            m_txtClipperPath.AccetpsTab = false;
            m_txtClipperPath.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            m_txtClipperPath.BorderColor1 = System.Drawing.Color.FromArgb(76, 87, 101);
            m_txtClipperPath.BorderColor2 = System.Drawing.Color.FromArgb(41, 55, 72);
            m_txtClipperPath.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_txtClipperPath.ForeColor = System.Drawing.Color.White;
            m_txtClipperPath.HideSelection = true;
            m_txtClipperPath.Location = new System.Drawing.Point(295, 172);
            m_txtClipperPath.MaxLength = 32767;
            m_txtClipperPath.Modified = false;
            m_txtClipperPath.Multiline = false;
            m_txtClipperPath.Name = "m_txtClipperPath";
            m_txtClipperPath.PasswordChar = '\0';
            m_txtClipperPath.ReadOnly = true;
            m_txtClipperPath.ScrollBars = ScrollBars.None;
            m_txtClipperPath.SelectedText = "";
            m_txtClipperPath.SelectionLength = 0;
            m_txtClipperPath.SelectionStart = 0;
            m_txtClipperPath.Size = new System.Drawing.Size(247, 19);
            m_txtClipperPath.TabIndex = 16;
            m_txtClipperPath.TextAlign = HorizontalAlignment.Left;
            m_txtClipperPath.WordWrap = true;
            // 
            // m_btnClipperPath
            // 
            m_btnClipperPath.ButtonKind = AltoBorderingButton.Kind.Path;
            m_btnClipperPath.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_btnClipperPath.Location = new System.Drawing.Point(548, 172);
            m_btnClipperPath.Name = "m_btnClipperPath";
            m_btnClipperPath.Size = new System.Drawing.Size(19, 19);
            m_btnClipperPath.TabIndex = 17;
            m_btnClipperPath.Text = "...";
            m_btnClipperPath.UseVisualStyleBackColor = true;
            // 
            // m_lblAtomEncoderPath
            // 
            m_lblAtomEncoderPath.Ellipsis = AltoLabel.EllipsisMode.None;
            m_lblAtomEncoderPath.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_lblAtomEncoderPath.ForeColor = System.Drawing.Color.White;
            m_lblAtomEncoderPath.Location = new System.Drawing.Point(183, 197);
            m_lblAtomEncoderPath.Margin = new System.Windows.Forms.Padding(3);
            m_lblAtomEncoderPath.Name = "m_lblAtomEncoderPath";
            m_lblAtomEncoderPath.Size = new System.Drawing.Size(106, 19);
            m_lblAtomEncoderPath.TabIndex = 18;
            m_lblAtomEncoderPath.Text = "AtomEncoder path";
            m_lblAtomEncoderPath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_txtAtomEncoderPath
            // 
            m_txtAtomEncoderPath.AcceptsReturn = false;
            m_txtAtomEncoderPath.AccetpsTab = false;
            m_txtAtomEncoderPath.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            m_txtAtomEncoderPath.BorderColor1 = System.Drawing.Color.FromArgb(76, 87, 101);
            m_txtAtomEncoderPath.BorderColor2 = System.Drawing.Color.FromArgb(41, 55, 72);
            m_txtAtomEncoderPath.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_txtAtomEncoderPath.ForeColor = System.Drawing.Color.White;
            m_txtAtomEncoderPath.HideSelection = true;
            m_txtAtomEncoderPath.Location = new System.Drawing.Point(295, 197);
            m_txtAtomEncoderPath.MaxLength = 32767;
            m_txtAtomEncoderPath.Modified = false;
            m_txtAtomEncoderPath.Multiline = false;
            m_txtAtomEncoderPath.Name = "m_txtAtomEncoderPath";
            m_txtAtomEncoderPath.PasswordChar = '\0';
            m_txtAtomEncoderPath.ReadOnly = true;
            m_txtAtomEncoderPath.ScrollBars = ScrollBars.None;
            m_txtAtomEncoderPath.SelectedText = "";
            m_txtAtomEncoderPath.SelectionLength = 0;
            m_txtAtomEncoderPath.SelectionStart = 0;
            m_txtAtomEncoderPath.Size = new System.Drawing.Size(247, 19);
            m_txtAtomEncoderPath.TabIndex = 19;
            m_txtAtomEncoderPath.TextAlign = HorizontalAlignment.Left;
            m_txtAtomEncoderPath.WordWrap = true;
            // 
            // m_btnAtomEncoderPath
            // 
            m_btnAtomEncoderPath.ButtonKind = AltoBorderingButton.Kind.Path;
            m_btnAtomEncoderPath.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_btnAtomEncoderPath.Location = new System.Drawing.Point(548, 197);
            m_btnAtomEncoderPath.Name = "m_btnAtomEncoderPath";
            m_btnAtomEncoderPath.Size = new System.Drawing.Size(19, 19);
            m_btnAtomEncoderPath.TabIndex = 20;
            m_btnAtomEncoderPath.Text = "...";
            m_btnAtomEncoderPath.UseVisualStyleBackColor = true;
            // 
            // m_lblSofdec2Path
            // 
            m_lblSofdec2Path.Ellipsis = AltoLabel.EllipsisMode.None;
            m_lblSofdec2Path.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_lblSofdec2Path.ForeColor = System.Drawing.Color.White;
            m_lblSofdec2Path.Location = new System.Drawing.Point(183, 222);
            m_lblSofdec2Path.Margin = new System.Windows.Forms.Padding(3);
            m_lblSofdec2Path.Name = "m_lblSofdec2Path";
            m_lblSofdec2Path.Size = new System.Drawing.Size(106, 19);
            m_lblSofdec2Path.TabIndex = 21;
            m_lblSofdec2Path.Text = "Sofdec2 path";
            m_lblSofdec2Path.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_txtSofdec2Path
            // 
            m_txtSofdec2Path.AcceptsReturn = false;
            m_txtSofdec2Path.AccetpsTab = false;
            m_txtSofdec2Path.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            m_txtSofdec2Path.BorderColor1 = System.Drawing.Color.FromArgb(76, 87, 101);
            m_txtSofdec2Path.BorderColor2 = System.Drawing.Color.FromArgb(41, 55, 72);
            m_txtSofdec2Path.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_txtSofdec2Path.ForeColor = System.Drawing.Color.White;
            m_txtSofdec2Path.HideSelection = true;
            m_txtSofdec2Path.Location = new System.Drawing.Point(295, 222);
            m_txtSofdec2Path.MaxLength = 32767;
            m_txtSofdec2Path.Modified = false;
            m_txtSofdec2Path.Multiline = false;
            m_txtSofdec2Path.Name = "m_txtSofdec2Path";
            m_txtSofdec2Path.PasswordChar = '\0';
            m_txtSofdec2Path.ReadOnly = true;
            m_txtSofdec2Path.ScrollBars = ScrollBars.None;
            m_txtSofdec2Path.SelectedText = "";
            m_txtSofdec2Path.SelectionLength = 0;
            m_txtSofdec2Path.SelectionStart = 0;
            m_txtSofdec2Path.Size = new System.Drawing.Size(247, 19);
            m_txtSofdec2Path.TabIndex = 22;
            m_txtSofdec2Path.TextAlign = HorizontalAlignment.Left;
            m_txtSofdec2Path.WordWrap = true;
            // 
            // m_btnSofdec2Path
            // 
            m_btnSofdec2Path.ButtonKind = AltoBorderingButton.Kind.Path;
            m_btnSofdec2Path.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_btnSofdec2Path.Location = new System.Drawing.Point(548, 222);
            m_btnSofdec2Path.Name = "m_btnSofdec2Path";
            m_btnSofdec2Path.Size = new System.Drawing.Size(19, 19);
            m_btnSofdec2Path.TabIndex = 23;
            m_btnSofdec2Path.Text = "...";
            m_btnSofdec2Path.UseVisualStyleBackColor = true;
            // 
            // CriwareProgramSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            CancelButton = altoButton2;
            this.ClientSize = new System.Drawing.Size(590, 446);
            this.Controls.Add(m_btnSofdec2Path);
            this.Controls.Add(m_txtSofdec2Path);
            this.Controls.Add(m_lblSofdec2Path);
            this.Controls.Add(m_btnAtomEncoderPath);
            this.Controls.Add(m_txtAtomEncoderPath);
            this.Controls.Add(m_lblAtomEncoderPath);
            this.Controls.Add(m_btnClipperPath);
            this.Controls.Add(m_txtClipperPath);
            this.Controls.Add(m_lblClipperPath);
            this.Controls.Add(m_btnAtomCraftPath);
            this.Controls.Add(m_txtAtomCraftPath);
            this.Controls.Add(m_lblAtomCraftPath);
            this.Controls.Add(m_chkBypassLuancher);
            this.Controls.Add(m_btnAudioFiles);
            this.Controls.Add(m_txtAudioFilesPath);
            this.Controls.Add(altoLabel9);
            this.Controls.Add(m_btnAudioBotPath);
            this.Controls.Add(m_txtAudioBotPath);
            this.Controls.Add(m_lblAudioBotPath);
            this.Controls.Add(m_picMisc);
            this.Controls.Add(altoPictureBox1);
            this.Controls.Add(altoLabel6);
            this.Controls.Add(altoLabel3);
            this.Controls.Add(altoLabel2);
            this.Controls.Add(altoLabel1);
            this.Controls.Add(m_btnSoundEditor);
            this.Controls.Add(m_txtSoundEditor);
            this.Controls.Add(m_btnAdx2Projects);
            this.Controls.Add(m_txtAdx2Projects);
            this.Controls.Add(m_checkOpenLastProject);
            this.Controls.Add(altoButton2);
            this.Controls.Add(altoButton1);
            this.Controls.Add(m_btnAltoReports);
            this.Controls.Add(m_txtAltoReports);
            this.Controls.Add(m_btnAltoDefualtProject);
            this.Controls.Add(m_txtAltoProjects);
            this.DoubleBuffered = true;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CriwareProgramSettingForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ProgramSettingForm";
            ((System.ComponentModel.ISupportInitialize)altoPictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)m_picMisc).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Generated member variables
        private IContainer components = null;
        private AltoTextBox m_txtAltoProjects;
        private AltoBorderingButton m_btnAltoDefualtProject;
        private AltoTextBox m_txtAltoReports;
        private AltoBorderingButton m_btnAltoReports;
        /// <summary>
        /// altoButton1 closes the dialog with DialogResult.OK. altoButton2 closes it with Cancel
        /// and is also the form's CancelButton, so Escape cancels too.
        /// </summary>
        private AltoButton altoButton1;
        private AltoButton altoButton2;
        /// <summary>
        /// This check box is read through OpenLastProjectAtStartup.
        /// </summary>
        private AltoCheckBox m_checkOpenLastProject;
        private AltoTextBox m_txtAdx2Projects;
        private AltoBorderingButton m_btnAdx2Projects;
        private AltoTextBox m_txtSoundEditor;
        private AltoBorderingButton m_btnSoundEditor;
        private AltoLabel altoLabel1;
        private AltoLabel altoLabel2;
        private AltoLabel altoLabel3;
        private AltoLabel altoLabel6;
        private AltoPictureBox altoPictureBox1;
        private AltoPictureBox m_picMisc;
        private AltoLabel m_lblAudioBotPath;
        private AltoTextBox m_txtAudioBotPath;
        private AltoBorderingButton m_btnAudioBotPath;
        private AltoLabel altoLabel9;
        private AltoTextBox m_txtAudioFilesPath;
        private AltoBorderingButton m_btnAudioFiles;
        /// <summary>
        /// This check box backs BypassProjectLuancher.
        /// </summary>
        private AltoCheckBox m_chkBypassLuancher;
        private AltoLabel m_lblAtomCraftPath;
        private AltoTextBox m_txtAtomCraftPath;
        private AltoBorderingButton m_btnAtomCraftPath;
        private AltoLabel m_lblClipperPath;
        private AltoTextBox m_txtClipperPath;
        private AltoBorderingButton m_btnClipperPath;
        private AltoLabel m_lblAtomEncoderPath;
        private AltoTextBox m_txtAtomEncoderPath;
        private AltoBorderingButton m_btnAtomEncoderPath;
        private AltoLabel m_lblSofdec2Path;
        private AltoTextBox m_txtSofdec2Path;
        private AltoBorderingButton m_btnSofdec2Path;
        #endregion
    }
}
