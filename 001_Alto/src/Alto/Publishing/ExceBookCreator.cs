/*
 * Builds a three-sheet Excel report from an analysis report through Office interop. The header
 * sheet holds project facts and settings, the details sheet holds per-language tables, and the
 * statistics sheet is filled last. Create adds the sheets, deletes every other sheet, fills
 * header, details and statistics in that order, raises progress between steps, checks for a user
 * abort before each later step, and releases the sheet COM objects in a finally block. For the
 * details sheet, the row count is worked out first by walking each language's reports, which also
 * fills shared row counters and per-language table data. All cell values are then written in one
 * block before styling, and each Range is released after use so Excel can quit.
 */
using Alto.Data;
using static Alto.Data.AnalysisSettings;
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Alto.Properties;
using Marshal = Alto.InteropMarshal;

namespace Alto.Publishing
{
    public partial class ExceBookCreator
    {
        /// <summary>
        /// The three sheets created in Create are held as fields so ReleaseSheets can free them
        /// from the finally block, even when a step throws or returns early.
        /// </summary>
        private Worksheet m_sheetHeader;
        private Worksheet m_sheetDetail;
        private Worksheet m_sheetStats;

        /// <summary>
        /// Row height and font size for the language-name labels drawn by DrawLabel and
        /// SetLabelVisual.
        /// </summary>
        private const int LABEL_HEIGHT = 35;
        private const int LABEL_FONT_SIZE = 15;
        /// <summary>
        /// In this file, REPORT_TABLE_ROW_HEIGHT is the row height of each section title on the
        /// header sheet.
        /// </summary>
        private const int REPORT_TABLE_ROW_HEIGHT = 25;
        private const int REPORT_TABLE_FONT_SIZE = 12;
        private const int STATS_REF_INFO_CIRCLE_FONT_SIZE_L = 20;
        private const int STATS_REF_INFO_CIRCEL_FONT_SIZE_S = 12;
        private const int STATS_ROW_HEIGHT = 15;
        private const int ROUND_DIGITS = 2;

        private const int STATS_SMALLER_CIRCLE_FONT_SIZE_L = 15;
        private const int STATS_SMALLER_CIRCLE_FONT_SIZE_S = 9;

        private const float STATS_PIE_CHART_START_ANGLE = 270.0f;
        private const float STATS_CROSS_BAR_CHART_WIDTH_SCALE_FACTOR = 0.8f;
        private const int STATS_CROSS_BAR_CHART_FONT_SIZE = 15;
        private const int STATS_TABLE_FONT_SIZE = 12;

        private const int STATS_LOCALIZED_ROW_INDEX_ADJUST_VALUE = -5;

        private const int STATS_LOCALIZED_FIRST_CIRCLE_POSITION_OFFSET = 6;
        private const int STATS_LOCALIZED_FIRST_CIRCLE_ROW_INDEX_ADJUST_VALUE = 2;
        
        private const int STATS_LOCALIZED_FIRST_CIRCLE_FONT_SIZE_XL = 20;
        private const int STATS_LOCALIZED_FIRST_CIRCLE_FONT_SIZE_L = 15;
        private const int STATS_LOCALIZED_FIRST_CIRCLE_FONT_SIZE_M = 12;
        private const int STATS_LOCALIZED_FIRST_CIRCLE_FONT_SIZE_S = 9;

        private const int STATS_LOCALIZED_SECOND_CIRCLE_MAX_ALPHA = 255;
        private const int STATS_LOCALIZED_SECOND_CIRCLE_MIN_ALPHA = 20;
        private const int STATS_LOCALIZED_SECOND_CIRCLE_TEXT_BASE_ANGLE_OFFSET = -90;
        private const int STATS_LOCALIZED_SECOND_CIRCLE_FONT_SIZE_L = 15;
        private const int STATS_LOCALIZED_SECOND_CIRCLE_FONT_SIZE_S = 9;
        private const int STATS_LOCALIZED_SECOND_CIRCLE_LINE_POS_OFFSET = -10;

