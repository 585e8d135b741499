/*
 * Opens a fresh copy of the dialogue project in its own folder for each test, publishes reports
 * the way the command-line program does, and reads them back as plain text. The constructor opens
 * the project, and Dispose clears the static Globals project and command-line flag before deleting
 * the folder, so tests in the shared "Windows" collection start from the same state. ReadBack
 * turns each format into one string: HTML pages parsed as XML (the main page plus every page in
 * its "_files" folder), PDF text from the pdftotext tool, and workbook cells through ClosedXML
 * with formulas kept as text.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using Alto.Controls;
using Alto.Publishing;
using ClosedXML.Excel;
using Xunit;

namespace Alto.Tests
{
    /// <summary>
    /// Reports of an analysis of the made-up dialogue project (DialogueProject), published as the
    /// command-line program and the report view do it.
    /// </summary>
    [Collection("Windows")]
    public class PublishingTests : IDisposable
    {
        private readonly string m_root = TestFiles.NewFolder();

        public PublishingTests()
        {
            DialogueProject.Open(m_root);
        }

        public void Dispose()
        {
            // Globals is static and outlives the test, so the project and flag are cleared here;
            // otherwise the next test in the collection would start with this one's project.
            Globals.Project = null;
            Globals.FromCommandLine = false;
            Directory.Delete(m_root, true);
        }

        [Theory]
        [InlineData(".html")]
        [InlineData(".pdf")]
        [InlineData(".xlsx")]
        public void ComparativeReportShowsTheFilesAndTheirFigures(string extension)
        {
            DialogueProject.Analyze();
            string path = Path.Combine(m_root, "Report" + extension);
            // The second argument is false here and true in the single-language test, where it
            // publishes that analysis instead of the comparative one.
            AltoCLI.Program.PublishReport(path, false);

            string text = ReadBack(path);
            Assert.Contains("line02.wav", text);
            Assert.Contains("line03.wav", text);
            Assert.Contains("-43", text);
            Assert.Contains("Peak - Variation: 3", text);
        }

        [Theory]
        [InlineData(".html")]
        [InlineData(".pdf")]
        [InlineData(".xlsx")]
        public void SingleLanguageReportShowsTheFilesAndTheirFigures(string extension)
        {
            // The reference language is set before the reference paths are recomputed from it, so
            // the single-language run works on the French files checked below.
            Globals.Project.SourceProject.ReferenceLanguage = "French";
            Globals.Project.ReferencePaths = Globals.Project.SourceProject.GetReferencePaths();
            AltoCLI.Program.RunSingleLanguageAnalysis(new ParallelOptions());
            string path = Path.Combine(m_root, "Single" + extension);
            AltoCLI.Program.PublishReport(path, true);

            string text = ReadBack(path);
            Assert.Contains(Path.Combine(m_root, "French", "line02.wav"), text);
            Assert.Contains("-43 LUFS", text);
            Assert.Contains("-3 LUFS", text);
            Assert.Contains("0 dBTP", text);
        }

        /// <summary>The details page parses as a document, one row per finding.</summary>
        [Fact]
        public void HtmlDetailsPageHasARowPerFinding()
        {
            DialogueProject.Analyze();
            AltoCLI.Program.PublishReport(Path.Combine(m_root, "Report.html"), false);

            List<string[]> rows = Rows(Path.Combine(m_root, "Report_files", "Details.html"));
            // Single throws when no row or more than one row names this file, so it also checks
            // the one-row-per-finding rule for it.
            string[] clipping = rows.Single(r => r[0] == Path.Combine(m_root, "French", "line03.wav"));
            Assert.Equal("Level", clipping[1]);
            Assert.Contains("Peak: -20 / 0 (20 dBTP)", clipping[2]);
            Assert.Equal("No errors", rows.Single(r => r[0] == Path.Combine(m_root, "French", "line01.wav"))[1]);
            List<string[]> stats = Rows(Path.Combine(m_root, "Report_files", "Stats.html"));
            Assert.Contains(stats, r => r[1] == "Loudness" && r[2] == "2");
        }

        /// <summary>The header image is linked relative to the page, so the report still shows it once moved.</summary>
        [Fact]
        public void HtmlHeaderImageIsLinkedRelativeToThePage()
        {
            DialogueProject.Analyze();
            string path = Path.Combine(m_root, "Report.html");
            AltoCLI.Program.PublishReport(path, false);

            string src = Document(path).Descendants("img").Single(i => (string)i.Attribute("alt") == "Report Header").Attribute("src").Value;
            Assert.False(Path.IsPathRooted(src), src);
            Assert.True(File.Exists(Path.Combine(m_root, src)), src);
        }

        /// <summary>Reference files of 6 GB in all: the report and the report view show their total size.</summary>
        [Fact]
        public void ReferenceTotalSizeOver4GiBIsShownWhole()
        {
            DialogueProject.Analyze();
            // Each English file report is set to 2,000,000,000 bytes; the 6,000,000,000 expected
            // below is beyond both int (2,147,483,647) and uint (4,294,967,295), so the total only
            // comes out whole if it is summed in 64 bits.
            foreach (Alto.Data.FileReport report in Globals.Project.AnalysisReport.LanguageReports["English"].FileReports.Values)
                report.FileSize = 2000000000;
            string path = Path.Combine(m_root, "Report.pdf");
            AltoCLI.Program.PublishReport(path, false);
            Assert.Contains(StringUtils.BytesToString(6000000000), ReadBack(path));

            AltoReportPanel.StatisticsTotalPanel total = new AltoReportPanel.StatisticsTotalPanel(1000, 0);
            // The panel's total is read from its private field by reflection, and Convert.ToInt64
            // compares it whatever numeric type it is stored as.
            Assert.Equal(6000000000L, Convert.ToInt64(total.GetType().GetField("m_refFilseSize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(total)));
        }

        /// <summary>Everything a reader sees in the report: pages, PDF text or cells (with formulas).</summary>
        private static string ReadBack(string path)
        {
            switch (Path.GetExtension(path))
            {
                case ".html":
                    string folder = Path.Combine(Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(path) + "_files");
                    // The main page comes first, then each page in the companion folder;
                    // Root.Value joins all text of a page without its markup.
                    return string.Join("\n", new[] { path }.Concat(Directory.GetFiles(folder, "*.html")).Select(p => Document(p).Root.Value));
                case ".pdf":
                    Assert.Equal("%PDF-", File.ReadAllText(path).Substring(0, 5));
                    // The pdftotext tool must be on the path; "-" sends its text to standard
                    // output, and redirecting that requires UseShellExecute to be false.
                    using (Process pdftotext = Process.Start(new ProcessStartInfo("pdftotext", "\"" + path + "\" -") { UseShellExecute = false, RedirectStandardOutput = true }))
                    {
                        // Output is read to the end before WaitForExit, so a full pipe cannot
                        // block the child process while the test waits on it.
                        string text = pdftotext.StandardOutput.ReadToEnd();
                        pdftotext.WaitForExit();
                        Assert.Equal(0, pdftotext.ExitCode);
                        return text;
                    }
                default:
                    using (XLWorkbook book = new XLWorkbook(path))
                        return string.Join("\n", book.Worksheets.SelectMany(s => s.CellsUsed()).Select(c => c.HasFormula ? c.FormulaA1 : c.GetString()));
            }
        }

        private static XDocument Document(string path)
        {
            // DtdProcessing.Ignore lets pages with a DOCTYPE load; the default setting, Prohibit,
            // throws on one.
            using (XmlReader reader = XmlReader.Create(path, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore }))
                return XDocument.Load(reader);
        }

        private static List<string[]> Rows(string page)
        {
            // Header rows made of th cells, and rows of any other width, are dropped, leaving rows
            // of exactly three td cells, each trimmed.
            return Document(page).Descendants("tr").Select(r => r.Elements("td").Select(td => td.Value.Trim()).ToArray()).Where(r => r.Length == 3).ToList();
        }
    }
}
