/*
 * Shows a list of file paths as checkbox rows so the user can mark which ones to exclude, then
 * hands the ticked paths back through GetCheckFileNameList. Each constructor picks the paths to
 * show (project reference paths, those paths minus a hidden set, or a caller's list) and the paths
 * that start ticked. OnLoad builds one row per path, ticking those found in the excluded list. The
 * select-all button overwrites every row's check at once. Each checkbox click is committed at
 * once, so reading the checked list always reflects what is on screen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Alto.Controls;
using Alto.Controls.CustomGridViewCellAndColumns;
using Alto.Controls.BatchRenamer;

namespace Alto
{
    public class ExcludedFilesForm : AltoFormBase
    {
        private List<string> m_listDataGridViewItems;
        private List<string> m_listExcludedFiles;
        private System.ComponentModel.IContainer components;
        private AltoLabel m_labelSelectExcludedFiles;
        private AltoButton altoButton1;
        private AltoButton m_btnCancel;
        private BatchRenamerAllFileCheckeButton m_btnCheckChange;
        private AltoDataGirdView m_dataGridView;
        private FullTextCheckBoxCellColumn Column1;
        public static void ShowAllFilesExcludedMessage()
        {
            AltoMessageBox.Show("All files are currently excluded. There is nothing to process.", 
                AltoMessageBox.AltoMessageBoxButtons.OK, 
                AltoMessageBox.AltoMessageBoxIcon.Message);
        }

        public ExcludedFilesForm(List<string> excludedFileList)
        {
            InitializeComponent();

            m_listDataGridViewItems = Globals.Project.ReferencePaths;
            m_listExcludedFiles = excludedFileList;
        }
        public ExcludedFilesForm(List<string> excludedFileList, string descText)
        {
            InitializeComponent();

            m_labelSelectExcludedFiles.Text = descText;
            m_listDataGridViewItems = Globals.Project.ReferencePaths;
            m_listExcludedFiles = excludedFileList;
        }
        /// <summary>
        /// Works on a new list built from ReferencePaths and drops each hidden path once; e.g.
        /// [a,b,c] with hidden [b,x] shows [a,c], and x is ignored.
        /// </summary>
        public ExcludedFilesForm(List<string> excludedFileList, string descText, List<string> noDisplayFileList)
        {
            InitializeComponent();

            var displayList = new List<string>(Globals.Project.ReferencePaths);
            foreach( var noDisplayFile in noDisplayFileList )
            {
                if( displayList.Contains(noDisplayFile))
                {
                    displayList.Remove(noDisplayFile);
                }
            }
            m_labelSelectExcludedFiles.Text = descText;
            m_listDataGridViewItems = displayList;
            m_listExcludedFiles = excludedFileList;
        }

        public ExcludedFilesForm(List<string> targetFileList, List<string> excludedFileList)
        {
            InitializeComponent();

            m_listDataGridViewItems = targetFileList;
            m_listExcludedFiles = excludedFileList;
        }

        /// <summary>
        /// Rows are built before base.OnLoad, so Load handlers see a filled grid. If every row
        /// starts ticked (including 0 rows vs 0 items), the toggle button starts in Deselect mode;
        /// e.g. 3 paths all excluded gives 3 == 3.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            SetUpDataGridView();
            UpdateDataGridView(m_listDataGridViewItems, m_listExcludedFiles);

            base.OnLoad(e);

            m_labelSelectExcludedFiles.ForeColor = Color.White;
            if (GetCheckFileNameList().Count == m_listDataGridViewItems.Count)
            {
                m_btnCheckChange.CurrentMode = BatchRenamerAllFileCheckeButton.Mode.Deselect;
            }
        }
        /// <summary>
        /// Collects the Text of each ticked first cell in row order. Rows whose first cell is not a
        /// FullTextCheckBoxCell are skipped.
        /// </summary>
        public List<string> GetCheckFileNameList()
        {
            List<string> nameList = new List<string>();
            foreach (DataGridViewRow row in m_dataGridView.Rows)
            {
                FullTextCheckBoxCell cell = row.Cells[0] as FullTextCheckBoxCell;
                if (cell != null && cell.Checked == true)
                {
                    nameList.Add(cell.Text);
                }
            }
            return nameList;
        }

        public void SetUpDataGridView()
        {
            m_dataGridView.DataError += new DataGridViewDataErrorEventHandler(m_dataGridView_DataError);
            m_dataGridView.CurrentCellDirtyStateChanged += new EventHandler(m_dataGridView_CurrentCellDirtyStateChanged);
        }
        

        /// <summary>
        /// The check state is looked up per path in a dictionary, so a path that appears twice in
        /// items makes Add throw. All rows are added in one AddRange between BeginUpdate and
        /// EndUpdate.
        /// </summary>
        private void UpdateDataGridView(List<string> items, List<string> initialCheckedFiles)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();
            m_dataGridView.BeginUpdate(); //dramatically improve performance by avoid repeated aggresive drawing
            
            Dictionary<string, bool> initialState = new Dictionary<string, bool>();
            foreach (var item in items)
            {
                initialState.Add(item, initialCheckedFiles.Contains(item));
            }

            List<DataGridViewRow> dataGridViewRows = new List<DataGridViewRow>();
            foreach (string item in items)
            {

                var dataGridViewRow = new DataGridViewRow();
                dataGridViewRow.CreateCells(m_dataGridView);
                var cell = dataGridViewRow.Cells[0] as FullTextCheckBoxCell;
                if (cell != null)
                {
                    cell.Text = item;
                    cell.ToolTipText = item;
                }
                // SetValues puts the bool into the first cell, which is the checkbox.
                dataGridViewRow.SetValues(initialState[item]);
                
                dataGridViewRows.Add(dataGridViewRow);
            }
            m_dataGridView.Rows.AddRange(dataGridViewRows.ToArray());
            m_dataGridView.EndUpdate();
        }

        /// <summary>
        /// Overwrites the first cell's value on every row, discarding individual choices.
        /// </summary>
        private void SetSameCheckToAllFiles(bool checkValue)
        {
            foreach (DataGridViewRow row in m_dataGridView.Rows )
            {
                row.SetValues(checkValue);
            }
        }
        /// <summary>
        /// Select mode ticks all rows; any other mode clears them.
        /// </summary>
        private void m_btnCheckedChange_ModeChanged(BatchRenamerAllFileCheckeButton sender, BatchRenamerAllFileCheckeButton.Mode mode)
        {
            SetSameCheckToAllFiles(mode == BatchRenamerAllFileCheckeButton.Mode.Select);
        }
        /// <summary>
        /// Left empty so the grid does not show its default error dialog when a cell value fails.
        /// </summary>
        private void m_dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Commits the checkbox edit as soon as it becomes dirty. Without this, a click only counts
        /// after the cell loses focus, and GetCheckFileNameList could miss it.
        /// </summary>
        private void m_dataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            m_dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region 初期化用メソッド
        /// <summary>
        /// Lays out one fill-width checkbox column with no headers. The OK and Cancel buttons close
        /// the dialog through their DialogResult values.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExcludedFilesForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_labelSelectExcludedFiles = new AltoLabel();
            this.altoButton1 = new AltoButton();
            this.m_btnCancel = new AltoButton();
            this.m_btnCheckChange = new Alto.Controls.BatchRenamer.BatchRenamerAllFileCheckeButton();
            this.m_dataGridView = new Alto.Controls.AltoDataGirdView();
            this.Column1 = new Alto.Controls.CustomGridViewCellAndColumns.FullTextCheckBoxCellColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_labelSelectExcludedFiles
            // 
            this.m_labelSelectExcludedFiles.AutoSize = true;
            this.m_labelSelectExcludedFiles.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_labelSelectExcludedFiles.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelSelectExcludedFiles.Location = new System.Drawing.Point(183, 20);
            this.m_labelSelectExcludedFiles.Name = "m_labelSelectExcludedFiles";
            this.m_labelSelectExcludedFiles.Size = new System.Drawing.Size(257, 14);
            this.m_labelSelectExcludedFiles.TabIndex = 0;
            this.m_labelSelectExcludedFiles.Text = "Select reference files to exclude from analysis";
            // 
            // altoButton1
            // 
            this.altoButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.altoButton1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.altoButton1.Kind = Alto.Controls.AltoButton.ButtonKind.OK;
            this.altoButton1.Location = new System.Drawing.Point(512, 452);
            this.altoButton1.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.altoButton1.MaximumSize = new System.Drawing.Size(73, 22);
            this.altoButton1.MinimumSize = new System.Drawing.Size(73, 22);
            this.altoButton1.Name = "altoButton1";
            this.altoButton1.Size = new System.Drawing.Size(73, 22);
            this.altoButton1.TabIndex = 3;
            this.altoButton1.Text = "altoButton1";
            this.altoButton1.UseVisualStyleBackColor = true;
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Kind = Alto.Controls.AltoButton.ButtonKind.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(591, 452);
            this.m_btnCancel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(73, 22);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(73, 22);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(73, 22);
            this.m_btnCancel.TabIndex = 4;
            this.m_btnCancel.Text = "altoButton2";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // m_btnCheckChange
            // 
            this.m_btnCheckChange.CurrentMode = Alto.Controls.BatchRenamer.BatchRenamerAllFileCheckeButton.Mode.Select;
            this.m_btnCheckChange.Image = ((System.Drawing.Image)(resources.GetObject("m_btnCheckChange.Image")));
            this.m_btnCheckChange.Location = new System.Drawing.Point(183, 423);
            this.m_btnCheckChange.Name = "m_btnCheckChange";
            this.m_btnCheckChange.Size = new System.Drawing.Size(73, 22);
            this.m_btnCheckChange.TabIndex = 2;
            this.m_btnCheckChange.Text = "batchRenamerAllFileCheckeButton1";
            this.m_btnCheckChange.UseVisualStyleBackColor = true;
            this.m_btnCheckChange.ModeChanged += new Alto.Controls.BatchRenamer.BatchRenamerAllFileCheckeButton.ButtonModeChangeEventHandler(this.m_btnCheckedChange_ModeChanged);
            // 
            // m_dataGridView
            // 
            this.m_dataGridView.AllowUserToAddRows = false;
            this.m_dataGridView.AllowUserToDeleteRows = false;
            this.m_dataGridView.AllowUserToResizeColumns = false;
            this.m_dataGridView.AllowUserToResizeRows = false;
            this.m_dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridView.BackgroundColor = System.Drawing.Color.FromArgb(32, 47, 64);
            this.m_dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_dataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.m_dataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.m_dataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.m_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dataGridView.ColumnHeadersVisible = false;
            this.m_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1});
            this.m_dataGridView.GridColor = System.Drawing.Color.FromArgb(32, 47, 64);
            this.m_dataGridView.Location = new System.Drawing.Point(183, 37);
            this.m_dataGridView.Name = "m_dataGridView";
            this.m_dataGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.m_dataGridView.RowHeadersVisible = false;
            this.m_dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_dataGridView.RowTemplate.Height = 21;
            this.m_dataGridView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridView.ShowCellErrors = false;
            this.m_dataGridView.ShowEditingIcon = false;
            this.m_dataGridView.ShowRowErrors = false;
            this.m_dataGridView.Size = new System.Drawing.Size(481, 380);
            this.m_dataGridView.TabIndex = 1;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(32, 47, 64);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(32, 47, 64);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ExcludedFilesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(687, 497);
            this.Controls.Add(this.m_dataGridView);
            this.Controls.Add(this.m_btnCheckChange);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.altoButton1);
            this.Controls.Add(this.m_labelSelectExcludedFiles);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IconImage = global::Alto.Properties.Resources.ExcludedFilesFormIcon;
            this.Name = "ExcludedFilesForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ExcludedFilesForm";
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