        /// <summary>
        /// Kept from Create so that IsAborted can read the form's abort flag during every later
        /// step.
        /// </summary>
        private ProgressForm m_form;

        /// <summary>
        /// Row counters filled by GetNumberOfRows; EditDetailSheetNew recreates them on each call,
        /// so counts never carry over between books.
        /// </summary>
        HeaderRowRangeData m_headerRowData;
        TableItemRowRangeData m_tableRowData;
        RowRangeData m_emptyRows;

        /// <summary>
        /// Holds one TablesData per language report, keyed by language name, and is filled in
        /// GetNumberOfRows.
        /// </summary>
        Dictionary<string, TablesData> m_dicTableDatas;

        /// <summary>
        /// Raised only when a handler is attached, with a one-element step text array and a
        /// percentage of 0, 33, 66 or 100 as Create advances.
        /// </summary>
        public event UpdateProgressFormEventHandler UpdateProgressForm;

        /// <summary>
        /// Create excel book
        /// </summary>
        /// <param name="wb">Workbook</param>
        /// <param name="report">Report</param>
        /// <param name="form">Form</param>
        public void Create(Workbook wb, AnalysisReport report, ProgressForm form, List<string> includeReports)
        {
            m_form = form;
            try
            {
                PublishingExcelUtils.StartPublishing();
                // Add with no Before or After inserts the new sheet before the active sheet and
                // activates it, so adding Statistics, then Details, then Header leaves them in the
                // order Header, Details, Statistics.
                m_sheetStats = (Worksheet)wb.Worksheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                m_sheetStats.Name = "Statistics";

                m_sheetDetail = (Worksheet)wb.Worksheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                m_sheetDetail.Name = "Details";

                m_sheetHeader = (Worksheet)wb.Worksheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                m_sheetHeader.Name = "Header";

                // Remove other sheets if exist
                foreach (Worksheet ws in wb.Worksheets)
                {
                    // Any sheet other than the three new ones, such as the workbook's default
                    // sheets, is deleted, so the book ends with exactly these three.
                    if (!ws.Equals(this.m_sheetHeader) && !ws.Equals(this.m_sheetDetail) && !ws.Equals(this.m_sheetStats))
                    {
                        ws.Delete();
                    }
                }

                // One array is reused for every progress message; only its single slot changes
                // between calls.
                string[] steps = new string[1];

                if (this.UpdateProgressForm != null)
                {
                    steps[0] = "Adding header sheet";
                    this.UpdateProgressForm(steps, 0);
                }

                this.EditHeaderSheet(this.m_sheetHeader, includeReports);

                if (this.UpdateProgressForm != null)
                {
                    steps[0] = "Adding details sheet";
                    this.UpdateProgressForm(steps, 33);
                }

                // An early return still runs the finally block, so the sheets are released and
                // publishing is finished; sheets already filled keep their content.
                if (this.IsAborted())
                    return;
                this.EditDetailSheetNew(report.LanguageReports, includeReports);

                if (this.UpdateProgressForm != null)
                {
                    steps[0] = "Adding statistics sheet";
                    this.UpdateProgressForm(steps, 66);
                }

                if (this.IsAborted())
                    return;
                EditStatisticsSheet(this.m_sheetStats, report.Statistics);

                if (this.UpdateProgressForm != null)
                {
                    steps[0] = "Added statistics sheet";
                    this.UpdateProgressForm(steps, 100);
                }

                if (this.IsAborted())
                    return;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // This runs on success, on abort and on exception, so COM references never outlive
                // Create.
                ReleaseSheets();
                PublishingExcelUtils.FinishesPublishing();
            }
        }

