/*
 * Collects Wwise export settings in a dialog and turns them into an exporter. OnLoad wires the
 * change handlers, fills the container-type combo and the language checklist, and restores the
 * last chosen project path from a static field that all instances of the form share. Each
 * control's change handler writes straight into m_options, which the constructor also stores in
 * m_exportOptions. GetProjectExporter copies every control into m_options again before building
 * the exporter. CheckOkButtonEnable re-validates the project path and uses the result to enable
 * the editing controls and the OK button; it runs at the end of OnLoad and after every language
 * checkbox change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Alto.Controls;
using Alto.ProjectExport;

using tsugiAudioExporter;

namespace Alto
{
    public partial class WwiseExportProjectSettingsForm : ExportProjectSettingsFormBase
    {
        /// <summary>
        /// Options object the handlers fill in; it is the same instance held in m_exportOptions.
        /// </summary>
        private WWiseOptions m_options;
        /// <summary>
        /// Result of the last project-path validation. Only CheckOkButtonEnable sets it, and the
        /// enable methods read it.
        /// </summary>
        private bool m_bHasValidProject;

        #region Constructor And Overrides

        public WwiseExportProjectSettingsForm()
        {
            InitializeComponent();
            
            // Both fields refer to one object, so code reading m_exportOptions sees the values the
            // handlers write into m_options.
            m_exportOptions = m_options = new WWiseOptions();
            // Default folder for the project file dialog. OnLoad replaces it when a project path
            // from an earlier dialog is remembered.
            m_saveFileLocation = Globals.Settings.WwiseProjectsPath;
        }

        protected override void OnLoad(EventArgs e)
        {
            // Sets the font and a white fore color only on controls of the four listed types.
            // Combo boxes, buttons and picture boxes keep their own styling.
            GUIUtils.SetFontAndForeColor(Font, Color.White, Controls, false, null,
                                         typeof(AltoLabel),
                                         typeof(AltoTextBox),
                                         typeof(AltoNumericUpDown),
                                         typeof(AltoCheckBox));
                                         
            
            base.OnLoad(e);

            IconImage = Properties.Resources.WwiseSelected;

            m_txtProject.BackColor = this.BackColor;
            // This handler must be attached before OnLoad assigns the remembered path to
            // m_txtProject.Text further down. Otherwise the restored project would leave the bus
            // combo empty.
            m_txtProject.InnerTextBoxTextChanged += new EventHandler(m_txtProject_InnerTextBoxTextChanged);
            m_btnProject.Click += new EventHandler(m_btnProject_Click);
            

            SetupAssetsOrganizationControls();
            SetupSoundPropertiesControls();
            SetupLanguageListPanel();
            
            // The static path lasts as long as the process, across dialog instances. An empty
            // string means no project has been picked yet.
            if (s_lastWwiseProjectLocation != string.Empty)
            {                
                m_saveFileLocation = Path.GetDirectoryName(s_lastWwiseProjectLocation);
                m_saveFileName = Path.GetFileName(s_lastWwiseProjectLocation);                
                m_txtProject.Text = s_lastWwiseProjectLocation;
                m_exportOptions.ExportPath = s_lastWwiseProjectLocation;              
            }

            // The notes checkbox always starts unchecked. It is grayed out and disabled when the
            // project has no RefFilesExtraData.
            m_chkDialogDataInComments.Checked = false;
            //Toggle Export Data Checkbox
            if (Globals.Project.RefFilesExtraData == null)
            {
                m_chkDialogDataInComments.ForeColor = Color.Gray;
                m_chkDialogDataInComments.Enabled = false;
                m_chkDialogDataInComments.Refresh();
            }

            CheckOkButtonEnable();
        }

        protected override void CheckOkButtonEnable()
        {            
            m_options.Version = null;

            // The path is read from the options object, not from the text box. The validity result
            // drives every enable flag set below.
            m_bHasValidProject = WwiseUtils.IsValidProject(((tsugiAudioExporter.Options)m_options).ExportPath);

            AssetsOrganaizationControlsActivate();
            SoundPropertiesControlsActivate();

            // The non-short-circuit & evaluates both sides. OK is enabled only when the project is
            // valid and at least one language is checked. For example, a valid project with zero
            // languages checked leaves OK disabled.
            m_btnOk.Enabled = (m_listIncludeLanguages.GetCheckedTextList().Count != 0) & m_bHasValidProject;
        }

        /// <summary>
        /// Copies every control into m_options again, so the result does not depend on the change
        /// handlers having fired.
        /// </summary>
        public override ProjectExporter GetProjectExporter()
        {
            //General
            ((tsugiAudioExporter.Options)m_options).ExportPath = m_txtProject.Text;

            //Assets Organaization
            m_options.ContainerName = m_txtAoContainerName.Text;

            //Sound Properties
            m_options.DefaultVoiceLPF = (short)m_nudSpDefaultVoiceLowpass.Value;
            // The casts drop any fraction. The designer limits lowpass and highpass to whole
            // numbers from 0 to 100 and pitch to whole numbers from -2400 to 2400.
            m_options.DefaultVoiceHPF = (short)m_nudSpDefaultVoiceHighpass.Value;
            m_options.DefaultVoicePitch = (int)m_nudSpDefaultVoicePitch.Value;
            m_options.DefaultVoiceVolume = m_nudSpDefaultVoiceVolume.Value;

            //Others
            m_options.NewWorkUnitName = m_txtAoWorkUnitName.Text;
            // The combo items are the enum member names added in SetupAssetsOrganizationControls,
            // so the selected text parses back to the matching member.
            m_options.TypeOfContainer = (WWiseOptions.ContainerType)Enum.Parse(typeof(WWiseOptions.ContainerType), m_cmbAoContainerType.SelectedText);
            m_options.BusName = m_cmbAoDialogBus.SelectedText;            
            m_options.DialogueDataInComments = m_chkDialogDataInComments.Checked;

            m_options.Comments.ContainerComment  = "Container automatically created by Alto Studio from Contoso.";
            m_options.Version = null;

            Dictionary<string, List<string>> languages = new Dictionary<string, List<string>>();

            // Shows a wait cursor on the main form while the file lists are gathered for each
            // checked language.
            Globals.MainForm.Cursor = Cursors.WaitCursor;
            foreach (string lang in m_listIncludeLanguages.GetCheckedTextList())
            {
                // Keys are the checked language names. Dictionary.Add throws if the same name
                // appears twice in the checked list.
                languages.Add(lang, GetLanguageFileList(lang));
            }

            Globals.MainForm.Cursor = Cursors.Default;

            ((tsugiAudioExporter.Options)m_options).RunEditorAfterExport = false;  

            return new AudioMiddlewareProjectExporter(m_options, languages, m_chkOpenAfterExport.Checked);
        }

        #endregion

        #region Control Setups

        private void SetupAssetsOrganizationControls()
        {
            m_txtAoWorkUnitName.InnerTextBoxTextChanged += new EventHandler(m_txtWorkUnitName_InnerTextBoxTextChanged);
            m_txtAoContainerName.InnerTextBoxTextChanged += new EventHandler(m_txtAoContainerName_InnerTextBoxTextChanged);
            m_cmbAoContainerType.IndexChanged += new AltoComboBox2.AltoComboBox2EventHandler(m_cmbAoContainerType_IndexChanged);

            // Adds one item per enum name, in declaration order, so index 0 selects the first
            // member.
            foreach (string type in Enum.GetNames(typeof(WWiseOptions.ContainerType)))
            {
                m_cmbAoContainerType.Items.Add(type);
            }
            m_cmbAoContainerType.SelectedIndex = 0;

            // The text boxes start from the default values held in the options object.
            m_txtAoContainerName.Text = m_options.ContainerName;
            m_txtAoWorkUnitName.Text = m_options.NewWorkUnitName;
            m_txtAoContainerName.BackColor = this.BackColor;
            m_txtAoWorkUnitName.BackColor = this.BackColor;

            // The bus handler is attached here, before OnLoad may restore a project path and fill
            // the bus list.
            m_cmbAoDialogBus.IndexChanged += new AltoComboBox2.AltoComboBox2EventHandler(m_cmbAoDialogBus_IndexChanged);
        }

        private void SetupSoundPropertiesControls()
        {
            m_nudSpDefaultVoiceVolume.ValueChanged += new ValueChangedEventHandler(m_nudSpDefaultVoiceVolume_ValueChanged);
            m_nudSpDefaultVoicePitch.ValueChanged += new ValueChangedEventHandler(m_nudSpDefaultVoicePitch_ValueChanged);
            m_nudSpDefaultVoiceLowpass.ValueChanged += new ValueChangedEventHandler(m_nudSpDefaultVoiceLowpass_ValueChanged);
            m_nudSpDefaultVoiceHighpass.ValueChanged += new ValueChangedEventHandler(m_nudSpDefaultVoiceHighpass_ValueChanged);
        }

        private void SetupLanguageListPanel()
        {
            // Adds one checkbox per language of the source project.
            m_listIncludeLanguages.AddTextCheckBoxes(Globals.Project.SourceProject.Languages, Globals.Project.SourceProject.Languages, true, false);
            m_listIncludeLanguages.TextCheckBoxCheckedChanged += new ALBTextCheckBoxCheckedChangeEventHandler(m_listIncludeLanguages_TextCheckBoxCheckedChanged);
        }

        #endregion        

        #region Controls Activation

        private void AssetsOrganaizationControlsActivate()
        {
            // Every assets-organization field and its label are usable only while the project path
            // is valid.
            m_txtAoWorkUnitName.Enabled = m_lblWorkUnitName.Enabled = m_bHasValidProject;
            m_txtAoContainerName.Enabled = m_lblContainerName.Enabled = m_bHasValidProject;
            m_cmbAoContainerType.Enabled = m_lblContainerType.Enabled = m_bHasValidProject;
            m_cmbAoDialogBus.Enabled = m_lblDialogueBus.Enabled = m_bHasValidProject;
        }

        private void SoundPropertiesControlsActivate()
        {
            // The sound-property spinners, labels and unit labels follow the same validity flag.
            m_nudSpDefaultVoiceLowpass.Enabled = m_lblDefaultVoiceLowpass.Enabled = m_lblDefaultVoiceLowpassUnit.Enabled = m_bHasValidProject;
            m_nudSpDefaultVoiceHighpass.Enabled = m_lblDefaultVoiceHighpass.Enabled = m_lblDefaultVoiceHighpassUnit.Enabled = m_bHasValidProject;
            m_nudSpDefaultVoicePitch.Enabled = m_lblDefaultVoicePitch.Enabled = m_lblDefaultVoicePitchUnit.Enabled = m_bHasValidProject;
            m_nudSpDefaultVoiceVolume.Enabled = m_lblDefaultVoiceVolume.Enabled = m_lblDefaultVoiceVolumeUnit.Enabled = m_bHasValidProject;
        }

        #endregion

        #region Others

        /// <summary>
        /// Returns one entry per file from GetLanguageFiles, keeping the order. A missing file
        /// becomes an empty string, so positions still line up with the source list. For example,
        /// files a, b and c with b missing give [a, "", c].
        /// </summary>
        private List<string> GetLanguageFileList(string language)
        {
            List<string> fileList = new List<string>();
            foreach (var localizableResource in Globals.Project.GetLanguageFiles(language))
            {
                if (File.Exists(localizableResource))
                {
                    fileList.Add(localizableResource);
                }
                else
                {
                    fileList.Add(string.Empty);
                }
            }
            return fileList;
        }

        #endregion

        #region Event Handlings

        void m_txtProject_InnerTextBoxTextChanged(object sender, EventArgs e)
        {
            // Clears the selection and the items first, so a path to a nonexistent file leaves the
            // bus list empty.
            m_cmbAoDialogBus.SelectedIndex = -1;
            m_cmbAoDialogBus.Items.Clear();

            if (File.Exists(m_txtProject.Text))
            {
                // Bus names are the keys of the dictionary returned for the project file.
                List<string> busses = WwiseUtils.GetBusses(m_txtProject.Text).Keys.ToList<string>();
                m_cmbAoDialogBus.Items.AddRange(busses.ToArray());
                int indx = 0;
                for (int i = 0; i < busses.Count; ++i)
                {
                    // The match ignores case through ToUpper. If the master bus is found at index
                    // 2, index 2 is selected. If no bus matches, index 0 is selected.
                    if (busses[i].ToUpper() == "MASTER AUDIO BUS")
                    {
                        indx = i;
                        break;
                    }
                }

                m_cmbAoDialogBus.SelectedIndex = indx;
            }
        }

        void m_btnProject_Click(object sender, EventArgs e)
        {
            if (this.OpenFile("Wwise project(*.wproj)|*.wproj", m_txtProject) == DialogResult.OK)
            {
                // Stores the full path built from the folder and file-name fields after the dialog
                // returns OK, so the next dialog instance can restore it in OnLoad.
                s_lastWwiseProjectLocation = m_saveFileLocation + Path.DirectorySeparatorChar + m_saveFileName;
            }
        }

        void m_txtWorkUnitName_InnerTextBoxTextChanged(object sender, EventArgs e)
        {
            m_options.NewWorkUnitName = m_txtAoWorkUnitName.Text;
        }

        void m_txtAoContainerName_InnerTextBoxTextChanged(object sender, EventArgs e)
        {
            m_options.ContainerName = m_txtAoContainerName.Text;
        }

        void m_cmbAoContainerType_IndexChanged(AltoComboBox2 sender)
        {
            m_options.TypeOfContainer = (WWiseOptions.ContainerType)Enum.Parse(typeof(WWiseOptions.ContainerType), m_cmbAoContainerType.SelectedText);
        }

        void m_cmbAoDialogBus_IndexChanged(AltoComboBox2 sender)
        {
            m_options.BusName = m_cmbAoDialogBus.SelectedText;
        }
        void m_nudSpDefaultVoiceVolume_ValueChanged(double value)
        {
            m_options.DefaultVoiceVolume = m_nudSpDefaultVoiceVolume.Value;
        }

        void m_nudSpDefaultVoicePitch_ValueChanged(double value)
        {
            m_options.DefaultVoicePitch = (int)m_nudSpDefaultVoicePitch.Value;
        }

        void m_nudSpDefaultVoiceLowpass_ValueChanged(double value)
        {
            m_options.DefaultVoiceLPF = (short)m_nudSpDefaultVoiceLowpass.Value;
        }

        void m_nudSpDefaultVoiceHighpass_ValueChanged(double value)
        {
            m_options.DefaultVoiceHPF = (short)m_nudSpDefaultVoiceHighpass.Value;
        }

        /// <summary>
        /// Any checkbox change rechecks whether OK can be enabled, because the count of checked
        /// languages may have dropped to zero.
        /// </summary>
        void m_listIncludeLanguages_TextCheckBoxCheckedChanged(string text, bool check)
        {
            CheckOkButtonEnable();
        }

        #endregion

        #region Perperties

        /// <summary>
        /// Caption shown on the export progress form for this exporter.
        /// </summary>
        public override string ExportProgressFormText
        {
            get
            {
                return "Export Wwise project...";
            }
        }

        #endregion        

    }// End of Class WwiseExportProjectSettingsForm
}// End of Namespace Alto
