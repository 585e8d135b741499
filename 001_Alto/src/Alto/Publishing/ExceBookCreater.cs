/*
 * Builds a three-sheet Excel workbook from an analysis report through Excel interop. The Header
 * sheet gets a banner picture, project facts and the analysis settings. The Details sheet is built
 * in two passes over the language reports: a counting pass sizes the shared row-index collections
 * and a 10-column object array, then a filling pass writes the cell values and records which table
 * row holds a language label, a table header, a table item or nothing. The whole array goes to the
 * sheet in one call, and the styling methods then merge, colour and border cells using only those
 * recorded indexes. The Statistics sheet is laid out row by row, with pie and bar charts drawn as
 * GDI+ bitmaps and inserted as pictures. Between steps the progress form is polled so the user can
 * abort.
 */
namespace Alto.Publishing
{
    using Alto.Data;
    using Alto.Data.AnalysisSettings;
    using Microsoft.Office.Core;
    using Microsoft.Office.Interop.Excel;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// An instance keeps its working state in fields: Create stores the form and the three sheets,
    /// and EditDetailSheetNew replaces the row-index collections and the per-language table data
    /// each time it runs, so the styling methods that follow read whatever the last detail pass
    /// produced.
    /// </summary>
    public class ExceBookCreater
    {
        /// <summary>
        /// Row-index list filled in two phases: NumberOfRows is counted first, InitializeArray then
        /// allocates exactly that many slots, and AddItem fills them in order. The styling code
        /// reads RowIndexes as zero-based table rows.
        /// </summary>
        private class RowRangeData
        {
            public int NumberOfRows { get; set; }
            public int[] RowIndexes { get; set; }
            public int IndexOfArray { get; set; }

            public void InitializeArray()
            {
                // The array is sized to the counted rows, and the write position goes back to slot
                // 0 so a refill starts from the beginning.
                this.RowIndexes = new int[this.NumberOfRows];
                this.IndexOfArray = 0;
            }

            public void AddItem(int indexOfRow)
            {
                try
                {
                    // The post-increment moves to the next slot. A write past the counted size
                    // throws IndexOutOfRangeException, which is caught, so the extra index is
                    // dropped; slots that are never filled keep the default 0.
                    this.RowIndexes[this.IndexOfArray++] = indexOfRow;
                }
                catch (Exception)
                {
                }
            }

            public void InitializeCounter()
            {
                // Only the count is reset here; the array and write position stay as they are
                // until InitializeArray runs.
                this.NumberOfRows = 0;
            }
        }

        /// <summary>
        /// Groups the row lists for the Details sheet's label rows: one list for language-name rows
        /// and one for the header row of each table kind.
        /// </summary>
        private class HeaderRowRangeData
        {
            public ExceBookCreater.RowRangeData LanguageLabel { get; set; }
            public ExceBookCreater.RowRangeData FilesHeader { get; set; }
            public ExceBookCreater.RowRangeData FormatHeader { get; set; }
            public ExceBookCreater.RowRangeData LevelHeader { get; set; }
            public ExceBookCreater.RowRangeData TimingHeader { get; set; }
            public ExceBookCreater.RowRangeData SpectralHeader { get; set; }
            public ExceBookCreater.RowRangeData NoErrorHeader { get; set; }

            public HeaderRowRangeData()
            {
                this.LanguageLabel = new ExceBookCreater.RowRangeData();
                this.FilesHeader = new ExceBookCreater.RowRangeData();
                this.FormatHeader = new ExceBookCreater.RowRangeData();
                this.LevelHeader = new ExceBookCreater.RowRangeData();
                this.TimingHeader = new ExceBookCreater.RowRangeData();
                this.SpectralHeader = new ExceBookCreater.RowRangeData();
                this.NoErrorHeader = new ExceBookCreater.RowRangeData();
            }

            public void InitializeArrays()
            {
                this.LanguageLabel.InitializeArray();
                this.FilesHeader.InitializeArray();
                this.FormatHeader.InitializeArray();
                this.TimingHeader.InitializeArray();
                this.LevelHeader.InitializeArray();
                this.SpectralHeader.InitializeArray();
                this.NoErrorHeader.InitializeArray();
            }

            public void InitializeCounters()
            {
                this.LanguageLabel.InitializeCounter();
                this.FilesHeader.InitializeCounter();
                this.FormatHeader.InitializeCounter();
                this.LevelHeader.InitializeCounter();
                this.TimingHeader.InitializeCounter();
                this.SpectralHeader.InitializeCounter();
                this.NoErrorHeader.InitializeCounter();
            }

            /// <summary>
            /// Joins the six table-header lists and leaves out LanguageLabel, so the header font
            /// and background set from this result never reach the language rows. InitializeArrays
            /// must have run first, because AddRange throws on a null RowIndexes.
            /// </summary>
            public int[] GetAllHeaderIndexes()
            {
                var list = new List<int>();
                list.AddRange(this.FilesHeader.RowIndexes);
                list.AddRange(this.FormatHeader.RowIndexes);
                list.AddRange(this.LevelHeader.RowIndexes);
                list.AddRange(this.TimingHeader.RowIndexes);
                list.AddRange(this.SpectralHeader.RowIndexes);
                list.AddRange(this.NoErrorHeader.RowIndexes);
                return list.ToArray();
            }
        }

        /// <summary>
        /// Holds the item rows of each table kind; SetupStyleTables merges the file-name area of
        /// each of these rows and turns runs of them into bordered blocks.
        /// </summary>
        private class TableItemRowRangeData
        {
            public ExceBookCreater.RowRangeData FilesTableItem { get; set; }
            public ExceBookCreater.RowRangeData FormatTableItem { get; set; }
            public ExceBookCreater.RowRangeData LevelTableItem { get; set; }
            public ExceBookCreater.RowRangeData TimingTableItem { get; set; }
            public ExceBookCreater.RowRangeData SpectralTableItem { get; set; }
            public ExceBookCreater.RowRangeData NoErrorTableItem { get; set; }

            public TableItemRowRangeData()
            {
                this.FilesTableItem = new ExceBookCreater.RowRangeData();
                this.FormatTableItem = new ExceBookCreater.RowRangeData();
                this.LevelTableItem = new ExceBookCreater.RowRangeData();
                this.TimingTableItem = new ExceBookCreater.RowRangeData();
                this.SpectralTableItem = new ExceBookCreater.RowRangeData();
                this.NoErrorTableItem = new ExceBookCreater.RowRangeData();
            }

            public void InitializeArrays()
            {
                this.FilesTableItem.InitializeArray();
                this.FormatTableItem.InitializeArray();
                this.LevelTableItem.InitializeArray();
                this.TimingTableItem.InitializeArray();
                this.SpectralTableItem.InitializeArray();
                this.NoErrorTableItem.InitializeArray();
            }

            public void InitializeCounters()
            {
                this.FilesTableItem.InitializeCounter();
                this.FormatTableItem.InitializeCounter();
                this.LevelTableItem.InitializeCounter();
                this.TimingTableItem.InitializeCounter();
                this.SpectralTableItem.InitializeCounter();
                this.NoErrorTableItem.InitializeCounter();
            }
        }

        /// <summary>
        /// Turns a sorted list of row indexes into runs of consecutive rows and records each run
        /// once for every column pair set by Reset. SetupStyleTables then draws a double outline
        /// around each recorded range.
        /// </summary>
        private class EdgeBorderRanges
        {
            /// <summary>
            /// Sentinel for "no run started"; real row indexes are zero or more, so no row is ever
            /// within 1 of it and the first Update always starts a new run.
            /// </summary>
            private const int RESET_INDEX = -10;

            /// <summary>
            /// Each tuple is start column, end column, first row, last row, with zero-based rows.
            /// </summary>
            public List<Tuple<string, string, int, int>> RangeDatas
            {
                get { return m_listRange; }
            }

            /// <summary>
            /// Collects the third column pair of every Reset that got exactly three pairs. It grows
            /// across all resets and may hold duplicates; it is only searched with Exists.
            /// </summary>
            public List<Tuple<string, string>> NotFileNameAndErrorColumnPair
            {
                get { return m_listNotFileNameAndErrorColumnPair; }
            }

            private List<Tuple<string, string, int, int>> m_listRange;
            private Tuple<string, string>[] m_arrayColumnPairs = null;
            private List<Tuple<string, string>> m_listNotFileNameAndErrorColumnPair;
            private int m_idxStartEdgeBorderRow = ExceBookCreater.EdgeBorderRanges.RESET_INDEX;
            private int m_idxEndEdgeBorderRow = ExceBookCreater.EdgeBorderRanges.RESET_INDEX;

            public EdgeBorderRanges()
            {
                // Reset runs before the lists are created; called with no arguments, columnPairs
                // is an empty array, so the Length == 3 branch is skipped and the list is not
                // touched.
                this.Reset();
                this.m_listRange = new List<Tuple<string, string, int, int>>();
                this.m_listNotFileNameAndErrorColumnPair = new List<Tuple<string, string>>();
            }

            /// <summary>
            /// Prepares for the next table kind. Recorded ranges are kept, so the runs of all table
            /// kinds pile up in RangeDatas.
            /// </summary>
            public void Reset(params Tuple<string, string>[] columnPairs)
            {
                this.m_idxEndEdgeBorderRow = ExceBookCreater.EdgeBorderRanges.RESET_INDEX;
                this.m_idxStartEdgeBorderRow = ExceBookCreater.EdgeBorderRanges.RESET_INDEX;
                this.m_arrayColumnPairs = columnPairs;
                if (columnPairs.Length == 3)
                {
                    this.m_listNotFileNameAndErrorColumnPair.Add(columnPairs[2]);
                }
            }

            public void Update(int indexOfRow)
            {
                // A row one away from the end of the current run extends it; Math.Abs means a row
                // one below also counts.
                if (Math.Abs(indexOfRow - m_idxEndEdgeBorderRow) == 1)
                {
                    this.m_idxEndEdgeBorderRow = indexOfRow;
                }
                else
                {
                    // Any gap closes the current run first and then starts a new one at this row.
                    // Example: rows 3, 4, 5, 9 record 3–5 when 9 arrives, and 9–9 on the final
                    // Terminate.
                    this.Terminate();
                    this.m_idxStartEdgeBorderRow = indexOfRow;
                    this.m_idxEndEdgeBorderRow = indexOfRow;
                }
            }

            public void Terminate()
            {
                // Does nothing if no run was started. It does not reset the start index, so
                // callers call Reset between table kinds, as UpdateEdgeBorderRanges does.
                if (m_idxStartEdgeBorderRow != ExceBookCreater.EdgeBorderRanges.RESET_INDEX)
                {
                    foreach (Tuple<string, string> pair in m_arrayColumnPairs)
                    {
                        m_listRange.Add(new Tuple<string, string, int, int>(pair.Item1, pair.Item2, this.m_idxStartEdgeBorderRow, this.m_idxEndEdgeBorderRow));
                    }
                }
            }
        }

        /// <summary>
        /// One file's block of rows in a table, with zero-based start and end rows, both included;
        /// IsAlternativeBackColor decides whether FormattingTableItems shades the block.
        /// </summary>
        private class TableItemRangeData
        {
            public int IndexOfStartRow { get; set; }
            public int IndexOfEndRow { get; set; }
            public bool IsHyperLink { get; set; }
            public bool IsAlternativeBackColor { get; set; }
            public string HyperLinkDistination { get; set; }

            public TableItemRangeData()
            {
                this.IndexOfEndRow = 0;
                this.IndexOfStartRow = 0;
                this.IsHyperLink = false;
                this.IsAlternativeBackColor = false;
            }
        }

        /// <summary>
        /// Same two-phase pattern as RowRangeData, but for file blocks: NumberOfItems is counted,
        /// Terminate allocates, and AddItem fills.
        /// </summary>
        private class TableDetails
        {
            public int NumberOfItems { get; set; }
            public ExceBookCreater.TableItemRangeData[] TableItemRangeDatas { get; set; }
            private int m_idxArray;

            public TableDetails()
            {
                this.NumberOfItems = 0;
                this.TableItemRangeDatas = null;
                this.m_idxArray = 0;
            }

            public void Terminate()
            {
                // Allocates the block array from the count. TableItemRangeDatas stays null until
                // this runs, and FormattingTableItems enumerates it, so every table of every
                // language needs Terminate; GetNumberOfRows does this through
                // TablesData.Terminate, and a table with a count of zero gets an empty array.
                this.TableItemRangeDatas = new ExceBookCreater.TableItemRangeData[this.NumberOfItems];
                this.m_idxArray = 0;
            }

