using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alto.Controls.Launcher;
using Alto.Data;
using Xunit;

namespace Alto.Tests
{
    [Collection("Windows")]
    public class MainFormTests
    {
        /// <summary>
        /// Behind the licence check: the main window is made and shows its project launcher.
        /// </summary>
        [Fact]
        public void MainFormOpensItsLauncher()
        {
            Globals.Settings = new ProgramSettings();
            Globals.Settings.BypassLauncher = false;
            Globals.Project = null;
            Globals.PlugInManager = new PlugInManager();
            Form launcher = null;
            using (MainForm form = new MainForm())
            {
                Globals.MainForm = form;
                Timer timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    launcher = Application.OpenForms.OfType<LauncherForm>().FirstOrDefault();
                    if (launcher != null)
                    {
                        timer.Stop();
                        launcher.Close();
                    }
                };
                timer.Start();
                typeof(MainForm).GetMethod("ShowProjectLauncher", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                timer.Dispose();
            }
            Assert.NotNull(launcher);
        }

        /// <summary>
        /// Opening the tutorial when it is not installed tells the user so and keeps the project
        /// that was open.
        /// </summary>
        [Fact]
        public void AMissingTutorialLeavesTheOpenProjectInPlace()
        {
            Globals.Settings = new ProgramSettings();
            Globals.PlugInManager = new PlugInManager();
            AltoProject open = new AltoProject { Path = Path.Combine(Path.GetTempPath(), "open.alto") };
            open.Modified = false;
            Globals.Project = null;
            bool told = false;
            try
            {
                using (MainForm form = new MainForm())
                {
                    Globals.MainForm = form;
                    Globals.Project = open;
                    Timer answer = new Timer { Interval = 100 };
                    answer.Tick += (s, e) =>
                    {
                        Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "AltoMessageBoxForm");
                        if (box != null)
                        {
                            told = true;
                            box.DialogResult = DialogResult.OK;
                        }
                    };
                    answer.Start();
                    typeof(MainForm).GetMethod("openTutorialProjectToolStripMenuItem_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(form, new object[] { null, EventArgs.Empty });
                    answer.Dispose();
                }
                Assert.True(told);
                Assert.Same(open, Globals.Project);
            }
            finally
            {
                Globals.Project = null;
            }
        }

        /// <summary>
        /// The tree worker lists each file once: from two folders under one root, where the
        /// single-folder chain is folded into the root, and straight under one top-level folder,
        /// where there is nothing to fold.
        /// </summary>
        [Fact]
        public void TheFileTreeListsEachFileOnce()
        {
            string folder = Path.Combine(Path.GetTempPath(), "voices");
            string[] files = { Path.Combine(folder, "a", "one.wav"), Path.Combine(folder, "b", "two.wav") };
            Assert.Equal(files, ListedFiles(files));
            folder = Path.Combine(Path.GetPathRoot(Path.GetTempPath()), "voices");
            files = new[] { Path.Combine(folder, "one.wav"), Path.Combine(folder, "two.wav") };
            Assert.Equal(files, ListedFiles(files));
        }

        /// <summary>
        /// Builds the file tree from the paths and gives the files it lists, in order. The tree is
        /// built on a thread of its own so that a worker that never ends fails the test instead of
        /// stopping the run.
        /// </summary>
        private static IEnumerable<string> ListedFiles(string[] files)
        {
            var listed = new List<string>();
            var thread = new System.Threading.Thread(() =>
            {
                using (var form = new Form())
                using (var progress = new ProgressForm())
                {
                    var tree = new TreeView();
                    form.Controls.Add(tree);
                    form.Show();
                    new AddFilesWorker(new AddFileParameters { FilesTreeView = tree, FilePaths = files }).Process(progress);
                    var nodes = new Stack<TreeNode>(tree.Nodes.Cast<TreeNode>());
                    while (nodes.Count != 0)
                    {
                        TreeNode node = nodes.Pop();
                        if (node.ImageIndex == 2) listed.Add((string)node.Tag);
                        foreach (TreeNode child in node.Nodes) nodes.Push(child);
                    }
                }
            });
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            bool fromCommandLine = Globals.FromCommandLine;
            Globals.FromCommandLine = true;
            try
            {
                thread.Start();
                bool ended = thread.Join(30000);
                if (!ended) thread.Abort();
                Assert.True(ended);
                return listed.OrderBy(f => f);
            }
            finally
            {
                Globals.FromCommandLine = fromCommandLine;
            }
        }

        /// <summary>
        /// Run behind its progress window as the main window does, an error while building the tree
        /// (a file named without a folder) ends the add as failed, while a list whose every name
        /// starts with a dot just adds nothing.
        /// </summary>
        [Fact]
        public void AnErrorInTheFileTreeEndsTheAddAsFailed()
        {
            Func<string, bool> failed = path =>
            {
                using (var form = new Form())
                {
                    var tree = new TreeView();
                    form.Controls.Add(tree);
                    form.Show();
                    return TestFiles.EndsAsFailed(new AddFilesWorker(new AddFileParameters { FilesTreeView = tree, FilePaths = new[] { path } }));
                }
            };
            Assert.True(failed("one.wav"));
            Assert.False(failed(Path.Combine(Path.GetTempPath(), "voices", ".one.wav")));
        }
    }
}
