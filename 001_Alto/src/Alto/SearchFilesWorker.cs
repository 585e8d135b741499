/*
 * Finds the project files that match the search settings and groups them by language. Process asks
 * GetCandidateFiles for each target language's file list and then puts every file through
 * IsNameMatching and then IsConditionsMatching. Progress goes to the progress form only when not
 * run from the command line; in that mode the form is never touched and the search cannot be
 * aborted. The condition tests run cheapest first: the date and size come from the file system,
 * and an audio header is read only when an audio condition is checked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Alto.Controls;
using Alto.Data;

namespace Alto
{
    /// <summary>
    /// Finds the project's files that match the find files settings: per checked language (and
    /// character, when the project has characters), the file name against the search text, then
    /// each checked advanced condition. Audio headers are kept in FindFilesForm.AudioFileMetaDataDic
    /// and read again only when a file's last write time changed.
    /// </summary>
    public class SearchFilesWorker : Worker
    {
        /// <summary>
        /// Read by every test during a run and never replaced, so one worker always searches with
        /// the settings it was built with.
        /// </summary>
        private readonly SearchSettingsPanel.SearchSettings m_settings;
        /// <summary>
        /// Starts empty so ResultDictionary is never null before Process has run.
        /// </summary>
        private Dictionary<string, List<string>> m_resultDictionary = new Dictionary<string, List<string>>();

        /// <summary>
        /// Language name to the matching file paths, one entry per searched language.
        /// </summary>
        public Dictionary<string, List<string>> ResultDictionary
        {
            get { return m_resultDictionary; }
        }

        public SearchFilesWorker(SearchSettingsPanel.SearchSettings settings)
        {
            m_settings = settings;
        }

        public override void Process(ProgressForm progressForm)
        {
            // A fresh dictionary on each run keeps earlier results out. If the user aborts, it
            // holds only the languages finished before the abort.
            m_resultDictionary = new Dictionary<string, List<string>>();
            Dictionary<string, List<string>> candidates = GetCandidateFiles();
            // Math.Max keeps the percentage division valid when nothing is a candidate. For
            // example, 0 files gives a total of 1 and every report shows 0%.
            int total = Math.Max(1, candidates.Sum(pair => pair.Value.Count));
            int done = 0;
            // One array is reused for every report. Its element is overwritten with the current
            // path, so after the loop it still holds the last file for the final 100% report.
            string[] reports = { "file" };

            foreach (KeyValuePair<string, List<string>> pair in candidates)
            {
                List<string> found = new List<string>();
                foreach (string file in pair.Value)
                {
                    if (!Globals.FromCommandLine)
                    {
                        reports[0] = file;
                        // The percentage is taken before done is incremented, so it counts the
                        // files already finished. For example, 3 of 8 gives 300 / 8 = 37.
                        progressForm.Update(reports, (ushort)(done * 100 / total));
                        if (progressForm.Aborted)
                        {
                            return;
                        }
                    }
                    done++;

                    // File.Exists drops project paths that are gone from disk. The && chain stops
                    // at the first failed test, so the costlier condition tests run only on files
                    // whose name matched.
                    if (File.Exists(file) && IsNameMatching(file) && IsConditionsMatching(file))
                    {
                        found.Add(file);
                    }
                }
                // Every searched language gets an entry, an empty list when nothing matched.
                m_resultDictionary[pair.Key] = found;
            }

            if (!Globals.FromCommandLine)
            {
                progressForm.Update(reports, 100);
                // Leaves the completed progress visible for half a second before Process returns.
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// The files of each target language; with a character list, only the files whose extra
        /// data names one of the characters.
        /// </summary>
        private Dictionary<string, List<string>> GetCandidateFiles()
        {
            Dictionary<string, List<string>> candidates = new Dictionary<string, List<string>>();
            foreach (string language in m_settings.TargetLanguageList)
            {
                // A null character list means no character filtering, so the language contributes
                // all of its files.
                if (m_settings.TargetCharactersList == null)
                {
                    candidates[language] = Globals.Project.GetLanguageFiles(language);
                    continue;
                }

                Dictionary<string, FileExtraData> extraData = null;
                // The reference language reads its extra data from RefFilesExtraData. Every other
                // language looks up its own entry in LocFilesExtraData.
                if (language == Globals.Project.SourceProject.ReferenceLanguage)
                {
                    extraData = Globals.Project.RefFilesExtraData;
                }
                else if (Globals.Project.LocFilesExtraData != null)
                {
                    Globals.Project.LocFilesExtraData.TryGetValue(language, out extraData);
                }

                // A language without extra data gets an empty list rather than all of its files,
                // so a character filter yields nothing for it.
                candidates[language] = extraData == null ? new List<string>()
                    : extraData.Where(pair => m_settings.TargetCharactersList.Contains(pair.Value.Character)).Select(pair => pair.Key).ToList();
            }
            return candidates;
        }

        /// <summary>
        /// The search text is looked for in the file name without its extension; an empty text
        /// matches every file.
        /// </summary>
        private bool IsNameMatching(string file)
        {
            if (string.IsNullOrEmpty(m_settings.SearchText))
            {
                return true;
            }

            // Escaping makes the text literal, so "a.b" matches only a real dot.
            string pattern = Regex.Escape(m_settings.SearchText);
            if (m_settings.MatchWholeWord)
            {
                // The lookarounds forbid a letter, digit or underscore touching the match on
                // either side. So "vo" matches "a-vo-1" but not "vo_1".
                pattern = @"(?<!\w)" + pattern + @"(?!\w)";
            }
            return Regex.IsMatch(Path.GetFileNameWithoutExtension(file), pattern, m_settings.MatchCase ? RegexOptions.None : RegexOptions.IgnoreCase);
        }

        private bool IsConditionsMatching(string file)
        {
            // Only the calendar day is compared; the time of day is dropped on both sides.
            if (m_settings.CheckLastWriteDate && !Compare(m_settings.LastWriteDateCheckMethod, File.GetLastWriteTime(file).Date, m_settings.LastWriteDate.Date))
            {
                return false;
            }
            // The size is compared in whole KB, the unit the panel shows.
            if (m_settings.CheckFileSize && !Compare(m_settings.FileSizeCheckMethod, new FileInfo(file).Length / 1024, m_settings.FileSize))
            {
                // The KB division above truncates, so a 2047-byte file counts as 1 KB and fails an
                // Equal test against 2.
                return false;
            }

            // With no audio condition checked, the audio header is never read.
            if (!m_settings.CheckSampleRate && !m_settings.CheckChannels && !m_settings.CheckBitDepth && !m_settings.CheckDuration)
            {
                return true;
            }

            AudioFile audioFile = GetAudioHeader(file);
            // A file without a header fails as soon as any audio condition is checked.
            if (audioFile == null)
            {
                return false;
            }

            // Each unchecked condition passes. A zero sample rate fails the duration test before
            // the division, and 132300 frames at 44100 Hz give 3.0 s.
            return (!m_settings.CheckSampleRate || Compare(m_settings.SampleRateCheckMethod, audioFile.SampleRate, m_settings.SampleRate))
                && (!m_settings.CheckChannels || Compare(m_settings.ChannelCheckMethod, audioFile.Channels, m_settings.Channels))
                && (!m_settings.CheckBitDepth || Compare(m_settings.BitDepthCheckMethod, audioFile.BitDepth.ToNumberOfBits(), m_settings.BitDepth))
                // Durations are compared in seconds rounded to milliseconds, the panel's precision.
                && (!m_settings.CheckDuration || (audioFile.SampleRate != 0 && Compare(m_settings.DurationCheckMethod, Math.Round((double)audioFile.Frames / audioFile.SampleRate, 3), Math.Round((double)m_settings.Duration, 3))));
        }

        private static AudioFile GetAudioHeader(string file)
        {
            // The entry is rebuilt when it is missing, when its stored write time differs or when
            // it holds no header, so a header that failed to read is tried again next time.
            DateTime lastEditDate = File.GetLastWriteTime(file);
            FindFilesForm.AudioFileData data;
            if (!FindFilesForm.AudioFileMetaDataDic.TryGetValue(file, out data) || data.LastEditDate != lastEditDate || data.AudioFile == null)
            {
                data = new FindFilesForm.AudioFileData(lastEditDate, AudioUtils.GetAudioHeader(file));
                FindFilesForm.AudioFileMetaDataDic[file] = data;
            }
            return data.AudioFile;
        }

        /// <summary>
        /// The same code compares dates, byte counts, numbers and seconds through IComparable.
        /// Equal, Different and Greater are matched by name, and any other method value is treated
        /// as less-than.
        /// </summary>
        private static bool Compare<T>(BatchRenameWorker.ConditionCheckMethod method, T value, T target) where T : IComparable<T>
        {
            int comparison = value.CompareTo(target);
            switch (method)
            {
                case BatchRenameWorker.ConditionCheckMethod.Equal:
                    return comparison == 0;
                case BatchRenameWorker.ConditionCheckMethod.Different:
                    return comparison != 0;
                case BatchRenameWorker.ConditionCheckMethod.Greater:
                    return comparison > 0;
                default:
                    return comparison < 0;
            }
        }
    }
}
