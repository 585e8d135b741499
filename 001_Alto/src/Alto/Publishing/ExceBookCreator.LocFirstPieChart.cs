/*
 * Draws a pie chart of error files versus correct files for one localized language into an Excel
 * worksheet, with four text labels beside it. DrawLocFirstCircle grows a B:C range until it is
 * roughly square, renders the bitmap from GetLocFirstPieChart at that size and inserts it as a
 * picture. It then writes counts and percentages into column D, starting at the chart's first row.
 * Every COM range and shape it obtains is released after use through the InteropMarshal alias.
 */
using Alto.Publishing;
using Microsoft.Office.Interop.Excel;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Font = System.Drawing.Font;
using System.Runtime.InteropServices;
using Marshal = Alto.InteropMarshal;

namespace Alto.Publishing
{
    public partial class ExceBookCreator
    {
        #region DrawBookOverview

        private int DrawLocFirstCircle(Worksheet ws, int rowIndex, LocalizedStatsData data) {
            // Leaves a two-row gap below whatever was drawn before.
            rowIndex += 2;

            // Saved before the loop below moves rowIndex, so the labels start at the chart's top
            // row.
            int labelRowIndex = rowIndex;

            string topLeftCell = "B" + rowIndex;
            var currentRange = ws.Range[topLeftCell, "C" + rowIndex];
            // Adds rows until the range is at least as tall as it is wide, so the circle has room.
            // For example, with B:C 120 points wide and 15-point rows, the loop stops once the
            // range spans 8 rows.
            while (currentRange.Height < currentRange.Width)
            {
                rowIndex++;
                // The previous range is released before it is replaced, so each discarded COM
                // reference is let go.
                if (currentRange != null)
                    Marshal.ReleaseComObject(currentRange);
                currentRange = ws.Range[topLeftCell, "C" + rowIndex];
            }

            // The bitmap takes the range's width and height, which may end up slightly taller than
            // wide.
            int chartSize = (int)currentRange.Width;

            using (var chart = GetLocFirstPieChart(chartSize, (int)currentRange.Height, data))
            {
                // The picture is offset 6 points below the range's top edge.
                var ltwh = PublishingExcelUtils.AddPicture(ws.Shapes, chart, currentRange.Left, (double)currentRange.Top + 6, currentRange.Width, currentRange.Height);
                // Scaling by 1 relative to the original size resets the picture to the bitmap's
                // own dimensions; the width is scaled from the bottom-right corner.
                ltwh.ScaleHeight(1, Microsoft.Office.Core.MsoTriState.msoTrue);
                ltwh.ScaleWidth(1, Microsoft.Office.Core.MsoTriState.msoTrue, 2);
                if (ltwh != null)
                {
                    Marshal.ReleaseComObject(ltwh);
                }
            }

            if (currentRange != null)
                Marshal.ReleaseComObject(currentRange);

            // Rounded to two decimals, so 3 errors out of 7 files gives 42.86.
            float pctRejectedFiles = (float)Math.Round((float)(((float)(data.ErrorFileNum) / (float)data.NumFiles) * 100), 2);

            #region Text label 1: Full number followed by "files with errors"
            Range cellText1Range = ws.Cells[labelRowIndex.ToString(), "D"];
            cellText1Range.RowHeight = 15;
            cellText1Range.Font.Name = "Calibri";
            cellText1Range.Font.Size = 9;
            cellText1Range.Font.Color = ColorTranslator.ToOle(Color.Yellow);
            cellText1Range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
            cellText1Range.Value = data.ErrorFileNum + " files with errors";
            if (cellText1Range != null)
                Marshal.ReleaseComObject(cellText1Range);
            #endregion

            #region Text label 1b: Pct of all files
            labelRowIndex++;
            Range cellText1bRange = ws.Cells[labelRowIndex.ToString(), "D"];
            cellText1bRange.RowHeight = 15;
            cellText1bRange.Font.Name = "Calibri";
            cellText1bRange.Font.Size = 15;
            cellText1bRange.Font.Color = ColorTranslator.ToOle(Color.Yellow);
            cellText1bRange.HorizontalAlignment = XlHAlign.xlHAlignLeft;
            cellText1bRange.Value = pctRejectedFiles.ToString(global::System.Globalization.CultureInfo.CurrentCulture) + '%';
            if (cellText1bRange != null)
                Marshal.ReleaseComObject(cellText1bRange);
            #endregion

            #region Text label 2: Full number followed by "correct files"
            // Together with the increment above, this puts the second pair of labels eight and
            // nine rows below the first label.
            labelRowIndex += 7;
            Range cellText2Range = ws.Cells[labelRowIndex.ToString(), "D"];
            cellText2Range.RowHeight = 15;
            cellText2Range.Font.Name = "Calibri";
            cellText2Range.Font.Size = 9;
            cellText2Range.Font.Color = ColorTranslator.ToOle(Colors.TotalPieChartBackground);
            cellText2Range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
            cellText2Range.Value = (data.NumFiles - data.ErrorFileNum) + " correct files";
            if (cellText2Range != null)
                Marshal.ReleaseComObject(cellText2Range);
            #endregion

            #region Text label 2b: Pct of all files
            labelRowIndex++;
            Range cellText2bRange = ws.Cells[labelRowIndex.ToString(), "D"];
            cellText2bRange.RowHeight = 15;
            cellText2bRange.Font.Name = "Calibri";
            cellText2bRange.Font.Size = 15;
            cellText2bRange.Font.Color = ColorTranslator.ToOle(Colors.TotalPieChartBackground);
            cellText2bRange.HorizontalAlignment = XlHAlign.xlHAlignLeft;
            // The complement is taken from the rounded value, so 42.86 becomes 57.14.
            cellText2bRange.Value = (100 - pctRejectedFiles).ToString(global::System.Globalization.CultureInfo.CurrentCulture) + '%';
            if (cellText2bRange != null)
                Marshal.ReleaseComObject(cellText2bRange);
            #endregion

            return rowIndex; // returns the row where the left column ends, in case another element is afterwards
        }