            public void AddItem(int indexOfStartRow, int indexOfEndRow, bool isHyperLink, string hyperLinkDistination)
            {
                try
                {
                    var orowdat = new ExceBookCreater.TableItemRangeData();
                    orowdat.IndexOfStartRow = indexOfStartRow;
                    orowdat.IndexOfEndRow = indexOfEndRow;
                    orowdat.IsHyperLink = isHyperLink;
                    // Shading is set by the block's position in this table: positions 0, 2, 4 are
                    // shaded. It counts files, not rows, so a file with three error rows is shaded
                    // as one block, and the pattern starts over in each table of each language.
                    orowdat.IsAlternativeBackColor = this.m_idxArray % 2 == 0;
                    orowdat.HyperLinkDistination = hyperLinkDistination;
                    // As in RowRangeData, a block beyond the counted size is caught and dropped.
                    this.TableItemRangeDatas[this.m_idxArray++] = orowdat;
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// One instance per language, stored in m_dicTableDatas under the language name, so banding
        /// and file-name merging are worked out for each language separately.
        /// </summary>
        private class TablesData
        {
            public ExceBookCreater.TableDetails FilesTable { get; set; }
            public ExceBookCreater.TableDetails FormatTable { get; set; }
            public ExceBookCreater.TableDetails LevelTable { get; set; }
            public ExceBookCreater.TableDetails TimingTable { get; set; }
            public ExceBookCreater.TableDetails SpectralTable { get; set; }
            public ExceBookCreater.TableDetails NoErrorTable { get; set; }
            public TablesData()
            {
                this.FilesTable = new ExceBookCreater.TableDetails();
                this.FormatTable = new ExceBookCreater.TableDetails();
                this.LevelTable = new ExceBookCreater.TableDetails();
                this.TimingTable = new ExceBookCreater.TableDetails();
                this.SpectralTable = new ExceBookCreater.TableDetails();
                this.NoErrorTable = new ExceBookCreater.TableDetails();
            }

            public void Terminate()
            {
                this.FilesTable.Terminate();
                this.FormatTable.Terminate();
                this.LevelTable.Terminate();
                this.TimingTable.Terminate();
                this.SpectralTable.Terminate();
                this.NoErrorTable.Terminate();
            }
        }
        private const int LABEL_HEIGHT = 35;
        private const int LABEL_FONT_SIZE = 15;
        private const int REPORT_TABLE_ROW_HEIGHT = 25;
        private const int REPORT_TABLE_FONT_SIZE = 12;
        private const int STATS_REF_INFO_CIRCLE_FONT_SIZE_L = 20;
        private const int STATS_REF_INFO_CIRCEL_FONT_SIZE_S = 12;
        private const int STATS_ROW_HEIGHT = 15;
        private const int ROUND_DIGITS = 2;
        private const int STATS_SMALLER_CIRCLE_FONT_SIZE_L = 15;
        private const int STATS_SMALLER_CIRCLE_FONT_SIZE_S = 9;
        /// <summary>
        /// GDI+ measures angles clockwise from the positive x axis, so 270 degrees is 12 o'clock
        /// and every pie starts at the top.
        /// </summary>
        private const float STATS_PIE_CHART_START_ANGLE = 270f;
        /// <summary>
        /// Each bar bitmap is 80 percent as wide as its column J cell; the picture is then widened
        /// to 150 percent of that bitmap when inserted.
        /// </summary>
        private const float STATS_CROSS_BAR_CHART_WIDTH_SCALE_FACTOR = 0.8f;
        private const int STATS_CROSS_BAR_CHART_FONT_SIZE = 15;
        private const int STATS_TABLE_FONT_SIZE = 12;
        /// <summary>
        /// Added to the bottom row of the tallest localized block before the error table is drawn,
        /// moving the table up five rows; DrawStatsTable then adds two rows back.
        /// </summary>
        private const int STATS_LOCALIZED_ROW_INDEX_ADJUST_VALUE = -5;
        /// <summary>
        /// Used in two ways: as a point offset that moves the first localized circle down, and,
        /// multiplied by the next constant (6 × 2 = 12), as the number of extra rows given to the
        /// second circle's picture.
        /// </summary>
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

        public ExceBookCreater()
        {
        }

        /// <summary>
        /// Raised with a one-element message array and a percentage of 0, 33, 66 or 100; there may
        /// be no subscriber, so each raise checks for null.
        /// </summary>
        public event UpdateProgressFormEventHandler UpdateProgressForm;

        /// <summary>
        /// The three sheets created by Create; the detail and styling methods use m_sheetDetail
        /// directly instead of taking a parameter, and ReleaseSheets frees all three.
        /// </summary>
        private Worksheet m_sheetHeader;
        private Worksheet m_sheetDetail;
        private Worksheet m_sheetStats;
        /// <summary>
        /// Read only by IsAborted.
        /// </summary>
        private ProgressForm m_form;
        /// <summary>
        /// These three collections and the dictionary below are rebuilt by EditDetailSheetNew:
        /// GetNumberOfRows sets their counts, GetAllExcelDataTable fills their indexes, and the
        /// styling methods read them, adding 1 to each index to make a one-based Excel row.
        /// </summary>
        private HeaderRowRangeData m_headerRowData;
        private TableItemRowRangeData m_tableRowData;
        private RowRangeData m_emptyRows;
        /// <summary>
        /// Maps each language name to its per-table file blocks, used for shading alternate files
        /// and merging file names over a file's rows.
        /// </summary>
        private Dictionary<string, TablesData> m_dicTableDatas;
        private bool m_bNoHyperLinkLimit = true;

        #region ファイル出力

        /// <summary>
        /// Builds the three sheets and removes every other sheet from the workbook. Any exception
        /// is passed on to the caller, and the sheets are released and publishing is finished even
        /// after an abort or a failure.
        /// </summary>
        public void Create(Workbook wb, AnalysisReport report, ProgressForm form, List<string> includeReports)
        {
            // Stored before anything else so IsAborted can poll the form during every step below.
            this.m_form = form;

            try
            {
                PublishingExcelUtils.StartPublishing();

                // Worksheets.Add with no arguments puts the new sheet before the active one and
                // makes it active, so adding Statistics, then Details, then Header leaves the tabs
                // ordered Header, Details, Statistics.
                this.m_sheetStats = (Worksheet)wb.Worksheets.Add();
                this.m_sheetStats.Name = "Statistics";
                this.m_sheetDetail = (Worksheet)wb.Worksheets.Add();
                this.m_sheetDetail.Name = "Details";
                this.m_sheetHeader = (Worksheet)wb.Worksheets.Add();
                this.m_sheetHeader.Name = "Header";

                // 予定のシート以外はすべて削除
                foreach (_Worksheet sheet in wb.Worksheets)
                {
                    // Each sheet is compared with the three new sheet objects; every sheet the
                    // workbook had before is deleted.
                    if (!sheet.Equals(this.m_sheetHeader) && !sheet.Equals(this.m_sheetDetail) && !sheet.Equals(this.m_sheetStats))
                    {
                        sheet.Delete();
                    }
                }

                // One array is reused for all progress messages; each raise overwrites its only
                // element.
                var message = new string[1];
                if (this.UpdateProgressForm != null)
                {
                    message[0] = "Adding header sheet";
                    this.UpdateProgressForm(message, 0);
                }

                this.EditHeaderSheet(this.m_sheetHeader, includeReports);

                if (this.UpdateProgressForm != null)
                {
                    message[0] = "Adding details sheet";
                    this.UpdateProgressForm(message, 33);
                }

                // An abort just returns; the finally block still releases the sheets, and the
                // sheets already filled stay in the workbook.
                if (this.IsAborted())
                {
                    return;
                }

                // The report's own dictionary is passed, and EditDetailSheetNew reorders it in
                // place.
                this.EditDetailSheetNew(report.LanguageReports, includeReports);

                if (this.UpdateProgressForm != null)
                {
                    message[0] = "Adding statistics sheet";
                    this.UpdateProgressForm(message, 66);
                }

                if (this.IsAborted())
                {
                    return;
                }

                this.EditStatisticsSheet(this.m_sheetStats, report.Statistics);

                if (this.UpdateProgressForm != null)
                {
                    message[0] = "Added statistics sheet";
                    this.UpdateProgressForm(message, 100);
                }

                if (this.IsAborted())
                {
                    return;
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Sheets are released before FinishesPublishing, matching the StartPublishing call
                // made at the top of the try.
                this.ReleaseSheets();

                PublishingExcelUtils.FinishesPublishing();
            }
        }

        /// <summary>
        /// Releases each sheet's COM wrapper and clears the field, so a second call skips them all;
        /// Create calls this from its finally block.
        /// </summary>
        public void ReleaseSheets()
        {
            if (m_sheetHeader != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_sheetHeader);
                m_sheetHeader = null;
            }

            if (m_sheetDetail != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_sheetDetail);
                m_sheetDetail = null;
            }

            if (m_sheetStats != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_sheetStats);
                m_sheetStats = null;
            }
        }

        /// <summary>
        /// Because &amp;&amp; stops at the first false operand, m_form.Aborted is not read for a
        /// command-line run, so the form field is not used there.
        /// </summary>
        private bool IsAborted()
        {
            // コマンドラインからの場合はAbortedは常にFalseを返す.
            return !Globals.FromCommandLine && m_form.Aborted;
        }

        /// <summary>
        /// Writes a label across A:J on rowIndex with the language-label background and white
        /// centred text, then moves rowIndex to the next row through the ref parameter.
        /// </summary>
        private void DrawLabel(ref int rowIndex, string text, Worksheet sheet)
        {
            var sheetRangeStart = "A" + rowIndex.ToString();
            var sheetRangeEnd = "J" + rowIndex.ToString();

            // 大々的なラベルを表示
            var range = sheet.get_Range(sheetRangeStart, sheetRangeEnd);
            PublishingExcelUtils.SetUpRange(range, LABEL_HEIGHT, "Calibri", LABEL_FONT_SIZE, Color.White, XlHAlign.xlHAlignCenter);
            range.Interior.Color = ColorTranslator.ToOle(Colors.LanguageNameLabelBackground);
            range.set_Value(Type.Missing, text);
            rowIndex = rowIndex + 1;

            System.Runtime.InteropServices.Marshal.ReleaseComObject(range);
        }

        /// <summary>
        /// Merges the range and applies the label height, background and white Calibri font;
        /// callers set the value and alignment afterwards.
        /// </summary>
        private void SetLabelVisual(Range range)
        {
            range.Merge();
            range.RowHeight = LABEL_HEIGHT;
            range.Interior.Color = ColorTranslator.ToOle(Colors.LanguageNameLabelBackground);
            range.Font.Name = "Calibri";
            range.Font.Size = LABEL_FONT_SIZE;
            range.Font.Color = ColorTranslator.ToOle(Color.White);
        }

        /// <summary>
        /// Lays out the Header sheet from the top down. With currentRow starting at 1, the banner
        /// takes A1:J21, the project title goes on row 22, and the Date, Source project and
        /// Reference language sections start on rows 24, 27 and 30; Localized languages starts on
        /// row 33 with its names from row 34. Each section is a subtitle row, one or more value
        /// rows and one blank row.
        /// </summary>
        private void EditHeaderSheet(Worksheet ws, List<string> includeReports)
        {
            PublishingExcelUtils.AdjustmentColumnWidth(ws);

            var stPos = "A";
            var endPos = "J";
            var currentRow = 1;

            // ヘッダーBannerを表示
            var nRow = 20;
            // The range runs from currentRow to currentRow + nRow, both included, so the banner
            // covers 21 rows; the picture is sized to the merged area.
            var range = ws.get_Range(stPos + currentRow.ToString(), endPos + (currentRow + nRow).ToString());
            range.Merge();
            PublishingExcelUtils.AddPicture(ws.Shapes, global::Alto.Properties.Resources.TopPageHeader, range.Left, range.Top, range.Width, range.Height);
            // After the two additions currentRow is 22, the first row below the banner.
            currentRow += nRow;
            currentRow += 1;
            System.Runtime.InteropServices.Marshal.ReleaseComObject(range);

            if (this.IsAborted())
            {
                return;
            }

            range = ws.get_Range(stPos + currentRow.ToString(), endPos + currentRow.ToString());
            PublishingExcelUtils.SetUpRange(range, HeaderSheetInformation.MainTitleHeight, "Calibri", 30, Color.White, XlHAlign.xlHAlignJustify);
            // A project with an empty path is titled "Unnamed"; otherwise the title is the path's
            // file name without its extension.
            if (Globals.Project.Path != string.Empty)
            {
                range.set_Value(Type.Missing, Path.GetFileNameWithoutExtension(Globals.Project.Path));
            }
            else
            {
                range.set_Value(Type.Missing, "Unnamed");
            }

            // Stepping two rows leaves one blank row under the title.
            currentRow += 1;
            currentRow += 1;
            System.Runtime.InteropServices.Marshal.ReleaseComObject(range);

            if (this.IsAborted())
            {
                return;
            }

            range = ws.get_Range(stPos + currentRow.ToString(), endPos + currentRow.ToString());
            PublishingExcelUtils.SetUpRange(range, HeaderSheetInformation.SubTitleHeight, "Calibri", HeaderSheetInformation.SubTitleFontSize, Color.White, XlHAlign.xlHAlignJustify);
            range.set_Value(Type.Missing, ">> Date");
            currentRow += 1;
            System.Runtime.InteropServices.Marshal.ReleaseComObject(range);

            range = ws.get_Range(stPos + currentRow.ToString(), endPos + currentRow.ToString());
            PublishingExcelUtils.SetUpRange(range, 20, "Calibri", HeaderSheetInformation.InformationFontSize, Color.White, XlHAlign.xlHAlignJustify);
            // The timestamp is formatted with the current culture, so its layout follows the
            // machine's regional settings.
            range.set_Value(Type.Missing, DateTime.Now.ToString(CultureInfo.CurrentCulture));
            currentRow += 1;
            currentRow += 1;
            System.Runtime.InteropServices.Marshal.ReleaseComObject(range);

            if (this.IsAborted())
            {
                return;
            }

            range = ws.get_Range(stPos + currentRow.ToString(), endPos + currentRow.ToString());
            PublishingExcelUtils.SetUpRange(range, HeaderSheetInformation.SubTitleHeight, "Calibri", HeaderSheetInformation.SubTitleFontSize, Color.White, XlHAlign.xlHAlignJustify);
            range.set_Value(Type.Missing, ">> Source project");
            currentRow += 1;
            System.Runtime.InteropServices.Marshal.ReleaseComObject(range);

            range = ws.get_Range(stPos + currentRow.ToString(), endPos + currentRow.ToString());
            PublishingExcelUtils.SetUpRange(range, 20, "Calibri", HeaderSheetInformation.InformationFontSize, Color.White, XlHAlign.xlHAlignJustify);
            range.set_Value(Type.Missing, Globals.Project.SourceProject.ProjectPath);
            currentRow += 1;
            currentRow += 1;
            System.Runtime.InteropServices.Marshal.ReleaseComObject(range);

            if (this.IsAborted())
            {
                return;
            }

            range = ws.get_Range(stPos + currentRow.ToString(), endPos + currentRow.ToString());
            PublishingExcelUtils.SetUpRange(range, HeaderSheetInformation.SubTitleHeight, "Calibri", HeaderSheetInformation.SubTitleFontSize, Color.White, XlHAlign.xlHAlignJustify);
            range.set_Value(Type.Missing, ">> Reference language");
            currentRow += 1;
            System.Runtime.InteropServices.Marshal.ReleaseComObject(range);

            range = ws.get_Range(stPos + currentRow.ToString(), endPos + currentRow.ToString());
            PublishingExcelUtils.SetUpRange(range, 20, "Calibri", HeaderSheetInformation.InformationFontSize, Color.White, XlHAlign.xlHAlignJustify);
            range.set_Value(Type.Missing, Globals.Project.SourceProject.ReferenceLanguage);
            currentRow += 1;
            currentRow += 1;
            System.Runtime.InteropServices.Marshal.ReleaseComObject(range);

            if (this.IsAborted())
            {
                return;
            }

            range = ws.get_Range(stPos + currentRow.ToString(), endPos + currentRow.ToString());
            PublishingExcelUtils.SetUpRange(range, HeaderSheetInformation.SubTitleHeight, "Calibri", HeaderSheetInformation.SubTitleFontSize, Color.White, XlHAlign.xlHAlignJustify);
            range.set_Value(Type.Missing, ">> Localized languages");
            currentRow += 1;
            System.Runtime.InteropServices.Marshal.ReleaseComObject(range);

            // Packs the localized language names into lines of at most five names each, no wider
            // than the A:J area, writing one row per full line.
            var targetString = string.Empty;
            var containerWidth = 0.0;
            range = m_sheetHeader.get_Range(stPos + currentRow.ToString(), endPos + currentRow.ToString());
            // The available width is measured once, in points, from the A:J range of the first
            // name row.
            containerWidth = (double)range.Width;
            System.Runtime.InteropServices.Marshal.ReleaseComObject(range);
            range = null;
            var arialFont = new Font("Calibri", HeaderSheetInformation.InformationFontSize);
            // The keys are copied with ToList before the loop, and the reference language is
            // skipped so only localized languages are listed.
            foreach (string languageName in Globals.Project.AnalysisReport.LanguageReports.Keys.ToList())
            {
                if (languageName != Globals.Project.SourceProject.ReferenceLanguage)
                {
                    var aft = languageName + " , ";
                    // The first name is always taken. After that, a name is appended only while
                    // the line has fewer than six comma-separated parts (n names give n + 1 parts,
                    // so at most five names) and the measured width of the line with the new name,
                    // converted by PixcelWidthToPointWidth, is less than the container width.
                    if (targetString == string.Empty || targetString.Split(new char[] { ',' }).Length < 6 && PublishingUtils.PixcelWidthToPointWidth(TextRenderer.MeasureText(targetString + aft, arialFont).Width) < containerWidth)
                    {
                        targetString = targetString + languageName + " , ";
                    }
                    else
                    {
                        // Flushing a full line: the trailing " , " is cut off, the line is
                        // written, the row advances, and the name that did not fit starts the next
                        // line.
                        targetString = targetString.Remove(targetString.LastIndexOf(" , "));
                        range = ws.get_Range(stPos + currentRow.ToString(), endPos + currentRow.ToString());
                        PublishingExcelUtils.SetUpRange(range, 20, "Calibri", HeaderSheetInformation.InformationFontSize, Color.White, XlHAlign.xlHAlignJustify);
                        range.set_Value(Type.Missing, targetString);
                        currentRow += 1;
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(range);
                        range = null;
                        targetString = aft;
                    }
                }
            }

            arialFont.Dispose();
            arialFont = null;

            List<string> lang;
            // The last partial line is tidied: spaces are removed, the text is split on commas,
            // empty pieces are dropped, and the names are joined again with " , " and no trailing
            // separator. Example: "ja , ko , " becomes "ja,ko," then ["ja", "ko"] and finally "ja
            // , ko".
            if (targetString != string.Empty)
            {
                targetString = targetString.Replace(" ", "");
                lang = targetString.Split(new char[] { ',' }).ToList();
                lang.RemoveAll(txt => txt == "");
                targetString = string.Empty;
                foreach (var l in lang)
                {
                    if (lang.Last().Equals(l))
                    {
                        targetString += l;
                    }
                    else
                    {
                        targetString = targetString + l + " , ";
                    }
                }

                range = ws.get_Range(stPos + currentRow.ToString(), endPos + currentRow.ToString());
                PublishingExcelUtils.SetUpRange(range, 20, "Calibri", HeaderSheetInformation.InformationFontSize, Color.White, XlHAlign.xlHAlignJustify);
                range.set_Value(Type.Missing, targetString);
            }
            else
            {
                // With no localized names the row goes back one, so the +2 below still leaves
                // exactly one blank row before the Analysis settings header.
                currentRow = currentRow - 1;
            }

            currentRow += 1;
            currentRow += 1;
            // range is non-null only when the last line was just written above; ranges used by
            // flushed lines were already released and set to null in the loop.
            if (range != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(range);
            }

            if (this.IsAborted())
            {
                return;
            }

            range = ws.get_Range(stPos + currentRow.ToString(), endPos + currentRow.ToString());
            PublishingExcelUtils.SetUpRange(range, HeaderSheetInformation.SubTitleHeight, "Calibri", HeaderSheetInformation.SubTitleFontSize, Color.White, XlHAlign.xlHAlignJustify);
            range.set_Value(Type.Missing, ">> Analysis settings");
            currentRow += 1;
            System.Runtime.InteropServices.Marshal.ReleaseComObject(range);

            if (this.IsAborted())
            {
                return;
            }

            // One row per text line returned for the included reports, each checked for abort so a
            // long list can be cancelled part way.
            var analysisSettingTextList = PublishingUtils.GetAnalysisSettingTextListForComparative(includeReports);
            foreach (var settingText in analysisSettingTextList)
            {
                range = ws.get_Range(stPos + currentRow.ToString(), endPos + currentRow.ToString());
                PublishingExcelUtils.SetUpRange(range, HeaderSheetInformation.SubTitleHeight, "Calibri", HeaderSheetInformation.InformationFontSize, Color.White, XlHAlign.xlHAlignJustify);
                range.set_Value(Type.Missing, settingText);
                currentRow += 1;
                System.Runtime.InteropServices.Marshal.ReleaseComObject(range);

                if (this.IsAborted())
                {
                    return;
                }
            }
        }


