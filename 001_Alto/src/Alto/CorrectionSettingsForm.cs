/*
 * Lets the user edit the project's correction settings. Changes are made on working copies and are
 * written back to Globals.Project.CorrectionSettings only when OK is clicked. OnLoad fills the
 * language and character grids, the checkboxes and the combo boxes from the project. It then
 * disables the corrections whose checks the comparative analysis did not run, and collects the
 * reference files that have no reported error. Any change to a checkbox, combo box, exclusion list
 * or root folder reruns ChangeEnableProcessButton, which decides whether OK can be pressed.
 * m_btnOk_Click copies the controls into the settings and validates them, recording failure in
 * m_bHasErrorSettings. OnClosing reads that flag and the settings just written to decide whether
 * the dialog may close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Alto.Controls;
using Alto.Controls.CustomGridViewCellAndColumns;
using Alto.Data;

namespace Alto
{
    public partial class CorrectionSettingsForm : AltoFormBase
    {
        /// <summary>
        /// Validation messages shown by m_btnOk_Click. The two unallowed-character strings are
        /// shown together, one per line.
        /// </summary>
        public const string MESSAGE_LANGUAGES_NEEDED = "At least one language should be selected.";
        public const string MESSAGE_SUFFIX_NEEDED = "You need to enter a suffix for the new file names.";
        public const string MESSAGE_FOLDER_NEEDED = "You need to select the folder where to copy the corrected files.";
        public const string MESSAGE_FOLDER_ALREADY_USED = "At least one of the files to correct is already in the destination folder. Please select another folder.";

        public const string MESSAGE_FOLDER_DOES_NOT_EXIST = "The folder you specified does not exist.";
        public const string MESSAGE_CONTAINS_UNALLOWED_CHARACTERS_1 = "The following characters can not be used in the suffix.";
        public const string MESSAGE_CONTAINS_UNALLOWED_CHARACTERS_2 = "\\ / ? : * \" > < |";

        public const string MESSAGE_CORRECTION_SUCCESS = "The correction has been completed.";
        public const string MESSAGE_CORRECTION_ABORTED = "The processing operation has been aborted. The files have been set back to their initial state.";

        /// <summary>
        /// m_btnOk_Click splits this text at the word "Please", so the closing request appears on a
        /// line of its own.
        /// </summary>
        public const string MESSAGE_HAS_FILENAME_DUPLICATED = "Several files have the same name. Copying them to the same folder after correction would overwrite some of them. Please select another output option.";
        /// <summary>
        /// Static, so it is shared by every instance of the form. While it is true, the next
        /// CreateLanguagePanel checks every language and overwrites the stored language list, then
        /// clears the flag.
        /// </summary>
        private static bool m_bFirstTimeShowing = true;

        /// <summary>
        /// Set by m_btnOk_Click when validation fails and read by OnClosing to keep the dialog
        /// open. It is cleared at the start of each OK click and by the Cancel button.
        /// </summary>
        private bool m_bHasErrorSettings;

        /// <summary>
        /// Working copy of the stored exclusions. The exclusions dialog replaces it, and it is
        /// committed only through GetFinalExcludedFileList on OK.
        /// </summary>
        private List<string> m_temporaryExcludedFileList = new List<string>();
        /// <summary>
        /// Copy of the stored language selection. It is used only to restore the row checks after
        /// the first showing.
        /// </summary>
        private List<string> m_temporaryLanguageList = new List<string>();
        /// <summary>
        /// Reference paths for which no enabled analysis check reported an error in any
        /// non-reference language. Filled once by NoErrorsReferenceFileList during load.
        /// </summary>
        private List<string> m_noErrorRefFileList = new List<string>();
        public CorrectionSettingsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Any assignment sets the static flag back to true, whatever value is passed. The next
        /// dialog then starts with every language checked again.
        /// </summary>
        public static bool IsFirstTimeShowing
        {
            set { m_bFirstTimeShowing = true; }
        }

        /// <summary>
        /// The order of the calls below matters. NoErrorsReferenceFileList prunes
        /// m_temporaryExcludedFileList, so SetCorrectionSettings must create that list first.
        /// ChangeEnableProcessButton needs the no-error list, so it runs last.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Only direct children of the form are visited. All seven correction checkboxes are
            // added straight to the form, so each of them gets the shared handlers.
            foreach (var control in Controls)
            {
                var ctrl = control as Control;
                if (ctrl != null)
                {
                    ctrl.ForeColor = Color.White;
                }

                var chk = control as AltoCheckBox;
                if (chk != null)
                {
                    // Subscribed before SetCorrectionSettings runs, so the Checked assignments
                    // made while loading already recompute the OK button.
                    chk.CheckedChanged += chk_CheckedChanged;
                    chk.EnabledChanged += chk_EnabledChanged;
                }
            }

            // Builds the character grid and wires the grid event handlers before any settings are
            // applied.
            SetUpDataGridView();
            SetCorrectionSettings();
            EnableControlsFromAnalysisSettings();
            NoErrorsReferenceFileList();

            SetHeaderCheckboxGroup(m_picCorrections, new[]
                {m_chkCorrectMissingFile, m_chkCorrectSampleRate, m_chkCorrectChannels, m_chkCorrectBitDepth, m_chkCorrectPaddingIn, m_chkCorrectPaddingOut, m_chkCorrectLoudness});
            ChangeEnableProcessButton();
            base.OnLoad(e);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            if (m_bHasErrorSettings)
            {
                e.Cancel = true;
            }

            // DialogResult is OK only when the OK button closed the form, so these checks read the
            // settings that m_btnOk_Click has just written.
            if (DialogResult == DialogResult.OK)
            {
                // Compares counts only. If the working exclusion list is as long as the project's
                // reference path list, every file is treated as excluded and closing is refused.
                if (Globals.Project.ReferencePaths.Count == m_temporaryExcludedFileList.Count)
                {
                    ExcludedFilesForm.ShowAllFilesExcludedMessage();
                    e.Cancel = true;
                }

                // Each check below runs even when an earlier one has already set Cancel, so the
                // user can be asked more than one question in a row.
                if (Globals.Project.CorrectionSettings.FileCorrection == CorrectionSettings.CorrectionMode.CreateNewFile && Globals.Project.CorrectionSettings.KeepFolderHierarchy == false)
                {
                    if (AltoMessageBox.Show("If files in different languages or different subfolders have the same name," + Environment.NewLine + "they will be overwritten in a flat structure. Do you want to continue?", AltoMessageBox.AltoMessageBoxButtons.OKCancel, AltoMessageBox.AltoMessageBoxIcon.Question) == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                }
                // Applies only to folder-based source projects with corrected copies written under
                // a new name. Those copies land next to the originals, so the user is asked to
                // confirm.
                if (Globals.Project.SourceProject.ProjectType == SourceProject.SourceProjectType.Folder && Globals.Project.CorrectionSettings.FileCorrection == CorrectionSettings.CorrectionMode.CreateNewFile && Globals.Project.CorrectionSettings.NewFilePath == CorrectionSettings.NewFileCreation.WithNewName)
                {
                    if (AltoMessageBox.Show("Corrected files will be put in the project folder and will be part of your project along the original files. Are you sure you want to continue?", AltoMessageBox.AltoMessageBoxButtons.OKCancel, AltoMessageBox.AltoMessageBoxIcon.Question) == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                }

                if (Globals.Project.CorrectionSettings.FileCorrection == CorrectionSettings.CorrectionMode.Overwrite) 
                {
                    if(AltoMessageBox.Show("Are you sure you want to overwrite some files?", AltoMessageBox.AltoMessageBoxButtons.OKCancel, AltoMessageBox.AltoMessageBoxIcon.Question) == DialogResult.Cancel)
                    e.Cancel = true;
                }
            }


            base.OnClosing(e);
        }

        /// <summary>
        /// Changes only the look of the OK button. Its DialogResult and click handler stay the
        /// same.
        /// </summary>
        public void SetCorrectionButton()
        {
            m_btnOk.Kind = AltoButton.ButtonKind.Correction;
        }

        /// <summary>
        /// The character grid stays disabled unless both the reference and the localized extra data
        /// exist. Its enabled state is later used to decide whether unchecked characters add
        /// exclusions.
        /// </summary>
        private void SetUpDataGridView()
        {
            var dataGirdView = new[] {m_adgvLanguages, m_adgvCharacters};
            foreach (var dgv in dataGirdView)
            {
                dgv.DataError += dgv_DataError;
                dgv.CurrentCellDirtyStateChanged += dgv_CurrentCellDirtyStateChanged;
            }

            m_adgvCharacters.Enabled = false;
            if (Globals.Project.RefFilesExtraData != null && Globals.Project.LocFilesExtraData != null)
            {
                m_adgvCharacters.Enabled = true;
                var characterList = new List<string>();
                var analyzedCharacterList = new List<string>();
                // Each reference file contributes its character. A character is kept as analyzed
                // only if at least one of its files has a report in the reference language. For
                // example, if a.wav and b.wav belong to "Bob" and only b.wav was analyzed, "Bob"
                // still gets a row.
                foreach (var refCharacter in Globals.Project.RefFilesExtraData)
                {
                    characterList.Add(refCharacter.Value.Character);
                    if (Globals.Project.AnalysisReport.LanguageReports[Globals.Project.SourceProject.ReferenceLanguage].FileReports.ContainsKey(refCharacter.Key))
                    {
                        analyzedCharacterList.Add((refCharacter.Value.Character));
                    }
                }
                // Distinct keeps the first-seen order, so the rows follow the order of the
                // reference data.
                characterList = characterList.Distinct().ToList();
                analyzedCharacterList = analyzedCharacterList.Distinct().ToList();

                // Characters with no analyzed file get no row. Their files are never added through
                // GetCharacterNameFromDataGridView.
                foreach (var character in characterList)
                {
                    if (analyzedCharacterList.Contains(character))
                    {
                        int index = m_adgvCharacters.Rows.Add();
                        DataGridViewRow row = m_adgvCharacters.Rows[index];
                        var fullTextCell = row.Cells[0] as FullTextCheckBoxCell;
                        if (fullTextCell != null)
                        {
                            fullTextCell.Text = character;
                        }
                        // Every character starts checked, so by default no file is excluded
                        // because of its character.
                        row.SetValues(true);
                    }
                }
            }
        }

        private void SetCorrectionSettings()
        {
            CorrectionSettings correctionSettings = Globals.Project.CorrectionSettings;
            // One list of target strings is shared by the loudness, silence-in and silence-out
            // combo boxes. A stored target that is not in the list gives index -1, so nothing is
            // selected.
            string[] targetList = correctionSettings.GetCorrectionTargetFriendlyStrings();

            m_chkCorrectBitDepth.Checked = correctionSettings.CorrectBitDepth;
            m_chkCorrectChannels.Checked = correctionSettings.CorrectChannels;
            m_chkCorrectSampleRate.Checked = correctionSettings.CorrectSampleRate;

            // Setting the opposite value first guarantees a real change, so the CheckedChanged
            // handler runs and enables or greys the mode combo box. Assigning only the stored
            // value would do nothing when it matched the current state.
            m_chkCorrectMissingFile.Checked = !correctionSettings.CorrectMissingFile;
            m_chkCorrectMissingFile.Checked = correctionSettings.CorrectMissingFile;
            m_cmbMissingFileCorrectionMode.Items.AddRangeForAltoComboBox(correctionSettings.GetCorrectMissingFileModeFriendlyStrings(), m_cmbMissingFileCorrectionMode);
            m_cmbMissingFileCorrectionMode.SelectedIndex = m_cmbMissingFileCorrectionMode.Items.IndexOf(correctionSettings.MissingFileMode.ToFriendlyString());

            // Same trick as for the missing-file box: the value is toggled so the loudness target
            // combo box gets its enabled state and colour.
            m_chkCorrectLoudness.Checked = !correctionSettings.CorrectLoudness;
            m_chkCorrectLoudness.Checked = correctionSettings.CorrectLoudness;
            m_cmbLoudnessTarget.Items.AddRangeForAltoComboBox(targetList, m_cmbLoudnessTarget);
            m_cmbLoudnessTarget.SelectedIndex = targetList.ToList().IndexOf(correctionSettings.LoudnessTarget.ToFriendlyString());

            m_chkCorrectPaddingIn.Checked = !correctionSettings.CorrectPaddingIn;
            m_chkCorrectPaddingIn.Checked = correctionSettings.CorrectPaddingIn;
            m_cmbPaddingInTarget.Items.AddRangeForAltoComboBox(targetList, m_cmbPaddingInTarget);
            m_cmbPaddingInTarget.SelectedIndex = targetList.ToList().IndexOf(correctionSettings.PaddingInTarget.ToFriendlyString());

            m_chkCorrectPaddingOut.Checked = !correctionSettings.CorrectPaddingOut;
            m_chkCorrectPaddingOut.Checked = correctionSettings.CorrectPaddingOut;
            m_cmbPaddingOutTarget.Items.AddRangeForAltoComboBox(targetList, m_cmbPaddingOutTarget);
            m_cmbPaddingOutTarget.SelectedIndex = targetList.ToList().IndexOf(correctionSettings.PaddingOutTarget.ToFriendlyString());

            // Copies are taken so the exclusions dialog and the language grid cannot change the
            // stored settings before OK is clicked.
            m_temporaryExcludedFileList = new List<string>(correctionSettings.ExcludedFiles);
            m_temporaryLanguageList = new List<string>(correctionSettings.Languages);

            // Must follow the copy of the language list, because later showings read
            // m_temporaryLanguageList to restore the row checks.
            CreateLanguagePanel();

            // Each combo box is reset before its items are added, then given the stored value's
            // index. The correction mode is set after the file creation mode so its handler has
            // the final say. When the mode is not CreateNewFile, that handler greys the whole
            // new-file group, which the creation-mode handler might otherwise have re-enabled.
            m_cmbNewFileCreation.SelectedIndex = AltoComboBox.NON_SELECTED_INDEX;
            m_cmbNewFileCreation.Items.AddRangeForAltoComboBox(correctionSettings.GetNewFileCreationFriendlyStrings(), m_cmbNewFileCreation);
            m_cmbNewFileCreation.SelectedIndex = correctionSettings.GetNewFileCreationFriendlyStrings().ToList().IndexOf(correctionSettings.NewFilePath.ToFriendlyString());

            m_cmbCorrectionMode.SelectedIndex = AltoComboBox.NON_SELECTED_INDEX;
            m_cmbCorrectionMode.Items.AddRangeForAltoComboBox(correctionSettings.GetCorrectionModeFriendlyStrings(), m_cmbCorrectionMode);
            m_cmbCorrectionMode.SelectedIndex = correctionSettings.GetCorrectionModeFriendlyStrings().ToList().IndexOf(correctionSettings.FileCorrection.ToFriendlyString());

            m_textNewRoot.Text = correctionSettings.NewRootPath;
            // Both text boxes are painted with the form's background colour.
            m_textNewRoot.BackColor = BackColor;
            m_textSuffix.Text = correctionSettings.NewFileSuffix;
            m_textSuffix.BackColor = BackColor;
        }

        /// <summary>
        /// Colours a label and its combo box together: white when the option is usable, gray when
        /// it is not.
        /// </summary>
        private void ChangeForeColor(AltoLabel lbl, AltoComboBox cmb, Color foreColor)
        {
            lbl.ForeColor = foreColor;
            cmb.ForeColor = foreColor;
        }

        /// <summary>
        /// Rows list the analysis languages except the reference language. The reference language
        /// is never a correction target, so it gets no row.
        /// </summary>
        private void CreateLanguagePanel()
        {
            var languageList = new List<string>(Globals.Project.ComparativeAnalysisSettings.Languages);
            if (languageList.Contains(Globals.Project.SourceProject.ReferenceLanguage))
            {
                languageList.Remove(Globals.Project.SourceProject.ReferenceLanguage);
            }

            // On the first showing, every language is checked and the stored language list is
            // replaced with all of them. On later showings, a row is checked only if its language
            // was in the saved selection.
            if (m_bFirstTimeShowing)
            {
                foreach (var language in languageList)
                {
                    int index = m_adgvLanguages.Rows.Add();
                    DataGridViewRow row = m_adgvLanguages.Rows[index];
                    var fullTextCell = row.Cells[0] as FullTextCheckBoxCell;
                    if (fullTextCell != null)
                    {
                        fullTextCell.Text = language;
                    }
                    row.SetValues(true);
                }

                Globals.Project.CorrectionSettings.Languages = new List<string>(languageList);
                m_bFirstTimeShowing = false;
            }
            else
            {
                foreach (var language in languageList)
                {
                    int index = m_adgvLanguages.Rows.Add();
                    DataGridViewRow row = m_adgvLanguages.Rows[index];
                    var fullTextCell = row.Cells[0] as FullTextCheckBoxCell;
                    if (fullTextCell != null)
                    {
                        fullTextCell.Text = language;
                    }
                    row.SetValues(m_temporaryLanguageList.Contains(language));
                }
            }
        }

        /// <summary>
        /// Each correction checkbox is enabled only when the matching analysis check was run.
        /// Level.CheckLKFS drives the loudness box.
        /// </summary>
        private void EnableControlsFromAnalysisSettings()
        {
            AnalysisSettings analysisSettings = Globals.Project.ComparativeAnalysisSettings;

            m_chkCorrectMissingFile.Enabled = analysisSettings.Files.CheckMissingFiles;

            m_chkCorrectBitDepth.Enabled = analysisSettings.Format.CheckBitDepth;
            m_chkCorrectChannels.Enabled = analysisSettings.Format.CheckChannels;
            m_chkCorrectSampleRate.Enabled = analysisSettings.Format.CheckSampleRate;

            m_chkCorrectPaddingIn.Enabled = analysisSettings.Timing.CheckPaddingIn;
            m_chkCorrectPaddingOut.Enabled = analysisSettings.Timing.CheckPaddingOut;
            m_chkCorrectLoudness.Enabled = analysisSettings.Level.CheckLKFS;

            // A disabled box must not keep a correction switched on. Unchecking it also fires
            // CheckedChanged, which greys the related combo box and recomputes the OK button.
            // EnabledChanged separately turns the box's own text gray.
            if (!m_chkCorrectMissingFile.Enabled)
            {
                if (m_chkCorrectMissingFile.Checked)
                {
                    m_chkCorrectMissingFile.Checked = false;
                }
            }
            if (!m_chkCorrectPaddingIn.Enabled)
            {
                if (m_chkCorrectPaddingIn.Checked)
                {
                    m_chkCorrectPaddingIn.Checked = false;
                }
            }
            if (!m_chkCorrectPaddingOut.Enabled)
            {
                if (m_chkCorrectPaddingOut.Checked)
                {
                    m_chkCorrectPaddingOut.Checked = false;
                }
            }
            if (!m_chkCorrectLoudness.Enabled)
            {
                if (m_chkCorrectLoudness.Checked)
                {
                    m_chkCorrectLoudness.Checked = false;
                }
            }
            if (!m_chkCorrectBitDepth.Enabled)
            {
                if (m_chkCorrectBitDepth.Checked)
                {
                    m_chkCorrectBitDepth.Checked = false;
                }
            }
            if (!m_chkCorrectChannels.Enabled)
            {
                if (m_chkCorrectChannels.Checked)
                {
                    m_chkCorrectChannels.Checked = false;
                }
            }
            if (!m_chkCorrectSampleRate.Enabled)
            {
                if (m_chkCorrectSampleRate.Checked)
                {
                    m_chkCorrectSampleRate.Checked = false;
                }
            }
        }

        /// <summary>
        /// For each reference path, the file reports of every non-reference language are inspected.
        /// The path is marked as having an error as soon as any report flags a problem whose check
        /// is enabled. A language with no report, or a report without that localized file, counts
        /// as error-free.
        /// </summary>
        private void NoErrorsReferenceFileList()
        {
            bool nonErrorPath = true;
            AnalysisSettings analysisSettings = Globals.Project.ComparativeAnalysisSettings;
            // Example: a.wav with languages en (reference), fr and de. If fr's report has Missing
            // set and missing-file checks are on, the flag goes false and the language loop stops,
            // so a.wav is not added.
            foreach (var referencePath in Globals.Project.SourceProject.GetReferencePaths())
            {
                foreach (string language in Globals.Project.SourceProject.Languages)
                {
                    if (language != Globals.Project.SourceProject.ReferenceLanguage)
                    {
                        string localizedPath = Globals.Project.SourceProject.GetLocalizedPath(referencePath, language);
                        if (Globals.Project.AnalysisReport.LanguageReports.ContainsKey(language))
                        {
                            if (Globals.Project.AnalysisReport.LanguageReports[language].FileReports.ContainsKey(localizedPath))
                            {
                                var fileReport = (LocalizedFileReport)Globals.Project.AnalysisReport.LanguageReports[language].FileReports[localizedPath];

                                if (analysisSettings.Files.CheckMissingFiles)
                                {
                                    if (fileReport.Missing)
                                    {
                                        nonErrorPath = false;
                                    }
                                }

                                if (analysisSettings.Format.CheckBitDepth)
                                {
                                    if (fileReport.WrongBitDepth)
                                    {
                                        nonErrorPath = false;
                                    }
                                }

                                if (analysisSettings.Format.CheckChannels)
                                {
                                    if (fileReport.WrongChannels)
                                    {
                                        nonErrorPath = false;
                                    }
                                }

                                if (analysisSettings.Format.CheckFileType)
                                {
                                    if (fileReport.WrongFileType)
                                    {
                                        nonErrorPath = false;
                                    }
                                }

                                if (analysisSettings.Format.CheckSampleRate)
                                {
                                    if (fileReport.WrongSampleRate)
                                    {
                                        nonErrorPath = false;
                                    }
                                }
                                
                                if (analysisSettings.Level.CheckLKFS)
                                {
                                    if (fileReport.BadLevelAverage)
                                    {
                                        nonErrorPath = false;
                                    }
                                }

                                if (analysisSettings.Level.CheckLRA)
                                {
                                    if (fileReport.BadLevelRange)
                                    {
                                        nonErrorPath = false;
                                    }
                                }
                                if (analysisSettings.Level.CheckPeak)
                                {
                                    if (fileReport.BadLevelPeak)
                                    {
                                        nonErrorPath = false;
                                    }
                                }
                                if (analysisSettings.Spectral.CheckCentroid)
                                {
                                    if (fileReport.BadCentroid)
                                    {
                                        nonErrorPath = false;
                                    }
                                }
                                if (analysisSettings.Timing.CheckDuration)
                                {
                                    if (fileReport.BadDuration)
                                    {
                                        nonErrorPath = false;
                                    }
                                }

                                if (analysisSettings.Timing.CheckPaddingIn)
                                {
                                    if (fileReport.BadPaddingInDuration)
                                    {
                                        nonErrorPath = false;
                                    }
                                }

                                if (analysisSettings.Timing.CheckPaddingOut)
                                {
                                    if (fileReport.BadPaddingOutDuration)
                                    {
                                        nonErrorPath = false;
                                    }
                                }

                                // Leaves the language loop once one error is found, since the
                                // result for this path cannot change.
                                if (!nonErrorPath)
                                    break;
                            }
                        }
                    }
                }
                if (nonErrorPath)
                {
                    m_noErrorRefFileList.Add(referencePath);
                }
                // Reset for the next reference path, so one faulty file does not mark the
                // following ones.
                nonErrorPath = true;
            }

            // Files without errors are excluded on OK anyway through GetFinalExcludedFileList.
            // They are dropped from the working list so its count reflects only files that have
            // errors.
            foreach (var vRefFile in m_noErrorRefFileList)
            {
                if (m_temporaryExcludedFileList.Contains(vRefFile))
                {
                    m_temporaryExcludedFileList.Remove(vRefFile);
                }
            }
        }

        /// <summary>
        /// OK is enabled only when three conditions hold. Some file with errors must be left
        /// unexcluded, at least one correction must be checked, and a root folder must be filled in
        /// when new files go under a new root.
        /// </summary>
        private void ChangeEnableProcessButton()
        {
            var pathListWithErrors = new List<string>(Globals.Project.ReferencePaths);
            pathListWithErrors.RemoveAll((fileName) => m_noErrorRefFileList.Contains(fileName));

            // Counts only. Example: 5 reference paths with 2 error-free leaves 3 paths with
            // errors. Excluding 3 files disables OK, and excluding 2 keeps it enabled.
            bool referenceFileTargetReached = m_temporaryExcludedFileList.Count != pathListWithErrors.Count;

            var coorectionCheckBoxs = new List<AltoCheckBox>{m_chkCorrectBitDepth, m_chkCorrectChannels, m_chkCorrectLoudness, m_chkCorrectMissingFile, m_chkCorrectPaddingIn, m_chkCorrectPaddingOut, m_chkCorrectSampleRate};
            bool checkboxChecked = coorectionCheckBoxs.Exists((chk) => chk.Checked);

            bool newFileCreationMode = true;
            if (m_cmbCorrectionMode.SelectedText.FriendlyStringToCorrectionMode() == CorrectionSettings.CorrectionMode.CreateNewFile)
            {
                if (m_cmbNewFileCreation.SelectedText.FriendlyStringToNewFileCreation() == CorrectionSettings.NewFileCreation.UnderNewRoot)
                {
                    // The text is only compared with the empty string here. Whether the folder
                    // exists is checked later by m_btnOk_Click.
                    newFileCreationMode = m_textNewRoot.Text != string.Empty;
                }
            }

            m_btnOk.Enabled = referenceFileTargetReached && checkboxChecked && newFileCreationMode;
        }

        /// <summary>
        /// Returns the names of character rows whose check state equals checkedValue. Callers pass
        /// false to get the unchecked characters, whose reference files are then excluded.
        /// </summary>
        private List<string> GetCharacterNameFromDataGridView(bool checkedValue)
        {
            List<string> characterNameList = new List<string>();
            foreach (var row in m_adgvCharacters.Rows)
            {
                var cell = ((DataGridViewRow)row).Cells[0] as FullTextCheckBoxCell;
                if (cell != null)
                {
                    if (cell.Checked == checkedValue)
                    {
                        characterNameList.Add(cell.Text);
                    }
                }
            }

            return characterNameList;
        }
        #region event

        /// <summary>
        /// The loudness target can be chosen only while loudness correction is checked. Refresh
        /// repaints the custom controls with the new colours.
        /// </summary>
        private void m_chkCorrectLoudness_CheckedChanged(object sender, EventArgs e)
        {
            m_cmbLoudnessTarget.Enabled = m_chkCorrectLoudness.Checked;

            if (m_cmbLoudnessTarget.Enabled)
            {
                ChangeForeColor(m_labelLoudnessTarget, m_cmbLoudnessTarget, Color.White);
            }
            else
            {
                ChangeForeColor(m_labelLoudnessTarget, m_cmbLoudnessTarget, Color.Gray);
            }

            Refresh();
        }

        /// <summary>
        /// Same pattern as for loudness: the silence-in target combo box follows its checkbox.
        /// </summary>
        private void m_chkCorrectPaddingIn_CheckedChanged(object sender, EventArgs e)
        {
            m_cmbPaddingInTarget.Enabled = m_chkCorrectPaddingIn.Checked;

            if (m_cmbPaddingInTarget.Enabled)
            {
                ChangeForeColor(m_labelPaddingInTarget, m_cmbPaddingInTarget, Color.White);
            }
            else
            {
                ChangeForeColor(m_labelPaddingInTarget, m_cmbPaddingInTarget, Color.Gray);
            }

            Refresh();
        }

        /// <summary>
        /// Same pattern as for loudness: the silence-out target combo box follows its checkbox.
        /// </summary>
        private void m_chkCorrectPaddingOut_CheckedChanged(object sender, EventArgs e)
        {
            m_cmbPaddingOutTarget.Enabled = m_chkCorrectPaddingOut.Checked;

            if (m_cmbPaddingOutTarget.Enabled)
            {
                ChangeForeColor(m_labelPaddingOutTarget, m_cmbPaddingOutTarget, Color.White);
            }
            else
            {
                ChangeForeColor(m_labelPaddingOutTarget, m_cmbPaddingOutTarget, Color.Gray);
            }

            Refresh();
        }

        /// <summary>
        /// The missing-file mode can be chosen only while missing-file correction is checked.
        /// </summary>
        private void m_chkCorrectMissingFile_CheckedChanged(object sender, EventArgs e)
        {
            m_cmbMissingFileCorrectionMode.Enabled = m_chkCorrectMissingFile.Checked;

            if (m_cmbMissingFileCorrectionMode.Enabled)
            {
                ChangeForeColor(m_lblMissingCorrectionMode, m_cmbMissingFileCorrectionMode, Color.White);
            }
            else
            {
                ChangeForeColor(m_lblMissingCorrectionMode, m_cmbMissingFileCorrectionMode, Color.Gray);
            }

            Refresh();
        }

        /// <summary>
        /// Shared by all seven correction checkboxes, because any of them can change whether OK may
        /// be pressed.
        /// </summary>
        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            ChangeEnableProcessButton();
        }

        /// <summary>
        /// Keeps a disabled checkbox's text gray, matching the colour used for its related label
        /// and combo box.
        /// </summary>
        private void chk_EnabledChanged(object sender, EventArgs e)
        {
            var checkBox = sender as AltoCheckBox;
            if (checkBox != null)
            {
                checkBox.ForeColor = checkBox.Enabled ? Color.White : Color.Gray;
            }
        }

        /// <summary>
        /// The row text is the language name set in CreateLanguagePanel.
        /// </summary>
        private List<string> GetCheckedLanguages()
        {
            var languageList = new List<string>();
            foreach (var row in m_adgvLanguages.Rows)
            {
                var cell = ((DataGridViewRow) row).Cells[0] as FullTextCheckBoxCell;
                if (cell != null)
                {
                    if (cell.Checked)
                    {
                        languageList.Add(cell.Text);
                    }
                }
            }

            return languageList;
        }

        /// <summary>
        /// Every value is written into the project's settings before validation. If validation
        /// fails, the settings still hold the new values, and m_bHasErrorSettings only keeps the
        /// dialog open. A target is read only when its correction is checked, so an unchecked
        /// correction keeps its previous target.
        /// </summary>
        private void m_btnOk_Click(object sender, EventArgs e)
        {
            CorrectionSettings correctionSettings = Globals.Project.CorrectionSettings;
            correctionSettings.Languages = GetCheckedLanguages();

            correctionSettings.CorrectBitDepth = m_chkCorrectBitDepth.Checked;
            correctionSettings.CorrectChannels = m_chkCorrectChannels.Checked;
            correctionSettings.CorrectSampleRate = m_chkCorrectSampleRate.Checked;

            correctionSettings.CorrectMissingFile = m_chkCorrectMissingFile.Checked;
            if (correctionSettings.CorrectMissingFile)
            {
                correctionSettings.MissingFileMode = m_cmbMissingFileCorrectionMode.SelectedText.FriendlyStringToCorrectMissingFileMode();
            }

            correctionSettings.CorrectLoudness = m_chkCorrectLoudness.Checked;
            if (correctionSettings.CorrectLoudness)
            {
                correctionSettings.LoudnessTarget = m_cmbLoudnessTarget.SelectedText.FriendlyStringToCorrectionTarget();
            }

            correctionSettings.CorrectPaddingIn = m_chkCorrectPaddingIn.Checked;
            if (correctionSettings.CorrectPaddingIn)
            {
                correctionSettings.PaddingInTarget = m_cmbPaddingInTarget.SelectedText.FriendlyStringToCorrectionTarget();
            }

            correctionSettings.CorrectPaddingOut = m_chkCorrectPaddingOut.Checked;
            if (correctionSettings.CorrectPaddingOut)
            {
                correctionSettings.PaddingOutTarget = m_cmbPaddingOutTarget.SelectedText.FriendlyStringToCorrectionTarget();
            }
            correctionSettings.ExcludedFiles = GetFinalExcludedFileList();

            correctionSettings.FileCorrection = m_cmbCorrectionMode.SelectedText.FriendlyStringToCorrectionMode();
            correctionSettings.NewFilePath = m_cmbNewFileCreation.SelectedText.FriendlyStringToNewFileCreation();
            correctionSettings.NewRootPath = m_textNewRoot.Text;
            correctionSettings.NewFileSuffix = m_textSuffix.Text;
            correctionSettings.KeepFolderHierarchy = m_radioKeepHierarchy.Checked;

            // Cleared first so that a failure from an earlier click does not block a later valid
            // attempt.
            m_bHasErrorSettings = false;
            if (correctionSettings.Languages.Count == 0)
            {
                AltoMessageBox.Show(MESSAGE_LANGUAGES_NEEDED, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                m_bHasErrorSettings = true;
            }
            else
            {
                // Overwrite mode needs no output checks. Only the two ways of creating new files
                // are validated.
                if (correctionSettings.FileCorrection == CorrectionSettings.CorrectionMode.CreateNewFile)
                {
                    if (correctionSettings.NewFilePath == CorrectionSettings.NewFileCreation.WithNewName)
                    {
                        if (correctionSettings.NewFileSuffix == string.Empty)
                        {
                            AltoMessageBox.Show(MESSAGE_SUFFIX_NEEDED, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                            m_bHasErrorSettings = true;
                        }
                        else if (StringUtils.HasInvalidCharactersForFileName(correctionSettings.NewFileSuffix))
                        {
                            AltoMessageBox.Show(MESSAGE_CONTAINS_UNALLOWED_CHARACTERS_1 + Environment.NewLine + MESSAGE_CONTAINS_UNALLOWED_CHARACTERS_2, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                            m_bHasErrorSettings = true;
                        }
                    }
                    else if (correctionSettings.NewFilePath == CorrectionSettings.NewFileCreation.UnderNewRoot)
                    {
                        if (correctionSettings.NewRootPath == string.Empty)
                        {
                            AltoMessageBox.Show(MESSAGE_FOLDER_NEEDED, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                            m_bHasErrorSettings = true;
                        }
                        else if (!Directory.Exists(correctionSettings.NewRootPath))
                        {
                            AltoMessageBox.Show(MESSAGE_FOLDER_DOES_NOT_EXIST, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                            m_bHasErrorSettings = true;
                        }
                        else
                        {
                            //check if a corrected file already exists in the target folder
                            List<string> filePathList = new List<string>();
                            // Only files with no directory part are collected for the
                            // duplicate-name check. Any file outside a language folder whose
                            // directory equals the new root stops validation immediately.
                            foreach (string language in correctionSettings.Languages)
                            {
                                var list = Globals.Project.GetLanguageFiles(language);
                                foreach (string file in list)
                                {
                                    if (Path.GetDirectoryName(file) == string.Empty)
                                    {
                                        filePathList.Add(Path.GetFileName(file));
                                    }

                                    // A path that contains the language name is skipped by this
                                    // test. Otherwise, a file already sitting in the chosen root
                                    // would be overwritten by its corrected copy.
                                    if ((!file.Contains(language)) && StringUtils.AreSamePaths(correctionSettings.NewRootPath, Path.GetDirectoryName(file)))
                                    {
                                        AltoMessageBox.Show(MESSAGE_FOLDER_ALREADY_USED, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                                        m_bHasErrorSettings = true;
                                        return;
                                    }
                                }
                            }
                            // Example: fr and de each provide a directory-less "intro.wav". That
                            // gives a count of 2 but 1 distinct name, so copying both to one
                            // folder would overwrite a file and the settings are rejected.
                            int oldListCount = filePathList.Count;
                            int newListCount = filePathList.Distinct().ToList().Count;
                            if (oldListCount != newListCount)
                            {
                                int pos = MESSAGE_HAS_FILENAME_DUPLICATED.IndexOf("Please");
                                AltoMessageBox.Show(MESSAGE_HAS_FILENAME_DUPLICATED.Remove(pos) + Environment.NewLine + MESSAGE_HAS_FILENAME_DUPLICATED.Substring(pos), AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                                m_bHasErrorSettings = true;
                                return;
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// The helper list holds the error-free files plus the reference files of every unchecked
        /// character. It is passed to the exclusions dialog along with the current working
        /// exclusions.
        /// </summary>
        private void m_btnExcludedFiles_Click(object sender, EventArgs e)
        {
            List<string> noErrorsFileList = new List<string>(m_noErrorRefFileList);
            if (m_adgvCharacters.Enabled)
            {
                foreach (KeyValuePair<string, FileExtraData> refFile in Globals.Project.RefFilesExtraData)
                {
                    if (GetCharacterNameFromDataGridView(false).Contains(refFile.Value.Character))
                    {
                        noErrorsFileList.Add(refFile.Key);
                    }
                }
            }

            using(ExcludedFilesForm excludedFilesForm = new ExcludedFilesForm(m_temporaryExcludedFileList, "Select reference files to excluded from correction", noErrorsFileList))
            {
                if (excludedFilesForm.ShowDialog() == DialogResult.OK)
                {
                    // The working list is replaced only when the dialog returns OK. Either way the
                    // OK button is recomputed, because the exclusion count drives it.
                    m_temporaryExcludedFileList = excludedFilesForm.GetCheckFileNameList();
                }

                ChangeEnableProcessButton();
            }
        }

        /// <summary>
        /// Joins the user's exclusions, the error-free files and the files of unchecked characters,
        /// then removes duplicates. Example: working list {a}, error-free {a, b} and
        /// unchecked-character file {c} give {a, b, c}.
        /// </summary>
        private List<string> GetFinalExcludedFileList()
        {
            List<string> excludedFileList = new List<string>(m_temporaryExcludedFileList);

            excludedFileList.AddRange(m_noErrorRefFileList);
            // Unchecked characters add exclusions only when the character grid was populated,
            // which requires both kinds of extra data.
            if (m_adgvCharacters.Enabled)
            {
                foreach (var refFile in Globals.Project.RefFilesExtraData)
                {
                    if (GetCharacterNameFromDataGridView(false).Contains(refFile.Value.Character))
                    {
                        excludedFileList.Add(refFile.Key);
                    }
                }
            }

            return excludedFileList.Distinct().ToList();
        }

        /// <summary>
        /// The folder picker starts from the current text. The text is changed only when a folder
        /// is chosen, and OK is recomputed because an empty root disables it.
        /// </summary>
        private void m_btnNewRoot_Click(object sender, EventArgs e)
        {
            string path = m_textNewRoot.Text;
            if(MainForm.SelectFolder(ref path))
            {
                m_textNewRoot.Text = path;
            }
            ChangeEnableProcessButton();
        }
        #endregion

        /// <summary>
        /// The Cancel button is also the form's CancelButton, so pressing Escape runs this too.
        /// Clearing the flag stops an earlier failed OK from blocking the close in OnClosing.
        /// </summary>
        private void altoButton2_Click(object sender, EventArgs e)
        {
            m_bHasErrorSettings = false;
        }

        /// <summary>
        /// When the mode is CreateNewFile, only the file creation combo box is enabled here. Its
        /// EnabledChanged handler then enables the root or suffix controls for the selected
        /// creation mode. For any other mode, the whole new-file group is greyed.
        /// </summary>
        private void m_cmbCorrectionMode_IndexChanged(int index)
        {
            if (m_cmbCorrectionMode.SelectedText.FriendlyStringToCorrectionMode() == CorrectionSettings.CorrectionMode.CreateNewFile)
            {
                m_labelNewFileCreation.ForeColor = Color.White;
                m_cmbNewFileCreation.Enabled = true;
                m_cmbNewFileCreation.ForeColor = Color.White;
            }
            else
            {
                m_labelNewFileCreation.ForeColor = Color.Gray;
                m_cmbNewFileCreation.Enabled = false;
                m_cmbNewFileCreation.ForeColor = Color.Gray;

                m_labelNewRoot.ForeColor = Color.Gray;
                m_textNewRoot.Enabled = false;
                m_btnNewRoot.Enabled = false;

                m_pnlFolderStructureSelector.Enabled = false;

                m_labelSuffix.ForeColor = Color.Gray;
                m_textSuffix.Enabled = false;
            }
            Refresh();
            ChangeEnableProcessButton();
        }

        /// <summary>
        /// WithNewName enables only the suffix box, and UnderNewRoot enables only the root folder
        /// controls and the hierarchy radio buttons. Any other value leaves the controls unchanged.
        /// </summary>
        private void m_cmbNewFileCreation_IndexChanged(int index)
        {
            switch (m_cmbNewFileCreation.SelectedText.FriendlyStringToNewFileCreation())
            {
                case CorrectionSettings.NewFileCreation.WithNewName:
                    m_labelNewRoot.ForeColor = Color.Gray;
                    m_textNewRoot.Enabled = false;
                    m_btnNewRoot.Enabled = false;

                    m_pnlFolderStructureSelector.Enabled = false;

                    m_labelSuffix.ForeColor = Color.White;
                    m_textSuffix.Enabled = true;

                    break;
                case CorrectionSettings.NewFileCreation.UnderNewRoot:
                    m_labelNewRoot.ForeColor = Color.White;
                    m_textNewRoot.Enabled = true;
                    m_btnNewRoot.Enabled = true;

                    m_pnlFolderStructureSelector.Enabled = true;

                    m_labelSuffix.ForeColor = Color.Gray;
                    m_textSuffix.Enabled = false;

                    break;
            }
            Refresh();
            ChangeEnableProcessButton();
        }

        /// <summary>
        /// Reapplies the creation-mode layout when the combo box becomes enabled. When it is
        /// disabled, m_cmbCorrectionMode_IndexChanged has already greyed the dependent controls, so
        /// nothing more is done here.
        /// </summary>
        private void m_cmbNewFileCreation_EnabledChanged(object sender, EventArgs e)
        {
            if (m_cmbNewFileCreation.Enabled)
            {
                switch (m_cmbNewFileCreation.SelectedText.FriendlyStringToNewFileCreation())
                {
                    case CorrectionSettings.NewFileCreation.WithNewName:
                        m_labelNewRoot.ForeColor = Color.Gray;
                        m_textNewRoot.Enabled = false;
                        m_btnNewRoot.Enabled = false;

                        m_pnlFolderStructureSelector.Enabled = false;

                        m_labelSuffix.ForeColor = Color.White;
                        m_textSuffix.Enabled = true;

                        break;
                    case CorrectionSettings.NewFileCreation.UnderNewRoot:
                        m_labelNewRoot.ForeColor = Color.White;
                        m_textNewRoot.Enabled = true;
                        m_btnNewRoot.Enabled = true;

                        m_pnlFolderStructureSelector.Enabled = true;

                        m_labelSuffix.ForeColor = Color.Gray;
                        m_textSuffix.Enabled = false;

                        break;
                }
            }
            Refresh();
        }

        /// <summary>
        /// Handling the event, even without doing anything, stops the DataGridView from showing its
        /// default error dialog.
        /// </summary>
        private void dgv_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            return;
        }

        /// <summary>
        /// Commits a checkbox toggle at once, so the cell's Checked value is current when the grids
        /// are read.
        /// </summary>
        private void dgv_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            var dgv = sender as AltoDataGirdView;
            if (dgv != null)
            {
                dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }
    }
}
