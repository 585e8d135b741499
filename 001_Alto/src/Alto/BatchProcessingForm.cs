/*
 * Gathers audio file paths from a file dialog, a chosen folder, the loaded project's language
 * files or a drag and drop, and keeps them in a de-duplicated list mirrored by the checkbox list
 * box. An optional .bpc processing chain can be picked alongside them. Processing writes a
 * temporary AudioBot project holding only the checked files and the chain, then starts the
 * AudioBot executable from settings on it. OnLoad must run before any files are added, since it
 * creates the de-duplication list and wires every handler; Process stays disabled until the first
 * add.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Collections.Generic;
using Alto.Controls;
using Alto.Controls.BatchRenamer;
using Alto.Data;

namespace Alto
{
    public partial class BatchProcessingForm : AltoFormBase
    {
        public const string MESSAGE_COULD_NOT_ADD_PROCESSING_CHAIN = "Could not add the processing chain. Please make sure this is a valid .bpc file.";
        public const string MESSAGE_COULD_NOT_CREATE_THE_BPP_FILE = "Could not create the correspondimg AudioBot project.";

        #region Fields

        /// <summary>
        /// Every path added so far, used only to skip duplicates; it is null until OnLoad creates
        /// it.
        /// </summary>
        private List<string> m_targetFileList;
        private string m_strRefreshListBoxTargetFilePath = string.Empty;
        /// <summary>
        /// Empty until a .bpc file is picked, and passed to the project as it is even when empty.
        /// </summary>
        private string m_processingChain = "";
        /// <summary>
        /// Starts in the user's Personal (Documents) folder; picking a chain does not change it.
        /// </summary>
        private string m_strOpenBpcInitialFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        #endregion

        #region Constructor

        public BatchProcessingForm()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
        }
	
        #endregion

        #region Overrides

        protected override void OnLoad(EventArgs e)
        {
            // Created here rather than in the constructor, so the add methods rely on the form
            // having loaded.
            m_targetFileList = new List<string>();

            SetupButtons();
            // Clears the designer's placeholder text so the chain box starts empty.
            SetupTextBox();
            SetupListPanel();

            m_lblExplainProcessChain.ForeColor = Color.White;
			
			// Called after the setup so anything reacting to Load sees wired, configured controls.
			base.OnLoad(e);
        }

        #endregion

        #region Methodes

        #region File Handeling

        /// <summary>
        /// Shared by every add path (dialog, folder, language, drop); empty or null input is
        /// ignored without touching the buttons.
        /// </summary>
        private void AddFilePathsToFilePathListBox(List<string> filePaths)
        {
            if (filePaths == null || filePaths.Count == 0) return;

            // Sorts the caller's list in place, so new rows appear in path order.
            filePaths.Sort();

            m_strRefreshListBoxTargetFilePath = filePaths.Last<string>();

            List<string> addingFileList = new List<string>();
            foreach (string filePath in filePaths)
            {
                // Ordinal, case-sensitive check against everything already added and everything
                // added earlier in this loop. For input [b, a, b] with a already present: sorted
                // to [a, b, b], a is skipped, the first b is added, the second b is skipped.
                if (!m_targetFileList.Contains(filePath))
                {
                    addingFileList.Add(filePath);
                    m_targetFileList.Add(filePath);
                }
            }

            // add new items
            m_listTargetFiles.AddFilePathCheckBoxes(addingFileList, addingFileList, true, false);

            // Runs even when every path was a duplicate; the list is non-empty either way, so
            // enabling is still right.
            ChangeEnableClearFilesAndSelectingButton(true);
        }

        /// <summary>
        /// One switch for Clear, the select-all toggle and Process: true after any add, false after
        /// a clear.
        /// </summary>
        private void ChangeEnableClearFilesAndSelectingButton(bool enable)
        {
            m_btnClearFiles.Enabled = enable;
            m_btnChangeSelectAllDeselectAll.Enabled = enable;
            m_btnProcess.Enabled = enable;
        }

        private void OpenTargetFiles()
        {
            if (!m_btnAddFiles.Enabled) return;

            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // The first entry combines every supported extension and is the one shown by
                // default.
                dialog.Filter = "All supported file types(*.aif;*.aiff;*.flac;*.mp3;*.ogg;*.wav)|*.aif;*.aiff;*.flac;*.mp3;*.ogg;*.wav|" +
                    "AIFF file(*.aif;*.aiff)|*.aif;*.aiff|" +
                    "FLAC file(*.flac)|*.flac|" +
                    "MP3 file(*.mp3)|*.mp3|" +
                    "OGG Vorbis file(*.ogg)|*.ogg|" +
                    "WAVE file(*.wav)|*.wav";
                dialog.Multiselect = true;
                // Prefers the folder used last and falls back to the configured audio folder when
                // none is remembered.
                dialog.InitialDirectory = Globals.LastAudioFilePath != string.Empty ? Globals.LastAudioFilePath : Globals.Settings.AudioFiles;

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    AddFilePathsToFilePathListBox(dialog.FileNames.ToList<string>());
                    // On OK at least one file is selected, so First() has a value; the folder of
                    // that file is remembered.
                    Globals.LastAudioFilePath = Path.GetDirectoryName(dialog.FileNames.First<string>());
                }
            }
        }

        private void OpenTargetFilesFromFolder()
        {
            if (!m_btnAddFiles.Enabled) return;

            string initialDirectoryPath = Globals.LastAudioFilePath != string.Empty ? Globals.LastAudioFilePath : Globals.Settings.AudioFiles;
            string targetDirectoryPath = GUIUtils.DisplayFolderPickingDialog(this, initialDirectoryPath, "Select a folder", false);

            // A null result is treated as a cancelled picker.
            if (targetDirectoryPath != null)
            {
                AddFilePathsFromFolder(targetDirectoryPath);
            }
        }

        /// <summary>
        /// Remembers the folder as the last audio path even when it turns out to hold no audio
        /// files.
        /// </summary>
        private void AddFilePathsFromFolder(string directoryPath)
        {
            Globals.LastAudioFilePath = directoryPath;

            List<string> targetFilePaths = new List<string>();

            string[] allFilePaths = LoudnessEqualizerForm.GetFilesSkippingInaccessible(directoryPath).ToArray();
            foreach (string filePath in allFilePaths)
            {
                // Only files with an audio extension are kept; others are skipped without notice.
                if (AudioUtils.HasAudioExtension(filePath))
                {
                    targetFilePaths.Add(filePath);
                }
            }

            if (targetFilePaths.Count != 0)
            {
                AddFilePathsToFilePathListBox(targetFilePaths);
            }
            else
            {
                AltoMessageBox.Show("There are no audio files in the folder.", this, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);
            }
        }

        private void OpenTargetFilesFromLanguages()
        {
            if (!m_btnAddLanguageFiles.Enabled) return;

            using (RenameToolSelectLanguageForm form = new RenameToolSelectLanguageForm())
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    List<string> listAddingFile = new List<string>();

                    List<string> targetLanguages = form.SelectedLanguages;
                    List<string> targetCharacters = form.SelectedCharacters;

                    // When characters are selected, files are filtered by character; otherwise
                    // every file of each chosen language is taken.
                    if (targetCharacters.Count != 0)
                    {
                        // with characters
                        Dictionary<string, Dictionary<string, FileExtraData>> dicLanguageFileExtraDataDic = new Dictionary<string, Dictionary<string,FileExtraData>>();

                        // Maps language to (file path to extra data), starting with the reference
                        // language; Dictionary.Add throws ArgumentException if a localized
                        // language repeats that key.
                        dicLanguageFileExtraDataDic.Add(Globals.Project.SourceProject.ReferenceLanguage, Globals.Project.RefFilesExtraData);
                        Globals.Project.LocFilesExtraData.ToList().ForEach(pair =>
                        {
                            dicLanguageFileExtraDataDic.Add(pair.Key, pair.Value);

                        });

                        // pick file path per characters
                        foreach(string language in targetLanguages)
                        {
                            // Languages with no entry in the map add nothing.
                            if (dicLanguageFileExtraDataDic.ContainsKey(language))
                            {
                                foreach (KeyValuePair<string, FileExtraData> subPair in dicLanguageFileExtraDataDic[language])
                                {
                                    // The key of each pair is the file path and the value carries
                                    // the character it belongs to.
                                    if (targetCharacters.Contains(subPair.Value.Character))
                                    {
                                        listAddingFile.Add(subPair.Key);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        foreach (string language in targetLanguages)
                        {
                            listAddingFile.AddRange(Globals.Project.GetLanguageFiles(language));
                        }
                    }

                    // check if the date files exists
                    List<int> removeTargetIndexList = new List<int>();
                    // Project entries can point at files that no longer exist on disk; their
                    // indices are collected here in ascending order.
                    for (int idx = 0; idx < listAddingFile.Count; idx++)
                    {
                        if (!File.Exists(listAddingFile[idx]))
                        {
                            removeTargetIndexList.Add(idx);
                        }
                    }

                    // Removing from the highest index down keeps the lower indices valid. With
                    // missing files at 1 and 3, index 3 goes first, then 1.
                    removeTargetIndexList.Reverse();
                    removeTargetIndexList.ForEach(idx =>
                    {
                        listAddingFile.RemoveAt(idx);
                    });

                    // Duplicates across languages or with earlier adds are dropped inside this
                    // call.
                    AddFilePathsToFilePathListBox(listAddingFile);
                }
            }
        }

        private void ClearTargetFiles()
        {
            // The short-circuit shows the confirmation only when Clear is enabled, that is, when
            // files exist.
            if(m_btnClearFiles.Enabled && AltoMessageBox.Show("Are you sure you want to remove all the files?", AltoMessageBox.AltoMessageBoxButtons.YesNo, AltoMessageBox.AltoMessageBoxIcon.Question) == DialogResult.Yes)
            {
                m_listTargetFiles.ClearAllItem();
                // Clearing the de-duplication list too lets the same files be added again later.
                m_targetFileList.Clear();
                ChangeEnableClearFilesAndSelectingButton(false);
            }
        }

        #endregion

        #region Setup Controls

        private void SetupButtons()
        {
            m_btnAddFiles.Click += new EventHandler(m_btnAddFiles_Click);
            m_btnAddFolder.Click += new EventHandler(m_btnAddFolder_Click);
            m_btnAddLanguageFiles.Click += new EventHandler(m_btnAddLanguageFiles_Click);
            m_btnClearFiles.Click += new EventHandler(m_btnClearFiles_Click);
            m_btnSelectProcessChain.Click += new EventHandler(m_btnSelectProcessChain_Click);
            m_btnProcess.Click += new EventHandler(m_btnProcess_Click);

            m_btnChangeSelectAllDeselectAll.ModeChanged += new BatchRenamerAllFileCheckeButton.ButtonModeChangeEventHandler(m_btnChangeSelectAllDeselectAll_ModeChanged);

            // The language picker reads Globals.Project, so its button is only enabled while a
            // project is loaded.
            m_btnAddLanguageFiles.Enabled = Globals.Project != null;

            // Process stays off until files are added.
            m_btnProcess.Enabled = false;
        }

        #endregion

        private void SetupTextBox()
        {
            // Blends the read-only chain box into the form background.
            m_txtProcessChain.BackColor = this.BackColor;
            m_txtProcessChain.ForeColor = Color.White;

            m_txtProcessChain.Text = string.Empty;
        }

        private void SetupListPanel()
        {
            m_listTargetFiles.DragEnter += new DragEventHandler(m_listTargetFiles_DragEnter);
            m_listTargetFiles.DragDrop += new DragEventHandler(m_listTargetFiles_DragDrop);
        }

        #endregion

        #region Methodes for controls

        #region File List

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
            // Last() throws on an empty list; this toggle is only enabled after files were added
            // and is disabled again on clear.
            m_strRefreshListBoxTargetFilePath = m_targetFileList.Last<string>();

            // Select mode checks every row; Deselect unchecks every row.
            m_listTargetFiles.SetSameCheckToAllFilePathCheckBox(mode == BatchRenamerAllFileCheckeButton.Mode.Select);
        }

        #endregion

        #region Process Chain (*.bpc)

        private void m_btnSelectProcessChain_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Processing Chains (*.bpc)|*.bpc";
                dialog.InitialDirectory = m_strOpenBpcInitialFolder;
                dialog.Multiselect = false;
                // Cancelling keeps whatever chain was chosen before.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    m_txtProcessChain.Text = dialog.FileName;
                    m_processingChain = dialog.FileName;
                }
            }
        }

        #endregion

        #region Process (Call AudioBot)

        private void m_btnProcess_Click(object sender, EventArgs e)
        {
            // Checked first so that no temporary project is written when the executable is absent.
            if (!File.Exists(Globals.Settings.AudioBotPath))
            {
                AltoMessageBox.Show("Cannot found AudioBot.exe" + Environment.NewLine + Globals.Settings.AudioBotPath, this, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);

                return;
            }

            // Only rows still checked in the list box go into the project, not everything in the
            // de-duplication list.
            AudioBotProject project = new AudioBotProject();

            // input files
            project.AddInputFiles(m_listTargetFiles.GetCheckedFilePathList());

            // processing chains
            project.AddProcessingChain(m_processingChain);

            // output .bpp
            string tempBppFilePath = Path.GetTempPath() + "AltoToAudioBot.bpp";
            // Uses a fixed name in the temp folder, so each run overwrites the previous project
            // file.
            project.WriteProject(tempBppFilePath);

            // The path is quoted so a temp folder containing spaces reaches AudioBot as a single
            // argument.
            Process.Start(Globals.Settings.AudioBotPath, "\"" + tempBppFilePath + "\"");
        }

        #endregion

        #region Files Drag & Drop

        /// <summary>
        /// Accepts only file drops, shown with the Move cursor; any other dragged data is refused.
        /// </summary>
        private void m_listTargetFiles_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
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

                // The cast gives null when the drop data is not a string array, and nothing is
                // added then.
                string[] targetFiles = e.Data.GetData(DataFormats.FileDrop) as string[];
                if (targetFiles != null)
                {
                    List<string> filteredFilePaths = new List<string>();
                    foreach (string filePath in targetFiles)
                    {
                        // filter the other extension file
                        if (!AudioUtils.HasAudioExtension(filePath))
                        {
                            continue;
                        }

                        filteredFilePaths.Add(filePath);
                    }

                    // Unlike the folder picker, a drop with no audio files is ignored without
                    // showing a message.
                    if(filteredFilePaths.Count() != 0)
                    {
                        AddFilePathsToFilePathListBox(filteredFilePaths);
                    }
                }

            }
        }
        #endregion

        #endregion

    }
}
