/*
 * Builds the statistics shown in published reports: one TotalStatsData for the whole project and
 * one LocalizedStatsData per localized language. Both read the global project's analysis report
 * and comparative analysis settings, so Globals.Project must be loaded before any constructor
 * runs. A file counts as failing when at least one enabled check flags it. That test is written
 * out in three methods, so changing which checks count means changing all three. The base class
 * fills a category-to-column table of error counts that holds only the enabled checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alto.Data;

namespace Alto.Publishing
{
    /// <summary>
    /// Shared base. Derived constructors set the language name and file count, then call
    /// GetTableData last.
    /// </summary>
    public abstract class StatsData
    {
        protected string m_languageName;
        public string LanguageName { get { return m_languageName; } }

        protected uint m_numFiles;
        public uint NumFiles { get { return m_numFiles; } }

        /// <summary>
        /// category -> (columnName -> value)
        /// </summary>
        protected Dictionary<string, Dictionary<string, uint>> m_tableDataDic;
        /// <summary>
        /// Returns the live dictionary, not a copy; it is null until GetTableData has run.
        /// </summary>
        public Dictionary<string, Dictionary<string, uint>> TableData { get { return m_tableDataDic; } }


        /// <summary>
        /// Rebuilds the table from scratch. A category key appears only when at least one of its
        /// checks is enabled, and it holds one column per enabled check in a fixed order. For
        /// example, with only the peak and LRA level checks on, the result is Level with columns
        /// Peak and Range. Loudness is added before Peak even though the Level condition tests peak
        /// first.
        /// </summary>
        protected void GetTableData(ErrorStatistics stats)
        {
            var settings = Globals.Project.ComparativeAnalysisSettings;
            var filesSettings = settings.Files;
            var formatSettings = settings.Format;
            var levelSettings = settings.Level;
            var timingSettings = settings.Timing;
            var spectralSettings = settings.Spectral;

            m_tableDataDic = new Dictionary<string, Dictionary<string, uint>>();

            if (filesSettings.CheckExtraFiles || filesSettings.CheckMissingFiles)
            {
                m_tableDataDic.Add("Files", new Dictionary<string, uint>());

                if (filesSettings.CheckExtraFiles)
                {
                    m_tableDataDic["Files"].Add("Extra files", stats.ErrorExtraFiles);
                }
                if (filesSettings.CheckMissingFiles)
                {
                    m_tableDataDic["Files"].Add("Missing files", stats.ErrorMissingFiles);
                }
            }

            if (formatSettings.CheckBitDepth || formatSettings.CheckChannels || formatSettings.CheckFileType || formatSettings.CheckSampleRate)
            {
                m_tableDataDic.Add("Format", new Dictionary<string, uint>());

                if (formatSettings.CheckBitDepth)
                {
                    m_tableDataDic["Format"].Add("Bit depth", stats.ErrorBitDepth);
                }
                if (formatSettings.CheckChannels)
                {
                    m_tableDataDic["Format"].Add("Channels", stats.ErrorChannels);
                }
                if (formatSettings.CheckFileType)
                {
                    m_tableDataDic["Format"].Add("File type", stats.ErrorFileType);
                }
                if (formatSettings.CheckSampleRate)
                {
                    m_tableDataDic["Format"].Add("Sample rate", stats.ErrorSampleRate);
                }
            }

            if (levelSettings.CheckPeak || levelSettings.CheckLKFS || levelSettings.CheckLRA)
            {
                m_tableDataDic.Add("Level", new Dictionary<string, uint>());

                if (levelSettings.CheckLKFS)
                {
                    m_tableDataDic["Level"].Add("Loudness", stats.ErrorLevelAverage);
                }
                if (levelSettings.CheckPeak)
                {
                    m_tableDataDic["Level"].Add("Peak", stats.ErrorLevelPeak);
                }
                if (levelSettings.CheckLRA)
                {
                    m_tableDataDic["Level"].Add("Range", stats.ErrorLevelRange);
                }
            }

            if (timingSettings.CheckDuration || timingSettings.CheckPaddingIn || timingSettings.CheckPaddingOut)
            {
                m_tableDataDic.Add("Timing", new Dictionary<string, uint>());

                if (timingSettings.CheckDuration)
                {
                    m_tableDataDic["Timing"].Add("Duration", stats.ErrorDuration);
                }
                if (timingSettings.CheckPaddingIn)
                {
                    m_tableDataDic["Timing"].Add("Silence in", stats.ErrorPaddingIn);
                }
                if (timingSettings.CheckPaddingOut)
                {
                    m_tableDataDic["Timing"].Add("Silence out", stats.ErrorPaddingOut);
                }
            }

            if (spectralSettings.CheckCentroid)
            {
                m_tableDataDic.Add("Spectral", new Dictionary<string, uint>());

                // Spectral has a single check, so both the category and its "Pitch" column depend
                // on CheckCentroid and hold the centroid error count.
                m_tableDataDic["Spectral"].Add("Pitch", stats.ErrorCentroid);
            }
        }
    }

    /// <summary>
    /// Project-wide figures for the reference language and for all localized languages taken
    /// together.
    /// </summary>
    public class TotalStatsData : StatsData
    {
        /// <summary>
        /// Number of failing localized files across all languages; a file counts once however many
        /// checks it fails.
        /// </summary>
        private float m_noDupricationErrorNum;
        public float NoDuplicationErrorNum { get { return m_noDupricationErrorNum; } }

        private long m_refFilesTotalSize;
        public long RefLanguageTotalFileSize { get { return m_refFilesTotalSize; } }

        private float m_refFilesTotalDuration;
        public float RefLanguageTotalDuration { get { return m_refFilesTotalDuration; } }


        private uint m_locFilesNum;
        public uint LocalizedFilesNum { get { return m_locFilesNum; } }

        private long m_locFilesTotalSize;
        public long LocalizedTotalFileSize { get { return m_locFilesTotalSize; } }

        private float m_locFilesTotalDuration;
        public float LocalizedTotalDuration { get { return m_locFilesTotalDuration; } }

        private List<SmallerPieChartData> m_smallerPieChartDataList;
        public List<SmallerPieChartData> SmallerPieChartDataList { get { return m_smallerPieChartDataList; } }

        /// <summary>
        /// Order matters here. m_languageName must be set before the two helpers below, which use
        /// that name to skip the reference language or to look it up.
        /// </summary>
        public TotalStatsData(ReportStatistics stats)
        {
            m_languageName = Globals.Project.SourceProject.ReferenceLanguage;
            m_numFiles = stats.NumReferenceFiles;

            GetNoDupricationErrorNum();

            GetReferenceLanguageFileSizeAndTotalDuration();

            m_locFilesNum = stats.NumLocalizedFiles;
            // Localized totals come straight from ReportStatistics, while the reference totals are
            // summed from the individual file reports.
            m_locFilesTotalSize = stats.TotalSizeFiles;
            m_locFilesTotalDuration = stats.TotalDurationFiles;
            
            GetSmallerPieChartDataList();

            // The table is built from per-check error counts across all languages, so a file
            // failing two checks adds to two cells.
            GetTableData(stats.m_errorAllLanguages);
        }

        
        /// <summary>
        /// Get no duplication error num among localized languages.
        /// </summary>
        private void GetNoDupricationErrorNum()
        {
            // Counts failing files rather than errors, so a file with three enabled failures adds
            // one. Every language except the reference one is scanned, and file reports that are
            // not LocalizedFileReport are skipped.
            m_noDupricationErrorNum = 0;

            var settings = Globals.Project.ComparativeAnalysisSettings;
            var filesSettings = settings.Files;
            var formatSettings = settings.Format;
            var levelSettings = settings.Level;
            var timingSettings = settings.Timing;
            var spectralSettings = settings.Spectral;

            foreach (KeyValuePair<string, LanguageReport> langaugeReport in Globals.Project.AnalysisReport.LanguageReports)
            {
                if (langaugeReport.Key == m_languageName)
                {
                    continue;
                }

                var files = langaugeReport.Value.FileReports.Values.ToList();
                foreach (var fileReport in files)
                {
                    var locFileReport = fileReport as LocalizedFileReport;

                    if (locFileReport != null)
                    {
                        if ((filesSettings.CheckExtraFiles && locFileReport.Extra) ||
                            (filesSettings.CheckMissingFiles && locFileReport.Missing) ||
                            (formatSettings.CheckBitDepth && locFileReport.WrongBitDepth) ||
                            (formatSettings.CheckChannels && locFileReport.WrongChannels) ||
                            (formatSettings.CheckFileType && locFileReport.WrongFileType) ||
                            (formatSettings.CheckSampleRate && locFileReport.WrongSampleRate) ||
                            (levelSettings.CheckPeak && locFileReport.BadLevelPeak) ||
                            (levelSettings.CheckLKFS && locFileReport.BadLevelAverage) ||
                            (levelSettings.CheckLRA && locFileReport.BadLevelRange) ||
                            (timingSettings.CheckDuration && locFileReport.BadDuration) ||
                            (timingSettings.CheckPaddingIn && locFileReport.BadPaddingInDuration) ||
                            (timingSettings.CheckPaddingOut && locFileReport.BadPaddingOutDuration) ||
                            (spectralSettings.CheckCentroid && locFileReport.BadCentroid))
                        {
                            m_noDupricationErrorNum++;
                        }
                    }
                }
            }
        }

        private void GetReferenceLanguageFileSizeAndTotalDuration()
        {
            var refFileReports = Globals.Project.AnalysisReport.LanguageReports[m_languageName].FileReports.Values.ToList();
            foreach (var report in refFileReports)
            {
                // long accumulation, like the localized total size, so totals past 4 GiB do not wrap.
                m_refFilesTotalSize += report.FileSize;
                // FileSize is added to a long, while durations are summed as float seconds as
                // reported.
                m_refFilesTotalDuration += report.Duration;
            }
        }

        private void GetSmallerPieChartDataList()
        {
            // Produces one entry per localized language with its file count, failing-file count
            // and percentage. errorFileNum is reset at the top of each language so counts do not
            // carry over from the previous one.
            m_smallerPieChartDataList = new List<SmallerPieChartData>();

            var settings = Globals.Project.ComparativeAnalysisSettings;
            var filesSettings = settings.Files;
            var formatSettings = settings.Format;
            var levelSettings = settings.Level;
            var timingSettings = settings.Timing;
            var spectralSettings = settings.Spectral;

            uint errorFileNum = 0;

            foreach (KeyValuePair<string, LanguageReport> langaugeReport in Globals.Project.AnalysisReport.LanguageReports)
            {
                if (langaugeReport.Key == Globals.Project.SourceProject.ReferenceLanguage)
                {
                    continue;
                }

                errorFileNum = 0;

                foreach (KeyValuePair<string, FileReport> fileReport in langaugeReport.Value.FileReports)
                {
                    var locFileReport = fileReport.Value as LocalizedFileReport;

                    if (locFileReport != null)
                    {
                        if ((filesSettings.CheckExtraFiles && locFileReport.Extra) ||
                            (filesSettings.CheckMissingFiles && locFileReport.Missing) ||
                            (formatSettings.CheckBitDepth && locFileReport.WrongBitDepth) ||
                            (formatSettings.CheckChannels && locFileReport.WrongChannels) ||
                            (formatSettings.CheckFileType && locFileReport.WrongFileType) ||
                            (formatSettings.CheckSampleRate && locFileReport.WrongSampleRate) ||
                            (levelSettings.CheckPeak && locFileReport.BadLevelPeak) ||
                            (levelSettings.CheckLKFS && locFileReport.BadLevelAverage) ||
                            (levelSettings.CheckLRA && locFileReport.BadLevelRange) ||
                            (timingSettings.CheckDuration && locFileReport.BadDuration) ||
                            (timingSettings.CheckPaddingIn && locFileReport.BadPaddingInDuration) ||
                            (timingSettings.CheckPaddingOut && locFileReport.BadPaddingOutDuration) ||
                            (spectralSettings.CheckCentroid && locFileReport.BadCentroid))
                        {
                            errorFileNum++;
                        }
                    }
                }

                // The file count covers every report in the language, including entries that are
                // not LocalizedFileReport, while only localized reports can add to the failing
                // count.
                m_smallerPieChartDataList.Add(new SmallerPieChartData(langaugeReport.Key, (uint)langaugeReport.Value.FileReports.Count, errorFileNum));
            }
        }

        /// <summary>
        /// Per-language slice data; the percentage is computed once, in the constructor.
        /// </summary>
        public class SmallerPieChartData
        {
            private string m_languageName;
            public string LanguageName { get { return m_languageName; } }

            private uint m_fileNum;
            public uint FileNum { get { return m_fileNum; } }

            private uint m_errorFileNum;
            public uint ErrorFileNum { get { return m_errorFileNum; } }

            private float m_percentage;
            public float Percentage { get { return m_percentage; } }

            public SmallerPieChartData(string languageName, uint fileNum, uint errorFileNum)
            {
                m_languageName = languageName;
                m_fileNum = fileNum;
                m_errorFileNum = errorFileNum;
                // Failing share of the language's files, rounded to two decimals. For example, 3
                // failing of 8 gives 37.5, and 1 of 3 gives 33.33.
                m_percentage = (float)Math.Round((float)m_errorFileNum / (float)m_fileNum * 100, 2);
            }
        }
    }

    /// <summary>
    /// Statistics for a single localized language, built from its ErrorStatistics and a
    /// failing-file total.
    /// </summary>
    public class LocalizedStatsData : StatsData
    {
        private float m_errorPercentageToAllLanguages;
        public float ErrorPercentagToAllLanguages { get { return m_errorPercentageToAllLanguages; } }


        private uint m_errorFileNum;
        public uint ErrorFileNum { get { return m_errorFileNum; } }


        private Dictionary<string, float> m_secoundPieChartSourceDic;
        public Dictionary<string, float> SecoundPieChartSourceDic { get { return m_secoundPieChartSourceDic; } }

        /// <summary>
        /// The percentage below treats noOverlapTotalErrorNum as the total that this language's
        /// failing files are part of.
        /// </summary>
        public LocalizedStatsData(ErrorStatistics stats, float noOverlapTotalErrorNum)
        {
            m_languageName = stats.Language;   

            // Counts every file report stored under this language's name, whatever its kind.
            m_numFiles = (uint)Globals.Project.AnalysisReport.LanguageReports[stats.Language].FileReports.Count;

            m_errorFileNum = GetNoOverlapErrorNum();
            // The uint count is divided by a float, so the result is fractional: 4 failing files
            // out of 16 gives 25. A total of 0 yields infinity or NaN here, and the check that
            // follows replaces that with 0.
            m_errorPercentageToAllLanguages = (float)Math.Round(m_errorFileNum / noOverlapTotalErrorNum * 100, 2);

            if (noOverlapTotalErrorNum == 0)
            {
                m_errorPercentageToAllLanguages = 0;
            }

            GetSecoundPieChartSourceDic(stats);

            GetTableData(stats);
        }

        /// <summary>
        /// Applies the same any-enabled-check test as TotalStatsData, limited to this language's
        /// reports. It returns how many files fail at least one check.
        /// </summary>
        private uint GetNoOverlapErrorNum()
        {
            // Note: m_errorAllLanguages is not used because it can be the case that there
            // are more errors than there are files. This will happen if there are files with
            // more then one error for one file. So this function is added. 

            var settings = Globals.Project.ComparativeAnalysisSettings;
            var filesSettings = settings.Files;
            var formatSettings = settings.Format;
            var levelSettings = settings.Level;
            var timingSettings = settings.Timing;
            var spectralSettings = settings.Spectral;

            uint errorFileNum = 0;

            var files = Globals.Project.AnalysisReport.LanguageReports[m_languageName].FileReports.Values.ToList();
            foreach (var fileReport in files)
            {
                var locFileReport = fileReport as LocalizedFileReport;

                if (locFileReport != null)
                {
                    if ((filesSettings.CheckExtraFiles && locFileReport.Extra) ||
                        (filesSettings.CheckMissingFiles && locFileReport.Missing) ||
                        (formatSettings.CheckBitDepth && locFileReport.WrongBitDepth) ||
                        (formatSettings.CheckChannels && locFileReport.WrongChannels) ||
                        (formatSettings.CheckFileType && locFileReport.WrongFileType) ||
                        (formatSettings.CheckSampleRate && locFileReport.WrongSampleRate) ||
                        (levelSettings.CheckPeak && locFileReport.BadLevelPeak) ||
                        (levelSettings.CheckLKFS && locFileReport.BadLevelAverage) ||
                        (levelSettings.CheckLRA && locFileReport.BadLevelRange) ||
                        (timingSettings.CheckDuration && locFileReport.BadDuration) ||
                        (timingSettings.CheckPaddingIn && locFileReport.BadPaddingInDuration) ||
                        (timingSettings.CheckPaddingOut && locFileReport.BadPaddingOutDuration) ||
                        (spectralSettings.CheckCentroid && locFileReport.BadCentroid))
                    {
                        errorFileNum++;
                    } 
                }
            }

            return errorFileNum;
        }

        /// <summary>
        /// Splits this language's errors by category into percentages of their sum.
        /// PublishingUtils.GetAvailableErrorNum fills the five counts through ref arguments.
        /// </summary>
        private void GetSecoundPieChartSourceDic(ErrorStatistics stats)
        {
            float numFile = 0;
            float numFormat = 0;
            float numLevel = 0;
            float numTiming = 0;
            float numSpectral = 0;

            PublishingUtils.GetAvailableErrorNum(stats,
                ref numFile,
                ref numFormat,
                ref numLevel,
                ref numTiming,
                ref numSpectral);

            // A category is added only when its count is nonzero, so total is never zero when a
            // division runs, and with no errors the dictionary stays empty. For example, 3 file
            // errors and 1 format error give Files 75 and Format 25. Each share is rounded on its
            // own, so the values need not sum to exactly 100.
            float total = numFile + numFormat + numLevel + numTiming + numSpectral;

            m_secoundPieChartSourceDic = new Dictionary<string, float>();

            if (numFile != 0)
            {
                m_secoundPieChartSourceDic.Add("Files", (float)Math.Round(numFile / total * 100, 2));
            }
            if (numFormat != 0)
            {
                m_secoundPieChartSourceDic.Add("Format", (float)Math.Round(numFormat / total * 100, 2));
            }
            if (numLevel != 0)
            {
                m_secoundPieChartSourceDic.Add("Level", (float)Math.Round(numLevel / total * 100, 2));
            }
            if (numTiming != 0)
            {
                m_secoundPieChartSourceDic.Add("Timing", (float)Math.Round(numTiming / total * 100, 2));
            }
            if (numSpectral != 0)
            {
                m_secoundPieChartSourceDic.Add("Spectral", (float)Math.Round(numSpectral / total * 100, 2));
            }
        }
    }
}
