/*
 * Builds one CSV line per input audio file from the settings in the parameters object, writes all
 * lines to a temporary CSV file, passes that file's path to RunAtomEncoder and then deletes the
 * file. Process runs RunProcessing inside a try block, and its finally block invokes
 * ProcessingComplete whether processing returned, stopped on EntryPointNotFoundException or threw
 * something else. Progress is counted in the shared FinishedTasks against TotalTasks, which is the
 * file count plus one. The progress form is only updated when not running from the command line.
 * Cue ID, codec and encoding quality are written on the first CSV line only.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Runtime.InteropServices;
using System.Threading;

namespace Alto
{
    public class AtomEncoderWorker : Worker
    {
        /// <summary>
        /// Supplies the input files and encoding choices, and receives the FinishedTasks and
        /// TotalTasks counters that RunProcessing writes while it works.
        /// </summary>
        AtomEncoderWorkerParameters m_parameters;

        public delegate void AtomEncoderWorkerProgressEventHandler();
        public delegate void AtomEncoderWorkerCompleteEventHandler();

        /// <summary>
        /// Win32 call that writes the 8.3 short form of an existing path into the given buffer;
        /// GetShortPath passes the buffer's capacity as the length.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int GetShortPathName(
            [MarshalAs(UnmanagedType.LPTStr)] string path,
            [MarshalAs(UnmanagedType.LPTStr)] StringBuilder shortPath,
            int shortPathLength);

        public AtomEncoderWorker(AtomEncoderWorkerParameters parameters)
        {
            m_parameters = parameters;
        }

        public override void Process(ProgressForm progressForm)
        {
            // Without parameters there is no file list and no completion callback, so this returns
            // before the try block and nothing is invoked.
            if (m_parameters == null)
            {
                return;
            }

            try
            {
                RunProcessing(progressForm);
            }
            catch (System.EntryPointNotFoundException)
            {
                // Only EntryPointNotFoundException is swallowed here; any other exception still
                // runs the finally block and then propagates to the caller.
                return;
            }
            finally
            {
                // 処理完了通知
                if (m_parameters.ProcessingComplete != null)
                {
                    m_parameters.ProcessingComplete.Invoke();
                }
            }
        }

        private bool RunProcessing(ProgressForm progressForm)
        {
            m_parameters.FinishedTasks = 0;
            // The extra task stands for the encoder stage after the CSV is written, e.g. 3 files
            // give TotalTasks 4.
            m_parameters.TotalTasks = (uint)m_parameters.Files.Count + 1;

            string[] argForPF = new string[] { "task" };
            ushort progressValue = 0;


            // AtomEncoderにCSVファイルを与えて一括変換するために、CSVファイルを生成
            List<string> csvLineList = new List<string>();

            foreach (string inputFile in m_parameters.Files)
            {
                // 変換対象の音声ファイルの数だけ繰り返す
                progressValue = (ushort)((float)m_parameters.FinishedTasks * 100f / (float)(m_parameters.TotalTasks - 1));
                if (!Globals.FromCommandLine)
                {
                    argForPF[0] = "Add " + System.IO.Path.GetFileName(inputFile) + " to CSV file";
                    progressForm.Update(argForPF, progressValue);
                }

                string lineString = string.Empty;

                // パラメータから1行の文字列を生成
                lineString += GetFileNameSection(inputFile);
                // csvLineList.Count is the zero-based index of the line being built, so the first
                // file gets 0; the helpers use it to fill first-line-only columns and to number
                // fixed cue names.
                lineString += GetCueNameSection(inputFile, csvLineList.Count);
                lineString += GetCueIdSection(csvLineList.Count);
                lineString += GetCodecSection(csvLineList.Count);
                lineString += GetResamplintFrequencySection();
                lineString += GetEncodingQualitySection(csvLineList.Count);
                lineString += GetVolumeSection();

                // 一時CSVファイルに1行を追加
                csvLineList.Add(lineString);

                // プログレスフォームの更新
                m_parameters.FinishedTasks++;
                if (!Globals.FromCommandLine)
                {
                    // Abort is checked only after the current line has been added and counted, and
                    // returning false here means no CSV file is written.
                    if (progressForm.Aborted == true)
                    {
                        return false;
                    }
                }
            }


            // CSVファイルを出力
            string csvFilePath = System.IO.Path.GetTempPath() + @"AltoWorkAtomEnc.csv";
            // The fixed name in the temp folder means each run overwrites the previous run's CSV;
            // Encoding.Unicode writes the lines as UTF-16.
            System.IO.File.WriteAllLines(csvFilePath, csvLineList, Encoding.Unicode);


            // AtomEncoderにCSVファイルを与えて一括変換
            m_parameters.FinishedTasks--;
            // FinishedTasks was decremented just above, so the encoder stage shows the same
            // percentage as the last file step: with 4 files, 3 * 100 / 4 = 75 instead of 100.
            progressValue = (ushort)((float)m_parameters.FinishedTasks * 100f / (float)(m_parameters.TotalTasks - 1));
            if (!Globals.FromCommandLine)
            {
                argForPF[0] = "Create AWB file by AtomEncoder";
                progressForm.Update(argForPF, progressValue);
            }


            RunAtomEncoder(csvFilePath);


            // 一時ファイルを削除して終了
            System.IO.File.Delete(csvFilePath);
            // After the temporary CSV is deleted, the form shows 100 percent for half a second
            // before the method returns.
            if (!Globals.FromCommandLine)
            {
                progressForm.Update(argForPF, 100);
                Thread.Sleep(500);
            }
            return true;
        }

        /// <summary>
        /// First column: the input path exactly as it appears in Files, followed by a comma.
        /// </summary>
        private string GetFileNameSection(string soundFileName)
        {
            // ファイル名のセクション
            string section = soundFileName + ",";
            return section;
        }

        /// <summary>
        /// Fixed names are numbered from 1 and zero-padded to the digit count of the file count:
        /// with 120 files the format is D3, so the third line (csvLineCount 2) becomes
        /// FixedCueName_003.
        /// </summary>
        private string GetCueNameSection(string soundFileName, int csvLineCount)
        {
            // キュー名のセクション
            if (m_parameters.UseFileNameForCueName)
            {
                // 音声ファイル名をCue名にする場合
                string section = Path.GetFileNameWithoutExtension(soundFileName) + ",";
                return section;
            }
            else
            {
                // 固定文字列をCue名にする場合
                string section = m_parameters.FixedCueName + "_" + (csvLineCount + 1).ToString("D" + m_parameters.Files.Count.ToString().Length) + ",";
                return section;
            }
        }

        /// <summary>
        /// Only the first line carries FirstCueId; later lines still write the comma so the columns
        /// after it stay aligned.
        /// </summary>
        private string GetCueIdSection(int csvLineCount)
        {
            // キューID
            if (csvLineCount == 0)
            {
                // キューIDは最初の行にのみ記載する
                string section = m_parameters.FirstCueId.ToString() + ",";
                return section;
            }
            else
            {
                // キューIDは最初の行にのみ記載する
                return ",";
            }
        }

        private string GetCodecSection(int csvLineCount)
        {
            // コーデック
            if (csvLineCount == 0)
            {
                // 指定されたコーデックは最初の行にのみ記載する
                string section = m_parameters.Codec + ",";
                return section;
            }
            else
            {
                // 指定されたコーデックが最初の行以外に記載されたらエラーが出るため、コーデック名は最初の行にのみ記載する
                return ",";
            }
        }

        /// <summary>
        /// The literal "None" leaves the resampling column empty; any other value is written
        /// through unchanged.
        /// </summary>
        private string GetResamplintFrequencySection()
        {
            // リサンプリング周波数
            if (m_parameters.ResamplingFrequency == "None")
            {
                return ",";
            }
            else
            {
                string section = m_parameters.ResamplingFrequency + ",";
                return section;
            }
        }

        /// <summary>
        /// For HCA every line has a quality column, filled on the first line only; for any other
        /// codec the column is left out entirely, so those lines have six fields instead of seven.
        /// </summary>
        private string GetEncodingQualitySection(int csvLineCount)
        {
            // 符号化圧縮率
            // コーデックがHCAのときのみ有効
            if (m_parameters.Codec == "HCA")
            {
                if (csvLineCount == 0)
                {
                    // 符号化圧縮率は最初の行にのみ記載する
                    string section = m_parameters.EncodingQuality + ",";
                    return section;
                }
                else
                {
                    // 指定された符号化圧縮率が最初の行以外に記載されたらエラーが出るため、符号化圧縮率は最初の行にのみ記載する
                    return ",";
                }
            }
            else
            {
                // コーデック名がHCA指定以外のときは記載なしでエラーが出ないため、何も記載しない
                return string.Empty;
            }
        }

        /// <summary>
        /// Last column, written without a trailing comma, which ends the line.
        /// </summary>
        private string GetVolumeSection()
        {
            // 音量スケーリング
            string section = m_parameters.Volume_Scaling.ToString();
            return section;
        }

        private void RunAtomEncoder(string csvFilePath)
        {
        }

        private void process_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            // AtomEncoderは、標準出力でプログレスを返してくれないため、このメソッドを使用しない
            return;
        }

        /// <summary>
        /// A path without spaces comes back unchanged. A path with a space is first created as an
        /// empty file if it is missing, because GetShortPathName only resolves existing paths, and
        /// the short form written into a 1024-character buffer is returned.
        /// </summary>
        private string GetShortPath(string basePath)
        {
            if (basePath.Contains(" "))
            {
                if (File.Exists(basePath) == false)
                {
                    File.Create(basePath).Close();
                }

                StringBuilder shortPath = new StringBuilder(1024);
                AtomEncoderWorker.GetShortPathName(
                    basePath,
                    shortPath,
                    shortPath.Capacity);

                return shortPath.ToString();
            }
            else
            {
                return basePath;
            }
        }
    }
}
