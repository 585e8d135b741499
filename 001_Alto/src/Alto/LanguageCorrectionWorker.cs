/*
 * Corrects each file of one analysed language so that it matches the single-language correction
 * targets. Process calls RunCorrection inside a try block, and the CorrectionComplete callback
 * runs in finally however the run ends. RunCorrection first works out the shared root folder of
 * all report paths into m_commonDirectoryName, which GetOutputPath later relies on, then passes
 * each file that is not excluded to CorrectFile. CorrectFile decodes the file, changes its samples
 * step by step, and writes it to the path from GetOutputPath. Write failures caused by missing
 * access permission are collected in the parameters, keyed by output path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

using Alto.Data;
using Alto.DSP;
using tsugi.DSP;
using ChannelMapping = AltoPlugIns.ChannelMapping;

namespace Alto
{
    /// <summary>
    /// Everything one correction run needs, plus its callbacks and the output table of files that
    /// could not be written.
    /// </summary>
    public class LanguageCorrectionParameters
    {
        public AnalysisSettings AnalysisSettings;
        public LanguageCorrectionSettings CorrectionSettings;
        public SingleLanguageAnalysisReport Report;
        public CorrectionComplete CorrectionComplete;
        public CorrectionProgess CorrectionProgress;
        /// <summary>
        /// RunCorrection replaces this table at the start of each run, so it only lists the latest
        /// run's failures.
        /// </summary>
        public Dictionary<string, string> UnauthorizedAccessFiles = new Dictionary<string, string>();
    }

    /// <summary>
    /// Brings every analysed file of one language to the fixed targets of the single-language
    /// correction settings. The steps run in the order resample, channels, bit depth, padding in,
    /// padding out, loudness; a file needing none of them is not written.
    /// </summary>
    public class LanguageCorrectionWorker : Worker
    {
        private LanguageCorrectionParameters m_parameters;
        private string m_commonDirectoryName = string.Empty;

        public LanguageCorrectionWorker(LanguageCorrectionParameters parameters)
        {
            m_parameters = parameters;
        }

        public override void Process(ProgressForm progressForm)
        {
            if (m_parameters == null)
            {
                return;
            }

            try
            {
                RunCorrection(progressForm);
            }
            catch (Exception)
            {
            }
            finally
            {
                if (m_parameters.CorrectionComplete != null)
                {
                    m_parameters.CorrectionComplete();
                }
            }
        }

        public bool RunCorrection(ProgressForm progressForm)
        {
            m_parameters.UnauthorizedAccessFiles = new Dictionary<string, string>();
            LanguageCorrectionSettings settings = m_parameters.CorrectionSettings;
            // The first analysis language is preferred; the report's own language name is used
            // only when the analysis lists none.
            string language = m_parameters.AnalysisSettings.Languages.Count > 0 ? m_parameters.AnalysisSettings.Languages[0] : m_parameters.Report.LanguageName;
            string[] lines = new string[] { "file" };
            // The report's paths are copied into a list so that each file has a position for the
            // progress bar. Excluded files still count toward that position.
            List<string> paths = new List<string>(m_parameters.Report.FileReports.Keys);
            m_commonDirectoryName = GetCommonDirectoryName(paths);

            for (int i = 0; i < paths.Count; i++)
            {
                string path = paths[i];
                if (settings.ExcludedFiles.Contains(path))
                {
                    continue;
                }

                if (Globals.FromCommandLine)
                {
                    if (m_parameters.CorrectionProgress != null)
                        m_parameters.CorrectionProgress(" - Correcting " + path);
                }
                else
                {
                    lines[0] = path;
                    // Progress is the share of files started. For example, file index 3 of 12
                    // shows 25%.
                    progressForm.Update(lines, (ushort)(i * 100.0f / paths.Count));
                }

                CorrectFile(path, m_parameters.Report.FileReports[path], language);

                // Abort is checked only between files, so the current file is always finished and
                // written.
                if (!Globals.FromCommandLine && progressForm.Aborted)
                {
                    return false;
                }
            }

            if (!Globals.FromCommandLine)
            {
                progressForm.Update(lines, 100);
                // Keeps the 100% state visible for half a second before the worker returns.
                Thread.Sleep(500);
            }
            return true;
        }

        private void CorrectFile(string path, FileReport report, string language)
        {
            LanguageCorrectionSettings settings = m_parameters.CorrectionSettings;
            // Computed before the missing-file branch, so a replacement error signal goes where a
            // corrected file would go.
            string outputFile = GetOutputPath(path);
            bool wasCancelled;

            if (report.Missing || !File.Exists(path))
            {
                // A missing file is replaced by the error signal built from its reference file.
                if (settings.CorrectMissingFile)
                {
                    string refPath = FindReferencePath(path, language);
                    // With no reference file found, nothing is written for the missing file.
                    if (refPath != null && File.Exists(refPath))
                        AudioUtils.WriteErrorSignal(outputFile, AudioUtils.GetAudioData(refPath, null, out wasCancelled));
                }
                return;
            }

            AudioFile audio = AudioUtils.GetAudioData(path, null, out wasCancelled);
            if (audio == null || audio.Data == null)
            {
                return;
            }

            bool modified = false;
            float[] data = audio.Data;
            uint channels = audio.Channels;
            uint sampleRate = audio.SampleRate;

            // The sample rate is changed first, so the padding and loudness steps below use the
            // new rate. For example, 44100 to 48000 Hz gives a ratio of about 1.088. The buffer
            // allows ceil(length × ratio) plus one frame, then is trimmed to the sample count Src
            // reports.
            if (settings.CorrectSampleRate && sampleRate != settings.SampleRateValue)
            {
                double ratio = (double)settings.SampleRateValue / sampleRate;
                float[] output = new float[(uint)Math.Ceiling(data.Length * ratio) + channels];
                using (Src src = new Src((int)channels, ratio))
                {
                    int written = src.Process(data, 0, data.Length, true, ref output, 0, output.Length, null, out wasCancelled);
                    Array.Resize(ref output, written);
                }
                data = output;
                sampleRate = (uint)settings.SampleRateValue;
                modified = true;
            }

            // The channel count is extended or reduced before padding and loudness, which both
            // divide by channels.
            if (settings.CorrectChannels && channels != settings.Channels)
            {
                data = settings.Channels > channels ? Converter.ExpandChannels(data, channels, settings.Channels)
                                                    : Converter.ReduceChannels(data, channels, settings.Channels);
                channels = settings.Channels;
                modified = true;
            }

            // Bit depth only sets the output format; the float samples themselves do not change.
            BitDepthType bitDepth = audio.BitDepth;
            if (settings.CorrectBitDepth && bitDepth != settings.BitDepth)
            {
                bitDepth = settings.BitDepth;
                modified = true;
            }

            // Padding is measured against the analysis padding threshold: samples whose absolute
            // value is above it count as sound.
            float threshold = Converter.DBToLinear(m_parameters.AnalysisSettings.Timing.PaddingThreshold);
            if (settings.CorrectPaddingIn)
            {
                // FindIndex returns an interleaved sample index, divided here into frames. For
                // example, stereo with first = 2000 gives 1000 frames. A target of 0.5 s at 48000
                // Hz gives 24000 frames, so the shift is (24000 - 1000) × 2 = 46000 zero samples
                // added at the front. A negative shift drops leading samples instead.
                int first = Array.FindIndex(data, s => Math.Abs(s) > threshold);
                int currentFrames = first < 0 ? 0 : first / (int)channels;
                int targetFrames = (int)(settings.PaddingInValue * sampleRate);
                if (first >= 0 && currentFrames != targetFrames)
                {
                    float[] tmp = new float[data.Length + (targetFrames - currentFrames) * channels];
                    int shift = (targetFrames - currentFrames) * (int)channels;
                    if (shift >= 0)
                        Array.Copy(data, 0, tmp, shift, data.Length);
                    else
                        Array.Copy(data, -shift, tmp, 0, tmp.Length);
                    data = tmp;
                    modified = true;
                }
            }

            if (settings.CorrectPaddingOut)
            {
                // Trailing frames are counted after the last sample above the threshold. The
                // resize adds zeros at the end or cuts the end to reach the target. A file with no
                // sample above the threshold keeps its padding.
                int last = Array.FindLastIndex(data, s => Math.Abs(s) > threshold);
                int currentFrames = last < 0 ? 0 : (data.Length - 1 - last) / (int)channels;
                int targetFrames = (int)(settings.PaddingOutValue * sampleRate);
                if (last >= 0 && currentFrames != targetFrames)
                {
                    Array.Resize(ref data, data.Length + (targetFrames - currentFrames) * (int)channels);
                    modified = true;
                }
            }

            // Loudness comes last, so it is measured on the final, padded signal. For example, -20
            // LUFS measured against a -23 target gives -3 dB, a linear gain of about 0.708. Every
            // sample is then clamped to ±Globals.BrickWallValue.
            if (settings.CorrectLoudness)
            {
                float[] momentary;
                EbuR128 ebur = new EbuR128(channels, sampleRate, ChannelMapping.ITU);
                float lufs = ebur.CalculateLufs(data, new float[data.Length], 0, (uint)data.Length / channels, out momentary);
                // Too short (float.MaxValue) or silent (negative infinity) files keep their level.
                if (lufs != float.MaxValue && !float.IsInfinity(lufs) && lufs != settings.LoudnessValue)
                {
                    float gain = Converter.DBToLinear(settings.LoudnessValue - lufs);
                    for (int i = 0; i < data.Length; i++)
                    {
                        data[i] = MathUtils.Clamp(data[i] * gain, -Globals.BrickWallValue, Globals.BrickWallValue);
                    }
                    modified = true;
                }
            }

            // Files needing no step are left untouched, even when new-file output is chosen.
            if (!modified)
            {
                return;
            }

            AudioFile outputAudio = new AudioFile();
            outputAudio.Channels = channels;
            outputAudio.SampleRate = sampleRate;
            outputAudio.BitDepth = bitDepth;
            outputAudio.Data = data;
            outputAudio.Frames = (uint)data.Length / channels;

            Type exceptionType;
            // Only access-denied failures are recorded, with the language as value. Other write
            // failures are not recorded.
            if (!AudioUtils.PutAudioData(outputFile, outputAudio, null, out wasCancelled, out exceptionType))
            {
                if (exceptionType == typeof(UnauthorizedAccessException))
                {
                    m_parameters.UnauthorizedAccessFiles[outputFile] = language;
                }
            }
        }

        /// <summary>
        /// There are three cases. In-place correction returns the path unchanged. WithNewName
        /// inserts the suffix before the extension, so C:\a\b\x.wav with _fix gives
        /// C:\a\b\x_fix.wav. Under the new root with hierarchy, the common folder C:\a is removed,
        /// so NewRootPath + \b\x.wav. Otherwise the result is the root plus the bare file name.
        /// </summary>
        private string GetOutputPath(string path)
        {
            LanguageCorrectionSettings settings = m_parameters.CorrectionSettings;
            if (settings.FileCorrection != CorrectionSettings.CorrectionMode.CreateNewFile)
            {
                return path;
            }
            if (settings.NewFilePath == CorrectionSettings.NewFileCreation.WithNewName)
            {
                return Path.GetDirectoryName(path) + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(path) + settings.NewFileSuffix + Path.GetExtension(path);
            }
            if (settings.KeepFolderHierarchy)
            {
                return settings.NewRootPath + path.Replace(m_commonDirectoryName, string.Empty);
            }
            return settings.NewRootPath + Path.DirectorySeparatorChar + Path.GetFileName(path);
        }

        /// <summary>
        /// Returns the first reference path whose localized path for the language equals the file's
        /// path, or null.
        /// </summary>
        private static string FindReferencePath(string path, string language)
        {
            foreach (string refPath in Globals.Project.SourceProject.GetReferencePaths())
            {
                if (Globals.Project.SourceProject.GetLocalizedPath(refPath, language) == path)
                    return refPath;
            }
            return null;
        }

        /// <summary>
        /// The deepest directory holding every rooted path; empty when they share none.
        /// </summary>
        private static string GetCommonDirectoryName(List<string> paths)
        {
            string common = null;
            foreach (string path in paths)
            {
                // Relative paths are ignored, so they never narrow the common folder.
                if (!Path.IsPathRooted(path))
                    continue;
                string dir = Path.GetDirectoryName(path);
                if (common == null)
                    common = dir;
                // A trailing separator is added to both sides so that C:\ab does not count as
                // inside C:\a. For example, C:\a\b and then C:\a\c\y.wav narrow the result to
                // C:\a.
                while (common.Length > 0 && !(dir + Path.DirectorySeparatorChar).StartsWith(common + Path.DirectorySeparatorChar))
                {
                    // GetDirectoryName returns null above a root, which ends the loop with an
                    // empty result.
                    common = Path.GetDirectoryName(common) ?? string.Empty;
                }
            }
            return common ?? string.Empty;
        }
    }
}
