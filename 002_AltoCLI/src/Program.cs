using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Diagnostics.CodeAnalysis;

using System.Net;

using System.Reflection;

// For Analyze command
using Alto;
using Alto.Data;
using Alto.Utils;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;

namespace AltoCLI
{
    internal class Program
    {
        #region INTERNET CONNECTIVITY TOOL ///////////////////////////////////////////////////

        public static class InternetCS
        {
            [DllImport("wininet.dll")]
            private extern static bool InternetGetConnectedState(out int Description, int ReservedValue);

            public static bool IsConnectedToInternet()
            {
                int Desc;
                return InternetGetConnectedState(out Desc, 0);
            } 
        } 

        #endregion  ///////////////////////////////////////////////////////////////////////////

        private const string licenseURL = "http://licensing.example/Licenses/Evaluation.txt";

        static Dictionary<string, string> m_parameters = new Dictionary<string, string>();

        private static void InfoCommandParsing(string[] args)
        { 
            string project = "";

            if (m_parameters.Keys.Contains("-project"))
                project = m_parameters["-project"];
            else
            {
                Console.WriteLine("error: the -project parameter is mandatory and was not found.");
                return;
            }

            Info(project);
        }

        private static void Info(string project)
        {
            Console.WriteLine("\nProcessing 'Info' command");
            Console.WriteLine("-------------------------");

            if(!File.Exists(project))
            {
                Console.WriteLine("error: could not access the project file: " + project);
                return;
            }

            // LOAD PROJECT
            if (!LoadProject(project))
                return;

            Console.WriteLine("Project information:");

            Console.WriteLine("Source:" + Globals.Project.SourceProject.ProjectType.ToString()); 

            string referenceLanguage = Globals.Project.SourceProject.ReferenceLanguage;
            int numFilesInReferenceLanguage = Globals.Project.GetLanguageFiles(referenceLanguage).Count;

            // Find the reference language, if there is one
            Console.WriteLine("- Reference Language: " + referenceLanguage + " (" + numFilesInReferenceLanguage.ToString() + " files)");

            // Display the localized languages
            List<string> languages = Globals.Project.SourceProject.Languages;
            foreach(string lang in languages)
            {
                if (lang == referenceLanguage)  
                    continue;

                Console.WriteLine("- Localized Language: " + lang);
            }

            // List the characters
            List<string> characters = new List<string>();

            if(Globals.Project.RefFilesExtraData != null)
            {
                // Run through the reference languages' extra data
                foreach (KeyValuePair<string, Alto.Data.FileExtraData> entry in Globals.Project.RefFilesExtraData)
                {
                    // Find a character attribute
                    if (!characters.Contains(entry.Value.Character) )
                        characters.Add(entry.Value.Character);
                }
            }

            // See if the project has any extra information
            if (characters.Count == 0)
            {
                Console.WriteLine("No script / character information included.");
                return;
            }

            // Display the characters
            Console.WriteLine("Characters in the script");

            foreach (string character in characters)
                Console.WriteLine(" - " + character);
        }

        private static void AnalyzeCommandParsing(string[] args)
        {
            string project = "";
            string report = "";

            if (m_parameters.Keys.Contains("-project"))
                project = m_parameters["-project"];
            else
            {
                Console.WriteLine("error: the -project parameter is mandatory and was not found.");
                return;
            }

            if (m_parameters.Keys.Contains("-report"))
                report = m_parameters["-report"];
            else
            {
                Console.WriteLine("error: the -report parameter is mandatory and was not found.");
                return;
            }

            Analyze(project, report);
        }