        /// <summary>
        /// Builds the Details sheet: puts the reference language first, resets the shared row
        /// collections, counts rows, fills a full object array while recording row roles, writes
        /// the array in one call, then styles the sheet by those recorded rows. The counting pass
        /// and the filling pass must follow the same rules, since the array size and the index
        /// arrays come from the counts.
        /// </summary>
        private void EditDetailSheetNew(Dictionary<string, LanguageReport> languageReports, List<string> includedReports)
        {
            string refLangName = Globals.Project.SourceProject.ReferenceLanguage;
            // When the reference language is present, the dictionary is emptied and refilled with
            // the reference language added first, so the counting and filling passes both handle
            // it before the others; otherwise the order is left as it is.
            if (languageReports.ContainsKey(refLangName))
            {
                var refLangReport = languageReports[refLangName];
                languageReports.Remove(refLangName);
                var oldReports = languageReports.ToList();
                languageReports.Clear();

                languageReports.Add(refLangName, refLangReport);
                oldReports.ForEach(pair => languageReports.Add(pair.Key, pair.Value));
            }

            // New collections on every call, so a second run starts from empty lists and
            // m_dicTableDatas.Add does not meet keys from an earlier run.
            m_headerRowData = new HeaderRowRangeData();
            m_tableRowData = new TableItemRowRangeData();
            m_emptyRows = new RowRangeData();
            m_dicTableDatas = new Dictionary<string, TablesData>();

            // Must run before GetAllExcelDataTable, which sizes the table and every index array
            // from the counts set here.
            int numberOfRows = this.GetNumberOfRows(languageReports, includedReports, refLangName);

            object[,] excelDataTable = this.GetAllExcelDataTable(numberOfRows, languageReports, includedReports, refLangName);

            Range range = null;

            try
            {
                // One COM call writes all cells; table row r lands on Excel row r + 1, and A1:J{n}
                // matches the n × 10 array exactly.
                range = m_sheetDetail.get_Range("A1", "J" + numberOfRows);
                range.set_Value(Type.Missing, excelDataTable);
            }
            finally
            {
                if (range != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(range);
                    range = null;
                }
            }

            if (IsAborted())
            {
                return;
            }

            // The styling order matters: the base column style and grid come first, then labels,
            // headers and empty rows, then table items, then shading and file-name merges, with
            // each pass overriding borders and heights set before it.
            this.SetupSheetStyle(numberOfRows);

            if (IsAborted())
            {
                return;
            }

            this.SetupStyleLanguageLabelAndHeaderAndEmpty();

            if (IsAborted())
            {
                return;
            }

            this.SetupStyleTables();

            if (IsAborted())
            {
                return;
            }

            this.FormattingTableItems();

            if (IsAborted())
            {
                return;
            }
        }

        /// <summary>
        /// Returns the table height and sets every count for the filling pass. Each shown language
        /// adds one label row, each non-empty table adds a blank row and a header row plus its item
        /// rows, and each language then adds two separator rows. Example: a localized language with
        /// only three no-error files adds 1 + (2 + 3) + 2 = 8 rows. The separator pair after the
        /// last language is taken off at the end.
        /// </summary>
        private int GetNumberOfRows(Dictionary<string, LanguageReport> languageReports, List<string> includedReports, string referenceLanguageName)
        {
            int numberOfRows = 0;
            this.m_headerRowData.InitializeCounters();
            this.m_tableRowData.InitializeCounters();
            this.m_emptyRows.InitializeCounter();
            foreach (var languageReport in languageReports)
            {
                // テーブルデータの格納場所を準備しておく.
                var tablesData = new TablesData();

                // 基準言語以外の場合はレポート名をあらかじめ記録しておく.
                if (languageReport.Key == referenceLanguageName)
                {
                    // プロジェクトがフォルダプロジェクトの場合は参照言語にはMissing Fileは存在しない. 
                    if (!(Globals.Project.SourceProject is FolderProject))
                    {
                        // The reference language gets a label and a Files table only when the
                        // project is not a FolderProject and at least one of its files is marked
                        // missing.
                        if (languageReport.Value.FileReports.Count(fr => fr.Value.Missing) != 0)
                        {
                            numberOfRows++;
                            this.m_headerRowData.LanguageLabel.NumberOfRows++;

                            List<DetailFilesData> listFilesData = null;
                            PublishingUtils.GetDetailDetaLists(
                                languageReport.Value.FileReports,
                                ref listFilesData);

                            numberOfRows = this.CountFilesTableRows(numberOfRows, listFilesData, ref tablesData);
                        }
                    }

                    // The two separator rows for the reference language are counted whether or not
                    // its label and table were counted.
                    numberOfRows += 2;
                    this.m_emptyRows.NumberOfRows += 2;
                }
                else
                {
                    numberOfRows++;
                    this.m_headerRowData.LanguageLabel.NumberOfRows++;

                    List<DetailFilesData> listFilesData = null;
                    List<DetailFormatData> listFormatData = null;
                    List<DetailLevelData> listLevelData = null;
                    List<DetailTimingData> listTimingData = null;
                    List<DetailSpectralData> listSpectralData = null;
                    List<DetailNoErrorData> listNoErrorData = null;
                    PublishingUtils.GetDetailDetaLists(
                        languageReport.Value.FileReports,
                        ref listFilesData,
                        ref listFormatData,
                        ref listLevelData,
                        ref listTimingData,
                        ref listSpectralData,
                        ref listNoErrorData);

                    // Names in includedReports switch each table on; the no-error table is counted
                    // for every localized language regardless of this list.
                    if (includedReports.Contains("Files"))
                    {
                        numberOfRows = this.CountFilesTableRows(numberOfRows, listFilesData, ref tablesData);
                    }

                    if (includedReports.Contains("Format"))
                    {
                        numberOfRows = this.CountFormatTableRows(numberOfRows, listFormatData, ref tablesData);
                    }

                    if (includedReports.Contains("Level"))
                    {
                        numberOfRows = this.CountLevelTableRows(numberOfRows, listLevelData, ref tablesData);
                    }

                    if (includedReports.Contains("Timing"))
                    {
                        numberOfRows = this.CountTimingTableRows(numberOfRows, listTimingData, ref tablesData);
                    }

                    if (includedReports.Contains("Spectral"))
                    {
                        numberOfRows = this.CountSpectralTableRows(numberOfRows, listSpectralData, ref tablesData);
                    }

                    numberOfRows = this.CountNoErrorTableRows(numberOfRows, listNoErrorData, ref tablesData);

                    numberOfRows += 2;
                    this.m_emptyRows.NumberOfRows += 2;
                }

                // Counts are final for this language, so its block arrays are allocated now, ready
                // for GetAllExcelDataTable to fill.
                tablesData.Terminate();
                this.m_dicTableDatas.Add(languageReport.Key, tablesData);
            }

            // The separator pair after the last language is removed from both the empty-row count
            // and the returned total, so the sheet ends at the last table row.
            this.m_emptyRows.NumberOfRows -= 2;

            return numberOfRows - 2;
        }

        /// <summary>
        /// Adds two rows for the blank row and the header, plus one row for each file shown as
        /// extra or missing, and counts a table item only for each file that takes a row.
        /// </summary>
        private int CountFilesTableRows(
            int numberOfRows,
            List<DetailFilesData> listFilesData,
            ref TablesData tablesData)
        {
            if (listFilesData == null || listFilesData.Count == 0)
            {
                return numberOfRows;
            }

            // One header row and one spacer row for this table; the spacer is also counted as an
            // empty row.
            m_headerRowData.FilesHeader.NumberOfRows++;
            numberOfRows += 2;
            this.m_emptyRows.NumberOfRows++;
            var filesSettings = Globals.Project.ComparativeAnalysisSettings.Files;

            foreach (DetailFilesData dffd in listFilesData)
            {
                // Extraにはcolumn1に別行を必要とする場合があるため.
                if (dffd.IsExtra && filesSettings.CheckExtraFiles)
                {
                    numberOfRows++;
                    tablesData.FilesTable.NumberOfItems++;
                }
                else if (dffd.IsMissing && filesSettings.CheckMissingFiles)
                {
                    numberOfRows++;
                    tablesData.FilesTable.NumberOfItems++;
                }

                // The item-row count goes up once per file, including files that take no row
                // because their kind of check is switched off.
                m_tableRowData.FilesTableItem.NumberOfRows++;
            }

            return numberOfRows;
        }

        /// <summary>
        /// Raises both counts by one: the table's item count is returned for the caller to store,
        /// and the sheet row total is raised through ref. One call stands for one table row.
        /// </summary>
        private int IncrementRowsCount(int numOfTableImtes, ref int numOfRows)
        {
            numOfTableImtes++;
            numOfRows++;
            return numOfTableImtes;
        }

        /// <summary>
        /// One row per mismatch whose check is switched on, so the file count and the row count can
        /// differ. Example: a file with wrong bit depth and wrong sample rate, with both checks on,
        /// takes 2 rows but is still one block in FormatTable.
        /// </summary>
        private int CountFormatTableRows(
            int numberOfRows,
            List<DetailFormatData> listFormatData,
            ref TablesData tablesData)
        {
            if (listFormatData == null || listFormatData.Count == 0)
            {
                return numberOfRows;
            }

            m_headerRowData.FormatHeader.NumberOfRows++;
            numberOfRows += 2;
            this.m_emptyRows.NumberOfRows++;

            var formatSettings = Globals.Project.ComparativeAnalysisSettings.Format;

            // 2つ以上エラーがある場合はエラーの数だけ表に列を追加する必要あり
            foreach (DetailFormatData dffd in listFormatData)
            {
                if (dffd.WrongBitDepth && formatSettings.CheckBitDepth)
                {
                    m_tableRowData.FormatTableItem.NumberOfRows = IncrementRowsCount(m_tableRowData.FormatTableItem.NumberOfRows, ref numberOfRows);
                }

                if (dffd.WrongChannel && formatSettings.CheckChannels)
                {
                    m_tableRowData.FormatTableItem.NumberOfRows = IncrementRowsCount(m_tableRowData.FormatTableItem.NumberOfRows, ref numberOfRows);
                }

                if (dffd.WrongFileType && formatSettings.CheckFileType)
                {
                    m_tableRowData.FormatTableItem.NumberOfRows = IncrementRowsCount(m_tableRowData.FormatTableItem.NumberOfRows, ref numberOfRows);
                }

                if (dffd.WrongSampleRate && formatSettings.CheckSampleRate)
                {
                    m_tableRowData.FormatTableItem.NumberOfRows = IncrementRowsCount(m_tableRowData.FormatTableItem.NumberOfRows, ref numberOfRows);
                }

                tablesData.FormatTable.NumberOfItems++;
            }

            return numberOfRows;
        }

        /// <summary>
        /// Same rule as the format count, for loudness, loudness range and peak: one row for each
        /// flagged value whose check is on, one block per file.
        /// </summary>
        private int CountLevelTableRows(
            int numberOfRows,
            List<DetailLevelData> listLevelData,
            ref TablesData tablesData)
        {
            if (listLevelData == null || listLevelData.Count == 0)
            {
                return numberOfRows;
            }

            m_headerRowData.LevelHeader.NumberOfRows++;
            numberOfRows += 2;
            this.m_emptyRows.NumberOfRows++;

            var levelSettings = Globals.Project.ComparativeAnalysisSettings.Level;

            // 2つ以上エラーがある場合はエラーの数だけ表に列を追加する必要あり
            foreach (DetailLevelData dfld in listLevelData)
            {
                if (dfld.BadAverage && levelSettings.CheckLKFS)
                {
                    m_tableRowData.LevelTableItem.NumberOfRows = IncrementRowsCount(m_tableRowData.LevelTableItem.NumberOfRows, ref numberOfRows);
                }

                if (dfld.BadRange && levelSettings.CheckLRA)
                {
                    m_tableRowData.LevelTableItem.NumberOfRows = IncrementRowsCount(m_tableRowData.LevelTableItem.NumberOfRows, ref numberOfRows);
                }

                if (dfld.BadPeak && levelSettings.CheckPeak)
                {
                    m_tableRowData.LevelTableItem.NumberOfRows = IncrementRowsCount(m_tableRowData.LevelTableItem.NumberOfRows, ref numberOfRows);
                }

                tablesData.LevelTable.NumberOfItems++;
            }

            return numberOfRows;
        }

        /// <summary>
        /// Same rule for duration, silence in and silence out.
        /// </summary>
        private int CountTimingTableRows(
            int numberOfRows,
            List<DetailTimingData> listTimingData,
            ref TablesData tablesData)
        {
            if (listTimingData == null || listTimingData.Count == 0)
            {
                return numberOfRows;
            }

            m_headerRowData.TimingHeader.NumberOfRows++;
            numberOfRows += 2;
            this.m_emptyRows.NumberOfRows++;

            var timingSettings = Globals.Project.ComparativeAnalysisSettings.Timing;

            // 2つ以上エラーがある場合はエラーの数だけ表に列を追加する必要あり
            foreach (DetailTimingData ddld in listTimingData)
            {
                if (ddld.BadDuration && timingSettings.CheckDuration)
                {
                    m_tableRowData.TimingTableItem.NumberOfRows = IncrementRowsCount(m_tableRowData.TimingTableItem.NumberOfRows, ref numberOfRows);
                }

                if (ddld.BadPaddingIn && timingSettings.CheckPaddingIn)
                {
                    m_tableRowData.TimingTableItem.NumberOfRows = IncrementRowsCount(m_tableRowData.TimingTableItem.NumberOfRows, ref numberOfRows);
                }

                if (ddld.BadPaddingOut && timingSettings.CheckPaddingOut)
                {
                    m_tableRowData.TimingTableItem.NumberOfRows = IncrementRowsCount(m_tableRowData.TimingTableItem.NumberOfRows, ref numberOfRows);
                }

                tablesData.TimingTable.NumberOfItems++;
            }

            return numberOfRows;
        }

        /// <summary>
        /// Every spectral entry takes exactly one row; no setting is consulted here.
        /// </summary>
        private int CountSpectralTableRows(
            int numberOfRows,
            List<DetailSpectralData> listSpectralData,
            ref TablesData tablesData)
        {
            if (listSpectralData == null || listSpectralData.Count == 0)
            {
                return numberOfRows;
            }

            m_headerRowData.SpectralHeader.NumberOfRows++;
            numberOfRows += 2;
            this.m_emptyRows.NumberOfRows++;

            foreach (DetailSpectralData dsld in listSpectralData)
            {
                m_tableRowData.SpectralTableItem.NumberOfRows = IncrementRowsCount(m_tableRowData.SpectralTableItem.NumberOfRows, ref numberOfRows);

                tablesData.SpectralTable.NumberOfItems++;
            }

            return numberOfRows;
        }

