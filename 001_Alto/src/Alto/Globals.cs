using System;
using System.IO;
using System.Reflection;
using Alto.Data;

namespace Alto
{
    /// <summary>
    /// State shared by the whole program. The members that need the larger classes (the project,
    /// the player, the main window) stand in the other pieces of this class.
    /// </summary>
    public static partial class Globals
    {
        public static ProgramSettings Settings;

        public static PlugInManager PlugInManager;

        /// <summary>
        /// The command-line program sets it, so that workers write to the console and show no window.
        /// </summary>
        public static bool FromCommandLine = false;

        /// <summary>
        /// Folder of the last audio file picked; empty until then, when the settings' folder is used.
        /// </summary>
        public static string LastAudioFilePath = string.Empty;

        public static Random Random = new Random();

        public static bool IsProjectTutorial = false;

        /// <summary>
        /// Largest sample value a correction writes, just under full scale (-0.01 dBFS).
        /// </summary>
        public static float BrickWallValue = (float)Math.Pow(10.0, -0.01 / 20.0);

        public static string[] Arguments = new string[0];

        /// <summary>
        /// The program's folder under the user's application data, ending with a separator.
        /// </summary>
        public static string AppDataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Alto") + Path.DirectorySeparatorChar;

        public static Assembly Assembly = typeof(Globals).Assembly;

        // How many files the free version processes: reference files, then per session in the
        // loudness equalizer and the batch renamer.
        public static uint FreeVersionNumFiles = 10;
        public static uint FreeVersionLoudnesEqulizerNumFiles = 10;
        public static uint FreeVersionBatchRenamerNumFiles = 10;
    }
}
