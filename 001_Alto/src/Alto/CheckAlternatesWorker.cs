/*
 * Levels alternate takes of localized audio to the loudness of their reference recording. For each
 * reference file reported by AltoServer and each selected language, it globs the localized file's
 * folder for names containing the localized name. RemoveNotTarget then strips candidates that
 * belong to other reference files, the reference loudness is measured once, and each remaining
 * candidate except the localized file itself is corrected and written. Output paths follow the
 * correction mode in the parameters, and GetCommonDirectoryName supplies the shared root that is
 * used when the hierarchy is kept under a new root. Progress and abort go through the ProgressForm
 * only when not run from the command line.
 */
using AltoPlugIns;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace Alto
{
    public class CheckAlternatesWorker : Worker
    {
        /// <summary>
        /// Defaults set before each GetSampleData call, whose out parameters replace them; the
        /// 16-bit value is also the depth every corrected file is written with.
        /// </summary>
        private const float DEFAULT_SAMPLE_RATE = 44100.0f;
        private const UInt16 DEFAULT_CHANNLES = 1;
        private const UInt16 DEFAULT_BIT_DEPTH = 16;

        private CheckAlternatesParameters m_parameters;

        public CheckAlternatesWorker(CheckAlternatesParameters parameters)
        {
            m_parameters = parameters;
        }

        public override void Process(ProgressForm progressForm)
        {
            // Without parameters nothing is read or written.
            if (m_parameters == null)
                return;

            try
            {
                RunProcessing(progressForm);
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void RunProcessing(ProgressForm progressForm)
        {
            // One initialized server serves the whole run and is also handed to RemoveNotTarget,
            // which asks it for the same reference list.
            AltoServer altoServer = new AltoServer();
            altoServer.Initialize();

            string[] progressText = { "file" };
            string commonDirectoryName = GetCommonDirectoryName();
            List<string> referenceFiles = altoServer.GetReferenceFiles();
            foreach (string referneceFilePath in referenceFiles)
            {
                if (Globals.FromCommandLine == false)
                {
                    progressText[0] = referneceFilePath;
                    // Percentage after this file: with 4 reference files the second gives
                    // (1+1)/4*100 = 50; the position comes from IndexOf on the list, not from a
                    // counter.
                    UInt16 progress = (UInt16)(((float)referenceFiles.IndexOf(referneceFilePath) + 1.0f) / (float)referenceFiles.Count * 100.0f);
                    progressForm.Update(progressText, progress);
                }

                // Single.MaxValue marks the reference loudness as not yet measured; the first
                // language with candidate files fills it, and later languages of the same
                // reference reuse it.
                Single targetFileLevel = Single.MaxValue;
                foreach (string language in m_parameters.SelectedLanguages)
                {
                    string targetFilePath = altoServer.GetLocalizedFile(referneceFilePath, language);
                    string targetDirectory = Path.GetDirectoryName(targetFilePath);
                    // The pattern *name*ext matches the localized file and any file whose name
                    // contains it, e.g. for voice_01.wav both voice_01.wav and voice_01_b.wav.
                    string searchString = "*" + Path.GetFileNameWithoutExtension(targetFilePath) + "*" + Path.GetExtension(targetFilePath);
                    string[] files = Directory.GetFiles(targetDirectory, searchString, SearchOption.TopDirectoryOnly);

                    if ((files == null) || (files.Length == 0))
                        continue;

                    if (files != null)
                    {
                        RemoveNotTarget(altoServer, ref files, language, Path.GetFileNameWithoutExtension(targetFilePath));
                        // テストファイル読み込み。
                        float sampleRate = DEFAULT_SAMPLE_RATE;
                        UInt16 channels = DEFAULT_CHANNLES;
                        UInt16 bitDepth = DEFAULT_BIT_DEPTH;
                        if (targetFileLevel == Single.MaxValue)
                        {
                            float[] InSampleData = altoServer.GetSampleData(referneceFilePath, out bitDepth, out sampleRate, out channels);
                            float[] targetSampleData = null;
                            // Loudness is measured on the reference file, not the localized one,
                            // using ITU channel mapping; the out sample array is not used
                            // afterwards.
                            targetFileLevel = altoServer.CalculateLKFS(InSampleData, sampleRate, channels, AltoPlugIns.ChannelMapping.ITU, out targetSampleData);
                        }

                        sampleRate = DEFAULT_SAMPLE_RATE;
                        channels = DEFAULT_CHANNLES;
                        bitDepth = DEFAULT_BIT_DEPTH;
                        // 音量補正データ
                        foreach (string file in files)
                        {
                            // The localized file is the glob's own match and is left untouched, so
                            // only its alternates are corrected.
                            if (file == targetFilePath)
                                continue;

                            // 音声データ読み込み。
                            float[] inSampleData = altoServer.GetSampleData(file, out bitDepth, out sampleRate, out channels);

                            bool isCorrrected;
                            // Scales the samples in place toward the reference loudness; the file
                            // is written whether or not isCorrrected reports a change.
                            altoServer.CorrectLKFS(ref inSampleData, sampleRate, channels, targetFileLevel, out isCorrrected);

                            string outputFilePath = string.Empty;
                            if (m_parameters.OutputMethod == Data.CorrectionSettings.CorrectionMode.CreateNewFile)
                            {
                                if (m_parameters.NewFileCreationMethod == Data.CorrectionSettings.NewFileCreation.UnderNewRoot)
                                {
                                    // With NewFolder D:\out, file C:\a\b\x.wav and common root
                                    // C:\a, keeping the hierarchy gives D:\out\b\x.wav; otherwise
                                    // the file goes to D:\out\x.wav.
                                    if (m_parameters.IsKeepHierarchy)
                                        outputFilePath = m_parameters.NewFolder + file.Replace(commonDirectoryName, string.Empty);
                                    else
                                        outputFilePath = m_parameters.NewFolder + Path.DirectorySeparatorChar + Path.GetFileName(file);
                                }
                                else
                                {
                                    // Written beside the source with the suffix before the
                                    // extension: x.wav with suffix _fixed becomes x_fixed.wav.
                                    outputFilePath = Path.GetDirectoryName(file) + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(file) + m_parameters.Suffix + Path.GetExtension(file);
                                }
                            }
                            else
                            {
                                // Overwrite mode writes the corrected samples back into the
                                // candidate file.
                                outputFilePath = file;
                            }

                            // 補正済みデータの出力。
                            altoServer.WriteSampleData(outputFilePath, inSampleData, DEFAULT_BIT_DEPTH, sampleRate, channels);
                        }
                    }
                }

                // Abort is checked only after all languages of one reference file are done, so a
                // run stops between reference files.
                if ((Globals.FromCommandLine == false) && (progressForm.Aborted == true))
                    return;
            }

            if (Globals.FromCommandLine == false)
            {
                progressForm.Update(progressText, 100);
                Thread.Sleep(500);
            }

            return;
        }

        /// <summary>
        /// Replaces the caller's array with a filtered one. For each other reference file's
        /// localized name in this language, every candidate whose path contains that name is
        /// blanked and then removed. Names equal to the target, or contained in it, are skipped so
        /// that the target's own matches survive: for target voice_01, a reference localized as
        /// voice_01_b removes voice_01_b.wav, while one localized as voice_0 removes nothing.
        /// </summary>
        private void RemoveNotTarget(AltoServer server, ref string[] altFiles, string language, string targetFileName)
        {
            List<string> referenceFiles = server.GetReferenceFiles();
            foreach (string referenceFile in referenceFiles)
            {
                string refLocFileName = Path.GetFileNameWithoutExtension(server.GetLocalizedFile(referenceFile, language));
                if (refLocFileName == targetFileName)
                    continue;

                if (targetFileName.Contains(refLocFileName))
                    continue;

                for (int i = 0; i < altFiles.Length; i++)
                {
                    if (altFiles[i].Contains(refLocFileName))
                    {
                        altFiles[i] = string.Empty;
                    }
                }

                var list = altFiles.ToList();
                list.RemoveAll(str => str == string.Empty);

                altFiles = list.ToArray();
            }
        }

        /// <summary>
        /// Returns the deepest directory shared by all reference paths and their localized paths in
        /// every project language. Each ancestor of each path's directory is counted once, so a
        /// directory whose count equals the number of paths contains them all, and the longest such
        /// key wins. For C:\a\b\x.wav and C:\a\c\y.wav, both C:\a and C:\ count 2, so C:\a is
        /// returned. The walk stops when Path.GetDirectoryName yields null at a root.
        /// </summary>
        private string GetCommonDirectoryName()
        {
            //全ての要素を含むディレクトリ名を取得
            List<string> PathList = new List<string>();
            PathList.AddRange(Globals.Project.SourceProject.GetReferencePaths());
            foreach (string language in Globals.Project.SourceProject.Languages)
            {
                foreach (string str in Globals.Project.SourceProject.GetReferencePaths())
                {
                    PathList.Add(Globals.Project.SourceProject.GetLocalizedPath(str, language));
                }
            }

            Dictionary<string, int> dicCnt = new Dictionary<string, int>();
            foreach (var item in PathList)
            {
                string dirName = Path.GetDirectoryName(item);
                do
                {
                    if (dicCnt.ContainsKey(dirName))
                        dicCnt[dirName]++;
                    else
                        dicCnt.Add(dirName, 1);

                    dirName = Path.GetDirectoryName(dirName);

                } while (null != dirName && dirName != string.Empty);
            }

            string commonDirPath = string.Empty;
            foreach (var item in dicCnt)
            {
                if ((item.Value == PathList.Count) && (item.Key.Length > commonDirPath.Length))
                {
                    commonDirPath = item.Key;
                }
            }

            return commonDirPath;
        }

    }
}