        /// <summary>
        /// Each sheet is released once and its field set to null, so a second call, or a call after
        /// an early return, releases nothing twice.
        /// </summary>
        public void ReleaseSheets()
        {
            if (this.m_sheetHeader != null)
            {
                Marshal.ReleaseComObject(this.m_sheetHeader);
                this.m_sheetHeader = null;
            }
            if (this.m_sheetDetail != null)
            {
                Marshal.ReleaseComObject(this.m_sheetDetail);
                this.m_sheetDetail = null;
            }
            if (this.m_sheetStats != null)
            {
                Marshal.ReleaseComObject(this.m_sheetStats);
                this.m_sheetStats = null;
            }
        }

        /// <summary>
        /// When run from the command line there is no form to consult, so this is always false;
        /// otherwise it returns the form's Aborted flag.
        /// </summary>
        private bool IsAborted()
        {
            return false == Globals.FromCommandLine && this.m_form.Aborted;
        }

        /// <summary>
        /// Writes text across columns A to J of rowIndex with the label background and white
        /// Calibri text. It then moves rowIndex down one row through ref, so the caller continues
        /// on the next row.
        /// </summary>
        private void DrawLabel(ref int rowIndex, string text, Worksheet sheet)
        {
            string startR = "A" + rowIndex;
            string endR = "J" + rowIndex;
            Range r = sheet.Range[startR, endR];
            PublishingExcelUtils.SetUpRange(r, LABEL_HEIGHT, "Calibri", LABEL_FONT_SIZE, Color.White, XlHAlign.xlHAlignLeft);
            r.Interior.Color = ColorTranslator.ToOle(Colors.LanguageNameLabelBackground);
            r.Value = text;
            rowIndex = rowIndex + 1;
            if (r != null)
            {
                Marshal.ReleaseComObject(r);
            }
        }

        /// <summary>
        /// Gives a range the same look as DrawLabel, but merges it into one cell and sets each
        /// property directly instead of calling SetUpRange; it writes no value.
        /// </summary>
        private void SetLabelVisual(Range range)
        {
            range.Merge();
            range.RowHeight = LABEL_HEIGHT;
            range.Interior.Color = ColorTranslator.ToOle(Colors.LanguageNameLabelBackground);
            range.Font.Name = "Calibri";

            //the size of the font of the language name in the excel book
            range.Font.Size = LABEL_FONT_SIZE;

            range.Font.Color = ColorTranslator.ToOle(System.Drawing.Color.White);
        }