        private static void Analyze(string project, string report)
        { 
            Console.WriteLine("\nProcessing 'Analyze' command");
            Console.WriteLine("----------------------------");

            if (!File.Exists(project))
            {
                Console.WriteLine("error: could not access the project file: " + project);
                return;
            }

            // Validate the report output path (we don't want to crash afterwards...)
            string reportPath = "";

            try
            {
                reportPath = Path.GetDirectoryName(report);
            }
            catch (Exception ex)
            {
                Console.WriteLine("error: report folder - " + ex.Message);
                return;
            }

            // LOAD PROJECT
            if (!LoadProject(project))
                return;

            bool isSingleLanguage = IsSingleLanguageProject();

            // SETUP THREADS
            CancellationTokenSource cts = new CancellationTokenSource();
            ParallelOptions po = new ParallelOptions();
            po.CancellationToken = cts.Token;
            po.MaxDegreeOfParallelism = System.Environment.ProcessorCount;

            // RUN ANALYSIS
            Console.WriteLine("\nPerforming analysis:");

            if(!isSingleLanguage)
                RunAnalysis(po);
            else
                RunSingleLanguageAnalysis(po);

            // DISPOSE THREADS
            cts.Dispose();

            // PUBLISH REPORT
            PublishReport(report, isSingleLanguage);           
        }

        private static void CorrectCommandParsing(string[] args)
        { 
            string project = "";
            string report = "";

            if (m_parameters.Keys.Contains("-project"))
                project = m_parameters["-project"];
            else
            {
                Console.WriteLine("error: the -project parameter is mandatory and was not found.");
                return;
            }

            // Optional report
            if (m_parameters.Keys.Contains("-report"))
                report = m_parameters["-report"];

            Correct(project, report);                
        }

        private static void Correct(string project, string report)
        { 
            Console.WriteLine("\nProcessing 'Correct' command");
            Console.WriteLine("----------------------------");

            if (!File.Exists(project))
            {
                Console.WriteLine("error: could not access the project file: " + project);
                return;
            }
            
            // Validate the report output path (we don't want to crash at the end)
            string reportPath = "";

            if (report != "")
            { 
                try
                {
                    reportPath = Path.GetDirectoryName(report);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("error: report folder - " + ex.Message);
                    return;
                }
            }

            // LOAD PROJECT
            if (!LoadProject(project))
                return;

            bool isSingleLanguage = IsSingleLanguageProject();

            // SETUP THREADS
            CancellationTokenSource cts = new CancellationTokenSource();
            ParallelOptions po = new ParallelOptions();
            po.CancellationToken = cts.Token;
            po.MaxDegreeOfParallelism = System.Environment.ProcessorCount;

            // RUN ANALYSIS
            Console.WriteLine("\nPerforming analysis:");

            if (!isSingleLanguage)
                RunAnalysis(po);
            else
                RunSingleLanguageAnalysis(po);

            // DISPOSE THREADS
            cts.Dispose();

            // RUN CORRECTION
            Console.WriteLine("\nPerforming correction:");

            if(!isSingleLanguage)
                RunCorrection();
            else
                RunSingleLanguageCorrection();

            // RUN ANALYSIS AGAIN
            // Note that it would be better to run it only on the corrected files
            if (report != "")
            {
                cts = new CancellationTokenSource();
                po = new ParallelOptions();
                po.CancellationToken = cts.Token;
                po.MaxDegreeOfParallelism = System.Environment.ProcessorCount;
                Console.WriteLine("\nPerforming analysis after correction:");

                if (!isSingleLanguage)
                    RunAnalysis(po);
                else
                    RunSingleLanguageAnalysis(po);

                // DISPOSE THREADS
                cts.Dispose();

                // PUBLISH REPORT
                PublishReport(report, isSingleLanguage);
            }
        }

        private static void VoicesCommandParsing(string[] args)
        {
            Voices();
        }

        private static void Voices()
        {
            Console.WriteLine("\nProcessing 'Voices' command");
            Console.WriteLine("---------------------------");

            if (!SpeechUtils.Initialize())
                return;

            Console.WriteLine("Voices installed on this machine:");

            List<string> voiceList = SpeechUtils.GetPersonNames();

            foreach(string v in voiceList)
                Console.WriteLine(" - " + v);
        }

