using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alto.Controls;
using Alto.Utils;
using Valdezo;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace Alto.Tests
{
    /// <summary>
    /// Checks that the speech synthesizer (espeak-ng behind the Microsoft Speech stand-in) reads the
    /// dialogue lines of a sheet and writes one WAV per line, each character in its own voice.
    /// </summary>
    [Collection("Windows")]
    public class SpeechTests
    {
        /// <summary>Writes a workbook through the Excel stand-in: one sheet, one row per entry.</summary>
        private static string WriteSheet(string folder, params string[][] rows)
        {
            string path = Path.Combine(folder, "dialogue.xlsx");
            var excel = new Excel.Application();
            Excel.Workbook book = excel.Workbooks.Add();
            Excel.Worksheet sheet = book.Worksheets[1];
            for (int r = 0; r < rows.Length; r++)
            {
                for (int c = 0; c < rows[r].Length; c++)
                {
                    sheet.Cells[r + 1, c + 1].Value = rows[r][c];
                }
            }
            book.SaveAs(path);
            excel.Quit();
            return path;
        }

        /// <summary>
        /// Reads the sheet through the synthesizer window's Excel reader: its column dialog is
        /// answered with the character column A and the script column B (header row skipped), and
        /// each line read is named as the window names it.
        /// </summary>
        private static List<SpeechSynthesizerUtils.OutputData> ReadDialogueLines(string path)
        {
            const BindingFlags hidden = BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
            var answer = new Timer { Interval = 100 };
            answer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<SpeechSynthesizerCharacterDialogueExcelSettingsForm>().FirstOrDefault();
                if (dialog != null)
                {
                    answer.Stop();
                    ((AltoComboBox2)dialog.Controls.Find("m_cmbDialogueColumn", false)[0]).SelectedIndex = 1;      // B
                    ((AltoComboBox2)dialog.Controls.Find("m_cmbCharacterNameColumn", false)[0]).SelectedIndex = 1; // A
                    dialog.DialogResult = DialogResult.OK;
                }
            };
            using (var window = new SpeechSynthesizerForm())
            {
                answer.Start();
                var items = (IEnumerable<object>)typeof(SpeechSynthesizerForm).GetMethod("GetDialogueDataListFromExcelFile", hidden)
                    .Invoke(null, new object[] { path, window });
                answer.Dispose();
                MethodInfo name = typeof(SpeechSynthesizerForm).GetMethod("GetOutputData", hidden);
                var counts = new Dictionary<string, uint>();
                return items.Select(item => (SpeechSynthesizerUtils.OutputData)name.Invoke(window, new object[] { item, counts })).ToList();
            }
        }

        private static GenerateSpeechFilesParameters Parameters(List<SpeechSynthesizerUtils.OutputData> lines, string folder)
        {
            int american = SpeechUtils.GetVoiceIndex("English (America)");
            int british = SpeechUtils.GetVoiceIndex("English (Great Britain)");
            Assert.True(american >= 0 && british >= 0 && american != british);
            return new GenerateSpeechFilesParameters
            {
                SpeechSettings = new SpeechUtils.SpeechSettings(american, 0, 50),
                DialogueLines = lines,
                OutputFolder = folder,
                FileNameMode = SpeechSynthesizerForm.FileNameMode.UseText,
                AddCharacterName = true,
                CharacterVoiceSettingsDictionary = new Dictionary<string, SpeechUtils.SpeechSettings>
                {
                    { "Alice", new SpeechUtils.SpeechSettings(american, 0, 50) },
                    { "Bob", new SpeechUtils.SpeechSettings(british, 0, 50) }
                }
            };
        }

        /// <summary>Runs the worker as the command line does, with no progress shown.</summary>
        private static GenerateSpeechFilesWorker Generate(GenerateSpeechFilesParameters parameters)
        {
            var worker = new GenerateSpeechFilesWorker(parameters);
            bool fromCommandLine = Globals.FromCommandLine;
            Globals.FromCommandLine = true;
            try
            {
                using (var progress = new ProgressForm())
                {
                    worker.Process(progress);
                }
            }
            finally
            {
                Globals.FromCommandLine = fromCommandLine;
            }
            return worker;
        }

        private static float Seconds(string path)
        {
            AudioFile header = AudioUtils.GetAudioHeader(path);
            return header.Frames / (float)header.SampleRate;
        }

        [Fact]
        public void SheetLinesBecomeOneWaveFilePerLineInEachCharactersVoice()
        {
            string folder = TestFiles.NewFolder();
            try
            {
                Assert.True(SpeechUtils.Initialize());
                string sheet = WriteSheet(folder,
                    new[] { "Character", "Line" },
                    new[] { "Alice", "Hello there." },
                    new[] { "Bob", "Good morning to you, my friend. The weather is lovely today, shall we walk along the river." },
                    new[] { "Alice", "" },
                    new[] { "Bob", "Hello there." });
                var lines = ReadDialogueLines(sheet);   // the row with no line is left out
                Assert.Equal(new[] { "Alice", "Bob", "Bob" }, lines.Select(l => l.CharacterName));

                string output = Path.Combine(folder, "out");
                Directory.CreateDirectory(output);
                var worker = Generate(Parameters(lines, output));

                string shortLine = Path.Combine(output, "Alice_Hello there..wav");
                string longLine = Path.Combine(output, "Bob_Good morning to you, my friend. The weather is lovely today, shall we walk along the river..wav");
                string sameLine = Path.Combine(output, "Bob_Hello there. (1).wav");
                Assert.Equal(new[] { shortLine, longLine, sameLine }, lines.Select(l => worker.OutputFileDictionary[l]));
                Assert.Equal(new[] { shortLine, longLine, sameLine }.OrderBy(p => p), Directory.GetFiles(output).OrderBy(p => p));

                // Each file holds speech as long as its line: a short greeting lasts about a
                // second, the long sentence several.
                Assert.InRange(Seconds(shortLine), 0.5f, 2.5f);
                Assert.InRange(Seconds(longLine), 4f, 12f);
                float peak = AudioUtils.GetAudioData(longLine, null, out bool cancelled).Data.Max(Math.Abs);
                Assert.True(peak > 0.1f, "the file holds speech, not silence: peak " + peak);

                // The same words in the two voices give two different recordings.
                Assert.NotEqual(File.ReadAllBytes(shortLine), File.ReadAllBytes(sameLine));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>Cell values of one sheet as Excel gives them: a 1-based array.</summary>
        private static object[,] SheetValues(params string[][] rows)
        {
            var values = (object[,])Array.CreateInstance(typeof(object), new[] { rows.Length, rows[0].Length }, new[] { 1, 1 });
            for (int r = 0; r < rows.Length; r++)
            {
                for (int c = 0; c < rows[r].Length; c++)
                {
                    values[r + 1, c + 1] = rows[r][c];
                }
            }
            return values;
        }

        /// <summary>
        /// With columns of every sheet offered, a script column that only the wider sheet has
        /// gives that sheet's lines, and the narrower sheet's rows come with no text.
        /// </summary>
        [Fact]
        public void AScriptColumnOnlyTheWiderSheetHasStillGivesTheLines()
        {
            var sheets = new Dictionary<string, object[,]>
            {
                { "Wide", SheetValues(new[] { "Character", "Note", "Line" }, new[] { "Alice", "calm", "Hello there." }) },
                { "Narrow", SheetValues(new[] { "Character", "Note" }, new[] { "Bob", "loud" }) }
            };
            using (var dialog = new SpeechSynthesizerCharacterDialogueExcelSettingsForm(sheets))
            {
                dialog.Show();
                ((AltoCheckBox)dialog.Controls.Find("m_chkOnlyColumnsIncludedInAllSheets", false)[0]).Checked = false;
                var script = (AltoComboBox2)dialog.Controls.Find("m_cmbDialogueColumn", false)[0];
                var character = (AltoComboBox2)dialog.Controls.Find("m_cmbCharacterNameColumn", false)[0];
                script.SelectedIndex = script.Items.IndexOf("C");
                character.SelectedIndex = character.Items.IndexOf("A");

                Assert.Equal(new[] { Tuple.Create("Hello there.", "Alice"), Tuple.Create("", "Bob") }, dialog.GetDialogueDataList());
            }
        }

        /// <summary>
        /// The Japanese keyboard's half/full-width key (key code 244, which has no Keys name)
        /// pressed in the script column box or the voice box leaves the choice as it was.
        /// </summary>
        [Fact]
        public void TheHalfFullWidthKeyLeavesTheColumnAndVoiceAsTheyWere()
        {
            const BindingFlags hidden = BindingFlags.NonPublic | BindingFlags.Instance;
            var sheets = new Dictionary<string, object[,]> { { "Lines", SheetValues(new[] { "Character", "Line" }, new[] { "Alice", "Hello there." }) } };
            using (var dialog = new SpeechSynthesizerCharacterDialogueExcelSettingsForm(sheets))
            using (var window = new SpeechSynthesizerForm())
            {
                dialog.Show();
                window.Show();
                var script = (AltoComboBox2)dialog.Controls.Find("m_cmbDialogueColumn", false)[0];
                var voices = (AltoComboBox)typeof(SpeechSynthesizerForm).GetField("m_cmbVoices", hidden).GetValue(window);
                Action<Control, Keys> press = (box, key) => typeof(Control).GetMethod("OnPreviewKeyDown", hidden).Invoke(box, new object[] { new PreviewKeyDownEventArgs(key) });
                script.SelectedIndex = script.Items.IndexOf("A");
                voices.SelectedIndex = 0;

                press(script, (Keys)244);
                press(voices, (Keys)244);
                Assert.Equal("A", script.SelectedText);
                Assert.Equal(0, voices.SelectedIndex);
            }
        }

        /// <summary>
        /// An unnumbered Final Draft script, read through the synthesizer window's script reader,
        /// still gives its dialogue lines.
        /// </summary>
        [Fact]
        public void UnnumberedFinalDraftScriptGivesItsDialogueLines()
        {
            string folder = TestFiles.NewFolder();
            try
            {
                string script = Path.Combine(folder, "scene.fdx");
                File.WriteAllText(script, "<FinalDraft DocumentType=\"Script\"><Content>" +
                    "<Paragraph Type=\"Scene Heading\"><Text>INT. ROOM - DAY</Text></Paragraph>" +
                    "<Paragraph Type=\"Character\"><Text>Alice</Text></Paragraph>" +
                    "<Paragraph Type=\"Dialogue\"><Text>Hello there.</Text></Paragraph></Content></FinalDraft>");
                const BindingFlags hidden = BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
                using (var window = new SpeechSynthesizerForm())
                {
                    var items = (IEnumerable<object>)typeof(SpeechSynthesizerForm).GetMethod("GetDialogueDataListFromFinalDraftProjectFile", hidden)
                        .Invoke(null, new object[] { script, window });
                    MethodInfo name = typeof(SpeechSynthesizerForm).GetMethod("GetOutputData", hidden);
                    var counts = new Dictionary<string, uint>();
                    var lines = items.Select(item => (SpeechSynthesizerUtils.OutputData)name.Invoke(window, new object[] { item, counts })).ToList();
                    Assert.Equal(new[] { "ALICE" }, lines.Select(l => l.CharacterName));
                    Assert.Equal(new[] { "Hello there." }, lines.Select(l => l.Dialogue));
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// A line with no text still gets its file, holding no speech, and the lines after it are
        /// still made.
        /// </summary>
        [Fact]
        public void AnEmptyLineGivesASilentFileAndTheNextLineIsStillMade()
        {
            string folder = TestFiles.NewFolder();
            try
            {
                Assert.True(SpeechUtils.Initialize());
                var lines = new List<SpeechSynthesizerUtils.OutputData>
                {
                    new SpeechSynthesizerUtils.OutputData { Dialogue = "", CharacterName = "Alice", NoIndexFileName = "empty" },
                    new SpeechSynthesizerUtils.OutputData { Dialogue = "Yes.", CharacterName = "Bob", NoIndexFileName = "Yes." }
                };
                Generate(Parameters(lines, folder));

                string empty = Path.Combine(folder, "Alice_empty.wav");
                Assert.True(File.Exists(empty));
                Assert.True(Seconds(empty) < 0.3f);
                Assert.True(Seconds(Path.Combine(folder, "Bob_Yes..wav")) > 0.2f);
                Assert.Equal(Path.Combine(folder, "Bob_Yes..wav"), lines[1].OutputFileName);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// A line whose file cannot be written (a folder already has its name) ends the run as
        /// failed behind the progress window, as the window's Generate button runs it.
        /// </summary>
        [Fact]
        public void ALineThatCannotBeWrittenEndsTheRunAsFailed()
        {
            string folder = TestFiles.NewFolder();
            try
            {
                Assert.True(SpeechUtils.Initialize());
                var lines = new List<SpeechSynthesizerUtils.OutputData>
                {
                    new SpeechSynthesizerUtils.OutputData { Dialogue = "Hello.", CharacterName = "Alice", NoIndexFileName = "Hello." },
                    new SpeechSynthesizerUtils.OutputData { Dialogue = "Yes.", CharacterName = "Bob", NoIndexFileName = "Yes." }
                };
                Directory.CreateDirectory(Path.Combine(folder, "Bob_Yes..wav"));
                Assert.True(TestFiles.EndsAsFailed(new GenerateSpeechFilesWorker(Parameters(lines, folder))));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// A character name with a slash still names a file in the output folder: the slash,
        /// invalid in a file name, is left out.
        /// </summary>
        [Fact]
        public void ACharacterNameWithASlashStillNamesAFileInTheOutputFolder()
        {
            string folder = TestFiles.NewFolder();
            try
            {
                Assert.True(SpeechUtils.Initialize());
                var lines = new List<SpeechSynthesizerUtils.OutputData>
                {
                    new SpeechSynthesizerUtils.OutputData { Dialogue = "Yes.", CharacterName = "Alice/Bob", NoIndexFileName = "Yes." }
                };
                Generate(Parameters(lines, folder));

                string file = Path.Combine(folder, "AliceBob_Yes..wav");
                Assert.Equal(file, lines[0].OutputFileName);
                Assert.True(Seconds(file) > 0.2f);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