        /// <summary>
        /// Edit header sheet
        /// </summary>
        /// <param name="ws">Worksheet</param>
        private void EditHeaderSheet(Worksheet ws, List<string> includeReports)
        {
            // The header sheet is filled top to bottom, with row as the cursor and every section
            // spanning columns A to J. Tracing the increments: picture on rows 1–21, title on 22,
            // Date title and value on 24–25, Source project on 27–28, Reference language on 30–31,
            // and Localized languages title on 33 with names from row 34.
            PublishingExcelUtils.AdjustmentColumnWidth(ws);
            string startR = "A";
            string endR = "J";

            // Adds picture
            int row = 1;
            int numOfPictureRow = 20;
            // The merged block runs from row 1 to row 21 (21 rows), and the picture is placed over
            // its bounds; the two increments below move row to 22.
            Range r = ws.Range[startR + row, endR + (row + numOfPictureRow)];
            r.Merge();
            PublishingExcelUtils.AddPicture(ws.Shapes, Resources.TopPageHeader, r.Left, r.Top, r.Width, r.Height);
            row = row + numOfPictureRow;
            row++;
            if (r != null)
            {
                Marshal.ReleaseComObject(r);
            }
            if (this.IsAborted())
                return;

            // Draps title
            r = ws.Range[startR + row, endR + row];
            PublishingExcelUtils.SetUpRange(r, 35, "Calibri", 30, Color.White, XlHAlign.xlHAlignRight);
            // A project with an empty path gets the title "Unnamed".
            if (Globals.Project.Path != "")
            {
                r.Value = Path.GetFileNameWithoutExtension(Globals.Project.Path);
            }
            else
            {
                r.Value = "Unnamed";
            }
            row++;
            row++;
            if (r != null)
            {
                Marshal.ReleaseComObject(r);
            }
            if (this.IsAborted())
                return;

            // Date
            r = ws.Range[startR + row, endR + row];
            PublishingExcelUtils.SetUpRange(r, REPORT_TABLE_ROW_HEIGHT, "Calibri", 20, Color.White, XlHAlign.xlHAlignRight);
            r.Value = ">> Date";
            row++;
            if (r != null)
            {
                Marshal.ReleaseComObject(r);
            }

            r = ws.Range[startR + row, endR + row];
            PublishingExcelUtils.SetUpRange(r, 20, "Calibri", 15, Color.White, XlHAlign.xlHAlignRight);
            // Uses the current local time, formatted for the current culture.
            r.Value = DateTime.Now.ToString(CultureInfo.CurrentCulture);
            row++;
            row++;
            if (r != null)
            {
                Marshal.ReleaseComObject(r);
            }
            if (this.IsAborted())
                return;

            // Source project
            r = ws.Range[startR + row, endR + row];
            PublishingExcelUtils.SetUpRange(r, REPORT_TABLE_ROW_HEIGHT, "Calibri", 20, Color.White, XlHAlign.xlHAlignRight);
            r.Value = ">> Source project";
            row++;
            if (r != null)
            {
                Marshal.ReleaseComObject(r);
            }

            r = ws.Range[startR + row, endR + row];
            PublishingExcelUtils.SetUpRange(r, 20, "Calibri", 15, Color.White, XlHAlign.xlHAlignRight);
            r.Value = Globals.Project.SourceProject.ProjectPath;
            row++;
            row++;
            if (r != null)
            {
                Marshal.ReleaseComObject(r);
            }
            if (this.IsAborted())
                return;

            // Reference language
            r = ws.Range[startR + row, endR + row];
            PublishingExcelUtils.SetUpRange(r, REPORT_TABLE_ROW_HEIGHT, "Calibri", 20, Color.White, XlHAlign.xlHAlignRight);
            r.Value = ">> Reference language";
            row++;
            if (r != null)
            {
                Marshal.ReleaseComObject(r);
            }

            r = ws.Range[startR + row, endR + row];
            PublishingExcelUtils.SetUpRange(r, 20, "Calibri", 15, Color.White, XlHAlign.xlHAlignRight);
            r.Value = Globals.Project.SourceProject.ReferenceLanguage;
            row++;
            row++;
            if (r != null)
            {
                Marshal.ReleaseComObject(r);
            }
            if (this.IsAborted())
                return;

            // Localized language
            r = ws.Range[startR + row, endR + row];
            PublishingExcelUtils.SetUpRange(r, REPORT_TABLE_ROW_HEIGHT, "Calibri", 20, Color.White, XlHAlign.xlHAlignRight);
            r.Value = ">> Localized languages";
            row++;
            if (r != null)
            {
                Marshal.ReleaseComObject(r);
            }

            // Add text line by line considering the range width.
            string targetString = string.Empty;
            double rangeWidth = 0;
            // The width in points of one A-to-J row; it decides how many language names fit on one
            // line.
            r = m_sheetHeader.Range[startR + row, endR + row];
            rangeWidth = (double)r.Width;
            if (r != null)
            {
                Marshal.ReleaseComObject(r);
                r = null;
            }
            // This font is used only to measure text and is disposed after the loop.
            System.Drawing.Font font = new System.Drawing.Font("Calibri", LABEL_FONT_SIZE);
            // Every language except the reference is packed into lines of comma-separated names.
            foreach (string key in Globals.Project.AnalysisReport.LanguageReports.Keys.ToList())
            {
                if (key == Globals.Project.SourceProject.ReferenceLanguage)
                    continue;

                string value = key + " , ";
                // The condition reads as "line empty, or (fewer than 6 comma parts and fits)". A
                // line holding n names has n separators and n+1 parts, so it takes at most five
                // names. The pixel width from MeasureText is converted to points before being
                // compared with rangeWidth. Example: "de , fr , " has 3 parts; if "de , fr , it ,
                // " measures under rangeWidth, "it" is appended.
                if (targetString == string.Empty || targetString.Split(',').Length < 6 &&
                    PublishingUtils.PixcelWidthToPointWidth(System.Windows.Forms.TextRenderer.MeasureText(targetString + value, font).Width) < rangeWidth)
                {
                    targetString = targetString + key + " , ";
                    continue;
                }
                // When the key does not fit, the trailing separator is cut, the line is written,
                // row advances, and the key starts the next line.
                targetString = targetString.Remove(targetString.LastIndexOf(" , "));
                r = ws.Range[startR + row, endR + row];
                PublishingExcelUtils.SetUpRange(r, 20, "Calibri", 15, Color.White, XlHAlign.xlHAlignRight);
                r.Value = targetString;
                row++;
                if (r != null)
                {
                    Marshal.ReleaseComObject(r);
                    r = null;
                }
                targetString = value;
            }
            font.Dispose();
            font = null;
            // The last line has its spaces stripped, is split on commas, loses its empty entries
            // and is rejoined with " , " without a trailing separator. Example: "it , es , "
            // becomes "it,es,", then ["it","es"], then "it , es".
            if (targetString != string.Empty)
            {
                targetString = targetString.Replace(" ", "");
                var list = targetString.Split(',').ToList();
                list.RemoveAll((string txt) => { return txt == ""; } );
                targetString = string.Empty;
                foreach (var item in list)
                {
                    // The last item is found by comparing values, so any entry equal to the last
                    // name also gets no separator after it.
                    if (list.Last().Equals(item))
                        targetString += item;
                    else
                        targetString = targetString + item + " , ";
                }
                r = ws.Range[startR + row, endR + row];
                PublishingExcelUtils.SetUpRange(r, 20, "Calibri", 15, Color.White, XlHAlign.xlHAlignRight);
                r.Value = targetString;
            }
            else
            {
                // With no non-reference languages nothing is written, and this step back makes the
                // two increments below leave one blank row under the title, as when a line is
                // written.
                row--;
            }
            row++;
            row++;
            // Here r is the last line's range, or null when no line was written, because earlier
            // ranges were nulled after release.
            if (r != null)
            {
                Marshal.ReleaseComObject(r);
            }
            if (this.IsAborted())
                return;

            // Analysis settings
            r = ws.Range[startR + row, endR + row];
            PublishingExcelUtils.SetUpRange(r, REPORT_TABLE_ROW_HEIGHT, "Calibri", 20, Color.White, XlHAlign.xlHAlignRight);
            r.Value = ">> Analysis settings";
            row++;
            if (r != null)
            {
                Marshal.ReleaseComObject(r);
            }
            if (this.IsAborted())
                return;

            // Each settings text for the included reports goes on its own row, with an abort check
            // after each one.
            List<string> settingsTextList = PublishingUtils.GetAnalysisSettingTextListForComparative(includeReports);
            foreach (string txt in settingsTextList)
            {
                r = ws.Range[startR + row, endR + row];
                PublishingExcelUtils.SetUpRange(r, 20, "Calibri", 15, Color.White, XlHAlign.xlHAlignRight);
                r.Value = txt;
                row++;
                if (r != null)
                {
                    Marshal.ReleaseComObject(r);
                }
                if (this.IsAborted())
                    return;
            }
        }

