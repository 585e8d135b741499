using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alto.Controls;
using Alto.Controls.VelteNexControls;
using Alto.Data;
using Xunit;

namespace Alto.Tests
{
    /// <summary>
    /// The VelteNex window: opened from the main window's Tools menu, an effect added to its rack
    /// shows a panel whose slider changes what the rack makes of a WAV file. The window edits the
    /// engine's static rack list, so these run with the engine tests.
    /// </summary>
    [Collection("VelteNex")]
    public class VelteNexWindowTests : IDisposable
    {
        private readonly string m_folder = TestFiles.NewFolder();

        public void Dispose()
        {
            Directory.Delete(m_folder, true);
        }

        private static T Find<T>(Control parent) where T : Control
        {
            return parent.Controls.OfType<T>().Concat(parent.Controls.Cast<Control>().Select(Find<T>)).FirstOrDefault(c => c != null);
        }

        private static double Rms(float[] data)
        {
            return Math.Sqrt(data.Sum(x => (double)x * x) / data.Length);
        }

        [Fact]
        public void TheToolsMenuOpensTheVelteNexWindow()
        {
            Globals.Settings = new ProgramSettings();
            Globals.PlugInManager = new PlugInManager();
            VelteNexToolForm opened = null;
            using (MainForm main = new MainForm())
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    opened = Application.OpenForms.OfType<VelteNexToolForm>().FirstOrDefault();
                    if (opened != null)
                    {
                        timer.Stop();
                        opened.Close();
                    }
                };
                timer.Start();
                ToolStripMenuItem item = (ToolStripMenuItem)typeof(MainForm).GetField("VelteNexToolStripMenuItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
                Assert.Equal("Tools", item.OwnerItem.Text);
                item.PerformClick();
            }
            Assert.NotNull(opened);
            Assert.True(opened.IsDisposed);
        }

        [Fact]
        public void AGainSliderInTheRackChangesTheProcessedFile()
        {
            string wav = TestFiles.WriteSine(Path.Combine(m_folder, "tone.wav"), 0.5f);
            using (VelteNexToolForm form = new VelteNexToolForm())
            {
                form.Show();
                form.AddFiles(new[] { wav });
                float[] dry = form.ProcessPreview(wav);

                VelteNexEffectPanelBase panel = form.AddEffect("Gain");
                Assert.IsType<VelteNexGainPanel>(panel);
                Assert.Equal(new[] { panel }, form.EffectPanels);
                Assert.True(panel.Visible);
                float[] unity = form.ProcessPreview(wav);
                Find<AltoVelteNexSliderPanel>(panel).SetRealValue(-12f);
                float[] quiet = form.ProcessPreview(wav);

                Assert.Equal(new[] { wav }, form.Files);
                Assert.Equal(Rms(dry), Rms(unity), 3);
                Assert.Equal(Math.Pow(10, -12 / 20.0), Rms(quiet) / Rms(unity), 2);
            }
        }
    }
}
