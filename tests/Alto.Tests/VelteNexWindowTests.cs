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

        /// <summary>A second of a 100 Hz and a 4 kHz tone together.</summary>
        private string Tones(string name, uint sampleRate)
        {
            AudioFile file = TestFiles.Sine(sampleRate, 1, BitDepthType.Signed16, 0.1f, 100, 1);
            file.Data = file.Data.Zip(TestFiles.Sine(sampleRate, 1, BitDepthType.Signed16, 0.1f, 4000, 1).Data, (a, b) => a + b).ToArray();
            bool cancelled;
            Type error;
            string path = Path.Combine(m_folder, name);
            AudioUtils.PutAudioData(path, file, null, out cancelled, out error);
            return path;
        }

        private static AudioFile Read(string path)
        {
            bool changed;
            return AudioUtils.GetAudioData(path, null, out changed);
        }

        /// <summary>Level in dB of one frequency over the second half of the file.</summary>
        private static double Level(AudioFile file, double frequency)
        {
            double sin = 0, cos = 0;
            for (int i = file.Data.Length / 2; i < file.Data.Length; i++)
            {
                sin += file.Data[i] * Math.Sin(2 * Math.PI * frequency * i / file.SampleRate);
                cos += file.Data[i] * Math.Cos(2 * Math.PI * frequency * i / file.SampleRate);
            }
            return 10 * Math.Log10(sin * sin + cos * cos);
        }

        private static global::VelteNex.DSP.EQ5Bands AddEq(VelteNexToolForm form)
        {
            return (global::VelteNex.DSP.EQ5Bands)form.AddEffect("EQ (5 bands)").RackInstance.Rack.Parameters["EQ Control"].Value;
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

        /// <summary>A Mixer added to the rack with no sample chosen leaves the previewed file as it is.</summary>
        [Fact]
        public void AMixerWithNoSampleLeavesThePreviewAsItIs()
        {
            Globals.Settings = new ProgramSettings();
            string wav = TestFiles.WriteSine(Path.Combine(m_folder, "tone.wav"), 0.5f);
            using (VelteNexToolForm form = new VelteNexToolForm())
            {
                form.Show();
                form.AddFiles(new[] { wav });
                float[] dry = form.ProcessPreview(wav);
                form.AddEffect("Mixer");
                float[] mixed = form.ProcessPreview(wav);
                Assert.NotNull(mixed);
                Assert.Equal(Rms(dry), Rms(mixed), 3);
            }
        }

        /// <summary>
        /// "Process Files..." writes each checked file beside it through the rack: a -6 dB gain
        /// and a +12 dB EQ band at 4 kHz lower the 100 Hz tone by 6 dB and raise the 4 kHz tone
        /// by 6 dB, in files at two sample rates.
        /// </summary>
        [Fact]
        public void ProcessFilesWritesEachCheckedFileThroughTheRack()
        {
            string[] wavs = { Tones("line1.wav", 44100), Tones("line2.wav", 22050) };
            using (VelteNexToolForm form = new VelteNexToolForm())
            {
                form.Show();
                form.AddFiles(wavs);
                Find<AltoVelteNexSliderPanel>(form.AddEffect("Gain")).SetRealValue(-6f);
                AddEq(form).UpdateFilter(3, 12f, 4000f);
                Find<ToolStrip>(form).Items.Cast<ToolStripItem>().First(i => i.Text == "Process Files...").PerformClick();
            }
            foreach (string wav in wavs)
            {
                string processed = Path.Combine(m_folder, Path.GetFileNameWithoutExtension(wav) + "_processed.wav");
                Assert.True(File.Exists(processed));
                AudioFile dry = Read(wav), wet = Read(processed);
                Assert.Equal(dry.SampleRate, wet.SampleRate);
                Assert.Equal(-6, Level(wet, 100) - Level(dry, 100), 0);
                Assert.Equal(6, Level(wet, 4000) - Level(dry, 4000), 0);
            }
        }

        /// <summary>
        /// An EQ band set while a 44.1 kHz file is previewed still boosts its own frequency when a
        /// 22.05 kHz file is previewed next.
        /// </summary>
        [Fact]
        public void AnEqPreviewBoostsTheSetFrequencyAfterAFileAtAnotherRate()
        {
            string fast = Tones("fast.wav", 44100), slow = Tones("slow.wav", 22050);
            using (VelteNexToolForm form = new VelteNexToolForm())
            {
                form.Show();
                form.AddFiles(new[] { fast, slow });
                global::VelteNex.DSP.EQ5Bands eq = AddEq(form);
                form.ProcessPreview(fast);
                eq.UpdateFilter(3, 12f, 4000f);
                form.ProcessPreview(slow);
                Assert.Equal(12, Level(global::VelteNex.AudioManager.LastPreviewOutput, 4000) - Level(Read(slow), 4000), 0);
            }
        }

        /// <summary>
        /// An EQ band raised for one preview and set back to its former value is flat again in
        /// the next preview.
        /// </summary>
        [Fact]
        public void AnEqBandSetBackIsFlatAgainInThePreview()
        {
            string wav = Tones("tones.wav", 44100);
            using (VelteNexToolForm form = new VelteNexToolForm())
            {
                form.Show();
                form.AddFiles(new[] { wav });
                global::VelteNex.DSP.EQ5Bands eq = AddEq(form);
                float gain = eq.Filters[3].Gain, frequency = eq.Filters[3].Frequency;
                form.ProcessPreview(wav);
                AudioFile before = global::VelteNex.AudioManager.LastPreviewOutput;
                eq.UpdateFilter(3, 12f, 4000f);
                form.ProcessPreview(wav);
                eq.UpdateFilter(3, gain, frequency);
                form.ProcessPreview(wav);
                Assert.Equal(0, Level(global::VelteNex.AudioManager.LastPreviewOutput, 4000) - Level(before, 4000), 0);
            }
        }

        /// <summary>
        /// With the last of 20 vocoder bands selected and the band count lowered to 8, the arrow
        /// keys wrap the selection within the 8 shown bands and Down lowers one of them.
        /// </summary>
        [Fact]
        public void VocoderArrowKeysStayOnTheShownBandsAfterTheCountIsLowered()
        {
            Globals.Settings = new ProgramSettings();
            using (VelteNexToolForm form = new VelteNexToolForm())
            {
                form.Show();
                VelteNexEffectPanelBase panel = form.AddEffect("Vocoder");
                Control bands = (Control)panel.GetType().GetField("m_pnlBands", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel);
                Action<Keys> press = key => typeof(Control).GetMethod("OnPreviewKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bands, new object[] { new PreviewKeyDownEventArgs(key) });
                press(Keys.Left);
                ((AltoVelteNexSliderPanel)panel.GetType().GetField("m_sliderBandsCount", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel)).SetRealValue(8f);
                for (int i = 0; i < 13; i++)
                {
                    press(Keys.Right);
                }
                press(Keys.Down);

                System.Collections.Generic.List<float> levels = ((global::VelteNex.Data.NumberListParameter)panel.RackInstance.Rack.Parameters["Band Levels"]).List;
                Assert.Equal(8, ((global::VelteNex.Data.NumberParameter)panel.RackInstance.Rack.Parameters["Bands"]).GetInt());
                Assert.Equal(1, levels.Take(8).Count(l => l < 1f));
                Assert.All(levels.Skip(8), l => Assert.Equal(1f, l));
            }
        }

        /// <summary>
        /// A whole-number slider in the rack shows the value it applies: Flanger feedback set to
        /// 30.7 applies 30 and shows "30 %".
        /// </summary>
        [Fact]
        public void AnIntegerSliderShowsTheValueItApplies()
        {
            using (VelteNexToolForm form = new VelteNexToolForm())
            {
                form.Show();
                VelteNexEffectPanelBase panel = form.AddEffect("Flanger");
                AltoVelteNexSliderPanel feedback = panel.Controls.OfType<AltoVelteNexSliderPanel>().Concat(panel.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<AltoVelteNexSliderPanel>())).First(p => p.ParameterName == "Feedback");
                feedback.SetRealValue(30.7f);
                Label label = (Label)typeof(AltoVelteNexSliderPanel).GetField("m_lblValue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(feedback);
                Assert.Equal(30f, feedback.GetValue());
                Assert.Equal("30 %", label.Text);
            }
        }
    }
}
