/*
 * Lets the user pick, from already-loaded spreadsheet data, which column holds script text and
 * which holds character names, then turns every sheet's rows into (text, name) pairs. The
 * constructor scans each sheet once and records its column letters, which of them are entirely
 * empty, and a letter-to-number map for indexing the 1-based cell arrays. On load, ticking the
 * "all sheets" check box fills both combo boxes through its CheckedChanged handler. Only after
 * that are the duplicate-selection handlers attached. GetDialogueDataList reads the final
 * selections and must be called after the combo boxes hold valid entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Valdezo.Controls;
using Alto;
using Alto.Properties;
using ValdezoButton = Alto.Controls.AltoButton;
using ValdezoCheckBox = Alto.Controls.AltoCheckBox;
using ValdezoComboBox2 = Alto.Controls.AltoComboBox2;

namespace Valdezo
{
    public class SpeechSynthesizerCharacterDialogueExcelSettingsForm : ValdezoFormBase
    {
        /// <summary>
        /// Sheet name to its cell array; arrays are read with 1-based indices (row + 1, column +
        /// 1), and a null array marks a sheet that every loop skips.
        /// </summary>
        private Dictionary<string, object[,]> m_dicAllSheetAllData;
        /// <summary>
        /// Column letter to 1-based column number (zero-based column count + 1), shared by all
        /// sheets; the first sheet to reach a column adds its entry.
        /// </summary>
        private Dictionary<string, uint> m_dicAlphabetIndexAndNumberIndex;
        /// <summary>
        /// Per-sheet column letters and empty-column letters; sheets with a null array get no
        /// entry, so its Count is the number of non-null sheets.
        /// </summary>
        private Dictionary<string, SheetData> m_dicSheetData;

        private IContainer components;
        private Label m_lblSelectDialogueColumn;
        private ValdezoComboBox2 m_cmbDialogueColumn;
        private Label m_lblSelectCharacterNameColumn;
        private ValdezoComboBox2 m_cmbCharacterNameColumn;
        private ValdezoButton m_btnOk;
        private ValdezoButton m_btnCancel;
        private ValdezoCheckBox m_chkOnlyColumnsIncludedInAllSheets;
        private ValdezoCheckBox m_chkSkipFirstLine;

        public SpeechSynthesizerCharacterDialogueExcelSettingsForm(Dictionary<string, object[,]> excelSheetAllDataDictionary)
        {
            // 指定されないと落ちるので
            InitializeComponent();

            m_dicAllSheetAllData = excelSheetAllDataDictionary;
            m_dicAlphabetIndexAndNumberIndex = new Dictionary<string, uint>();

            m_dicSheetData = new Dictionary<string, SheetData>();
            foreach (var pair in excelSheetAllDataDictionary)
            {
                if (pair.Value != null)
                {
                    List<string> alphabetIndexList = new List<string>();
                    List<string> emptyColumnAlphabetIndexList = new List<string>();

                    // Dimension 1 is the column count and dimension 0 the row count; both loops
                    // are zero-based and add 1 when indexing the array.
                    for (int columnCount = 0; columnCount < pair.Value.GetLength(1); columnCount++)
                    {
                        var columnAlphabetIndex = ExcelUtils.GetColumnAlphabetIndex(columnCount);
                        if (!m_dicAlphabetIndexAndNumberIndex.ContainsKey(columnAlphabetIndex))
                        {
                            m_dicAlphabetIndexAndNumberIndex.Add(columnAlphabetIndex, (uint)(columnCount + 1));
                        }
                        alphabetIndexList.Add(columnAlphabetIndex);

                        bool blEmptyCheck = false;
                        for (int rowCount = 0; rowCount < pair.Value.GetLength(0); rowCount++)
                        {
                            // A single non-null cell makes the column non-empty; a column whose
                            // cells are all null goes to the empty list and is later left out of
                            // the combo boxes.
                            if (pair.Value[rowCount + 1, columnCount + 1] != null)
                            {
                                blEmptyCheck = true;
                                break;
                            }
                        }

                        if (!blEmptyCheck)
                        {
                            emptyColumnAlphabetIndexList.Add(columnAlphabetIndex);
                        }
                    }
                    m_dicSheetData.Add(pair.Key, new SheetData(alphabetIndexList, emptyColumnAlphabetIndexList));
                }
            }
        }

        #region Override methods (2)
        /// <remarks/>
        protected override void OnLoad(EventArgs e)
        {
            // Order matters: setting the check boxes to checked fires chk_CheckedChanged, which
            // fills the combo boxes, and the IndexChanged handlers are attached only afterwards,
            // so the initial selections are not run through the duplicate check.
            SetupCheckBoxes();
            SetupLabel();
            SetupComboBox();

            base.OnLoad(e);
        }

        /// <remarks/>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Override methods

        /// <summary>
        /// Generate dialogue data.
        /// </summary>
        /// <returns>A list of dialogue data that are pairs of script text and character name.</returns>
        public List<Tuple<string,string>> GetDialogueDataList()
        {
            List<Tuple<string, string>> dialogueDataList = new List<Tuple<string, string>>();
            // The selected letter is turned back into its 1-based array column through the map
            // built in the constructor.
            int dialogueColumnIndex = (int)m_dicAlphabetIndexAndNumberIndex[m_cmbDialogueColumn.SelectedText];
            // -1 means no character column ("None" selected); in that case each pair's name is
            // null.
            int characterColumnIndex = -1;
            if (m_cmbCharacterNameColumn.SelectedText != "None")
            {
                characterColumnIndex = (int)m_dicAlphabetIndexAndNumberIndex[m_cmbCharacterNameColumn.SelectedText];
            }

            foreach (var pair in m_dicAllSheetAllData)
            {
                if (pair.Value != null)
                {
                    // Starting at row 0 (array row 1) keeps every row; a ticked "Ignore first row"
                    // starts at 1 and drops each sheet's header row.
                    for (int rowCount = (m_chkSkipFirstLine.Checked) ? 1 : 0; rowCount < pair.Value.GetLength(0); rowCount++)
                    {
                        // A sheet narrower than the chosen column, or a null cell, yields an empty
                        // string rather than skipping the row. For example, column number 3 on a
                        // sheet only 2 columns wide gives "" for every row.
                        var dialogue = dialogueColumnIndex <= pair.Value.GetLength(1) && pair.Value[rowCount + 1, dialogueColumnIndex] != null ? pair.Value[rowCount + 1, dialogueColumnIndex].ToString() : string.Empty;
                        string characterName = null;
                        if (characterColumnIndex != -1)
                        {
                            characterName = characterColumnIndex <= pair.Value.GetLength(1) && pair.Value[rowCount + 1, characterColumnIndex] != null ? pair.Value[rowCount + 1, characterColumnIndex].ToString() : null;
                            // When a character column is chosen, a row whose name cell is null or
                            // out of range is dropped entirely, including its script text.
                            if (characterName == null)
                            {
                                continue;
                            }
                        }
                        dialogueDataList.Add(new Tuple<string, string>(dialogue, characterName));
                    }
                }
            }

            return dialogueDataList;
        }
        
        /// <summary>
        /// Walks only the form's direct controls; every check box is forced to white text and
        /// checked, but only the "all sheets" box gets the handler that repopulates the combo
        /// boxes.
        /// </summary>
        private void SetupCheckBoxes()
        {
            foreach (var control in this.Controls)
            {
                var chk = control as ValdezoCheckBox;
                if (chk != null)
                {
                    if (chk == m_chkOnlyColumnsIncludedInAllSheets)
                    {
                        chk.CheckedChanged += chk_CheckedChanged;
                    }
                    chk.ForeColor = Color.White;
                    chk.Checked = true;
                }
            }
        }

        private void SetupLabel()
        {
            m_lblSelectCharacterNameColumn.ForeColor = Color.White;
            m_lblSelectDialogueColumn.ForeColor = Color.White;
        }

        private void SetupComboBox()
        {
            m_cmbCharacterNameColumn.IndexChanged += m_cmbCharacterNameColumn_IndexChanged;
            m_cmbDialogueColumn.IndexChanged += m_cmbDialogueColumn_IndexChanged;
        }

        /// <summary>
        /// Keeps the two combo boxes from naming the same column; when they clash, the changed box
        /// is moved to another column or to "None".
        /// </summary>
        private void CheckDuplicateDCComboBoxSelectedIndex(ValdezoComboBox2 sourceComboBox)
        {
            // Empty or "None" can never clash, so there is nothing to check.
            if (sourceComboBox.SelectedText == string.Empty || sourceComboBox.SelectedText == "None")
            {
                return;
            }
            var comboBoxes = new List<ValdezoComboBox2>() { m_cmbCharacterNameColumn, m_cmbDialogueColumn };
            comboBoxes.Remove(sourceComboBox);

            if (comboBoxes.Exists(cmb => cmb.SelectedText == sourceComboBox.SelectedText))
            {
                AltoMessageBox.Show("The same column has been selected for more than one type of data.", this,
                    AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);

                // Candidates are the changed box's own items minus the other box's current column;
                // "None" is never removed.
                var candidateStringList = new List<string>();
                foreach (string item in sourceComboBox.Items)
                {
                    candidateStringList.Add(item);
                }
                foreach (var comboBoxe in comboBoxes)
                {
                    if (comboBoxe.SelectedText != "None")
                    {
                        candidateStringList.Remove(comboBoxe.SelectedText);
                    }
                }
                // Only the character box contains "None", at index 0, so this branch handles that
                // box and the else path handles the script box.
                if (candidateStringList.Contains("None"))
                {
                    // With "None" plus at most one column left, the box falls back to "None".
                    // Example: items [None, X, Y], script box on X, character box set to X:
                    // candidates [None, Y], count 2, so index 0 ("None") is selected.
                    if (candidateStringList.Count <= 2)
                    {
                        sourceComboBox.SelectedIndex = 0;
                        return;
                    }
                    else
                    {
                        // Index 1 is the first remaining column after "None"; its position is
                        // looked up in the full item list because removals shift the candidate
                        // list.
                        sourceComboBox.SelectedIndex = sourceComboBox.Items.IndexOf(candidateStringList[1]);
                        return;
                    }
                }

                // For the script box, the first column not taken by the character box is selected.
                sourceComboBox.SelectedIndex = sourceComboBox.Items.IndexOf(candidateStringList.First());
            }
        }

        /// <summary>
        /// Rebuilds both combo box lists from the per-sheet column data each time the "all sheets"
        /// box is toggled.
        /// </summary>
        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            // Counts, for each column letter, how many sheets have that column with at least one
            // non-null cell.
            var idxCountDic = new Dictionary<string, uint>();
            foreach (var pair in m_dicSheetData)
            {
                var indices = pair.Value.AllColumnAlphabetIndices.ToList();
                indices.RemoveAll(idx =>
                {
                    return pair.Value.AllEmptyColumnAlphabetindices.Contains(idx);
                });
                foreach (var idx in indices)
                {
                    if (idxCountDic.ContainsKey(idx))
                    {
                        idxCountDic[idx]++;
                    }
                    else
                    {
                        idxCountDic.Add(idx, 1);
                    }
                }
            }

            string[] targetColumnAlphabetIndices = null;
            if (m_chkOnlyColumnsIncludedInAllSheets.Checked)
            {
                // Ticked: keep only columns that are non-empty in every non-null sheet. For
                // example, with 3 sheets and a column filled in only 2 of them, its count is 2, so
                // it is left out.
                targetColumnAlphabetIndices = idxCountDic.ToList().Where(pair => pair.Value == m_dicSheetData.Count).Select(pair => pair.Key).ToArray();
            }
            else
            {
                targetColumnAlphabetIndices = idxCountDic.Keys.ToArray();
            }
            foreach (var control in this.Controls)
            {
                var cmb = control as ValdezoComboBox2;
                if (cmb != null)
                {
                    // Clearing and resetting SelectedIndex to 0 leaves the character box on "None"
                    // and the script box on the first listed column, so the two cannot start on
                    // the same column.
                    cmb.Items.Clear();
                    if (cmb == m_cmbCharacterNameColumn)
                    {
                        cmb.Items.Add("None");
                    }
                    cmb.Items.AddRange(targetColumnAlphabetIndices);
                    cmb.SelectedIndex = 0;
                }
            }
        }

        private void m_cmbCharacterNameColumn_IndexChanged(ValdezoComboBox2 sender)
        {
            CheckDuplicateDCComboBoxSelectedIndex(sender);
        }

        private void m_cmbDialogueColumn_IndexChanged(ValdezoComboBox2 sender)
        {
            CheckDuplicateDCComboBoxSelectedIndex(sender);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout: the OK and Cancel buttons close the form with DialogResult.OK or
        /// DialogResult.Cancel and are also wired as the Enter and Escape buttons.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SpeechSynthesizerCharacterDialogueExcelSettingsForm));
            this.m_lblSelectDialogueColumn = new Label();
            this.m_cmbDialogueColumn = new ValdezoComboBox2();
            this.m_lblSelectCharacterNameColumn = new Label();
            this.m_cmbCharacterNameColumn = new ValdezoComboBox2();
            this.m_btnOk = new ValdezoButton();
            this.m_btnCancel = new ValdezoButton();
            this.m_chkOnlyColumnsIncludedInAllSheets = new ValdezoCheckBox();
            this.m_chkSkipFirstLine = new ValdezoCheckBox();
            this.SuspendLayout();
            // 
            // m_lblSelectDialogueColumn
            // 
            this.m_lblSelectDialogueColumn.AutoSize = true;
            this.m_lblSelectDialogueColumn.Location = new Point(183, 78);
            this.m_lblSelectDialogueColumn.Margin = new Padding(3, 10, 3, 3);
            this.m_lblSelectDialogueColumn.Name = "m_lblSelectDialogueColumn";
            this.m_lblSelectDialogueColumn.Size = new Size(145, 14);
            this.m_lblSelectDialogueColumn.TabIndex = 1;
            this.m_lblSelectDialogueColumn.Text = "Script text column";
            // 
            // m_cmbDialogueColumn
            // 
            this.m_cmbDialogueColumn.BorderColor = Color.FromArgb(76, 87, 101);
            this.m_cmbDialogueColumn.ButtonHot = (Image)resources.GetObject("m_cmbDialogueColumn.ButtonHot");
            this.m_cmbDialogueColumn.ButtonNormal = (Image)resources.GetObject("m_cmbDialogueColumn.ButtonNormal");
            this.m_cmbDialogueColumn.ButtonPressed = (Image)resources.GetObject("m_cmbDialogueColumn.ButtonPressed");
            this.m_cmbDialogueColumn.DropDownHeight = 100;
            this.m_cmbDialogueColumn.Font = new Font("Calibri", 9F);
            this.m_cmbDialogueColumn.ForeColor = Color.White;
            this.m_cmbDialogueColumn.ItemHotBackColor = Color.FromArgb(72, 86, 103);
            this.m_cmbDialogueColumn.ItemHotForeColor = Color.White;
            this.m_cmbDialogueColumn.ItemNormalForeColor = Color.FromArgb(186, 186, 186);
            this.m_cmbDialogueColumn.Location = new Point(183, 98);
            this.m_cmbDialogueColumn.Name = "m_cmbDialogueColumn";
            this.m_cmbDialogueColumn.PopUpBackColor = Color.FromArgb(30, 44, 61);
            this.m_cmbDialogueColumn.ScrollBarArrowHotColor = Color.FromArgb(161, 171, 183);
            this.m_cmbDialogueColumn.ScrollBarArrowNormalColor = Color.FromArgb(113, 123, 135);
            this.m_cmbDialogueColumn.ScrollBarArrowPressedColor = Color.FromArgb(217, 221, 226);
            this.m_cmbDialogueColumn.ScrollBarMinimumThumbHight = 10;
            this.m_cmbDialogueColumn.ScrollBarThumbMovingColor = Color.FromArgb(150, 160, 172);
            this.m_cmbDialogueColumn.ScrollBarThumbNormalColor = Color.FromArgb(113, 123, 135);
            this.m_cmbDialogueColumn.ScrollBarTrackColor = Color.FromArgb(58, 73, 90);
            this.m_cmbDialogueColumn.SelectedIndex = -1;
            this.m_cmbDialogueColumn.Size = new Size(78, 21);
            this.m_cmbDialogueColumn.TabIndex = 2;
            this.m_cmbDialogueColumn.TextAlign = ContentAlignment.MiddleCenter;
            this.m_cmbDialogueColumn.TextBackColor = Color.FromArgb(30, 44, 61);
            // 
            // m_lblSelectCharacterNameColumn
            // 
            this.m_lblSelectCharacterNameColumn.AutoSize = true;
            this.m_lblSelectCharacterNameColumn.Location = new Point(341, 78);
            this.m_lblSelectCharacterNameColumn.Margin = new Padding(10, 10, 3, 3);
            this.m_lblSelectCharacterNameColumn.Name = "m_lblSelectCharacterNameColumn";
            this.m_lblSelectCharacterNameColumn.Size = new Size(180, 14);
            this.m_lblSelectCharacterNameColumn.TabIndex = 3;
            this.m_lblSelectCharacterNameColumn.Text = "Character name column";
            // 
            // m_cmbCharacterNameColumn
            // 
            this.m_cmbCharacterNameColumn.BorderColor = Color.FromArgb(76, 87, 101);
            this.m_cmbCharacterNameColumn.ButtonHot = (Image)resources.GetObject("m_cmbCharacterNameColumn.ButtonHot");
            this.m_cmbCharacterNameColumn.ButtonNormal = (Image)resources.GetObject("m_cmbCharacterNameColumn.ButtonNormal");
            this.m_cmbCharacterNameColumn.ButtonPressed = (Image)resources.GetObject("m_cmbCharacterNameColumn.ButtonPressed");
            this.m_cmbCharacterNameColumn.DropDownHeight = 100;
            this.m_cmbCharacterNameColumn.Font = new Font("Calibri", 9F);
            this.m_cmbCharacterNameColumn.ForeColor = Color.White;
            this.m_cmbCharacterNameColumn.ItemHotBackColor = Color.FromArgb(72, 86, 103);
            this.m_cmbCharacterNameColumn.ItemHotForeColor = Color.White;
            this.m_cmbCharacterNameColumn.ItemNormalForeColor = Color.FromArgb(186, 186, 186);
            this.m_cmbCharacterNameColumn.Location = new Point(344, 98);
            this.m_cmbCharacterNameColumn.Name = "m_cmbCharacterNameColumn";
            this.m_cmbCharacterNameColumn.PopUpBackColor = Color.FromArgb(30, 44, 61);
            this.m_cmbCharacterNameColumn.ScrollBarArrowHotColor = Color.FromArgb(161, 171, 183);
            this.m_cmbCharacterNameColumn.ScrollBarArrowNormalColor = Color.FromArgb(113, 123, 135);
            this.m_cmbCharacterNameColumn.ScrollBarArrowPressedColor = Color.FromArgb(217, 221, 226);
            this.m_cmbCharacterNameColumn.ScrollBarMinimumThumbHight = 10;
            this.m_cmbCharacterNameColumn.ScrollBarThumbMovingColor = Color.FromArgb(150, 160, 172);
            this.m_cmbCharacterNameColumn.ScrollBarThumbNormalColor = Color.FromArgb(113, 123, 135);
            this.m_cmbCharacterNameColumn.ScrollBarTrackColor = Color.FromArgb(58, 73, 90);
            this.m_cmbCharacterNameColumn.SelectedIndex = -1;
            this.m_cmbCharacterNameColumn.Size = new Size(78, 21);
            this.m_cmbCharacterNameColumn.TabIndex = 4;
            this.m_cmbCharacterNameColumn.TextAlign = ContentAlignment.MiddleCenter;
            this.m_cmbCharacterNameColumn.TextBackColor = Color.FromArgb(30, 44, 61);
            // 
            // m_btnOk
            // 
            this.m_btnOk.DialogResult = DialogResult.OK;
            this.m_btnOk.Kind = ValdezoButton.ButtonKind.OK;
            this.m_btnOk.Location = new Point(369, 156);
            this.m_btnOk.Margin = new Padding(3, 20, 3, 3);
            this.m_btnOk.MaximumSize = new Size(73, 22);
            this.m_btnOk.MinimumSize = new Size(73, 22);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.Size = new Size(73, 22);
            this.m_btnOk.TabIndex = 6;
            this.m_btnOk.Text = "valdezoButton1";
            this.m_btnOk.UseVisualStyleBackColor = true;
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.DialogResult = DialogResult.Cancel;
            this.m_btnCancel.Kind = ValdezoButton.ButtonKind.Cancel;
            this.m_btnCancel.Location = new Point(448, 156);
            this.m_btnCancel.MaximumSize = new Size(73, 22);
            this.m_btnCancel.MinimumSize = new Size(73, 22);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new Size(73, 22);
            this.m_btnCancel.TabIndex = 7;
            this.m_btnCancel.Text = "valdezoButton2";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // m_chkOnlyColumnsIncludedInAllSheets
            // 
            this.m_chkOnlyColumnsIncludedInAllSheets.Location = new Point(183, 23);
            this.m_chkOnlyColumnsIncludedInAllSheets.MinimumSize = new Size(0, 13);
            this.m_chkOnlyColumnsIncludedInAllSheets.Name = "m_chkOnlyColumnsIncludedInAllSheets";
            this.m_chkOnlyColumnsIncludedInAllSheets.Size = new Size(270, 22);
            this.m_chkOnlyColumnsIncludedInAllSheets.TabIndex = 0;
            this.m_chkOnlyColumnsIncludedInAllSheets.Text = "Only consider columns included in all sheets";
            this.m_chkOnlyColumnsIncludedInAllSheets.UseVisualStyleBackColor = true;
            // 
            // m_chkSkipFirstLine
            // 
            this.m_chkSkipFirstLine.Location = new Point(183, 44);
            this.m_chkSkipFirstLine.Margin = new Padding(3, 9, 3, 3);
            this.m_chkSkipFirstLine.MinimumSize = new Size(0, 13);
            this.m_chkSkipFirstLine.Name = "m_chkSkipFirstLine";
            this.m_chkSkipFirstLine.Size = new Size(105, 22);
            this.m_chkSkipFirstLine.TabIndex = 5;
            this.m_chkSkipFirstLine.Text = "Ignore first row";
            this.m_chkSkipFirstLine.UseVisualStyleBackColor = true;
            // 
            // SpeechSynthesizerCharacterDialogueExcelSettingsForm
            // 
            this.AcceptButton = this.m_btnOk;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new Size(544, 201);
            this.Controls.Add(this.m_chkSkipFirstLine);
            this.Controls.Add(this.m_chkOnlyColumnsIncludedInAllSheets);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOk);
            this.Controls.Add(this.m_cmbCharacterNameColumn);
            this.Controls.Add(this.m_lblSelectCharacterNameColumn);
            this.Controls.Add(this.m_cmbDialogueColumn);
            this.Controls.Add(this.m_lblSelectDialogueColumn);
            this.DoubleBuffered = true;
            this.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.IconImage = Resources.ExcelHover;
            this.Name = "SpeechSynthesizerCharacterDialogueExcelSettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "SpeechSynthesizerCharacterDialogueExcelSettingsForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Windows Form Designer generated code

        #region SheetData class
        /// <summary>
        /// Snapshot of one sheet's column letters and its empty-column letters, taken in the
        /// constructor and read by chk_CheckedChanged.
        /// </summary>
        private class SheetData
        {
            private List<string> m_listAllColumnAlphabetIndex;
            private List<string> m_listAllEmptyColumnAlphabetIndex;

            public string[] AllColumnAlphabetIndices
            {
                get
                {
                    // 渡す時にListを返すと新しく作られるオブジェクトOwnershipが渡されてしまうので、渡す時は配列で渡す
                    return m_listAllColumnAlphabetIndex.GetRange(0, m_listAllColumnAlphabetIndex.Count).ToArray();
                }
            }

            public string[] AllEmptyColumnAlphabetindices
            {
                get
                {
                    // 渡す時にListを返すと新しく作られるオブジェクトOwnershipが渡されてしまうので、渡す時は配列で渡す
                    return m_listAllEmptyColumnAlphabetIndex.GetRange(0, m_listAllEmptyColumnAlphabetIndex.Count).ToArray();
                }
            }

            public SheetData(List<string> listAllColumnAlphabetIndex, List<string> listAllEmptyColumnAlphabetIndex)
            {
                m_listAllColumnAlphabetIndex = listAllColumnAlphabetIndex;
                m_listAllEmptyColumnAlphabetIndex = listAllEmptyColumnAlphabetIndex;
            }
        }
        #endregion SheetData class
    }
}
