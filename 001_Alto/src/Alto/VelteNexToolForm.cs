/*
 * Hosts an audio effect rack editor: the form owns one engine instance, while the rack list, the
 * modulators and the modified flag are read and written through static members of
 * VelteNex.VelteNex. The effect panels in m_pnlRack mirror that rack list. AddEffect, panel
 * removal and drag-and-drop change both sides together, and RebuildPanels recreates the panels
 * from the rack list. A preview runs the selected file through the rack and plays the result
 * through Globals.Playback, tagged so that StopPreview halts only playback this form started. Most
 * actions that change the rack or the file list call StopPreview first, and NewRack and LoadPreset
 * also end processing on the old engine before replacing it.
 */
using Alto.Controls;
using Alto.Controls.VelteNexControls;
using Alto.Controls.VelteNexControls.Modulators;
using Alto.Data;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VelteNex;
using VelteNex.Data;

namespace Alto
{
    /// <summary>
    /// The VelteNex tool window (Tools > VelteNex). The user lists input files, builds a rack of
    /// effects (one panel per effect, in processing order between the fixed Input and Output),
    /// edits the LFO and envelope modulators, previews the selected file through the rack and
    /// processes the checked files with VelteNexWorker. Presets are saved and loaded as XML.
    /// </summary>
    public class VelteNexToolForm : AltoFormBase
    {
        public static readonly Color COLOR_BACKGROUND = Color.FromArgb(48, 55, 64);
        /// <summary>
        /// Also used as the form's PieFillColor, the tool strip background and the file panel
        /// background.
        /// </summary>
        public static readonly Color COLOR_PIE_FILL = Color.FromArgb(30, 36, 43);
        /// <summary>
        /// Folder of the presets shipped with the program; relative sample paths in a preset are
        /// resolved against it.
        /// </summary>
        public static readonly string LOCATION_OF_CYLEREL_PRESETS = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VelteNexPresets");

        /// <summary>
        /// Pairs of description and pattern separated by '|', as the file dialogs expect; it is
        /// shared by the load and save dialogs.
        /// </summary>
        private const string PRESET_FILTER = "VelteNex preset (*.xml)|*.xml|All files (*.*)|*.*";
        /// <summary>
        /// Passed to PlaySignal as user data and compared with Globals.Playback.UserData, so the
        /// form can tell its own preview apart from playback started elsewhere.
        /// </summary>
        private const string PLAYBACK_USER_DATA = "fromVelteNexToolForm";
        /// <summary>
        /// Handed to VelteNexWorker as the name suffix for processed files.
        /// </summary>
        private const string PROCESSED_SUFFIX = "_processed";

        /// <summary>
        /// Replaced by NewRack and LoadPreset. The rack list and the modulators are reached through
        /// static members, not through this field.
        /// </summary>
        private VelteNex.VelteNex m_velteNex;
        /// <summary>
        /// Maps a rack type to the panel type that edits it. It is built once by reflection and
        /// used both to filter the Add Effect menu and to create panels.
        /// </summary>
        private readonly Dictionary<Type, Type> m_panelTypes;
        private readonly ToolStrip m_toolStrip;
        private readonly ToolStripDropDownButton m_btnAddEffect;
        private readonly ToolStripButton m_btnPlay;
        private readonly CheckedListBox m_lstFiles;
        private readonly VelteNexAllFileCheckedButton m_btnAllFiles;
        private readonly FlowLayoutPanel m_pnlModulators;
        private readonly FlowLayoutPanel m_pnlRack;
        private readonly VelteNexLfoModulatorPanel[] m_lfoPanels;
        private readonly VelteNexEnvelopeModulatorPanel[] m_envelopePanels;

