/*
 * Gathers the dialog's ID-generation settings into an IdGenerationParameter, asks for a target
 * file, and gives an IdGenerateWorker to a modal ProgressForm as its worker. OnLoad fills the
 * language list with checkable entries, wires the list, mode-button and combo handlers, and then
 * selects the first ID type so the option checkboxes start in a consistent state. Checking or
 * unchecking any language re-evaluates whether Generate is enabled. After a run that was neither
 * aborted nor failed, each path in the parameter's GeneratedFileNameList can be opened.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Alto
{
    public partial class IdGenereateForm : AltoFormBase
    {
        public IdGenereateForm()
        {
            InitializeComponent();
            DoubleBuffered = true;
        }

        protected override void OnLoad(EventArgs e)
        {
            m_listLanguages.AddTextCheckBoxes(Globals.Project.SourceProject.Languages, Globals.Project.SourceProject.Languages, true, false);
            m_listLanguages.TextCheckBoxCheckedChanged += m_listLanguages_TextCheckBoxCheckedChanged;
            m_btnListItemsChecksChange.ModeChanged += m_btnListItemsChecksChange_ModeChanged;

            m_radioPrependingFolderName.ForeColor = System.Drawing.Color.White;
            m_radioUsingSubClasses.ForeColor = System.Drawing.Color.White;
            // Only the form's direct children are visited here; the radio buttons sit inside
            // m_pnlRadioButtonContainer, so they are colored above.
            foreach (Control ctrl in Controls) {
                if (ctrl is Label) ctrl.ForeColor = System.Drawing.Color.White;
                if (ctrl is CheckBox) ctrl.ForeColor = System.Drawing.Color.White;
            }
            m_cmbTypeOfID.IndexChanged += m_cmbTypeOfID_IndexChanged;
            m_cmbTypeOfFormat.IndexChanged += m_cmbTypeOfFormat_IndexChanged;
            // Set after subscribing to IndexChanged so the rules in m_cmbTypeOfID_IndexChanged can
            // act on the initial selection; the designer leaves this combo at -1.
            m_cmbTypeOfID.SelectedIndex = 0;

            base.OnLoad(e);
        }

        private IdGenerationParameter.IdTypes GetIdType()
        {
            // Case order follows the combo items "GUID", "Hash", "Index"; -1 or any other index
            // falls back to GUID.
            switch (m_cmbTypeOfID.SelectedIndex) {
                case 0:     return IdGenerationParameter.IdTypes.GUID;
                case 1:     return IdGenerationParameter.IdTypes.Hash;
                case 2:     return IdGenerationParameter.IdTypes.Index;
                default:    return IdGenerationParameter.IdTypes.GUID;
            }
        }

        private IdGenerationParameter.FileTypes GetFileType()
        {
            // Case order follows the combo items XML, XLS, .h, .cs; any other index falls back to
            // XML.
            switch (m_cmbTypeOfFormat.SelectedIndex) {
                case 0:     return IdGenerationParameter.FileTypes.XML;
                case 1:     return IdGenerationParameter.FileTypes.XLS;
                case 2:     return IdGenerationParameter.FileTypes.CppHeader;
                case 3:     return IdGenerationParameter.FileTypes.CSharp;
                default:    return IdGenerationParameter.FileTypes.XML;
            }
        }

        /// <summary>
        /// Returns false when the user cancels the dialog, leaving FileName unset so the caller can
        /// stop before any work starts.
        /// </summary>
        private bool GetFileName(ref IdGenerationParameter parameter)
        {
            using (var SFD = new SaveFileDialog()) {
                SFD.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                SFD.Title = "Generate IDs file";
                SFD.Filter = GetSFDFilter(parameter.FileType);

                if (SFD.ShowDialog() == DialogResult.OK) {
                    parameter.FileName = SFD.FileName;
                    return true;
                }
            }


            return false;
        }

        private string GetSFDFilter(IdGenerationParameter.FileTypes fileType)
        {
            switch (fileType)
            {
                case IdGenerationParameter.FileTypes.XML:       return "XML file(*.xml)|*.xml";
                case IdGenerationParameter.FileTypes.XLS:        return "Excel 97-2003 Workbook(*.xls)|*.xls";
                case IdGenerationParameter.FileTypes.CppHeader: return "C/C++ Header file(*.h)|*.h";
                case IdGenerationParameter.FileTypes.CSharp:    return "C# Source file(*.cs)|*.cs";
                // Any FileTypes value without a filter string here raises ArgumentException.
                default: throw new ArgumentException();
            }
        }

        /// <returns>KeyValuePair of Language and FilePaths</returns>
        private Dictionary<string, List<string>> GetAudioFileNameDictinary()
        {
            // The reference language gets every reference path as returned; other languages keep
            // only localized paths that exist on disk.
            var fileNames = new Dictionary<string, List<string>>();
            var checkedLanguages = m_listLanguages.GetCheckedTextList();

            foreach (string lang in checkedLanguages) {
                if (lang == Globals.Project.SourceProject.ReferenceLanguage) {
                    fileNames.Add(lang, Globals.Project.SourceProject.GetReferencePaths());
                } else {
                    fileNames.Add(lang, new List<string>());
                    foreach (string path in Globals.Project.SourceProject.GetReferencePaths()) {
                        if (File.Exists(Globals.Project.SourceProject.GetLocalizedPath(path, lang)))
                            fileNames[lang].Add(Globals.Project.SourceProject.GetLocalizedPath(path, lang));
                    }
                }

                // Collapses doubled separators in a single Replace pass, e.g. "C:\Sound\\en\a.wav"
                // becomes "C:\Sound\en\a.wav".
                var dblBackSlash = Path.DirectorySeparatorChar + Path.DirectorySeparatorChar.ToString();
                for (int i = 0; i < fileNames[lang].Count; i++) {
                    if(fileNames[lang][i].Contains(dblBackSlash))
                        fileNames[lang][i] = fileNames[lang][i].Replace(dblBackSlash, Path.DirectorySeparatorChar.ToString());
                }
            }

            return fileNames;
        }

        void m_listLanguages_TextCheckBoxCheckedChanged(string text, bool check)
        {
            // Counts the whole checked list instead of using the check argument, so Generate is
            // disabled exactly when no language remains checked.
            m_btnGenerate.Enabled = m_listLanguages.GetCheckedTextList().Count != 0;
        }

        void m_btnListItemsChecksChange_ModeChanged(Controls.BatchRenamer.BatchRenamerAllFileCheckeButton sender, Controls.BatchRenamer.BatchRenamerAllFileCheckeButton.Mode mode)
        {
            // Select mode checks every language; any other mode unchecks them all.
            m_listLanguages.SetSameCheckToAllTextCheckBox(mode == Alto.Controls.BatchRenamer.BatchRenamerAllFileCheckeButton.Mode.Select);
        }

        private void m_btnGenerate_Click(object sender, EventArgs e)
        {
            var parameter = new IdGenerationParameter();
            parameter.IdType = GetIdType();
            parameter.FileType = GetFileType();
            parameter.AudioFileNameDictionary = GetAudioFileNameDictinary();
            // Total across all languages, e.g. 10 English files plus 8 French files gives 18.
            parameter.AllFileCount = (uint)parameter.AudioFileNameDictionary.Sum(pair => pair.Value.Count);
            parameter.IsPerLanguage = m_chkPerLanguage.Checked;
            parameter.ByUsingSubClasses = m_radioUsingSubClasses.Checked;
            parameter.IsHexaDecimel = m_chkHexadecimal.Checked;
            parameter.IsLanguageMask = m_chkLanguageMask.Checked;

            if (!GetFileName(ref parameter)) 
                return;

            // Work
            using (var progress = new ProgressForm()) {
                progress.Text = "Generate IDs file...";
                progress.Reports.Add("File");
                progress.DisplayTime = true;
                progress.WorkerObject = new IdGenerateWorker(parameter);

                progress.ShowDialog(this);

                // An aborted or failed run shows a message and returns before any generated file
                // is opened.
                if (progress.Aborted || progress.Failed) {
                    AltoMessageBox.Show("Cancel generate IDs file", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);
                    return;
                }
            }

            if (m_chkOpenAfterFile.Checked) {
                foreach (var f in parameter.GeneratedFileNameList) {
                    // Each generated file is handed to the shell, which opens it with its
                    // associated program.
                    Process.Start(f);
                }
            }
        }

        #region Control Events

        void m_cmbTypeOfID_IndexChanged(int index)
        {
            // The checks compare item text, so renaming a combo item changes these rules. GUID
            // disables and clears both options, Hash keeps only Hexadecimal available, and Index
            // enables both.
            m_chkHexadecimal.Enabled = m_chkLanguageMask.Enabled = (m_cmbTypeOfID.SelectedText != "GUID");
            if (m_cmbTypeOfID.SelectedText == "GUID") {
                m_chkHexadecimal.Checked = false;
                m_chkLanguageMask.Checked = false;
            } else {
                if (m_cmbTypeOfID.SelectedText == "Hash")
                {
                    m_chkLanguageMask.Enabled = false;
                    m_chkLanguageMask.Checked = false;
                }
            }
        }

        void m_cmbTypeOfFormat_IndexChanged(int index)
        {
            // The folder-name or sub-class choice is disabled only while the selected format text
            // contains "XLS".
            m_pnlRadioButtonContainer.Enabled = !m_cmbTypeOfFormat.SelectedText.Contains("XLS");
        }

        void TypeDetailCheckBox_EnabledChanged(object sender, EventArgs e)
        {
            // The designer wires this to the EnabledChanged event of the hexadecimal and
            // language-mask checkboxes, graying each one while it is disabled.
            var chk = sender as CheckBox;
            if (chk != null) {
                chk.ForeColor = chk.Enabled ? System.Drawing.Color.White : System.Drawing.Color.Gray;
            }
        }
        #endregion
    }
}