        /// <summary>
        /// Edit detail sheet
        /// </summary>
        /// <param name="languageReports">Language reports</param>
        /// <param name="includedReports">List of included reports</param>
        private void EditDetailSheetNew(Dictionary<string, LanguageReport> languageReports, List<string> includedReports)
        {
            string referenceLanguageName = Globals.Project.SourceProject.ReferenceLanguage;

            // Sorts to reference to first.
            if (languageReports.ContainsKey(referenceLanguageName))
            {
                // Reorders the caller's dictionary in place, which is report.LanguageReports
                // itself. It removes the reference, copies the rest, clears the dictionary, and
                // adds the reference first and the others after it in their earlier order, so the
                // reference language comes first when rows are counted and values are built.
                LanguageReport languageReport = languageReports[referenceLanguageName];
                languageReports.Remove(referenceLanguageName);
                var sorted = languageReports.ToList();
                languageReports.Clear();
                languageReports.Add(referenceLanguageName, languageReport);
                sorted.ForEach((KeyValuePair<string, LanguageReport> pair) => { languageReports.Add(pair.Key, pair.Value); } );
            }
            // Fresh trackers for this call; a new table dictionary is needed because Add would
            // throw on a language key left from a previous call.
            m_headerRowData = new HeaderRowRangeData();
            m_tableRowData = new TableItemRowRangeData();
            m_emptyRows = new RowRangeData();
            m_dicTableDatas = new Dictionary<string, TablesData>();

            // Gets number of rows and values
            int numberOfRows = GetNumberOfRows(languageReports, includedReports, referenceLanguageName);
            
            // Gets values of all rows
            object[,] allValues = GetAllExcelDataTable(numberOfRows, languageReports, includedReports, referenceLanguageName);

            // Copies all to excel sheet
            Range r = null;
            // The target block is ten columns (A to J) by numberOfRows rows, the same count passed
            // to GetAllExcelDataTable. Assigning the 2-D array to Value writes it in one interop
            // call rather than cell by cell.
            try
            {
                r = m_sheetDetail.Range["A1", "J" + numberOfRows];
                r.Value = allValues;
            }
            finally
            {
                // Release 'Range' object for finalize. If not, the application can not quit.
                if (r != null)
                {
                    Marshal.ReleaseComObject(r);
                    r = null;
                }
            }

            if (this.IsAborted())
                return;

            // Styling runs only after all values are written, with an abort check between steps;
            // an abort leaves the data in place but only partly styled.
            SetupSheetStyle(numberOfRows);
            if (this.IsAborted())
                return;

            SetupStyleLanguageLabelAndHeaderAndEmpty();
            if (this.IsAborted())
                return;

            SetupStyleTables();
            if (this.IsAborted())
                return;

            FormattingTableItems();
            if (this.IsAborted())
                return;
        }

