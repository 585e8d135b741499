/*
 * Lets the user pick an Excel workbook and the two columns that hold old and new file paths, then
 * turns the rows into rename mappings. Choosing a file loads every sheet into m_dicAllSheetData
 * and fills the sheet list. Choosing a sheet fills the two column lists and the starting-row list,
 * and the two column lists are kept from offering the same column. SetLatestRenamingRuleSettings
 * reads those choices back and walks the chosen sheet, or all sheets. It filters each row's paths,
 * optionally resolves them against a root folder, and stores the resulting MappingData list on the
 * rule node. OnLoad restores saved settings in the same file, sheet, column, row order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.IO;


using Alto.Data;

namespace Alto.Controls.BatchRenamer
{
    public partial class MappingRuleSettingsPanel : RenamingRuleSettingsPanelBase
    {
        /// <summary>
        /// Sheet name to cell grid from the loaded workbook. Cells are read at [row + 1, col + 1]
        /// while the loops run from 0 to GetLength - 1, so the grids are expected to start at index
        /// 1.
        /// </summary>
        Dictionary<string, object[,]> m_dicAllSheetData;
        /// <summary>
        /// True when the last loaded workbook had at least one usable sheet; ResetParameters
        /// restores sheet, column and row choices only then.
        /// </summary>
        bool m_bHasValidExcelFile;
        /// <summary>
        /// Column letters offered for the current sheet selection; the two column handlers rebuild
        /// each other's lists from this array.
        /// </summary>
        string[] m_arrayColumnIdexes;

        public MappingRuleSettingsPanel(RenamingRuleSettingsBase settings) : base(settings)
        {
            InitializeComponent();

            this.DoubleBuffered = true;
        }

        protected override void OnLoad(EventArgs e)
        {
            // The text-changed handler is attached here, before ResetParameters assigns the Excel
            // path. That handler loads the workbook and fills the sheet list that ResetParameters
            // then searches.
            SetupTextBoxes();
            SetupButtons();
            SetupComboBoxes();
            SetupCheckBox();
            RemoveButtonPictureBoxSetUp(m_picRemoveButton);
            AddGotFocusHandlingToMyAllControls();

            // Textbox는 GotFocus Event Handling 제거
            foreach(Control ctrl in this.Controls)
            {
                if(ctrl is AltoTextBox)
                {
                    RemoveGotFocusHandlingToControl(ctrl);
                }
            }
            AddUpdatePreviewHandlingToMyAllControls();
            // NeedUpdatePreview is cleared while saved values are pushed into the controls and set
            // again afterward, so the restore runs with it off.
            RenameToolForm.NeedUpdatePreview = false;
            ResetParameters();
            RenameToolForm.NeedUpdatePreview = true;

            base.OnLoad(e);
        }

        protected override void ResetParameters()
        {
            // Settings of another type give null here, and nothing is restored.
            MappingRuleSettings settings = m_settings as MappingRuleSettings;
            if (settings != null)
            {
                // Excel 파일 설정 
                if (File.Exists(settings.ExcelFilePath))
                {
                    m_txtExcelFile.Text = settings.ExcelFilePath;
                }
                else
                {
                    m_txtExcelFile.Text = string.Empty;
                }

                // Sheet 이름 설정
                if (m_bHasValidExcelFile && m_cmbSheet.Items.Contains(settings.SheetName))
                {
                    // Selecting the sheet refills the column and row lists with their defaults.
                    // The saved column and row values are applied after that, and any value no
                    // longer in a list leaves the default in place.
                    m_cmbSheet.SelectedIndex = m_cmbSheet.Items.IndexOf(settings.SheetName);

                    if (m_cmbBeforeFilePathColumn.Items.Contains(settings.ColumnIndexOfOriginFilePath))
                    {
                        m_cmbBeforeFilePathColumn.SelectedIndex = m_cmbBeforeFilePathColumn.Items.IndexOf(settings.ColumnIndexOfOriginFilePath);
                    }

                    if (m_cmbAfterFilePathColumn.Items.Contains(settings.ColumnIndexOfMappedFilePath))
                    {
                        m_cmbAfterFilePathColumn.SelectedIndex = m_cmbAfterFilePathColumn.Items.IndexOf(settings.ColumnIndexOfMappedFilePath);
                    }

                    // StartingRow 설정
                    if(m_cmbStaringRow.Items.Contains(settings.StartingRow))
                    {
                        m_cmbStaringRow.SelectedIndex = m_cmbStaringRow.Items.IndexOf(settings.StartingRow);
                    }

                    m_chkRelativePath.Checked = settings.IsRelativePath;
                    m_txtRelativePathRoot.Text = settings.RelativePathRoot;
                }
            }
        }

        public override void SetLatestRenamingRuleSettings()
        {
            if (m_renamingRuleSettingsNode != null)
            {
                // GetSettings snapshots the current selections, and the mapping list built below
                // is attached to that snapshot.
                MappingRuleSettings settings = GetSettings();

                Dictionary<string, Tuple<string, string>> dicMappingData = new Dictionary<string, Tuple<string, string>>();
                Dictionary<string, Tuple<string, MappingData>> dicMappingData2 = new Dictionary<string, Tuple<string, MappingData>>();
                if (m_dicAllSheetData != null)
                {
                    // Column letters become numbers that are used zero-based, since cells are read
                    // at index + 1.
                    int idxOldName = ExcelUtils.GetColumnNumberIndex(m_cmbBeforeFilePathColumn.SelectedText);
                    int idxNewName = ExcelUtils.GetColumnNumberIndex(m_cmbAfterFilePathColumn.SelectedText);

                    if (m_cmbSheet.SelectedText == "All sheets")
                    {
                        GetMappingDataDictionaryByAllSheets(ref dicMappingData, ref dicMappingData2, idxOldName, idxNewName);
                    }
                    else
                    {
                        GetMappingDataDictionaryBySingleSheet(ref dicMappingData, ref dicMappingData2, idxOldName, idxNewName);
                    }
                }

                settings.MappingDataDictionary = dicMappingData.ToDictionary(pair => pair.Key, pair => { return pair.Value.Item2; });
                // Only the MappingData of each entry is stored; the Item1 strings are used only
                // for duplicate counting while the entries are built.
                settings.MappingDataList = dicMappingData2.Select(pair => { return pair.Value.Item2; }).ToList();

                m_renamingRuleSettingsNode.RenamingRuleSettings = settings;
            }
        }

        #region UiSetupSection
        void SetupTextBoxes()
        {
            m_txtExcelFile.BackColor = RenamingRulesPanel.COLOR_TEXT_BOX_BACKGROUND;
            m_txtRelativePathRoot.BackColor = RenamingRulesPanel.COLOR_TEXT_BOX_BACKGROUND;
            // This handler drives the whole load chain: it reloads the workbook whenever the path
            // text changes.
            m_txtExcelFile.InnerTextBoxTextChanged += m_txtExcelFile_InnerTextBoxTextChanged;
        }

        void SetupButtons()
        {
            m_btnOpenExcelFile.Click += m_btnOpenExcelFile_Click;
            m_btnRelativePathRoot.Click += m_btnRelativePathRoot_Click;
        }

        void SetupComboBoxes()
        {
            // ComboBox의 item 관련 설정은 txtExcelFile_InnerTextBoxTextChanged 부분에서 설정한다.
            SetEnableValueToAllPropertyControls(false);

            // The combos stay disabled until a workbook with a usable sheet is loaded.
            m_cmbSheet.IndexChanged += m_cmbSheet_IndexChanged;
            m_cmbAfterFilePathColumn.IndexChanged += m_cmbAfterFilePathColumn_IndexChanged;
            m_cmbBeforeFilePathColumn.IndexChanged += m_cmbBeforeFilePathColumn_IndexChanged;
        }

        void SetupCheckBox()
        {
            m_chkRelativePath.CheckedChanged += m_chkRelativePath_CheckedChanged;
            // Applied once now so the root box and button match the checkbox's initial state.
            RelativePathCheckedChangedHelper();
        }

        
        #endregion // UiSetupSection

        #region HelperMethod
        void SetEnableValueToAllPropertyControls(bool enablueValue)
        {
            m_cmbAfterFilePathColumn.Enabled = enablueValue;
            m_cmbBeforeFilePathColumn.Enabled = enablueValue;
            m_cmbSheet.Enabled = enablueValue;
            m_cmbStaringRow.Enabled = enablueValue;
            m_chkRelativePath.Enabled = enablueValue;
            m_btnRelativePathRoot.Enabled = enablueValue;
            m_txtRelativePathRoot.Enabled = enablueValue;

            // After a blanket enable, this re-applies the checkbox rule so the root text box and
            // button stay disabled while relative mode is off.
            if (m_chkRelativePath.Enabled)
            {
                RelativePathCheckedChangedHelper();
            }
        }

        int CountValidColumns(object[,] excelSheetData)
        {
            // Counts rows, not columns: each row with at least one non-null cell adds 1, and the
            // scan moves on to the next row. For a 3-row grid where only the second row has a
            // value, the result is 1. The caller only tests for >= 1.
            int for_return = 0;
            for (int row = 0; row < excelSheetData.GetLength(0); row++)
            {
                for (int col = 0; col < excelSheetData.GetLength(1); col++)
                {
                    if (excelSheetData[row + 1, col + 1] != null)
                    {
                        ++for_return;
                        break;
                    }
                }
            }

            return for_return;
        }

        bool CheckSetExclusiveItemsToColumnComboBox(string selectedText, AltoComboBox2 targetComboBox)
        {
            // Joins the full column list minus selectedText into one string and the target's items
            // into another, then compares them. With columns A, B, C and B selected, the expected
            // string is "AC". A target holding A, B, C gives "ABC", so true is returned and the
            // target is rebuilt. Once the target holds A, C the strings match and false is
            // returned, which ends the back-and-forth between the two column handlers.
            string prev = string.Empty;
            foreach (var idx in m_arrayColumnIdexes)
            {
                if (idx != selectedText)
                    prev += idx;
            }

            string present = string.Empty;
            foreach (var item in targetComboBox.Items)
            {
                present += item;
            }


            return prev != present;
        }

        void GetMappingDataDictionaryBySingleSheet(ref Dictionary<string, Tuple<string, string>> dicMappingData, ref Dictionary<string, Tuple<string, MappingData>> dicMappingData2, int idxOldName, int idxNewName)
        {
            // A sheet name not in the loaded data adds nothing.
            if (m_dicAllSheetData.ContainsKey(m_cmbSheet.SelectedText))
            {
                var data = m_dicAllSheetData[m_cmbSheet.SelectedText];
                AddMappingDataFromSheetData(ref dicMappingData, ref dicMappingData2, data, idxOldName, idxNewName);
            }
        }

        void GetMappingDataDictionaryByAllSheets(ref Dictionary<string, Tuple<string, string>> dicMappingData, ref Dictionary<string, Tuple<string, MappingData>> dicMappingData2, int idxOldName, int idxNewName)
        {
            if (m_cmbSheet.SelectedText == "All sheets")
            {
                foreach (var sheetData in m_dicAllSheetData)
                {
                    var data = sheetData.Value;

                    // Sheets narrower than either chosen column are skipped. For example, with the
                    // new-path column C (index 2), a two-column sheet fails 3 <= 2 and adds
                    // nothing.
                    if(idxNewName + 1 <= data.GetLength(1) && idxOldName + 1 <= data.GetLength(1))
                    {
                        AddMappingDataFromSheetData(ref dicMappingData, ref dicMappingData2, data, idxOldName, idxNewName);
                    }
                }
            }
        }

        void AddMappingDataFromSheetData(ref Dictionary<string, Tuple<string, string>> dicMappingData, 
                                         ref Dictionary<string, Tuple<string, MappingData>> dicMappingData2, 
                                         object[,] sheetData, int idxOldName, int idxNewName)
        {
            int startingRow = 0; // 몇번째 행부터에 정보가 담겨 있는지에 대한 값이다
            if(int.TryParse(m_cmbStaringRow.SelectedText, out startingRow) == false) // 파싱이 실패하면 아무런 동작도 하지 않고 해당 함수를 종료한다.
            {
                return;
            }
            startingRow -= 1; // 행을 0부터 시작하는 인덱스가 되게 설정

            // With starting row "3" the index becomes 2, and reading begins at grid row 3. Rows
            // where either chosen cell is null are skipped.
            for (int row = startingRow; row < sheetData.GetLength(0); row++)
            {
                if (sheetData[row + 1, idxOldName + 1] != null && sheetData[row + 1, idxNewName + 1] != null)
                {
                    string originalName = sheetData[row + 1, idxOldName + 1].ToString();
                    string newName = sheetData[row + 1, idxNewName + 1].ToString();

                    // AllowingMapping checks the raw cell text, before any resolution against the
                    // root folder.
                    if (AllowingMapping(originalName, newName))
                    {
                        if(m_chkRelativePath.Checked) // Relative Path Mode일 시에 추가 처리
                        {
                            if(m_txtRelativePathRoot.Text != string.Empty)
                            {                                
                                Uri rootUri  = new Uri(m_txtRelativePathRoot.Text.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar);
                                // Resolves each cell against the root folder, e.g. root C:\audio\
                                // and "sfx\a.wav" give C:\audio\sfx\a.wav. A trailing separator
                                // is ensured on the root so its last folder is kept.
                                Uri originalUri = new Uri(rootUri, originalName);
                                Uri newUri = new Uri(rootUri, newName);
                                
                                originalName = originalUri.LocalPath;
                                newName = newUri.LocalPath;
                            }
                            else
                            {
                                // In relative mode with no root folder chosen, every row is
                                // dropped.
                                continue;
                            }
                        }

                        // The first row for a given original path wins; later rows with the same
                        // original path are ignored.
                        if (dicMappingData2.ContainsKey(originalName) == false)
                        {
                            // Keeps the new path as it was before any suffix. This copy becomes
                            // Item1, so later rows are counted against the unsuffixed name.
                            string originalNameValue = newName.Clone().ToString();

                            int cnt = dicMappingData2.Values.Count(tuple => tuple.Item1 == newName);
                            if(cnt > 0)
                            {
                                // When earlier entries already target the same new path, " (n)" is
                                // added, where n is their count. For example, three rows mapping
                                // to C:\out\a.wav give C:\out\a.wav, C:\out\a (1).wav and C:\out\a
                                // (2).wav.
                                newName = Path.GetDirectoryName(newName) + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(newName)
                                         + " (" + cnt + ")" + Path.GetExtension(newName);
                            }

                            MappingData mappingData = new MappingData(originalName, newName);
                            dicMappingData2.Add(originalName, new Tuple<string, MappingData>(originalNameValue, mappingData));
                        }
                    }
                }
            }
        }

        List<string> GetValidColumnIndexesFromSingleSheet(object[,] sheetData, out List<string> validRowIndexes)
        {
            validRowIndexes = new List<string>();

            List<string> for_return = new List<string>();
            // Each column is scanned from the top until its first non-null cell, and the column
            // letter is added then. Every row number visited is also recorded, so the row list
            // runs from 1 to the deepest row scanned. For example, column A first filled at row 3
            // and an empty column B in a 5-row grid give columns ["A"] and rows "1" to "5".
            for (int col = 0; col < sheetData.GetLength(1); col++)
            {
                for (int row = 0; row < sheetData.GetLength(0); row++)
                {
                    validRowIndexes.Add((row + 1).ToString());

                    if (sheetData[row + 1, col + 1] != null)
                    {
                        // GetColumnAlphabetIndex is given the zero-based column here.
                        for_return.Add(ExcelUtils.GetColumnAlphabetIndex(col));
                        break;
                    }
                }
            }

            validRowIndexes = validRowIndexes.Distinct().ToList();
            return for_return;
        }

        List<string> GetValidColumnIndexesFromAllSheets(out List<string> validRowIndexes)
        {
            List<string> for_return = new List<string>();
            validRowIndexes = new List<string>();
            foreach (object[,] sheetData in m_dicAllSheetData.Values)
            {
                for_return.AddRange(GetValidColumnIndexesFromSingleSheet(sheetData, out validRowIndexes));
            }

            validRowIndexes = validRowIndexes.Distinct().ToList();
            // Columns from all sheets are merged with duplicates removed.
            return for_return.Distinct().ToList();
        }

        void RelativePathCheckedChangedHelper()
        {
            if (m_chkRelativePath.Checked)
            {
                m_txtRelativePathRoot.BackColor = RenamingRulesPanel.COLOR_TEXT_BOX_BACKGROUND;
                m_txtRelativePathRoot.Enabled = true;
                m_btnRelativePathRoot.Enabled = true;
            }
            else
            {
                Color color = RenamingRulesPanel.COLOR_TEXT_BOX_BACKGROUND;
                // Gives the disabled look: each channel is scaled to 80% and truncated, so a
                // channel of 50 becomes 40. Alpha is 255.
                color = Color.FromArgb((int)(color.R * 0.8f), (int)(color.G * 0.8f), (int)(color.B * 0.8f));
                m_txtRelativePathRoot.BackColor = color;

                m_txtRelativePathRoot.Enabled = false;
                m_btnRelativePathRoot.Enabled = false;
            }
        }

        MappingRuleSettings GetSettings()
        {
            // An unselected combo (-1) is saved as an empty string, which ResetParameters will not
            // find in any list.
            return new MappingRuleSettings
            {
                ExcelFilePath = m_txtExcelFile.Text,
                SheetName = m_cmbSheet.SelectedIndex == -1 ? string.Empty : m_cmbSheet.SelectedText,
                ColumnIndexOfOriginFilePath = m_cmbBeforeFilePathColumn.SelectedIndex == -1 ? string.Empty : m_cmbBeforeFilePathColumn.SelectedText,
                ColumnIndexOfMappedFilePath = m_cmbAfterFilePathColumn.SelectedIndex == -1 ? string.Empty : m_cmbAfterFilePathColumn.SelectedText,
                StartingRow = m_cmbStaringRow.SelectedIndex == -1 ? string.Empty : m_cmbStaringRow.SelectedText,
                IsRelativePath = m_chkRelativePath.Checked,
                RelativePathRoot = m_txtRelativePathRoot.Text,
            };
        }

        bool AllowingMapping(string originalPath, string distPath)
        {
            // Bare file names are rejected: Path.GetDirectoryName returns "" for "a.wav". Next,
            // both paths must be absolute URIs when relative mode is off, and neither may be when
            // it is on; a mix is rejected in both modes. For example, relative mode accepts
            // "sfx\a.wav" to "out\a.wav" but rejects "C:\sfx\a.wav".
            if (Path.GetDirectoryName(originalPath) == string.Empty || Path.GetDirectoryName(distPath) == string.Empty)
            {
                return false;
            }
           
            Uri originalPathUri = null;
            bool isOriginalPathUri = Uri.TryCreate(originalPath, UriKind.Absolute, out originalPathUri);
            
            Uri distPathUri = null;
            bool isDistPathUri = Uri.TryCreate(distPath, UriKind.Absolute, out distPathUri);

            if(isOriginalPathUri != isDistPathUri)
            {
                return false;
            }

            if(m_chkRelativePath.Checked == false)
            {
                if (isOriginalPathUri == false || isDistPathUri == false)
                {
                    return false;
                }                    
            }
            if(m_chkRelativePath.Checked == true)
            {
                if (isOriginalPathUri == true || isDistPathUri == true)
                {
                    return false;
                }
            }

            return true;
        }
        #endregion // HelperMethod

        #region UiEventHandler
        void m_txtExcelFile_InnerTextBoxTextChanged(object sender, EventArgs e)
        {
            // Reloads on every text change of the path box.
            m_dicAllSheetData = ExcelUtils.GetAllExcelData(m_txtExcelFile.Text);
            List<string> arraySheetNames = new List<string>();

            foreach (KeyValuePair<string, object[,]> pair in m_dicAllSheetData)
            {
                // A sheet qualifies when its grid has more than one column and at least one
                // non-null cell.
                if (pair.Value != null && pair.Value.GetLength(1) > 1 && CountValidColumns(pair.Value) >= 1)
                {
                    arraySheetNames.Add(pair.Key);
                }
            }
            // "All sheets" is added only when at least one sheet qualifies, so the else branch
            // below runs when none does.
            if (arraySheetNames.Count != 0) arraySheetNames.Add("All sheets");

            m_cmbSheet.SelectedIndex = -1;
            m_cmbSheet.Items.Clear();
            if (arraySheetNames.Count != 0)
            {
                m_bHasValidExcelFile = true;

                SetEnableValueToAllPropertyControls(true);
                m_cmbSheet.Items.AddRange(arraySheetNames.ToArray());
                // Selecting the first qualifying sheet drives the column and row lists through
                // m_cmbSheet_IndexChanged.
                m_cmbSheet.SelectedIndex = 0;
            }
            else
            {
                m_bHasValidExcelFile = false;
                
                SetEnableValueToAllPropertyControls(false);
                // The rejected path is cleared from the box before the message is shown.
                m_txtExcelFile.Text = string.Empty;
                AltoMessageBox.Show("No data excel file", this, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);
            }
        }

        void m_btnOpenExcelFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Multiselect = false;
                dlg.Filter = "Excel file (*.xlsx)|*.xlsx";
                dlg.FilterIndex = 1;
                dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

                if (!(string.IsNullOrEmpty(m_txtExcelFile.Text) || string.IsNullOrWhiteSpace(m_txtExcelFile.Text)))
                {
                    // A non-blank current path opens the dialog in that file's folder instead of
                    // the Documents folder.
                    dlg.InitialDirectory = Path.GetDirectoryName(m_txtExcelFile.Text);
                }

                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // Assigning the path starts the workbook load through the text-changed
                    // handler.
                    m_txtExcelFile.Text = dlg.FileName;
                }
            }
        }

        void m_btnRelativePathRoot_Click(object sender, EventArgs e)
        {
            // Starts at the Computer folder unless the current root exists. A null result keeps
            // the current root.
            string initialDir = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
            if (Directory.Exists(m_txtRelativePathRoot.Text))
            {
                initialDir = m_txtRelativePathRoot.Text;
            }

            string folderPath = GUIUtils.DisplayFolderPickingDialog(this, initialDir, "Select a folder", false);
            if(folderPath != null)
            {
                m_txtRelativePathRoot.Text = folderPath;
            }
        }
        void m_cmbSheet_IndexChanged(AltoComboBox2 sender)
        {
            m_cmbAfterFilePathColumn.SelectedIndex = -1;
            m_cmbAfterFilePathColumn.Items.Clear();
            m_cmbBeforeFilePathColumn.SelectedIndex = -1;
            m_cmbBeforeFilePathColumn.Items.Clear();
            m_cmbStaringRow.SelectedIndex = -1;
            m_cmbStaringRow.Items.Clear();

            if (sender.SelectedIndex != -1)
            {
                List<string> validColumnIndexes = new List<string>();
                List<string> validRowIndexes = new List<string>();

                if (m_cmbSheet.SelectedText == "All sheets")
                {
                    validColumnIndexes = GetValidColumnIndexesFromAllSheets(out validRowIndexes);
                }
                else
                {
                    validColumnIndexes = GetValidColumnIndexesFromSingleSheet(m_dicAllSheetData[m_cmbSheet.SelectedText], out validRowIndexes);
                }

                m_arrayColumnIdexes = validColumnIndexes.ToArray();
                // Both column lists get every usable column; the handler pair then keeps them
                // exclusive.
                m_cmbBeforeFilePathColumn.Items.AddRange(validColumnIndexes.ToArray());
                m_cmbAfterFilePathColumn.Items.AddRange(validColumnIndexes.ToArray());

                // A single usable column is selected in both lists. Otherwise the first two
                // columns become the original and new columns.
                if (validColumnIndexes.Count == 1)
                {
                    m_cmbBeforeFilePathColumn.SelectedIndex = 0;
                    m_cmbAfterFilePathColumn.SelectedIndex = 0;
                }
                else
                {
                    var originColmunIndex = m_arrayColumnIdexes[0];
                    var mappedColumnIndex = m_arrayColumnIdexes[1];

                    m_cmbBeforeFilePathColumn.SelectedIndex = m_cmbBeforeFilePathColumn.Items.IndexOf(originColmunIndex);
                    m_cmbAfterFilePathColumn.SelectedIndex = m_cmbAfterFilePathColumn.Items.IndexOf(mappedColumnIndex);
                }

                m_cmbStaringRow.Items.AddRange(validRowIndexes.ToArray());
                // The starting row defaults to the first entry, "1".
                m_cmbStaringRow.SelectedIndex = 0;
            }
        }

        void m_cmbBeforeFilePathColumn_IndexChanged(AltoComboBox2 sender)
        {
            if (sender.SelectedIndex != AltoComboBox.NON_SELECTED_INDEX)
            {
                // Rebuilds the new-path list without the column chosen here, then reselects its
                // previous column. If that column was the one removed, IndexOf gives -1 and the
                // list is left unselected.
                bool bNeedChangeIndex = CheckSetExclusiveItemsToColumnComboBox(sender.SelectedText, m_cmbAfterFilePathColumn);

                if (bNeedChangeIndex)
                {
                    string prevText = m_cmbAfterFilePathColumn.SelectedText;
                    m_cmbAfterFilePathColumn.Items.Clear();
                    m_cmbAfterFilePathColumn.Items.AddRange(m_arrayColumnIdexes);
                    m_cmbAfterFilePathColumn.Items.Remove(sender.SelectedText);
                    m_cmbAfterFilePathColumn.SelectedIndex = m_cmbAfterFilePathColumn.Items.IndexOf(prevText);
                }
            }
        }

        void m_cmbAfterFilePathColumn_IndexChanged(AltoComboBox2 sender)
        {
            if (sender.SelectedIndex != AltoComboBox.NON_SELECTED_INDEX)
            {
                // Mirror of the handler above, applied to the original-path list.
                bool bNeedChangeIndex = CheckSetExclusiveItemsToColumnComboBox(sender.SelectedText, m_cmbBeforeFilePathColumn);

                if (bNeedChangeIndex)
                {
                    string prevText = m_cmbBeforeFilePathColumn.SelectedText;
                    m_cmbBeforeFilePathColumn.Items.Clear();
                    m_cmbBeforeFilePathColumn.Items.AddRange(m_arrayColumnIdexes);
                    m_cmbBeforeFilePathColumn.Items.Remove(sender.SelectedText);
                    m_cmbBeforeFilePathColumn.SelectedIndex = m_cmbBeforeFilePathColumn.Items.IndexOf(prevText);
                }
            }
        }

        void m_chkRelativePath_CheckedChanged(object sender, EventArgs e)
        {
            RelativePathCheckedChangedHelper();            
            // The mapping result depends on relative mode, so the preview is asked to update.
            RaiseUpdateFileNamePreview();
        }
        
        #endregion // UiEventHandler
    }
}
