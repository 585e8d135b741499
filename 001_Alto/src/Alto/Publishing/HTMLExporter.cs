/*
 * Writes a report as three HTML pages and a style sheet, reporting progress at 0, 33, 66 and 100
 * percent through the UpdateProgressForm event. Each Export overload first calls
 * PrepareResourceFolder, which creates the folder and writes the style sheet. The overload then
 * writes the header, details and statistics pages, checking for an abort after the first two. The
 * comparative overload builds its pages here from the report's language reports and statistics.
 * The single-language overload hands every page to SingleLanguageAnalysisReportHTMLCreator. Both
 * overloads store the progress form in m_form for IsAborted, and they finish by opening the header
 * page unless running from the command line.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using Alto.Data;

namespace Alto.Publishing
{
    /// <summary>
    /// Writes a report as HTML: the header page at the chosen path, and the details page, the
    /// statistics page, the style sheet and the pictures in a folder beside it named after the
    /// page ("Report.html" gets "Report_files").
    /// </summary>
    public class HTMLExporter : ExporterBase
    {
        /// <summary>
        /// Base name only: the pages link to it as "style.css", and CreateFile receives the bare
        /// name.
        /// </summary>
        private const string CSS_FILE_NAME = "style";
        /// <summary>
        /// Appended to the page's file name without its extension. For example, "Report" gives the
        /// folder "Report_files".
        /// </summary>
        private const string RESOURCE_FOLDER_SUFFIX = "_files";

        /// <summary>
        /// Handlers are kept in the base class field m_updateProgressForm, which UpdateProgress
        /// invokes.
        /// </summary>
        public override event UpdateProgressFormEventHandler UpdateProgressForm
        {
            add { m_updateProgressForm += value; }
            remove { m_updateProgressForm -= value; }
        }

        public override void Export(string path, AnalysisReport report, ProgressForm form, List<string> includeReports)
        {
            // Stored per call so that IsAborted can check the form between pages.
            m_form = form;
            string folderName, folderPath;
            // Runs before any page is written, so the folder exists when the details and
            // statistics pages are created inside it.
            PrepareResourceFolder(path, out folderName, out folderPath);
            string cssFileName = CSS_FILE_NAME + ".css";

            UpdateProgress("Adding header page", 0);
            // The header page sits beside the folder, so its style sheet path includes the folder
            // name, for example "Report_files\style.css" with the Windows separator.
            var header = NewPage(path, folderName + Path.DirectorySeparatorChar + cssFileName);
            var body = PublishingHTMLUtils.GetLayoutDivTag();
            body.Children.Add(PublishingHTMLUtils.GetHeaderImgTag(folderPath, folderName));
            body.Children.Add(GetHeaderSettingsList(report, includeReports));
            header.Body.Children.Add(body);
            // The header page's footer links to its own file name and reaches the two other pages
            // through the folder name.
            header.Body.Children.Add(PublishingHTMLUtils.GetFooterTag(Path.GetFileName(path),
                folderName + Path.DirectorySeparatorChar + HTMLConstantData.NAME_DETAILS_PAGE, folderName + Path.DirectorySeparatorChar + HTMLConstantData.NAME_STATS_PAGE));
            header.Create(path);
            // An abort at this point leaves only the header page and the style sheet written, and
            // no page is opened.
            if (IsAborted())
                return;

            UpdateProgress("Adding details page", 33);
            // This page is written inside the folder next to the style sheet, so the sheet is
            // referenced by its bare name.
            var details = NewPage(path, cssFileName);
            details.Body.Children.Add(GetFooterTag(path));
            body = PublishingHTMLUtils.GetLayoutDivTag();
            body.Children.Add(GetDetailsTable(report));
            details.Body.Children.Add(body);
            details.Create(folderPath + Path.DirectorySeparatorChar + HTMLConstantData.NAME_DETAILS_PAGE);
            if (IsAborted())
                return;

            UpdateProgress("Adding statistics page", 66);
            var stats = NewPage(path, cssFileName);
            stats.Body.Children.Add(GetFooterTag(path));
            body = PublishingHTMLUtils.GetLayoutDivTag();
            // One block per statistics entry, in the order that GetStatsDataList returns them.
            foreach (var data in PublishingUtils.GetStatsDataList(report.Statistics))
            {
                body.Children.Add(GetStatsBlock(data));
            }
            stats.Body.Children.Add(body);
            stats.Create(folderPath + Path.DirectorySeparatorChar + HTMLConstantData.NAME_STATS_PAGE);

            // There is no abort check after the statistics page, because all three pages are
            // already written.
            UpdateProgress("Added statistics page", 100);
            OpenPage(path);
        }

        public override void Export(string path, SingleLanguageAnalysisReport report, ProgressForm form, List<string> includeReports)
        {
            m_form = form;
            string folderName, folderPath;
            PrepareResourceFolder(path, out folderName, out folderPath);
            string cssFileName = CSS_FILE_NAME + ".css";

            UpdateProgress("Adding header page", 0);
            // Receives the same paths and style sheet name as the comparative pages, so both
            // report kinds lay out their files the same way.
            SingleLanguageAnalysisReportHTMLCreator.CreateHeaderPage(path, folderPath, folderName, cssFileName, includeReports);
            if (IsAborted())
                return;

            UpdateProgress("Adding details page", 33);
            SingleLanguageAnalysisReportHTMLCreator.CreateDetailsPage(path, folderPath, folderName, cssFileName, includeReports);
            if (IsAborted())
                return;

            UpdateProgress("Adding statistics page", 66);
            SingleLanguageAnalysisReportHTMLCreator.CreateStatisticsPage(path, folderPath, folderName, cssFileName);

            UpdateProgress("Added statistics page", 100);
            OpenPage(path);
        }

        /// <summary>
        /// FromCommandLine is checked first, so m_form is never read on the command-line path.
        /// </summary>
        private bool IsAborted()
        {
            return !Globals.FromCommandLine && m_form.Aborted;
        }

        private void UpdateProgress(string text, ushort percentage)
        {
            // With no handler attached, progress is simply dropped.
            if (m_updateProgressForm != null)
            {
                m_updateProgressForm(new string[] { text }, percentage);
            }
        }

        /// <summary>
        /// Creates the resource folder beside the page and writes the style sheet into it.
        /// </summary>
        private static void PrepareResourceFolder(string path, out string folderName, out string folderPath)
        {
            // For example, "C:\Out\Report.html" gives folderName "Report_files" and folderPath
            // "C:\Out\Report_files". GetFullPath lets a bare relative name such as "Report.html"
            // still yield a directory.
            folderName = Path.GetFileNameWithoutExtension(path) + RESOURCE_FOLDER_SUFFIX;
            folderPath = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(path)), folderName);
            // CreateDirectory does nothing when the folder already exists, so exporting twice to
            // the same path reuses the folder and rewrites the style sheet.
            Directory.CreateDirectory(folderPath);

            var css = new CSSCreator();
            PublishingHTMLUtils.AddMinimumNecessaryElementToCSS(ref css);
            css.CreateFile(folderPath + Path.DirectorySeparatorChar, CSS_FILE_NAME);
        }

        private static void OpenPage(string path)
        {
            if (!Globals.FromCommandLine)
            {
                Process.Start(path);
            }
        }

        private static HTML5Creator NewPage(string path, string cssRelPath)
        {
            var creator = new HTML5Creator();
            // Marks each page as English.
            creator.AddAttributeToHTMLElement(HTML5TagAttributeKind.Lang, HTML5LanguageAttributeValue.en.ToFriendlyString());
            // The page title is the header page's name without its extension, so all three pages
            // of one export share one title.
            PublishingHTMLUtils.AddMinimumNecessaryTagsToHeaderTag(ref creator, Path.GetFileNameWithoutExtension(path), cssRelPath);
            return creator;
        }

        /// <summary>
        /// Footer of the pages inside the resource folder, whose header page is one level up.
        /// </summary>
        private static HTML5Creator.TagElement GetFooterTag(string path)
        {
            // For example, the path "C:\Out\Report.html" gives "..\Report.html" for the header
            // link. The details and statistics pages are siblings in the folder and are linked by
            // name alone.
            return PublishingHTMLUtils.GetFooterTag(".." + Path.DirectorySeparatorChar + Path.GetFileName(path), HTMLConstantData.NAME_DETAILS_PAGE, HTMLConstantData.NAME_STATS_PAGE);
        }

        private static HTML5Creator.TagElement GetHeaderSettingsList(AnalysisReport report, List<string> includeReports)
        {
            var list = PublishingHTMLUtils.GetHeaderSettingListTag();
            // The reference language is taken from the project, not the report. Any language key
            // equal to it is left out of the localized list, and the rest are joined with " , ".
            string reference = Globals.Project.SourceProject.ReferenceLanguage;
            PublishingHTMLUtils.AddHeaderSettingsListParagraph(ref list, PublishingExcelUtils.STR_HEADER_REFERENCE_LANGUAGE, reference);
            PublishingHTMLUtils.AddHeaderSettingsListParagraph(ref list, PublishingExcelUtils.STR_HEADER_LOCALIZED_LANGUAGES,
                string.Join(" , ", report.LanguageReports.Keys.Where(l => l != reference)));

            list.Children.Add(PublishingHTMLUtils.GetHeaderSettingListNormalItemTag(PublishingExcelUtils.STR_HEADER_ANALYSIS_SETTINGS, true));
            foreach (var setting in PublishingUtils.GetAnalysisSettingTextListForComparative(includeReports))
            {
                // Setting texts that are blank or whitespace-only become separators instead of
                // items.
                list.Children.Add(setting.Trim() != string.Empty
                    ? PublishingHTMLUtils.GetHeaderSettingListNormalItemTag(setting, false)
                    : PublishingHTMLUtils.GetHeaderSettingListSeparator(false));
            }
            return list;
        }

        /// <summary>
        /// One name row per language, then a row per finding: file, check and what differs from
        /// the reference language.
        /// </summary>
        private static HTML5Creator.TagElement GetDetailsTable(AnalysisReport report)
        {
            // There are three columns per finding row (file, check, text), and the language name
            // cell spans all of them.
            const int colSpan = 3;
            var table = new HTML5Creator.TagElement(HTML5TagKind.Table);
            table.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, HTMLConstantData.CSS.Details.TABLE));

            foreach (var language in report.LanguageReports)
            {
                var nameRow = new HTML5Creator.TagElement(HTML5TagKind.Tr);
                var nameCell = new HTML5Creator.TagElement(HTML5TagKind.Td);
                nameCell.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, HTMLConstantData.CSS.Details.LANGUAGE_NAME_TD));
                nameCell.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Colspan, colSpan));
                nameCell.Value = language.Key;
                nameRow.Children.Add(nameCell);
                table.Children.Add(nameRow);

                List<DetailFilesData> files = null;
                List<DetailFormatData> formats = null;
                List<DetailLevelData> levels = null;
                List<DetailTimingData> timings = null;
                List<DetailSpectralData> spectrals = null;
                List<DetailNoErrorData> noErrors = null;
                // Splits the language's file reports into one list per finding kind. As a result,
                // rows are grouped by kind (files, format, level, timing, spectral, no errors)
                // rather than by file.
                PublishingUtils.GetDetailDetaLists(language.Value.FileReports, ref files, ref formats, ref levels, ref timings, ref spectrals, ref noErrors);

                foreach (var d in files)
                    AddDetailsRow(table, d, "Files", d.IsMissing ? "Missing" : d.IsExtra ? "Extra" : string.Empty);
                foreach (var d in formats)
                    AddDetailsRow(table, d, "Format", Join(
                        d.WrongFileType ? "File type: " + d.RefFileType + " / " + d.LocFileType : null,
                        d.WrongSampleRate ? "Sample rate: " + d.RefSampleRate + " / " + d.LocSampleRate + " Hz" : null,
                        d.WrongBitDepth ? "Bit depth: " + d.RefBitDepth.ToFriendlyString() + " / " + d.LocBitDepth.ToFriendlyString() : null,
                        d.WrongChannel ? "Channels: " + d.RefChannel + " / " + d.LocChannel : null));
                foreach (var d in levels)
                    AddDetailsRow(table, d, "Level", Join(
                        d.BadAverage ? "Loudness: " + Round(d.RefAverage) + " / " + Round(d.LocAverage) + " (" + Round(d.AverageVariation) + " LU)" : null,
                        d.BadPeak ? "Peak: " + Round(d.RefPeak) + " / " + Round(d.LocPeak) + " (" + Round(d.PeackVariation) + " dBTP)" : null,
                        d.BadRange ? "Range: " + Round(d.RefRange) + " / " + Round(d.LocRange) + " (" + Round(d.RangeVariation) + " LU)" : null));
                foreach (var d in timings)
                    AddDetailsRow(table, d, "Timing", Join(
                        d.BadDuration ? "Duration: " + StringUtils.SecondsToString(d.RefDuration) + " / " + StringUtils.SecondsToString(d.LocDuration) + " (" + d.DurationVariation + ")" : null,
                        d.BadPaddingIn ? "Silence in: " + StringUtils.SecondsToString(d.RefPaddingIn) + " / " + StringUtils.SecondsToString(d.LocPaddingIn) + " (" + d.PaddingInVariation + ")" : null,
                        d.BadPaddingOut ? "Silence out: " + StringUtils.SecondsToString(d.RefPaddingOut) + " / " + StringUtils.SecondsToString(d.LocPaddingOut) + " (" + d.PaddingOutVariation + ")" : null));
                foreach (var d in spectrals)
                    AddDetailsRow(table, d, "Spectral", "Pitch: " + Round(d.RefCentroid) + " / " + Round(d.LocCentroid) + " Hz (" + Round(d.CentroidVariation) + ")");
                foreach (var d in noErrors)
                    AddDetailsRow(table, d, "No errors", string.Empty);

                // An empty row separates one language's block from the next.
                table.Children.Add(PublishingHTMLUtils.GetDetailsTableEmptyRow(colSpan));
            }
            return table;
        }

        private static string Round(float value)
        {
            // Rounds to one decimal; the separator follows the current culture, for example "2.1"
            // or "2,1".
            return Math.Round(value, 1).ToString(CultureInfo.CurrentCulture);
        }

        private static string Join(params string[] parts)
        {
            // Nulls are dropped but empty strings are kept. When every part is null, the result is
            // an empty string.
            return string.Join(", ", parts.Where(p => p != null));
        }

        /// <summary>
        /// The file cell links to the file, relative to the details page as the single-language
        /// report does.
        /// </summary>
        private static void AddDetailsRow(HTML5Creator.TagElement table, DetailData data, string check, string text)
        {
            var row = new HTML5Creator.TagElement(HTML5TagKind.Tr);

            var fileCell = new HTML5Creator.TagElement(HTML5TagKind.Td);
            var link = new HTML5Creator.TagElement(HTML5TagKind.A);
            // The link text and the href are both the file name exactly as stored.
            link.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Href, data.FileName));
            link.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, HTMLConstantData.CSS.Details.FilePath.LINK));
            link.Value = data.FileName;
            fileCell.Children.Add(link);
            row.Children.Add(fileCell);

            foreach (var value in new[] { check, text })
            {
                var cell = new HTML5Creator.TagElement(HTML5TagKind.Td);
                cell.Value = value;
                row.Children.Add(cell);
            }
            table.Children.Add(row);
        }

        /// <summary>
        /// A block per statistics entry: its title, then the error count of every item of every
        /// category.
        /// </summary>
        private static HTML5Creator.TagElement GetStatsBlock(StatsData data)
        {
            var block = PublishingHTMLUtils.GetStatsBlock();
            var localized = data as LocalizedStatsData;
            // An entry that is not LocalizedStatsData is titled "Total" and given no percentage. A
            // localized entry shows its percentage rounded to two decimals.
            block.Children.Add(PublishingHTMLUtils.GetStatsBlockTitle(localized != null ? localized.LanguageName : "Total",
                localized != null ? Math.Round(localized.ErrorPercentagToAllLanguages, 2).ToString(CultureInfo.CurrentCulture) : null));

            var table = new HTML5Creator.TagElement(HTML5TagKind.Table);
            table.Attributes.Add(new HTML5Creator.TagAttribute(HTML5TagAttributeKind.Class, HTMLConstantData.CSS.Details.TABLE));
            // Each row holds category name, item name and count. The table reuses the details
            // table's CSS class.
            foreach (var category in data.TableData)
            {
                foreach (var item in category.Value)
                {
                    var row = new HTML5Creator.TagElement(HTML5TagKind.Tr);
                    foreach (var value in new[] { category.Key, item.Key, item.Value.ToString() })
                    {
                        var cell = new HTML5Creator.TagElement(HTML5TagKind.Td);
                        cell.Value = value;
                        row.Children.Add(cell);
                    }
                    table.Children.Add(row);
                }
            }
            block.Children.Add(table);
            return block;
        }
    }
}
