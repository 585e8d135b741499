/*
 * Dialog for setting up a new Sofdec2 source project. The user picks a root folder with the folder
 * button, or it comes from a file path held in Tag. The folder is checked by Sofdec2Project's
 * static check, using the current states of the three check boxes. A Valid result fills the
 * reference-language combo and enables OK; every other handled state shows a message and resets
 * the combo and OK. GetSourceProject then builds a Sofdec2Project from the path, the combo
 * entries, the check boxes and the stored count, and gathers its sound files. Ticking or clearing
 * any check box re-runs the folder check on the current path.
 */
using System;
using System.Windows.Forms;

using Alto.Controls;

namespace Alto
{
    public partial class SofdecProjectSettingsForm : AltoFormBase, INewProjectSettingsForm
    {
        #region Internal Data

        /// <summary>
        /// Stays -1 until a folder passes the check, then holds the count it reported. A later
        /// failing folder leaves the old value in place.
        /// </summary>
        private int m_numberOfSoundFilesOfLanguage = -1;
        /// <summary>
        /// Empty until a folder is reported Valid, since only that case writes the text box.
        /// </summary>
        public string SpecificPath
        {
            get { return m_txtRootFolder.Text; }
        }

        #endregion

        #region Constructor

        public SofdecProjectSettingsForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Events

        /// <summary>
        /// The check boxes are set up before the drag-drop path is applied, because the folder
        /// check reads their states.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            IconImage = Alto.Properties.Resources.Sofdec2Selected;

            // Project path
            m_lblRootFolder.ForeColor = System.Drawing.Color.White;
            m_txtRootFolder.BackColor = this.BackColor;
            m_btnRootFolder.Click += new EventHandler(m_btnRootFolder_Click);

            // Tick boxes
            SetUpCheckBoxes();

            // Reference language
            SetUpReferenceLanguageComboBox();
            // OK stays disabled until AfterSelectedRootFolder sees a Valid folder.
            m_btnOk.Enabled = false;

            this.CancelButton = m_btnCancel;

            // Tag has to be set before the form loads for a dropped file to be used.
            SetProjectPathFromDragDrop();

            base.OnLoad(e);
        }

        #endregion

        #region INewProjectSettingsForm

        public Alto.Data.SourceProject GetSourceProject()
        {
            // The combo entries become the project's languages, so the list is empty if no folder
            // was accepted. GetAllSoundFiles runs only after every setting has been copied onto
            // the project.
            Alto.Data.Sofdec2Project sfd2Project = new Alto.Data.Sofdec2Project(m_txtRootFolder.Text);

            // Reference language
            sfd2Project.ReferenceLanguage = m_cmbRefLanguage.SelectedText;

            // Languages
            foreach (string language in m_cmbRefLanguage.Items)
            {
                sfd2Project.Languages.Add(language);
            }

            sfd2Project.CheckAllDirectories = m_chkUseSubfolder.Checked;
            sfd2Project.ProcessSfd2encprojh264 = m_chksfd2encprojh264.Checked;
            sfd2Project.ProcessSfd2ewproj = m_chksfd2ewproj.Checked;
            sfd2Project.NumberOfSoundFilesOfLanguage = m_numberOfSoundFilesOfLanguage;

            // Gather the data !
            sfd2Project.GetAllSoundFiles();

            return sfd2Project;
        }

        public void SetProjectPathFromDragDrop()
        {
            // Tag must name an existing file. Its directory, not the file itself, is used as the
            // root folder, so a Tag of "dir/sub/file.ext" checks "dir/sub".
            if (this.Tag != null && !String.IsNullOrEmpty(this.Tag.ToString()) && System.IO.File.Exists(this.Tag.ToString()))
            {
                AfterSelectedRootFolder(System.IO.Path.GetDirectoryName(this.Tag.ToString()));
            }
        }

        #endregion

        #region Utils

        private void SetUpCheckBoxes()
        {
            // Checkboxes  
            foreach (Control control in this.Controls)
            {
                // Only the form's direct children are scanned, and the three check boxes sit
                // there.
                AltoCheckBox checkBox = control as AltoCheckBox;
                if (checkBox != null)
                {
                    // Checked is set before the handler is attached, so setting up the boxes does
                    // not start a folder check.
                    checkBox.Checked = true;
                    checkBox.ForeColor = System.Drawing.Color.White;
                    checkBox.CheckedChanged += chk_CheckedChanged;
                }
            }
        }

