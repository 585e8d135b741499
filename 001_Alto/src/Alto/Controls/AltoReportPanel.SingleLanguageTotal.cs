/*
 * Lays out and draws the summary section of a single-language analysis report. The first part is a
 * pie-chart label manager. It moves overlapping percentage labels sideways and draws them, with a
 * leader line to the circle, on either a screen Graphics or a PDF XGraphics. The second part is a
 * total panel that stacks a file-count circle, a block of totals text, an optional format bar
 * chart and range tables. GetHeight, which the constructor calls, reads the project's report and
 * settings, creates those child areas and records their rectangles; Draw only paints them. Each
 * Draw step tests its unscrolled rectangle against realTop and realBottom before shifting it up by
 * the scroll value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Alto.Data;
using PdfSharpCore.Drawing;

namespace Alto.Controls
{
    public partial class AltoReportPanel : UserControl
    {
        public partial class PieChartSupplementalTextManager
        {

            /// <summary>
            /// Labels are resolved in four passes, one for each band of percentage, before any
            /// drawing. Each pass compares a label only with the labels ahead of it in the current
            /// list order and moves it horizontally until it stops intersecting them. The list is
            /// reversed between passes so the bands are walked from alternating ends. The moved
            /// positions are written back into m_supplimentalDataList, so they persist after this
            /// call.
            /// </summary>
            public void DrawSupplementalText(Graphics g, bool drawByTextRenderer)
            {
                // One 9-point font serves every label and is disposed when drawing ends.
                using (var font = new Font(FONT_NAME, 9))
                {
                    // This is a shallow copy, so it holds the same TextData instances. A move made
                    // through m_supplimentalDataList is therefore seen through usedList too. The
                    // two lists are reversed in lockstep below, so their orders always match.
                    List<TextData> usedList = new List<TextData>(m_supplimentalDataList);

                    // 1.
                    foreach (var data in m_supplimentalDataList)
                    {
                        // This uses break, not continue, so only the leading run of entries below
                        // 25 is handled; nothing after the first entry at 25 or more is visited in
                        // this pass.
                        if (data.Percentage >= 25) break;
                        // The collision box has its top-left corner at TextBasePoint, which
                        // differs from the box that is drawn later.
                        Rectangle rect1 = new Rectangle(data.TextBasePoint, data.TextSize);
                        // TextData does not override Equals, so IndexOf matches by reference and
                        // this element is data itself.
                        int targetIndex = m_supplimentalDataList.IndexOf(data);

                        foreach (var used in usedList)
                        {
                            // Stopping at its own entry limits the comparison to entries that come
                            // before it. In this pass all of those are below 25, because otherwise
                            // the outer loop would already have stopped.
                            if (used.Equals(data)) break;

                            Rectangle rect2 = new Rectangle(used.TextBasePoint, used.TextSize);

                            // Check overlap
                            if (rect2.IntersectsWith(rect1))
                            {
                                // Every entry in this pass is below 25, so this branch always
                                // pushes the label to the right edge of the box it hits.
                                if (data.Percentage < 50)
                                {
                                    m_supplimentalDataList[targetIndex].TextBasePoint =
                                        new Point(rect2.Right, data.TextBasePoint.Y);
                                }
                                else
                                {
                                    m_supplimentalDataList[targetIndex].TextBasePoint =
                                        new Point(rect2.Left - data.TextSize.Width, data.TextBasePoint.Y);
                                }
                                // Moving rect1 lets later boxes in the same inner loop push the
                                // label further. For example, a box at X 100 with width 60 hits a
                                // box ending at 150 and moves to 150..210; if the next box spans
                                // 170..230, the label then moves to 230. Y never changes.
                                rect1.Location = m_supplimentalDataList[targetIndex].TextBasePoint;
                            }
                        }
                    }

                    // After reversing, the next pass starts from the other end of the list.
                    m_supplimentalDataList.Reverse();
                    usedList.Reverse();

                    // 2.
                    foreach (var data in m_supplimentalDataList)
                    {
                        // The entries below 25 now sit at the tail end, so the first one reached
                        // ends the pass.
                        if(data.Percentage < 25) break;
                        // Entries above 50 are skipped here but stay ahead in usedList, so a label
                        // from 25 to 50 can still be pushed off them.
                        if (data.Percentage > 50) continue;

                        Rectangle rect1 = new Rectangle(data.TextBasePoint, data.TextSize);

                        foreach (var used in usedList)
                        {
                            if (used.Equals(data)) break;
                            // The entries ahead of data were not below 25, or the outer loop would
                            // have stopped before reaching data.
                            if (used.Percentage < 25) break;

                            Rectangle rect2 = new Rectangle(used.TextBasePoint, used.TextSize);

                            // Check overlap
                            if (rect2.IntersectsWith(rect1))
                            {
                                int targetIndex = m_supplimentalDataList.IndexOf(data);
                                // A label at exactly 50 takes the else branch and is pushed to the
                                // left of the box it hits.
                                if (data.Percentage < 50)
                                {
                                    m_supplimentalDataList[targetIndex].TextBasePoint =
                                        new Point(rect2.Right, data.TextBasePoint.Y);
                                }
                                else
                                {
                                    m_supplimentalDataList[targetIndex].TextBasePoint =
                                        new Point(rect2.Left - data.TextSize.Width, data.TextBasePoint.Y);
                                }
                                rect1.Location = m_supplimentalDataList[targetIndex].TextBasePoint;
                            }
                        }
                    }

                    // The second reversal restores the original order for pass 3, which covers
                    // labels from 50 to 75.
                    m_supplimentalDataList.Reverse();
                    usedList.Reverse();

                    // 3.
                    foreach (var data in m_supplimentalDataList)
                    {
                        // Everything after the first entry above 75 is left for pass 4.
                        if (data.Percentage > 75) break;
                        if (data.Percentage < 50) continue;

                        Rectangle rect1 = new Rectangle(data.TextBasePoint, data.TextSize);

                        foreach (var used in usedList)
                        {
                            if (used.Equals(data)) break;
                            if (used.Percentage > 75) break;
                            // Only entries from 50 to 75 that come ahead of this one are treated
                            // as obstacles.
                            if (used.Percentage < 50) continue;

                            Rectangle rect2 = new Rectangle(used.TextBasePoint, used.TextSize);

                            // Check overlap
                            if (rect2.IntersectsWith(rect1))
                            {
                                int targetIndex = m_supplimentalDataList.IndexOf(data);
                                // Every label in this pass is at 50 or more, so this test is false
                                // and the label is always pushed to the left of the obstacle.
                                if (data.Percentage > 0 && data.Percentage < 50)
                                {
                                    m_supplimentalDataList[targetIndex].TextBasePoint =
                                        new Point(rect2.Right, data.TextBasePoint.Y);
                                }
                                else
                                {
                                    m_supplimentalDataList[targetIndex].TextBasePoint =
                                        new Point(rect2.Left - data.TextSize.Width, data.TextBasePoint.Y);
                                }
                                rect1.Location = m_supplimentalDataList[targetIndex].TextBasePoint;
                            }
                        }
                    }

                    // The third reversal walks the list from the end again, so the labels at 75 or
                    // more come first.
                    m_supplimentalDataList.Reverse();
                    usedList.Reverse();

                    // 4.
                    foreach (var data in m_supplimentalDataList)
                    {
                        // The first entry below 75 ends the pass, so only the leading run at 75 or
                        // more is adjusted.
                        if (data.Percentage < 75) break;

                        Rectangle rect1 = new Rectangle(data.TextBasePoint, data.TextSize);

                        foreach (var used in usedList)
                        {
                            if (used.Equals(data)) break;
                            // Every entry ahead of data is at least 75, so all of them are
                            // obstacles here.
                            if (used.Percentage < 75) break;

                            Rectangle rect2 = new Rectangle(used.TextBasePoint, used.TextSize);

                            // Check overlap
                            if (rect2.IntersectsWith(rect1))
                            {
                                int targetIndex = m_supplimentalDataList.IndexOf(data);
                                // As in pass 3, a label at 75 or more always moves to the left of
                                // the box it hits.
                                if (data.Percentage > 0 && data.Percentage < 50)
                                {
                                    m_supplimentalDataList[targetIndex].TextBasePoint =
                                        new Point(rect2.Right, data.TextBasePoint.Y);
                                }
                                else
                                {
                                    m_supplimentalDataList[targetIndex].TextBasePoint =
                                        new Point(rect2.Left - data.TextSize.Width, data.TextBasePoint.Y);
                                }
                                rect1.Location = m_supplimentalDataList[targetIndex].TextBasePoint;
                            }
                        }
                    }

                    // This is the fourth reversal of the field list, so it ends in the order it
                    // started with. The local usedList is reversed only three times and is thrown
                    // away.
                    m_supplimentalDataList.Reverse();

                    // Draw
                    foreach(var data in m_supplimentalDataList)
                    {
                        // The box is first centred on TextBasePoint and then shifted by half its
                        // width. For example, with base (200,100) and size 60x20 the centred box
                        // starts at (170,90). A label at 50 or less then moves to X 200 and grows
                        // rightward; a label above 50 moves to X 140 and ends at 200.
                        Point rectLocation = new Point(data.TextBasePoint.X - data.TextSize.Width / 2, data.TextBasePoint.Y - data.TextSize.Height / 2);
                        Size rectHalfSize = new Size(data.TextSize.Width / 2, data.TextSize.Height / 2);
                        if (data.Percentage <= 50)
                        {
                            rectLocation.X += rectHalfSize.Width;
                        }
                        else
                        {
                            rectLocation.X -= rectHalfSize.Width;
                        }
                        // TextRenderer centres the text inside the box. The Graphics.DrawString
                        // path places it with default string formatting inside the same box.
                        if (drawByTextRenderer)
                        {
                            TextRenderer.DrawText(g, data.Text, font,
                                new Rectangle(rectLocation, data.TextSize),
                                Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                        }
                        else
                        {
                            g.DrawString(data.Text, font, Brushes.Black, new Rectangle(rectLocation, data.TextSize));
                        }
                        // A leader line joins the label's anchor on the circle to its adjusted
                        // base point, so the line follows any sideways move made above.
                        Point from = data.OnCirclePoint;
                        Point to = data.TextBasePoint;
                        g.DrawLine(Pens.Black, from, to);
                    }
                }
            }

            /// <summary>
            /// Runs the same four overlap passes as the Graphics overload on the same field list.
            /// Because moved positions are stored, a call made after the other overload starts from
            /// positions that were already adjusted. Drawing goes through PdfSharpCore: text is
            /// placed at the box's X and Y rather than inside a rectangle, and a new XFont is
            /// created for each label.
            /// </summary>
            public void DrawSupplementalText(XGraphics g)
            {
                List<TextData> usedList = new List<TextData>(m_supplimentalDataList);

                // 1.
                foreach (var data in m_supplimentalDataList)
                {
                    if (data.Percentage >= 25) break;
                    Rectangle rect1 = new Rectangle(data.TextBasePoint, data.TextSize);
                    int targetIndex = m_supplimentalDataList.IndexOf(data);

                    foreach (var used in usedList)
                    {
                        if (used.Equals(data)) break;

                        Rectangle rect2 = new Rectangle(used.TextBasePoint, used.TextSize);

                        // Check overlap
                        if (rect2.IntersectsWith(rect1))
                        {
                            if (data.Percentage < 50)
                            {
                                m_supplimentalDataList[targetIndex].TextBasePoint =
                                    new Point(rect2.Right, data.TextBasePoint.Y);
                            }
                            else
                            {
                                m_supplimentalDataList[targetIndex].TextBasePoint =
                                    new Point(rect2.Left - data.TextSize.Width, data.TextBasePoint.Y);
                            }
                            rect1.Location = m_supplimentalDataList[targetIndex].TextBasePoint;
                        }
                    }
                }

                // Reverses the list the same way as the Graphics overload, so the list order after
                // this method matches its order on entry.
                m_supplimentalDataList.Reverse();
                usedList.Reverse();

                // 2.
                foreach (var data in m_supplimentalDataList)
                {
                    if (data.Percentage < 25) break;
                    if (data.Percentage > 50) continue;

                    Rectangle rect1 = new Rectangle(data.TextBasePoint, data.TextSize);

                    foreach (var used in usedList)
                    {
                        if (used.Equals(data)) break;
                        if (used.Percentage < 25) break;

                        Rectangle rect2 = new Rectangle(used.TextBasePoint, used.TextSize);

                        // Check overlap
                        if (rect2.IntersectsWith(rect1))
                        {
                            int targetIndex = m_supplimentalDataList.IndexOf(data);
                            if (data.Percentage < 50)
                            {
                                m_supplimentalDataList[targetIndex].TextBasePoint =
                                    new Point(rect2.Right, data.TextBasePoint.Y);
                            }
                            else
                            {
                                m_supplimentalDataList[targetIndex].TextBasePoint =
                                    new Point(rect2.Left - data.TextSize.Width, data.TextBasePoint.Y);
                            }
                            rect1.Location = m_supplimentalDataList[targetIndex].TextBasePoint;
                        }
                    }
                }

                m_supplimentalDataList.Reverse();
                usedList.Reverse();

                // 3.
                foreach (var data in m_supplimentalDataList)
                {
                    if (data.Percentage > 75) break;
                    if (data.Percentage < 50) continue;

                    Rectangle rect1 = new Rectangle(data.TextBasePoint, data.TextSize);

                    foreach (var used in usedList)
                    {
                        if (used.Equals(data)) break;
                        if (used.Percentage > 75) break;
                        if (used.Percentage < 50) continue;

                        Rectangle rect2 = new Rectangle(used.TextBasePoint, used.TextSize);

                        // Check overlap
                        if (rect2.IntersectsWith(rect1))
                        {
                            int targetIndex = m_supplimentalDataList.IndexOf(data);
                            if (data.Percentage > 0 && data.Percentage < 50)
                            {
                                m_supplimentalDataList[targetIndex].TextBasePoint =
                                    new Point(rect2.Right, data.TextBasePoint.Y);
                            }
                            else
                            {
                                m_supplimentalDataList[targetIndex].TextBasePoint =
                                    new Point(rect2.Left - data.TextSize.Width, data.TextBasePoint.Y);
                            }
                            rect1.Location = m_supplimentalDataList[targetIndex].TextBasePoint;
                        }
                    }
                }

                m_supplimentalDataList.Reverse();
                usedList.Reverse();

                // 4.
                foreach (var data in m_supplimentalDataList)
                {
                    if (data.Percentage < 75) break;

                    Rectangle rect1 = new Rectangle(data.TextBasePoint, data.TextSize);

                    foreach (var used in usedList)
                    {
                        if (used.Equals(data)) break;
                        if (used.Percentage < 75) break;

                        Rectangle rect2 = new Rectangle(used.TextBasePoint, used.TextSize);

                        // Check overlap
                        if (rect2.IntersectsWith(rect1))
                        {
                            int targetIndex = m_supplimentalDataList.IndexOf(data);
                            if (data.Percentage > 0 && data.Percentage < 50)
                            {
                                m_supplimentalDataList[targetIndex].TextBasePoint =
                                    new Point(rect2.Right, data.TextBasePoint.Y);
                            }
                            else
                            {
                                m_supplimentalDataList[targetIndex].TextBasePoint =
                                    new Point(rect2.Left - data.TextSize.Width, data.TextBasePoint.Y);
                            }
                            rect1.Location = m_supplimentalDataList[targetIndex].TextBasePoint;
                        }
                    }
                }

                // This fourth reversal puts the field list back in its original order before
                // drawing.
                m_supplimentalDataList.Reverse();

                // Draw
                foreach (var data in m_supplimentalDataList)
                {
                    // This uses the same half-width offset as the Graphics overload: labels at 50
                    // or less start at TextBasePoint.X, and labels above 50 end there.
                    Point rectLocation = new Point(data.TextBasePoint.X - data.TextSize.Width / 2, data.TextBasePoint.Y - data.TextSize.Height / 2);
                    Size rectHalfSize = new Size(data.TextSize.Width / 2, data.TextSize.Height / 2);
                    if (data.Percentage <= 50)
                    {
                        rectLocation.X += rectHalfSize.Width;
                    }
                    else
                    {
                        rectLocation.X -= rectHalfSize.Width;
                    }
                    XFont font = new XFont(FONT_NAME, 9);
                    g.DrawString(data.Text, font, PdfSharpCore.Drawing.XBrushes.Black, rectLocation.X, rectLocation.Y);
                    Point from = data.OnCirclePoint;
                    Point to = data.TextBasePoint;
                    g.DrawLine(XPens.Black, from.X, from.Y, to.X, to.Y);
                }
            }

            /// <summary>
            /// Sorts a point into a quadrant around m_origin in screen coordinates, where Y grows
            /// downward, so a smaller Y means higher up. A point on the vertical axis counts as
            /// right and a point on the horizontal axis counts as top. For example, with origin
            /// (100,100), the point (100,100) is RightTop and (99,101) is LeftBottom.
            /// </summary>
            Quadrant CheckQuadrant(Point p)
            {
                if (p.X >= m_origin.X && p.Y <= m_origin.Y) return Quadrant.RightTop;
                if (p.X >= m_origin.X && p.Y > m_origin.Y) return Quadrant.RightBottom;
                if (p.X < m_origin.X && p.Y <= m_origin.Y) return Quadrant.LeftTop;
                return Quadrant.LeftBottom;
            }

            /// <summary>
            /// Returns the source point nearest to p by straight-line distance, or Point.Empty when
            /// the array is empty or every entry is Point.Empty.
            /// </summary>
            Point GetMinimumLengthPoint(Point p, Point[] source)
            {
                Point retValue = Point.Empty;

                double minValue = double.MaxValue;

                for (int i = 0; i < source.Length; i++)
                {
                    // Point.Empty, which is (0,0), marks an entry that AddEmptyToUsedItem has
                    // already taken, so it is never a candidate.
                    if (source[i] == Point.Empty) continue;

                    // Calc distance from p to source[i]
                    double length = Math.Sqrt(Math.Pow((source[i].X - p.X), 2) + Math.Pow((source[i].Y - p.Y), 2));

                    // This test holds when length is less than or equal to the best so far, so on
                    // a tie the later point wins. For example, with p = (10,10), both (13,14) and
                    // (10,15) are 5 away, and (10,15) is returned.
                    if (Math.Min(minValue, length) == length)
                    {
                        minValue = length;
                        retValue = source[i];
                    }
                }

                return retValue;
            }

            /// <summary>
            /// Marks a point as taken by blanking its first match, so GetMinimumLengthPoint will
            /// skip it afterwards. If p is not in the array, nothing changes.
            /// </summary>
            void AddEmptyToUsedItem(ref Point[] points, Point p)
            {
                for (int i = 0; i < points.Length; i++)
                {
                    // The loop stops after one match, so a duplicate of p later in the array stays
                    // available.
                    if (points[i] == p)
                    {
                        points[i] = Point.Empty;
                        break;
                    }
                }
            }
            /// <summary>
            /// Holds one pie-slice label. OnCirclePoint stays fixed, while the overlap passes move
            /// only the X of TextBasePoint.
            /// </summary>
            private class TextData
            {
                public string Text { get; set; }

                /// <summary>
                /// Percentage selects both the pass that adjusts the label and its side: labels at
                /// 50 or less are drawn to the right of the anchor, and labels above 50 to the
                /// left.
                /// </summary>
                public float Percentage { get; set; }

                public Point OnCirclePoint { get; set; }

                public Point TextBasePoint { get; set; }

                public Size TextSize { get; set; }

                public TextData(string text, float percentage, Point onCirclePoint, Point textBasePoint, Size textSize)
                {
                    Text = text;
                    Percentage = percentage;
                    OnCirclePoint = onCirclePoint;
                    TextBasePoint = textBasePoint;
                    TextSize = textSize;
                }
            }

            private enum Quadrant
            {
                RightTop, RightBottom, LeftBottom, LeftTop
            }
        }

        /// <summary>
        /// Panel for the "Total" language. It lays out, from top to bottom, a label, a circle
        /// showing how many files are present, the totals text to the circle's right, an optional
        /// format bar chart, and up to three range tables.
        /// </summary>
        private class SingleLanguageAnalysisStatiscsTotalPanel : StatisticsLanguagePanelBase
        {
            private const int CIRCLE_SIZE = 180;
            private const int CIRCLE_MARGIN = 10;

            private Rectangle m_mainCircleRectangle;

            int m_totalFileCount;
            int m_totalFileMissingCount;

            SingleLanguageAnalysisTotalMidArea m_midArea;

            SingleLanguageAnalysisFormatBarChartPanel m_formatBarChartPanel;

            List<SingleLanguageAnalysisRangeTable> m_rangeTabelList;

            /// <summary>
            /// The return value of GetHeight is not used here. The constructor relies on the m_top
            /// and m_height fields that GetHeight sets to compute m_bottom.
            /// </summary>
            public SingleLanguageAnalysisStatiscsTotalPanel(int parentWidth, int top)
            {
                m_languageName = "Total";
                GetHeight(parentWidth, top);
                m_bottom = m_top + m_height;
            }

            /// <summary>
            /// Builds the whole layout and returns its height. Each child is placed at the running
            /// m_height, which is then grown by that child's height plus a 30-pixel gap. When the
            /// report has no file reports, it returns 0 without assigning m_top, m_height, the mid
            /// area or the range table list.
            /// </summary>
            public override int GetHeight(int parentWidth, int top)
            {
                if (Globals.Project.SingleLanguageAnalysisReport.FileReports.Count == 0)
                {
                    // Has no data.
                    return 0;
                }

                m_totalFileCount = Globals.Project.SingleLanguageAnalysisReport.FileReports.Count;
                // Counts the reports flagged Missing. DrawMainCircle uses this count to size the
                // missing part of the circle.
                m_totalFileMissingCount = Globals.Project.SingleLanguageAnalysisReport.FileReports.Values.ToList().Where((report) => report.Missing).Count();

                m_top = top;

                // Content starts 40 pixels below the language label. For example, with a 30-pixel
                // label the circle spans Y 70 to 250.
                m_height = m_s_languageLabelHeight + 40;

                m_mainCircleRectangle = new Rectangle(0, m_height, CIRCLE_SIZE, CIRCLE_SIZE);

                // The mid area starts 10 pixels right of the 180-pixel circle, at X 190, and takes
                // the rest of the parent width.
                m_midArea = new SingleLanguageAnalysisTotalMidArea(
                    m_mainCircleRectangle.Right + CIRCLE_MARGIN, m_height,
                    parentWidth - (m_mainCircleRectangle.Width + CIRCLE_MARGIN));

                List<int> heightList = new List<int>();
                heightList.Add(m_mainCircleRectangle.Height);
                heightList.Add(m_midArea.Rect.Height);

                // The row is as tall as the taller of the circle and the text block. For example,
                // a 100-pixel text block still leaves the row at 180.
                m_height += heightList.Max();

                m_height += 30;

                {
                    // First partition
                    Alto.Data.AnalysisSettings.FormatSettings f = Globals.Project.SingleLanguageAnalysisSettings.Format;
                    // The bar chart is created only if at least one format check is enabled.
                    // Otherwise m_formatBarChartPanel stays null and Draw skips it.
                    if (f.CheckBitDepth || f.CheckChannels || f.CheckFileType || f.CheckSampleRate)
                    {
                        m_formatBarChartPanel = new SingleLanguageAnalysisFormatBarChartPanel(0, m_height, parentWidth);

                        m_height += m_formatBarChartPanel.Rect.Height;

                        m_height += 30;
                    }
                }
                {
                    // Second partition
                    m_rangeTabelList = new List<SingleLanguageAnalysisRangeTable>();

                    Alto.Data.AnalysisSettings.LevelSettings s = Globals.Project.SingleLanguageAnalysisSettings.Level;
                    // Each enabled settings group adds one table below the previous one, in the
                    // order level, timing, spectral.
                    if (s.CheckLKFS || s.CheckLRA || s.CheckPeak)
                    {
                        SingleLanguageAnalysisRangeTable table =
                            new SingleLanguageAnalysisRangeTable(0, m_height, s);

                        m_rangeTabelList.Add(table);

                        m_height += m_rangeTabelList.Last().Rect.Height + 30;
                    }
                }
                {
                    // Third partition
                    Alto.Data.AnalysisSettings.TimingSettings t = Globals.Project.SingleLanguageAnalysisSettings.Timing;
                    if (t.CheckDuration || t.CheckPaddingIn || t.CheckPaddingOut)
                    {
                        SingleLanguageAnalysisRangeTable table =
                            new SingleLanguageAnalysisRangeTable(0, m_height, t);

                        m_rangeTabelList.Add(table);

                        m_height += m_rangeTabelList.Last().Rect.Height + 30;
                    }
                }
                {
                    // Fourth partition
                    Alto.Data.AnalysisSettings.SpectralSettings sp = Globals.Project.SingleLanguageAnalysisSettings.Spectral;

                    // The spectral table is added only if the centroid check is enabled.
                    if (sp.CheckCentroid)
                    {
                        SingleLanguageAnalysisRangeTable table =
                            new SingleLanguageAnalysisRangeTable(0, m_height, sp);

                        m_rangeTabelList.Add(table);

                        m_height += m_rangeTabelList.Last().Rect.Height + 30;
                    }
                }
                return m_height;
            }

            /// <summary>
            /// Paints in layout order. The children are created in GetHeight, so Draw depends on
            /// that call having run.
            /// </summary>
            public override void Draw(Graphics g, int parentWidth, int vScrollValue, int realTop, int realBottom)
            {
                DrawLabel(g, parentWidth, vScrollValue);

                DrawMainCircle(g, realTop, realBottom, vScrollValue);

                m_midArea.Draw(g, vScrollValue, realTop, realBottom);

                if (m_formatBarChartPanel != null)
                {
                    m_formatBarChartPanel.Draw(g, vScrollValue, realTop, realBottom);
                }

                foreach (var item in m_rangeTabelList)
                {
                    item.Draw(g, vScrollValue, realTop, realBottom);
                }
            }

            /// <summary>
            /// Draws the totals circle: a full background disc, with a pie slice over it for the
            /// share of files that are not missing.
            /// </summary>
            private void DrawMainCircle(Graphics g, int realTop, int realBottom, int vScrollValue)
            {
                // The visibility test uses unscrolled coordinates, and the scroll offset is
                // applied only to the copy that is drawn.
                if (m_mainCircleRectangle.Top < realBottom && m_mainCircleRectangle.Bottom > realTop)
                {
                    Rectangle displayRectangle = m_mainCircleRectangle;

                    displayRectangle.Y -= vScrollValue;

                    g.FillEllipse(Brushes.AntiqueWhite, displayRectangle);

                    using (SolidBrush b = new SolidBrush(Colors.TotalCircleColor))
                    {
                        // In GDI+ angles run clockwise from the positive X axis, so 270 starts the
                        // slice at 12 o'clock. For example, with 10 files and 2 missing the sweep
                        // is 360 × 0.8 = 288 degrees. The divisor is the count that GetHeight set,
                        // which is nonzero whenever the layout was built.
                        g.FillPie(b, displayRectangle, 270,
                            360 * (1f - m_totalFileMissingCount / (float)m_totalFileCount));
                    }
                    Rectangle topRectangle = displayRectangle;
                    topRectangle.Height = displayRectangle.Height / 2;

                    // The upper half of the circle shows the file count aligned to its bottom
                    // edge.
                    string totalFileCountString = m_totalFileCount.ToString() + " files";
                    TextRenderer.DrawText(g, totalFileCountString, m_s_totalBiggerFont, topRectangle,
                        Color.Black, TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter | TextFormatFlags.WordBreak);

                    topRectangle.Y += topRectangle.Height;

                    // The lower half names the first configured language.
                    string bottomString = "in " + Globals.Project.SingleLanguageAnalysisSettings.Languages.First();

                    // A blank line and a missing-files count are added only when some files are
                    // missing.
                    if (m_totalFileMissingCount != 0)
                    {
                        bottomString += Environment.NewLine + Environment.NewLine;
                        bottomString += "Missing files: " + m_totalFileMissingCount.ToString() + " files";
                    }

                    TextRenderer.DrawText(g, bottomString, m_s_totalFont, topRectangle,
                        Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.WordBreak);
                }
            }
        }

        /// <summary>
        /// Block of title and value rows placed beside the totals circle. Its height comes from
        /// measuring the rows in its constructor.
        /// </summary>
        private class SingleLanguageAnalysisTotalMidArea
        {
            private const int MARGIN = 10;

            private Rectangle m_rect;

            public Rectangle Rect { get { return m_rect; } }

            /// <summary>
            /// TextData here is a different type from the pie-chart TextData. It holds a title
            /// rectangle, a value rectangle and their strings.
            /// </summary>
            private class TextData
            {
                private Rectangle m_rectTitle;
                private Rectangle m_rectValue;
                private string    m_title;
                private string    m_value;

                public Rectangle RectTitle { get { return m_rectTitle; } set { m_rectTitle = value; } }
                public Rectangle RectValue { get { return m_rectValue; } set { m_rectValue = value; } }
                public string Title { get { return m_title; } set { m_title = value; } }
                public string Value { get { return m_value; } set { m_value = value; } }
                public TextData(string title, string value)
                {
                    m_title = title;
                    m_value = value;
                }
            }

            private List<TextData> m_textDataList;

            /// <summary>
            /// The area starts with a height of 0. Measuring the rows adds their combined height,
            /// and 10 pixels of margin is added after that.
            /// </summary>
            public SingleLanguageAnalysisTotalMidArea(int x, int top, int width)
            {
                m_rect = new Rectangle(x, top, width, 0);

                GetTextDataList();
                GetTextRectangles();

                m_rect.Height += MARGIN;
            }

            /// <summary>
            /// The whole-area test is checked first, and then each row is tested by its title
            /// rectangle. A visible row draws its title right-aligned in white and its value in
            /// yellow beside it.
            /// </summary>
            public void Draw(Graphics g, int vScrollValue, int realTop, int realBottom)
            {
                if (m_rect.Top < realBottom && m_rect.Bottom > realTop)
                {
                    foreach (var text in m_textDataList)
                    {
                        if (text.RectTitle.Top < realBottom)
                        {
                            if (text.RectTitle.Bottom > realTop)
                            {
                                Rectangle displayRect = text.RectTitle;

                                displayRect.Y -= vScrollValue;
                                TextRenderer.DrawText(g, text.Title, m_s_singleLanguageAnalysisMidAreaFont, displayRect, Colors.ReportForMonitorWhiteForeColor,
                                    TextFormatFlags.Right | TextFormatFlags.VerticalCenter);

                                displayRect = text.RectValue;

                                displayRect.Y -= vScrollValue;

                                TextRenderer.DrawText(g, text.Value, m_s_singleLanguageAnalysisMidAreaFont, displayRect,
                                    Color.Yellow, TextFormatFlags.Default);
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// Reads the analysis statistics and formats them as four rows: the analysis duration,
            /// an empty spacer row, the total file size and the total audio duration.
            /// </summary>
            private void GetTextDataList()
            {
                m_textDataList = new List<TextData>();

                double totalSizeL = Globals.Project.SingleLanguageAnalysisReport.Statistics.TotalFileSize;
                double totalDurationL = Globals.Project.SingleLanguageAnalysisReport.Statistics.TotalAudioDuration;
                double totalDurationAnalysis = Globals.Project.SingleLanguageAnalysisReport.Statistics.DurationAnalysis;

                m_textDataList.Add(new TextData("Analysis duration: ", StringUtils.SecondsToString((float)totalDurationAnalysis)));
                // A single space gives the spacer row a measured height, which it would lose if
                // the string were empty.
                m_textDataList.Add(new TextData(" ", " "));
                m_textDataList.Add(new TextData("Total file size: ", StringUtils.BytesToString((long)totalSizeL)));
                m_textDataList.Add(new TextData("Total audio duration: ", StringUtils.SecondsToString((float)totalDurationL)));
            }

            /// <summary>
            /// Lays the rows out in two columns. The first pass stacks the rows and finds the
            /// widest title. The second pass gives every title that width and starts each value at
            /// the right edge of its title.
            /// </summary>
            private void GetTextRectangles()
            {
                int titleHeight = 0;

                int titleWidth = Int32.MinValue;

                foreach (var data in m_textDataList)
                {
                    Size titleSize = TextRenderer.MeasureText(data.Title, m_s_singleLanguageAnalysisMidAreaFont);

                    // titleHeight is the running Y offset, and it grows by the value's measured
                    // height, not the title's.
                    data.RectTitle = new Rectangle(m_rect.X, m_rect.Top + titleHeight, titleSize.Width, titleSize.Height);

                    titleWidth = Math.Max(titleWidth, titleSize.Width);

                    Size valueSize = TextRenderer.MeasureText(data.Value, m_s_singleLanguageAnalysisMidAreaFont);

                    // X is a placeholder here; the second loop sets it once the title column width
                    // is known.
                    data.RectValue = new Rectangle(0, m_rect.Top + titleHeight, valueSize.Width, valueSize.Height);

                    titleHeight += valueSize.Height;
                }

                foreach (var data in m_textDataList)
                {
                    Rectangle temp = data.RectTitle;

                    // With title widths of 120, 10, 95 and 150, every title becomes 150 wide.
                    // Right-aligned titles then end at the same X, and every value starts at
                    // m_rect.X + 150.
                    temp.Width = titleWidth;

                    data.RectTitle = temp;

                    temp = data.RectValue;

                    temp.X = data.RectTitle.Right;

                    data.RectValue = temp;
                }

                // The rows' total height is added to the height set in the constructor, which
                // starts at 0.
                m_rect.Height += titleHeight;
            }
        }

        private partial class SingleLanguageAnalysisFormatPieChartPanel
        {
            /// <summary>
            /// This is the panel's title text, which is drawn in a font of size FONT_SIZE_TILE.
            /// </summary>
            const string STR_TITLE = "Format";
            const int FONT_SIZE_TILE = 14;

            private Rectangle m_rect;

            /// <summary>
            /// Rectangle for title of the panel.
            /// </summary>
            private Rectangle m_rectTitle;

            /// <summary>
            /// A list for pie charts
            /// </summary>
            private List<SingleLanguageAlaysisFormatPieChart> m_pieChartList;

            /// <summary>
            /// Return the rectangle.
            /// </summary>
            public Rectangle Rect { get { return m_rect; } }
        }
    }
}
