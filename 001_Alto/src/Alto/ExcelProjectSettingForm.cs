/*
 * Lets the user pick an Excel workbook, reads every sheet once through Excel automation, and turns
 * the result into settings for an ExcelProject: a read mode, the columns for file path, character
 * and script line, the languages to include and a reference language. A path from the browse
 * button or from Tag is loaded into per-sheet column data before it is written to the path box.
 * The path box's text handler then creates the project and selects Per_Sheet, which rebuilds the
 * language checkboxes and column combos. Checked language rows feed both m_selectedLanguageList
 * and the reference combo. On OK the project builds per-language path lists, and duplicate
 * reference paths set a flag that OnClosing uses to keep the dialog open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using Excel = Microsoft.Office.Interop.Excel;

using Alto.Data;
using Alto.Controls;
using Alto.Controls.CustomGridViewCellAndColumns;
using Marshal = Alto.InteropMarshal;

namespace Alto
{
    /// <summary>
    /// Provides options for loading multi-language where the project file is in Excel format.
    /// </summary>
    public class ExcelProjectSettingForm : AltoFormBase, INewProjectSettingsForm
    {
        /// <summary>
        /// The member names, with underscores turned into spaces, are the read-type combo items in
        /// declaration order, so a combo index equals the enum value (Per_Sheet 0, Per_Column 1).
        /// </summary>
        private enum ExcelReadType
        {
            Per_Sheet,
            Per_Column,
        }

        /// <summary>
        /// Column letters of one sheet's used range, plus the subset of those columns that hold no
        /// value in any row.
        /// </summary>
        private class SheetData
        {
            private List<string> m_listAllColumnAlphabetIndex;
            private List<string> m_listAllEmptyColumnAlphabetIndex;

            public string[] AllColumnAlphabetIndices
            {
                get
                {
                    // GetRange copies the list, so callers get a fresh array and cannot change the
                    // stored letters.
                    return m_listAllColumnAlphabetIndex.GetRange(0, m_listAllColumnAlphabetIndex.Count).ToArray();
                }
            }

            /// <summary>
            /// Built the same way as AllColumnAlphabetIndices. Note the lower-case "indices" in the
            /// name when calling it.
            /// </summary>
            public string[] AllEmptyColumnAlphabetindices
            {
                get
                {
                    return m_listAllEmptyColumnAlphabetIndex.GetRange(0, m_listAllEmptyColumnAlphabetIndex.Count).ToArray();
                }
            }

            /// <summary>
            /// Keeps the given lists as they are. GetAllSheetsAllDatas builds new lists for each
            /// sheet and does not touch them afterwards.
            /// </summary>
            public SheetData(List<string> listAllColumnAlphabetIndex, List<string> listAllEmptyColumnAlphabetIndex)
            {
                m_listAllColumnAlphabetIndex = listAllColumnAlphabetIndex;
                m_listAllEmptyColumnAlphabetIndex = listAllEmptyColumnAlphabetIndex;
            }
        }

        /// <summary>
        /// Null until a path is set. m_txtFilePath_InnerTextBoxTextChanged replaces it with a new
        /// ExcelProject each time the path text changes.
        /// </summary>
        private ExcelProject m_sourceProject;
        /// <summary>
        /// Maps each column letter index to its 1-based column number. It is rebuilt on every
        /// successful workbook read.
        /// </summary>
        private Dictionary<string, uint> m_dicAlphabetIndexAndNumberIndex;
        /// <summary>
        /// Column data keyed by sheet name. It holds only sheets whose used range returned at least
        /// one value. It stays null until the first successful read, which the all-sheets checkbox
        /// handler checks for.
        /// </summary>
        private Dictionary<string, SheetData> m_dicSheetData;
        /// <summary>
        /// Texts of the checked language rows, in the order they were checked. Rows are added and
        /// removed by the grid's cell-value handler.
        /// </summary>
        private List<string> m_selectedLanguageList = new List<string>();

        /// <summary>
        /// Set by the OK click when reference paths repeat. OnClosing reads it once to cancel the
        /// close and then resets it.
        /// </summary>
        private bool m_bCloseCancelByDuplicateRefFiles;
        private System.ComponentModel.IContainer components;
        private AltoTextBox m_txtFilePath;
        private AltoBorderingButton m_btnProjectPaht;
        private AltoComboBox m_cmbExcelReadType;
        private AltoComboBox m_cmbRefLanguage;
        private AltoButton m_btnOk;
        private AltoButton m_btnCancel;
        private AltoLabel m_labelProjectPath;
        private AltoLabel m_lblLanguageSetting;
        private AltoLabel m_lblRefLanguage;
        private AltoCheckBox m_chkIgnoreFirstRow;
        private Label m_lblAvailableLanguages;

        private Label m_lblSelectFilePathColumn;
        private AltoComboBox m_cmbSelectFilePathColumn;
        private AltoDataGirdView m_adgvLanguages;
        private Label m_lblSelectCharacterNameColumn;
        private AltoComboBox m_cmbSelectCharacterNameColumn;
        private Label m_lblSelectDialogueColumn;
        private AltoComboBox m_cmbSelectDialogueLineColumn;
        private AltoCheckBox m_chkOnlyColumnsIncludedInAllSheets;
        private FullTextCheckBoxCellColumn m_columnLanguages;
        private AltoLabel m_lblColumns;

        /// <summary>
        /// The current selected <see cref="ExcelProject"/>'s <see cref="ExcelProject.SpecificPath"/>.
        /// </summary>
        public string SpecificPath
        {
            get
            {
                // Returns whatever path was last accepted. The box is read-only, so text only
                // arrives from the file dialog or from drag and drop.
                return m_txtFilePath.Text;
            }
        }

        /// <summary>
        /// Create a new instance of <see cref="ExcelProjectSettingForm"/>.
        /// </summary>
        public ExcelProjectSettingForm()
            : base()
        {
            // Designer setup must come first, because every control field is null before it.
            this.InitializeComponent();

            this.StartPosition = FormStartPosition.CenterParent;
        }

        protected override void OnLoad(EventArgs e)
        {
            this.IconImage = Properties.Resources.ExcelSelected;

            // Handlers are attached here rather than in the constructor. The drag-and-drop path
            // below is applied only after SetupTextBox has hooked the text-changed handler, which
            // drives the rest of the form.
            this.SetupLabels();
            this.SetupDataGridView();
            this.SetupTextBox();
            this.SetupComboBoxes();
            this.SetupCheckBox();
            this.SetupButtons();

            this.CancelButton = m_btnCancel;

            // Runs last, so setting the path text goes through the fully wired handlers.
            this.SetProjectPathFromDragDrop();

            base.OnLoad(e);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // The OK button's DialogResult closes the dialog after its click handler has run. The
            // flag set there keeps the form open when duplicate reference files were found.
            // Resetting it lets the next close attempt go through.
            e.Cancel = m_bCloseCancelByDuplicateRefFiles;
            m_bCloseCancelByDuplicateRefFiles = false;

            base.OnClosing(e);
        }

        /// <summary>
        /// Call after the dialog closes with OK. This copies the reference language and the checked
        /// language list onto the project built for the current path.
        /// </summary>
        public Data.SourceProject GetSourceProject()
        {
            m_sourceProject.ReferenceLanguage = m_cmbRefLanguage.SelectedText;
            m_sourceProject.Languages = m_selectedLanguageList;
            return m_sourceProject;
        }

        /// <summary>
        /// If this form was called by drag & drop, set this form's <see cref="TextBox"/>'s ProjectPath and update the states of the form..
        /// </summary>
        public void SetProjectPathFromDragDrop()
        {
            // Tag is expected to hold a file path from drag and drop. A null, empty or nonexistent
            // path leaves the form untouched.
            if (Tag != null && !string.IsNullOrEmpty(Tag.ToString()) && File.Exists(Tag.ToString()))
            {
                // The workbook is read before the text is set, because the text-changed handler
                // selects Per_Sheet, and that fills the column combos from m_dicSheetData. On a
                // failed read, neither the text nor the earlier data changes.
                if (GetAllSheetsAllDatas(Tag.ToString()) == false)
                    return;

                m_txtFilePath.Text = Tag.ToString();
            }
        }

        private void SetupLabels()
        {
            // Only direct children that are Label controls turn white here.
            foreach (Control control in Controls)
            {
                Label label = control as Label;
                if (label != null)
                {
                    label.ForeColor = Color.White;
                }
            }

            // These section captions start gray as if disabled. They turn white once a path is
            // loaded.
            m_lblLanguageSetting.ForeColor = Color.Gray;
            m_lblColumns.ForeColor = Color.Gray;
            m_lblRefLanguage.ForeColor = Color.Gray;
            m_lblAvailableLanguages.ForeColor = Color.Gray;
        }

        private void SetupDataGridView()
        {
            // Handling DataError at all keeps the grid from showing its default error dialog.
            this.m_adgvLanguages.DataError += new DataGridViewDataErrorEventHandler(m_adgvLanguages_DataError);
            // Commits checkbox edits at once, so CellValueChanged fires on every click rather than
            // when the cell loses focus.
            this.m_adgvLanguages.CurrentCellDirtyStateChanged += new EventHandler(m_adgvLanguages_CurrentCellDirtyStateChanged);
            this.m_adgvLanguages.CellValueChanged += new DataGridViewCellEventHandler(m_adgvLanguages_CellValueChanged);
        }

        private void SetupTextBox()
        {
            this.m_txtFilePath.BackColor = this.BackColor;
            this.m_txtFilePath.ReadOnly = true;
            this.m_txtFilePath.TabStop = false;
            // The text-changed event is the single entry point for resetting the form after a new
            // path.
            this.m_txtFilePath.InnerTextBoxTextChanged += new EventHandler(m_txtFilePath_InnerTextBoxTextChanged);
        }

        private void SetupComboBoxes()
        {
            // Read type and reference language stay disabled until a workbook has been loaded.
            m_cmbExcelReadType.Enabled = false;
            m_cmbRefLanguage.Enabled = false;

            foreach (string splitedExcelReadTypeName in Enum.GetNames(typeof(ExcelReadType)))
            {
                // Item order follows Enum.GetNames, which GetExcelReadTypeFromIndex relies on to
                // map an index back to the enum.
                m_cmbExcelReadType.Items.AddForAltoComboBox(splitedExcelReadTypeName.Replace("_", " "), m_cmbExcelReadType);
            }

            this.m_cmbExcelReadType.IndexChanged += new IndexChangeEventHandler(m_cmbExcelReadType_IndexChanged);
            this.m_cmbRefLanguage.IndexChanged += new IndexChangeEventHandler(m_cmbRefLanguage_IndexChanged);
            this.m_cmbSelectCharacterNameColumn.IndexChanged += new IndexChangeEventHandler(m_cmbSelectCharacterNameColumn_IndexChanged);
            this.m_cmbSelectDialogueLineColumn.IndexChanged += new IndexChangeEventHandler(m_cmbSelectDialogueLineColumn_IndexChanged);
            this.m_cmbSelectFilePathColumn.IndexChanged += new IndexChangeEventHandler(m_cmbSelectFilePathColumn_IndexChanged);
            // Only the file-path combo is watched. Its Enabled state is mirrored onto the
            // character and script-line combos and the all-sheets checkbox.
            this.m_cmbSelectFilePathColumn.EnabledChanged += new EventHandler(m_cmbSelectColumn_EnabledChanged);

            m_cmbSelectFilePathColumn.Enabled = false;
            m_cmbSelectFilePathColumn.ForeColor = Color.Gray;
            m_cmbSelectFilePathColumn.SelectedIndex = 0;
        }

        private void SetupCheckBox()
        {
            // Ignore-first-row becomes usable only after a path is set.
            m_chkIgnoreFirstRow.Enabled = false;
            m_chkIgnoreFirstRow.ForeColor = Color.Gray;

            this.m_chkIgnoreFirstRow.CheckedChanged += new EventHandler(m_chkIgnoreFirstRow_CheckedChanged);
            this.m_chkOnlyColumnsIncludedInAllSheets.CheckedChanged += new EventHandler(m_chkOnlyColumnsIncludedInAllSheets_CheckedChanged);
        }

        private void SetupButtons()
        {
            this.m_btnProjectPaht.Click += new EventHandler(m_btnProjectPaht_Click);
            // OK stays disabled until m_cmbRefLanguage_IndexChanged sees a selected reference
            // language.
            m_btnOk.Enabled = false;
            this.m_btnOk.Click += new EventHandler(m_btnOk_Click);
        }

        private void AddCheckBox(List<string> languages)
        {
            // The grid is emptied without raising unchecks. Callers clear the reference combo and
            // the language list themselves before calling this.
            this.m_adgvLanguages.Rows.Clear();
            this.m_adgvLanguages.Refresh();

            foreach (string language in languages)
            {
                int rowIndex = m_adgvLanguages.Rows.Add();
                DataGridViewRow row = m_adgvLanguages.Rows[rowIndex];
                FullTextCheckBoxCell fullTextCheckBoxCell = row.Cells[0] as FullTextCheckBoxCell;

                if (fullTextCheckBoxCell != null)
                {
                    fullTextCheckBoxCell.Text = language;
                }

                // Every language starts checked. Setting the value raises CellValueChanged, which
                // adds each language to the reference combo and to m_selectedLanguageList.
                row.SetValues(true);
            }
        }

        private ExcelReadType GetExcelReadTypeFromIndex(int index)
        {
            // Enum.GetName returns null for an index with no member, and Enum.Parse then throws.
            // Callers must pass 0 or 1.
            string excelReadTypeName = Enum.GetName(typeof(ExcelReadType), index);
            return (ExcelReadType)Enum.Parse(typeof(ExcelReadType), excelReadTypeName);
        }

        /// <summary>
        /// Save every sheets and its datas of the selected file.
        /// 
        /// If succeeded to get entire sheets and datas, return true. Otherwise, false.
        /// </summary>
        /// <param name="filePath">Target file path.</param>
        /// <returns>True if succeeded, otherwise false.</returns>
        private bool GetAllSheetsAllDatas(string filePath)
        {
            // Both COM objects are declared outside the try, so the finally block can close and
            // release whatever was created before a failure.
            Excel.Application excelApplication = null;
            Excel.Workbook workbook = null;
            // Sheet name mapped to the 1-based value array of the range from A1 to the sheet's
            // last used cell. It is null for a sheet that returned nothing.
            Dictionary<string, object[,]> dicAllDatas = new Dictionary<string, object[,]>();

            try
            {
                excelApplication = new Excel.Application();
                excelApplication.Visible = false;
                excelApplication.ShowStartupDialog = false;

                // The third argument opens the workbook read-only. The remaining optional
                // arguments are left at Excel's defaults.
                workbook = excelApplication.Workbooks.Open(filePath, Type.Missing, true,
                                                           Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                                           Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                foreach (Excel.Worksheet sheet in workbook.Sheets)
                {
                    // xlCellTypeLastCell gives the bottom-right used cell. The range from A1 to it
                    // therefore covers every used row and column, including blank ones in between.
                    Excel.Range usedRange = sheet.Cells.SpecialCells(Excel.XlCellType.xlCellTypeLastCell, Type.Missing);
                    Excel.Range values = sheet.get_Range("A1", usedRange);

                    // Range.Value returns a 1-based object[,] for several cells, a single scalar
                    // for one cell and null for an empty one.
                    object rawValue = values.Value;
                    object[,] datas = rawValue as object[,];
                    if (datas == null && rawValue != null)
                    {
                        // A single cell gives a scalar, so it is put into a 1-based 1x1 array.
                        datas = (object[,])Array.CreateInstance(typeof(object), new int[] { 1, 1 }, new int[] { 1, 1 });
                        datas[1, 1] = rawValue;
                    }
                    // Worksheet names are unique within a workbook, so Add does not collide. Null
                    // arrays are kept here and skipped below.
                    dicAllDatas.Add(sheet.Name, datas);

                    // Each range and sheet is released inside the loop, so Excel can shut down
                    // once Quit is called.
                    Marshal.ReleaseComObject(values);
                    Marshal.ReleaseComObject(usedRange);
                    Marshal.ReleaseComObject(sheet);
                }
            }
            catch
            {
                // Any failure in opening or reading lands here. The method returns before the
                // fields below are replaced, so data from an earlier successful load stays in
                // place.
                AltoMessageBox.Show(FailedToInitializeExcelApplicationException.MyMessage, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                return false;
            }
            finally
            {
                if (workbook != null)
                {
                    // Closed without saving. The workbook was opened read-only anyway.
                    workbook.Close(false);
                    Marshal.ReleaseComObject(workbook);
                }

                if (excelApplication != null)
                {
                    excelApplication.Quit();
                    Marshal.ReleaseComObject(excelApplication);
                }
            }

            //Set alphabet index and number index with index from 1. 
            m_dicAlphabetIndexAndNumberIndex = new Dictionary<string, uint>();
            // Both maps are replaced only after a successful read, so a failed read never leaves
            // them half built.
            m_dicSheetData = new Dictionary<string, SheetData>();

            foreach (KeyValuePair<string, object[,]> sheetAndData in dicAllDatas)
            {
                if (sheetAndData.Value != null)
                {
                    List<string> sheetColumnAlphabetIndex = new List<string>();
                    List<string> sheetEmptyColumnAlphabetIndex = new List<string>();

                    // GetLength(1) is the column count. Loop indices are 0-based and shifted by
                    // one when reading the 1-based array.
                    for (int indexI = 0; indexI < sheetAndData.Value.GetLength(1); indexI++)
                    {
                        string alphabetIndex = ExcelUtils.GetColumnAlphabetIndex(indexI);

                        // Every sheet's array starts at column A, so a given position always gives
                        // the same number. Only the first sheet to reach a column adds its entry.
                        if (m_dicAlphabetIndexAndNumberIndex.ContainsKey(alphabetIndex) == false)
                        {
                            m_dicAlphabetIndexAndNumberIndex.Add(alphabetIndex, (uint)(indexI + 1));
                        }

                        sheetColumnAlphabetIndex.Add(alphabetIndex);

                        // Despite its name, the flag is set as soon as any row of the column holds
                        // a non-null value.
                        bool isEmpty = false;
                        for (int indexJ = 0; indexJ < sheetAndData.Value.GetLength(0); indexJ++)
                        {
                            if (sheetAndData.Value[indexJ + 1, indexI + 1] != null)
                            {
                                isEmpty = true;
                                break;
                            }
                        }

                        // Only a column with no value in any row is recorded as empty. For
                        // example, a column whose cells are all blank except row 5 is not
                        // recorded.
                        if (isEmpty == false)
                        {
                            sheetEmptyColumnAlphabetIndex.Add(alphabetIndex);
                        }
                    }

                    // Sheets whose array was null (an empty sheet) get no entry, so they do not
                    // count toward m_dicSheetData.Count.
                    m_dicSheetData.Add(sheetAndData.Key, new SheetData(sheetColumnAlphabetIndex, sheetEmptyColumnAlphabetIndex));
                }
            }

            return true;
        }

        /// <summary>
        /// Rebuilds the three column combos from m_dicSheetData. It needs at least one successful
        /// workbook read before it is called.
        /// </summary>
        private void UpdateSelectColumnComboBoxes()
        {
            m_cmbSelectCharacterNameColumn.Items.Clear();
            m_cmbSelectDialogueLineColumn.Items.Clear();
            m_cmbSelectFilePathColumn.Items.Clear();

            // Selections are cleared before new items are added, so no stale index points into the
            // rebuilt lists.
            m_cmbSelectCharacterNameColumn.SelectedIndex = AltoComboBox.NON_SELECTED_INDEX;
            m_cmbSelectDialogueLineColumn.SelectedIndex = AltoComboBox.NON_SELECTED_INDEX;
            m_cmbSelectFilePathColumn.SelectedIndex = AltoComboBox.NON_SELECTED_INDEX;

            Dictionary<string, uint> comboBoxAvailableColumnIndexDictionary = new Dictionary<string, uint>();

            foreach (KeyValuePair<string, SheetData> sheetAndData in m_dicSheetData)
            {
                List<string> nonEmptyalphabetIndices = sheetAndData.Value.AllColumnAlphabetIndices.ToList();

                // Leaves only the columns of this sheet that hold at least one value.
                nonEmptyalphabetIndices.RemoveAll(new Predicate<string>((string idx) =>
                {
                    return sheetAndData.Value.AllEmptyColumnAlphabetindices.Contains(idx);
                }));

                foreach (string alphabetIndex in nonEmptyalphabetIndices)
                {
                    if (comboBoxAvailableColumnIndexDictionary.ContainsKey(alphabetIndex) == false)
                    {
                        comboBoxAvailableColumnIndexDictionary.Add(alphabetIndex, 0);
                    }

                    // Counts how many sheets have a value in this column. For example, with three
                    // sheets where A has data in all three and D in one, A maps to 3 and D to 1.
                    comboBoxAvailableColumnIndexDictionary[alphabetIndex] += 1;
                }
            }

            string[] comboBoxAvailableNames = null;

            if (m_chkOnlyColumnsIncludedInAllSheets.Checked == true)
            {
                comboBoxAvailableNames = comboBoxAvailableColumnIndexDictionary
                    .ToList()
                    .Where(new Func<KeyValuePair<string, uint>, bool>((KeyValuePair<string, uint> pair) =>
                        {
                            // Keeps only columns with data in every non-empty sheet. In the
                            // example above, with the box checked, A is offered and D is not.
                            return pair.Value == m_dicSheetData.Count;
                        }))
                    .Select(new Func<KeyValuePair<string, uint>, string>((KeyValuePair<string, uint> pair) =>
                        {
                            return pair.Key;
                        }))
                    .ToArray();
            }
            else
            {
                // Unchecked, every column with data in at least one sheet is offered, in
                // first-seen order.
                comboBoxAvailableNames = comboBoxAvailableColumnIndexDictionary.Keys.ToArray();
            }

            // The file-path combo has no "None" entry, while the other two start with it. The same
            // index therefore points to different columns in the two kinds of combo.
            m_cmbSelectFilePathColumn.Items.AddRange(comboBoxAvailableNames);
            m_cmbSelectCharacterNameColumn.Items.Add("None");
            m_cmbSelectCharacterNameColumn.Items.AddRange(comboBoxAvailableNames);
            m_cmbSelectDialogueLineColumn.Items.Add("None");
            m_cmbSelectDialogueLineColumn.Items.AddRange(comboBoxAvailableNames);

            //Default indexing
            m_cmbSelectFilePathColumn.SelectedIndex = 0; //first column

            if (comboBoxAvailableNames.Length >= 3)
            {
                // Because "None" occupies index 0, index 2 is the second available column and
                // index 3 the third. With columns A, B, C this gives file path A, character B and
                // script line C.
                m_cmbSelectCharacterNameColumn.SelectedIndex = 2; //2nd column
                m_cmbSelectDialogueLineColumn.SelectedIndex = 3; //3rd column
            }
            else
            {
                // Fewer than three columns cannot fill all three roles, so character and script
                // line both fall back to "None".
                m_cmbSelectCharacterNameColumn.SelectedIndex = 0; //non-selected
                m_cmbSelectDialogueLineColumn.SelectedIndex = 0; //non-selected
            }
        }

        /// <summary>
        /// Keeps file path, character and script line from naming the same column. If the given
        /// combo now matches another one, the user is told and the combo is moved to a column not
        /// taken by the other two.
        /// </summary>
        private void CheckDuplicateFDCComboBoxSelectedIndex(AltoComboBox sourceComboBox)
        {
            // No selection and "None" cannot clash, so they need no check.
            if (sourceComboBox.SelectedText == string.Empty || sourceComboBox.SelectedText == "None")
            {
                return;
            }

            List<AltoComboBox> listComboBoxes = new List<AltoComboBox> { m_cmbSelectCharacterNameColumn, m_cmbSelectDialogueLineColumn, m_cmbSelectFilePathColumn };
            // Only the other two combos are compared against the source.
            listComboBoxes.Remove(sourceComboBox);

            if (listComboBoxes.Exists(new Predicate<AltoComboBox>((AltoComboBox cmb) =>
                {
                    return cmb.SelectedText == sourceComboBox.SelectedText;
                })))
            {
                AltoMessageBox.Show("The same column has been selected for more than one type of data.", this, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);

                List<string> availableValues = new List<string>();

                // Starts from all items of the source combo and removes the columns the other two
                // already use. "None" is never removed.
                foreach (string value in sourceComboBox.Items)
                {
                    availableValues.Add(value);
                }

                foreach (AltoComboBox cmb in listComboBoxes)
                {
                    if (cmb.SelectedText != "None")
                    {
                        availableValues.Remove(cmb.SelectedText);
                    }
                }

                // "None" is present only when the source is the character or script-line combo.
                // The file-path combo falls through to its first free column.
                if (availableValues.Contains("None"))
                {
                    // With three or fewer entries left, the combo goes back to "None". Otherwise
                    // it takes the first free column after "None". For example, with items None,
                    // A, B, C, D, E, file path A and script line C, picking C for character leaves
                    // None, B, D, E and selects B.
                    if (availableValues.Count <= 3)
                    {
                        sourceComboBox.SelectedIndex = 0;
                    }
                    else
                    {
                        sourceComboBox.SelectedIndex = sourceComboBox.Items.IndexOf(availableValues[1]);
                    }
                }
                else
                {
                    sourceComboBox.SelectedIndex = sourceComboBox.Items.IndexOf(availableValues.First());
                }
            }
        }

        #region Event handling methods
        /// <summary>
        /// Switching mode discards the reference language and checked languages. The rebuilt,
        /// pre-checked rows then refill them through the cell-value handler.
        /// </summary>
        private void m_cmbExcelReadType_IndexChanged(int index)
        {
            m_cmbRefLanguage.Items.ClearForAltoComboBox(m_cmbRefLanguage);
            m_cmbRefLanguage.SelectedIndex = AltoComboBox.NON_SELECTED_INDEX;
            m_selectedLanguageList = new List<string>();

            switch (GetExcelReadTypeFromIndex(index))
            {
                case ExcelReadType.Per_Sheet:
                    {
                        // Per_Sheet reads languages from the project's sheet list and lets the
                        // user choose columns, so the column combos are rebuilt and enabled.
                        m_sourceProject.UsePerSheet = true;
                        AddCheckBox(m_sourceProject.PerSheetLanguages);

                        this.UpdateSelectColumnComboBoxes();

                        m_cmbSelectFilePathColumn.ForeColor = Color.White;
                        m_cmbSelectFilePathColumn.Enabled = true;
                        m_lblColumns.ForeColor = Color.White;
                        break;
                    }
                case ExcelReadType.Per_Column:
                    {
                        m_sourceProject.UsePerSheet = false;
                        // Per_Column takes its languages from one of two project lists, depending
                        // on the ignore-first-row box. The column pickers do not apply and are
                        // greyed out.
                        if (m_chkIgnoreFirstRow.Checked == true)
                        {
                            AddCheckBox(m_sourceProject.PerColumnIgnoreFirstRowLanguageList);
                        }
                        else
                        {
                            AddCheckBox(m_sourceProject.PerColumnLanguages);
                        }
                        m_cmbSelectFilePathColumn.ForeColor = Color.Gray;
                        m_cmbSelectFilePathColumn.Enabled = false;
                        m_lblColumns.ForeColor = Color.Gray;
                        break;
                    }
            }
        }

        private void m_cmbRefLanguage_IndexChanged(int index)
        {
            // OK is usable only when a reference language is selected and the combo has at least
            // one item.
            m_btnOk.Enabled = (index != AltoComboBox.NON_SELECTED_INDEX) && ((m_cmbRefLanguage.Items.Count < 1) == false);
        }

        private void m_cmbSelectColumn_EnabledChanged(object sender, EventArgs e)
        {
            // One Enabled state drives the whole column-selection group, including label and text
            // colours.
            m_cmbSelectCharacterNameColumn.Enabled = m_cmbSelectFilePathColumn.Enabled;
            m_cmbSelectDialogueLineColumn.Enabled = m_cmbSelectFilePathColumn.Enabled;
            m_chkOnlyColumnsIncludedInAllSheets.Enabled = m_cmbSelectFilePathColumn.Enabled;

            Color color = m_cmbSelectFilePathColumn.Enabled ? Color.White : Color.Gray;
            m_lblSelectCharacterNameColumn.ForeColor = color;
            m_lblSelectDialogueColumn.ForeColor = color;
            m_lblSelectFilePathColumn.ForeColor = color;
            m_lblColumns.ForeColor = color;
            m_chkOnlyColumnsIncludedInAllSheets.ForeColor = color;
            m_cmbSelectCharacterNameColumn.ForeColor = color;
            m_cmbSelectDialogueLineColumn.ForeColor = color;
        }

        private void m_cmbSelectFilePathColumn_IndexChanged(int index)
        {
            // Each of the three column combos runs the same duplicate check on itself.
            this.CheckDuplicateFDCComboBoxSelectedIndex(m_cmbSelectFilePathColumn);
        }

        private void m_cmbSelectDialogueLineColumn_IndexChanged(int index)
        {
            this.CheckDuplicateFDCComboBoxSelectedIndex(m_cmbSelectDialogueLineColumn);
        }

        private void m_cmbSelectCharacterNameColumn_IndexChanged(int index)
        {
            this.CheckDuplicateFDCComboBoxSelectedIndex(m_cmbSelectCharacterNameColumn);
        }

        private void m_chkIgnoreFirstRow_CheckedChanged(object sender, EventArgs e)
        {
            // Ignoring the first row changes which language list Per_Column shows, so the
            // Per_Column index is assigned again. Per_Sheet picks the flag up only when OK is
            // pressed.
            if (GetExcelReadTypeFromIndex(m_cmbExcelReadType.SelectedIndex) == ExcelReadType.Per_Column)
            {
                m_cmbExcelReadType.SelectedIndex = (int)ExcelReadType.Per_Column;
            }
        }

        private void m_chkOnlyColumnsIncludedInAllSheets_CheckedChanged(object sender, EventArgs e)
        {
            // Before any workbook has been read there are no columns to filter.
            if (m_dicSheetData != null)
            {
                this.UpdateSelectColumnComboBoxes();
            }
        }

        private void m_btnProjectPaht_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = ExcelProject.GetFilter();
                openFileDialog.Multiselect = false;

                if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // The path is checked with ExcelProject before Excel is started, so an invalid
                    // file never opens an Excel instance.
                    if (ExcelProject.IsValidProject(openFileDialog.FileName) == false)
                    {
                        AltoMessageBox.Show(Path.GetFileName(openFileDialog.FileName) + " is invalid", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                        return;
                    }

                    // As with drag and drop, sheet data has to exist before the path text is set,
                    // because that triggers the form's reset.
                    if (GetAllSheetsAllDatas(openFileDialog.FileName) == false)
                        return;

                    m_txtFilePath.Text = openFileDialog.FileName;
                }
            }
        }
        private void m_btnOk_Click(object sender, EventArgs e)
        {
            // The project's per-mode method returns, for each language, a list of file paths. The
            // reference language's list is then checked for repeats.
            m_sourceProject.ReferenceLanguage = m_cmbRefLanguage.SelectedText;
            Dictionary<string, List<string>> dicPathList = new Dictionary<string, List<string>>();

            switch (GetExcelReadTypeFromIndex(m_cmbExcelReadType.SelectedIndex))
            {
                case ExcelReadType.Per_Sheet:
                    {
                        // Per_Sheet passes the chosen column letters. "None" is passed as text
                        // when no character or script-line column was chosen.
                        dicPathList = m_sourceProject.GetPerSheetPathDictionary(m_cmbSelectFilePathColumn.SelectedText, m_chkIgnoreFirstRow.Checked,
                            m_cmbSelectCharacterNameColumn.SelectedText, m_cmbSelectDialogueLineColumn.SelectedText);
                        break;
                    }
                case ExcelReadType.Per_Column:
                    {
                        dicPathList = m_sourceProject.GetPerColumnPathDictionary(m_chkIgnoreFirstRow.Checked);
                        break;
                    }
            }

            List<string> refFiles = new List<string>();
            // Copies the reference language's paths, so their total count can be compared with the
            // distinct count.
            dicPathList[m_sourceProject.ReferenceLanguage].ForEach(new System.Action<string>((string path) =>
                {
                    refFiles.Add(path);
                }));
            // A path that appears twice makes the counts differ. For example, a, b, a gives 3
            // against 2, which sets the flag that OnClosing uses to keep the form open.
            m_bCloseCancelByDuplicateRefFiles = refFiles.Count != refFiles.Distinct().ToList().Count;

            if (m_bCloseCancelByDuplicateRefFiles)
            {
                AltoMessageBox.Show("Unable to create the project." + Environment.NewLine + "Duplicate reference files have been found." + Environment.NewLine +
                    "Please make sure that the paths to the reference files are unique and try again.",
                    this, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);
            }

            // Runs whether or not duplicates were found, using the reference language currently
            // shown.
            m_sourceProject.AddingDummyFileNameForEachLanguage(m_cmbRefLanguage.SelectedText);
        }

        private void m_adgvLanguages_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void m_adgvLanguages_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits the checkbox edit at once, so a single click raises CellValueChanged
            // straight away.
            this.m_adgvLanguages.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void m_adgvLanguages_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            FullTextCheckBoxCell fullTextCheckBoxCell = m_adgvLanguages[e.ColumnIndex, e.RowIndex] as FullTextCheckBoxCell;

            // The grid has one checkbox column, whose cell text is the language name and whose
            // value is the checked state.
            if (fullTextCheckBoxCell != null && fullTextCheckBoxCell.Value != null)
            {
                if ((bool)fullTextCheckBoxCell.Value == true)
                {
                    m_cmbRefLanguage.Items.AddForAltoComboBox(fullTextCheckBoxCell.Text, m_cmbRefLanguage);
                    m_selectedLanguageList.Add(fullTextCheckBoxCell.Text);

                    // On the first checked language, the disabled, empty reference combo is
                    // enabled and that language selected.
                    if (m_cmbRefLanguage.Enabled == false && m_cmbRefLanguage.Items.Count >= 1)
                    {
                        m_cmbRefLanguage.SelectedIndex = 0;
                        m_cmbRefLanguage.Enabled = true;
                    }
                }
                else
                {
                    // The current selection is saved before removal, because removing an item can
                    // shift the index of the selected one.
                    string selectedRefLanguage = m_cmbRefLanguage.SelectedText;

                    m_cmbRefLanguage.Items.RemoveForAltoComboBox(fullTextCheckBoxCell.Text, m_cmbRefLanguage);
                    if (m_cmbRefLanguage.Items.Count >= 1)
                    {
                        // If the removed language was the reference, the selection is cleared.
                        // Otherwise the saved name is found again. For example, with en, fr, ja
                        // and ja selected at index 2, unchecking fr moves ja to index 1.
                        if (selectedRefLanguage == fullTextCheckBoxCell.Text)
                        {
                            m_cmbRefLanguage.SelectedIndex = AltoComboBox.NON_SELECTED_INDEX;
                        }
                        else if (selectedRefLanguage != string.Empty)
                        {
                            m_cmbRefLanguage.SelectedIndex = m_cmbRefLanguage.Items.IndexOf(selectedRefLanguage);
                        }
                    }
                    else
                    {
                        // With no languages left, the reference combo is emptied and disabled
                        // again.
                        m_cmbRefLanguage.SelectedIndex = AltoComboBox.NON_SELECTED_INDEX;
                        m_cmbRefLanguage.Enabled = false;
                    }

                    // The language is removed from the checked list whether or not it was the
                    // reference.
                    m_selectedLanguageList.Remove(fullTextCheckBoxCell.Text);
                }
            }
        }

        private void m_txtFilePath_InnerTextBoxTextChanged(object sender, EventArgs e)
        {
            // Every new path gets a fresh project, dropping settings made for the previous file.
            m_sourceProject = new ExcelProject(m_txtFilePath.Text);

            this.m_cmbExcelReadType.Enabled = true;
            // Selecting Per_Sheet here runs the read-type handler, which builds the language rows
            // and the column combos for the new workbook.
            this.m_cmbExcelReadType.SelectedIndex = (int)ExcelReadType.Per_Sheet;

            //Update Labels
            m_lblLanguageSetting.ForeColor = Color.White;
            // A loaded path activates the section captions that SetupLabels greyed out.
            m_lblColumns.ForeColor = Color.White;
            m_lblRefLanguage.ForeColor = Color.White;
            m_lblAvailableLanguages.ForeColor = Color.White;

            // The checked languages and reference combo are emptied again after the read-type
            // switch above, before Per_Sheet is assigned once more.
            m_selectedLanguageList.Clear();
            m_cmbRefLanguage.Items.ClearForAltoComboBox(m_cmbRefLanguage);
            m_cmbRefLanguage.Enabled = false;
            m_cmbRefLanguage.SelectedIndex = AltoComboBox.NON_SELECTED_INDEX;

            m_cmbExcelReadType.SelectedIndex = (int)ExcelReadType.Per_Sheet;

            this.m_chkIgnoreFirstRow.Enabled = true;
            this.m_chkIgnoreFirstRow.ForeColor = Color.White;
            // A new file starts with its first row included.
            this.m_chkIgnoreFirstRow.Checked = false;

            this.Refresh();
        }
        #endregion

        #region Genereated codes

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container's components along with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExcelProjectSettingForm));
            this.m_lblSelectDialogueColumn = new System.Windows.Forms.Label();
            this.m_lblSelectCharacterNameColumn = new System.Windows.Forms.Label();
            this.m_lblSelectFilePathColumn = new System.Windows.Forms.Label();
            this.m_lblAvailableLanguages = new System.Windows.Forms.Label();
            this.m_chkOnlyColumnsIncludedInAllSheets = new Alto.Controls.AltoCheckBox();
            this.m_cmbSelectDialogueLineColumn = new Alto.Controls.AltoComboBox();
            this.m_cmbSelectCharacterNameColumn = new Alto.Controls.AltoComboBox();
            this.m_adgvLanguages = new Alto.Controls.AltoDataGirdView();
            this.m_columnLanguages = new Alto.Controls.CustomGridViewCellAndColumns.FullTextCheckBoxCellColumn();
            this.m_cmbSelectFilePathColumn = new Alto.Controls.AltoComboBox();
            this.m_chkIgnoreFirstRow = new Alto.Controls.AltoCheckBox();
            this.m_lblRefLanguage = new Alto.Controls.AltoLabel();
            this.m_lblLanguageSetting = new Alto.Controls.AltoLabel();
            this.m_labelProjectPath = new Alto.Controls.AltoLabel();
            this.m_btnCancel = new Alto.Controls.AltoButton();
            this.m_btnOk = new Alto.Controls.AltoButton();
            this.m_cmbRefLanguage = new Alto.Controls.AltoComboBox();
            this.m_cmbExcelReadType = new Alto.Controls.AltoComboBox();
            this.m_btnProjectPaht = new Alto.Controls.AltoBorderingButton();
            this.m_txtFilePath = new Alto.Controls.AltoTextBox();
            this.m_lblColumns = new Alto.Controls.AltoLabel();
            ((System.ComponentModel.ISupportInitialize)(this.m_adgvLanguages)).BeginInit();
            this.SuspendLayout();
            // 
            // m_lblSelectDialogueColumn
            // 
            this.m_lblSelectDialogueColumn.AutoSize = true;
            this.m_lblSelectDialogueColumn.Font = new System.Drawing.Font("Calibri", 9F);
            this.m_lblSelectDialogueColumn.Location = new System.Drawing.Point(410, 136);
            this.m_lblSelectDialogueColumn.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.m_lblSelectDialogueColumn.Name = "m_lblSelectDialogueColumn";
            this.m_lblSelectDialogueColumn.Size = new System.Drawing.Size(62, 14);
            this.m_lblSelectDialogueColumn.TabIndex = 13;
            this.m_lblSelectDialogueColumn.Text = "Script line";
            this.m_lblSelectDialogueColumn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lblSelectCharacterNameColumn
            // 
            this.m_lblSelectCharacterNameColumn.AutoSize = true;
            this.m_lblSelectCharacterNameColumn.Font = new System.Drawing.Font("Calibri", 9F);
            this.m_lblSelectCharacterNameColumn.Location = new System.Drawing.Point(326, 136);
            this.m_lblSelectCharacterNameColumn.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.m_lblSelectCharacterNameColumn.Name = "m_lblSelectCharacterNameColumn";
            this.m_lblSelectCharacterNameColumn.Size = new System.Drawing.Size(58, 14);
            this.m_lblSelectCharacterNameColumn.TabIndex = 12;
            this.m_lblSelectCharacterNameColumn.Text = "Character";
            this.m_lblSelectCharacterNameColumn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lblSelectFilePathColumn
            // 
            this.m_lblSelectFilePathColumn.AutoSize = true;
            this.m_lblSelectFilePathColumn.Font = new System.Drawing.Font("Calibri", 9F);
            this.m_lblSelectFilePathColumn.Location = new System.Drawing.Point(240, 136);
            this.m_lblSelectFilePathColumn.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.m_lblSelectFilePathColumn.Name = "m_lblSelectFilePathColumn";
            this.m_lblSelectFilePathColumn.Size = new System.Drawing.Size(56, 14);
            this.m_lblSelectFilePathColumn.TabIndex = 11;
            this.m_lblSelectFilePathColumn.Text = "File path";
            this.m_lblSelectFilePathColumn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lblAvailableLanguages
            // 
            this.m_lblAvailableLanguages.AutoSize = true;
            this.m_lblAvailableLanguages.Font = new System.Drawing.Font("Calibri", 9F);
            this.m_lblAvailableLanguages.Location = new System.Drawing.Point(183, 170);
            this.m_lblAvailableLanguages.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.m_lblAvailableLanguages.Name = "m_lblAvailableLanguages";
            this.m_lblAvailableLanguages.Size = new System.Drawing.Size(119, 14);
            this.m_lblAvailableLanguages.TabIndex = 14;
            this.m_lblAvailableLanguages.Text = "Available languages";
            // 
            // m_chkOnlyColumnsIncludedInAllSheets
            // 
            this.m_chkOnlyColumnsIncludedInAllSheets.Location = new System.Drawing.Point(351, 88);
            this.m_chkOnlyColumnsIncludedInAllSheets.MinimumSize = new System.Drawing.Size(0, 13);
            this.m_chkOnlyColumnsIncludedInAllSheets.Name = "m_chkOnlyColumnsIncludedInAllSheets";
            this.m_chkOnlyColumnsIncludedInAllSheets.Size = new System.Drawing.Size(220, 18);
            this.m_chkOnlyColumnsIncludedInAllSheets.TabIndex = 6;
            this.m_chkOnlyColumnsIncludedInAllSheets.Text = "Only columns included in all sheets";
            this.m_chkOnlyColumnsIncludedInAllSheets.UseVisualStyleBackColor = true;
            // 
            // m_cmbSelectDialogueLineColumn
            // 
            this.m_cmbSelectDialogueLineColumn.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_cmbSelectDialogueLineColumn.DropDownHeight = 100;
            this.m_cmbSelectDialogueLineColumn.Font = new System.Drawing.Font("Calibri", 9F);
            this.m_cmbSelectDialogueLineColumn.Location = new System.Drawing.Point(413, 114);
            this.m_cmbSelectDialogueLineColumn.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.m_cmbSelectDialogueLineColumn.Name = "m_cmbSelectDialogueLineColumn";
            this.m_cmbSelectDialogueLineColumn.SelectedIndex = -1;
            this.m_cmbSelectDialogueLineColumn.Size = new System.Drawing.Size(68, 21);
            this.m_cmbSelectDialogueLineColumn.TabIndex = 10;
            this.m_cmbSelectDialogueLineColumn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_cmbSelectDialogueLineColumn.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
            // 
            // m_cmbSelectCharacterNameColumn
            // 
            this.m_cmbSelectCharacterNameColumn.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_cmbSelectCharacterNameColumn.DropDownHeight = 100;
            this.m_cmbSelectCharacterNameColumn.Font = new System.Drawing.Font("Calibri", 9F);
            this.m_cmbSelectCharacterNameColumn.Location = new System.Drawing.Point(329, 114);
            this.m_cmbSelectCharacterNameColumn.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.m_cmbSelectCharacterNameColumn.Name = "m_cmbSelectCharacterNameColumn";
            this.m_cmbSelectCharacterNameColumn.SelectedIndex = -1;
            this.m_cmbSelectCharacterNameColumn.Size = new System.Drawing.Size(68, 21);
            this.m_cmbSelectCharacterNameColumn.TabIndex = 9;
            this.m_cmbSelectCharacterNameColumn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_cmbSelectCharacterNameColumn.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
            // 
            // m_adgvLanguages
            // 
            this.m_adgvLanguages.AllowUserToAddRows = false;
            this.m_adgvLanguages.AllowUserToDeleteRows = false;
            this.m_adgvLanguages.AllowUserToResizeColumns = false;
            this.m_adgvLanguages.AllowUserToResizeRows = false;
            this.m_adgvLanguages.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(47)))), ((int)(((byte)(64)))));
            this.m_adgvLanguages.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_adgvLanguages.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.m_adgvLanguages.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_adgvLanguages.ColumnHeadersVisible = false;
            this.m_adgvLanguages.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnLanguages});
            this.m_adgvLanguages.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(47)))), ((int)(((byte)(64)))));
            this.m_adgvLanguages.Location = new System.Drawing.Point(186, 189);
            this.m_adgvLanguages.Margin = new System.Windows.Forms.Padding(3, 2, 3, 6);
            this.m_adgvLanguages.MultiSelect = false;
            this.m_adgvLanguages.Name = "m_adgvLanguages";
            this.m_adgvLanguages.OneRowScrolling = false;
            this.m_adgvLanguages.RowHeadersVisible = false;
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
            this.m_adgvLanguages.Size = new System.Drawing.Size(418, 176);
            this.m_adgvLanguages.TabIndex = 15;
            // 
            // m_columnLanguages
            // 
            this.m_columnLanguages.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(47)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(47)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            this.m_columnLanguages.DefaultCellStyle = dataGridViewCellStyle1;
            this.m_columnLanguages.HeaderText = "Languages";
            this.m_columnLanguages.Name = "m_columnLanguages";
            this.m_columnLanguages.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // m_cmbSelectFilePathColumn
            // 
            this.m_cmbSelectFilePathColumn.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_cmbSelectFilePathColumn.DropDownHeight = 100;
            this.m_cmbSelectFilePathColumn.Font = new System.Drawing.Font("Calibri", 9F);
            this.m_cmbSelectFilePathColumn.Location = new System.Drawing.Point(244, 114);
            this.m_cmbSelectFilePathColumn.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.m_cmbSelectFilePathColumn.Name = "m_cmbSelectFilePathColumn";
            this.m_cmbSelectFilePathColumn.SelectedIndex = -1;
            this.m_cmbSelectFilePathColumn.Size = new System.Drawing.Size(68, 21);
            this.m_cmbSelectFilePathColumn.TabIndex = 8;
            this.m_cmbSelectFilePathColumn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_cmbSelectFilePathColumn.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
            // 
            // m_chkIgnoreFirstRow
            // 
            this.m_chkIgnoreFirstRow.Font = new System.Drawing.Font("Calibri", 9F);
            this.m_chkIgnoreFirstRow.Location = new System.Drawing.Point(244, 88);
            this.m_chkIgnoreFirstRow.MinimumSize = new System.Drawing.Size(0, 13);
            this.m_chkIgnoreFirstRow.Name = "m_chkIgnoreFirstRow";
            this.m_chkIgnoreFirstRow.Size = new System.Drawing.Size(104, 21);
            this.m_chkIgnoreFirstRow.TabIndex = 5;
            this.m_chkIgnoreFirstRow.Text = "Ignore first row";
            this.m_chkIgnoreFirstRow.UseVisualStyleBackColor = true;
            // 
            // m_lblRefLanguage
            // 
            this.m_lblRefLanguage.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblRefLanguage.Font = new System.Drawing.Font("Calibri", 9F);
            this.m_lblRefLanguage.Location = new System.Drawing.Point(183, 374);
            this.m_lblRefLanguage.Margin = new System.Windows.Forms.Padding(3);
            this.m_lblRefLanguage.Name = "m_lblRefLanguage";
            this.m_lblRefLanguage.Size = new System.Drawing.Size(117, 21);
            this.m_lblRefLanguage.TabIndex = 16;
            this.m_lblRefLanguage.Text = "Reference language";
            this.m_lblRefLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_lblLanguageSetting
            // 
            this.m_lblLanguageSetting.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblLanguageSetting.Font = new System.Drawing.Font("Calibri", 9F);
            this.m_lblLanguageSetting.Location = new System.Drawing.Point(168, 61);
            this.m_lblLanguageSetting.Margin = new System.Windows.Forms.Padding(3);
            this.m_lblLanguageSetting.Name = "m_lblLanguageSetting";
            this.m_lblLanguageSetting.Size = new System.Drawing.Size(69, 21);
            this.m_lblLanguageSetting.TabIndex = 3;
            this.m_lblLanguageSetting.Text = "Language";
            this.m_lblLanguageSetting.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_labelProjectPath
            // 
            this.m_labelProjectPath.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_labelProjectPath.Font = new System.Drawing.Font("Calibri", 9F);
            this.m_labelProjectPath.Location = new System.Drawing.Point(183, 20);
            this.m_labelProjectPath.Name = "m_labelProjectPath";
            this.m_labelProjectPath.Size = new System.Drawing.Size(56, 19);
            this.m_labelProjectPath.TabIndex = 0;
            this.m_labelProjectPath.Text = "File path";
            this.m_labelProjectPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Font = new System.Drawing.Font("Calibri", 9F);
            this.m_btnCancel.Kind = Alto.Controls.AltoButton.ButtonKind.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(531, 406);
            this.m_btnCancel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(73, 22);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(73, 22);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(73, 22);
            this.m_btnCancel.TabIndex = 19;
            this.m_btnCancel.Text = "Cancel";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // m_btnOk
            // 
            this.m_btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOk.Font = new System.Drawing.Font("Calibri", 9F);
            this.m_btnOk.Kind = Alto.Controls.AltoButton.ButtonKind.OK;
            this.m_btnOk.Location = new System.Drawing.Point(452, 406);
            this.m_btnOk.Margin = new System.Windows.Forms.Padding(0, 10, 3, 0);
            this.m_btnOk.MaximumSize = new System.Drawing.Size(73, 22);
            this.m_btnOk.MinimumSize = new System.Drawing.Size(73, 22);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.Size = new System.Drawing.Size(73, 22);
            this.m_btnOk.TabIndex = 18;
            this.m_btnOk.Text = "OK";
            this.m_btnOk.UseVisualStyleBackColor = true;
            // 
            // m_cmbRefLanguage
            // 
            this.m_cmbRefLanguage.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_cmbRefLanguage.DropDownHeight = 100;
            this.m_cmbRefLanguage.Font = new System.Drawing.Font("Calibri", 9F);
            this.m_cmbRefLanguage.ForeColor = System.Drawing.Color.White;
            this.m_cmbRefLanguage.Location = new System.Drawing.Point(306, 374);
            this.m_cmbRefLanguage.Name = "m_cmbRefLanguage";
            this.m_cmbRefLanguage.SelectedIndex = -1;
            this.m_cmbRefLanguage.Size = new System.Drawing.Size(123, 21);
            this.m_cmbRefLanguage.TabIndex = 17;
            this.m_cmbRefLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmbRefLanguage.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
            // 
            // m_cmbExcelReadType
            // 
            this.m_cmbExcelReadType.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_cmbExcelReadType.DropDownHeight = 100;
            this.m_cmbExcelReadType.Font = new System.Drawing.Font("Calibri", 9F);
            this.m_cmbExcelReadType.ForeColor = System.Drawing.Color.White;
            this.m_cmbExcelReadType.Location = new System.Drawing.Point(245, 61);
            this.m_cmbExcelReadType.Name = "m_cmbExcelReadType";
            this.m_cmbExcelReadType.SelectedIndex = -1;
            this.m_cmbExcelReadType.Size = new System.Drawing.Size(120, 21);
            this.m_cmbExcelReadType.TabIndex = 4;
            this.m_cmbExcelReadType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmbExcelReadType.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
            // 
            // m_btnProjectPaht
            // 
            this.m_btnProjectPaht.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.m_btnProjectPaht.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.Path;
            this.m_btnProjectPaht.Location = new System.Drawing.Point(585, 20);
            this.m_btnProjectPaht.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.m_btnProjectPaht.Name = "m_btnProjectPaht";
            this.m_btnProjectPaht.Size = new System.Drawing.Size(19, 19);
            this.m_btnProjectPaht.TabIndex = 2;
            this.m_btnProjectPaht.Text = "...";
            this.m_btnProjectPaht.UseVisualStyleBackColor = true;
            // 
            // m_txtFilePath
            // 
            this.m_txtFilePath.AcceptsReturn = false;
            this.m_txtFilePath.AccetpsTab = false;
            this.m_txtFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtFilePath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.m_txtFilePath.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_txtFilePath.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.m_txtFilePath.Font = new System.Drawing.Font("Calibri", 9F);
            this.m_txtFilePath.ForeColor = System.Drawing.Color.White;
            this.m_txtFilePath.HideSelection = true;
            this.m_txtFilePath.Location = new System.Drawing.Point(245, 20);
            this.m_txtFilePath.MaxLength = 32767;
            this.m_txtFilePath.Modified = false;
            this.m_txtFilePath.Multiline = false;
            this.m_txtFilePath.Name = "m_txtFilePath";
            this.m_txtFilePath.PasswordChar = '\0';
            this.m_txtFilePath.ReadOnly = true;
            this.m_txtFilePath.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_txtFilePath.SelectedText = "";
            this.m_txtFilePath.SelectionLength = 0;
            this.m_txtFilePath.SelectionStart = 0;
            this.m_txtFilePath.Size = new System.Drawing.Size(334, 19);
            this.m_txtFilePath.TabIndex = 1;
            this.m_txtFilePath.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_txtFilePath.WordWrap = true;
            // 
            // m_lblColumns
            // 
            this.m_lblColumns.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_lblColumns.Font = new System.Drawing.Font("Calibri", 9F);
            this.m_lblColumns.Location = new System.Drawing.Point(168, 114);
            this.m_lblColumns.Margin = new System.Windows.Forms.Padding(3);
            this.m_lblColumns.Name = "m_lblColumns";
            this.m_lblColumns.Size = new System.Drawing.Size(69, 21);
            this.m_lblColumns.TabIndex = 7;
            this.m_lblColumns.Text = "Columns";
            this.m_lblColumns.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ExcelProjectSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(627, 444);
            this.Controls.Add(this.m_chkOnlyColumnsIncludedInAllSheets);
            this.Controls.Add(this.m_cmbSelectDialogueLineColumn);
            this.Controls.Add(this.m_lblSelectDialogueColumn);
            this.Controls.Add(this.m_cmbSelectCharacterNameColumn);
            this.Controls.Add(this.m_lblSelectCharacterNameColumn);
            this.Controls.Add(this.m_adgvLanguages);
            this.Controls.Add(this.m_cmbSelectFilePathColumn);
            this.Controls.Add(this.m_lblSelectFilePathColumn);
            this.Controls.Add(this.m_lblAvailableLanguages);
            this.Controls.Add(this.m_chkIgnoreFirstRow);
            this.Controls.Add(this.m_lblRefLanguage);
            this.Controls.Add(this.m_lblColumns);
            this.Controls.Add(this.m_lblLanguageSetting);
            this.Controls.Add(this.m_labelProjectPath);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOk);
            this.Controls.Add(this.m_cmbRefLanguage);
            this.Controls.Add(this.m_cmbExcelReadType);
            this.Controls.Add(this.m_btnProjectPaht);
            this.Controls.Add(this.m_txtFilePath);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Calibri", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ExcelProjectSettingForm";
            this.Text = "ExcelProjectSettingForm";
            ((System.ComponentModel.ISupportInitialize)(this.m_adgvLanguages)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
