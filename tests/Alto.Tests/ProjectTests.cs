/*
 * Builds each kind of source project from files written under a fresh folder and checks how it
 * finds reference and localized audio: language folders, file-name suffixes, FMOD Designer and
 * FMOD Studio projects, Wwise, Excel sheets, ADX2 and Sofdec2. SaveAndReopen is shared by every
 * type: it writes an .alto file, reads it back into a new AltoProject made current in Globals, and
 * checks that the project type, reference language, file list and an interactive dialogue line
 * survive. Several tests then change the source on disk and resynchronize, or export through
 * ProjectExportWorker or ExcelProjectExporter and read the exported result back as a project. The
 * constructor turns Globals.FromCommandLine on. Dispose restores the value saved at construction,
 * clears Globals.Project and deletes the folder.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Alto.Data;
using Alto.ProjectExport;
using tsugiAudioExporter;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace Alto.Tests
{
    /// <summary>
    /// Source projects made from files written here: each type lists its reference and localized
    /// files, saves and reopens, exports and synchronizes.
    /// </summary>
    [Collection("Windows")]
    public class ProjectTests : IDisposable
    {
        /// <summary>
        /// Prefix that Orca puts in front of every OrcaType value in the ADX2 files written below.
        /// </summary>
        private const string ADX2 = "CriMw.CriAtomCraft.AcCore.";
        private readonly string m_root = TestFiles.NewFolder();
        /// <summary>
        /// Captured before the constructor body changes the flag, so Dispose can restore what the
        /// test found.
        /// </summary>
        private readonly bool m_fromCommandLine = Globals.FromCommandLine;

        public ProjectTests()
        {
            Globals.FromCommandLine = true;
        }

        public void Dispose()
        {
            Globals.Project = null;
            Globals.FromCommandLine = m_fromCommandLine;
            Directory.Delete(m_root, true);
        }

        private string Wav(params string[] parts)
        {
            // Each file is a short 440 Hz sine at 8000 Hz. The parts are joined under the test
            // folder and the full path is returned for use in assertions.
            return TestFiles.WriteSine(Path.Combine(m_root, Path.Combine(parts)), 0.5f, 440, 0.1f, 8000);
        }

        private string Xml(string relativePath, XElement root)
        {
            string path = Path.Combine(m_root, relativePath);
            // XDocument.Save does not create folders, so the parent folder is made first.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            new XDocument(root).Save(path);
            return path;
        }

        private static XElement Orca(string name, string type, params object[] content)
        {
            // When type is null, the conditional yields null, which XElement skips, so the element
            // gets no OrcaType attribute at all, as the GlobalSettings language container needs.
            return new XElement("Orca", new XAttribute("OrcaName", name), type == null ? null : new XAttribute("OrcaType", ADX2 + type), content);
        }

        /// <summary>
        /// Saves the project to an .alto file, reopens it and checks the reopened project lists the
        /// same files and keeps its interactive dialogue line.
        /// </summary>
        private AltoProject SaveAndReopen(SourceProject source)
        {
            var project = new AltoProject { SourceProject = source, InteractiveDialogue = new InteractiveDialogue() };
            // A dialogue line is added so the round trip also covers the interactive dialogue
            // section of the file.
            project.InteractiveDialogue.DialogueLineDictionary.Add("Intro", new InteractiveDialogueLine("Intro"));
            Globals.Project = project;
            // The list is taken before writing, so the later comparison checks the reopened
            // project against the original rather than against itself.
            List<string> files = project.GetAllFiles();
            string path = Path.Combine(m_root, "game.alto");
            Assert.True(project.Write(path));

            var reopened = new AltoProject();
            // The reopened project is made current before Read, so anything Read looks up through
            // Globals sees the project being loaded, not the one just written.
            Globals.Project = reopened;
            Assert.True(reopened.Read(path));
            Assert.Equal(source.ProjectType, reopened.SourceProject.ProjectType);
            Assert.Equal(source.ReferenceLanguage, reopened.SourceProject.ReferenceLanguage);
            Assert.Equal(files, reopened.GetAllFiles());
            Assert.True(reopened.InteractiveDialogue.DialogueLineDictionary.ContainsKey("Intro"));
            return reopened;
        }

        /// <summary>
        /// Runs the worker behind its progress window as the program does; the window is shown
        /// without a modal loop of its own, so this thread pumps its messages until it closes.
        /// </summary>
        private static void Run(Worker worker)
        {
            TestFiles.EndsAsFailed(worker);
        }

        [Fact]
        public void FolderProjectFindsBothLanguagesReopensAndSynchronizesANewFile()
        {
            string en = Wav("Voices", "English", "act1", "hello.wav");
            Wav("Voices", "French", "act1", "hello.wav");
            var folder = new FolderProject(Path.Combine(m_root, "Voices"))
            {
                ReferenceLanguage = "English",
                Languages = new List<string> { "English", "French" },
            };
            // Each language is reached through a subfolder named after it under the source root.
            folder.LanguageDetails.Add("English", new FolderProject.Language("English", Path.DirectorySeparatorChar + "English", "", ""));
            folder.LanguageDetails.Add("French", new FolderProject.Language("French", Path.DirectorySeparatorChar + "French", "", ""));

            Assert.Equal(new[] { en }, folder.GetReferencePaths());
            // The French path is the reference path with the English language folder swapped for
            // the French one, keeping act1/hello.wav.
            Assert.Equal(Path.Combine(m_root, "Voices", "French", "act1", "hello.wav"), folder.GetLocalizedPath(en, "French"));

            AltoProject project = SaveAndReopen(folder);
            // The new English file is written after the project was saved and reopened, so it can
            // only appear by reading the folder again.
            string added = Wav("Voices", "English", "act1", "bye.wav");
            project.ReferencePaths = project.SourceProject.GetReferencePaths();
            // The reference list is read from disk again, then the dialogue is synchronized with
            // it, in that order, as a new line would be picked up.
            project.InteractiveDialogue.Synchronize(project.ReferencePaths);
            Assert.Contains(added, project.ReferencePaths);
            // The count of 4 is checked although only three files were written before it: both
            // English lines and French hello.wav.
            Assert.Equal(4, project.GetAllFiles().Count);
        }

        [Fact]
        public void FolderProjectTellsLanguagesApartByFileNameSuffix()
        {
            string en = Wav("Voices", "hello_en.wav");
            string fr = Wav("Voices", "hello_fr.wav");
            var folder = new FolderProject(Path.Combine(m_root, "Voices"))
            {
                ReferenceLanguage = "English",
                Languages = new List<string> { "English", "French" },
            };
            // Both languages share one folder and differ only in the last argument, the suffix
            // before the extension.
            folder.LanguageDetails.Add("English", new FolderProject.Language("English", "", "", "_en"));
            folder.LanguageDetails.Add("French", new FolderProject.Language("French", "", "", "_fr"));

            // Only the _en file counts as a reference path even though both files sit in the same
            // folder.
            Assert.Equal(new[] { en }, folder.GetReferencePaths());
            Assert.Equal(fr, folder.GetLocalizedPath(en, "French"));
            Assert.Equal(new[] { fr }, folder.GetLocalizedFiles("French"));
        }

        [Fact]
        public void ProjectSavedUnderACommaCultureKeepsItsTolerancesAndIntervalsUnderAPointCulture()
        {
            Wav("Voices", "English", "hello.wav");
            var folder = new FolderProject(Path.Combine(m_root, "Voices")) { ReferenceLanguage = "English", Languages = new List<string> { "English" } };
            folder.LanguageDetails.Add("English", new FolderProject.Language("English", Path.DirectorySeparatorChar + "English", "", ""));
            var project = new AltoProject { SourceProject = folder, InteractiveDialogue = new InteractiveDialogue() };
            // 12.5 and 0.5 both have a fractional part, so a decimal separator that differs
            // between cultures shows up in the read values.
            project.ComparativeAnalysisSettings.Timing.DurationVariationRelative = 12.5f;
            project.InteractiveDialogue.DialogueLineDictionary.Add("Intro", new InteractiveDialogueLine("Intro") { Interval = 0.5f });
            Globals.Project = project;
            string path = Path.Combine(m_root, "game.alto");

            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // de-DE uses a comma as its decimal separator and en-US a point, so writing under
                // one and reading under the other crosses them.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                Assert.True(project.Write(path));
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                var reopened = new AltoProject();
                Globals.Project = reopened;
                Assert.True(reopened.Read(path));
                Assert.Equal(12.5f, reopened.ComparativeAnalysisSettings.Timing.DurationVariationRelative);
                Assert.Equal(0.5f, reopened.InteractiveDialogue.DialogueLineDictionary["Intro"].Interval);

                // A project written by earlier builds under a comma culture still reads back.
                File.WriteAllText(path, File.ReadAllText(path).Replace("\"12.5\"", "\"12,5\"").Replace("\"0.5\"", "\"0,5\""), System.Text.Encoding.Unicode);
                reopened = new AltoProject();
                Globals.Project = reopened;
                Assert.True(reopened.Read(path));
                Assert.Equal(12.5f, reopened.ComparativeAnalysisSettings.Timing.DurationVariationRelative);
                Assert.Equal(0.5f, reopened.InteractiveDialogue.DialogueLineDictionary["Intro"].Interval);
            }
            finally
            {
                // Restored in finally so a failing assertion does not leave a changed culture on
                // this thread for later tests.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ProjectInformationShowsTheOpenProjectsOwnValues()
        {
            Wav("Voices", "English", "hello.wav");
            var folder = new FolderProject(Path.Combine(m_root, "Voices")) { ReferenceLanguage = "English", Languages = new List<string> { "English", "French" } };
            folder.LanguageDetails.Add("English", new FolderProject.Language("English", Path.DirectorySeparatorChar + "English", "", ""));
            folder.LanguageDetails.Add("French", new FolderProject.Language("French", Path.DirectorySeparatorChar + "French", "", ""));
            SaveAndReopen(folder);

            using (var form = new ProjectInfomationForm())
            {
                // The window paints its labels itself and takes them out of Controls when it loads.
                var labels = form.Controls.Cast<Control>().ToDictionary(c => c.Name);
                // Show runs the window's load, and DoEvents lets it handle its pending messages
                // before the labels are read.
                form.Show();
                Application.DoEvents();
                Assert.EndsWith(Environment.UserName, labels["m_lblAuthor"].Text);
                // The expected text is the saved .alto file's last write time, formatted in the
                // current culture as the window shows it.
                Assert.Equal(File.GetLastWriteTime(Path.Combine(m_root, "game.alto")).ToString(CultureInfo.CurrentCulture), labels["m_lblLastUpdated"].Text);
                Assert.Equal("Folder", labels["m_lblTypeOfProject"].Text);
                Assert.Equal(Path.Combine(m_root, "Voices"), labels["m_txtSourceProjectPath"].Text);
                Assert.Equal("English", labels["m_lblReferenceLanguage"].Text);
                // One reference file, since only English hello.wav was written; the French folder
                // was never created.
                Assert.Equal("1", labels["m_lblNumberOfRefFiles"].Text);
            }
        }

        /// <summary>
        /// An FMOD Designer project (.fdp, version 4) in English, French and German with a
        /// dialogue bank holding the waveforms and a music bank.
        /// </summary>
        private string FmodDesignerProject(params string[] waveforms)
        {
            // Version 4 project with English as primary language. The Dialogue bank maps French
            // and German to the file-name prefixes fr_ and de_.
            var lines = new List<string> { "<project>", "<name>Game</name>", "<guid>{" + Guid.NewGuid() + "}</guid>", "<version>4</version>",
                "<primarylanguage>English</primarylanguage>", "<language>English</language>", "<language>French</language>", "<language>German</language>",
                "<eventcategory>", "<name>voices</name>", "</eventcategory>",
                "<soundbank>", "<name>Dialogue</name>", "<lang_x_French_filename_prefix>fr_</lang_x_French_filename_prefix>", "<lang_x_German_filename_prefix>de_</lang_x_German_filename_prefix>" };
            foreach (string waveform in waveforms)
            {
                // Each waveform is listed relative to the project folder under VO, e.g.
                // VO/hello.wav.
                lines.AddRange(new[] { "<waveform>", "<filename>" + Path.Combine("VO", waveform) + "</filename>", "</waveform>" });
            }
            // The Music bank and theme.wav are always written, so there is a bank to leave out of
            // DialogueBanks.
            lines.AddRange(new[] { "</soundbank>", "<soundbank>", "<name>Music</name>", "<waveform>", "<filename>theme.wav</filename>", "</waveform>", "</soundbank>", "</project>" });
            string path = Path.Combine(m_root, "Fmod", "Game.fdp");
            // File.WriteAllLines does not create the Fmod folder. Each caller writes its waveforms
            // under Fmod before calling this.
            File.WriteAllLines(path, lines);
            return path;
        }

        [Fact]
        public void FmodDesignerProjectReopensAndSynchronizesAWaveformAddedToItsDialogueBank()
        {
            // English hello.wav plus its fr_ and de_ copies, matching the Dialogue bank's language
            // prefixes.
            string[] hello = { Wav("Fmod", "VO", "hello.wav"), Wav("Fmod", "VO", "fr_hello.wav"), Wav("Fmod", "VO", "de_hello.wav") };
            var fmod = new FMODProject(FmodDesignerProject("hello.wav"));
            Assert.Equal(new[] { "English", "French", "German" }, fmod.AvailableLanguages);
            // Both banks are found. Only Dialogue is chosen below, so theme.wav never becomes a
            // reference path.
            Assert.Equal(new[] { "Dialogue", "Music" }, fmod.AllBanks);
            fmod.Languages = fmod.AvailableLanguages;
            fmod.ReferenceLanguage = "English";
            fmod.DialogueBanks = new List<string> { "Dialogue" };
            AltoProject project = SaveAndReopen(fmod);

            string[] bye = { Wav("Fmod", "VO", "bye.wav"), Wav("Fmod", "VO", "fr_bye.wav"), Wav("Fmod", "VO", "de_bye.wav") };
            // Rewrites the same .fdp with bye.wav added, after the project was saved and reopened.
            FmodDesignerProject("hello.wav", "bye.wav");
            project.ReferencePaths = project.SourceProject.GetReferencePaths();
            project.InteractiveDialogue.Synchronize(project.ReferencePaths);
            Assert.Equal(new[] { hello[0], bye[0] }, project.ReferencePaths);
            // Files come grouped by language: both English lines, then both French, then both
            // German, each in bank order.
            Assert.Equal(new[] { hello[0], bye[0], hello[1], bye[1], hello[2], bye[2] }, project.GetAllFiles());
        }

        private string WwiseProject(string folder)
        {
            return Xml(Path.Combine(folder, folder + ".wproj"),
                new XElement("WwiseDocument", new XAttribute("Type", "Project"), new XAttribute("SchemaVersion", "97"),
                    new XElement("ProjectInfo", new XElement("Project", new XAttribute("Name", folder),
                        new XElement("PropertyList", new XElement("Property", new XAttribute("Name", "DefaultLanguage"), new XAttribute("Value", "English(US)"))),
                        new XElement("LanguageList", new[] { "SFX", "English(US)", "French(France)" }.Select(l => new XElement("Language", new XAttribute("Name", l))))))));
        }

        [Fact]
        public void WwiseProjectReadsItsVoicesAndExportsThemToAnotherWwiseProject()
        {
            string wproj = WwiseProject("Game");
            string en = Wav("Game", "Originals", "Voices", "English(US)", "hero", "line1.wav");
            string fr = Wav("Game", "Originals", "Voices", "French(France)", "hero", "line1.wav");
            var wwise = new WwiseProject(wproj);
            // SFX is not offered as a language; only the two voice languages remain.
            Assert.Equal(new[] { "English(US)", "French(France)" }, wwise.AvailableLanguages);
            wwise.Languages = wwise.AvailableLanguages;
            // Reference paths are found under Originals/Voices/English(US), including the hero
            // subfolder.
            Assert.Equal(new[] { en }, wwise.GetReferencePaths());
            Assert.Equal(fr, wwise.GetLocalizedPath(en, "French(France)"));
            AltoProject project = SaveAndReopen(wwise);

            string target = WwiseProject("Target");
            // One list of files per language, taken from the reopened project, keyed by the Wwise
            // language names.
            var files = wwise.Languages.ToDictionary(l => l, l => project.GetLanguageFiles(l));
            // Exports into a second, freshly written Wwise project named Target.
            Run(new ProjectExportWorker(new AudioMiddlewareProjectExporter(new WWiseOptions { ExportPath = target }, files, false)));

            Assert.True(File.Exists(Path.Combine(m_root, "Target", "Actor-Mixer Hierarchy", "AltoDialogue.wwu")));
            // Reading the target as a project finds the copied English voice at
            // Originals/Voices/English(US)/line1.wav, without the hero subfolder.
            Assert.Equal(new[] { Path.Combine(m_root, "Target", "Originals", "Voices", "English(US)", "line1.wav") }, new WwiseProject(target).GetReferencePaths());
        }

        [Fact]
        public void FmodStudioProjectReadsTheLocalizedAudioTableOfItsDialogueBank()
        {
            // The same serialization model string is written into the project file and every
            // metadata file.
            string serialization = "Studio.02.00.00";
            string fspro = Xml(Path.Combine("Fmod", "Game.fspro"), new XElement("objects", new XAttribute("serializationModel", serialization)));
            foreach (var locale in new[] { new[] { "English", "en" }, new[] { "French", "fr" } })
            {
                // One locale file per language under MetaData/Locale, giving the display name and
                // the locale code (en, fr).
                Xml(Path.Combine("Fmod", "MetaData", "Locale", locale[1] + ".xml"), new XElement("objects", new XAttribute("serializationModel", serialization),
                    new XElement("object", new XAttribute("class", "Locale"), new XAttribute("id", "{" + Guid.NewGuid() + "}"),
                        new XElement("property", new XAttribute("name", "name"), new XElement("value", locale[0])),
                        new XElement("property", new XAttribute("name", "localeCode"), new XElement("value", locale[1])))));
            }
            Func<string, string, XElement> property = (name, value) => new XElement("property", new XAttribute("name", name), new XElement("value", value));
            // The Dialogue bank is an object in the same file as a localized audio table named VO,
            // which reads VO and its subfolders.
            Xml(Path.Combine("Fmod", "MetaData", "Bank", "bank.xml"), new XElement("objects", new XAttribute("serializationModel", serialization),
                new XElement("object", new XAttribute("class", "Bank"), new XAttribute("id", "{" + Guid.NewGuid() + "}"), property("name", "Dialogue"),
                    new XElement("relationship", new XAttribute("name", "audioTable"))),
                new XElement("object", new XAttribute("class", "AudioTable"), new XAttribute("id", "{" + Guid.NewGuid() + "}"),
                    property("name", "VO"), property("sourceDirectory", "VO"), property("includeSubDirectories", "true"), property("isLocalized", "true"))));
            string en = Wav("Fmod", "VO", "en", "line1.wav");
            // Audio sits in a subfolder per locale code under the table's source folder, e.g.
            // VO/en and VO/fr.
            string fr = Wav("Fmod", "VO", "fr", "line1.wav");

            var fmod = new FMODStudioProject(fspro);
            Assert.Equal(new[] { "Dialogue" }, fmod.AllBanks);
            // AvailableLanguages is copied into a new list rather than assigned.
            fmod.Languages = new List<string>(fmod.AvailableLanguages);
            fmod.ReferenceLanguage = "English";
            fmod.DialogueBanks = new List<string> { "Dialogue" };
            Assert.Equal(new[] { en }, fmod.GetReferencePaths());
            Assert.Equal(fr, fmod.GetLocalizedPath(en, "French"));
            SaveAndReopen(fmod);
        }

        [Fact]
        public void ExcelSheetPerLanguageMakesAProjectThatReopensAndExportsToExcel()
        {
            string en = Wav("Excel", "en_line1.wav");
            Wav("Excel", "fr_line1.wav");
            string sheet = Path.Combine(m_root, "Excel", "lines.xlsx");
            var excel = new Excel.Application();
            Excel.Workbook book = excel.Workbooks.Add();
            book.Worksheets[1].Name = "English";
            // The English sheet holds the full path of the reference file in A1.
            book.Worksheets[1].get_Range("A1").Value = en;
            book.Worksheets[1].get_Range("B1").Value = "Hero";
            Excel.Worksheet french = book.Worksheets.Add(After: book.Worksheets[1]);
            french.Name = "French";
            // The French sheet holds only the file name, which the project has to find next to the
            // workbook.
            french.get_Range("A1").Value = "fr_line1.wav";
            french.get_Range("B1").Value = "Hero";
            book.SaveAs(sheet);
            book.Close();

            var project = new ExcelProject(sheet) { ReferenceLanguage = "English", Languages = new List<string> { "English", "French" } };
            Assert.Equal(new[] { "English", "French" }, project.PerSheetLanguages);
            // Called before saving, so the per-sheet paths are in place for the round trip.
            project.GetPerSheetPathDictionary("A", false, "None", "None");
            AltoProject reopened = SaveAndReopen(project);
            Assert.Equal(new[] { en }, reopened.SourceProject.GetReferencePaths());
            // The name alone is found in the sheet's folder (joined with '\\', which MONO_IOMAP maps).
            string localized = reopened.SourceProject.GetLocalizedPath(en, "French");
            Assert.True(File.Exists(localized));
            Assert.EndsWith("fr_line1.wav", localized);

            string exported = Path.Combine(m_root, "export.xlsx");
            // The dictionary keys become the sheet names in the exported workbook, as the reads
            // below show.
            var files = new Dictionary<string, List<string>> { { "Reference - English", reopened.GetLanguageFiles("English") }, { "French", reopened.GetLanguageFiles("French") } };
            new ExcelProjectExporter(exported, files, "Reference - English", true, false).Export(null);
            book = excel.Workbooks.Open(exported);
            // The French sheet of the export holds the resolved full path, not the bare name that
            // was in the source sheet.
            Assert.Equal(localized, (string)book.Worksheets["French"].get_Range("A1").Value);
            Assert.Equal(en, (string)book.Worksheets["Reference - English"].get_Range("A1").Value);
            book.Close();
        }

        /// <summary>An ADX2 2.14 project with English and French materials and one cue sheet.</summary>
        private string Adx2Project(string folder, bool withCue)
        {
            // Version 2.14 global settings: English materials go to output folder en and French to
            // fr.
            Xml(Path.Combine(folder, folder + ".atmcglobal"), new XElement("OrcaTrees", new XElement("OrcaTree",
                new XElement("Orca", new XAttribute("OrcaName", "GlobalSettings"), new XAttribute("VersionInfoV3", "Ver.2.14.00"),
                    Orca("LanguageSettings", null, Orca("English", "AcOoLanguageSetting", new XAttribute("OutputFolderName", "en")),
                                                   Orca("French", "AcOoLanguageSetting", new XAttribute("OutputFolderName", "fr")))))));
            // WorkUnits is created even when no cue is written, so an export target starts with an
            // empty folder.
            Directory.CreateDirectory(Path.Combine(m_root, folder, "WorkUnits"));
            if (withCue)
            {
                // One work unit Voice with cue sheet Dialogue and cue line1, whose waveform links
                // to the English material.
                Xml(Path.Combine(folder, "WorkUnits", "Voice", "Voice.atmcunit"), new XElement("OrcaTrees", new XElement("OrcaTree",
                    Orca("Voice", "AcOoWorkUnit", new XAttribute("UsedMaterialFlag", "False"), Orca("Dialogue", "AcOoCueSheet", Orca("line1", "AcOoCueSynthCue",
                        Orca("line1", "AcOoCueSynthTrack", Orca("line1.wav", "AcOoCueSynthWaveform", new XAttribute("LinkWaveform", "/MaterialRootFolder/en/line1.wav")))))))));
            }
            // The project file itself only names the project; the rest is read from the files
            // above.
            return Xml(Path.Combine(folder, folder + ".atmcproject"), new XElement("OrcaTrees", new XElement("OrcaTree", Orca(folder, "AcOoProjectV2"))));
        }

        [Fact]
        public void Adx2ProjectReadsItsCuesAndExportsCuesThatReopenAsAProject()
        {
            string source = Adx2Project("Adx2", true);
            string en = Wav("Adx2", "Materials", "en", "line1.wav");
            string fr = Wav("Adx2", "Materials", "fr", "line1.wav");
            Assert.True(ADX2Project.IsValidProject(source));
            var adx2 = new ADX2Project(source) { ReferenceLanguage = "English", Languages = new List<string> { "English", "French" }, DialogueCategory = "Any" };
            // Cue sheets are named work unit and cue sheet joined by a colon.
            Assert.Equal(new[] { "Voice:Dialogue" }, adx2.CueSheets);
            adx2.DialogueCueSheets = new List<string>(adx2.CueSheets);
            Assert.Equal(new[] { en }, adx2.GetReferencePaths());
            Assert.Equal(fr, adx2.GetLocalizedPath(en, "French"));
            AltoProject project = SaveAndReopen(adx2);

            string target = Adx2Project("Target", false);
            // One cue per file, in cue mode, with English and French settings pointing at the en
            // and fr material folders.
            var options = new ADX2Options
            {
                ExportPath = target,
                Mode = ADX2Options.ProjectMode.Cue,
                Organization = ADX2Options.CueOrganization.OneCuePerFile,
                LanguageSettings = { new LanguageSetting("English", "en", "", "English", "", ""), new LanguageSetting("French", "fr", "", "English", "", "") },
            };
            var files = adx2.Languages.ToDictionary(l => l, l => project.GetLanguageFiles(l));
            Run(new ProjectExportWorker(new AudioMiddlewareProjectExporter(options, files, false)));

            // The target is opened as a fresh ADX2 project and all its cue sheets are chosen, as
            // for the source.
            var exported = new ADX2Project(target) { ReferenceLanguage = "English", DialogueCategory = "Any" };
            exported.DialogueCueSheets = new List<string>(exported.CueSheets);
            // The export adds exactly one cue sheet to the target, which had none.
            Assert.Single(exported.CueSheets);
            string exportedEnglish = Path.Combine(m_root, "Target", "Materials", "en", "line1.wav");
            Assert.Equal(new[] { exportedEnglish }, exported.GetReferencePaths());
            // The French file is only checked to exist; its exact path is not compared.
            Assert.True(File.Exists(exported.GetLocalizedPath(exportedEnglish, "French")));
        }

        [Fact]
        public void Sofdec2ProjectsGiveOneLanguagePerSoundSlotAndReopen()
        {
            foreach (string movie in new[] { "intro", "ending" })
            {
                Wav("Sofdec", "en", movie + ".wav");
                Wav("Sofdec", "fr", movie + ".wav");
                string file = Path.Combine(m_root, "Sofdec", movie + ".sfd2ewproj");
                // Each project lists its English then French sound file relative to the root, so
                // slot order is the language order.
                Xml(file, new XElement("Sofdec2EncWiz", new XAttribute("Version", "3.0.0.0"), new XElement("Project", new XAttribute("Name", file),
                    new XElement("SoundFiles", new XElement("File", "en/" + movie + ".wav"), new XElement("File", "fr/" + movie + ".wav")))));
            }
            string root = Path.Combine(m_root, "Sofdec");
            int count = 0;
            // Both projects list two sound files, so the folder is valid and count becomes 2.
            Assert.Equal(Sofdec2Project.RootFolderState.Valid, Sofdec2Project.CheckAllSofdecProjectInUnderRootFolderHaveSameNumberOfSoundFiles(root, true, true, false, ref count));
            Assert.Equal(2, count);
            var sofdec = new Sofdec2Project(root) { CheckAllDirectories = true, ProcessSfd2ewproj = true, NumberOfSoundFilesOfLanguage = count };
            // Languages are named by slot index; index 1 is the one the assertions call Language
            // 2.
            sofdec.ReferenceLanguage = Sofdec2Project.GetLanguageName(0);
            sofdec.Languages = new List<string> { sofdec.ReferenceLanguage, Sofdec2Project.GetLanguageName(1) };
            // Runs before GetReferencePaths, which the assertions below read from.
            sofdec.GetAllSoundFiles();

            // Both movies give a reference path; only intro.wav is checked here.
            string intro = sofdec.GetReferencePaths().Single(p => p.EndsWith("intro.wav"));
            Assert.Equal(Path.Combine(root, "en", "intro.wav"), intro);
            Assert.Equal(Path.Combine(root, "fr", "intro.wav"), sofdec.GetLocalizedPath(intro, "Language 2"));
            SaveAndReopen(sofdec);
        }

        [Fact]
        public void Sofdec2ProjectCountsSlotsByItsAudioFilesOnly()
        {
            Wav("Sofdec", "en", "intro.wav");
            Wav("Sofdec", "fr", "intro.wav");
            string file = Path.Combine(m_root, "Sofdec", "intro.sfd2ewproj");
            // The .avi comes first in the list, ahead of the two audio files.
            Xml(file, new XElement("Sofdec2EncWiz", new XAttribute("Version", "3.0.0.0"), new XElement("Project", new XAttribute("Name", file),
                new XElement("SoundFiles", new XElement("File", "intro.avi"), new XElement("File", "en/intro.wav"), new XElement("File", "fr/intro.wav")))));
            string root = Path.Combine(m_root, "Sofdec");
            int count = 0;
            // The state is Valid; the .avi is not counted as a sound slot.
            Assert.Equal(Sofdec2Project.RootFolderState.Valid, Sofdec2Project.CheckAllSofdecProjectInUnderRootFolderHaveSameNumberOfSoundFiles(root, true, true, false, ref count));
            var sofdec = new Sofdec2Project(root) { CheckAllDirectories = true, ProcessSfd2ewproj = true, NumberOfSoundFilesOfLanguage = count };
            sofdec.ReferenceLanguage = Sofdec2Project.GetLanguageName(0);
            sofdec.GetAllSoundFiles();

            // Slot 1 is still en/intro.wav and slot 2 fr/intro.wav, so the .avi took no slot.
            Assert.Equal(new[] { Path.Combine(root, "en", "intro.wav") }, sofdec.GetReferencePaths());
            Assert.Equal(Path.Combine(root, "fr", "intro.wav"), sofdec.GetLocalizedPath(Path.Combine(root, "en", "intro.wav"), "Language 2"));
        }
    }
}
