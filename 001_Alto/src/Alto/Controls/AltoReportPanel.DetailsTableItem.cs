/*
 * Builds and paints the rows of a scrollable details table inside the report panel.
 * DetailsReportTable gathers rows from the project's analysis reports into m_rowList. Each
 * DetailsTableItem gets a top equal to the table's top plus the height gathered so far, so rows
 * stack in ascending order with no gaps. The header-drawing methods lay out column rectangles as
 * fractions of the table width, paint the header, and hand those rectangles to each visible row.
 * The row moves them to its own scrolled position and draws one BASE_HEIGHT line per error detail.
 * A row list must be built before any header method runs, since all of them iterate m_rowList and
 * the edge methods read its last row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Alto.Data;
using Alto.Controls;
using System.IO;

namespace Alto.Controls
{
    public partial class AltoReportPanel : UserControl
    {
        #region DetailsTableItem

        private partial class DetailsTableItem : DetailsTableBase
        {
            /// <summary>
            /// Raised by each Draw method with the row's scrolled, full-height base rectangle just
            /// before the background is painted. The table attaches its handler when it creates the
            /// row.
            /// </summary>
            public event GetRowDataEventHandler GetRowData;

            /// <summary>
            /// Height in pixels of one text line; each error detail takes one such line, and the
            /// missing-file row is exactly one line high.
            /// </summary>
            private const int BASE_HEIGHT = 25;

            /// <summary>
            /// Position of the row among the rows added to its table, counted from 0 by the table's
            /// row builders.
            /// </summary>
            private int m_index;
            /// <summary>
            /// Selection flag read and changed only through the Seleceted property; every
            /// constructor starts it as false.
            /// </summary>
            private bool m_bSelected;

            /// <summary>
            /// Name shown in the name column; for a wrong-type localized file this holds the
            /// report's ExtraName instead of the listed key.
            /// </summary>
            private string m_fileName;
            private string m_referenceFileName;
            private string m_languageName;

            /// <summary>
            /// Error lines drawn under the row, one BASE_HEIGHT line each, in list order.
            /// </summary>
            private List<ErrorDetail> m_errorDetailList;


            public int Index
            {
                get { return m_index; }
            }

            public bool Seleceted
            {
                get { return m_bSelected; }
                set { m_bSelected = value; }
            }

            public string FileName
            {
                get { return m_fileName; }
            }

            public string ReferenceFileName
            {
                get { return m_referenceFileName; }
            }

            public string LanguageName
            {
                get { return m_languageName; }
            }

            /// <summary>
            /// Set from the owning table's Kind by every constructor.
            /// </summary>
            public Kinds Kind
            {
                get;
                set;
            }

            public List<ErrorDetail> ErrorDetailList
            {
                get { return m_errorDetailList; }
            }

            /// <summary>
            /// Builds a row for one file of a localized language. The row's height is whatever
            /// GetErrorString returns for this report, and Bottom is Top plus that height; a top of
            /// 100 and a returned height of 75 give a bottom of 175.
            /// </summary>
            public DetailsTableItem(Kinds kind, int top, string fileName, LocalizedFileReport locReport, string reportName, int index, string languageName)
            {
                this.Kind = kind;
                m_index = index;
                m_fileName = fileName;
                // When the report flags the file as the wrong type, the row shows the report's
                // ExtraName instead of the key it was listed under.
                if (locReport.WrongFileType)
                {
                    m_fileName = locReport.ExtraName;
                }
                m_referenceFileName = locReport.ReferenceFile;
                m_reportName = reportName;
                m_languageName = languageName;
                m_top = top;
                m_height = GetErrorString(locReport, reportName);

                // Bottom is where the next row of the table begins, and it is what the tables use
                // to cull rows and to place the closing line.
                m_bottom = m_top + m_height;

                m_bSelected = false;
            }

            /// <summary>
            /// Builds a one-line row for a missing file: fixed BASE_HEIGHT, a single "Missing file"
            /// detail, no reference file, and the report name "Files".
            /// </summary>
            public DetailsTableItem(Kinds kind, int top, string fileName, int index, string languageName)
            {
                this.Kind = kind;
                m_index = index;
                m_fileName = fileName;
                m_referenceFileName = string.Empty;
                m_reportName = "Files";
                m_languageName = languageName;
                m_top = top;
                m_height = BASE_HEIGHT;
                m_errorDetailList = new List<ErrorDetail>();
                m_errorDetailList.Add(new ErrorDetail("Missing file"));

                m_bottom = m_top + m_height;

                m_bSelected = false;
            }

            /// <summary>
            /// Builds a row for the single-language analysis; the report name doubles as the
            /// language name, and the height comes from GetSingleLanguageAnalysisReportString.
            /// </summary>
            public DetailsTableItem(Kinds kind, int top, string fileName, FileReport fileReport, string reportName, int index)
            {
                this.Kind = kind;
                m_index = index;
                m_fileName = fileName;
                m_referenceFileName = string.Empty;
                m_reportName = reportName;
                m_languageName = reportName;
                m_top = top;
                m_height = GetSingleLanguageAnalysisReportString(fileReport, reportName);

                m_bottom = m_top + m_height;

                m_bSelected = false;
            }

            /// <summary>
            /// Paints the row with five columns. Rectangle is a struct passed by value, so changes
            /// to the caller's header rectangles stay in this copy. Each one is moved to the row's
            /// scrolled top and stretched to the full row height for the background and edges. The
            /// detail columns are then shrunk to one line and stepped down once per error. With a
            /// top of 100, a scroll of 40 and three errors, the row starts at y 60 and the lines
            /// sit at 60, 85 and 110.
            /// </summary>
            public void Draw(Graphics g, int vScrollValue, Rectangle baseRect, Rectangle nameRect, Rectangle errorRect, Rectangle referRect, Rectangle localizedRect, Rectangle variationRect)
            {
                // Row tops are kept in unscrolled content coordinates; subtracting the scroll
                // offset gives the on-screen position.
                baseRect.Y = m_top - vScrollValue;
                nameRect.Y = baseRect.Y;
                errorRect.Y = baseRect.Y;
                referRect.Y = baseRect.Y;
                localizedRect.Y = baseRect.Y;
                variationRect.Y = baseRect.Y;

                baseRect.Height = m_height;
                nameRect.Height = m_height;
                errorRect.Height = m_height;
                referRect.Height = m_height;
                localizedRect.Height = m_height;
                variationRect.Height = m_height;

                if (GetRowData != null)
                    GetRowData(this, baseRect);

                DrawBackground(g, baseRect);
                DrawEgde(g, baseRect, errorRect);

                // Passed by reference so the icon drawing can change the name area before the file
                // name is drawn into it.
                DrawFileIcon(g, ref nameRect);
                /* File name with the file format icon */
                StringFormat sf = new StringFormat(StringFormatFlags.NoWrap);

                // PathEllipsis shortens an overlong name by replacing characters in its middle
                // with an ellipsis, and VerticalCenter centers it over the full row height.
                TextRenderer.DrawText(g, m_fileName, m_s_rowFont, nameRect, Colors.ReportForMonitorWhiteForeColor, TextFormatFlags.PathEllipsis | TextFormatFlags.VerticalCenter);
                TextFormatFlags ltff = TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;

                // From here on each detail column is one line high, so each error gets its own
                // line while the name stays centered over the whole row.
                errorRect.Height = BASE_HEIGHT;
                referRect.Height = BASE_HEIGHT;
                localizedRect.Height = BASE_HEIGHT;
                variationRect.Height = BASE_HEIGHT;

                // An empty list draws no detail lines, leaving only the background, edges, icon
                // and name.
                foreach (var error in m_errorDetailList)
                {
                    TextRenderer.DrawText(g, error.ErrorName, m_s_rowFont, errorRect, Color.Yellow, ltff);
                    TextRenderer.DrawText(g, error.Reference, m_s_rowFont, referRect, Colors.ReportForMonitorWhiteForeColor, ltff);
                    TextRenderer.DrawText(g, error.Localized, m_s_rowFont, localizedRect, Colors.ReportForMonitorWhiteForeColor, ltff);
                    TextRenderer.DrawText(g, error.Variation, m_s_rowFont, variationRect, Colors.ReportForMonitorWhiteForeColor, ltff);
                    errorRect.Y += BASE_HEIGHT;
                    referRect.Y += BASE_HEIGHT;
                    localizedRect.Y += BASE_HEIGHT;
                    variationRect.Y += BASE_HEIGHT;
                }
            }

            /// <summary>
            /// Same steps as Draw but with four columns and no Variation text, matching the layout
            /// built by DrawFormatHeader.
            /// </summary>
            public void DrawFormat(Graphics g, int vScrollValue, Rectangle baseRect, Rectangle nameRect, Rectangle errorRect, Rectangle referRect, Rectangle localizedRect)
            {
                baseRect.Y = m_top - vScrollValue;
                nameRect.Y = baseRect.Y;
                errorRect.Y = baseRect.Y;
                referRect.Y = baseRect.Y;
                localizedRect.Y = baseRect.Y;

                baseRect.Height = m_height;
                nameRect.Height = m_height;
                errorRect.Height = m_height;
                referRect.Height = m_height;
                localizedRect.Height = m_height;

                if (GetRowData != null)
                    GetRowData(this, baseRect);

                DrawBackground(g, baseRect);
                DrawEgde(g, baseRect, errorRect);

                DrawFileIcon(g, ref nameRect);

                /* File name with the file format icon */
                StringFormat sf = new StringFormat(StringFormatFlags.NoWrap);

                TextRenderer.DrawText(g, m_fileName, m_s_rowFont, nameRect, Colors.ReportForMonitorWhiteForeColor, TextFormatFlags.PathEllipsis | TextFormatFlags.VerticalCenter);
                TextFormatFlags ltff = TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;

                errorRect.Height = BASE_HEIGHT;
                referRect.Height = BASE_HEIGHT;
                localizedRect.Height = BASE_HEIGHT;

                foreach (var error in m_errorDetailList)
                {
                    TextRenderer.DrawText(g, error.ErrorName, m_s_rowFont, errorRect, Color.Yellow, ltff);
                    TextRenderer.DrawText(g, error.Reference, m_s_rowFont, referRect, Colors.ReportForMonitorWhiteForeColor, ltff);
                    TextRenderer.DrawText(g, error.Localized, m_s_rowFont, localizedRect, Colors.ReportForMonitorWhiteForeColor, ltff);
                    errorRect.Y += BASE_HEIGHT;
                    referRect.Y += BASE_HEIGHT;
                    localizedRect.Y += BASE_HEIGHT;
                }
            }

            /// <summary>
            /// Two-column form used by DrawFilesHeader: the name and one Error text per detail,
            /// with DrawEgheForFiles drawing the row's edges.
            /// </summary>
            public void DrawFiles(Graphics g, int vScrollValue, Rectangle baseRect, Rectangle nameRect, Rectangle errorRect)
            {
                baseRect.Y = m_top - vScrollValue;
                nameRect.Y = baseRect.Y;
                errorRect.Y = baseRect.Y;

                baseRect.Height = m_height;
                nameRect.Height = m_height;
                errorRect.Height = m_height;

                if (GetRowData != null)
                    GetRowData(this, baseRect);

                DrawBackground(g, baseRect);
                DrawEgheForFiles(g, baseRect, errorRect);

                DrawFileIcon(g, ref nameRect);

                /* File name with the file format icon */
                StringFormat sf = new StringFormat(StringFormatFlags.NoWrap);

                TextRenderer.DrawText(g, m_fileName, m_s_rowFont, nameRect, Colors.ReportForMonitorWhiteForeColor, TextFormatFlags.PathEllipsis | TextFormatFlags.VerticalCenter);

                // One line per error, stepped down by BASE_HEIGHT, as in the other draw methods.
                errorRect.Height = BASE_HEIGHT;

                foreach (var error in m_errorDetailList)
                {
                    TextRenderer.DrawText(g, error.ErrorName, m_s_rowFont, errorRect, Color.Yellow, TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                    errorRect.Y += BASE_HEIGHT;
                }
            }
        }

        #endregion


        #region DetailsReportTable

        private partial class DetailsReportTable : DetailsTableBase
        {
            /// <summary>
            /// Rebuilds m_rowList for one language of the project analysis report, keeping only
            /// localized file reports. Extra files are added whenever IsAddRow accepts them. Other
            /// localized files need IsAddRow's acceptance and a reference-language report that
            /// lists the file's ReferenceFile. Reports that are not LocalizedFileReport add
            /// nothing, and neither does a language missing from LanguageReports.
            /// </summary>
            private void GetRowList(string languageName, string reportName, GetRowDataEventHandler getRowData)
            {
                m_rowList = new List<DetailsTableItem>();

                Dictionary<string, LanguageReport> lrDic = Globals.Project.AnalysisReport.LanguageReports;
                // Counts only rows that are added, so indexes run 0, 1, 2 with no gaps even when
                // files are skipped.
                int nCount = 0;

                if (lrDic.ContainsKey(languageName))
                {
                    foreach (KeyValuePair<string, FileReport> kvp in lrDic[languageName].FileReports)
                    {
                        LocalizedFileReport lrep = kvp.Value as LocalizedFileReport;

                        if (lrep != null && lrep.Extra)
                        {
                            if (IsAddRow(reportName, lrep))
                            {
                                // Each row starts where the table's gathered height ends, and
                                // m_height then grows by the row's height. With m_top 0, m_height
                                // 25 on entry and rows 50 and 25 high, the rows start at 25 and 75
                                // and m_height ends at 100. m_height is not reset here, so new
                                // rows follow whatever height the table already had.
                                DetailsTableItem dti = new DetailsTableItem(Kind, m_height + m_top, kvp.Key, lrep, reportName, nCount++, languageName);
                                dti.GetRowData += getRowData;
                                m_rowList.Add(dti);

                                m_height += dti.Height;
                            }
                        }
                        else
                        {
                            // The && chain stops at the first false test, so the reference
                            // language's entry is indexed only after ContainsKey has found it.
                            if (lrep != null
                                && Globals.Project.AnalysisReport.LanguageReports.ContainsKey(Globals.Project.SourceProject.ReferenceLanguage)
                                && Globals.Project.AnalysisReport.LanguageReports[Globals.Project.SourceProject.ReferenceLanguage].FileReports.ContainsKey(lrep.ReferenceFile)
                                && IsAddRow(reportName, lrep))
                            {
                                DetailsTableItem dti = new DetailsTableItem(Kind, m_height + m_top, kvp.Key, lrep, reportName, nCount++, languageName);
                                dti.GetRowData += getRowData;
                                m_rowList.Add(dti);

                                m_height += dti.Height;
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Rebuilds m_rowList with a one-line missing-file row for every reference-language
            /// file report whose Missing flag is set, in dictionary order. The reference language
            /// must be a key of LanguageReports, since the indexer throws KeyNotFoundException
            /// otherwise.
            /// </summary>
            private void GetRowList(GetRowDataEventHandler getRowData)
            {
                m_rowList = new List<DetailsTableItem>();

                string rl = Globals.Project.SourceProject.ReferenceLanguage;
                Dictionary<string, FileReport> frDic = Globals.Project.AnalysisReport.LanguageReports[rl].FileReports;
                int nCount = 0;

                foreach (KeyValuePair<string, FileReport> kvp in frDic)
                {
                    if (kvp.Value.Missing)
                    {
                        DetailsTableItem dti = new DetailsTableItem(Kind, m_height + m_top, kvp.Key, nCount++, rl);
                        dti.GetRowData += getRowData;
                        m_rowList.Add(dti);

                        m_height += dti.Height;
                    }
                }
            }

            /// <summary>
            /// Rebuilds m_rowList with at most one row, for the named file of the single-language
            /// analysis report; nothing is added when the file is not listed.
            /// </summary>
            private void GetRowListForSingleLanguage(string fileName, string reportName, GetRowDataEventHandler getRowData)
            {
                m_rowList = new List<DetailsTableItem>();

                if (Globals.Project.SingleLanguageAnalysisReport.FileReports.ContainsKey(fileName))
                {
                    FileReport fileReport = Globals.Project.SingleLanguageAnalysisReport.FileReports[fileName];

                    int nCount = 0;

                    // A missing file is shown even when IsAddRowForSingleLanguage rejects the
                    // report name.
                    if (IsAddRowForSingleLanguage(reportName) || fileReport.Missing)
                    {
                        DetailsTableItem dti = new DetailsTableItem(Kind, m_height + m_top, fileName, fileReport, reportName, nCount++);

                        if (fileReport.Missing)
                        {
                            // For a missing file the first row is replaced by one built under the
                            // "Files" report name; the replacement takes the already incremented
                            // nCount as its index.
                            dti = new DetailsTableItem(Kind, m_height + m_top, fileName, fileReport, "Files", nCount);
                        }

                        // Only the row left in dti is attached to the handler and added.
                        dti.GetRowData += getRowData;
                        m_rowList.Add(dti);

                        m_height += dti.Height;
                    }
                }
            }

            /// <summary>
            /// Draws the five-column header and the visible rows. Columns take 35, 20, 15, 15 and
            /// 15 percent of the width, each starting at the previous one's right edge. For a width
            /// of 1000 they span 0-350, 350-550, 550-700, 700-850 and 850-1000; on other widths the
            /// integer casts can leave a pixel or two unused.
            /// </summary>
            private void DrawHeader(Graphics g, Rectangle baseRect, int realTop, int realBottom, int vScrollValue)
            {
                Rectangle nameRect = new Rectangle(baseRect.X, baseRect.Y, (int)(baseRect.Width * 0.35f), baseRect.Height);
                Rectangle errorRect = new Rectangle(nameRect.Right, baseRect.Y, (int)(baseRect.Width * 0.20f), baseRect.Height);
                Rectangle refRect = new Rectangle(errorRect.Right, baseRect.Y, (int)(baseRect.Width * 0.15f), baseRect.Height);
                Rectangle locRect = new Rectangle(refRect.Right, baseRect.Y, (int)(baseRect.Width * 0.15f), baseRect.Height);
                Rectangle varRect = new Rectangle(locRect.Right, baseRect.Y, (int)(baseRect.Width * 0.15f), baseRect.Height);

                using (SolidBrush sb = new SolidBrush(Colors.ReportNameLabelBackground))
                    g.FillRectangle(sb, baseRect);

                StringFormat sf = new StringFormat();

                TextRenderer.DrawText(g, m_reportName, m_s_headerLabelFont, nameRect, Colors.ReportForMonitorWhiteForeColor, TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter);
                TextFormatFlags ltff = TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
                TextRenderer.DrawText(g, "Error", m_s_headerLabelFont, errorRect, Color.Yellow, ltff);
                TextRenderer.DrawText(g, "Reference", m_s_headerLabelFont, refRect, Colors.ReportForMonitorWhiteForeColor, ltff);
                TextRenderer.DrawText(g, "Localized", m_s_headerLabelFont, locRect, Colors.ReportForMonitorWhiteForeColor, ltff);
                TextRenderer.DrawText(g, "Variation", m_s_headerLabelFont, varRect, Colors.ReportForMonitorWhiteForeColor, ltff);


                // Rows are in ascending Top order because each was placed below the one before.
                // The loop therefore stops at the first row that starts at or below realBottom,
                // and it skips rows that end at or above realTop. Top and Bottom are unscrolled,
                // so realTop and realBottom must be in the same content coordinates.
                foreach (DetailsTableItem dti in m_rowList)
                {
                    if (dti.Top >= realBottom)
                        break;

                    if (dti.Bottom > realTop)
                        dti.Draw(g, vScrollValue, baseRect, nameRect, errorRect, refRect, locRect, varRect);
                }

                // Edges are drawn after the rows, so the outline, column lines and closing line
                // lie on top of the row backgrounds.
                DrawEgde(g, baseRect, errorRect, vScrollValue);
            }

            /// <summary>
            /// Four-column variant of DrawHeader without Variation; the last two columns take 22.5
            /// percent each, so the widths still total 100 percent (35 + 20 + 22.5 + 22.5).
            /// </summary>
            private void DrawFormatHeader(Graphics g, Rectangle baseRect, int realTop, int realBottom, int vScrollValue)
            {
                Rectangle nameRect = new Rectangle(baseRect.X, baseRect.Y, (int)(baseRect.Width * 0.35f), baseRect.Height);
                Rectangle errorRect = new Rectangle(nameRect.Right, baseRect.Y, (int)(baseRect.Width * 0.20f), baseRect.Height);
                Rectangle refRect = new Rectangle(errorRect.Right, baseRect.Y, (int)(baseRect.Width * 0.225f), baseRect.Height);
                Rectangle locRect = new Rectangle(refRect.Right, baseRect.Y, (int)(baseRect.Width * 0.225f), baseRect.Height);

                using (SolidBrush sb = new SolidBrush(Colors.ReportNameLabelBackground))
                    g.FillRectangle(sb, baseRect);

                StringFormat sf = new StringFormat();

                TextRenderer.DrawText(g, m_reportName, m_s_headerLabelFont, nameRect, Colors.ReportForMonitorWhiteForeColor, TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter);
                TextFormatFlags ltff = TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
                TextRenderer.DrawText(g, "Error", m_s_headerLabelFont, errorRect, Color.Yellow, ltff);
                TextRenderer.DrawText(g, "Reference", m_s_headerLabelFont, refRect, Colors.ReportForMonitorWhiteForeColor, ltff);
                TextRenderer.DrawText(g, "Localized", m_s_headerLabelFont, locRect, Colors.ReportForMonitorWhiteForeColor, ltff);


                foreach (DetailsTableItem dti in m_rowList)
                {
                    if (dti.Top >= realBottom)
                        break;

                    if (dti.Bottom > realTop)
                        dti.DrawFormat(g, vScrollValue, baseRect, nameRect, errorRect, refRect, locRect);
                }

                DrawEgde(g, baseRect, errorRect, vScrollValue);
            }

            /// <summary>
            /// Two-column variant: the name takes 80 percent and Error the remaining 20 percent,
            /// and rows are drawn with DrawFiles.
            /// </summary>
            private void DrawFilesHeader(Graphics g, Rectangle baseRect, int realTop, int realBottom, int vScrollValue)
            {
                Rectangle nameRect = new Rectangle(baseRect.X, baseRect.Y, (int)(baseRect.Width * 0.80f), baseRect.Height);
                Rectangle errorRect = new Rectangle(nameRect.Right, baseRect.Y, (int)(baseRect.Width * 0.20f), baseRect.Height);

                using (SolidBrush sb = new SolidBrush(Colors.ReportNameLabelBackground))
                    g.FillRectangle(sb, baseRect);

                StringFormat sf = new StringFormat();

                TextRenderer.DrawText(g, m_reportName, m_s_headerLabelFont, nameRect, Colors.ReportForMonitorWhiteForeColor, TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter);
                TextRenderer.DrawText(g, "Error", m_s_headerLabelFont, errorRect, Color.Yellow, TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);

                foreach (DetailsTableItem dti in m_rowList)
                {
                    if (dti.Top >= realBottom)
                        break;

                    if (dti.Bottom > realTop)
                        dti.DrawFiles(g, vScrollValue, baseRect, nameRect, errorRect);
                }

                DrawEgdeForFiles(g, baseRect, errorRect, vScrollValue);
            }

            /// <summary>
            /// Single-column variant in which the name area spans the whole header; each row's
            /// DrawOnlyFileName receives the same rectangle as both base and name area.
            /// </summary>
            private void DrawHeaderOnlyFileName(Graphics g, Rectangle baseRect, int realTop, int realBottom, int vScrollValue)
            {
                Rectangle nameRect = baseRect;

                using (SolidBrush sb = new SolidBrush(Colors.ReportNameLabelBackground))
                    g.FillRectangle(sb, baseRect);

                TextRenderer.DrawText(g, m_reportName, m_s_headerLabelFont, nameRect, Colors.ReportForMonitorWhiteForeColor, TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter);

                foreach (DetailsTableItem dti in m_rowList)
                {
                    if (dti.Top >= realBottom)
                        break;

                    if (dti.Bottom > realTop)
                        dti.DrawOnlyFileName(g, vScrollValue, baseRect, nameRect);
                }

                // Uses the DrawEgde overload without column lines, as there is only one column.
                DrawEgde(g, baseRect, vScrollValue);
            }

            /// <summary>
            /// Draws a one-line summary strip for the single-language analysis instead of a header
            /// with rows. The background alternates on the parity of
            /// CountForSingleLanguageAnalysis, and the report name goes right-aligned into a
            /// counter cell 6 percent wide. Every error detail of every row becomes a title and
            /// value cell 23.5 percent wide, placed left to right. With a width of 1000 the cells
            /// start at 60, 295, 530 and 765, so four cells exactly fill the strip (6 + 4 × 23.5 =
            /// 100) and any further cell lies past the right edge. Unlike the other header methods,
            /// it does not cull rows by realTop and realBottom.
            /// </summary>
            private void DrawHeaderForSingleLanguageAnalysis(Graphics g, Rectangle baseRect, int realTop, int realBottom, int vScrollValue)
            {
                Rectangle cntRect = new Rectangle(baseRect.X, baseRect.Y, (int)(baseRect.Width * (0.06f)), baseRect.Height);
                Rectangle nameRect = new Rectangle(cntRect.Right, baseRect.Y, (int)(baseRect.Width * (0.235f)), baseRect.Height);

                using (SolidBrush sb = new SolidBrush((CountForSingleLanguageAnalysis % 2 == 0) ? Colors.RowDarkBackground : Colors.RowLightBackground))
                    g.FillRectangle(sb, baseRect);

                TextFormatFlags ltff = TextFormatFlags.EndEllipsis | TextFormatFlags.Right | TextFormatFlags.VerticalCenter;
                TextRenderer.DrawText(g, m_reportName, m_s_singleLanguageAnalysisTableHeaderLabelFont, cntRect, Colors.ReportForMonitorWhiteForeColor, ltff);
                // Divider drawn 2 pixels inside the counter cell's right edge.
                g.DrawLine(Pens.Black, cntRect.Right - 2, cntRect.Top, cntRect.Right - 2, cntRect.Bottom);


                ltff = TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter;
                foreach (DetailsTableItem dti in m_rowList)
                {
                    foreach (DetailsTableItem.ErrorDetail errs in dti.ErrorDetailList)
                    {
                        // Only an exact "File missing" name takes this branch, showing a yellow
                        // "Missing" title with no value; every other detail shows its name with a
                        // colon and its Localized text.
                        if (errs.ErrorName == "File missing")
                        {
                            DrawTextForSingleLanguageAnalysis(g, nameRect, "Missing", string.Empty, Color.Yellow, ltff);
                        }
                        else
                        {
                            DrawTextForSingleLanguageAnalysis(g, nameRect, errs.ErrorName + ":", errs.Localized, Colors.ReportForMonitorWhiteForeColor, ltff);
                        }
                        // Each detail takes the next cell to the right; nameRect is a local copy,
                        // so the shift ends with this call.
                        nameRect.X += nameRect.Width;
                    }
                }
            }

            /// <summary>
            /// Outlines the header rectangle and draws the vertical lines on both sides of the
            /// error column. It then closes the table with a line under the last row at its
            /// scrolled position; a last row with Bottom 300 and a scroll of 120 gives a line at y
            /// 180. With no rows, the closing line is drawn at y 0.
            /// </summary>
            private void DrawEgde(Graphics g, Rectangle baseRect, Rectangle errorRect, int vScrollValue)
            {
                g.DrawLine(Pens.Black, baseRect.Left, baseRect.Top, baseRect.Right - 1, baseRect.Top);
                g.DrawLine(Pens.Black, baseRect.Left, baseRect.Bottom, baseRect.Right - 1, baseRect.Bottom);
                g.DrawLine(Pens.Black, baseRect.Left, baseRect.Top, baseRect.Left, baseRect.Bottom);
                g.DrawLine(Pens.Black, baseRect.Right - 1, baseRect.Top, baseRect.Right - 1, baseRect.Bottom);

                g.DrawLine(Pens.Black, errorRect.Left, errorRect.Top, errorRect.Left, errorRect.Bottom);
                g.DrawLine(Pens.Black, errorRect.Right, errorRect.Top, errorRect.Right, errorRect.Bottom);

                if (m_rowList.Count != 0)
                    g.DrawLine(Pens.Black, baseRect.Left, m_rowList.Last().Bottom - vScrollValue, baseRect.Right - 1, m_rowList.Last().Bottom - vScrollValue);
                else
                    g.DrawLine(Pens.Black, baseRect.Left, 0, baseRect.Right - 1, 0);
            }

            /// <summary>
            /// Same outline and closing line as the overload above, without any column lines.
            /// </summary>
            private void DrawEgde(Graphics g, Rectangle baseRect, int vScrollValue)
            {
                g.DrawLine(Pens.Black, baseRect.Left, baseRect.Top, baseRect.Right - 1, baseRect.Top);
                g.DrawLine(Pens.Black, baseRect.Left, baseRect.Bottom, baseRect.Right - 1, baseRect.Bottom);
                g.DrawLine(Pens.Black, baseRect.Left, baseRect.Top, baseRect.Left, baseRect.Bottom);
                g.DrawLine(Pens.Black, baseRect.Right - 1, baseRect.Top, baseRect.Right - 1, baseRect.Bottom);

                if (m_rowList.Count != 0)
                    g.DrawLine(Pens.Black, baseRect.Left, m_rowList.Last().Bottom - vScrollValue, baseRect.Right - 1, m_rowList.Last().Bottom - vScrollValue);
                else
                    g.DrawLine(Pens.Black, baseRect.Left, 0, baseRect.Right - 1, 0);
            }

            /// <summary>
            /// Like DrawEgde but with only the error column's left line, since that column ends at
            /// or next to the table's right edge, where the outline already draws one.
            /// </summary>
            private void DrawEgdeForFiles(Graphics g, Rectangle baseRect, Rectangle errorRect, int vScrollValue)
            {
                g.DrawLine(Pens.Black, baseRect.Left, baseRect.Top, baseRect.Right - 1, baseRect.Top);
                g.DrawLine(Pens.Black, baseRect.Left, baseRect.Bottom, baseRect.Right - 1, baseRect.Bottom);
                g.DrawLine(Pens.Black, baseRect.Left, baseRect.Top, baseRect.Left, baseRect.Bottom);
                g.DrawLine(Pens.Black, baseRect.Right - 1, baseRect.Top, baseRect.Right - 1, baseRect.Bottom);

                g.DrawLine(Pens.Black, errorRect.Left, errorRect.Top, errorRect.Left, errorRect.Bottom);

                if (m_rowList.Count != 0)
                    g.DrawLine(Pens.Black, baseRect.Left, m_rowList.Last().Bottom - vScrollValue, baseRect.Right - 1, m_rowList.Last().Bottom - vScrollValue);
                else
                    g.DrawLine(Pens.Black, baseRect.Left, 0, baseRect.Right - 1, 0);
            }

            /// <summary>
            /// Draws one title and value pair into a cell. The title takes the left 33.4 percent,
            /// right-aligned in titleColor, and the value is always yellow. For a 235-pixel cell
            /// the title is 78 wide, and the value starts 73 pixels in and is 161 wide. A "Range:"
            /// title adds 8 more to the value, giving 169, which reaches 7 pixels past the cell.
            /// </summary>
            private void DrawTextForSingleLanguageAnalysis(Graphics g, Rectangle baseRect, string title, string value, Color titleColor, TextFormatFlags tff)
            {
                Rectangle nameRect = baseRect;
                nameRect.Width = (int)(baseRect.Width * (0.334f));

                TextRenderer.DrawText(g, title, m_s_singleLanguageAnalysisTableHeaderLabelFont, nameRect, titleColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                nameRect.X += nameRect.Width;
                nameRect.Width = (int)(baseRect.Width * (0.666f));
                // The value starts 5 pixels before the title's end and is widened by the same 5
                // pixels, so its right edge stays where it would otherwise be.
                nameRect.X -= 5;
                nameRect.Width += 5;
                if (title == "Range:")
                    nameRect.Width += 8;

                TextRenderer.DrawText(g, value, m_s_singleLanguageAnalysisTableHeaderLabelFont, nameRect, Color.Yellow, TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter);
            }
        }

        #endregion
    }
}
