/*
 * Collects audio file paths, a source actor, an analysis actor and language, naming options and a
 * destination choice, then packs them into a FaceFXSettings and runs a LipSyncWorker inside a
 * modal ProgressForm. Files arrive by four routes (file dialog, folder scan, project languages,
 * drag-and-drop), and all of them go through AddFilePathsToFilePathListBox, which drops duplicates
 * using m_containFileList. CheckProcessButtonEnable is re-run after every change that can affect
 * readiness, and it gates the Process button. OnLoad has to run before any of this works, because
 * it creates the duplicate list and wires every event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Alto.Controls;
using Alto.Controls.BatchRenamer;
using Alto.Data;

namespace Alto
{
    public partial class LipSyncForm : AltoFormBase
    {
        #region Private variables

        /// <summary>
        /// Static, so the three remembered folders are shared by every LipSyncForm in the process.
        /// Each starts at the configured actors folder and is updated by its dialog handler after a
        /// successful pick.
        /// </summary>
        private static string m_s_lastOpenSourceActorFolder = Globals.Settings.FaceFXActors;
        private static string m_s_lastOpenAnalysisActorFolder = Globals.Settings.FaceFXActors;
        private static string m_s_lastSaveDestintionActorFolder = Globals.Settings.FaceFXActors;

        /// <summary>
        /// Mirrors every path added to the list box and is used only for duplicate detection. It is
        /// null until OnLoad and is cleared together with the list box.
        /// </summary>
        private List<string> m_containFileList;

        #endregion
        #region Destructor

        /// <summary>
        /// Disposes the designer's component container when called from Dispose(), then lets the
        /// base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Constructor

        public LipSyncForm()
        {
            // Only builds and lays out the controls; no handlers are attached until OnLoad.
            InitializeComponent();

            DoubleBuffered = true;
        }

        #endregion

        #region Load-time methods

        protected override void OnLoad(EventArgs e)
        {
            // Must exist before anything can add files, since AddFilePathsToFilePathListBox reads
            // it unconditionally.
            m_containFileList = new List<string>();
                            
            SetupFileSelectionButtons();
            SetupControls(Controls);
            SetupAnalysisLanguageComboBox();
            SetupListPanel();

            // The radio handlers are wired and run once here, before the defaults below are
            // checked, so the dependent text boxes already match the unchecked state.
            HandlingButtonEvents();
            HandlingRadioButtonEvents();

            // Filename mode is the default. The direct call inside HandlingRadioButtonEvents
            // already disabled the animation text box and the index start for this state.
            m_radioAnimeNameUseFileName.Checked = true;
            // Overwrite is the default, so no destination path is needed for Process to become
            // enabled.
            m_radioDestinationOverwrite.Checked = true;

            // Hooked to the inner text box so every edit of the group name re-evaluates the
            // Process button.
            m_txtGroupName.InnerTextBoxTextChanged += m_txtGroupName_InnerTextBoxTextChanged;
            
            // The source actor box starts empty, so this first evaluation leaves Process disabled.
            CheckProcessButtonEnable();
            
            // Called last, so Load subscribers see a fully configured form.
            base.OnLoad(e);
        }

        private void SetupFileSelectionButtons()
        {
            m_btnAddFiles.Click += m_btnAddFiles_Click;
            m_btnAddFolder.Click += m_btnAddFolder_Click;
            m_btnAddLanguageFiles.Click += m_btnAddLanguageFiles_Click;
            m_btnClearFiles.Click += m_btnClearFiles_Click;

            m_btnChangeSelectAllDeselectAll.ModeChanged += m_btnChangeSelectAllDeselectAll_ModeChanged;

            // The language route reads Globals.Project, so its button is only usable when a
            // project is open.
            m_btnAddLanguageFiles.Enabled = Globals.Project != null;
        }

        /// <summary>
        /// Walks the control tree depth first and recurses into every child collection, so controls
        /// inside the selector panels are restyled too. Text boxes get white text on the form's
        /// back color, the listed control types only get white text, and any other control type is
        /// left as it is.
        /// </summary>
        private void SetupControls(Control.ControlCollection ctrlCollection)
        {
            foreach (Control ctrl in ctrlCollection)
            {
                if (ctrl is AltoTextBox)
                {
                    ctrl.ForeColor = Color.White;
                    ctrl.BackColor = BackColor;
                }
                else if (ctrl is AltoLabel || ctrl is AltoRadioButton || ctrl is AltoNumericUpDown || ctrl is AltoComboBox)
                {
                    ctrl.ForeColor = Color.White;
                }

                SetupControls(ctrl.Controls);
            }
        }

        private void SetupAnalysisLanguageComboBox()
        {
            // Items keep the order of FaceFXSettings.FaceFXLanguages.
            foreach (string language in FaceFXSettings.FaceFXLanguages)
            {
                m_cmbAnalysisLanguage.Items.Add(language);
            }
            
            // Selects the first language, which assumes the language list is not empty.
            m_cmbAnalysisLanguage.SelectedIndex = 0;
        }

        private void SetupListPanel()
        {
            m_listTargetFiles.TextCheckBoxCheckedChanged += m_listTargetFiles_TextCheckBoxCheckedChanged;
            m_listTargetFiles.DragEnter += m_listTargetFiles_DragEnter;
            m_listTargetFiles.DragDrop += m_listTargetFiles_DragDrop;
        }

        /// <summary>
        /// Adds only paths not already present, appending the new batch after the existing entries.
        /// Example: existing {a.wav, b.wav} and input {c.wav, a.wav} sort to {a.wav, c.wav}, and
        /// only c.wav is added. Null or empty input changes nothing.
        /// </summary>
        private void AddFilePathsToFilePathListBox(List<string> filePaths)
        {
            if (filePaths == null || filePaths.Count == 0)
            {
                return;
            }
                        
            // Sorts the caller's list in place, using the default string comparer.
            filePaths.Sort();

            List<string> userDataList = new List<string>();
            foreach (string filePath in filePaths)
            {
                // An exact, case-sensitive string match. A path repeated inside the same input is
                // also caught, because each accepted path is recorded straight away.
                if (!m_containFileList.Contains(filePath))
                {
                    userDataList.Add(filePath);
                    m_containFileList.Add(filePath);
                }                
            }
            
            // The same list is passed for both arguments, so each entry's shown text and its
            // stored data are the full path.
            m_listTargetFiles.AddFilePathCheckBoxes(userDataList, userDataList, true, false);
            
            // Runs even when every input was a duplicate, which leaves the buttons enabled over an
            // unchanged list.
            ChangeEnableClearFilesAndSelectingButton(true);
        }

        #endregion
        #region Private methods

        private void OpenTargetFiles()
        {
            // Acts only while the add button is enabled.
            if (m_btnAddFiles.Enabled)
            {
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.Filter = "All supported file types(*.aif;*.aiff;*.flac;*.mp3;*.ogg;*.wav)|*.aif;*.aiff;*.flac;*.mp3;*.ogg;*.wav|AIFF file(*.aif;*.aiff)|*.aif;*.aiff|FLAC file(*.flac)|*.flac|MP3 file(*.mp3)|*.mp3|OGG Vorbis file(*.ogg)|*.ogg|WAVE file(*.wav)|*.wav";
                    openFileDialog.Multiselect = true;
                    // Falls back to the configured audio folder while no audio path has been
                    // remembered yet.
                    openFileDialog.InitialDirectory = (Globals.LastAudioFilePath != string.Empty) ? Globals.LastAudioFilePath : Globals.Settings.AudioFiles;

                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        AddFilePathsToFilePathListBox(openFileDialog.FileNames.ToList());
                        // An OK result always carries at least one file, so First() is safe here;
                        // the folder of the first pick is remembered.
                        Globals.LastAudioFilePath = Path.GetDirectoryName(openFileDialog.FileNames.First());
                    }
                }
            }
        }

        private void ChangeEnableClearFilesAndSelectingButton(bool enable)
        {
            m_btnClearFiles.Enabled = enable;
            m_btnChangeSelectAllDeselectAll.Enabled = enable;
        }

        private void OpenTargetFilesFromFolder()
        {                        
            if (m_btnAddFiles.Enabled)
            {
                string initPath = (Globals.LastAudioFilePath != string.Empty) ? Globals.LastAudioFilePath : Globals.Settings.AudioFiles;
                // Returns null when the user cancels, and nothing else happens then.
                string folderPath = GUIUtils.DisplayFolderPickingDialog(this, initPath, "Select a folder", false);
                if (folderPath != null)
                {
                    // The folder is remembered even if it turns out to contain no audio.
                    Globals.LastAudioFilePath = folderPath;

                    List<string> containList = new List<string>();
                    foreach (string path in LoudnessEqualizerForm.GetFilesSkippingInaccessible(folderPath))
                    {
                        // Only the extension is checked here, not the file's contents.
                        if (AudioUtils.HasAudioExtension(path))
                        {
                            containList.Add(path);
                        }
                    }

                    if (containList.Count == 0)
                    {
                        AltoMessageBox.Show("There are no audio files in the folder.", this, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);
                    }
                    else
                    {
                        AddFilePathsToFilePathListBox(containList);
                    }
                }
            }   
        }

        private void OpenTargetFilesFromLanguages()
        {
            // Requires an open project, which the Enabled state set in SetupFileSelectionButtons
            // ensures.
            if (m_btnAddLanguageFiles.Enabled)
            {
                using (RenameToolSelectLanguageForm form = new RenameToolSelectLanguageForm())
                {
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        List<string> listAddingFile = new List<string>();
                        List<string> selectedLanguages = form.SelectedLanguages;
                        List<string> selectedCharacters = form.SelectedCharacters;

                        // With characters chosen, files are filtered by character through each
                        // language's extra data. With none chosen, every file of each selected
                        // language is taken.
                        if (selectedCharacters.Count != 0)
                        {
                            Dictionary<string, Dictionary<string, FileExtraData>> dicLanguageFileExtraDataDic = new Dictionary<string, Dictionary<string, FileExtraData>>();

                            // The reference language maps to RefFilesExtraData and each localized
                            // language to its own data. This assumes LocFilesExtraData has no key
                            // equal to the reference language, because Dictionary.Add throws on a
                            // duplicate key.
                            dicLanguageFileExtraDataDic.Add(Globals.Project.SourceProject.ReferenceLanguage, Globals.Project.RefFilesExtraData);
                            Globals.Project.LocFilesExtraData.ToList().ForEach(pair => { dicLanguageFileExtraDataDic.Add(pair.Key, pair.Value); });

                            foreach (string language in selectedLanguages)
                            {
                                // Selected languages that have no extra data add nothing.
                                if (dicLanguageFileExtraDataDic.ContainsKey(language))
                                {
                                    foreach (KeyValuePair<string, FileExtraData> data in dicLanguageFileExtraDataDic[language])
                                    {
                                        if (selectedCharacters.Contains(data.Value.Character))
                                        {
                                            // The dictionary key is the file path.
                                            listAddingFile.Add(data.Key);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            foreach (string language in selectedLanguages)
                            {
                                listAddingFile.AddRange(Globals.Project.GetLanguageFiles(language));
                            }
                        }

                        List<int> notExistFileIdxList = new List<int>();
                        for (int i = 0; i < listAddingFile.Count; ++i)
                        {
                            if (!File.Exists(listAddingFile[i]))
                            {
                                notExistFileIdxList.Add(i);
                            }
                        }

                        // Removes from the highest index down so that earlier indices stay valid.
                        // Example: with missing files at 1 and 3 in five entries, removing 3 and
                        // then 1 is correct; removing 1 first would shift the old index 3 to 2.
                        notExistFileIdxList.Reverse();
                        notExistFileIdxList.ForEach(idx => { listAddingFile.RemoveAt(idx); });
                                                                        
                        // May be empty after pruning, in which case nothing is added.
                        AddFilePathsToFilePathListBox(listAddingFile);
                    }
                }
            }
        }

        private void ClearTargetFiles()
        {
            if (m_btnClearFiles.Enabled)
            {
                // This overload passes no owner form, unlike the folder message.
                if (AltoMessageBox.Show("Are you sure you want to remove all the files?",
                    AltoMessageBox.AltoMessageBoxButtons.YesNo, AltoMessageBox.AltoMessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    m_listTargetFiles.ClearAllItem();
                    // Cleared together with the list box so that duplicate detection cannot block
                    // re-adding the same files.
                    m_containFileList.Clear();
                    
                    ChangeEnableClearFilesAndSelectingButton(false);
                    
                    // No files are checked any more, so Process becomes disabled.
                    CheckProcessButtonEnable();
                }
            }
        }

        #region Button events

        private void HandlingButtonEvents()
        {
            m_btnProcess.Click += m_btnProcess_Click;
            m_btnSelectSourceActor.Click += m_btnSelectSourceActor_Click;
            m_btnAnalysisActor.Click += m_btnAnalysisActor_Click;
            m_btnDestinationActor.Click += m_btnDestinationActor_Click;
        }

        #endregion
        #region Radio button events

        private void HandlingRadioButtonEvents()
        {
            m_radioAnimeNameText.CheckedChanged += m_radioAnimeNameText_CheckedChanged;
            // Invoked directly so the dependent controls match the current Checked state even if
            // no change event ever fires.
            m_radioAnimeNameText_CheckedChanged(m_radioAnimeNameText, EventArgs.Empty);

            m_radioDestinationNewFile.CheckedChanged += m_radioDestinationNewFile_CheckedChanged;
            m_radioDestinationNewFile_CheckedChanged(m_radioDestinationNewFile, EventArgs.Empty);
        }

        #endregion

        /// <summary>
        /// Process is enabled only when all four hold: at least one checked file, a non-empty
        /// source actor path, a group name that is not blank after trimming, and a valid
        /// destination. The analysis actor is not part of this test.
        /// </summary>
        private void CheckProcessButtonEnable()
        {
            bool isListContainFiles = m_listTargetFiles.GetCheckedFilePathList().Count != 0;
            bool isSourceActorSet = m_txtSourceActor.Text != string.Empty;
            bool isGroupNameSet = m_txtGroupName.Text.Trim() != string.Empty;
            // Overwrite needs no path. If neither destination radio is checked, this stays false.
            bool isDestnationActorSet = m_radioDestinationOverwrite.Checked;
            if (m_radioDestinationNewFile.Checked)
            {
                // New-file mode requires a chosen save path.
                isDestnationActorSet = m_txtDestinationNewFile.Text != string.Empty;
            }

            m_btnProcess.Enabled = isListContainFiles & isSourceActorSet & isGroupNameSet & isDestnationActorSet;
        }

        #endregion
        #region Events

        private void m_btnAddFiles_Click(object sender, EventArgs e)
        {
            OpenTargetFiles();
        }

        private void m_btnAddFolder_Click(object sender, EventArgs e)
        {
            OpenTargetFilesFromFolder();
        }

        private void m_btnAddLanguageFiles_Click(object sender, EventArgs e)
        {
            OpenTargetFilesFromLanguages();
        }
        

        private void m_btnClearFiles_Click(object sender, EventArgs e)
        {
            ClearTargetFiles();
        }

        private void m_btnChangeSelectAllDeselectAll_ModeChanged(BatchRenamerAllFileCheckeButton sender, BatchRenamerAllFileCheckeButton.Mode mode)
        {
            // Select mode checks every file and any other mode unchecks them all; the resulting
            // checked changes then re-evaluate Process through the list's event.
            m_listTargetFiles.SetSameCheckToAllFilePathCheckBox(mode == BatchRenamerAllFileCheckeButton.Mode.Select);
        }
        
        private void m_btnProcess_Click(object sender, EventArgs e)
        {
            FaceFXSettings settings = new FaceFXSettings();
            // Only checked files are processed; unchecked entries stay in the list.
            settings.AudioFiles = m_listTargetFiles.GetCheckedFilePathList().ToArray();
            settings.SourceActorFile = m_txtSourceActor.Text;
            settings.AnalysisActorFile = m_txtAnalysisActor.Text;
            settings.AnalysisLanguage = m_cmbAnalysisLanguage.SelectedText;
            settings.GroupName = m_txtGroupName.Text;
            settings.AnimUseFileName = m_radioAnimeNameUseFileName.Checked;
            settings.AnimText = m_txtAnimeNameText.Text;
            // The control is integer-only and bounded 0..100, so the cast to uint keeps the value
            // exact.
            settings.AnimStartIndex = (uint)m_nudIndexStart.Value;
            settings.OverwriteActor = m_radioDestinationOverwrite.Checked;
            // Copied whatever the mode is; OverwriteActor tells the worker which choice applies.
            settings.DestinationActorFile = m_txtDestinationNewFile.Text;

            LipSyncParameters parameter = new LipSyncParameters();
            parameter.Settings = settings;

            using (ProgressForm form = new ProgressForm())
            {
                form.Text = "Processing...";
                form.Reports.Add("File");
                form.DisplayTime = true;
                form.WorkerObject = new LipSyncWorker(parameter);

                // Modal; the progress form drives the worker until it ends or is stopped.
                form.ShowDialog(this);

                // Both an abort and a failure are reported with the same cancelled message.
                if (form.Aborted || form.Failed)
                {
                    AltoMessageBox.Show("The process was cancelled", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);
                }
                else
                {
                    // The same worker instance assigned above, cast back to read its results.
                    LipSyncWorker worker = (LipSyncWorker)form.WorkerObject;

                    if (!worker.Successful)
                    {
                        AltoMessageBox.Show(worker.ErrorText, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                    }
                    else
                    {
                        // A run can succeed overall and still list per-file errors, which are
                        // shown in their own dialog. A fully clean run shows nothing.
                        if (worker.ErrorFiles.Count != 0)
                        {
                            using (LipSyncErrorFilesDisplayForm errorForm = new LipSyncErrorFilesDisplayForm(worker.ErrorFiles.ToArray()))
                            {
                                errorForm.ShowDialog();
                            }
                        }
                    }
                }
            }
        }

        private void m_btnSelectSourceActor_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "FaceFX Actor (*.facefx)|*.facefx";
                openFileDialog.FilterIndex = 0;
                openFileDialog.InitialDirectory = m_s_lastOpenSourceActorFolder;
                openFileDialog.Multiselect = false;
                openFileDialog.Title = "Select a Source Actor";

                if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    m_txtSourceActor.Text = openFileDialog.FileName;
                    // A new source actor can complete the readiness conditions.
                    CheckProcessButtonEnable();

                    // Stored in the static field, so later forms open in this folder too.
                    m_s_lastOpenSourceActorFolder = Path.GetDirectoryName(openFileDialog.FileName);
                }
            }
        }

        private void m_btnAnalysisActor_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "FaceFX Actor (*.facefx)|*.facefx";
                openFileDialog.FilterIndex = 0;
                openFileDialog.InitialDirectory = m_s_lastOpenAnalysisActorFolder;
                openFileDialog.Multiselect = false;
                openFileDialog.Title = "Select a Analysis Actor";

                if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // No readiness check follows, because the analysis actor does not gate
                    // Process.
                    m_txtAnalysisActor.Text = openFileDialog.FileName;

                    m_s_lastOpenAnalysisActorFolder = Path.GetDirectoryName(openFileDialog.FileName);
                }
            }
        }
                
        private void m_btnDestinationActor_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = "FaceFX Actor (*.facefx)|*.facefx";
                saveFileDialog.FilterIndex = 0;
                saveFileDialog.InitialDirectory = m_s_lastSaveDestintionActorFolder;
                saveFileDialog.Title = "Select a Destination Actor";

                if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // A save dialog, so the path may name a file that does not exist yet.
                    m_txtDestinationNewFile.Text = saveFileDialog.FileName;

                    m_s_lastSaveDestintionActorFolder = Path.GetDirectoryName(saveFileDialog.FileName);
                    CheckProcessButtonEnable();
                }
            }
        }

        private void m_radioAnimeNameText_CheckedChanged(object sender, EventArgs e)
        {
            if (m_radioAnimeNameText.Checked)
            {
                m_txtAnimeNameText.Enabled = true;
                m_nudIndexStart.Enabled = true;
                // The label colour is set by hand so that it looks disabled alongside the controls
                // it labels.
                m_lblIndexStart.ForeColor = Color.White;
            }
            else
            {
                m_txtAnimeNameText.Enabled = false;
                m_nudIndexStart.Enabled = false;
                m_lblIndexStart.ForeColor = Color.Gray;
            }

            CheckProcessButtonEnable();
        }

        private void m_radioDestinationNewFile_CheckedChanged(object sender, EventArgs e)
        {
            // One chained assignment enables or disables both the path box and its browse button.
            m_txtDestinationNewFile.Enabled = m_btnDestinationActor.Enabled = (m_radioDestinationNewFile.Checked == true);
            CheckProcessButtonEnable();
        }

        private void m_txtGroupName_InnerTextBoxTextChanged(object sender, EventArgs e)
        {
            CheckProcessButtonEnable();
        }        

        private void m_listTargetFiles_TextCheckBoxCheckedChanged(string text, bool check)
        {
            // Any check toggle can change the checked-file count that gates Process.
            CheckProcessButtonEnable();
        }

        private void m_listTargetFiles_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Only file drops are accepted; any other data is refused before the drop.
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void m_listTargetFiles_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // The as-cast yields null rather than throwing if the payload is not a string
                // array.
                string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];

                if (files != null)
                {
                    List<string> fileList = new List<string>();

                    foreach (string file in files)
                    {
                        // Non-audio files in the drop are skipped silently, and folders are not
                        // expanded.
                        if (AudioUtils.HasAudioExtension(file))
                        {
                            fileList.Add(file);
                        }
                    }

                    if (fileList.Count != 0)
                    {
                        AddFilePathsToFilePathListBox(fileList);
                    }
                }
            }
        }
        #endregion
    }
}