        /// <summary>
        /// Every no-error file takes exactly one row.
        /// </summary>
        private int CountNoErrorTableRows(
            int numberOfRows,
            List<DetailNoErrorData> listNoErrorData,
            ref TablesData tablesData)
        {
            if (listNoErrorData == null || listNoErrorData.Count == 0)
            {
                return numberOfRows;
            }

            m_headerRowData.NoErrorHeader.NumberOfRows++;
            numberOfRows += 2;
            this.m_emptyRows.NumberOfRows++;

            foreach (DetailNoErrorData dned in listNoErrorData)
            {
                m_tableRowData.NoErrorTableItem.NumberOfRows = IncrementRowsCount(m_tableRowData.NoErrorTableItem.NumberOfRows, ref numberOfRows);

                tablesData.NoErrorTable.NumberOfItems++;
            }

            return numberOfRows;
        }

        /// <summary>
        /// Filling pass that matches GetNumberOfRows step for step: it writes cell values into a
        /// zero-based [row, column] array and records each row's role in the shared collections.
        /// Column 0 is A (language name), column 1 is B (table title or file name), and columns 6–9
        /// are G–J (error kind and values).
        /// </summary>
        private object[,] GetAllExcelDataTable(int numberOfRows, Dictionary<string, LanguageReport> languageReports, List<string> includedReports, string refLangName)
        {
            // Ten columns, A through J, matching the A1:J{n} range the array is written to.
            object[,] table = new object[numberOfRows, "ABCDEFGHIJ".Length];

            // ExceBookCreaterで使用する全行情報が格納された構造体を初期化.
            m_headerRowData.InitializeArrays();
            // The arrays are sized from the counts GetNumberOfRows just set, which is why that
            // pass must come first.
            m_tableRowData.InitializeArrays();
            m_emptyRows.InitializeArray();

            // Zero-based table row that every Set...ToTable method moves forward and returns.
            var indexOfRow = 0;
            foreach (var languageReport in languageReports)
            {
                // テーブルデータの格納場所を準備しておく.
                var tablesData = m_dicTableDatas[languageReport.Key];

                if (languageReport.Key == refLangName)
                {
                    // プロジェクトがフォルダプロジェクトの場合は参照言語にはMissing Fileは存在しない. 
                    if (!(Globals.Project.SourceProject is FolderProject))
                    {
                        if (languageReport.Value.FileReports.Count(fr => fr.Value.Missing) != 0)
                        {
                            this.m_headerRowData.LanguageLabel.AddItem(indexOfRow);
                            // The language name goes in column A of its label row; the label
                            // styling later merges the row across A:J.
                            table[indexOfRow++, 0] = languageReport.Key;

                            List<DetailFilesData> listFilesData = null;
                            PublishingUtils.GetDetailDetaLists(
                                languageReport.Value.FileReports,
                                ref listFilesData);
                            indexOfRow = this.SetFilesDataToTable(ref table, indexOfRow, listFilesData, ref tablesData);

                            // Two separator rows after the reference language's table.
                            indexOfRow += 2;
                        }
                    }
                }
                else
                {
                    this.m_headerRowData.LanguageLabel.AddItem(indexOfRow);
                    table[indexOfRow++, 0] = languageReport.Key;

                    List<DetailFilesData> listFilesData = null;
                    List<DetailFormatData> listFormatData = null;
                    List<DetailLevelData> listLevelData = null;
                    List<DetailTimingData> listTimingData = null;
                    List<DetailSpectralData> listSpectralData = null;
                    List<DetailNoErrorData> listNoErrorData = null;
                    PublishingUtils.GetDetailDetaLists(
                        languageReport.Value.FileReports,
                        ref listFilesData,
                        ref listFormatData,
                        ref listLevelData,
                        ref listTimingData,
                        ref listSpectralData,
                        ref listNoErrorData);

                    if (includedReports.Contains("Files"))
                    {
                        indexOfRow = this.SetFilesDataToTable(ref table, indexOfRow, listFilesData, ref tablesData);
                    }

                    if (includedReports.Contains("Format"))
                    {
                        indexOfRow = this.SetFormatDataToTable(ref table, indexOfRow, listFormatData, ref tablesData);
                    }

                    if (includedReports.Contains("Level"))
                    {
                        indexOfRow = this.SetLevelDataToTable(ref table, indexOfRow, listLevelData, ref tablesData);
                    }

                    if (includedReports.Contains("Timing"))
                    {
                        indexOfRow = this.SetTimingDataToTable(ref table, indexOfRow, listTimingData, ref tablesData);
                    }

                    if (includedReports.Contains("Spectral"))
                    {
                        indexOfRow = this.SetSpectralDataToTable(ref table, indexOfRow, listSpectralData, ref tablesData);
                    }

                    indexOfRow = this.SetNoErrorDataToTable(ref table, indexOfRow, listNoErrorData, ref tablesData);

                    indexOfRow += 2;
                }
            }

            // After filling, any row whose cells are all null or empty strings is recorded as
            // empty; these are the spacer rows before each header and the separator rows between
            // languages, which EmptyRowSetupHelper later shrinks and clears of borders.
            for (var rowIdx = 0; rowIdx < table.GetLength(0); rowIdx++)
            {
                var concatString = string.Empty;
                for (var columnIdx = 0; columnIdx < table.GetLength(1); columnIdx++)
                {
                    if (table[rowIdx, columnIdx] != null)
                    {
                        concatString += table[rowIdx, columnIdx].ToString();
                    }
                }

                // セル全てが空なら
                if (concatString == string.Empty)
                {
                    this.m_emptyRows.AddItem(rowIdx);
                }
            }

            return table;
        }

        /// <summary>
        /// Writes the Files table: the pre-increment leaves one blank spacer row, the header row
        /// holds "Files" in B and "Error" in J, and then each shown file gets one row.
        /// </summary>
        private int SetFilesDataToTable(ref object[,] table, int indexOfRow, List<DetailFilesData> listFilesData, ref TablesData tablesData)
        {
            if (listFilesData == null || listFilesData.Count == 0)
            {
                return indexOfRow;
            }

            ++indexOfRow;
            m_headerRowData.FilesHeader.AddItem(indexOfRow);
            table[indexOfRow, 1] = "Files";
            table[indexOfRow++, 9] = "Error";

            {
                var filesSettings = Globals.Project.ComparativeAnalysisSettings.Files;

                foreach (DetailFilesData dffd in listFilesData)
                {
                    // The current row is recorded as a Files item before the branch is chosen, so
                    // it is recorded even for a file that writes no row.
                    this.m_tableRowData.FilesTableItem.AddItem(indexOfRow);

                    if (dffd.IsExtra && filesSettings.CheckExtraFiles)
                    {
                        // Extra files are written as HYPERLINK formulas, since Excel evaluates a
                        // value starting with "=" as a formula; missing files are plain text and
                        // their block is marked as not a link.
                        table[indexOfRow, 1] = "=HYPERLINK(\"" + dffd.FileName + "\")";
                        tablesData.FilesTable.AddItem(indexOfRow, indexOfRow, true, dffd.FileName);
                        table[indexOfRow++, 9] = "Extra file";
                    }
                    else if (dffd.IsMissing && filesSettings.CheckMissingFiles)
                    {
                        table[indexOfRow, 1] = dffd.FileName;
                        tablesData.FilesTable.AddItem(indexOfRow, indexOfRow, false, dffd.FileName);
                        table[indexOfRow++, 9] = "Missing file";
                    }
                }
            }

            return indexOfRow;
        }

        private int SetFormatDataToTable(ref object[,] table, int indexOfRow, List<DetailFormatData> listFormatData, ref TablesData tablesData)
        {
            if (listFormatData == null || listFormatData.Count == 0)
            {
                return indexOfRow;
            }

            ++indexOfRow;
            m_headerRowData.FormatHeader.AddItem(indexOfRow);
            table[indexOfRow, 1] = "Format";
            table[indexOfRow, 7] = "Error";
            table[indexOfRow, 8] = "Reference";
            table[indexOfRow++, 9] = "Localized";

            {
                var formatSettings = Globals.Project.ComparativeAnalysisSettings.Format;

                // 2つ以上エラーがある場合はエラーの数だけ表に列を追加する必要あり
                foreach (DetailFormatData dffd in listFormatData)
                {
                    // The file's first row is kept so its block can span all the rows it produced.
                    // Example: mismatches on rows 10 and 11 make one block 10–11, later merged as
                    // B11:G12 and shaded as a unit.
                    var firstIdx = indexOfRow;

                    if (dffd.WrongBitDepth && formatSettings.CheckBitDepth)
                    {
                        m_tableRowData.FormatTableItem.AddItem(indexOfRow);
                        table[indexOfRow, 1] = "=HYPERLINK(\"" + dffd.FileName + "\")";
                        table[indexOfRow, 7] = "Bit depth";
                        table[indexOfRow, 8] = dffd.RefBitDepth.ToFriendlyString();
                        table[indexOfRow++, 9] = dffd.LocBitDepth.ToFriendlyString();
                    }

                    if (dffd.WrongChannel && formatSettings.CheckChannels)
                    {
                        m_tableRowData.FormatTableItem.AddItem(indexOfRow);
                        table[indexOfRow, 1] = "=HYPERLINK(\"" + dffd.FileName + "\")";
                        table[indexOfRow, 7] = "Channels";
                        table[indexOfRow, 8] = dffd.RefChannel.ToString();
                        table[indexOfRow++, 9] = dffd.LocChannel.ToString();
                    }

                    if (dffd.WrongFileType && formatSettings.CheckFileType)
                    {
                        m_tableRowData.FormatTableItem.AddItem(indexOfRow);
                        table[indexOfRow, 1] = "=HYPERLINK(\"" + dffd.FileName + "\")";
                        table[indexOfRow, 7] = "File type";
                        table[indexOfRow, 8] = dffd.RefFileType;
                        table[indexOfRow++, 9] = dffd.LocFileType;
                    }

                    if (dffd.WrongSampleRate && formatSettings.CheckSampleRate)
                    {
                        m_tableRowData.FormatTableItem.AddItem(indexOfRow);
                        table[indexOfRow, 1] = "=HYPERLINK(\"" + dffd.FileName + "\")";
                        table[indexOfRow, 7] = "Sample rate";
                        table[indexOfRow, 8] = dffd.RefSampleRate + " Hz";
                        table[indexOfRow++, 9] = dffd.LocSampleRate + " Hz";
                    }

                    // The block ends at the last row written for this file, because indexOfRow
                    // already points past it.
                    tablesData.FormatTable.AddItem(firstIdx, indexOfRow - 1, true, dffd.FileName);
                }

                return indexOfRow;
            }
        }

        /// <summary>
        /// Writes the Level table: header in B with Error, Reference, Localized and Variation in
        /// G–J, then one row per enabled flag. Values are rounded to one decimal in the current
        /// culture with a unit suffix, for example -23.456 gives "-23.5 LUFS".
        /// </summary>
        private int SetLevelDataToTable(ref object[,] table, int indexOfRow, List<DetailLevelData> listLevelData, ref TablesData tablesData)
        {
            if (listLevelData == null || listLevelData.Count == 0)
            {
                return indexOfRow;
            }

            ++indexOfRow;
            m_headerRowData.LevelHeader.AddItem(indexOfRow);
            table[indexOfRow, 1] = "Level";
            table[indexOfRow, 6] = "Error";
            table[indexOfRow, 7] = "Reference";
            table[indexOfRow, 8] = "Localized";
            table[indexOfRow++, 9] = "Variation";

            {
                var levelSettings = Globals.Project.ComparativeAnalysisSettings.Level;

                // 2つ以上エラーがある場合はエラーの数だけ表に列を追加する必要あり
                foreach (DetailLevelData dfld in listLevelData)
                {
                    var firstIdx = indexOfRow;

                    if (dfld.BadAverage && levelSettings.CheckLKFS)
                    {
                        m_tableRowData.LevelTableItem.AddItem(indexOfRow);
                        table[indexOfRow, 1] = "=HYPERLINK(\"" + dfld.FileName + "\")";
                        table[indexOfRow, 6] = "Loudness";
                        table[indexOfRow, 7] = Math.Round(dfld.RefAverage, 1).ToString(CultureInfo.CurrentCulture) + " LUFS";
                        table[indexOfRow, 8] = Math.Round(dfld.LocAverage, 1).ToString(CultureInfo.CurrentCulture) + " LUFS";
                        table[indexOfRow++, 9] = Math.Round(dfld.AverageVariation, 1).ToString(CultureInfo.CurrentCulture) + " LU";
                    }

                    if (dfld.BadRange && levelSettings.CheckLRA)
                    {
                        m_tableRowData.LevelTableItem.AddItem(indexOfRow);
                        table[indexOfRow, 1] = "=HYPERLINK(\"" + dfld.FileName + "\")";
                        table[indexOfRow, 6] = "Range";
                        table[indexOfRow, 7] = Math.Round(dfld.RefRange, 1).ToString(CultureInfo.CurrentCulture) + " LUFS";
                        table[indexOfRow, 8] = Math.Round(dfld.LocRange, 1).ToString(CultureInfo.CurrentCulture) + " LUFS";
                        table[indexOfRow++, 9] = Math.Round(dfld.RangeVariation, 1).ToString(CultureInfo.CurrentCulture) + " LU";
                    }

                    if (dfld.BadPeak && levelSettings.CheckPeak)
                    {
                        m_tableRowData.LevelTableItem.AddItem(indexOfRow);
                        table[indexOfRow, 1] = "=HYPERLINK(\"" + dfld.FileName + "\")";
                        table[indexOfRow, 6] = "Peak";
                        table[indexOfRow, 7] = Math.Round(dfld.RefPeak, 1).ToString(CultureInfo.CurrentCulture) + " dBTP";
                        table[indexOfRow, 8] = Math.Round(dfld.LocPeak, 1).ToString(CultureInfo.CurrentCulture) + " dBTP";
                        table[indexOfRow++, 9] = Math.Round(dfld.PeackVariation, 1).ToString(CultureInfo.CurrentCulture) + " dBTP";
                    }

                    tablesData.LevelTable.AddItem(firstIdx, indexOfRow - 1, true, dfld.FileName);
                }

                return indexOfRow;
            }
        }

        /// <summary>
        /// Writes the Timing table in the Level layout; durations go through
        /// StringUtils.SecondsToString, and the variation values are written into the cell
        /// unchanged.
        /// </summary>
        private int SetTimingDataToTable(ref object[,] table, int indexOfRow, List<DetailTimingData> listTimingData, ref TablesData tablesData)
        {
            if (listTimingData == null || listTimingData.Count == 0)
            {
                return indexOfRow;
            }

            ++indexOfRow;
            m_headerRowData.TimingHeader.AddItem(indexOfRow);
            table[indexOfRow, 1] = "Timing";
            table[indexOfRow, 6] = "Error";
            table[indexOfRow, 7] = "Reference";
            table[indexOfRow, 8] = "Localized";
            table[indexOfRow++, 9] = "Variation";

            var timingSettings = Globals.Project.ComparativeAnalysisSettings.Timing;

            // 2つ以上エラーがある場合はエラーの数だけ表に列を追加する必要あり
            foreach (DetailTimingData ddld in listTimingData)
            {
                var firstIdx = indexOfRow;

                if (ddld.BadDuration && timingSettings.CheckDuration)
                {
                    m_tableRowData.TimingTableItem.AddItem(indexOfRow);
                    table[indexOfRow, 1] = "=HYPERLINK(\"" + ddld.FileName + "\")";
                    table[indexOfRow, 6] = "Duration";
                    table[indexOfRow, 7] = StringUtils.SecondsToString(ddld.RefDuration);
                    table[indexOfRow, 8] = StringUtils.SecondsToString(ddld.LocDuration);
                    // The variation is stored as is, so Excel shows whatever type the data object
                    // holds.
                    table[indexOfRow++, 9] = ddld.DurationVariation;
                }

                if (ddld.BadPaddingIn && timingSettings.CheckPaddingIn)
                {
                    m_tableRowData.TimingTableItem.AddItem(indexOfRow);
                    table[indexOfRow, 1] = "=HYPERLINK(\"" + ddld.FileName + "\")";
                    table[indexOfRow, 6] = "Silence in";
                    table[indexOfRow, 7] = StringUtils.SecondsToString(ddld.RefPaddingIn);
                    table[indexOfRow, 8] = StringUtils.SecondsToString(ddld.LocPaddingIn);
                    table[indexOfRow++, 9] = ddld.PaddingInVariation;
                }

                if (ddld.BadPaddingOut && timingSettings.CheckPaddingOut)
                {
                    m_tableRowData.TimingTableItem.AddItem(indexOfRow);
                    table[indexOfRow, 1] = "=HYPERLINK(\"" + ddld.FileName + "\")";
                    table[indexOfRow, 6] = "Silence out";
                    table[indexOfRow, 7] = StringUtils.SecondsToString(ddld.RefPaddingOut);
                    table[indexOfRow, 8] = StringUtils.SecondsToString(ddld.LocPaddingOut);
                    table[indexOfRow++, 9] = ddld.PaddingOutVariation;
                }

                tablesData.TimingTable.AddItem(firstIdx, indexOfRow - 1, true, ddld.FileName);
            }

            return indexOfRow;
        }

