/*
 * Produces lip-sync data for a list of sound files by running two external command-line tools per
 * file, one after the other. ClipperWorkerParameters carries the tool paths, folder and
 * parameter-file settings, progress counters and a completion callback. RunProcessing builds a
 * table of seven paths for each file, RunCplAnalys and RunMkLip turn that table into argument
 * strings, and StartProcess runs each tool hidden and waits for it to exit. Paths containing
 * spaces are swapped for Windows short names because the arguments are joined with plain spaces
 * and are not quoted. The completion callback fires when Process ends, whether the run finished,
 * was aborted or threw.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Threading;
using System.Linq;

namespace Alto
{
    public class ClipperWorkerParameters
    {
        /// <summary>
        /// If set, this is called once from Process's finally block.
        /// </summary>
        public ClipperWorker.ClipperWorkerCompleteEventHandler ProcessingComplete;
        public ClipperWorker.ClipperWorkerProgressEventHandler ProcessingProgress;
        
        public List<string> Files;
        /// <summary>
        /// RunProcessing resets these at the start of each run, setting TotalTasks to the file
        /// count and FinishedTasks to 0, and increments FinishedTasks after each file's tools
        /// finish.
        /// </summary>
        public uint TotalTasks;
        public uint FinishedTasks;

        /// <summary>
        /// When true, the analysis tool is also given -wout with the copy's path under
        /// OutputSoundFileDirectory.
        /// </summary>
        public bool ConvertTo11025Hz;
        public string PathClpAnlys = string.Empty;
        public string PathMklip = string.Empty;

        public string ClaFileFolder = string.Empty;
        public string LipFileFolder = string.Empty;
        /// <summary>
        /// Optional parameter files: an empty or blank path yields an empty short path, and the
        /// matching -apmf or -cpmf option is left out.
        /// </summary>
        public string AnalysisParameterFile = string.Empty;
        public string CharacterPrameterFile = string.Empty;
        public string OutputSoundFileDirectory = string.Empty;
        public string ClipperPetternDataFile = string.Empty;

        public List<string> UnauthorizedAccessFiles;
    }

    public class ClipperWorker : Worker
    {
        public delegate void ClipperWorkerCompleteEventHandler();
        public delegate void ClipperWorkerProgressEventHandler(string progress);

        private const string PATH_FILE_SOUND = "soundFile";
        private const string PATH_FILE_CLA = "claFile";
        private const string PATH_FILE_APM = "apmFile";
        private const string PATH_FILE_CPM = "cpmFile";
        private const string PATH_FILE_OUTPUT = "outputFile";
        private const string PATH_FILE_CPD = "cpdFile";
        private const string PATH_FILE_LIP = "lipFile";

        private ClipperWorkerParameters m_parameters;

        public ClipperWorker(ClipperWorkerParameters parameters)
        {
            m_parameters = parameters;
        }

        public override void Process(ProgressForm progressForm)
        {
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
            finally
            {
                if (m_parameters.ProcessingComplete != null)
                    m_parameters.ProcessingComplete();
            }
        }

        private bool RunProcessing(ProgressForm progressForm)
        {
            m_parameters.FinishedTasks = 0;
            m_parameters.TotalTasks = (uint)m_parameters.Files.Count;
            m_parameters.UnauthorizedAccessFiles = new List<string>();

            string[] progressText = { "file" };

            foreach (string file in m_parameters.Files)
            {
                // Percent done before this file, scaled so that the last file reports 100: with 5
                // files the values are 0, 25, 50, 75 and 100.
                UInt16 progress = (ushort)(((float)m_parameters.FinishedTasks * 100.0f) / (float)(m_parameters.TotalTasks - 1));

                if (Globals.FromCommandLine == false)
                {
                    progressText[0] = file;
                    progressForm.Update(progressText, progress);
                }

                // Path設定
                Dictionary<string, FileNameDictionaryItem> dic = new Dictionary<string, FileNameDictionaryItem>();
                // Each entry keeps the original path and its short form, and only the short forms
                // reach the tools; building the entry may create empty files for paths with
                // spaces.
                dic.Add(PATH_FILE_SOUND, GetFileNameDictionaryItem(file));
                dic.Add(PATH_FILE_CLA, GetFileNameDictionaryItem(GetCLAFileName(file)));
                dic.Add(PATH_FILE_APM, GetFileNameDictionaryItem(m_parameters.AnalysisParameterFile));
                dic.Add(PATH_FILE_CPM, GetFileNameDictionaryItem(m_parameters.CharacterPrameterFile));
                dic.Add(PATH_FILE_OUTPUT, GetFileNameDictionaryItem(GetOutputFileName(file)));
                dic.Add(PATH_FILE_CPD, GetFileNameDictionaryItem(m_parameters.ClipperPetternDataFile));
                dic.Add(PATH_FILE_LIP, GetFileNameDictionaryItem(GetLIPFileName(file)));

                // リップシンクデータ作成
                RunCplAnalys(dic);
                // Because StartProcess waits for exit, the lip tool starts only after the analysis
                // tool has finished with the same .cla path.
                RunMkLip(dic);

                m_parameters.FinishedTasks++;

                // Abort is checked after each file; returning early skips the final 100% update,
                // but Process still raises ProcessingComplete.
                if ((Globals.FromCommandLine == false) && (progressForm.Aborted == true))
                    return false;
            }

            if (Globals.FromCommandLine == false)
            {
                progressForm.Update(progressText, 100);
                Thread.Sleep(500);
            }

            return true;
        }

        private void AddFileNameDictionaryItem(string fileName, Dictionary<string, string> fileNameDic)
        {
            if (fileName.Contains(' '))
            {
                fileNameDic.Add(fileName, GetShortPath(fileName));
            }
            else
            {
                fileNameDic.Add(fileName, fileName);
            }
        }

        /// <summary>
        /// Original path paired with the form that is put on command lines.
        /// </summary>
        private struct FileNameDictionaryItem
        {
            public string Original;
            public string ShortPath;
        }

        private FileNameDictionaryItem GetFileNameDictionaryItem(string baseFileName)
        {
            return new FileNameDictionaryItem() { Original = baseFileName, ShortPath = GetShortPath(baseFileName) };
        }

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern int GetShortPathName(
            [MarshalAs(UnmanagedType.LPTStr)] string path, [MarshalAs(UnmanagedType.LPTStr)] StringBuilder shortPath, int shortPathLength);

        /// <summary>
        /// Empty input is returned as is, and blank input comes back as an empty string, which the
        /// callers treat as not set. A path with a space is resolved through GetShortPathName,
        /// which only works for existing paths, so a missing file is first created empty; this also
        /// pre-creates outputs such as the .cla and .lip files. Paths without spaces come back
        /// unchanged.
        /// </summary>
        private string GetShortPath(string basePath)
        {
            if (basePath.Length == 0)
                return basePath;

            if (basePath.Trim().Length == 0)
                return basePath.Trim();

            if (basePath.Contains(' '))
            {
                if (File.Exists(basePath) == false)
                {
                    File.Create(basePath).Close();
                }

                // The buffer's capacity is passed as the maximum length the call may write.
                StringBuilder shortPath = new StringBuilder(65000);
                GetShortPathName(basePath, shortPath, shortPath.Capacity);
                return shortPath.ToString();
            }
            else
            {
                return basePath;
            }
        }

        /// <summary>
        /// Outputs share the sound file's base name: voice.wav maps to ClaFileFolder\voice.cla and
        /// LipFileFolder\voice.lip, while the output copy keeps voice.wav.
        /// </summary>
        private string GetCLAFileName(string soundFileName)
        {
            return m_parameters.ClaFileFolder + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(soundFileName) + ".cla";
        }

        private string GetOutputFileName(string soundFileName)
        {
            return m_parameters.OutputSoundFileDirectory + Path.DirectorySeparatorChar + Path.GetFileName(soundFileName);
        }

        private string GetLIPFileName(string soundFileName)
        {
            return m_parameters.LipFileFolder + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(soundFileName) + ".lip";
        }

        private void RunCplAnalys(Dictionary<string, FileNameDictionaryItem> dic)
        {
            string arg = string.Empty;
            // Positional sound and .cla paths come first, then options whose path follows the flag
            // with no space, e.g. -apmfC:\p\a.apm.
            arg += dic[PATH_FILE_SOUND].ShortPath;
            arg += " " + dic[PATH_FILE_CLA].ShortPath;
            if (dic[PATH_FILE_APM].ShortPath != string.Empty)
                arg += " -apmf" + dic[PATH_FILE_APM].ShortPath;
            if (dic[PATH_FILE_CPM].ShortPath != string.Empty)
                arg += " -cpmf" + dic[PATH_FILE_CPM].ShortPath;
            if ((m_parameters.ConvertTo11025Hz == true) && (dic[PATH_FILE_OUTPUT].ShortPath != string.Empty))
                arg += " -wout" + dic[PATH_FILE_OUTPUT].ShortPath;

            StartProcess(m_parameters.PathClpAnlys, arg);
        }
        
        private void RunMkLip(Dictionary<string, FileNameDictionaryItem> dic)
        {
            string arg = string.Empty;
            // The pattern data, .cla and .lip paths come in that order, followed by the same
            // optional parameter-file flags as the analysis run.
            arg += dic[PATH_FILE_CPD].ShortPath;
            arg += " " + dic[PATH_FILE_CLA].ShortPath;
            arg += " " + dic[PATH_FILE_LIP].ShortPath;
            if (dic[PATH_FILE_APM].ShortPath != string.Empty)
                arg += " -apmf" + dic[PATH_FILE_APM].ShortPath;
            if (dic[PATH_FILE_CPM].ShortPath != string.Empty)
                arg += " -cpmf" + dic[PATH_FILE_CPM].ShortPath;

            StartProcess(m_parameters.PathMklip, arg);
        }

        private void StartProcess(string fileName, string arguments)
        {
            // No exit code or output is read; the only thing awaited is completion.
            ProcessStartInfo info = new ProcessStartInfo()
            {
                FileName = fileName,
                Arguments = arguments,
                WindowStyle = ProcessWindowStyle.Hidden
            };

            System.Diagnostics.Process p = System.Diagnostics.Process.Start(info);
            // Blocks the worker thread until the tool exits, which keeps both steps and all files
            // strictly sequential.
            p.WaitForExit();
        }
    }
}
