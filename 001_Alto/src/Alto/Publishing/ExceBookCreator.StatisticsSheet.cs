/*
 * Formats the detail sheet and draws the statistics sheet of an Excel report through Office
 * interop. EditStatisticsSheet walks the stats entries in order, sending total entries to
 * DrawTotalStats and all others to DrawLocalizeStats, while a shared rowIndex passed by ref marks
 * where the next block starts. In the total block, a merged B:C circle picture, D:H summary text
 * with smaller pie charts, and a cross bar chart all start on the same row, and the stats table
 * goes below the tallest of them. FormattingTableItems separately gathers range addresses from
 * every table and applies a dark background and italics in two batched passes over m_sheetDetail.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Core;
using Alto.Controls;
using System.Drawing.Drawing2D;
using Alto.Data;
using Microsoft.Win32;
using System.Reflection;
using System.Globalization;
using Marshal = Alto.InteropMarshal;

namespace Alto.Publishing
{
    public partial class ExceBookCreator
    {
        /// <summary>
        /// Keeps the call order the tracker is given here: Reset with the parameters, one Update
        /// per row index in array order, then Terminate.
        /// </summary>
        void UpdateEdgeBorderRanges(ref EdgeBorderRanges egr, int[] rowIndeces, params Tuple<string, string>[] resetParameters)
        {
            egr.Reset(resetParameters);
            foreach (int index in rowIndeces)
            {
                egr.Update(index);
            }
            egr.Terminate();
        }

        void FormattingTableItems()
        {
            // Address strings are only collected in the loop and applied after it, so each style
            // is set by one SetupRanges call for all tables.
            List<string> listAltBackColorRanges = new List<string>();
            List<string> listFileNameRanges = new List<string>();

            foreach (var keyValue in m_dicTableDatas)
            {
                var tablesData = keyValue.Value;

                // The last argument is the column where the italic span of a row range ends; it
                // differs per table (I, G, F or J), while the background span ends at J for every
                // table.
                AddRangesData(ref listAltBackColorRanges, ref listFileNameRanges, tablesData.FilesTable.TableItemRangeData, "I");
                AddRangesData(ref listAltBackColorRanges, ref listFileNameRanges, tablesData.FormatTable.TableItemRangeData, "G");
                AddRangesData(ref listAltBackColorRanges, ref listFileNameRanges, tablesData.LevelTable.TableItemRangeData, "F");
                AddRangesData(ref listAltBackColorRanges, ref listFileNameRanges, tablesData.TimingTable.TableItemRangeData, "F");
                AddRangesData(ref listAltBackColorRanges, ref listFileNameRanges, tablesData.SpectralTable.TableItemRangeData, "F");
                AddRangesData(ref listAltBackColorRanges, ref listFileNameRanges, tablesData.NoErrorTable.TableItemRangeData, "J");
            }

            // IsAborted is handed to SetupRanges, which can then stop between ranges when the
            // export is cancelled.
            PublishingExcelUtils.SetupRanges(listAltBackColorRanges.ToArray(), ref m_sheetDetail, (ref Excel.Range rng) => { rng.Interior.Color = Colors.RowDarkBackground; }, IsAborted);
            PublishingExcelUtils.SetupRanges(listFileNameRanges.ToArray(), ref m_sheetDetail, (ref Excel.Range rng) => { rng.Font.Italic = true; }, IsAborted);
        }

        void AddRangesData(ref List<string> listAltBackColorRanges, ref List<string> listFileNameRanges, TableItemRangeData[] tableItemRangeData, string fileNameEndColumn)
        {
            foreach (var item in tableItemRangeData)
            {
                // Stored indices are zero-based and Excel rows are one-based, so IndexOfStartRow 4
                // and IndexOfEndRow 6 with end column "G" give "B5:J7" for the background and
                // "B5:G7" for italics.
                string startStr = (item.IndexOfStartRow + 1).ToString();
                string endStr = (item.IndexOfEndRow + 1).ToString();
                // Every item gets an italic range, but only items flagged for alternative back
                // color get the dark background.
                if (item.IsAlternativeBackColor)
                {
                    listAltBackColorRanges.Add("B" + startStr + ":J" + endStr);
                }
                listFileNameRanges.Add("B" + startStr + ":" + fileNameEndColumn + endStr);
            }
        }

        void EditStatisticsSheet(Excel.Worksheet ws, ReportStatistics stats)
        {
            PublishingExcelUtils.AdjustmentColumnWidth(ws);

            // Each drawer advances this by ref; after a block, two more rows are added before the
            // next block begins.
            int rowIndex = 1;
            StatsData[] statsData = PublishingUtils.GetStatsDataList(stats).ToArray();

            {
                foreach (var item in statsData)
                {
                    if (item is TotalStatsData)
                    {
                        DrawTotalStats(ws, ref rowIndex, item);
                    }
                    else
                    {
                        DrawLocalizeStats(ws, ref rowIndex, item);
                    }
                    rowIndex += 2;
                }
            }
        }

        void DrawTotalStats(Excel.Worksheet ws, ref int rowIndex, StatsData data)
        {
            TotalStatsData tsd = data as TotalStatsData;
            if (tsd != null)
            {
                // DrawLabel takes rowIndex by ref, and one more row is added after it before the
                // graphics start.
                DrawLabel(ref rowIndex, "Total", ws);

                if (IsAborted())
                    return;

                rowIndex += 1;

                // The three drawers get the same start row by value and each returns the row it
                // ended on, so the table below starts at the largest of those rows.
                List<int> rowIndexList = new List<int>();
                rowIndexList.Add(DrawReferenceInfoCircle(ws, rowIndex, tsd));
                if (IsAborted())
                    return;

                rowIndexList.Add(DrawTotalSmallerPieChartsAndText(ws, rowIndex, tsd));
                if (IsAborted())
                    return;

                rowIndexList.Add(DrawStatsCrossBarChart(ws, rowIndex, tsd));
                if (IsAborted())
                    return;

                // If an abort was seen earlier, the method returns before this point and rowIndex
                // stays where the label left it.
                rowIndex = rowIndexList.Max();
                DrawStatsTable(ws, ref rowIndex, tsd);
                if (IsAborted())
                    return;
            }
        }

        int DrawReferenceInfoCircle(Excel.Worksheet ws, int rowIndex, TotalStatsData data)
        {
            string start = "B" + rowIndex.ToString();
            Excel.Range rng = null;
            // Grows the B:C range one row at a time until it is at least as tall as it is wide.
            // With B:C 100 points wide and 15-point rows, this stops after seven rows (105
            // points), and that last row is returned.
            while (true)
            {
                rng = ws.Range[start, "C" + rowIndex.ToString()];
                if ((double)rng.Height >= (double)rng.Width)
                {
                    break;
                }
                rowIndex++;
            }
            rng.Merge(Type.Missing);

            // The range size in points, truncated, becomes the bitmap size in pixels.
            int width = (int)(double)rng.Width;
            int height = (int)(double)rng.Height;
            using (Bitmap bitmap = GetReferenceLanguageInfoCircle(width, height, data))
            {
                dynamic shape = PublishingExcelUtils.AddPicture(ws.Shapes, bitmap, rng.Left, rng.Top, rng.Width, rng.Height);
                // Scaling height and width to 1 relative to the original picture size sets the
                // shape to the bitmap's own size rather than the box passed to AddPicture.
                shape.ScaleHeight(1, Microsoft.Office.Core.MsoTriState.msoTrue);
                shape.ScaleWidth(1, Microsoft.Office.Core.MsoTriState.msoTrue, 1);
                if (shape != null)
                {
                    Marshal.ReleaseComObject(shape);
                }
            }

            if (rng != null)
            {
                Marshal.ReleaseComObject(rng);
            }
            return rowIndex;
        }

        Bitmap GetReferenceLanguageInfoCircle(int width, int height, TotalStatsData data)
        {
            // The caller owns and disposes the returned bitmap.
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics gp = Graphics.FromImage(bitmap))
            {
                gp.SmoothingMode = SmoothingMode.HighQuality;
                // The transparent background lets the cells show outside the ellipse, which fills
                // the whole bitmap.
                gp.Clear(Color.Transparent);

                Rectangle rect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
                using (SolidBrush brush = new SolidBrush(Colors.TotalCircleColor))
                {
                    gp.FillEllipse(brush, rect);
                }

                using (Font font = new Font("Calibri", 20))
                {
                    string text = data.NumFiles.ToString() + " files";
                    RectangleF rectF = new RectangleF(Point.Empty, gp.MeasureString(text, font));
                    rectF.X = rect.Width / 2 - rectF.Width / 2;
                    // The file count is raised by its full height so its bottom edge sits on the
                    // vertical center; the next line starts at the center.
                    rectF.Y = rect.Height / 2 - rectF.Height;
                    gp.DrawString(text, font, Brushes.Black, rectF);
                }

                using (Font font = new Font("Calibri", 12))
                {
                    string text = "in reference " + data.LanguageName;
                    RectangleF rectF = new RectangleF(PointF.Empty, gp.MeasureString(text, font));
                    rectF.X = rect.Width / 2 - rectF.Width / 2;
                    rectF.Y = rect.Height / 2;
                    gp.DrawString(text, font, Brushes.Black, rectF);

                    rectF.Y += rectF.Height;
                    // Duration and size lines are skipped for files-only analysis; each drawn line
                    // is measured and centered, and the next one goes below it.
                    if (!AltoReportPanel.CheckOnlyFilesAnalysis())
                    {
                        text = StringUtils.SecondsToString(data.RefLanguageTotalDuration);
                        rectF.Size = gp.MeasureString(text, font);
                        rectF.X = rect.Width / 2 - rectF.Width / 2;
                        gp.DrawString(text, font, Brushes.Black, rectF);

                        rectF.Y += rectF.Height;
                        text = StringUtils.BytesToString(data.RefLanguageTotalFileSize);
                        rectF.Size = gp.MeasureString(text, font);
                        rectF.X = rect.Width / 2 - rectF.Width / 2;
                        gp.DrawString(text, font, Brushes.Black, rectF);
                    }
                }

            }
            return bitmap;
        }

        int DrawTotalSmallerPieChartsAndText(Excel.Worksheet ws, int rowIndex, TotalStatsData data)
        {
            string start = "D" + rowIndex.ToString();
            string end = "H" + rowIndex.ToString();
            Excel.Range rng = ws.Range[start, end];
            rng.Merge(Type.Missing);
            rng.RowHeight = 15;
            rng.Font.Name = "Calibri";
            rng.Font.Size = 15;
            rng.Font.Color = System.Drawing.ColorTranslator.ToOle(Color.Yellow);
            rng.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
            // Error share of localized files, rounded to two decimals: 3 errors in 8 files gives
            // 37.5. It is printed with the current culture, so the decimal separator follows the
            // user's locale.
            double percentage = Math.Round(((float)data.NoDuplicationErrorNum / data.LocalizedFilesNum) * 100, 2);
            rng.Value = data.NoDuplicationErrorNum.ToString() + "(" + percentage.ToString(CultureInfo.CurrentCulture) + "%) errors found";
            if (rng != null)
            {
                Marshal.ReleaseComObject(rng);
            }

            rowIndex++;
            start = "D" + rowIndex.ToString();
            end = "H" + rowIndex.ToString();
            rng = ws.Range[start, end];
            rng.Merge(Type.Missing);
            rng.RowHeight = 15;
            rng.Font.Name = "Calibri";
            rng.Font.Size = 15;
            rng.Font.Color = System.Drawing.ColorTranslator.ToOle(Color.White);
            rng.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
            // The duration and size are added only when the analysis is not files-only, matching
            // the circle picture.
            string text = "in " + data.LocalizedFilesNum.ToString() + " files";
            if (!AltoReportPanel.CheckOnlyFilesAnalysis())
            {
                text += " (" + StringUtils.SecondsToString(data.LocalizedTotalDuration)
                    + ", " + StringUtils.BytesToString(data.LocalizedTotalFileSize) + ")";
            }
            rng.Value = text;

            // Moves past the two text rows, so the pie charts start on the row below them and
            // advance rowIndex by ref.
            rowIndex++;

            if (rng != null)
            {
                Marshal.ReleaseComObject(rng);
            }

            DrawSmallerPieCharts(ws, ref rowIndex, data);

            // One more row is added after the charts, and the result is one of the candidates
            // DrawTotalStats takes the maximum of.
            rowIndex += 1;

            return rowIndex;
        }
    }
}
