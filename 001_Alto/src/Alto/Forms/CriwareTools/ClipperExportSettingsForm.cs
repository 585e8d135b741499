/*
 * Collects uncompressed WAV/AIFF files into a list and gathers the paths the Clipper worker needs,
 * then runs that worker under a modal progress dialog. Files come in four ways: a multi-select
 * file dialog, every matching file under a chosen folder, the files of the selected project
 * languages, or a drag-and-drop onto the list box. All four funnel into AddFilePathsToListBox,
 * which keeps m_fileList and the list box in step and drops paths already present. Every change to
 * a required input ends in CheckProcessButtonEnable, so Process stays disabled until the file list
 * and the required paths are set. The static last-directory fields are shared by all instances, so
 * a later dialog reopens where the previous one left off.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Alto.Controls;

namespace Alto.Forms.CriwareTools
{
    public partial class ClipperExportSettingsForm : AltoFormBase
    {
        //--- class members
        //

        private static string m_s_lastClipperPetternDictionaryFileDirectory = string.Empty;
        /// <summary>
        /// These static fields, like the one above, live for the whole process. An empty value
        /// means no directory has been picked yet, and the pickers then start in the user's
        /// Personal folder.
        /// </summary>
        private static string m_s_lastAnalyseParameterFileDirectory = string.Empty;
        private static string m_s_lastCharacterParameterFileDirectory = string.Empty;
        private static string m_s_lastDestinationDirectory = string.Empty;
        private static string m_s_lastClipperAnalyseFileDirectory = string.Empty;
        private static string m_s_lastLipPetternFileDirectory = string.Empty;

        /// <summary>
        /// Holds the same paths as m_listFilePaths. It is used for duplicate checks and the
        /// Process-enable count, and the same list object is handed to the worker as its Files.
        /// </summary>
        private List<string> m_fileList = new List<string> (); 


        //--- コンストラクタ
        //
        public ClipperExportSettingsForm()
        {
            // Only creates the controls; handlers are wired in OnLoad, so nothing reacts to user
            // input before the form loads.
            InitializeComponent();
        }


        //--- システム メソッド
        //

        protected override void OnLoad(EventArgs e)
        {
            // The colours are set before the option controls are set up because
            // SetUpOptionControls greys the destination label when the checkbox is clear. Running
            // the white-label loop afterwards would undo that grey.
            SetForeColorToLabelsAndCheckBoxes();
            SetBackColorToTextBoxes();

            SetUpFilesButtons();
            SetUpFileListBox();

            SetUpOptionControls();

            SetUpOutputControls();

            // The Process button is wired here, not in the designer code, so ProcessClipper is
            // reached only through this handler.
            m_btnProcess.Click += m_btnProcess_Click;

            // With the file list still empty, this leaves Process disabled until files and paths
            // are supplied.
            CheckProcessButtonEnable();

            IconImage = Properties.Resources.LeftIconExportClipper;

            // The base load runs last, so Load subscribers see fully configured controls.
            base.OnLoad(e);
        }


        //--- イベントハンドラ
        //

        private void SetUpFilesButtons()
        {
            m_btnAddFiles.Click += m_btnAddFiles_Click;
            m_btnAddFolder.Click += m_btnAddFolder_Click;
            m_btnAddLanguageFiles.Click += m_btnAddLanguageFiles_Click;
            m_btnClearFiles.Click += m_btnClearFiles_Click;
            m_btnClipperPertternDictionaryFile.Click += m_btnClipperPertternDictionaryFile_Click;

            // AddFilesFromLanguage dereferences Globals.Project without a check, so the language
            // button is disabled when there is no project.
            if (Globals.Project == null)
                m_btnAddLanguageFiles.Enabled = false;
        }

        private void SetUpFileListBox()
        {
            m_listFilePaths.DragEnter += m_listFilePaths_DragEnter;
            m_listFilePaths.DragDrop += m_listFilePaths_DragDrop;
        }

        private void SetUpOptionControls()
        {
            m_btnAnalyseParameterFile.Click += m_btnAnalyseParameterFile_Click;
            m_btnCharacterParameterFile.Click += m_btnCharacterParameterFile_Click;

            m_chkCvtSampleRate.CheckedChanged += m_chkCvtSampleRate_CheckedChanged;
            // Calling the handler once syncs the destination controls with the initial checkbox
            // state. It is unchecked in the designer, so they start disabled and grey.
            m_chkCvtSampleRate_CheckedChanged (m_chkCvtSampleRate, EventArgs.Empty);

            m_btnDestinationFolder.Click += m_btnDestinationFolder_Click;
        }

        private void SetUpOutputControls()
        {
            m_btnClipperAnalyseDataFile.Click += m_btnClipperAnalyseDataFile_Click;
            m_btnLipPetternFile.Click += m_btnLipPetternFile_Click;
        }
        
        /// <summary>
        /// Sorts the caller's list in place and adds only paths not already in m_fileList as it
        /// stood before this call. For example, with a.wav listed and input {c.wav, a.wav, b.wav},
        /// sorting gives {a, b, c} and only b.wav and c.wav are appended.
        /// </summary>
        private void AddFilePathsToListBox (List<string> filePaths)
        {
            // A null or empty batch returns here, leaving the Clear button and Process state
            // untouched.
            if (filePaths == null || filePaths.Count == 0)
                return;

            filePaths.Sort();

            List<string> listFilePathsToAdd = new List<string>();

            foreach (string filePath in filePaths)
            {
                if (m_fileList.Contains(filePath) == false)
                    listFilePathsToAdd.Add(filePath);
            }

            m_listFilePaths.AddLabels (listFilePathsToAdd, true, false);
            m_fileList.AddRange(listFilePathsToAdd);

            // Clear is enabled even when every incoming path was already listed.
            m_btnClearFiles.Enabled = true;
            CheckProcessButtonEnable();
        }

        private bool HasValidAudioExtension (string path)
        {
            // The extension is lower-cased, so "Take.WAV" matches. A path with no extension yields
            // an empty string and is rejected, as is ".aifc".
            return new string[] {".wav", ".aif", ".aiff"}.Contains<string>(Path.GetExtension(path).ToLower());
        }

        private void AddFilesFromFileSystem()
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "All supported file types(*.aif;*.aiff;*.wav)|*.aif;*.aiff;*.wav|AIFF file(*.aif;*.aiff)|*.aif;*.aiff|WAVE file(*.wav)|*.wav";
                openFileDialog.Multiselect = true;
                // Starts in the last audio folder used anywhere in the application, else in the
                // configured audio-files folder.
                openFileDialog.InitialDirectory = Globals.LastAudioFilePath != string.Empty ? Globals.LastAudioFilePath : Globals.Settings.AudioFiles;

                if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    AddFilePathsToListBox(openFileDialog.FileNames.ToList());
                    // With OK the dialog has at least one name, so First() has something to
                    // return. Its folder becomes the shared last audio path.
                    Globals.LastAudioFilePath = Path.GetDirectoryName (openFileDialog.FileNames.First ());
                }
            }
        }

        private void AddFilesFromFolder()
        {
            string path = Globals.LastAudioFilePath != string.Empty ? Globals.LastAudioFilePath : Globals.Settings.AudioFiles;

            // SelectFolder updates path by reference. Only a true result stores it and scans the
            // folder.
            if (MainForm.SelectFolder (ref path))
            {
                Globals.LastAudioFilePath = path;

                List<string> filePaths = new List<string>();

                // Every returned file is filtered by extension, so non-audio files in the folder
                // are skipped quietly.
                string[] fileNames = LoudnessEqualizerForm.GetFilesSkippingInaccessible(path).ToArray();
                
                foreach (string fileName in fileNames)
                {
                    if (HasValidAudioExtension(fileName))
                        filePaths.Add (fileName);
                }

                if (filePaths.Count != 0)
                    AddFilePathsToListBox (filePaths);
            }
        }

        private void AddFilesFromLanguage()
        {
            using (RenameToolSelectLanguageForm selectLanguageForm = new RenameToolSelectLanguageForm())
            {
                if (selectLanguageForm.ShowDialog(this) == DialogResult.OK)
                {
                    List<string> filePaths = new List<string>();

                    foreach (string language in selectLanguageForm.SelectedLanguages)
                    {
                        // The source project's reference language takes its paths from
                        // GetReferencePaths. Any other selected language takes them from the
                        // project's language files.
                        if (language == Globals.Project.SourceProject.ReferenceLanguage)
                        {
                            filePaths.AddRange(Globals.Project.SourceProject.GetReferencePaths());
                        }
                        else
                        {
                            filePaths.AddRange(Globals.Project.GetLanguageFiles(language));
                        }
                    }

                    // The extension filter runs after all languages are merged. If nothing
                    // matches, AddFilePathsToListBox returns early.
                    AddFilePathsToListBox(filePaths.Where(fileName => HasValidAudioExtension(fileName)).ToList());
                }
            }
        }
        
        /// <summary>
        /// Dropped files without a WAV/AIFF extension are discarded without any message.
        /// </summary>
        private void AddFilesFromFileDrop (string[] fileNames)
        {
            List<string> filePaths = new List<string>();

            foreach (string fileName in fileNames)
            {
                if (HasValidAudioExtension(fileName))
                    filePaths.Add(fileName);
            }

            if (filePaths.Count != 0)
                AddFilePathsToListBox(filePaths);
        }

        private void SetForeColorToLabelsAndCheckBoxes()
        {
            // Only direct children of the form are visited, which matches the flat layout built in
            // InitializeComponent.
            foreach (Control control in this.Controls)
            {
                if (control is AltoLabel)
                    control.ForeColor = Color.White;

                if (control is AltoCheckBox)
                    control.ForeColor = Color.White;
            }
        }

        private void SetBackColorToTextBoxes()
        {
            foreach (Control control in this.Controls)
            {
                if (control is AltoTextBox)
                    control.BackColor = this.BackColor;
            }
        }

        /// <summary>
        /// Required inputs are at least one file plus the dictionary file, the .cla folder and the
        /// .lip folder. The destination folder is required only when sample-rate conversion is
        /// checked. With files and all three paths set but no destination, checking the box
        /// disables Process and clearing it enables it again.
        /// </summary>
        private void CheckProcessButtonEnable()
        {
            if (m_chkCvtSampleRate.Checked)
            {
                m_btnProcess.Enabled = m_fileList.Count != 0
                                          && m_txtClipperPertternDictionaryFile.Text != string.Empty
                                          && m_txtClipperAnalyseDataFile.Text != string.Empty
                                          && m_txtLipPetternFile.Text != string.Empty
                                          && m_txtDestinationFolder.Text != string.Empty;
            }
            else
            {
                m_btnProcess.Enabled = m_fileList.Count != 0
                                          && m_txtClipperPertternDictionaryFile.Text != string.Empty
                                          && m_txtClipperAnalyseDataFile.Text != string.Empty
                                          && m_txtLipPetternFile.Text != string.Empty;
            }
        }

        /// <summary>
        /// Copies the current text box values into the worker parameters. The analyse and character
        /// parameter paths may be empty, since they are not required for Process.
        /// </summary>
        private void ProcessClipper()
        {
            ClipperWorkerParameters classParameters = new ClipperWorkerParameters();

            classParameters.AnalysisParameterFile = m_txtAnalyseParameterFile.Text;
            classParameters.CharacterPrameterFile = m_txtCharacterParameterFile.Text;
            classParameters.ClaFileFolder = m_txtClipperAnalyseDataFile.Text;
            classParameters.LipFileFolder = m_txtLipPetternFile.Text;
            classParameters.ConvertTo11025Hz = m_chkCvtSampleRate.Checked;
            // The output directory is assigned only when converting, matching the rule in
            // CheckProcessButtonEnable.
            if (classParameters.ConvertTo11025Hz)
                classParameters.OutputSoundFileDirectory = m_txtDestinationFolder.Text;
            classParameters.ClipperPetternDataFile = m_txtClipperPertternDictionaryFile.Text;
            classParameters.Files = m_fileList;

            using (ProgressForm progressForm = new ProgressForm())
            {
                progressForm.Text = "Processing files...";
                progressForm.Reports.Add ("File");
                progressForm.DisplayTime = true;
                progressForm.WorkerObject = new ClipperWorker (classParameters);
                // The progress dialog is modal, so the worker result is known once ShowDialog
                // returns.
                progressForm.ShowDialog(this);
                if (progressForm.Failed)
                {
                    AltoMessageBox.Show ("Clipper processing failed", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                    // On failure the settings form stays open with its inputs intact, so the user
                    // can retry.
                    return;
                }
            }

            AltoMessageBox.Show ("Complete clipper processing", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);

            // Only a successful run closes the settings form.
            this.Close();
        }

        private void m_btnProcess_Click (object sender, EventArgs e)
        {
            ProcessClipper();
        }

        private void m_btnAddFiles_Click(object sender, EventArgs e)
        {
            AddFilesFromFileSystem();
        }

        private void m_btnAddFolder_Click(object sender, EventArgs e)
        {
            AddFilesFromFolder();
        }

        private void m_btnAddLanguageFiles_Click(object sender, EventArgs e)
        {
            AddFilesFromLanguage();
        }

        private void m_btnClearFiles_Click (object sender, EventArgs e)
        {
            // The list box and m_fileList are cleared together to keep them in step, and only
            // after the user confirms.
            if (AltoMessageBox.Show("Are you sure you want to remove all the files?", AltoMessageBox.AltoMessageBoxButtons.YesNo, AltoMessageBox.AltoMessageBoxIcon.Question) == DialogResult.Yes)
            {
                m_listFilePaths.ClearAllItem();
                m_fileList.Clear();

                m_btnClearFiles.Enabled = false;
                CheckProcessButtonEnable();
            }
        }

        private void m_btnClipperPertternDictionaryFile_Click (object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Multiselect = false;
                ofd.Filter = "Clipper pettern dictionary file (*.cpd)|*.cpd";
                ofd.FilterIndex = 1;
                // Falls back to the Personal folder when no dictionary file has been picked yet in
                // this process.
                ofd.InitialDirectory = m_s_lastClipperPetternDictionaryFileDirectory != string.Empty ? m_s_lastClipperPetternDictionaryFileDirectory : Environment.GetFolderPath (Environment.SpecialFolder.Personal);
                if (ofd.ShowDialog(this) == DialogResult.OK)
                {
                    m_txtClipperPertternDictionaryFile.Text = ofd.FileName;
                    // Remembers the file's folder, not the file, for the next dialog's starting
                    // point.
                    m_s_lastClipperPetternDictionaryFileDirectory = System.IO.Path.GetDirectoryName (ofd.FileName);
                }

                // Runs whether or not the dialog was confirmed. It has an effect only after a new
                // file is chosen.
                CheckProcessButtonEnable();
            }
        }

        private void m_btnAnalyseParameterFile_Click (object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Multiselect = false;
                ofd.Filter = "Analyse paramter file (*.apm)|*.apm";
                ofd.FilterIndex = 1;
                // This handler does not call CheckProcessButtonEnable because the analyse
                // parameter file is optional.
                ofd.InitialDirectory = m_s_lastAnalyseParameterFileDirectory != string.Empty ? m_s_lastAnalyseParameterFileDirectory : Environment.GetFolderPath (Environment.SpecialFolder.Personal);
                if (ofd.ShowDialog(this) == DialogResult.OK)
                {
                    m_txtAnalyseParameterFile.Text = ofd.FileName;
                    m_s_lastAnalyseParameterFileDirectory = System.IO.Path.GetDirectoryName (ofd.FileName);
                }
            }
        }

        private void m_btnCharacterParameterFile_Click (object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Multiselect = false;
                ofd.Filter = "Character paramter file (*.cpm)|*.cpm";
                ofd.FilterIndex = 1;
                // Same pattern as the analyse parameter picker; the character parameter file is
                // also optional.
                ofd.InitialDirectory = m_s_lastCharacterParameterFileDirectory != string.Empty ? m_s_lastCharacterParameterFileDirectory : Environment.GetFolderPath (Environment.SpecialFolder.Personal);
                if (ofd.ShowDialog(this) == DialogResult.OK)
                {
                    m_txtCharacterParameterFile.Text = ofd.FileName;
                    m_s_lastCharacterParameterFileDirectory = System.IO.Path.GetDirectoryName (ofd.FileName);
                }
            }
        }

        private void m_btnDestinationFolder_Click(object sender, EventArgs e)
        {
            string path = m_s_lastDestinationDirectory != string.Empty ? m_s_lastDestinationDirectory : Environment.GetFolderPath (Environment.SpecialFolder.Personal);

            if (MainForm.SelectFolder(ref path))
            {
                // This stores the parent of the chosen folder, not the folder itself. Choosing
                // D:\Out\Wav stores D:\Out, so the next picker starts one level up.
                m_s_lastDestinationDirectory = System.IO.Path.GetDirectoryName(path);
                m_txtDestinationFolder.Text = path;
            }

            CheckProcessButtonEnable();
        }

        private void m_btnClipperAnalyseDataFile_Click (object sender, EventArgs e)
        {
            string path = m_s_lastClipperAnalyseFileDirectory != string.Empty ? m_s_lastClipperAnalyseFileDirectory : Environment.GetFolderPath (Environment.SpecialFolder.Personal);

            if (MainForm.SelectFolder(ref path))
            {
                // As with the destination, the parent of the chosen .cla folder is remembered.
                m_s_lastClipperAnalyseFileDirectory = System.IO.Path.GetDirectoryName(path);
                m_txtClipperAnalyseDataFile.Text = path;
            }

            CheckProcessButtonEnable();
        }

        private void m_btnLipPetternFile_Click (object sender, EventArgs e)
        {
            string path = m_s_lastLipPetternFileDirectory != string.Empty ? m_s_lastLipPetternFileDirectory : Environment.GetFolderPath (Environment.SpecialFolder.Personal);

            if (MainForm.SelectFolder(ref path))
            {
                // As with the destination, the parent of the chosen .lip folder is remembered.
                m_s_lastLipPetternFileDirectory = System.IO.Path.GetDirectoryName(path);
                m_txtLipPetternFile.Text = path;
            }

            CheckProcessButtonEnable();
        }

        private void m_listFilePaths_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are accepted. Any other dragged data shows the no-drop cursor, and
            // DragDrop then ignores it.
            if (e.Data.GetDataPresent(DataFormats.FileDrop) == true)
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void m_listFilePaths_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop) == true)
            {
                // The cast yields null if the drop data is not a string array, which the check
                // below handles.
                string[] fileNames = e.Data.GetData(DataFormats.FileDrop) as string[];
                if (fileNames != null)
                {
                    AddFilesFromFileDrop (fileNames);
                }
            }
        }

        private void m_chkCvtSampleRate_CheckedChanged (object sender, EventArgs e)
        {
            // The destination folder matters only when converting to 11025 Hz, so its controls
            // follow the checkbox.
            if (m_chkCvtSampleRate.Checked)
            {
                m_lblDestinationFolder.ForeColor = Color.White;
                m_txtDestinationFolder.Enabled = true;
                m_btnDestinationFolder.Enabled = true;
            }
            else
            {
                m_lblDestinationFolder.ForeColor = Color.Gray;
                m_txtDestinationFolder.Enabled = false;
                m_btnDestinationFolder.Enabled = false;
            }

            // The destination requirement changes with the checkbox, so Process enablement is
            // re-evaluated here.
            CheckProcessButtonEnable();

            // Forces an immediate repaint so the label colour change shows at once.
            this.Refresh();
        }
    }
}
