/*
 * Loads the program's plug-in folder into a PlugInManager and drives three plug-ins through the
 * program's own classes. The CSV importer builds a PluginProject that is saved to an .alto file
 * and read back. The XML exporter is run through PlugInExportSettingsForm. The silence trimmer is
 * configured through ToolPlugInForm and then executed against an AltoServer's command set. The
 * constructor publishes the manager in Globals. Each test writes its audio and text files under a
 * fresh folder, which Dispose deletes after clearing Globals.Project. Private form fields and the
 * OK handler are reached by reflection to stand in for user input.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Alto.Data;
using AltoPlugIns;
using Xunit;

namespace Alto.Tests
{
    /// <summary>
    /// The three plug-ins loaded from the program's plug-in folder and run through the program's
    /// own classes: the CSV importer, the XML exporter and the silence trimmer.
    /// </summary>
    [Collection("Windows")]
    public class PlugInTests : IDisposable
    {
        private readonly string m_root = TestFiles.NewFolder();
        private readonly PlugInManager m_manager;

        public PlugInTests()
        {
            // Starts at the folder holding the test assembly and climbs until a folder containing
            // Alto.sln is found. If none is found, GetDirectoryName returns null at the root and
            // Path.Combine throws, so every test fails in the constructor.
            string repo = Path.GetDirectoryName(new Uri(typeof(PlugInTests).Assembly.CodeBase).LocalPath);
            while (!File.Exists(Path.Combine(repo, "Alto.sln")))
            {
                repo = Path.GetDirectoryName(repo);
            }
            m_manager = new PlugInManager(Path.Combine(repo, "001_Alto", "bin", "Debug", "PlugIns"));
            // The manager goes into shared static state as well as the field. Dispose does not
            // reset it, so it stays set after the test.
            Globals.PlugInManager = m_manager;
        }

        public void Dispose()
        {
            Globals.Project = null;
            Directory.Delete(m_root, true);
        }

        private static object Field(object owner, string name)
        {
            // GetField returns null when no private instance field has that name, so a renamed
            // field shows up here as a NullReferenceException rather than a failed assertion.
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>A CSV file listing two lines in English (reference) and French.</summary>
        private PluginProject CsvProject(out string[] english, out string[] french)
        {
            // Each name becomes a short 440 Hz sine written under en or fr. The returned full
            // paths are what the CSV rows and the assertions compare against.
            english = new[] { "a", "b" }.Select(n => TestFiles.WriteSine(Path.Combine(m_root, "en", n + ".wav"), 0.5f, 440, 0.1f, 8000)).ToArray();
            french = new[] { "a", "b" }.Select(n => TestFiles.WriteSine(Path.Combine(m_root, "fr", n + ".wav"), 0.5f, 440, 0.1f, 8000)).ToArray();
            string csv = Path.Combine(m_root, "lines.csv");
            // The second data row separates its two paths with a semicolon. The assertion on
            // english[1] in the calling test expects it to be read like the comma row.
            File.WriteAllLines(csv, new[] { "English,French", english[0] + "," + french[0], english[1] + ";" + french[1] });

            // Single throws unless exactly one importer carries this name, so a missing or doubled
            // plug-in fails here.
            IImporterPlugIn importer = m_manager.Importers.Single(p => p.Name == "CSV Importer");
            Assert.True(importer.IsValidProjectFile(csv));
            return new PluginProject(csv, importer);
        }

        [Fact]
        public void CsvImporterMakesAProjectThatSavesAndReopens()
        {
            string[] english, french;
            PluginProject source = CsvProject(out english, out french);
            Assert.Equal("English", source.ReferenceLanguage);
            Assert.Equal(english, source.GetReferencePaths());
            Assert.Equal(french[1], source.GetLocalizedPath(english[1], "French"));

            var project = new AltoProject { SourceProject = source, InteractiveDialogue = new InteractiveDialogue() };
            string path = Path.Combine(m_root, "csv.alto");
            Assert.True(project.Write(path));
            var reopened = new AltoProject();
            Assert.True(reopened.Read(path));
            Assert.Equal(SourceProject.SourceProjectType.Plugin, reopened.SourceProject.ProjectType);
            // After the round trip, the file list is the reference files followed by the French
            // ones, in row order.
            Assert.Equal(english.Concat(french), reopened.GetAllFiles());
        }

        /// <summary>
        /// A CSV row repeating an earlier reference path does not stop the import: the first row
        /// for that path is kept, as a sheet project keeps it.
        /// </summary>
        [Fact]
        public void CsvImporterKeepsTheFirstOfTwoRowsWithTheSameReferencePath()
        {
            string csv = Path.Combine(m_root, "twice.csv");
            // The fourth row repeats en/a.wav with spaces around it. The assertions expect it to
            // be taken as the same reference path, not as a third line, and its fr/a2.wav to be
            // ignored.
            File.WriteAllLines(csv, new[] { "English,French", "en/a.wav,fr/a.wav", "en/b.wav,fr/b.wav", " en/a.wav ,fr/a2.wav" });
            IImporterPlugIn importer = m_manager.Importers.Single(p => p.Name == "CSV Importer");
            Assert.True(importer.IsValidProjectFile(csv));

            var source = new PluginProject(csv, importer);
            Assert.Equal(new[] { "en/a.wav", "en/b.wav" }, source.GetReferencePaths());
            Assert.Equal("fr/a.wav", source.GetLocalizedPath("en/a.wav", "French"));
        }

        [Fact]
        public void XmlExporterWritesTheProjectFilesThroughTheExportForm()
        {
            string[] english, french;
            PluginProject source = CsvProject(out english, out french);
            // The project is made current with its reference list filled in before the export form
            // exists. Dispose sets it back to null.
            Globals.Project = new AltoProject { SourceProject = source, ReferencePaths = source.GetReferencePaths() };
            string output = Path.Combine(m_root, "export.xml");

            using (var form = new PlugInExportSettingsForm { Exporter = m_manager.Exporters.Single() })
            {
                ((Control)Field(form, "m_txtProject")).Text = output;
                ((Alto.Controls.AltoCheckBox)Field(form, "m_chkOpenAfterExport")).Checked = false;
                // The output path and the open-after-export box are set straight on the private
                // controls, so no dialog is shown and nothing opens after the export.
                Assert.True(form.Export());
            }

            XElement[] files = XDocument.Load(output).Descendants("File").ToArray();
            // The exporter writes one File element per reference path, in reference order. The
            // second one carries the French path in its Localized child.
            Assert.Equal(english, files.Select(f => (string)f.Attribute("Path")));
            XElement localized = files[1].Element("Localized");
            Assert.Equal("French", (string)localized.Attribute("Language"));
            Assert.Equal(french[1], (string)localized.Attribute("Path"));
        }

        [Fact]
        public void SilenceTrimmerCutsTheSilenceBeforeAndAfterTheVoice()
        {
            string input = Path.Combine(m_root, "in"), output = Path.Combine(m_root, "out");
            Directory.CreateDirectory(output);
            AudioFile voice = TestFiles.Sine(8000, 1, BitDepthType.Signed16, 0.5f, 440, 0.5f);
            // 2000 zero frames go before the sine and 3000 after it; at 8000 frames a second that
            // is 0.25 s and 0.375 s of silence.
            voice.Data = new float[2000].Concat(voice.Data).Concat(new float[3000]).ToArray();
            // Frames is kept equal to the new sample count, since Data was replaced.
            voice.Frames = (uint)voice.Data.Length;
            bool cancelled, modified;
            Type error;
            Directory.CreateDirectory(input);
            Assert.True(AudioUtils.PutAudioData(Path.Combine(input, "line.wav"), voice, null, out cancelled, out error));

            IToolPlugIn tool = m_manager.Tools.Single(p => p.Name == "Silence Trimmer");
            using (var form = new ToolPlugInForm(tool))
            {
                var editors = (List<Control>)Field(form, "m_fromToolPlugInControlList");
                editors.Single(c => c.Name == "Source Folder").Text = input;
                editors.Single(c => c.Name == "Destination Folder").Text = output;
                // Calls the private OK handler with a null sender, as a click would. The test
                // relies on it to hand the source and destination folder texts to the tool before
                // Execute runs.
                typeof(ToolPlugInForm).GetMethod("btnOk_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            var server = new AltoServer();
            server.Initialize();
            // The progress callback returns true for every report it gets.
            Assert.True(tool.Execute(server.Commands, (task, percentage) => true, out cancelled, out modified));

            AudioFile trimmed = AudioUtils.GetAudioData(Path.Combine(output, "line.wav"), null, out cancelled);
            // Only the voiced part should remain. The range expects the padding gone and allows up
            // to 20 frames to be cut at the edges of the sine.
            Assert.InRange(trimmed.Frames, 3980u, 4000u);
        }
    }
}
