/*
 * Runs AltoCLI.Program through reflection. Main covers the usage, syntax and licence-check paths.
 * To get past the licence, the tests call the static m_parameters dictionary, GetParameters and
 * each <Command>CommandParsing method directly, with console output captured as a string. The
 * constructor sets the shared Globals.FromCommandLine and a new ProgramSettings before each test,
 * and Dispose restores only FromCommandLine. As an xUnit collection, these tests do not run in
 * parallel with other classes in the "Windows" collection, which matters because they change
 * static state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Alto.Data;
using Xunit;

namespace Alto.Tests
{
    /// <summary>
    /// AltoCLI: its usage, the licence check in front of every command, and, behind that check,
    /// each command's parsing and result on files made here.
    /// </summary>
    [Collection("Windows")]
    public class CliTests : IDisposable
    {
        private static readonly Type Cli = typeof(AltoCLI.Program);
        private readonly string m_folder = TestFiles.NewFolder();

        /// <summary>
        /// A field initializer runs before the constructor body, so this saves the value from
        /// before the test overwrites it.
        /// </summary>
        private readonly bool m_fromCommandLine = Globals.FromCommandLine;

        public CliTests()
        {
            Globals.FromCommandLine = true;
            Globals.Settings = new ProgramSettings();
        }

        public void Dispose()
        {
            Globals.FromCommandLine = m_fromCommandLine;
            Directory.Delete(m_folder, true);
        }

        private static AudioFile Read(string path)
        {
            bool cancelled;
            return AudioUtils.GetAudioData(path, null, out cancelled);
        }

        /// <summary>
        /// Swaps Console.Out for a StringWriter. The finally block puts the console back even when
        /// the action throws, so a failed assertion doesn't leave later output redirected.
        /// </summary>
        private static string Capture(Action action)
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try { action(); }
            finally { Console.SetOut(console); }
            return output.ToString();
        }

        private static void Call(string method, params object[] args)
        {
            // Invoke wraps whatever the method throws in a TargetInvocationException. Rethrowing
            // the inner exception lets the test see the original exception, such as an xUnit
            // assertion failure.
            try { Cli.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static).Invoke(null, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>What Main does behind the licence check: the parameters, then the command.</summary>
        internal static string Command(string command, params string[] args)
        {
            return Capture(() =>
            {
                ((Dictionary<string, string>)Cli.GetField("m_parameters", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
                // Command("Check", "-folder=x") builds ["-check", "-folder=x"] and then calls
                // CheckCommandParsing with that array.
                string[] all = new[] { "-" + command.ToLower() }.Concat(args).ToArray();
                Assert.True((bool)Cli.GetMethod("GetParameters", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { all }));
                // Wrapping the array in an object[] passes it as the method's one argument instead
                // of spreading its elements as separate arguments.
                Call(command + "CommandParsing", new object[] { all });
            });
        }

        /// <summary>
        /// English in en/, French in fr/ at a lower level, as a folder project or imported from a
        /// CSV list through the CSV importer plug-in.
        /// </summary>
        private string MakeProject(bool csv = false)
        {
            // Each name gets an English file at amplitude 0.5 and a French file at 0.05, a tenth
            // of the level. That gap gives the loudness analysis and correction something to find.
            string root = Path.Combine(m_folder, "project");
            List<string> lines = new List<string> { "English,French" };
            foreach (string name in new[] { "hello", "bye" })
            {
                // WriteSine returns the path it wrote, so each CSV line pairs the English and
                // French files of one name.
                lines.Add(TestFiles.WriteSine(Path.Combine(root, "en", name + ".wav"), 0.5f) + "," + TestFiles.WriteSine(Path.Combine(root, "fr", name + ".wav"), 0.05f));
            }
            SourceProject source;
            if (csv)
            {
                File.WriteAllLines(Path.Combine(m_folder, "project.csv"), lines);
                // Importers are loaded from the application's plug-in folder, found relative to
                // the test binaries' base directory. Single fails the test unless exactly one
                // importer is named CSV Importer.
                Globals.PlugInManager = new PlugInManager(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../001_Alto/bin/Debug/PlugIns"));
                source = new PluginProject(Path.Combine(m_folder, "project.csv"), Globals.PlugInManager.Importers.Single(i => i.Name == "CSV Importer"));
            }
            else
            {
                FolderProject folder = new FolderProject(root) { ReferenceLanguage = "English", Languages = new List<string> { "English", "French" } };
                folder.LanguageDetails["English"] = new FolderProject.Language("English", "en", "", "");
                folder.LanguageDetails["French"] = new FolderProject.Language("French", "fr", "", "");
                source = folder;
            }
            AltoProject project = new AltoProject { SourceProject = source, InteractiveDialogue = new InteractiveDialogue() };
            // Only French is analysed for LKFS loudness and corrected; English is the reference it
            // is compared with.
            project.ComparativeAnalysisSettings.Languages.Add("French");
            project.ComparativeAnalysisSettings.Level.CheckLKFS = true;
            project.CorrectionSettings.Languages.Add("French");
            project.CorrectionSettings.CorrectLoudness = true;
            string path = Path.Combine(m_folder, "test.alto");
            Assert.True(project.Write(path));
            return path;
        }

        [Fact]
        public void WithoutArgumentsItPrintsItsUsage()
        {
            // The empty array is wrapped as Main's one string[] argument.
            string output = Capture(() => Call("Main", new object[] { new string[0] }));
            Assert.Contains("AltoCLI -check -folder -settings -report", output);
            Assert.Contains("AltoCLI -synthesize -text -voice -output", output);
        }

        [Fact]
        public void ACommandStopsAtTheLicenceCheck()
        {
            // A command must get past the licence check. On a machine without a licence, either of
            // the two messages is accepted. The absence of "Processing" shows the command itself
            // never ran.
            string output = Capture(() => Call("Main", new object[] { new[] { "-voices" } }));
            Assert.Contains("Checking Alto Studio license", output);
            Assert.True(output.Contains("could not access the license server") || output.Contains("does not seem to be licensed"), output);
            Assert.DoesNotContain("Processing", output);
        }

        [Fact]
        public void AParameterWithoutAValueIsInvalidSyntax()
        {
            // -project is given with no =value, so the parameters are rejected as invalid syntax.
            string output = Capture(() => Call("Main", new object[] { new[] { "-info", "-project" } }));
            Assert.Contains("Invalid syntax", output);
        }

        [Theory]
        [InlineData("Check", "-settings=a.qcs", "-folder")]
        [InlineData("Analyze", "-project=a.alto", "-report")]
        [InlineData("Correct", "-report=a.xml", "-project")]
        [InlineData("Info", "-report=a.xml", "-project")]
        [InlineData("Synthesize", "-text=a.txt", "-voice")]
        public void AMissingParameterIsNamed(string command, string given, string missing)
        {
            // Each row gives one of a command's required parameters and expects the error to name
            // another one; for example, Check with only -settings names -folder.
            Assert.Contains("error: the " + missing + " parameter is mandatory", Command(command, given));
        }

        [Fact]
        public void CheckWritesItsReportForTheFilesOfAFolder()
        {
            // b.wav sits in a subfolder at 22050 Hz against a 44100 Hz reference. Finding "b.wav"
            // and "22050" in the report shows the subfolder was searched and the wrong rate
            // reported.
            string folder = Path.Combine(m_folder, "check");
            TestFiles.WriteSine(Path.Combine(folder, "a.wav"), 0.5f);
            TestFiles.WriteSine(Path.Combine(folder, "sub", "b.wav"), 0.5f, sampleRate: 22050);
            QuickCheckSettings settings = new QuickCheckSettings { CheckSampleRate = true, CheckChannels = true };
            QuickCheckFileInfo reference = new QuickCheckFileInfo { FileType = "wav", SampleRate = 44100, BitDepth = BitDepthType.Signed16, Channels = 1 };
            string settingsPath = Path.Combine(m_folder, "check.qcs"), error;
            Assert.True(settings.Write(settingsPath, ref reference, out error), error);
            string report = Path.Combine(m_folder, "check.xlsx");

            Command("Check", "-folder=" + folder, "-settings=" + settingsPath, "-report=" + report);

            using (var book = new ClosedXML.Excel.XLWorkbook(report))
            {
                // Joins every used cell of every sheet so a substring search can find file names
                // and values anywhere in the workbook.
                string cells = string.Join("|", book.Worksheets.SelectMany(s => s.CellsUsed()).Select(c => c.GetString()));
                Assert.Contains("a.wav", cells);
                Assert.Contains("b.wav", cells);
                Assert.Contains("22050", cells);
            }
        }

        [Fact]
        public void ASecondCheckRewritesTheSameReport()
        {
            TestFiles.WriteSine(Path.Combine(m_folder, "first", "a.wav"), 0.5f);
            TestFiles.WriteSine(Path.Combine(m_folder, "second", "b.wav"), 0.5f);
            QuickCheckSettings settings = new QuickCheckSettings { CheckSampleRate = true };
            QuickCheckFileInfo reference = new QuickCheckFileInfo { FileType = "WAVE", SampleRate = 44100 };
            string settingsPath = Path.Combine(m_folder, "check.qcs"), report = Path.Combine(m_folder, "check.xlsx"), error;
            Assert.True(settings.Write(settingsPath, ref reference, out error), error);

            Command("Check", "-folder=" + Path.Combine(m_folder, "first"), "-settings=" + settingsPath, "-report=" + report);
            // The second check writes to the same report path, so the results sheet must hold only
            // the second folder's file.
            Command("Check", "-folder=" + Path.Combine(m_folder, "second"), "-settings=" + settingsPath, "-report=" + report);

            using (var book = new ClosedXML.Excel.XLWorkbook(report))
            {
                string cells = string.Join("|", book.Worksheet("QuickCheck Results").CellsUsed().Select(c => c.GetString()));
                Assert.Contains("b.wav", cells);
                Assert.DoesNotContain("a.wav", cells);
            }
        }

        [Theory]
        [InlineData(".xml")]
        [InlineData(".html")]
        [InlineData(".pdf")]
        [InlineData(".xls")]
        public void AnalyzeWritesItsReport(string extension)
        {
            string report = Path.Combine(m_folder, "report" + extension);
            // MakeProject writes the project file that the command then loads by path.
            string output = Command("Analyze", "-project=" + MakeProject(), "-report=" + report);
            Assert.Contains("Loading project...........Ok", output);
            // Passing the output as the message shows the command's log when no report was
            // written.
            Assert.True(new FileInfo(report).Length > 0, output);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void CorrectBringsTheLocalizedFilesToTheReferenceLevel(bool csv)
        {
            string project = MakeProject(csv);
            string french = Path.Combine(m_folder, "project", "fr", "hello.wav");
            // The French file's peak starts near 0.05, so the peak after correction must pass
            // about 0.1.
            float before = Read(french).Data.Max();
            string report = Path.Combine(m_folder, "corrected.xml");

            // Correction rewrites the French files in place, since the same path is read again
            // afterwards.
            string output = Command("Correct", "-project=" + project, "-report=" + report);

            Assert.True(File.Exists(report), output);
            Assert.True(Read(french).Data.Max() > 2 * before, output);
        }

        /// <summary>
        /// The analysis checks bit depth and channels but their corrections are off: the quiet
        /// 24-bit stereo French file of the reopened project is made louder and keeps its format.
        /// </summary>
        [Fact]
        public void CorrectLeavesTheFormatWhoseCorrectionIsOff()
        {
            string project = MakeProject();
            string french = Path.Combine(m_folder, "project", "fr", "hello.wav");
            bool cancelled; Type error;
            // Replaces French hello.wav with a quiet 24-bit stereo tone. The write's flags are
            // ignored.
            AudioUtils.PutAudioData(french, TestFiles.Sine(44100, 2, BitDepthType.Signed24, 0.05f, 440, 1), null, out cancelled, out error);
            AltoProject saved = new AltoProject();
            // Reopens the saved project, turns on the bit depth and channel checks, and writes it
            // back to the same path before correcting.
            Assert.True(saved.Read(project));
            saved.ComparativeAnalysisSettings.Format.CheckBitDepth = saved.ComparativeAnalysisSettings.Format.CheckChannels = true;
            Assert.True(saved.Write(project));

            string output = Command("Correct", "-project=" + project);

            AudioFile corrected = Read(french);
            // Louder than the 0.05 tone, yet still 24-bit and stereo, so only the loudness was
            // corrected.
            Assert.True(corrected.Data.Max() > 0.1f, output);
            Assert.Equal(BitDepthType.Signed24, corrected.BitDepth);
            Assert.Equal(2u, corrected.Channels);
        }

        [Fact]
        public void InfoListsTheLanguagesOfAProject()
        {
            string output = Command("Info", "-project=" + MakeProject());
            // English counts 2 files, hello and bye. A project path that does not exist gives an
            // error instead.
            Assert.Contains("- Reference Language: English (2 files)", output);
            Assert.Contains("- Localized Language: French", output);
            Assert.Contains("error: could not access the project file", Command("Info", "-project=" + Path.Combine(m_folder, "none.alto")));
        }

        [Fact]
        public void SynthesizeWritesAFilePerLineWithAnInstalledVoice()
        {
            string voices = Command("Voices");
            // Takes the first voice listed by the Voices command in lines that start with " - ".
            // First throws, failing the test, when no voice is installed.
            string voice = voices.Split('\n').Where(l => l.StartsWith(" - ")).Select(l => l.Substring(3).Trim()).First();
            string text = Path.Combine(m_folder, "lines.txt");
            // The empty middle line gives no file, so three lines yield line_1 and line_2,
            // numbered over the non-empty lines.
            File.WriteAllLines(text, new[] { "Hello there", "", "Goodbye" });
            string output = Path.Combine(m_folder, "speech");
            Directory.CreateDirectory(output);

            Command("Synthesize", "-text=" + text, "-voice=" + voice, "-output=" + output, "-basename=line", "-volume=50");

            Assert.Equal(new[] { "line_1.wav", "line_2.wav" }, Directory.GetFiles(output).Select(Path.GetFileName).OrderBy(n => n));
            Assert.True(Read(Path.Combine(output, "line_2.wav")).Frames > 0);
        }

        [Theory]
        [InlineData("-volume=0", "the -volume parameter must be in the range")]
        [InlineData("-rate=11", "the -rate parameter must be in the range")]
        [InlineData("-basename=a/b", "the -basename parameter will result in invalid file names")]
        [InlineData("-voice=Nobody", "could not find voice for Nobody")]
        public void SynthesizeRefusesAWrongValue(string wrong, string message)
        {
            string text = Path.Combine(m_folder, "lines.txt");
            File.WriteAllText(text, "Hello");
            // A baseline of valid-looking arguments. The row's argument replaces the entry with
            // the same key or adds a new one, so "-voice=Nobody" replaces "x" and "-rate=11" adds
            // -rate.
            Dictionary<string, string> args = new Dictionary<string, string> { { "-text", text }, { "-voice", "x" }, { "-output", m_folder } };
            // Splitting on '=' turns "-basename=a/b" into the key -basename and the value a/b.
            args[wrong.Split('=')[0]] = wrong.Split('=')[1];
            Assert.Contains(message, Command("Synthesize", args.Select(a => a.Key + "=" + a.Value).ToArray()));
        }
    }
}