        private static void SynthesizeCommandParsing(string[] args)
        {
            string text = "";
            string voice = "";
            string output = "";
            string basename = "";
            int volume = 100;
            int rate = 0;

            if (m_parameters.Keys.Contains("-text"))
                text = m_parameters["-text"];
            else
            {
                Console.WriteLine("error: the -text parameter is mandatory and was not found.");
                return;
            }

            if (m_parameters.Keys.Contains("-voice"))
                voice = m_parameters["-voice"];
            else
            {
                Console.WriteLine("error: the -voice parameter is mandatory and was not found.");
                return;
            }

            if (m_parameters.Keys.Contains("-output"))
                output = m_parameters["-output"];
            else
            {
                Console.WriteLine("error: the -output parameter is mandatory and was not found.");
                return;
            }

            if (m_parameters.Keys.Contains("-basename"))
            {
                basename = m_parameters["-basename"];

                if(string.IsNullOrEmpty(basename) || basename.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 )
                {
                    Console.WriteLine("error: the -basename parameter will result in invalid file names.");
                    return;
                }
            }

            if (m_parameters.Keys.Contains("-volume"))
            {
                volume = Convert.ToInt32(m_parameters["-volume"]);

                if(volume < 1 || volume > 100 )
                {
                    Console.WriteLine("error: the -volume parameter must be in the range [1...100].");
                    return; 
                }
            }

            if (m_parameters.Keys.Contains("-rate"))
            {
                rate = Convert.ToInt32(m_parameters["-rate"]);

                if(rate < -10 || rate > 10 )
                {
                    Console.WriteLine("error: the -rate parameter must be in the range [-10...10].");
                    return; 
                }
            }

            Synthesize(text, voice, output, basename, volume, rate);
        }

        private static void Synthesize(string text, string voice, string output, string basename, int volume, int rate)
        {
            Console.WriteLine("\nProcessing 'Synthesize' command");
            Console.WriteLine("-------------------------------");

            if (!File.Exists(text))
            {
                Console.WriteLine("error: could not access the text file: " + text);
                return;
            }

            List<string> dlgs = SpeechSynthesizerUtils.GetDialogueLinesFromTextFile(text);
            
            if (dlgs == null)
            {
                Console.WriteLine("error: could not read the file containing the dialogue lines.");
                return;
            }

            if (dlgs.Count == 0)
            {
                Console.WriteLine("error: could not find any suitable dialogue line (make sure that they don't contain invalid characters).");
                return;
            }

            if (!Directory.Exists(output))
            {
                Console.WriteLine("error: could not access the output folder: " + output);
                return;
            }

            if (!SpeechUtils.Initialize())
                return;

            List<string> voices = SpeechUtils.GetPersonNames();

            if(!voices.Contains(voice, StringComparer.OrdinalIgnoreCase))
            {
                Console.WriteLine("error: could not find voice for " + voice + " .");
                return;
            }

            if (basename == "")
                basename = voice;

            int voiceIndex = SpeechUtils.GetVoiceIndex(voice);

            SpeechUtils.SpeechSettings speech = new SpeechUtils.SpeechSettings(voiceIndex, rate, volume);

            // SYNTHESIZE THE FILES 
            for (int n = 0; n < dlgs.Count; ++n)
            {
                string outputName = output + Path.DirectorySeparatorChar + basename + "_" + (n + 1).ToString() + ".wav";

                Console.WriteLine("- Synthesizing: " + dlgs[n] + " (" + Path.GetFileName(outputName) + ").");

                SpeechUtils.GenerateFile(outputName, dlgs[n], speech);
            }     
        }

        private static void CheckCommandParsing(string[] args)
        { 
            string path = "";
            string settings = "";
            string report = "";

            if (m_parameters.Keys.Contains("-folder"))
                path = m_parameters["-folder"];
            else
            {
                Console.WriteLine("error: the -folder parameter is mandatory and was not found.");
                return;
            }

            if (m_parameters.Keys.Contains("-settings"))
                settings = m_parameters["-settings"];
            else
            {
                Console.WriteLine("error: the -settings parameter is mandatory and was not found.");
                return;
            }

            if (m_parameters.Keys.Contains("-report"))
                report = m_parameters["-report"];
            else
            {
                Console.WriteLine("error: the -report parameter is mandatory and was not found.");
                return;
            }

            CheckFiles(path, settings, report);
        }