        public VelteNexToolForm()
        {
            m_velteNex = new VelteNex.VelteNex();
            m_panelTypes = GetEffectPanelTypes();

            // Layout stays suspended while all child controls are created. ResumeLayout(false) at
            // the end resumes it without forcing an immediate layout pass.
            SuspendLayout();
            Text = "VelteNex";
            BackColor = COLOR_BACKGROUND;
            PieFillColor = COLOR_PIE_FILL;
            ForeColor = Color.White;
            Font = new Font("Calibri", 9F);
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(1000, 720);
            Padding = new Padding(6, 24, 6, 6);
            ShowInTaskbar = false;
            // Lets OnKeyDown see keys before the focused child does, which the Space shortcut for
            // preview relies on.
            KeyPreview = true;

            m_toolStrip = new ToolStrip
            {
                Dock = DockStyle.Top,
                GripStyle = ToolStripGripStyle.Hidden,
                BackColor = COLOR_PIE_FILL,
                ForeColor = Color.White,
                Renderer = new VelteNexToolStripRenderer(),
            };
            m_btnAddEffect = new ToolStripDropDownButton("Add Effect") { ForeColor = Color.White };
            m_btnAddEffect.DropDown.BackColor = COLOR_BACKGROUND;
            m_btnAddEffect.DropDown.Renderer = new VelteNexToolStripRenderer();
            // Sorting the rack names keeps the menu in alphabetical order, whatever order the rack
            // table enumerates in.
            foreach (string rackName in VelteNex.VelteNex.AvailableRacks.Keys.OrderBy(k => k))
            {
                // Only effects that have a panel can be edited, so only those are offered.
                if (!m_panelTypes.ContainsKey(VelteNex.VelteNex.AvailableRacks[rackName])) continue;
                Image icon;
                // When a rack has no icon, TryGetValue leaves icon null and the item is shown as
                // text only.
                VelteNex.VelteNex.Icons.TryGetValue(rackName, out icon);
                ToolStripMenuItem item = new ToolStripMenuItem(rackName, icon) { ForeColor = Color.White, Tag = rackName };
                // The handler reads the rack name back from the clicked item's Tag rather than
                // from the loop.
                item.Click += (sender, e) => AddEffect((string)((ToolStripItem)sender).Tag);
                m_btnAddEffect.DropDownItems.Add(item);
            }
            m_btnPlay = new ToolStripButton("Play") { ForeColor = Color.White };
            m_btnPlay.Click += (sender, e) => TogglePreview();
            m_toolStrip.Items.AddRange(new ToolStripItem[]
            {
                CreateToolButton("New", (sender, e) => NewRack()),
                CreateToolButton("Load Preset...", (sender, e) => LoadPresetWithDialog()),
                CreateToolButton("Save Preset...", (sender, e) => SavePresetWithDialog()),
                new ToolStripSeparator(),
                m_btnAddEffect,
                new ToolStripSeparator(),
                CreateToolButton("Add Files...", (sender, e) => AddFilesWithDialog()),
                CreateToolButton("Remove Files", (sender, e) => RemoveSelectedFiles()),
                m_btnPlay,
                CreateToolButton("Process Files...", (sender, e) => ProcessCheckedFilesWithDialog()),
                new ToolStripSeparator(),
                CreateToolButton("Close", (sender, e) => Close()),
            });

            Panel pnlFiles = new Panel { Dock = DockStyle.Left, Width = 300, Padding = new Padding(3), BackColor = COLOR_PIE_FILL };
            m_btnAllFiles = new VelteNexAllFileCheckedButton { Dock = DockStyle.Top, Height = 22 };
            // Mode Select checks every listed file; any other mode unchecks them all. m_lstFiles
            // is assigned below, but this handler only runs on later clicks.
            m_btnAllFiles.ModeChanged += (sender, mode) =>
            {
                for (int i = 0; i < m_lstFiles.Items.Count; i++)
                {
                    m_lstFiles.SetItemChecked(i, mode == VelteNexAllFileCheckedButton.Mode.Select);
                }
            };
            m_lstFiles = new CheckedListBox
            {
                Dock = DockStyle.Fill,
                BackColor = VelteNexEffectPanelBase.BACKGROUND_DARK,
                ForeColor = Color.White,
                BorderStyle = BorderStyle.None,
                CheckOnClick = false,
                HorizontalScrollbar = true,
                AllowDrop = true,
            };
            // Changing the selection ends a running preview, so it never keeps playing the output
            // of a file that is no longer selected.
            m_lstFiles.SelectedIndexChanged += (sender, e) => StopPreview();
            // Only Explorer-style file drops are accepted, and as a copy.
            m_lstFiles.DragEnter += (sender, e) => e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
            // Dropped paths pass through the same duplicate and header checks as files chosen in
            // the dialog.
            m_lstFiles.DragDrop += (sender, e) => AddFiles((string[])e.Data.GetData(DataFormats.FileDrop));
            pnlFiles.Controls.Add(m_lstFiles);
            // Docked controls are laid out from the last added to the first, so the all-files
            // button takes the top strip and the list fills what remains.
            pnlFiles.Controls.Add(m_btnAllFiles);

            m_pnlModulators = new FlowLayoutPanel
            {
                Dock = DockStyle.Top,
                Height = 112,
                FlowDirection = FlowDirection.LeftToRight,
                WrapContents = false,
                BackColor = COLOR_BACKGROUND,
            };
            // Two LFO and two envelope panels. Index 0 and 1 are bound to "LFO 1"/"LFO 2" and
            // "Envelope 1"/"Envelope 2" in SetupModulatorPanels.
            m_lfoPanels = new[] { new VelteNexLfoModulatorPanel(), new VelteNexLfoModulatorPanel() };
            m_envelopePanels = new[] { new VelteNexEnvelopeModulatorPanel(), new VelteNexEnvelopeModulatorPanel() };
            m_pnlModulators.Controls.AddRange(m_lfoPanels);
            m_pnlModulators.Controls.AddRange(m_envelopePanels);

            m_pnlRack = new FlowLayoutPanel
            {
                Dock = DockStyle.Fill,
                FlowDirection = FlowDirection.TopDown,
                WrapContents = false,
                AutoScroll = true,
                AllowDrop = true,
                BackColor = VelteNexEffectPanelBase.BACKGROUND_DARK,
            };
            m_pnlRack.DragOver += m_pnlRack_DragOver;
            m_pnlRack.DragDrop += m_pnlRack_DragDrop;

            Controls.Add(m_pnlRack);
            Controls.Add(m_pnlModulators);
            Controls.Add(pnlFiles);
            // Added last, so the tool strip docks first across the top. The file panel then takes
            // the left side, the modulators the top of the remaining area, and the rack fills the
            // rest.
            Controls.Add(m_toolStrip);
            ResumeLayout(false);
        }