        /// <summary>
        /// Returns the total sheet rows for all languages and, as it goes, fills the header,
        /// table-item and empty-row counters and stores one TablesData per language.
        /// </summary>
        private int GetNumberOfRows(Dictionary<string, LanguageReport> languageReports, List<string> includedReports, string referenceLanguageName)
        {
            int numberOfRows = 0;
            // Counters start from zero, so the totals describe only the reports passed in this
            // call.
            m_headerRowData.InitializeCounters();
            m_tableRowData.InitializeCounters();
            m_emptyRows.InitializeCounter();

            foreach (KeyValuePair<string, LanguageReport> languageReportPair in languageReports)
            {
                TablesData tablesData = new TablesData();

                if (languageReportPair.Key == referenceLanguageName)
                {
                    // For the reference language only a files table is counted, and only when the
                    // project is not a FolderProject and at least one file report has Missing set.
                    // The language label row is counted only in that case.
                    if (!(Globals.Project.SourceProject is FolderProject))
                    {
                        // Files
                        int availableAudioFilesCount = languageReportPair.Value.FileReports.Count(fr => fr.Value.Missing);
                        if (availableAudioFilesCount != 0)
                        {
                            numberOfRows++;
                            m_headerRowData.LanguageLabel.NumberOfRows++;
                            
                            List<DetailFilesData> listFilesData = null;
                            // Only the files list is fetched here, through GetDetailDataLists,
                            // while other languages fetch all six lists through
                            // GetDetailDetaLists.
                            PublishingUtils.GetDetailDataLists(languageReportPair.Value.FileReports, ref listFilesData);
                            numberOfRows = CountFilesTableRows(numberOfRows, listFilesData, ref tablesData);
                        }
                    }

                    // -2 is for empty line
                    numberOfRows = numberOfRows + 2;
                    // Two blank rows follow each language block and are counted even when the
                    // reference adds no table; the empty-row counter grows in step.
                    m_emptyRows.NumberOfRows = m_emptyRows.NumberOfRows + 2;
                }
                else
                {
                    // Language Label
                    numberOfRows++;
                    m_headerRowData.LanguageLabel.NumberOfRows++;

                    List<DetailFilesData> listFilesData = null;
                    List<DetailFormatData> listFormatData = null;
                    List<DetailLevelData> listLevelData = null;
                    List<DetailTimingData> listTimingData = null;
                    List<DetailSpectralData> listSpectralData = null;
                    List<DetailNoErrorData> listNoErrorData = null;
                    PublishingUtils.GetDetailDetaLists(languageReportPair.Value.FileReports, ref listFilesData, ref listFormatData, ref listLevelData, ref listTimingData, ref listSpectralData, ref listNoErrorData);
                    
                    // Files
                    if (includedReports.Contains("Files"))
                    {
                        // A category is counted only when its exact name is in includedReports;
                        // the no-error tables below are counted whatever is included.
                        numberOfRows = CountFilesTableRows(numberOfRows, listFilesData, ref tablesData);
                    }

                    // Format
                    if (includedReports.Contains("Format"))
                    {
                        numberOfRows = CountFormatTableRows(numberOfRows, listFormatData, ref tablesData);
                    }

                    // Level
                    if (includedReports.Contains("Level"))
                    {
                        numberOfRows = CountLevelTableRows(numberOfRows, listLevelData, ref tablesData);
                    }

                    // Timing
                    if (includedReports.Contains("Timing"))
                    {
                        numberOfRows = CountTimingTableRows(numberOfRows, listTimingData, ref tablesData);
                    }

                    // Spectral
                    if (includedReports.Contains("Spectral"))
                    {
                        numberOfRows = CountSpectralTableRows(numberOfRows, listSpectralData, ref tablesData);
                    }

                    // No error tables
                    numberOfRows = CountNoErrorTableRows(numberOfRows, listNoErrorData, ref tablesData);
                    
                    // -2 is for empty line
                    numberOfRows = numberOfRows + 2;
                    m_emptyRows.NumberOfRows = m_emptyRows.NumberOfRows + 2;
                }
                // Terminate is called before the data is stored under the language key; keys come
                // from a dictionary, so Add never meets a duplicate in one call.
                tablesData.Terminate();
                m_dicTableDatas.Add(languageReportPair.Key, tablesData);
            }
            // -2 is subtraction for empty line because the last language doesn't need it.
            m_emptyRows.NumberOfRows -= 2;
            // The last language needs no trailing blank rows, so 2 is taken off here, as from the
            // empty-row counter above. Example with no no-error rows: a reference with no missing
            // files gives 2; another language with three counted file rows gives 1 label + 2 + 3 +
            // 2 = 8; the total is 10 − 2 = 8.
            return numberOfRows - 2;
        }

