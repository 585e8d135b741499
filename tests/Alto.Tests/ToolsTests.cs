/*
 * Exercises the Tools menu's workers on a small two-language WAV project that each test builds in
 * its own temporary folder. The constructor writes the audio, wraps it in a FolderProject and
 * publishes it through the shared Globals.Project. Dispose clears that global, restores
 * Globals.FromCommandLine and deletes the folder. Most workers are run synchronously with
 * Process(null) and judged by the files they write. The lip-sync tests first point a LocalMachine
 * registry value at a tool folder and put the old value back afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Alto.Controls;
using Alto.Data;
using Microsoft.Win32;
using Xunit;
using Check = Alto.BatchRenameWorker.ConditionCheckMethod;

namespace Alto.Tests
{
    /// <summary>
    /// The Tools menu's jobs on a project of WAV files made here: find files, ID generation, lip
    /// sync, batch processing, and the program settings kept over a restart.
    /// </summary>
    [Collection("Windows")]
    public class ToolsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own GUID-named folder,
        /// and Dispose deletes it recursively.
        /// </summary>
        private readonly string m_folder = TestFiles.NewFolder();
        private readonly string m_root;

        /// <summary>
        /// English and French in en/ and fr/: a/hello.wav (44.1 kHz), b/hello.wav (48 kHz, 0.5 s),
        /// a/hello_world.wav (22.05 kHz); French lacks a/hello_world.wav.
        /// </summary>
        private readonly bool m_fromCommandLine = Globals.FromCommandLine;

        public ToolsTests()
        {
            // Stays true for the whole test; EndsAsFailed turns it off only while its window runs
            // and then puts back the value it found.
            Globals.FromCommandLine = true;
            m_root = Path.Combine(m_folder, "project");
            foreach (string language in new[] { "en", "fr" })
            {
                TestFiles.WriteSine(Path.Combine(m_root, language, "a", "hello.wav"), 0.5f);
                // The b files are 0.5 s at 48 kHz, which makes them the only files matched by the
                // duration and 48 kHz checks below.
                TestFiles.WriteSine(Path.Combine(m_root, language, "b", "hello.wav"), 0.5f, seconds: 0.5f, sampleRate: 48000);
            }
            // Only English gets hello_world, so English has three files and French two; the ID and
            // lip-sync counts below depend on this.
            TestFiles.WriteSine(Path.Combine(m_root, "en", "a", "hello_world.wav"), 0.5f, sampleRate: 22050);
            // Each language is tied to its subfolder code (en, fr), which is how the project finds
            // its files under m_root.
            FolderProject source = new FolderProject(m_root) { ReferenceLanguage = "English", Languages = new List<string> { "English", "French" } };
            source.LanguageDetails["English"] = new FolderProject.Language("English", "en", "", "");
            source.LanguageDetails["French"] = new FolderProject.Language("French", "fr", "", "");
            Globals.Project = new AltoProject { SourceProject = source };
        }

        public void Dispose()
        {
            Globals.FromCommandLine = m_fromCommandLine;
            Globals.Project = null;
            Directory.Delete(m_folder, true);
        }

        /// <summary>
        /// The +1 drops the separator after the root, so m_root + "/en/a/hello.wav" becomes
        /// "en/a/hello.wav".
        /// </summary>
        private string Relative(string path)
        {
            return path.Substring(m_root.Length + 1);
        }

        /// <summary>
        /// Always searches both languages, then sorts each list of relative paths so the assertions
        /// can compare whole arrays in a fixed order.
        /// </summary>
        private Dictionary<string, List<string>> Find(SearchSettingsPanel.SearchSettings settings)
        {
            settings.TargetLanguageList = new List<string> { "English", "French" };
            SearchFilesWorker worker = new SearchFilesWorker(settings);
            worker.Process(null);
            return worker.ResultDictionary.ToDictionary(p => p.Key, p => p.Value.Select(Relative).OrderBy(f => f).ToList());
        }

        [Fact]
        public void FindFilesFindsWholeWordsOfTheName()
        {
            // The whole-word search for "HELLO" finds hello.wav but not hello_world.wav, and it
            // ignores case unless MatchCase is set.
            var found = Find(new SearchSettingsPanel.SearchSettings { SearchText = "HELLO", MatchWholeWord = true });
            Assert.Equal(new[] { "en/a/hello.wav", "en/b/hello.wav" }, found["English"]);
            Assert.Equal(new[] { "fr/a/hello.wav", "fr/b/hello.wav" }, found["French"]);

            // With MatchCase on, "HELLO" matches none of the lower-case names.
            Assert.Empty(Find(new SearchSettingsPanel.SearchSettings { SearchText = "HELLO", MatchCase = true })["English"]);
            // A plain search for "hello" finds every English file, including hello_world.wav.
            Assert.Equal(3, Find(new SearchSettingsPanel.SearchSettings { SearchText = "hello" })["English"].Count);
        }

        [Fact]
        public void FindFilesFindsFilesByTheirSampleRate()
        {
            // "Different from 44100" picks the 22.05 kHz and 48 kHz files and leaves out
            // en/a/hello.wav.
            var found = Find(new SearchSettingsPanel.SearchSettings { CheckSampleRate = true, SampleRateCheckMethod = Check.Different, SampleRate = 44100 });
            Assert.Equal(new[] { "en/a/hello_world.wav", "en/b/hello.wav" }, found["English"]);
        }

        [Fact]
        public void FindFilesComparesTheDurationInMilliseconds()
        {
            // Only the French list is checked: fr/b/hello.wav is its one 0.5 s file, while
            // fr/a/hello.wav lasts 1 s.
            var found = Find(new SearchSettingsPanel.SearchSettings { CheckDuration = true, DurationCheckMethod = Check.Equal, Duration = 0.5f });
            Assert.Equal(new[] { "fr/b/hello.wav" }, found["French"]);
        }

        /// <summary>
        /// Builds Index IDs in hexadecimal with a language mask and runs the worker synchronously.
        /// The French list keeps only files that exist on disk, so it holds two entries.
        /// </summary>
        private IdGenerationParameter Ids(IdGenerationParameter.FileTypes type, string file, bool perLanguage = false, bool subClasses = false)
        {
            IdGenerationParameter parameter = new IdGenerationParameter
            {
                IdType = IdGenerationParameter.IdTypes.Index, FileType = type, FileName = Path.Combine(m_folder, file),
                IsPerLanguage = perLanguage, ByUsingSubClasses = subClasses, IsLanguageMask = true, IsHexaDecimel = true,
                FileNamePosition = IdGenerationParameter.FileNamePositions.After,
                AudioFileNameDictionary = new Dictionary<string, List<string>>
                {
                    { "English", Globals.Project.GetLanguageFiles("English").OrderBy(f => f).ToList() },
                    { "French", Globals.Project.GetLanguageFiles("French").Where(File.Exists).OrderBy(f => f).ToList() },
                },
            };
            new IdGenerateWorker(parameter).Process(null);
            return parameter;
        }

        [Theory]
        [InlineData(IdGenerationParameter.FileTypes.XML, "ids.xml")]
        [InlineData(IdGenerationParameter.FileTypes.CSharp, "ids.cs")]
        [InlineData(IdGenerationParameter.FileTypes.CppHeader, "ids.h")]
        [InlineData(IdGenerationParameter.FileTypes.XLS, "ids.xls")]
        public void IdGenerationWritesAnIdForEveryFile(IdGenerationParameter.FileTypes type, string file)
        {
            // Without IsPerLanguage a single output file is expected; Single throws if there are
            // none or several.
            string path = Ids(type, file).GeneratedFileNameList.Single();
            string text;
            if (type == IdGenerationParameter.FileTypes.XLS)
            {
                using (var stream = File.OpenRead(path))
                using (var book = new ClosedXML.Excel.XLWorkbook(stream))
                {
                    // Flattens the used rows of every sheet into lines of space-joined cells, so
                    // the spreadsheet is checked with the same Contains tests as the text formats.
                    text = string.Join("\n", book.Worksheets.SelectMany(s => s.RowsUsed()).Select(r => string.Join(" ", r.Cells().Select(c => c.GetString()))));
                }
            }
            else
            {
                text = File.ReadAllText(path);
            }
            // Same names take their folder; the language index goes in the top byte.
            foreach (string id in new[] { "a_hello", "b_hello", "hello_world", "0x00000002", "0x01000001" })
            {
                Assert.Contains(id, text);
            }
            // French indexes run 0 to 1, giving 0x01000000 and 0x01000001; a third French ID would
            // show that the missing hello_world had been counted.
            Assert.DoesNotContain("0x01000002", text);
        }

        [Fact]
        public void IdGenerationWritesAFilePerLanguageWithFolderClasses()
        {
            // Per language with folder classes: one file per language, and the IDs are nested in
            // classes named after the language and folder.
            IdGenerationParameter parameter = Ids(IdGenerationParameter.FileTypes.CSharp, "ids.cs", true, true);
            // The language name is put before the extension of the requested file name.
            Assert.Equal(new[] { "ids_English.cs", "ids_French.cs" }, parameter.GeneratedFileNameList.Select(Path.GetFileName));
            string french = File.ReadAllText(parameter.GeneratedFileNameList[1]);
            Assert.Contains("public static class French", french);
            Assert.Contains("public static class a", french);
            // The first French file gets index 0 under language byte 01.
            Assert.Contains("public const uint hello = 0x01000000;", french);
        }

        /// <summary>
        /// Runs a lip-sync job with the registry pointing the program at the FaceFX stand-in, or
        /// at installPath when given.
        /// </summary>
        private static void WithFaceFX(Action run, string installPath = null)
        {
            // The tool's install folder is read from this LocalMachine key, so writing it needs
            // rights to that hive.
            const string key = @"SOFTWARE\WOW6432Node\OC3 Entertainment\FaceFX\FaceFX Studio";
            RegistryKey faceFX = Registry.LocalMachine.CreateSubKey(key);
            object before = faceFX.GetValue("LastInstallPath");
            // By default this resolves four folders up from the test binaries to the stubs/FaceFX
            // build output.
            faceFX.SetValue("LastInstallPath", installPath ?? Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/FaceFX/bin/Debug")));
            try
            {
                run();
            }
            finally
            {
                // If there was no earlier value, the one written here is deleted; otherwise the
                // old value is put back. Either way the registry is left as it was found, even if
                // run throws.
                if (before == null) faceFX.DeleteValue("LastInstallPath");
                else faceFX.SetValue("LastInstallPath", before);
                faceFX.Close();
            }
        }

        [Fact]
        public void LipSyncRunsFaceFXOnEveryFile()
        {
            WithFaceFX(() =>
            {
                string actor = Path.Combine(m_folder, "actor.facefx");
                File.WriteAllText(actor, "new actor");
                string[] files = Globals.Project.GetLanguageFiles("English").OrderBy(f => f).ToArray();
                bool complete = false;
                LipSyncParameters parameters = new LipSyncParameters
                {
                    Settings = new FaceFXSettings { AudioFiles = files.Concat(new[] { Path.Combine(m_folder, "missing.wav") }).ToArray(), SourceActorFile = actor, AnimUseFileName = false, AnimText = "line" },
                    LipSyncComplete = () => complete = true,
                };
                LipSyncWorker worker = new LipSyncWorker(parameters);

                worker.Process(null);

                Assert.True(complete && worker.Successful);
                // All four files count as finished tasks, including the one that failed.
                Assert.Equal(4u, parameters.FinishedTasks);
                Assert.Equal(new[] { Path.Combine(m_folder, "missing.wav") }, worker.ErrorFiles);
                Assert.Equal("Some of the files could not be analyzed.", worker.ErrorText);
                var animations = XElement.Load(actor).Elements("Animation").ToList();
                Assert.Equal(files, animations.Select(a => (string)a.Attribute("Audio")));
                // With AnimUseFileName off, each name is AnimText plus a running index, and only
                // the three files that exist get an animation.
                Assert.Equal(new[] { "line0", "line1", "line2" }, animations.Select(a => (string)a.Attribute("Name")));
            });
        }

        [Fact]
        public void LipSyncIntoANewActorKeepsAnAnimationForEveryFile()
        {
            WithFaceFX(() =>
            {
                // The source actor is copied to a new destination file because OverwriteActor is
                // false.
                string source = Path.Combine(m_folder, "source.facefx"), destination = Path.Combine(m_folder, "new.facefx");
                File.WriteAllText(source, "source actor");
                string[] files = Globals.Project.GetLanguageFiles("English").OrderBy(f => f).ToArray();
                LipSyncParameters parameters = new LipSyncParameters
                {
                    Settings = new FaceFXSettings { AudioFiles = files, SourceActorFile = source, OverwriteActor = false, DestinationActorFile = destination, AnimUseFileName = false, AnimText = "line" },
                };

                new LipSyncWorker(parameters).Process(null);

                Assert.Equal(files, XElement.Load(destination).Elements("Animation").Select(a => (string)a.Attribute("Audio")));
                // The source file must keep its original content.
                Assert.Equal("source actor", File.ReadAllText(source));
            });
        }

        /// <summary>
        /// With the file name as the animation name, a name with spaces names the animation whole;
        /// so do a group name and an analysis actor path with spaces.
        /// </summary>
        [Fact]
        public void LipSyncKeepsNamesWithSpacesWhole()
        {
            WithFaceFX(() =>
            {
                string actor = Path.Combine(m_folder, "actor.facefx"), audio = Path.Combine(m_folder, "hello big world.wav");
                File.WriteAllText(actor, "new actor");
                TestFiles.WriteSine(audio, 0.5f);
                LipSyncParameters parameters = new LipSyncParameters
                {
                    Settings = new FaceFXSettings { AudioFiles = new[] { audio }, SourceActorFile = actor, AnimUseFileName = true, GroupName = "Main Dialogue", AnalysisActorFile = Path.Combine(m_folder, "analysis actor.facefx") },
                };

                new LipSyncWorker(parameters).Process(null);

                XElement animation = XElement.Load(actor).Element("Animation");
                Assert.Equal("hello big world", (string)animation.Attribute("Name"));
                Assert.Equal("Main Dialogue", (string)animation.Attribute("Group"));
                Assert.Equal(Path.Combine(m_folder, "analysis actor.facefx"), (string)animation.Attribute("AnalysisActor"));
            });
        }

        /// <summary>
        /// FaceFX that cannot be started (its install folder holds no program) ends the job as
        /// failed behind the progress window, not as a lip sync that succeeded.
        /// </summary>
        [Fact]
        public void LipSyncWhoseFaceFXCannotStartEndsAsFailed()
        {
            // Passing m_folder as the install path points the registry at a folder with no program
            // in it.
            WithFaceFX(() =>
            {
                string actor = Path.Combine(m_folder, "actor.facefx");
                File.WriteAllText(actor, "new actor");
                LipSyncParameters parameters = new LipSyncParameters
                {
                    Settings = new FaceFXSettings { AudioFiles = Globals.Project.GetLanguageFiles("English").ToArray(), SourceActorFile = actor, AnimUseFileName = true },
                };
                Assert.True(TestFiles.EndsAsFailed(new LipSyncWorker(parameters)));
            }, m_folder);
        }

        [Fact]
        public void BatchProcessingWritesTheFilesAndTheStepsOfTheChain()
        {
            // The chain file lists two steps, whose names must come out in the written project in
            // the same order.
            string chain = Path.Combine(m_folder, "chain.bpc"), project = Path.Combine(m_folder, "out.bpp");
            File.WriteAllText(chain, "<ProcessingChain><Step Name=\"Normalize\"/><Step Name=\"Trim\"/></ProcessingChain>");
            List<string> files = Globals.Project.GetLanguageFiles("English");
            AudioBotProject bot = new AudioBotProject();
            bot.AddInputFiles(files);
            bot.AddProcessingChain(chain);

            bot.WriteProject(project);

            XElement written = XElement.Load(project);
            Assert.Equal(files, written.Element("Files").Elements("File").Select(f => (string)f.Attribute("Path")));
            Assert.Equal(new[] { "Normalize", "Trim" }, written.Element("Processing").Element("ProcessingChain").Elements("Step").Select(s => (string)s.Attribute("Name")));

            bot = new AudioBotProject();
            bot.AddInputFiles(files);
            // A chain path that does not exist still writes a ProcessingChain element, but one
            // with no children.
            bot.AddProcessingChain(Path.Combine(m_folder, "none.bpc"));
            bot.WriteProject(project);
            Assert.Empty(XElement.Load(project).Element("Processing").Element("ProcessingChain").Elements());
        }

        [Fact]
        public void SettingsComeBackAfterARestart()
        {
            // Settings written here last beyond this test, so the current values are read first
            // and written back in finally.
            ProgramSettings original = new ProgramSettings();
            original.Read();
            try
            {
                string gone = Path.Combine(m_folder, "gone");
                Directory.CreateDirectory(gone);
                new ProgramSettings { AudioFiles = m_folder, FaceFXActors = gone, ReloadLastProject = false, BypassLauncher = true }.Write();
                // The folder is deleted after writing, so the restart reads a path that no longer
                // exists.
                Directory.Delete(gone);

                ProgramSettings restarted = new ProgramSettings();
                restarted.Read();

                Assert.Equal(m_folder, restarted.AudioFiles);
                Assert.False(restarted.ReloadLastProject);
                Assert.True(restarted.BypassLauncher);
                // A folder that no longer exists gives way to the default.
                Assert.Equal(new ProgramSettings().FaceFXActors, restarted.FaceFXActors);
            }
            finally
            {
                original.Write();
            }
        }
    }
}
