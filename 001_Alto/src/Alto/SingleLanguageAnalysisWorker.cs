/*
 * Runs a single-language analysis. It takes the first language in the project's single-language
 * settings, maps every reference path to that language's path and measures each file that is not
 * excluded, in parallel. Results go into the report passed in through
 * SingleLanguageAnalysisParameters. AnalyzeFile measures one file and touches no shared state.
 * UpdateStatistics, AddCount and AddValue then fold that FileReport into running counts and
 * ranges, under one lock, because the parallel iterations share the report and statistics. Process
 * wraps RunAnalysis and calls the completion callback from a finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Alto.Data;
using Alto.DSP;
using ChannelMapping = AltoPlugIns.ChannelMapping;

namespace Alto
{
    /// <summary>
    /// Inputs for one single-language analysis run.
    /// </summary>
    public class SingleLanguageAnalysisParameters
    {
        /// <summary>
        /// Receives LanguageName, Statistics and one FileReport per analysed path; RunAnalysis
        /// writes into it and does not create it.
        /// </summary>
        public SingleLanguageAnalysisReport Report;
        /// <summary>
        /// Called from Process's finally block, so it also runs when the analysis throws or is
        /// cancelled.
        /// </summary>
        public AnalysisComplete AnalysisComplete;
        /// <summary>
        /// Only used when running from the command line; it receives one " - Analyzing
        /// &lt;path&gt;" line per file.
        /// </summary>
        public AnalysisProgess AnalysisProgress;
        /// <summary>
        /// May be null; RunAnalysis then uses default options. Its cancellation token is what can
        /// raise the OperationCanceledException handled there.
        /// </summary>
        public ParallelOptions ParallelOptions;
    }

    /// <summary>
    /// Measures every file of the one language in the project's single-language analysis settings
    /// and gathers the value ranges and format counts. Nothing is compared with a reference.
    /// </summary>
    public class SingleLanguageAnalysisWorker : Worker
    {
        private SingleLanguageAnalysisParameters m_parameters;

        public SingleLanguageAnalysisWorker(SingleLanguageAnalysisParameters parameters)
        {
            m_parameters = parameters;
        }

        public override void Process(ProgressForm progressForm)
        {
            // With no parameters nothing runs and the completion callback is not called either.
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
                // Rethrows unchanged; the catch only exists so the finally block below still
                // signals completion.
                throw;
            }
            finally
            {
                if (m_parameters.AnalysisComplete != null)
                {
                    m_parameters.AnalysisComplete();
                }
            }
        }

        /// <summary>
        /// Returns false only when cancelled outside the command line.
        /// </summary>
        public bool RunAnalysis(ProgressForm progressForm)
        {
            AnalysisSettings settings = Globals.Project.SingleLanguageAnalysisSettings;
            // First() throws when the settings list no language, before anything is written to the
            // report.
            string language = settings.Languages.First();
            SingleLanguageReportStatistics stats = new SingleLanguageReportStatistics();
            m_parameters.Report.LanguageName = language;
            m_parameters.Report.Statistics = stats;
            // The threshold is set in dB but compared with raw sample magnitudes, hence the
            // conversion to a linear amplitude.
            float paddingThreshold = Converter.DBToLinear(settings.Timing.PaddingThreshold);
            object thisLock = new object();
            DateTime startTime = DateTime.Now;
            // One-element array handed to the progress form; each iteration overwrites it with the
            // file it is starting.
            string[] reports = { "file" };
            int finished = 0;
            var paths = Globals.Project.ReferencePaths.ToList();

            try
            {
                // Iterations run concurrently; everything they share is either only read or
                // written under thisLock.
                Parallel.ForEach(paths, m_parameters.ParallelOptions ?? new ParallelOptions(), (refPath) =>
                {
                    string path = Globals.Project.SourceProject.GetLocalizedPath(refPath, language);
                    // Excluded files get no report and are not counted in finished.
                    if (settings.Files.ExcludedFiles.Contains(path))
                    {
                        return;
                    }

                    if (Globals.FromCommandLine)
                    {
                        if (m_parameters.AnalysisProgress != null)
                            m_parameters.AnalysisProgress(" - Analyzing " + path);
                    }
                    else
                    {
                        reports[0] = path;
                        // Percentage of files completed before this one, e.g. 3 finished of 12
                        // paths gives 25.
                        progressForm.Update(reports, (ushort)(finished * 100.0f / paths.Count));
                    }

                    FileReport report = AnalyzeFile(path, settings, paddingThreshold);

                    // Serialises the counter, the report's FileReports and the statistics, which
                    // all iterations write.
                    lock (thisLock)
                    {
                        finished++;
                        m_parameters.Report.FileReports.Add(path, report);
                        UpdateStatistics(report, stats);
                    }
                });
            }
            catch (OperationCanceledException)
            {
                // From the command line a cancellation still finalises the statistics gathered so
                // far and returns true; from the window it returns false at once and leaves them
                // unfinalised.
                if (!Globals.FromCommandLine)
                    return false;
            }

            stats.DurationAnalysis = (DateTime.Now - startTime).TotalSeconds;
            stats.FinalizeStatistics();
            if (!Globals.FromCommandLine)
            {
                progressForm.Update(reports, 100);
                // Keeps the window's 100 % state visible for half a second before returning.
                Thread.Sleep(500);
            }
            return true;
        }

        private static FileReport AnalyzeFile(string path, AnalysisSettings settings, float paddingThreshold)
        {
            FileReport report = new FileReport(path);
            AudioFile audio = null;
            if (File.Exists(path))
            {
                bool wasCancelled;
                audio = AudioUtils.GetAudioData(path, null, out wasCancelled);
            }
            // A file that does not exist or yields no sample data gets only the Missing flag; no
            // measurement below runs.
            if (audio == null || audio.Data == null)
            {
                report.Missing = true;
                return report;
            }

            report.FileSize = (uint)new FileInfo(path).Length;
            report.Channels = audio.Channels;
            report.SampleRate = audio.SampleRate;
            report.BitDepth = audio.BitDepth;
            // Frames per channel over the sample rate, e.g. 44100 frames at 44100 Hz gives 1 s.
            report.Duration = (float)audio.Frames / audio.SampleRate;

            if (settings.Level.CheckLKFS)
            {
                float[] momentary;
                // Each enabled measurement builds its own EbuR128 over the whole interleaved
                // buffer.
                EbuR128 ebur = new EbuR128(audio.Channels, audio.SampleRate, ChannelMapping.ITU);
                report.LevelAverage = ebur.CalculateLufs(audio.Data, new float[audio.Data.Length], 0, audio.Frames, out momentary);
            }
            if (settings.Level.CheckLRA)
            {
                float[] shortTerm;
                EbuR128 ebur = new EbuR128(audio.Channels, audio.SampleRate, ChannelMapping.ITU);
                report.LevelRange = ebur.CalculateLRA(audio.Data, new float[audio.Data.Length], 0, audio.Frames, out shortTerm);
            }
            if (settings.Level.CheckPeak)
            {
                EbuR128 ebur = new EbuR128(audio.Channels, audio.SampleRate, ChannelMapping.ITU);
                report.LevelPeak = Converter.LinearToDB(ebur.CalculateDbTp(audio.Data, 0, audio.Frames));
            }
            if (settings.Timing.CheckPaddingIn)
            {
                // Data is interleaved, so the first sample above the threshold is divided by the
                // channel count to get its frame. For example, stereo index 22051 is frame 11025,
                // which is 0.25 s at 44100 Hz. When no sample is above the threshold, PaddingIn
                // keeps its initial value.
                int i = Array.FindIndex(audio.Data, s => Math.Abs(s) > paddingThreshold);
                if (i >= 0)
                    report.PaddingIn = (float)(i / audio.Channels) / audio.SampleRate;
            }
            if (settings.Timing.CheckPaddingOut)
            {
                // Counts the samples after the last one above the threshold, then converts them to
                // frames and seconds. Mono with 22050 trailing zeros at 44100 Hz gives 0.5 s.
                int i = Array.FindLastIndex(audio.Data, s => Math.Abs(s) > paddingThreshold);
                if (i >= 0)
                    report.PaddingOut = (float)((audio.Data.Length - 1 - i) / audio.Channels) / audio.SampleRate;
            }
            if (settings.Spectral.CheckCentroid)
            {
                // Same pitch search as the comparative analysis: 80 to 500 Hz, 20 ms hops, -30 dB floor.
                PitchDetector detector = new PitchDetector(80, 500, -30, 0.02f, audio.SampleRate);
                float[] pitches = detector.Extract(Converter.MultiChannelToMono(audio.Data, (int)audio.Channels));
                // The detector returns 0 for frames where it found no pitch; those are dropped so
                // they do not pull the average down.
                float[] voiced = pitches == null ? new float[0] : pitches.Where(p => p != 0).ToArray();
                // Stores the mean detected pitch, or 0 when no frame was voiced.
                report.Centroid = voiced.Length == 0 ? 0 : voiced.Average();
            }
            return report;
        }

        private static void UpdateStatistics(FileReport report, SingleLanguageReportStatistics stats)
        {
            // A missing file only adds its path to MissingFiles; it adds nothing to the format
            // counts, ranges or totals.
            if (report.Missing)
            {
                stats.MissingFiles.Add(report.Path);
                return;
            }

            AddCount(stats.FileTypes, Path.GetExtension(report.Path));
            AddCount(stats.SampleRates, report.SampleRate);
            AddCount(stats.BitDepths, report.BitDepth);
            AddCount(stats.Channels, report.Channels);

            // The enabled checks are read again from the global project, so they must not change
            // while the analysis is running.
            AnalysisSettings settings = Globals.Project.SingleLanguageAnalysisSettings;
            // Unmeasured values (too short, or silent) stay out of the ranges.
            if (settings.Level.CheckLKFS) stats.Loudness = AddValue(stats.Loudness, report.LevelAverage);
            if (settings.Level.CheckLRA) stats.LoudnessRange = AddValue(stats.LoudnessRange, report.LevelRange);
            if (settings.Level.CheckPeak) stats.Peak = AddValue(stats.Peak, report.LevelPeak);
            if (settings.Timing.CheckDuration) stats.Duration = AddValue(stats.Duration, report.Duration);
            if (settings.Timing.CheckPaddingIn) stats.SilenceIn = AddValue(stats.SilenceIn, report.PaddingIn);
            if (settings.Timing.CheckPaddingOut) stats.SilenceOut = AddValue(stats.SilenceOut, report.PaddingOut);
            // A Centroid of 0 means no voiced frame was found, so it is kept out of the pitch
            // range.
            if (settings.Spectral.CheckCentroid && report.Centroid != 0) stats.Pitch = AddValue(stats.Pitch, report.Centroid);

            stats.TotalFileSize += report.FileSize;
            stats.TotalAudioDuration += report.Duration;
        }

        private static void AddCount<T>(System.Collections.Generic.Dictionary<T, uint> counts, T key)
        {
            uint count;
            // TryGetValue leaves count at 0 for a new key, so the first occurrence stores 1.
            counts.TryGetValue(key, out count);
            counts[key] = count + 1;
        }

        private static SingleLanguageReportStatistics.StatsRange AddValue(SingleLanguageReportStatistics.StatsRange range, float value)
        {
            // float.MaxValue, NaN and infinities mark values that could not be measured, and they
            // are skipped. A 0.3 s file whose loudness is left at float.MaxValue therefore does
            // not stretch the range.
            if (value == float.MaxValue || float.IsNaN(value) || float.IsInfinity(value))
                return range;

            // Example: a range of -24 to -22 with value -30 becomes -30 to -22, Total gains -30
            // and Count gains 1. The range is returned, and the caller assigns it back into the
            // statistics.
            range.Minimum = Math.Min(range.Minimum, value);
            range.Maximum = Math.Max(range.Maximum, value);
            range.Total += value;
            range.Count++;
            return range;
        }
    }
}