        /// <summary>
        /// A null or empty list adds no rows and no header. Otherwise two rows are reserved, one
        /// counted as the table header and one as an empty row.
        /// </summary>
        private int CountFilesTableRows(int numberOfRows, List<DetailFilesData> listFilesData, ref TablesData tablesData)
        {
            if (listFilesData == null || listFilesData.Count == 0)
            {
                return numberOfRows;
            }
            m_headerRowData.FilesHeader.NumberOfRows++;
            
            // -2 is for empty line. Adjustments are done at each of report generations.
            numberOfRows = numberOfRows + 2;
            m_emptyRows.NumberOfRows++;

            FilesSettings settings = Globals.Project.ComparativeAnalysisSettings.Files;
            // Example: three entries, one extra and two missing, with CheckExtraFiles on and
            // CheckMissingFiles off. Rows grow by 2 + 1, FilesTable.NumberOfItems by 1 and
            // FilesTableItem.NumberOfRows by 3. An entry flagged both extra and missing with both
            // checks on counts once, because of the else-if.
            foreach (DetailFilesData filesData in listFilesData)
            {
                // A sheet row and a table item are counted only when a flag matches an enabled
                // check. The row item counter still grows for every entry.
                if (filesData.IsExtra && settings.CheckExtraFiles)
                {
                    numberOfRows++;
                    tablesData.FilesTable.NumberOfItems++;
                }
                else if (filesData.IsMissing && settings.CheckMissingFiles)
                {
                    numberOfRows++;
                    tablesData.FilesTable.NumberOfItems++;
                }
                
                m_tableRowData.FilesTableItem.NumberOfRows++;
            }
            return numberOfRows;
        }

