/*
 * Collects audio files, a loudness target in LUFS and output options, checks them, then runs a
 * LoudnessEqualizerWorker under a ProgressForm and reports how the run ended. Files arrive by four
 * routes: the file picker, a recursive folder scan, project languages and drag and drop. All four
 * pass through AddFilePathLabelsToListBox, which keeps the list box and m_fileList in step.
 * Settings live in one static LoudnessEqualizerParameters object, so OnLoad restores the previous
 * run's choices and m_btnProcess_Click writes the controls back before validating; the worker's
 * results are read from that same object. Failed checks and some outcomes set m_bFormCloseCancel,
 * which OnFormClosing uses to keep the dialog open after the Process button's OK result.
 */
using Alto.Controls;
using Alto.Controls.BatchRenamer;
using Alto.Data;
using Alto.DSP;
using ChannelMapping = AltoPlugIns.ChannelMapping;
using Alto.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Alto
{
    /// <summary>
    /// Dialog for batch loudness equalization; the combo boxes are filled in OnLoad, and the
    /// designer section only lays out the controls.
    /// </summary>
    public class LoudnessEqualizerForm : AltoFormBase
    {
        #region constants definition
        /// <summary>
        /// Public message texts; the unallowed-character message is shown as the first text, a
        /// blank line, then the character list.
        /// </summary>
        public const string MESSAGE_ADDING_FILES_ERROR_FROM_FOLDER = "There are no audio files in the folder.";
        public const string MESSAGE_CLEAR_ALL_FILES = "Are you sure you want to remove all the files?";
        public const string MESSAGE_FILES_NEEDED = "Please select the files you want to process.";
        public const string MESSAGE_SUFFIX_NEEDED = "You need to enter a suffix for the new file names.";
        public const string MESSAGE_FOLDER_NEEDED = "You need to select the folder where to copy the processed files.";
        public const string MESSAGE_FOLDER_ALREADY_USED = "At least one of the files to process is already in the destination folder. Please select another folder.";
        public const string MESSAGE_FOLDER_DOES_NOT_EXIST = "The folder you specified does not exist.";
        public const string MESSAGE_NEW_ANALYSIS_NEEDED = "At least one of the files processed is referenced by the project. The current analysis results may not be valid anymore.";
        public const string MESSAGE_CONTAINS_UNALLOWED_CHARACTERS_1 = "The following characters can not be used in the suffix.";
        public const string MESSAGE_CONTAINS_UNALLOWED_CHARACTERS_2 = "\\ / ? : * \" > < |";
        public const string MESSAGE_LOUDNESS_SUCCESS = "The files have been processed.";
        public const string MESSAGE_LOUDNESS_ABORTED = "The processing operation has been aborted. The files have been set back to their initial loudness.";
        public const string MESSAGE_LOUDNESS_ABORTED_CLIPPING = "There was some clipping, the processing operation has been aborted.";
        public const string MESSAGE_FILE_LOUDNESS_ERROR = "Could not calculate the loudness from the selected file.";
        private const string FONT_NAME = "Calibri";
        private const int FONT_SIZE_SECTION_HEADER_LABEL = 12;
        private const string SECTION_HEADER_FILES_TO_PROCESS = "Files to process";
        private const string SECTION_HEADER_LOUDNESS_TARGET = "Loudness target";
        private const string SECTION_HEADER_OUTPUT = "Output";
        #endregion

        #region fields

        /// <summary>
        /// Static, so one value is shared by every instance of the form and is read from Globals
        /// once, when the class is first used.
        /// </summary>
        private static uint m_s_sessionPerFileCountForFreeVersion = Globals.FreeVersionLoudnesEqulizerNumFiles;

        /// <summary>
        /// Set whenever a Process click must not end the dialog; OnFormClosing cancels exactly one
        /// close and then clears it.
        /// </summary>
        private bool m_bFormCloseCancel;
        /// <summary>
        /// Holds the paths shown in m_listFilePaths in the order added; used to reject paths
        /// already listed and copied into the parameters on Process.
        /// </summary>
        private List<string> m_fileList = new List<string>();
        /// <summary>
        /// Static, so choices made in one opening of the dialog reappear in the next; the worker
        /// also writes its results here (UnauthorizedAccessFiles, ClippingFiles), and this form
        /// reads them after the progress dialog returns.
        /// </summary>
        private static LoudnessEqualizerParameters m_s_parameters = new LoudnessEqualizerParameters();
        /// <summary>
        /// Starting folder for the new-root picker; it begins at the desktop and then follows the
        /// last folder chosen there.
        /// </summary>
        private string m_newRootInitialFolder = Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
        #endregion

        #region regions

        #region events

        /// <summary>
        /// Signature of the event raised when the clipped-files warning asks to play one of the
        /// files.
        /// </summary>
        public delegate void LoudnessClippedFilePlaybackEventHandler(LoudnessEqualizerForm sender, string fileName);

        /// <summary>
        /// Raised only through form_Playback, which forwards the request from
        /// LoudnessClippedWarnForm with this form as sender.
        /// </summary>
        public event LoudnessClippedFilePlaybackEventHandler LoudnessClippedFilePlayback;
        #endregion

        #region constructor methods...
        public LoudnessEqualizerForm()
        {
            InitializeComponent();
        }
        #endregion

        #region form events...
        protected override void OnLoad(EventArgs e)
        {
            // Adding files by language reads Globals.Project directly, so that route is disabled
            // when no project is open.
            if (Globals.Project == null)
            {
                m_btnAddLanguageFiles.Enabled = false;
            }

            // Drag and drop is attached to the ListBox
            m_listFilePaths.DragEnter += m_listFilePaths_DragEnter;
            // These handlers are attached in code rather than in the designer section.
            m_listFilePaths.DragDrop += m_listFilePaths_DragDrop;

            // The output combo boxes hold CorrectionSettings friendly strings; the handlers and
            // m_btnProcess_Click convert the selected text back to enum values, so the strings
            // must match both ways.
            CorrectionSettings correctionSettings = new Data.CorrectionSettings();
            m_cmbOutputMode.Items.AddRange(correctionSettings.GetCorrectionModeFriendlyStrings());
            m_cmbOutputMode.IndexChanged += new IndexChangeEventHandler(m_cmbOutputMode_IndexChanged);

            m_cmbNewFileCreation.Items.AddRange(correctionSettings.GetNewFileCreationFriendlyStrings());
            m_cmbNewFileCreation.IndexChanged += new IndexChangeEventHandler(m_cmbNewFileCreation_IndexChanged);
            // When the output mode enables the new-file combo again, this handler restores the
            // new-root and suffix controls that the mode change greyed.
            m_cmbNewFileCreation.EnabledChanged += new EventHandler(m_cmbNewFileCreation_EnabledChanged);

            SetForeColorToLabels();

            // Clears the designer's placeholder text; the label shows a path only after a
            // reference file has been measured.
            m_lblLoudnessTargetFile.Text = String.Empty;
            m_textNewRoot.BackColor = this.BackColor;
            m_textSuffix.BackColor = this.BackColor;

            // Items are the raw enum names, so Enum.Parse on the selected text in GetFileLoudness
            // and m_btnProcess_Click gets the value back.
            string[] arrChannelModes = System.Enum.GetNames(typeof(ChannelMapping));
            foreach (string ChannelMode in arrChannelModes)
            {
                m_cmbChannelMapping.Items.Add(ChannelMode);
            }

            // Items are friendly strings; TextToClippingBehaviour turns the selection back into
            // the enum on Process.
            Array arrClippingBehaviours = Enum.GetValues(typeof(LoudnessEqualizerParameters.ClippingBehaviour));
            foreach (LoudnessEqualizerParameters.ClippingBehaviour clippingBehaviour in arrClippingBehaviours)
            {
                m_cmbClippingAction.Items.Add(clippingBehaviour.ToFriendlyString());
            }

            // The stored selections below are applied after base.OnLoad and after the combo boxes
            // are filled and their handlers attached.
            base.OnLoad(e);

            // Restores the values saved in the static parameters by the last Process click.
            m_nudLoudness.Value = m_s_parameters.LUFStarget;
            // Maps the stored mode to the combo's friendly string: CopyToNewFolder selects
            // UnderNewRoot, and every other value selects WithNewName.
            m_cmbNewFileCreation.SelectedIndex = m_cmbNewFileCreation.Items.IndexOf(m_s_parameters.NewFileCreationMethod == LoudnessEqualizerParameters.NewFileMode.CopyToNewFolder ? CorrectionSettings.NewFileCreation.UnderNewRoot.ToFriendlyString() : CorrectionSettings.NewFileCreation.WithNewName.ToFriendlyString());
            // Overwrite selects the Overwrite string; every other output mode selects
            // CreateNewFile.
            m_cmbOutputMode.SelectedIndex = m_cmbOutputMode.Items.IndexOf(m_s_parameters.OutputMethod == LoudnessEqualizerParameters.OutputMode.Overwrite ? CorrectionSettings.CorrectionMode.Overwrite.ToFriendlyString() : CorrectionSettings.CorrectionMode.CreateNewFile.ToFriendlyString());
            m_textSuffix.Text = m_s_parameters.Suffix;
            m_textNewRoot.Text = m_s_parameters.NewFolder;
            // The stored mapping is turned into its enum name to find the matching item.
            m_cmbChannelMapping.SelectedIndex = m_cmbChannelMapping.Items.IndexOf(Enum.GetName(typeof(ChannelMapping), m_s_parameters.ChannelMapping));
            m_cmbClippingAction.SelectedIndex = m_cmbClippingAction.Items.IndexOf(m_s_parameters.ClippingAction.ToFriendlyString());
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Consumes the flag, so only the close that follows the flagged click is cancelled;
            // later closes go through.
            if (m_bFormCloseCancel)
            {
                e.Cancel = true;
                m_bFormCloseCancel = false;
            }
            // The base handler runs after e.Cancel may have been set here.
            base.OnFormClosing(e);
        }

        #endregion

        #region check methods...
        /// <summary>
        /// Reads m_s_parameters.Files, so it gives a correct answer only after m_btnProcess_Click
        /// has copied m_fileList there.
        /// </summary>
        private bool IsThereTargetFiles()
        {
            if (m_s_parameters.Files.Count == 0)
            {
                AltoMessageBox.Show(MESSAGE_FILES_NEEDED, this, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                m_bFormCloseCancel = true;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only CreateNewFile mode is checked; Overwrite returns true at once. On each failure it
        /// shows a message, sets the close-cancel flag and returns false at the first problem
        /// found.
        /// </summary>
        private bool IsParameterForCreateFilesValid()
        {
            if (m_s_parameters.OutputMethod == LoudnessEqualizerParameters.OutputMode.CreateNewFile)
            {
                if (m_s_parameters.NewFileCreationMethod == LoudnessEqualizerParameters.NewFileMode.AddSuffix)
                {
                    // An empty suffix is rejected, because with it the new file name would be the
                    // same as the source name.
                    if (m_s_parameters.Suffix == "")
                    {
                        AltoMessageBox.Show(MESSAGE_SUFFIX_NEEDED, this, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                        m_bFormCloseCancel = true;
                        return false;
                    }

                    if (StringUtils.HasInvalidCharactersForFileName(m_s_parameters.Suffix))
                    {
                        AltoMessageBox.Show(MESSAGE_CONTAINS_UNALLOWED_CHARACTERS_1 + Environment.NewLine + Environment.NewLine + MESSAGE_CONTAINS_UNALLOWED_CHARACTERS_2, this, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                        m_bFormCloseCancel = true;
                        return false;
                    }
                }
                else if (m_s_parameters.NewFileCreationMethod == LoudnessEqualizerParameters.NewFileMode.CopyToNewFolder)
                {
                    // The destination folder must be given and must exist.
                    if (m_s_parameters.NewFolder == "")
                    {
                        AltoMessageBox.Show(MESSAGE_FOLDER_NEEDED, this, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                        m_bFormCloseCancel = true;
                        return false;
                    }

                    if (!Directory.Exists(m_s_parameters.NewFolder))
                    {
                        AltoMessageBox.Show(MESSAGE_FOLDER_DOES_NOT_EXIST, this, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                        m_bFormCloseCancel = true;
                        return false;
                    }

                    // A destination equal to the folder of any file to process is rejected. Only
                    // each file's own folder is compared, not its parent folders: for destination
                    // C:\Out, C:\Out\a.wav fails, while the check on C:\Out\sub\b.wav compares
                    // against C:\Out\sub. Empty paths are skipped.
                    foreach (string path in m_s_parameters.Files)
                    {
                        if (path != "" && StringUtils.AreSamePaths(m_s_parameters.NewFolder, Path.GetDirectoryName(path)))
                        {
                            AltoMessageBox.Show(MESSAGE_FOLDER_ALREADY_USED, this, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                            m_bFormCloseCancel = true;
                            return false;
                        }
                    }
                }
            }
            return true;
        }
        #endregion

        #region ui update methods...
        /// <summary>
        /// Only controls placed directly on the form are visited; labels inside panels keep their
        /// own color.
        /// </summary>
        private void SetForeColorToLabels()
        {
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl is AltoLabel)
                {
                    ctrl.ForeColor = Color.White;
                }
            }
        }
        #endregion

        #region Files Control related methods...

        /// <summary>
        /// Null or empty input does nothing. The caller's list is sorted in place with the default
        /// string comparer, and any path already in m_fileList is skipped. The check is against the
        /// paths already listed, so a path repeated within one incoming batch is not filtered here.
        /// </summary>
        private void AddFilePathLabelsToListBox(List<string> filePaths)
        {
            if (filePaths == null || filePaths.Count == 0)
                return;

            filePaths.Sort();
            List<string> fileFilePathssToAdd = new List<string>();

            foreach (string path in filePaths)
            {
                if (!this.m_fileList.Contains(path))
                    fileFilePathssToAdd.Add(path);
            }

            // The list box and m_fileList receive the same paths in the same order, which keeps
            // the two aligned.
            m_listFilePaths.AddLabels(fileFilePathssToAdd, true, false);
            this.m_fileList.AddRange(fileFilePathssToAdd);
            // Clear is enabled once anything has been added; m_btnClearFiles_Click disables it
            // again.
            m_btnClearFiles.Enabled = true;
        }

        private void AddFiles()
        {
            using (OpenFileDialog openFileDialogLanguage = new OpenFileDialog())
            {
                // The filter offers AIFF, FLAC, MP3, OGG and WAVE, together and one format at a
                // time.
                openFileDialogLanguage.Filter = "All supported file types(*.aif;*.aiff;*.flac;*.mp3;*.ogg;*.wav)|*.aif;*.aiff;*.flac;*.mp3;*.ogg;*.wav|AIFF file(*.aif;*.aiff)|*.aif;*.aiff|FLAC file(*.flac)|*.flac|MP3 file(*.mp3)|*.mp3|OGG Vorbis file(*.ogg)|*.ogg|WAVE file(*.wav)|*.wav";
                openFileDialogLanguage.Multiselect = true;
                // Starts in the last audio folder used, or in the folder from the settings when
                // none has been used yet.
                openFileDialogLanguage.InitialDirectory = Globals.LastAudioFilePath != string.Empty ? Globals.LastAudioFilePath : Globals.Settings.AudioFiles;

                if (openFileDialogLanguage.ShowDialog(this) == DialogResult.OK)
                {
                    AddFilePathLabelsToListBox(openFileDialogLanguage.FileNames.ToList());
                    // Remembers the folder of the first selected file; a single multiselect dialog
                    // returns files from one folder.
                    Globals.LastAudioFilePath = Path.GetDirectoryName(openFileDialogLanguage.FileNames.First());
                }
            }
        }

        /// <summary>
        /// Scans the chosen folder and all its subfolders, keeping only paths that AudioUtils
        /// accepts as audio.
        /// </summary>
        private void AddFilesFromFolder()
        {
            string path = Globals.LastAudioFilePath != string.Empty ? Globals.LastAudioFilePath : Globals.Settings.AudioFiles;

            if (MainForm.SelectFolder(ref path))
            {
                // The folder is remembered even when it turns out to hold no audio files.
                Globals.LastAudioFilePath = path;
                List<string> fileList = new List<string>();

                foreach (var filePath in GetFilesSkippingInaccessible(path))
                {
                    if (AudioUtils.HasAudioExtension(filePath))
                    {
                        fileList.Add(filePath);
                    }
                }

                // Nothing is added and the user is told when the scan found no audio files.
                if (fileList.Count == 0)
                {
                    AltoMessageBox.Show(MESSAGE_ADDING_FILES_ERROR_FROM_FOLDER, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);
                    return;
                }

                AddFilePathLabelsToListBox(fileList);
            }
        }

        /// <summary>
        /// Lists the files of a folder and all its subfolders, skipping folders that cannot be read.
        /// </summary>
        internal static List<string> GetFilesSkippingInaccessible(string root)
        {
            // Walks the folders depth first with an explicit stack instead of recursion.
            List<string> files = new List<string>();
            Stack<string> pending = new Stack<string>();
            pending.Push(root);
            while (pending.Count != 0)
            {
                string dir = pending.Pop();
                try
                {
                    // If GetFiles throws, nothing from that folder is added and its subfolders are
                    // never visited. If only GetDirectories throws, the files already added from
                    // that folder stay.
                    files.AddRange(Directory.GetFiles(dir));
                    string[] subDirs = Directory.GetDirectories(dir);
                    // Subfolders are pushed in reverse so they are popped in the order listed:
                    // with A and B under the root, B is pushed first, so A and everything under it
                    // is listed before B.
                    for (int i = subDirs.Length - 1; i >= 0; i--)
                    {
                        pending.Push(subDirs[i]);
                    }
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
            return files;
        }

        /// <summary>
        /// Builds the file list from the languages and characters picked in
        /// RenameToolSelectLanguageForm, using the open project's data.
        /// </summary>
        private void AddFilesFromLanguages()
        {
            using (RenameToolSelectLanguageForm renameToolSelectLanguageForm = new RenameToolSelectLanguageForm())
            {
                if (renameToolSelectLanguageForm.ShowDialog(this) == DialogResult.OK)
                {
                    List<string> listAddingFile = new List<string>();
                    List<string> selectedLanguages = renameToolSelectLanguageForm.SelectedLanguages;
                    List<string> selectedCharacters = renameToolSelectLanguageForm.SelectedCharacters;

                    // When characters are picked, files are filtered through the per-file extra
                    // data; otherwise every file of each picked language is taken.
                    if (selectedCharacters.Count != 0)
                    {
                        Dictionary<string, Dictionary<string, FileExtraData>> dicLanguageFileExtraDataDic = new Dictionary<string, Dictionary<string, FileExtraData>>();
                        // The reference language maps to RefFilesExtraData and each localized
                        // language to its own entry. Dictionary.Add throws if a localized language
                        // uses the same key as the reference language.
                        dicLanguageFileExtraDataDic.Add(Globals.Project.SourceProject.ReferenceLanguage, Globals.Project.RefFilesExtraData);
                        Globals.Project.LocFilesExtraData.ToList().ForEach(pair =>
                        {
                            dicLanguageFileExtraDataDic.Add(pair.Key, pair.Value);
                        });

                        foreach (string language in selectedLanguages)
                        {
                            // Picked languages missing from the dictionary add no files.
                            if (dicLanguageFileExtraDataDic.ContainsKey(language))
                            {
                                foreach (KeyValuePair<string, FileExtraData> pair in dicLanguageFileExtraDataDic[language])
                                {
                                    // A file is kept when its character is one of the picked
                                    // characters.
                                    if (selectedCharacters.Contains(pair.Value.Character))
                                    {
                                        listAddingFile.Add(pair.Key);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        foreach (string language in selectedLanguages)
                        {
                            // GetLanguageFiles supplies the full list for each language, with no
                            // character filter.
                            listAddingFile.AddRange(Globals.Project.GetLanguageFiles(language));
                        }
                    }

                    // Paths whose files no longer exist on disk are dropped.
                    List<int> exclusionIndices = new List<int>();
                    for (int idx = 0; idx < listAddingFile.Count; idx++)
                    {
                        if (!File.Exists(listAddingFile[idx]))
                            exclusionIndices.Add(idx);
                    }
                    // Indices are removed from the highest down, so each removal leaves the lower
                    // indices still valid: with missing files at indices 1 and 3, index 3 is
                    // removed first and then index 1.
                    exclusionIndices.Reverse();
                    exclusionIndices.ForEach(idx =>
                    {
                        listAddingFile.RemoveAt(idx);
                    });


                    AddFilePathLabelsToListBox(listAddingFile);
                }
            }
        }

        /// <summary>
        /// Dropped items are kept only if AudioUtils sees an audio extension, so a dropped folder
        /// is not scanned.
        /// </summary>
        private void AddFilesFromDragAndDrop(string[] fileNames)
        {
            List<string> fileList = new List<string>();

            foreach (var filePath in fileNames)
            {
                if (AudioUtils.HasAudioExtension(filePath))
                {
                    fileList.Add(filePath);
                }
            }

            // When no dropped item passes the filter, the list is left unchanged.
            if (fileList.Count != 0)
            {
                AddFilePathLabelsToListBox(fileList);
            }

        }

        /// <summary>
        /// After a successful run, warns at most once that the analysis results may be stale; with
        /// no project open it returns at once.
        /// </summary>
        private void ShowMessageForNewAnalysisNeeded()
        {
            if (Globals.Project == null)
            {
                return;
            }

            // An analysis counts as done when either report holds at least one entry.
            bool isMultipleLanguageAnalysisPerformed = (Globals.Project.AnalysisReport.LanguageReports.Count != 0);
            bool isSingleLanguageAnalysisPerformed = (Globals.Project.SingleLanguageAnalysisReport.FileReports.Count != 0);

            if (Globals.Project != null)
            {
                if (isMultipleLanguageAnalysisPerformed || isSingleLanguageAnalysisPerformed)
                {
                    foreach (string path in m_s_parameters.Files)
                    {
                        bool isRefFile = false;
                        string langageName = String.Empty;

                        // Warns only if a processed file belongs to the project and a report panel
                        // is showing; the break keeps it to one message.
                        if (Globals.Project.IsFilePartOfProject(path, out langageName, out isRefFile) && (Globals.MainForm.ReportPanelKind != AltoReportPanel.Kinds.None))
                        {
                            AltoMessageBox.Show(MESSAGE_NEW_ANALYSIS_NEEDED, this, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Warning);
                            break;
                        }
                    }
                }
            }
        }
        #endregion

        #region event handlers...
        private void m_btnAddFiles_Click(object sender, EventArgs e)
        {
            AddFiles();
        }

        private void m_btnAddFolder_Click(object sender, EventArgs e)
        {
            AddFilesFromFolder();
        }

        private void m_btnAddLanguageFiles_Click(object sender, EventArgs e)
        {
            AddFilesFromLanguages();
        }

        private void m_btnClearFiles_Click(object sender, EventArgs e)
        {
            // Asks first; only Yes empties both the list box and m_fileList.
            DialogResult result = AltoMessageBox.Show(MESSAGE_CLEAR_ALL_FILES, AltoMessageBox.AltoMessageBoxButtons.YesNo, AltoMessageBox.AltoMessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                m_listFilePaths.ClearAllItem();
                this.m_fileList.Clear();
                m_btnClearFiles.Enabled = false;
            }
        }

        /// <summary>
        /// Measures the loudness of one chosen file and uses it as the target value.
        /// </summary>
        private void m_btnLoudnessTagetFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialogLanguage = new OpenFileDialog())
            {
                openFileDialogLanguage.Filter = "All supported file types(*.aif;*.aiff;*.flac;*.mp3;*.ogg;*.wav)|*.aif;*.aiff;*.flac;*.mp3;*.ogg;*.wav|AIFF file(*.aif;*.aiff)|*.aif;*.aiff|FLAC file(*.flac)|*.flac|MP3 file(*.mp3)|*.mp3|OGG Vorbis file(*.ogg)|*.ogg|WAVE file(*.wav)|*.wav";
                openFileDialogLanguage.Multiselect = false;
                openFileDialogLanguage.InitialDirectory = Globals.LastAudioFilePath != string.Empty ? Globals.LastAudioFilePath : Globals.Settings.AudioFiles;

                if (openFileDialogLanguage.ShowDialog(this) == DialogResult.OK)
                {
                    Globals.LastAudioFilePath = Path.GetDirectoryName(openFileDialogLanguage.FileName);
                    float lufs = 0.0f;
                    // On a failed measurement the target keeps its previous value and an error is
                    // shown.
                    if (!GetFileLoudness(openFileDialogLanguage.FileName, out lufs))
                    {
                        AltoMessageBox.Show(MESSAGE_FILE_LOUDNESS_ERROR, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                        return;
                    }

                    // The label is set after the value, because m_nudLoudness_ValueChanged empties
                    // the label whenever it runs while the label holds text.
                    m_nudLoudness.Value = lufs;
                    m_lblLoudnessTargetFile.Text = openFileDialogLanguage.FileName;
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// Returns true and the integrated loudness in lufs, or false with lufs left at -70. It
        /// decodes the file into m_s_parameters.CurrentFile, which replaces whatever that shared
        /// object held before.
        /// </summary>
        private bool GetFileLoudness(string path, out float lufs)
        {
            lufs = -70;

            if (!File.Exists(path))
                return false;
            
            bool bResampled = false;
            // The resampling flag is returned but not used here.
            m_s_parameters.CurrentFile = AudioUtils.GetAudioData(path, null, out bResampled);

            // The method returns false both when decoding returns no file and when the file has no
            // sample data.
            if (m_s_parameters.CurrentFile == null)
            {
                return false;
            }

            if (m_s_parameters.CurrentFile.Data == null)
            {
                return false;
            }

            try
            {
                this.Cursor = Cursors.WaitCursor;

                // The measurement runs on the array returned by EnsureSignalDuration, not on
                // CurrentFile.Data, so the sample count below comes from that array.
                float[] newData = AudioUtils.EnsureSignalDuration(m_s_parameters.CurrentFile.Data, m_s_parameters.CurrentFile.SampleRate, m_s_parameters.CurrentFile.Channels, 0.4f);
                float[] lufsArray = new float[] { 0 };
                // Gain buffer of the same length as the measured samples, passed to CalculateLufs.
                float[] gainArray = new float[newData.Length];
                float[] peakArray = null;
                // The reference measurement uses the mapping chosen in the dialog, as the files do.
                var ebur128 = new EbuR128(m_s_parameters.CurrentFile.Channels, m_s_parameters.CurrentFile.SampleRate, (ChannelMapping)Enum.Parse(typeof(ChannelMapping), m_cmbChannelMapping.SelectedText));
                // Count per channel, for example 96,000 values over 2 channels gives 48,000.
                uint numSamples = (uint)newData.Length / m_s_parameters.CurrentFile.Channels;
                lufsArray[0] = (float)ebur128.CalculateLufs(newData, gainArray, 0, numSamples, out peakArray);
                lufs = lufsArray[0];
                this.Cursor = Cursors.Default;
            }
            catch 
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Opens the folder picker at the last chosen new root and stores a new choice both in the
        /// text box and as the next starting folder.
        /// </summary>
        private void m_btnNewRoot_Click(object sender, EventArgs e)
        {
            string path = m_newRootInitialFolder;

            if (MainForm.SelectFolder(ref path))
            {
                m_textNewRoot.Text = path;
                m_newRootInitialFolder = path;
            }
        }

        /// <summary>
        /// Writes every control into the shared parameters, works out the deepest folder common to
        /// all files, validates, asks for confirmation where needed, runs the worker and then
        /// handles the result. Because this button's result is OK, every path that must keep the
        /// dialog open sets m_bFormCloseCancel.
        /// </summary>
        private void m_btnProcess_Click(object sender, EventArgs e)
        {
            // Keeps a copy, so editing the list later does not change the list handed to the
            // worker.
            List<string> fileList = new List<string>(m_fileList);
            m_s_parameters.Files = fileList;
            m_s_parameters.LUFStarget = (float)m_nudLoudness.Value;
            CorrectionSettings correctionSettings = new CorrectionSettings();
            // Any selection that is not CreateNewFile is treated as Overwrite.
            m_s_parameters.OutputMethod = (CorrectionModeTypeExtensions.FriendlyStringToCorrectionMode(m_cmbOutputMode.SelectedText) == CorrectionSettings.CorrectionMode.CreateNewFile) ? LoudnessEqualizerParameters.OutputMode.CreateNewFile : LoudnessEqualizerParameters.OutputMode.Overwrite;
            // Any selection that is not UnderNewRoot is treated as AddSuffix.
            m_s_parameters.NewFileCreationMethod = (CorrectionNewFileCreationTypeExtension.FriendlyStringToNewFileCreation(m_cmbNewFileCreation.SelectedText) == CorrectionSettings.NewFileCreation.UnderNewRoot) ? LoudnessEqualizerParameters.NewFileMode.CopyToNewFolder : LoudnessEqualizerParameters.NewFileMode.AddSuffix;
            m_s_parameters.Suffix = m_textSuffix.Text;
            m_s_parameters.NewFolder = m_textNewRoot.Text;
            m_s_parameters.ChannelMapping = (ChannelMapping)Enum.Parse(typeof(ChannelMapping), m_cmbChannelMapping.SelectedText);
            m_s_parameters.ClippingAction = m_cmbClippingAction.SelectedText.TextToClippingBehaviour();
            // The flat-structure radio is the only other choice, so an unchecked box means a flat
            // output.
            m_s_parameters.IsKeepFolderStructure = m_radioKeepHierarchy.Checked;

            // Counts, for every folder, how many files lie somewhere below it; a folder counted
            // once per file is shared by all of them.
            Dictionary<string, int> commonDirCountDic = new Dictionary<string, int>();

            foreach (string path in fileList)
            {
                string dirPath = Path.GetDirectoryName(path);
                // Climbs from the file's folder to the root; GetDirectoryName returns null above a
                // root, which ends the loop.
                do
                {
                    if (commonDirCountDic.ContainsKey(dirPath))
                    {
                        commonDirCountDic[dirPath]++;
                    }
                    else
                    {
                        commonDirCountDic.Add(dirPath, 1);
                    }
                    dirPath = Path.GetDirectoryName(dirPath);
                }
                while (dirPath != null && dirPath != String.Empty);
            }

            // Reset first, so a value left from an earlier run cannot remain when nothing
            // qualifies, as with an empty list.
            m_s_parameters.CommonDirectoryName = String.Empty;

            // Picks the longest path counted by every file. For C:\a\b\x.wav and C:\a\c\y.wav,
            // C:\a and C:\ both reach 2 and C:\a is longer, so it wins.
            foreach (KeyValuePair<string,int> pair in commonDirCountDic)
            {
                if(pair.Value == fileList.Count && pair.Key.Length > m_s_parameters.CommonDirectoryName.Length)
                {
                    m_s_parameters.CommonDirectoryName = pair.Key;
                }
            }

            // Both checks read m_s_parameters, so they must run after the controls have been
            // written into it.
            if (!IsThereTargetFiles())
                return;

            if (!IsParameterForCreateFilesValid())
                return;

            // In a folder-based project, suffixed copies land beside the originals and become part
            // of the project, so the user confirms first.
            if ((Globals.Project != null) && (Globals.Project.SourceProject.ProjectType == SourceProject.SourceProjectType.Folder) && (m_s_parameters.OutputMethod == LoudnessEqualizerParameters.OutputMode.CreateNewFile) && (m_s_parameters.NewFileCreationMethod == LoudnessEqualizerParameters.NewFileMode.AddSuffix))
            {
                DialogResult result = AltoMessageBox.Show("Corrected files will be put in the project folder and will be part of your project along the original files. Are you sure you want to continue?", this, AltoMessageBox.AltoMessageBoxButtons.OKCancel, AltoMessageBox.AltoMessageBoxIcon.Question);

                if (result == DialogResult.Cancel)
                {
                    m_bFormCloseCancel = true;
                    return;
                }
            }

            // Overwriting always asks; Cancel keeps the dialog open with nothing processed.
            if (m_s_parameters.OutputMethod == LoudnessEqualizerParameters.OutputMode.Overwrite)
            {
                DialogResult result = AltoMessageBox.Show("Are you sure you want to overwrite some files?", this, AltoMessageBox.AltoMessageBoxButtons.OKCancel, AltoMessageBox.AltoMessageBoxIcon.Question);

                if (result == DialogResult.Cancel)
                {
                    m_bFormCloseCancel = true;
                    return;
                }
            }
            ProgressForm progressForm = new ProgressForm();
            progressForm.Text = "Processing files...";
            progressForm.Reports.Add("File");
            progressForm.DisplayTime = true;
            // The worker gets the same shared parameters object, so its results are read from
            // m_s_parameters after ShowDialog returns.
            progressForm.WorkerObject = new LoudnessEqualizerWorker(m_s_parameters);

            progressForm.ShowDialog(this);

            // On abort or failure the message is shown and the flag stays clear, so the dialog
            // goes on to close.
            if (progressForm.Aborted || progressForm.Failed)
            {
                AltoMessageBox.Show(MESSAGE_LOUDNESS_ABORTED, this, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);
                return;
            }

            // Files the worker could not access are listed before the clipping outcome is handled.
            if (m_s_parameters.UnauthorizedAccessFiles.Count != 0)
            {
                using (UnauthorizedAccessFilesDisplayForm form = new UnauthorizedAccessFilesDisplayForm(m_s_parameters.UnauthorizedAccessFiles.ToArray()))
                {
                    form.ShowDialog(this);
                }
            }


            // With AbortProcessing and at least one clipped file, the dialog stays open so the
            // user can change settings.
            if (m_s_parameters.ClippingAction == LoudnessEqualizerParameters.ClippingBehaviour.AbortProcessing && m_s_parameters.ClippingFiles.Count != 0)
            {
                AltoMessageBox.Show(MESSAGE_LOUDNESS_ABORTED_CLIPPING, this, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Warning);
                m_bFormCloseCancel = true;
            }
            else if (m_s_parameters.ClippingAction == LoudnessEqualizerParameters.ClippingBehaviour.ClipAndWarn && m_s_parameters.ClippingFiles.Count != 0)
            {
                // With ClipAndWarn, the warning form lists the clipped files and can ask for
                // playback, which is forwarded through LoudnessClippedFilePlayback.
                using (LoudnessClippedWarnForm form = new LoudnessClippedWarnForm(m_s_parameters))
                {
                    form.Playback += form_Playback;
                    form.ShowDialog(this);
                }
                m_bFormCloseCancel = true;
            }
            else
            {
                // Any other case is treated as success: the stale-analysis warning follows the
                // success message, and the form closes.
                AltoMessageBox.Show(MESSAGE_LOUDNESS_SUCCESS, this, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);
                ShowMessageForNewAnalysisNeeded();
                Close();
            }
        }

        /// <summary>
        /// Only file drops are accepted, and they are shown as a move; anything else is refused.
        /// </summary>
        private void m_listFilePaths_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Move;
                return;
            }

            e.Effect = DragDropEffects.None;
        }

        private void m_listFilePaths_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // The data is cast with as, so content that is not a string array is ignored.
                string[] filenames = e.Data.GetData(DataFormats.FileDrop) as string[];

                if (filenames != null)
                {
                    AddFilesFromDragAndDrop(filenames);
                }
            }
        }

        /// <summary>
        /// CreateNewFile enables the new-file combo, and its EnabledChanged handler then sets the
        /// new-root and suffix controls for the current choice. Overwrite greys the combo and every
        /// control under it.
        /// </summary>
        private void m_cmbOutputMode_IndexChanged(int index)
        {
            if (CorrectionModeTypeExtensions.FriendlyStringToCorrectionMode(m_cmbOutputMode.SelectedText) == CorrectionSettings.CorrectionMode.CreateNewFile)
            {
                m_lblNewFileCreation.ForeColor = Color.White;
                m_cmbNewFileCreation.Enabled = true;
                m_cmbNewFileCreation.ForeColor = Color.White;
            }
            else
            {
                m_lblNewFileCreation.ForeColor = Color.Gray;
                m_cmbNewFileCreation.Enabled = false;
                m_cmbNewFileCreation.ForeColor = Color.Gray;
                m_lblNewRoot.ForeColor = Color.Gray;
                m_textNewRoot.Enabled = false;
                m_btnNewRoot.Enabled = false;
                m_pnlFolderStructureSelector.Enabled = false;
                m_lblSuffix.ForeColor = Color.Gray;
                m_textSuffix.Enabled = false;
            }
            this.Refresh();
        }


        /// <summary>
        /// Exactly one output target is active at a time: UnderNewRoot turns on the folder text,
        /// picker and structure panel and greys the suffix, while WithNewName does the reverse. Any
        /// other value leaves the controls unchanged.
        /// </summary>
        private void m_cmbNewFileCreation_IndexChanged(int index)
        {
            switch (CorrectionNewFileCreationTypeExtension.FriendlyStringToNewFileCreation(m_cmbNewFileCreation.SelectedText))
            {
                case CorrectionSettings.NewFileCreation.UnderNewRoot:
                    m_lblNewRoot.ForeColor = Color.White;
                    m_textNewRoot.Enabled = true;
                    m_btnNewRoot.Enabled = true;
                    m_pnlFolderStructureSelector.Enabled = true;
                    m_lblSuffix.ForeColor = Color.Gray;
                    m_textSuffix.Enabled = false;
                    break;

                case CorrectionSettings.NewFileCreation.WithNewName:
                    m_lblNewRoot.ForeColor = Color.Gray;
                    m_textNewRoot.Enabled = false;
                    m_btnNewRoot.Enabled = false;
                    m_pnlFolderStructureSelector.Enabled = false;
                    m_lblSuffix.ForeColor = Color.White;
                    m_textSuffix.Enabled = true;
                    break;

                default:
                    break;
            }
            this.Refresh();
        }

        /// <summary>
        /// Uses the same switch as m_cmbNewFileCreation_IndexChanged, but only while the combo is
        /// enabled; disabling leaves the greying to m_cmbOutputMode_IndexChanged.
        /// </summary>
        private void m_cmbNewFileCreation_EnabledChanged(object sender, EventArgs e)
        {
            if (m_cmbNewFileCreation.Enabled)
            {
                switch (CorrectionNewFileCreationTypeExtension.FriendlyStringToNewFileCreation(m_cmbNewFileCreation.SelectedText))
                {
                    case CorrectionSettings.NewFileCreation.UnderNewRoot:
                        m_lblNewRoot.ForeColor = Color.White;
                        m_textNewRoot.Enabled = true;
                        m_btnNewRoot.Enabled = true;
                        m_pnlFolderStructureSelector.Enabled = true;
                        m_lblSuffix.ForeColor = Color.Gray;
                        m_textSuffix.Enabled = false;
                        break;

                    case CorrectionSettings.NewFileCreation.WithNewName:
                        m_lblNewRoot.ForeColor = Color.Gray;
                        m_textNewRoot.Enabled = false;
                        m_btnNewRoot.Enabled = false;
                        m_pnlFolderStructureSelector.Enabled = false;
                        m_lblSuffix.ForeColor = Color.White;
                        m_textSuffix.Enabled = true;
                        break;

                    default:
                        break;
                }
                this.Refresh();
            }
        }

        /// <summary>
        /// Forwards a playback request to subscribers only when at least one is attached.
        /// </summary>
        private void form_Playback(LoudnessClippedWarnForm sender, string fileName)
        {
            if (LoudnessClippedFilePlayback != null)
            {
                LoudnessClippedFilePlayback(this, fileName);
            }
        }

        /// <summary>
        /// Any change of the target clears the reference-file label, since the value may no longer
        /// come from that file.
        /// </summary>
        private void m_nudLoudness_ValueChanged(double value)
        {
            if (m_lblLoudnessTargetFile.Text != String.Empty)
            {
                m_lblLoudnessTargetFile.Text = String.Empty;
                Refresh();
            }
        }
        #endregion
        #endregion

        #region designer

        /// <summary>
        /// Container for designer components; disposed with the form.
        /// </summary>
        private IContainer components;
        private AltoPictureBox m_picFilesToProcess;
        private BatchRenamerButton m_btnAddFiles;
        private BatchRenamerButton m_btnAddFolder;
        private BatchRenamerButton m_btnAddLanguageFiles;
        private BatchRenamerButton m_btnClearFiles;
        private AltoListBox m_listFilePaths;
        private AltoPictureBox m_picLoudnessTarget;
        private AltoLabel m_lblLoudness;
        private AltoNumericUpDown m_nudLoudness;
        private AltoLabel m_lblLoudnessUnits;
        private AltoBorderingButton m_btnLoudnessTagetFile;
        private AltoLabel m_lblLoudnessTargetFile;
        private AltoPictureBox m_picOutput;
        private AltoLabel m_lblOutputMode;
        private AltoComboBox m_cmbOutputMode;
        private AltoLabel m_lblNewFileCreation;
        private AltoComboBox m_cmbNewFileCreation;
        private AltoLabel m_lblNewRoot;
        private AltoTextBox m_textNewRoot;
        private AltoBorderingButton m_btnNewRoot;
        private AltoLabel m_lblSuffix;
        private AltoTextBox m_textSuffix;
        private AltoButton m_btnProcess;
        private AltoButton m_btnCancel;
        private AltoLabel m_lblChannelMapping;
        private AltoComboBox m_cmbChannelMapping;
        private AltoLabel m_lblClipingAction;
        private AltoComboBox m_cmbClippingAction;
        private AltoDoubleBufferedPanel m_pnlFolderStructureSelector;
        private AltoRadioButton m_radioKeepHierarchy;
        private AltoRadioButton m_radioFlatStructure;

        /// <summary>
        /// Disposes the designer container only when called from Dispose, not from a finalizer,
        /// then lets the base class release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls. Process returns OK and Cancel returns Cancel, the
        /// loudness box is limited to -70 to -10 LUFS in steps of 0.01 and starts at -10, the
        /// suffix starts as "_loudnessEqualized", and the flat structure is checked by default.
        /// Button clicks and ValueChanged are wired here, and the combo handlers are wired in
        /// OnLoad.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LoudnessEqualizerForm));
            this.m_btnCancel = new AltoButton();
            this.m_btnProcess = new AltoButton();
            this.m_textSuffix = new AltoTextBox();
            this.m_lblSuffix = new AltoLabel();
            this.m_btnNewRoot = new AltoBorderingButton();
            this.m_textNewRoot = new AltoTextBox();
            this.m_lblNewRoot = new AltoLabel();
            this.m_cmbNewFileCreation = new AltoComboBox();
            this.m_lblNewFileCreation = new AltoLabel();
            this.m_cmbOutputMode = new AltoComboBox();
            this.m_lblOutputMode = new AltoLabel();
            this.m_picOutput = new AltoPictureBox();
            this.m_lblLoudnessTargetFile = new AltoLabel();
            this.m_btnLoudnessTagetFile = new AltoBorderingButton();
            this.m_lblLoudnessUnits = new AltoLabel();
            this.m_nudLoudness = new AltoNumericUpDown();
            this.m_lblLoudness = new AltoLabel();
            this.m_picLoudnessTarget = new AltoPictureBox();
            this.m_listFilePaths = new AltoListBox();
            this.m_btnClearFiles = new BatchRenamerButton();
            this.m_btnAddLanguageFiles = new BatchRenamerButton();
            this.m_btnAddFolder = new BatchRenamerButton();
            this.m_btnAddFiles = new BatchRenamerButton();
            this.m_picFilesToProcess = new AltoPictureBox();
            this.m_lblChannelMapping = new AltoLabel();
            this.m_cmbChannelMapping = new AltoComboBox();
            this.m_lblClipingAction = new AltoLabel();
            this.m_cmbClippingAction = new AltoComboBox();
            this.m_pnlFolderStructureSelector = new AltoDoubleBufferedPanel();
            this.m_radioKeepHierarchy = new AltoRadioButton();
            this.m_radioFlatStructure = new AltoRadioButton();
            ((ISupportInitialize)(this.m_picOutput)).BeginInit();
            ((ISupportInitialize)(this.m_picLoudnessTarget)).BeginInit();
            ((ISupportInitialize)(this.m_picFilesToProcess)).BeginInit();
            this.m_pnlFolderStructureSelector.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_btnCancel.DialogResult = DialogResult.Cancel;
            this.m_btnCancel.Kind = AltoButton.ButtonKind.Cancel;
            this.m_btnCancel.Location = new Point(904, 338);
            this.m_btnCancel.MaximumSize = new Size(73, 22);
            this.m_btnCancel.MinimumSize = new Size(73, 22);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new Size(73, 22);
            this.m_btnCancel.TabIndex = 26;
            this.m_btnCancel.Text = "altoButton1";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // m_btnProcess
            // 
            this.m_btnProcess.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_btnProcess.DialogResult = DialogResult.OK;
            this.m_btnProcess.Kind = AltoButton.ButtonKind.Process;
            this.m_btnProcess.Location = new Point(825, 338);
            this.m_btnProcess.Margin = new Padding(3, 15, 3, 3);
            this.m_btnProcess.MaximumSize = new Size(73, 22);
            this.m_btnProcess.MinimumSize = new Size(73, 22);
            this.m_btnProcess.Name = "m_btnProcess";
            this.m_btnProcess.Size = new Size(73, 22);
            this.m_btnProcess.TabIndex = 25;
            this.m_btnProcess.Text = "altoButton1";
            this.m_btnProcess.UseVisualStyleBackColor = true;
            this.m_btnProcess.Click += new EventHandler(this.m_btnProcess_Click);
            // 
            // m_textSuffix
            // 
            this.m_textSuffix.AcceptsReturn = false;
            this.m_textSuffix.AccetpsTab = false;
            this.m_textSuffix.BorderColor1 = Color.FromArgb(76, 87, 101);
            this.m_textSuffix.BorderColor2 = Color.FromArgb(41, 55, 72);
            this.m_textSuffix.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_textSuffix.ForeColor = Color.White;
            this.m_textSuffix.HideSelection = true;
            this.m_textSuffix.Location = new Point(737, 301);
            this.m_textSuffix.MaxLength = 32767;
            this.m_textSuffix.Modified = false;
            this.m_textSuffix.Multiline = false;
            this.m_textSuffix.Name = "m_textSuffix";
            this.m_textSuffix.PasswordChar = '\0';
            this.m_textSuffix.ReadOnly = false;
            this.m_textSuffix.ScrollBars = ScrollBars.None;
            this.m_textSuffix.SelectedText = "";
            this.m_textSuffix.SelectionLength = 0;
            this.m_textSuffix.SelectionStart = 0;
            this.m_textSuffix.Size = new Size(148, 19);
            this.m_textSuffix.TabIndex = 24;
            this.m_textSuffix.Text = "_loudnessEqualized";
            this.m_textSuffix.TextAlign = HorizontalAlignment.Left;
            this.m_textSuffix.WordWrap = true;
            // 
            // m_lblSuffix
            // 
            this.m_lblSuffix.Ellipsis = AltoLabel.EllipsisMode.None;
            this.m_lblSuffix.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_lblSuffix.Location = new Point(675, 301);
            this.m_lblSuffix.Margin = new Padding(3);
            this.m_lblSuffix.Name = "m_lblSuffix";
            this.m_lblSuffix.Size = new Size(56, 19);
            this.m_lblSuffix.TabIndex = 23;
            this.m_lblSuffix.Text = "Suffix";
            this.m_lblSuffix.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_btnNewRoot
            // 
            this.m_btnNewRoot.ButtonKind = AltoBorderingButton.Kind.Path;
            this.m_btnNewRoot.Location = new Point(958, 253);
            this.m_btnNewRoot.Name = "m_btnNewRoot";
            this.m_btnNewRoot.Size = new Size(19, 19);
            this.m_btnNewRoot.TabIndex = 21;
            this.m_btnNewRoot.Text = "altoBorderingButton1";
            this.m_btnNewRoot.UseVisualStyleBackColor = true;
            this.m_btnNewRoot.Click += new EventHandler(this.m_btnNewRoot_Click);
            // 
            // m_textNewRoot
            // 
            this.m_textNewRoot.AcceptsReturn = false;
            this.m_textNewRoot.AccetpsTab = false;
            this.m_textNewRoot.BorderColor1 = Color.FromArgb(76, 87, 101);
            this.m_textNewRoot.BorderColor2 = Color.FromArgb(41, 55, 72);
            this.m_textNewRoot.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_textNewRoot.ForeColor = Color.White;
            this.m_textNewRoot.HideSelection = true;
            this.m_textNewRoot.Location = new Point(737, 253);
            this.m_textNewRoot.MaxLength = 32767;
            this.m_textNewRoot.Modified = false;
            this.m_textNewRoot.Multiline = false;
            this.m_textNewRoot.Name = "m_textNewRoot";
            this.m_textNewRoot.PasswordChar = '\0';
            this.m_textNewRoot.ReadOnly = true;
            this.m_textNewRoot.ScrollBars = ScrollBars.None;
            this.m_textNewRoot.SelectedText = "";
            this.m_textNewRoot.SelectionLength = 0;
            this.m_textNewRoot.SelectionStart = 0;
            this.m_textNewRoot.Size = new Size(215, 19);
            this.m_textNewRoot.TabIndex = 20;
            this.m_textNewRoot.TextAlign = HorizontalAlignment.Left;
            this.m_textNewRoot.WordWrap = true;
            // 
            // m_lblNewRoot
            // 
            this.m_lblNewRoot.Ellipsis = AltoLabel.EllipsisMode.None;
            this.m_lblNewRoot.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_lblNewRoot.Location = new Point(675, 253);
            this.m_lblNewRoot.Margin = new Padding(3);
            this.m_lblNewRoot.Name = "m_lblNewRoot";
            this.m_lblNewRoot.Size = new Size(56, 19);
            this.m_lblNewRoot.TabIndex = 19;
            this.m_lblNewRoot.Text = "New root";
            this.m_lblNewRoot.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_cmbNewFileCreation
            // 
            this.m_cmbNewFileCreation.BorderColor = Color.FromArgb(76, 87, 101);
            this.m_cmbNewFileCreation.DropDownHeight = 100;
            this.m_cmbNewFileCreation.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_cmbNewFileCreation.ForeColor = Color.White;
            this.m_cmbNewFileCreation.Location = new Point(678, 226);
            this.m_cmbNewFileCreation.Name = "m_cmbNewFileCreation";
            this.m_cmbNewFileCreation.SelectedIndex = -1;
            this.m_cmbNewFileCreation.Size = new Size(130, 21);
            this.m_cmbNewFileCreation.TabIndex = 18;
            this.m_cmbNewFileCreation.TextAlign = ContentAlignment.MiddleLeft;
            this.m_cmbNewFileCreation.TextBackColor = Color.FromArgb(30, 44, 61);
            // 
            // m_lblNewFileCreation
            // 
            this.m_lblNewFileCreation.Ellipsis = AltoLabel.EllipsisMode.None;
            this.m_lblNewFileCreation.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_lblNewFileCreation.Location = new Point(574, 226);
            this.m_lblNewFileCreation.Margin = new Padding(3);
            this.m_lblNewFileCreation.Name = "m_lblNewFileCreation";
            this.m_lblNewFileCreation.Size = new Size(98, 21);
            this.m_lblNewFileCreation.TabIndex = 17;
            this.m_lblNewFileCreation.Text = "New file creation";
            this.m_lblNewFileCreation.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_cmbOutputMode
            // 
            this.m_cmbOutputMode.BorderColor = Color.FromArgb(76, 87, 101);
            this.m_cmbOutputMode.DropDownHeight = 100;
            this.m_cmbOutputMode.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_cmbOutputMode.ForeColor = Color.White;
            this.m_cmbOutputMode.Location = new Point(678, 199);
            this.m_cmbOutputMode.Name = "m_cmbOutputMode";
            this.m_cmbOutputMode.SelectedIndex = -1;
            this.m_cmbOutputMode.Size = new Size(130, 21);
            this.m_cmbOutputMode.TabIndex = 16;
            this.m_cmbOutputMode.TextAlign = ContentAlignment.MiddleLeft;
            this.m_cmbOutputMode.TextBackColor = Color.FromArgb(30, 44, 61);
            // 
            // m_lblOutputMode
            // 
            this.m_lblOutputMode.Ellipsis = AltoLabel.EllipsisMode.None;
            this.m_lblOutputMode.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_lblOutputMode.Location = new Point(577, 199);
            this.m_lblOutputMode.Margin = new Padding(3);
            this.m_lblOutputMode.Name = "m_lblOutputMode";
            this.m_lblOutputMode.Size = new Size(95, 21);
            this.m_lblOutputMode.TabIndex = 15;
            this.m_lblOutputMode.Text = "Mode";
            this.m_lblOutputMode.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_picOutput
            // 
            this.m_picOutput.Image = Resources.LEHeaderOutput;
            this.m_picOutput.Location = new Point(577, 173);
            this.m_picOutput.Margin = new Padding(20, 3, 3, 3);
            this.m_picOutput.Name = "m_picOutput";
            this.m_picOutput.Size = new Size(400, 20);
            this.m_picOutput.TabIndex = 13;
            this.m_picOutput.TabStop = false;
            // 
            // m_lblLoudnessTargetFile
            // 
            this.m_lblLoudnessTargetFile.AutoEllipsis = true;
            this.m_lblLoudnessTargetFile.Ellipsis = AltoLabel.EllipsisMode.Path;
            this.m_lblLoudnessTargetFile.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_lblLoudnessTargetFile.Location = new Point(646, 74);
            this.m_lblLoudnessTargetFile.Margin = new Padding(3);
            this.m_lblLoudnessTargetFile.Name = "m_lblLoudnessTargetFile";
            this.m_lblLoudnessTargetFile.Size = new Size(331, 19);
            this.m_lblLoudnessTargetFile.TabIndex = 12;
            this.m_lblLoudnessTargetFile.Text = "File path";
            this.m_lblLoudnessTargetFile.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // m_btnLoudnessTagetFile
            // 
            this.m_btnLoudnessTagetFile.ButtonKind = AltoBorderingButton.Kind.LoudnessEqualizerFromFile;
            this.m_btnLoudnessTagetFile.Location = new Point(577, 74);
            this.m_btnLoudnessTagetFile.Name = "m_btnLoudnessTagetFile";
            this.m_btnLoudnessTagetFile.Size = new Size(63, 19);
            this.m_btnLoudnessTagetFile.TabIndex = 11;
            this.m_btnLoudnessTagetFile.Text = "altoBorderingButton1";
            this.m_btnLoudnessTagetFile.UseVisualStyleBackColor = true;
            this.m_btnLoudnessTagetFile.Click += new EventHandler(this.m_btnLoudnessTagetFile_Click);
            // 
            // m_lblLoudnessUnits
            // 
            this.m_lblLoudnessUnits.AutoSize = true;
            this.m_lblLoudnessUnits.Ellipsis = AltoLabel.EllipsisMode.None;
            this.m_lblLoudnessUnits.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_lblLoudnessUnits.Location = new Point(769, 54);
            this.m_lblLoudnessUnits.Margin = new Padding(0, 0, 0, 3);
            this.m_lblLoudnessUnits.Name = "m_lblLoudnessUnits";
            this.m_lblLoudnessUnits.Size = new Size(32, 14);
            this.m_lblLoudnessUnits.TabIndex = 10;
            this.m_lblLoudnessUnits.Text = "LUFS";
            this.m_lblLoudnessUnits.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // m_nudLoudness
            // 
            this.m_nudLoudness.BorderColor1 = Color.FromArgb(76, 87, 101);
            this.m_nudLoudness.BorderColor2 = Color.FromArgb(41, 55, 72);
            this.m_nudLoudness.ButtonBackgroundColor1 = Color.FromArgb(13, 13, 13);
            this.m_nudLoudness.ButtonBackgroundColor2 = Color.FromArgb(23, 23, 23);
            this.m_nudLoudness.ButtonTriagnleColor2 = Color.FromArgb(171, 139, 18);
            this.m_nudLoudness.ButtonTriangleColor1 = Color.FromArgb(178, 169, 135);
            this.m_nudLoudness.ButtonWidth = 14;
            this.m_nudLoudness.CallValueChangedEventDuringInput = false;
            this.m_nudLoudness.DigitsForNotIntegerValue = 2;
            this.m_nudLoudness.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_nudLoudness.ForeColor = Color.White;
            this.m_nudLoudness.GoToNextControlByEnterKeyDown = true;
            this.m_nudLoudness.Increment = 0.01D;
            this.m_nudLoudness.IsInteger = false;
            this.m_nudLoudness.Location = new Point(683, 49);
            this.m_nudLoudness.Margin = new Padding(3, 3, 0, 3);
            this.m_nudLoudness.Maximum = -10D;
            this.m_nudLoudness.Minimum = -70D;
            this.m_nudLoudness.Name = "m_nudLoudness";
            this.m_nudLoudness.ReadOnly = false;
            this.m_nudLoudness.Size = new Size(86, 19);
            this.m_nudLoudness.TabIndex = 9;
            this.m_nudLoudness.TextAlign = HorizontalAlignment.Right;
            this.m_nudLoudness.Value = -10D;
            this.m_nudLoudness.ValueChanged += new ValueChangedEventHandler(this.m_nudLoudness_ValueChanged);
            // 
            // m_lblLoudness
            // 
            this.m_lblLoudness.Ellipsis = AltoLabel.EllipsisMode.None;
            this.m_lblLoudness.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_lblLoudness.Location = new Point(574, 49);
            this.m_lblLoudness.Margin = new Padding(3);
            this.m_lblLoudness.Name = "m_lblLoudness";
            this.m_lblLoudness.Size = new Size(103, 19);
            this.m_lblLoudness.TabIndex = 8;
            this.m_lblLoudness.Text = "Loudness target";
            this.m_lblLoudness.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_picLoudnessTarget
            // 
            this.m_picLoudnessTarget.Image = Resources.LEHeaderLoudnessTarget;
            this.m_picLoudnessTarget.Location = new Point(577, 23);
            this.m_picLoudnessTarget.Margin = new Padding(20, 3, 3, 3);
            this.m_picLoudnessTarget.Name = "m_picLoudnessTarget";
            this.m_picLoudnessTarget.Size = new Size(400, 20);
            this.m_picLoudnessTarget.TabIndex = 7;
            this.m_picLoudnessTarget.TabStop = false;
            // 
            // m_listFilePaths
            // 
            this.m_listFilePaths.AllowDrop = true;
            this.m_listFilePaths.BackColor = Color.FromArgb(32, 47, 64);
            this.m_listFilePaths.ListBackColor = Color.FromArgb(32, 47, 64);
            this.m_listFilePaths.Location = new Point(184, 97);
            this.m_listFilePaths.Name = "m_listFilePaths";
            this.m_listFilePaths.Size = new Size(370, 223);
            this.m_listFilePaths.TabIndex = 6;
            // 
            // m_btnClearFiles
            // 
            this.m_btnClearFiles.Enabled = false;
            this.m_btnClearFiles.Image = (Image)resources.GetObject("m_btnClearFiles.Image");
            this.m_btnClearFiles.Kind = BatchRenamerButton.ButtonKind.Clear;
            this.m_btnClearFiles.Location = new Point(418, 49);
            this.m_btnClearFiles.Margin = new Padding(3, 3, 0, 3);
            this.m_btnClearFiles.Name = "m_btnClearFiles";
            this.m_btnClearFiles.Size = new Size(75, 42);
            this.m_btnClearFiles.TabIndex = 5;
            this.m_btnClearFiles.Text = "batchRenamerButton1";
            this.m_btnClearFiles.UseVisualStyleBackColor = true;
            this.m_btnClearFiles.Click += new EventHandler(this.m_btnClearFiles_Click);
            // 
            // m_btnAddLanguageFiles
            // 
            this.m_btnAddLanguageFiles.Image = (Image)resources.GetObject("m_btnAddLanguageFiles.Image");
            this.m_btnAddLanguageFiles.Kind = BatchRenamerButton.ButtonKind.Language;
            this.m_btnAddLanguageFiles.Location = new Point(340, 49);
            this.m_btnAddLanguageFiles.Margin = new Padding(3, 3, 0, 3);
            this.m_btnAddLanguageFiles.Name = "m_btnAddLanguageFiles";
            this.m_btnAddLanguageFiles.Size = new Size(75, 42);
            this.m_btnAddLanguageFiles.TabIndex = 4;
            this.m_btnAddLanguageFiles.Text = "batchRenamerButton1";
            this.m_btnAddLanguageFiles.UseVisualStyleBackColor = true;
            this.m_btnAddLanguageFiles.Click += new EventHandler(this.m_btnAddLanguageFiles_Click);
            // 
            // m_btnAddFolder
            // 
            this.m_btnAddFolder.Image = (Image)resources.GetObject("m_btnAddFolder.Image");
            this.m_btnAddFolder.Kind = BatchRenamerButton.ButtonKind.Folder;
            this.m_btnAddFolder.Location = new Point(262, 49);
            this.m_btnAddFolder.Margin = new Padding(3, 3, 0, 3);
            this.m_btnAddFolder.Name = "m_btnAddFolder";
            this.m_btnAddFolder.Size = new Size(75, 42);
            this.m_btnAddFolder.TabIndex = 3;
            this.m_btnAddFolder.Text = "batchRenamerButton1";
            this.m_btnAddFolder.UseVisualStyleBackColor = true;
            this.m_btnAddFolder.Click += new EventHandler(this.m_btnAddFolder_Click);
            // 
            // m_btnAddFiles
            // 
            this.m_btnAddFiles.Image = (Image)resources.GetObject("m_btnAddFiles.Image");
            this.m_btnAddFiles.Kind = BatchRenamerButton.ButtonKind.Files;
            this.m_btnAddFiles.Location = new Point(184, 49);
            this.m_btnAddFiles.Margin = new Padding(3, 3, 0, 3);
            this.m_btnAddFiles.Name = "m_btnAddFiles";
            this.m_btnAddFiles.Size = new Size(75, 42);
            this.m_btnAddFiles.TabIndex = 2;
            this.m_btnAddFiles.Text = "batchRenamerButton1";
            this.m_btnAddFiles.UseVisualStyleBackColor = true;
            this.m_btnAddFiles.Click += new EventHandler(this.m_btnAddFiles_Click);
            // 
            // m_picFilesToProcess
            // 
            this.m_picFilesToProcess.Image = Resources.LEHeaderFilesToProcess;
            this.m_picFilesToProcess.Location = new Point(183, 23);
            this.m_picFilesToProcess.Name = "m_picFilesToProcess";
            this.m_picFilesToProcess.Size = new Size(371, 20);
            this.m_picFilesToProcess.TabIndex = 0;
            this.m_picFilesToProcess.TabStop = false;
            // 
            // m_lblChannelMapping
            // 
            this.m_lblChannelMapping.Ellipsis = AltoLabel.EllipsisMode.None;
            this.m_lblChannelMapping.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_lblChannelMapping.Location = new Point(574, 102);
            this.m_lblChannelMapping.Margin = new Padding(3, 6, 3, 3);
            this.m_lblChannelMapping.Name = "m_lblChannelMapping";
            this.m_lblChannelMapping.Size = new Size(103, 21);
            this.m_lblChannelMapping.TabIndex = 13;
            this.m_lblChannelMapping.Text = "Channel mapping";
            this.m_lblChannelMapping.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_cmbChannelMapping
            // 
            this.m_cmbChannelMapping.BorderColor = Color.FromArgb(76, 87, 101);
            this.m_cmbChannelMapping.DropDownHeight = 100;
            this.m_cmbChannelMapping.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_cmbChannelMapping.ForeColor = Color.White;
            this.m_cmbChannelMapping.Location = new Point(683, 102);
            this.m_cmbChannelMapping.Margin = new Padding(3, 6, 3, 3);
            this.m_cmbChannelMapping.Name = "m_cmbChannelMapping";
            this.m_cmbChannelMapping.SelectedIndex = -1;
            this.m_cmbChannelMapping.Size = new Size(60, 21);
            this.m_cmbChannelMapping.TabIndex = 14;
            this.m_cmbChannelMapping.TextAlign = ContentAlignment.MiddleLeft;
            this.m_cmbChannelMapping.TextBackColor = Color.FromArgb(30, 44, 61);
            // 
            // m_lblClipingAction
            // 
            this.m_lblClipingAction.Ellipsis = AltoLabel.EllipsisMode.None;
            this.m_lblClipingAction.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_lblClipingAction.Location = new Point(574, 132);
            this.m_lblClipingAction.Margin = new Padding(3, 6, 3, 3);
            this.m_lblClipingAction.Name = "m_lblClipingAction";
            this.m_lblClipingAction.Size = new Size(103, 21);
            this.m_lblClipingAction.TabIndex = 26;
            this.m_lblClipingAction.Text = "Clipping action";
            this.m_lblClipingAction.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_cmbClippingAction
            // 
            this.m_cmbClippingAction.BorderColor = Color.FromArgb(76, 87, 101);
            this.m_cmbClippingAction.DropDownHeight = 100;
            this.m_cmbClippingAction.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_cmbClippingAction.ForeColor = Color.White;
            this.m_cmbClippingAction.Location = new Point(683, 132);
            this.m_cmbClippingAction.Margin = new Padding(3, 6, 3, 3);
            this.m_cmbClippingAction.Name = "m_cmbClippingAction";
            this.m_cmbClippingAction.SelectedIndex = 1;
            this.m_cmbClippingAction.Size = new Size(110, 21);
            this.m_cmbClippingAction.TabIndex = 27;
            this.m_cmbClippingAction.TextAlign = ContentAlignment.MiddleLeft;
            this.m_cmbClippingAction.TextBackColor = Color.FromArgb(30, 44, 61);
            // 
            // m_pnlFolderStructureSelector
            // 
            this.m_pnlFolderStructureSelector.AutoSize = true;
            this.m_pnlFolderStructureSelector.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.m_pnlFolderStructureSelector.Controls.Add(this.m_radioKeepHierarchy);
            this.m_pnlFolderStructureSelector.Controls.Add(this.m_radioFlatStructure);
            this.m_pnlFolderStructureSelector.Location = new Point(737, 278);
            this.m_pnlFolderStructureSelector.Name = "m_pnlFolderStructureSelector";
            this.m_pnlFolderStructureSelector.Size = new Size(208, 16);
            this.m_pnlFolderStructureSelector.TabIndex = 22;
            // 
            // m_radioKeepHierarchy
            // 
            this.m_radioKeepHierarchy.AutoSize = true;
            this.m_radioKeepHierarchy.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_radioKeepHierarchy.ForeColor = Color.White;
            this.m_radioKeepHierarchy.Location = new Point(103, 0);
            this.m_radioKeepHierarchy.Margin = new Padding(3, 0, 0, 0);
            this.m_radioKeepHierarchy.MaximumSize = new Size(0, 16);
            this.m_radioKeepHierarchy.MinimumSize = new Size(0, 16);
            this.m_radioKeepHierarchy.Name = "m_radioKeepHierarchy";
            this.m_radioKeepHierarchy.Size = new Size(105, 16);
            this.m_radioKeepHierarchy.TabIndex = 1;
            this.m_radioKeepHierarchy.Text = "Keep hierarchy";
            this.m_radioKeepHierarchy.UseVisualStyleBackColor = true;
            // 
            // m_radioFlatStructure
            // 
            this.m_radioFlatStructure.AutoSize = true;
            this.m_radioFlatStructure.Checked = true;
            this.m_radioFlatStructure.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_radioFlatStructure.ForeColor = Color.White;
            this.m_radioFlatStructure.Location = new Point(0, 0);
            this.m_radioFlatStructure.Margin = new Padding(0, 0, 3, 0);
            this.m_radioFlatStructure.MaximumSize = new Size(0, 16);
            this.m_radioFlatStructure.MinimumSize = new Size(0, 16);
            this.m_radioFlatStructure.Name = "m_radioFlatStructure";
            this.m_radioFlatStructure.Size = new Size(97, 16);
            this.m_radioFlatStructure.TabIndex = 0;
            this.m_radioFlatStructure.TabStop = true;
            this.m_radioFlatStructure.Text = "Flat structure";
            this.m_radioFlatStructure.UseVisualStyleBackColor = true;
            // 
            // LoudnessEqualizerForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new Size(1000, 383);
            this.Controls.Add(this.m_pnlFolderStructureSelector);
            this.Controls.Add(this.m_cmbClippingAction);
            this.Controls.Add(this.m_lblClipingAction);
            this.Controls.Add(this.m_cmbChannelMapping);
            this.Controls.Add(this.m_lblChannelMapping);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnProcess);
            this.Controls.Add(this.m_textSuffix);
            this.Controls.Add(this.m_lblSuffix);
            this.Controls.Add(this.m_btnNewRoot);
            this.Controls.Add(this.m_textNewRoot);
            this.Controls.Add(this.m_lblNewRoot);
            this.Controls.Add(this.m_cmbNewFileCreation);
            this.Controls.Add(this.m_lblNewFileCreation);
            this.Controls.Add(this.m_cmbOutputMode);
            this.Controls.Add(this.m_lblOutputMode);
            this.Controls.Add(this.m_picOutput);
            this.Controls.Add(this.m_lblLoudnessTargetFile);
            this.Controls.Add(this.m_btnLoudnessTagetFile);
            this.Controls.Add(this.m_lblLoudnessUnits);
            this.Controls.Add(this.m_nudLoudness);
            this.Controls.Add(this.m_lblLoudness);
            this.Controls.Add(this.m_picLoudnessTarget);
            this.Controls.Add(this.m_listFilePaths);
            this.Controls.Add(this.m_btnClearFiles);
            this.Controls.Add(this.m_btnAddLanguageFiles);
            this.Controls.Add(this.m_btnAddFolder);
            this.Controls.Add(this.m_btnAddFiles);
            this.Controls.Add(this.m_picFilesToProcess);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.IconImage = Resources.LoudnessEqualizerIcon;
            this.Name = "LoudnessEqualizerForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "LoudnessEqualizerForm";
            ((ISupportInitialize)(this.m_picOutput)).EndInit();
            ((ISupportInitialize)(this.m_picLoudnessTarget)).EndInit();
            ((ISupportInitialize)(this.m_picFilesToProcess)).EndInit();
            this.m_pnlFolderStructureSelector.ResumeLayout(false);
            this.m_pnlFolderStructureSelector.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
