/*
 * Lays out and paints the details view of a report: a vertical stack of per-language sections,
 * each holding one table per checked report category. Positions are fixed once in content
 * coordinates when a section is added. A section starts at the parent's running height and each
 * table starts at the section's running height. Drawing subtracts the scroll offset and skips
 * anything outside the visible window. While painting, rows and single-language file-name labels
 * hand their on-screen rectangles back through callbacks into dictionaries used for hit-testing
 * and selection. The label and language positions collected at build time let callers jump the
 * scroll position between headings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Alto.Controls
{
    public partial class AltoReportPanel : UserControl
    {
        /// <summary>
        /// Fonts are static, so every panel, section and table shares these instances; they are
        /// created once when the class is first used.
        /// </summary>
        private static Font m_s_languageLabelFont = new Font("Calibri", 15);
        private static Font m_s_headerLabelFont = new Font("Calibri", 15);
        private static Font m_s_rowFont = new Font("Calibri", 8);
        private static Font m_s_totalBiggerFont = new Font("Calibri", 24);
        private static Font m_s_totalFont = new Font("Calibri", 12);
        private static Font m_s_singleLanguageAnalysisMidAreaFont = new Font("Calibri", 16);
        private static Font m_s_singleLanguageAnalysisTableHeaderLabelFont = new Font("Calibri", 10);
        private static Font m_s_singleLanguageAnalysisHeaderLabelFont = new Font("Calibri", 12);
        /// <summary>
        /// Pixel heights shared by the layout code: the comparative language label (35), the table
        /// header (25), the single-language file-name label (20) and a single-language table cell
        /// (18).
        /// </summary>
        private static int m_s_languageLabelHeight = 35;
        private static int m_s_headerLabelHeight = 25;
        private static int m_s_singleLangeugeLabelHeight = 20;
        private static int m_s_singleLanguageTableCellHeight = 18;

        /// <summary>
        /// Base for a scrollable container of language sections. It owns the total content height
        /// and a flat list of heading positions that the skip methods step through.
        /// </summary>
        private abstract class ParentPanelBase
        {
            /// <summary>
            /// Width passed to every child Draw call, whatever the actual parent width is, so
            /// section and table columns are always laid out against 1000 pixels.
            /// </summary>
            protected const int PANEL_WIDTH = 1000;

            /// <summary>
            /// Total content height. Adding a section grows it by that section's height, so it
            /// always equals the bottom of the last section added.
            /// </summary>
            protected int m_height;

            /// <summary>
            /// Content-space y positions the view can jump to, in the order sections and tables
            /// were added.
            /// </summary>
            protected List<int> m_skipLabelPositionList;

            /// <summary>
            /// Cursor into m_skipLabelPositionList. It starts at 0 and the skip methods clamp it to
            /// the list's bounds.
            /// </summary>
            protected int m_skipLabelIndex;

            /// <summary>
            /// Sections in top-to-bottom order. Each one's Top is the parent height at the moment
            /// it was added.
            /// </summary>
            protected List<LanguagePanelBase> m_listLanguagePanel;

            public int Height
            {
                get
                {
                    return this.m_height;
                }
            }

            public ParentPanelBase()
            {
                this.m_height = 0;
                this.m_skipLabelPositionList = new List<int>();
                this.m_skipLabelIndex = 0;
            }

            /// <summary>
            /// Paints the visible part of the content. vScrollValue is the content y shown at the
            /// top of the control.
            /// </summary>
            public abstract void Draw(Graphics g, Size parentSize, int vScrollValue);

            /// <summary>
            /// Moves to the next heading and returns its y position, staying on the last entry at
            /// the end of the list. Needs at least one entry: with an empty list the index clamps
            /// to -1 and the lookup throws.
            /// </summary>
            public virtual int SkipNextLabel()
            {
                this.m_skipLabelIndex++;
                // Clamps rather than wraps, so calling this repeatedly at the end keeps returning
                // the last position.
                if (this.m_skipLabelIndex >= this.m_skipLabelPositionList.Count)
                {
                    this.m_skipLabelIndex = this.m_skipLabelPositionList.Count - 1;
                }
                return this.m_skipLabelPositionList[this.m_skipLabelIndex];
            }

            /// <summary>
            /// Mirror of SkipNextLabel: moves back one heading and stays on the first entry once
            /// index 0 is reached.
            /// </summary>
            public virtual int SkipPreviousLabel()
            {
                this.m_skipLabelIndex--;
                if (this.m_skipLabelIndex < 0)
                {
                    this.m_skipLabelIndex = 0;
                }
                return this.m_skipLabelPositionList[this.m_skipLabelIndex];
            }
        }

        /// <summary>
        /// Base for one language section. Top and Bottom are absolute content coordinates; the
        /// on-screen y is Top minus the scroll value.
        /// </summary>
        public abstract class LanguagePanelBase
        {
            protected const int BOTTOM_MARGIN = 30;

            /// <summary>
            /// Content y of the section's first pixel, fixed at construction.
            /// </summary>
            protected int m_top;

            /// <summary>
            /// Top plus Height, fixed at construction. Parents compare it against the visible
            /// window to cull sections.
            /// </summary>
            protected int m_bottom;

            protected int m_height;

            protected string m_languageName;

            public string LanguageName
            {
                get
                {
                    return this.m_languageName;
                }
            }

            public int Top
            {
                get
                {
                    return this.m_top;
                }
            }

            public int Bottom
            {
                get
                {
                    return this.m_bottom;
                }
            }

            public int Height
            {
                get
                {
                    return this.m_height;
                }
            }

            protected LanguagePanelBase()
            {
            }

            /// <summary>
            /// realTop and realBottom bound the visible window in content coordinates, so an
            /// implementation can skip children that lie wholly outside it.
            /// </summary>
            public abstract void Draw(Graphics g, int parentWidth, int vScrollValue, int realTop, int realBottom);

            /// <summary>
            /// Returns the section's height for a given width and top.
            /// </summary>
            public abstract int GetHeight(int parentWidth, int top);
        }

        /// <summary>
        /// Base for statistics-style sections that hold a bar chart and an error-file table. It
        /// supplies the shared language-name band drawing.
        /// </summary>
        public abstract class StatisticsLanguagePanelBase : LanguagePanelBase
        {
            protected const int INNER_PADDING = 40;

            protected CrossBarChart m_crossBarChart;

            protected ErrorFileAnalysisTable m_errorFileAnalysisTable;

            protected StatisticsLanguagePanelBase()
            {
            }

            /// <summary>
            /// Paints a full-width band, one language-label height tall, at the section's scrolled
            /// top and writes the language name over it.
            /// </summary>
            protected void DrawLabel(Graphics g, int parentWidth, int vScrollValue)
            {
                // Converts the stored content top into screen space by subtracting the scroll
                // value. For example, Top 400 with scroll 250 draws at y 150.
                Rectangle rect = new Rectangle(0, this.m_top - vScrollValue, parentWidth, m_s_languageLabelHeight);

                using (SolidBrush bgBrush = new SolidBrush(Colors.LanguageNameLabelBackground))
                {
                    g.FillRectangle(bgBrush, rect);
                }
                // Long names are cut with an ellipsis instead of wrapping, so the band keeps its
                // fixed height.
                TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter;

                TextRenderer.DrawText(g, this.m_languageName, m_s_languageLabelFont, rect, Colors.ReportForMonitorWhiteForeColor, flags);
            }
        }

        /// <summary>
        /// Base for a per-language pie chart. It holds the chart bounds and the file counts it
        /// shows.
        /// </summary>
        private abstract class PieChartBase
        {
            /// <summary>
            /// Chart bounds in content coordinates, compared directly with the visible window in
            /// CheckCanDrawing.
            /// </summary>
            protected Rectangle m_rect;

            protected Rectangle m_circleRect;

            protected string m_languageName;

            /// <summary>
            /// Number of files for this language, set by derived classes.
            /// </summary>
            protected uint m_fileNum;

            /// <summary>
            /// Count of files with at least one enabled check failing. GetNoOverlapErrorNum adds to
            /// it.
            /// </summary>
            protected uint m_errorFileNum;

            public virtual Rectangle Rect
            {
                get
                {
                    return this.m_rect;
                }
                set
                {
                    this.m_rect = value;
                }
            }

            public abstract void Draw(Graphics g, int vScrollValue, int realTop, int realBottom);

            /// <summary>
            /// True only when the chart overlaps the visible window vertically. Both comparisons
            /// are strict: a chart spanning 100..200 with the window at 200..800 gives Bottom 200
            /// &gt; 200 false, so it is not drawn.
            /// </summary>
            protected bool CheckCanDrawing(int realTop, int realBottom)
            {
                if (this.m_rect.Top < realBottom)
                {
                    if (this.m_rect.Bottom > realTop)
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }

            /// <summary>
            /// Counts each file of this language whose report fails at least one enabled
            /// comparative check. A file failing several checks is counted once because all
            /// conditions are OR-ed into a single test. The count is added to m_errorFileNum, not
            /// assigned, so calling this twice doubles the total unless the field is reset first.
            /// </summary>
            protected void GetNoOverlapErrorNum()
            {
                var fileSettings = Globals.Project.ComparativeAnalysisSettings.Files;
                var formatSettings = Globals.Project.ComparativeAnalysisSettings.Format;
                var levelSettings = Globals.Project.ComparativeAnalysisSettings.Level;
                var timingSettings = Globals.Project.ComparativeAnalysisSettings.Timing;
                var spectralSettings = Globals.Project.ComparativeAnalysisSettings.Spectral;

                // A language with no entry in the analysis report leaves the count unchanged.
                if (!Globals.Project.AnalysisReport.LanguageReports.ContainsKey(this.m_languageName))
                {
                    return;
                }
                foreach (var kvp in Globals.Project.AnalysisReport.LanguageReports[this.m_languageName].FileReports)
                {
                    // Only localized file reports carry the check flags read below; entries of any
                    // other type are skipped.
                    if (kvp.Value is Alto.Data.LocalizedFileReport)
                    {
                        var report = kvp.Value as Alto.Data.LocalizedFileReport;
                        // The same thirteen setting/flag pairs that the "No Error" branch of
                        // IsAddRow negates. A file counted here is therefore exactly a file left
                        // out of the "No Error" table.
                        if (fileSettings.CheckExtraFiles && report.Extra ||
                                    fileSettings.CheckMissingFiles && report.Missing ||
                                    formatSettings.CheckBitDepth && report.WrongBitDepth ||
                                    formatSettings.CheckChannels && report.WrongChannels ||
                                    formatSettings.CheckFileType && report.WrongFileType ||
                                    formatSettings.CheckSampleRate && report.WrongSampleRate ||
                                    levelSettings.CheckPeak && report.BadLevelPeak ||
                                    levelSettings.CheckLKFS && report.BadLevelAverage ||
                                    levelSettings.CheckLRA && report.BadLevelRange ||
                                    timingSettings.CheckDuration && report.BadDuration ||
                                    timingSettings.CheckPaddingIn && report.BadPaddingInDuration ||
                                    timingSettings.CheckPaddingOut && report.BadPaddingOutDuration ||
                                    spectralSettings.CheckCentroid && report.BadCentroid
                                    )
                        {
                            m_errorFileNum++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Base for one report table inside a section. It holds the table's content-space top,
        /// bottom and height and the report name that selects its header and rows.
        /// </summary>
        private abstract class DetailsTableBase
        {
            protected int m_top;

            protected int m_bottom;

            protected int m_height;

            protected string m_reportName;

            public int Top
            {
                get
                {
                    return this.m_top;
                }
            }

            public int Bottom
            {
                get
                {
                    return this.m_bottom;
                }
            }

            public int Height
            {
                get
                {
                    return this.m_height;
                }
            }

            protected DetailsTableBase()
            {
            }
        }

        /// <summary>
        /// Container for details sections. Besides layout and culling, it keeps the hit-test maps
        /// filled during drawing and the current row and file-name selection.
        /// </summary>
        private class DetailsParentPanel : ParentPanelBase
        {
            /// <summary>
            /// Top of each section, in insertion order. These are the targets of SkipNextLanguage
            /// and SkipPreviousLanguage.
            /// </summary>
            private List<int> m_skipLanguagePositionList;

            private int m_skipLanguageIndex;

            /// <summary>
            /// Screen rectangle of each drawn row, mapped to that row. Rows register themselves
            /// through the GetRowData callback while drawing, so the map only holds rows that have
            /// been drawn at least once.
            /// </summary>
            private Dictionary<Rectangle, DetailsTableItem> m_dicSelectableRow;

            private DetailsTableItem m_selectedRow;

            /// <summary>
            /// Screen rectangle of each single-language file-name label, filled by
            /// dlp_GetFileNameArea during drawing.
            /// </summary>
            private Dictionary<Rectangle, DetailsLanguagePanel> m_dicFileNameArea;

            private DetailsLanguagePanel m_selectedFileNameArea;

            public Dictionary<Rectangle, DetailsTableItem> SelectableRows
            {
                get
                {
                    return this.m_dicSelectableRow;
                }
                set
                {
                    this.m_dicSelectableRow = value;
                }
            }

            public DetailsTableItem SelectedRow
            {
                get
                {
                    return this.m_selectedRow;
                }
            }

            public Alto.Controls.AltoReportPanel.Kinds Kind
            {
                get;
                set;
            }

            public Dictionary<Rectangle, DetailsLanguagePanel> SelectableFileNameAreas
            {
                get
                {
                    return this.m_dicFileNameArea;
                }
                set
                {
                    this.m_dicFileNameArea = value;
                }
            }

            public DetailsLanguagePanel SelectedFileNameArea
            {
                get
                {
                    return this.m_selectedFileNameArea;
                }
            }

            /// <summary>
            /// Starts with height 0, so the first section added gets Top 0. Kind is stored so every
            /// section and table built later uses the same layout.
            /// </summary>
            public DetailsParentPanel(Kinds kind) : base()
            {
                this.m_listLanguagePanel = new List<LanguagePanelBase>();

                this.m_skipLanguagePositionList = new List<int>();
                this.m_skipLanguageIndex = 0;

                this.m_dicSelectableRow = new Dictionary<Rectangle, DetailsTableItem>();
                this.m_dicFileNameArea = new Dictionary<Rectangle, DetailsLanguagePanel>();
                this.Kind = kind;
            }

            /// <summary>
            /// Culls sections against the window [vScrollValue, vScrollValue + parent height] and
            /// draws the rest with the fixed 1000-pixel width.
            /// </summary>
            public override void Draw(Graphics g, Size parentSize, int vScrollValue)
            {
                // A negative scroll offset is treated as 0, so content never draws below its
                // natural position.
                if (vScrollValue < 0)
                {
                    vScrollValue = 0;
                }
                // alphaDigit and bravoDigit are the top and bottom of the visible window in
                // content coordinates.
                int alphaDigit = vScrollValue;
                int bravoDigit = vScrollValue + parentSize.Height;
                foreach (LanguagePanelBase panel in this.m_listLanguagePanel)
                {
                    // A section is drawn only if it overlaps the window by more than 5 pixels at
                    // either end. With scroll 100 and height 600 (window 100..700), a section
                    // whose Top is 695 overlaps by 5, so it is skipped.
                    if (panel.Top < bravoDigit && bravoDigit - panel.Top > 5 && panel.Bottom > alphaDigit && panel.Bottom - alphaDigit > 5)
                    {
                        // The window bounds are passed on so the section can cull its own tables.
                        panel.Draw(g, PANEL_WIDTH, vScrollValue, alphaDigit, bravoDigit);
                    }
                }
            }

            /// <summary>
            /// Same stepping as the base version. In addition, when the new position is a section
            /// top, the language cursor is moved to that section, keeping label and language
            /// navigation in step.
            /// </summary>
            public override int SkipNextLabel()
            {
                this.m_skipLabelIndex++;
                if (this.m_skipLabelIndex >= this.m_skipLabelPositionList.Count)
                {
                    this.m_skipLabelIndex = this.m_skipLabelPositionList.Count - 1;
                }
                // Positions that are table tops or table bottoms are not in the language list, so
                // on those the language cursor stays where it was.
                if (this.m_skipLanguagePositionList.Contains(this.m_skipLabelPositionList[this.m_skipLabelIndex]))
                {
                    this.m_skipLanguageIndex = this.m_skipLanguagePositionList.IndexOf(this.m_skipLabelPositionList[this.m_skipLabelIndex]);
                }
                return this.m_skipLabelPositionList[this.m_skipLabelIndex];
            }

            /// <summary>
            /// Backward counterpart of SkipNextLabel, with the same language-cursor
            /// synchronisation.
            /// </summary>
            public override int SkipPreviousLabel()
            {
                this.m_skipLabelIndex--;
                if (this.m_skipLabelIndex < 0)
                {
                    this.m_skipLabelIndex = 0;
                }
                if (this.m_skipLanguagePositionList.Contains(this.m_skipLabelPositionList[this.m_skipLabelIndex]))
                {
                    this.m_skipLanguageIndex = this.m_skipLanguagePositionList.IndexOf(this.m_skipLabelPositionList[this.m_skipLabelIndex]);
                }
                return this.m_skipLabelPositionList[this.m_skipLabelIndex];
            }

            /// <summary>
            /// Appends a section below everything added so far. The section is built at the current
            /// height, and the height then grows by the section's height, so sections never
            /// overlap.
            /// </summary>
            public void AddLanguage(string languageName, List<string> checkedReprots)
            {
                // GetRowData is passed down to every table so that drawn rows report their
                // rectangles into m_dicSelectableRow.
                DetailsLanguagePanel languagePanel = new DetailsLanguagePanel(this.Kind, languageName, checkedReprots, this.m_height, new GetRowDataEventHandler(this.GetRowData));
                this.m_listLanguagePanel.Add(languagePanel);
                this.m_height += languagePanel.Height;
                // The section's positions (its top, each table top, and the last table's bottom)
                // are added to the flat label list in order.
                this.m_skipLabelPositionList.AddRange(languagePanel.SkipPositionList);
                // The section top is also stored in the language list, so it is in both lists and
                // the language skip methods can find it again with IndexOf.
                this.m_skipLanguagePositionList.Add(languagePanel.Top);
                // Only single-language sections draw a clickable file-name label, so only they are
                // wired to record its rectangle.
                if (this.Kind == Kinds.SingleLanguage)
                {
                    languagePanel.GetFileNameArea += new GetSingleLanguageProjectFileNameAreaDataEventHandler(this.dlp_GetFileNameArea);
                }
            }

            /// <summary>
            /// Variant that builds a section holding only the "Files" table, always with the
            /// comparative label height and margins, and with no file-name hit area.
            /// </summary>
            public void AddLanguage(string languageName)
            {
                DetailsLanguagePanel languagePanel = new DetailsLanguagePanel(this.Kind, languageName, this.m_height, new GetRowDataEventHandler(this.GetRowData));
                this.m_listLanguagePanel.Add(languagePanel);
                this.m_height += languagePanel.Height;
                this.m_skipLabelPositionList.AddRange(languagePanel.SkipPositionList);
                this.m_skipLanguagePositionList.Add(languagePanel.Top);
            }

            /// <summary>
            /// Moves to the next section top, staying on the last one at the end. It then points
            /// the label cursor at the same position so label skipping continues from this section.
            /// </summary>
            public int SkipNextLanguage()
            {
                this.m_skipLanguageIndex++;
                if (this.m_skipLanguageIndex >= this.m_skipLanguagePositionList.Count)
                {
                    this.m_skipLanguageIndex = this.m_skipLanguagePositionList.Count - 1;
                }
                // IndexOf returns the first match. A section top can't equal one of its own table
                // tops, because tables start at least one label height below it.
                this.m_skipLabelIndex = this.m_skipLabelPositionList.IndexOf(this.m_skipLanguagePositionList[this.m_skipLanguageIndex]);

                return this.m_skipLanguagePositionList[this.m_skipLanguageIndex];
            }

            /// <summary>
            /// Moves to the previous section, stopping at the first. Like SkipNextLanguage, it
            /// needs at least one section to have been added.
            /// </summary>
            public int SkipPreviousLanguage()
            {
                this.m_skipLanguageIndex--;
                // Catches index -1 after the decrement and clamps it back to 0.
                if (this.m_skipLanguageIndex <= -1)
                {
                    this.m_skipLanguageIndex = 0;
                }
                this.m_skipLabelIndex = this.m_skipLabelPositionList.IndexOf(this.m_skipLanguagePositionList[this.m_skipLanguageIndex]);

                return this.m_skipLanguagePositionList[this.m_skipLanguageIndex];
            }

            /// <summary>
            /// Makes row the single selected row. The previously selected row, if any, has its flag
            /// cleared first, so at most one row is marked selected through this method.
            /// </summary>
            public void SetSelectedRow(DetailsTableItem row)
            {
                // The first call has no previous row to clear, hence the two branches.
                if (this.m_selectedRow != null)
                {
                    this.m_selectedRow.Seleceted = false;
                    this.m_selectedRow = row;
                    this.m_selectedRow.Seleceted = true;
                }
                else
                {
                    this.m_selectedRow = row;
                    this.m_selectedRow.Seleceted = true;
                }
            }

            /// <summary>
            /// Same single-selection rule as SetSelectedRow, applied to single-language file-name
            /// labels.
            /// </summary>
            public void SetSelectedFileName(DetailsLanguagePanel fileNameArea)
            {
                if (this.m_selectedFileNameArea != null)
                {
                    this.m_selectedFileNameArea.Selected = false;
                    this.m_selectedFileNameArea = fileNameArea;
                    this.m_selectedFileNameArea.Selected = true;

                }
                else
                {
                    this.m_selectedFileNameArea = fileNameArea;
                    this.m_selectedFileNameArea.Selected = true;
                }
            }

            /// <summary>
            /// Callback from tables while they draw. The first row registered for a given rectangle
            /// keeps it: adding a duplicate key throws, and the exception is swallowed here, so
            /// redrawing at the same scroll position does not change the map.
            /// </summary>
            private void GetRowData(DetailsTableItem row, Rectangle rect)
            {
                try
                {
                    // Keys are screen rectangles that include the scroll offset, so drawing the
                    // same row at a new scroll value adds another entry rather than replacing the
                    // old one.
                    this.m_dicSelectableRow.Add(rect, row);
                }
                catch (Exception)
                {
                }
            }

            /// <summary>
            /// Records a single-language file-name label's drawn rectangle. Duplicates are ignored
            /// the same way as in GetRowData.
            /// </summary>
            private void dlp_GetFileNameArea(DetailsLanguagePanel panel, Rectangle rect)
            {
                try
                {
                    this.m_dicFileNameArea.Add(rect, panel);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// One language (or, for single-language analysis, one file) section: a name label followed
        /// by the report tables that have rows. Its height and every child position are fixed in
        /// the constructor.
        /// </summary>
        private class DetailsLanguagePanel : LanguagePanelBase
        {
            /// <summary>
            /// Raised from Draw with the file-name label's screen rectangle. It is only raised for
            /// single-language sections.
            /// </summary>
            public event GetSingleLanguageProjectFileNameAreaDataEventHandler GetFileNameArea;

            private const int INNER_PADDING = 20;

            /// <summary>
            /// Bottom padding for single-language sections. Draw also uses this value as the left x
            /// of the table separator lines.
            /// </summary>
            private const int MARGIN_BOTTOM_FOR_SINGLE_LANGUAGE_ANALYSIS = 10;

            /// <summary>
            /// Tables kept for drawing, in stacking order. Only tables with at least one row are
            /// added.
            /// </summary>
            private List<DetailsReportTable> m_reportPanelList;

            private bool m_bSelected;

            /// <summary>
            /// Built fresh on each read: the section top, then each table top, then the last
            /// table's bottom when there is at least one table. For a section at 0 with tables at
            /// 55 and 125 ending at 220, the result is 0, 55, 125, 220.
            /// </summary>
            public List<int> SkipPositionList
            {
                get
                {
                    List<int> list = new List<int>();
                    list.Add(this.m_top);
                    // Tables were stacked in list order, so this projection is already sorted
                    // ascending.
                    IEnumerable<int> enumerable = from frp in this.m_reportPanelList select frp.Top;
                    list.AddRange(enumerable.ToList<int>());
                    // A section with no tables contributes only its own top.
                    if (this.m_reportPanelList.Count != 0)
                    {
                        list.Add(this.m_reportPanelList.Last<DetailsReportTable>().Bottom);
                    }
                    return list;
                }
            }

            public Alto.Controls.AltoReportPanel.Kinds Kind
            {
                get;
                set;
            }

            public Boolean Selected
            {
                get
                {
                    return this.m_bSelected;
                }
                set
                {
                    this.m_bSelected = value;
                }
            }

            /// <summary>
            /// Stacks the tables for each checked report name under the name label and totals the
            /// height. Comparative sections start at 35 + 20 = 55 and single-language ones at 20.
            /// For example, a comparative section with tables 70 and 95 tall ends up 55 + 70 + 95 +
            /// 30 = 250 high.
            /// </summary>
            public DetailsLanguagePanel(Kinds kind, string languageName, List<string> checkReports, int top, GetRowDataEventHandler getRowData)
            {
                this.Kind = kind;
                this.m_languageName = languageName;
                this.m_top = top;
                // The starting height is the space taken by the label and its padding; the first
                // table begins right below it.
                if (this.Kind == Alto.Controls.AltoReportPanel.Kinds.Comparative)
                {
                    this.m_height = AltoReportPanel.m_s_languageLabelHeight + DetailsLanguagePanel.INNER_PADDING;
                }
                else if (this.Kind == Alto.Controls.AltoReportPanel.Kinds.SingleLanguage)
                {
                    this.m_height = AltoReportPanel.m_s_singleLangeugeLabelHeight;
                }
                this.m_reportPanelList = new List<DetailsReportTable>();
                foreach (string reportName in checkReports)
                {
                    // Each table's top is the section top plus the height accumulated so far, so
                    // it sits directly under the previous kept table.
                    DetailsReportTable drp = new DetailsReportTable(this.Kind, reportName, this.m_height + top, this.m_languageName, getRowData);
                    // A table with no rows is left out and adds no height, so the next table takes
                    // its place.
                    if (drp.NumberOfRows != 0)
                    {
                        this.m_reportPanelList.Add(drp);
                        this.m_height += drp.Height;
                    }

                    // This test runs inside the loop. For a missing single-language file,
                    // processing stops after the first report name, and the height is rebuilt from
                    // the label plus whatever tables remain.
                    if (this.Kind == Kinds.SingleLanguage &&
                        Globals.Project.SingleLanguageAnalysisReport.FileReports[this.m_languageName].Missing)
                    {
                        // Keeps only a table whose report name is "Files"; every other kept table
                        // is discarded.
                        this.m_reportPanelList.RemoveAll(drt => drt.ReportName != "Files");
                        this.m_height = AltoReportPanel.m_s_singleLangeugeLabelHeight;

                        foreach (var item in this.m_reportPanelList)
                        {
                            this.m_height += item.Height;
                        }

                        // The remaining report names are not processed, so no further tables are
                        // added for a missing file.
                        break;
                    }
                }
                // Bottom spacing: 30 pixels after comparative sections and 10 after
                // single-language ones.
                if (this.Kind == Alto.Controls.AltoReportPanel.Kinds.Comparative)
                {
                    this.m_height += 30;
                }
                else if (this.Kind == Alto.Controls.AltoReportPanel.Kinds.SingleLanguage)
                {
                    this.m_height += MARGIN_BOTTOM_FOR_SINGLE_LANGUAGE_ANALYSIS;
                }
                // Fixed here, so Bottom no longer changes after construction.
                this.m_bottom = this.m_top + this.m_height;
            }

            /// <summary>
            /// Builds a section with only the "Files" table, using the comparative
            /// label-plus-padding start height and the 30-pixel bottom spacing whatever the Kind
            /// is.
            /// </summary>
            public DetailsLanguagePanel(Kinds kind, string languageName, int top, GetRowDataEventHandler getRowData)
            {
                this.Kind = kind;
                this.m_languageName = languageName;
                this.m_top = top;
                this.m_height = AltoReportPanel.m_s_languageLabelHeight + DetailsLanguagePanel.INNER_PADDING;
                this.m_reportPanelList = new List<DetailsReportTable>();

                // Placed directly under the 55-pixel label area, like the first table in the main
                // constructor.
                DetailsReportTable drp = new DetailsReportTable(this.Kind, "Files", this.m_height + top, this.m_languageName, getRowData);
                if (drp.NumberOfRows != 0)
                {
                    this.m_reportPanelList.Add(drp);
                    this.m_height += drp.Height;
                }

                // The bottom spacing is added even when the table had no rows, so an empty section
                // is 85 pixels tall.
                this.m_height += 30;

                this.m_bottom = this.m_top + this.m_height;
            }

            /// <summary>
            /// Draws the name label, reports its hit area for single-language sections, then draws
            /// the tables that overlap the window. It also maintains the shared table counter
            /// during the loop.
            /// </summary>
            public override void Draw(Graphics g, int parentWidth, int vScrollValue, int realTop, int realBottom)
            {
                // The label starts comparative-sized; single-language sections shrink it to 20
                // pixels below.
                Rectangle languageNameLabelRect = new Rectangle(0, this.m_top - vScrollValue, parentWidth, AltoReportPanel.m_s_languageLabelHeight);

                // Single-language labels use the shorter height, which matches the 20-pixel start
                // height used in the constructor.
                if (this.Kind == Kinds.SingleLanguage)
                {
                    languageNameLabelRect.Height = AltoReportPanel.m_s_singleLangeugeLabelHeight;
                }

                // Only comparative sections get the coloured background band.
                if (this.Kind == Kinds.Comparative)
                {
                    using (SolidBrush bgBrush = new SolidBrush(Colors.LanguageNameLabelBackground))
                    {
                        g.FillRectangle(bgBrush, languageNameLabelRect);
                    }
                }

                // Single-language labels are highlighted when selected, then drawn with an icon
                // slice followed by the name.
                if (this.Kind == Kinds.SingleLanguage)
                {
                    if (this.m_bSelected)
                    {
                        using (SolidBrush selectedBrush = new SolidBrush(Colors.RowSelectedBackground))
                        {
                            g.FillRectangle(selectedBrush, languageNameLabelRect);
                        }
                    }

                    // A 3-pixel indent before the icon.
                    languageNameLabelRect.X += 3;

                    // Copies a strip 14 pixels wide starting at x 19 of the icon image, at the
                    // image's full height.
                    Rectangle srcRect = new Rectangle(19, 0, 14, Alto.Properties.Resources.ARPDetailFileIcon.Height);

                    // The icon is drawn 2 pixels above the label's top edge, at its natural size.
                    Rectangle drect = new Rectangle(languageNameLabelRect.X, languageNameLabelRect.Y - 2, srcRect.Width, srcRect.Height);

                    g.DrawImage(Alto.Properties.Resources.ARPDetailFileIcon, drect, srcRect, GraphicsUnit.Pixel);

                    // Moves the text start past the icon, so the name begins 3 + 14 = 17 pixels
                    // from the left edge.
                    languageNameLabelRect.X += srcRect.Width;
                }

                // Comparative labels use the 15-point font and single-language labels the 12-point
                // font. Both are vertically centred in their band and cut with an ellipsis.
                TextRenderer.DrawText(g,
                    this.m_languageName,
                    (this.Kind == Kinds.Comparative) ? m_s_languageLabelFont : m_s_singleLanguageAnalysisHeaderLabelFont,
                    languageNameLabelRect,
                    Colors.ReportForMonitorWhiteForeColor,
                    TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter);

                // The rectangle passed here has already been shifted past the icon, so the
                // registered hit area starts at the text.
                if (this.Kind == Kinds.SingleLanguage)
                {
                    if (this.GetFileNameArea != null)
                    {
                        this.GetFileNameArea(this, languageNameLabelRect);
                    }
                }

                // Tables are culled with a strict overlap test against the window passed in by the
                // parent.
                foreach (DetailsReportTable panel in this.m_reportPanelList)
                {
                    if (panel.Top < realBottom && panel.Bottom > realTop)
                    {
                        panel.Draw(g, parentWidth, vScrollValue, realTop, realBottom);

                        // In single-language sections, a horizontal rule is drawn above the first
                        // table and below the last one, from x 10 to the right edge.
                        if (this.Kind == Alto.Controls.AltoReportPanel.Kinds.SingleLanguage)
                        {
                            if (this.m_reportPanelList.First().Equals(panel))
                            {
                                // The line is drawn at the table's top converted to screen space,
                                // matching the table's own header position.
                                g.DrawLine(Pens.Black,
                                    MARGIN_BOTTOM_FOR_SINGLE_LANGUAGE_ANALYSIS, panel.Top - vScrollValue,
                                    parentWidth - 1, panel.Top - vScrollValue);
                            }
                            if (this.m_reportPanelList.Last().Equals(panel))
                            {
                                g.DrawLine(Pens.Black,
                                    MARGIN_BOTTOM_FOR_SINGLE_LANGUAGE_ANALYSIS, panel.Bottom - vScrollValue,
                                    parentWidth - 1, panel.Bottom - vScrollValue);
                            }
                        }
                    }
                    // Incremented for every table, drawn or not, so while a table's Draw runs the
                    // counter equals that table's index in this section (0 for the first).
                    DetailsReportTable.CountForSingleLanguageAnalysis++;
                }

                // Reset after each section, so the count starts at 0 again for the next section
                // drawn.
                DetailsReportTable.CountForSingleLanguageAnalysis = 0;
            }

            /// <summary>
            /// Returns the height fixed in the constructor; both arguments are ignored.
            /// </summary>
            public override int GetHeight(int parentWidth, int top)
            {
                return this.m_height;
            }
        }

        private partial class DetailsReportTable : DetailsTableBase
        {
            /// <summary>
            /// Left inset of every table from the section's left edge.
            /// </summary>
            public const int OFFSET_X = 10;

            /// <summary>
            /// Space added below a comparative table's rows.
            /// </summary>
            private const int BOTTOM_HEIGHT = 20;

            /// <summary>
            /// Rows held by this table; NumberOfRows reports its count and sections drop tables
            /// where it is 0.
            /// </summary>
            private List<DetailsTableItem> m_rowList;

            /// <summary>
            /// Static counter shared by all tables. DetailsLanguagePanel.Draw sets it so that
            /// during each table's Draw it holds the table's position within its section.
            /// </summary>
            public static int CountForSingleLanguageAnalysis;

            public string ReportName
            {
                get
                {
                    return this.m_reportName;
                }
            }

            public int NumberOfRows
            {
                get
                {
                    return this.m_rowList.Count;
                }
            }

            public Alto.Controls.AltoReportPanel.Kinds Kind
            {
                get;
                set;
            }

            /// <summary>
            /// Builds the rows for one report category and fixes the table's height and bottom. The
            /// row builders run before m_bottom is set, so the bottom includes whatever height they
            /// contribute.
            /// </summary>
            public DetailsReportTable(Kinds kind, string reportName, int top, string languageName, GetRowDataEventHandler getRowData)
                : base()
            {
                this.Kind = kind;
                this.m_reportName = reportName;
                this.m_top = top;

                // Comparative tables start with the 25-pixel header and get the 20-pixel bottom
                // margin after the rows.
                if (this.Kind == Alto.Controls.AltoReportPanel.Kinds.Comparative)
                {
                    this.m_height = AltoReportPanel.m_s_headerLabelHeight;

                    // The reference language uses the row builder without language and report
                    // arguments; every other language is built by name.
                    if (Globals.Project.SourceProject.ReferenceLanguage == languageName)
                    {
                        this.GetRowList(getRowData);
                    }
                    else
                    {
                        this.GetRowList(languageName, reportName, getRowData);
                    }

                    // Added after the rows are built, so the margin always sits below the last
                    // row.
                    this.m_height += BOTTOM_HEIGHT;
                }

                else if (this.Kind == Alto.Controls.AltoReportPanel.Kinds.SingleLanguage)
                {
                    // Single-language tables start at one 18-pixel cell and add no bottom margin.
                    this.m_height = AltoReportPanel.m_s_singleLanguageTableCellHeight;
                    this.GetRowListForSingleLanguage(languageName, reportName, getRowData);
                }

                // Bottom is final here; sections use it for stacking, culling and the skip list.
                this.m_bottom = this.m_top + this.m_height;
            }

            /// <summary>
            /// Draws this table at its scrolled position. Comparative tables pick a header style by
            /// report name; single-language tables draw a cell-height header framed by vertical
            /// borders.
            /// </summary>
            public void Draw(Graphics g, int parentWidth, int vScrollValue, int realTop, int realBottom)
            {
                // Header band inset by OFFSET_X and one header height tall, at the scrolled top.
                Rectangle rect = new Rectangle(OFFSET_X, this.m_top - vScrollValue, parentWidth - OFFSET_X, AltoReportPanel.m_s_headerLabelHeight);

                Rectangle rect1 = new Rectangle(rect.X, rect.Y, (int)(rect.Width * 0.35f), rect.Height);
                Rectangle rect2 = new Rectangle(rect1.Right, rect.Y, (int)(rect.Width * 0.20f), rect.Height);
                Rectangle rect3 = new Rectangle(rect2.Right, rect.Y, (int)(rect.Width * 0.15f), rect.Height);
                Rectangle rect4 = new Rectangle(rect3.Right, rect.Y, (int)(rect.Width * 0.15f), rect.Height);
                Rectangle rect5 = new Rectangle(rect4.Right, rect.Y, (int)(rect.Width * 0.15f), rect.Height);

                // The header drawers receive the window bounds along with the rectangle.
                if (this.Kind == Alto.Controls.AltoReportPanel.Kinds.Comparative)
                {
                    // "Files", "Format" and "No Error" each have their own drawer and return right
                    // after it; any other name falls through to the generic DrawHeader.
                    if (this.m_reportName == "Files")
                    {
                        DrawFilesHeader(g, rect, realTop, realBottom, vScrollValue);
                        return;
                    }
                    else if (this.m_reportName == "Format")
                    {
                        DrawFormatHeader(g, rect, realTop, realBottom, vScrollValue);
                        return;
                    }
                    else if (this.m_reportName == "No Error")
                    {
                        DrawHeaderOnlyFileName(g, rect, realTop, realBottom, vScrollValue);
                        return;
                    }
                    DrawHeader(g, rect, realTop, realBottom, vScrollValue);
                }
                else if (this.Kind == Alto.Controls.AltoReportPanel.Kinds.SingleLanguage)
                {
                    // The band is shrunk to the 18-pixel single-language cell height before
                    // drawing.
                    rect.Height = m_s_singleLanguageTableCellHeight;
                    DrawHeaderForSingleLanguageAnalysis(g, rect, realTop, realBottom, vScrollValue);

                    // Left and right borders of the header cell. The right one is drawn at Right -
                    // 1 so it stays inside the rectangle.
                    g.DrawLine(Pens.Black, rect.Left, rect.Top, rect.Left, rect.Bottom);
                    g.DrawLine(Pens.Black, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom);
                }
            }

            /// <summary>
            /// Decides whether a file's report belongs in the named comparative table. A category
            /// matches when any enabled check in that category failed for the file.
            /// </summary>
            private bool IsAddRow(string reportName,
                Alto.Data.LocalizedFileReport report)
            {
                var fileSettings = Globals.Project.ComparativeAnalysisSettings.Files;
                var formatSettings = Globals.Project.ComparativeAnalysisSettings.Format;
                var levelSettings = Globals.Project.ComparativeAnalysisSettings.Level;
                var timingSettings = Globals.Project.ComparativeAnalysisSettings.Timing;
                var spectralSettings = Globals.Project.ComparativeAnalysisSettings.Spectral;

                bool flag = false;
                // For example, a file with WrongSampleRate set, while CheckSampleRate is enabled,
                // is added to "Format". If CheckSampleRate is disabled, the same file is not added
                // there.
                switch (reportName)
                {
                    case "Files":
                        if ((fileSettings.CheckExtraFiles && report.Extra) || (fileSettings.CheckMissingFiles && report.Missing))
                        {
                            flag = true;
                        }
                        break;
                    case "Format":
                        if (formatSettings.CheckBitDepth && report.WrongBitDepth ||
                            formatSettings.CheckChannels && report.WrongChannels ||
                            formatSettings.CheckFileType && report.WrongFileType ||
                            formatSettings.CheckSampleRate && report.WrongSampleRate)
                        {
                            flag = true;
                        }
                        break;
                    case "Level":
                        if ((levelSettings.CheckPeak && report.BadLevelPeak) ||
                            (levelSettings.CheckLKFS && report.BadLevelAverage) ||
                            (levelSettings.CheckLRA && report.BadLevelRange))
                        {
                            flag = true;
                        }
                        break;
                    case "Timing":
                        if ((timingSettings.CheckDuration && report.BadDuration) ||
                            (timingSettings.CheckPaddingIn && report.BadPaddingInDuration) ||
                            (timingSettings.CheckPaddingOut && report.BadPaddingOutDuration))
                        {
                            flag = true;
                        }
                        break;
                    case "Spectral":
                        if (spectralSettings.CheckCentroid && report.BadCentroid)
                        {
                            flag = true;
                        }
                        break;
                    // "No Error" takes only files that fail none of the thirteen enabled checks
                    // across all categories, so it never shares a file with any failing-category
                    // table.
                    case "No Error":
                        if (!(fileSettings.CheckExtraFiles && report.Extra ||
                            fileSettings.CheckMissingFiles && report.Missing ||
                            formatSettings.CheckBitDepth && report.WrongBitDepth ||
                            formatSettings.CheckChannels && report.WrongChannels ||
                            formatSettings.CheckFileType && report.WrongFileType ||
                            formatSettings.CheckSampleRate && report.WrongSampleRate ||
                            levelSettings.CheckPeak && report.BadLevelPeak ||
                            levelSettings.CheckLKFS && report.BadLevelAverage ||
                            levelSettings.CheckLRA && report.BadLevelRange ||
                            timingSettings.CheckDuration && report.BadDuration ||
                            timingSettings.CheckPaddingIn && report.BadPaddingInDuration ||
                            timingSettings.CheckPaddingOut && report.BadPaddingOutDuration ||
                            spectralSettings.CheckCentroid && report.BadCentroid))
                        {
                            flag = true;
                        }
                        break;
                    // Unrecognised report names get no rows.
                    default:
                        break;
                }
                return flag;
            }

            /// <summary>
            /// Single-language version. It looks only at the settings, not at a file: a category is
            /// shown when any of its checks is enabled.
            /// </summary>
            private bool IsAddRowForSingleLanguage(string reportName)
            {
                var formatSettings = Globals.Project.SingleLanguageAnalysisSettings.Format;
                var levelSettings = Globals.Project.SingleLanguageAnalysisSettings.Level;
                var timingSettings = Globals.Project.SingleLanguageAnalysisSettings.Timing;
                var spectralSettings = Globals.Project.SingleLanguageAnalysisSettings.Spectral;

                bool flag = false;
                // "Files" has no case here, so it always returns false.
                switch (reportName)
                {
                    case "Format":
                        if (formatSettings.CheckBitDepth || formatSettings.CheckChannels || formatSettings.CheckFileType || formatSettings.CheckSampleRate)
                        {
                            flag = true;
                        }
                        break;
                    case "Level":
                        if (levelSettings.CheckLKFS || levelSettings.CheckLRA || levelSettings.CheckPeak)
                        {
                            flag = true;
                        }
                        break;
                    case "Timing":
                        if (timingSettings.CheckDuration || timingSettings.CheckPaddingIn || timingSettings.CheckPaddingOut)
                        {
                            flag = true;
                        }
                        break;
                    case "Spectral":
                        if (spectralSettings.CheckCentroid)
                        {
                            flag = true;
                        }
                        break;
                    // Any other report name yields false, so that table gets no rows.
                    default:
                        break;
                }
                return flag;
            }
        }
    }
}
