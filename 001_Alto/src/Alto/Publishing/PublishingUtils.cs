/*
 * Turns analysis results and project settings into the data a report needs: detail tables,
 * statistics rows, settings text, error totals, bar-chart geometry and formatted table cells.
 * Everything reads shared state from Globals.Project, mainly ComparativeAnalysisSettings,
 * SingleLanguageAnalysisSettings, AnalysisReport and SourceProject, so those must be loaded before
 * any call. The detail builders and GetNoDupricationErrorNum apply the same per-check rule,
 * counting an error only when its check is enabled and the file's matching flag is set. For the
 * single-language bar chart the calls run in order: GetSingleAnalysisStatsBarChartRectDictionary
 * lays out the blocks, GetSingleAnalysisBarChartStringRectDictionary centres a label on each
 * block, and AdjustSingleAnalysisBarChartStringRectangles moves labels that are too wide for their
 * block.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Alto.Data;

namespace Alto.Publishing {
    public static class PublishingUtils {
        /// <summary>
        /// Sorts every LocalizedFileReport into the detail lists for the categories where it fails
        /// an enabled check. One file can appear in several lists, for example both the level and
        /// timing lists. Only a file that fails no enabled check goes to noErrorDataList. Reports
        /// that are not LocalizedFileReport are skipped and appear in no list at all.
        /// </summary>
        public static void GetDetailDetaLists(Dictionary<string, FileReport> fileReports, ref List<DetailFilesData> filesDataList,
                                  ref List<DetailFormatData> formatDataList,
                                  ref List<DetailLevelData> levelDataList,
                                  ref List<DetailTimingData> timingDataList,
                                  ref List<DetailSpectralData> spectralDataList,
                                  ref List<DetailNoErrorData> noErrorDataList) {

            // Every list is replaced with a new instance, so whatever the caller passed in is
            // never modified and never has entries appended to it.
            filesDataList = new List<DetailFilesData>();
            formatDataList = new List<DetailFormatData>();
            levelDataList = new List<DetailLevelData>();
            timingDataList = new List<DetailTimingData>();
            spectralDataList = new List<DetailSpectralData>();
            noErrorDataList = new List<DetailNoErrorData>();
            var analysisSettings = Globals.Project.ComparativeAnalysisSettings;
            var filesSettings = analysisSettings.Files;
            var formatSettings = analysisSettings.Format;
            var levelSettings = analysisSettings.Level;
            var timingSettings = analysisSettings.Timing;
            var spectralSettings = analysisSettings.Spectral;
            foreach (KeyValuePair<string, FileReport> pair in fileReports) {
                //如果fileReport不是localizedFileReport，则说明不是需要的对象，直接忽略
                LocalizedFileReport currentFileReport = pair.Value as LocalizedFileReport;
                if (currentFileReport != null) {
                    FileReport refFileReport = null;
                    if (currentFileReport.ReferenceFile != null) {
                        // The reference report is looked up by ReferenceFile in the reference
                        // language's FileReports; the dictionary indexer throws if that key is
                        // absent. With no ReferenceFile, refFileReport stays null and the detail
                        // rows below are built with null.
                        refFileReport = Globals.Project.AnalysisReport.LanguageReports[Globals.Project.SourceProject.ReferenceLanguage].FileReports[currentFileReport.ReferenceFile];
                    }
                    // Set by each category that adds a row, so the file counts as error-free only
                    // when none of the five checks below matched.
                    bool addNoErrorData = false;
                    //files
                    if (filesSettings.CheckExtraFiles && currentFileReport.Extra ||
                        filesSettings.CheckMissingFiles && currentFileReport.Missing)
                    {
                        // The row records both flags, so a file that is both extra and missing
                        // shows both, although it is added only once.
                        filesDataList.Add(new DetailFilesData(pair.Key, currentFileReport.Extra, currentFileReport.Missing));
                        addNoErrorData = true;
                    }
                    //details
                    //format
                    if (formatSettings.CheckBitDepth && currentFileReport.WrongBitDepth ||
                        formatSettings.CheckChannels && currentFileReport.WrongChannels ||
                        formatSettings.CheckFileType && currentFileReport.WrongFileType ||
                        formatSettings.CheckSampleRate && currentFileReport.WrongSampleRate)
                    {
                        // Any single enabled format mismatch is enough, for example
                        // CheckSampleRate with WrongSampleRate alone; the row carries both reports
                        // so the values can be compared.
                        formatDataList.Add(new DetailFormatData(pair.Key, refFileReport, currentFileReport));
                        addNoErrorData = true;
                    }
                    //level
                    if (levelSettings.CheckPeak && currentFileReport.BadLevelPeak ||
                        levelSettings.CheckLKFS && currentFileReport.BadLevelAverage ||
                        levelSettings.CheckLRA && currentFileReport.BadLevelRange) {
                        levelDataList.Add(new DetailLevelData(pair.Key, refFileReport, currentFileReport));
                        addNoErrorData = true;
                    }
                    //timing
                    if (timingSettings.CheckDuration && currentFileReport.BadDuration ||
                        timingSettings.CheckPaddingIn && currentFileReport.BadPaddingInDuration ||
                        timingSettings.CheckPaddingOut && currentFileReport.BadPaddingOutDuration) {
                        timingDataList.Add(new DetailTimingData(pair.Key, refFileReport, currentFileReport));
                        addNoErrorData = true;
                    }
                    //spectral
                    if (spectralSettings.CheckCentroid && currentFileReport.BadCentroid)
                    {
                        spectralDataList.Add(new DetailSpectralData(pair.Key, refFileReport, currentFileReport));
                        addNoErrorData = true;
                    }
                    //其他文件
                    if (!addNoErrorData) {
                        // Keyed by the same dictionary key as the other rows, which lets the
                        // report list passing files beside failing ones.
                        noErrorDataList.Add(new DetailNoErrorData(pair.Key));
                    }
                }
            }
        }

        //HTML用：专门用来生成filesdata的list
        public static void GetDetailDataLists(Dictionary<string, FileReport> fileReports, ref List<DetailFilesData> filesDataList)
        {

            // Unlike GetDetailDetaLists, this ignores the analysis settings and every report type:
            // any report with Missing set is listed as missing and not extra.
            filesDataList = new List<DetailFilesData>();
            foreach (KeyValuePair<string, FileReport> pair in fileReports)
            {
                if (pair.Value.Missing) {
                    filesDataList.Add(new DetailFilesData(pair.Key, false, true));
                }
            }
        }

        //统计表格
        public static List<StatsData> GetStatsDataList(ReportStatistics stats) {
            // The total row always comes first, followed by one row per language in the
            // enumeration order of m_errorPerLanguage; with no languages the list holds only the
            // total row.
            List<StatsData> result = new List<StatsData>();
            //total
            TotalStatsData totalStats = new TotalStatsData(stats);
            result.Add(totalStats);
            //Localized
            foreach (var pair in stats.m_errorPerLanguage) {
                // Each language row receives the total's NoDuplicationErrorNum, so every row is
                // built against the same overall figure.
                LocalizedStatsData localizedStats = new LocalizedStatsData(pair.Value, totalStats.NoDuplicationErrorNum);
                result.Add(localizedStats);
            }
            return result;
        }

        //获取客户要的analysis settingt表格文本
        public static List<string> GetAnalysisSettingTextListForComparative(List<string> includeReports)
        {
            // Builds settings lines in a fixed section order: Files, Format, Level, Timing,
            // Spectral. A section is emitted only when its name is in includeReports, matched
            // exactly and case-sensitively by List.Contains, and at least one of its checks is on.
            // Each emitted section ends with a " " entry that works as a blank separator row.
            List<string> result = new List<string>();
            var analysisSettings = Globals.Project.ComparativeAnalysisSettings;
            //获取file settings
            if (includeReports.Contains("Files"))
            {
                var filesSettings = analysisSettings.Files;
                // The outer test stops a section whose checks are all off from adding a lone " "
                // separator.
                if (filesSettings.CheckExtraFiles || filesSettings.CheckMissingFiles) {
                    if (filesSettings.CheckMissingFiles) {
                        result.Add("Missing files");
                    }
                    if (filesSettings.CheckExtraFiles) {
                        result.Add("Extra files");
                    }
                    result.Add(" ");
                }
                
            }
            //format
            if (includeReports.Contains("Format")) {
                var formatSettings = analysisSettings.Format;
                if (formatSettings.CheckBitDepth || formatSettings.CheckChannels || formatSettings.CheckFileType || formatSettings.CheckSampleRate) {
                    // Lines appear in this fixed order (file type, bit depth, channels, sample
                    // rate), whatever order the checks were set in.
                    if (formatSettings.CheckFileType) {
                        result.Add("File type");
                    }
                    if (formatSettings.CheckBitDepth) {
                        result.Add("Bit depth");
                    }
                    if (formatSettings.CheckChannels) {
                        result.Add("Channels");
                    }
                    if (formatSettings.CheckSampleRate) {
                        result.Add("Sample rate");
                    }
                    result.Add(" ");
                }
                
            }
            //level        
            if (includeReports.Contains("Level")) {
                var levelSettings = analysisSettings.Level;
                if (levelSettings.CheckPeak || levelSettings.CheckLKFS || levelSettings.CheckLRA) {
                    if (levelSettings.CheckLKFS) {
                        // Example: LKFSVariation 1.5 gives "Loudness - Variation: 1.5 LUFS/LKFS".
                        // Numbers use the current culture's ToString format.
                        string str = "Loudness - Variation: " + levelSettings.LKFSVariation.ToString() + " LUFS/LKFS";
                        result.Add(str);
                    }
                    if (levelSettings.CheckLRA) {
                        string str = "Range - Variation: " + levelSettings.LRAVariation.ToString() + " LUFS/LKFS";
                        result.Add(str);
                    }
                    if (levelSettings.CheckPeak) {
                        string str = "Peak - Variation: " + levelSettings.PeakVariation.ToString() + " dBTB";
                        result.Add(str);
                    }
                    result.Add(" ");
                }
                
            }
            //timing
            if (includeReports.Contains("Timing")) {
                var timingSettings = analysisSettings.Timing;
                if (timingSettings.CheckDuration || timingSettings.CheckPaddingIn || timingSettings.CheckPaddingOut) {
                    if (timingSettings.CheckDuration) {
                        string str = "Duration - ";
                        // Any mode other than Absolute is reported as relative. Example: relative
                        // with DurationVariationRelative 10 gives "Duration - Mode: Relative,
                        // Variation: 10 %".
                        if (timingSettings.DurationMode == AnalysisSettings.VariationMode.Absolute) {
                            str += "Mode: Absolute, ";
                            str += "Variation: " + timingSettings.DurationVariationAbsolute.ToString() + " seconds";
                        }
                        else {
                            str += "Mode: Relative, ";
                            str += "Variation: " + timingSettings.DurationVariationRelative.ToString() + " %";
                        }
                        result.Add(str);
                    }
                    if (timingSettings.CheckPaddingIn) {
                        string str = "Silence in - ";
                        if (timingSettings.PaddingInMode == AnalysisSettings.VariationMode.Absolute) {
                            str += "Mode: Absolute, ";
                            str += "Variation: " + timingSettings.PaddingInVariationAbsolute.ToString() + " seconds";
                        }
                        else {
                            str += "Mode: Relative, ";
                            str += "Variation: " + timingSettings.PaddingInVariationRelative.ToString() + " %";
                        }
                        result.Add(str);
                    }
                    if (timingSettings.CheckPaddingOut) {
                        string str = "Silence out - ";
                        if (timingSettings.PaddingOutMode == AnalysisSettings.VariationMode.Absolute) {
                            str += "Mode: Absolute, ";
                            str += "Variation: " + timingSettings.PaddingOutVariationAbsolute.ToString() + " seconds";
                        }
                        else {
                            str += "Mode: Relative, ";
                            str += "Variation: " + timingSettings.PaddingOutVariationRelative.ToString() + " %";
                        }
                        result.Add(str);
                    }
                    // The shared silence threshold is written only once, even when both padding
                    // checks are on, and it follows the padding lines.
                    if (timingSettings.CheckPaddingIn || timingSettings.CheckPaddingOut) {
                        string str = "Silence threshold: " + timingSettings.PaddingThreshold.ToString() + " dB";
                        result.Add(str);
                    }
                    result.Add(" ");
                }
            }
            //spectral
            if (includeReports.Contains("Spectral"))
            {
                var spectralSettings = analysisSettings.Spectral;
                if (spectralSettings.CheckCentroid)
                {
                    // Example: CentroidVariation 200 gives "Pitch - Variation: 200 Hz" followed by
                    // the separator entry.
                    string str = "Pitch - Variation: " + spectralSettings.CentroidVariation.ToString() + " Hz";
                    result.Add(str);
                    result.Add(" ");
                }
            }
            return result;
        }

        /// <summary>
        /// Same section order and " " separators as the comparative version, but it reads
        /// SingleLanguageAnalysisSettings, has no Files section, and lists only check names without
        /// variation values. The padding threshold is the only number it reports.
        /// </summary>
        public static List<string> GetAnalysisSettingTextListForSingleLanguag(List<string> includeReports)
        {
            List<string> result = new List<string>();
            var analysisSettings = Globals.Project.SingleLanguageAnalysisSettings;
            //format
            if (includeReports.Contains("Format"))
            {
                var formatSettings = analysisSettings.Format;
                if (formatSettings.CheckBitDepth || formatSettings.CheckChannels || formatSettings.CheckFileType || formatSettings.CheckSampleRate)
                {
                    if (formatSettings.CheckFileType)
                    {
                        result.Add("File type");
                    }
                    if (formatSettings.CheckBitDepth)
                    {
                        result.Add("Bit depth");
                    }
                    if (formatSettings.CheckChannels)
                    {
                        result.Add("Channels");
                    }
                    if (formatSettings.CheckSampleRate)
                    {
                        result.Add("Sample rate");
                    }
                    result.Add(" ");
                }

            }
            //level        
            if (includeReports.Contains("Level"))
            {
                var levelSettings = analysisSettings.Level;
                // Lines follow the order loudness, range, peak, matching the comparative text.
                if (levelSettings.CheckLKFS || levelSettings.CheckLRA || levelSettings.CheckPeak)
                {
                    if (levelSettings.CheckLKFS)
                    {
                        result.Add("Loudness");
                    }
                    if (levelSettings.CheckLRA)
                    {
                        result.Add("Range");
                    }
                    if (levelSettings.CheckPeak)
                    {
                        result.Add("Peak");
                    }
                    result.Add(" ");
                }

            }
            //timing
            if (includeReports.Contains("Timing"))
            {
                var timingSettings = analysisSettings.Timing;
                if (timingSettings.CheckDuration || timingSettings.CheckPaddingIn || timingSettings.CheckPaddingOut)
                {
                    if (timingSettings.CheckDuration)
                    {
                        result.Add("Duration");
                    }
                    if (timingSettings.CheckPaddingIn)
                    {
                        result.Add("Silence in");
                    }
                    if (timingSettings.CheckPaddingOut)
                    {
                        result.Add("Silence out");
                    }
                    // As in the comparative version, the threshold line is added once when either
                    // padding check is on.
                    if (timingSettings.CheckPaddingIn || timingSettings.CheckPaddingOut)
                    {
                        string str = "Silence threshold: " + timingSettings.PaddingThreshold.ToString() + " dB";
                        result.Add(str);
                    }
                    result.Add(" ");
                }
            }
            //spectral
            if (includeReports.Contains("Spectral"))
            {
                var spectralSettings = analysisSettings.Spectral;
                if (spectralSettings.CheckCentroid)
                {
                    result.Add("Pitch");
                    result.Add(" ");
                }
            }
            return result;
        }

        //报告打印用：获取所有可用error的个数
        public static void GetAvailableErrorNum(ErrorStatistics stats, ref float filesErrorNum, ref float formatErrorNum, ref float levelErrorNum, ref float timingErrorNum, ref float spectralErrorNum) {
            // With null stats the counters are left untouched. Otherwise each enabled check adds
            // its count to the matching counter, so callers must set the counters first and can
            // sum several statistics objects by calling repeatedly. Example: extra 2 and missing 3
            // with both file checks on add 5 to filesErrorNum.
            if (stats == null) {
                return;
            }
            var analysisSettings = Globals.Project.ComparativeAnalysisSettings;
            var filesSettings = analysisSettings.Files;
            var formatSettings = analysisSettings.Format;
            var levelSettings = analysisSettings.Level;
            var timingSettings = analysisSettings.Timing;
            var spectralSettings = analysisSettings.Spectral;
            // Each ErrorStatistics field is added only when its comparative check is enabled, the
            // same gating the detail lists use.
            if (filesSettings.CheckExtraFiles) {
                filesErrorNum += stats.ErrorExtraFiles;
            }
            if (filesSettings.CheckMissingFiles) {
                filesErrorNum += stats.ErrorMissingFiles;
            }
            if (formatSettings.CheckBitDepth) {
                formatErrorNum += stats.ErrorBitDepth;
            }
            if (formatSettings.CheckChannels) {
                formatErrorNum += stats.ErrorChannels;
            }
            if (formatSettings.CheckFileType) {
                formatErrorNum += stats.ErrorFileType;
            }
            if (formatSettings.CheckSampleRate) {
                formatErrorNum += stats.ErrorSampleRate;
            }
            if (levelSettings.CheckPeak) {
                levelErrorNum += stats.ErrorLevelPeak;
            }
            if (levelSettings.CheckLKFS) {
                levelErrorNum += stats.ErrorLevelAverage;
            }
            if (levelSettings.CheckLRA) {
                levelErrorNum += stats.ErrorLevelRange;
            }
            if (timingSettings.CheckDuration) {
                timingErrorNum += stats.ErrorDuration;
            }
            if (timingSettings.CheckPaddingIn) {
                timingErrorNum += stats.ErrorPaddingIn;
            }
            if (timingSettings.CheckPaddingOut) {
                timingErrorNum += stats.ErrorPaddingOut;
            }
            if (spectralSettings.CheckCentroid) {
                spectralErrorNum += stats.ErrorSpectral;
            }
        }

        //将总error个数，将LocalizedFileReport里面错误的单除去
        //来自old的getstatedatalist
        public static uint GetNoDupricationErrorNum() {
            // Counts each localized file once even if it fails several checks. Example: a file
            // with both a bad peak and a bad duration adds 1, not 2. The condition is the union of
            // all enabled checks, the same one that keeps a file out of noErrorDataList in
            // GetDetailDetaLists.
            uint noErrorFileAmmount = 0;
            var analysisSettings = Globals.Project.ComparativeAnalysisSettings;
            var filesSettings = analysisSettings.Files;
            var formatSettings = analysisSettings.Format;
            var levelSettings = analysisSettings.Level;
            var timingSettings = analysisSettings.Timing;
            var spectralSettings = analysisSettings.Spectral;
            // The reference language is skipped; only the other languages' reports are counted.
            foreach (var pair in Globals.Project.AnalysisReport.LanguageReports) {
                if (pair.Key == Globals.Project.SourceProject.ReferenceLanguage) {
                    continue;
                }
                else {
                    // ToList takes a snapshot of the values before the loop runs, and reports that
                    // are not LocalizedFileReport are ignored.
                    foreach (FileReport currentFileReport in pair.Value.FileReports.Values.ToList<FileReport>()) {
                        LocalizedFileReport localizedFileReport = currentFileReport as LocalizedFileReport;
                        if (localizedFileReport != null) {
                            // The && terms bind tighter than ||, so each term pairs one enabled
                            // check with its flag. The first true term ends the evaluation.
                            if (filesSettings.CheckExtraFiles && localizedFileReport.Extra ||
                                filesSettings.CheckMissingFiles && localizedFileReport.Missing ||
                                formatSettings.CheckBitDepth && localizedFileReport.WrongBitDepth ||
                                formatSettings.CheckChannels && localizedFileReport.WrongChannels ||
                                formatSettings.CheckFileType && localizedFileReport.WrongFileType ||
                                formatSettings.CheckSampleRate && localizedFileReport.WrongSampleRate ||
                                levelSettings.CheckPeak && localizedFileReport.BadLevelPeak ||
                                levelSettings.CheckLKFS && localizedFileReport.BadLevelAverage ||
                                levelSettings.CheckLRA && localizedFileReport.BadLevelRange ||
                                timingSettings.CheckDuration && localizedFileReport.BadDuration ||
                                timingSettings.CheckPaddingIn && localizedFileReport.BadPaddingInDuration ||
                                timingSettings.CheckPaddingOut && localizedFileReport.BadPaddingOutDuration ||
                                spectralSettings.CheckCentroid && localizedFileReport.BadCentroid)
                            {
                                ++noErrorFileAmmount;
                            }
                        }
                    }
                }
            }
            return noErrorFileAmmount;
        }

        /// <summary>
        /// Returns true as soon as any project text contains Hangul, kana, CJK ideographs, or CJK
        /// symbol or compatibility characters. The checks run in order: project path, source
        /// project path, language names, then reference and localized file paths. It returns false
        /// only when none match.
        /// </summary>
        public static bool CheckIncludedCJKCharacters() {
            // The pattern is an alternation of .NET named Unicode block classes; a single
            // character from any listed block is a match.
            Regex regexCJK = new Regex(@"\p{IsHangulJamo}|\p{IsCJKRadicalsSupplement}|\p{IsCJKSymbolsandPunctuation}|\p{IsEnclosedCJKLettersandMonths}|\p{IsCJKCompatibility}|\p{IsCJKUnifiedIdeographsExtensionA}|\p{IsCJKUnifiedIdeographs}|\p{IsHangulSyllables}|\p{IsHiragana}|\p{IsKatakana}|\p{IsCJKCompatibilityForms}");
            //context docme name(当无project file是为空)
            if (Globals.Project.Path != string.Empty && regexCJK.IsMatch(Globals.Project.Path)) {
                return true;
            }
            //project name
            if (regexCJK.IsMatch(Globals.Project.SourceProject.ProjectPath)) {
                return true;
            }
            //language name
            foreach (string language in Globals.Project.SourceProject.Languages) {
                // Language names are tested as plain strings, so a language whose name is written
                // in these scripts counts.
                if (regexCJK.IsMatch(language)) {
                    return true;
                }
            }
            //folder/file names
            foreach (string localizedLanguage in Globals.Project.SourceProject.Languages) {
                // Paths are checked per localized language. If the reference language is the only
                // language, no file path is tested at all.
                if (localizedLanguage == Globals.Project.SourceProject.ReferenceLanguage) {
                    continue;
                }
                foreach (string referenceFilePath in Globals.Project.ReferencePaths) {
                    if (regexCJK.IsMatch(referenceFilePath)) {
                        return true;
                    }
                    // GetLocalizedPath derives the localized counterpart of the reference path, so
                    // files are tested under each language's path without listing them separately.
                    string localizedFilePath = Globals.Project.SourceProject.GetLocalizedPath(referenceFilePath, localizedLanguage);
                    if (regexCJK.IsMatch(localizedFilePath)) {
                        return true;
                    }
                }
            }
            // Reached only when no string matched any of the listed blocks.
            return false;
        }

        //rectBarChart讲解一下:
        //首先，这个Rect是被应该被画的Bar所填充，这被称为基准的Rect
        //然后，第一次调整，在对这个基准Rect进行大小调整（y++，height--），使得在这个位置上能写下视频内字符串。
        //第二次调整是AdjustSingleAnalysisBarChartStringRectangles里的奇偶数调整判断
        public static Dictionary<string, RectangleF> GetSingleAnalysisStatsBarChartRectDictionary(int width, Dictionary<string, double> chartSource, out RectangleF rectBarChart) {
            // The chart occupies a fixed band 40 units high at the origin. Each block's width is
            // its source value times the chart width, and blocks are placed left to right in the
            // dictionary's enumeration order. Example: width 400 with values 0.25 and 0.75 gives
            // blocks at x 0 with width 100 and x 100 with width 300. The values are treated as
            // fractions, so they fill the width exactly only when they sum to 1.
            rectBarChart = new RectangleF(0, 0, width, 40);
            Dictionary<string, RectangleF> result = new Dictionary<string, RectangleF>();
            float temp = 0;
            foreach (KeyValuePair<string, double> pair in chartSource) {
                RectangleF rectBarChartBlock = new RectangleF(temp, rectBarChart.Y, rectBarChart.Width * (float)pair.Value, rectBarChart.Height);
                result.Add(pair.Key, rectBarChartBlock);
                // The running x offset makes each block start at the previous block's right edge.
                temp += rectBarChartBlock.Width;
            }
            return result;
        }
        //Single的图标的视频内字符串
        public static Dictionary<string, RectangleF> GetSingleAnalysisBarChartStringRectDictionary(RectangleF rectBarChart, Dictionary<string, double> chartSource, Dictionary<string, RectangleF> barChartBlockRectDic) {
            // Each block key must also be in chartSource, because the indexer below throws
            // otherwise. The Calibri 10 font is used only for measuring and is disposed when the
            // using block ends.
            Dictionary<string, RectangleF> result = new Dictionary<string, RectangleF>();
            using (Font calibri = new Font("Calibri", 10.0f)) {
                foreach (KeyValuePair<string, RectangleF> pair in barChartBlockRectDic) {
                    //创建以上一被创建的Rect的vertical中心的视频内字符串框框
                    RectangleF str = new RectangleF(pair.Value.X, rectBarChart.Y + rectBarChart.Height / 2f, 0, 0);
                    // The size is measured from the exact label text that is later drawn, so the
                    // box fits the text that GetSingleAnalysisBarChartString produces.
                    str.Size = TextRenderer.MeasureText(GetSingleAnalysisBarChartString(pair.Key, chartSource[pair.Key]), calibri);
                    // Centres the box on the block. Example: block x 100, width 300, text width 80
                    // gives x = 100 + 150 - 40 = 210.
                    str.X += pair.Value.Width / 2f - str.Width / 2f;
                    // Lifts the box by half its height so its middle sits on the chart's vertical
                    // centre. With a chart at y 0, height 40 and text height 15, y = 20 - 7.5 =
                    // 12.5.
                    str.Y -= str.Height / 2f;
                    result.Add(pair.Key, str);
                }
            }
            return result;
        }

        //获取single分析时候的一个bar里的视频内字符串的文本
        public static string GetSingleAnalysisBarChartString(string title, double percentage) {
            // Turns a fraction into a percentage rounded to two decimals with Math.Round's default
            // to-even midpoint rule. Example: "Music" with 0.256 gives "Music: 25.6 %".
            return title + ": " + (System.Math.Round(percentage * 100, 2)).ToString() + " %";
        }

        //调整BarChartストリングを置く場所
        //とりあえず単純に上下交互に置く。
        public static void AdjustSingleAnalysisBarChartStringRectangles(ref RectangleF rectBarChart, ref Dictionary<string, RectangleF> barChartStringRectDic, ref Dictionary<string, RectangleF> barChartBlockRectDic) {
            // count numbers only the labels that get moved. Even ones go above the chart, odd ones
            // below. upperY and lowerY are the free edges above and below, and each grows as
            // labels stack there. The dictionaries are changed in place, and rectBarChart moves
            // down so the caller draws the chart at its new position.
            int count = 0;
            float upperY = rectBarChart.Y;
            float lowerY = rectBarChart.Bottom;
            foreach (string key in barChartStringRectDic.Keys.ToList()) {
                RectangleF stringRect = barChartStringRectDic[key];
                //ストリングの長さがバーの長さより長い場合のみ実施
                if (stringRect.Width >= barChartBlockRectDic[key].Width) {
                    //文字列の長さを調べ、バーの中心よりも左に文字列が出るように、文字列の座標を調整
                    stringRect.X = barChartBlockRectDic[key].X;
                    // Puts the label's right edge at the block's centre, then 20 more to the left.
                    // Example: block x 100, width 40, label width 90 gives 100 + 20 - 90 - 20 =
                    // 10.
                    stringRect.X += barChartBlockRectDic[key].Width / 2 - stringRect.Width;
                    // 20px blank gap between the bar and the text
                    stringRect.X -= 20;
                    // Labels above the chart need room, so the chart, every block and every
                    // earlier label are pushed down by the label's height, and the new label takes
                    // the freed space at the top.
                    if (count % 2 == 0) {
                        //rectチャートのy座標（下から上にBarを作っていくので作ったBarの分を足していけば良い）
                        rectBarChart.Y += stringRect.Height;
                        // Both edges move with the chart so that later labels are measured from
                        // the chart's shifted position.
                        upperY += stringRect.Height;
                        lowerY += stringRect.Height;
                        //上記チャートy調整に合わせて、字幕とブロックのy座標を調整
                        for (int i = 0; i < barChartStringRectDic.Count; i++) {
                            // Only labels that come before the current key in dictionary order are
                            // shifted, including earlier labels placed below the chart. The loop
                            // stops at the current key.
                            var barChartBlockRectKey = barChartStringRectDic.Keys.ToList()[i];
                            if (key == barChartBlockRectKey) {
                                break;
                            }
                            var barChartBocksRect = barChartStringRectDic[barChartBlockRectKey];
                            barChartBocksRect.Y += stringRect.Height;
                            barChartStringRectDic[barChartBlockRectKey] = barChartBocksRect;
                        }
                        // Every block moves, whatever its key order, because the whole bar moves
                        // as one piece.
                        for (int i = 0; i < barChartBlockRectDic.Count; i++) {
                            var barChartBlockRectKey = barChartBlockRectDic.Keys.ToList()[i];
                            var barChartBocksRect = barChartBlockRectDic[barChartBlockRectKey];
                            barChartBocksRect.Y += stringRect.Height;
                            barChartBlockRectDic[barChartBlockRectKey] = barChartBocksRect;
                        }
                        // Example: chart y 0 and a first oversized label of height 15: the chart
                        // and blocks move to y 15, upperY becomes 15, the label is placed at 0,
                        // and upperY returns to 0. The next label placed above pushes this one
                        // down to 15 and takes y 0.
                        stringRect.Y = upperY - stringRect.Height;
                        upperY -= stringRect.Height;
                    }
                    else {
                        // Lower labels are moved down by lowerY from their current Y, and lowerY
                        // then grows by the label height so the next lower label starts further
                        // down.
                        stringRect.Y += lowerY;
                        lowerY += stringRect.Height;
                    }
                    //根据调整的位置，写入barChartStringRectDic
                    barChartStringRectDic[key] = stringRect;
                    // Only labels that were moved advance count, so labels that fit inside their
                    // block do not affect the above/below alternation.
                    count++;
                }
            }
        }

        //获取level表格文本:从RangeType的RangeData获取文本
        public static Tuple<string, string, string> GetSingleAnalysisLevelTableStringTuple(SingleLanguageReportStatistics.StatsRange rangeData) {
            //Count为0意味着该分析结果没有数据，给定文本为n/a
            if (rangeData.Count == 0) {
                // Because Count is checked first, an empty range shows "n/a" instead of the
                // minimum, maximum and average values stored with it.
                return new Tuple<string, string, string>("n/a", "n/a", "n/a");
            }
            // Values are rounded to one decimal and followed by a space and the unit. Example:
            // -23.456 with unit "LUFS" gives "-23.5 LUFS". The tuple order is minimum, maximum,
            // average.
            string value1 = (System.Math.Round(rangeData.Minimum, 1).ToString() + " " + rangeData.Unit);
            string value2 = (System.Math.Round(rangeData.Maximum, 1).ToString() + " " + rangeData.Unit);
            string value3 = (System.Math.Round(rangeData.Average, 1).ToString() + " " + rangeData.Unit);
            return new Tuple<string, string, string>(value1, value2, value3);
        }
        //single时间表格文本
        public static Tuple<string, string, string> GetSingleAnalysisTimingTableStringTuple(SingleLanguageReportStatistics.StatsRange rangeData) {
            // There is no Count check here; the values are narrowed to float and formatted by
            // StringUtils.SecondsToString in minimum, maximum, average order, and the range's Unit
            // is not used.
            string value1 = StringUtils.SecondsToString((float)rangeData.Minimum);
            string value2 = StringUtils.SecondsToString((float)rangeData.Maximum);
            string value3 = StringUtils.SecondsToString((float)rangeData.Average);
            return new Tuple<string, string, string>(value1, value2, value3);
        }
        //single spectral表格文本
        public static Tuple<string, string, string> GetSingleAnalysisSpectralTableStringTuple(SingleLanguageReportStatistics.StatsRange rangeData) {
            // Formats the same way as the level table, one decimal plus a space and the unit, but
            // without the Count check, so an empty range shows its stored numbers.
            string value1 = System.Math.Round(rangeData.Minimum, 1).ToString() + " " + rangeData.Unit;
            string value2 = System.Math.Round(rangeData.Maximum, 1).ToString() + " " + rangeData.Unit;
            string value3 = System.Math.Round(rangeData.Average, 1).ToString() + " " + rangeData.Unit;
            return new Tuple<string, string, string>(value1, value2, value3);
        }

        //获取表中内容, 当为NAN时返回n/a文本
        public static string GetRoundedNumberTextOrNotAveilableText(float value, int digits, string unit) {
            // The float extremes, both infinities and NaN are all treated as "no value" and shown
            // as "n/a", so a range left at an extreme starting value never prints as a number.
            if(value == float.MinValue || value == float.MaxValue || value == float.NegativeInfinity || 
               value == float.PositiveInfinity || float.IsNaN(value)) {
                return "n/a";
            }
            // The float is widened to double before Math.Round, and the unit is added with no
            // space, so a caller wanting a space must pass one. Example: 2.71828f with 2 digits
            // and " dB" gives "2.72 dB". Math.Round throws when digits is outside 0 to 15.
            string result = Math.Round(value, digits).ToString() + unit;
            return result;
        }

        //pixcel to pointの変換
        //新しいpdfsharpでは使われていていないので、
        //ただ単純に72/96倍。でも、それをするとデフォルトの倍率を1にして
        //どっかでpixcelの振る舞いに合わせてもらう必要がある。
        public static double PixcelWidthToPointWidth(int pixcelWidth) {
            // The arithmetic is done in int before the result is widened to double, so any
            // fraction is dropped. Example: 100 pixels gives 7200 / 96 = 75, but 10 pixels gives
            // 720 / 96 = 7, not 7.5.
            double temp = pixcelWidth * 72 / 96;
            return temp;
        }
    }
}
