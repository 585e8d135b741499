using System;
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
    }
}