        private static void CheckFiles(string path, string settings, string report)
        {
            Console.WriteLine("\nProcessing 'Check' command");
            Console.WriteLine("--------------------------");

            if (!Directory.Exists(path))
            {
                Console.WriteLine("error: could not access the path indicated in the -folder parameter.");
                return;
            }

            IEnumerable<string> files = Directory.GetFiles(path, "*.*", SearchOption.AllDirectories).
                Where(s => s.EndsWith(".wav", StringComparison.OrdinalIgnoreCase) || 
                        s.EndsWith(".aif", StringComparison.OrdinalIgnoreCase) ||
                        s.EndsWith(".aiff", StringComparison.OrdinalIgnoreCase) ||
                        s.EndsWith(".mp3", StringComparison.OrdinalIgnoreCase) ||
                        s.EndsWith(".ogg", StringComparison.OrdinalIgnoreCase) ||
                        s.EndsWith(".flac", StringComparison.OrdinalIgnoreCase));

            if (files.Count() == 0)
            {
                Console.WriteLine("error: could not find any files to check");
                return;
            }

            if (!File.Exists(settings))
            {
                Console.WriteLine("error: could not access the settings file indicated in the -settings parameter.");
                return;
            }

            string reportPath = "";

            try
            {
                reportPath = Path.GetDirectoryName(report);
            }
            catch (Exception ex)
            {
                Console.WriteLine("error: report folder - " + ex.Message);
                return;
            }

            if (!Directory.Exists(reportPath))
            {
                Console.WriteLine("error: could not access the folder " + reportPath);
                return;
            }

            // Based on the information in settings, create the list of files to check
            string error = "";

            QuickCheckContext context = new QuickCheckContext();
            QuickCheckFileInfo settingsInfo = new QuickCheckFileInfo();

            // Load the settings
            context.Settings = new QuickCheckSettings();
            context.SourceList = new List<QuickCheckFileInfo>();
            context.ReportPath = report;
            context.CheckProgress = new CheckProgess(CheckProgressCallback);

            if (!context.Settings.Read(settings, ref settingsInfo, out error) )
            {
                Console.WriteLine("error: " + error);
                return;
            }

            // Run through the file lists
            foreach (string f in files)
            {
                QuickCheckFileInfo info = new QuickCheckFileInfo();

                info.FileName = f;
                info.FileType = settingsInfo.FileType;
                info.SampleRate = settingsInfo.SampleRate;
                info.BitDepth = settingsInfo.BitDepth;
                info.Channels = settingsInfo.Channels;
                info.LevelAverage = settingsInfo.LevelAverage;
                info.LevelRange = settingsInfo.LevelRange;
                info.LevelPeak = settingsInfo.LevelPeak;
                info.PaddingIn = settingsInfo.PaddingIn;
                info.PaddingOut = settingsInfo.PaddingOut;

                context.SourceList.Add(info);
            }

            // Create the worker and run
            QuickCheckWorker worker = new QuickCheckWorker(context);

            worker.Process(null);        
        }

