/*
 * Lays out and paints the Format section of the single-language analysis report: the share of
 * analysed files having each file type, sample rate, bit depth and channel count, shown either as
 * pie charts or as horizontal bar charts. Each panel reads the format settings once in its
 * constructor, creates one chart per enabled category and grows its rectangle so the caller can
 * stack sections. Charts compute their fractions and every rectangle at construction, so Draw only
 * reads that layout. Rectangles stay in unscrolled coordinates: Draw tests them against realTop
 * and realBottom to skip hidden parts and subtracts vScrollValue only when painting.
 */
using Alto.Data;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Alto.Controls
{
    public partial class AltoReportPanel : UserControl
    {
        private partial class SingleLanguageAnalysisFormatPieChartPanel
        {
            /// <summary>
            /// Places the enabled pie charts two to a row below the title and sums the rows into
            /// m_rect.Height, so the panel ends at the title height plus one chart height per row;
            /// e.g. a 25-pixel title and three 250-pixel charts give 25 + 250 + 250 = 525. The
            /// 10-pixel row gap moves y but is not added to the height.
            /// </summary>
            public SingleLanguageAnalysisFormatPieChartPanel(int x, int y, int parentWidth)
            {
                // Width is one pixel narrower than the parent; height starts at zero and is
                // accumulated below.
                m_rect = new Rectangle(x, y, parentWidth - 1, 0);

                using (Font font = new Font(FONT_NAME, 14))
                {
                    // The title box is the measured text size at the panel's top-left corner; Draw
                    // uses the same 14-point font, so the text fits this box.
                    m_rectTitle = new Rectangle(new Point(x, y), TextRenderer.MeasureText(STR_TITLE, font));
                }
                m_rect.Height += m_rectTitle.Height;
                // Charts start directly under the title.
                y += m_rectTitle.Height;

                // Settings are read only here, so a category toggled later changes the layout only
                // in a newly built panel.
                AnalysisSettings.FormatSettings formatSettings = Globals.Project.SingleLanguageAnalysisSettings.Format;
                m_pieChartList = new List<SingleLanguageAlaysisFormatPieChart>();

                if (formatSettings.CheckFileType)
                {
                    SingleLanguageAlaysisFormatPieChart pieChart = new SingleLanguageAlaysisFormatPieChart(x, y, "File type");
                    m_pieChartList.Add(pieChart);
                    // Each chart takes its Rect width plus a 10-pixel gap to its right.
                    x += pieChart.Rect.Width + 10;
                }
                if (formatSettings.CheckSampleRate)
                {
                    SingleLanguageAlaysisFormatPieChart pieChart = new SingleLanguageAlaysisFormatPieChart(x, y, "Sample rate");
                    m_pieChartList.Add(pieChart);
                    x += pieChart.Rect.Width + 10;
                    // The second chart fills the row, so the next one starts a new row one chart
                    // height plus the gap lower. Only Sample rate and Bit depth make this check,
                    // so File type and Channel alone both stay on the first row.
                    if (m_pieChartList.Count == 2)
                    {
                        x = 0;
                        y += pieChart.Rect.Height + 10;
                        m_rect.Height += pieChart.Rect.Height;
                    }
                }
                if (formatSettings.CheckBitDepth)
                {
                    SingleLanguageAlaysisFormatPieChart pieChart = new SingleLanguageAlaysisFormatPieChart(x, y, "Bit depth");
                    m_pieChartList.Add(pieChart);
                    x += pieChart.Rect.Width + 10;
                    // Same wrap as above, reached when Bit depth follows exactly one earlier
                    // chart.
                    if (m_pieChartList.Count == 2)
                    {
                        x = 0;
                        y += pieChart.Rect.Height + 10;
                        m_rect.Height += pieChart.Rect.Height;
                    }
                }
                if (formatSettings.CheckChannels)
                {
                    SingleLanguageAlaysisFormatPieChart pieChart = new SingleLanguageAlaysisFormatPieChart(x, y, "Channel");
                    // Channel is the last chart placed, so it never wraps the row.
                    m_pieChartList.Add(pieChart);
                }

                // With one chart, three or four charts, or two charts ending with the channel chart,
                // the last row has not been counted yet, so the last chart's height is added for it.
                if (m_pieChartList.Count >= 3 || m_pieChartList.Count == 1 || (m_pieChartList.Count == 2 && formatSettings.CheckChannels))
                {
                    m_rect.Height += m_pieChartList.Last().Rect.Height;
                }
            }

            /// <summary>
            /// Paints the title and hands each chart the same scroll and visible range; the panel
            /// test skips everything when the panel lies wholly outside realTop..realBottom, and
            /// each chart repeats the test for its own rectangle.
            /// </summary>
            public void Draw(Graphics g, int vScrollValue, int realTop, int realBottom)
            {
                if (m_rect.Top < realBottom && m_rect.Bottom > realTop)
                {
                    // Rectangle is a struct, so this copy is shifted by the scroll offset without
                    // moving the stored title box.
                    Rectangle rect = m_rectTitle;
                    rect.Y -= vScrollValue;
                    using (Font font = new Font(FONT_NAME, 14))
                    {
                        TextRenderer.DrawText(g, STR_TITLE, font, rect, Color.Yellow);
                    }

                    foreach (SingleLanguageAlaysisFormatPieChart pieChart in m_pieChartList)
                    {
                        pieChart.Draw(g, vScrollValue, realTop, realBottom);
                    }
                }
            }
        }

        /// <summary>
        /// Bar-chart form of the Format section: one bar chart per enabled category, stacked
        /// vertically in the fixed order file type, sample rate, bit depth, channel.
        /// </summary>
        private class SingleLanguageAnalysisFormatBarChartPanel
        {
            private const string STR_TITLE = "Format";
            private const int FONT_SIZE_TITLE = 14;
            private const int MARGIN = 10;
            /// <summary>
            /// Width held back from each bar chart; every chart receives parentWidth minus this
            /// value.
            /// </summary>
            private const int OFFSET_BAR_CHART_WIDTH = 150;

            public Rectangle Rect { get { return m_rect; } }
            private Rectangle m_rect = Rectangle.Empty;

            private Rectangle m_rectTitle = Rectangle.Empty;
            List<SingleLanguageAnalysisFormatBarChart> m_barChartList;
            /// <summary>
            /// Stacks the charts under the title, adding each chart's height plus MARGIN to both y
            /// and the panel height, so the panel ends with one trailing margin; e.g. a 25-pixel
            /// title and two 90-pixel charts give 25 + 100 + 100 = 225.
            /// </summary>
            public SingleLanguageAnalysisFormatBarChartPanel(int x, int y, int parentWidth)
            {
                m_rect = new Rectangle(x, y, parentWidth - 1, 0);

                using (Font font = new Font(FONT_NAME, 14))
                {
                    m_rectTitle = new Rectangle(new Point(x, y), TextRenderer.MeasureText(STR_TITLE, font));
                }
                m_rect.Height += m_rectTitle.Height;
                y += m_rectTitle.Height;

                AnalysisSettings.FormatSettings formatSettings = Globals.Project.SingleLanguageAnalysisSettings.Format;
                m_barChartList = new List<SingleLanguageAnalysisFormatBarChart>();

                if (formatSettings.CheckFileType)
                {
                    SingleLanguageAnalysisFormatBarChart barChart = new SingleLanguageAnalysisFormatBarChart(x, y, "File type", parentWidth - OFFSET_BAR_CHART_WIDTH);
                    m_barChartList.Add(barChart);
                    m_rect.Height += barChart.Rect.Height + MARGIN;
                    y += barChart.Rect.Height + MARGIN;
                }
                if (formatSettings.CheckSampleRate)
                {
                    SingleLanguageAnalysisFormatBarChart barChart = new SingleLanguageAnalysisFormatBarChart(x, y, "Sample rate", parentWidth - OFFSET_BAR_CHART_WIDTH);
                    m_barChartList.Add(barChart);
                    m_rect.Height += barChart.Rect.Height + MARGIN;
                    y += barChart.Rect.Height + MARGIN;
                }
                if (formatSettings.CheckBitDepth)
                {
                    SingleLanguageAnalysisFormatBarChart barChart = new SingleLanguageAnalysisFormatBarChart(x, y, "Bit depth", parentWidth - OFFSET_BAR_CHART_WIDTH);
                    m_barChartList.Add(barChart);
                    m_rect.Height += barChart.Rect.Height + MARGIN;
                    y += barChart.Rect.Height + MARGIN;
                }
                if (formatSettings.CheckChannels)
                {
                    SingleLanguageAnalysisFormatBarChart barChart = new SingleLanguageAnalysisFormatBarChart(x, y, "Channel", parentWidth - OFFSET_BAR_CHART_WIDTH);
                    m_barChartList.Add(barChart);
                    m_rect.Height += barChart.Rect.Height + MARGIN;
                    y += barChart.Rect.Height + MARGIN;
                }
            }

            /// <summary>
            /// Same visibility test and scroll handling as the pie panel's Draw; each bar chart
            /// then checks its own parts.
            /// </summary>
            public void Draw(Graphics g, int vScrollValue, int realTop, int realBottom)
            {
                if ((m_rect.Top < realBottom) && (m_rect.Bottom > realTop))
                {
                    Rectangle rect = m_rectTitle;
                    rect.Y -= vScrollValue;
                    using (Font font = new Font(FONT_NAME, 14))
                    {
                        TextRenderer.DrawText(g, STR_TITLE, font, rect, Color.Yellow);
                    }

                    foreach (SingleLanguageAnalysisFormatBarChart barChart in m_barChartList)
                    {
                        barChart.Draw(g, vScrollValue, realTop, realBottom);
                    }
                }
            }
        }

        /// <summary>
        /// One pie chart of the share of files per value of a single category, the category being
        /// chosen by the item name passed to the constructor.
        /// </summary>
        private class SingleLanguageAlaysisFormatPieChart : PieChartBase
        {
            private const int FONT_SIZE_ITEM_NAME = 10;
            /// <summary>
            /// The chart occupies a RECT_SIZE square, and the circle is RECT_SIZE_CIRCLE across
            /// inside it.
            /// </summary>
            private const int RECT_SIZE = 250;
            private const int RECT_SIZE_CIRCLE = 150;
            private const int INDICATION_LINE_BASE_ANGLE_OFFSET = 180;
            /// <summary>
            /// Pulls the start of an outside label's leader line inside the circle, to (width - 10)
            /// / 2 from the center.
            /// </summary>
            private const int INDICATION_LINE_START_POINT_OFFSET = -10;

            private string m_itemName = string.Empty;
            private Rectangle m_rectItemName = Rectangle.Empty;

            private Rectangle m_rectCircle = Rectangle.Empty;

            /// <summary>
            /// Label to fraction of files, built once in the constructor; DrawPieChart and
            /// DrawTextInPie walk it in opposite directions and rely on both seeing the same
            /// enumeration order.
            /// </summary>
            private Dictionary<string, double> m_pieChartSource = null;

            public SingleLanguageAlaysisFormatPieChart(int x, int y, string itemName)
            {
                m_itemName = itemName;
                // The source is computed before any layout and reflects the report as it is at
                // construction.
                GetPieChartSource();

                m_rect = new Rectangle(x, y, RECT_SIZE, RECT_SIZE);

                m_rectItemName = new Rectangle(x, y, 0, 0);
                using (Font font = new Font(FONT_NAME, FONT_SIZE_ITEM_NAME))
                {
                    m_rectItemName.Size = TextRenderer.MeasureText(m_itemName, font);
                }

                // The circle is centered horizontally in the square and vertically in the space
                // below the item name; e.g. a 16-pixel name gives an X offset of (250 - 150) / 2 =
                // 50 and Y = y + 16 + (250 - 16 - 150) / 2 = y + 58.
                m_rectCircle = new Rectangle(x, m_rectItemName.Bottom, RECT_SIZE_CIRCLE, RECT_SIZE_CIRCLE);
                m_rectCircle.X += (m_rect.Width - m_rectCircle.Width) / 2;
                m_rectCircle.Y += (m_rect.Height - m_rectItemName.Height - m_rectCircle.Height) / 2;
            }

            /// <summary>
            /// After CheckCanDrawing passes, the name and the circle are drawn independently, each
            /// only when its own unscrolled rectangle overlaps the visible range.
            /// </summary>
            public override void Draw(Graphics g, int vScrollValue, int realTop, int realBottom)
            {
                if (CheckCanDrawing(realTop, realBottom))
                {
                    if ((m_rectItemName.Top < realBottom) && (m_rectItemName.Bottom > realTop))
                    {
                        Rectangle rect = m_rectItemName;
                        rect.Y -= vScrollValue;
                        using (Font font = new Font(FONT_NAME, FONT_SIZE_ITEM_NAME))
                        {
                            TextRenderer.DrawText(g, m_itemName, font, rect, Colors.ReportForMonitorWhiteForeColor);
                        }
                    }
                    if ((m_rectCircle.Top < realBottom) && (m_rectCircle.Bottom > realTop))
                    {
                        Rectangle rect = m_rectCircle;
                        rect.Y -= vScrollValue;
                        // Slices are filled first so the labels drawn by DrawTextInPie sit on top
                        // of them.
                        DrawPieChart(g, rect);
                        DrawTextInPie(g, rect);
                    }
                }
            }

            /// <summary>
            /// Turns the category counts into fractions of the non-missing file reports, rounded to
            /// four decimals; e.g. 3 files out of 8 non-missing gives 0.375. An item name other
            /// than the four handled leaves the dictionary empty.
            /// </summary>
            private void GetPieChartSource()
            {
                m_pieChartSource = new Dictionary<string, double>();
                // Missing reports are excluded from the denominator. If every report is missing,
                // total is zero and the double division gives Infinity, or NaN for a zero count,
                // instead of throwing.
                int total = Globals.Project.SingleLanguageAnalysisReport.FileReports.Count - Globals.Project.SingleLanguageAnalysisReport.FileReports.Values.ToList().Count(value => value.Missing);

                if (m_itemName == "File type")
                {
                    foreach (var type in Globals.Project.SingleLanguageAnalysisReport.Statistics.FileTypes)
                    {
                        m_pieChartSource.Add(type.Key, Math.Round((double)type.Value / total, 4));
                    }
                }
                else if (m_itemName == "Sample rate")
                {
                    foreach (var sampleRate in Globals.Project.SingleLanguageAnalysisReport.Statistics.SampleRates)
                    {
                        // Rates are rounded to two decimals and formatted with the current
                        // culture, e.g. 44100 becomes "44100 Hz"; Dictionary.Add throws if two
                        // rates produce the same text.
                        m_pieChartSource.Add(Math.Round(sampleRate.Key, 2).ToString(CultureInfo.CurrentCulture) + " Hz", Math.Round((double)sampleRate.Value / total, 4));
                    }
                }
                else if (m_itemName == "Bit depth")
                {
                    foreach (var bitDepth in Globals.Project.SingleLanguageAnalysisReport.Statistics.BitDepths)
                    {
                        m_pieChartSource.Add(bitDepth.Key.ToFriendlyString(), Math.Round((double)bitDepth.Value / total, 4));
                    }
                }
                else if (m_itemName == "Channel")
                {
                    foreach (var channel in Globals.Project.SingleLanguageAnalysisReport.Statistics.Channels)
                    {
                        // The key is the channel count followed by " ch", e.g. "2 ch".
                        m_pieChartSource.Add(channel.Key.ToString() + " ch", Math.Round((double)channel.Value / total, 4));
                    }
                }
            }

            /// <summary>
            /// Builds the pie by overdrawing: walking the source backwards, each nonzero item fills
            /// a wedge from 270 degrees (the top) sweeping clockwise over the share still
            /// remaining, so earlier items cover the start of later ones. E.g. shares 0.5, 0.3, 0.2
            /// give sweeps of 360, 288 and 180 degrees, leaving 50%, 30% and 20% visible clockwise
            /// from the top.
            /// </summary>
            private void DrawPieChart(Graphics g, Rectangle rect)
            {
                // セパレータの色の生成
                List<Color> colors = new List<Color>();
                // Shades of DarkCyan scaled by r from 1 down toward 0 in steps of 0.1, brightest
                // first.
                for (float r = 1; r >= 0; r -= 0.1F)
                {
                    int red = (int)(Color.DarkCyan.R * r);
                    int green = (int)(Color.DarkCyan.G * r);
                    int blue = (int)(Color.DarkCyan.B * r);
                    colors.Add(Color.FromArgb(red, green, blue));
                }

                // Fraction of the circle not yet claimed by items earlier in source order; it
                // starts as the whole circle.
                double startRate = 1;
                int index = 0;
                foreach (KeyValuePair<string, double> item in m_pieChartSource.Reverse())
                {
                    // Zero shares are skipped and do not advance the color index.
                    if (item.Value != 0)
                    {
                        double sweepAngle = 360d * startRate;
                        // The color index counts down as items are drawn, so the first source item
                        // ends at index 1 when no share is zero; the modulo wraps it when there
                        // are more items than shades.
                        using (SolidBrush brush = new SolidBrush(colors[(m_pieChartSource.Count - index) % colors.Count]))
                        {
                            g.FillPie(brush, rect, 270, (float)sweepAngle);
                        }
                        startRate -= item.Value;
                        index++;
                    }
                }
            }

            /// <summary>
            /// Labels each nonzero slice using the cumulative share up to and including it: a value
            /// covering every file is centered, shares under 6% get a leader-line label queued in
            /// PieChartSupplementalTextManager, and the rest are drawn inside the circle.
            /// </summary>
            private void DrawTextInPie(Graphics g, Rectangle rect)
            {
                Point center = new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
                // Running sum of the shares in source order.
                double rate = 0;
                PieChartSupplementalTextManager suppleTextManager = new PieChartSupplementalTextManager(center);

                foreach (KeyValuePair<string, double> item in m_pieChartSource)
                {
                    if (item.Value != 0)
                    {
                        rate += item.Value;

                        // 中心座標からの角度を求める
                        double angleDegrees = 360d * rate;
                        angleDegrees += 180; // 円形における表示開始地点によるオフセット
                        // After the offset and halving, the angle is 180 * rate + 90 degrees, e.g.
                        // 180 degrees for a cumulative share of 0.5; it is measured from the
                        // positive x axis with y pointing down, as cos and sin are applied to
                        // screen coordinates.
                        angleDegrees /= 2;

                        double angleRadian = angleDegrees * Math.PI / 180;

                        int posX = center.X;
                        int posY = center.Y;

                        using (Font font = new Font(FONT_NAME, 9))
                        {
                            // 円の中にラベルを表示するスペースがなければ円の外に表示
                            string result = item.Key + Environment.NewLine + Math.Round(item.Value * 100, 2).ToString(CultureInfo.CurrentCulture) + "%";
                            Size strSize = TextRenderer.MeasureText(result, font);
                            // Rounding n / n to four decimals gives exactly 1.0, so this equality
                            // holds when a single value covers every file; its label is centered
                            // in the whole circle.
                            if (item.Value == 1)
                            {
                                TextRenderer.DrawText(g, result, font, rect, Colors.ReportForMonitorWhiteForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                            }
                            else if (item.Value < 0.06)
                            {
                                // Outside labels use a single line, joining name and percentage
                                // with a space.
                                result = item.Key + " " + Math.Round(item.Value * 100, 2).ToString(CultureInfo.CurrentCulture) + "%";
                                Point start = new Point();
                                // The leader line runs from just inside the rim, radius (width -
                                // 10) / 2 with integer division, to 10% beyond it; for a 150-pixel
                                // circle that is 70 to about 82 pixels from the center.
                                start.X = posX + (int)(((rect.Width + INDICATION_LINE_START_POINT_OFFSET) / 2) * Math.Cos(angleRadian));
                                start.Y = posY + (int)(((rect.Height + INDICATION_LINE_START_POINT_OFFSET) / 2) * Math.Sin(angleRadian));
                                Point end = new Point();
                                end.X = posX + (int)((rect.Width * 1.1) / 2 * Math.Cos(angleRadian));
                                end.Y = posY + (int)((rect.Height * 1.1) / 2 * Math.Sin(angleRadian));
                                // Outside labels are only queued here, with the cumulative
                                // percentage as the last argument, and are drawn together after
                                // the loop.
                                suppleTextManager.AddItem(result, start, end, (float)rate * 100);
                            }
                            else
                            {
                                angleDegrees -= INDICATION_LINE_BASE_ANGLE_OFFSET; // 中心のラベルの設置位置は開始地点から円の中心の角度として計算するため、チャート表示開始地点によるオフセットの適用を解除する
                                // Combined with the earlier steps the angle is now 90 * rate - 45
                                // degrees, e.g. 0 degrees for a cumulative share of 0.5.
                                angleDegrees /= 2;

                                angleRadian = angleDegrees * Math.PI / 180;

                                // Inside labels sit at 70% of the radius, 52.5 pixels for a
                                // 150-pixel circle.
                                float radiusX = rect.Width * 0.7F / 2;
                                float radiusY = rect.Height * 0.7F / 2;
                                posX = posX + (int)(radiusX * Math.Cos(angleRadian));
                                posY = posY + (int)(radiusY * Math.Sin(angleRadian));

                                Rectangle strRect = new Rectangle(posX, posY, strSize.Width, strSize.Height);
                                // These two lines move the box so its center lands on (posX,
                                // posY): X becomes posX - (Width - Width / 2), e.g. posX - 21 for
                                // a width of 41.
                                strRect.X += posX - (strRect.Right - strRect.Width / 2);
                                strRect.Y += posY - (strRect.Bottom - strRect.Height / 2);
                                TextRenderer.DrawText(g, result, font, strRect, Colors.ReportForMonitorWhiteForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                            }
                        }
                    }
                }

                // Queued outside labels are drawn last, over the slices and the inside labels.
                suppleTextManager.DrawSupplementalText(g, true);
            }
        }

        private partial class SingleLanguageAnalysisFormatBarChart
        {
            /// <summary>
            /// One category in bar form: the item name, a single bar split into blocks proportional
            /// to each value's share with labels inside or beside the blocks, and a table to the
            /// right; every rectangle is fixed in the constructor and m_rect.Height grows with each
            /// part.
            /// </summary>
            private const int FONT_SIZE_ITEM_NAME = 10;
            private const int FONT_SIZE = 9;
            /// <summary>
            /// Horizontal gap between an outside label's right edge and its block's center, which
            /// is also the horizontal run of its leader line.
            /// </summary>
            private const int OFFSET_X_STR_OUT_OF_BAR = 20;
            /// <summary>
            /// Fraction of the width left empty on each side of the bar, so the bar spans the
            /// middle 90%.
            /// </summary>
            private const float MARGIN_BAR_CHART_SIDE = 0.05F;
            private const int MARGIN_BETWEEN_BAR_CHART_TABLE = 10;

            private const int HEIGHT_BAR_CHART = 40;

            private const int WIDTH_TABLE = 150;
            private const int WIDTH_TABLE_TITLE = 70;
            private const int WIDTH_TABLE_VALUE = 80;

            public Rectangle Rect { get { return m_rect; } }
            private Rectangle m_rect = Rectangle.Empty;

            Dictionary<string, double> m_chartSource;

            private string m_itemName = string.Empty;

            /// <summary>
            /// Block rectangle per key, in the sorted order of m_chartSource.
            /// </summary>
            private Dictionary<string, RectangleF> m_chartBlockRectDictionary;
            /// <summary>
            /// Label rectangle per key, with the same keys and order as m_chartBlockRectDictionary.
            /// </summary>
            private Dictionary<string, RectangleF> m_chartBlockStringRectDictionary;

            private Rectangle m_rectItemName = Rectangle.Empty;
            private RectangleF m_rectBarChart = Rectangle.Empty;
            private Rectangle m_rectTable = Rectangle.Empty;

            /// <summary>
            /// The calls are ordered by dependency: the blocks need the sorted source and the name
            /// height, the labels need the blocks, the adjustment moves bar and blocks down to make
            /// room for labels above, and the table needs the bar's right edge and the height
            /// gathered so far.
            /// </summary>
            public SingleLanguageAnalysisFormatBarChart(int x, int y, string itemName, int width)
            {
                m_itemName = itemName;
                GetChartSource();

                m_rect = new Rectangle(x, y, width, 0);

                m_rectItemName = new Rectangle(x, y, 0, 0);
                using (Font font = new Font(FONT_NAME, FONT_SIZE_ITEM_NAME))
                {
                    m_rectItemName.Size = TextRenderer.MeasureText(m_itemName, font);
                }

                m_rect.Height += m_rectItemName.Height;

                CreateChartBlockDictionary(width);

                AdjustChartBlockStrings(CreateChartBlockStringDictionary());

                CreateTableRectangle();
            }

            /// <summary>
            /// Nested visibility tests let the name, the bar with its labels, and the table be
            /// skipped separately.
            /// </summary>
            public void Draw(Graphics g, int vScrollValue, int realTop, int realBottom)
            {
                if (m_rect.Top < realBottom && m_rect.Bottom > realTop)
                {
                    DrawItemName(g, vScrollValue, realTop, realBottom);

                    // This test uses the bar rectangle only, so labels stacked above or below it
                    // are drawn only while the bar itself overlaps the visible range.
                    if ((m_rectBarChart.Top < realBottom) && (m_rectBarChart.Bottom > realTop))
                    {
                        DrawBarChart(g, vScrollValue);
                        DrawBarChartString(g, vScrollValue);
                    }
                    if ((m_rectTable.Top < realBottom) && (m_rectTable.Bottom > realTop))
                    {
                        DrawTable(g, vScrollValue);
                    }
                }
            }

            /// <summary>
            /// Same fractions as the pie chart, then reordered by descending share so the largest
            /// block comes first.
            /// </summary>
            private void GetChartSource()
            {
                m_chartSource = new Dictionary<string, double>();
                // Same denominator as the pie chart: all file reports minus those marked Missing.
                int total = Globals.Project.SingleLanguageAnalysisReport.FileReports.Count - Globals.Project.SingleLanguageAnalysisReport.FileReports.Count(report => report.Value.Missing);

                if (m_itemName == "File type")
                {
                    foreach (var type in Globals.Project.SingleLanguageAnalysisReport.Statistics.FileTypes)
                    {
                        m_chartSource.Add(type.Key, Math.Round((double)type.Value / total, 4));
                    }
                }
                else if (m_itemName == "Sample rate")
                {
                    foreach (var sampleRate in Globals.Project.SingleLanguageAnalysisReport.Statistics.SampleRates)
                    {
                        m_chartSource.Add(Math.Round(sampleRate.Key, 2).ToString(CultureInfo.CurrentCulture) + " Hz", Math.Round((double)sampleRate.Value / total, 4));
                    }
                }
                else if (m_itemName == "Bit depth")
                {
                    foreach (var bitDepth in Globals.Project.SingleLanguageAnalysisReport.Statistics.BitDepths)
                    {
                        m_chartSource.Add(bitDepth.Key.ToFriendlyString(), Math.Round((double)bitDepth.Value / total, 4));
                    }
                }
                else if (m_itemName == "Channel")
                {
                    foreach (var channel in Globals.Project.SingleLanguageAnalysisReport.Statistics.Channels)
                    {
                        m_chartSource.Add(GetChannelFriendlyString(channel.Key), Math.Round((double)channel.Value / total, 4));
                    }
                }

                // Shares are compared as share * 1000 truncated to int, e.g. 0.375 as 375 and
                // 0.3749 as 374; shares that truncate to the same value compare equal, and
                // List.Sort does not keep their order.
                List<KeyValuePair<string, double>> chartSourceList = m_chartSource.ToList();

                // 比率の降順にソート
                chartSourceList.Sort((p1, p2) => ((int)(p2.Value * 1000)) - ((int)(p1.Value * 1000))); // 降順でソート
                // The dictionary is refilled in sorted order, and the later layout and drawing
                // depend on it enumerating in that insertion order.
                m_chartSource.Clear();
                foreach (KeyValuePair<string, double> item in chartSourceList)
                {
                    m_chartSource.Add(item.Key, item.Value);
                }
            }

            /// <summary>
            /// E.g. "Key: 37.5 %" for a share of 0.375, using the current culture's decimal
            /// separator.
            /// </summary>
            private string GetBarChartString(string itemName, double percentage)
            {
                return itemName + ": " + Math.Round(percentage * 100, 2).ToString(CultureInfo.CurrentCulture) + " %";
            }

            /// <summary>
            /// Lays the bar 5% in from the left and 90% of the width wide, then cuts it left to
            /// right into one block per item with width proportional to its share; e.g. width 650
            /// gives a bar starting at 32.5 and spanning 585, and shares 0.6 and 0.4 give blocks of
            /// 351 and 234.
            /// </summary>
            private void CreateChartBlockDictionary(int width)
            {
                float x = width * MARGIN_BAR_CHART_SIDE;
                m_rectBarChart = new RectangleF(x, m_rectItemName.Bottom,
                                                     width * (1 - MARGIN_BAR_CHART_SIDE * 2), HEIGHT_BAR_CHART);

                // The bar's 40 pixels are added to the chart height.
                m_rect.Height += (int)m_rectBarChart.Height;

                float offset = x;
                m_chartBlockRectDictionary = new Dictionary<string, RectangleF>();
                foreach (var item in m_chartSource)
                {
                    // Blocks start at the bar's initial Y; AdjustChartBlockStrings may later move
                    // them down.
                    RectangleF rect = new RectangleF(offset, m_rectBarChart.Y, m_rectBarChart.Width * (float)item.Value, HEIGHT_BAR_CHART);
                    m_chartBlockRectDictionary.Add(item.Key, rect);
                    offset += rect.Width;
                }
            }

            /// <summary>
            /// Measures each block's label and centers it vertically on the bar. A label narrower
            /// than its block is centered inside it and its key is returned in the list; otherwise
            /// its right edge is put OFFSET_X_STR_OUT_OF_BAR pixels left of the block's center, and
            /// AdjustChartBlockStrings later moves it above or below the bar.
            /// </summary>
            private List<string> CreateChartBlockStringDictionary()
            {
                m_chartBlockStringRectDictionary = new Dictionary<string, RectangleF>();
                List<string> listInBarString = new List<string>();
                using (Font font = new Font(FONT_NAME, FONT_SIZE))
                {
                    foreach (var item in m_chartBlockRectDictionary)
                    {
                        RectangleF rect = new RectangleF(item.Value.X, m_rectBarChart.Y + m_rectBarChart.Height / 2, 0, 0);
                        rect.Size = TextRenderer.MeasureText(GetBarChartString(item.Key, m_chartSource[item.Key]), font);
                        rect.Y -= rect.Height / 2;
                        if (rect.Width < item.Value.Width)
                        {
                            rect.X += (item.Value.Width / 2 - rect.Width / 2);
                            listInBarString.Add(item.Key);
                        }
                        else
                        {
                            // E.g. a block at 100 and 30 wide with an 80-pixel label: X = 100 + 15
                            // - 80 - 20 = 15, so the label ends at 95, 20 pixels left of the block
                            // center at 115.
                            rect.X += (item.Value.Width / 2 - rect.Width);
                            rect.X -= OFFSET_X_STR_OUT_OF_BAR;
                        }

                        m_chartBlockStringRectDictionary.Add(item.Key, rect);
                    }
                }

                return listInBarString;
            }

            /// <summary>
            /// Moves each label that does not fit its block out of the bar row, alternating in
            /// source order: the first, third and so on go above, the others below. Each moved
            /// label grows the chart by its height.
            /// </summary>
            private void AdjustChartBlockStrings(List<string> listInBarString)
            {
                int index = 0;
                // Current top edge of the label stack above the bar and the next free row below
                // it.
                float topPosY = m_rectBarChart.Y;
                float bottomPosY = m_rectBarChart.Bottom;

                for (int i = 0; i < m_chartBlockStringRectDictionary.Count; i++)
                {
                    string item = m_chartBlockStringRectDictionary.Keys.ToList()[i];
                    if (!listInBarString.Contains(item))
                    {
                        RectangleF rect = m_chartBlockStringRectDictionary[item];
                        // Placing a label above pushes the bar, topPosY and bottomPosY down by its
                        // height; labels earlier in order and all blocks move with it, and the new
                        // label takes the topmost row, so each newer label above sits farther from
                        // the bar.
                        if (index % 2 == 0)
                        {
                            m_rectBarChart.Y = m_rectBarChart.Y + rect.Height;
                            topPosY += rect.Height;
                            bottomPosY += rect.Height;

                            // 上部に表示する文字列をかき分けるために、すでに上部配置が決まっている文字列を下げる
                            for (int j = 0; j < m_chartBlockStringRectDictionary.Count; j++)
                            {
                                string compare = m_chartBlockStringRectDictionary.Keys.ToList()[j];
                                if (item == compare)
                                {
                                    break;
                                }
                                RectangleF shiftRect = m_chartBlockStringRectDictionary[compare];
                                shiftRect.Y += rect.Height;
                                m_chartBlockStringRectDictionary[compare] = shiftRect;
                            }

                            // バーチャートも下げる
                            for (int j = 0; j < m_chartBlockStringRectDictionary.Count; j++)
                            {
                                // The loop is bounded by the label count but indexes the block
                                // dictionary; both were built from the same keys, so the counts
                                // match.
                                string key = m_chartBlockRectDictionary.Keys.ToList()[j];
                                RectangleF rectItem = m_chartBlockRectDictionary[key];
                                rectItem.Y += rect.Height;
                                m_chartBlockRectDictionary[key] = rectItem;
                            }

                            // E.g. with the bar first at 100 and 15-pixel labels: the first label
                            // above moves the bar to 115 and sits at 100; the third moves the bar
                            // to 130, shifts the first to 115 and sits at 100.
                            rect.Y = topPosY - rect.Height;
                            topPosY -= rect.Height;
                        }
                        else
                        {
                            // Labels below stack downward from the bar's bottom edge, which
                            // already includes every shift made so far.
                            rect.Y = bottomPosY;
                            bottomPosY += rect.Height;
                        }

                        m_chartBlockStringRectDictionary[item] = rect;
                        index++;
                        m_rect.Height += (int)rect.Height;
                    }
                }
            }

            private void DrawItemName(Graphics g, int vScrollValue, int realTop, int realBottom)
            {
                if (m_rectItemName.Top < realBottom && m_rectItemName.Bottom > realTop)
                {
                    Rectangle rect = m_rectItemName;
                    rect.Y -= vScrollValue;
                    using (Font font = new Font(FONT_NAME, FONT_SIZE_ITEM_NAME))
                    {
                        TextRenderer.DrawText(g, m_itemName, font, rect, Colors.ReportForMonitorWhiteForeColor);
                    }
                }
            }

            /// <summary>
            /// Fills the blocks with the same DarkCyan shades as the pie chart, in block order
            /// starting from the brightest and wrapping by modulo when there are more blocks than
            /// shades. Smoothing is set to Default for the fills and the caller's mode restored
            /// afterwards.
            /// </summary>
            private void DrawBarChart(Graphics g, int vScrollValue)
            {
                // セパレータの色の生成
                List<Color> colors = new List<Color>();
                for (float r = 1; r >= 0; r -= 0.1F)
                {
                    int red = (int)(Color.DarkCyan.R * r);
                    int green = (int)(Color.DarkCyan.G * r);
                    int blue = (int)(Color.DarkCyan.B * r);
                    colors.Add(Color.FromArgb(red, green, blue));
                }

                SmoothingMode sm = g.SmoothingMode;
                g.SmoothingMode = SmoothingMode.Default;

                foreach (var item in m_chartBlockRectDictionary)
                {
                    int index = m_chartBlockRectDictionary.Keys.ToList().IndexOf(item.Key);
                    if (index >= colors.Count)
                    {
                        index %= colors.Count;
                    }

                    RectangleF rect = item.Value;
                    rect.Y -= vScrollValue;
                    using (SolidBrush brush = new SolidBrush(colors[index]))
                    {
                        g.FillRectangle(brush, rect.X, rect.Y, rect.Width, rect.Height);
                    }
                }

                g.SmoothingMode = sm;
            }

            /// <summary>
            /// Draws every label at its scrolled position, plus a leader line for labels whose
            /// vertical center lies above the bar's top or below its bottom; labels inside the bar
            /// get none.
            /// </summary>
            private void DrawBarChartString(Graphics g, int vScrollValue)
            {
                using (Font font = new Font(FONT_NAME, FONT_SIZE))
                {
                    foreach (var item in m_chartBlockStringRectDictionary)
                    {
                        Rectangle rect = new Rectangle((int)item.Value.X, (int)item.Value.Y, (int)item.Value.Width, (int)item.Value.Height);
                        rect.Y -= vScrollValue;
                        TextRenderer.DrawText(g, GetBarChartString(item.Key, m_chartSource[item.Key]), font, rect, Colors.ReportForMonitorWhiteForeColor);

                        // Draw Line
                        using (Pen pen = new Pen(Colors.ReportForMonitorWhiteForeColor, 1))
                        {
                            int center = rect.Y + rect.Height / 2;
                            if (center < m_rectBarChart.Top - vScrollValue)
                            {
                                // The line runs from the label's right edge at its center to
                                // OFFSET_X_STR_OUT_OF_BAR pixels further right on the bar's edge,
                                // which is the block's center given the layout from
                                // CreateChartBlockStringDictionary.
                                g.DrawLine(pen, item.Value.Right, center, item.Value.Right + OFFSET_X_STR_OUT_OF_BAR, m_rectBarChart.Top - vScrollValue);
                            }
                            else if (center > m_rectBarChart.Bottom - vScrollValue)
                            {
                                g.DrawLine(pen, item.Value.Right, center, item.Value.Right + OFFSET_X_STR_OUT_OF_BAR, m_rectBarChart.Bottom - vScrollValue);
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Places the table MARGIN_BETWEEN_BAR_CHART_TABLE pixels right of the bar and starting
            /// under the item name, with its height the sum of its measured row heights.
            /// </summary>
            private void CreateTableRectangle()
            {
                m_rectTable = new Rectangle((int)m_rectBarChart.Right + MARGIN_BETWEEN_BAR_CHART_TABLE, m_rectItemName.Bottom, WIDTH_TABLE, 0);
                using (Font font = new Font(FONT_NAME, FONT_SIZE))
                {
                    foreach (var item in GetTableStringDictionary())
                    {
                        m_rectTable.Height += TextRenderer.MeasureText(item.Key, font).Height;
                    }
                }

                // When the table is taller than everything already below the name, the chart grows
                // by the difference; e.g. height 86 with a 16-pixel name leaves 70, so a 90-pixel
                // table adds 20.
                if (m_rect.Height - m_rectItemName.Height < m_rectTable.Height)
                {
                    m_rect.Height += m_rectTable.Height - (m_rect.Height - m_rectItemName.Height);
                }
            }
        }
    }
}
