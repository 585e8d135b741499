/*
 * Lays out and paints the report's summary graphics: an overall panel with a circle for the
 * reference language, per-language pie charts, and a middle area of text and small pies.
 * StatisticsTotalPanel.GetHeight measures the panel and also builds every rectangle and child
 * chart that the draw methods later read. Layout is done once in content coordinates; each draw
 * call first checks the item against the visible band realTop..realBottom, then subtracts
 * vScrollValue to get screen coordinates. Error counts and percentages are read from the project's
 * analysis report and comparative analysis settings. LanguageSecondPieChart turns per-category
 * error counts into rounded percentages before drawing them as overlapping wedges.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Alto.Data;
using Alto.Forms;
using Alto.Publishing;
using Microsoft.WindowsAPICodePack.Dialogs;
using static System.Math;

namespace Alto.Controls
{
    public partial class AltoReportPanel : UserControl
    {
        public partial class StatisticsTotalPanel : StatisticsLanguagePanelBase
        {
            /// <summary>
            /// Measuring the panel also runs its layout: it caches the reference totals, creates
            /// the main circle, cross bar chart, middle area and error table, and stores their
            /// rectangles for DrawMainCircle and the other draw code. With no language reports it
            /// returns 0 and leaves all of these fields unchanged.
            /// </summary>
            public override int GetHeight(int parentWidth, int top)
            {
                if (Globals.Project.AnalysisReport.LanguageReports.Count == 0)
                {
                    return 0;
                }

                Int64 refFileSize = 0;
                float refFileDuration = 0.0f;
                // Size and duration are summed only over the reference language's file reports,
                // with durations added as float.
                foreach (var fileReport in Globals.Project.AnalysisReport.LanguageReports[Globals.Project.SourceProject.ReferenceLanguage].FileReports.Values.ToList())
                {
                    refFileSize += fileReport.FileSize;
                    refFileDuration += (float)fileReport.Duration;
                }

                ReportStatistics stats = Globals.Project.AnalysisReport.Statistics;
                // The file count comes from the report statistics, not from the number of file
                // reports summed above.
                m_referenceFileNum = stats.NumReferenceFiles;
                m_refFilseSize = refFileSize;
                m_refFilesTotalDuration = refFileDuration;
                m_refLanguageName = Globals.Project.SourceProject.ReferenceLanguage;

                m_top = top;
                // Layout starts below the language label plus a 40-pixel gap; m_height then works
                // as a running y cursor for the rows below.
                m_height = m_s_languageLabelHeight + 40;

                m_mainCircleRectangle = new Rectangle(0, m_height, CIRCLE_SIZE, CIRCLE_SIZE);
                m_crossBarChart = new CrossBarChart(parentWidth, m_height, stats.m_errorAllLanguages);
                // The middle area gets whatever width the circle, the cross bar chart and the
                // margin leave over. For example, with parentWidth 1000, a 180 circle, a 300-wide
                // bar chart and a 20 margin it is 500 wide.
                m_midArea = new TotalMidArea(m_mainCircleRectangle.Right + CIRCLE_MARGIN, m_height, parentWidth - (m_mainCircleRectangle.Width + m_crossBarChart.Rect.Width + CIRCLE_MARGIN), stats.m_errorAllLanguages);

                var maxHeightList = new List<int>();
                maxHeightList.Add(m_mainCircleRectangle.Height);
                maxHeightList.Add(m_crossBarChart.Rect.Height);
                maxHeightList.Add(m_midArea.Rect.Height);

                // The circle, bar chart and middle area share a top, so the row ends below
                // whichever of the three is tallest.
                m_height += maxHeightList.Max();
                m_height += 30;

                m_errorFileAnalysisTable = new ErrorFileAnalysisTable(m_mainCircleRectangle.X, m_height, parentWidth, stats.m_errorAllLanguages);
                // The table's height is added only when it has rows, but the 30-pixel gap after it
                // is always added.
                if (m_errorFileAnalysisTable.HasRows)
                {
                    m_height += m_errorFileAnalysisTable.Rect.Height;
                }
                m_height += 30;

                return m_height;
            }

            /// <summary>
            /// The visibility test uses unscrolled coordinates; the scroll offset is applied only
            /// to the copy that is painted.
            /// </summary>
            private void DrawMainCircle(Graphics g, int realTop, int realBottom, int vScrollValue)
            {
                if (m_mainCircleRectangle.Top < realBottom &&
                    m_mainCircleRectangle.Bottom > realTop)
                {
                    var tmpRect = m_mainCircleRectangle;
                    tmpRect.Y -= vScrollValue;

                    using (SolidBrush aSolidBrush = new SolidBrush(Colors.TotalCircleColor))
                        g.FillEllipse(aSolidBrush, tmpRect);

                    // Draw lab
                    Rectangle labelRect = tmpRect;
                    // The circle is split into halves: the file count sits bottom-aligned in the
                    // top half, just above the centre line, and the detail text starts at the top
                    // of the lower half.
                    labelRect.Height = tmpRect.Height / 2;
                    var labelText = m_referenceFileNum.ToString() + " files";

                    TextRenderer.DrawText(
                        g,
                        labelText,
                        AltoReportPanel.m_s_totalBiggerFont,
                        labelRect,
                        Color.Black,
                        TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter | TextFormatFlags.WordBreak);

                    labelRect.Y += labelRect.Height;

                    var refFilesDetailStr = "in reference " + m_refLanguageName;
                    // Duration and size are appended only when the analysis is not limited to file
                    // checks.
                    if (!(AltoReportPanel.CheckOnlyFilesAnalysis()))
                    {
                        refFilesDetailStr += "\n" + StringUtils.SecondsToString(m_refFilesTotalDuration) + "\n";
                        refFilesDetailStr += StringUtils.BytesToString(m_refFilseSize);
                    }
                    
                    TextRenderer.DrawText(
                        g,
                        refFilesDetailStr,
                        AltoReportPanel.m_s_totalFont,
                        labelRect,
                        Color.Black,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.WordBreak);
                }
            }
        }

        /// <summary>
        /// Draws one language's circle, whose yellow wedge shows the share of files with errors,
        /// next to a column of text that gives the error and correct counts and percentages.
        /// </summary>
        private class LanguageFirstPieChart : PieChartBase
        {
            private const int CIRCLE_SIZE = 180;
            private const int START_ANGLE = 270;
            private const int BIGGER_FONT_SIZE = 20;
            private const int FONT_SIZE = 15;
            private const int SMALLER_FONT_SIZE = 9;
            private const int BOTTOM_MARGIN = 20;
            private const int OUT_CIRCLE_STRING_WIDTH = 120;
            private Rectangle m_outCircleStrRect;

            /// <summary>
            /// Setting Rect moves the circle to the new top-left corner and keeps its size.
            /// </summary>
            public override Rectangle Rect
            {
                get { return m_rect; }
                set
                {
                    m_rect = value;
                    m_circleRect.X = m_rect.X;
                    m_circleRect.Y = m_rect.Y;
                }
            }

            public LanguageFirstPieChart(string languageName, int x, int y, ErrorStatistics stats)
            {
                m_languageName = languageName;
                m_circleRect = new Rectangle(x, y, CIRCLE_SIZE, CIRCLE_SIZE);
                m_outCircleStrRect = new Rectangle(m_circleRect.Right, y, OUT_CIRCLE_STRING_WIDTH, CIRCLE_SIZE);
                // The bounding rectangle is the 180 circle plus the 120 text column, so 300 wide,
                // and 200 tall.
                m_rect = new Rectangle(x, y, m_circleRect.Width + m_outCircleStrRect.Width, 200);

                AnalysisSettings.FilesSettings filesSettings = Globals.Project.ComparativeAnalysisSettings.Files;
                AnalysisSettings.FormatSettings formatSettings = Globals.Project.ComparativeAnalysisSettings.Format;
                AnalysisSettings.LevelSettings levelSettings = Globals.Project.ComparativeAnalysisSettings.Level;
                AnalysisSettings.TimingSettings timingSettings = Globals.Project.ComparativeAnalysisSettings.Timing;
                AnalysisSettings.SpectralSettings spectralSettings = Globals.Project.ComparativeAnalysisSettings.Spectral;

                GetNoOverlapErrorNum();

                // The file count covers every file report of this language.
                m_fileNum = (UInt32)Globals.Project.AnalysisReport.LanguageReports[m_languageName].FileReports.Count;
            }

            public override void Draw(Graphics g, int vScrollValue, int realTop, int realBottom)
            {
                if (CheckCanDrawing(realTop, realBottom))
                {
                    // The ratio sets the yellow sweep. For example, 12 error files out of 48 gives
                    // 0.25, a 90-degree wedge starting at 270 degrees, which is the top of the
                    // circle in GDI+'s clockwise angles.
                    var percentage = (float)m_errorFileNum / (float)m_fileNum;

                    var tmpRect = m_circleRect;
                    tmpRect.Y -= vScrollValue;

                    using (SolidBrush aSolidBrush = new SolidBrush(Colors.TotalPieChartBackground))
                        g.FillEllipse(aSolidBrush, tmpRect);

                    var angle = 360 * percentage;
                    g.FillPie(Brushes.Yellow, tmpRect, START_ANGLE, angle);

                    // Halving the height puts the count bottom-aligned in the upper half and,
                    // after the shift below, the language name in the lower half.
                    tmpRect.Height /= 2;
                    var labelText = m_fileNum.ToString() + " files";

                    StringFormat sf = new StringFormat();
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Far;
                    sf.Trimming = StringTrimming.EllipsisWord;
                    using (Font font = new Font(FONT_NAME, BIGGER_FONT_SIZE))
                    {
                        TextRenderer.DrawText(
                            g,
                            labelText,
                            font,
                            tmpRect,
                            Color.Black,
                            TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter | TextFormatFlags.WordBreak);
                    }                        

                    tmpRect.Y += tmpRect.Height;

                    labelText = "in " + m_languageName;
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Near;
                    sf.Trimming = StringTrimming.EllipsisWord;
                    using (Font font = new Font(FONT_NAME, FONT_SIZE))
                    {
                        TextRenderer.DrawText(
                            g,
                            labelText,
                            font,
                            tmpRect,
                            Color.Black,
                            TextFormatFlags.HorizontalCenter | TextFormatFlags.WordBreak);
                    }                        

                    DrawOutCircleText(g, vScrollValue);
                }
            }

            /// <summary>
            /// Fills the text column: the upper part holds the error-file count and error
            /// percentage in yellow, and the lower part holds the correct percentage and correct
            /// count bottom-aligned in the background colour. The percentage is truncated by the
            /// int cast, so 25.67 becomes 25 and its complement 75, and the two shown values always
            /// add up to 100.
            /// </summary>
            private void DrawOutCircleText(Graphics g, int vScrollValue)
            {
                var percentage = (int)(((float)m_errorFileNum / (float)m_fileNum) * 100);

                var tmpRectTop = m_outCircleStrRect;
                tmpRectTop.Y -= vScrollValue;
                int offsetY = 0;
                TextFormatFlags tff = TextFormatFlags.WordBreak;

                using (Font font = new Font(FONT_NAME, SMALLER_FONT_SIZE))
                {
                    var labelText = m_errorFileNum.ToString() + " files with errors";

                    var messureTextSize = TextRenderer.MeasureText(labelText, font);

                    // The first label may widen the rectangle so it is not wrapped; the width goes
                    // back to the column width after drawing.
                    if (messureTextSize.Width > tmpRectTop.Width)
                    {
                        tmpRectTop.Width = messureTextSize.Width;
                    }

                    TextRenderer.DrawText(
                        g,
                        labelText,
                        font,
                        tmpRectTop,
                        Color.Yellow,
                        tff);

                    offsetY = messureTextSize.Height;
                    tmpRectTop.Width = m_outCircleStrRect.Width;
                }

                // Everything after the first label moves down by its measured height.
                tmpRectTop.Y += offsetY;
                tmpRectTop.Height -= offsetY;

                Rectangle tmpRectDwon;
                using (Font font = new Font(FONT_NAME, BIGGER_FONT_SIZE))
                {
                    var labelText = percentage.ToString(CultureInfo.CurrentCulture) + "%";

                    TextRenderer.DrawText(
                        g,
                        labelText,
                        font,
                        tmpRectTop,
                        Color.Yellow,
                        tff);


                    // The lower rectangle starts again from the full column, so bottom-aligned
                    // text lands at the column's bottom.
                    tmpRectDwon = m_outCircleStrRect;
                    tmpRectDwon.Y -= vScrollValue;

                    percentage = 100 - percentage;
                    tff = TextFormatFlags.Bottom | TextFormatFlags.WordBreak;
                    labelText = percentage.ToString(CultureInfo.CurrentCulture) + "%";

                    TextRenderer.DrawText(
                        g,
                        labelText,
                        font,
                        tmpRectDwon,
                        Colors.TotalPieChartBackground,
                        tff);

                    var measureLableSize = TextRenderer.MeasureText(labelText, font);

                    // Shrinking by the percentage label's height makes the next bottom-aligned
                    // line, the correct-file count, sit directly above that percentage.
                    tmpRectDwon.Height = tmpRectDwon.Height - measureLableSize.Height;
                }
                using (Font font = new Font(FONT_NAME, SMALLER_FONT_SIZE))
                {
                    var labelText = (m_fileNum - m_errorFileNum).ToString() + " correct files";

                    TextRenderer.DrawText(
                        g,
                        labelText,
                        font,
                        tmpRectDwon,
                        Colors.TotalPieChartBackground,
                        tff);
                }
            }
        }

        /// <summary>
        /// Draws how a language's errors split across the Files, Format, Level, Timing and Spectral
        /// categories, with a label per slice.
        /// </summary>
        private class LanguageSecondPieChart : PieChartBase
        {
            /// <summary>
            /// Maps a category name to its percentage of all counted errors, rounded to two
            /// decimals, in the order Files, Format, Level, Timing, Spectral. The keys also index
            /// Colors.StatisticsPieChartColors.
            /// </summary>
            private Dictionary<string, float> m_chartSourceDic;

            private const int WIDTH = 500;
            private const int CIRCLE_SIZE = 180;
            private const int START_ANGLE = 270;
            private const int INDICATION_LINE_BASE_ANGLE_OFFSET = 90;
            private const int INDICATION_LINE_START_POINT_OFFSET = -10;
            private const int MAX_ALPHA = 255;
            private const int MIN_ALPHA = 20;
            private const int SMALLER_FONT_SIZE = 9;


            public LanguageSecondPieChart(int x, int y, ErrorStatistics stats, string languageName)
            {
                m_languageName = languageName;

                GetChartSource(stats);

                m_rect = new Rectangle(x, y, WIDTH, CIRCLE_SIZE);
                // The circle's left edge is the rectangle's centre minus 90, half the 180 circle,
                // so the circle is centred horizontally. For example, with x 0 it spans 160..340
                // and its centre is at 250, the middle of the 500-wide rectangle.
                m_circleRect = new Rectangle(
                    x + m_rect.Width / 2 - INDICATION_LINE_BASE_ANGLE_OFFSET,
                    y,
                    CIRCLE_SIZE,
                    CIRCLE_SIZE);
            }

            public override void Draw(Graphics g, int vScrollValue, int realTop, int realBottom)
            {
                if (CheckCanDrawing(realTop, realBottom))
                {
                    var tmpRect = m_circleRect;
                    tmpRect.Y -= vScrollValue;

                    // With no errors in any category the dictionary is empty, and nothing is drawn
                    // inside the area.
                    if (m_chartSourceDic.Count != 0)
                    {
                        DrawPie(g, tmpRect);
                        DrawTextInPie(g, tmpRect);
                    }
                }
            }
            private void GetChartSource(ErrorStatistics stats)
            {
                // Get error num
                float fileErrors = 0;
                float formatErrors = 0;
                float levelErrors = 0;
                float timingErrors = 0;
                float spectralErrors = 0;
                PublishingUtils.GetAvailableErrorNum(
                    stats,
                    ref fileErrors,
                    ref formatErrors,
                    ref levelErrors,
                    ref timingErrors,
                    ref spectralErrors);

                // If every count is zero, no entry is added below, so the zero total is never used
                // as a divisor.
                float totalError = fileErrors + formatErrors + levelErrors + timingErrors + spectralErrors;

                m_chartSourceDic = new Dictionary<string, float>();

                // A category with no errors gets no entry, so it produces neither a slice nor a
                // label.
                if (fileErrors != 0)
                    m_chartSourceDic.Add("Files", (float)Math.Round((float)fileErrors / totalError * 100, 2));
                if (formatErrors != 0)
                    m_chartSourceDic.Add("Format", (float)Math.Round((float)formatErrors / totalError * 100, 2));
                if (levelErrors != 0)
                    m_chartSourceDic.Add("Level", (float)Math.Round((float)levelErrors / totalError * 100, 2));
                if (timingErrors != 0)
                    m_chartSourceDic.Add("Timing", (float)Math.Round((float)timingErrors / totalError * 100, 2));
                if (spectralErrors != 0)
                    m_chartSourceDic.Add("Spectral", (float)Math.Round((float)spectralErrors / totalError * 100, 2));
            }
            /// <summary>
            /// All wedges start at 270 degrees, and their sweeps are drawn from largest to
            /// smallest, each over the last. startAngle holds the remaining percentage. For
            /// example, with Files 50, Level 30 and Timing 20, Timing is drawn first at 100% (the
            /// full circle), then Level at 80%, then Files at 50%. Files ends up visible from the
            /// top clockwise to the bottom, Level over the next 30%, and Timing over the last 20%.
            /// Because the first sweep is always 100%, rounding never leaves a gap.
            /// </summary>
            private void DrawPie(Graphics g, Rectangle rect)
            {
                var startAngle = 100.0f;

                foreach (var source in m_chartSourceDic.Reverse())
                {
                    if (source.Value != 0)
                    {
                        var sweepAngle = GetAngleFromPercentage(startAngle);

                        using (SolidBrush asolidBrush = new SolidBrush(Colors.StatisticsPieChartColors[source.Key]))
                            g.FillPie(asolidBrush, rect, START_ANGLE, sweepAngle);

                        startAngle -= source.Value;
                    }
                }
            }
            /// <summary>
            /// angle builds up each category's end position in percent. Multiplying by 3.6 and
            /// subtracting 90 turns this into a GDI+ angle measured from the top, and subtracting
            /// half the slice gives its middle. For example, Files at 50 gives 180 - 90 = 90, minus
            /// 90 = 0 degrees, which is the right side, the middle of the top-to-bottom half that
            /// DrawPie gave it. Level at 30 then gives 288 - 90 - 54 = 144 degrees.
            /// </summary>
            private void DrawTextInPie(Graphics g, Rectangle rect)
            {
                var  centerPoint = new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
                var angle = 0.0f;

                var supplementalTextMgr = new PieChartSupplementalTextManager(centerPoint);

                foreach (var chartSource in m_chartSourceDic)
                {
                    if (chartSource.Value != 0)
                    {
                        angle += chartSource.Value;
                        var realAngle = (360 * (angle / 100)) - INDICATION_LINE_BASE_ANGLE_OFFSET;

                        var sweepAngle = GetAngleFromPercentage(chartSource.Value / 2);
                        var drawAngleDegree = realAngle - sweepAngle;
                        var drawAngleRadian = (drawAngleDegree * PI) / 180;

                        var indicationStartX = centerPoint.X;
                        var indicationStartY = centerPoint.Y;

                        using (Font font = new Font(FONT_NAME, SMALLER_FONT_SIZE))
                        {
                            var labelText = chartSource.Key + "\n" + Math.Round(chartSource.Value, 2).ToString(CultureInfo.CurrentCulture) + "%";
                            var labelTextSize = TextRenderer.MeasureText(labelText, font);
                            // A single category with exactly 100% is labelled at the circle's
                            // centre with no leader line, and continue skips the placement
                            // branches.
                            if (chartSource.Value == 100)
                            {
                                TextRenderer.DrawText(
                                    g,
                                    labelText,
                                    font,
                                    rect,
                                    Color.Black,
                                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);

                                continue;
                            }
                            // Draw source text
                            else if (chartSource.Value < 6)
                            {
                                labelText = chartSource.Key + " " + Math.Round(chartSource.Value, 2).ToString(CultureInfo.CurrentCulture) + "%";
                                // Draw indication line
                                var startPoint = new Point
                                {
                                    X = indicationStartX + (int)(((rect.Width + INDICATION_LINE_START_POINT_OFFSET) / 2) * Cos(drawAngleRadian)),
                                    Y = indicationStartY + (int)(((rect.Height + INDICATION_LINE_START_POINT_OFFSET) / 2) * Sin(drawAngleRadian))
                                };

                                var endPoint = new Point
                                {
                                    X = indicationStartX + (int)((rect.Width * 1.1 / 2) * Cos(drawAngleRadian)),
                                    Y = indicationStartY + (int)((rect.Height * 1.1 / 2) * Sin(drawAngleRadian))
                                };

                                supplementalTextMgr.AddItem(labelText, startPoint, endPoint, angle);
                            }
                            else
                            {
                                // Larger slices are labelled inside the circle, centred on the
                                // point at 0.7 of the radius along the slice's middle angle.
                                var indicationEndX = (int)((rect.Width * 0.7f / 2) * Cos(drawAngleRadian));
                                var indicationEndY = (int)((rect.Height * 0.7f/ 2) * Sin(drawAngleRadian));

                                var x = indicationStartX + indicationEndX;
                                var y = indicationStartY + indicationEndY;

                                var labelRect = new Rectangle(x, y, labelTextSize.Width, labelTextSize.Height);

                                // These steps centre the rectangle on (x, y). For example, a
                                // 60-wide label at x 200 has Right 260, so its X becomes 200 +
                                // (200 - 230) = 170 and it spans 170..230.
                                labelRect.X += x - (labelRect.Right - labelRect.Width / 2);
                                labelRect.Y += y - (labelRect.Bottom - labelRect.Height / 2);

                                TextRenderer.DrawText(
                                    g,
                                    labelText,
                                    font,
                                    labelRect,
                                    Color.Black,
                                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                            }
                        }
                    }
                }

                supplementalTextMgr.DrawSupplementalText(g, true);
            }
            /// <summary>
            /// Converts a percentage to degrees, so 25 becomes 90.
            /// </summary>
            private float GetAngleFromPercentage(float percentage)
            {
                return 360 * ((percentage) / 100.0f);
            }
        }

        /// <summary>
        /// Lays out a line of summary text word by word and a grid of small per-language pies under
        /// it. All layout happens in the constructor: the text rectangles set the height first,
        /// then a margin is added, then the pies are placed from m_rect.Bottom and wrapped into
        /// rows.
        /// </summary>
        private class TotalMidArea
        {
            /// <summary>
            /// One word of the summary line, with its own rectangle, font size and colour.
            /// </summary>
            private class TextData
            {
                private string m_text;
                private Rectangle m_rect;
                private Boolean m_bIsBiggerFont;
                private bool m_bIsYellow;

                public string Text
                {
                    get { return m_text; }
                    set { m_text = value; }
                }
                public bool IsBiggerFont
                {
                    get { return m_bIsBiggerFont; }
                    set { m_bIsBiggerFont = value; }
                }
                public Rectangle Rect
                {
                    get { return m_rect; }
                    set { m_rect = value; }
                }
                public bool IsYellowForeColor
                {
                    get { return m_bIsYellow; }
                    set { m_bIsYellow = value; }
                }

                public TextData(string text, bool isBiggerFont, bool isYellowForeColor)
                {
                    m_text = text;
                    m_bIsBiggerFont = isBiggerFont;
                    m_bIsYellow = isYellowForeColor;
                }

            }

            private const int MARGIN = 10;

            private Rectangle m_rect;
            private List<TextData> m_textDataList;

            private List<TotalPieChart> m_pieChartList;

            public Rectangle Rect { get { return m_rect; } }
            /// <summary>
            /// Both sentences are kept whole so that GetTextRectangles can split the black one
            /// again and match its words in order.
            /// </summary>
            private string m_yellowText = string.Empty;
            private string m_blackText = string.Empty;
            
            public TotalMidArea(int x, int top, int width, ErrorStatistics stats)
            {
                m_rect = new Rectangle(x, top, width, 0);
                GetTextDataList(stats);
                GetTextRectangles();
                                
                m_rect.Height += MARGIN;
                GetPieChartList();
                ResetPieChartPosition();
            }

            /// <summary>
            /// The whole area is tested first; each word and each pie is then tested again on its
            /// own.
            /// </summary>
            public void Draw(Graphics g, int vScrollValue, int realTop, int realBottom)
            {
                if (m_rect.Top < realBottom &&
                    m_rect.Bottom > realTop)
                {
                    DrawText(g, vScrollValue, realTop, realBottom);

                    foreach (var pieData in m_pieChartList)
                    {
                        pieData.Draw(g, vScrollValue, realTop, realBottom);
                    }
                }
            }

            /// <summary>
            /// Counts localized file reports, across all languages except the reference one, that
            /// fail at least one enabled check. A file counts once no matter how many checks it
            /// fails, and reports that are not LocalizedFileReport are skipped.
            /// </summary>
            private void GetTextDataList(ErrorStatistics stats)
            {
                m_textDataList = new List<TextData>();

                var filesSettings = Globals.Project.ComparativeAnalysisSettings.Files;
                var formatSettings = Globals.Project.ComparativeAnalysisSettings.Format;
                var levelSettings = Globals.Project.ComparativeAnalysisSettings.Level;
                var timingSettings = Globals.Project.ComparativeAnalysisSettings.Timing;
                var spectralSettings = Globals.Project.ComparativeAnalysisSettings.Spectral;

                UInt32 localizedFileErrorNum = 0;
              
                foreach (var langReport in Globals.Project.AnalysisReport.LanguageReports)
                {
                    if (langReport.Key != Globals.Project.SourceProject.ReferenceLanguage)
                    {
                        foreach (var keyValuePair in langReport.Value.FileReports)
                        {
                            var fileReport = keyValuePair.Value as LocalizedFileReport;
                            if (null != fileReport)
                            {
                                if (filesSettings.CheckExtraFiles && fileReport.Extra ||
                                    filesSettings.CheckMissingFiles && fileReport.Missing ||                                    
                                    formatSettings.CheckBitDepth && fileReport.WrongBitDepth ||
                                    formatSettings.CheckChannels && fileReport.WrongChannels ||
                                    formatSettings.CheckFileType && fileReport.WrongFileType ||
                                    formatSettings.CheckSampleRate && fileReport.WrongSampleRate ||
                                    levelSettings.CheckPeak && fileReport.BadLevelPeak ||
                                    levelSettings.CheckLKFS && fileReport.BadLevelAverage ||
                                    levelSettings.CheckLRA && fileReport.BadLevelRange ||
                                    timingSettings.CheckDuration && fileReport.BadDuration ||
                                    timingSettings.CheckPaddingIn && fileReport.BadPaddingInDuration ||
                                    timingSettings.CheckPaddingOut && fileReport.BadPaddingOutDuration ||
                                    spectralSettings.CheckCentroid && fileReport.BadCentroid
                                   )
                                {
                                    ++localizedFileErrorNum;
                                }
                            }
                        }
                    }
                }

                var stat = Globals.Project.AnalysisReport.Statistics;
                var yellowText1 = localizedFileErrorNum.ToString();
                // The rate is taken over stat.NumLocalizedFiles and rounded to two decimals. For
                // example, 7 error files out of 40 gives 17.5.
                var yellowText2 = (Round((float)(localizedFileErrorNum) / stat.NumLocalizedFiles * 100, 2)).ToString(CultureInfo.CurrentCulture);

                var totalFileNum = stat.NumLocalizedFiles;
                var totalFileNumStr = totalFileNum.ToString();
                var totalDurationStr = StringUtils.SecondsToString(stat.TotalDurationFiles);
                var totalSizeStr = StringUtils.BytesToString(stat.TotalSizeFiles);

                // Because of the trailing space, splitting the yellow sentence gives a final empty
                // word.
                m_yellowText = yellowText1 + " (" + yellowText2 + "%) errors found ";
                m_blackText = "in " + totalFileNumStr + " files";
                if (!(AltoReportPanel.CheckOnlyFilesAnalysis()))
                {
                    m_blackText = m_blackText + " " + "(" + totalDurationStr + ", " + totalSizeStr + ")";
                }

                foreach (var text in m_yellowText.Split(' '))
                {
                    m_textDataList.Add(new TextData(text, false, true));
                }

                foreach (var text in m_blackText.Split(' '))
                {
                    m_textDataList.Add(new TextData(text, false, false));
                }

                // Words are matched by their text, so any word equal to the error count or the
                // total file count, including both when they are the same number, gets the bigger
                // font.
                foreach (var textData in m_textDataList)
                {
                    if (textData.Text == yellowText1 || textData.Text == totalFileNumStr)
                        textData.IsBiggerFont = true;
                }
            }

            /// <summary>
            /// Chains the words left to right on one row, each starting at the previous word's
            /// Right. Every word uses the first word's height.
            /// </summary>
            private void GetTextRectangles()
            {
                var messureTextSize = TextRenderer.MeasureText(m_textDataList.First().Text, (m_textDataList.First().IsBiggerFont) ? m_s_totalBiggerFont : m_s_totalFont);

                int width = messureTextSize.Width;
                m_textDataList.First().Rect = new Rectangle(m_rect.X, m_rect.Y, width, messureTextSize.Height);

                for (int i = 1; i < m_textDataList.Count; i++)
                {
                    width = TextRenderer.MeasureText(m_textDataList[i].Text, (m_textDataList[i].IsBiggerFont) ? m_s_totalBiggerFont : m_s_totalFont).Width;
                    m_textDataList[i].Rect = new Rectangle(m_textDataList[i - 1].Rect.Right, m_textDataList[i - 1].Rect.Y, width, messureTextSize.Height);
                }

                m_rect.Height = m_textDataList.Last().Rect.Height;

                var indexOfBlackText = 0;
                // When the words are too wide for the area, every black word moves to a second row
                // under the first word. The first black word goes to the left edge, and each later
                // one follows the previous black word's new Right, so the words keep their order.
                // Yellow words fail the first test, so the black-word index is never read for
                // them.
                if (m_textDataList.Sum(td => td.Rect.Width) >= m_rect.Width)
                {
                    foreach (var text in m_textDataList)
                    {
                        if (!text.IsYellowForeColor &&
                            text.Text == m_blackText.Split(' ')[indexOfBlackText])
                        {
                            var textIndex = m_textDataList.IndexOf(text);
                            var x = m_textDataList[textIndex - 1].Rect.Right;
                            // Only the word that matches the black sentence's first word goes back
                            // to the left edge.
                            if (m_blackText.Split(' ')[indexOfBlackText] == m_blackText.Split(' ').First())
                            {
                                x = m_textDataList.First().Rect.X;
                            }

                            var tmpRect = text.Rect;
                            tmpRect.X = x;
                            tmpRect.Y = m_textDataList.First().Rect.Bottom;
                            text.Rect = tmpRect;

                            ++indexOfBlackText;
                        }
                    }

                    // Two rows: the first word's height plus the last word's.
                    m_rect.Height = m_textDataList.First().Rect.Height + m_textDataList.Last().Rect.Height;
                }
            }

            /// <summary>
            /// Words in the bigger font move down 5 pixels; every word is bottom-aligned and
            /// centred in its rectangle.
            /// </summary>
            private void DrawText(Graphics g, int vScrollValue, int realTop, int realBottom)
            {
                foreach (var textData in m_textDataList)
                {
                    if (textData.Rect.Top < realBottom)
                    {
                        if (textData.Rect.Bottom > realTop)
                        {
                            var tmpRect = textData.Rect;
                            tmpRect.Y -= vScrollValue;

                            if (textData.IsBiggerFont)
                            {
                                tmpRect.Y += 5;
                            }

                            TextRenderer.DrawText(
                                g,
                                textData.Text,
                                (textData.IsBiggerFont) ? m_s_totalBiggerFont : m_s_totalFont,
                                tmpRect,
                                ((textData.IsYellowForeColor) ? Color.Yellow : Colors.ReportForMonitorWhiteForeColor),
                                TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter);
                        }
                    }
                }
            }

            /// <summary>
            /// Builds one TotalPieChart per non-reference language, with its file-report count and
            /// an error count that follows the same rule as GetTextDataList. The pies start in a
            /// single row at the area's bottom and are rewrapped by ResetPieChartPosition.
            /// </summary>
            private void GetPieChartList()
            {
                m_pieChartList = new List<TotalPieChart>();

                var analysisSettings = Globals.Project.ComparativeAnalysisSettings;

                var firstX = m_rect.X;

                var filesSettings = Globals.Project.ComparativeAnalysisSettings.Files;
                var formatSettings = Globals.Project.ComparativeAnalysisSettings.Format;
                var levelSettings = Globals.Project.ComparativeAnalysisSettings.Level;
                var timingSettings = Globals.Project.ComparativeAnalysisSettings.Timing;
                var spectralSettings = Globals.Project.ComparativeAnalysisSettings.Spectral;

                UInt32 error = 0;

                foreach (var langReport in Globals.Project.AnalysisReport.LanguageReports)
                {
                    if (langReport.Key != Globals.Project.SourceProject.ReferenceLanguage)
                    {
                        // The error counter is reset for each language, so every pie counts only
                        // its own files.
                        error = 0;
                        foreach (var keyValuePair in langReport.Value.FileReports)
                        {
                            var fileReport = keyValuePair.Value as LocalizedFileReport;
                            if (null != fileReport)
                            { 
                                if (filesSettings.CheckExtraFiles && fileReport.Extra ||
                                    filesSettings.CheckMissingFiles && fileReport.Missing ||
                                    formatSettings.CheckBitDepth && fileReport.WrongBitDepth ||
                                    formatSettings.CheckChannels && fileReport.WrongChannels ||
                                    formatSettings.CheckFileType && fileReport.WrongFileType ||
                                    formatSettings.CheckSampleRate && fileReport.WrongSampleRate ||
                                    levelSettings.CheckPeak && fileReport.BadLevelPeak ||
                                    levelSettings.CheckLKFS && fileReport.BadLevelAverage ||
                                    levelSettings.CheckLRA && fileReport.BadLevelRange ||
                                    timingSettings.CheckDuration && fileReport.BadDuration ||
                                    timingSettings.CheckPaddingIn && fileReport.BadPaddingInDuration ||
                                    timingSettings.CheckPaddingOut && fileReport.BadPaddingOutDuration ||
                                    spectralSettings.CheckCentroid && fileReport.BadCentroid
                                   )
                                {
                                    ++error;
                                }
                            }
                        }
                        m_pieChartList.Add(new TotalPieChart(langReport.Key, (UInt32)langReport.Value.FileReports.Count, error, firstX, m_rect.Bottom));

                        firstX = m_pieChartList.Last().Rect.Right;
                    }
                }

            }
            /// <summary>
            /// Wraps the pies into rows. After each pie is placed, the next one starts a new row
            /// under it when the width used so far plus this pie's width reaches the area width.
            /// For example, in a 500-wide area with 200-wide pies, the second pie makes 400 + 200
            /// &gt;= 500, so the third starts a new row, which gives two pies per row.
            /// </summary>
            private void ResetPieChartPosition()
            {
                if (!(m_pieChartList == null) && m_pieChartList.Count >= 1)
                {
                    int width = 0;
                    var top = m_rect.Bottom;
                    var left = m_rect.X;

                    foreach (var pie in m_pieChartList)
                    {
                        pie.Rect = new Rectangle(left, top, pie.Rect.Width, pie.Rect.Height);
                        left = pie.Rect.Right;
                        width += pie.Rect.Width;

                        if (width + pie.Rect.Width >= m_rect.Width)
                        {
                            left = m_rect.X;
                            top = pie.Rect.Bottom;
                            width = 0;
                        }
                    }

                    // The height grows by the span of all rows, from the first pie's top to the
                    // last pie's bottom.
                    m_rect.Height += m_pieChartList.Last().Rect.Bottom - m_pieChartList.First().Rect.Top;
                }
            }
        }

        private partial class TotalPieChart : PieChartBase
        {
            /// <summary>
            /// Circle diameter in pixels: 100 here, against 180 in the per-language charts.
            /// </summary>
            private const int CIRCLE_SIZE = 100;
            private const int START_ANGLE = 270;
            private const int BIGGER_FONT_SIZE = 15;
            private const int FONT_SIZE = 12;
            private const int SMALLER_FONT_SIZE = 9;
            private const int BOTTOM_MARGIN = 10;
            private const int OUT_CIRCLE_STRING_WIDHT = 80;

            private Rectangle m_outCircleStrRect;
        }
    }
}
