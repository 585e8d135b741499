/*
 * Checks a list of audio files against expected properties and writes the outcome as a spreadsheet
 * report. Process walks the context's SourceList and resolves each name with ResolveRelativePath.
 * It reads the header and, when settings ask for it, the samples, and stores one QuickCheckResult
 * per entry in ResultList. Only after the loop does GenerateExcelResultFile turn ResultList into a
 * sheet, and an aborted run returns before that call. The context is the shared state: it supplies
 * expectations, tolerances in Settings and the report path, and receives the results.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Excel = Microsoft.Office.Interop.Excel;

using Alto.DSP;
using ChannelMapping = AltoPlugIns.ChannelMapping;
using Marshal = Alto.InteropMarshal;

namespace Alto
{
    public class QuickCheckWorker : Worker
    {
        /// <summary>
        /// Report columns in sheet order, A through K. The member count sizes both the report array
        /// and the gray-out flag array, and gray-out indexes by ordinal, while headers and values
        /// use literal indexes 0 to 10 in this same order, so any change must touch both.
        /// </summary>
        private enum Col
        {
            Path,
            FileType,
            SampleRate,
            BitDepth,
            Channels,
            Loudness,
            Range,
            Peak,
            Duration,
            PadIn,
            PadOut
        }

        /// <summary>
        /// Shared with the caller: read for SourceList, Settings, ReportPath and SourceExcelPath,
        /// and written through ResultList, which the caller can read after Process returns.
        /// </summary>
        private QuickCheckContext m_context;

        public QuickCheckWorker(QuickCheckContext context)
        {
            m_context = context;
        }

        /// <summary>
        /// A null context makes the run a no-op. Progress goes either to the form in interactive
        /// mode or to the CheckProgress callback in command-line mode; the form is not touched at
        /// all in command-line mode.
        /// </summary>
        public override void Process(ProgressForm progressForm)
        {
            if (m_context == null)
            {
                return;
            }

            try
            {
                string[] message = { "file" };

                // A fresh list on every run, so results from an earlier run on the same context
                // are dropped.
                m_context.ResultList = new List<QuickCheckResult>();

                foreach (QuickCheckFileInfo fileInfo in m_context.SourceList)
                {
                    if (!Globals.FromCommandLine)
                    {
                        // Percentage of entries started before this one is checked: index 3 of 10
                        // gives 30, so the bar reaches 100 only at the final update after the
                        // report is written.
                        ushort progress = (ushort)(((float)m_context.SourceList.IndexOf(fileInfo) / (float)m_context.SourceList.Count) * 100);
                        message[0] = fileInfo.FileName;
                        progressForm.Update(message, progress);
                    }

                    if (Globals.FromCommandLine)
                    {
                        if (m_context.CheckProgress != null)
                        {
                            m_context.CheckProgress(" - Checking " + fileInfo.FileName);
                        }
                    }

                    QuickCheckResult resultInfo = new QuickCheckResult();
                    // A name that cannot be resolved comes back as an empty string, which fails
                    // the existence test below and marks the entry missing.
                    string path = ResolveRelativePath(fileInfo.FileName);
                    resultInfo.FileName = path;

                    if (File.Exists(path) == false)
                    {
                        // Keeps the name as listed, so the report shows what the user wrote rather
                        // than an empty path.
                        resultInfo.FileName = fileInfo.FileName;
                        resultInfo.DoesNotExist = true;
                    }
                    else
                    {
                        AudioFile audioFile = AudioUtils.GetAudioHeader(path);

                        resultInfo.FileType = AudioUtils.AudioFormatToString(audioFile.Format);
                        // Only these five expected type strings are compared; any other expected
                        // value never raises WrongFileType.
                        if ((fileInfo.FileType == "WAVE" && audioFile.Format != tsugi.Io.AudioFormat.Wave) ||
                            (fileInfo.FileType == "AIFF" && audioFile.Format != tsugi.Io.AudioFormat.Aiff) ||
                            (fileInfo.FileType == "FLAC" && audioFile.Format != tsugi.Io.AudioFormat.Flac) ||
                            (fileInfo.FileType == "MP3" && audioFile.Format != tsugi.Io.AudioFormat.Mp3) ||
                            (fileInfo.FileType == "OGG" && audioFile.Format != tsugi.Io.AudioFormat.Ogg))
                        {
                            resultInfo.WrongFileType = true;
                        }

                        resultInfo.SampleRate = audioFile.SampleRate;
                        // Exact comparisons with the listed expectations. These flags are set
                        // whether or not the matching check is enabled; the settings only decide
                        // what the report fills in.
                        resultInfo.WrongSampleRate = !(audioFile.SampleRate == fileInfo.SampleRate);

                        resultInfo.BitDepth = audioFile.BitDepth;
                        resultInfo.WrongBitDepth = !(audioFile.BitDepth == fileInfo.BitDepth);

                        resultInfo.Channels = audioFile.Channels;
                        resultInfo.WrongChannels = !(audioFile.Channels == fileInfo.Channels);

                        // Frames divided by frames per second gives seconds: 96000 frames at 48000
                        // Hz is 2.0 s.
                        resultInfo.Duration = (float)audioFile.Frames / (float)audioFile.SampleRate;
                        // DurationDiff is the distance outside the allowed window and stays 0
                        // inside it. With MinDuration 3 s, a 2.0 s file gives 1.0 and BadDuration
                        // true; values equal to a bound count as inside.
                        resultInfo.DurationDiff = 0.0;
                        if (resultInfo.Duration < m_context.Settings.MinDuration)
                        {
                            resultInfo.DurationDiff = m_context.Settings.MinDuration - resultInfo.Duration;
                        }
                        else if (resultInfo.Duration > m_context.Settings.MaxDuration)
                        {
                            resultInfo.DurationDiff = resultInfo.Duration - m_context.Settings.MaxDuration;
                        }
                        resultInfo.BadDuration = !(resultInfo.DurationDiff == 0.0);

                        // Full sample data is decoded only when an enabled check needs it;
                        // header-only checks skip this block.
                        if (m_context.Settings.RequiresAudioAnalysis())
                        {
                            AudioFile audioData = null;
                            bool isTruncated = false;
                            // The truncation flag is not read afterwards.
                            audioData = AudioUtils.GetAudioData(path, null, out isTruncated);

                            float[] resultValue = new float[1];

                            if (m_context.Settings.CheckAverageLevel)
                            {
                                float[] time;
                                float[] loudness = new float[audioData.Data.Length];

                                // Each metric builds its own processor from the file's channel
                                // count and rate with ITU channel mapping; the per-sample output
                                // buffer and the time array are not read afterwards.
                                EbuR128 processor = new EbuR128(audioData.Channels, (float)audioData.SampleRate, ChannelMapping.ITU);

                                resultValue[0] = (float)processor.CalculateLufs(audioData.Data, loudness, 0, audioData.Frames, out time);

                                resultInfo.LevelAverage = resultValue[0];
                                // float.MaxValue is treated as no measurement: it never counts as
                                // a failure, and the report prints N/A for it.
                                if (resultInfo.LevelAverage == float.MaxValue)
                                {
                                    resultInfo.BadLevelAverage = false;
                                }
                                else
                                {
                                    // The tolerance is symmetric: expected -23 and measured -24.5
                                    // give a diff of 1.5, which is bad only if the allowed
                                    // variation is below 1.5.
                                    resultInfo.LevelAverageDiff = Math.Abs(fileInfo.LevelAverage - resultInfo.LevelAverage);
                                    resultInfo.BadLevelAverage = (resultInfo.LevelAverageDiff > m_context.Settings.LevelAverageVariation);
                                }
                            }

                            // Same pattern for loudness range, with the same float.MaxValue case
                            // and its own tolerance.
                            if (m_context.Settings.CheckLevelRange)
                            {
                                float[] time;
                                float[] loudnessRange = new float[audioData.Data.Length];

                                EbuR128 processor = new EbuR128(audioData.Channels, (float)audioData.SampleRate, ChannelMapping.ITU);

                                resultValue[0] = (float)processor.CalculateLRA(audioData.Data, loudnessRange, 0, audioData.Frames, out time);

                                resultInfo.LevelRange = resultValue[0];
                                if (resultInfo.LevelRange == float.MaxValue)
                                {
                                    resultInfo.BadLevelRange = false;
                                }
                                else
                                {
                                    resultInfo.LevelRangeDiff = Math.Abs(fileInfo.LevelRange - resultInfo.LevelRange);
                                    resultInfo.BadLevelRange = (resultInfo.LevelRangeDiff > m_context.Settings.LevelRangeVariation);
                                }
                            }

                            if (m_context.Settings.CheckPeakLevel)
                            {
                                EbuR128 processor = new EbuR128(audioData.Channels, (float)audioData.SampleRate, ChannelMapping.ITU);

                                // The true-peak value is converted to decibels before the
                                // comparison, so the expected peak and its variation are in dB.
                                resultValue[0] = processor.CalculateDbTp(audioData.Data, 0, audioData.Frames);

                                resultInfo.LevelPeak = Converter.LinearToDB(resultValue[0]);

                                resultInfo.LevelPeakDiff = Math.Abs(fileInfo.LevelPeak - resultInfo.LevelPeak);
                                resultInfo.BadLevelPeak = (resultInfo.LevelPeakDiff > m_context.Settings.LevelPeakVariation);
                            }

                            // Scans interleaved samples from the start for the first whose
                            // magnitude exceeds the silence threshold converted from dB to linear.
                            // If none does, PaddingIn keeps its initial value.
                            if (m_context.Settings.CheckPaddingIn)
                            {
                                for (uint i = 0; i < audioData.Data.Length; i++)
                                {
                                    if (Math.Abs(audioData.Data[i]) > Converter.DBToLinear((float)m_context.Settings.SilenceThreshold))
                                    {
                                        // Interleaved index to seconds: divide by channels for the
                                        // frame, then by rate. Stereo at 48000 Hz with the first
                                        // loud sample at index 96000 gives 48000 frames, 1.0 s.
                                        resultInfo.PaddingIn = ((float)i / audioData.Channels) / audioData.SampleRate;
                                        break;
                                    }
                                }

                                resultInfo.PaddingInDiff = Math.Abs(fileInfo.PaddingIn - resultInfo.PaddingIn);
                                resultInfo.BadPaddingIn = (resultInfo.PaddingInDiff > m_context.Settings.PaddingInVariation);
                            }

                            if (m_context.Settings.CheckPaddingOut)
                            {
                                // Same scan from the end: i counts samples back from the last one,
                                // so a loud final sample gives i = 0 and 0 s of trailing padding.
                                for (uint i = 0; i < audioData.Data.Length; i++)
                                {
                                    if (Math.Abs(audioData.Data[(audioData.Data.Length - 1) - i]) > Converter.DBToLinear((float)m_context.Settings.SilenceThreshold))
                                    {
                                        resultInfo.PaddingOut = ((float)i / audioData.Channels) / audioData.SampleRate;
                                        break;
                                    }
                                }

                                resultInfo.PaddingOutDiff = Math.Abs(fileInfo.PaddingOut - resultInfo.PaddingOut);
                                resultInfo.BadPaddingOut = (resultInfo.PaddingOutDiff > m_context.Settings.PaddingOutVariation);
                            }
                        }
                    }

                    // The result is stored before the abort check, so an aborted run still leaves
                    // the entries checked so far in ResultList but returns before any report is
                    // written.
                    m_context.ResultList.Add(resultInfo);

                    if (!Globals.FromCommandLine)
                    {
                        if (progressForm.Aborted || progressForm.Failed)
                        {
                            return;
                        }
                    }
                }

                if (Globals.FromCommandLine)
                {
                    if (m_context.CheckProgress != null)
                    {
                        m_context.CheckProgress("Writing report: " + m_context.ReportPath);
                    }
                }

                // Reached once, after every entry is checked, and only when the loop was not
                // aborted.
                GenerateExcelResultFile(progressForm);

                if (!Globals.FromCommandLine)
                {
                    progressForm.Update(message, 100);
                    // Leaves the completed bar on screen for half a second before returning.
                    Thread.Sleep(500);
                }
            }
            catch (Exception)
            {
                // Exceptions from any step, including report writing, reach the caller unchanged.
                throw;
            }
        }

        /// <summary>
        /// Builds the whole sheet in memory as an object array, writes it in one Value assignment,
        /// then formats range by range. Each Range obtained is released right after use. Whenever a
        /// workbook was opened or created, the finally block saves it to ReportPath and closes it,
        /// even if formatting throws.
        /// </summary>
        private void GenerateExcelResultFile(ProgressForm progressForm)
        {
            Excel.Application excelApp = null;
            Excel.Workbook workBook = null;
            Excel.Worksheet workSheet = null;

            try
            {
                // Creates the COM server from its class id and casts it to the Excel application
                // interface. It stays hidden and alerts are off, so SaveAs over an existing report
                // does not prompt.
                Type t = Marshal.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046"));
                excelApp = (Excel.Application)Activator.CreateInstance(t);
                excelApp.Visible = false;
                excelApp.DisplayAlerts = false;

                // An existing report is reused: its results sheet is found by name and cleared,
                // other sheets are kept, and if no such sheet exists one is added and named.
                if (File.Exists(m_context.ReportPath))
                {
                    workBook = excelApp.Workbooks.Open(m_context.ReportPath);
                    foreach (Excel.Worksheet sheet in workBook.Worksheets)
                    {
                        if (sheet.Name == "QuickCheck Results")
                        {
                            workSheet = sheet;

                            // Clearing runs from A1 to the last used cell, so a shorter run leaves
                            // no stale rows from an earlier report.
                            Excel.Range range = workSheet.Range["A1", workSheet.Cells.SpecialCells(Excel.XlCellType.xlCellTypeLastCell)];
                            range.Clear();
                            ReleaseRange(ref range);

                            break;
                        }
                    }

                    if (workSheet == null)
                    {
                        workSheet = (Excel.Worksheet)workBook.Worksheets.Add();
                        workSheet.Name = "QuickCheck Results";
                    }
                }
                else
                {
                    // A new workbook gets an added results sheet; its default sheets remain.
                    workBook = (Excel.Workbook)excelApp.Workbooks.Add();
                    workSheet = (Excel.Worksheet)workBook.Worksheets.Add();
                    workSheet.Name = "QuickCheck Results";
                }

                List<string> columnsToHighlight = new List<string>();

                // One header row plus one row per result, and one column per Col member, eleven in
                // all, A to K.
                object[,] excelArray = new object[m_context.ResultList.Count + 1, Enum.GetNames(typeof(Col)).Length];

                excelArray[0, 0] = "Path";
                excelArray[0, 1] = "Format";
                excelArray[0, 2] = "Sample rate";
                excelArray[0, 3] = "Bit depth";
                excelArray[0, 4] = "Channels";
                excelArray[0, 5] = "Loudness";
                excelArray[0, 6] = "Range";
                excelArray[0, 7] = "Peak";
                excelArray[0, 8] = "Duration";
                excelArray[0, 9] = "PadIn";
                excelArray[0, 10] = "PadOut";

                for (int i = 0; i < m_context.ResultList.Count; i++)
                {
                    QuickCheckResult resultInfo = m_context.ResultList[i];
                    // The array row: the header occupies 0, so result i sits at i + 1.
                    int row = i + 1;

                    // Inside a formula string literal a quote is written as two quotes, so a"b
                    // becomes a""b; a null name yields an empty link.
                    string linkTarget = (resultInfo.FileName ?? string.Empty).Replace("\"", "\"\"");
                    excelArray[row, 0] = "=HYPERLINK(\"" + linkTarget + "\")";

                    // Missing files get only the path cell; their other cells stay empty and only
                    // column A is highlighted.
                    if (resultInfo.DoesNotExist == false)
                    {
                        // Each cell is filled only when its check is enabled; disabled columns
                        // stay blank and are grayed later.
                        if (m_context.Settings.CheckFileType)
                        {
                            excelArray[row, 1] = resultInfo.FileType;
                        }

                        if (m_context.Settings.CheckSampleRate)
                        {
                            excelArray[row, 2] = resultInfo.SampleRate.ToString() + " Hz";
                        }

                        if (m_context.Settings.CheckBitDepth)
                        {
                            excelArray[row, 3] = resultInfo.BitDepth.ToFriendlyString();
                        }

                        if (m_context.Settings.CheckChannels)
                        {
                            // The channel count is turned into text, parsed into the channel enum
                            // and rendered as its friendly label.
                            excelArray[row, 4] = ((QCFChannelTypeExtensions.FriendlyStringToValue(resultInfo.Channels.ToString())).ToFriendlyString());
                        }

                        if (m_context.Settings.CheckAverageLevel)
                        {
                            string result;
                            if (resultInfo.LevelAverage == float.MaxValue)
                            {
                                result = "N/A";
                            }
                            else
                            {
                                // N2 gives two decimals in the current culture, so -23.456 shows
                                // as -23.46 LUFS.
                                result = resultInfo.LevelAverage.ToString("N2") + " LUFS";
                            }
                            excelArray[row, 5] = result;
                        }

                        if (m_context.Settings.CheckLevelRange)
                        {
                            string result;
                            if (resultInfo.LevelRange == float.MaxValue)
                            {
                                result = "N/A";
                            }
                            else
                            {
                                result = resultInfo.LevelRange.ToString("N2") + " LU";
                            }
                            excelArray[row, 6] = result;
                        }

                        if (m_context.Settings.CheckPeakLevel)
                        {
                            excelArray[row, 7] = resultInfo.LevelPeak.ToString("N2") + " dBTP";
                        }

                        if (m_context.Settings.CheckDuration)
                        {
                            excelArray[row, 8] = resultInfo.Duration.ToString("N2") + " s";
                        }

                        if (m_context.Settings.CheckPaddingIn)
                        {
                            excelArray[row, 9] = resultInfo.PaddingIn.ToString("N2") + " s";
                        }

                        if (m_context.Settings.CheckPaddingOut)
                        {
                            excelArray[row, 10] = resultInfo.PaddingOut.ToString("N2") + " s";
                        }

                        // Sheet rows start at 1 while the array starts at 0, so the sheet row is
                        // one more: result 0 is array row 1 and sheet row 2, giving addresses such
                        // as B2.
                        row = row + 1;
                        if (resultInfo.WrongFileType)
                        {
                            columnsToHighlight.Add("B" + row.ToString());
                        }
                        if (resultInfo.WrongSampleRate)
                        {
                            columnsToHighlight.Add("C" + row.ToString());
                        }
                        if (resultInfo.WrongBitDepth)
                        {
                            columnsToHighlight.Add("D" + row.ToString());
                        }
                        if (resultInfo.WrongChannels)
                        {
                            columnsToHighlight.Add("E" + row.ToString());
                        }
                        if (resultInfo.BadLevelAverage)
                        {
                            columnsToHighlight.Add("F" + row.ToString());
                        }
                        if (resultInfo.BadLevelRange)
                        {
                            columnsToHighlight.Add("G" + row.ToString());
                        }
                        if (resultInfo.BadLevelPeak)
                        {
                            columnsToHighlight.Add("H" + row.ToString());
                        }
                        if (resultInfo.BadDuration)
                        {
                            columnsToHighlight.Add("I" + row.ToString());
                        }
                        if (resultInfo.BadPaddingIn)
                        {
                            columnsToHighlight.Add("J" + row.ToString());
                        }
                        if (resultInfo.BadPaddingOut)
                        {
                            columnsToHighlight.Add("K" + row.ToString());
                        }
                    }
                    else
                    {
                        row = row + 1;
                        columnsToHighlight.Add("A" + row.ToString());
                    }
                }

                // The range spans A1 to column K of the last array row, matching the array's
                // shape, so the single Value assignment fills every cell, blanks included.
                Excel.Range range1 = workSheet.Range["A1:K" + excelArray.GetLength(0)];
                range1.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                range1.Font.Name = "Arial";
                range1.RowHeight = 20;
                range1.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                range1.Value = excelArray;
                ReleaseRange(ref range1);

                // Autofits each column after values are in, and left-aligns column A only.
                foreach (char c in "ABCDEFGHIJK")
                {
                    Excel.Range column = (Excel.Range)workSheet.Columns[c.ToString(), Type.Missing];
                    column.AutoFit();
                    if (c == 'A')
                    {
                        column.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    }

                    ReleaseRange(ref column);
                }

                // A1 alone is set back to centered after column A was left-aligned, so the Path
                // header stays centered.
                Excel.Range range2 = workSheet.Range["A1"];
                range2.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                ReleaseRange(ref range2);

                Excel.Range range3 = workSheet.Range["A1:K1"];
                range3.Interior.Color = Color.Cyan;
                ReleaseRange(ref range3);

                // Red marks are applied after the header fill; a missing file's A cell turns red.
                foreach (string column in columnsToHighlight)
                {
                    Excel.Range range = workSheet.Range[column];
                    range.Interior.Color = Color.Red;
                    ReleaseRange(ref range);
                }

                // True for each column whose check is enabled; index 0, Path, is never set and
                // never read.
                bool[] pColumns = new bool[Enum.GetNames(typeof(Col)).Length];
                if (m_context.Settings.CheckFileType)
                {
                    pColumns[(int)Col.FileType] = true;
                }

                if (m_context.Settings.CheckSampleRate)
                {
                    pColumns[(int)Col.SampleRate] = true;
                }

                if (m_context.Settings.CheckBitDepth)
                {
                    pColumns[(int)Col.BitDepth] = true;
                }

                if (m_context.Settings.CheckChannels)
                {
                    pColumns[(int)Col.Channels] = true;
                }

                if (m_context.Settings.CheckAverageLevel)
                {
                    pColumns[(int)Col.Loudness] = true;
                }

                if (m_context.Settings.CheckLevelRange)
                {
                    pColumns[(int)Col.Range] = true;
                }

                if (m_context.Settings.CheckPeakLevel)
                {
                    pColumns[(int)Col.Peak] = true;
                }

                if (m_context.Settings.CheckDuration)
                {
                    pColumns[(int)Col.Duration] = true;
                }

                if (m_context.Settings.CheckPaddingIn)
                {
                    pColumns[(int)Col.PadIn] = true;
                }

                if (m_context.Settings.CheckPaddingOut)
                {
                    pColumns[(int)Col.PadOut] = true;
                }

                // index starts at 1 because letter B is Col.FileType, and it walks letters and
                // ordinals in step, graying header and data rows of each disabled column. Gray is
                // applied after red, so a disabled column shows gray even where its mismatch flag,
                // computed regardless of settings, was set.
                uint index = 1;
                foreach (char c in "BCDEFGHIJK")
                {
                    if (pColumns[index] == false)
                    {
                        string range4 = c.ToString() + "1:" + c.ToString() + (m_context.ResultList.Count + 1).ToString();

                        Excel.Range range = workSheet.Range[range4];
                        range.Interior.Color = Color.LightGray;

                        ReleaseRange(ref range);
                    }

                    ++index;
                }
            }
            finally
            {
                // Releases run from sheet to workbook to application; the workbook is saved and
                // closed before its release, and the application is quit last.
                if (workSheet != null)
                {
                    Marshal.ReleaseComObject(workSheet);
                    workSheet = null;
                }

                if (workBook != null)
                {
                    workBook.SaveAs(m_context.ReportPath);
                    workBook.Close();
                    Marshal.ReleaseComObject(workBook);
                    workBook = null;
                }

                if (excelApp != null)
                {
                    excelApp.Quit();
                    Marshal.ReleaseComObject(excelApp);
                    excelApp = null;
                }
            }
        }

        /// <summary>
        /// Passes the range to ReleaseComObject and nulls the caller's variable through ref, so a
        /// second call on that variable does nothing.
        /// </summary>
        private void ReleaseRange(ref Excel.Range range)
        {
            if (range != null)
            {
                Marshal.ReleaseComObject(range);
                range = null;
            }
        }

        /// <summary>
        /// Returns the path unchanged when it exists as given. Otherwise it tries two locations
        /// relative to the spreadsheet at SourceExcelPath and returns a candidate only if it exists
        /// and has an audio extension. Every other outcome, including any exception, is an empty
        /// string.
        /// </summary>
        private string ResolveRelativePath(string path)
        {
            String result = string.Empty;

            if (File.Exists(path))
            {
                return path;
            }

            try
            {
                if (Path.GetInvalidPathChars().ToList().TrueForAll(
                    delegate(Char c)
                    {
                        return !path.Contains(c);
                    }
                    ))
                {
                    // The first candidate drops the listed folders and looks for the bare file
                    // name beside the spreadsheet: sounds\a.wav listed in lists\sheet.xlsx becomes
                    // lists\a.wav.
                    result = Path.GetDirectoryName(m_context.SourceExcelPath) + Path.DirectorySeparatorChar + Path.GetFileName(path);

                    if ((Path.GetInvalidFileNameChars().ToList().TrueForAll(
                            delegate(Char c)
                            {
                                return !Path.GetFileName(path).Contains(c);
                            }
                            ) && (File.Exists(result))))
                    {
                        // If this candidate exists but lacks an audio extension, the else branch
                        // is not tried and the method ends with an empty string.
                        if (AudioUtils.HasAudioExtension(result))
                        {
                            return result;
                        }
                    }
                    else
                    {
                        string fileName = Path.GetFileName(path);
                        if (Path.GetInvalidFileNameChars().ToList().TrueForAll(
                            delegate(Char c)
                            {
                                return !fileName.Contains(c);
                            }
                            ))
                        {
                            // The second candidate keeps the listed folders and resolves them from
                            // the spreadsheet's folder, giving lists\sounds\a.wav. GetFullPath
                            // uses the process-wide current directory, so it is switched to that
                            // folder and restored right after; other threads see the change
                            // meanwhile.
                            string currentDirectory = Directory.GetCurrentDirectory();

                            // An empty SourceExcelPath leaves no folder to resolve against.
                            if (m_context.SourceExcelPath == string.Empty)
                            {
                                return string.Empty;
                            }

                            Directory.SetCurrentDirectory(Path.GetDirectoryName(m_context.SourceExcelPath));

                            result = Path.GetFullPath(path);

                            Directory.SetCurrentDirectory(currentDirectory);

                            if (File.Exists(result))
                            {
                                if (AudioUtils.HasAudioExtension(result))
                                {
                                    return result;
                                }
                            }
                        }
                        else
                        {
                            result = string.Empty;
                        }
                    }
                }
            }
            catch
            {
                return string.Empty;
            }

            result = string.Empty;

            return result;
        }

    }
}
