using System;
using System.IO;
using System.Windows.Forms;
using Alto.Data;

namespace Alto
{
    /// <summary>
    /// The program's start: reads the settings, loads the plug-ins and the project to reopen while
    /// the splash screen shows, then runs the main window.
    /// </summary>
    public static class Program
    {
        public const string ApplicationName = "Alto Studio";

        /// <summary>
        /// The licence object that MainForm.OnShown and the command-line program ask first.
        /// </summary>
        public static readonly cylerelLicensing.Licensing Licensing = new cylerelLicensing.Licensing();

        /// <summary>
        /// True while the project given on the command line, or the last one, is reopened at startup.
        /// </summary>
        public static bool LoadingPreviousProject { get; private set; }

        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Globals.Arguments = args;

            using (SplashScreenForm splash = new SplashScreenForm())
            {
                splash.Show();
                splash.Status = "Reading settings...";
                splash.SetProgressInternal(10);
                Application.DoEvents();
                Globals.Settings = new ProgramSettings();
                Globals.Settings.Read();

                splash.Status = "Loading plug-ins...";
                splash.SetProgressInternal(40);
                Application.DoEvents();
                Globals.PlugInManager = new PlugInManager();

                string file = null;
                if (args.Length > 0)
                {
                    file = args[0];
                }
                else if (Globals.Settings.ReloadLastProject && Globals.Settings.LastProjectPath != String.Empty)
                {
                    file = Globals.Settings.LastProjectPath;
                }
                if (file != null && File.Exists(file))
                {
                    splash.Status = "Opening " + Path.GetFileName(file) + "...";
                    splash.SetProgressInternal(70);
                    Application.DoEvents();
                    LoadingPreviousProject = true;
                    AltoProject project = new AltoProject();
                    if (project.Read(file))
                    {
                        Globals.Project = project;
                    }
                    LoadingPreviousProject = false;
                }
                splash.SetProgressInternal(100);
                splash.Close();
            }

            Globals.MainForm = new MainForm();
            Application.Run(Globals.MainForm);
        }
    }
}
