/*
 * Compares each reference audio file of a project with its localized counterpart in each selected
 * language, and records per-file reports and error statistics. RunAnalysis first derives from the
 * settings whether headers or samples must be loaded. It then processes the reference files in
 * parallel: each reference is analyzed, and each localized path is either analyzed or classified
 * as missing or of the wrong type. The differences are tested against the configured tolerances
 * and merged into the shared report and statistics under one lock. An optional pass then reports
 * localized audio files that no reference maps to. Process wraps RunAnalysis and raises the
 * completion callback in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Collections.Generic;
using System.Threading.Tasks;

using Alto.Data;
using Alto.DSP;
using ChannelMapping = AltoPlugIns.ChannelMapping;

namespace Alto
{
    /// <summary>
    /// Shared between caller and worker. The caller supplies Report, the callbacks and
    /// ParallelOptions. RunAnalysis resets the task counters and sets the Need flags and
    /// PaddingThreshold itself.
    /// </summary>
    public class AnalysisParameters
    {
        public AnalysisReport Report;
        public AnalysisComplete AnalysisComplete;
        public AnalysisProgess AnalysisProgress;
        /// <summary>
        /// Passed to Parallel.ForEach; cancelling its token ends the loop with
        /// OperationCanceledException, which RunAnalysis catches.
        /// </summary>
        public ParallelOptions ParallelOptions;

        /// <summary>
        /// Set to (references - excluded entries) * languages. FinishedTasks grows by one per
        /// analyzed reference and one per localized path handled.
        /// </summary>
        public uint TotalTasks;
        public uint FinishedTasks;

        /// <summary>
        /// RunAnalysis only ever sets these two flags to true, so a reused parameters object keeps
        /// any flag set by an earlier run. In AnalyzeFile, NeedAudioData takes precedence over
        /// NeedAudioHeader.
        /// </summary>
        public bool NeedAudioHeader;
        public bool NeedAudioData;
        /// <summary>
        /// A linear amplitude converted from the dB setting; any sample whose absolute value
        /// exceeds it ends the padding scan.
        /// </summary>
        public float PaddingThreshold;
    }

    public class AnalysisWorker : Worker
    {
        private AnalysisParameters m_parameters;
        
        public AnalysisWorker(AnalysisParameters parameters)
        {
            m_parameters = parameters;
        }

        public override void Process(ProgressForm progressForm)
        {
            // Returning before the try means no AnalysisComplete callback for null parameters.
            if (m_parameters == null)
            {
                return;
            }

            try
            {
                RunAnalysis(progressForm);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Runs after success, after an interactive cancel returns false, and before any
                // exception propagates to the caller.
                if (m_parameters.AnalysisComplete != null)
                {
                    m_parameters.AnalysisComplete();
                }
            }
        }

        /// <summary>
        /// Returns false only when cancelled outside the command line. From the command line a
        /// cancel falls through, so the partial statistics are finalized and true is returned.
        /// </summary>
        public bool RunAnalysis(ProgressForm progressForm)
        {
            m_parameters.FinishedTasks = 0;
            m_parameters.TotalTasks = GetTotalNumTasks();
            // A new statistics object replaces the numbers from any previous run; allStats and
            // stats below refer to this new object.
            m_parameters.Report.Statistics = new ReportStatistics();
            m_parameters.Report.Statistics.InitializeStatistics();
            AnalysisSettings settings = Globals.Project.ComparativeAnalysisSettings;
            ReportStatistics stats = m_parameters.Report.Statistics;
            ErrorStatistics allStats = stats.m_errorAllLanguages;
            // This single lock guards the counters, the statistics and the report dictionaries
            // written from the parallel iterations.
            object thisLock = new object();
            DateTime startTime = DateTime.Now;
            string[] reports = { "file" };

            // Format checks need only header fields. Level, spectral and timing checks need the
            // samples themselves.
            if (settings.Format.CheckFileType
                || settings.Format.CheckBitDepth
                || settings.Format.CheckChannels
                || settings.Format.CheckSampleRate)
            {
                m_parameters.NeedAudioHeader = true;
            }

            if (settings.Level.CheckPeak
                || settings.Level.CheckLRA
                || settings.Level.CheckLKFS
                || settings.Spectral.CheckCentroid
                || settings.Timing.CheckDuration
                || settings.Timing.CheckPaddingIn
                || settings.Timing.CheckPaddingOut)
            {
                m_parameters.NeedAudioData = true;
            }
            m_parameters.PaddingThreshold = Converter.DBToLinear(Globals.Project.ComparativeAnalysisSettings.Timing.PaddingThreshold);

            try
            {
                // Iterations run concurrently, so everything shared below is written inside
                // lock(thisLock).
                Parallel.ForEach(Globals.Project.ReferencePaths, m_parameters.ParallelOptions, (refFile) => 
                {
                    // An excluded reference is skipped entirely: it produces no report and none of
                    // its localized files are compared.
                    if (settings.Files.ExcludedFiles.Contains(refFile))
                    {
                        return;
                    }

                    // Progress comes from how many references have been merged so far, not from
                    // this file's position. With 11 references and 5 merged, (5 - 1) * 100 / 10 =
                    // 40.
                    ushort progressValue = (ushort) ((stats.NumReferenceFiles - 1) * 100.0f / (Globals.Project.ReferencePaths.Count - 1));
                    reports[0] = refFile;
                    if (!Globals.FromCommandLine)
                    {
                        progressForm.Update(reports, progressValue);
                    }
                    // A null result means the file does not exist on disk.
                    FileReport refReport = AnalyzeFile(refFile,
                                                       Globals.Project.SourceProject.ReferenceLanguage,
                                                       true);
                    // When the reference file is absent, the iteration ends here. No localized
                    // file of it is examined, and nothing is added to the report or the counts.
                    if (refReport == null)
                    {
                        refReport = new FileReport(refFile);
                        refReport.Missing = true;
                        return;
                    }
                    refReport.Missing = false;

                    lock(thisLock)
                    {
                        m_parameters.FinishedTasks++;
                    }

                    foreach(string language in settings.Languages)
                    {
                        string localizedPath = Globals.Project.SourceProject.GetLocalizedPath(refFile, language);

                        if (settings.Files.ExcludedFiles.Contains(localizedPath))
                        {
                            continue;
                        }

                        // The cast holds because AnalyzeFile builds a LocalizedFileReport whenever
                        // bReference is false.
                        LocalizedFileReport locReport = (LocalizedFileReport) AnalyzeFile(localizedPath,
                                                                                          language, 
                                                                                          false);
                        if (locReport == null)
                        {
                            locReport = new LocalizedFileReport(localizedPath);
                            locReport.ReferenceFile = refFile;

                            // For an absent localized file, any file in the same folder with the
                            // same base name and another extension, such as "line01.ogg" where
                            // "line01.wav" was expected, marks it as wrong type and is recorded in
                            // ExtraName. Otherwise the file is marked Missing.
                            string dir = Path.GetDirectoryName(localizedPath);
                            string[] files = null;
                            if (Directory.Exists(dir))
                            {
                                files = Directory.GetFiles(dir, Path.GetFileNameWithoutExtension(localizedPath) + ".*", SearchOption.TopDirectoryOnly);
                            }
                            if (files != null && files.Length > 0)
                            {
                                locReport.WrongFileType = true;
                                locReport.ExtraName = files[0];
                            }
                            else
                            {
                                locReport.Missing = true;
                            }
                        }
                        else
                        {
                            locReport.ReferenceFile = refFile;
                            // The four format flags are set whatever the format Check settings
                            // are.
                            locReport.WrongBitDepth = (locReport.BitDepth != refReport.BitDepth);
                            locReport.WrongChannels = (locReport.Channels != refReport.Channels);
                            locReport.WrongSampleRate = (locReport.SampleRate != refReport.SampleRate);
                            locReport.WrongFileType = (locReport.FileType != refReport.FileType);
                            if (settings.Level.CheckLKFS)
                            {
                                // Example: a reference at -23 and a localized file at -26 differ
                                // by 3, which is flagged when LKFSVariation is below 3.
                                locReport.LevelAverageAbsDiff = Math.Abs(refReport.LevelAverage - locReport.LevelAverage);
                                locReport.BadLevelAverage = locReport.LevelAverageAbsDiff > settings.Level.LKFSVariation;
                                // A float.MaxValue in either report clears the flag, whatever the
                                // difference.
                                if (refReport.LevelAverage == float.MaxValue || locReport.LevelAverage == float.MaxValue)
                                {
                                    locReport.BadLevelAverage = false;
                                }
                            }
                            if (settings.Level.CheckLRA)
                            {
                                locReport.LevelRangeAbsDiff = Math.Abs(refReport.LevelRange - locReport.LevelRange);
                                locReport.BadLevelRange = locReport.LevelRangeAbsDiff > settings.Level.LRAVariation;
                                if (refReport.LevelRange == float.MaxValue || locReport.LevelRange == float.MaxValue)
                                {
                                    locReport.BadLevelRange = false;
                                }
                            }
                            if (settings.Level.CheckPeak)
                            {
                                locReport.LevelPeakAbsDiff = Math.Abs(refReport.LevelPeak - locReport.LevelPeak);
                                locReport.BadLevelPeak = locReport.LevelPeakAbsDiff > settings.Level.PeakVariation;
                            }
                            if (settings.Timing.CheckDuration)
                            {
                                // Absolute mode compares the plain difference in seconds. Relative
                                // mode compares ErrorPercentage with a separate relative
                                // tolerance; padding-in and padding-out follow the same scheme
                                // below.
                                if (settings.Timing.DurationMode == AnalysisSettings.VariationMode.Absolute)
                                {
                                    locReport.DurationAbsDiff = Math.Abs(refReport.Duration - locReport.Duration);
                                    locReport.BadDuration = locReport.DurationAbsDiff > settings.Timing.DurationVariationAbsolute;
                                }
                                else
                                {
                                    locReport.DurationRelDiff = Math.Abs(MathUtils.ErrorPercentage(refReport.Duration, locReport.Duration));
                                    locReport.BadDuration = locReport.DurationRelDiff > settings.Timing.DurationVariationRelative;
                                }
                            }
                            if (settings.Timing.CheckPaddingIn)
                            {
                                if (settings.Timing.PaddingInMode == AnalysisSettings.VariationMode.Absolute)
                                {
                                    locReport.PaddingInAbsDiff = Math.Abs(refReport.PaddingIn - locReport.PaddingIn);
                                    locReport.BadPaddingInDuration = locReport.PaddingInAbsDiff > settings.Timing.PaddingInVariationAbsolute;
                                }
                                else
                                {
                                    locReport.PaddingInRelDiff = Math.Abs(MathUtils.ErrorPercentage(refReport.PaddingIn, locReport.PaddingIn));
                                    locReport.BadPaddingInDuration = locReport.PaddingInRelDiff > settings.Timing.PaddingInVariationRelative;
                                }
                            }
                            if (settings.Timing.CheckPaddingOut)
                            {
                                if (settings.Timing.PaddingOutMode == AnalysisSettings.VariationMode.Absolute)
                                {
                                    locReport.PaddingOutAbsDiff = Math.Abs(refReport.PaddingOut - locReport.PaddingOut);
                                    locReport.BadPaddingOutDuration = locReport.PaddingOutAbsDiff > settings.Timing.PaddingOutVariationAbsolute;
                                }
                                else
                                {
                                    locReport.PaddingOutRelDiff = Math.Abs(MathUtils.ErrorPercentage(refReport.PaddingOut, locReport.PaddingOut));
                                    locReport.BadPaddingOutDuration = locReport.PaddingOutRelDiff > settings.Timing.PaddingOutVariationRelative;
                                }
                            }
                            if (settings.Spectral.CheckCentroid)
                            {
                                locReport.CentroidDiff = Math.Abs(refReport.Centroid - locReport.Centroid);
                                locReport.BadCentroid = locReport.CentroidDiff > settings.Spectral.CentroidVariation;
                                // AnalyzeFile stores a zero centroid when it finds no values, so a
                                // zero on either side clears the flag.
                                if (refReport.Centroid == 0 || locReport.Centroid == 0)
                                {
                                    locReport.BadCentroid = false;
                                }
                            }
                        }

                        // Each localized result counts once in the all-languages statistics and
                        // once in its language's statistics, then is stored under its localized
                        // path.
                        lock (thisLock)
                        {
                            m_parameters.FinishedTasks++;
                            UpdateStatistics(refReport, locReport, allStats);
                            ErrorStatistics perLanguageStats = stats.m_errorPerLanguage[language];
                            UpdateStatistics(refReport, locReport, perLanguageStats);
                            stats.NumLocalizedFiles++;
                            stats.TotalDurationFiles += locReport.Duration;
                            stats.TotalSizeFiles += locReport.FileSize;
                            m_parameters.Report.LanguageReports[language].FileReports.Add(localizedPath, locReport);
                        }
                    }

                    // Stored only after all of its languages, so NumReferenceFiles, which drives
                    // progress, counts only completed references.
                    lock (thisLock)
                    {
                        stats.NumReferenceFiles++;
                        m_parameters.Report.LanguageReports[Globals.Project.SourceProject.ReferenceLanguage].FileReports.Add(refFile, refReport);
                    }
                });

                // Runs after the parallel loop. Extra files have no reference, so UpdateStatistics
                // receives null, which it does not read.
                if (settings.Files.CheckExtraFiles)
                {
                    lock (thisLock)
                    {
                        foreach (string language in settings.Languages)
                        {
                            List<string> extraLocFiles = GetExtraFiles(language);
                            foreach (string extraFile in extraLocFiles)
                            {
                                LocalizedFileReport extraReport = new LocalizedFileReport("extraFile");
                                extraReport.Extra = true;
                                extraReport.ExtraName = extraFile;

                                // The dictionary key is the actual extra file path, which is also
                                // kept in ExtraName.
                                m_parameters.Report.LanguageReports[language].FileReports.Add(extraFile, extraReport);
                                UpdateStatistics(null, extraReport, allStats);
                                ErrorStatistics perLanguageStats = stats.m_errorPerLanguage[language];
                                UpdateStatistics(null, extraReport, perLanguageStats);
                            }
                        }
                    }
                }
            }
            catch (OperationCanceledException)
            {
                // An interactive cancel returns here, without finalizing the statistics or
                // reporting 100.
                if (!Globals.FromCommandLine)
                    return false;
            }

            // Elapsed time in seconds: 2500 ms gives 2.5.
            stats.DurationAnalysis = (float)(DateTime.Now - startTime).TotalMilliseconds / 1000.0f;
            m_parameters.Report.Statistics.FinalizeStatistics();
            if (!Globals.FromCommandLine)
            {
                progressForm.Update(reports, 100);
                Thread.Sleep(500);
            }
            return true;
        }

        /// <summary>
        /// Starts from every localized file of the language and removes the path each reference
        /// maps to, then drops paths without an audio extension. Example: localized {a.wav, b.wav,
        /// notes.txt}, with one reference mapping to a.wav, gives {b.wav}. The result is empty for
        /// the reference language or a language not in the project.
        /// </summary>
        public List<string> GetExtraFiles(string locLanguage)
        {
            if (locLanguage == Globals.Project.SourceProject.ReferenceLanguage || !Globals.Project.SourceProject.Languages.Contains(locLanguage))
            {
                return new List<string>();
            }
            List<string> locPaths = Globals.Project.SourceProject.GetLocalizedFiles(locLanguage);
            foreach (string refPath in Globals.Project.SourceProject.GetReferencePaths())
            {
                string locPath = Globals.Project.SourceProject.GetLocalizedPath(refPath, locLanguage);
                if (locPaths.Contains(locPath))
                {
                    locPaths.Remove(locPath);
                }
            }

            // Non-audio paths are collected first and removed afterwards, because a List cannot be
            // changed while foreach enumerates it.
            List<string> remove = new List<string>();
            foreach (string locPath in locPaths)
            {
                if (!AudioUtils.HasAudioExtension(locPath))
                {
                    remove.Add(locPath);
                }
            }
            // remove non-audio files
            foreach(string removePath in remove)
            {
                if (locPaths.Contains(removePath))
                    locPaths.Remove(removePath);
            }
            return locPaths;
        }

        /// <summary>
        /// Adds each boolean flag as 0 or 1 to its own counter and to its category total.
        /// ErrorTotal is reassigned as the sum of the category totals rather than incremented.
        /// Example: a report that is both wrong type and of bad duration adds 1 to ErrorAudioFormat
        /// and 1 to ErrorTiming, raising ErrorTotal by 2.
        /// </summary>
        private void UpdateStatistics(FileReport refFileReport, LocalizedFileReport locFileReport, ErrorStatistics stats)
        {
            stats.ErrorMissingFiles += Convert.ToUInt32(locFileReport.Missing);
            stats.ErrorExtraFiles   += Convert.ToUInt32(locFileReport.Extra);
            stats.ErrorPath += Convert.ToUInt32(locFileReport.Missing)
                             + Convert.ToUInt32(locFileReport.Extra);

            stats.ErrorFileType   += Convert.ToUInt32(locFileReport.WrongFileType);
            stats.ErrorBitDepth   += Convert.ToUInt32(locFileReport.WrongBitDepth);
            stats.ErrorChannels   += Convert.ToUInt32(locFileReport.WrongChannels);
            stats.ErrorSampleRate += Convert.ToUInt32(locFileReport.WrongSampleRate);
            stats.ErrorAudioFormat += Convert.ToUInt32(locFileReport.WrongFileType)
                                    + Convert.ToUInt32(locFileReport.WrongBitDepth)
                                    + Convert.ToUInt32(locFileReport.WrongChannels)
                                    + Convert.ToUInt32(locFileReport.WrongSampleRate);

            stats.ErrorDuration   += Convert.ToUInt32(locFileReport.BadDuration);
            stats.ErrorPaddingIn  += Convert.ToUInt32(locFileReport.BadPaddingInDuration);
            stats.ErrorPaddingOut += Convert.ToUInt32(locFileReport.BadPaddingOutDuration);
            stats.ErrorTiming     += Convert.ToUInt32(locFileReport.BadDuration)
                                   + Convert.ToUInt32(locFileReport.BadPaddingInDuration)
                                   + Convert.ToUInt32(locFileReport.BadPaddingOutDuration);

            stats.ErrorLevelAverage += Convert.ToUInt32(locFileReport.BadLevelAverage);
            stats.ErrorLevelRange   += Convert.ToUInt32(locFileReport.BadLevelRange);
            stats.ErrorLevelPeak    += Convert.ToUInt32(locFileReport.BadLevelPeak);
            stats.ErrorLevel        += Convert.ToUInt32(locFileReport.BadLevelAverage)
                                     + Convert.ToUInt32(locFileReport.BadLevelRange)
                                     + Convert.ToUInt32(locFileReport.BadLevelPeak);

            stats.ErrorCentroid += Convert.ToUInt32(locFileReport.BadCentroid);
            stats.ErrorSpectral += Convert.ToUInt32(locFileReport.BadCentroid);
            stats.ErrorTotal     = stats.ErrorPath
                                 + stats.ErrorAudioFormat
                                 + stats.ErrorTiming
                                 + stats.ErrorLevel
                                 + stats.ErrorSpectral;
        }

        private uint GetTotalNumTasks()
        {
            // Example: 10 references, 2 excluded entries and 3 languages give (10 - 2) * 3 = 24.
            return (uint) ((Globals.Project.ReferencePaths.Count - Globals.Project.ComparativeAnalysisSettings.Files.ExcludedFiles.Count) * Globals.Project.ComparativeAnalysisSettings.Languages.Count); 
        }

        /// <summary>
        /// Returns null for a file absent from disk. Otherwise it loads samples or only the header,
        /// as the Need flags require, fills the format fields and runs each enabled measurement. If
        /// neither flag is set, the report holds only its path.
        /// </summary>
        private FileReport AnalyzeFile(string path, string language, bool bReference)
        {
            object thisLock = new object();
            if (Globals.FromCommandLine && m_parameters.AnalysisProgress != null)
            {
                m_parameters.AnalysisProgress(" - Analyzing " + path);
            }
            if (!File.Exists(path))
                return null;

            FileReport report = null;
            if (bReference)
            {
                report = new FileReport(path);
            }
            else
            {
                report = new LocalizedFileReport(path);
            }

            AudioFile audioData = null;
            bool bfloat = false;
            lock (thisLock)
            {
                if (m_parameters.NeedAudioData)
                {
                    audioData = AudioUtils.GetAudioData(path, null, out bfloat);
                }
                else if (m_parameters.NeedAudioHeader)
                {
                    audioData = AudioUtils.GetAudioHeader(path);
                }
            }

            if (audioData != null)
            {
                report.FileSize = (uint) new FileInfo(path).Length;
                report.Channels = audioData.Channels;
                report.SampleRate = (float) audioData.SampleRate;
                // Duration in seconds: 96000 frames at 48000 Hz gives 2.
                report.Duration = (float)audioData.Frames / (float)audioData.SampleRate;
                report.BitDepth = audioData.BitDepth;

                if (audioData.Data != null)
                {
                    float[] metric = new float[1];

                    if (Globals.Project.ComparativeAnalysisSettings.Level.CheckLKFS)
                    {
                        // Each loudness measurement builds its own EbuR128 instance and scratch
                        // buffer from the file's channel count and sample rate.
                        float[] lkfsBuffer = new float[audioData.Data.Length];
                        float[] error = null;
                        EbuR128 ebur = new EbuR128(audioData.Channels, (float) audioData.SampleRate, ChannelMapping.ITU);
                        metric[0] = (float) ebur.CalculateLufs(audioData.Data, lkfsBuffer, 0, audioData.Frames, out error);
                        report.LevelAverage = metric[0];
                    }

                    if (Globals.Project.ComparativeAnalysisSettings.Level.CheckLRA)
                    {
                        float[] lraBuffer = new float[audioData.Data.Length];
                        float[] error = null;
                        EbuR128 ebur = new EbuR128(audioData.Channels, (float) audioData.SampleRate, ChannelMapping.ITU);
                        metric[0] = (float) ebur.CalculateLRA(audioData.Data, lraBuffer, 0, audioData.Frames, out error);
                        report.LevelRange = metric[0];
                    }

                    if (Globals.Project.ComparativeAnalysisSettings.Level.CheckPeak)
                    {
                        EbuR128 ebur = new EbuR128(audioData.Channels, (float) audioData.SampleRate, ChannelMapping.ITU);
                        metric[0] = ebur.CalculateDbTp(audioData.Data, 0, audioData.Frames);
                        // The true-peak result is converted from linear to dB before it is stored.
                        report.LevelPeak = Converter.LinearToDB(metric[0]);
                    }

                    if (Globals.Project.ComparativeAnalysisSettings.Timing.CheckPaddingIn)
                    {
                        // Dividing the sample index by the channel count gives the frame, and
                        // dividing by the rate gives seconds. Stereo at 48 kHz with the first loud
                        // sample at index 9600 gives 9600 / 2 / 48000 = 0.1 s. If no sample
                        // exceeds the threshold, PaddingIn is left unset.
                        for (int i = 0; i < audioData.Data.Length; i++)
                        {
                            if (Math.Abs(audioData.Data[i]) > m_parameters.PaddingThreshold)
                            {
                                report.PaddingIn = (float) i / (float) audioData.Channels / (float) audioData.SampleRate;
                                break;
                            }
                        }
                    }

                    if (Globals.Project.ComparativeAnalysisSettings.Timing.CheckPaddingOut)
                    {
                        // Scans backwards from the last sample. i counts the samples after the
                        // last one above the threshold and is converted to seconds the same way as
                        // PaddingIn.
                        for (int i = 0; i < audioData.Data.Length; i++)
                        {
                            if (Math.Abs(audioData.Data[audioData.Data.Length - 1 - i]) > m_parameters.PaddingThreshold)
                            {
                                report.PaddingOut = (float) i / (float) audioData.Channels / (float) audioData.SampleRate;
                                break;
                            }
                        }
                    }

                    if (Globals.Project.ComparativeAnalysisSettings.Spectral.CheckCentroid)
                    {
                        // Samples are mixed to mono before Extract is called with the fixed bounds
                        // below.
                        float[] monoData = Converter.MultiChannelToMono(audioData.Data, (int)audioData.Channels);

                        float minFund = 80;
                        float maxFund = 500;
                        float minLevel = -30;
                        float hopSize = 0.02f;
                        PitchDetector pitched = new PitchDetector(minFund, maxFund, minLevel, hopSize, (float) audioData.SampleRate);
                        float[] ccs = pitched.Extract(monoData);
                        if (ccs == null || ccs.Length == 0)
                        {
                            report.Centroid = 0;
                        }
                        else
                        {
                            // The centroid is the mean of the non-zero values only: {0, 200, 220,
                            // 0} gives 210. When every value is zero, 0 is stored.
                            float sum = 0;
                            float counter = 0;
                            for (int i = 0; i < ccs.Length; i++)
                            {
                                if (ccs[i] != 0)
                                {
                                    sum += ccs[i];
                                    counter++;
                                }
                            }
                            if (counter == 0)
                            {
                                report.Centroid = 0;
                            }
                            else
                            {
                                report.Centroid = sum / counter;
                            }
                        }
                    }
                }
            }
            return report;
        }
    }
}
