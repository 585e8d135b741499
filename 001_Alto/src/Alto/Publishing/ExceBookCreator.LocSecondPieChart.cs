/*
 * Draws the second pie chart of localized statistics into a bitmap and inserts it into an Excel
 * worksheet as a picture. It also inserts a horizontal arrow picture positioned relative to a row.
 * DrawLocSecondCircle sizes a cell block, asks GetLocSecondPieChart for an image of that size,
 * inserts it, and returns the row index below the chart so the caller can keep laying out rows.
 * GetLocSecondPieChart paints slices as stacked pies, then labels each slice inside, centered, or
 * outside through a supplemental text manager. RowRangeData is a small fixed-capacity buffer of
 * row indexes.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

using Microsoft.Office.Interop.Excel;
using Office = Microsoft.Office.Core;
using System.Drawing;
using Font = System.Drawing.Font;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;
using Marshal = Alto.InteropMarshal;


namespace Alto.Publishing
{
    public partial class ExceBookCreator
    {
        #region - behaviors -

        private int DrawLocSecondCircle(Microsoft.Office.Interop.Excel.Worksheet ws, int rowIndex, LocalizedStatsData data)
        {
            #region - init circle at here -

            string from = "E" + rowIndex.ToString();
            Range xlRange = ws.get_Range(
                from,
                "F" + rowIndex.ToString());

            // Adds rows until the E:F block is at least as tall as it is wide, so its width can
            // serve as a circle diameter that fits vertically. Each superseded Range is released
            // before the next is fetched, so no COM reference is left behind.
            while ((double)xlRange.Height < (double)xlRange.Width)
            {
                ++rowIndex;

                Marshal.ReleaseComObject(xlRange);
                xlRange = ws.get_Range(from, "F" + rowIndex.ToString());
            }

            // Six extra rows give the picture room below the square. The returned index includes
            // them, so the caller continues after the chart.
            rowIndex += 6;
            // The E:F width becomes the circle diameter, while the bitmap spans E:H, leaving
            // horizontal room beside the circle for outside labels.
            int circleSize = (int)((double)xlRange.Width);
            Marshal.ReleaseComObject(xlRange);
            xlRange = ws.get_Range(from, "H" + rowIndex.ToString());

            // Range sizes are in points and are truncated to ints that serve as the bitmap's pixel
            // size.
            int width = (int)(double)xlRange.Width,
                height = (int)(double)xlRange.Height;

            using (Bitmap bitmap2 = GetLocSecondPieChart(width, height, circleSize, data))
            {
                // The picture is anchored at the block's top-left corner. ScaleHeight and
                // ScaleWidth with factor 1 and msoTrue reset the shape to the bitmap's original
                // size.
                object wreference = (object)PublishingExcelUtils.AddPicture(
                        ws.Shapes,
                        bitmap2,
                        xlRange.Left,
                        xlRange.Top,
                        xlRange.Width,
                        xlRange.Height);
                ((dynamic)wreference).ScaleHeight(1, Office.MsoTriState.msoTrue);
                ((dynamic)wreference).ScaleWidth(1, Office.MsoTriState.msoTrue);
                if (wreference != null)
                    Marshal.ReleaseComObject(wreference);
            }

            #endregion

            #region - release -

            if (xlRange != null)
                Marshal.ReleaseComObject(xlRange);

            return rowIndex;

            #endregion
        }

        /// <summary>
        /// Slice values are treated as percentages of a total of 100. The bitmap is returned
        /// undisposed, and the caller disposes it, as DrawLocSecondCircle does with its using
        /// block.
        /// </summary>
        private Bitmap GetLocSecondPieChart(int width, int height, int circleSize, LocalizedStatsData data)
        {
            Bitmap bitmap = new Bitmap(width, height);

            using (Graphics grap = Graphics.FromImage(bitmap))
            {
                grap.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                // A transparent background lets the worksheet cells show through around the
                // circle.
                grap.Clear(Color.Transparent);

                #region - init variables -
                // The circle is a square of side circleSize centered in the bitmap.
                Rectangle rectangle = new Rectangle(
                    (bitmap.Width / 2) - (circleSize / 2),
                    (bitmap.Height / 2) - (circleSize / 2), circleSize, circleSize);

                // An empty source dictionary yields a blank transparent bitmap of the requested
                // size.
                if (data.SecoundPieChartSourceDic.Count == 0)
                    return bitmap;
                #endregion

                #region - A. draw pie chart -

                #region -- A-1. init values for drawing pie chart --

                // Holds the percentage still to be painted, starting from the full circle.
                float curAngle = 100.0f;
                #endregion

                #region -- A-2. draw all pie parts to bitmap --

                // draw pie
                foreach (var pair in data.SecoundPieChartSourceDic.Reverse())
                {
                    // Entries are painted last to first, each spanning everything not yet claimed
                    // by later entries. Later fills cover earlier ones, so each entry stays
                    // visible over exactly its own share. For A=60 and B=40, B fills 360 degrees,
                    // then A fills 216 degrees on top, leaving 144 degrees of B.
                    float spanAngle = 360.0f * (curAngle / 100);
                    using (SolidBrush brush = new SolidBrush(Colors.StatisticsPieChartColors[pair.Key]))
                    {
                        grap.FillPie(brush, rectangle, STATS_PIE_CHART_START_ANGLE, spanAngle);
                    }

                    curAngle -= pair.Value;
                }
                #endregion

                #endregion

                #region - B. draw text & line -

                #region -- B-1. init values for drawing --
                Point centerPoint = new Point(
                    rectangle.X + (int)(rectangle.Width / 2),
                    rectangle.Y + (int)(rectangle.Height / 2));

                float totalDrawedAngle = 0;
                Alto.Controls.AltoReportPanel.PieChartSupplementalTextManager helper = new Alto.Controls.AltoReportPanel.PieChartSupplementalTextManager(centerPoint);
                #endregion

                #region -- B-2. draw text and line to bitmap --
                // Labels walk the entries in forward order, accumulating percentages to find where
                // each slice ends.
                foreach (var curPair in data.SecoundPieChartSourceDic)
                {
                    if (curPair.Value == 0)
                        continue;

                    totalDrawedAngle += curPair.Value;

                    // The slice's end angle is measured from -90 degrees, and half the slice is
                    // subtracted to get its middle. For A=60: end = 216 - 90 = 126, half = 108, so
                    // the label sits at 18 degrees.
                    float curStartAngle = (360.0f * (totalDrawedAngle / 100)) + (-90);
                    float dividAngle = 360.0f * ((curPair.Value / 2.0f) / 100);

                    double angle = (curStartAngle - dividAngle) * Math.PI / 180;

                    #region -- init values for displaying text --
                    string newLine = "\n";

                    using (Font textFont = new Font("Calibri", 9.0f))
                    {
                        #region - special case : if value == 100 -
                        // The inside label puts the key and the value on two lines, with the value
                        // rounded to two decimals in the current culture.
                        string labelString = curPair.Key + newLine + Math.Round(curPair.Value, 2).ToString(CultureInfo.CurrentCulture) + "%";
                        SizeF textMeasuredSize = grap.MeasureString(labelString, textFont);

                        // A single 100% slice has no meaningful mid-angle placement, so its label
                        // is centered in the circle.
                        if (curPair.Value == 100)
                        {
                            // draw text only 
                            var stringFormat = new StringFormat();
                            stringFormat.Alignment = StringAlignment.Center;
                            stringFormat.LineAlignment = StringAlignment.Center;

                            grap.DrawString(labelString, textFont, Brushes.Black, rectangle, stringFormat);

                            continue;
                        }
                        #endregion

                        #region - A. if value range is lower than 6 -
                        // Slices under 6% are too thin for inside text. Exactly 6 falls through to
                        // the inside case.
                        if (curPair.Value < 6)
                        {
                            // draw text to outside of pie (line is needed.)

                            #region -- A-1. init values to draw text --
                            string replaced = curPair.Key + " " + Math.Round(curPair.Value, 2).ToString(CultureInfo.CurrentCulture) + "%";
                            #endregion

                            #region -- A-2. draw them --

                            #region --- A-2-1 set position of all three points for drawing ---
                            Point linePoint1 = new Point();
                            // The first line point lies just outside the circle, on a radius
                            // widened by the offset constant.
                            linePoint1.X = centerPoint.X + (int)(((rectangle.Width + STATS_LOCALIZED_SECOND_CIRCLE_LINE_POS_OFFSET) / 2) * Math.Cos(angle));
                            linePoint1.Y = centerPoint.Y + (int)(((rectangle.Height + STATS_LOCALIZED_SECOND_CIRCLE_LINE_POS_OFFSET) / 2) * Math.Sin(angle));

                            //Draw line from pie chart
                            Point linePoint2 = new Point();
                            // The second point lies at 110% of the radius along the same angle.
                            // Both points and the cumulative percentage go to the helper, which
                            // places and draws these labels after the loop.
                            linePoint2.X = centerPoint.X + (int)(((rectangle.Width * 1.1) / 2) * Math.Cos(angle));
                            linePoint2.Y = centerPoint.Y + (int)(((rectangle.Height * 1.1) / 2) * Math.Sin(angle));

                            // add item to the list 
                            helper.AddItem(replaced, linePoint1, linePoint2,
                                totalDrawedAngle);
                            #endregion

                            #endregion

                            continue;
                        }
                        #endregion

                        #region - B : if value range is over 6 -

                        #region -- B-1. draw as internal --

                        // using 70 percentage of pie chart 
                        float newWidth = (rectangle.Width * 0.7f) / 2;
                        float newHeight = (rectangle.Height * 0.7f) / 2;

                        // The anchor point sits on the slice's mid-angle at 70% of the radius.
                        int textStartX = centerPoint.X + (int)(newWidth * Math.Cos(angle));
                        int textStartY = centerPoint.Y + (int)(newHeight * Math.Sin(angle));

                        Rectangle occupiedRect = new Rectangle(
                            textStartX,
                            textStartY,
                            (int)textMeasuredSize.Width,    // width
                            (int)textMeasuredSize.Height    // height
                            );
                        // These shifts center the rectangle on the anchor point. For a width of
                        // 40, Right - 20 = textStartX + 20, so X moves back by 20. Height is
                        // handled the same way.
                        occupiedRect.X += textStartX - (occupiedRect.Right - (occupiedRect.Width / 2));
                        occupiedRect.Y += textStartY - (occupiedRect.Bottom - (occupiedRect.Height / 2));

                        grap.DrawString(labelString, textFont, Brushes.Black, occupiedRect.Location);
                        #endregion
                        #endregion
                    }
                    #endregion
                }

                // draw supplemental text, if needed.
                helper.DrawSupplementalText(grap, false);

                #endregion

                #endregion
            }

            // The Graphics object is disposed before returning, and everything drawn stays in the
            // bitmap.
            return bitmap;
        }

        /// <summary>
        /// Inserts a fixed-size right-pointing arrow picture, offset 30 points right of column D,
        /// thirteen rows above rowIndex.
        /// </summary>
        void DrawArrow(Microsoft.Office.Interop.Excel.Worksheet ws, int rowIndex)
        {
            // Excel rows start at 1, so rowIndex must be at least 14.
            var validatedOffsetCell = (Range)ws.Cells[rowIndex - 13, "D"];
            var offsetLeft = (double)validatedOffsetCell.Left + 30.0;
            var offsetTop = validatedOffsetCell.Top;

            if (validatedOffsetCell != null)
            {
                // Left and Top are read into locals before the cell is released, so the release
                // does not affect placement.
                Marshal.ReleaseComObject(validatedOffsetCell);
            }

                using (Bitmap bitmap = new Bitmap(130, 40))
                {
                    using (Graphics grap = Graphics.FromImage(bitmap))
                    {
                        grap.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                        grap.Clear(Colors.PublishingBackground);

                        using (Pen p = new Pen(Colors.ReportArrowColor, 20.0f))
                        {
                            p.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
                            // The 20-pixel line runs across the full bitmap width at mid height.
                            // The ArrowAnchor end cap puts the head at the right edge.
                            grap.DrawLine(p, 0, bitmap.Height/2, bitmap.Width - 0, bitmap.Height/2);
                        }
                    }

                    // The bitmap's pixel dimensions are passed as the shape size in points.
                    object wreference = (object)PublishingExcelUtils.AddPicture(
                        ws.Shapes,
                        bitmap,
                        offsetLeft,
                        offsetTop,
                        bitmap.Width,
                        bitmap.Height);

                    ((dynamic)wreference).ScaleHeight(1, Office.MsoTriState.msoTrue);
                    ((dynamic)wreference).ScaleWidth(1, Office.MsoTriState.msoTrue);
                    if (wreference != null)
                        Marshal.ReleaseComObject(wreference);
                }
            
        }

        bool m_bNoHyperLinkLimit = true;
        
        #endregion
        #region - definition -

        /// <summary>
        /// Holds a fixed number of row indexes filled in order. Set NumberOfRows first, call
        /// InitializeArray, then call AddItem.
        /// </summary>
        private class RowRangeData
        {
            public int NumberOfRows { get; set; }
            public int[] RowIndexes { get; set; }
            public int IndexOfArray { get; set; }

            public void InitializeArray()
            {
                // Reallocating discards previously stored indexes. The array length is fixed at
                // the current NumberOfRows.
                this.RowIndexes = new int[this.NumberOfRows];
                IndexOfArray = 0;
            }

            public void AddItem(int indexOfRow)
            {
                try
                {
                    // The index increments before the store, so it keeps growing even when the
                    // store fails. Adds past capacity are dropped silently, because the exception
                    // is swallowed.
                    this.RowIndexes[this.IndexOfArray++] = indexOfRow;
                }
                catch (Exception) { }
            }

            public void InitializeCounter()
            {
                // Only the count is reset. The existing array and IndexOfArray stay as they are
                // until InitializeArray runs again.
                this.NumberOfRows = 0;
            }
        }
        #endregion
    }
}