        static void Main(string[] args)
        {
            // Display version number
            Version version = Assembly.GetExecutingAssembly().GetName().Version;

            Console.WriteLine("------------------------------------------------------------------------------");
            Console.WriteLine("  AltoCLI v" + version.ToString() + ": command line version of the Alto Studio Tool from Cylerel  ");
            Console.WriteLine("------------------------------------------------------------------------------");
            Console.WriteLine("");

            // Basic syntax check
            if (args.Length == 0)
            {
                DisplayUsage();
                return;
            }

            // Making sure that this CLI app is not running twice
            Process[] cli = Process.GetProcessesByName("AltoCLI");
           
            if(cli.Length > 1)
                { 
                    Console.WriteLine("Only a single instance of AltoCLI should be run at once...");
                    return;
                }

            // Making sure that Alto Studio is not running at the same time as this command line app
            Process[] altoStudio = Process.GetProcessesByName("Alto");
            if (altoStudio.Length > 0)
            {
                Console.WriteLine("You must close Alto Studio before running the AltoCLI version...");
                return;
            }

            // Parameter check
            if (!GetParameters(args))
            { 
                Console.WriteLine("Invalid syntax. Type AltoCLI to display usage.");
                return;
            }

            Globals.FromCommandLine = true;

            // Now check into the Studio directory for:
            // - Initialize Globals
            InitGlobals();   

            // License check
            bool isFreeVersion = false;

        #if EVALUATION_LICENSE
            isFreeVersion = true;
        #endif

            // Check whether we are running the free/evaluation version or not
            if (isFreeVersion)
            {
                Console.WriteLine("\nThis is the free version of Alto Studio.");
                Console.WriteLine("Only the first " + Globals.FreeVersionNumFiles + " reference files will be processed.\n");
            }
            else
            {
                Console.Write("Checking Alto Studio license.....");

                if (!WebUtils.GetAvailableServer())
                {
                    Console.WriteLine("\nAlto Studio could not access the license server.\n");
                    return;
                }

                string key = Globals.Settings.LicenseKey;

                if (Alto.Program.Licensing.ObtainLicense(ref key) != cylerelLicensing.LicensingResult.Success)
                {
                    Console.WriteLine("\nThis version of Alto Studio does not seem to be licensed.\n");
                    return;
                }

                Console.WriteLine("Ok");
            }

            // Command check:
            // - check
            if (args[0] == "-check")
            {
                CheckCommandParsing(args);
            }
            // - analyze
            else if (args[0] == "-analyze")
            {
                AnalyzeCommandParsing(args);
            }
            // - correct
            else if (args[0] == "-correct")
            {
                CorrectCommandParsing(args);
            }
            // - info
            else if (args[0] == "-info")
            {
                InfoCommandParsing(args);
            }
            // - voices
            else if (args[0] == "-voices")
            {
                VoicesCommandParsing(args);
            }
            // synthesize
            else if (args[0] == "-synthesize")
            {
                SynthesizeCommandParsing(args);
            }
            else
            {
                Console.WriteLine("Invalid command. Type AltoCLI to display usage.");
            }
        }

        private enum EvaluationResult
        {
            Ok,
            NoInternet,
            NoLicense,
        }

        private static EvaluationResult IsAuthorized()
        {
            EvaluationResult actionResult = EvaluationResult.Ok;

            if (InternetCS.IsConnectedToInternet())
            {
                try
                {
                    // Verify on the internet that we're in the licensing database
                    HttpWebRequest httpClient = (HttpWebRequest)WebRequest.Create(licenseURL);
                    HttpWebResponse response = (HttpWebResponse)httpClient.GetResponse();
                    Stream answer = response.GetResponseStream();

                    // If the answer is null (i.e. no data read) then the license is incorrect
                    if (answer == null)
                        actionResult = EvaluationResult.NoLicense;

                    response.Close();
                }
                catch
                {
                    actionResult = EvaluationResult.NoLicense;
                }
            }
            else
            {
                actionResult = EvaluationResult.NoInternet;
            }
            return actionResult;
        }

        [Conditional("EVALUATION_LICENSE")]
        private static void CheckEvaluationLicense()
        {
            switch (IsAuthorized())
            {
                case EvaluationResult.Ok:
                    break;

                case EvaluationResult.NoLicense:
                    Console.WriteLine("The evaluation period has expired.\nPlease contact Cylerel if you need to extend it.");
                    Environment.Exit(0);
                    break;

                case EvaluationResult.NoInternet:
                    Console.WriteLine("Could not connect to license server.\nPlease make sure your are connected to the Internet.");
                    Environment.Exit(0);
                    break;
            }
        }

