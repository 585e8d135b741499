/*
 * Looks for four installed desktop tools, each by one marker: a file or folder under the current
 * user's local application data, or a key under the current user's registry hive. The checks run
 * in a fixed order, and the first marker found decides the reported name and numeric code.
 */
using Microsoft.Win32;
using System;
using System.IO;

namespace Alto
{
    public static class DecompilerChecker
    {
        private static readonly string JUSTDECOMPILE_KEY = @"SOFTWARE\Telerik\JustDecompile";

        private static readonly string DOTPEEK_KEY = @"SOFTWARE\JetBrains\dotPeek";

        private static readonly string ILPSY_KEY = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\ilspy.exe";

        private static readonly string APP_DATA = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

        private static readonly string REFLECTOR_PATH = APP_DATA + Path.DirectorySeparatorChar + @"Red Gate\.NET Reflector";

        private static readonly string ILSPY_PATH = APP_DATA + Path.DirectorySeparatorChar + @"Microsoft\WindowsApps\ilspy.exe";

        /// <summary>
        /// Returns true with a display name and a code from 201 to 204 for the first marker found.
        /// When no marker is found, or any check throws, it returns false with an empty name and
        /// code 0.
        /// </summary>
        public static bool Check(out string product, out int code)
        {
            product = "";
            code = 0;

            try
            {
                if (File.Exists(ILSPY_PATH))
                {
                    product = "ILSpy";
                    code = 201;

                    return true;
                }

                // OpenSubKey returns null when the key is absent, so a non-null result alone
                // counts as a match.
                if (Registry.CurrentUser.OpenSubKey(JUSTDECOMPILE_KEY) != null)
                {
                    product = "Telerik JustDecompile";
                    code = 202;

                    return true;
                }

                if (Directory.Exists(REFLECTOR_PATH))
                {
                    product = "Red Gate .Net Reflector";
                    code = 203;

                    return true;
                }

                if (Registry.CurrentUser.OpenSubKey(DOTPEEK_KEY) != null)
                {
                    product = "JetBrains dotPeek";
                    code = 204;

                    return true;
                }
            }
            catch
            {
            }

            return false;
        }
    }
}