        /// <summary>
        /// Writes the Spectral table: one "Pitch" row per file with reference, localized and
        /// difference centroids rounded to whole hertz.
        /// </summary>
        private int SetSpectralDataToTable(ref object[,] table, int indexOfRow, List<DetailSpectralData> listSpectralData, ref TablesData tablesData)
        {
            if (listSpectralData == null || listSpectralData.Count == 0)
            {
                return indexOfRow;
            }

            ++indexOfRow;
            m_headerRowData.SpectralHeader.AddItem(indexOfRow);
            table[indexOfRow, 1] = "Spectral";
            table[indexOfRow, 6] = "Error";
            table[indexOfRow, 7] = "Reference";
            table[indexOfRow, 8] = "Localized";
            table[indexOfRow++, 9] = "Variation";

            var spectralSettings = Globals.Project.ComparativeAnalysisSettings.Spectral;

            // 2つ以上エラーがある場合はエラーの数だけ表に列を追加する必要あり
            foreach (DetailSpectralData dsld in listSpectralData)
            {
                this.m_tableRowData.SpectralTableItem.AddItem(indexOfRow);
                tablesData.SpectralTable.AddItem(indexOfRow, indexOfRow, true, dsld.FileName);

                table[indexOfRow, 1] = "=HYPERLINK(\"" + dsld.FileName + "\")";
                table[indexOfRow, 6] = "Pitch";
                // Rounded to zero decimals and formatted with the default ToString, then given an
                // " Hz" suffix.
                table[indexOfRow, 7] = Math.Round(dsld.RefCentroid, 0).ToString() + " Hz";
                table[indexOfRow, 8] = Math.Round(dsld.LocCentroid, 0).ToString() + " Hz";
                table[indexOfRow++, 9] = Math.Round(dsld.CentroidVariation, 0).ToString() + " Hz";
            }

            return indexOfRow;
        }

        /// <summary>
        /// Writes the No Error table: a header row with only "No Error" in B, then one linked
        /// file-name row per file.
        /// </summary>
        private int SetNoErrorDataToTable(ref object[,] table, int indexOfRow, List<DetailNoErrorData> listNoErrorData, ref TablesData tablesData)
        {
            if (listNoErrorData == null || listNoErrorData.Count == 0)
            {
                return indexOfRow;
            }

            ++indexOfRow;
            m_headerRowData.NoErrorHeader.AddItem(indexOfRow);
            table[indexOfRow++, 1] = "No Error";

            {
                foreach (DetailNoErrorData dned in listNoErrorData)
                {
                    this.m_tableRowData.NoErrorTableItem.AddItem(indexOfRow);

                    tablesData.NoErrorTable.AddItem(indexOfRow, indexOfRow, true, dned.FileName);
                    table[indexOfRow++, 1] = "=HYPERLINK(\"" + dned.FileName + "\")";
                }
            }

            return indexOfRow;
        }

        /// <summary>
        /// Sets the base look of the Details sheet column by column, then draws a grid over the
        /// used area; later passes override it for labels, headers, empty rows and table blocks.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Unavoidable.")]
        private void SetupSheetStyle(int numberOfRows)
        {
            Range range = null;

            try
            {
                // 列幅を調整
                range = (Range)m_sheetDetail.Columns["A", Type.Missing];
                // Column A, which holds the language labels, gets its own width, the publishing
                // background and white Calibri text.
                range.ColumnWidth = ReportSheetInformation.ReportColumnWidthA;
                range.Interior.Color = ColorTranslator.ToOle(Colors.PublishingBackground);
                range.Font.Name = "Calibri";
                range.Font.Color = Color.White;
                System.Runtime.InteropServices.Marshal.ReleaseComObject(range);
                range = null;

                char column;
                string letters = "BCDEFGHIJ";
                // Columns B–J share one width, font size and row height; G–J, which hold error
                // kinds and values, are yellow and centred, and B, which holds file names, is
                // left-aligned.
                for (var i = 0; i < letters.Length; ++i)
                {
                    column = letters[i];
                    range = (Range)m_sheetDetail.Columns[column.ToString(), Type.Missing];
                    range.ColumnWidth = ReportSheetInformation.ReportColumnWidthB;
                    range.Interior.Color = ColorTranslator.ToOle(Colors.PublishingBackground);
                    range.Font.Name = "Calibri";
                    range.Font.Size = ReportSheetInformation.ReportSheetFontSize;
                    // The range is a whole column, so this row height applies to every row of the
                    // sheet.
                    range.RowHeight = ReportSheetInformation.ReportRowHeight;
                    range.Font.Color = Color.White;

                    if (column == 'G' || column == 'H' || column == 'I' || column == 'J')
                    {
                        range.Font.Color = Color.Yellow;
                    }

                    if (column == 'B')
                    {
                        range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
                    }
                    else if (column == 'G' || column == 'H' || column == 'I' || column == 'J')
                    {
                        range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    }

                    System.Runtime.InteropServices.Marshal.ReleaseComObject(range);
                    range = null;

                    if (this.IsAborted())
                    {
                        return;
                    }
                }

                // 表の罫線を設定
                range = m_sheetDetail.get_Range("B" + 1, "J" + numberOfRows);
                range.Cells.Borders.LineStyle = XlLineStyle.xlContinuous;
                System.Runtime.InteropServices.Marshal.ReleaseComObject(range);
                range = null;
            }
            finally
            {
                if (range != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(range);
                    range = null;
                }
            }
        }

        /// <summary>
        /// Styles language label rows, table header rows and empty rows, each through SetupRanges
        /// with a helper applied to every row range.
        /// </summary>
        private void SetupStyleLanguageLabelAndHeaderAndEmpty()
        {
            Range range = null;
            var columnANumStr = string.Empty;

            try
            {
                this.SetupRanges(this.m_headerRowData.LanguageLabel.RowIndexes, "A", "J", SetupLanguageHeaderHelper);
                this.SetupRanges(this.m_headerRowData.FilesHeader.RowIndexes, "B", "I", RangeMergeHelper);
                this.SetupRanges(this.m_headerRowData.FormatHeader.RowIndexes, "B", "G", RangeMergeHelper);
                // The Format header's I:J cells are boxed, with white font instead of the column's
                // yellow.
                this.SetupRanges(this.m_headerRowData.FormatHeader.RowIndexes, "I", "J", HeaderRangeBorderHelper);
                var tmpRowArray = this.m_headerRowData.LevelHeader.RowIndexes.
                                    Concat(this.m_headerRowData.TimingHeader.RowIndexes).
                                    Concat(this.m_headerRowData.SpectralHeader.RowIndexes);
                this.SetupRanges(tmpRowArray.ToArray(), "B", "F", RangeMergeHelper);
                this.SetupRanges(tmpRowArray.ToArray(), "H", "J", HeaderRangeBorderHelper);
                this.SetupRanges(this.m_headerRowData.NoErrorHeader.RowIndexes, "B", "J", RangeMergeHelper);
                // Header font size and background are applied after the merges, to the whole B:J
                // width of every header row.
                this.SetupRanges(this.m_headerRowData.GetAllHeaderIndexes(), "B", "J", HeaderFontSizeAndBackgroundColorHelper);
                // Empty rows come last so their merge, smaller height and cleared borders override
                // the grid drawn by SetupSheetStyle.
                this.SetupRanges(this.m_emptyRows.RowIndexes, "A", "J", EmptyRowSetupHelper);
            }
            finally
            {
                if (range != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(range);
                    range = null;
                }
            }
        }

        /// <summary>
        /// Turns zero-based table rows into one-based row addresses and hands them to
        /// PublishingExcelUtils.SetupRanges together with the helper and IsAborted.
        /// </summary>
        private void SetupRanges(int[] rowIndeces, string columnStart, string columnEnd, PublishingExcelUtils.SetupRangeHelper helper)
        {
            var rowRangeArray = new List<string>();
            foreach (var rowIndex in rowIndeces)
            {
                rowRangeArray.Add(columnStart + (rowIndex + 1).ToString() + ":" + columnEnd + (rowIndex + 1).ToString());
            }

            PublishingExcelUtils.SetupRanges(rowRangeArray.ToArray(), ref m_sheetDetail, helper, IsAborted);
        }

        /// <summary>
        /// Language label row: merged across A:J, tall, left-aligned with the label font size and
        /// no borders.
        /// </summary>
        private void SetupLanguageHeaderHelper(ref Range range)
        {
            range.Merge();
            range.Interior.Color = ColorTranslator.ToOle(Colors.LanguageNameLabelBackground);
            range.RowHeight = LABEL_HEIGHT;
            range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
            range.Font.Size = LABEL_FONT_SIZE;
            range.Borders.LineStyle = XlLineStyle.xlLineStyleNone;
        }

        private void RangeMergeHelper(ref Range range)
        {
            range.Merge();
        }

        /// <summary>
        /// Clears inner lines and then redraws the four outer edges, making one box around the
        /// header cells; the font is set to white over the column's yellow.
        /// </summary>
        private void HeaderRangeBorderHelper(ref Range range)
        {
            range.Borders.LineStyle = XlLineStyle.xlLineStyleNone;
            range.Borders[XlBordersIndex.xlEdgeRight].LineStyle = XlLineStyle.xlContinuous;
            range.Borders[XlBordersIndex.xlEdgeLeft].LineStyle = XlLineStyle.xlContinuous;
            range.Borders[XlBordersIndex.xlEdgeTop].LineStyle = XlLineStyle.xlContinuous;
            range.Borders[XlBordersIndex.xlEdgeBottom].LineStyle = XlLineStyle.xlContinuous;
            range.Font.Color = Color.White;
        }

        /// <summary>
        /// Font size 15 and the report-name background for every table header row.
        /// </summary>
        private void HeaderFontSizeAndBackgroundColorHelper(ref Range range)
        {
            range.Font.Size = 15;
            range.Interior.Color = ColorTranslator.ToOle(Colors.ReportNameLabelBackground);
        }

        /// <summary>
        /// Spacer rows become one merged, low (13.5 point) strip with no borders.
        /// </summary>
        private void EmptyRowSetupHelper(ref Range range)
        {
            range.Merge();
            range.RowHeight = 13.5;
            range.Borders.LineStyle = XlLineStyle.xlLineStyleNone;
        }

        /// <summary>
        /// Merges the file-name area of every item row to match its table's layout, then outlines
        /// each run of item rows with double lines.
        /// </summary>
        private void SetupStyleTables()
        {
            // File-name spans per row: Files B:I, Format B:G, Level, Timing and Spectral B:F, No
            // Error B:J.
            this.SetupRanges(this.m_tableRowData.FilesTableItem.RowIndexes, "B", "I", RangeMergeHelper);
            this.SetupRanges(this.m_tableRowData.FormatTableItem.RowIndexes, "B", "G", RangeMergeHelper);
            var tmpRowArray = this.m_tableRowData.LevelTableItem.RowIndexes.
                                    Concat(this.m_tableRowData.TimingTableItem.RowIndexes).
                                    Concat(this.m_tableRowData.SpectralTableItem.RowIndexes);
            this.SetupRanges(tmpRowArray.ToArray(), "B", "F", RangeMergeHelper);
            this.SetupRanges(this.m_tableRowData.NoErrorTableItem.RowIndexes, "B", "J", RangeMergeHelper);

            // 線を引く
            var edgeBorderRanges = new EdgeBorderRanges();
            this.UpdateEdgeBorderRanges(
                ref edgeBorderRanges,
                this.m_tableRowData.FilesTableItem.RowIndexes,
                new Tuple<string, string>("B", "I"), new Tuple<string, string>("J", "J"));
            this.UpdateEdgeBorderRanges(
                ref edgeBorderRanges,
                this.m_tableRowData.FormatTableItem.RowIndexes,
                new Tuple<string, string>("B", "G"), new Tuple<string, string>("H", "H"), new Tuple<string, string>("I", "J"));
            this.UpdateEdgeBorderRanges(
                ref edgeBorderRanges,
                this.m_tableRowData.LevelTableItem.RowIndexes,
                new Tuple<string, string>("B", "F"), new Tuple<string, string>("G", "G"), new Tuple<string, string>("H", "J"));
            this.UpdateEdgeBorderRanges(
                ref edgeBorderRanges,
                this.m_tableRowData.TimingTableItem.RowIndexes,
                new Tuple<string, string>("B", "F"), new Tuple<string, string>("G", "G"), new Tuple<string, string>("H", "J"));
            this.UpdateEdgeBorderRanges(
                ref edgeBorderRanges,
                this.m_tableRowData.SpectralTableItem.RowIndexes,
                new Tuple<string, string>("B", "F"), new Tuple<string, string>("G", "G"), new Tuple<string, string>("H", "J"));
            this.UpdateEdgeBorderRanges(
                ref edgeBorderRanges,
                this.m_tableRowData.NoErrorTableItem.RowIndexes,
                new Tuple<string, string>("B", "J"));

            // Ranges whose columns match a third pair (I:J for Format, H:J for Level, Timing and
            // Spectral) hold the reference, localized and variation values and get white text; the
            // other ranges keep their font.
            foreach (var rangeData in edgeBorderRanges.RangeDatas)
            {
                if (edgeBorderRanges.NotFileNameAndErrorColumnPair.Exists(t => t.Item1 == rangeData.Item1 && t.Item2 == rangeData.Item2))
                {
                    this.SetEdgeBorder(rangeData.Item3, rangeData.Item4, rangeData.Item1, rangeData.Item2, Color.White);
                }
                else
                {
                    this.SetEdgeBorder(rangeData.Item3, rangeData.Item4, rangeData.Item1, rangeData.Item2);
                }
            }
        }

        /// <summary>
        /// Resets the builder with this table kind's column pairs, feeds it the item rows in order,
        /// and closes the last run.
        /// </summary>
        private void UpdateEdgeBorderRanges(ref EdgeBorderRanges egr, int[] rowIndeces, params Tuple<string, string>[] resetParameters)
        {
            egr.Reset(resetParameters);
            foreach (var rowIndex in rowIndeces)
            {
                egr.Update(rowIndex);
            }

            egr.Terminate();
        }

        /// <summary>
        /// Draws continuous inner lines and double outer edges around a zero-based row range; the
        /// font colour changes only when foreColor is given.
        /// </summary>
        private void SetEdgeBorder(int startRow, int endRow, string startColumn, string endColumn, Nullable<Color> foreColor = null)
        {
            Range range = null;

            try
            {
                range = m_sheetDetail.get_Range(startColumn + (startRow + 1), endColumn + (endRow + 1));
                range.Borders.LineStyle = XlLineStyle.xlContinuous;
                // The double edges are drawn after the continuous lines so the outline replaces
                // the outer part of the grid.
                range.Borders[XlBordersIndex.xlEdgeRight].LineStyle = XlLineStyle.xlDouble;
                range.Borders[XlBordersIndex.xlEdgeLeft].LineStyle = XlLineStyle.xlDouble;
                range.Borders[XlBordersIndex.xlEdgeTop].LineStyle = XlLineStyle.xlDouble;
                range.Borders[XlBordersIndex.xlEdgeBottom].LineStyle = XlLineStyle.xlDouble;
                if (foreColor != null)
                {
                    range.Font.Color = foreColor;
                }
            }
            finally
            {
                if (range != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(range);
                    range = null;
                }
            }
        }

