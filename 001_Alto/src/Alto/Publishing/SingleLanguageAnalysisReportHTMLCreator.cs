/*
 * Writes a three-page HTML report for a single-language audio analysis, using the project held in
 * Globals.Project. The header page shows the language and the analysis settings, the Details page
 * has one block of rows per analysed file, and the Stats page has a pie chart, summary figures,
 * format bar charts and minimum/maximum/average tables. Each public Create method builds an
 * HTML5Creator tree, adds head tags, adds a body from the private builders and a footer that links
 * the pages, then writes the file. The header page goes to filePath. Details.html, Stats.html and
 * the PNG charts, which are rendered through WinForms controls into bitmaps, go into
 * resourceFolderPath, so relative links differ between the pages. The settings list and the
 * details and stats builders read settings and results from the shared project state rather than
 * from parameters, so that state must be filled before any Create call.
 */
using Alto.Controls;
using Alto.Data;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Alto.Publishing
{
    public static class SingleLanguageAnalysisReportHTMLCreator
    {
        #region Constant

        /// <summary>
        /// Class strings written into class attributes. The short string values, not the constant
        /// names, are what appear in the HTML, so changing a value changes which stylesheet rule
        /// applies.
        /// </summary>
        public static class CSSName
        {
            /// <summary>
            /// Classes for the Details table. Each cell kind has a _1/_2 pair chosen by the even or
            /// odd row counter to stripe rows, and NAME_CELL_3_TD marks the highlighted name cell
            /// of a missing file.
            /// </summary>
            public static class Details
            {
                public const string TITLE_CELL_1_TD = "td_tc1";
                public const string TITLE_CELL_2_TD = "td_tc2";

                public const string NAME_CELL_1_TD = "td_nc1";
                public const string NAME_CELL_2_TD = "td_nc2";
                public const string NAME_CELL_3_TD = "td_nc3";

                public const string VALUE_CELL_1_TD = "td_vc1";
                public const string VALUE_CELL_2_TD = "td_vc2";
            }

            /// <summary>
            /// Classes for the Stats page: the section title, the summary area, the bar-chart areas
            /// and their count tables, and the range header and value tables.
            /// </summary>
            public static class Stats
            {
                public const string DETAILS_TITLE_DIV = "dt";

                public const string CENTER_INFO_AREA_1_DIV = "ciad1";
                public const string CENTER_INFO_AREA_2_DIV = "ciad2";
                public const string CENTER_INFO_NAME_DIV = "cind";
                public const string CENTER_INFO_VALUE_DIV = "civd";

                public const string BAR_CHART_GROUP_DIV = "bcg";
                public const string BAR_CHART_AREA_DIV = "bca";
                public const string BAR_CHART_TITLE_DIV = "bct";

                public const string BAR_CHART_IMG = "bci";

                public const string BAR_CHART_TABLE_BLOCK_DIV = "bctb";
                public const string BAR_CAHRT_TABLE = "bct";
                public const string BAR_CHART_TABLE_ROW_1 = "bcr1";
                public const string BAR_CHART_TABLE_ROW_2 = "bcr2";
                public const string BAR_CHART_TABLE_NAME_CELL = "bctnc";
                public const string BAR_CHART_TABLE_NAME_TOTAL_CELL = "bctntc";
                public const string BAR_CHART_TABLE_VALUE_CELL = "bctvc";

                public const string RANGE_TABLE_GROUP_BLOCK_DIV = "rtgb";
                public const string RANGE_TABLE_BLOCK_DIV = "rtb";

                public const string RANGE_HEADER_TABLE_ROW = "rhtr";
                public const string RANGE_HEADER_TABLE_ROW_TITLE_CELL = "rhtrtc";
                public const string RANGE_HEADER_TABLE_ROW_NAME_CELL = "rhtrnc";

                public const string RANGE_TABLE_VALUE_TABLE = "rtvt";
                public const string RANGE_TABLE_VALUE_TABLE_ROW_1 = "rtvtr1";
                public const string RANGE_TABLE_VALUE_TABLE_ROW_2 = "rtvtr2";
                public const string RANGE_TABLE_VALUE_TABLE_ROW_TITLE_CELL = "rtvtrtc";
                public const string RANGE_TABLE_VALUE_TABLE_ROW_VALUE_CELL = "rtvtrvc";
            }
        }

        /// <summary>
        /// Appended to a chart title to form both the saved PNG file name and the img src, e.g.
        /// "Bit depth" becomes "Bit depth_BarChart.png".
        /// </summary>
        private const string SUFFIX_BAR_CAHRT_IMAGE = "_BarChart.png";

        #endregion
        #region Export

        /// <summary>
        /// Writes the entry page directly at filePath. This page sits beside the resource folder,
        /// so the stylesheet and the footer links to Details.html and Stats.html are prefixed with
        /// resourceFolderName and the platform directory separator.
        /// </summary>
        public static void CreateHeaderPage(string filePath, string resourceFolderPath, string resourceFolderName, string cssFileName, List<string> includeReports)
        {
            // One creator per page; it holds the whole element tree until Create writes it out.
            var creator = new HTML5Creator();

            // Add Attribute.
            creator.AddAttributeToHTMLElement(HTML5TagAttributeKind.Lang, HTML5LanguageAttributeValue.en.ToFriendlyString());

            // Head HTML tag.
            PublishingHTMLUtils.AddMinimumNecessaryTagsToHeaderTag(ref creator, Path.GetFileNameWithoutExtension(filePath), resourceFolderName + Path.DirectorySeparatorChar + cssFileName);

            // On this page the body comes first and the footer follows it.
            creator.Body.Children.Add(GetHeaderPageBody(resourceFolderPath, resourceFolderName, includeReports));
            creator.Body.Children.Add(PublishingHTMLUtils.GetFooterTag(Path.GetFileName(filePath), resourceFolderName + Path.DirectorySeparatorChar + "Details.html",
                                                                      resourceFolderName + Path.DirectorySeparatorChar + "Stats.html"));

            // Nothing is written to disk until this call, so a failure in any builder above leaves
            // no header file behind.
            creator.Create(filePath);
        }

        /// <summary>
        /// Writes Details.html into resourceFolderPath, not to filePath. filePath only supplies the
        /// page title and the name of the header page for the back link. This page lives inside the
        /// resource folder, so the stylesheet is referenced by bare name, the header page is
        /// reached with a "..\" prefix, and Details.html and Stats.html are linked as siblings.
        /// </summary>
        public static void CreateDetailsPage(string filePath, string resourceFolderPath, string resourceFolderName, string cssFileName, List<string> includeReports)
        {
            var creator = new HTML5Creator();

            // Add Attribute.
            creator.AddAttributeToHTMLElement(HTML5TagAttributeKind.Lang, HTML5LanguageAttributeValue.en.ToFriendlyString());

            // Head HTML tag.
            PublishingHTMLUtils.AddMinimumNecessaryTagsToHeaderTag(ref creator, Path.GetFileNameWithoutExtension(filePath), cssFileName);

            // The footer is added before the details table here, so it renders above the table,
            // unlike on the header page where it follows the body.
            creator.Body.Children.Add(PublishingHTMLUtils.GetFooterTag("..\\" + Path.GetFileName(filePath), "Details.html", "Stats.html"));
            creator.Body.Children.Add(GetDetailsPageBody(includeReports));

            creator.Create(resourceFolderPath + Path.DirectorySeparatorChar + "Details.html");
        }

        /// <summary>
        /// Same layout as CreateDetailsPage, but it writes Stats.html. Building the body also saves
        /// TotalMainPieChart.png and one PNG per enabled format chart into resourceFolderPath, so
        /// that folder must exist before this call, because Bitmap.Save does not create
        /// directories.
        /// </summary>
        public static void CreateStatisticsPage(string filePath, string resourceFolderPath, string resourceFolderName, string cssFileName)
        {
            var creator = new HTML5Creator();

            // Add Attribute.
            creator.AddAttributeToHTMLElement(HTML5TagAttributeKind.Lang, HTML5LanguageAttributeValue.en.ToFriendlyString());

            // Head HTML tag.
            PublishingHTMLUtils.AddMinimumNecessaryTagsToHeaderTag(ref creator, Path.GetFileNameWithoutExtension(filePath), cssFileName);

            creator.Body.Children.Add(PublishingHTMLUtils.GetFooterTag("..\\" + Path.GetFileName(filePath), "Details.html", "Stats.html"));
            // Building this body writes the image files as a side effect while it returns the tags
            // that reference them.
            creator.Body.Children.Add(GetStatsPageBody(resourceFolderPath));

            // Written beside the chart images, which lets the img src attributes use bare file
            // names.
            creator.Create(resourceFolderPath + Path.DirectorySeparatorChar + "Stats.html");
        }

        #endregion
        #region Header

        /// <summary>
        /// Stacks the header image above the settings list inside the common layout div.
        /// </summary>
        private static HTML5Creator.TagElement GetHeaderPageBody(string resourceFolderPath, string resourceFolderName, List<string> includeReports)
        {
            var body = PublishingHTMLUtils.GetLayoutDivTag();

            body.Children.Add(PublishingHTMLUtils.GetHeaderImgTag(resourceFolderPath, resourceFolderName));
            body.Children.Add(GetHeaderPageSettingsList(includeReports));

            return body;
        }

        /// <summary>
        /// Lists the first configured language, then an "Analysis settings" heading, then one item
        /// per settings text line. Languages must hold at least one entry, because Enumerable.First
        /// throws InvalidOperationException on an empty sequence.
        /// </summary>
        private static HTML5Creator.TagElement GetHeaderPageSettingsList(List<string> includeReports)
        {
            var settingList = PublishingHTMLUtils.GetHeaderSettingListTag();

            PublishingHTMLUtils.AddHeaderSettingsListParagraph(ref settingList, ">> Language", Globals.Project.SingleLanguageAnalysisSettings.Languages.First());

            settingList.Children.Add(PublishingHTMLUtils.GetHeaderSettingListNormalItemTag(">> Analysis settings", true));

            // The text lines come from PublishingUtils for the report kinds named in
            // includeReports.
            foreach (var setting in PublishingUtils.GetAnalysisSettingTextListForSingleLanguag(includeReports))
            {
                // A blank or whitespace-only line becomes a separator instead of an item, so empty
                // strings in the list act as breaks between groups.
                if (setting.Trim() != string.Empty)
                {
                    settingList.Children.Add(PublishingHTMLUtils.GetHeaderSettingListNormalItemTag(setting, false));
                }
                else
                {
                    settingList.Children.Add(PublishingHTMLUtils.GetHeaderSettingListSeparator(false));
                }
            }

            return settingList;
        }

        #endregion
        #region Details

        /// <summary>
        /// Wraps the single details table in the layout div.
        /// </summary>
        private static HTML5Creator.TagElement GetDetailsPageBody(List<string> includeReports)
        {
            var body = PublishingHTMLUtils.GetLayoutDivTag();

            body.Children.Add(GetDetailsTable(includeReports));

            return body;
        }

        /// <summary>
        /// Builds one table for all files. For each file report it adds a file-name row, one row
        /// per enabled report category and then an empty spacer row. Each category row is laid out
        /// as ten cells: one leading empty cell, one title cell and four name/value pairs, which
        /// matches colSpan for the full-width rows.
        /// </summary>
        private static HTML5Creator.TagElement GetDetailsTable(List<string> includeReports)
        {
            var table = new HTML5Creator.TagElement(HTML5TagKind.Table);
            // Class of the whole details table; it is a literal here rather than one of the
            // CSSName constants.
            table.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, "table1"));

            var colSpan = 10;

            // FileReports is keyed by the file name, which the name row both shows and links to.
            foreach (var reportPair in Globals.Project.SingleLanguageAnalysisReport.FileReports)
            {
                // File Name {Foreach}
                table.Children.Add(GetFileNameRow(colSpan, reportPair.Key, !reportPair.Value.Missing));

                // Per-file row counter used for striping. Starting at 0 gives each file's first
                // category row the _1 classes, and each Add*Row method changes it through its ref
                // parameter.
                var emptyCount = 0;

                // A missing file gets only the single "File / Missing" row. Its category rows are
                // skipped.
                if (reportPair.Value.Missing)
                {
                    AddFileRow(ref table, ref emptyCount, colSpan);
                }
                else
                {
                    // includeReports is matched by exact, case-sensitive names. A category also
                    // needs at least one of its checks enabled in the project settings before its
                    // row is emitted.
                    if (includeReports.Contains("Format"))
                    {
                        AddFormatRow(ref table, ref emptyCount, colSpan, reportPair.Value);
                    }

                    if (includeReports.Contains("Level"))
                    {
                        AddLevelRow(ref table, ref emptyCount, colSpan, reportPair.Value);
                    }

                    if (includeReports.Contains("Timing"))
                    {
                        AddTimingRow(ref table, ref emptyCount, colSpan, reportPair.Value);
                    }

                    if (includeReports.Contains("Spectral"))
                    {
                        AddSpectralRow(ref table, ref emptyCount, colSpan, reportPair.Value);
                    }
                }

                // Empty Row
                table.Children.Add(PublishingHTMLUtils.GetDetailsTableEmptyRow(colSpan));
            }

            return table;
        }

        /// <summary>
        /// The file-name row is one cell spanning colSpan columns. For a present file the name is
        /// wrapped in an anchor whose href is the same key string, so the browser resolves it
        /// relative to Details.html. A missing file gets plain text instead.
        /// </summary>
        private static HTML5Creator.TagElement GetFileNameRow(int colSpan, string fileName, bool isLink)
        {
            var row = new HTML5Creator.TagElement(HTML5TagKind.Tr);

            var cellFileName = new HTML5Creator.TagElement(HTML5TagKind.Td);
            // The name cell uses the literal class "td1"; the anchor inside it uses "link2".
            cellFileName.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, "td1"));
            cellFileName.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Colspan, colSpan));
            if (isLink)
            {
                HTML5Creator.TagElement linkNameTag = new HTML5Creator.TagElement(HTML5TagKind.A);
                linkNameTag.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Href, fileName));
                linkNameTag.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, "link2"));
                linkNameTag.Value = fileName;
                cellFileName.Children.Add(linkNameTag);
            }
            else
            {
                cellFileName.Value = fileName;
            }
            row.Children.Add(cellFileName);

            return row;
        }

        /// <summary>
        /// Emits the row for a missing file: the title "File", one highlighted pair with the name
        /// "Missing" and an empty value, then three blank pairs that fill the remaining slots.
        /// </summary>
        private static void AddFileRow(ref HTML5Creator.TagElement table, ref int rowCount, int colSpan)
        {
            var rowTag = GetDetailsTableRow("File", rowCount);

            var emptyCount = 4;
            // isYellow selects NAME_CELL_3_TD in place of the striped name class; the value cell
            // still follows the stripe.
            AddCellPairToDetailsTableRow(ref rowTag, ref emptyCount, "Missing", "", rowCount, true);

            AddEmptyCellToDetailsRow(ref rowTag, emptyCount, rowCount);

            table.Children.Add(rowTag);
            rowCount--;
        }

        /// <summary>
        /// Emits the "Format" row when any format check is on. It adds a pair for each enabled
        /// check in the fixed order file type, sample rate, bit depth, channels, then pads the
        /// rest. For example, with only file type and sample rate enabled, two pairs are added,
        /// emptyCount drops from 4 to 2 and two blank pairs follow, giving 1 + 1 + 4 + 4 = 10
        /// cells.
        /// </summary>
        private static void AddFormatRow(ref HTML5Creator.TagElement table, ref int rowCount, int colSpan, FileReport report)
        {
            var settings = Globals.Project.SingleLanguageAnalysisSettings.Format;

            // With no format check enabled the row is skipped entirely and the stripe counter is
            // left unchanged.
            if (settings.CheckBitDepth || settings.CheckChannels || settings.CheckFileType || settings.CheckSampleRate)
            {
                var rowTag = GetDetailsTableRow("Format", rowCount);

                // Counts the free name/value slots among the row's four.
                // AddCellPairToDetailsTableRow decrements it, and AddEmptyCellToDetailsRow fills
                // whatever is left.
                var emptyCount = 4;

                if (settings.CheckFileType)
                {
                    // The file type shown is the extension of report.Path, including the leading
                    // dot, e.g. ".wav".
                    AddCellPairToDetailsTableRow(ref rowTag, ref emptyCount, "File type:", Path.GetExtension(report.Path), rowCount);
                }
                if (settings.CheckSampleRate)
                {
                    AddCellPairToDetailsTableRow(ref rowTag, ref emptyCount, "Sample rate:", report.SampleRate.ToString() + " Hz", rowCount);
                }
                if (settings.CheckBitDepth)
                {
                    AddCellPairToDetailsTableRow(ref rowTag, ref emptyCount, "Bit depth:", report.BitDepth.ToFriendlyString(), rowCount);
                }
                if (settings.CheckChannels)
                {
                    // The channel label comes from the same AltoReportPanel helper that labels the
                    // Stats channel chart, so both pages show identical text.
                    AddCellPairToDetailsTableRow(ref rowTag, ref emptyCount, "Channels:", AltoReportPanel.GetChannelFriendlyString(report.Channels), rowCount);
                }

                AddEmptyCellToDetailsRow(ref rowTag, emptyCount, rowCount);

                table.Children.Add(rowTag);
                // Advances the stripe counter so the next category row uses the other class pair.
                rowCount++;
            }
        }

        /// <summary>
        /// Level row: loudness, peak and range in that order. PublishingUtils rounds each to one
        /// decimal and appends its unit suffix.
        /// </summary>
        private static void AddLevelRow(ref HTML5Creator.TagElement table, ref int rowCount, int colSpan, FileReport report)
        {
            var settings = Globals.Project.SingleLanguageAnalysisSettings.Level;

            // The row appears only when at least one of the three level checks is enabled.
            if (settings.CheckLKFS || settings.CheckLRA || settings.CheckPeak)
            {
                var rowTag = GetDetailsTableRow("Level", rowCount);

                var emptyCount = 4;

                if (settings.CheckLKFS)
                {
                    AddCellPairToDetailsTableRow(ref rowTag, ref emptyCount, "Loudness:", PublishingUtils.GetRoundedNumberTextOrNotAveilableText(report.LevelAverage, 1, " LUFS"), rowCount);
                }
                if (settings.CheckPeak)
                {
                    AddCellPairToDetailsTableRow(ref rowTag, ref emptyCount, "Peak:", PublishingUtils.GetRoundedNumberTextOrNotAveilableText(report.LevelPeak, 1, " dBTP"), rowCount);
                }
                if (settings.CheckLRA)
                {
                    AddCellPairToDetailsTableRow(ref rowTag, ref emptyCount, "Range:", PublishingUtils.GetRoundedNumberTextOrNotAveilableText(report.LevelRange, 1, " LU"), rowCount);
                }

                AddEmptyCellToDetailsRow(ref rowTag, emptyCount, rowCount);

                table.Children.Add(rowTag);
                rowCount++;
            }
        }

        /// <summary>
        /// Timing row: duration, then silence at the start and at the end, each formatted by
        /// StringUtils.SecondsToString.
        /// </summary>
        private static void AddTimingRow(ref HTML5Creator.TagElement table, ref int rowCount, int colSpan, FileReport report)
        {
            var settings = Globals.Project.SingleLanguageAnalysisSettings.Timing;

            if (settings.CheckDuration || settings.CheckPaddingIn || settings.CheckPaddingOut)
            {
                var rowTag = GetDetailsTableRow("Timing", rowCount);

                var emptyCount = 4;

                if (settings.CheckDuration)
                {
                    AddCellPairToDetailsTableRow(ref rowTag, ref emptyCount, "Duration:", StringUtils.SecondsToString(report.Duration), rowCount);
                }
                if (settings.CheckPaddingIn)
                {
                    AddCellPairToDetailsTableRow(ref rowTag, ref emptyCount, "Silence in:", StringUtils.SecondsToString(report.PaddingIn), rowCount);
                }
                if (settings.CheckPaddingOut)
                {
                    AddCellPairToDetailsTableRow(ref rowTag, ref emptyCount, "Silence out:", StringUtils.SecondsToString(report.PaddingOut), rowCount);
                }

                AddEmptyCellToDetailsRow(ref rowTag, emptyCount, rowCount);

                table.Children.Add(rowTag);
                rowCount++;
            }
        }

        /// <summary>
        /// The Spectral row has a single pair, the spectral centroid labelled "Pitch", rounded to
        /// whole hertz, followed by three blank pairs.
        /// </summary>
        private static void AddSpectralRow(ref HTML5Creator.TagElement table, ref int rowCount, int colSpan, FileReport report)
        {
            if (Globals.Project.SingleLanguageAnalysisSettings.Spectral.CheckCentroid)
            {
                var rowTag = GetDetailsTableRow("Spectral", rowCount);

                var emptyCount = 4;
                AddCellPairToDetailsTableRow(ref rowTag, ref emptyCount, "Pitch:", PublishingUtils.GetRoundedNumberTextOrNotAveilableText(report.Centroid, 0, " Hz"), rowCount);

                AddEmptyCellToDetailsRow(ref rowTag, emptyCount, rowCount);

                table.Children.Add(rowTag);
                rowCount--;
            }
        }

        /// <summary>
        /// Starts a details row with one empty leading cell and the striped title cell. Callers
        /// then add exactly four name/value pairs, real or blank, to reach ten cells.
        /// </summary>
        private static HTML5Creator.TagElement GetDetailsTableRow(string title, int rowCount)
        {
            var rowTag = new HTML5Creator.TagElement(HTML5TagKind.Tr);

            rowTag.Children.Add(PublishingHTMLUtils.GetDetailsTableEmptyCell());
            rowTag.Children.Add(GetDetailsTableTitleCell(title, rowCount));

            return rowTag;
        }

        /// <summary>
        /// An even rowCount selects TITLE_CELL_1_TD and an odd one selects TITLE_CELL_2_TD. In C# a
        /// negative odd count has remainder -1, which is not 0, so it also takes the _2 class.
        /// </summary>
        private static HTML5Creator.TagElement GetDetailsTableTitleCell(string title, int rowCount)
        {
            var cell = new HTML5Creator.TagElement(HTML5TagKind.Td);

            if (rowCount % 2 == 0)
            {
                cell.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, CSSName.Details.TITLE_CELL_1_TD));
            }
            else
            {
                cell.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, CSSName.Details.TITLE_CELL_2_TD));
            }

            cell.Value = title;

            return cell;
        }

        /// <summary>
        /// Appends a name cell and a value cell and uses up one free slot by decrementing
        /// emptyCount. After more than four calls on one row, emptyCount goes negative and
        /// AddEmptyCellToDetailsRow adds nothing.
        /// </summary>
        private static void AddCellPairToDetailsTableRow(ref HTML5Creator.TagElement row, ref int emptyCount, string name, string value, int rowCount, bool isYellow = false)
        {
            row.Children.Add(GetDetailsTableNameCell(name, rowCount, isYellow));
            row.Children.Add(GetDetailsTableValueCell(value, rowCount));

            emptyCount--;
        }

        /// <summary>
        /// isYellow overrides striping with NAME_CELL_3_TD; otherwise the parity of rowCount picks
        /// the _1 or _2 name class.
        /// </summary>
        private static HTML5Creator.TagElement GetDetailsTableNameCell(string name, int rowCount, bool isYellow)
        {
            var cell = new HTML5Creator.TagElement(HTML5TagKind.Td);

            if (!isYellow)
            {
                if (rowCount % 2 == 0)
                {
                    cell.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, CSSName.Details.NAME_CELL_1_TD));
                }
                else
                {
                    cell.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, CSSName.Details.NAME_CELL_2_TD));
                }
            }
            else
            {
                cell.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, CSSName.Details.NAME_CELL_3_TD));
            }

            cell.Value = name;

            return cell;
        }

        /// <summary>
        /// Value cells stripe with the same parity rule as title and name cells, so a whole row
        /// shares one shade.
        /// </summary>
        private static HTML5Creator.TagElement GetDetailsTableValueCell(string value, int rowCount)
        {
            var cell = new HTML5Creator.TagElement(HTML5TagKind.Td);

            if (rowCount % 2 == 0)
            {
                cell.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, CSSName.Details.VALUE_CELL_1_TD));
            }
            else
            {
                cell.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, CSSName.Details.VALUE_CELL_2_TD));
            }

            cell.Value = value;

            return cell;
        }

        /// <summary>
        /// Fills the remaining slots with blank name/value pairs in the row's stripe classes. An
        /// emptyCount of 0 or less adds no cells.
        /// </summary>
        private static void AddEmptyCellToDetailsRow(ref HTML5Creator.TagElement row, int emptyCount, int rowCount)
        {
            for (int i = 0; i < emptyCount; i++)
            {
                row.Children.Add(GetDetailsTableNameCell("", rowCount, false));
                row.Children.Add(GetDetailsTableValueCell("", rowCount));
            }
        }
        
        #endregion

        #region Stats

        /// <summary>
        /// Stats page body: a "Total" block with the pie chart and the summary figures, then the
        /// format bar charts and the level/timing/spectral range tables. Each of the last two
        /// groups is left out when its builder returns null because no relevant check is enabled.
        /// </summary>
        private static HTML5Creator.TagElement GetStatsPageBody(string resourceFolderPath)
        {
            var body = PublishingHTMLUtils.GetLayoutDivTag();

            var statsBlock = PublishingHTMLUtils.GetStatsBlock();
            statsBlock.Children.Add(PublishingHTMLUtils.GetStatsBlockTitle("Total", null));

            // Rendering the pie chart writes TotalMainPieChart.png before the img tag that refers
            // to it is returned.
            statsBlock.Children.Add(GetStatsPieChart(resourceFolderPath));
            statsBlock.Children.Add(GetCenterInfoBlock());

            // Left out when all four format checks are off.
            var barChartBlock = GetFormatBarChartsBlock(resourceFolderPath);
            if (barChartBlock != null)
            {
                statsBlock.Children.Add(barChartBlock);
            }

            // Left out when none of the level, timing or spectral checks is on.
            var rangeTableGroupBlock = GetRangeTableGroupBlock();
            if (rangeTableGroupBlock != null)
            {
                statsBlock.Children.Add(rangeTableGroupBlock);
            }

            body.Children.Add(statsBlock);

            return body;
        }

        /// <summary>
        /// The img width and height come from the bitmap that was actually saved. The src is the
        /// bare file name because Stats.html is written into the same folder.
        /// </summary>
        private static HTML5Creator.TagElement GetStatsPieChart(string resourceFolderPath)
        {
            // The image is exported first so its real pixel size can be put into the tag.
            var chartSize = ExportStatsPieChart(resourceFolderPath);

            // div
            var div = new HTML5Creator.TagElement(HTML5TagKind.Img);
            div.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, "img1"));
            div.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Src, "TotalMainPieChart.png"));
            div.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Alt, "Stats pie-chart"));
            div.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Width, chartSize.Width));
            div.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Height, chartSize.Height));

            return div;
        }

        /// <summary>
        /// Renders the pie chart off-screen. A Panel the size of the bitmap gets pieChart_Paint as
        /// its Paint handler, DrawToBitmap paints it into the bitmap, and the bitmap is saved as
        /// PNG. The panel is never shown; it only supplies a Graphics object through its paint
        /// cycle.
        /// </summary>
        private static Size ExportStatsPieChart(string resourceFolderPath)
        {
            var size = Size.Empty;

            // Fixed 180 by 180 pixel canvas; the text layout in pieChart_Paint splits this height
            // into two bands.
            using (Bitmap bmp = new Bitmap(180, 180))
            {
                using (Panel panel = new Panel())
                {
                    panel.Size = bmp.Size;
                    // The handler is attached before Refresh and DrawToBitmap, so the drawing
                    // takes place when the panel is rendered into the bitmap.
                    panel.Paint += new PaintEventHandler(pieChart_Paint);
                    panel.Refresh();

                    panel.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                }

                bmp.Save(resourceFolderPath + Path.DirectorySeparatorChar + "TotalMainPieChart.png");
                // The size is read while the bitmap is still alive, inside its using block.
                size = bmp.Size;
            }

            return size;
        }

        /// <summary>
        /// Draws the total-files pie. A full AntiqueWhite circle is the background, and a sector in
        /// TotalCircleColor shows the share of files that are not missing. The sector starts at 270
        /// degrees, which GDI+ measures clockwise from the positive x axis, so it starts at the
        /// top. With 10 files of which 2 are missing, the sweep is 360 * (1 - 2/10) = 288 degrees,
        /// leaving a 72-degree pale gap; with none missing the circle is fully coloured.
        /// </summary>
        private static void pieChart_Paint(object sender, PaintEventArgs e)
        {
            var panel = sender as Panel;
            if (panel != null)
            {
                var stats = Globals.Project.SingleLanguageAnalysisReport.Statistics;
                // This count includes missing files, so it is the base for the missing share and
                // the figure printed as the file total.
                var totalFilesCount = Globals.Project.SingleLanguageAnalysisReport.FileReports.Count;

                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

                // Clears to the publishing background so the corners outside the circle blend with
                // the page.
                e.Graphics.Clear(Colors.PublishingBackground);

                var area = new Rectangle(0, 0, panel.Width, panel.Height);
                // The pale circle remains visible only where the coloured sector does not cover
                // it.
                e.Graphics.FillEllipse(Brushes.AntiqueWhite, area);

                using (var brush = new SolidBrush(Colors.TotalCircleColor))
                {
                    e.Graphics.FillPie(brush, area, 270, 360.0f * (1.0f - ((float)stats.MissingFiles.Count / (float)totalFilesCount)));
                }

                // Splits the 180-pixel square into two 90-pixel bands. The top band shows the file
                // count aligned to its bottom edge. After area.Y moves down by that height, the
                // bottom band shows the language and the missing-file count.
                area.Height /= 2;

                // Total Files;
                var text = totalFilesCount.ToString() + " files";
                using (var font = new Font("Calibri", 15))
                {
#pragma warning disable CS0618 // 型またはメンバーが旧型式です
                    TextRenderer.DrawText(e.Graphics, text, font, area, Color.Black, TextFormatFlags.Bottom | TextFormatFlags.WordBreak | TextFormatFlags.HorizontalCenter);
#pragma warning restore CS0618 // 型またはメンバーが旧型式です
                }
                area.Y += area.Height;

                // Languages;
                text = "in " + Globals.Project.SingleLanguageAnalysisSettings.Languages.First();
                // The missing-files line is added, after a blank line, only when at least one file
                // is missing.
                if (stats.MissingFiles.Count != 0)
                {
                    text += Environment.NewLine + Environment.NewLine + "Missing files: " + stats.MissingFiles.Count.ToString() + " files";
                }
                using (var font = new Font("Calibri", 10))
                {
#pragma warning disable CS0618 // 型またはメンバーが旧型式です
                    TextRenderer.DrawText(e.Graphics, text, font, area, Color.Black, TextFormatFlags.WordBreak | TextFormatFlags.HorizontalCenter);
#pragma warning restore CS0618 // 型またはメンバーが旧型式です
                }
            }
        }

        /// <summary>
        /// Builds the three summary entries: analysis time, total file size and total audio
        /// duration. Each is a name div and a value div inside an area div. The entry keyed
        /// "Analysis duration:" gets CENTER_INFO_AREA_1_DIV and the other two get
        /// CENTER_INFO_AREA_2_DIV, so renaming that label also changes its styling.
        /// </summary>
        private static HTML5Creator.TagElement GetCenterInfoBlock()
        {
            var div = new HTML5Creator.TagElement(HTML5TagKind.Div);
            div.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, "div7"));

            var stats = Globals.Project.SingleLanguageAnalysisReport.Statistics;
            var metaData = new Dictionary<string, string>();
            // The statistics are cast to float or long before formatting, matching what the
            // StringUtils formatters take here.
            metaData.Add("Analysis duration:", StringUtils.SecondsToString((float)stats.DurationAnalysis));
            metaData.Add("Total file size:", StringUtils.BytesToString((long)stats.TotalFileSize));
            metaData.Add("Total audio duration:", StringUtils.SecondsToString((float)stats.TotalAudioDuration));

            // ciad
            foreach (var pair in metaData)
            {
                var ciad = new HTML5Creator.TagElement(HTML5TagKind.Div);

                if (pair.Key == "Analysis duration:")
                {
                    ciad.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, CSSName.Stats.CENTER_INFO_AREA_1_DIV));
                }
                else
                {
                    ciad.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, CSSName.Stats.CENTER_INFO_AREA_2_DIV));
                }

                // cind
                var cind = new HTML5Creator.TagElement(HTML5TagKind.Div);
                cind.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, CSSName.Stats.CENTER_INFO_NAME_DIV));
                cind.Value = pair.Key;
                ciad.Children.Add(cind);

                // civd
                var civd = new HTML5Creator.TagElement(HTML5TagKind.Div);
                civd.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, CSSName.Stats.CENTER_INFO_VALUE_DIV));
                civd.Value = pair.Value;
                ciad.Children.Add(civd);

                div.Children.Add(ciad);
            }

            return div;
        }

        /// <summary>
        /// Builds the "Format" group of bar charts, one per enabled format check, in the order file
        /// type, sample rate, bit depth, channel. It returns null when none is enabled, so the
        /// caller leaves the group out. Each chart pairs an image of each value's share with a
        /// table of raw counts and a Total row.
        /// </summary>
        private static HTML5Creator.TagElement GetFormatBarChartsBlock(string resourceFolderPath)
        {
            // bcg
            var bcg = new HTML5Creator.TagElement(HTML5TagKind.Div);
            bcg.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, CSSName.Stats.BAR_CHART_GROUP_DIV));
            bcg.Children.Add(GetStatsDetailTitle("Format"));

            var set = Globals.Project.SingleLanguageAnalysisSettings.Format;
            if (!set.CheckBitDepth && !set.CheckChannels && !set.CheckFileType && !set.CheckSampleRate)
            {
                return null;
            }

            var stats = Globals.Project.SingleLanguageAnalysisReport.Statistics;

            // Shares are computed against present files only, so missing files are subtracted from
            // the report count. For example, 12 reports with 2 missing give a base of 10.
            var fileCount = Globals.Project.SingleLanguageAnalysisReport.FileReports.Count - stats.MissingFiles.Count;

            if (set.CheckFileType)
            {
                var sourceUints = stats.FileTypes.ToList();
                // Sorts by descending count so the largest category comes first in both the chart
                // and the table. The comparer returns the difference of the two counts cast to
                // int.
                sourceUints.Sort((p1, p2) => (int)(p2.Value - p1.Value));

                var sourceDoubles = new Dictionary<string, double>();
                var sourceUintStrings = new Dictionary<string, string>();
                foreach (var keyPair in sourceUints)
                {
                    // The share is rounded to four decimals, e.g. 7 of 10 files gives 0.7 and 1 of
                    // 3 gives 0.3333.
                    sourceDoubles.Add(keyPair.Key, Math.Round((double)keyPair.Value / (double)fileCount, 4));
                    // The raw count string per key feeds the table shown beside the chart.
                    sourceUintStrings.Add(keyPair.Key, keyPair.Value.ToString());
                }

                // The Total row holds the summed counts, computed as long. It is added after the
                // sorted entries so it comes last in the table.
                sourceUintStrings.Add("Total", sourceUints.Sum(p => (long)p.Value).ToString());

                bcg.Children.Add(GetBarChart("File type", sourceDoubles, resourceFolderPath, sourceUintStrings));
            }

            if (set.CheckSampleRate)
            {
                var sourceUints = stats.SampleRates.ToList();
                sourceUints.Sort((p1, p2) => (int)(p2.Value - p1.Value));

                var sourceDoubles = new Dictionary<string, double>();
                var sourceUintStrings = new Dictionary<string, string>();
                foreach (var keyPair in sourceUints)
                {
                    // Sample-rate keys are rounded to two decimals and formatted with the current
                    // culture, then given a " Hz" suffix, so a key of 44100 gives "44100 Hz".
                    var title = Math.Round((double)keyPair.Key, 2).ToString(CultureInfo.CurrentCulture) + " Hz";
                    sourceDoubles.Add(title, Math.Round((double)keyPair.Value / (double)fileCount, 4));
                    sourceUintStrings.Add(title, keyPair.Value.ToString());
                }

                sourceUintStrings.Add("Total", sourceUints.Sum(p => (long)p.Value).ToString());

                bcg.Children.Add(GetBarChart("Sample rate", sourceDoubles, resourceFolderPath, sourceUintStrings));
            }

            if (set.CheckBitDepth)
            {
                var sourceUints = stats.BitDepths.ToList();

                sourceUints.Sort((p1, p2) => (int)(p2.Value - p1.Value));

                var sourceDoubles = new Dictionary<string, double>();
                var sourceUintStrings = new Dictionary<string, string>();
                foreach (var keyPair in sourceUints)
                {
                    // Bit-depth labels come from the same ToFriendlyString used in the Details
                    // rows.
                    var title = keyPair.Key.ToFriendlyString();
                    sourceDoubles.Add(title, Math.Round((double)keyPair.Value / (double)fileCount, 4));
                    sourceUintStrings.Add(title, keyPair.Value.ToString());
                }

                sourceUintStrings.Add("Total", sourceUints.Sum(p => (long)p.Value).ToString());

                bcg.Children.Add(GetBarChart("Bit depth", sourceDoubles, resourceFolderPath, sourceUintStrings));
            }

            if (set.CheckChannels)
            {
                var sourceUints = stats.Channels.ToList();
                sourceUints.Sort((p1, p2) => (int)(p2.Value - p1.Value));

                var sourceDoubles = new Dictionary<string, double>();
                var sourceUintStrings = new Dictionary<string, string>();
                foreach (var keyPair in sourceUints)
                {
                    var title = AltoReportPanel.GetChannelFriendlyString(keyPair.Key);
                    sourceDoubles.Add(title, Math.Round((double)keyPair.Value / (double)fileCount, 4));
                    sourceUintStrings.Add(title, keyPair.Value.ToString());
                }

                sourceUintStrings.Add("Total", sourceUints.Sum(p => (long)p.Value).ToString());

                // The chart title "Channel" also names the image file, "Channel_BarChart.png".
                bcg.Children.Add(GetBarChart("Channel", sourceDoubles, resourceFolderPath, sourceUintStrings));
            }

            return bcg;
        }

        /// <summary>
        /// Section heading div with the DETAILS_TITLE_DIV class, used here for the "Format"
        /// heading.
        /// </summary>
        private static HTML5Creator.TagElement GetStatsDetailTitle(string text)
        {
            var title = new HTML5Creator.TagElement(HTML5TagKind.Div);
            title.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, CSSName.Stats.DETAILS_TITLE_DIV));
            title.Value = text;
            return title;
        }

        /// <summary>
        /// Produces one chart area: the title div, an img pointing at the PNG rendered by
        /// CreateBarChartImage, and the counts table. The title is reused as the image file name,
        /// so each title yields its own file and a repeated title overwrites the earlier image.
        /// </summary>
        private static HTML5Creator.TagElement GetBarChart(string title, Dictionary<string, double> chartSource, string resourceFolderPath, Dictionary<string, string> tableSource)
        {
            // bca
            var bca = new HTML5Creator.TagElement(HTML5TagKind.Div);
            bca.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, CSSName.Stats.BAR_CHART_AREA_DIV));

            var bct = new HTML5Creator.TagElement(HTML5TagKind.Div);
            bct.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, CSSName.Stats.BAR_CHART_TITLE_DIV));
            bct.Value = title;

            bca.Children.Add(bct);

            // The image is rendered and saved first, so the returned size can be set on the img
            // tag.
            var chartSize = CreateBarChartImage(title, chartSource, resourceFolderPath);

            // bci img
            var img = new HTML5Creator.TagElement(HTML5TagKind.Img);
            img.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, CSSName.Stats.BAR_CHART_IMG));
            // The src is the bare file name, matching where CreateBarChartImage saves the file
            // next to Stats.html.
            img.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Src, title + SUFFIX_BAR_CAHRT_IMAGE));
            img.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Alt, title + "bar chart"));
            img.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Width, chartSize.Width));
            img.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Height, chartSize.Height));

            bca.Children.Add(img);

            // The counts table follows the image inside the same chart area.
            bca.Children.Add(GetBarChartTable(tableSource));

            return bca;
        }

        /// <summary>
        /// Lays out and renders a bar chart. PublishingUtils computes bar rectangles for an
        /// 800-pixel width and returns the canvas, then places label rectangles, then adjusts
        /// canvas, labels and bars together. The bitmap height reaches the lower of the canvas
        /// bottom and any label bottom, so labels pushed below the canvas are not cut off.
        /// </summary>
        private static Size CreateBarChartImage(string title, Dictionary<string, double> chartSource, string resourceFolderPath)
        {
            var ret = Size.Empty;

            var cw = 800;
            var canvas = RectangleF.Empty;

            // canvas is filled by this call and then passed on, so these three layout steps must
            // run in this order.
            var barRects = PublishingUtils.GetSingleAnalysisStatsBarChartRectDictionary(cw, chartSource, out canvas);

            var stringRects = PublishingUtils.GetSingleAnalysisBarChartStringRectDictionary(canvas, chartSource, barRects);

            PublishingUtils.AdjustSingleAnalysisBarChartStringRectangles(ref canvas, ref stringRects, ref barRects);

            var allRects = stringRects.Values.ToList();
            allRects.Add(canvas);
            // For example, a canvas bottom of 300.0 with a label ending at 312.5 gives a maximumY
            // of 312.
            var maximumY = (int)allRects.Max(rect => rect.Bottom);

            using (var renderer = new BarChartRenderer(canvas, chartSource, barRects, stringRects))
            {
                // The +1 keeps the last pixel column and row inside the image because the cast to
                // int truncates: a width of 799.6 becomes 799, plus 1 gives 800.
                renderer.Width = (int)canvas.Width + 1;
                renderer.Height = (int)maximumY + 1;
                // The renderer is sized before Refresh and DrawToBitmap, as the panel is for the
                // pie chart, so it paints at the final size.
                renderer.Refresh();

                using (var bmp = new Bitmap(renderer.Width, renderer.Height))
                {
                    renderer.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));

                    // Saved under the title plus the suffix in resourceFolderPath. The returned
                    // size becomes the img width and height.
                    bmp.Save(resourceFolderPath + Path.DirectorySeparatorChar + title + SUFFIX_BAR_CAHRT_IMAGE);
                    ret = bmp.Size;
                }
            }

            return ret;
        }

        /// <summary>
        /// Writes one row per entry of tableSource in enumeration order, striping by a local
        /// counter so even rows get ROW_1. The "Total" key gets the total class and no text in its
        /// name cell, so only its number shows; a category named "Total" would be treated the same
        /// way.
        /// </summary>
        private static HTML5Creator.TagElement GetBarChartTable(Dictionary<string, string> tableSource)
        {
            // bctb
            var bctb = new HTML5Creator.TagElement(HTML5TagKind.Div);
            bctb.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, CSSName.Stats.BAR_CHART_TABLE_BLOCK_DIV));

            // bct
            var bct = new HTML5Creator.TagElement(HTML5TagKind.Table);
            bct.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, CSSName.Stats.BAR_CAHRT_TABLE));

            var rowCount = 0;
            foreach (var keyPair in tableSource)
            {
                // bcr
                var bcr = new HTML5Creator.TagElement(HTML5TagKind.Tr);
                if (rowCount % 2 == 0)
                {
                    bcr.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, CSSName.Stats.BAR_CHART_TABLE_ROW_1));
                }
                else
                {
                    bcr.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, CSSName.Stats.BAR_CHART_TABLE_ROW_2));
                }

                // bctnc
                var bctnc = new HTML5Creator.TagElement(HTML5TagKind.Td);
                if (keyPair.Key == "Total")
                {
                    bctnc.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, CSSName.Stats.BAR_CHART_TABLE_NAME_TOTAL_CELL));
                }
                else
                {
                    bctnc.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, CSSName.Stats.BAR_CHART_TABLE_NAME_CELL));
                    bctnc.Value = keyPair.Key;
                }
                bcr.Children.Add(bctnc);

                // bctvc
                var bctvc = new HTML5Creator.TagElement(HTML5TagKind.Td);
                bctvc.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, CSSName.Stats.BAR_CHART_TABLE_VALUE_CELL));
                // The value cell holds either a category's count or, on the Total row, the summed
                // count.
                bctvc.Value = keyPair.Value;
                bcr.Children.Add(bctvc);

                bct.Children.Add(bcr);
                rowCount++;
            }

            bctb.Children.Add(bct);

            return bctb;
        }

        /// <summary>
        /// Collects the Level, Timing and Spectral range tables that are enabled. It returns null
        /// when none is, so the Stats page leaves out the whole group.
        /// </summary>
        private static HTML5Creator.TagElement GetRangeTableGroupBlock()
        {
            // rtgb
            var rgtb = new HTML5Creator.TagElement(HTML5TagKind.Div);
            rgtb.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, CSSName.Stats.RANGE_TABLE_GROUP_BLOCK_DIV));

            var levelRangeBlock = GetLevelTableBlock();
            if (levelRangeBlock != null)
            {
                rgtb.Children.Add(levelRangeBlock);
            }

            var timingRangeBlock = GetTimingTableBlock();
            if (timingRangeBlock != null)
            {
                rgtb.Children.Add(timingRangeBlock);
            }

            var spectralRangeBlock = GetSpectralTableBlock();
            if (spectralRangeBlock != null)
            {
                rgtb.Children.Add(spectralRangeBlock);
            }

            // Children stays empty only when all three builders returned null.
            if (rgtb.Children.Count == 0)
            {
                return null;
            }

            return rgtb;
        }

        /// <summary>
        /// The Level table has rows Loudness, Range and Peak for the enabled checks.
        /// PublishingUtils turns each statistic into a (minimum, maximum, average) string triple
        /// that matches the header columns. It returns null when no level check is enabled.
        /// </summary>
        private static HTML5Creator.TagElement GetLevelTableBlock()
        {
            var set = Globals.Project.SingleLanguageAnalysisSettings.Level;
            if (!set.CheckLKFS && !set.CheckLRA && !set.CheckPeak)
            {
                return null;
            }

            var rtb = new HTML5Creator.TagElement(HTML5TagKind.Div);
            rtb.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, CSSName.Stats.RANGE_TABLE_BLOCK_DIV));

            rtb.Children.Add(GetRangeTableHeader("Level"));

            var stats = Globals.Project.SingleLanguageAnalysisReport.Statistics;
            // Keys become the row titles in the value table, so they double as display labels.
            var datas = new Dictionary<string, Tuple<string, string, string>>();
            if (set.CheckLKFS)
            {
                datas.Add("Loudness", PublishingUtils.GetSingleAnalysisLevelTableStringTuple(stats.Loudness));
            }
            if (set.CheckLRA)
            {
                datas.Add("Range", PublishingUtils.GetSingleAnalysisLevelTableStringTuple(stats.LoudnessRange));
            }
            if (set.CheckPeak)
            {
                datas.Add("Peak", PublishingUtils.GetSingleAnalysisLevelTableStringTuple(stats.Peak));
            }

            rtb.Children.Add(GetRangeTable(datas));

            return rtb;
        }

        /// <summary>
        /// The Timing table has rows Duration, Silence in and Silence out, with the same triple
        /// shape. It returns null when no timing check is enabled.
        /// </summary>
        private static HTML5Creator.TagElement GetTimingTableBlock()
        {
            var set = Globals.Project.SingleLanguageAnalysisSettings.Timing;
            if (!set.CheckDuration && !set.CheckPaddingIn && !set.CheckPaddingOut)
            {
                return null;
            }

            var rtb = new HTML5Creator.TagElement(HTML5TagKind.Div);
            rtb.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, CSSName.Stats.RANGE_TABLE_BLOCK_DIV));

            rtb.Children.Add(GetRangeTableHeader("Timing"));

            var stats = Globals.Project.SingleLanguageAnalysisReport.Statistics;
            var datas = new Dictionary<string, Tuple<string, string, string>>();
            if (set.CheckDuration)
            {
                datas.Add("Duration", PublishingUtils.GetSingleAnalysisTimingTableStringTuple(stats.Duration));
            }
            if (set.CheckPaddingIn)
            {
                datas.Add("Silence in", PublishingUtils.GetSingleAnalysisTimingTableStringTuple(stats.SilenceIn));
            }
            if (set.CheckPaddingOut)
            {
                datas.Add("Silence out", PublishingUtils.GetSingleAnalysisTimingTableStringTuple(stats.SilenceOut));
            }

            rtb.Children.Add(GetRangeTable(datas));

            return rtb;
        }

        /// <summary>
        /// The Spectral table has a single Pitch row built from stats.Pitch. It returns null when
        /// the centroid check is off.
        /// </summary>
        private static HTML5Creator.TagElement GetSpectralTableBlock()
        {
            if (!Globals.Project.SingleLanguageAnalysisSettings.Spectral.CheckCentroid)
            {
                return null;
            }

            var rtb = new HTML5Creator.TagElement(HTML5TagKind.Div);
            rtb.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, CSSName.Stats.RANGE_TABLE_BLOCK_DIV));

            rtb.Children.Add(GetRangeTableHeader("Spectral"));

            var stats = Globals.Project.SingleLanguageAnalysisReport.Statistics;
            var datas = new Dictionary<string, Tuple<string, string, string>>();
            datas.Add("Pitch", PublishingUtils.GetSingleAnalysisSpectralTableStringTuple(stats.Pitch));

            rtb.Children.Add(GetRangeTable(datas));

            return rtb;
        }

        /// <summary>
        /// Builds a separate one-row table with the block title followed by the column names
        /// Minimum, Maximum and Average. GetRangeTable puts Item1, Item2 and Item3 in that same
        /// column order, so the two methods must change together.
        /// </summary>
        private static HTML5Creator.TagElement GetRangeTableHeader(string title)
        {
            // rhtt
            var rhtt = new HTML5Creator.TagElement(HTML5TagKind.Table);

            // rhtr
            var rhtr = new HTML5Creator.TagElement(HTML5TagKind.Tr);
            rhtr.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, CSSName.Stats.RANGE_HEADER_TABLE_ROW));

            // Title
            var rhtrtc = new HTML5Creator.TagElement(HTML5TagKind.Td);
            rhtrtc.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, CSSName.Stats.RANGE_HEADER_TABLE_ROW_TITLE_CELL));
            rhtrtc.Value = title;
            rhtr.Children.Add(rhtrtc);

            var rhtrncMinimum = new HTML5Creator.TagElement(HTML5TagKind.Td);
            rhtrncMinimum.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, CSSName.Stats.RANGE_HEADER_TABLE_ROW_NAME_CELL));
            rhtrncMinimum.Value = "Minimum";
            rhtr.Children.Add(rhtrncMinimum);

            var rhtrncMaximum = new HTML5Creator.TagElement(HTML5TagKind.Td);
            rhtrncMaximum.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, CSSName.Stats.RANGE_HEADER_TABLE_ROW_NAME_CELL));
            rhtrncMaximum.Value = "Maximum";
            rhtr.Children.Add(rhtrncMaximum);

            var rhtrncAverage = new HTML5Creator.TagElement(HTML5TagKind.Td);
            rhtrncAverage.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, CSSName.Stats.RANGE_HEADER_TABLE_ROW_NAME_CELL));
            rhtrncAverage.Value = "Average";
            rhtr.Children.Add(rhtrncAverage);

            rhtt.Children.Add(rhtr);

            return rhtt;
        }

        /// <summary>
        /// One row per entry: the key as the row title, then Item1 to Item3 as minimum, maximum and
        /// average.
        /// </summary>
        private static HTML5Creator.TagElement GetRangeTable(Dictionary<string, Tuple<string, string, string>> tableSource)
        {
            // rtvt
            var rtvt = new HTML5Creator.TagElement(HTML5TagKind.Table);
            rtvt.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, CSSName.Stats.RANGE_TABLE_VALUE_TABLE));

            foreach (var datas in tableSource)
            {
                // rtvtr
                var rtvtr = new HTML5Creator.TagElement(HTML5TagKind.Tr);

                // The stripe is taken from the number of rows already added, so the first row is
                // even and gets ROW_1.
                if (rtvt.Children.Count % 2 == 0)
                {
                    rtvtr.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, CSSName.Stats.RANGE_TABLE_VALUE_TABLE_ROW_1));
                }
                else
                {
                    rtvtr.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, CSSName.Stats.RANGE_TABLE_VALUE_TABLE_ROW_2));
                }

                // rtvtrtc Title
                var rtvtrtc = new HTML5Creator.TagElement(HTML5TagKind.Td);
                rtvtrtc.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, CSSName.Stats.RANGE_TABLE_VALUE_TABLE_ROW_TITLE_CELL));
                rtvtrtc.Value = datas.Key;
                rtvtr.Children.Add(rtvtrtc);

                // rtvtrvc Minimum
                var rtvtrvcMinimum = new HTML5Creator.TagElement(HTML5TagKind.Td);
                rtvtrvcMinimum.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, CSSName.Stats.RANGE_TABLE_VALUE_TABLE_ROW_VALUE_CELL));
                rtvtrvcMinimum.Value = datas.Value.Item1;
                rtvtr.Children.Add(rtvtrvcMinimum);

                // rtvtrvc Maximum
                var rtvtrvcMaximum = new HTML5Creator.TagElement(HTML5TagKind.Td);
                rtvtrvcMaximum.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, CSSName.Stats.RANGE_TABLE_VALUE_TABLE_ROW_VALUE_CELL));
                rtvtrvcMaximum.Value = datas.Value.Item2;
                rtvtr.Children.Add(rtvtrvcMaximum);

                // rtvtrvc Average
                var rtvtrvcAverage = new HTML5Creator.TagElement(HTML5TagKind.Td);
                rtvtrvcAverage.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, CSSName.Stats.RANGE_TABLE_VALUE_TABLE_ROW_VALUE_CELL));
                rtvtrvcAverage.Value = datas.Value.Item3;
                rtvtr.Children.Add(rtvtrvcAverage);

                rtvt.Children.Add(rtvtr);
            }

            return rtvt;
        }

        #endregion
    }
}
