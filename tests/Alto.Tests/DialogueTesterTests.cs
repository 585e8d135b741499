using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alto.Controls;
using Alto.Data;
using Xunit;

namespace Alto.Tests
{
    /// <summary>
    /// Checks that the interactive dialogue tester plays a line's steps one after the other, in
    /// order or taking a random take per step, through the player and its stand-in output device,
    /// and that the line is saved with the project.
    /// </summary>
    [Collection("Windows")]
    public class DialogueTesterTests
    {
        private const string LINE = "Greeting";

        /// <summary>
        /// A folder project (English only) holding the takes, with one line of three steps; the
        /// middle step has the takes given, the others one take each. Every step's first take is
        /// the selected one.
        /// </summary>
        private static string[][] MakeProject(string folder, int middleTakes)
        {
            var source = new FolderProject(folder) { ReferenceLanguage = "English", Languages = new List<string> { "English" } };
            source.LanguageDetails.Add("English", new FolderProject.Language("English", "", "", ""));
            var project = new AltoProject { SourceProject = source, InteractiveDialogue = new InteractiveDialogue() };

            var steps = new[] { new[] { "hello" }, Enumerable.Range(1, middleTakes).Select(i => "there" + i).ToArray(), new[] { "friend" } };
            var line = new InteractiveDialogueLine(LINE) { Language = "English" };
            for (uint s = 0; s < steps.Length; s++)
            {
                var step = new DialogueLineStep(s);
                for (int t = 0; t < steps[s].Length; t++)
                {
                    steps[s][t] = TestFiles.WriteSine(Path.Combine(folder, steps[s][t] + ".wav"), 0.5f, 300 + 100 * s + 50 * t, 0.2f, 22050);
                    step.ReferenceFilePathList.Add(steps[s][t]);
                }
                step.SelectedRefFileName = steps[s][0];
                step.IsExsitLocalizedFile = true;
                line.StepList.Add(step);
            }
            project.InteractiveDialogue.DialogueLineDictionary.Add(LINE, line);
            project.InteractiveDialogue.SelectedDialogueLine = LINE;
            Globals.Project = project;
            return steps;
        }

