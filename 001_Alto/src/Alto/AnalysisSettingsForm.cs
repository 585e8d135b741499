/*
 * Lets the user choose which checks a comparative analysis runs and their tolerances, which
 * languages are compared with the reference language, and which characters' files are analyzed,
 * then builds a new AnalysisSettings from those choices. OnLoad fills the controls from
 * Globals.Project.ComparativeAnalysisSettings. Every checkbox change goes through
 * chk_CheckedChanged, which greys or enables that check's tolerance controls and re-evaluates
 * whether OK may be pressed. Grid toggles are committed at once, so their value changes re-run the
 * same evaluation. The working list m_listExcludedFiles is shared by the excluded-files dialog,
 * the OK-enable test, the closing guard and GetFinalExcludedFiles, which merges it with the files
 * of unticked characters when the settings are read back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Alto.Data;
using System.Reflection;
using Alto.Controls.CustomGridViewCellAndColumns;

namespace Alto
{
    public partial class AnalysisSettingsForm : AltoFormBase
    {
        /// <summary>
        /// Every AltoCheckBox that is a direct child of the form, collected in SetUpCheckBoxes, the
        /// two file checks included; CheckOkButtonEnable needs at least one of them ticked.
        /// </summary>
        private List<Alto.Controls.AltoCheckBox> m_listCheckBox;
        /// <summary>
        /// Working copy of the excluded reference paths. It stays null until
        /// InitializeTemporaryExcludedFilesList runs as the last step of OnLoad. While the
        /// character grid is enabled it leaves out files excluded only because their character is
        /// unticked; GetFinalExcludedFiles adds those back.
        /// </summary>
        private List<string> m_listExcludedFiles;

        public AnalysisSettingsForm() : base()
        {
            // Only builds the designer controls; everything that depends on project data waits for
            // OnLoad.
            InitializeComponent();
        }

        public static bool CheckSourceExists()
        {
            bool bSourceExists = true;
            // Only folder-based source projects are tested; any other project type returns true
            // without touching the disk.
            if( Globals.Project.SourceProject.ProjectType == SourceProject.SourceProjectType.Folder && !System.IO.Directory.Exists( Globals.Project.SourceProject.ProjectPath ) )
            {
                AltoMessageBox.Show( "Source folder not exists", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message );
                bSourceExists = false;
            }

            return bSourceExists;
        }

        protected override void OnLoad( EventArgs e )
        {
            // When the source folder is gone the form closes before any setup and base.OnLoad is
            // not called, so m_listExcludedFiles stays null.
            if( !CheckSourceExists() )
            {
                Close();
                return;
            }

            IconImage = Alto.Properties.Resources.LeftIconAnalysisSettingForm;

            // This wiring must come before InitializeCheckBoxes and SetAnalysisSettings, because
            // setting Checked there relies on the CheckedChanged handler attached in
            // SetUpCheckBoxes to enable each check's tolerance controls.
            SetUpCheckBoxes();
            SetUpLabels();
            SetUpRadioButtons();
            SetUpDataGridView();

            // Puts every tolerance control into its disabled, greyed state first, so a check whose
            // box starts unticked still has its number fields and radio buttons off.
            InitializeCheckBoxes();

            // The grids are still empty here, so any OK test triggered by these checkbox changes
            // sees no ticked languages; the explicit CheckOkButtonEnable below repeats it once the
            // grids are filled.
            SetAnalysisSettings( Globals.Project.ComparativeAnalysisSettings );

            UpdateLanguageDataGridView();
            UpdateCharacterDataGridView();

            CheckOkButtonEnable();

            // Runs last; until then HasProcessingTagetFiles treats the null list as leaving files
            // to process.
            InitializeTemporaryExcludedFilesList();

            base.OnLoad( e );
        }

        protected override void OnClosing( System.ComponentModel.CancelEventArgs e )
        {
            // Refuses an OK close when the working exclusion list is as long as the project's
            // reference path list. Example: 10 reference paths and 10 excluded entries shows the
            // message and cancels the close; 9 entries lets it through. The count is read only
            // when the result is OK, because && stops at the first false test.
            if( DialogResult == DialogResult.OK && Globals.Project.ReferencePaths.Count == m_listExcludedFiles.Count )
            {
                ExcludedFilesForm.ShowAllFilesExcludedMessage();
                e.Cancel = true;
            }

            base.OnClosing( e );
        }

        public void SetAnalysisSettings( AnalysisSettings settings )
        {
            // A null settings object leaves every control in its current state.
            if( settings != null )
            {
                m_chkMissingFiles.Checked = settings.Files.CheckMissingFiles;

                // ADX2 , FABRIC , RAW Excel  doesn't check these two now.
                if( Globals.Project.SourceProject.ProjectType == SourceProject.SourceProjectType.Adx2 ||
                    Globals.Project.SourceProject.ProjectType == SourceProject.SourceProjectType.Fabric ||
                    Globals.Project.SourceProject.ProjectType == SourceProject.SourceProjectType.Excel )
                {
                    // For these project types the extra-files check is forced off and greyed
                    // regardless of the saved value, so GetNewAnalysisSettings stores false for
                    // it.
                    m_chkExtraOrMisnamed.Enabled = false;
                    m_chkExtraOrMisnamed.Checked = false;
                    m_chkExtraOrMisnamed.ForeColor = System.Drawing.Color.Gray;
                }
                else
                {
                    m_chkExtraOrMisnamed.Checked = settings.Files.CheckExtraFiles;
                }

                m_chkFileType.Checked = settings.Format.CheckFileType;
                m_chkSampleRate.Checked = settings.Format.CheckSampleRate;
                m_chkBitDepth.Checked = settings.Format.CheckBitDepth;
                m_chkChannels.Checked = settings.Format.CheckChannels;

                m_chkAverage.Checked = settings.Level.CheckLKFS;
                // Tolerance values are loaded even when their check is off; the field simply stays
                // disabled until the box is ticked.
                m_numAverage.Value = settings.Level.LKFSVariation;

                m_chkLoudnessRange.Checked = settings.Level.CheckLRA;
                m_numLoudnessRange.Value = settings.Level.LRAVariation;

                m_chkPeak.Checked = settings.Level.CheckPeak;
                m_numPeak.Value = settings.Level.PeakVariation;

                // The checkbox is set before the radio buttons because ChangeEnableTotalDuration,
                // reached through the CheckedChanged handler, forces the absolute radio on; the
                // mode test below then restores the saved choice. Silence in and out follow the
                // same order.
                m_chkTotalDuration.Checked = settings.Timing.CheckDuration;
                m_numTotalDurationAbs.Value = settings.Timing.DurationVariationAbsolute;
                m_numTotalDurationRel.Value = settings.Timing.DurationVariationRelative;
                // Any mode other than Absolute selects the relative radio button.
                if( settings.Timing.DurationMode == AnalysisSettings.VariationMode.Absolute )
                {
                    m_radioTotalDurationAbs.Checked = true;
                }
                else
                {
                    m_radioTotalDurationRel.Checked = true;
                }

                m_chkPaddingIn.Checked = settings.Timing.CheckPaddingIn;
                m_numPaddingInAbs.Value = settings.Timing.PaddingInVariationAbsolute;
                m_numPaddingInRel.Value = settings.Timing.PaddingInVariationRelative;
                if( settings.Timing.PaddingInMode == AnalysisSettings.VariationMode.Absolute )
                {
                    m_radioPaddingInAbs.Checked = true;
                }
                else
                {
                    m_radioPaddingInRel.Checked = true;
                }

                m_chkPaddingOut.Checked = settings.Timing.CheckPaddingOut;
                m_numPaddingOutAbs.Value = settings.Timing.PaddingOutVariationAbsolute;
                m_numPaddingOutRel.Value = settings.Timing.PaddingOutVariationRelative;
                if( settings.Timing.PaddingOutMode == AnalysisSettings.VariationMode.Absolute )
                {
                    m_radioPaddingOutAbs.Checked = true;
                }
                else
                {
                    m_radioPaddingOutRel.Checked = true;
                }

                // The threshold has no checkbox of its own and is never disabled by this form.
                m_numPaddingThreshold.Value = settings.Timing.PaddingThreshold;

                m_chkCentroid.Checked = settings.Spectral.CheckCentroid;
                m_numCentroid.Value = settings.Spectral.CentroidVariation;
            }
        }

        public AnalysisSettings GetNewAnalysisSettings()
        {
            // Fields of unticked checks are left as the new AnalysisSettings object sets them, so
            // a tolerance typed into a disabled field is not carried over.
            AnalysisSettings analysisSettings = new AnalysisSettings();

            // The character choice is not stored as such; it reaches the settings only through the
            // files GetFinalExcludedFiles adds.
            analysisSettings.Languages = GetCheckedLanguages();

            analysisSettings.Files.CheckMissingFiles = m_chkMissingFiles.Checked;
            analysisSettings.Files.CheckExtraFiles = m_chkExtraOrMisnamed.Checked;
            // GetFinalExcludedFiles copies m_listExcludedFiles, so this method must run only after
            // OnLoad has completed.
            analysisSettings.Files.ExcludedFiles = GetFinalExcludedFiles();

            analysisSettings.Format.CheckBitDepth = m_chkBitDepth.Checked;
            analysisSettings.Format.CheckChannels = m_chkChannels.Checked;
            analysisSettings.Format.CheckFileType = m_chkFileType.Checked;
            analysisSettings.Format.CheckSampleRate = m_chkSampleRate.Checked;

            analysisSettings.Level.CheckPeak = m_chkPeak.Checked;
            if( m_chkPeak.Checked )
            {
                analysisSettings.Level.PeakVariation = (float)m_numPeak.Value;
            }

            analysisSettings.Level.CheckLKFS = m_chkAverage.Checked;
            if( m_chkAverage.Checked )
            {
                analysisSettings.Level.LKFSVariation = (float)m_numAverage.Value;
            }

            analysisSettings.Level.CheckLRA = m_chkLoudnessRange.Checked;
            if( m_chkLoudnessRange.Checked )
            {
                analysisSettings.Level.LRAVariation = (float)m_numLoudnessRange.Value;
            }

            analysisSettings.Spectral.CheckCentroid = m_chkCentroid.Checked;
            if( m_chkCentroid.Checked )
            {
                analysisSettings.Spectral.CentroidVariation = (float)m_numCentroid.Value;
            }

            analysisSettings.Timing.CheckDuration = m_chkTotalDuration.Checked;
            if( m_chkTotalDuration.Checked )
            {
                // If neither radio is checked the mode keeps the default of the new object; both
                // the absolute and the relative value are stored whichever mode is chosen.
                if( m_radioTotalDurationAbs.Checked )
                {
                    analysisSettings.Timing.DurationMode = AnalysisSettings.VariationMode.Absolute;
                }
                else if( m_radioTotalDurationRel.Checked )
                {
                    analysisSettings.Timing.DurationMode = AnalysisSettings.VariationMode.Relative;
                }
                analysisSettings.Timing.DurationVariationAbsolute = (float)m_numTotalDurationAbs.Value;
                analysisSettings.Timing.DurationVariationRelative = (float)m_numTotalDurationRel.Value;
            }

            analysisSettings.Timing.CheckPaddingIn = m_chkPaddingIn.Checked;
            if( m_chkPaddingIn.Checked )
            {
                if( m_radioPaddingInAbs.Checked )
                {
                    analysisSettings.Timing.PaddingInMode = AnalysisSettings.VariationMode.Absolute;
                }
                else if( m_radioPaddingInRel.Checked )
                {
                    analysisSettings.Timing.PaddingInMode = AnalysisSettings.VariationMode.Relative;
                }
                analysisSettings.Timing.PaddingInVariationAbsolute = (float)m_numPaddingInAbs.Value;
                analysisSettings.Timing.PaddingInVariationRelative = (float)m_numPaddingInRel.Value;
            }

            analysisSettings.Timing.CheckPaddingOut = m_chkPaddingOut.Checked;
            if( m_chkPaddingOut.Checked )
            {
                if( m_radioPaddingOutAbs.Checked )
                {
                    analysisSettings.Timing.PaddingOutMode = AnalysisSettings.VariationMode.Absolute;
                }
                else if( m_radioPaddingOutRel.Checked )
                {
                    analysisSettings.Timing.PaddingOutMode = AnalysisSettings.VariationMode.Relative;
                }
                analysisSettings.Timing.PaddingOutVariationAbsolute = (float)m_numPaddingOutAbs.Value;
                analysisSettings.Timing.PaddingOutVariationRelative = (float)m_numPaddingOutRel.Value;
            }
            // Stored unconditionally, within the −96 to 0 range the designer gives this field.
            analysisSettings.Timing.PaddingThreshold = (float)m_numPaddingThreshold.Value;

            return analysisSettings;
        }

        public void SetAnalysisButton()
        {
            // Changes only the button's Kind; its DialogResult stays OK from the designer, so the
            // guard in OnClosing still applies.
            m_btnOk.Kind = Alto.Controls.AltoButton.ButtonKind.Analysis;
        }

        #region "SetUp controls"

        private void SetUpCheckBoxes()
        {
            // These texts replace the designer captions Centroid and Average loudness.
            m_chkCentroid.Text = "Average pitch";
            m_chkAverage.Text = "Integrated loudness";

            m_listCheckBox = new List<Controls.AltoCheckBox>();
            // Only direct children of the form are scanned, so a checkbox moved into a panel would
            // lose the handler and drop out of the OK test.
            foreach( var control in Controls )
            {
                Controls.AltoCheckBox chkBox = control as Controls.AltoCheckBox;
                if( chkBox != null )
                {
                    chkBox.ForeColor = System.Drawing.Color.White;
                    chkBox.CheckedChanged += new EventHandler( chk_CheckedChanged );

                    m_listCheckBox.Add( chkBox );
                }
            }

            // Each header image is handed to SetHeaderCheckboxGroup together with the checkboxes
            // of its section.
            SetHeaderCheckboxGroup( m_picFileHeader, new Controls.AltoCheckBox[] { m_chkMissingFiles, m_chkExtraOrMisnamed } );
            SetHeaderCheckboxGroup( m_picFormatHeader, new Controls.AltoCheckBox[] { m_chkBitDepth, m_chkChannels, m_chkFileType, m_chkSampleRate } );
            SetHeaderCheckboxGroup( m_picLevelHeader, new Controls.AltoCheckBox[] { m_chkAverage, m_chkLoudnessRange, m_chkPeak } );
            SetHeaderCheckboxGroup( m_picTimingHeader, new Controls.AltoCheckBox[] { m_chkTotalDuration, m_chkPaddingIn, m_chkPaddingOut } );
            SetHeaderCheckboxGroup( m_picSpectrumHeader, new Controls.AltoCheckBox[] { m_chkCentroid } );
        }

        private void SetUpLabels()
        {
            // Only labels placed directly on the form are recoloured by this loop.
            foreach( var control in Controls )
            {
                Label label = control as Label;
                if( label != null )
                {
                    label.ForeColor = System.Drawing.Color.White;
                }
            }

            // These two labels sit inside the section panels, out of reach of the loop above.
            m_lblLanguages.ForeColor = System.Drawing.Color.White;
            m_lblCharacter.ForeColor = System.Drawing.Color.White;
        }

        private void SetUpRadioButtons()
        {
            m_radioPaddingInAbs.ForeColor = System.Drawing.Color.White;
            m_radioPaddingInRel.ForeColor = System.Drawing.Color.White;

            m_radioPaddingOutAbs.ForeColor = System.Drawing.Color.White;
            m_radioPaddingOutRel.ForeColor = System.Drawing.Color.White;

            m_radioTotalDurationAbs.ForeColor = System.Drawing.Color.White;
            m_radioTotalDurationRel.ForeColor = System.Drawing.Color.White;
        }

        private void SetUpDataGridView()
        {
            // Both grids share the error and dirty-state handlers; their value-changed handlers
            // are separate but each only re-runs the OK test.
            m_adgvLanguages.CellValueChanged += new DataGridViewCellEventHandler( m_adgvLanguages_CellValueChanged );
            m_adgvLanguages.DataError += new DataGridViewDataErrorEventHandler( dataGridView_DataError );
            m_adgvLanguages.CurrentCellDirtyStateChanged += new EventHandler( dataGridView_CurrentCellDirtyStateChanged );

            m_adgvCharacter.CellValueChanged += new DataGridViewCellEventHandler( m_adgvCharacter_CellValueChanged );
            m_adgvCharacter.DataError += new DataGridViewDataErrorEventHandler( dataGridView_DataError );
            m_adgvCharacter.CurrentCellDirtyStateChanged += new EventHandler( dataGridView_CurrentCellDirtyStateChanged );
        }

        private void UpdateLanguageDataGridView()
        {
            m_adgvLanguages.BeginUpdate();
            // One row per source language except the reference language, ticked when the saved
            // settings already list it. Example: languages en, fr and de with reference en give
            // two rows, fr and de.
            foreach( string Language in Globals.Project.SourceProject.Languages )
            {
                if( Language != Globals.Project.SourceProject.ReferenceLanguage )
                {
                    int index = m_adgvLanguages.Rows.Add();
                    DataGridViewRow dataGridViewRow = m_adgvLanguages.Rows[index];

                    FullTextCheckBoxCell fullTextCheckBoxCell = dataGridViewRow.Cells[0] as FullTextCheckBoxCell;
                    if( fullTextCheckBoxCell != null )
                    {
                        fullTextCheckBoxCell.Text = Language;
                    }

                    // Writes the boolean as the row's only cell value, which sets the row's
                    // initial tick.
                    dataGridViewRow.SetValues( new Object[] { Globals.Project.ComparativeAnalysisSettings.Languages.Contains( Language ) } );
                }
            }
            m_adgvLanguages.EndUpdate();
        }

        private void UpdateCharacterDataGridView()
        {
            // Without extra file data there are no characters to list, so the grid and its label
            // are disabled; every later character step is guarded by m_adgvCharacter.Enabled and
            // so never reads the null dictionary.
            if( Globals.Project.RefFilesExtraData != null )
            {
                List<string> characters = new List<string>();

                foreach( KeyValuePair<string, FileExtraData> data in Globals.Project.RefFilesExtraData )
                {
                    characters.Add( data.Value.Character );
                }

                // Each character appears once, and every row starts ticked whatever the earlier
                // settings were.
                foreach( string character in characters.Distinct() )
                {
                    int index = m_adgvCharacter.Rows.Add();
                    DataGridViewRow dataGridViewRow = m_adgvCharacter.Rows[index];

                    FullTextCheckBoxCell fullTextCheckBoxCell = dataGridViewRow.Cells[0] as FullTextCheckBoxCell;
                    if( fullTextCheckBoxCell != null )
                    {
                        fullTextCheckBoxCell.Text = character;
                    }

                    dataGridViewRow.SetValues( new Object[] { true } );
                }
            }
            else
            {
                m_lblCharacter.ForeColor = System.Drawing.Color.Gray;
                m_adgvCharacter.Enabled = false;
            }
        }
        #endregion

        #region "Functions to change status of Check box"

        /// <summary>
        /// Each ChangeEnable method takes one bool, whitens or greys its caption and unit labels,
        /// repaints and toggles the related input controls; InitializeCheckBoxes finds and calls
        /// them all by name with false.
        /// </summary>
        private void ChangeEnableLevelAverage( bool bEnable )
        {
            if( bEnable )
            {
                m_labelAverageDB.ForeColor = System.Drawing.Color.White;
                m_lblAverageVariationAllowed.ForeColor = System.Drawing.Color.White;
                Refresh();
            }
            else
            {
                m_labelAverageDB.ForeColor = System.Drawing.Color.Gray;
                m_lblAverageVariationAllowed.ForeColor = System.Drawing.Color.Gray;
                Refresh();
            }
            m_numAverage.Enabled = bEnable;
        }

        private void ChangeEnableLevelRange( bool bEnable )
        {
            if( bEnable )
            {
                m_lblLoudnessRange.ForeColor = System.Drawing.Color.White;
                m_labelLoundnessRangeDB.ForeColor = System.Drawing.Color.White;
            }
            else
            {
                m_lblLoudnessRange.ForeColor = System.Drawing.Color.Gray;
                m_labelLoundnessRangeDB.ForeColor = System.Drawing.Color.Gray;
            }

            Refresh();

            m_numLoudnessRange.Enabled = bEnable;
        }

        private void ChangeEnableLevelPeak( bool bEnable )
        {
            if( bEnable )
            {
                m_labelPeakDB.ForeColor = System.Drawing.Color.White;
                m_lblPeakVariationAllowed.ForeColor = System.Drawing.Color.White;
                Refresh();
            }
            else
            {
                m_labelPeakDB.ForeColor = System.Drawing.Color.Gray;
                m_lblPeakVariationAllowed.ForeColor = System.Drawing.Color.Gray;
                Refresh();
            }
            m_numPeak.Enabled = bEnable;
        }

        private void ChangeEnableTotalDuration( bool bEnable )
        {
            if( bEnable )
            {
                m_lblTotalDurationPer.ForeColor = System.Drawing.Color.White;
                m_lblTotalDurationSec.ForeColor = System.Drawing.Color.White;
                Refresh();
            }
            else
            {
                m_lblTotalDurationPer.ForeColor = System.Drawing.Color.Gray;
                m_lblTotalDurationSec.ForeColor = System.Drawing.Color.Gray;
                Refresh();
            }

            m_radioTotalDurationAbs.Enabled = bEnable;
            m_radioTotalDurationRel.Enabled = bEnable;

            m_numTotalDurationAbs.Enabled = bEnable;
            m_numTotalDurationRel.Enabled = bEnable;

            // Both enabling and disabling reset the choice to absolute, so ticking the check again
            // discards an earlier relative selection.
            m_radioTotalDurationAbs.Checked = true;
        }

        private void ChangeEnablePaddingIn( bool bEnable )
        {
            if( bEnable )
            {
                m_lblPaddingInPer.ForeColor = System.Drawing.Color.White;
                m_lblPaddingInSec.ForeColor = System.Drawing.Color.White;
                Refresh();
            }
            else
            {
                m_lblPaddingInPer.ForeColor = System.Drawing.Color.Gray;
                m_lblPaddingInSec.ForeColor = System.Drawing.Color.Gray;
                Refresh();
            }

            m_radioPaddingInAbs.Enabled = bEnable;
            m_radioPaddingInRel.Enabled = bEnable;

            m_numPaddingInAbs.Enabled = bEnable;
            m_numPaddingInRel.Enabled = bEnable;

            // Resets to absolute on both enable and disable, as for total duration.
            m_radioPaddingInAbs.Checked = true;
        }

        private void ChangeEnablePaddingOut( bool bEnable )
        {
            if( bEnable )
            {
                m_lblPaddingOutPer.ForeColor = System.Drawing.Color.White;
                m_lblPaddingOutSec.ForeColor = System.Drawing.Color.White;
                Refresh();
            }
            else
            {
                m_lblPaddingOutPer.ForeColor = System.Drawing.Color.Gray;
                m_lblPaddingOutSec.ForeColor = System.Drawing.Color.Gray;
                Refresh();
            }

            m_radioPaddingOutAbs.Enabled = bEnable;
            m_radioPaddingOutRel.Enabled = bEnable;

            m_numPaddingOutAbs.Enabled = bEnable;
            m_numPaddingOutRel.Enabled = bEnable;

            // Resets to absolute on both enable and disable, as for total duration.
            m_radioPaddingOutAbs.Checked = true;
        }

        private void ChangeEnableCentroid( bool bEnable )
        {
            if( bEnable )
            {
                m_lblCentroidHz.ForeColor = System.Drawing.Color.White;
                m_lblCentroidVariationAllowed.ForeColor = System.Drawing.Color.White;
                Refresh();
            }
            else
            {
                m_lblCentroidHz.ForeColor = System.Drawing.Color.Gray;
                m_lblCentroidVariationAllowed.ForeColor = System.Drawing.Color.Gray;
                Refresh();
            }

            m_numCentroid.Enabled = bEnable;
        }
        #endregion

        /// <summary>
        /// OK is enabled only when at least one language is ticked, at least one character is
        /// ticked if the character grid is enabled, at least one box in m_listCheckBox is ticked,
        /// and HasProcessingTagetFiles reports files left to analyze.
        /// </summary>
        private void CheckOkButtonEnable()
        {
            bool bLanguagesChecked = GetCheckedLanguages().Count != 0;
            // A disabled character grid counts as satisfied.
            bool bCharactersChecked = true;
            if( m_adgvCharacter.Enabled )
            {
                bCharactersChecked = GetCheckedCharacters().Count != 0;
            }

            bool bAtLeastOneCheckBoxChecked = false;
            foreach( Controls.AltoCheckBox checkBox in m_listCheckBox )
            {
                if( checkBox.Checked )
                {
                    bAtLeastOneCheckBoxChecked = true;
                    break;
                }
            }

            bool hasProcessingTargetFiles = HasProcessingTagetFiles();

            m_btnOk.Enabled = bLanguagesChecked && bCharactersChecked && bAtLeastOneCheckBoxChecked && hasProcessingTargetFiles;
        }

        private bool HasProcessingTagetFiles()
        {
            // Reached while OnLoad is still setting checkboxes, before the working list exists;
            // files are assumed present then.
            if( m_listExcludedFiles == null )
            {
                return true;
            }

            if( !m_adgvCharacter.Enabled )
            {
                // Without characters, files remain unless the exclusion list is as long as the
                // reference path list.
                return Globals.Project.ReferencePaths.Count != m_listExcludedFiles.Count;
            }
            else
            {
                // Files of unticked characters are removed from a copy, and the remaining
                // exclusions are counted against the files of ticked characters. Example: ticked
                // characters own 3 files and the list holds 3 entries, one of them owned by an
                // unticked character; 2 remain, 2 ≠ 3, so true. With all 3 owned files excluded, 3
                // == 3 gives false.
                List<string> listTempExcludedFiles = new List<string>( m_listExcludedFiles );
                GetUntargetFilesWithCharacters().ForEach( ( file ) =>
                {
                    listTempExcludedFiles.Remove( file );
                } );
                return GetTargetFilesWithCharacters().Count != listTempExcludedFiles.Count;
            }
        }

        private List<string> GetTargetFilesWithCharacters()
        {
            // Needs RefFilesExtraData to be non-null, which callers ensure by checking that the
            // character grid is enabled; GetCheckedCharacters rebuilds its list from the grid for
            // every entry.
            List<string> targetFilesWithCharacters = new List<string>();

            foreach( KeyValuePair<string, FileExtraData> data in Globals.Project.RefFilesExtraData )
            {
                if( GetCheckedCharacters().Contains( data.Value.Character ) )
                {
                    targetFilesWithCharacters.Add( data.Key );
                }
            }

            return targetFilesWithCharacters.Distinct().ToList();
        }

        private List<string> GetUntargetFilesWithCharacters()
        {
            // The complement of GetTargetFilesWithCharacters: reference paths whose character is
            // not ticked, under the same non-null precondition.
            List<string> targetFilesWithCharacters = new List<string>();

            foreach( KeyValuePair<string, FileExtraData> data in Globals.Project.RefFilesExtraData )
            {
                if( !GetCheckedCharacters().Contains( data.Value.Character ) )
                {
                    targetFilesWithCharacters.Add( data.Key );
                }
            }

            return targetFilesWithCharacters.Distinct().ToList();
        }

        private List<string> GetCheckedLanguages()
        {
            List<string> listCheckedLanguages = new List<string>();

            // Rows whose first cell is not a FullTextCheckBoxCell are skipped; the cell's
            // displayed text is what ends up in the settings.
            foreach( DataGridViewRow dataGridViewRow in m_adgvLanguages.Rows )
            {
                FullTextCheckBoxCell cell = dataGridViewRow.Cells[0] as FullTextCheckBoxCell;
                if( cell != null )
                {
                    if( cell.Checked )
                    {
                        listCheckedLanguages.Add( cell.Text );
                    }
                }
            }

            return listCheckedLanguages;
        }

        private List<string> GetCheckedCharacters()
        {
            List<string> listCheckedCharacters = new List<string>();

            // Same scan as GetCheckedLanguages, over the character grid.
            foreach( DataGridViewRow dataGridViewRow in m_adgvCharacter.Rows )
            {
                FullTextCheckBoxCell cell = dataGridViewRow.Cells[0] as FullTextCheckBoxCell;
                if( cell != null )
                {
                    if( cell.Checked )
                    {
                        listCheckedCharacters.Add( cell.Text );
                    }
                }
            }

            return listCheckedCharacters;
        }

        private void InitializeCheckBoxes()
        {
            // Call Change-Status-Function of CheckBox to invoke unavailable state.
            MethodInfo[] methods = this.GetType().GetMethods( BindingFlags.Instance | BindingFlags.NonPublic );
            foreach( MethodInfo method in methods )
            {
                // Relies on the name prefix alone: every non-public instance method visible on the
                // runtime type whose name starts with ChangeEnable is invoked with one false
                // argument, so a method with that prefix and a different parameter list would make
                // Invoke throw.
                if( method.Name.StartsWith( "ChangeEnable" ) )
                {
                    method.Invoke( this, new object[] { false } );
                }
            }
        }

        private List<string> GetFinalExcludedFiles()
        {
            // Result is the working exclusions plus, when characters are selectable, every file of
            // an unticked character, with duplicates removed. Example: working list {a}, unticked
            // character owning {a, b} gives {a, b}.
            List<string> listNewExcludedFiles = new List<string>( m_listExcludedFiles );
            if( m_adgvCharacter.Enabled )
            {
                foreach( KeyValuePair<string, FileExtraData> data in Globals.Project.RefFilesExtraData )
                {
                    if( !GetCheckedCharacters().Contains( data.Value.Character ) )
                    {
                        listNewExcludedFiles.Add( data.Key );
                    }
                }
            }

            return listNewExcludedFiles.Distinct().ToList();
        }

        private void InitializeTemporaryExcludedFilesList()
        {
            // Starts from the saved exclusion list.
            m_listExcludedFiles = new List<string>( Globals.Project.ComparativeAnalysisSettings.Files.ExcludedFiles );
            if( m_adgvCharacter.Enabled )
            {
                // Groups reference paths by character, skipping entries with no character.
                Dictionary<string, List<string>> allCharactersFiles = new Dictionary<string, List<string>>();
                foreach( KeyValuePair<string, FileExtraData> data in Globals.Project.RefFilesExtraData )
                {
                    if( data.Value.Character != null )
                    {
                        if( !allCharactersFiles.ContainsKey( data.Value.Character ) )
                        {
                            allCharactersFiles.Add( data.Value.Character, new List<string>() );
                        }
                        allCharactersFiles[data.Value.Character].Add( data.Key );
                    }
                }

                // Collects, per character, which of its files are already in the saved exclusion
                // list.
                Dictionary<string, List<string>> charactersExcludedFiles = new Dictionary<string, List<string>>();
                foreach( KeyValuePair<string, List<string>> characterData in allCharactersFiles )
                {
                    charactersExcludedFiles.Add( characterData.Key, new List<string>() );

                    foreach( string refPath in characterData.Value )
                    {
                        if( m_listExcludedFiles.Contains( refPath ) )
                        {
                            charactersExcludedFiles[characterData.Key].Add( refPath );
                        }
                    }
                }

                foreach( KeyValuePair<string, List<string>> characterData in allCharactersFiles )
                {
                    // A character whose every file is excluded gets all of them removed from the
                    // working list, so its row, which starts ticked, starts with its files back in
                    // the analysis. Example: character A with a1 and a2 both excluded loses both
                    // entries; character B with b1 and b2 and only b1 excluded keeps b1.
                    if( charactersExcludedFiles[characterData.Key].Count == characterData.Value.Count )
                    {
                        foreach( string refPath in characterData.Value )
                        {
                            m_listExcludedFiles.Remove( refPath );
                        }
                    }
                }
            }
        }

        #region "Events"
        private void chk_CheckedChanged( object sender, EventArgs e )
        {
            // Dispatches by sender to the ChangeEnable method of that check; file and format
            // checkboxes match no branch and only re-run the OK test.
            if( sender.Equals( m_chkAverage ) )
            {
                ChangeEnableLevelAverage( m_chkAverage.Checked );
            }
            else if( sender.Equals( m_chkLoudnessRange ) )
            {
                ChangeEnableLevelRange( m_chkLoudnessRange.Checked );
            }
            else if( sender.Equals( m_chkPeak ) )
            {
                ChangeEnableLevelPeak( m_chkPeak.Checked );
            }
            else if( sender.Equals( m_chkTotalDuration ) )
            {
                ChangeEnableTotalDuration( m_chkTotalDuration.Checked );
            }
            else if( sender.Equals( m_chkPaddingIn ) )
            {
                ChangeEnablePaddingIn( m_chkPaddingIn.Checked );
            }
            else if( sender.Equals( m_chkPaddingOut ) )
            {
                ChangeEnablePaddingOut( m_chkPaddingOut.Checked );
            }
            else if( sender.Equals( m_chkCentroid ) )
            {
                ChangeEnableCentroid( m_chkCentroid.Checked );
            }

            CheckOkButtonEnable();
        }

        private void m_btnExcludedFiles_Click( object sender, EventArgs e )
        {
            if( !m_adgvCharacter.Enabled )
            {
                // With no characters the dialog edits the whole working list, and on OK its result
                // replaces it; cancelling keeps the old list.
                using( ExcludedFilesForm frmExcludedFiles = new ExcludedFilesForm( m_listExcludedFiles ) )
                {
                    if( frmExcludedFiles.ShowDialog( this ) == DialogResult.OK )
                    {
                        m_listExcludedFiles = frmExcludedFiles.GetCheckFileNameList();
                    }
                }
            }
            else
            {
                // The dialog is shown only the files of ticked characters and the exclusions among
                // them. Exclusions of files owned by unticked characters are set aside as
                // listKeptFiles and appended to the dialog's result, so they survive. Example:
                // working list {a1, b1} with character B unticked shows {a1}; excluding a2 as well
                // yields {a1, a2, b1}.
                List<string> listExistingFilesWithoutSelectedCharcaters = new List<string>( m_listExcludedFiles );

                List<string> listRemovingFiles = GetUntargetFilesWithCharacters();

                foreach( string refPath in listRemovingFiles )
                {
                    listExistingFilesWithoutSelectedCharcaters.Remove( refPath );
                }

                using( ExcludedFilesForm frmExcludedFiles = new ExcludedFilesForm( GetTargetFilesWithCharacters(), listExistingFilesWithoutSelectedCharcaters ) )
                {
                    if( frmExcludedFiles.ShowDialog( this ) == DialogResult.OK )
                    {
                        List<string> listKeptFiles = m_listExcludedFiles.Where( ( file ) => listRemovingFiles.Contains( file ) ).ToList();
                        m_listExcludedFiles = frmExcludedFiles.GetCheckFileNameList();
                        m_listExcludedFiles.AddRange( listKeptFiles );
                    }
                }
            }

            // Runs on every path, including a cancelled dialog.
            CheckOkButtonEnable();
        }

        /// <summary>
        /// Handling the event at all stops DataGridView from showing its default error dialog; the
        /// error is ignored.
        /// </summary>
        private void dataGridView_DataError( object sender, DataGridViewDataErrorEventArgs e )
        {
            // nothing to do
        }

        private void dataGridView_CurrentCellDirtyStateChanged( object sender, EventArgs e )
        {
            Controls.AltoDataGirdView dataGridView = sender as Controls.AltoDataGirdView;
            if( dataGridView != null )
            {
                // Commits a checkbox toggle at once, so CellValueChanged and the OK test fire on
                // each click rather than when the cell loses focus.
                dataGridView.CommitEdit( DataGridViewDataErrorContexts.Commit );
            }
        }

        private void m_adgvLanguages_CellValueChanged( object sender, DataGridViewCellEventArgs e )
        {
            CheckOkButtonEnable();
        }

        private void m_adgvCharacter_CellValueChanged( object sender, DataGridViewCellEventArgs e )
        {
            CheckOkButtonEnable();
        }
        #endregion
    }
}
