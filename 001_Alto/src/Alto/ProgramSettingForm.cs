/*
 * Settings dialog for default folders, two external executables and two startup flags. The
 * constructor copies the current values from Globals.Settings into the controls, and the public
 * properties read or overwrite what those controls show. OnLoad restyles the direct child controls
 * and attaches the browse handlers. Nine "..." buttons open a folder picker through
 * MainForm.SelectFolder, and the sound editor and AudioBot buttons open file dialogs instead. The
 * path text boxes are read-only, so these pickers and the property setters are the only ways their
 * text changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Alto.Controls;
using Alto.Properties;

namespace Alto
{
    public partial class ProgramSettingForm : AltoFormBase
    {
        /// <summary>
        /// Each path property reads or writes the text box directly, with no copy kept. Setting one
        /// after construction replaces the value loaded from Globals.Settings.
        /// </summary>
        public string AltoProjectsPath
        {
            get
            {
                return m_txtAltoProjects.Text;
            }
            set
            {
                m_txtAltoProjects.Text = value;
            }
        }

        public string AltoReportsPath
        {
            get
            {
                return m_txtAltoReports.Text;
            }
            set
            {
                m_txtAltoReports.Text = value;
            }
        }

        /// <summary>
        /// Getter only. The checkbox starts from Globals.Settings.ReloadLastProject, and after that
        /// only the user can change it.
        /// </summary>
        public bool OpenLastProjectAtStartup
        {
            get
            {
                return m_checkOpenLastProject.Checked;
            }
        }

        public string ADX2ProjectsFolderPath
        {
            get
            {
                return m_txtAdx2Projects.Text;
            }
            set
            {
                m_txtAdx2Projects.Text = value;
            }
        }

        public string FMODProjectsFolderPath
        {
            get
            {
                return m_txtFmodPorjcects.Text;
            }
            set
            {
                m_txtFmodPorjcects.Text = value;
            }
        }

        public string WwiseProjectsFolderPath
        {
            get
            {
                return m_txtWwiseProjects.Text;
            }
            set
            {
                m_txtWwiseProjects.Text = value;
            }
        }

        public string FabricXMLsFolderPath
        {
            get
            {
                return m_txtFabricXmls.Text;
            }
            set
            {
                m_txtFabricXmls.Text = value;
            }
        }

        public string UnityProjectsFolderPath
        {
            get
            {
                return m_txtUnityProjects.Text;
            }
            set
            {
                m_txtUnityProjects.Text = value;
            }
        }

        public string FaceFXActorsFolderPath
        {
            get
            {
                return m_txtFaceFXActors.Text;
            }
            set
            {
                m_txtFaceFXActors.Text = value;
            }
        }

        public string SoundEditorPath

        {
            get
            {
                return m_txtSoundEditor.Text;
            }

            set
            {
                m_txtSoundEditor.Text = value;
            }
        }

        public string AudioBotPath
        {
            get
            {
                return m_txtAudioBotPath.Text;
            }

            set
            {
                m_txtAudioBotPath.Text = value;
            }
        }

        public string AudioFiles
        {
            get
            {
                return m_txtAudioFilesPath.Text;
            }

            set
            {
                m_txtAudioFilesPath.Text = value;
            }
        }
        /// <summary>
        /// Getter only, like OpenLastProjectAtStartup. It starts from
        /// Globals.Settings.BypassLauncher.
        /// </summary>
        public bool BypassProjectLuancher
        {
            get
            {
                return m_chkBypassLuancher.Checked;
            }
        }



        /// <summary>
        /// InitializeComponent has to run first, because it creates every control that the
        /// assignments below write to.
        /// </summary>
        public ProgramSettingForm()
        {
            InitializeComponent();

            IconImage = Resources.LeftIconProgramSettingForm;

            m_txtAltoProjects.Text = Globals.Settings.AltoProjectsPath;
            m_txtAltoReports.Text = Globals.Settings.AltoReportPath;
            m_txtAdx2Projects.Text = Globals.Settings.ADX2ProjectsPath;
            m_txtFmodPorjcects.Text = Globals.Settings.FMODProjectsPath;
            m_txtWwiseProjects.Text = Globals.Settings.WwiseProjectsPath;
            m_txtFabricXmls.Text = Globals.Settings.FabricXMLsPath;
            m_txtUnityProjects.Text = Globals.Settings.UnityProjectsPath;
            m_txtAudioBotPath.Text = Globals.Settings.AudioBotPath;
            m_txtAudioFilesPath.Text = Globals.Settings.AudioFiles;
            m_txtFaceFXActors.Text = Globals.Settings.FaceFXActors;
            m_txtSoundEditor.Text = Globals.Settings.SoundEditorPath;

            m_checkOpenLastProject.Checked = Globals.Settings.ReloadLastProject;
            m_chkBypassLuancher.Checked = Globals.Settings.BypassLauncher;
        }

        protected override void OnLoad(EventArgs e)
        {
            // The helpers run before base.OnLoad, so anything that handles the Load event already
            // sees restyled controls with their handlers attached.
            SetTextBoxBackColor();
            SetButtonMouseUpEvent();
            SetLabelForeColor();
            // These two buttons get file pickers. SetButtonMouseUpEvent leaves them out, so each
            // button opens only one dialog.
            m_btnSoundEditor.MouseUp += m_btnSoundEditor_MouseUp;
            m_btnAudioBotPath.MouseUp += m_btnAudioBotPath_MouseUp;

            base.OnLoad(e);
        }

        /// <summary>
        /// Only direct children of the form are visited, so a text box nested in a panel would keep
        /// the BackColor set by the designer.
        /// </summary>
        private void SetTextBoxBackColor()
        {
            foreach(var control in this.Controls)
            {
                var txtBox = control as AltoTextBox;
                if (txtBox != null)
                {
                    txtBox.BackColor = this.BackColor;
                }
            }
        }

        /// <summary>
        /// Every other AltoBorderingButton on the form gets the folder-picker handler. The
        /// exclusion check compares the buttons by identity.
        /// </summary>
        private void SetButtonMouseUpEvent()
        {
            foreach (var control in this.Controls)
            {
                var btn = control as AltoBorderingButton;
                if (btn != null && !btn.Equals(m_btnSoundEditor) && !btn.Equals(m_btnAudioBotPath))
                {
                    btn.MouseUp += ShowFolderBrowserDialogButton_MouseUp;
                }
            }
        }

        /// <summary>
        /// This overrides whatever ForeColor each label had, so a label colour set in the designer
        /// has no effect once the form loads.
        /// </summary>
        private void SetLabelForeColor()
        {
            foreach (var control in this.Controls)
            {
                var lbl = control as AltoLabel;
                if(lbl != null)
                {
                    lbl.ForeColor = Color.White;
                }
            }
        }
            
        /// <summary>
        /// Finds the text box that belongs to the clicked button. Every button attached by
        /// SetButtonMouseUpEvent needs a branch here, because otherwise targetTextBox stays null
        /// when the next step reads its Text.
        /// </summary>
        private void ShowFolderBrowserDialogButton_MouseUp(object sender, MouseEventArgs e)
        {
            AltoTextBox targetTextBox = null;
            if (sender.Equals(m_btnAdx2Projects))
            {
                targetTextBox = m_txtAdx2Projects;
            }
            else if (sender.Equals(m_btnAltoDefualtProject))
            {
                targetTextBox = m_txtAltoProjects;
            }
            else if (sender.Equals(m_btnAltoReports))
            {
                targetTextBox = m_txtAltoReports;
            }
            else if (sender.Equals(m_btnFmodProjects))
            {
                targetTextBox = m_txtFmodPorjcects;
            }
            else if (sender.Equals(m_btnWwiseProjects))
            {
                targetTextBox = m_txtWwiseProjects;
            }
            else if (sender.Equals(m_btnFabricXmls))
            {
                targetTextBox = m_txtFabricXmls;
            }
            else if (sender.Equals(m_btnUnityProjects))
            {
                targetTextBox = m_txtUnityProjects;
            }
            else if (sender.Equals(m_btnAudioFiles))
            {
                targetTextBox = m_txtAudioFilesPath;
            }
            else if (sender.Equals(m_btnFaceFXActors))
            {
                targetTextBox = m_txtFaceFXActors;
            }

            // The current text goes in by ref as the starting folder. The text box is updated only
            // when SelectFolder returns true, so cancelling keeps the old path.
            string folderPath = targetTextBox.Text; 
            if (MainForm.SelectFolder(ref folderPath))
            {
                targetTextBox.Text = folderPath;
            }
        }

        /// <summary>
        /// Lets the user choose a single file, by default an .exe, for the sound editor path.
        /// </summary>
        private void m_btnSoundEditor_MouseUp(object sender, MouseEventArgs e)
        {
            using (var dialog = new OpenFileDialog())
            {
                dialog.Multiselect = false;
                dialog.Filter = "Executable|*.exe|All files|*.*";

                // If the stored path names a file that exists, the dialog opens in that file's
                // folder. For example, "C:\Tools\editor.exe" opens in "C:\Tools". A missing or
                // empty path falls back to Program Files.
                if (File.Exists(m_txtSoundEditor.Text))
                {
                    dialog.InitialDirectory = Path.GetDirectoryName(m_txtSoundEditor.Text);
                }
                else
                {
                    dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                }

                // The chosen full file name replaces the text only when the user confirms.
                // Cancelling leaves it unchanged.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    m_txtSoundEditor.Text = dialog.FileName;
                }
            }
        }

        private void m_btnAudioBotPath_MouseUp(object sender, MouseEventArgs e)
        {
            using (var dialog = new OpenFileDialog())
            {
                dialog.Multiselect = false;
                // This filter accepts only files named exactly AudioBot.exe and offers no "All
                // files" option.
                dialog.Filter = "AudioBot executable|AudioBot.exe";

                // There is no fallback folder here. When the stored path does not exist, the
                // dialog opens at its own default location.
                if (File.Exists(m_txtAudioBotPath.Text))
                {
                    dialog.InitialDirectory = Path.GetDirectoryName(m_txtAudioBotPath.Text);
                }

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    m_txtAudioBotPath.Text = dialog.FileName;
                }
            }
        }
    }
}