        /// <summary>
        /// Starts a playback with the key's action and pumps the window until the player's end
        /// callback has come back to it, watching the step the window marks as playing: it must go
        /// through every step, one after the other. Returns the files played, in order.
        /// </summary>
        private static List<string> Play(InteractiveDialogueForm form, Action<BlockPlayControl> key)
        {
            const BindingFlags hidden = BindingFlags.NonPublic | BindingFlags.Instance;
            var control = (BlockPlayControl)form.Controls[0];
            object steps = typeof(BlockPlayControl).GetField("m_blockSetting", hidden).GetValue(control);
            FieldInfo playingStep = steps.GetType().GetField("m_interactiveDialoguePlaybackStempIndex", hidden);
            key(control);
            Assert.Equal(Playback.Mode.InteractiveDialogue, Globals.Playback.EngineMode);
            var played = ((PlaybackData)Globals.Playback.UserData).PlaybackReferencePathList;
            var marked = new List<uint> { 0 };
            DateTime until = DateTime.Now.AddSeconds(10);
            while (Globals.Playback.EngineMode != Playback.Mode.None && DateTime.Now < until)
            {
                Application.DoEvents();
                uint step = (uint)playingStep.GetValue(steps);
                if (step != marked.Last())
                {
                    marked.Add(step);
                }
            }
            for (int i = 0; i < 20; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            Assert.Equal(Playback.Mode.None, Globals.Playback.EngineMode);
            Assert.Equal(0u, (uint)playingStep.GetValue(steps));   // rewound at the end
            Assert.Equal(new uint[] { 0, 1, 2 }, marked.Take(3));   // the last end comes with the finish
            return played;
        }

        /// <summary>
        /// Enter plays the three steps in order; when the player reports the end the window is
        /// ready again, so the next Enter plays the line again instead of stopping it.
        /// </summary>
        [Fact]
        public void TheStepsPlayInOrderAndTheEndReleasesThePlayButton()
        {
            string folder = TestFiles.NewFolder();
            try
            {
                string[][] steps = MakeProject(folder, 1);
                using (var form = new InteractiveDialogueForm())
                {
                    form.Show();
                    Application.DoEvents();
                    var order = new[] { steps[0][0], steps[1][0], steps[2][0] };
                    Assert.Equal(order, Play(form, c => c.SequencePlayFromKeyboard()));
                    Assert.Equal(order, Play(form, c => c.SequencePlayFromKeyboard()));
                    form.Close();
                }
            }
            finally
            {
                Globals.Project = null;
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// A take whose file name is also part of another reference file's name ("hello.wav" in
        /// "ohello.wav") still opens in its step and plays as itself.
        /// </summary>
        [Fact]
        public void ATakeWhoseNameIsPartOfAnotherFileStillPlays()
        {
            string folder = TestFiles.NewFolder();
            try
            {
                string[][] steps = MakeProject(folder, 1);
                TestFiles.WriteSine(Path.Combine(folder, "ohello.wav"), 0.5f, 900, 0.2f, 22050);
                using (var form = new InteractiveDialogueForm())
                {
                    form.Show();
                    Application.DoEvents();
                    var order = new[] { steps[0][0], steps[1][0], steps[2][0] };
                    Assert.Equal(order, Play(form, c => c.SequencePlayFromKeyboard()));
                    form.Close();
                }
            }
            finally
            {
                Globals.Project = null;
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Ctrl+Enter takes one take per step at random, without repeating a combination until all
        /// were played: with two takes in the middle step, two plays give both.
        /// </summary>
        [Fact]
        public void RandomPlayTakesEachTakeOfAStepInTurn()
        {
            string folder = TestFiles.NewFolder();
            try
            {
                string[][] steps = MakeProject(folder, 2);
                using (var form = new InteractiveDialogueForm())
                {
                    form.Show();
                    Application.DoEvents();
                    var first = Play(form, c => c.RandomPlayFromKeyboard());
                    var second = Play(form, c => c.RandomPlayFromKeyboard());
                    foreach (var played in new[] { first, second })
                    {
                        Assert.Equal(3, played.Count);
                        Assert.Equal(steps[0][0], played[0]);
                        Assert.Contains(played[1], steps[1]);
                        Assert.Equal(steps[2][0], played[2]);
                    }
                    Assert.NotEqual(first[1], second[1]);
                    form.Close();
                }
            }
            finally
            {
                Globals.Project = null;
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// The joined signal holds every take one after the other, with the line's interval of
        /// silence between them, and marks where each starts and ends.
        /// </summary>
        [Fact]
        public void TheDialogueSignalJoinsTheTakesWithTheInterval()
        {
            string folder = TestFiles.NewFolder();
            try
            {
                string[][] steps = MakeProject(folder, 1);
                var data = new PlaybackData { Interval = 100, Language = "English" };
                foreach (var step in steps)
                {
                    data.AddSelectedSound(step[0], true);
                }
                float sampleRate;
                Dictionary<uint, Playback.OffsetType> offsets;
                float[] signal = AudioUtils.BuildInteractiveDialogue(data, out sampleRate, out offsets);

                uint take = 4410, gap = 2205;   // 0.2 s and 100 ms at 22050 Hz
                Assert.Equal(22050f, sampleRate);
                Assert.Equal(3 * take + 2 * gap, (uint)signal.Length);
                var expected = new Dictionary<uint, Playback.OffsetType>();
                for (uint i = 0; i < 3; i++)
                {
                    expected.Add(i * (take + gap), Playback.OffsetType.SampleStart);
                    expected.Add(i * (take + gap) + take - 1, Playback.OffsetType.SampleEnd);
                }
                Assert.Equal(expected.OrderBy(o => o.Key), offsets.OrderBy(o => o.Key));
                Assert.True(signal.Skip((int)take).Take((int)gap).All(x => x == 0));
                Assert.True(signal.Take((int)take).Max() > 0.4f);
            }
            finally
            {
                Globals.Project = null;
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// The line's interval box takes each keystroke as it is typed: clearing it with Backspace
        /// and typing 250 sets the interval to 250.
        /// </summary>
        [Fact]
        public void ClearingTheIntervalAndTypingANewOneSetsIt()
        {
            const BindingFlags hidden = BindingFlags.NonPublic | BindingFlags.Instance;
            string folder = TestFiles.NewFolder();
            try
            {
                MakeProject(folder, 1);
                Globals.Project.InteractiveDialogue.DialogueLineDictionary[LINE].Interval = 100;
                using (var form = new InteractiveDialogueForm())
                {
                    form.Show();
                    Application.DoEvents();
                    object steps = typeof(BlockPlayControl).GetField("m_blockSetting", hidden).GetValue(form.Controls[0]);
                    var interval = (AltoNumericUpDown)steps.GetType().GetField("m_nudMsec", hidden).GetValue(steps);
                    var box = (TextBox)typeof(AltoNumericUpDown).GetField("m_textBox", hidden).GetValue(interval);
                    MethodInfo wndProc = box.GetType().GetMethod("WndProc", hidden);
                    box.Focus();
                    box.Select(box.TextLength, 0);
                    foreach (char key in "\b\b\b250")
                    {
                        wndProc.Invoke(box, new object[] { Message.Create(box.Handle, 0x0102, (IntPtr)key, IntPtr.Zero) });   // WM_CHAR
                    }
                    Assert.Equal(250f, Globals.Project.InteractiveDialogue.DialogueLineDictionary[LINE].Interval);
                    form.Close();
                }
            }
            finally
            {
                Globals.Project = null;
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void TheDialogueIsSavedAndReloadedWithTheProject()
        {
            string folder = TestFiles.NewFolder();
            bool fromCommandLine = Globals.FromCommandLine;
            try
            {
                string[][] steps = MakeProject(folder, 2);
                Globals.Project.InteractiveDialogue.DialogueLineDictionary[LINE].Interval = 250;
                Globals.Project.InteractiveDialogue.DialogueLineDictionary[LINE].StepList[1].SelectedRefFileName = steps[1][1];
                string path = Path.Combine(folder, "test.alto");
                Assert.True(Globals.Project.Write(path));

                Globals.FromCommandLine = true;
                var reloaded = new AltoProject();
                Assert.True(reloaded.Read(path));
                Assert.Equal(LINE, reloaded.InteractiveDialogue.SelectedDialogueLine);
                var line = reloaded.InteractiveDialogue.DialogueLineDictionary[LINE];
                Assert.Equal(250f, line.Interval);
                Assert.Equal("English", line.Language);
                Assert.Equal(steps, line.StepList.Select(s => s.ReferenceFilePathList.ToArray()).ToArray());
                Assert.Equal(new[] { steps[0][0], steps[1][1], steps[2][0] }, line.StepList.Select(s => s.SelectedRefFileName));
                Assert.Equal(new uint[] { 0, 1, 2 }, line.StepList.Select(s => s.Index));
            }
            finally
            {
                Globals.FromCommandLine = fromCommandLine;
                Globals.Project = null;
                Directory.Delete(folder, true);
            }
        }
    }
}
