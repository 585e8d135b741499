/*
 * Shared label and message constants sit next to conversion helpers that turn byte counts and
 * seconds into readable text, check paths and resolve a possibly relative file path by searching
 * several folders in a fixed order.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace Alto
{
    public static class StringUtils
    {
	    public const string IntegratedLoudness = "Integrated loudness";
	    public const string AveragePitch = "Average pitch";
	
        public const string ForReports_AveragePitch = "Pitch";
        public const string ForReports_IntegratedLoudness = "Loudness";
        public const string ForReports_LoudnessRange = "Range";

        public const string PUBLISHING_EXCEL_ADDING_HEADER = "Adding header sheet";
        public const string PUBLISHING_EXCEL_ADDING_DETAIL = "Adding details sheet";
        public const string PUBLISHING_EXCEL_ADDING_STATS = "Adding statistics sheet";
        public const string PUBLISHING_EXCEL_ADDED_STATS = "Added statistics sheet";

        public const string CONFIRM_OVERWRITE_FILE_MESSAGE = "Are you sure you want to overwrite some files?";

        #region String Conversion
        /// <summary>
        /// place = floor(log base 1024 of |bytes|), so 1536 gives place 1 and "1.5 KB". The sign is
        /// restored afterwards, so -1536 prints "-1.5 KB"; long.MinValue makes Math.Abs throw
        /// OverflowException.
        /// </summary>
        public static string BytesToString(long byteCount)
        {
            string[] suf = { "bytes", "KB", "MB", "GB", "TB", "PB", "EB" }; //Longs run out around EB
            if (byteCount == 0)
                return "0 " + suf[0];
            long bytes = Math.Abs(byteCount);
            int place = Convert.ToInt32(Math.Floor(Math.Log(bytes, 1024)));
            double num = Math.Round(bytes / Math.Pow(1024, place), 2);
            return (Math.Sign(byteCount) * num).ToString(System.Globalization.CultureInfo.CurrentCulture) + " " + suf[place];
        }

        //converts seconds to formatted string: min, s, ms
        public static string SecondsToString(float seconds)
        {
            // Exactly zero gives " 0 s" with a leading space; values under 1 s are truncated to
            // whole ms, e.g. 0.25 gives "250 ms".
            if (seconds == 0)
            {
                return " 0 s";
            }
            else if (seconds < 1)
            {
                UInt32 msec = (UInt32)(seconds * 1000.0f);
                return msec.ToString() + " ms";
            }
            else if (seconds < 60)
            {
                // Under a minute the ms part is padded to 3 digits after the culture's decimal
                // separator, so 2.5 gives "2.500 s".
                UInt32 s = (UInt32)Math.Floor(seconds);
                UInt32 ms = (UInt32)((seconds - s) * 1000.0f);
                return s.ToString() + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + ms.ToString("000") + " s";
            }
            else
            {
                // 125.5 gives m=2, s=5, ms=500, which prints "2 min 5 s 500 ms".
                UInt32 m = (UInt32)(seconds / 60.0f);
                UInt32 s = (UInt32)(seconds - m * 60.0f);
                UInt32 ms = (UInt32)((seconds - s - m * 60.0f) * 1000.0f);
                return m.ToString() + " min " + s.ToString() + " s " + ms.ToString() + " ms";
            }           
        }

        public static string SecondsToString2(float seconds)
        {
            // Only non-zero parts are included, so 3725.25 gives "1 h 2 min 5 s 250 ms", while 60
            // gives "1 min " with a trailing space.
            TimeSpan t = TimeSpan.FromSeconds(seconds);
            string answer = string.Format("{0}{1}{2}{3}{4}",
                t.Duration().Days > 0 ? string.Format("{0:0} day ", t.Days) : string.Empty,
                t.Duration().Hours > 0 ? string.Format("{0:0} h ", t.Hours) : string.Empty,
                t.Duration().Minutes > 0 ? string.Format("{0:0} min ", t.Minutes) : string.Empty,
                t.Duration().Seconds > 0 ? string.Format("{0:0} s ", t.Seconds) : string.Empty,
                t.Duration().Milliseconds > 0 ? string.Format("{0:0} ms", t.Milliseconds) : string.Empty);

            if (answer.EndsWith(", "))
                answer = answer.Substring(0, answer.Length - 2);

            // Zero, or anything under a millisecond, yields "0 s".
            if (string.IsNullOrEmpty(answer))
                answer = "0 s";

            return answer;
        }

        public static bool HasInvalidCharactersForFileName(this string text)
        {
            // Each invalid path character is escaped inside one regex character class; any single
            // occurrence returns true.
            char[] invalidPathChars = Path.GetInvalidPathChars();
            Regex r = new Regex("[" + Regex.Escape(new string(invalidPathChars)) + "]");
            return r.IsMatch(text);
        }

        public static bool AreSamePaths(string path1, string path2)
        {
            // Both paths are made absolute against the current directory and compared
            // case-insensitively without trailing backslashes, so "C:\Data\" equals "c:\data".
            return String.Compare(Path.GetFullPath(path1).TrimEnd('\\'), Path.GetFullPath(path2).TrimEnd('\\'), StringComparison.InvariantCultureIgnoreCase) == 0;
        }

        public static string AddQuotes(string text)
        {
            return "\"" + text + "\"";
        }

        public static string ConvertRelativePathToAbsolutePath(string originalPath, string pathSearchStartDirectory)
        {
            // The search order is the path as given, then the presets subfolder of
            // Globals.AppDataFolder, then the bare file name in pathSearchStartDirectory and
            // finally in the current directory. If nothing exists there, originalPath is returned
            // unchanged, as is an empty string.
            if (originalPath != string.Empty)
            {
                if (File.Exists(originalPath))
                {
                    return originalPath;
                }
                else if (File.Exists(Globals.AppDataFolder + "VelteNex\\Presets\\" + originalPath))
                {
                    return Globals.AppDataFolder + "VelteNex\\Presets\\" + originalPath;
                }
                else
                {
                    // Only the file name is kept, so any folders in originalPath are ignored in
                    // the last two lookups.
                    string fileName = Path.GetFileName(originalPath);
                    string dummyPath = Path.Combine(pathSearchStartDirectory, fileName);
                    if (File.Exists(dummyPath))
                    {
                        return dummyPath;
                    }
                    else if (File.Exists(dummyPath = Path.Combine(System.Environment.CurrentDirectory, fileName)))
                    {
                        return dummyPath;
                    }
                }
            }
            return originalPath;
        }

        #endregion
    }
}