        /// <summary>
        /// Returns a new bitmap that the caller must dispose; DrawLocFirstCircle does this with a
        /// using block.
        /// </summary>
        private Bitmap GetLocFirstPieChart(int width, int height, LocalizedStatsData data)
        {
            Bitmap bmp = new Bitmap(width, height);

            using (Graphics gr = Graphics.FromImage(bmp))
            {
                // smoothing mode so the diagram looks nicer
                gr.SmoothingMode = SmoothingMode.HighQuality;

                // clear background
                gr.Clear(Color.Transparent);

                // full rectangle size
                Rectangle fullRectangle = new Rectangle(0, 0, bmp.Width, bmp.Height);

                // The whole ellipse is filled with the background colour first. The yellow slice
                // is then painted over it, sweeping 360 times the error fraction, so 3 of 12 files
                // gives 90 degrees from the start angle.
                using (SolidBrush brush = new SolidBrush(Colors.TotalPieChartBackground))
                    gr.FillEllipse(brush, fullRectangle);

                // drawing the piece
                gr.FillPie(Brushes.Yellow, fullRectangle, STATS_PIE_CHART_START_ANGLE, 360f * (data.ErrorFileNum / (float)data.NumFiles));

                using (var font = new Font("Calibri", 20))
                {
                    string fileCount = data.NumFiles.ToString() + " files";
                    RectangleF layout = new RectangleF(Point.Empty, gr.MeasureString(fileCount, font));
                    // Centres the text horizontally in the bitmap.
                    layout.X = (fullRectangle.Width / 2) - (layout.Width / 2);
                    // Places the bottom of the file count at the vertical middle.
                    layout.Y = (fullRectangle.Height / 2) - (layout.Height);
                    gr.DrawString(fileCount, font, Brushes.Black, layout);
                }

                using (var font = new Font("Calibri", 12))
                {
                    string language = "in " + data.LanguageName;
                    RectangleF layout = new RectangleF(PointF.Empty, gr.MeasureString(language, font));
                    layout.X = (fullRectangle.Width / 2) - (layout.Width / 2);
                    // The language line starts at the middle, so it sits directly under the file
                    // count.
                    layout.Y = (fullRectangle.Height / 2);
                    gr.DrawString(language, font, Brushes.Black, layout);
                }
            }

            return bmp;
        }
        #endregion
    }
}