        private void SetUpReferenceLanguageComboBox()
        {
            // Reference language
            m_lblRefLanguage.ForeColor = System.Drawing.Color.Gray;
            m_cmbRefLanguage.ForeColor = System.Drawing.Color.Gray;
            // Clears the selection before the items, leaving a greyed, empty, disabled combo.
            m_cmbRefLanguage.SelectedIndex = AltoComboBox.NON_SELECTED_INDEX;
            m_cmbRefLanguage.Items.Clear();
            m_cmbRefLanguage.Enabled = false;

            this.Refresh();
        }

        /// <summary>
        /// The count starts at 0 and is filled through ref by the check. On Valid, a count of 3
        /// gives three entries from GetLanguageName(0), (1) and (2), with index 0 selected. On the
        /// failure states, the text box keeps its previous path while OK is disabled. A state not
        /// listed in the switch changes nothing.
        /// </summary>
        private void AfterSelectedRootFolder(string rootFolder)
        {
            int numberOfSoundFilesOfLanguage = 0;

            Alto.Data.Sofdec2Project.RootFolderState state = Alto.Data.Sofdec2Project.CheckAllSofdecProjectInUnderRootFolderHaveSameNumberOfSoundFiles(rootFolder, m_chkUseSubfolder.Checked, m_chksfd2ewproj.Checked, m_chksfd2encprojh264.Checked, ref numberOfSoundFilesOfLanguage);

            switch (state)
            {
                case Alto.Data.Sofdec2Project.RootFolderState.Valid:
                    {
                        // Store what need to be stored

                        // Root Folder
                        m_txtRootFolder.Text = rootFolder;

                        // Reference language
                        m_cmbRefLanguage.Items.Clear();
                        for (int i = 0; i < numberOfSoundFilesOfLanguage; i++)
                        {
                            m_cmbRefLanguage.Items.Add(Data.Sofdec2Project.GetLanguageName(i));
                        }
                        m_cmbRefLanguage.SelectedIndex = 0;
                        m_cmbRefLanguage.Enabled = true;

                        // All done
                        m_cmbRefLanguage.ForeColor = System.Drawing.Color.White;
                        m_lblRefLanguage.ForeColor = System.Drawing.Color.White;
                        m_numberOfSoundFilesOfLanguage = numberOfSoundFilesOfLanguage;

                        this.Refresh();
                        m_btnOk.Enabled = true;

                        break;
                    }
                case Alto.Data.Sofdec2Project.RootFolderState.NoSofdecProejcts:
                    {
                        AltoMessageBox.Show("Alto could not find any project for the Sofdec2 Encoding Wizard in this folder.", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);
                        SetUpReferenceLanguageComboBox();
                        m_btnOk.Enabled = false;
                        break;
                    }
                case Alto.Data.Sofdec2Project.RootFolderState.NotSameNumberOfAudioFiles:
                    {
                        AltoMessageBox.Show("The Sofdec2 Encoding Wizard projects in this folder do not reference the same number of audio files.", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);
                        SetUpReferenceLanguageComboBox();
                        m_btnOk.Enabled = false;
                        break;
                    }
                case Alto.Data.Sofdec2Project.RootFolderState.NoSoundFilesInFirstSofdecProjectFile:
                    {
                        AltoMessageBox.Show("The first Sofdec2 Encoding Wizard project found in this folder does not reference any audio file.", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);
                        SetUpReferenceLanguageComboBox();
                        m_btnOk.Enabled = false;
                        break;
                    }
            }
        }

        #endregion

        #region Methods

        #region Private

        private void m_btnRootFolder_Click(object sender, EventArgs e)
        {
            string rootFolder = string.Empty;
            // SelectFolder fills rootFolder through ref, and the folder check runs only when it
            // returns true.
            if (MainForm.SelectFolder(ref rootFolder))
            {
                AfterSelectedRootFolder(rootFolder);
            }
        }

        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            // At least one of the two project-type boxes must stay ticked. When both are cleared,
            // the one just cleared is ticked again.
            if (!m_chksfd2encprojh264.Checked && !m_chksfd2ewproj.Checked)
            {
                AltoMessageBox.Show("always check either", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);
                if (sender.Equals(m_chksfd2encprojh264))
                {
                    m_chksfd2encprojh264.Checked = true;
                }
                else if (sender.Equals(m_chksfd2ewproj))
                {
                    m_chksfd2ewproj.Checked = true;
                }
            }
            else
            {
                // With a valid combination, a folder already chosen is checked again, since the
                // result depends on which project types and subfolders are included.
                if (m_txtRootFolder.Text != string.Empty)
                {
                    AfterSelectedRootFolder(m_txtRootFolder.Text);
                }
            }
        }

        #endregion

        #endregion
    }
}
