/*
 * Runs a modal dialog that collects the rules for removing files from a folder and keeps them in
 * one static settings object shared by every instance of the form. On load the saved settings are
 * pushed into the controls, and the OK button stays disabled until a folder is chosen and at least
 * one removal rule is ticked. Clicking OK copies the controls back into the settings, validates
 * them, and lists the candidate files. Any failure sets an error flag, which makes OnClosing veto
 * the close that the button's DialogResult requests, so the dialog stays open.
 */
namespace Alto
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using Alto.Controls;

    #endregion

    public partial class FilesRemoverForm : AltoFormBase
    {
        /// <summary>
        /// Plain field bag read by the caller after the dialog closes; it holds no behaviour of its
        /// own.
        /// </summary>
        public class FilesRemoverSettings
        {
            /// <summary>
            /// Null by default, so the folder box starts empty and OK stays disabled until a folder
            /// is browsed.
            /// </summary>
            public string Folder = null;

            public bool CheckSubfolders = false;

            public bool RemoveQuietFiles = false;

            /// <summary>
            /// Decibels, per the unit label; the designer limits the matching numeric box to
            /// -96..0, so a loaded value is expected in that range.
            /// </summary>
            public float SilenceThreshold = -56;

            public bool RemoveShortFiles = false;

            /// <summary>
            /// Seconds, per the unit label; the matching numeric box accepts 0..1.
            /// </summary>
            public float MaxDuration = 0.20f;

            public bool RemoveNonAudioFiles = false;

            public bool BackupFiles = false;

            public string BackupFolder = "";

            /// <summary>
            /// Stays null until an accepted OK click fills it with every file found under Folder.
            /// </summary>
            public string[] Files = null;

            /// <summary>
            /// True only when the user confirmed continuing although at least one listed file
            /// belongs to the open project.
            /// </summary>
            public bool RequiresResync = false;
        }

        /// <summary>
        /// Static, so values accepted in one dialog are shown again the next time the form is
        /// opened in the same process.
        /// </summary>
        private static FilesRemoverSettings m_settings = new FilesRemoverSettings();

        /// <summary>
        /// Set by a failed OK click and read by OnClosing; Cancel clears it so the dialog can
        /// close.
        /// </summary>
        private bool m_bHasErrorSettings = false;

        public FilesRemoverSettings Settings
        {
            get { return m_settings; }
        }

        public FilesRemoverForm()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Walks only the form's top-level controls, which is where the designer places every
            // checkbox.
            foreach (Control ctrl in Controls)
            {
                Control baseCtrl = (ctrl as Control);
                if (baseCtrl != null)
                {
                    baseCtrl.ForeColor = System.Drawing.Color.White;
                }

                AltoCheckBox chk = (ctrl as AltoCheckBox);
                if (chk != null)
                {
                    // Ticking any top-level checkbox re-evaluates whether OK may be enabled.
                    chk.CheckedChanged += new EventHandler(chk_CheckedChanged);
                    chk.EnabledChanged += new EventHandler(chk_EnabledChanged);
                }
            }


            // Overrides the OK kind set in the designer.
            m_btnOk.Kind = AltoButton.ButtonKind.Remove;

            // Runs after the handlers are attached, so the state loaded into the checkboxes flows
            // through the same handlers.
            SetFilesRemoverSettings();

            SetHeaderCheckboxGroup(m_picFilesToRemove,
                new AltoCheckBox[] { m_chkCheckSubfolders, m_chkRemoveQuietFiles, m_chkRemoveShortFiles, m_chkRemoveNonAudioFiles });

            SetHeaderCheckboxGroup(m_picBackupFiles, new AltoCheckBox[] { m_chkEnableBackup });

            // Called last so the OK state reflects the values just loaded from the settings.
            EnableProcessButton();

            base.OnLoad(e);
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (m_bHasErrorSettings)
            {
                // Keeps the dialog open when validation on OK failed, including when the user
                // cancelled the project prompt.
                e.Cancel = true;
            }

            base.OnClosing(e);
        }

        private void SetFilesRemoverSettings()
        {
            m_txtFolder.Text = m_settings.Folder;
            m_txtFolder.BackColor = this.BackColor;
            m_chkCheckSubfolders.Checked = m_settings.CheckSubfolders;
            m_chkRemoveQuietFiles.Checked = m_settings.RemoveQuietFiles;
            m_chkRemoveShortFiles.Checked = m_settings.RemoveShortFiles;
            m_chkRemoveNonAudioFiles.Checked = m_settings.RemoveNonAudioFiles;
            m_numSilenceThreshold.Value = m_settings.SilenceThreshold;
            m_numMaximumDuration.Value = m_settings.MaxDuration;
            m_txtBackupFolder.Text = m_settings.BackupFolder;
            m_txtBackupFolder.BackColor = this.BackColor;
            m_chkEnableBackup.Checked = m_settings.BackupFiles;

            // The handlers ignore their arguments; calling them directly syncs the dependent
            // controls with the loaded values without relying on a change event.
            m_chkRemoveQuietFiles_CheckedChanged(null, null);
            m_chkRemoveShortFiles_CheckedChanged(null, null);
            m_chkEnableBackup_CheckedChanged(null, null);
        }

        private void EnableProcessButton()
        {
            // Only the three removal rules count; "Check subfolders" alone does not. For example,
            // with a folder chosen and only subfolders ticked, OK stays disabled.
            bool bOneChecked = (new List<AltoCheckBox>(new AltoCheckBox[] { m_chkRemoveNonAudioFiles, m_chkRemoveQuietFiles, m_chkRemoveShortFiles })).Exists(delegate(AltoCheckBox chk)
            {
                return chk.Checked;
            });

            // The folder box is read-only, so its text changes only here through settings or the
            // browse button.
            bool bFolderValid = !string.IsNullOrWhiteSpace(m_txtFolder.Text);

            m_btnOk.Enabled = bOneChecked && bFolderValid;
        }

        private void m_chkRemoveQuietFiles_CheckedChanged(object sender, EventArgs e)
        {
            bool bEnable = m_chkRemoveQuietFiles.Checked;

            // The label, unit and number box are toggled together; the labels are also greyed
            // because their colour is set explicitly elsewhere.
            m_lblSilenceThreshold.Enabled = bEnable;
            m_lblSilenceThresholdUnit.Enabled = bEnable;
            m_numSilenceThreshold.Enabled = bEnable;

            m_lblSilenceThreshold.ForeColor = bEnable ? System.Drawing.Color.White : System.Drawing.Color.Gray;
            m_lblSilenceThresholdUnit.ForeColor = bEnable ? System.Drawing.Color.White : System.Drawing.Color.Gray;

            // Repaints at once so the colour change is visible without waiting for another paint.
            this.Refresh();
        }

        private void m_chkRemoveShortFiles_CheckedChanged(object sender, EventArgs e)
        {
            bool bEnable = m_chkRemoveShortFiles.Checked;

            m_lblMaximumDuration.Enabled = bEnable;
            m_lblMaximumDurationUnit.Enabled = bEnable;
            m_numMaximumDuration.Enabled = bEnable;

            m_lblMaximumDuration.ForeColor = bEnable ? System.Drawing.Color.White : System.Drawing.Color.Gray;
            m_lblMaximumDurationUnit.ForeColor = bEnable ? System.Drawing.Color.White : System.Drawing.Color.Gray;

            this.Refresh();
        }

        private void m_chkEnableBackup_CheckedChanged(object sender, EventArgs e)
        {
            bool bEnable = m_chkEnableBackup.Checked;

            m_lblBackupFolder.Enabled = bEnable;
            m_txtBackupFolder.Enabled = bEnable;
            m_btnBrowseBackupFolder.Enabled = bEnable;

            m_lblBackupFolder.ForeColor = bEnable ? System.Drawing.Color.White : System.Drawing.Color.Gray;

            this.Refresh();
        }

        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            EnableProcessButton();
        }

        private void chk_EnabledChanged(object sender, EventArgs e)
        {
            AltoCheckBox chk = (sender as AltoCheckBox);

            if (chk != null)
            {
                // Keeps a checkbox's text colour in step with its enabled state, since OnLoad
                // forced every control to white.
                chk.ForeColor = chk.Enabled ? System.Drawing.Color.White : System.Drawing.Color.Gray;
            }
        }

        private void m_btnOk_Click(object sender, EventArgs e)
        {
            m_bHasErrorSettings = false;

            // Settings are copied before validation, so values entered in a failed attempt are
            // still kept in the static object.
            m_settings.Folder = m_txtFolder.Text;
            m_settings.CheckSubfolders = m_chkCheckSubfolders.Checked;
            m_settings.RemoveQuietFiles = m_chkRemoveQuietFiles.Checked;
            m_settings.RemoveShortFiles = m_chkRemoveShortFiles.Checked;
            m_settings.RemoveNonAudioFiles = m_chkRemoveNonAudioFiles.Checked;
            m_settings.SilenceThreshold = (float)m_numSilenceThreshold.Value;
            m_settings.MaxDuration = (float)m_numMaximumDuration.Value;
            m_settings.BackupFiles = m_chkEnableBackup.Checked;
            m_settings.BackupFolder = m_txtBackupFolder.Text;

            // Folder
            if (string.IsNullOrWhiteSpace(m_settings.Folder))
            {
                AltoMessageBox.Show("You need to select the folder to check.",
                    AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                m_bHasErrorSettings = true;
                return;
            }

            // Backup Folder
            if (m_settings.BackupFiles && string.IsNullOrWhiteSpace(m_settings.BackupFolder))
            {
                AltoMessageBox.Show("You need to select a folder for the backup of the removed files.",
                    AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                m_bHasErrorSettings = true;
                return;
            }

            // Files to remove
            if (!m_settings.RemoveShortFiles && !m_settings.RemoveQuietFiles && !m_settings.RemoveNonAudioFiles)
            {
                AltoMessageBox.Show("No files to remove have been selected.",
                    AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                m_bHasErrorSettings = true;
                return;
            }

            // Backup Folder not in Folder for check folder
            if (m_settings.BackupFiles && m_settings.BackupFolder.Contains(m_settings.Folder))
            {
                AltoMessageBox.Show("The backup folder cannot be located in the folder you want to check.",
                    AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                m_bHasErrorSettings = true;
                return;
            }

            try
            {
                // The "*.*" pattern with AllDirectories returns full paths of every file in the
                // tree; TopDirectoryOnly limits it to the folder itself.
                m_settings.Files = Directory.GetFiles(m_settings.Folder, "*.*", m_settings.CheckSubfolders ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
            }
            catch (Exception ex)
            {
                // Only access and I/O failures, such as a missing directory, are shown to the
                // user; any other exception is rethrown with its stack intact.
                if (!(ex is UnauthorizedAccessException) && !(ex is IOException))
                {
                    throw;
                }

                AltoMessageBox.Show("The folder to check could not be read.\n" + ex.Message,
                    AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                m_bHasErrorSettings = true;
                return;
            }

            // If a project is open, check whether files to be processed belong to it
            m_settings.RequiresResync = false;
            if (Globals.Project != null)
            {
                List<string> allFiles = Globals.Project.GetAllFiles();
                bool bFilesFound = false;
                foreach (string s in m_settings.Files)
                {
                    // List.Contains compares strings exactly, so a path counts as a project file
                    // only when it matches the project's entry character for character.
                    if (allFiles.Contains(s))
                    {
                        bFilesFound = true;
                        // One match is enough to ask the question, so the scan stops there.
                        break;
                    }
                }

                if (bFilesFound)
                {
                    if (AltoMessageBox.Show("One or more files are part of the current project. Do you want to continue?\n(Some files may be removed, in which case the project will be re-synchronized).",
                        AltoMessageBox.AltoMessageBoxButtons.OKCancel, AltoMessageBox.AltoMessageBoxIcon.Cross) == DialogResult.Cancel)
                    {
                        // Cancelling the prompt keeps the dialog open for further changes rather
                        // than closing it with Cancel.
                        m_bHasErrorSettings = true;
                        return;
                    }
                    m_settings.RequiresResync = true;
                }
            }
        }

        private void m_btnBrowseFolder_Click(object sender, EventArgs e)
        {
            string sPath = m_txtFolder.Text;
            // The dialog starts from the current text, and the box is only updated when a folder
            // was actually chosen.
            if (MainForm.SelectFolder(ref sPath))
            {
                m_txtFolder.Text = sPath;
            }

            // Re-evaluated here because the folder box cannot be edited directly, so no other
            // event reports the change.
            EnableProcessButton();
        }

        private void m_btnBrowseBackupFolder_Click(object sender, EventArgs e)
        {
            string sPath = m_txtBackupFolder.Text;
            // The backup folder does not affect the OK state, so no re-evaluation follows.
            if (MainForm.SelectFolder(ref sPath))
            {
                m_txtBackupFolder.Text = sPath;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Clears any error left by an earlier OK attempt so OnClosing lets the Cancel close go
            // through.
            m_bHasErrorSettings = false;
        }
    }
}
