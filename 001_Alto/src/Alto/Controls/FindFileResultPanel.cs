/*
 * A WinForms control that lists file-search results in one tab per language plus an "All" tab,
 * drawing each result as a custom row in a double-buffered panel beside a custom vertical scroll
 * bar. SetResult builds a row list for each tab with precomputed Y positions, keyed by tab text.
 * Checking a tab makes it current and resizes the scroll bar. Scrolling moves that tab's rows by
 * the change in scroll value and saves the value, so switching back restores the position. A click
 * selects a row by hit test, a double-click raises RowSelected, and Enter or Space raise
 * OpenAudioEditor or PlaySound; OnLoad must run before SetResult because it creates the
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace Alto.Controls
{
    public class FindFileResultPanel : UserControl
    {
        #region Delegates

        /// <summary>
        /// Shared signature for all three events; refFilePath is the reference-language counterpart
        /// of locFilePath and is empty for the keyboard events.
        /// </summary>
        public delegate void FindFileResultRowSelectedEventHandler(FindFileResultPanel sender, string refFilePath, string locFilePath, string languageName);

        #region Events

        /// <summary>
        /// Raised on double-click, with the reference path resolved from the project when the row's
        /// language is not the reference language.
        /// </summary>
        public event FindFileResultRowSelectedEventHandler RowSelected;

        public event FindFileResultRowSelectedEventHandler OpenAudioEditor;

        public event FindFileResultRowSelectedEventHandler PlaySound;

        #endregion

        #endregion

        #region Nested Classes
        
        /// <summary>
        /// One result line with its own rectangle in list-panel coordinates; scrolling changes only
        /// its Y, so rows stay in insertion order and evenly spaced by ROW_HEIGHT.
        /// </summary>
        private class Row
        {
            #region Members

            private Rectangle m_bounds = Rectangle.Empty;
            private bool m_bSelected = false;
            private string m_filePath = String.Empty;
            private string m_languageName = String.Empty;

            #endregion


            #region Properties

            public Rectangle Bounds
            {
                get { return m_bounds; }
                set { m_bounds = value; }
            }

            /// <summary>
            /// Lets scrolling shift the row vertically without rebuilding its bounds.
            /// </summary>
            public int Y
            {
                get { return m_bounds.Y; }
                set { m_bounds.Y = value; }
            }

            public bool Selected
            {
                get { return m_bSelected; }
                set { m_bSelected = value; }
            }

            public string LanguageName
            {
                get { return m_languageName; }
            }

            public string FilePath
            {
                get { return m_filePath; }
            }

            #endregion


            #region Constructors

            /// <summary>
            /// Height is always ROW_HEIGHT; the width is the list panel's width at the time
            /// SetResult ran.
            /// </summary>
            public Row(Point location, int width, string filePath, string languageName)
            {
                this.m_bounds = new Rectangle(location.X, location.Y, width, ROW_HEIGHT);
                this.m_filePath = filePath;
                this.m_languageName = languageName;
            }

            #endregion


            #region Methods

            /// <summary>
            /// Draws the highlight only when selected, then the audio icon, the file name clipped
            /// to 150 px with an end ellipsis, and the full path 30 px further right in 400 px with
            /// a path ellipsis.
            /// </summary>
            public void Draw(Graphics g)
            {
                // paints background
                if (m_bSelected)
                {
                    using (SolidBrush backgroundBrush = new SolidBrush(Color.FromArgb(89, 101, 113)))
                    {
                        g.FillRectangle(backgroundBrush, m_bounds);
                    }
                }

                // paints image
                g.DrawImage(Alto.Properties.Resources.AudioFile, m_bounds.X,
                    m_bounds.Y + 1.5f,
                    Alto.Properties.Resources.AudioFile.Width,
                    Alto.Properties.Resources.AudioFile.Height);

                // paints text
                Rectangle textRectangle = new Rectangle(Alto.Properties.Resources.AudioFile.Width, m_bounds.Y, 150, m_bounds.Height);
                // Text X starts at the icon's width, not at m_bounds.X, so only the vertical
                // position follows the row.
                using (Font font = new Font("Calibri", 9f))
                {
                    // paints text label
                    TextRenderer.DrawText(g, Path.GetFileName(m_filePath), font, textRectangle, 
                        Color.White, TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter);
                    // paints text
                    textRectangle.X += textRectangle.Width + 30;
                    textRectangle.Width = 400;
                    TextRenderer.DrawText(g, m_filePath, font, textRectangle, Color.White,
                        TextFormatFlags.PathEllipsis | TextFormatFlags.VerticalCenter);
                }
            }

            #endregion
        }

        /// <summary>
        /// Per-tab state: the tab's rows and the scroll value last applied to them, used to put the
        /// scroll bar back when the tab is checked again.
        /// </summary>
        private class LanguageData
        {
            #region Members

            private List<Row> m_rowList;
            private int m_scrollBarValue;

            #endregion


            #region Properties

            public List<Row> RowList
            {
                get { return m_rowList; }
                set { m_rowList = value; }
            }

            public int ScrollBarValue
            {
                get { return m_scrollBarValue; }
                set { m_scrollBarValue = value; }
            }

            #endregion

            
            #region Constructor

            public LanguageData()
            {
                m_rowList = new List<Row>();
            }
            
            #endregion

        }

        #endregion


        #region Constants

        /// <summary>
        /// Also used as the scroll bar's small step and as the fixed height of the tab strip.
        /// </summary>
        private const int ROW_HEIGHT = 19;

        #endregion


        #region Members

        /// <summary>
        /// Keyed by tab text such as "de (3)" or "All (5)", not by the bare language name; created
        /// in OnLoad.
        /// </summary>
        private Dictionary<string, LanguageData> m_languageDataDic;
        private Row m_selectedRow = default(Row);
        /// <summary>
        /// Text of the checked tab, used as the key into m_languageDataDic.
        /// </summary>
        private string m_currentLanguage = string.Empty;
        private IContainer components;
        private FindFileResultTabGroupPanel m_pnlTabs;
        private AltoDoubleBufferedPanel m_pnlListView;
        private AltoVScrollBar m_vScrollBar;

        #endregion


        #region Constructors

        public FindFileResultPanel()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
        }

        #endregion


        #region Overrides

        /// <summary>
        /// Wires child-control handlers and creates the dictionary before the base load runs.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            this.m_pnlTabs.TabCheckedChanged += new FindFileResultTabGroupPanel.TabCheckedChangedEventHandler(m_pnlTabs_TabCheckedChanged);
            this.m_pnlListView.Paint += new PaintEventHandler(m_pnlListView_Paint);
            this.m_pnlListView.MouseWheel += new MouseEventHandler(m_pnlListView_MouseWheel);
            this.m_pnlListView.MouseClick += new MouseEventHandler(m_pnlListView_MouseClick);
            this.m_pnlListView.MouseDoubleClick += new MouseEventHandler(m_pnlListView_MouseDoubleClick);
            this.m_vScrollBar.Scroll += new EventHandler(m_vScrollBar_Scroll);
            m_languageDataDic = new Dictionary<string, LanguageData>();
            base.OnLoad(e);
        }

        /// <summary>
        /// A negative wheel delta scrolls down one row, a positive one scrolls up; nothing happens
        /// while the bar is disabled.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (m_vScrollBar.Enabled)
            {
                if (Math.Sign(e.Delta) == -1)
                {
                    m_vScrollBar.Value = m_vScrollBar.Value + m_vScrollBar.SmallChange;
                }
                else
                {
                    m_vScrollBar.Value = m_vScrollBar.Value - m_vScrollBar.SmallChange;
                }
            }

            base.OnMouseWheel(e);
        }

        #endregion


        #region Methods

        /// <summary>
        /// Rebuilds every tab from resultDic; languages with no files get no tab. Example: "de"
        /// with 3 files and "fr" with 2 gives tabs "de (3)" and "fr (2)", each with rows at Y 0,
        /// 19, 38..., and "All (5)" with rows at Y 0 to 76.
        /// </summary>
        public void SetResult(Dictionary<string, List<string>> resultDic)
        {
            m_pnlTabs.ClearTabs();
            // clear m_languageDataDic
            m_languageDataDic.Clear();
            // contains rows for all languages
            List<Row> allRows = new List<Row>();
            // init points with zero
            Point allPoint = new Point(0, 0);
            // add tab dynamically
            foreach (KeyValuePair<string, List<string>> kvp in resultDic)
            {
                if (kvp.Value.Count != 0)
                {
                    // tab text (lanuagecode + number of results)
                    string tabText = kvp.Key + " (" + kvp.Value.Count.ToString() + ")";
                    // add tab for localization language
                    m_pnlTabs.AddTab(tabText);
                    // add language data in dic
                    m_languageDataDic.Add(tabText, new LanguageData());

                    // init tab point with zero again for each tab
                    Point tabPoint = new Point(0, 0);
                    // Two separate Row objects are made per file, so selection and scroll offsets
                    // in a language tab and in "All" don't affect each other.
                    foreach (string filePath in kvp.Value)
                    {
                        // set data to dictionary by tab text (language code)
                        m_languageDataDic[tabText].RowList.Add(new Row(tabPoint, m_pnlListView.Width, filePath, kvp.Key));
                        // adjust point for adding compare item
                        tabPoint.Y += ROW_HEIGHT;

                        // add all rows for all tab
                        allRows.Add(new Row(allPoint, m_pnlListView.Width, filePath, kvp.Key));
                        // adjust compare point for adding compare item
                        allPoint.Y += ROW_HEIGHT;
                    }
                }
            }

            // update "All" tab text
            string allTabText = "All (" + allRows.Count.ToString() + ")";
            // The "All" tab text and its data are set after the loop because its count is only
            // known once every language is added.
            m_pnlTabs.UpdateAllTabText(allTabText);

            LanguageData allData = new LanguageData();
            allData.RowList = allRows;
            // update "All" tab data
            m_languageDataDic.Add(allTabText, allData);
            m_pnlTabs.RefreshTabGroup();
            // check first tab
            m_pnlTabs.CheckFirstTab();
        }

        /// <summary>
        /// Returns the first selected row of the current tab, or null if none; a tab must already
        /// be checked for the lookup to find a key.
        /// </summary>
        private Row GetRowSelected()
        {
            foreach (Row row in m_languageDataDic[m_currentLanguage].RowList)
            {
                if (row.Selected)
                {
                    return row;
                }
            }

            return null;
        }

        /// <summary>
        /// Enter raises OpenAudioEditor and returns; Space raises PlaySound; both mark the key
        /// handled only when a row is selected, and other keys are left untouched.
        /// </summary>
        public void ProcessingKeyInput(KeyEventArgs e)
        {
            m_selectedRow = GetRowSelected();
            if (m_selectedRow != null)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (this.OpenAudioEditor != null)
                    {
                        this.OpenAudioEditor(this, string.Empty, m_selectedRow.FilePath, m_selectedRow.LanguageName);
                    }

                    e.Handled = true; // means that the key event is finished
                    return;
                }
                else if (e.KeyCode == Keys.Space)
                {
                    if (this.PlaySound != null)
                    {
                        this.PlaySound(this, string.Empty, m_selectedRow.FilePath, m_selectedRow.LanguageName);
                    }

                    e.Handled = true; // means that the key event is finished
                }
            }
        }

        /// <summary>
        /// Total height is row count times ROW_HEIGHT; e.g. 20 rows give 380, which exceeds a
        /// 275-pixel panel, so the bar is enabled with Maximum 380, a page of 275 and a step of 19,
        /// starting at the tab's saved value.
        /// </summary>
        public void UpdateVerticatlScrollBarSettings()
        {
            int totalHeight = 0;
            foreach (Row row in m_languageDataDic[m_currentLanguage].RowList)
            {
                totalHeight = totalHeight + row.Bounds.Height;
            }

            if (totalHeight > m_pnlListView.Height)
            {
                m_vScrollBar.Minimum = 0;
                m_vScrollBar.Maximum = totalHeight;
                m_vScrollBar.LargeChange = m_pnlListView.Height;
                m_vScrollBar.SmallChange = ROW_HEIGHT;
                m_vScrollBar.Value = m_languageDataDic[m_currentLanguage].ScrollBarValue;
                if (m_vScrollBar.Value > m_vScrollBar.Maximum)
                {
                    m_vScrollBar.SetMaximumValue();
                }
                m_vScrollBar.Value = m_vScrollBar.Value;

                m_vScrollBar.Enabled = true;
            }
            else
            {
                // When everything fits, rows are shifted back by the saved offset so the first row
                // returns to Y 0 before the offset is reset.
                foreach (Row row in m_languageDataDic[m_currentLanguage].RowList)
                {
                    row.Y = row.Y + m_languageDataDic[m_currentLanguage].ScrollBarValue;
                }
                m_languageDataDic[m_currentLanguage].ScrollBarValue = 0;
                m_vScrollBar.SmallChange = 0;
                m_vScrollBar.LargeChange = 0;
                m_vScrollBar.Value = 0;
                m_vScrollBar.Minimum = 0;
                m_vScrollBar.Maximum = 0;
                m_languageDataDic[m_currentLanguage].ScrollBarValue = 0; // necessary to restore scroll bar position when toggle localization language

                m_vScrollBar.Enabled = false;
            }
        }

        #region Events Handling

        /// <summary>
        /// tabText is the full tab label, matching the dictionary keys made in SetResult.
        /// </summary>
        private void m_pnlTabs_TabCheckedChanged(FindFileResultTabGroupPanel sender, string tabText)
        {
            // assign new localization language
            m_currentLanguage = tabText;
            // update scroll bar setting
            UpdateVerticatlScrollBarSettings();
            // refresh UI
            this.Refresh();
        }

        /// <summary>
        /// Skips rows entirely above the panel and stops at the first row starting below it; this
        /// relies on rows being in ascending Y order.
        /// </summary>
        private void m_pnlListView_Paint(object sender, PaintEventArgs e)
        {
            if (m_currentLanguage != null &&
                m_currentLanguage != string.Empty &&
                m_languageDataDic.ContainsKey(m_currentLanguage))
            {
                foreach (Row row in m_languageDataDic[m_currentLanguage].RowList)
                {
                    if (row.Bounds.Bottom >= 0)
                    {
                        if (row.Bounds.Top > this.m_pnlListView.Height)
                        {
                            return;
                        }
                        row.Draw(e.Graphics);
                    }
                }
            }
        }

        /// <summary>
        /// delta is the old value minus the new one; e.g. saved 0 and new 38 gives -38, moving
        /// every row up two rows' height.
        /// </summary>
        void m_vScrollBar_Scroll(object sender, EventArgs e)
        {
            int delta = m_languageDataDic[m_currentLanguage].ScrollBarValue - m_vScrollBar.Value;
            // for restoring
            m_languageDataDic[m_currentLanguage].ScrollBarValue = m_vScrollBar.Value;
            foreach (Row row in m_languageDataDic[m_currentLanguage].RowList)
            {
                row.Y = row.Y + delta;
            }

            this.Refresh();
        }

        /// <summary>
        /// Only changes the scroll bar's value; row positions change in the Scroll handler.
        /// </summary>
        private void m_pnlListView_MouseWheel(object sender, MouseEventArgs e)
        {
            if (m_vScrollBar.Enabled)
            {
                if (Math.Sign(e.Delta) == -1)
                {
                    m_vScrollBar.Value = m_vScrollBar.Value + m_vScrollBar.SmallChange;
                }
                else
                {
                    m_vScrollBar.Value = m_vScrollBar.Value - m_vScrollBar.SmallChange;
                }
            }
        }

        /// <summary>
        /// Every row's Selected flag is rewritten, so a click on empty space clears the selection
        /// and leaves m_selectedRow null.
        /// </summary>
        private void m_pnlListView_MouseClick(object sender, MouseEventArgs e)
        {
            this.m_vScrollBar.Focus();
            m_selectedRow = null;
            if (m_currentLanguage == null || !m_languageDataDic.ContainsKey(m_currentLanguage))
            {
                return;
            }
            // they might be duplicated as a row has been selected already
            foreach (Row row in m_languageDataDic[m_currentLanguage].RowList)
            {
                if (row.Bounds.Contains(e.Location))
                {
                    row.Selected = true;
                    m_selectedRow = row;
                }
                else
                {
                    row.Selected = false;
                }
            }

            this.Refresh();
        }

        /// <summary>
        /// Relies on m_selectedRow set by the MouseClick that precedes the double-click.
        /// </summary>
        private void m_pnlListView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (m_selectedRow != null)
            {
                // set reference file path, if a localized file has been selected
                string refFilePath = m_selectedRow.FilePath;
                // For a localized file, finds the reference path whose localized path for this
                // language equals the file; if none matches, or the row is already in the
                // reference language, the file's own path is passed as the reference.
                if (m_selectedRow.LanguageName != Globals.Project.SourceProject.ReferenceLanguage)
                {
                    foreach (string refPath in Globals.Project.SourceProject.GetReferencePaths())
                    {
                        if (m_selectedRow.FilePath == Globals.Project.SourceProject.GetLocalizedPath(refPath, m_selectedRow.LanguageName))
                        {
                            refFilePath = refPath;
                            break;
                        }
                    }
                }

                if (this.RowSelected != null)
                {
                    RowSelected(this, refFilePath, m_selectedRow.FilePath, m_selectedRow.LanguageName);
                }
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout of the tab strip, list panel and scroll bar; the bar starts disabled and its
        /// range is set later by UpdateVerticatlScrollBarSettings.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_vScrollBar = new AltoVScrollBar();
            this.m_pnlListView = new AltoDoubleBufferedPanel();
            this.m_pnlTabs = new FindFileResultTabGroupPanel();
            this.SuspendLayout();
            // 
            // m_vScrollBar
            // 
            this.m_vScrollBar.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Right)));
            this.m_vScrollBar.ArrowHoverColro = Color.FromArgb(161, 171, 183);
            this.m_vScrollBar.ArrowNormalColor = Color.FromArgb(113, 123, 135);
            this.m_vScrollBar.ArrowPressedColor = Color.FromArgb(217, 221, 226);
            this.m_vScrollBar.BackColor = Color.FromArgb(37, 51, 68);
            this.m_vScrollBar.Enabled = false;
            this.m_vScrollBar.LargeChange = 10;
            this.m_vScrollBar.Location = new Point(783, 22);
            this.m_vScrollBar.Margin = new Padding(0, 0, 3, 3);
            this.m_vScrollBar.Maximum = 100;
            this.m_vScrollBar.Minimum = 0;
            this.m_vScrollBar.MinimumThumbHeight = 1;
            this.m_vScrollBar.Name = "m_vScrollBar";
            this.m_vScrollBar.Size = new Size(10, 275);
            this.m_vScrollBar.SmallChange = 1;
            this.m_vScrollBar.TabIndex = 2;
            this.m_vScrollBar.TabStop = false;
            this.m_vScrollBar.ThumbMovedColor = Color.FromArgb(150, 160, 172);
            this.m_vScrollBar.ThumbNormalColor = Color.FromArgb(113, 123, 135);
            this.m_vScrollBar.TrackColor = Color.FromArgb(58, 73, 90);
            this.m_vScrollBar.Value = 0;
            // 
            // m_pnlListView
            // 
            this.m_pnlListView.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.m_pnlListView.BackColor = Color.FromArgb(37, 51, 68);
            this.m_pnlListView.Location = new Point(3, 22);
            this.m_pnlListView.Margin = new Padding(3, 0, 0, 3);
            this.m_pnlListView.Name = "m_pnlListView";
            this.m_pnlListView.Size = new Size(780, 275);
            this.m_pnlListView.TabIndex = 1;
            // 
            // m_pnlTabs
            // 
            this.m_pnlTabs.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.m_pnlTabs.Location = new Point(3, 3);
            this.m_pnlTabs.Margin = new Padding(3, 3, 3, 0);
            this.m_pnlTabs.MaximumSize = new Size(1000, ROW_HEIGHT);
            this.m_pnlTabs.MinimumSize = new Size(0, ROW_HEIGHT);
            this.m_pnlTabs.Name = "m_pnlTabs";
            this.m_pnlTabs.Size = new Size(790, ROW_HEIGHT);
            this.m_pnlTabs.TabIndex = 0;
            // 
            // FindFileResultPanel
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.m_vScrollBar);
            this.Controls.Add(this.m_pnlListView);
            this.Controls.Add(this.m_pnlTabs);
            this.DoubleBuffered = true;
            this.Name = "FindFileResultPanel";
            this.Size = new Size(796, 300);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