        #region Public

        /// <summary>
        /// The effect panels in rack order (Input and Output have none).
        /// </summary>
        public IList<VelteNexEffectPanelBase> EffectPanels
        {
            // Builds a new list on every call, in the order of the rack's child controls, which is
            // the order they are displayed in. Controls that are not effect panels are skipped.
            get { return m_pnlRack.Controls.OfType<VelteNexEffectPanelBase>().ToList(); }
        }

        /// <summary>
        /// Files listed in the window; the checked ones are processed.
        /// </summary>
        public IList<string> Files
        {
            // A snapshot copy; changing it does not change the list box.
            get { return m_lstFiles.Items.Cast<string>().ToList(); }
        }

        /// <summary>
        /// Gives the drop-down lists the VelteNex colours.
        /// </summary>
        public static void SetVelteNexColorsToComboBox(AltoComboBox2 comboBox)
        {
            comboBox.BorderColor = Color.FromArgb(76, 87, 101);
            comboBox.ForeColor = Color.White;
            comboBox.TextBackColor = Color.FromArgb(30, 44, 61);
            comboBox.PopUpBackColor = Color.FromArgb(30, 44, 61);
            comboBox.ItemHotBackColor = Color.FromArgb(72, 86, 103);
            comboBox.ItemHotForeColor = Color.White;
            comboBox.ItemNormalForeColor = Color.FromArgb(186, 186, 186);
            comboBox.ScrollBarTrackColor = Color.FromArgb(58, 73, 90);
            comboBox.ScrollBarArrowNormalColor = Color.FromArgb(113, 123, 135);
            comboBox.ScrollBarArrowHotColor = Color.FromArgb(161, 171, 183);
            comboBox.ScrollBarArrowPressedColor = Color.FromArgb(217, 221, 226);
            comboBox.ScrollBarThumbNormalColor = Color.FromArgb(113, 123, 135);
            comboBox.ScrollBarThumbMovingColor = Color.FromArgb(150, 160, 172);
            comboBox.ScrollBarMinimumThumbHight = 10;
        }