        private static void DisplayUsage()
        {
            Console.WriteLine("To check the files in a folder, use:");
            Console.WriteLine("------------------------------------");
            Console.WriteLine("AltoCLI -check -folder -settings -report");
            Console.WriteLine("     -folder       path of the folder with the files to check.");
            Console.WriteLine("     -settings     path of the settings file (.qcs).");
            Console.WriteLine("     -report       name of the analysis report to generate");
            Console.WriteLine("                   (valid extensions: .xls, .xlsx)");
            Console.WriteLine("");

            Console.WriteLine("To analyze the files in an Alto Studio project, use:");
            Console.WriteLine("----------------------------------------------------");
            Console.WriteLine("AltoCLI -analyze -project -report");
            Console.WriteLine("     -project      path of the Alto Studio project to analyze.");
            Console.WriteLine("     -report       name of the analysis report to generate");
            Console.WriteLine("                   (valid extensions: .html, .pdf, .xls or .xml)");
            Console.WriteLine("");

            Console.WriteLine("To analyze and correct the files in an Alto Studio, use:");
            Console.WriteLine("--------------------------------------------------------");
            Console.WriteLine("AltoCLI -correct -project [-report]");
            Console.WriteLine("     -project      path of the Alto Studio project to analyze and correct.");
            Console.WriteLine("     -report       name of the optional report to generate");
            Console.WriteLine("                   (valid extensions: .html, .pdf, .xls or .xml)");
            Console.WriteLine("");

            Console.WriteLine("To display information about a project, use:");
            Console.WriteLine("--------------------------------------------");
            Console.WriteLine("AltoCLI -info -project");
            Console.WriteLine("     -project      path of the Alto Studio project to examine.");
            Console.WriteLine("");

            Console.WriteLine("To display the synthesizer voices installed, use:");
            Console.WriteLine("-------------------------------------------------");
            Console.WriteLine("AltoCLI -voices");
            Console.WriteLine("");
 
            Console.WriteLine("To synthesize voice files, use:");
            Console.WriteLine("-------------------------------");
            Console.WriteLine("AltoCLI -synthesize -text -voice -output [-basename] [-volume] [-rate]");
            Console.WriteLine("     -text         path of .txt file containing the dialogue lines.");
            Console.WriteLine("     -voice        name of the voice to use e.g. 'Hortense'");
            Console.WriteLine("     -output       path of the folder where to save the .wav files.");
            Console.WriteLine("     -basename     optional base name of the .wav files (default = name of the voice).");
            Console.WriteLine("     -volume       optional volume of the voice [1...100] (default = 100)");
            Console.WriteLine("     -rate         optional rate of the voice [-10...10] (default = 0)");
            Console.WriteLine("");
        }

        private static bool IsSingleLanguageProject()
        {          
            return Globals.Project.SourceProject.ProjectType == SourceProject.SourceProjectType.Folder &&
                Globals.Project.SourceProject.Languages.Count == 1;
        }

        private static void AnalysisProgressCallback(string progress)
        {
            Console.WriteLine(progress);
        }

        private static void CorrectionProgressCallback(string progress)
        {
            Console.WriteLine(progress);
        }

        private static void CheckProgressCallback(string progress)
        {
            Console.WriteLine(progress);
        }

        private static void InitGlobals()
        {
            Console.Write("Reading Alto Studio settings.....");

            Globals.Settings = new ProgramSettings();
            Globals.Settings.Read();

            Console.WriteLine("Ok");

            Console.Write("Loading Alto Studio plug-ins.....");

            Globals.PlugInManager = new PlugInManager();

            Console.WriteLine("Ok");
        }

        private static bool GetParameters(string[] args)
        {
            // Get the parameters
            if (args.Length > 1)
            {
                for (uint n = 1; n < args.Length; ++n)
                {
                    string paramName = "";
                    string paramValue = "";

                    // Cut the parameter in two parts: name=value
                    int index = args[n].IndexOf("=");

                    if (index == -1)
                        return false;

                    paramName = args[n].Substring(0, index);
                    paramValue = args[n].Substring(index + 1, args[n].Length - index - 1);

                    // Quotes gets in there. Let's trim them out!
                    paramValue = paramValue.Trim(new Char[] { '\"' });

                    m_parameters.Add(paramName, paramValue);
                }
            }

            return true;
        }

        public static bool LoadProject(string path)
        {
            Console.Write("Loading project...........");

            Globals.Project = new AltoProject();

            if (Globals.Project.Read(path))
            {
                Globals.Project.ReferencePaths = Globals.Project.SourceProject.GetReferencePaths();
            }
            else
            {
                Console.WriteLine("\nThere was an error while loading the project: " + path + "\n");
                return false;
            }

            Console.WriteLine("Ok");

            return true;
        }