        /// <summary>
        /// Collects cell addresses for all languages and tables first, then makes two batched
        /// passes: shading of alternate file blocks across B:J, and merging of each block's
        /// file-name cells so a file with several rows shows its name once.
        /// </summary>
        private void FormattingTableItems()
        {
            var listAltBackColorRanges = new List<string>();
            var listFileNameRanges = new List<string>();

            foreach (var tableDatas in this.m_dicTableDatas)
            {
                this.AddRangesData(
                    ref listAltBackColorRanges,
                    ref listFileNameRanges,
                    tableDatas.Value.FilesTable.TableItemRangeDatas,
                    "I");

                this.AddRangesData(
                    ref listAltBackColorRanges,
                    ref listFileNameRanges,
                    tableDatas.Value.FormatTable.TableItemRangeDatas,
                    "G");

                this.AddRangesData(
                    ref listAltBackColorRanges,
                    ref listFileNameRanges,
                    tableDatas.Value.LevelTable.TableItemRangeDatas,
                    "F");

                this.AddRangesData(
                   ref listAltBackColorRanges,
                   ref listFileNameRanges,
                   tableDatas.Value.TimingTable.TableItemRangeDatas,
                    "F");

                this.AddRangesData(
                   ref listAltBackColorRanges,
                   ref listFileNameRanges,
                   tableDatas.Value.SpectralTable.TableItemRangeDatas,
                    "F");

                this.AddRangesData(
                    ref listAltBackColorRanges,
                    ref listFileNameRanges,
                    tableDatas.Value.NoErrorTable.TableItemRangeDatas,
                    "J");
            }

            // Alternate blocks get the dark row background; unshaded blocks keep the sheet
            // background.
            PublishingExcelUtils.SetupRanges(
                listAltBackColorRanges.ToArray(),
                ref m_sheetDetail,
                (ref Range range) =>
                {
                    range.Interior.Color = ColorTranslator.ToOle(Colors.RowDarkBackground);
                },
                IsAborted);

            // The merge runs after shading; each address covers the block's rows from B to its
            // table's file-name end column.
            PublishingExcelUtils.SetupRanges(
                listFileNameRanges.ToArray(),
                ref m_sheetDetail,
                (ref Range range) =>
                {
                    range.Merge();
                },
                IsAborted);
        }

        /// <summary>
        /// Builds addresses from a block's zero-based rows. Example: a Format block on rows 10–12
        /// gives "B11:G13" for the merge and, when it is shaded, "B11:J13" for the background.
        /// </summary>
        private void AddRangesData(
            ref List<string> listAltBackColorRanges,
            ref List<string> listFileNameRanges,
            TableItemRangeData[] tableItemRangeDatas,
            string fileNameEndColumn)
        {
            string rowIndexSheetRangeStart, rowIndexSheetRangeEnd;
            foreach (var tableData in tableItemRangeDatas)
            {
                rowIndexSheetRangeStart = (tableData.IndexOfStartRow + 1).ToString();
                rowIndexSheetRangeEnd = (tableData.IndexOfEndRow + 1).ToString();
                // Only blocks at even positions in their table are shaded.
                if (tableData.IsAlternativeBackColor)
                {
                    listAltBackColorRanges.Add(
                        "B" + rowIndexSheetRangeStart + ":" +
                        "J" + rowIndexSheetRangeEnd);
                }

                listFileNameRanges.Add(
                    "B" + rowIndexSheetRangeStart + ":" +
                    fileNameEndColumn + rowIndexSheetRangeEnd);
            }
        }

        /// <summary>
        /// Draws one block per stats entry from top to bottom, the total first if the list has one,
        /// and then one block per localized language.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Unavoidable.")]
        private void EditStatisticsSheet(Worksheet ws, ReportStatistics stats)
        {
            PublishingExcelUtils.AdjustmentColumnWidth(ws);

            // Row 1 is the first row of the sheet; every block moves this row forward through ref.
            var rowIndex = 1;
            var listStatsData = PublishingUtils.GetStatsDataList(stats);
            foreach (var data in listStatsData)
            {
                if (data is TotalStatsData)
                {
                    this.DrawTotalStats(ws, ref rowIndex, data);
                }
                else
                {
                    this.DrawLocalizeStats(ws, ref rowIndex, data);
                }

                // Two rows of space between blocks.
                rowIndex += 2;
            }
        }