        /// <summary>
        /// Adds an effect (by its rack name, a key of VelteNex.AvailableRacks) just before the
        /// Output rack and shows its panel at the end of the rack. Returns the new panel.
        /// </summary>
        public VelteNexEffectPanelBase AddEffect(string rackName)
        {
            // The running preview is stopped so it does not keep playing output of the rack as it
            // was before the change.
            StopPreview();
            Rack rack = (Rack)Activator.CreateInstance(VelteNex.VelteNex.AvailableRacks[rackName]);
            RackInstance rackInstance = new RackInstance(rack);
            List<RackInstance> racks = VelteNex.VelteNex.Racks;
            // For a rack list of [Input, Delay, Output], outputIndex is 2 and the new rack goes in
            // at 2, giving [Input, Delay, New, Output]. With no Output present, the new rack is
            // appended at the end.
            int outputIndex = racks.FindIndex(r => r.Rack is Output);
            racks.Insert(outputIndex < 0 ? racks.Count : outputIndex, rackInstance);
            VelteNex.VelteNex.IsModified = true;
            // AddPanel returns null when no panel type edits this rack. The menu only offers racks
            // that have a panel, but a direct call with another name still adds the rack itself.
            return AddPanel(rackInstance);
        }

        /// <summary>
        /// Adds audio files to the list (checked). Files already listed or missing are skipped.
        /// </summary>
        public void AddFiles(IEnumerable<string> paths)
        {
            List<string> rejected = new List<string>();
            foreach (string path in paths)
            {
                // The duplicate test is exact string equality, so the same file written with a
                // different case or form of path is listed again.
                if (m_lstFiles.Items.Contains(path)) continue;
                string errorMessage;
                // When CheckAudioHeader returns true, the path is not listed and the message it
                // produced is collected.
                if (AudioManager.CheckAudioHeader(path, out errorMessage))
                {
                    rejected.Add(errorMessage);
                    continue;
                }
                // New files are added already checked, so they are processed unless the user
                // unchecks them.
                m_lstFiles.Items.Add(path, true);
            }
            // The first file is selected only when nothing is selected yet, so Play has a file
            // right away after the first add.
            if (m_lstFiles.SelectedIndex < 0 && m_lstFiles.Items.Count > 0)
            {
                m_lstFiles.SelectedIndex = 0;
            }
            if (rejected.Count > 0)
            {
                // All rejections are reported together in one box, separated by blank lines,
                // rather than one box per file.
                AltoMessageBox.ShowVelteNexColor(string.Join(Environment.NewLine + Environment.NewLine, rejected), this,
                    AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Runs the file through the whole rack in preview mode and returns the processed
        /// samples (also kept in AudioManager.LastPreviewOutput), or null when the file cannot be
        /// read or a rack fails.
        /// </summary>
        public float[] ProcessPreview(string path)
        {
            AudioFile audioFile = AudioManager.GetCurrentAudioFile(path);
            // An unreadable file and an engine that fails to prepare in Preview mode both return
            // null, and TogglePreview reports the two the same way.
            if (audioFile == null || !m_velteNex.InitializeProcessing(VelteNex.VelteNex.ProcessingMode.Preview))
            {
                return null;
            }
            m_velteNex.Reset();
            float[] output = m_velteNex.Processing(audioFile.Data);
            if (output == null)
            {
                return null;
            }
            // The result is wrapped as mono at the engine's sample rate. With one channel, frames
            // equal samples, so 44100 output samples give 44100 frames.
            AudioManager.LastPreviewOutput = new AudioFile
            {
                FileName = audioFile.FileName,
                Channels = 1,
                SampleRate = (uint)VelteNex.VelteNex.SampleRate,
                BitDepth = audioFile.BitDepth,
                Data = output,
                Frames = (uint)output.Length,
            };
            return output;
        }

        /// <summary>
        /// Plays the selected file through the rack, or stops a preview that is playing.
        /// </summary>
        public void TogglePreview()
        {
            // A second press while this form's preview is playing stops it. Playback started by
            // other parts of the program does not count here.
            if (Globals.Playback.EngineMode != Playback.Mode.None && PLAYBACK_USER_DATA.Equals(Globals.Playback.UserData))
            {
                StopPreview();
                return;
            }
            string path = m_lstFiles.SelectedItem as string;
            if (path == null)
            {
                AltoMessageBox.ShowVelteNexColor("Please add and select a file to preview.", this,
                    AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Information);
                return;
            }
            // Any other playback is stopped before the preview is rendered and started.
            Globals.Playback.StopSignal();
            if (ProcessPreview(path) == null)
            {
                AltoMessageBox.ShowVelteNexColor(AudioManager.INIT_FAIL, this,
                    AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                return;
            }
            m_btnPlay.Text = "Stop";
            // The completion callback resets the button through BeginInvoke, which hands the
            // change to the UI thread. The handle check avoids calling BeginInvoke on a form that
            // has no window or has been disposed.
            Globals.Playback.PlaySignal(AudioManager.LastPreviewOutput, null, () =>
            {
                if (IsHandleCreated && !IsDisposed)
                {
                    BeginInvoke((Action)(() => m_btnPlay.Text = "Play"));
                }
            }, PLAYBACK_USER_DATA);
        }

        public void StopPreview()
        {
            // Playback that belongs to someone else is left running. The button text is reset in
            // every case.
            if (Globals.Playback.EngineMode != Playback.Mode.None && PLAYBACK_USER_DATA.Equals(Globals.Playback.UserData))
            {
                Globals.Playback.StopSignal();
            }
            m_btnPlay.Text = "Play";
        }

        /// <summary>
        /// Processes the files with the current rack (VelteNexWorker under a progress window)
        /// and returns the messages of the files that could not be written.
        /// </summary>
        public List<string> ProcessFiles(List<string> filePaths, VelteNexWorker.VelteNexOutputParameters outputParameters)
        {
            StopPreview();
            List<string> nonProcessedFiles = new List<string>();
            // The progress window is shown modally while the worker fills nonProcessedFiles, so
            // the list is complete by the time it is returned.
            using (ProgressForm progressForm = new ProgressForm())
            {
                progressForm.Reports.Add("File");
                progressForm.WorkerObject = new VelteNexWorker(m_velteNex, filePaths, outputParameters, nonProcessedFiles);
                progressForm.ShowDialog(this);
            }
            return nonProcessedFiles;
        }

        /// <summary>
        /// Starts an empty rack (Input and Output only) with fresh modulators.
        /// </summary>
        public void NewRack()
        {
            StopPreview();
            // Processing on the old engine is ended before it is replaced. The panels and
            // modulator editors are then rebuilt from the static rack list and modulators.
            m_velteNex.TerminateProcessing();
            m_velteNex = new VelteNex.VelteNex();
            RebuildPanels();
            SetupModulatorPanels(false);
        }

        /// <summary>
        /// Replaces the rack and modulators with those of a preset file.
        /// </summary>
        public bool LoadPreset(string path)
        {
            StopPreview();
            m_velteNex.TerminateProcessing();
            m_velteNex = new VelteNex.VelteNex();
            // The preset holds its own Input and Output, so the default ones are dropped first.
            VelteNex.VelteNex.Racks.Clear();
            // The preset is read into the rack list that was just cleared.
            bool loaded = m_velteNex.LoadPreset(path, this);
            if (!loaded)
            {
                // After a failed load, a fresh engine is created in place of the partly loaded
                // one.
                m_velteNex = new VelteNex.VelteNex();
            }
            // The modified flag is cleared even when the load failed.
            VelteNex.VelteNex.IsModified = false;
            RebuildPanels();
            // Only after a successful load are the LFO editors told to reread their values.
            SetupModulatorPanels(loaded);
            return loaded;
        }

        public bool SavePreset(string path)
        {
            // The modified flag is cleared only when the write succeeded, so a failed save still
            // counts as unsaved work.
            bool saved = m_velteNex.SavePreset(path, this);
            if (saved)
            {
                VelteNex.VelteNex.IsModified = false;
            }
            return saved;
        }

        #endregion

        #region Overrides

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The modulator editors are bound once the form loads, to the modulators of the engine
            // created in the constructor.
            SetupModulatorPanels(false);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Teardown order: the preview is stopped, the modulator settings windows are closed,
            // and the engine's processing is ended. Only then are AudioManager and the cached
            // waveform images released.
            StopPreview();
            foreach (VelteNexLfoModulatorPanel p in m_lfoPanels) p.CloseSettingsForm();
            foreach (VelteNexEnvelopeModulatorPanel p in m_envelopePanels) p.CloseSettingsForm();
            m_velteNex.TerminateProcessing();
            AudioManager.Clear();
            VelteNexWaveformPanel.ReleaseAllCacheImages();
            base.OnFormClosing(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Space is left alone while a text box has focus, so spaces can still be typed there.
            if (e.KeyCode == Keys.Space && !(ActiveControl is TextBoxBase))
            {
                TogglePreview();
                // Marked handled so the focused control does not also act on the Space key; the
                // base handler is still called.
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        #endregion

        #region Private

        private static ToolStripButton CreateToolButton(string text, EventHandler click)
        {
            ToolStripButton button = new ToolStripButton(text) { ForeColor = Color.White };
            button.Click += click;
            return button;
        }

        /// <summary>
        /// Maps each rack type to the panel class whose VelteNexEffectPanelAttribute names it.
        /// </summary>
        private static Dictionary<Type, Type> GetEffectPanelTypes()
        {
            Dictionary<Type, Type> panelTypes = new Dictionary<Type, Type>();
            // Every type in the panels' assembly that derives from the panel base is scanned. If
            // two panel types name the same effect type, the one enumerated later wins.
            foreach (Type type in typeof(VelteNexEffectPanelBase).Assembly.GetTypes())
            {
                if (!typeof(VelteNexEffectPanelBase).IsAssignableFrom(type)) continue;
                // Passing false means the attribute must be declared on the panel type itself; one
                // inherited from a base class is not counted.
                foreach (VelteNexEffectPanelAttribute attr in type.GetCustomAttributes(typeof(VelteNexEffectPanelAttribute), false))
                {
                    panelTypes[attr.EffectType] = type;
                }
            }
            return panelTypes;
        }

        private VelteNexEffectPanelBase AddPanel(RackInstance rackInstance)
        {
            Type panelType;
            // Racks without a panel type get no panel, and nothing is added to the rack display.
            if (!m_panelTypes.TryGetValue(rackInstance.Rack.GetType(), out panelType))
            {
                return null;
            }
            // Each panel type must have a constructor that takes the RackInstance it edits.
            VelteNexEffectPanelBase panel = (VelteNexEffectPanelBase)Activator.CreateInstance(panelType, rackInstance);
            panel.RemoveEffect += panel_RemoveEffect;
            panel.RequestStopPlayback += sender => StopPreview();
            panel.BypassStateChanged += sender => VelteNex.VelteNex.IsModified = true;
            // New panels go to the end of the display, which matches AddEffect placing the rack at
            // the end of the effects, just before Output.
            m_pnlRack.Controls.Add(panel);
            m_pnlRack.ScrollControlIntoView(panel);
            return panel;
        }

        private void RebuildPanels()
        {
            m_pnlRack.SuspendLayout();
            // The child controls are copied to a list first, because removing them from the
            // collection while enumerating it would break the loop.
            foreach (Control c in m_pnlRack.Controls.Cast<Control>().ToList())
            {
                m_pnlRack.Controls.Remove(c);
                c.Dispose();
            }
            // Panels are recreated in rack order, so the display order matches the processing
            // order again.
            foreach (RackInstance rackInstance in VelteNex.VelteNex.Racks)
            {
                AddPanel(rackInstance);
            }
            m_pnlRack.ResumeLayout();
        }

        /// <summary>
        /// Ties the modulator panels to the engine's LFO and envelope modulators. After a preset
        /// load the LFO editors reread their values.
        /// </summary>
        private void SetupModulatorPanels(bool fromLoad)
        {
            Dictionary<string, Modulator> modulators = VelteNex.VelteNex.Modulators;
            // The casts require the modulators to hold keys "LFO 1", "LFO 2", "Envelope 1" and
            // "Envelope 2", with values of the matching types.
            m_lfoPanels[0].SetLFOData("LFO 1", (VelteNex.Data.LFO)modulators["LFO 1"], Parameter.Modulation.LFO1);
            m_lfoPanels[1].SetLFOData("LFO 2", (VelteNex.Data.LFO)modulators["LFO 2"], Parameter.Modulation.LFO2);
            m_envelopePanels[0].SetEnvelopeData("Envelope 1", (Envelope)modulators["Envelope 1"], Parameter.Modulation.Envelope1);
            m_envelopePanels[1].SetEnvelopeData("Envelope 2", (Envelope)modulators["Envelope 2"], Parameter.Modulation.Envelope2);
            if (fromLoad)
            {
                foreach (VelteNexLfoModulatorPanel p in m_lfoPanels) p.ResetParametersFromLoad();
            }
            // Repaints the modulator panels so they show the newly bound data.
            foreach (Control c in m_pnlModulators.Controls) c.Refresh();
        }

        private void panel_RemoveEffect(VelteNexEffectPanelBase sender)
        {
            StopPreview();
            // The rack is removed from processing before its panel is removed and disposed.
            VelteNex.VelteNex.Racks.Remove(sender.RackInstance);
            VelteNex.VelteNex.IsModified = true;
            m_pnlRack.Controls.Remove(sender);
            sender.Dispose();
        }

        /// <summary>
        /// A panel dragged within the rack is moved to the slot under the mouse, and its rack
        /// instance follows so the processing order matches the display.
        /// </summary>
        private void m_pnlRack_DragOver(object sender, DragEventArgs e)
        {
            // The drop is offered as a move when the data carries the panel type's format or any
            // format whose data is an effect panel.
            e.Effect = e.Data.GetDataPresent(typeof(VelteNexEffectPanelBase)) || GetDraggedPanel(e) != null
                ? DragDropEffects.Move : DragDropEffects.None;
        }

        private void m_pnlRack_DragDrop(object sender, DragEventArgs e)
        {
            VelteNexEffectPanelBase panel = GetDraggedPanel(e);
            // A panel that is not a child of this rack is ignored.
            if (panel == null || !m_pnlRack.Controls.Contains(panel)) return;
            // The drag coordinates are in screen space and are converted to the rack's client
            // space before being compared with panel positions.
            Point location = m_pnlRack.PointToClient(new Point(e.X, e.Y));
            List<VelteNexEffectPanelBase> panels = EffectPanels.ToList();
            // The target is the first panel whose vertical middle lies below the mouse. With tops
            // 0, 100 and 200 and a height of 100, y=130 gives index 1; y=260 passes every middle
            // and keeps the default, the last index.
            int target = panels.Count - 1;
            for (int i = 0; i < panels.Count; i++)
            {
                if (location.Y < panels[i].Top + panels[i].Height / 2)
                {
                    target = i;
                    break;
                }
            }
            // This uses the index within the rack's child controls. It equals the EffectPanels
            // index because AddPanel only ever adds effect panels to the rack.
            m_pnlRack.Controls.SetChildIndex(panel, target);

            // Effects keep their new relative order in the slots they held between Input and
            // Output.
            List<RackInstance> racks = VelteNex.VelteNex.Racks;
            // Records, in ascending order, the rack-list positions that hold a displayed effect.
            // Input and Output, which have no panel, keep their positions.
            List<int> slots = new List<int>();
            for (int i = 0; i < racks.Count; i++)
            {
                if (EffectPanels.Any(p => p.RackInstance == racks[i])) slots.Add(i);
            }
            List<RackInstance> ordered = EffectPanels.Select(p => p.RackInstance).ToList();
            for (int i = 0; i < slots.Count && i < ordered.Count; i++)
            {
                // For [Input, A, B, Output] with the panels now shown as [B, A], the slots are [1,
                // 2] and the result is [Input, B, A, Output].
                racks[slots[i]] = ordered[i];
            }
            VelteNex.VelteNex.IsModified = true;
        }

        private static VelteNexEffectPanelBase GetDraggedPanel(DragEventArgs e)
        {
            // Returns the panel from the first data format that holds one, whatever that format's
            // name is.
            foreach (string format in e.Data.GetFormats())
            {
                VelteNexEffectPanelBase panel = e.Data.GetData(format) as VelteNexEffectPanelBase;
                if (panel != null) return panel;
            }
            return null;
        }

        private void AddFilesWithDialog()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Multiselect = true;
                dialog.Filter = "Audio files (*.wav;*.ogg;*.mp3;*.flac)|*.wav;*.ogg;*.mp3;*.flac|All files (*.*)|*.*";
                dialog.InitialDirectory = Globals.LastAudioFilePath;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // The folder of the first chosen file is remembered as the starting folder for
                    // the next dialog.
                    Globals.LastAudioFilePath = Path.GetDirectoryName(dialog.FileNames.First());
                    AddFiles(dialog.FileNames);
                }
            }
        }

        private void RemoveSelectedFiles()
        {
            StopPreview();
            // Only the single selected row is removed; checked rows that are not selected stay in
            // the list.
            int index = m_lstFiles.SelectedIndex;
            if (index >= 0)
            {
                m_lstFiles.Items.RemoveAt(index);
                AudioManager.Clear();
            }
        }

        private void LoadPresetWithDialog()
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = PRESET_FILTER })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    LoadPreset(dialog.FileName);
                }
            }
        }

        private void SavePresetWithDialog()
        {
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = PRESET_FILTER })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    SavePreset(dialog.FileName);
                }
            }
        }

        /// <summary>
        /// Writes each checked file next to its source with the "_processed" suffix.
        /// </summary>
        private void ProcessCheckedFilesWithDialog()
        {
            // The checked files are taken in list order, and processing is refused when none is
            // checked.
            List<string> files = m_lstFiles.CheckedItems.Cast<string>().ToList();
            if (files.Count == 0)
            {
                AltoMessageBox.ShowVelteNexColor("Please add and check the files to process.", this,
                    AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Information);
                return;
            }
            // Only the suffix is set from this form; the two string arguments are left empty and
            // the flag is false.
            VelteNexWorker.VelteNexOutputParameters parameters = new VelteNexWorker.VelteNexOutputParameters(
                CorrectionSettings.CorrectionMode.CreateNewFile, CorrectionSettings.NewFileCreation.UnderNewRoot,
                PROCESSED_SUFFIX, string.Empty, false, string.Empty);
            List<string> failed = ProcessFiles(files, parameters);
            if (failed.Count > 0)
            {
                // Files that could not be processed are listed in one box, separated by blank
                // lines.
                AltoMessageBox.ShowVelteNexColor(string.Join(Environment.NewLine + Environment.NewLine, failed), this,
                    AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
            }
        }

        #endregion
    }
}
