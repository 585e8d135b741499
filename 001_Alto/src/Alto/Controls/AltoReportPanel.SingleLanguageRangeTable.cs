/*
 * Builds and paints two single-language analysis report pieces: a two-column count table for a
 * bar-chart item, and a Minimum/Maximum/Average range table for level, spectral or timing
 * statistics. Both read their numbers from
 * Globals.Project.SingleLanguageAnalysisReport.Statistics. The range table does its layout once,
 * in the constructor: it measures the title, then GetTabelData chooses the rows and grows m_rect.
 * Later Draw calls only shift those stored rectangles by the scroll offset. Both painters lay rows
 * out top to bottom in dictionary enumeration order, with dark and light backgrounds alternating
 * and the first row dark.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;


namespace Alto.Controls
{
    public partial class AltoReportPanel : System.Windows.Forms.UserControl
    {
        #region 分析

        #region 単一言語分析

        #region 棒グラフ

        private partial class SingleLanguageAnalysisFormatBarChart
        {
            #region プライベートメソッド

            /// <summary>
            /// テーブルのデータを取得する
            /// </summary>
            /// <returns></returns>
            private System.Collections.Generic.Dictionary<string, string> GetTableStringDictionary()
            {
                // Keys are the row labels for the title column and values are the counts, already
                // formatted. If m_itemName matches none of the four branches, this empty
                // dictionary is returned and DrawTable draws no rows.
                System.Collections.Generic.Dictionary<string, string> items = new Dictionary<string, string>();

                // ファイルタイプ
                if (m_itemName == "File type")
                {
                    // ToList makes a separate list so it can be sorted; the statistics collection
                    // itself keeps its order.
                    List<KeyValuePair<string, uint>> dic = Globals.Project.SingleLanguageAnalysisReport.Statistics.FileTypes.ToList();

                    // Orders by count, highest first: the comparison is positive when p2 has the
                    // larger count, which places p2 before p1. Equal counts compare as 0, and
                    // List.Sort is not stable, so their relative order is not fixed.
                    dic.Sort((p1, p2) =>
                    {
                        return (int)p2.Value - (int)p1.Value;   // 降順
                    });

                    // Sum of every category's count, shown in the final row; counts of 5, 3 and 2
                    // give 10.
                    uint total = 0;
                    foreach (KeyValuePair<string, uint> item in dic)
                    {
                        items.Add(item.Key, item.Value.ToString());
                        total += item.Value;
                    }

                    // Added last so it becomes the bottom row; DrawTable recognizes this exact key
                    // and draws it as a totals row. Dictionary.Add throws if a category already
                    // uses the key "Total".
                    items.Add("Total", total.ToString());
                }
                // サンプルレート
                else if (m_itemName == "Sample rate")
                {
                    // Same steps as the file-type branch, applied to sample-rate counts.
                    List<KeyValuePair<float, uint>> dic = Globals.Project.SingleLanguageAnalysisReport.Statistics.SampleRates.ToList();

                    dic.Sort((p1, p2) =>
                    {
                        return (int)p2.Value - (int)p1.Value;   // 降順
                    });

                    uint total = 0;
                    foreach (KeyValuePair<float, uint> item in dic)
                    {
                        // The rate is formatted in the current culture with a " Hz" suffix, so
                        // 44100 becomes "44100 Hz"; a fractional rate would use the culture's
                        // decimal separator.
                        items.Add(item.Key.ToString(System.Globalization.CultureInfo.CurrentCulture) + " Hz", item.Value.ToString());
                        total += item.Value;
                    }

                    items.Add("Total", total.ToString());
                }
                // ビット深度
                else if (m_itemName == "Bit depth")
                {
                    // Same steps again for bit depths, with labels from ToFriendlyString on each
                    // BitDepthType key.
                    List<KeyValuePair<BitDepthType, uint>> dic = Globals.Project.SingleLanguageAnalysisReport.Statistics.BitDepths.ToList();

                    dic.Sort((p1, p2) =>
                    {
                        return (int)p2.Value - (int)p1.Value;   // 降順
                    });

                    uint total = 0;
                    foreach (KeyValuePair<BitDepthType, uint> item in dic)
                    {
                        items.Add(item.Key.ToFriendlyString(), item.Value.ToString());
                        total += item.Value;
                    }

                    items.Add("Total", total.ToString());
                }
                // チャンネル
                else if (m_itemName == "Channel")
                {
                    List<KeyValuePair<uint, uint>> dic = Globals.Project.SingleLanguageAnalysisReport.Statistics.Channels.ToList();

                    dic.Sort((p1, p2) =>
                    {
                        return (int)p2.Value - (int)p1.Value;   // 降順
                    });

                    uint total = 0;
                    foreach (KeyValuePair<uint, uint> item in dic)
                    {
                        // Channel rows are labelled through
                        // AltoReportPanel.GetChannelFriendlyString rather than with the raw
                        // number.
                        items.Add(AltoReportPanel.GetChannelFriendlyString(item.Key), item.Value.ToString());
                        total += item.Value;
                    }

                    items.Add("Total", total.ToString());
                }

                return items;
            }

            /// <summary>
            /// 表を描画する
            /// </summary>
            /// <param name="g"></param>
            /// <param name="vScrollValue"></param>
            private void DrawTable(Graphics g, int vScrollValue)
            {
                // Table coordinates are in content space, and subtracting the scroll offset gives
                // the on-screen position. Rectangle is a value type, so these changes leave
                // m_rectTable as it was.
                Rectangle rect = m_rectTable;
                rect.Y -= vScrollValue;

                // One font serves every row of this paint and is disposed after the last row.
                using (Font itemFont = new Font(FONT_NAME, 9f))
                {
                    int count = 0;
                    foreach (var item in GetTableStringDictionary())
                    {
                        // Each row is as tall as its label text at 9pt; X, Width and Y are reset
                        // or advanced at the end of the loop body.
                        rect.Height = TextRenderer.MeasureText(item.Key, itemFont).Height;

                        // count++ alternates the fill: rows 0, 2 and 4 are dark and rows 1 and 3
                        // are light. With three categories the Total row is row 3 and comes out
                        // light. The fill covers the full table width because the width is
                        // narrowed only afterwards.
                        using (SolidBrush backgroundBrush = new SolidBrush((count++ % 2 == 0) ? Colors.RowDarkBackground : Colors.RowLightBackground))
                        {
                            g.FillRectangle(backgroundBrush, rect);
                        }

                        rect.Width = WIDTH_TABLE_TITLE;

                        // A category row gets a right-aligned label in the title column, a
                        // vertical divider at that column's right edge, then the centered count in
                        // the value column.
                        if (item.Key != "Total")
                        {
                            TextRenderer.DrawText(g, item.Key, itemFont, rect, Colors.ReportForMonitorWhiteForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                            g.DrawLine(Pens.Black, rect.Right, rect.Top, rect.Right, rect.Bottom);

                            rect.X += WIDTH_TABLE_TITLE;
                            rect.Width = WIDTH_TABLE_VALUE;

                            TextRenderer.DrawText(g, item.Value, itemFont, rect, Colors.ReportForMonitorWhiteForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                        }
                        else
                        {
                            // The Total row draws no label. A horizontal line across the top of
                            // the title cell and another across the value cell separate it from
                            // the rows above, and only the total value is written.
                            g.DrawLine(Pens.Black, rect.Left, rect.Top, rect.Right, rect.Top);

                            rect.X += WIDTH_TABLE_TITLE;
                            rect.Width = WIDTH_TABLE_VALUE;

                            g.DrawLine(Pens.Black, rect.Left, rect.Top, rect.Right, rect.Top);
                            TextRenderer.DrawText(g, item.Value, itemFont, rect, Colors.ReportForMonitorWhiteForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                        }

                        // Back to the left edge at full width, one row lower, ready for the next
                        // entry.
                        rect.X = m_rectTable.X;
                        rect.Y += rect.Height;
                        rect.Width = m_rectTable.Width;
                    }
                }

                // The outline uses m_rectTable's stored size rather than the summed row heights,
                // shifted by the same scroll offset.
                rect = m_rectTable;
                rect.Y -= vScrollValue;

                g.DrawRectangle(Pens.Black, rect);
            }

            #endregion プライベートメソッド
        }

        #endregion 棒グラフ

        #region 範囲

        /// <summary>
        /// 単一言語分析の範囲クラス
        /// </summary>
        private class SingleLanguageAnalysisRangeTable
        {
            /// <summary>
            /// Tells GetString which of a StatsRange's Minimum, Maximum or Average to format.
            /// </summary>
            private enum DataKind
            {
                Min,
                Max,
                Ave
            }

            #region 定数

            private const int FONT_SIZE_TITLE = 14;    // タイトルエリアのフォントサイズ
            private const int FONT_SIZE_CONTENT = 11;   // コンテンツエリアのフォントサイズ

            /// <summary>
            /// The label column and the three value columns fill the table exactly: 80 + 3 × 240 =
            /// 800.
            /// </summary>
            public const int WIDTH_TABLE = 800; // 表の幅
            public const int WIDTH_ITEM_NAME_CELL = 80; // 項目名セルの幅
            public const int WIDTH_CELL = 240;          // 値セルの幅

            #endregion 定数

            #region メンバ変数

            private Rectangle m_rect;   // 単一言語分析の範囲エリアのレクサングル
            private Rectangle m_rectTitle; // 範囲エリアのタイトルエリアのレクサングル
            private string m_strTitle = string.Empty;   // タイトル文字列
            private Rectangle m_rectTable; // 単一言語分析の範囲エリアの表のレクサングル
            /// <summary>
            /// Its runtime type decides the title, which rows GetTabelData adds and which formatter
            /// GetString uses. Any type other than the three settings classes gets no title text,
            /// no rows and empty cell strings.
            /// </summary>
            private object m_settings;     // 分析設定
            /// <summary>
            /// Maps each row label to its statistics range. GetTabelData fills it in row order and
            /// DrawTabele enumerates it.
            /// </summary>
            private Dictionary<string, Alto.Data.SingleLanguageReportStatistics.StatsRange> m_rangeDcitionary;  // 表データ用の辞書

            #endregion メンバ変数

            #region パブリックプロパティ

            /// <summary>
            /// 範囲エリアのレクサングル
            /// </summary>
            public Rectangle Rect
            {
                get { return m_rect; }
            }

            #endregion パブリックプロパティ

            #region コンストラクタ

            /// <summary>
            /// 単一言語分析の範囲クラスのコンストラクタ
            /// </summary>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <param name="settings"></param>
            public SingleLanguageAnalysisRangeTable(int x, int y, object settings)
            {
                // Height starts at 0 and grows as the title and then the table are laid out.
                m_rect = new Rectangle(x, y, WIDTH_TABLE, 0);

                // 設定
                m_settings = settings;

                // タイトル
                if (m_settings is Alto.Data.AnalysisSettings.LevelSettings)
                {
                    m_strTitle = "Level";
                }
                else if (m_settings is Alto.Data.AnalysisSettings.SpectralSettings)
                {
                    m_strTitle = "Spectral";
                }
                else if (m_settings is Alto.Data.AnalysisSettings.TimingSettings)
                {
                    m_strTitle = "Timing";
                }

                // The title rectangle is sized to the measured text. Its height decides where the
                // table starts, and Draw also uses that row for the column headers.
                using (Font titleFont = new Font(FONT_NAME, (float)FONT_SIZE_TITLE))
                {
                    m_rectTitle = new Rectangle(new Point(x, y), TextRenderer.MeasureText(m_strTitle, titleFont));
                }

                // m_rect grows by the title height, and the table is placed directly beneath the
                // title.
                m_rect.Height += m_rectTitle.Height;
                y += m_rectTitle.Height;

                // Has to run after the title height is added, because it puts the table at this y
                // and adds the table height to m_rect.
                GetTabelData(x, y);
            }

            #endregion コンストラクタ

            #region パブリックメソッド

            /// <summary>
            /// 単一言語分析の範囲を描画する
            /// </summary>
            /// <param name="g"></param>
            /// <param name="vScrollValue"></param>
            /// <param name="realTop"></param>
            /// <param name="realBottom"></param>
            public void Draw(Graphics g, int vScrollValue, int realTop, int realBottom)
            {
                // Painting is skipped when the block lies wholly outside realTop..realBottom. The
                // test uses unscrolled coordinates, so those bounds are the visible band in
                // content space. Example: m_rect spans 100 to 180 and the band is 180 to 400;
                // Bottom > realTop fails and nothing is drawn.
                if (m_rect.Top < realBottom && m_rect.Bottom > realTop)
                {
                    Rectangle rect = m_rectTitle;
                    rect.Y -= vScrollValue;

                    using (Font titleFont = new Font(FONT_NAME, (float)FONT_SIZE_TITLE))
                    {
                        TextRenderer.DrawText(g, m_strTitle, titleFont, rect, Color.Yellow);
                    }

                    // The headers share the title's row and start after the label column. With x =
                    // 0 they occupy 80–320, 320–560 and 560–800, lining up with the table's value
                    // cells.
                    using (Font contentFont = new Font(FONT_NAME, (float)FONT_SIZE_CONTENT))
                    {
                        rect.Width = WIDTH_CELL;
                        rect.X += WIDTH_ITEM_NAME_CELL;

                        TextRenderer.DrawText(g, "Minimum", contentFont, rect, Colors.ReportForMonitorWhiteForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);

                        rect.X += WIDTH_CELL;

                        TextRenderer.DrawText(g, "Maximum", contentFont, rect, Colors.ReportForMonitorWhiteForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);

                        rect.X += WIDTH_CELL;

                        TextRenderer.DrawText(g, "Average", contentFont, rect, Colors.ReportForMonitorWhiteForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                    }

                    // The table runs its own visibility test, so when only the title row is in
                    // view just the title and headers are drawn.
                    DrawTabele(g, vScrollValue, realTop, realBottom);
                }
            }

            #endregion パブリックメソッド

            #region プライベートメソッド

            /// <summary>
            /// 表データのレイアウトを行う
            /// </summary>
            /// <param name="x"></param>
            /// <param name="y"></param>
            private void GetTabelData(int x, int y)
            {
                // Rebuilt from scratch on each call. The table begins at the y passed in, just
                // under the title.
                m_rangeDcitionary = new Dictionary<string, Alto.Data.SingleLanguageReportStatistics.StatsRange>();
                m_rectTable = new Rectangle(x, y, WIDTH_TABLE, 0);

                int itemHeight = 0;
                using (Font contentFont = new Font(FONT_NAME, (float)FONT_SIZE_CONTENT))
                {
                    // One row's height at 11pt. The table height is this value times the number of
                    // checked metrics, so three checked level metrics give 3 × itemHeight.
                    itemHeight = TextRenderer.MeasureText(" ", contentFont).Height;
                }

                // Rows are added in a fixed order for each settings type, one per checked flag. If
                // no flag is checked the table has zero height.
                if (m_settings is Alto.Data.AnalysisSettings.LevelSettings)
                {
                    Alto.Data.AnalysisSettings.LevelSettings settings = (Alto.Data.AnalysisSettings.LevelSettings)m_settings;

                    if (settings.CheckLKFS)
                    {
                        m_rectTable.Height += itemHeight;
                        m_rangeDcitionary.Add("Loudness", Globals.Project.SingleLanguageAnalysisReport.Statistics.Loudness);
                    }

                    if (settings.CheckLRA)
                    {
                        m_rectTable.Height += itemHeight;
                        m_rangeDcitionary.Add("Range", Globals.Project.SingleLanguageAnalysisReport.Statistics.LoudnessRange);
                    }

                    if (settings.CheckPeak)
                    {
                        m_rectTable.Height += itemHeight;
                        m_rangeDcitionary.Add("Peak", Globals.Project.SingleLanguageAnalysisReport.Statistics.Peak);
                    }
                }
                else if (m_settings is Alto.Data.AnalysisSettings.SpectralSettings)
                {
                    Alto.Data.AnalysisSettings.SpectralSettings settings = (Alto.Data.AnalysisSettings.SpectralSettings)m_settings;

                    // The CheckCentroid flag controls the row labelled "Pitch".
                    if (settings.CheckCentroid)
                    {
                        m_rectTable.Height += itemHeight;
                        m_rangeDcitionary.Add("Pitch", Globals.Project.SingleLanguageAnalysisReport.Statistics.Pitch);
                    }
                }
                else if (m_settings is Alto.Data.AnalysisSettings.TimingSettings)
                {
                    Alto.Data.AnalysisSettings.TimingSettings settings = (Alto.Data.AnalysisSettings.TimingSettings)m_settings;

                    if (settings.CheckDuration)
                    {
                        m_rectTable.Height += itemHeight;
                        m_rangeDcitionary.Add("Duration", Globals.Project.SingleLanguageAnalysisReport.Statistics.Duration);
                    }

                    if (settings.CheckPaddingIn)
                    {
                        m_rectTable.Height += itemHeight;
                        m_rangeDcitionary.Add("Silence in", Globals.Project.SingleLanguageAnalysisReport.Statistics.SilenceIn);
                    }

                    if (settings.CheckPaddingOut)
                    {
                        m_rectTable.Height += itemHeight;
                        m_rangeDcitionary.Add("Silence out", Globals.Project.SingleLanguageAnalysisReport.Statistics.SilenceOut);
                    }
                }

                // The outer rectangle now covers the title and the table; the Rect property
                // returns it.
                m_rect.Height += m_rectTable.Height;
            }

            /// <summary>
            /// 表を描画する
            /// </summary>
            /// <param name="g"></param>
            /// <param name="vScrollValue"></param>
            /// <param name="realTop"></param>
            /// <param name="realBottom"></param>
            private void DrawTabele(Graphics g, int vScrollValue, int realTop, int realBottom)
            {
                // The same content-space visibility test as in Draw, applied to the table alone.
                if (m_rectTable.Top < realBottom && m_rectTable.Bottom > realTop)
                {
                    Rectangle rect = m_rectTable;
                    rect.Y -= vScrollValue;

                    using (Font contentFont = new Font(FONT_NAME, (float)FONT_SIZE_CONTENT))
                    {
                        // top holds the screen y of the next row.
                        int top = rect.Y;
                        foreach (KeyValuePair<string, Alto.Data.SingleLanguageReportStatistics.StatsRange> item in m_rangeDcitionary)
                        {
                            // 背景色
                            Color bgColor = Colors.RowLightBackground;
                            // The fill depends on the entry's position in a fresh list of the
                            // dictionary: position 0 dark, 1 light, 2 dark. Keys are unique, so
                            // each pair finds its own position.
                            if (m_rangeDcitionary.ToList().IndexOf(item) % 2 == 0)
                            {
                                bgColor = Colors.RowDarkBackground;
                            }

                            Rectangle rectDrawTable = new Rectangle(rect.X, top, WIDTH_ITEM_NAME_CELL, 0);
                            // Measured with the same string and font as in GetTabelData, so the
                            // drawn rows match the heights laid out there.
                            rectDrawTable.Height = TextRenderer.MeasureText(" ", contentFont).Height;

                            using (SolidBrush backgroundBrush = new SolidBrush(bgColor))
                            {
                                // The background spans the whole table width, and the text calls
                                // below pass the same color as their back color.
                                g.FillRectangle(backgroundBrush, rect.X, top, rect.Width, rectDrawTable.Height);
                            }

                            // Label right-aligned in the 80-pixel name cell.
                            TextRenderer.DrawText(g, item.Key, contentFont, rectDrawTable, Colors.ReportForMonitorWhiteForeColor, bgColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);

                            // 最小値
                            rectDrawTable.X += WIDTH_ITEM_NAME_CELL;
                            rectDrawTable.Width = WIDTH_CELL;
                            TextRenderer.DrawText(g, GetString(DataKind.Min, item.Value), contentFont, rectDrawTable, Colors.ReportForMonitorWhiteForeColor, bgColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);

                            // 最大値
                            rectDrawTable.X += WIDTH_CELL;
                            TextRenderer.DrawText(g, GetString(DataKind.Max, item.Value), contentFont, rectDrawTable, Colors.ReportForMonitorWhiteForeColor, bgColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);

                            // 平均
                            rectDrawTable.X += WIDTH_CELL;
                            TextRenderer.DrawText(g, GetString(DataKind.Ave, item.Value), contentFont, rectDrawTable, Colors.ReportForMonitorWhiteForeColor, bgColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);

                            top += rectDrawTable.Height;
                        }

                        // Column dividers at 80, 320 and 560 pixels from the left edge, drawn over
                        // the full table height after all rows.
                        int x = rect.X + WIDTH_ITEM_NAME_CELL;
                        g.DrawLine(Pens.Black, x, rect.Top, x, rect.Bottom);
                        x += WIDTH_CELL;
                        g.DrawLine(Pens.Black, x, rect.Top, x, rect.Bottom);
                        x += WIDTH_CELL;
                        g.DrawLine(Pens.Black, x, rect.Top, x, rect.Bottom);
                    }

                    g.DrawRectangle(Pens.Black, rect);
                }
            }

            /// <summary>
            /// 表データをもとに表示文字列を取得する
            /// </summary>
            /// <param name="kind"></param>
            /// <param name="rangeData"></param>
            /// <returns></returns>
            private string GetString(DataKind kind, Alto.Data.SingleLanguageReportStatistics.StatsRange rangeData)
            {
                // レベル
                if (m_settings is Alto.Data.AnalysisSettings.LevelSettings)
                {
                    // The format depends on the settings type, not on the row label.
                    return GetLevelString(kind, rangeData);
                }
                // タイミング
                else if (m_settings is Alto.Data.AnalysisSettings.TimingSettings)
                {
                    return GetTimingString(kind, rangeData);
                }
                // スペクトル
                else if (m_settings is Alto.Data.AnalysisSettings.SpectralSettings)
                {
                    return GetSpectralString(kind, rangeData);
                }

                // Any other settings type gets an empty cell.
                return string.Empty;
            }

            /// <summary>
            /// 表データをもとにレベル表示文字列を取得する
            /// </summary>
            /// <param name="kind"></param>
            /// <param name="rangeData"></param>
            /// <returns></returns>
            private string GetLevelString(DataKind kind, Alto.Data.SingleLanguageReportStatistics.StatsRange rangeData)
            {
                // 該当なし
                if (rangeData.Count == 0)
                {
                    // A range with no samples shows "n/a" in all three cells in place of its
                    // stored values.
                    return "n/a";
                }

                switch (kind)
                {
                    case DataKind.Min:
                        // Rounded to one decimal, formatted in the current culture and followed by
                        // a space and the range's Unit, so a minimum of -23.46 shows as "-23.5"
                        // plus the unit. Math.Round without a mode rounds midpoints to even.
                        return Math.Round(rangeData.Minimum, 1).ToString(System.Globalization.CultureInfo.CurrentCulture) + " " + rangeData.Unit;
                    case DataKind.Max:
                        return Math.Round(rangeData.Maximum, 1).ToString(System.Globalization.CultureInfo.CurrentCulture) + " " + rangeData.Unit;
                    case DataKind.Ave:
                        return Math.Round(rangeData.Average, 1).ToString(System.Globalization.CultureInfo.CurrentCulture) + " " + rangeData.Unit;
                    default:
                        return string.Empty;
                }
            }

            /// <summary>
            /// 表データをもとにタイミング表示文字列を取得する
            /// </summary>
            /// <param name="kind"></param>
            /// <param name="rangeData"></param>
            /// <returns></returns>
            private string GetTimingString(DataKind kind, Alto.Data.SingleLanguageReportStatistics.StatsRange rangeData)
            {
                // Each value is cast to float and passed to StringUtils.SecondsToString. Unlike in
                // GetLevelString, a range with Count 0 is formatted like any other.
                switch (kind)
                {
                    case DataKind.Ave:
                        return StringUtils.SecondsToString((float)rangeData.Average);
                    case DataKind.Max:
                        return StringUtils.SecondsToString((float)rangeData.Maximum);
                    case DataKind.Min:
                        return StringUtils.SecondsToString((float)rangeData.Minimum);
                    default:
                        return string.Empty;
                }
            }

            /// <summary>
            /// 表データをもとにスペクトル表示文字列を取得する
            /// </summary>
            /// <param name="kind"></param>
            /// <param name="rangeData"></param>
            /// <returns></returns>
            private string GetSpectralString(DataKind kind, Alto.Data.SingleLanguageReportStatistics.StatsRange rangeData)
            {
                switch (kind)
                {
                    case DataKind.Ave:
                        // Rounded to one decimal with the unit appended, as in the level
                        // formatter; ToString without arguments also uses the current culture.
                        // Count 0 gets no special text here.
                        return Math.Round(rangeData.Average, 1).ToString() + " " + rangeData.Unit;
                    case DataKind.Max:
                        return Math.Round(rangeData.Maximum, 1).ToString() + " " + rangeData.Unit;
                    case DataKind.Min:
                        return Math.Round(rangeData.Minimum, 1).ToString() + " " + rangeData.Unit;
                    default:
                        return string.Empty;
                }
            }

            #endregion プライベートメソッド
        }

        #endregion 範囲

        #region 復唱モード

        /// <summary>
        /// Delegate type for handlers that take a DetailsLanguagePanel and a rectangle.
        /// </summary>
        private delegate void GetSingleLanguageProjectFileNameAreaDataEventHandler(AltoReportPanel.DetailsLanguagePanel panel, Rectangle rect);    // 単一言語プロジェクトのファイル名エリアのデータを取得するイベント

        #endregion

        #region 遷移モード

        /// <summary>
        /// Delegate type for handlers that take one DetailsTableItem row and a rectangle.
        /// </summary>
        private delegate void GetRowDataEventHandler(AltoReportPanel.DetailsTableItem row, Rectangle rect);

        #endregion

        #endregion 単一言語分析

        #endregion 分析

        /// <summary>
        /// レポートパネルの種類
        /// </summary>
        public enum Kinds { None, Comparative, SingleLanguage }
    }
}