        public static void RunAnalysis(ParallelOptions po)
        {
            Globals.Project.AnalysisReport = new AnalysisReport();
            Globals.Project.AnalysisReport.Initialize();

            AnalysisParameters parameters = new AnalysisParameters();

            parameters.Report = Globals.Project.AnalysisReport;
            parameters.AnalysisProgress = new AnalysisProgess(AnalysisProgressCallback);
            parameters.ParallelOptions = po;

            AnalysisWorker worker = new AnalysisWorker(parameters);

            worker.RunAnalysis(null);
        }

        public static void RunCorrection()
        {
            CorrectionParameters parameters = new CorrectionParameters();

            parameters.CorrectionSettings = Globals.Project.CorrectionSettings;
            parameters.AnalysisSettings = Globals.Project.ComparativeAnalysisSettings;
            parameters.Report = Globals.Project.AnalysisReport;
            parameters.CorrectionProgress = new CorrectionProgess(CorrectionProgressCallback);

            CorrectionWorker worker = new CorrectionWorker(parameters);

            worker.RunCorrection(null);
        }

        public static void RunSingleLanguageAnalysis(ParallelOptions po)
        { 
            // FORCE CHECKS
            Globals.Project.SingleLanguageAnalysisSettings.Files.CheckExtraFiles = true;
            Globals.Project.SingleLanguageAnalysisSettings.Files.CheckMissingFiles = true;

            Globals.Project.SingleLanguageAnalysisSettings.Format.CheckBitDepth = true;
            Globals.Project.SingleLanguageAnalysisSettings.Format.CheckChannels = true;
            Globals.Project.SingleLanguageAnalysisSettings.Format.CheckFileType = true;
            Globals.Project.SingleLanguageAnalysisSettings.Format.CheckSampleRate = true;

            Globals.Project.SingleLanguageAnalysisSettings.Level.CheckLKFS = true;
            Globals.Project.SingleLanguageAnalysisSettings.Level.CheckLRA = true;
            Globals.Project.SingleLanguageAnalysisSettings.Level.CheckPeak = true;

            Globals.Project.SingleLanguageAnalysisSettings.Spectral.CheckCentroid = true;

            Globals.Project.SingleLanguageAnalysisSettings.Timing.CheckDuration = true;
            Globals.Project.SingleLanguageAnalysisSettings.Timing.CheckPaddingIn = true;
            Globals.Project.SingleLanguageAnalysisSettings.Timing.CheckPaddingOut = true;
            Globals.Project.SingleLanguageAnalysisSettings.Timing.PaddingThreshold = -30;

            // INITIALIZE THE REPORT
            Globals.Project.SingleLanguageAnalysisReport = new SingleLanguageAnalysisReport();
            Globals.Project.SingleLanguageAnalysisReport.Initialize();

            Globals.Project.SingleLanguageAnalysisSettings.Languages.Add(Globals.Project.SourceProject.ReferenceLanguage);
           
            SingleLanguageAnalysisParameters parameters = new SingleLanguageAnalysisParameters();

            parameters.Report = Globals.Project.SingleLanguageAnalysisReport;
            parameters.AnalysisProgress = new AnalysisProgess(AnalysisProgressCallback);
            parameters.ParallelOptions = po;
            
            SingleLanguageAnalysisWorker worker = new SingleLanguageAnalysisWorker(parameters);

            worker.RunAnalysis(null);
        }

        public static void RunSingleLanguageCorrection()
        { 
            LanguageCorrectionParameters parameters = new LanguageCorrectionParameters();

            parameters.CorrectionSettings = Globals.Project.SingleLanguageCorrectionSettings;
            parameters.AnalysisSettings = Globals.Project.SingleLanguageAnalysisSettings;
            parameters.Report = Globals.Project.SingleLanguageAnalysisReport;
            parameters.CorrectionProgress = new CorrectionProgess(CorrectionProgressCallback);

            LanguageCorrectionWorker worker = new LanguageCorrectionWorker(parameters);

            worker.RunCorrection(null);
        }