        /// <summary>
        /// The counter parameter is a copy, so the caller must store the returned value; this lets
        /// one call advance both the table-item counter and the sheet row count passed by ref.
        /// </summary>
        private int IncrementRowsCount(int numOfTableImtes, ref int numOfRows)
        {
            numOfTableImtes++;
            numOfRows++;
            return numOfTableImtes;
        }

        /// <summary>
        /// Uses the same early return and two reserved rows as CountFilesTableRows. Each entry can
        /// add up to four rows, one for each wrong property whose check is enabled, and the
        /// table-item row counter grows with each such row. FormatTable.NumberOfItems grows once
        /// per entry even when it adds no row. Example: wrong bit depth and sample rate with both
        /// checks on gives 2 rows; with every check off it gives 0 rows but still 1 item.
        /// </summary>
        private int CountFormatTableRows(int numberOfRows, List<DetailFormatData> listFormatData, ref TablesData tablesData)
        {
            if (listFormatData == null || listFormatData.Count == 0)
            {
                return numberOfRows;
            }
            m_headerRowData.FormatHeader.NumberOfRows++;
            
            // -2 is for empty line. Adjustments are done at each of report generations.
            numberOfRows = numberOfRows + 2;
            m_emptyRows.NumberOfRows++;

            FormatSettings settings = Globals.Project.ComparativeAnalysisSettings.Format;
            foreach (DetailFormatData formatData in listFormatData)
            {
                if (formatData.WrongBitDepth && settings.CheckBitDepth)
                {
                    m_tableRowData.FormatTableItem.NumberOfRows = IncrementRowsCount(m_tableRowData.FormatTableItem.NumberOfRows, ref numberOfRows);
                }

                if (formatData.WrongChannel && settings.CheckChannels)
                {
                    m_tableRowData.FormatTableItem.NumberOfRows = IncrementRowsCount(m_tableRowData.FormatTableItem.NumberOfRows, ref numberOfRows);
                }

                if (formatData.WrongFileType && settings.CheckFileType)
                {
                    m_tableRowData.FormatTableItem.NumberOfRows = IncrementRowsCount(m_tableRowData.FormatTableItem.NumberOfRows, ref numberOfRows);
                }

                if (formatData.WrongSampleRate && settings.CheckSampleRate)
                {
                    m_tableRowData.FormatTableItem.NumberOfRows = IncrementRowsCount(m_tableRowData.FormatTableItem.NumberOfRows, ref numberOfRows);
                }
                tablesData.FormatTable.NumberOfItems++;
            }
            return numberOfRows;
        }
    }
}
