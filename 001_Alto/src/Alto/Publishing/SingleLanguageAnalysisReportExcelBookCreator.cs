/*
 * Fills a workbook for a single-language report. Create first adds the three sheets and deletes
 * every other sheet. It then fills the header, details and statistics sheets in that order,
 * reporting progress at 0, 33, 66 and 100 percent and checking for an abort after the first two.
 * The sheet fields are shared state: Create sets them, and ReleaseSheets releases and clears them
 * from Create's finally block. m_form is read by IsAborted, including inside the details loop and
 * the label formatting. The header and statistics sheets are written row by row through WriteRow
 * and WriteCells, each of which releases its Range at once. The details sheet is collected into
 * one array and written with a single Range assignment.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using Alto.Controls;
using Alto.Data;
using Alto.Properties;
using Microsoft.Office.Interop.Excel;
using Marshal = Alto.InteropMarshal;

namespace Alto.Publishing
{
    /// <summary>
    /// Writes a single-language analysis report into a workbook as the Header, Details and
    /// Statistics sheets, with the same look as the comparative book of ExceBookCreator.
    /// </summary>
    public class SingleLanguageAnalysisReportExcelBookCreator
    {
        /// <summary>
        /// Height and font size of the file-name label rows on the Details sheet and of the "Total"
        /// row on the Statistics sheet.
        /// </summary>
        private const int LABEL_HEIGHT = 35;
        private const int LABEL_FONT_SIZE = 15;
        /// <summary>
        /// Height of the ordinary data rows on all three sheets.
        /// </summary>
        private const int ROW_HEIGHT = 20;

        /// <summary>
        /// Null until Create adds the sheets, and set back to null by ReleaseSheets.
        /// </summary>
        private Worksheet m_sheetHeader;
        private Worksheet m_sheetDetail;
        private Worksheet m_sheetStats;
        private ProgressForm m_form;

        public event UpdateProgressFormEventHandler UpdateProgressForm;

        /// <summary>
        /// Leaves only the three sheets in the workbook. An abort between sheets leaves the rest
        /// empty; the sheets are released and the temporary pictures deleted on every path.
        /// </summary>
        public void Create(Workbook wb, SingleLanguageAnalysisReport report, ProgressForm form, List<string> includeReports)
        {
            m_form = form;
            try
            {
                PublishingExcelUtils.StartPublishing();
                // Each Add with no arguments inserts before the active sheet. Adding statistics,
                // then details, then header therefore leaves the sheets in the order header,
                // details, statistics.
                m_sheetStats = (Worksheet)wb.Worksheets.Add();
                m_sheetStats.Name = PublishingExcelUtils.SHEET_NAME_STATISTICS;
                m_sheetDetail = (Worksheet)wb.Worksheets.Add();
                m_sheetDetail.Name = PublishingExcelUtils.SHEET_NAME_DETAILS;
                m_sheetHeader = (Worksheet)wb.Worksheets.Add();
                m_sheetHeader.Name = PublishingExcelUtils.SHEET_NAME_HEADER;

                // Every sheet the workbook already had is deleted; sheets are compared by Equals
                // against the three new ones.
                foreach (Worksheet ws in wb.Worksheets)
                {
                    if (!ws.Equals(m_sheetHeader) && !ws.Equals(m_sheetDetail) && !ws.Equals(m_sheetStats))
                    {
                        ws.Delete();
                    }
                }

                Progress("Adding header sheet", 0);
                EditHeaderSheet(m_sheetHeader, report, includeReports);
                // Returning here still runs the finally block, so the sheets are released even on
                // an abort.
                if (IsAborted())
                    return;

                Progress("Adding details sheet", 33);
                EditDetailSheet(m_sheetDetail, report, includeReports);
                if (IsAborted())
                    return;

                Progress("Adding statistics sheet", 66);
                EditStatisticsSheet(m_sheetStats, report.Statistics);
                Progress("Added statistics sheet", 100);
            }
            finally
            {
                // Runs on success, abort or exception, so release and FinishesPublishing always
                // follow StartPublishing.
                ReleaseSheets();
                PublishingExcelUtils.FinishesPublishing();
            }
        }

        public void ReleaseSheets()
        {
            // Sheets that were never created are still null and are skipped. A second call
            // therefore releases nothing, because the fields are cleared below.
            foreach (var sheet in new[] { m_sheetHeader, m_sheetDetail, m_sheetStats }.Where(s => s != null))
            {
                Marshal.ReleaseComObject(sheet);
            }
            m_sheetHeader = m_sheetDetail = m_sheetStats = null;
        }

        private bool IsAborted()
        {
            // FromCommandLine is tested first, so m_form is not read on the command-line path.
            return !Globals.FromCommandLine && m_form.Aborted;
        }

        private void Progress(string text, ushort percentage)
        {
            if (UpdateProgressForm != null)
            {
                UpdateProgressForm(new string[] { text }, percentage);
            }
        }

        /// <summary>
        /// Writes text across columns A to J of one row and moves rowIndex on.
        /// </summary>
        private static void WriteRow(Worksheet ws, ref int rowIndex, string text, int height, int fontSize, Color? back)
        {
            // For example, rowIndex 22 gives "A22:J22". The range gets white, right-aligned text
            // unless a background is given.
            Range range = ws.Range["A" + rowIndex, "J" + rowIndex];
            PublishingExcelUtils.SetUpRange(range, height, PublishingExcelUtils.FONT_NAME, fontSize, Color.White, XlHAlign.xlHAlignRight);
            if (back != null)
            {
                // ColorTranslator.ToOle gives the OLE colour value that Excel's Interior.Color
                // takes. Rows with a background are left-aligned instead.
                range.Interior.Color = ColorTranslator.ToOle(back.Value);
                range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
            }
            range.Value = text;
            Marshal.ReleaseComObject(range);
            // Because rowIndex is passed by ref, callers chain writes without counting rows
            // themselves.
            rowIndex++;
        }

        private void EditHeaderSheet(Worksheet ws, SingleLanguageAnalysisReport report, List<string> includeReports)
        {
            PublishingExcelUtils.AdjustmentColumnWidth(ws);

            // The banner covers rows 1 to 21, as on the comparative book.
            Range range = ws.Range["A1", "J21"];
            // The cells are merged so that the picture is placed and sized by the whole banner
            // area.
            range.Merge();
            PublishingExcelUtils.AddPicture(ws.Shapes, Resources.TopPageHeader, range.Left, range.Top, range.Width, range.Height);
            Marshal.ReleaseComObject(range);

            int row = 22;
            // A project whose path is empty gets the unnamed title instead of a file name.
            string title = Globals.Project.Path != string.Empty ? Path.GetFileNameWithoutExtension(Globals.Project.Path) : PublishingExcelUtils.STR_HEADER_UNNAMED;
            WriteRow(ws, ref row, title, HeaderSheetInformation.MainTitleHeight, 30, null);
            // Leaves one empty row after the title.
            row++;

            var items = new List<Tuple<string, string>>
            {
                Tuple.Create(PublishingExcelUtils.STR_HEADER_DATE, DateTime.Now.ToString(CultureInfo.CurrentCulture)),
                Tuple.Create(PublishingExcelUtils.STR_HEADER_SOURCE_PROJECT, Globals.Project.SourceProject.ProjectPath),
                Tuple.Create(PublishingExcelUtils.STR_HEADER_LANGUAGE, report.LanguageName),
            };
            // Each item writes a label row, a value row and an empty row. Starting after the title
            // at row 22 and the gap at 23, the date label lands on 24, its value on 25, and the
            // source project label on 27.
            foreach (var item in items)
            {
                WriteRow(ws, ref row, item.Item1, HeaderSheetInformation.SubTitleHeight, HeaderSheetInformation.SubTitleFontSize, null);
                WriteRow(ws, ref row, item.Item2, ROW_HEIGHT, HeaderSheetInformation.InformationFontSize, null);
                row++;
            }

            WriteRow(ws, ref row, PublishingExcelUtils.STR_HEADER_ANALYSIS_SETTINGS, HeaderSheetInformation.SubTitleHeight, HeaderSheetInformation.SubTitleFontSize, null);
            // The setting texts follow one per row directly under the settings label, with no
            // empty rows between them.
            foreach (var setting in PublishingUtils.GetAnalysisSettingTextListForSingleLanguag(includeReports))
            {
                WriteRow(ws, ref row, setting, ROW_HEIGHT, HeaderSheetInformation.InformationFontSize, null);
            }
        }

        /// <summary>
        /// One label row per file, then one row per included check: the category in B and up to
        /// four name/value pairs in C to J, as on the details page of the HTML report.
        /// </summary>
        private void EditDetailSheet(Worksheet ws, SingleLanguageAnalysisReport report, List<string> includeReports)
        {
            PublishingExcelUtils.AdjustmentColumnWidth(ws);
            var settings = Globals.Project.SingleLanguageAnalysisSettings;

            var rows = new List<object[]>();
            var labelRows = new List<int>();
            foreach (var pair in report.FileReports)
            {
                // Rows in the list map to worksheet rows starting at 1, so the label's row is the
                // list count plus one. For example, a missing first file puts its label at row 1,
                // "File / Missing" at 2, an empty row at 3, and the next file's label at 4.
                labelRows.Add(rows.Count + 1);
                // Column A stays empty and the file key goes in B, the same layout as every other
                // row.
                rows.Add(new object[] { null, pair.Key });

                var file = pair.Value;
                if (file.Missing)
                {
                    // A missing file gets only this row, whatever checks are included.
                    rows.Add(new object[] { null, "File", "Missing" });
                }
                else
                {
                    // Checks are selected by the exact names "Format", "Level", "Timing" and
                    // "Spectral" in includeReports.
                    if (includeReports.Contains("Format"))
                    {
                        // Every value is computed even when its check is off. A null name makes
                        // AddDetailRow drop that pair.
                        AddDetailRow(rows, "Format",
                            settings.Format.CheckFileType ? "File type:" : null, Path.GetExtension(file.Path),
                            settings.Format.CheckSampleRate ? "Sample rate:" : null, file.SampleRate.ToString() + " Hz",
                            settings.Format.CheckBitDepth ? "Bit depth:" : null, file.BitDepth.ToFriendlyString(),
                            settings.Format.CheckChannels ? "Channels:" : null, AltoReportPanel.GetChannelFriendlyString(file.Channels));
                    }
                    if (includeReports.Contains("Level"))
                    {
                        AddDetailRow(rows, "Level",
                            settings.Level.CheckLKFS ? "Loudness:" : null, PublishingUtils.GetRoundedNumberTextOrNotAveilableText(file.LevelAverage, 1, " LUFS"),
                            settings.Level.CheckPeak ? "Peak:" : null, PublishingUtils.GetRoundedNumberTextOrNotAveilableText(file.LevelPeak, 1, " dBTP"),
                            settings.Level.CheckLRA ? "Range:" : null, PublishingUtils.GetRoundedNumberTextOrNotAveilableText(file.LevelRange, 1, " LU"));
                    }
                    if (includeReports.Contains("Timing"))
                    {
                        AddDetailRow(rows, "Timing",
                            settings.Timing.CheckDuration ? "Duration:" : null, StringUtils.SecondsToString(file.Duration),
                            settings.Timing.CheckPaddingIn ? "Silence in:" : null, StringUtils.SecondsToString(file.PaddingIn),
                            settings.Timing.CheckPaddingOut ? "Silence out:" : null, StringUtils.SecondsToString(file.PaddingOut));
                    }
                    if (includeReports.Contains("Spectral"))
                    {
                        AddDetailRow(rows, "Spectral",
                            settings.Spectral.CheckCentroid ? "Pitch:" : null, PublishingUtils.GetRoundedNumberTextOrNotAveilableText(file.Centroid, 0, " Hz"));
                    }
                }
                // An empty array becomes an empty row between files.
                rows.Add(new object[0]);
                if (IsAborted())
                    return;
            }

            // A report with no files leaves the sheet without data or labels.
            if (rows.Count == 0)
                return;

            // Ten columns, A to J. Shorter rows leave trailing nulls, and the longest row (Format
            // with all four pairs) fills exactly ten.
            var table = new object[rows.Count, 10];
            for (int r = 0; r < rows.Count; r++)
            {
                for (int c = 0; c < rows[r].Length; c++)
                {
                    table[r, c] = rows[r][c];
                }
            }
            // All rows are written in one assignment. For example, six collected rows give
            // "A1:J6", and every row gets the data height before the label rows are raised.
            Range range = ws.Range["A1", "J" + rows.Count];
            range.RowHeight = ROW_HEIGHT;
            range.Value = table;
            Marshal.ReleaseComObject(range);

            // Each label row is given as a span such as "B1:J1" and is merged, enlarged and
            // coloured. IsAborted is passed along so the formatting loop can check for an abort.
            PublishingExcelUtils.SetupRanges(labelRows.Select(r => "B" + r + ":J" + r).ToArray(), ref ws, (ref Range label) =>
            {
                label.Merge();
                label.RowHeight = LABEL_HEIGHT;
                label.Font.Size = LABEL_FONT_SIZE;
                label.Interior.Color = ColorTranslator.ToOle(Colors.LanguageNameLabelBackground);
            }, IsAborted);
        }

        /// <summary>
        /// Adds a row of the enabled name/value pairs; a pair whose name is null is left out, and
        /// a category with none enabled adds no row.
        /// </summary>
        private static void AddDetailRow(List<object[]> rows, string title, params string[] pairs)
        {
            var row = new List<object> { null, title };
            // Pairs are read as name then value; with an odd count, the last element is ignored.
            for (int i = 0; i + 1 < pairs.Length; i += 2)
            {
                if (pairs[i] != null)
                {
                    row.Add(pairs[i]);
                    row.Add(pairs[i + 1]);
                }
            }
            // A count above 2 means at least one pair was kept beyond the two leading cells.
            if (row.Count > 2)
            {
                rows.Add(row.ToArray());
            }
        }

        /// <summary>
        /// Counts per format value, then minimum, maximum and average of every measured range.
        /// </summary>
        private void EditStatisticsSheet(Worksheet ws, SingleLanguageReportStatistics stats)
        {
            PublishingExcelUtils.AdjustmentColumnWidth(ws);

            // The "Total" label row comes first, then the missing-file count row.
            int row = 1;
            WriteRow(ws, ref row, "Total", LABEL_HEIGHT, LABEL_FONT_SIZE, Colors.LanguageNameLabelBackground);
            WriteRow(ws, ref row, "Missing files: " + stats.MissingFiles.Count, ROW_HEIGHT, 12, null);

            var counts = new List<Tuple<string, IEnumerable<KeyValuePair<string, uint>>>>
            {
                Tuple.Create("File types", stats.FileTypes.Select(p => new KeyValuePair<string, uint>(p.Key, p.Value))),
                Tuple.Create("Sample rates", stats.SampleRates.Select(p => new KeyValuePair<string, uint>(p.Key + " Hz", p.Value))),
                Tuple.Create("Bit depths", stats.BitDepths.Select(p => new KeyValuePair<string, uint>(p.Key.ToFriendlyString(), p.Value))),
                Tuple.Create("Channels", stats.Channels.Select(p => new KeyValuePair<string, uint>(AltoReportPanel.GetChannelFriendlyString(p.Key), p.Value))),
            };
            // Each count group gets an empty row, a coloured label row, and one row per value with
            // its count.
            foreach (var count in counts)
            {
                // Skips a row before the group; WriteRow itself then moves past the label row.
                row++;
                WriteRow(ws, ref row, count.Item1, ROW_HEIGHT, LABEL_FONT_SIZE, Colors.ReportNameLabelBackground);
                foreach (var pair in count.Item2)
                {
                    // The value's name goes in column B and its count in column C; the row index
                    // moves on after each write.
                    WriteCells(ws, row++, pair.Key, pair.Value);
                }
            }

            var ranges = new List<Tuple<string, Tuple<string, string, string>>>
            {
                Tuple.Create("Loudness", PublishingUtils.GetSingleAnalysisLevelTableStringTuple(stats.Loudness)),
                Tuple.Create("Loudness range", PublishingUtils.GetSingleAnalysisLevelTableStringTuple(stats.LoudnessRange)),
                Tuple.Create("Peak", PublishingUtils.GetSingleAnalysisLevelTableStringTuple(stats.Peak)),
                Tuple.Create("Duration", PublishingUtils.GetSingleAnalysisTimingTableStringTuple(stats.Duration)),
                Tuple.Create("Silence in", PublishingUtils.GetSingleAnalysisTimingTableStringTuple(stats.SilenceIn)),
                Tuple.Create("Silence out", PublishingUtils.GetSingleAnalysisTimingTableStringTuple(stats.SilenceOut)),
                Tuple.Create("Pitch", PublishingUtils.GetSingleAnalysisSpectralTableStringTuple(stats.Pitch)),
            };
            row++;
            WriteRow(ws, ref row, "Ranges", ROW_HEIGHT, LABEL_FONT_SIZE, Colors.ReportNameLabelBackground);
            // A heading row with B empty and Minimum, Maximum and Average in C to E, followed by
            // one row per measured range.
            WriteCells(ws, row++, string.Empty, "Minimum", "Maximum", "Average");
            foreach (var range in ranges)
            {
                WriteCells(ws, row++, range.Item1, range.Item2.Item1, range.Item2.Item2, range.Item2.Item3);
            }
        }

        /// <summary>
        /// Writes the values into one row from column B on.
        /// </summary>
        private static void WriteCells(Worksheet ws, int rowIndex, params object[] values)
        {
            // A 1 × n array, because one assignment to Range.Value writes a whole row.
            var table = new object[1, values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                table[0, i] = values[i];
            }
            // The last column is found by adding to the letter B. For example, four values on row
            // 5 give "B5:E5".
            Range range = ws.Range["B" + rowIndex, (char)('B' + values.Length - 1) + rowIndex.ToString()];
            range.Value = table;
            range.Font.Color = ColorTranslator.ToOle(Color.White);
            range.Font.Size = 12;
            range.RowHeight = ROW_HEIGHT;
            Marshal.ReleaseComObject(range);
        }
    }
}