        public static void PublishReport(string reportPath, bool isSingleLanguage)
        { 
            string extension = Path.GetExtension(reportPath).ToLower();

            // Create a list of reports to include
            List<string> includeReports = new List<string>() { "Files", "Format", "Level", "Timing", "Spectral" };

            if (isSingleLanguage)
                includeReports = new List<string>() { "Format", "Level", "Timing", "Spectral" };

            // repeated story of extension -> exporter mapping...
            if (extension == ".xls" || extension == ".xlsx")
            {
                Console.Write("\nGenerating Excel report...");
                PublishingExcelReport(reportPath, includeReports, isSingleLanguage);
                Console.WriteLine("Ok");
            }
            else if (extension == ".html")
            {
                Console.Write("\nGenerating HTML report...");
                PublishingHtmlReport(reportPath, includeReports, isSingleLanguage);
                Console.WriteLine("Ok");
            }
            else if (extension == ".pdf")
            {
                Console.Write("\nGenerating PDF report....");

                if (Alto.Publishing.PublishingUtils.CheckIncludedCJKCharacters())
                {
                    Console.WriteLine("\nThe PDF exporter does not support file names with Chinese, Japanese or Korean characters. Please export your report in HTML, Excel, or XML format.");
                }
                else
                {
                    PublishingPdfReport(reportPath, includeReports, isSingleLanguage);
                    Console.WriteLine("Ok");
                }
            }
            else if (extension == ".xml")
            {
                Console.Write("\nGenerating XML report....");
                PublishingXmlReport(reportPath, isSingleLanguage);
            }
            else
            {
                Console.WriteLine("\nThe report file name does not have a valid extension: " + reportPath + "\n");
            }
        }

        public static void PublishingExcelReport(string reportPath, List<string> includeReports, bool isSingleLanguage)
        {
            try
            {
                Alto.Publishing.ExcelExporter exporter = new Alto.Publishing.ExcelExporter();

                if (!isSingleLanguage)
                    exporter.Export(reportPath, Globals.Project.AnalysisReport, null, includeReports);
                else
                    exporter.Export(reportPath, Globals.Project.SingleLanguageAnalysisReport, null, includeReports);

                exporter.ReleaseExcel();
            }
            catch (FailedToInitializeExcelApplicationException)
            {
                Console.WriteLine("Failed");
                Console.WriteLine("Alto could not find Excel.\n");
                Environment.Exit(0);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Failed");
                Console.WriteLine(ex.Message);
                Environment.Exit(0);
            }
        }

        public static void PublishingHtmlReport(string reportPath, List<string> includeReports, bool isSingleLanguage)
        {
            try
            {
                Alto.Publishing.HTMLExporter exporter = new Alto.Publishing.HTMLExporter();

                if (!isSingleLanguage)
                    exporter.Export(reportPath, Globals.Project.AnalysisReport, null, includeReports);
                else
                    exporter.Export(reportPath, Globals.Project.SingleLanguageAnalysisReport, null, includeReports);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Failed");
                Console.WriteLine(ex.Message);
                Environment.Exit(0);
            }
        }

        public static void PublishingPdfReport(string reportPath, List<string> includeReports, bool isSingleLanguage)
        {
            try
            {
                Alto.Publishing.PDFExporter exporter = new Alto.Publishing.PDFExporter();

                if (!isSingleLanguage)
                    exporter.Export(reportPath, Globals.Project.AnalysisReport, null, includeReports);
                else
                    exporter.Export(reportPath, Globals.Project.SingleLanguageAnalysisReport, null, includeReports);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Failed");
                Console.WriteLine(ex.Message);
                Environment.Exit(0);
            }
        }

        public static void PublishingXmlReport(string reportPath, bool isSingleLanguge)
        {
            if (!isSingleLanguge && Globals.Project.AnalysisReport.Write(reportPath))
            {
                Console.WriteLine("Ok");
            }
            else if (isSingleLanguge && Globals.Project.SingleLanguageAnalysisReport.Write(reportPath))
            {
                Console.Write("OK");
            }
            else
            {
                Console.WriteLine("\nUnable to create the report: " + reportPath + "\n");
                Environment.Exit(0);
            }
        }
    }
}