        /// <summary>
        /// Draws the total block: a label row, one blank row, then three parts side by side that
        /// all start on the same row (the B:C circle, the D:H text and small pies, and the I:J bar
        /// chart), and then the error table below the tallest part.
        /// </summary>
        private void DrawTotalStats(Worksheet ws, ref int rowIndex, StatsData data)
        {
            var totalData = data as TotalStatsData;
            if (totalData != null)
            {
                this.DrawLabel(ref rowIndex, "Total", ws);

                if (this.IsAborted())
                {
                    return;
                }

                // DrawLabel already moved one row down; this adds the blank row under the label.
                rowIndex = rowIndex + 1;
                var listRowIndex = new List<int>();

                listRowIndex.Add(this.DrawReferenceInfoCircle(ws, rowIndex, totalData));

                if (this.IsAborted())
                {
                    return;
                }

                listRowIndex.Add(this.DrawTotalSmallerPieChartsAndText(ws, rowIndex, totalData));

                if (this.IsAborted())
                {
                    return;
                }

                listRowIndex.Add(this.DrawStatsCrossBarChart(ws, rowIndex, totalData));

                if (this.IsAborted())
                {
                    return;
                }

                // Each part returns the row it ended on, so the largest one places the table below
                // all three.
                rowIndex = listRowIndex.Max();

                this.DrawStatsTable(ws, ref rowIndex, totalData);

                if (this.IsAborted())
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Adds rows to B:C one at a time until its height reaches its width, merges that nearly
        /// square range and inserts the circle picture into it; the returned row is the last row of
        /// the square.
        /// </summary>
        private int DrawReferenceInfoCircle(Worksheet ws, int rowIndex, TotalStatsData data)
        {
            var sheetRangeStart = "B" + rowIndex.ToString();

            // B行C行結合してサイズ確認
            Range range = null;
            // Height and width are in points, and each extra row adds its height; the loop stops
            // at the first row count where height is not less than width.
            while (true)
            {
                range = ws.get_Range(sheetRangeStart, "C" + rowIndex.ToString());
                if ((double)range.Height >= (double)range.Width)
                {
                    break;
                }

                ++rowIndex;
            }

            range.Merge();

            // The point sizes are truncated and used as the bitmap's pixel size; the using block
            // disposes the bitmap once the picture has been added.
            using (var circle = this.GetReferenceLanguageInfoCircle((int)(double)range.Width, (int)(double)range.Height, data))
            {
                var cShape = PublishingExcelUtils.AddPicture(ws.Shapes, circle, range.Left, range.Top, range.Width, range.Height);
                // Scaling by 1 relative to the original size sets the picture to its bitmap's own
                // size, anchored at the top left.
                cShape.ScaleHeight(1, MsoTriState.msoTrue, MsoScaleFrom.msoScaleFromTopLeft);
                cShape.ScaleWidth(1, MsoTriState.msoTrue, MsoScaleFrom.msoScaleFromTopLeft);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(cShape);
            }

            System.Runtime.InteropServices.Marshal.ReleaseComObject(range);

            return rowIndex;
        }

        /// <summary>
        /// Draws a filled circle with "N files" above the centre and the reference-language lines
        /// below it on a transparent bitmap; the caller disposes the bitmap.
        /// </summary>
        private Bitmap GetReferenceLanguageInfoCircle(int width, int height, TotalStatsData data)
        {
            var bitmap = new Bitmap(width, height);

            using (var gr = Graphics.FromImage(bitmap))
            {
                gr.SmoothingMode = SmoothingMode.HighQuality;
                // A transparent clear keeps the corners outside the ellipse see-through over the
                // sheet.
                gr.Clear(Color.Transparent);

                var bitmapRect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
                using (var brush = new SolidBrush(Colors.TotalCircleColor))
                {
                    gr.FillEllipse(brush, bitmapRect);
                }

                using (var font = new Font("Calibri", STATS_REF_INFO_CIRCLE_FONT_SIZE_L))
                {
                    // The count's bottom edge sits on the horizontal centre line, so the lines
                    // below start right at the centre.
                    var strNumFiles = data.NumFiles + " files";
                    var fSize = new RectangleF(PointF.Empty, gr.MeasureString(strNumFiles, font));
                    fSize.X = (bitmapRect.Width / 2) - (fSize.Width / 2);
                    // Horizontal centring: half the bitmap width minus half the text width, with
                    // the bitmap half computed in integers.
                    fSize.Y = (bitmapRect.Height / 2) - fSize.Height;
                    gr.DrawString(strNumFiles, font, Brushes.Black, fSize);
                }

                {
                    string refLangInfoStr;
                    using (var font = new Font("Calibri", STATS_REF_INFO_CIRCEL_FONT_SIZE_S))
                    {
                        refLangInfoStr = "in reference " + data.LanguageName;
                        var fSize = new RectangleF(PointF.Empty, gr.MeasureString(refLangInfoStr, font));
                        fSize.X = (bitmapRect.Width / 2) - (fSize.Width / 2);
                        fSize.Y = (bitmapRect.Height / 2);
                        gr.DrawString(refLangInfoStr, font, Brushes.Black, fSize);
                        fSize.Y += fSize.Height;

                        // Duration and file size are added below only when CheckOnleyFilesAnalysis
                        // returns false; each line goes one text height lower than the last.
                        if (!Controls.AltoReportPanel.CheckOnleyFilesAnalysis())
                        {
                            refLangInfoStr = StringUtils.SecondsToString(data.RefLanguageTotalDuration);
                            fSize.Size = gr.MeasureString(refLangInfoStr, font);
                            fSize.X = (bitmapRect.Width / 2) - (fSize.Width / 2);
                            gr.DrawString(refLangInfoStr, font, Brushes.Black, fSize);
                            fSize.Y += fSize.Height;

                            refLangInfoStr = StringUtils.BytesToString(data.RefLanguageTotalFileSize);
                            fSize.Size = gr.MeasureString(refLangInfoStr, font);
                            fSize.X = (bitmapRect.Width / 2) - (fSize.Width / 2);
                            gr.DrawString(refLangInfoStr, font, Brushes.Black, fSize);
                        }
                    }
                }
            }

            return bitmap;
        }

        /// <summary>
        /// Writes the error summary on the first row of D:H and the file summary on the second,
        /// then the grid of small pies from DrawSmallerPieCharts, and returns the row after the
        /// grid.
        /// </summary>
        private int DrawTotalSmallerPieChartsAndText(Worksheet ws, int rowIndex, TotalStatsData data)
        {
            var sheetRangeStart = "D" + rowIndex.ToString();
            var sheetRangeEnd = "H" + rowIndex.ToString();

            // 各エラーの個数を記載
            var range = ws.get_Range(sheetRangeStart, sheetRangeEnd);
            range.Merge();
            range.RowHeight = STATS_ROW_HEIGHT;
            range.Font.Name = "Calibri";
            range.Font.Size = STATS_SMALLER_CIRCLE_FONT_SIZE_L;
            range.Font.Color = ColorTranslator.ToOle(Color.Yellow);
            range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
            // Percentage of files with errors among localized files, rounded to two decimals.
            // Example: 7 errors in 40 files gives 17.5.
            var eofp = Math.Round(data.NoDupricationErrorNum / (float)data.LocalizedFilesNum * 100, ROUND_DIGITS);
            range.set_Value(Type.Missing, data.NoDupricationErrorNum + "(" + eofp.ToString(CultureInfo.CurrentCulture) + "%) errors found");
            System.Runtime.InteropServices.Marshal.ReleaseComObject(range);

            rowIndex++;

            sheetRangeStart = "D" + rowIndex.ToString();
            sheetRangeEnd = "H" + rowIndex.ToString();
            range = ws.get_Range(sheetRangeStart, sheetRangeEnd);
            range.Merge();
            range.RowHeight = STATS_ROW_HEIGHT;
            range.Font.Name = "Calibri";
            range.Font.Size = STATS_SMALLER_CIRCLE_FONT_SIZE_L;
            range.Font.Color = ColorTranslator.ToOle(Color.White);
            range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
            string nightDiscName = "in " + data.LocalizedFilesNum + " files";
            // Duration and size are added in parentheses only when CheckOnleyFilesAnalysis returns
            // false.
            if (!Controls.AltoReportPanel.CheckOnleyFilesAnalysis())
            {
                nightDiscName += " (" + StringUtils.SecondsToString(data.LocalizedTotalDuration) + ", " + StringUtils.BytesToString(data.LocalizedTotalFileSize) + ")";
            }

            range.set_Value(Type.Missing, nightDiscName);

            rowIndex++;

            System.Runtime.InteropServices.Marshal.ReleaseComObject(range);
            // The pies start under the two text rows; DrawSmallerPieCharts moves rowIndex past the
            // grid.
            this.DrawSmallerPieCharts(ws, ref rowIndex, data);
            rowIndex++;

            return rowIndex;
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Unavoidable.")]
        private void DrawSmallerPieCharts(Worksheet ws, ref int rowIndex, TotalStatsData data)
        {
            // Leaves one blank row between the text and the grid.
            rowIndex = rowIndex + 1;

            // 円グラフの直径を計算(方眼紙上で何行分が正方形に相当するらしい)
            Range range = null;
            // Finds how many rows of column D add up to its width, so each pie area is close to
            // square.
            var i = rowIndex;
            var sheetRangeStart = "D" + rowIndex.ToString();
            while (true)
            {
                range = ws.get_Range(sheetRangeStart, "D" + i.ToString());
                if ((double)range.Height >= (double)range.Width)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(range);
                    break;
                }

                i++;
                System.Runtime.InteropServices.Marshal.ReleaseComObject(range);
            }

            // Example: if column D reaches its width at four rows past the start, the diameter is
            // 4 and each pie range covers five rows.
            var circleRowDiameter = i - rowIndex;

            // Up to five pies per grid row, one per column D–H.
            var columnIndeces = new string[] { "D", "E", "F", "G", "H" };
            var columnIndexIndex = 0;
            i = rowIndex;

            // For each pie: the error count on one row, the percentage on the next, then the
            // merged circle range below them, all in the same column.
            foreach (var pieChartData in data.SmallerPieChartDataList)
            {
                var columnIndex = columnIndeces[columnIndexIndex];

                // エラーファイル数記載
                range = (Range)ws.Cells[i.ToString(), columnIndex];
                range.RowHeight = STATS_ROW_HEIGHT;
                range.Font.Name = "Calibri";
                range.Font.Size = STATS_SMALLER_CIRCLE_FONT_SIZE_L;
                range.Font.Color = ColorTranslator.ToOle(Color.Yellow);
                range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
                range.set_Value(Type.Missing, pieChartData.ErrorFileNum);
                i++;
                System.Runtime.InteropServices.Marshal.ReleaseComObject(range);

                // パーセンテージ記載
                range = (Range)ws.Cells[i.ToString(), columnIndex];
                range.RowHeight = STATS_ROW_HEIGHT;
                range.Font.Name = "Calibri";
                range.Font.Size = STATS_SMALLER_CIRCLE_FONT_SIZE_S;
                range.Font.Color = ColorTranslator.ToOle(Color.Yellow);
                range.set_Value(Type.Missing, "(" + pieChartData.Percentage.ToString(CultureInfo.CurrentCulture) + "%) errors");
                i++;
                System.Runtime.InteropServices.Marshal.ReleaseComObject(range);

                // 円グラフを作って挿入
                range = ws.get_Range(columnIndex + i.ToString(), columnIndex + (i + circleRowDiameter).ToString());
                range.Merge();

                using (var smallPieChart = this.GetSmallPieChart((int)(double)range.Width, (int)(double)range.Height, pieChartData))
                {
                    var pShape = PublishingExcelUtils.AddPicture(ws.Shapes, smallPieChart, range.Left, range.Top, range.Width, range.Height);
                    // Scaling by 1 relative to the original size, anchored at the middle, sets the
                    // picture to its bitmap size without moving its centre.
                    pShape.ScaleHeight(1, MsoTriState.msoTrue, MsoScaleFrom.msoScaleFromMiddle);
                    pShape.ScaleWidth(1, MsoTriState.msoTrue, MsoScaleFrom.msoScaleFromMiddle);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(pShape);
                }

                // i now points at the last circle row; each next pie in the same grid row restarts
                // at rowIndex.
                i += circleRowDiameter;
                columnIndexIndex++;

                // 右端まで埋まったら下に移動
                if (columnIndexIndex >= columnIndeces.Length)
                {
                    columnIndexIndex = 0;
                    rowIndex = i;

                    // 次の円グラフと輪郭が被らないように1行余裕もたせます
                    rowIndex = rowIndex + 1;
                }

                // Within a grid row every pie starts on the same row, so i goes back to rowIndex.
                i = rowIndex;

                System.Runtime.InteropServices.Marshal.ReleaseComObject(range);

                if (this.IsAborted())
                {
                    return;
                }
            }

            // 最後の円グラフ分余分に足したぶんを補正
            rowIndex = rowIndex + circleRowDiameter;
        }

        /// <summary>
        /// Draws a grey circle with a yellow wedge for the error share, "N files" above the centre
        /// and the language name below; the caller disposes the bitmap.
        /// </summary>
        private Bitmap GetSmallPieChart(int width, int height, TotalStatsData.SmallerPieChartData data)
        {
            var bitmap = new Bitmap(width, height);

            using (var gr = Graphics.FromImage(bitmap))
            {
                gr.SmoothingMode = SmoothingMode.HighQuality;
                gr.Clear(Color.Transparent);

                var bitmapRect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
                using (var brush = new SolidBrush(Colors.TotalPieChartBackground))
                {
                    gr.FillEllipse(brush, bitmapRect);
                }

                // The wedge starts at 12 o'clock and sweeps clockwise by the percentage of 360
                // degrees. Example: 25 percent sweeps 90 degrees, filling the top-right quarter.
                gr.FillPie(Brushes.Yellow, bitmapRect, STATS_PIE_CHART_START_ANGLE, 360 * (data.Percentage / 100.0f));

                using (var font = new Font("Calibri", 12))
                {
                    var strNumFiles = data.FileNum + " files";
                    var fSize = new RectangleF(PointF.Empty, gr.MeasureString(strNumFiles, font));
                    fSize.X = (bitmapRect.Width / 2) - (fSize.Width / 2);
                    fSize.Y = (bitmapRect.Height / 2) - fSize.Height;
                    gr.DrawString(strNumFiles, font, Brushes.Black, fSize);
                }

                {
                    string refLangInfoStr;
                    using (var font = new Font("Calibri", STATS_SMALLER_CIRCLE_FONT_SIZE_S))
                    {
                        refLangInfoStr = "in " + data.LanguageName;
                        var measuredSize = gr.MeasureString(refLangInfoStr, font);
                        // If "in <language>" is wider than the bitmap, it is split into "in" at
                        // the centre and the name one line below, each line centred on its own.
                        if (measuredSize.Width > bitmapRect.Width)
                        {
                            refLangInfoStr = "in";
                            var fSize = new RectangleF(PointF.Empty, gr.MeasureString(refLangInfoStr, font));
                            fSize.X = (bitmapRect.Width / 2) - (fSize.Width / 2);
                            fSize.Y = (bitmapRect.Height / 2);
                            gr.DrawString(refLangInfoStr, font, Brushes.Black, fSize);
                            fSize.Y += fSize.Height;

                            refLangInfoStr = data.LanguageName;
                            fSize.Size = gr.MeasureString(refLangInfoStr, font);
                            fSize.X = (bitmapRect.Width / 2) - (fSize.Width / 2);
                            gr.DrawString(refLangInfoStr, font, Brushes.Black, fSize);
                        }
                        else
                        {
                            var fSize = new RectangleF(PointF.Empty, gr.MeasureString(refLangInfoStr, font));
                            fSize.X = (bitmapRect.Width / 2) - (fSize.Width / 2);
                            fSize.Y = (bitmapRect.Height / 2);
                            gr.DrawString(refLangInfoStr, font, Brushes.Black, fSize);
                        }
                    }
                }
            }

            return bitmap;
        }

        /// <summary>
        /// Draws one horizontal bar per error table on consecutive rows, with the bar picture and
        /// count in column J and the table name in column I, and returns the row after the last
        /// bar.
        /// </summary>
        private int DrawStatsCrossBarChart(Worksheet ws, int rowIndex, StatsData data)
        {
            // グラフ用の一番大きいデータを取得
            uint biggestNum = 0;
            // The largest table total sets full bar length, so the longest bar fills its bitmap
            // width.
            foreach (var tableData in data.TableDatas)
            {
                uint sumOfTable = 0;
                tableData.Value.Values.ToList().ForEach(v => sumOfTable += v);

                biggestNum = Math.Max(biggestNum, sumOfTable);
            }

            // グラフを書く
            Range range = null;

            foreach (var tableData in data.TableDatas)
            {
                uint sumOfChartNum = 0;
                tableData.Value.Values.ToList().ForEach(v => sumOfChartNum += v);

                // Every bar row uses the J cell of its own row, so bar height follows the row
                // height set just below.
                range = (Range)ws.Cells[rowIndex.ToString(), "J"];
                range.RowHeight = STATS_ROW_HEIGHT;

                // The bitmap is 80 percent of the cell width, truncated to whole pixels.
                using (var chart = new Bitmap((int)((double)range.Width * STATS_CROSS_BAR_CHART_WIDTH_SCALE_FACTOR), (int)(double)range.Height))
                {
                    using (var gr = Graphics.FromImage(chart))
                    {
                        gr.SmoothingMode = SmoothingMode.HighQuality;
                        gr.Clear(Color.Transparent);

                        var recSize = new RectangleF(0, 0, chart.Width, chart.Height);
                        // Bar length is the total's share of the largest total. Example: totals 24
                        // and 12 give a full bar and a half bar.
                        recSize.Width *= sumOfChartNum / (float)biggestNum;

                        // The colour is looked up by the table's key in
                        // Colors.StatisticsPieChartColors, the same map used for the second
                        // localized pie.
                        using (var colorBrush = new SolidBrush(Colors.StatisticsPieChartColors[tableData.Key]))
                        {
                            gr.FillRectangle(colorBrush, recSize);
                        }
                    }

                    // Scaling the width by 1.5 relative to the original size makes the picture 150
                    // percent of the bitmap width.
                    var picShape = PublishingExcelUtils.AddPicture(ws.Shapes, chart, range.Left, range.Top, range.Width, range.Height);
                    picShape.ScaleHeight(1, MsoTriState.msoTrue);
                    picShape.ScaleWidth(1.5f, MsoTriState.msoTrue);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(picShape);
                }

                range.Font.Name = "Calibri";
                range.Font.Size = STATS_CROSS_BAR_CHART_FONT_SIZE;
                range.Font.Color = ColorTranslator.ToOle(Color.Yellow);
                range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
                // The total is also written into the J cell, beneath the bar picture.
                range.set_Value(Type.Missing, sumOfChartNum);

                // 項目名記載
                range = (Range)ws.Cells[rowIndex.ToString(), "I"];
                range.RowHeight = STATS_ROW_HEIGHT;
                range.Font.Name = "Calibri";
                range.Font.Size = STATS_CROSS_BAR_CHART_FONT_SIZE;
                range.Font.Color = ColorTranslator.ToOle(Color.White);
                range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                range.set_Value(Type.Missing, tableData.Key);

                rowIndex++;
                System.Runtime.InteropServices.Marshal.ReleaseComObject(range);
            }

            return rowIndex;
        }

        /// <summary>
        /// Draws an "Error details" title and one row per error table in C–H: the name, then the
        /// total, then each sub-count as "key: value", with alternate rows shaded, and finally a
        /// border around the whole table. rowIndex ends on the last table row.
        /// </summary>
        private void DrawStatsTable(Worksheet ws, ref int rowIndex, StatsData data)
        {
            // Two rows down leaves one blank row between the charts above and the title.
            rowIndex = rowIndex + 2;
            var range = ws.get_Range("C" + rowIndex.ToString(), "E" + rowIndex.ToString());
            range.Merge();
            range.RowHeight = STATS_ROW_HEIGHT;
            range.Font.Name = "Calibri";
            range.Font.Size = STATS_TABLE_FONT_SIZE;
            range.Font.Color = ColorTranslator.ToOle(Color.Yellow);
            range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            range.set_Value(Type.Missing, "Error details");
            rowIndex = rowIndex + 1;
            System.Runtime.InteropServices.Marshal.ReleaseComObject(range);

            var mergedTableRowIndex = rowIndex;
            // Six columns: after the name and total, at most four sub-counts fit in E–H.
            var columnSheetIndeces = new string[] { "C", "D", "E", "F", "G", "H" };
            var columnIndex = 0;
            var rowCounter = 0;

            foreach (var tableData in data.TableDatas)
            {
                // Shading alternates starting with the dark colour on the first table row.
                var rowBackColor = rowCounter % 2 == 0 ? Colors.RowDarkBackground : Colors.RowLightBackground;

                // セル：項目名
                range = (Range)ws.Cells[rowIndex.ToString(), columnSheetIndeces[columnIndex]];
                range.RowHeight = STATS_ROW_HEIGHT;
                range.Interior.Color = ColorTranslator.ToOle(rowBackColor);
                range.Font.Name = "Calibri";
                range.Font.Size = STATS_TABLE_FONT_SIZE;
                range.Font.Color = ColorTranslator.ToOle(Color.White);
                range.HorizontalAlignment = XlHAlign.xlHAlignRight;
                PublishingExcelUtils.DrawBorders(range, PublishingExcelUtils.Borders.LeftRight);
                range.set_Value(Type.Missing, tableData.Key);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(range);

                // セル：小計
                columnIndex++;
                range = (Range)ws.Cells[rowIndex.ToString(), columnSheetIndeces[columnIndex]];
                range.RowHeight = STATS_ROW_HEIGHT;
                range.Interior.Color = ColorTranslator.ToOle(rowBackColor);
                range.Font.Name = "Calibri";
                range.Font.Size = STATS_TABLE_FONT_SIZE;
                range.Font.Color = ColorTranslator.ToOle(Color.Yellow);
                range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
                PublishingExcelUtils.DrawBorders(range, PublishingExcelUtils.Borders.LeftRight);
                uint summation = 0;
                tableData.Value.Values.ToList().ForEach(v => summation += v);
                range.set_Value(Type.Missing, summation);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(range);

                // Each sub-count takes the next column, in the order the table data enumerates
                // them.
                foreach (var subtableData in tableData.Value)
                {
                    columnIndex++;
                    range = (Range)ws.Cells[rowIndex.ToString(), columnSheetIndeces[columnIndex]];
                    range.RowHeight = STATS_ROW_HEIGHT;
                    range.Interior.Color = ColorTranslator.ToOle(rowBackColor);
                    range.Font.Name = "Calibri";
                    range.Font.Size = STATS_TABLE_FONT_SIZE;
                    range.Font.Color = ColorTranslator.ToOle(Color.White);
                    range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    range.set_Value(Type.Missing, subtableData.Key + ": " + subtableData.Value);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(range);
                }

                // Unused columns up to H still get the row's background so the band stays
                // unbroken.
                for (; columnIndex < columnSheetIndeces.Length; ++columnIndex)
                {
                    range = (Range)ws.Cells[rowIndex.ToString(), columnSheetIndeces[columnIndex]];
                    range.RowHeight = STATS_ROW_HEIGHT;
                    range.Interior.Color = ColorTranslator.ToOle(rowBackColor);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(range);
                }

                rowCounter++;
                rowIndex = rowIndex + 1;
                columnIndex = 0;
            }

            // The loop ends one row past the last table row, so one row is taken back before the
            // outer border is drawn.
            rowIndex = rowIndex - 1;
            range = ws.get_Range("C" + mergedTableRowIndex.ToString(), "H" + rowIndex.ToString());
            PublishingExcelUtils.DrawBorders(range, PublishingExcelUtils.Borders.All);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(range);
        }

        /// <summary>
        /// Draws a localized block: the language label row, then the first circle, the second
        /// circle and the bar chart side by side from the same row, then the error table pulled up
        /// by the adjust value.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Unavoidable.")]
        private void DrawLocalizeStats(Worksheet ws, ref int rowIndex, StatsData data)
        {
            var locData = data as LocalizedStatsData;
            if (locData != null)
            {
                this.DrawLocalizedStatsLabel(ws, ref rowIndex, data.LanguageName, locData.ErrorPercentagToAllLanguages);

                // One blank row under the label, as in the total block.
                rowIndex = rowIndex + 1;
                var listRowIndex = new List<int>();

                listRowIndex.Add(DrawLocFirstCircle(ws, rowIndex, locData));

                if (this.IsAborted())
                {
                    return;
                }

                listRowIndex.Add(DrawLocSecondCircle(ws, rowIndex, locData));

                if (this.IsAborted())
                {
                    return;
                }

                listRowIndex.Add(this.DrawStatsCrossBarChart(ws, rowIndex, locData));

                if (this.IsAborted())
                {
                    return;
                }

                // Bottom row of the tallest of the three parts, usually the second circle with its
                // twelve extra rows.
                rowIndex = listRowIndex.Max();

                // Example: if the tallest part ends on row 40, the table is drawn from row 35, and
                // DrawStatsTable then puts its title on row 37.
                rowIndex = rowIndex + STATS_LOCALIZED_ROW_INDEX_ADJUST_VALUE;

                this.DrawStatsTable(ws, ref rowIndex, locData);

                if (this.IsAborted())
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Fills one label row in two merged halves: A:E shows the language name, centred, and F:J
        /// shows this language's share of all errors in yellow, left-aligned. rowIndex moves to the
        /// next row.
        /// </summary>
        private void DrawLocalizedStatsLabel(
            Worksheet ws, ref int rowIndex, string languageName, float percentageToAllLanguages)
        {
            var sheetRangeStart = "A" + rowIndex.ToString();
            var sheetRangeEnd = "E" + rowIndex.ToString();

            // 言語名のラベルを描く
            var range = ws.get_Range(sheetRangeStart, sheetRangeEnd);
            this.SetLabelVisual(range);
            range.set_Value(Type.Missing, languageName);
            range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            System.Runtime.InteropServices.Marshal.ReleaseComObject(range);

            // The second half reuses the label look but changes the font colour to yellow after
            // SetLabelVisual sets it to white.
            sheetRangeStart = "F" + rowIndex.ToString();
            sheetRangeEnd = "J" + rowIndex.ToString();

            range = ws.get_Range(sheetRangeStart, sheetRangeEnd);
            this.SetLabelVisual(range);
            range.Font.Color = ColorTranslator.ToOle(Color.Yellow);
            range.set_Value(Type.Missing, percentageToAllLanguages.ToString(CultureInfo.CurrentCulture) + "% of all errors");
            range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
            System.Runtime.InteropServices.Marshal.ReleaseComObject(range);

            rowIndex = rowIndex + 1;
        }

        /// <summary>
        /// Starts two rows down, grows B:C until it is nearly square, inserts the error pie there,
        /// and writes the error and correct-file figures in column D next to it; returns the last
        /// row of the square.
        /// </summary>
        private int DrawLocFirstCircle(Worksheet ws, int rowIndex, LocalizedStatsData data)
        {
            // The text rows in column D start at this row, kept in tempRowIndex, while rowIndex
            // keeps growing with the square.
            rowIndex += 2;

            var tempRowIndex = rowIndex;
            var sheetRangeStart = "B" + rowIndex.ToString();

            Range range = null;
            // Same square search as DrawReferenceInfoCircle, but the range found here is not
            // merged before the picture is placed on it.
            while (true)
            {
                range = ws.get_Range(sheetRangeStart, "C" + rowIndex.ToString());
                if ((double)range.Height >= (double)range.Width)
                {
                    break;
                }

                rowIndex++;
                System.Runtime.InteropServices.Marshal.ReleaseComObject(range);
            }

            using (var firstPieChart = this.GetLocFirstPieChart((int)(double)range.Width, (int)(double)range.Height, data))
            {
                // The picture's top is moved down by the offset constant, in points, within the
                // same range size.
                var shape = PublishingExcelUtils.AddPicture(
                    ws.Shapes, firstPieChart,
                    range.Left,
                    (double)range.Top + STATS_LOCALIZED_FIRST_CIRCLE_POSITION_OFFSET,
                    range.Width,
                    range.Height);

                shape.ScaleHeight(1, MsoTriState.msoTrue, MsoScaleFrom.msoScaleFromMiddle);
                shape.ScaleWidth(1, MsoTriState.msoTrue, MsoScaleFrom.msoScaleFromMiddle);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(shape);
            }

            // The text figures are the error share rounded to two decimals and its complement.
            // Example: 3 error files out of 12 give "25%" on the second row and, seven rows lower,
            // "9 correct files" and "75%".
            System.Runtime.InteropServices.Marshal.ReleaseComObject(range);

            // ↓ここから文章セクション
            var percentageFile = (float)Math.Round(data.ErrorFileNum / (float)data.NumFiles * 100, ROUND_DIGITS);

            // "x files with errors"
            range = (Range)ws.Cells[tempRowIndex.ToString(), "D"];
            range.RowHeight = STATS_ROW_HEIGHT;
            range.Font.Name = "Calibri";
            range.Font.Size = STATS_LOCALIZED_FIRST_CIRCLE_FONT_SIZE_S;
            range.Font.Color = ColorTranslator.ToOle(Color.Yellow);
            range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            range.set_Value(Type.Missing, data.ErrorFileNum + " files with errors");
            System.Runtime.InteropServices.Marshal.ReleaseComObject(range);
            tempRowIndex++;

            range = (Range)ws.Cells[tempRowIndex.ToString(), "D"];
            range.RowHeight = STATS_ROW_HEIGHT;
            range.Font.Name = "Calibri";
            range.Font.Size = STATS_LOCALIZED_FIRST_CIRCLE_FONT_SIZE_L;
            range.Font.Color = ColorTranslator.ToOle(Color.Yellow);
            range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            range.set_Value(Type.Missing, percentageFile.ToString(CultureInfo.CurrentCulture) + "%");
            System.Runtime.InteropServices.Marshal.ReleaseComObject(range);
            // Seven rows between the error figures and the correct-file figures place the two
            // groups near the top and bottom of the circle.
            tempRowIndex += 7;

            // "x correct files"
            range = (Range)ws.Cells[tempRowIndex.ToString(), "D"];
            range.RowHeight = STATS_ROW_HEIGHT;
            range.Font.Name = "Calibri";
            range.Font.Size = STATS_LOCALIZED_FIRST_CIRCLE_FONT_SIZE_S;
            range.Font.Color = ColorTranslator.ToOle(Colors.TotalPieChartBackground);
            range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            range.set_Value(Type.Missing, (data.NumFiles - data.ErrorFileNum) + " correct files");
            System.Runtime.InteropServices.Marshal.ReleaseComObject(range);
            tempRowIndex++;

            // "x.x%"
            range = (Range)ws.Cells[tempRowIndex.ToString(), "D"];
            range.RowHeight = STATS_ROW_HEIGHT;
            range.Font.Name = "Calibri";
            range.Font.Size = STATS_LOCALIZED_FIRST_CIRCLE_FONT_SIZE_L;
            range.Font.Color = ColorTranslator.ToOle(Colors.TotalPieChartBackground);
            range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            // The correct-file percentage is 100 minus the rounded error percentage, so the two
            // shown values always add up to 100.
            range.set_Value(Type.Missing, (100 - percentageFile).ToString(CultureInfo.CurrentCulture) + "%");
            System.Runtime.InteropServices.Marshal.ReleaseComObject(range);

            return rowIndex;
        }

        /// <summary>
        /// Draws the grey circle with a yellow wedge for the share of files with errors, plus "N
        /// files" and "in &lt;language&gt;" at the centre; the caller disposes the bitmap.
        /// </summary>
        private Bitmap GetLocFirstPieChart(int width, int height, LocalizedStatsData data)
        {
            var bitmap = new Bitmap(width, height);

            using (var gr = Graphics.FromImage(bitmap))
            {
                gr.SmoothingMode = SmoothingMode.HighQuality;
                gr.Clear(Color.Transparent);

                var bitmapRect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
                using (var brush = new SolidBrush(Colors.TotalPieChartBackground))
                {
                    gr.FillEllipse(brush, bitmapRect);
                }

                // Wedge sweep is the error file share of 360 degrees. Example: 3 of 12 files
                // sweeps 90 degrees clockwise from the top.
                gr.FillPie(Brushes.Yellow, bitmapRect, STATS_PIE_CHART_START_ANGLE, 360 * ((float)data.ErrorFileNum / data.NumFiles));

                using (var font = new Font("Calibri", STATS_LOCALIZED_FIRST_CIRCLE_FONT_SIZE_XL))
                {
                    var strNumFiles = data.NumFiles + " files";
                    var fSize = new RectangleF(PointF.Empty, gr.MeasureString(strNumFiles, font));
                    fSize.X = (bitmapRect.Width / 2) - (fSize.Width / 2);
                    fSize.Y = (bitmapRect.Height / 2) - fSize.Height;
                    gr.DrawString(strNumFiles, font, Brushes.Black, fSize);
                }

                {
                    using (var font = new Font("Calibri", STATS_LOCALIZED_FIRST_CIRCLE_FONT_SIZE_M))
                    {
                        // in xx
                        var refLangInfoStr = "in " + data.LanguageName;
                        var fSize = new RectangleF(PointF.Empty, gr.MeasureString(refLangInfoStr, font));
                        fSize.X = (bitmapRect.Width / 2) - (fSize.Width / 2);
                        fSize.Y = (bitmapRect.Height / 2);
                        gr.DrawString(refLangInfoStr, font, Brushes.Black, fSize);
                    }
                }
            }

            return bitmap;
        }

        /// <summary>
        /// Finds the nearly square E:F range from rowIndex, takes its width as the circle's
        /// diameter, then inserts a larger E:H picture twelve rows taller so labels can sit around
        /// the circle. Returns the bottom row of that larger range.
        /// </summary>
        private int DrawLocSecondCircle(Worksheet ws, int rowIndex, LocalizedStatsData data)
        {
            var sheetRangeStart = string.Format("E{0}", rowIndex);

            Range range = null;
            // The square search follows the same rule as the other circles.
            while (true)
            {
                range = ws.get_Range(sheetRangeStart, string.Format("F{0}", rowIndex));
                if ((double)range.Height >= (double)range.Width)
                {
                    break;
                }

                rowIndex++;
                System.Runtime.InteropServices.Marshal.ReleaseComObject(range);
            }

            // 2 × 6 = 12 extra rows below the square give the label area its height.
            rowIndex += STATS_LOCALIZED_FIRST_CIRCLE_ROW_INDEX_ADJUST_VALUE * STATS_LOCALIZED_FIRST_CIRCLE_POSITION_OFFSET;

            // The circle's diameter is taken from the square before the range is widened, so the
            // circle stays round while the picture is wider and taller.
            var maxWidth = (int)(double)range.Width;
            System.Runtime.InteropServices.Marshal.ReleaseComObject(range);

            // From the same start cell to column H on the extended row; the bitmap matches this
            // range and the circle is centred in it.
            range = ws.get_Range(sheetRangeStart, string.Format("H{0}", rowIndex));
            using (var circle = this.GetLocSecondPieChart((int)(double)range.Width, (int)(double)range.Height, maxWidth, data))
            {
                var cShape = PublishingExcelUtils.AddPicture(ws.Shapes, circle, range.Left, range.Top, range.Width, range.Height);
                cShape.ScaleHeight(1, MsoTriState.msoTrue);
                cShape.ScaleWidth(1, MsoTriState.msoTrue);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(cShape);
            }

            System.Runtime.InteropServices.Marshal.ReleaseComObject(range);

            return rowIndex;
        }

        /// <summary>
        /// Draws a stacked pie of error kinds and their percentage labels, centred in a bitmap that
        /// can be larger than the circle. The source values are read as percentages adding up to
        /// 100.
        /// </summary>
        private Bitmap GetLocSecondPieChart(int width, int height, int circleSize, LocalizedStatsData data)
        {
            var bitmap = new Bitmap(width, height);

            using (var gr = Graphics.FromImage(bitmap))
            {
                gr.SmoothingMode = SmoothingMode.HighQuality;
                gr.Clear(Color.Transparent);

                // A circleSize square centred in the bitmap; the extra space around it is used for
                // labels placed outside the circle.
                var bitmapRect = new Rectangle((bitmap.Width / 2) - (circleSize / 2), (bitmap.Height / 2) - (circleSize / 2), circleSize, circleSize);

                // With no error kinds the transparent bitmap is returned as it is.
                if (data.SecoundPieChartSourceDic.Count == 0)
                {
                    return bitmap;
                }

                // Wedges are drawn from the top, starting with the largest cumulative sweep and
                // ending with the smallest, each drawn over the last. Example: values A 50, B 30
                // and C 20, in reverse, draw C over 360 degrees, B over 288 and A over 180,
                // leaving A on 0–180, B on 180–288 and C on 288–360 clockwise from the top.
                var centerPos = 100f;
                var alphaDiffValue = (STATS_LOCALIZED_SECOND_CIRCLE_MAX_ALPHA - STATS_LOCALIZED_SECOND_CIRCLE_MIN_ALPHA) / data.SecoundPieChartSourceDic.Count;
                var alphaValue = STATS_LOCALIZED_SECOND_CIRCLE_MIN_ALPHA;
                // Reverse order lets the first entry end up on top, covering only its own share
                // from 12 o'clock.
                foreach (var pieData in data.SecoundPieChartSourceDic.Reverse())
                {
                    var targetAngle = 360 * (centerPos / 100.0f);

                    using (var colorBrush = new SolidBrush(Colors.StatisticsPieChartColors[pieData.Key]))
                    {
                        gr.FillPie(colorBrush, bitmapRect, STATS_PIE_CHART_START_ANGLE, targetAngle);
                    }

                    // centerPos drops by this entry's share, so the next entry's sweep ends where
                    // this one's wedge begins.
                    centerPos -= pieData.Value;
                    alphaValue += alphaDiffValue;
                }

                {
                    // Second pass, in forward order, places the labels; centerPos now sums shares
                    // from zero to find where each wedge ends.
                    var pieChartCenterPos = new Point(bitmapRect.X + (bitmapRect.Width / 2), bitmapRect.Y + (bitmapRect.Height / 2));
                    centerPos = 0;
                    var spTManager = new Controls.AltoReportPanel.PieChartSupplementalTextManager(pieChartCenterPos);
                    foreach (var pieData in data.SecoundPieChartSourceDic)
                    {
                        if (pieData.Value != 0)
                        {
                            centerPos += pieData.Value;
                            // The wedge ends at the cumulative share of 360 degrees; moving back
                            // 90 degrees turns the top-based angle into the GDI+ angle, and moving
                            // back half the wedge gives its middle.
                            var targetAngle = 360 * (centerPos / 100.0f);

                            // 文字を書く場所の角度
                            targetAngle += STATS_LOCALIZED_SECOND_CIRCLE_TEXT_BASE_ANGLE_OFFSET;
                            // Example with A 50, B 30, C 20: A ends at 180 and gives 180 − 90 − 90
                            // = 0 degrees (right of centre), B gives 288 − 90 − 54 = 144 degrees
                            // (lower left) and C gives 360 − 90 − 36 = 234 degrees (upper left).
                            var offsetAngle = 360 * ((pieData.Value / 2) / 100.0f);
                            targetAngle -= offsetAngle;

                            var radians = (targetAngle * Math.PI) / 180.0;

                            var centerX = pieChartCenterPos.X;
                            var centerY = pieChartCenterPos.Y;

                            using (var font = new Font("Calibri", STATS_LOCALIZED_SECOND_CIRCLE_FONT_SIZE_S))
                            {
                                var txt = pieData.Key + "\n" + Math.Round(pieData.Value, ROUND_DIGITS).ToString(CultureInfo.CurrentCulture) + "%";
                                var size = gr.MeasureString(txt, font);

                                // A single kind at 100 percent is labelled in the middle of the
                                // circle, centred both ways.
                                if (pieData.Value == 100)
                                {
                                    var drawPoint = new StringFormat();
                                    drawPoint.Alignment = StringAlignment.Center;
                                    drawPoint.LineAlignment = StringAlignment.Center;
                                    gr.DrawString(txt, font, Brushes.Black, new RectangleF(bitmapRect.Location, new SizeF(bitmapRect.Width, bitmapRect.Height)), drawPoint);
                                }
                                else if (pieData.Value < 6)
                                {
                                    // Shares under 6 percent are too thin for text inside, so the
                                    // label goes on one line and a leader line runs from just
                                    // inside the edge (radius reduced by 5 points) to 10 percent
                                    // outside the circle; the text manager stores it until after
                                    // the loop.
                                    txt = pieData.Key + " " +
                                            Math.Round(pieData.Value, ROUND_DIGITS).ToString(CultureInfo.CurrentCulture) + "%";

                                    var lineStartPoint = new Point();
                                    lineStartPoint.X = centerX + (int)((((bitmapRect.Width + STATS_LOCALIZED_SECOND_CIRCLE_LINE_POS_OFFSET) / 2) * Math.Cos(radians)));
                                    lineStartPoint.Y = centerY + (int)((((bitmapRect.Height + STATS_LOCALIZED_SECOND_CIRCLE_LINE_POS_OFFSET) / 2) * Math.Sin(radians)));

                                    var lineEndPoint = new Point();
                                    lineEndPoint.X = centerX + (int)((((bitmapRect.Width * 1.1) / 2) * Math.Cos(radians)));
                                    lineEndPoint.Y = centerY + (int)((((bitmapRect.Height * 1.1) / 2) * Math.Sin(radians)));

                                    // The cumulative share is passed on with the text and the two
                                    // points.
                                    spTManager.AddItem(txt, lineStartPoint, lineEndPoint, centerPos);
                                }
                                else
                                {
                                    // Larger wedges are labelled inside, at 70 percent of the
                                    // radius along the middle angle.
                                    var textDistFromCenter = (bitmapRect.Width * 0.7f) / 2;
                                    var textDistFromCenter2 = (bitmapRect.Height * 0.7f) / 2;
                                    var tempSize = size;
                                    var x = centerX + (int)(textDistFromCenter * Math.Cos(radians));
                                    var y = centerY + (int)(textDistFromCenter2 * Math.Sin(radians));

                                    var r = new Rectangle(x, y, (int)tempSize.Width, (int)tempSize.Height);
                                    // These two steps centre the text on the computed point.
                                    // Example: x = 100 and width 40 give Right = 140 and 140 − 20
                                    // = 120, so X becomes 100 + (100 − 120) = 80.
                                    r.X += x - (r.Right - (r.Width / 2));
                                    r.Y += y - (r.Bottom - (r.Height / 2));

                                    gr.DrawString(txt, font, Brushes.Black, r.Location);
                                }
                            }
                        }
                    }

                    // Leader-line labels are drawn last, on top of the wedges, after every entry
                    // has been collected.
                    spTManager.DrawSupplementalText(gr);
                }
            }

            return bitmap;
        }

        private void DrawArrow(Worksheet ws, int rowIndex)
        {
            // 矢印を描く
            var range = (Range)ws.Cells[(rowIndex - 13), "D"];
            var y = (double)range.Left + (double)STATS_TABLE_FONT_SIZE + 18;
            var x = range.Top;
            System.Runtime.InteropServices.Marshal.ReleaseComObject(range);

            using (var arrow = new Bitmap(130, 40))
            {
                using (var gr = Graphics.FromImage(arrow))
                {
                    gr.SmoothingMode = SmoothingMode.HighQuality;
                    gr.Clear(Colors.PublishingBackground);
                    using (var pen = new Pen(Colors.ReportArrowColor, 20))
                    {
                        pen.EndCap = LineCap.ArrowAnchor;
                        gr.DrawLine(pen, 0, arrow.Height / 2, arrow.Width, arrow.Height / 2);
                    }
                }

                var shape = PublishingExcelUtils.AddPicture(ws.Shapes, arrow, y, x, arrow.Width, arrow.Height);
                shape.ScaleHeight(1, MsoTriState.msoTrue, MsoScaleFrom.msoScaleFromTopLeft);
                shape.ScaleWidth(1, MsoTriState.msoTrue, MsoScaleFrom.msoScaleFromTopLeft);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(shape);
            }
        }
        #endregion
    }
}
