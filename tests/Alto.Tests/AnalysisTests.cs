/*
 * Integration tests for the program's analysis, correction, quick-check, loudness-equalizer,
 * alternate-take and spectrogram features. They run both command-line entry points and main-window
 * menu handlers. DialogueProject writes sine files into a temporary folder and installs a project
 * in the process-wide Globals, so each test starts with Open and Dispose clears that global state
 * again. Window tests reach private handlers, buttons and fields by reflection through Method,
 * Press, Field and Wheel. FromMenu answers the first dialog a handler opens from a timer on the
 * calling thread's message loop.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Alto.Controls;
using Alto.Data;
using Alto.DSP;
using ClosedXML.Excel;
using Xunit;

namespace Alto.Tests
{
    /// <summary>
    /// A folder project in English (reference) and French: line01 normal in both, line02 quiet
    /// and line03 clipping in French. 1 kHz at 0.1 is -23 LUFS and -20 dBTP.
    /// </summary>
    internal static class DialogueProject
    {
        /// <summary>
        /// Amplitudes: 0.01 is 20 dB below 0.1, so about -43 LUFS and -40 dBTP. 1.0 is 20 dB above,
        /// so about -3 LUFS and 0 dBTP.
        /// </summary>
        public const float Normal = 0.1f, Quiet = 0.01f, Clipping = 1.0f;

        /// <summary>
        /// Writes the six files and installs the project in Globals. It then enables the
        /// comparative checks that the tests assert on. The French files are compared with English,
        /// allowing 2 dB of loudness and 3 dB of peak difference.
        /// </summary>
        public static string Open(string root)
        {
            foreach (string name in new[] { "line01", "line02", "line03" })
                TestFiles.WriteSine(Path.Combine(root, "English", name + ".wav"), Normal, 1000);
            TestFiles.WriteSine(Path.Combine(root, "French", "line01.wav"), Normal, 1000);
            TestFiles.WriteSine(Path.Combine(root, "French", "line02.wav"), Quiet, 1000);
            TestFiles.WriteSine(Path.Combine(root, "French", "line03.wav"), Clipping, 1000);

            FolderProject fp = new FolderProject(root);
            fp.LanguageDetails.Add("English", new FolderProject.Language("English", "English", "", ""));
            fp.LanguageDetails.Add("French", new FolderProject.Language("French", "French", "", ""));
            fp.Languages = new System.Collections.Generic.List<string> { "English", "French" };
            fp.ReferenceLanguage = "English";
            // Workers then report through the progress callback instead of a progress window, as
            // in a command-line run.
            Globals.FromCommandLine = true;
            Globals.Project = new AltoProject { SourceProject = fp, InteractiveDialogue = new InteractiveDialogue() };
            // ReferencePaths is a list taken now; tests that add files on disk later fetch it
            // again.
            Globals.Project.ReferencePaths = fp.GetReferencePaths();

            AnalysisSettings s = Globals.Project.ComparativeAnalysisSettings;
            s.Languages.Add("French");
            s.Format.CheckFileType = s.Format.CheckSampleRate = true;
            s.Level.CheckLKFS = s.Level.CheckPeak = true;
            // With 2 dB allowed, the quiet file (20 dB below) and the clipping file (20 dB above)
            // are both out of range, and line01 is not.
            s.Level.LKFSVariation = 2;
            s.Level.PeakVariation = 3;
            return root;
        }

        public static void Analyze()
        {
            AltoCLI.Program.RunAnalysis(new ParallelOptions());
        }

        public static LocalizedFileReport French(string root, string name)
        {
            // French reports are keyed by their full French path and cast to LocalizedFileReport
            // to reach the comparison fields.
            return (LocalizedFileReport)Globals.Project.AnalysisReport.LanguageReports["French"].FileReports[Path.Combine(root, "French", name)];
        }

        /// <summary>
        /// Measures a file's integrated loudness the same way the analysis workers do, so the tests
        /// can check written files.
        /// </summary>
        public static float Lufs(string path)
        {
            bool cancelled;
            AudioFile audio = AudioUtils.GetAudioData(path, null, out cancelled);
            float[] momentary;
            return new EbuR128(audio.Channels, audio.SampleRate, AltoPlugIns.ChannelMapping.ITU)
                .CalculateLufs(audio.Data, new float[audio.Data.Length], 0, audio.Frames, out momentary);
        }
    }

    /// <summary>
    /// Tests in this xUnit collection do not run in parallel with each other, which matters because
    /// they all share Globals.
    /// </summary>
    [Collection("Windows")]
    public class AnalysisTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own folder, and
        /// Dispose deletes it afterwards.
        /// </summary>
        private readonly string m_root = TestFiles.NewFolder();

        public void Dispose()
        {
            // Clears the global project and mode so a later test does not inherit them.
            Globals.Project = null;
            Globals.FromCommandLine = false;
            Directory.Delete(m_root, true);
        }

        [Fact]
        public void ComparativeAnalysisFlagsTheQuietAndTheClippingFile()
        {
            DialogueProject.Open(m_root);
            DialogueProject.Analyze();

            FileReport reference = Globals.Project.AnalysisReport.LanguageReports["English"].FileReports[Path.Combine(m_root, "English", "line01.wav")];
            // The 0.1 reference tone measures -23 LUFS and -20 dBTP, each allowed 0.6 or 0.5 of
            // tolerance.
            Assert.InRange(reference.LevelAverage, -23.6f, -22.4f);
            Assert.InRange(reference.LevelPeak, -20.5f, -19.5f);
            LocalizedFileReport normal = DialogueProject.French(m_root, "line01.wav");
            LocalizedFileReport quiet = DialogueProject.French(m_root, "line02.wav");
            LocalizedFileReport clipping = DialogueProject.French(m_root, "line03.wav");
            Assert.False(normal.BadLevelAverage || normal.BadLevelPeak);
            Assert.True(quiet.BadLevelAverage);
            // The difference from the reference is 20·log10(0.1/0.01) = 20 dB.
            Assert.InRange(quiet.LevelAverageAbsDiff, 19.5f, 20.5f);
            Assert.True(clipping.BadLevelPeak);
            Assert.InRange(clipping.LevelPeak, -0.5f, 0.5f);
            // Two French files fail loudness: line02 at about -43 against -23, and line03 at about
            // -3. line01 matches.
            Assert.Equal(2u, Globals.Project.AnalysisReport.Statistics.m_errorPerLanguage["French"].ErrorLevelAverage);
        }

        /// <summary>Unmeasured loudness (under 0.4 s), a missing file, another type and an extra file.</summary>
        [Fact]
        public void AnalysisTellsShortMissingWrongTypeAndExtraFiles()
        {
            DialogueProject.Open(m_root);
            // Rewrites line02 as 0.3 s long, below the 0.4 s the loudness measurement needs. It is
            // then left at float.MaxValue and not flagged.
            TestFiles.WriteSine(Path.Combine(m_root, "French", "line02.wav"), DialogueProject.Quiet, 1000, 0.3f);
            // With another extension, line03 is reported under its expected .wav name, flagged as
            // the wrong type and naming the file that was found.
            File.Move(Path.Combine(m_root, "French", "line03.wav"), Path.Combine(m_root, "French", "line03.aif"));
            // line04 exists only in English, so its French file is missing; bonus exists only in
            // French, so it is extra once extra files are checked.
            TestFiles.WriteSine(Path.Combine(m_root, "English", "line04.wav"), DialogueProject.Normal, 1000);
            TestFiles.WriteSine(Path.Combine(m_root, "French", "bonus.wav"), DialogueProject.Normal, 1000);
            Globals.Project.ReferencePaths = Globals.Project.SourceProject.GetReferencePaths();
            Globals.Project.ComparativeAnalysisSettings.Files.CheckExtraFiles = true;
            DialogueProject.Analyze();

            LocalizedFileReport shortFile = DialogueProject.French(m_root, "line02.wav");
            Assert.Equal(float.MaxValue, shortFile.LevelAverage);
            Assert.False(shortFile.BadLevelAverage);
            LocalizedFileReport wrongType = DialogueProject.French(m_root, "line03.wav");
            Assert.True(wrongType.WrongFileType);
            Assert.Equal(Path.Combine(m_root, "French", "line03.aif"), wrongType.ExtraName);
            Assert.True(DialogueProject.French(m_root, "line04.wav").Missing);
            Assert.True(DialogueProject.French(m_root, "bonus.wav").Extra);
            // Only line04 counts as missing; the renamed line03 is counted as a wrong type
            // instead.
            Assert.Equal(1u, Globals.Project.AnalysisReport.Statistics.m_errorPerLanguage["French"].ErrorMissingFiles);
        }

        /// <summary>Single language: loudness, true peak and the silence before and after the voice.</summary>
        [Fact]
        public void SingleLanguageAnalysisMeasuresLoudnessPeakAndSilence()
        {
            DialogueProject.Open(m_root);
            AudioFile tone = TestFiles.Sine(44100, 1, BitDepthType.Signed16, DialogueProject.Normal, 1000, 1);
            // A quarter second of zeros, the 1 s tone, then half a second of zeros. The worker's
            // formulas give 11025/44100 = 0.25 s in and 22050/44100 = 0.5 s out.
            float[] padded = new float[44100 / 4 + tone.Data.Length + 44100 / 2];
            Array.Copy(tone.Data, 0, padded, 44100 / 4, tone.Data.Length);
            bool cancelled; Type error;
            AudioUtils.PutAudioData(Path.Combine(m_root, "English", "line02.wav"),
                new AudioFile { Data = padded, SampleRate = 44100, Channels = 1, BitDepth = BitDepthType.Signed16, Frames = (uint)padded.Length }, null, out cancelled, out error);
            AltoCLI.Program.RunSingleLanguageAnalysis(new ParallelOptions());

            SingleLanguageAnalysisReport report = Globals.Project.SingleLanguageAnalysisReport;
            Assert.Equal("English", report.LanguageName);
            FileReport silent = report.FileReports[Path.Combine(m_root, "English", "line02.wav")];
            Assert.InRange(silent.PaddingIn, 0.24f, 0.26f);
            Assert.InRange(silent.PaddingOut, 0.49f, 0.51f);
            FileReport normal = report.FileReports[Path.Combine(m_root, "English", "line01.wav")];
            Assert.InRange(normal.LevelAverage, -23.6f, -22.4f);
            Assert.InRange(normal.LevelPeak, -20.5f, -19.5f);
            // One loudness value per English file entered the range.
            Assert.Equal(3u, report.Statistics.Loudness.Count);
        }

        /// <summary>
        /// Calls a main-window menu handler as a click would; the first window of type T that
        /// opens gets the answer, by default OK pressed, or closed when its OK is disabled.
        /// </summary>
        private static void FromMenu<T>(string handler, Action<T> answer = null) where T : Form
        {
            // Menu handlers take the window path only when FromCommandLine is false, so the
            // previous mode is saved and set back at the end.
            bool fromCommandLine = Globals.FromCommandLine;
            Globals.FromCommandLine = false;
            Globals.Settings = new ProgramSettings();
            Globals.PlugInManager = new PlugInManager();
            // Mono posts each background worker's end, which closes its progress window, through
            // one control made on the first thread that ran a window loop. The tests run on
            // several threads, so for this call that control is one made on this thread.
            FieldInfo marshal = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static);
            new WindowsFormsSynchronizationContext().Dispose();
            // Saved so the shared static can be put back in the finally block after the handler
            // returns.
            object firstThreads = marshal.GetValue(null);
            using (Control thisThreads = new Control())
            using (MainForm main = new MainForm())
            using (Timer timer = new Timer { Interval = 200 })
            {
                // Creates the handle on this thread, so work posted through it runs on this
                // thread's message loop.
                thisThreads.CreateControl();
                marshal.SetValue(null, thisThreads);
                Globals.MainForm = main;
                // The command panel the main window builds as it loads, before its licence check.
                Method(main, "controlPanel1_Load");
                // Windows Forms timers tick on this thread's message loop, so this fires while the
                // handler's window is running.
                timer.Tick += (s, e) =>
                {
                    T dialog = Application.OpenForms.OfType<T>().FirstOrDefault();
                    if (dialog == null)
                        return;
                    // Stopped first so the answer runs only once, even if the dialog stays open.
                    timer.Stop();
                    if (answer != null)
                        answer(dialog);
                    else if (((Button)Field(dialog, "m_btnOk")).Enabled)
                        Press(dialog, "m_btnOk");
                    else
                        dialog.Close();
                };
                timer.Start();
                try { Method(main, handler); }
                finally { marshal.SetValue(null, firstThreads); }
            }
            Globals.FromCommandLine = fromCommandLine;
        }

        /// <summary>
        /// PerformClick runs the button's Click handlers as a real click would.
        /// </summary>
        private static void Press(Form form, string button)
        {
            ((Button)Field(form, button)).PerformClick();
        }

        private static void Method(MainForm main, string name)
        {
            // Handlers have the (sender, EventArgs) signature, so they are called with null and
            // EventArgs.Empty. The reflection wrapper is removed so a test sees the handler's own
            // exception.
            try { typeof(MainForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, EventArgs.Empty }); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        [Fact]
        public void MultiLanguageAnalysisFromTheMenuFlagsTheQuietAndTheClippingFile()
        {
            DialogueProject.Open(m_root);
            // The default answer presses OK in the settings window, so the analysis runs with the
            // comparative settings from Open.
            FromMenu<AnalysisSettingsForm>("multiLanguageAnalysisToolStripMenuItem_Click");

            Assert.True(DialogueProject.French(m_root, "line02.wav").BadLevelAverage);
            Assert.True(DialogueProject.French(m_root, "line03.wav").BadLevelPeak);
            Assert.False(DialogueProject.French(m_root, "line01.wav").BadLevelAverage);
        }

        [Fact]
        public void SingleLanguageAnalysisFromTheMenuListsItsLanguagesAndRuns()
        {
            DialogueProject.Open(m_root);
            Globals.Project.SingleLanguageAnalysisSettings.Level.CheckLKFS = true;
            FromMenu<LanguageAnalysisSettingsForm>("singleLanguageAnalysisToolStripMenuItem_Click");

            SingleLanguageAnalysisReport report = Globals.Project.SingleLanguageAnalysisReport;
            // One report per reference path, so three.
            Assert.Equal(3, report.FileReports.Count);
            Assert.InRange(report.FileReports.Values.First().LevelAverage, -23.6f, -22.4f);
        }

        [Fact]
        public void ReportViewerListsTheClippingFileUnderLevel()
        {
            DialogueProject.Open(m_root);
            DialogueProject.Analyze();
            // The program has one report panel: disposing one (the main window's, in MainFormTests)
            // disposes the fonts all panels share, so this one gets its own and is not disposed.
            // It is not put in a form: a window left closing by an earlier test would close it.
            AltoReportPanel panel = new AltoReportPanel { Width = 1400, Height = 900 };
            panel.LanguageLabelFont = new System.Drawing.Font("Calibri", 15);
            panel.HeaderLabelFont = new System.Drawing.Font("Calibri", 15);
            panel.RowFont = new System.Drawing.Font("Calibri", 8);
            // CreateControl gives the panel a handle without putting it in a form.
            panel.CreateControl();
            panel.Enabled = true;
            panel.Kind = AltoReportPanel.Kinds.Comparative;
            panel.RefreshReports();
            panel.ShowReport();
            Control content = (Control)Field(panel, "m_pnlContent");
            // The content is drawn once, as it would be on screen, before its rows are read.
            using (var bitmap = new System.Drawing.Bitmap(content.Width, content.Height))
                content.DrawToBitmap(bitmap, content.ClientRectangle);

            // The detail panel's selectable rows are reached through private fields. Each row
            // holds a file name, a report name and its error texts.
            var rows = ((IDictionary)Field(Field(panel, "m_detailPanel"), "m_dicSelectableRow")).Values.Cast<object>().ToList();
            object clipRow = rows.Single(r => (string)Field(r, "m_fileName") == Path.Combine(m_root, "French", "line03.wav") && (string)Field(r, "m_reportName") == "Level");
            var errors = ((IEnumerable)Field(clipRow, "m_errorDetailList")).Cast<object>().Select(e => (string)Field(e, "m_localized")).ToList();
            // Error texts end in " dBTP" with the value first, so for example "-0.1 dBTP" passes
            // as being within 0.5 of 0.
            Assert.Contains(errors, e => e.EndsWith(" dBTP") && Math.Abs(double.Parse(e.Split(' ')[0])) < 0.5);
            // line01 is within range, so it gets no row.
            Assert.DoesNotContain(rows, r => (string)Field(r, "m_fileName") == Path.Combine(m_root, "French", "line01.wav"));
        }

        [Fact]
        public void CorrectionBringsTheFrenchFilesToTheReferenceLoudness()
        {
            DialogueProject.Open(m_root);
            DialogueProject.Analyze();
            CorrectionSettings c = Globals.Project.CorrectionSettings;
            c.Languages.Add("French");
            c.CorrectLoudness = true;
            // Exact brings each corrected French file to the reference loudness. New files get a
            // _fixed suffix and the originals are kept.
            c.LoudnessTarget = CorrectionSettings.CorrectionTarget.Exact;
            c.FileCorrection = CorrectionSettings.CorrectionMode.CreateNewFile;
            c.NewFilePath = CorrectionSettings.NewFileCreation.WithNewName;
            AltoCLI.Program.RunCorrection();

            Assert.InRange(DialogueProject.Lufs(Path.Combine(m_root, "French", "line02_fixed.wav")), -23.6f, -22.4f);
            Assert.InRange(DialogueProject.Lufs(Path.Combine(m_root, "French", "line03_fixed.wav")), -23.6f, -22.4f);
            // line01 already matched, so no corrected copy is written for it.
            Assert.False(File.Exists(Path.Combine(m_root, "French", "line01_fixed.wav")));
        }

        /// <summary>SmallestChange moves the level only to the edge of the allowed range.</summary>
        [Fact]
        public void CorrectionToTheNearestEdgeStopsAtTheVariation()
        {
            DialogueProject.Open(m_root);
            DialogueProject.Analyze();
            CorrectionSettings c = Globals.Project.CorrectionSettings;
            c.Languages.Add("French");
            c.CorrectLoudness = true;
            // SmallestChange moves each file to the nearest edge of -23 ± 2. line02 goes from
            // about -43 to -25, and line03 from about -3 to -21. These files are read back under
            // their own names here.
            c.LoudnessTarget = CorrectionSettings.CorrectionTarget.SmallestChange;
            AltoCLI.Program.RunCorrection();

            Assert.InRange(DialogueProject.Lufs(Path.Combine(m_root, "French", "line02.wav")), -25.6f, -24.4f);
            Assert.InRange(DialogueProject.Lufs(Path.Combine(m_root, "French", "line03.wav")), -21.6f, -20.4f);
        }

        [Fact]
        public void SingleLanguageCorrectionBringsEveryFileToTheTarget()
        {
            DialogueProject.Open(m_root);
            // With French as the reference language, the reference paths and the single-language
            // analysis point at the French files.
            Globals.Project.SourceProject.ReferenceLanguage = "French";
            Globals.Project.ReferencePaths = Globals.Project.SourceProject.GetReferencePaths();
            AltoCLI.Program.RunSingleLanguageAnalysis(new ParallelOptions());
            LanguageCorrectionSettings c = Globals.Project.SingleLanguageCorrectionSettings;
            c.CorrectLoudness = true;
            // Every French file is corrected to -23 LUFS, whatever its starting level.
            c.LoudnessValue = -23;
            AltoCLI.Program.RunSingleLanguageCorrection();

            foreach (string name in new[] { "line01.wav", "line02.wav", "line03.wav" })
                Assert.InRange(DialogueProject.Lufs(Path.Combine(m_root, "French", name)), -23.6f, -22.4f);
        }

        [Fact]
        public void QuickCheckWritesItsVerdictsToTheWorkbook()
        {
            DialogueProject.Open(m_root);
            string settingsPath = Path.Combine(m_root, "check.qcs"), reportPath = Path.Combine(m_root, "check.xlsx");
            // The reference is -23 LUFS and -20 dBTP, allowing 2 dB and 3 dB as in the comparative
            // settings.
            QuickCheckSettings settings = new QuickCheckSettings { CheckAverageLevel = true, LevelAverageVariation = 2, CheckPeakLevel = true, LevelPeakVariation = 3 };
            QuickCheckFileInfo reference = new QuickCheckFileInfo { FileType = "WAVE", SampleRate = 44100, BitDepth = BitDepthType.Signed16, Channels = 1, LevelAverage = -23, LevelPeak = -20 };
            string error;
            Assert.True(settings.Write(settingsPath, ref reference, out error));

            QuickCheckContext context = QuickCheckForm.CreateContext(Path.Combine(m_root, "French"), settingsPath, reportPath);
            // Run without a progress window.
            new QuickCheckWorker(context).Process(null);

            using (XLWorkbook book = new XLWorkbook(reportPath))
            {
                IXLWorksheet sheet = book.Worksheet("QuickCheck Results");
                Assert.Equal("Loudness", sheet.Cell(1, 6).GetString());
                // The first cell of each result row holds a formula whose text contains the file
                // name.
                IXLRow quiet = sheet.RowsUsed().Single(r => r.Cell(1).FormulaA1.Contains("line02.wav"));
                IXLRow normal = sheet.RowsUsed().Single(r => r.Cell(1).FormulaA1.Contains("line01.wav"));
                IXLRow clipping = sheet.RowsUsed().Single(r => r.Cell(1).FormulaA1.Contains("line03.wav"));
                // The quiet file's loudness shows as about -43, 20 dB below the reference.
                Assert.StartsWith("-43", quiet.Cell(6).GetString());
                Assert.Equal(XLColor.Red, quiet.Cell(6).Style.Fill.BackgroundColor);
                Assert.NotEqual(XLColor.Red, normal.Cell(6).Style.Fill.BackgroundColor);
                Assert.Equal(XLColor.Red, clipping.Cell(8).Style.Fill.BackgroundColor);
            }
        }

        /// <summary>
        /// Settings set in the Quick check window are saved to a .qcs file; the window loads it
        /// again and checks with it, and AltoCLI -check gives the same verdicts with it.
        /// </summary>
        [Fact]
        public void QuickCheckWindowSavesSettingsThatItAndTheCommandLineCheckWith()
        {
            // b.wav fails twice: 22050 Hz against 44100, and about -43 LUFS against -23 ± 2.
            string folder = Path.Combine(m_root, "check"), settings = Path.Combine(m_root, "check.qcs");
            TestFiles.WriteSine(Path.Combine(folder, "a.wav"), DialogueProject.Normal, 1000);
            TestFiles.WriteSine(Path.Combine(folder, "b.wav"), DialogueProject.Quiet, 1000, sampleRate: 22050);
            // First window pass: it fills in the settings and saves them to the .qcs file, then
            // closes without checking.
            FromMenu<QuickCheckForm>("quickCheckStripMenuItem_Click", form =>
            {
                ((TextBox)Field(form, "m_txtSettings")).Text = settings;
                ((CheckBox)Field(form, "m_chkSampleRate")).Checked = ((CheckBox)Field(form, "m_chkAverageLevel")).Checked = true;
                ((AltoNumericUpDown)Field(form, "m_numSampleRate")).Value = 44100;
                ((AltoNumericUpDown)Field(form, "m_numLevelAverage")).Value = -23;
                ((AltoNumericUpDown)Field(form, "m_numLevelAverageVariation")).Value = 2;
                Press(form, "m_btnSave");
                form.Close();
            });
            // Second window pass: it loads the saved file, then checks the folder and writes
            // window.xlsx.
            FromMenu<QuickCheckForm>("quickCheckStripMenuItem_Click", form =>
            {
                ((TextBox)Field(form, "m_txtFolder")).Text = folder;
                ((TextBox)Field(form, "m_txtSettings")).Text = settings;
                ((TextBox)Field(form, "m_txtReport")).Text = Path.Combine(m_root, "window.xlsx");
                Press(form, "m_btnLoad");
                Press(form, "m_btnCheck");
            });
            // The command line then checks the same folder with the same settings file, and both
            // workbooks must give the same verdicts.
            Globals.FromCommandLine = true;
            CliTests.Command("Check", "-folder=" + folder, "-settings=" + settings, "-report=" + Path.Combine(m_root, "cli.xlsx"));

            foreach (string report in new[] { "window.xlsx", "cli.xlsx" })
            {
                using (XLWorkbook book = new XLWorkbook(Path.Combine(m_root, report)))
                {
                    var rows = book.Worksheet("QuickCheck Results").RowsUsed();
                    IXLRow normal = rows.Single(r => r.Cell(1).FormulaA1.Contains("a.wav")), wrong = rows.Single(r => r.Cell(1).FormulaA1.Contains("b.wav"));
                    // Column 3 holds the sample rate verdict and column 6 holds the loudness
                    // verdict.
                    Assert.Equal(XLColor.Red, wrong.Cell(3).Style.Fill.BackgroundColor);
                    Assert.Equal(XLColor.Red, wrong.Cell(6).Style.Fill.BackgroundColor);
                    Assert.NotEqual(XLColor.Red, normal.Cell(3).Style.Fill.BackgroundColor);
                    Assert.NotEqual(XLColor.Red, normal.Cell(6).Style.Fill.BackgroundColor);
                }
            }
        }

        [Fact]
        public void LoudnessEqualizerWritesCorrectedFilesAtTheTarget()
        {
            DialogueProject.Open(m_root);
            LoudnessEqualizerParameters p = new LoudnessEqualizerParameters();
            // Every file in the French folder, including the clipping one, is expected to come out
            // at -23 LUFS without clipping.
            p.Files = Directory.GetFiles(Path.Combine(m_root, "French")).ToList();
            new LoudnessEqualizerWorker(p).Process(null);

            foreach (string name in new[] { "line01", "line02", "line03" })
                Assert.InRange(DialogueProject.Lufs(Path.Combine(m_root, "French", name + "_corrected.wav")), -23.6f, -22.4f);
            Assert.Empty(p.ClippingFiles);
        }

        [Fact]
        public void LoudnessEqualizerStopsAtTheFirstClippingFileWhenAsked()
        {
            DialogueProject.Open(m_root);
            // At a -1 LUFS target, line02 needs about +42 dB, which takes its -40 dBTP peak to
            // about +2 dBTP. It clips, so the run stops before line03.
            LoudnessEqualizerParameters p = new LoudnessEqualizerParameters { LUFStarget = -1, ClippingAction = LoudnessEqualizerParameters.ClippingBehaviour.AbortProcessing };
            p.Files = new[] { "line02", "line03" }.Select(n => Path.Combine(m_root, "French", n + ".wav")).ToList();
            Assert.False(new LoudnessEqualizerWorker(p).RunProcessing(null));

            Assert.Equal(new[] { p.Files[0] }, p.ClippingFiles);
            Assert.False(File.Exists(Path.Combine(m_root, "French", "line03_corrected.wav")));
        }

        [Fact]
        public void CheckAlternatesBringsTakesToTheReferenceLoudness()
        {
            DialogueProject.Open(m_root);
            // line01_b is a quiet alternate take of line01. Only the take is corrected, to the
            // reference loudness.
            TestFiles.WriteSine(Path.Combine(m_root, "French", "line01_b.wav"), DialogueProject.Quiet, 1000);
            CheckAlternatesParameters p = new CheckAlternatesParameters { SelectedLanguages = new System.Collections.Generic.List<string> { "French" } };
            new CheckAlternatesWorker(p).Process(null);

            Assert.InRange(DialogueProject.Lufs(Path.Combine(m_root, "French", "line01_b_corrected.wav")), -23.6f, -22.4f);
            Assert.False(File.Exists(Path.Combine(m_root, "French", "line01_corrected.wav")));
        }

        [Fact]
        public void CheckAlternatesThatCannotReadALanguageFolderEndsAsFailed()
        {
            DialogueProject.Open(m_root);
            // Removing the French folder leaves the worker a language folder it cannot read.
            Directory.Delete(Path.Combine(m_root, "French"), true);
            CheckAlternatesParameters p = new CheckAlternatesParameters { SelectedLanguages = new System.Collections.Generic.List<string> { "French" } };
            Assert.True(TestFiles.EndsAsFailed(new CheckAlternatesWorker(p)));
        }

        /// <summary>
        /// A 7.1 file the loudness measurement cannot take ends the run as failed, so the window
        /// does not report the files as corrected.
        /// </summary>
        [Fact]
        public void LoudnessEqualizerThatCannotMeasureAFileEndsAsFailed()
        {
            DialogueProject.Open(m_root);
            string surround = Path.Combine(m_root, "French", "line04.wav");
            // An 8-channel 48 kHz file, which the loudness measurement cannot take.
            AudioUtils.PutAudioData(surround, TestFiles.Sine(48000, 8, BitDepthType.Signed16, DialogueProject.Normal, 1000), null, out bool cancelled, out Type error);
            LoudnessEqualizerParameters p = new LoudnessEqualizerParameters { Files = new System.Collections.Generic.List<string> { surround } };
            Assert.True(TestFiles.EndsAsFailed(new LoudnessEqualizerWorker(p)));
        }

        [Fact]
        public void SpectrogramShowsTheToneAtItsFrequency()
        {
            AudioFile tone = TestFiles.Sine(44100, 1, BitDepthType.Signed16, 0.5f, 1000, 0.5f);
            // A 512-sample window and a 512-sample hop over 22050 samples give ceil(43.07) = 44
            // frames.
            Spectrogram spectro = new Spectrogram(tone.Data, 512, 512, Window.WindowType.Hanning, tone.SampleRate);
            Assert.Equal((int)Math.Ceiling(tone.Data.Length / 512.0), spectro.Frames.Length);
            float[] magnitudes = spectro.Frames[10].Magnitudes;
            int peak = Array.IndexOf(magnitudes, magnitudes.Max());
            // Bins are 44100/512 ≈ 86 Hz apart, so 1 kHz falls near bin 11.6. The peak bin may be
            // one bin off either way.
            Assert.InRange(peak * 44100f / 512, 1000 - 44100f / 512, 1000 + 44100f / 512);

            using (SpectrogramForm form = new SpectrogramForm())
            {
                form.SpectrogramDisplay.AnalysisSettings = new SpectrogramDisplay.SpectrogramAnalysisSettings();
                form.SpectrogramDisplay.Spectrogram = spectro;
                form.SpectrogramDisplay.ColorPalette = SpectrogramDisplayParameters.Palette.Color2;
                Timer timer = new Timer { Interval = 300 };
                // Closes the dialog after 300 ms so ShowDialog returns once the spectrogram has
                // been shown.
                timer.Tick += (s, e) => { timer.Stop(); form.Close(); };
                timer.Start();
                form.ShowDialog();
                timer.Dispose();
            }
        }

        /// <summary>Each zoom renders a new picture and releases the one it replaces; closing releases the last.</summary>
        [Fact]
        public void SpectrogramZoomReleasesThePictureItReplaces()
        {
            AudioFile tone = TestFiles.Sine(44100, 1, BitDepthType.Signed16, 0.5f, 1000, 0.5f);
            Spectrogram spectro = new Spectrogram(tone.Data, 512, 512, Window.WindowType.Hanning, tone.SampleRate);
            System.Drawing.Bitmap first, second;
            using (SpectrogramForm form = new SpectrogramForm())
            {
                form.SpectrogramDisplay.Spectrogram = spectro;
                form.Show();
                form.SpectrogramDisplay.Refresh();
                first = form.SpectrogramDisplay.Bitmap;
                // A wheel delta of 120 is one notch, and it makes the display render a new bitmap.
                Wheel(form.SpectrogramDisplay, 120);
                second = form.SpectrogramDisplay.Bitmap;
                Assert.NotSame(first, second);
                // A disposed GDI+ Bitmap throws ArgumentException when read, which shows the first
                // picture was released.
                Assert.Throws<ArgumentException>(() => first.Width);
                Assert.Equal(form.SpectrogramDisplay.Width, second.Width);
                form.Close();
            }
            Assert.Throws<ArgumentException>(() => second.Width);
        }

        /// <summary>The wheel over the detailed view before it has a spectrogram does nothing.</summary>
        [Fact]
        public void SpectrogramWheelBeforeASpectrogramDoesNothing()
        {
            using (SpectrogramForm form = new SpectrogramForm())
            {
                // Wheel in both directions with no spectrogram set must neither throw nor create a
                // bitmap.
                Wheel(form.SpectrogramDisplay, 120);
                Wheel(form.SpectrogramDisplay, -120);
                Assert.Null(form.SpectrogramDisplay.Bitmap);
            }
        }

        private static void Wheel(Control control, int delta)
        {
            // OnMouseWheel is protected, so it is called by reflection with the pointer at the
            // control's centre.
            try { typeof(Control).GetMethod("OnMouseWheel", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new MouseEventArgs(MouseButtons.None, 0, control.Width / 2, control.Height / 2, delta) }); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        private static object Field(object target, string name)
        {
            // GetField does not return private fields declared on a base class, so each class up
            // the hierarchy is searched.
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                    return f.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }
        /// <summary>A project that lists a reference file twice, as a spreadsheet project can.</summary>
        [Fact]
        public void AnalysesOfAProjectListingAFileTwiceEndAsFailed()
        {
            DialogueProject.Open(m_root);
            // Lists the first reference path twice. Both the comparative and the single-language
            // worker must then end as failed.
            Globals.Project.ReferencePaths.Add(Globals.Project.ReferencePaths[0]);
            Globals.Project.AnalysisReport.Initialize();
            Assert.True(TestFiles.EndsAsFailed(new AnalysisWorker(new AnalysisParameters { Report = Globals.Project.AnalysisReport, ParallelOptions = new ParallelOptions() })));

            // The single-language worker is given French so it has a language to run over the same
            // doubled path list.
            Globals.Project.SingleLanguageAnalysisSettings.Languages.Add("French");
            Globals.Project.SingleLanguageAnalysisReport.Initialize();
            Assert.True(TestFiles.EndsAsFailed(new SingleLanguageAnalysisWorker(new SingleLanguageAnalysisParameters { Report = Globals.Project.SingleLanguageAnalysisReport, ParallelOptions = new ParallelOptions() })));
        }

        /// <summary>A file added on disk since the analysis has no report to correct from.</summary>
        [Fact]
        public void CorrectionOfAFileAddedSinceTheAnalysisEndsAsFailed()
        {
            DialogueProject.Open(m_root);
            DialogueProject.Analyze();
            // line04 exists on disk and in the refetched reference paths, but the earlier analysis
            // report has no entry for it.
            TestFiles.WriteSine(Path.Combine(m_root, "English", "line04.wav"), DialogueProject.Normal, 1000);
            TestFiles.WriteSine(Path.Combine(m_root, "French", "line04.wav"), DialogueProject.Quiet, 1000);
            Globals.Project.ReferencePaths = Globals.Project.SourceProject.GetReferencePaths();
            CorrectionSettings c = Globals.Project.CorrectionSettings;
            c.Languages.Add("French");
            c.CorrectLoudness = true;

            Assert.True(TestFiles.EndsAsFailed(new CorrectionWorker(new CorrectionParameters { CorrectionSettings = c, AnalysisSettings = Globals.Project.ComparativeAnalysisSettings, Report = Globals.Project.AnalysisReport })));
        }

        [Fact]
        public void QuickCheckOfAnUnreadableFileEndsAsFailed()
        {
            DialogueProject.Open(m_root);
            // A text file with a .wav name, which the quick check cannot read as audio.
            File.WriteAllText(Path.Combine(m_root, "French", "line04.wav"), "not audio");
            string settingsPath = Path.Combine(m_root, "check.qcs"), error;
            QuickCheckFileInfo reference = new QuickCheckFileInfo { FileType = "WAVE", SampleRate = 44100, BitDepth = BitDepthType.Signed16, Channels = 1 };
            Assert.True(new QuickCheckSettings().Write(settingsPath, ref reference, out error));

            Assert.True(TestFiles.EndsAsFailed(new QuickCheckWorker(QuickCheckForm.CreateContext(Path.Combine(m_root, "French"), settingsPath, Path.Combine(m_root, "check.xlsx")))));
        }
    }
}
