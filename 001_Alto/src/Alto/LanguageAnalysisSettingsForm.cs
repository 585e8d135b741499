/*
 * A dialog for single-language audio analysis settings. The user picks exactly one language from a
 * grid whose rows act like radio buttons. When the project has extra data, the user can also
 * narrow the run to chosen characters. Format, level, timing and spectral checks are plain
 * checkboxes. Exclusions chosen in a separate dialog are kept per language in a dictionary. OK is
 * enabled only when a language is selected, some check is on, and at least one file is left to
 * analyze. RunAnalysis pushes the exclusions into the project settings, runs the worker under a
 * modal progress form, and restores the previous report if the run is aborted or fails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Alto.Controls;
using Alto.Controls.CustomGridViewCellAndColumns;
using Alto.Data;



namespace Alto
{
    public class LanguageAnalysisSettingsForm : AltoFormBase
    {
        private AltoCheckBox m_chkFileType;
        private AltoCheckBox m_chkChannels;
        private AltoCheckBox m_chkBitDepth;
        private AltoCheckBox m_chkSampleRate;
        private AltoCheckBox m_chkAverage;
        private AltoCheckBox m_chkPeak;
        private AltoCheckBox m_chkTotalDuration;
        private AltoCheckBox m_chkPaddingIn;
        private AltoCheckBox m_chkPaddingOut;
        private AltoNumericUpDown m_numPaddingThreshold;
        private AltoCheckBox m_chkCentroid;
        private AltoButton m_btnCancel;
        private AltoButton m_btnOk;
        private AltoLabel m_lblSilenceThreshold;
        private AltoLabel m_lblSilenceThresholdUnit;
        private AltoPictureBox m_picFormatHeader;
        private AltoPictureBox m_picLevelHeader;
        private AltoPictureBox m_picTimingHeader;
        private AltoPictureBox m_picSpectrumHeader;
        private AltoBorderingButton m_btnExcludedFiles;
        private AltoCheckBox m_chkLoudnessRange;

        /// <summary>
        /// Every AltoCheckBox that is a direct child of the form, collected in SetUpCheckBoxes;
        /// HasCheckingAnalysisItems scans it to decide whether any analysis item is on.
        /// </summary>
        private List<AltoCheckBox> m_listCheckBox;
        /// <summary>
        /// Excluded file names keyed by language name. Stays null until OnLoad creates it, and
        /// HasAnalysisTargetFiles treats null as "no target files".
        /// </summary>
        private Dictionary<string, List<string>> m_dicExcludedFile;
        /// <summary>
        /// The language row currently checked, or null before the first selection;
        /// GetTargetLanguage reads its text.
        /// </summary>
        private System.Windows.Forms.DataGridViewRow m_rowSelectedLanguages;
        /// <summary>
        /// Set while the handler unchecks the previously selected row itself, so that change does
        /// not re-enter the selection logic.
        /// </summary>
        private bool m_bSkipCellValueChanged;


        public LanguageAnalysisSettingsForm()
        {
            InitializeComponent();
        }


        protected override void OnLoad(EventArgs e)
        {
            // If the source check fails the form closes before any setup, and base.OnLoad is not
            // reached.
            if (!AnalysisSettingsForm.CheckSourceExists())
            {
                Close();
                return;
            }

            IconImage = Properties.Resources.LeftIconAnalysisSettingForm;

            SetUpLabels();
            SetUpCheckBoxes();
            SetUpDataGridView();

            // This runs before the exclusion dictionary exists, so HasAnalysisTargetFiles returns
            // false and OK starts disabled.
            CheckOkButtonEnable();

            // Must exist before UpdateLanguageList: checking the first row there sets a cell
            // value, which reaches the CellValueChanged handler that writes into this dictionary.
            m_dicExcludedFile = new Dictionary<string, List<string>>();

            UpdateLanguageList();

            base.OnLoad(e);
        }


        #region -- Event handling of form --

        protected override void OnClosing(CancelEventArgs e)
        {
            // Only an OK close is checked; Cancel closes without this test.
            if (DialogResult == DialogResult.OK)
            {
                //  全ファイルが除外されていないかどうか調べ、
                string targetLanguage = GetTargetLanguage();
                // Only counts are compared: with 12 files for the language and 12 excluded names,
                // closing is cancelled and the user is told every file is excluded.
                if (m_dicExcludedFile.ContainsKey(targetLanguage) &&
                    Globals.Project.GetLanguageFiles(targetLanguage).Count == m_dicExcludedFile[targetLanguage].Count)
                {
                    ExcludedFilesForm.ShowAllFilesExcludedMessage();
                    e.Cancel = true;
                }
            }

            base.OnClosing(e);
        }

        private void AltoCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckOkButtonEnable();
        }

        /// <summary>
        /// Attached to every collected checkbox, so toggling any analysis item re-evaluates the OK
        /// button.
        /// </summary>
        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            CheckOkButtonEnable();
        }

        private void m_btnExcludedFiles_Click(object sender, EventArgs e)
        {
            string targetLanguage = GetTargetLanguage();

            // Ensures an entry exists, so the dialog always receives a list to show as already
            // excluded.
            if (!m_dicExcludedFile.ContainsKey(targetLanguage))
            {
                m_dicExcludedFile.Add(targetLanguage, new List<string>());
            }

            // The candidate files depend on the mode: files of the checked characters when the
            // character grid is enabled, otherwise every file of the language.
            using (ExcludedFilesForm f = new ExcludedFilesForm(GetFilesForExcludedFiles(targetLanguage), m_dicExcludedFile[targetLanguage]))
            {
                DialogResult result = f.ShowDialog(this);

                // if DialogResult.OK and changed chara list -> refresh
                if (result == DialogResult.OK)
                {
                    // The dialog's result replaces the language's previous exclusion list
                    // entirely.
                    m_dicExcludedFile[targetLanguage] = f.GetCheckFileNameList();

                    CheckOkButtonEnable();
                }
            }
        }

        #endregion

        #region -- Event handling of AltoDataGridView --

        /// <summary>
        /// An attached handler stops the grid from showing its default error dialog; the error is
        /// simply dropped.
        /// </summary>
        private void adgv_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void adgv_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // if data has commited when when checkbox changed. CellValueChanged can call immediately
            AltoDataGirdView dgv = sender as AltoDataGirdView;
            if (dgv != null)
            {
                // Committing at once makes a checkbox click raise CellValueChanged right away,
                // instead of waiting until the cell leaves edit mode.
                dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Keeps exactly one language row checked. Example: row A selected, user checks B. A's
        /// highlight is cleared and A is unchecked under the skip guard. B is then highlighted,
        /// becomes the selection, its exclusions are reset and the character list is rebuilt.
        /// Clicking the selected row to uncheck it only sets it back to checked.
        /// </summary>
        private void m_adgvLanguages_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (m_bSkipCellValueChanged)
            {
                return;
            }

            DataGridViewRow row = m_adgvLanguages.Rows[e.RowIndex];
            FullTextCheckBoxCell cbCell = row.Cells[0] as FullTextCheckBoxCell;

            if (m_rowSelectedLanguages != null)
            {
                if (row != m_rowSelectedLanguages)
                {
                    // The highlight is reset before unchecking because
                    // SetLanguageCheckBoxCellBackgroundColor only paints a cell while it is still
                    // checked.
                    SetLanguageCheckBoxCellBackgroundColor(m_rowSelectedLanguages.Index, m_adgvLanguages.BackgroundColor, true);

                    m_bSkipCellValueChanged = true;
                    m_rowSelectedLanguages.SetValues(false);
                    m_bSkipCellValueChanged = false;
                }
                else
                {
                    cbCell = row.Cells[0] as FullTextCheckBoxCell;
                    if (cbCell != null && !cbCell.Checked)
                    {
                        // This SetValues is not guarded, so it re-enters the handler, which takes
                        // the checked path for the same row.
                        row.SetValues(true);
                    }
                }
            }

            cbCell = row.Cells[0] as FullTextCheckBoxCell;
            if (cbCell != null && cbCell.Checked)
            {
                // The selected row is drawn 20 units brighter per channel than the form's back
                // color.
                SetLanguageCheckBoxCellBackgroundColor(e.RowIndex, GetLanguageCheckBoxCellBackColor(+20), true);
                m_rowSelectedLanguages = row;

                string targetLanguage = GetTargetLanguage();
                if (!m_dicExcludedFile.ContainsKey(targetLanguage))
                {
                    m_dicExcludedFile.Add(targetLanguage, new List<string>());
                }
                else
                {
                    // Selecting a language, even the same one again, starts it with no exclusions,
                    // since the character list below is rebuilt fully checked.
                    m_dicExcludedFile[targetLanguage].Clear();
                }

                UpdateCharactersList();

                CheckOkButtonEnable();
            }
        }

        private void m_adgvLanguages_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Hover brightens by 5, but only on unchecked rows, so the selected row keeps its
            // stronger highlight.
            SetLanguageCheckBoxCellBackgroundColor(e.RowIndex, GetLanguageCheckBoxCellBackColor(+5), false);
        }

        private void m_adgvLanguages_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            SetLanguageCheckBoxCellBackgroundColor(e.RowIndex, m_adgvLanguages.BackgroundColor, false);
        }

        /// <summary>
        /// Also fires for each row added by UpdateCharactersList, where rows are checked and only
        /// the OK state is recomputed.
        /// </summary>
        private void m_adgvCharacters_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            FullTextCheckBoxCell cbCell = m_adgvCharacters.Rows[e.RowIndex].Cells[0] as FullTextCheckBoxCell;
            if(cbCell != null)
            {
                // The unchecked character's files leave the exclusion list, so it holds only files
                // of characters still checked. HasAnalysisTargetFiles compares its count with
                // exactly that set.
                if(!cbCell.Checked)
                {
                    List<string> listFileName = GUIUtils.GetAllFileNamesByLanguageAndCharacterNames(GetTargetLanguage(), new string[] { cbCell.Text });
                    foreach (string filename in listFileName)
                    {
                        m_dicExcludedFile[GetTargetLanguage()].Remove(filename);
                    }
                }

                CheckOkButtonEnable();
            }
        }
        #endregion

        #region -- Public Methods --

        /// <summary>
        /// A null argument leaves every control as it is. The language selection is not touched
        /// here.
        /// </summary>
        public void SetAnalysisSettings(AnalysisSettings settings)
        {
            if (settings != null)
            {
                m_chkFileType.Checked = settings.Format.CheckFileType;
                m_chkSampleRate.Checked = settings.Format.CheckSampleRate;
                m_chkBitDepth.Checked = settings.Format.CheckBitDepth;
                m_chkChannels.Checked = settings.Format.CheckChannels;

                m_chkAverage.Checked = settings.Level.CheckLKFS;
                m_chkLoudnessRange.Checked = settings.Level.CheckLRA;
                m_chkPeak.Checked = settings.Level.CheckPeak;

                m_chkTotalDuration.Checked = settings.Timing.CheckDuration;
                m_chkPaddingIn.Checked = settings.Timing.CheckPaddingIn;
                m_chkPaddingOut.Checked = settings.Timing.CheckPaddingOut;
                // The designer limits this control to -96 through 0 (shown in dB).
                m_numPaddingThreshold.Value = settings.Timing.PaddingThreshold;

                m_chkCentroid.Checked = settings.Spectral.CheckCentroid;
            }
        }

        public AnalysisSettings GetNewAnalysisSettings()
        {
            AnalysisSettings settings = new AnalysisSettings();
            List<string> checkLanguages = new List<string>();
            // The settings always carry exactly one language: the current target.
            checkLanguages.Add(GetTargetLanguage());
            settings.Languages = checkLanguages;

            settings.Format.CheckBitDepth = m_chkBitDepth.Checked;
            settings.Format.CheckChannels = m_chkChannels.Checked;
            settings.Format.CheckFileType = m_chkFileType.Checked;
            settings.Format.CheckSampleRate = m_chkSampleRate.Checked;

            settings.Level.CheckPeak = m_chkPeak.Checked;
            settings.Level.CheckLKFS = m_chkAverage.Checked;
            settings.Level.CheckLRA = m_chkLoudnessRange.Checked;

            settings.Spectral.CheckCentroid = m_chkCentroid.Checked;

            settings.Timing.CheckDuration = m_chkTotalDuration.Checked;
            settings.Timing.CheckPaddingIn = m_chkPaddingIn.Checked;
            settings.Timing.CheckPaddingOut = m_chkPaddingOut.Checked;
            settings.Timing.PaddingThreshold = (float)m_numPaddingThreshold.Value;

            return settings;
        }

        /// <summary>
        /// Changes only how the OK button is drawn; its DialogResult stays OK.
        /// </summary>
        public void SetAnalysisButton()
        {
            m_btnOk.Kind = Alto.Controls.AltoButton.ButtonKind.Analysis;
        }

        public void RunAnalysis()
        {
            // Snapshot taken before Initialize clears the shared report, so a failed or aborted
            // run can be rolled back.
            SingleLanguageAnalysisReport savedReport = Globals.Project.SingleLanguageAnalysisReport.Clone();

            var cts = new System.Threading.CancellationTokenSource();
            var options = new System.Threading.Tasks.ParallelOptions();
            options.CancellationToken = cts.Token;
            // One worker per logical processor. The progress form receives the token source, so it
            // can cancel the parallel loop.
            options.MaxDegreeOfParallelism = System.Environment.ProcessorCount;

            SingleLanguageAnalysisParameters param = new SingleLanguageAnalysisParameters();
            param.ParallelOptions = options;

            Globals.Project.SingleLanguageAnalysisReport.Initialize();
            param.Report = Globals.Project.SingleLanguageAnalysisReport;

            // Must run before the worker starts, because it writes the exclusions the worker reads
            // from the project settings.
            GetExcludedFiles();

            using (ProgressForm form = new ProgressForm())
            {
                form.CancellationTokenSource = cts;
                form.Text = "Analyzing files...";
                form.Reports.Add("File");
                form.DisplayTime = true;
                form.WorkerObject = new SingleLanguageAnalysisWorker(param);

                form.ShowDialog(Globals.MainForm);
                // Disposed only after the modal progress form has closed, so the token is no
                // longer in use.
                cts.Dispose();

                if(form.Aborted || form.Failed)
                {
                    Globals.Project.SingleLanguageAnalysisReport = savedReport;
                }
            }
        }
        #endregion

        #region -- Private Methods --

        private void SetUpLabels()
        {
            m_lblLanguages.ForeColor = Color.White;
            m_lblCharacters.ForeColor = Color.White;
            m_lblSilenceThreshold.ForeColor = Color.White;
            m_lblSilenceThresholdUnit.ForeColor = Color.White;
        }

        private void SetUpCheckBoxes()
        {
            // These runtime texts replace the captions set in the designer.
            m_chkCentroid.Text = "Average pitch";
            m_chkAverage.Text = "Integrated loudness";

            m_listCheckBox = new List<AltoCheckBox>();
            // Only direct children of the form are scanned. Controls inside the table layout are
            // skipped, and the grids' check cells are not controls at all.
            foreach (object obj in Controls)
            {
                AltoCheckBox chk = obj as AltoCheckBox;
                if (chk != null)
                {
                    chk.ForeColor = Color.White;
                    chk.CheckedChanged += chk_CheckedChanged;
                    m_listCheckBox.Add(chk);
                }
            }

            SetHeaderCheckboxGroup(m_picFormatHeader, new AltoCheckBox[] { m_chkFileType, m_chkSampleRate, m_chkBitDepth, m_chkChannels });
            SetHeaderCheckboxGroup(m_picLevelHeader, new AltoCheckBox[] { m_chkAverage, m_chkLoudnessRange, m_chkPeak });
            SetHeaderCheckboxGroup(m_picTimingHeader, new AltoCheckBox[] { m_chkTotalDuration, m_chkPaddingIn, m_chkPaddingOut });
            SetHeaderCheckboxGroup(m_picSpectrumHeader, new AltoCheckBox[] { m_chkCentroid });
        }

        private void SetUpDataGridView()
        {
            List<AltoDataGirdView> adgvList = new List<AltoDataGirdView>() { m_adgvLanguages, m_adgvCharacters };
            foreach (var adgv in adgvList)
            {
                adgv.DataError += adgv_DataError;
                adgv.CurrentCellDirtyStateChanged += adgv_CurrentCellDirtyStateChanged;
            }

            m_adgvLanguages.CellValueChanged += m_adgvLanguages_CellValueChanged;
            m_adgvLanguages.CellMouseEnter += m_adgvLanguages_CellMouseEnter;
            m_adgvLanguages.CellMouseLeave += m_adgvLanguages_CellMouseLeave;

            m_adgvCharacters.CellValueChanged += m_adgvCharacters_CellValueChanged;
        }

        private void CheckOkButtonEnable()
        {
            // All three conditions must hold. For example, a chosen language with every check off
            // leaves OK disabled.
            bool isLanguageSelected = m_rowSelectedLanguages != null;
            bool isAnalysisCheck = HasCheckingAnalysisItems();
            bool isAnalysisTargetFile = HasAnalysisTargetFiles();

            m_btnOk.Enabled = isLanguageSelected && isAnalysisCheck && isAnalysisTargetFile;
        }

        private bool HasCheckingAnalysisItems()
        {
            bool isAnalysisChecked = false;
            foreach (AltoCheckBox check in m_listCheckBox)
            {
                if (check.Checked)
                {
                    isAnalysisChecked = true;
                    break;
                }
            }

            return isAnalysisChecked;
        }

        /// <summary>
        /// Returns false when the dictionary is missing or has no entry for the target language.
        /// Otherwise it compares counts: 8 candidate files and 3 exclusions give true, 8 and 8 give
        /// false.
        /// </summary>
        private bool HasAnalysisTargetFiles()
        {
            bool hasAnalysisTarget = false;

            if (m_dicExcludedFile == null)
            {
                return hasAnalysisTarget;
            }

            string targetLanguage = GetTargetLanguage();
            if (m_dicExcludedFile.ContainsKey(targetLanguage))
            {
                // The character grid is enabled only when both extra-data sets exist, which is
                // what selects character mode here.
                if (m_adgvCharacters.Enabled)
                {
                    // Character checking mode

                    hasAnalysisTarget =
                        GUIUtils.GetAllFileNamesByLanguageAndCharacterNames(targetLanguage, GetCheckedChracterNames().ToArray()).Count !=
                        m_dicExcludedFile[targetLanguage].Count;
                }
                else
                {
                    // Language checking mode

                    hasAnalysisTarget =
                        Globals.Project.GetLanguageFiles(targetLanguage).Count !=
                        m_dicExcludedFile[targetLanguage].Count;
                }
            }

            return hasAnalysisTarget;
        }

        /// <summary>
        /// One unchecked row is added per source language, with the check box glyph hidden, so
        /// selection shows only through the highlight. The first row is then checked, which assumes
        /// at least one language.
        /// </summary>
        private void UpdateLanguageList()
        {
            m_adgvLanguages.BeginUpdate();

            foreach (string language in Globals.Project.SourceProject.Languages)
            {
                int rowIdx = m_adgvLanguages.Rows.Add();
                DataGridViewRow row = m_adgvLanguages.Rows[rowIdx];
                FullTextCheckBoxCell ftCell = row.Cells[0] as FullTextCheckBoxCell;
                if (ftCell != null)
                {
                    ftCell.Text = language;
                    ftCell.DrawCheckBox = false;
                }
                row.SetValues(false);
            }

            // Setting the value triggers the CellValueChanged handler, which makes this row the
            // selection and fills the character grid.
            m_adgvLanguages.Rows[0].SetValues(true);

            m_adgvLanguages.EndUpdate();
        }

        /// <summary>
        /// Rebuilds the character grid for the current target language, with every character
        /// checked. Without both extra-data sets the grid is disabled and its label grayed, which
        /// switches the other methods to language mode.
        /// </summary>
        private void UpdateCharactersList()
        {
            m_adgvCharacters.BeginUpdate();
            m_adgvCharacters.Rows.Clear();

            if (Globals.Project.RefFilesExtraData != null && Globals.Project.LocFilesExtraData != null)
            {

                m_adgvCharacters.Enabled = true;
                m_lblCharacters.ForeColor = Color.White;

                foreach (string name in GUIUtils.GetAllCharacterNamesOfTargetLanguage(GetTargetLanguage()))
                {
                    int rowIdx = m_adgvCharacters.Rows.Add();
                    DataGridViewRow row = m_adgvCharacters.Rows[rowIdx];
                    FullTextCheckBoxCell ftCell = row.Cells[0] as FullTextCheckBoxCell;
                    if (ftCell != null)
                    {
                        ftCell.Text = name;
                    }
                    // Each character starts checked, so by default every character's lines are
                    // analyzed.
                    row.SetValues(true);
                }
            }
            else
            {
                m_adgvCharacters.Enabled = false;
                m_lblCharacters.ForeColor = Color.Gray;
            }

            m_adgvCharacters.EndUpdate();
        }

        /// <summary>
        /// Shifts each RGB channel of the form's back color by the given amount, clamped to 0 to
        /// 255. With +20, a channel of 245 gives 255 and a channel of 40 gives 60. The result is
        /// fully opaque.
        /// </summary>
        private Color GetLanguageCheckBoxCellBackColor(int variation)
        {
            int r = Math.Max(0, Math.Min(255, BackColor.R + variation));
            int g = Math.Max(0, Math.Min(255, BackColor.G + variation));
            int b = Math.Max(0, Math.Min(255, BackColor.B + variation));

            return Color.FromArgb(r, g, b);
        }

        /// <summary>
        /// Leaves the project settings unchanged when the target language has no exclusion entry.
        /// </summary>
        private void GetExcludedFiles()
        {
            string targetLanguage = GetTargetLanguage();

            if (m_dicExcludedFile.ContainsKey(targetLanguage))
            {
                Globals.Project.SingleLanguageAnalysisSettings.Files.ExcludedFiles = m_dicExcludedFile[targetLanguage];

                // This list holds character names, not files. Removing the checked ones leaves the
                // unchecked characters, whose files are then added as exclusions. Example:
                // characters A, B and C with only A checked add every file of B and C.
                var fileList =
                    GUIUtils.GetAllCharacterNamesOfTargetLanguage(targetLanguage);
                foreach (var name in GetCheckedChracterNames())
                {
                    fileList.Remove(name);
                }

                if (fileList.Count != 0)
                {
                    Globals.Project.SingleLanguageAnalysisSettings.Files.ExcludedFiles.AddRange(GUIUtils.GetAllFileNamesByLanguageAndCharacterNames(targetLanguage, fileList.ToArray()));
                }
            }
        }

        /// <summary>
        /// Before any row is selected, the project's reference language is used instead.
        /// </summary>
        private string GetTargetLanguage()
        {
            if (m_rowSelectedLanguages != null)
            {
                return (m_rowSelectedLanguages.Cells[0] as FullTextCheckBoxCell).Text;
            }
            else
            {
                return Globals.Project.SourceProject.ReferenceLanguage;
            }
        }

        private List<string> GetFilesForExcludedFiles(string language)
        {
            List<string> fileList = new List<string>();

            if (m_adgvCharacters.Enabled)
            {
                // Character checking mode
                fileList = GUIUtils.GetAllFileNamesByLanguageAndCharacterNames(language, GetCheckedChracterNames().ToArray());
            }
            else
            {
                // Language checking mode
                fileList = Globals.Project.GetLanguageFiles(language);
            }

            return fileList;
        }

        // Character checking is stronger then Language checking
        private List<string> GetCheckedChracterNames()
        {
            // Returns an empty list when the character grid is disabled, so callers in language
            // mode get no names.
            List<string> list = new List<string>();

            if (m_adgvCharacters.Enabled)
            {
                foreach (DataGridViewRow row in m_adgvCharacters.Rows)
                {
                    FullTextCheckBoxCell cell = row.Cells[0] as FullTextCheckBoxCell;
                    if (cell != null && cell.Checked)
                    {
                        list.Add(cell.Text);
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Paints only when the cell's checked state equals checkedValue. This keeps hover effects
        /// off the selected row and keeps deselection from repainting a row that is already
        /// unchecked.
        /// </summary>
        private void SetLanguageCheckBoxCellBackgroundColor(int rowIndex, Color bgColor, bool checkedValue)
        {
            var ftCell = m_adgvLanguages.Rows[rowIndex].Cells[0] as FullTextCheckBoxCell;
            if (ftCell != null && ftCell.Checked == checkedValue)
            {
                ftCell.Style.BackColor = bgColor;
                ftCell.Style.SelectionBackColor = bgColor;
            }
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Releases the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. OK and Cancel carry the OK and Cancel dialog results and are the
        /// accept and cancel buttons. The character grid starts disabled, and the threshold control
        /// allows -96 to 0.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LanguageAnalysisSettingsForm));
            this.m_btnExcludedFiles = new Alto.Controls.AltoBorderingButton();
            this.m_picSpectrumHeader = new Alto.Controls.AltoPictureBox();
            this.m_picTimingHeader = new Alto.Controls.AltoPictureBox();
            this.m_picLevelHeader = new Alto.Controls.AltoPictureBox();
            this.m_picFormatHeader = new Alto.Controls.AltoPictureBox();
            this.m_lblSilenceThresholdUnit = new Alto.Controls.AltoLabel();
            this.m_lblSilenceThreshold = new Alto.Controls.AltoLabel();
            this.m_numPaddingThreshold = new Alto.Controls.AltoNumericUpDown();
            this.m_chkCentroid = new Alto.Controls.AltoCheckBox();
            this.m_chkChannels = new Alto.Controls.AltoCheckBox();
            this.m_chkPaddingOut = new Alto.Controls.AltoCheckBox();
            this.m_chkPaddingIn = new Alto.Controls.AltoCheckBox();
            this.m_chkTotalDuration = new Alto.Controls.AltoCheckBox();
            this.m_chkBitDepth = new Alto.Controls.AltoCheckBox();
            this.m_chkPeak = new Alto.Controls.AltoCheckBox();
            this.m_chkSampleRate = new Alto.Controls.AltoCheckBox();
            this.m_chkFileType = new Alto.Controls.AltoCheckBox();
            this.m_chkAverage = new Alto.Controls.AltoCheckBox();
            this.m_btnCancel = new Alto.Controls.AltoButton();
            this.m_btnOk = new Alto.Controls.AltoButton();
            this.m_chkLoudnessRange = new Alto.Controls.AltoCheckBox();
            this.m_tableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.m_pnlLanguages = new Alto.Controls.AltoDoubleBufferedPanel();
            this.m_adgvLanguages = new Alto.Controls.AltoDataGirdView();
            this.m_columnLanguages = new Alto.Controls.CustomGridViewCellAndColumns.FullTextCheckBoxCellColumn();
            this.m_lblLanguages = new Alto.Controls.AltoLabel();
            this.m_picHeaderLnaguages = new Alto.Controls.AltoPictureBox();
            this.m_pnlCharacters = new Alto.Controls.AltoDoubleBufferedPanel();
            this.m_adgvCharacters = new Alto.Controls.AltoDataGirdView();
            this.fullTextCheckBoxCellColumn1 = new Alto.Controls.CustomGridViewCellAndColumns.FullTextCheckBoxCellColumn();
            this.m_lblCharacters = new Alto.Controls.AltoLabel();
            this.m_picHeaderCharacters = new Alto.Controls.AltoPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_picSpectrumHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTimingHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picLevelHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picFormatHeader)).BeginInit();
            this.m_tableLayout.SuspendLayout();
            this.m_pnlLanguages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_adgvLanguages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picHeaderLnaguages)).BeginInit();
            this.m_pnlCharacters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_adgvCharacters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picHeaderCharacters)).BeginInit();
            this.SuspendLayout();
            //
            // m_btnExcludedFiles
            //
            this.m_btnExcludedFiles.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.ExcludedFiles;
            this.m_btnExcludedFiles.Location = new System.Drawing.Point(369, 481);
            this.m_btnExcludedFiles.Margin = new System.Windows.Forms.Padding(3, 3, 3, 20);
            this.m_btnExcludedFiles.Name = "m_btnExcludedFiles";
            this.m_btnExcludedFiles.Size = new System.Drawing.Size(83, 21);
            this.m_btnExcludedFiles.TabIndex = 1;
            this.m_btnExcludedFiles.Text = "altoBorderingButton1";
            this.m_btnExcludedFiles.UseVisualStyleBackColor = true;
            this.m_btnExcludedFiles.Click += new System.EventHandler(this.m_btnExcludedFiles_Click);
            //
            // m_picSpectrumHeader
            //
            this.m_picSpectrumHeader.Image = global::Alto.Properties.Resources.ASFHeaderSpectrum;
            this.m_picSpectrumHeader.Location = new System.Drawing.Point(462, 455);
            this.m_picSpectrumHeader.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.m_picSpectrumHeader.Name = "m_picSpectrumHeader";
            this.m_picSpectrumHeader.Size = new System.Drawing.Size(190, 20);
            this.m_picSpectrumHeader.TabIndex = 42;
            this.m_picSpectrumHeader.TabStop = false;
            //
            // m_picTimingHeader
            //
            this.m_picTimingHeader.Image = global::Alto.Properties.Resources.ASFHeaderTiming;
            this.m_picTimingHeader.Location = new System.Drawing.Point(465, 287);
            this.m_picTimingHeader.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.m_picTimingHeader.Name = "m_picTimingHeader";
            this.m_picTimingHeader.Size = new System.Drawing.Size(190, 20);
            this.m_picTimingHeader.TabIndex = 41;
            this.m_picTimingHeader.TabStop = false;
            //
            // m_picLevelHeader
            //
            this.m_picLevelHeader.Image = global::Alto.Properties.Resources.ASFHeaderLevel;
            this.m_picLevelHeader.Location = new System.Drawing.Point(465, 166);
            this.m_picLevelHeader.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.m_picLevelHeader.Name = "m_picLevelHeader";
            this.m_picLevelHeader.Size = new System.Drawing.Size(190, 20);
            this.m_picLevelHeader.TabIndex = 40;
            this.m_picLevelHeader.TabStop = false;
            //
            // m_picFormatHeader
            //
            this.m_picFormatHeader.Image = global::Alto.Properties.Resources.ASFHeaderFormat;
            this.m_picFormatHeader.Location = new System.Drawing.Point(465, 23);
            this.m_picFormatHeader.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.m_picFormatHeader.Name = "m_picFormatHeader";
            this.m_picFormatHeader.Size = new System.Drawing.Size(190, 20);
            this.m_picFormatHeader.TabIndex = 39;
            this.m_picFormatHeader.TabStop = false;
            //
            // m_lblSilenceThresholdUnit
            //
            this.m_lblSilenceThresholdUnit.AutoSize = true;
            this.m_lblSilenceThresholdUnit.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblSilenceThresholdUnit.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblSilenceThresholdUnit.Location = new System.Drawing.Point(636, 409);
            this.m_lblSilenceThresholdUnit.Margin = new System.Windows.Forms.Padding(0, 0, 0, 30);
            this.m_lblSilenceThresholdUnit.Name = "m_lblSilenceThresholdUnit";
            this.m_lblSilenceThresholdUnit.Size = new System.Drawing.Size(19, 13);
            this.m_lblSilenceThresholdUnit.TabIndex = 14;
            this.m_lblSilenceThresholdUnit.Text = "dB";
            this.m_lblSilenceThresholdUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // m_lblSilenceThreshold
            //
            this.m_lblSilenceThreshold.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblSilenceThreshold.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblSilenceThreshold.Location = new System.Drawing.Point(462, 403);
            this.m_lblSilenceThreshold.Margin = new System.Windows.Forms.Padding(3, 15, 3, 30);
            this.m_lblSilenceThreshold.Name = "m_lblSilenceThreshold";
            this.m_lblSilenceThreshold.Size = new System.Drawing.Size(107, 19);
            this.m_lblSilenceThreshold.TabIndex = 12;
            this.m_lblSilenceThreshold.Text = "Silence threshold";
            this.m_lblSilenceThreshold.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // m_numPaddingThreshold
            //
            this.m_numPaddingThreshold.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_numPaddingThreshold.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.m_numPaddingThreshold.ButtonBackgroundColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(13)))), ((int)(((byte)(13)))));
            this.m_numPaddingThreshold.ButtonBackgroundColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(23)))), ((int)(((byte)(23)))));
            this.m_numPaddingThreshold.ButtonTriagnleColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(139)))), ((int)(((byte)(18)))));
            this.m_numPaddingThreshold.ButtonTriangleColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(169)))), ((int)(((byte)(135)))));
            this.m_numPaddingThreshold.ButtonWidth = 14;
            this.m_numPaddingThreshold.CallValueChangedEventDuringInput = false;
            this.m_numPaddingThreshold.DigitsForNotIntegerValue = 2;
            this.m_numPaddingThreshold.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_numPaddingThreshold.ForeColor = System.Drawing.Color.White;
            this.m_numPaddingThreshold.GoToNextControlByEnterKeyDown = true;
            this.m_numPaddingThreshold.Increment = 1D;
            this.m_numPaddingThreshold.IsInteger = false;
            this.m_numPaddingThreshold.Location = new System.Drawing.Point(575, 403);
            this.m_numPaddingThreshold.Margin = new System.Windows.Forms.Padding(3, 3, 0, 30);
            this.m_numPaddingThreshold.Maximum = 0D;
            this.m_numPaddingThreshold.Minimum = -96D;
            this.m_numPaddingThreshold.Name = "m_numPaddingThreshold";
            this.m_numPaddingThreshold.ReadOnly = false;
            this.m_numPaddingThreshold.Size = new System.Drawing.Size(61, 19);
            this.m_numPaddingThreshold.TabIndex = 13;
            this.m_numPaddingThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_numPaddingThreshold.Value = 0D;
            //
            // m_chkCentroid
            //
            this.m_chkCentroid.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_chkCentroid.Location = new System.Drawing.Point(465, 481);
            this.m_chkCentroid.MinimumSize = new System.Drawing.Size(0, 13);
            this.m_chkCentroid.Name = "m_chkCentroid";
            this.m_chkCentroid.Size = new System.Drawing.Size(96, 20);
            this.m_chkCentroid.TabIndex = 15;
            this.m_chkCentroid.Text = "Centroid";
            this.m_chkCentroid.UseVisualStyleBackColor = true;
            //
            // m_chkChannels
            //
            this.m_chkChannels.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_chkChannels.Location = new System.Drawing.Point(465, 123);
            this.m_chkChannels.Margin = new System.Windows.Forms.Padding(3, 3, 3, 20);
            this.m_chkChannels.MinimumSize = new System.Drawing.Size(0, 13);
            this.m_chkChannels.Name = "m_chkChannels";
            this.m_chkChannels.Size = new System.Drawing.Size(90, 20);
            this.m_chkChannels.TabIndex = 5;
            this.m_chkChannels.Text = "Channels";
            this.m_chkChannels.UseVisualStyleBackColor = true;
            //
            // m_chkPaddingOut
            //
            this.m_chkPaddingOut.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_chkPaddingOut.Location = new System.Drawing.Point(465, 365);
            this.m_chkPaddingOut.MinimumSize = new System.Drawing.Size(0, 13);
            this.m_chkPaddingOut.Name = "m_chkPaddingOut";
            this.m_chkPaddingOut.Size = new System.Drawing.Size(104, 20);
            this.m_chkPaddingOut.TabIndex = 11;
            this.m_chkPaddingOut.Text = "Silence out";
            this.m_chkPaddingOut.UseVisualStyleBackColor = true;
            //
            // m_chkPaddingIn
            //
            this.m_chkPaddingIn.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_chkPaddingIn.Location = new System.Drawing.Point(465, 339);
            this.m_chkPaddingIn.MinimumSize = new System.Drawing.Size(0, 13);
            this.m_chkPaddingIn.Name = "m_chkPaddingIn";
            this.m_chkPaddingIn.Size = new System.Drawing.Size(104, 20);
            this.m_chkPaddingIn.TabIndex = 10;
            this.m_chkPaddingIn.Text = "Silence in";
            this.m_chkPaddingIn.UseVisualStyleBackColor = true;
            //
            // m_chkTotalDuration
            //
            this.m_chkTotalDuration.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_chkTotalDuration.Location = new System.Drawing.Point(465, 313);
            this.m_chkTotalDuration.MinimumSize = new System.Drawing.Size(0, 13);
            this.m_chkTotalDuration.Name = "m_chkTotalDuration";
            this.m_chkTotalDuration.Size = new System.Drawing.Size(104, 20);
            this.m_chkTotalDuration.TabIndex = 9;
            this.m_chkTotalDuration.Text = "Total duration";
            this.m_chkTotalDuration.UseVisualStyleBackColor = true;
            //
            // m_chkBitDepth
            //
            this.m_chkBitDepth.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_chkBitDepth.Location = new System.Drawing.Point(465, 97);
            this.m_chkBitDepth.MinimumSize = new System.Drawing.Size(0, 13);
            this.m_chkBitDepth.Name = "m_chkBitDepth";
            this.m_chkBitDepth.Size = new System.Drawing.Size(90, 20);
            this.m_chkBitDepth.TabIndex = 4;
            this.m_chkBitDepth.Text = "Bit depth";
            this.m_chkBitDepth.UseVisualStyleBackColor = true;
            //
            // m_chkPeak
            //
            this.m_chkPeak.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_chkPeak.Location = new System.Drawing.Point(465, 244);
            this.m_chkPeak.Margin = new System.Windows.Forms.Padding(3, 3, 3, 20);
            this.m_chkPeak.MinimumSize = new System.Drawing.Size(0, 13);
            this.m_chkPeak.Name = "m_chkPeak";
            this.m_chkPeak.Size = new System.Drawing.Size(104, 20);
            this.m_chkPeak.TabIndex = 8;
            this.m_chkPeak.Text = "Peak";
            this.m_chkPeak.UseVisualStyleBackColor = true;
            //
            // m_chkSampleRate
            //
            this.m_chkSampleRate.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_chkSampleRate.Location = new System.Drawing.Point(465, 71);
            this.m_chkSampleRate.MinimumSize = new System.Drawing.Size(0, 13);
            this.m_chkSampleRate.Name = "m_chkSampleRate";
            this.m_chkSampleRate.Size = new System.Drawing.Size(90, 20);
            this.m_chkSampleRate.TabIndex = 3;
            this.m_chkSampleRate.Text = "Sample rate";
            this.m_chkSampleRate.UseVisualStyleBackColor = true;
            //
            // m_chkFileType
            //
            this.m_chkFileType.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_chkFileType.Location = new System.Drawing.Point(465, 45);
            this.m_chkFileType.MinimumSize = new System.Drawing.Size(0, 13);
            this.m_chkFileType.Name = "m_chkFileType";
            this.m_chkFileType.Size = new System.Drawing.Size(90, 20);
            this.m_chkFileType.TabIndex = 2;
            this.m_chkFileType.Text = "File type";
            this.m_chkFileType.UseVisualStyleBackColor = true;
            //
            // m_chkAverage
            //
            this.m_chkAverage.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_chkAverage.Location = new System.Drawing.Point(465, 192);
            this.m_chkAverage.MinimumSize = new System.Drawing.Size(0, 13);
            this.m_chkAverage.Name = "m_chkAverage";
            this.m_chkAverage.Size = new System.Drawing.Size(142, 20);
            this.m_chkAverage.TabIndex = 6;
            this.m_chkAverage.Text = "Average loudness";
            this.m_chkAverage.UseVisualStyleBackColor = true;
            //
            // m_btnCancel
            //
            this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnCancel.Kind = Alto.Controls.AltoButton.ButtonKind.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(585, 525);
            this.m_btnCancel.Margin = new System.Windows.Forms.Padding(3, 10, 0, 0);
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(73, 22);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(73, 22);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(73, 22);
            this.m_btnCancel.TabIndex = 17;
            this.m_btnCancel.Text = "Cancel";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            //
            // m_btnOk
            //
            this.m_btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOk.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnOk.Kind = Alto.Controls.AltoButton.ButtonKind.OK;
            this.m_btnOk.Location = new System.Drawing.Point(506, 525);
            this.m_btnOk.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.m_btnOk.MaximumSize = new System.Drawing.Size(73, 22);
            this.m_btnOk.MinimumSize = new System.Drawing.Size(73, 22);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.Size = new System.Drawing.Size(73, 22);
            this.m_btnOk.TabIndex = 16;
            this.m_btnOk.Text = "OK";
            this.m_btnOk.UseVisualStyleBackColor = true;
            //
            // m_chkLoudnessRange
            //
            this.m_chkLoudnessRange.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_chkLoudnessRange.Location = new System.Drawing.Point(465, 218);
            this.m_chkLoudnessRange.MinimumSize = new System.Drawing.Size(0, 13);
            this.m_chkLoudnessRange.Name = "m_chkLoudnessRange";
            this.m_chkLoudnessRange.Size = new System.Drawing.Size(142, 20);
            this.m_chkLoudnessRange.TabIndex = 7;
            this.m_chkLoudnessRange.Text = "Loudness range";
            this.m_chkLoudnessRange.UseVisualStyleBackColor = true;
            //
            // m_tableLayout
            //
            this.m_tableLayout.ColumnCount = 1;
            this.m_tableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_tableLayout.Controls.Add(this.m_pnlLanguages, 0, 0);
            this.m_tableLayout.Controls.Add(this.m_pnlCharacters, 0, 1);
            this.m_tableLayout.Location = new System.Drawing.Point(180, 23);
            this.m_tableLayout.Name = "m_tableLayout";
            this.m_tableLayout.RowCount = 2;
            this.m_tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_tableLayout.Size = new System.Drawing.Size(272, 451);
            this.m_tableLayout.TabIndex = 0;
            //
            // m_pnlLanguages
            //
            this.m_pnlLanguages.Controls.Add(this.m_adgvLanguages);
            this.m_pnlLanguages.Controls.Add(this.m_lblLanguages);
            this.m_pnlLanguages.Controls.Add(this.m_picHeaderLnaguages);
            this.m_pnlLanguages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnlLanguages.Location = new System.Drawing.Point(0, 0);
            this.m_pnlLanguages.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.m_pnlLanguages.Name = "m_pnlLanguages";
            this.m_pnlLanguages.Size = new System.Drawing.Size(272, 215);
            this.m_pnlLanguages.TabIndex = 0;
            //
            // m_adgvLanguages
            //
            this.m_adgvLanguages.AllowUserToAddRows = false;
            this.m_adgvLanguages.AllowUserToDeleteRows = false;
            this.m_adgvLanguages.AllowUserToResizeColumns = false;
            this.m_adgvLanguages.AllowUserToResizeRows = false;
            this.m_adgvLanguages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_adgvLanguages.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(47)))), ((int)(((byte)(64)))));
            this.m_adgvLanguages.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_adgvLanguages.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.m_adgvLanguages.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.m_adgvLanguages.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.m_adgvLanguages.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_adgvLanguages.ColumnHeadersVisible = false;
            this.m_adgvLanguages.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnLanguages});
            this.m_adgvLanguages.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(47)))), ((int)(((byte)(64)))));
            this.m_adgvLanguages.Location = new System.Drawing.Point(0, 40);
            this.m_adgvLanguages.Name = "m_adgvLanguages";
            this.m_adgvLanguages.OneRowScrolling = false;
            this.m_adgvLanguages.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.m_adgvLanguages.RowHeadersVisible = false;
            this.m_adgvLanguages.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_adgvLanguages.RowTemplate.Height = 21;
            this.m_adgvLanguages.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_adgvLanguages.ScrollButtonHotColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(171)))), ((int)(((byte)(183)))));
            this.m_adgvLanguages.ScrollButtonNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
            this.m_adgvLanguages.ScrollButtonPressedColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(226)))));
            this.m_adgvLanguages.ScrollThumbMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(160)))), ((int)(((byte)(172)))));
            this.m_adgvLanguages.ScrollThumbNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
            this.m_adgvLanguages.ScrollTrackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(73)))), ((int)(((byte)(90)))));
            this.m_adgvLanguages.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_adgvLanguages.ShowCellErrors = false;
            this.m_adgvLanguages.ShowCellToolTips = false;
            this.m_adgvLanguages.ShowEditingIcon = false;
            this.m_adgvLanguages.ShowRowErrors = false;
            this.m_adgvLanguages.Size = new System.Drawing.Size(272, 175);
            this.m_adgvLanguages.TabIndex = 1;
            //
            // m_columnLanguages
            //
            this.m_columnLanguages.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(47)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(47)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            this.m_columnLanguages.DefaultCellStyle = dataGridViewCellStyle1;
            this.m_columnLanguages.HeaderText = "Column1";
            this.m_columnLanguages.Name = "m_columnLanguages";
            //
            // m_lblLanguages
            //
            this.m_lblLanguages.AutoSize = true;
            this.m_lblLanguages.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblLanguages.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblLanguages.Location = new System.Drawing.Point(3, 23);
            this.m_lblLanguages.Name = "m_lblLanguages";
            this.m_lblLanguages.Size = new System.Drawing.Size(240, 14);
            this.m_lblLanguages.TabIndex = 0;
            this.m_lblLanguages.Text = "Select the language of the lines to analyze";
            //
            // m_picHeaderLnaguages
            //
            this.m_picHeaderLnaguages.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_picHeaderLnaguages.Image = global::Alto.Properties.Resources.ASFHeaderLanguage;
            this.m_picHeaderLnaguages.Location = new System.Drawing.Point(0, 0);
            this.m_picHeaderLnaguages.Name = "m_picHeaderLnaguages";
            this.m_picHeaderLnaguages.Size = new System.Drawing.Size(272, 20);
            this.m_picHeaderLnaguages.TabIndex = 38;
            this.m_picHeaderLnaguages.TabStop = false;
            //
            // m_pnlCharacters
            //
            this.m_pnlCharacters.Controls.Add(this.m_adgvCharacters);
            this.m_pnlCharacters.Controls.Add(this.m_lblCharacters);
            this.m_pnlCharacters.Controls.Add(this.m_picHeaderCharacters);
            this.m_pnlCharacters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnlCharacters.Location = new System.Drawing.Point(0, 235);
            this.m_pnlCharacters.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.m_pnlCharacters.Name = "m_pnlCharacters";
            this.m_pnlCharacters.Size = new System.Drawing.Size(272, 216);
            this.m_pnlCharacters.TabIndex = 1;
            //
            // m_adgvCharacters
            //
            this.m_adgvCharacters.AllowUserToAddRows = false;
            this.m_adgvCharacters.AllowUserToDeleteRows = false;
            this.m_adgvCharacters.AllowUserToResizeColumns = false;
            this.m_adgvCharacters.AllowUserToResizeRows = false;
            this.m_adgvCharacters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_adgvCharacters.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(47)))), ((int)(((byte)(64)))));
            this.m_adgvCharacters.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_adgvCharacters.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.m_adgvCharacters.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.m_adgvCharacters.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.m_adgvCharacters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_adgvCharacters.ColumnHeadersVisible = false;
            this.m_adgvCharacters.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.fullTextCheckBoxCellColumn1});
            this.m_adgvCharacters.Enabled = false;
            this.m_adgvCharacters.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(47)))), ((int)(((byte)(64)))));
            this.m_adgvCharacters.Location = new System.Drawing.Point(0, 40);
            this.m_adgvCharacters.Name = "m_adgvCharacters";
            this.m_adgvCharacters.OneRowScrolling = false;
            this.m_adgvCharacters.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.m_adgvCharacters.RowHeadersVisible = false;
            this.m_adgvCharacters.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_adgvCharacters.RowTemplate.Height = 21;
            this.m_adgvCharacters.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_adgvCharacters.ScrollButtonHotColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(171)))), ((int)(((byte)(183)))));
            this.m_adgvCharacters.ScrollButtonNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
            this.m_adgvCharacters.ScrollButtonPressedColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(226)))));
            this.m_adgvCharacters.ScrollThumbMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(160)))), ((int)(((byte)(172)))));
            this.m_adgvCharacters.ScrollThumbNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
            this.m_adgvCharacters.ScrollTrackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(73)))), ((int)(((byte)(90)))));
            this.m_adgvCharacters.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_adgvCharacters.ShowCellErrors = false;
            this.m_adgvCharacters.ShowCellToolTips = false;
            this.m_adgvCharacters.ShowEditingIcon = false;
            this.m_adgvCharacters.ShowRowErrors = false;
            this.m_adgvCharacters.Size = new System.Drawing.Size(272, 177);
            this.m_adgvCharacters.TabIndex = 1;
            //
            // fullTextCheckBoxCellColumn1
            //
            this.fullTextCheckBoxCellColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(47)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(47)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this.fullTextCheckBoxCellColumn1.DefaultCellStyle = dataGridViewCellStyle2;
            this.fullTextCheckBoxCellColumn1.HeaderText = "Column1";
            this.fullTextCheckBoxCellColumn1.Name = "fullTextCheckBoxCellColumn1";
            //
            // m_lblCharacters
            //
            this.m_lblCharacters.AutoSize = true;
            this.m_lblCharacters.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblCharacters.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblCharacters.Location = new System.Drawing.Point(3, 23);
            this.m_lblCharacters.Name = "m_lblCharacters";
            this.m_lblCharacters.Size = new System.Drawing.Size(257, 14);
            this.m_lblCharacters.TabIndex = 0;
            this.m_lblCharacters.Text = "Select the character(s) whose lines to analyze";
            //
            // m_picHeaderCharacters
            //
            this.m_picHeaderCharacters.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_picHeaderCharacters.Image = global::Alto.Properties.Resources.ASFHeaderCharacters;
            this.m_picHeaderCharacters.Location = new System.Drawing.Point(0, 0);
            this.m_picHeaderCharacters.Name = "m_picHeaderCharacters";
            this.m_picHeaderCharacters.Size = new System.Drawing.Size(272, 20);
            this.m_picHeaderCharacters.TabIndex = 39;
            this.m_picHeaderCharacters.TabStop = false;
            //
            // LanguageAnalysisSettingsForm
            //
            this.AcceptButton = this.m_btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(678, 567);
            this.Controls.Add(this.m_tableLayout);
            this.Controls.Add(this.m_chkLoudnessRange);
            this.Controls.Add(this.m_btnExcludedFiles);
            this.Controls.Add(this.m_picSpectrumHeader);
            this.Controls.Add(this.m_picTimingHeader);
            this.Controls.Add(this.m_picLevelHeader);
            this.Controls.Add(this.m_picFormatHeader);
            this.Controls.Add(this.m_lblSilenceThresholdUnit);
            this.Controls.Add(this.m_lblSilenceThreshold);
            this.Controls.Add(this.m_numPaddingThreshold);
            this.Controls.Add(this.m_chkCentroid);
            this.Controls.Add(this.m_chkChannels);
            this.Controls.Add(this.m_chkPaddingOut);
            this.Controls.Add(this.m_chkPaddingIn);
            this.Controls.Add(this.m_chkTotalDuration);
            this.Controls.Add(this.m_chkBitDepth);
            this.Controls.Add(this.m_chkPeak);
            this.Controls.Add(this.m_chkSampleRate);
            this.Controls.Add(this.m_chkFileType);
            this.Controls.Add(this.m_chkAverage);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOk);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LanguageAnalysisSettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AnalysisSettingsForm";
            ((System.ComponentModel.ISupportInitialize)(this.m_picSpectrumHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTimingHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picLevelHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picFormatHeader)).EndInit();
            this.m_tableLayout.ResumeLayout(false);
            this.m_pnlLanguages.ResumeLayout(false);
            this.m_pnlLanguages.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_adgvLanguages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picHeaderLnaguages)).EndInit();
            this.m_pnlCharacters.ResumeLayout(false);
            this.m_pnlCharacters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_adgvCharacters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picHeaderCharacters)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Container for designer-created components, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel m_tableLayout;
        private AltoDoubleBufferedPanel m_pnlLanguages;
        private AltoDoubleBufferedPanel m_pnlCharacters;
        private AltoPictureBox m_picHeaderLnaguages;
        private AltoLabel m_lblLanguages;
        private AltoDataGirdView m_adgvLanguages;
        private FullTextCheckBoxCellColumn m_columnLanguages;
        private AltoPictureBox m_picHeaderCharacters;
        private AltoDataGirdView m_adgvCharacters;
        private FullTextCheckBoxCellColumn fullTextCheckBoxCellColumn1;
        private AltoLabel m_lblCharacters;
    }
}
