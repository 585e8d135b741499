/*
 * Drives the batch renamer's rules panel inside a shown Form against WAV files written to a fresh
 * folder, checking preview names, real renames, rollback after a failed run, preset saving and
 * scroll-bar behaviour. Rule trees are built in code as RenamingRuleSettingsNode chains, turned
 * into XML and loaded through a preset label by ShowRules; the panel then yields the function tree
 * that both GetPreviewFileName and BatchRenameWorker use. ReadMetaInfo fills the static
 * RenameToolForm.AudioMetaInfoDictionary before previews or renames. That table,
 * Globals.FromCommandLine, Globals.Project and XDG_DATA_HOME are shared state, so each test
 * restores or clears what it changes in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Alto.Controls.BatchRenamer;
using Alto.Data;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace Alto.Tests
{
    /// <summary>
    /// Checks that the batch renamer's rules (adding, removing, replacing, conditions, a mapping
    /// sheet) preview and rename a project's WAV files, and that its presets are saved and reloaded.
    /// </summary>
    [Collection("Windows")]
    public class RenamerTests
    {
        /// <summary>Writes the mapping sheet through the Excel stand-in: header, then path pairs.</summary>
        private static string WriteMappingSheet(string folder, string from, string to)
        {
            // The workbook lands at map.xlsx in the given folder, and the application is quit
            // after saving.
            string path = Path.Combine(folder, "map.xlsx");
            var excel = new Excel.Application();
            Excel.Workbook book = excel.Workbooks.Add();
            Excel.Worksheet sheet = book.Worksheets[1];
            sheet.Cells[1, 1].Value = "original";
            sheet.Cells[1, 2].Value = "mapped";
            sheet.Cells[2, 1].Value = from;
            sheet.Cells[2, 2].Value = to;
            book.SaveAs(path);
            excel.Quit();
            return path;
        }

        /// <summary>
        /// The rules as a user sets them: "SFX_" before the name, "_01" removed, "old" replaced by
        /// "new", and files longer than five seconds get "_long"; then the mapping sheet.
        /// </summary>
        private static RenamingRuleSettingsNode Rules(string sheet)
        {
            // Each AddNode returns the new child, so the rules chain Adding, Removing, Replacing
            // in order; Replacing then takes two children, the Condition and the Mapping.
            var root = new RenamingRuleSettingsNode(RenamingRule.Root);
            var adding = root.AddNode(RenamingRule.Adding);
            var a = (AddingRuleSettings)adding.RenamingRuleSettings;
            a.AddingMode = BatchRenameWorker.Addings.Text;
            a.Position = BatchRenameWorker.AddingPositions.Beginning;
            a.AddingTextDetail.Text = "SFX_";
            a.AddingMacroDetail.AddingLanguageName = "";   // as the adding panel leaves it
            var removing = adding.AddNode(RenamingRule.Removing);
            var r = (RemovingRuleSettings)removing.RenamingRuleSettings;
            r.RemoveMode = BatchRenameWorker.Removes.Text;
            r.RemovingTextDetail.TargetText = "_01";
            r.RemovingTextDetail.Position = BatchRenameWorker.RemovePositions.All;
            var replacing = removing.AddNode(RenamingRule.Replacing);
            var p = (ReplacingRuleSettings)replacing.RenamingRuleSettings;
            p.OldString = "old";
            p.NewString = "new";
            var condition = replacing.AddNode(RenamingRule.Condition);
            var c = (ConditionRuleSettings)condition.RenamingRuleSettings;
            // With Duration 5 and Greater, the condition passes only files whose duration exceeds
            // five; of the three test files only the snare is expected to pass, and only it gets
            // the nested "_long" adding.
            c.Condition = BatchRenameWorker.Conditions.Duration;
            c.DurationDetail.Duration = 5;
            c.DurationDetail.CheckMethod = BatchRenameWorker.ConditionCheckMethod.Greater;
            var longOnly = condition.AddNode(RenamingRule.Adding);
            var l = (AddingRuleSettings)longOnly.RenamingRuleSettings;
            l.AddingMode = BatchRenameWorker.Addings.Text;
            l.Position = BatchRenameWorker.AddingPositions.End;
            l.AddingTextDetail.Text = "_long";
            l.AddingMacroDetail.AddingLanguageName = "";
            // Mapping hangs from the replacing node beside the condition, not under it; the hat
            // file, which fails the condition, is still mapped in the preview.
            var mapping = replacing.AddNode(RenamingRule.Mapping);
            var m = (MappingRuleSettings)mapping.RenamingRuleSettings;
            m.ExcelFilePath = sheet;
            m.SheetName = "Sheet1";
            // Columns are given as letters and the starting row as a string; column A holds the
            // hat file's full path and column B its new full path.
            m.ColumnIndexOfOriginFilePath = "A";
            m.ColumnIndexOfMappedFilePath = "B";
            m.StartingRow = "1";
            return root;
        }

        /// <summary>
        /// Reads the files' headers into the renamer's table, as its reading worker does when
        /// files are added (the worker itself needs its progress window shown modally).
        /// </summary>
        private static void ReadMetaInfo(List<string> files)
        {
            // The table is static and shared across tests, so it is emptied before this test's
            // headers go in.
            RenameToolForm.AudioMetaInfoDictionary.Clear();
            foreach (string file in files)
            {
                // Keys are the full paths exactly as given, the same strings later passed as
                // rename targets.
                RenameToolForm.AudioMetaInfoDictionary[file] = AudioUtils.GetAudioHeader(file);
            }
        }

        /// <summary>The rules panel showing a preset, as in the renamer window.</summary>
        private static RenamingRulesPanel ShowRules(Form form, XElement tree)
        {
            var rules = new RenamingRulesPanel { Dock = DockStyle.Fill };
            form.Controls.Add(rules);
            // The form is shown and pending messages run before the preset is focused, and again
            // afterwards, so the panel is on screen when its rules are built and they are in place
            // before the caller reads them.
            form.Show();
            Application.DoEvents();
            // Focusing a preset label that holds the tree makes the panel show that tree's rules,
            // as choosing a preset in the list does.
            var label = new RenamingRulePresetNameLabel(100, "Test") { RenamingRuleTree = tree };
            rules.SetFocusedRenamingRulePresetLabel(label);
            Application.DoEvents();
            return rules;
        }

        /// <summary>Renames the files with the window's rules, as its Rename button does.</summary>
        private static BatchRenameParameter Rename(RenamingRulesPanel rules, List<string> files)
        {
            // Every target starts mapped to an empty string; after the run the tests read each
            // entry back as the full new path.
            var parameter = new BatchRenameParameter
            {
                RenameTargets = files.ToArray(),
                RenameFunctionTreeRoot = rules.GetRenamingFunctionTree(),
                RenamedFileDictionary = files.ToDictionary(f => f, f => string.Empty)
            };
            // Setting the flag makes the worker run without showing its progress window; this
            // helper does not restore it, so each caller saves and restores it in finally.
            Globals.FromCommandLine = true;
            using (var progress = new ProgressForm())
            {
                new BatchRenameWorker(parameter).Process(progress);
            }
            return parameter;
        }

        [Fact]
        public void RulesRenameTheProjectFilesAsThePreviewShows()
        {
            string folder = TestFiles.NewFolder();
            bool fromCommandLine = Globals.FromCommandLine;
            try
            {
                string kick = TestFiles.WriteSine(Path.Combine(folder, "kick_01.wav"), 0.5f, 440, 1, 8000);
                string snare = TestFiles.WriteSine(Path.Combine(folder, "snare_01.wav"), 0.5f, 440, 6, 8000);
                string hat = TestFiles.WriteSine(Path.Combine(folder, "hat_old.wav"), 0.5f, 440, 2, 8000);
                string sheet = WriteMappingSheet(folder, hat, Path.Combine(folder, "hat_mapped.wav"));
                var files = new List<string> { kick, snare, hat };
                ReadMetaInfo(files);

                using (var form = new Form { Width = 900, Height = 800 })
                {
                    // Child skips the root node, so the preset XML starts at the first real rule,
                    // the adding one.
                    XElement tree = Rules(sheet).Child.GetXmlElement();
                    var rules = ShowRules(form, tree);
                    var functions = rules.GetRenamingFunctionTree();
                    // Preview names come from the same function tree the rename later uses, so the
                    // checks below compare the run with what the window would show.
                    var preview = files.ToDictionary(f => f, f => BatchRenameWorker.GetPreviewFileName(f, functions, false));

                    Assert.Equal("SFX_kick.wav", preview[kick]);         // added, removed; too short for "_long"
                    Assert.Equal("SFX_snare_long.wav", preview[snare]);  // the duration condition holds
                    Assert.Equal("hat_mapped.wav", preview[hat]);        // replaced, then mapped by the sheet

                    // The project's reference files, keyed as the window keys them.
                    BatchRenameParameter parameter = Rename(rules, files);

                    // Each original path must be gone, its previewed name must exist in the same
                    // folder, and the parameter must record that full new path.
                    foreach (string file in files)
                    {
                        string renamed = Path.Combine(folder, preview[file]);
                        Assert.True(File.Exists(renamed), renamed);
                        Assert.False(File.Exists(file), file);
                        Assert.Equal(renamed, parameter.RenamedFileDictionary[file]);
                    }
                }
            }
            finally
            {
                // Restoring the flag and emptying the static table keep later tests in the
                // collection from seeing this test's state.
                Globals.FromCommandLine = fromCommandLine;
                RenameToolForm.AudioMetaInfoDictionary.Clear();
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// With a folder project open (which has no per-language sheet data), "Add adding rule"
        /// adds the rule, and its default (an index at the end) renames the files.
        /// </summary>
        [Fact]
        public void AnAddingRuleIsAddedWithAFolderProjectOpenAndRenamesTheFiles()
        {
            string folder = TestFiles.NewFolder();
            bool fromCommandLine = Globals.FromCommandLine;
            try
            {
                var files = new List<string> { TestFiles.WriteSine(Path.Combine(folder, "en", "kick.wav"), 0.5f), TestFiles.WriteSine(Path.Combine(folder, "en", "snare.wav"), 0.5f) };
                var source = new FolderProject(folder) { ReferenceLanguage = "English", Languages = new List<string> { "English", "French" } };
                source.LanguageDetails["English"] = new FolderProject.Language("English", "en", "", "");
                source.LanguageDetails["French"] = new FolderProject.Language("French", "fr", "", "");
                // Globals.Project is set to the folder project here and cleared again in finally.
                Globals.Project = new AltoProject { SourceProject = source };
                ReadMetaInfo(files);

                using (var form = new Form { Width = 900, Height = 800 })
                {
                    var rules = ShowRules(form, null);
                    // A single adding rule with all defaults; the expected names show that
                    // default: a three-digit index counted from 0 in target order and placed
                    // before the extension, so kick.wav becomes kick000.wav and snare.wav becomes
                    // snare001.wav.
                    rules.AddRule(RenamingRule.Adding);
                    Application.DoEvents();
                    BatchRenameParameter parameter = Rename(rules, files);

                    Assert.Equal(new[] { "kick000.wav", "snare001.wav" }, files.Select(f => Path.GetFileName(parameter.RenamedFileDictionary[f])));
                    Assert.True(File.Exists(Path.Combine(folder, "en", "snare001.wav")));
                }
            }
            finally
            {
                Globals.FromCommandLine = fromCommandLine;
                Globals.Project = null;
                RenameToolForm.AudioMetaInfoDictionary.Clear();
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// A new name that is already taken ends the run as failed behind the progress window,
        /// and the file renamed before it gets its original name back, as the window then says.
        /// </summary>
        [Fact]
        public void ARenameOntoATakenNameEndsAsFailedAndGivesTheNamesBack()
        {
            string folder = TestFiles.NewFolder();
            bool fromCommandLine = Globals.FromCommandLine;
            try
            {
                // hat.wav has no "_01" and keeps its name, kick_01.wav becomes kick.wav, and
                // snare_01.wav would become snare.wav, which the untargeted file below already
                // holds.
                string hat = TestFiles.WriteSine(Path.Combine(folder, "hat.wav"), 0.5f);
                string kick = TestFiles.WriteSine(Path.Combine(folder, "kick_01.wav"), 0.5f);
                string snare = TestFiles.WriteSine(Path.Combine(folder, "snare_01.wav"), 0.5f);
                string taken = TestFiles.WriteSine(Path.Combine(folder, "snare.wav"), 0.5f);
                var files = new List<string> { hat, kick, snare };
                ReadMetaInfo(files);
                // A lone removing rule under the root; its Child is what gets loaded as the
                // preset.
                var root = new RenamingRuleSettingsNode(RenamingRule.Root);
                var r = (RemovingRuleSettings)root.AddNode(RenamingRule.Removing).RenamingRuleSettings;
                r.RemoveMode = BatchRenameWorker.Removes.Text;
                r.RemovingTextDetail.TargetText = "_01";
                r.RemovingTextDetail.Position = BatchRenameWorker.RemovePositions.All;

                using (var form = new Form { Width = 900, Height = 800 })
                {
                    var rules = ShowRules(form, root.Child.GetXmlElement());
                    // The worker is built as in Rename but without setting FromCommandLine, so it
                    // runs behind its progress window.
                    var parameter = new BatchRenameParameter
                    {
                        RenameTargets = files.ToArray(),
                        RenameFunctionTreeRoot = rules.GetRenamingFunctionTree(),
                        RenamedFileDictionary = files.ToDictionary(f => f, f => string.Empty)
                    };
                    Assert.True(TestFiles.EndsAsFailed(new BatchRenameWorker(parameter)));
                }
                // Both lists are sorted because GetFiles gives no fixed order; matching the four
                // original names shows kick.wav was given back its old name and the taken
                // snare.wav was left alone.
                Assert.Equal(new[] { hat, kick, snare, taken }.OrderBy(f => f), Directory.GetFiles(folder).OrderBy(f => f));
            }
            finally
            {
                Globals.FromCommandLine = fromCommandLine;
                RenameToolForm.AudioMetaInfoDictionary.Clear();
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// A preset made in the preset list is written to the user's preset file and comes back,
        /// with its rules, in a new preset list.
        /// </summary>
        [Fact]
        public void APresetIsSavedAndReloaded()
        {
            string folder = TestFiles.NewFolder();
            // The current value is kept so finally can restore it, even when it was unset.
            string dataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            try
            {
                // Pointing XDG_DATA_HOME at the temp folder keeps the preset file out of the
                // user's own data folder; the file is expected under cylerel/Alto there.
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", folder);
                // The rules only store the sheet path; map.xlsx is never written in this test.
                XElement tree = Rules(Path.Combine(folder, "map.xlsx")).Child.GetXmlElement();
                using (var form = new Form())
                {
                    var presets = new RenamingRulePresetManagementPanel();
                    RenamingRulePresetNameLabel focused = null;
                    // The handler keeps the last focused label; the code below relies on
                    // AddNewPreset focusing the new preset, which sets it.
                    presets.ForcusedLabelChange += label => focused = label;
                    form.Controls.Add(presets);
                    form.Show();
                    Application.DoEvents();
                    // The data folder is new, so the list starts empty.
                    Assert.Equal(0, presets.PresetCount);
                    presets.AddNewPreset();
                    focused.RenamingRuleTree = tree;
                    presets.SavePresets();
                }
                Assert.True(File.Exists(Path.Combine(folder, "cylerel", "Alto", "RenamingRulePresets.presetlist")));

                using (var form = new Form())
                {
                    // A second, fresh panel has only the saved file to load from.
                    var presets = new RenamingRulePresetManagementPanel();
                    RenamingRulePresetNameLabel loaded = null;
                    presets.ForcusedLabelChange += label => loaded = label;
                    form.Controls.Add(presets);
                    form.Show();
                    Application.DoEvents();
                    // Focusing the first preset raises the event, which hands over the loaded
                    // label.
                    presets.FocusFirstPreset();
                    Assert.Equal(1, presets.PresetCount);
                    // The rule tree is compared as XML text, so every rule and setting must come
                    // back unchanged.
                    Assert.Equal(tree.ToString(), loaded.RenamingRuleTree.ToString());
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// With more rules than fit, pressing on the scroll bar thumb and moving the mouse without
        /// any offset leaves the rules where they were.
        /// </summary>
        [Fact]
        public void PressingTheRulesScrollBarThumbDoesNotScroll()
        {
            // At 300 pixels tall, eight adding rules do not fit, which is what enables the scroll
            // bar.
            using (var form = new Form { Width = 900, Height = 300 })
            {
                var rules = ShowRules(form, null);
                for (int i = 0; i < 8; i++)
                    rules.AddRule(RenamingRule.Adding);
                Application.DoEvents();
                // The scroll bar and its thumb position are private, so reflection reads them.
                var bar = (Alto.Controls.AltoVScrollBar)typeof(RenamingRulesPanel).GetField("m_vScrollBar", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(rules);
                Assert.True(bar.Enabled);
                // The value is set midway through its range, for example Maximum 500 and
                // LargeChange 100 give 200, so a jump in either direction would show.
                bar.Value = (bar.Maximum - bar.LargeChange) / 2;
                var values = new List<int>();
                for (int press = 0; press < 2; press++)
                {
                    // The thumb's top is read again on each press, since a press that scrolled
                    // would have moved it.
                    int thumbTop = (int)typeof(Alto.Controls.AltoVScrollBar).GetField("m_thumbTop", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(bar);
                    // One left click, centred across the bar and just below the thumb's top.
                    var at = new MouseEventArgs(MouseButtons.Left, 1, bar.Width / 2, thumbTop + 8 + 2, 0);
                    // Down, move and up all use the same point, so the move has no offset; Invoke
                    // on these protected virtual methods reaches the bar's own overrides.
                    foreach (string handler in new[] { "OnMouseDown", "OnMouseMove", "OnMouseUp" })
                        typeof(Control).GetMethod(handler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(bar, new object[] { at });
                    values.Add(bar.Value);
                }
                // Each press records the value after its up event; equal values mean the second
                // press moved nothing.
                Assert.Equal(values[0], values[1]);
            }
        }
    }
}
