/*
 * Main application window. It builds a command panel of image buttons and a menu strip, and keeps
 * their enabled and on/off states in line with the shared project in Globals.Project and the kind
 * of report the reports panel shows. User actions flow from these controls into project lifecycle
 * methods (new, load, save, synchronize), analysis and correction runs, report publishing and a
 * set of tool windows. Long operations run modally through ProgressForm with a worker object, and
 * callers check Aborted or Failed afterwards to restore or drop state. The left split panel holds
 * the file tree and the right one shows either the waveforms panel or the reports panel, as
 * tracked by m_viewMode. Audio goes through the shared Globals.Playback, where each caller tags
 * its playback with a UserData string so a later click from the same source can recognise and stop
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Threading.Tasks;
using Alto.Controls;
using Alto.Controls.FileTree;
using Alto.Controls.Launcher;
using Alto.Controls.VelteNexControls;
using Alto.Data;
using Alto.ProjectExport;
using AltoPlugIns;
using System.Reflection;
using Alto.Publishing;
using Microsoft.Win32;
using System.Linq;

namespace Alto
{
    /// <summary>
    /// Most handlers below read and replace the shared Globals.Project instead of keeping project
    /// state in the form. Several of them assume a project exists without checking, and rely on the
    /// related buttons and menu items having been disabled while it is null.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// Loaded from the embedded resource in the constructor and released in the finalizer, so
        /// the resource name used there must match an embedded resource or construction fails.
        /// </summary>
        private Bitmap m_mapBitmap;
        /// <summary>
        /// Set by the Exit menu item after it has asked its own questions, so that OnFormClosing
        /// lets the close through without a second confirmation.
        /// </summary>
        private bool m_bExitingThroughMenu = false;

        /// <summary>
        /// Which right-hand panel is active; it is written only by WaveformsMode and ReportsMode.
        /// </summary>
        public enum ViewMode { Waveforms, Reports };
        /// <summary>
        /// Read by UpdateCommandButtons to light the matching mode button, and by the analysis
        /// launchers to decide whether they still need to switch to the reports view.
        /// </summary>
        private ViewMode m_viewMode;

        /// <summary>
        /// Set in OnShown when licensing fails, so that OnFormClosing closes at once without the
        /// exit prompt. OnFormClosed still runs and writes the settings.
        /// </summary>
        private bool m_bWasLicenseError = false;
        /// <summary>
        /// Non-null only while the tester window is open. Its FormClosed handler disposes it and
        /// clears this field, and IsModalToolWindowOpen uses this field to refuse drag-and-drop.
        /// </summary>
        private InteractiveDialogueForm m_interactiveDialogueTester = null;
        /// <summary>
        /// Recreated each time the speech synthesizer form is opened, so it always points at the
        /// current form's callback. It is handed to PlaySignal so playback can report back to that
        /// form when it finishes.
        /// </summary>
        private Playback.PlaybackFinishedCallback m_speechSynthesizerPlaybackFinishedCallback = null;

        /// <summary>
        /// Created in InitializeMru during OnLoad, so any method that adds to the MRU list must not
        /// run before OnLoad. It is saved to the registry in OnFormClosed.
        /// </summary>
        private Alto.Controls.MruStripMenuInline m_mruMenu;
        /// <summary>
        /// Created lazily by the Find Files menu item and reset to null by its FormClosed handler,
        /// so at most one instance exists at a time.
        /// </summary>
        private FindFilesForm m_findFilesForm;

        /// <summary>
        /// Extensions matched against Path.GetExtension when a file is dropped. The matching is an
        /// exact, case-sensitive switch, so a file ending in ".XLSX" does not match ".xlsx".
        /// </summary>
        private const string EXTENSION_FABRIC = ".xml";
        private const string EXTENSION_AXD2 = ".atmcproject";
        private const string EXTENSION_WWISE = ".wproj";
        private const string EXTENSION_FMOD = ".fdp";
        private const string EXTENSION_FMODSTUDIO = ".fspro";
        private const string EXTENSION_EXCEL_XL = ".xl";
        private const string EXTENSION_EXCEL_XLSX = ".xlsx";
        private const string EXTENSION_EXCEL_XLSM = ".xlsm";
        private const string EXTENSION_EXCEL_XLSB = ".xlsb";
        private const string EXTENSION_EXCEL_XLS = ".xls";
        /// <summary>
        /// The two Sofdec extensions appear only in the drop routing of
        /// ShowProjectSettingsFormByFileDrop.
        /// </summary>
        private const string EXTENSION_SOFDEC_ENCPROJH264 = ".sfd2encprojh264";
        private const string EXTENSION_SOFDEC_EWPROJ = ".sfd2ewproj";

        /// <summary>
        /// Classification made in OnDragEnter and consumed in OnDragDrop, because the drop event
        /// reuses the decision taken when the drag entered the window.
        /// </summary>
        private enum DropType
        {
            None = 0,
            NewProject = 1,
            LoadProject = 2
        };
        private DropType m_dropType = DropType.None;

        /// <summary>
        /// Lets other code see whether the waveforms or the reports view is active without reaching
        /// into the panels.
        /// </summary>
        public ViewMode ActiveView { get { return m_viewMode; } }
        public Controls.WaveformsPanel WaveformsPanel { get { return m_waveformsPanel; } }
        /// <summary>
        /// Reports which kind of report the panel holds. Callers use it to choose which report to
        /// publish or export.
        /// </summary>
        public AltoReportPanel.Kinds ReportPanelKind { get { return m_reportsPanel.Kind; } }

        /// <summary>
        /// The values are used as indexes into controlPanel1.Groups, so their order must match the
        /// order in which controlPanel1_Load adds the groups: Project, Sync, Analysis, Mode,
        /// Publish, Info.
        /// </summary>
        public enum MainGroups
        {
            Project = 0,
            Sync,
            Analysis,
            Mode,
            Publish,
            Info
        };

        /// <summary>
        /// Indexes of the buttons within the Project group's single subgroup, in the order they are
        /// added: new, load, save.
        /// </summary>
        public enum ProjectButton
        {
            NewProject = 0,
            LoadProject,
            SaveProject
        };

        /// <summary>
        /// The Sync group holds one button, at index 0.
        /// </summary>
        public enum SyncButton
        {
            Synchronize = 0
        };

        /// <summary>
        /// Button indexes in the Analysis subgroup follow the add order Analyze, Correct, Compare,
        /// Conform. That maps Analysis to 0, CorrectionSingle to 1, Comparison to 2 and
        /// CorrectionMulti to 3, which is not the alphabetical or visual grouping one might expect.
        /// </summary>
        public enum AnalysisButton
        {
            Analysis = 0,
            CorrectionSingle,
            Comparison,
            CorrectionMulti
        };

        /// <summary>
        /// The two mode buttons form a toggle pair; UpdateSwitchButtons turns one On and the other
        /// Normal.
        /// </summary>
        public enum ModeButton
        {
            Waveforms = 0,
            Reports
        };

        /// <summary>
        /// The Publish group holds one button, at index 0.
        /// </summary>
        public enum PublishButton
        {
            Publish = 0
        };

        /// <summary>
        /// Indexes in the right-aligned Info subgroup: About, Manual, then ProgramSettings,
        /// matching the add order.
        /// </summary>
        public enum InfoButton
        {
            About = 0,
            Manual,
            Settings
        };

        /// <summary>
        /// Image indexes used by file tree nodes. WaveformsMode compares the selected node's
        /// ImageIndex with AudioFile to decide whether a waveform can be shown.
        /// </summary>
        public enum FileTreeIcon
        {
            FolderOpen = 0,
            FolderClosed,
            AudioFile,
        };

        /// <summary>
        /// Folder of the running executable, filled in by the constructor. DisplayDocument resolves
        /// PDF names relative to it.
        /// </summary>
        private string m_exeFolder = String.Empty;
        /// <summary>
        /// Empty until a project is picked in a dialog or loaded from the MRU list. While it is
        /// empty, the open and save dialogs start in Globals.Settings.AltoProjectsPath instead.
        /// </summary>
        private string m_lastProjectFolder = String.Empty;
        /// <summary>
        /// Same rule as the project folder: PublishReport prefers this folder and falls back to
        /// Globals.Settings.AltoReportPath while it is empty.
        /// </summary>
        private string m_lastReportFolder = String.Empty;
        private string m_lastInterlactiveDialogSaveLocation = String.Empty;

        /// <summary>
        /// Registry path under HKEY_CURRENT_USER. The MRU list is stored in its "\MRU" child key.
        /// </summary>
        private string m_mruRegKey = "SOFTWARE\\cylerel\\Alto";

        /// <summary>
        /// InitializeComponent must run first because the rest of the constructor and every later
        /// handler use the controls it creates.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            System.Reflection.Assembly exe = System.Reflection.Assembly.GetExecutingAssembly();
            // Cuts the assembly path at its last directory separator, so a location of
            // C:\App\Alto.exe gives C:\App. A location with no separator would make LastIndexOf
            // return -1 and Substring throw.
            m_exeFolder = exe.Location.Substring(0, exe.Location.LastIndexOf(Path.DirectorySeparatorChar));
            m_mapBitmap = new Bitmap(exe.GetManifestResourceStream("Alto.Bitmaps.BackgroundMap.png"));
            DoubleBuffered = true;
            // Without AllowDrop the OnDragEnter and OnDragDrop overrides below would never be
            // called.
            AllowDrop = true;
        }

        /// <summary>
        /// Runs on the finalizer thread when the form is collected, not when Dispose is called.
        /// </summary>
        ~MainForm()
        {
            m_mapBitmap.Dispose();
        }

        /// <summary>
        /// Records the window bounds when the user asks to maximize or minimize. The message is
        /// handled before base.WndProc applies the change, so Left, Top, Width and Height still
        /// hold the normal-state rectangle. OnFormClosed saves bounds only in the Normal state, so
        /// this is what keeps a usable restore rectangle for a window closed while maximized.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_SYSCOMMAND = 0x0112;
            const int SC_MAXIMIZE = 0xF030;
            const int SC_MINIMIZE = 0xF020;

            if (m.Msg == WM_SYSCOMMAND)
            {
                if (m.WParam == new IntPtr(SC_MAXIMIZE) || m.WParam == new IntPtr(SC_MINIMIZE))
                {
                    Globals.Settings.LastPosition = new Rectangle(Left, Top, Width, Height);
                    Globals.Settings.HasLastPosition = true;
                }
            }
            
            // Always forwarded, so the maximize or minimize still happens after the bounds are
            // stored.
            base.WndProc(ref m);
        }

        /// <summary>
        /// Builds the command panel once it loads. Groups are added in the order MainGroups
        /// assumes, and every button is added in the order its button enum assumes. Each
        /// CommandButton takes image names for the normal, hover, selected and disabled looks, an
        /// optional "on" image, then its group index and subgroup 0.
        /// </summary>
        private void controlPanel1_Load(object sender, System.EventArgs e)
        {
            // Skipped in the designer, where Globals and the image resources are not set up.
            if (DesignMode)
                return;

            // Project...
            CommandGroup project = new CommandGroup();
            CommandSubGroup projectSub = new CommandSubGroup();
            
            projectSub.Buttons.Add(new CommandButton("NewProjectNormal", "NewProjectHover", "NewProjectSelected", "NewProjectDisabled", "", (int)MainGroups.Project, 0));
            projectSub.Buttons.Add(new CommandButton("LoadProjectNormal", "LoadProjectHover", "LoadProjectSelected", "LoadProjectDisabled", "", (int)MainGroups.Project, 0));
            projectSub.Buttons.Add(new CommandButton("SaveProjectNormal", "SaveProjectHover", "SaveProjectSelected", "SaveProjectDisabled", "", (int)MainGroups.Project, 0));
            project.SubGroups.Add(projectSub);
            controlPanel1.Groups.Add(project);

            // Sync...
            CommandGroup sync = new CommandGroup();
            CommandSubGroup syncSub = new CommandSubGroup();
            syncSub.Buttons.Add(new CommandButton("SynchronizeNormal", "SynchronizeHover", "SynchronizeSelected", "SynchronizeDisabled", "", (int)MainGroups.Sync, 0));
            sync.SubGroups.Add(syncSub);
            controlPanel1.Groups.Add(sync);

            // Analysis...
            CommandGroup analysis = new CommandGroup();
            CommandSubGroup analysisSub = new CommandSubGroup();
            analysisSub.Buttons.Add(new CommandButton("AnalyzeNormal", "AnalyzeHot", "AnalyzeSelected", "AnalyzeDisabled", "", (int)MainGroups.Analysis, 0));
            analysisSub.Buttons.Add(new CommandButton("CorrectNormal", "CorrectHot", "CorrectSelected", "CorrectDisabled", "", (int)MainGroups.Analysis, 0));
            analysisSub.Buttons.Add(new CommandButton("CompareNormal", "CompareHot", "CompareSelected", "CompareDisabled", "", (int)MainGroups.Analysis, 0));
            analysisSub.Buttons.Add(new CommandButton("ConformNormal", "ConformHot", "ConformSelected", "ConformDisabled", "", (int)MainGroups.Analysis, 0));
            analysis.SubGroups.Add(analysisSub);
            controlPanel1.Groups.Add(analysis);

            // Mode...
            CommandGroup mode = new CommandGroup();
            CommandSubGroup modeSub = new CommandSubGroup();
            // Only the mode buttons get a fifth "on" image, because they are the only toggle
            // buttons that UpdateSwitchButtons and UpdateCommandButtons set to On.
            modeSub.Buttons.Add(new CommandButton("WaveformsNormalOff", "WaveformsHoverOff", "WaveformsSelectedOn", "WaveformsDisabledOff", "WaveformsNormalOn", (int)MainGroups.Mode, 0));
            modeSub.Buttons.Add(new CommandButton("ReportsNormalOff", "ReportsHoverOff", "ReportsSelectedOn", "ReportsDisabledOff", "ReportsNormalOn", (int)MainGroups.Mode, 0));
            mode.SubGroups.Add(modeSub);
            controlPanel1.Groups.Add(mode);

            // Publish...
            CommandGroup publish = new CommandGroup();
            CommandSubGroup publishSub = new CommandSubGroup();
            publishSub.Buttons.Add(new CommandButton("PublishNormal", "PublishHover", "PublishSelected", "PublishDisabled", "", (int)MainGroups.Publish, 0));
            publish.SubGroups.Add(publishSub);
            controlPanel1.Groups.Add(publish);

            // Info...
            CommandGroup info = new CommandGroup(CommandGroup.Alignment.Right);
            CommandSubGroup infoSub = new CommandSubGroup();
            infoSub.Buttons.Add(new CommandButton("AboutNormal", "AboutHover", "AboutSelected", "AboutDisabled", "", (int)MainGroups.Info, 0));
            infoSub.Buttons.Add(new CommandButton("ManualNormal", "ManualHover", "ManualSelected", "ManualDisabled", "", (int)MainGroups.Info, 0));
            infoSub.Buttons.Add(new CommandButton("ProgramSettingsNormal", "ProgramSettingsHover", "ProgramSettingsSelected", "ProgramSettingsDisabled", "", (int)MainGroups.Info, 0));
            info.SubGroups.Add(infoSub);
            controlPanel1.Groups.Add(info);

            // Must follow the creation of all groups, since UpdateCommandButtons and
            // SetButtonState index into them and would throw on a missing group.
            UpdateCommandButtons();
            controlPanel1.Refresh();

            // Subscribed in code rather than in the designer, after the groups exist, so the
            // handler can safely index the Sync group.
            controlPanel1.MouseUp += controlPanel1_MouseUp;
        }

        /// <summary>
        /// Startup order matters here. Settings are read before the window position, splitter and
        /// MRU list are restored. The MRU menu exists before any load records a path. Report panel
        /// shortcuts and tool plug-in items are wired before base.OnLoad raises Load.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            if (DesignMode)
            {
                base.OnLoad(e);
                return;
            }
            // All three main panels stay hidden until a project fills the tree; the empty right
            // panel then shows the background map from its Paint handler.
            m_waveformsPanel.Visible = false;
            m_reportsPanel.Visible = false;
            m_altoFileTree.Visible = false;
            Globals.Settings.Read();
            if (Globals.Settings.HasLastPosition)
            {
                bool positionRestored = false;
                // Restores the saved bounds only when they intersect the working area of a
                // connected screen. A window last placed on a monitor that is now missing would
                // otherwise open out of sight. If no screen matches, the flag is cleared so the
                // default placement is used and not saved again.
                foreach (Screen screen in Screen.AllScreens)
                {
                    if (screen.WorkingArea.IntersectsWith(Globals.Settings.LastPosition))
                    {
                        Left = Globals.Settings.LastPosition.Left;
                        Top = Globals.Settings.LastPosition.Top;
                        Width = Globals.Settings.LastPosition.Width;
                        Height = Globals.Settings.LastPosition.Height;
                        positionRestored = true;
                        break;
                    }
                }
                if (!positionRestored)
                {
                    Globals.Settings.HasLastPosition = false;
                }
            }

            // Maximizing after the bounds are restored makes the saved rectangle the restore size
            // of the maximized window.
            if (Globals.Settings.WasMaximized)
            {
                this.WindowState = FormWindowState.Maximized;
            }

            InitializeMru();

            // Only acts when a project with a source project is already set at this point.
            // UpdateAfterLoad does not read a file; it records the path and rebuilds the GUI for
            // the project already in Globals.Project.
            if(Globals.Project != null && Globals.Project.SourceProject != null)
            {
                string file = null;
                // A path given on the command line takes precedence over the "reload last project"
                // setting. A non-empty LastProjectPath is used only when that setting is on.
                if (Globals.Arguments.Length > 0)
                {
                    file = Globals.Arguments[0];
                }
                else if (Globals.Settings.ReloadLastProject && Globals.Settings.LastProjectPath != String.Empty)
                {
                    file = Globals.Settings.LastProjectPath;
                }

                if (file != null)
                {
                    UpdateAfterLoad(file);
                }
            }

            // Setup main splitter panel.
            SetupMainSplitterPanel();

            // The reports panel shortcuts route to handlers here: PlaySound plays the localized
            // file, CtrlSpaceCallback plays the reference file, RunSoundEditor opens the localized
            // file in the editor, and SwitchToWaveform jumps to the waveform view.
            m_reportsPanel.PlaySound += new AltoReportPanelShortcutEventHandler(m_reportsPanel_PlaySoundLocalized);
            m_reportsPanel.RunSoundEditor += new AltoReportPanelShortcutEventHandler(m_reportsPanel_RunSoundEditor);
            m_reportsPanel.SwitchToWaveform += new AltoReportPanelShortcutEventHandler(m_reportsPanel_SwichToWaveform);
            m_reportsPanel.CtrlSpaceCallback += new AltoReportPanelShortcutEventHandler(m_reportsPanel_PlaySoundReference);

            UpdateMenu();
            UpdateTitle();
            // Plug-in items are added after UpdateMenu, so their initial Enabled value comes from
            // RequiresProject until the next UpdateMenu call.
            AddChildItemsTo_toolPluginsToolStripMenuItem();

            // These three designer items are taken out of the Tools menu at every start, so users
            // cannot reach their Click handlers from the menu.
            if (toolsToolStripMenuItem.DropDownItems.Contains(checkAlternatesToolStripMenuItem))
            {
                toolsToolStripMenuItem.DropDownItems.Remove(checkAlternatesToolStripMenuItem);
            }
            if (toolsToolStripMenuItem.DropDownItems.Contains(ClipperExportToolStripMenuItem))
            {
                toolsToolStripMenuItem.DropDownItems.Remove(ClipperExportToolStripMenuItem);
            }
            if (toolsToolStripMenuItem.DropDownItems.Contains(AtomEncoderExportToolStripMenuItem))
            {
                toolsToolStripMenuItem.DropDownItems.Remove(AtomEncoderExportToolStripMenuItem);
            }

            base.OnLoad(e);
        }

        /// <summary>
        /// Licensing is checked here rather than in OnLoad, so the window is already on screen when
        /// a message box appears. Any failure sets the license-error flag and closes before
        /// base.OnShown, which means the project launcher never opens.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            string key = Globals.Settings.LicenseKey;

            // The stored key is passed by reference and may be replaced. It is written back into
            // the settings only when licensing succeeds, and those settings are persisted in
            // OnFormClosed.
            if (Program.Licensing.ObtainLicense(ref key) != cylerelLicensing.LicensingResult.Success)
            {
                m_bWasLicenseError = true;
                Close();
                return;
            }
            Globals.Settings.LicenseKey = key;

            // Testing if this application is being decompiled
            string dllname;
            int lineNumber;
            // A true result from this check ends startup like a failed license: a message shows
            // the returned number as a code, the flag is set and the form closes.
            if (DecompilerChecker.Check(out dllname, out lineNumber))
            {
                AltoMessageBox.Show("A problem with your license has been encountered: code " + lineNumber + "." + Environment.NewLine + "Please contact licensing@vendor.example and we will help you!", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                m_bWasLicenseError = true;
                Close();
                return;
            }

            // Both calls come after a successful license. ShowProjectLauncher may itself load or
            // create a project, which runs the whole GUI reset path.
            EnableFolderProjectEditStripMenuItem();
            ShowProjectLauncher();

            base.OnShown(e);
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
        }

        /// <summary>
        /// Closing follows one of three paths: after a license error, after the Exit menu item, or
        /// through any other close such as the title bar button. Only the last path asks the user,
        /// and answering No cancels the close.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (m_bWasLicenseError)
            {
                base.OnFormClosing(e);
                return;
            }

            if( m_bExitingThroughMenu)
            {
                base.OnFormClosing(e);
                return;
            }

            if (AltoMessageBox.Show("Do you really want to exit Alto Studio?", this, AltoMessageBox.AltoMessageBoxButtons.YesNo, AltoMessageBox.AltoMessageBoxIcon.Question) == DialogResult.No)
            {
                e.Cancel = true;
                base.OnFormClosing(e);
                return;
            }

            base.OnFormClosing(e);
        }

        /// <summary>
        /// Bounds are saved only in the Normal state. For maximized or minimized windows, the
        /// rectangle captured in WndProc remains the last saved one. After that, settings and the
        /// MRU list are persisted and shared image caches and launcher settings are released or
        /// saved.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (WindowState == FormWindowState.Normal)
            {
                Globals.Settings.LastPosition = new Rectangle(Left, Top, Width, Height);
                Globals.Settings.HasLastPosition = true;
            }

            Globals.Settings.WasMinimized = (WindowState == FormWindowState.Minimized);
            Globals.Settings.WasMaximized = (WindowState == FormWindowState.Maximized);

            Globals.Settings.Write();
            // m_mruMenu is created in OnLoad, which runs before any normal close.
            m_mruMenu.SaveToRegistry();

            if (m_findFilesForm != null)
            {
                m_findFilesForm.Dispose();
            }
            
            VelteNexWaveformPanel.ReleaseAllCacheImages();
            VelteNexGridBackgroundManager.RelaseAllImages();
            LauncherPanel.SaveLauncherSettings();

            base.OnFormClosed(e);
        }

        /// <summary>
        /// Called from OnLoad after Globals.Settings.Read, because the splitter distance comes from
        /// the settings. The width of 4 set here replaces the designer value of 6. Once the
        /// SplitterMoved handler is attached, every later move is written back to the settings.
        /// </summary>
        private void SetupMainSplitterPanel()
        {
            m_mainSplitContainer.Paint += new PaintEventHandler(m_mainSplitContainer_Paint);
            m_mainSplitContainer.SplitterWidth = 4;
            m_mainSplitContainer.MouseUp += new MouseEventHandler(m_mainSplitContainer_MouseUp);
            m_mainSplitContainer.SizeChanged += new EventHandler(m_mainSplitContainer_SizeChanged);
            m_mainSplitContainer.SplitterMoved += new SplitterEventHandler(m_mainSplitContainer_SplitterMoved);
            m_mainSplitContainer.SplitterDistance = Globals.Settings.LastSplitterPosition;

        }

        // "Bool" project load Helper
        private bool ProjectLoadHelper(string projectName)
        {
            AltoProject project = new AltoProject();

            if (project.Read(projectName))
            {
                if (project.SourceProject.ProjectType == SourceProject.SourceProjectType.Sofdec2)
                {
                    AltoMessageBox.Show("Unsupported project type.", this, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);
                    return false;
                }

                // Must be assigned before UpdateAfterLoad, which reads Globals.Project throughout.
                Globals.Project = project;
                UpdateAfterLoad(projectName);
                m_reportsPanel.Enabled = false;
                return true;
            }
            else
            {
                AltoMessageBox.Show("Could not read the project file. Please make sure it exists and that you have access rights.", this, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                return false;
            }
        }

        /// <summary>
        /// Shared post-load step for startup, file loads, MRU, drag-and-drop and the tutorial.
        /// Reference paths are recomputed from the source project instead of trusting the saved
        /// file. The GUI is rebuilt, the project is marked unmodified, and the path is recorded in
        /// the MRU list.
        /// </summary>
        private void UpdateAfterLoad(string loadedProject)
        {
            Globals.Settings.LastProjectPath = loadedProject;
            Globals.Project.ReferencePaths = Globals.Project.SourceProject.GetReferencePaths();
            // This runs UpdateFileTree, which marks the project modified on success and sets
            // Globals.Project to null when the file scan is aborted or fails; the null check below
            // covers that second case.
            ResetGuiForNewAndLoad();

            if (Globals.Project != null)
            {
                // Cleared after the GUI reset, because UpdateFileTree sets Modified to true and
                // would otherwise make a freshly loaded project look edited.
                Globals.Project.Modified = false;
            }
            UpdateTitle();
            AddFileItemForMru(loadedProject);
            EnableFolderProjectEditStripMenuItem();
            controlPanel1.Refresh();
        }

        /// <summary>
        /// Builds the window title from the project state. With no project it is the fixed product
        /// title alone. A project whose Path is "" appends " - new project". A saved project
        /// appends " - " and its path, plus " (modified)" when Modified is set. A new, unsaved
        /// project never shows the modified marker.
        /// </summary>
        public void UpdateTitle()
        {
            string title = "Alto Studio 4.0";
            if (Globals.Project != null)
            {
                if (Globals.Project.Path == "")
                {
                    title += " - new project";
                }
                else
                {
                    title += (" - " + Globals.Project.Path);
                    if (Globals.Project.Modified)
                    {
                        title += " (modified)";
                    }
                }
            }
            this.Text = title;
        }

        /// <summary>
        /// Enables menu items for the current project and report kind. Without a project the
        /// Processing menu is disabled as a whole, so its sub-items keep whatever state they had
        /// before. With a project they are set per report kind. The later blocks can only disable
        /// or relabel items again.
        /// </summary>
        private void UpdateMenu()
        {
            bool bEnabled = (Globals.Project != null);

            saveProjectToolStripMenuItem.Enabled = bEnabled;
            saveProjectAsToolStripMenuItem.Enabled = bEnabled;            
            exportProjectToolStripMenuItem.Enabled = bEnabled;
            openSourceProjectToolStripMenuItem.Enabled = bEnabled;
            synchronizeWithSourceProjectToolStripMenuItem.Enabled = bEnabled;
            interactiveDialogueTesterToolStripMenuItem.Enabled = bEnabled;

            projectInformationtoolStripMenuItem.Enabled = bEnabled;
            findFilesToolStripMenuItem.Enabled = bEnabled;
            checkAlternatesToolStripMenuItem.Enabled = bEnabled;
            idGenerateToolStripMenuItem.Enabled = bEnabled;

            EnableFolderProjectEditStripMenuItem();

            processToolStripMenuItem.Enabled = bEnabled;
            if (processToolStripMenuItem.Enabled == true)
            {
                if (m_reportsPanel.Kind == AltoReportPanel.Kinds.Comparative)
                {
                    // In the comparative view, Conform and Publish need at least one language
                    // report. Single-language correction is always off in this view.
                    bool bIsReportsEmpty = (Globals.Project.AnalysisReport.LanguageReports.Count == 0) ? true : false;
                    oneLanguageCorrectionToolStripMenuItem.Enabled = false;
                    ConformToReferenceLanguageToolStripMenuItem.Enabled = (bIsReportsEmpty) ? false : true;
                    publishReportToolStripMenuItem.Enabled = (bIsReportsEmpty) ? false : true;
                }
                else if (m_reportsPanel.Kind == AltoReportPanel.Kinds.SingleLanguage)
                {
                    // In the single-language view, correction and publishing need at least one
                    // file report. Conform is always off in this view.
                    bool bIsReportsEmpty = (Globals.Project.SingleLanguageAnalysisReport.FileReports.Count == 0) ? true : false;
                    oneLanguageCorrectionToolStripMenuItem.Enabled = (bIsReportsEmpty) ? false : true;
                    ConformToReferenceLanguageToolStripMenuItem.Enabled = false;
                    publishReportToolStripMenuItem.Enabled = (bIsReportsEmpty) ? false : true;
                }
                else if (m_reportsPanel.Kind == AltoReportPanel.Kinds.None)
                {
                    oneLanguageCorrectionToolStripMenuItem.Enabled = false;
                    ConformToReferenceLanguageToolStripMenuItem.Enabled = false;
                    publishReportToolStripMenuItem.Enabled = false;
                }
            }

            // Every tool plug-in item is enabled here, whatever project state its plug-in
            // requires.
            foreach (var item in toolPluginsToolStripMenuItem.DropDownItems)
            {
                if (item is ToolStripMenuItem)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)item;
                    menuItem.Enabled = true;
                }
            }

            // Multiple Analysis
            if (Globals.Project != null)
            {
                // Multi-language analysis is disabled only when the project's sole language is the
                // reference language. With languages {"en"} and reference "en" it is off; with
                // {"en", "fr"} it is on.
                bool enableMultiAnalysis = !(Globals.Project.SourceProject.Languages.Count == 1
                && Globals.Project.SourceProject.Languages.First() == Globals.Project.SourceProject.ReferenceLanguage);
                multiLanguageAnalysisToolStripMenuItem.Enabled = enableMultiAnalysis;
            }

            // OpenSourceProject
            if (Globals.Project != null)
            {
                // Folder projects are opened in the file browser, while other source projects are
                // opened in their own tool; Process.Start in the click handler does either, so
                // only the label changes.
                if (Globals.Project.SourceProject.ProjectType == SourceProject.SourceProjectType.Folder)
                {
                    openSourceProjectToolStripMenuItem.Text = "Open in Explorer";
                }
                else
                {
                    openSourceProjectToolStripMenuItem.Text = "Edit Source Project in Tool";
                }
            }

            // A project with no reference files has nothing to analyse, so both analysis items are
            // turned off, overriding the choice made above.
            if (Globals.Project != null && Globals.Project.ReferencePaths.Count == 0)
            {
                multiLanguageAnalysisToolStripMenuItem.Enabled = false;
                oneLanguageAnalysisToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// Sets every command button state in layers, where later calls override earlier ones.
        /// First come the always-available buttons, then the mode pair, then everything that needs
        /// a project, then the report-kind rules, and finally the single-language and
        /// no-reference-file restrictions. For example, a project with one language, reference
        /// files and a single-language report with three entries ends with Analysis,
        /// CorrectionSingle and Publish on Normal, and Comparison and CorrectionMulti on Disabled.
        /// </summary>
        public void UpdateCommandButtons()
        {
            SetButtonState((int)MainGroups.Project, 0, (int)ProjectButton.NewProject, CommandButton.ButtonState.Normal);
            SetButtonState((int)MainGroups.Project, 0, (int)ProjectButton.LoadProject, CommandButton.ButtonState.Normal);
            SetButtonState((int)MainGroups.Info, 0, (int)InfoButton.Settings, CommandButton.ButtonState.Normal);
            SetButtonState((int)MainGroups.Info, 0, (int)InfoButton.Manual, CommandButton.ButtonState.Normal);
            SetButtonState((int)MainGroups.Info, 0, (int)InfoButton.About, CommandButton.ButtonState.Normal);

            if (Globals.Project != null)
            {
                if (m_viewMode == ViewMode.Waveforms)
                {
                    SetButtonState((int)MainGroups.Mode, 0, (int)ModeButton.Waveforms, CommandButton.ButtonState.On);
                }
                else
                {
                    SetButtonState((int)MainGroups.Mode, 0, (int)ModeButton.Waveforms, CommandButton.ButtonState.Normal);
                }

                if (m_viewMode == ViewMode.Reports)
                {
                    SetButtonState((int)MainGroups.Mode, 0, (int)ModeButton.Reports, CommandButton.ButtonState.On);
                }
                else
                {
                    SetButtonState((int)MainGroups.Mode, 0, (int)ModeButton.Reports, CommandButton.ButtonState.Normal);
                }
            }
            else
            {
                SetButtonState((int)MainGroups.Mode, 0, (int)ModeButton.Waveforms, CommandButton.ButtonState.Disabled);
                SetButtonState((int)MainGroups.Mode, 0, (int)ModeButton.Reports, CommandButton.ButtonState.Disabled);
            }

            // One shared state for all project-dependent buttons: Normal with a project, Disabled
            // without one.
            CommandButton.ButtonState tmp = CommandButton.ButtonState.Normal;
            if (Globals.Project == null)
            {
                tmp = CommandButton.ButtonState.Disabled;
            }
            SetButtonState((int)MainGroups.Project, 0, (int)ProjectButton.SaveProject, tmp);
            SetButtonState((int)MainGroups.Analysis, 0, (int)AnalysisButton.Analysis, tmp);
            SetButtonState((int)MainGroups.Analysis, 0, (int)AnalysisButton.Comparison, tmp);
            SetButtonState((int)MainGroups.Analysis, 0, (int)AnalysisButton.CorrectionSingle, tmp);
            SetButtonState((int)MainGroups.Analysis, 0, (int)AnalysisButton.CorrectionMulti, tmp);
            SetButtonState((int)MainGroups.Sync, 0, 0, tmp);

            // it's 'disable check' processing.
            if (m_reportsPanel.Kind == AltoReportPanel.Kinds.Comparative)
            {
                SetButtonState((int)MainGroups.Analysis, 0, (int)AnalysisButton.CorrectionSingle, CommandButton.ButtonState.Disabled);
                if (Globals.Project != null && Globals.Project.AnalysisReport.LanguageReports.Count != 0)
                {
                    SetButtonState((int)MainGroups.Analysis, 0, (int)AnalysisButton.CorrectionMulti, CommandButton.ButtonState.Normal);
                    SetButtonState((int)MainGroups.Publish, 0, 0, CommandButton.ButtonState.Normal);
                }
                else
                {
                    SetButtonState((int)MainGroups.Analysis, 0, (int)AnalysisButton.CorrectionMulti, CommandButton.ButtonState.Disabled);
                    SetButtonState((int)MainGroups.Publish, 0, 0, CommandButton.ButtonState.Disabled);
                }
            }
            else if (m_reportsPanel.Kind == AltoReportPanel.Kinds.SingleLanguage)
            {
                SetButtonState((int)MainGroups.Analysis, 0, (int)AnalysisButton.CorrectionMulti, CommandButton.ButtonState.Disabled);
                if (Globals.Project != null && Globals.Project.SingleLanguageAnalysisReport.FileReports.Count != 0)
                {
                    SetButtonState((int)MainGroups.Analysis, 0, (int)AnalysisButton.CorrectionSingle, CommandButton.ButtonState.Normal);
                    SetButtonState((int)MainGroups.Publish, 0, 0, CommandButton.ButtonState.Normal);
                }
                else
                {
                    SetButtonState((int)MainGroups.Analysis, 0, (int)AnalysisButton.CorrectionSingle, CommandButton.ButtonState.Disabled);
                    SetButtonState((int)MainGroups.Publish, 0, 0, CommandButton.ButtonState.Disabled);
                }
            }
            else
            {
                SetButtonState((int)MainGroups.Analysis, 0, (int)AnalysisButton.CorrectionSingle, CommandButton.ButtonState.Disabled);
                SetButtonState((int)MainGroups.Analysis, 0, (int)AnalysisButton.CorrectionMulti, CommandButton.ButtonState.Disabled);
                SetButtonState((int)MainGroups.Publish, 0, 0, CommandButton.ButtonState.Disabled);
            }

            // Set Disabled to comparative when Project is single language.
            if (Globals.Project != null && Globals.Project.SourceProject.Languages.Count == 1)
            {
                SetButtonState((int)MainGroups.Analysis, 0, (int)AnalysisButton.Comparison, CommandButton.ButtonState.Disabled);
            }

            // Without reference files neither analysis can run, so both analysis buttons are
            // disabled last, after every earlier rule.
            if (Globals.Project != null && Globals.Project.ReferencePaths.Count == 0)
            {
                SetButtonState((int)MainGroups.Analysis, 0, (int)AnalysisButton.Analysis, CommandButton.ButtonState.Disabled);
                SetButtonState((int)MainGroups.Analysis, 0, (int)AnalysisButton.Comparison, CommandButton.ButtonState.Disabled);
            }

            // Repaints once after all state changes; SetButtonState itself does not refresh.
            controlPanel1.Refresh();
        }

        /// <summary>
        /// Indexes group, subgroup and button directly, so an index outside the built panel throws.
        /// Callers pass the enum values that mirror the build order in controlPanel1_Load.
        /// </summary>
        private void SetButtonState(int group, int subGroup, int button, CommandButton.ButtonState state)
        {
            controlPanel1.Groups[group].SubGroups[subGroup].Buttons[button].State = state;
        }

        /// <summary>
        /// Updates the buttons of a given subgroup.
        /// </summary>
        /// <param name="buttonOn">Index of the button to activate.</param>
        private void UpdateSwitchButtons(int group, int subGroup, int buttonOn)
        {
            if (Globals.Project == null)
                return;

            CommandSubGroup cmdGroup = controlPanel1.Groups[group].SubGroups[subGroup];
            for (int i = 0; i < cmdGroup.Buttons.Count;++i)
            {
                if (buttonOn == i)
                    cmdGroup.Buttons[i].State = CommandButton.ButtonState.On;
                else
                    cmdGroup.Buttons[i].State = CommandButton.ButtonState.Normal;
            }
        }

        /// <summary>
        /// Updates the content of the file tree.
        /// </summary>
        private void UpdateFileTree()
        {
            // Fill the tree with the audio files.
            m_altoFileTree.Tree.BeginUpdate();
            m_altoFileTree.Tree.Nodes.Clear();

            AddFileParameters p = new AddFileParameters();
            p.FilesTreeView = m_altoFileTree.Tree;
            p.FilePaths = Globals.Project.ReferencePaths.ToArray();

            ProgressForm progress = new ProgressForm();
            progress.Text = "Adding files...";
            progress.Reports.Add("File");
            progress.DisplayTime = true;
            progress.WorkerObject = new AddFilesWorker(p);
            progress.ShowDialog(this);

            if (progress.Aborted || progress.Failed)
            {
                m_altoFileTree.Tree.Nodes.Clear();
                Globals.Project = null;
                m_altoFileTree.Tree.EndUpdate();
                m_altoFileTree.Visible = false;
                return;
            }

            // A successful scan marks the project modified. UpdateAfterLoad clears this again for
            // projects loaded from disk.
            Globals.Project.Modified = true;
            m_altoFileTree.Tree.EndUpdate();

            if (m_altoFileTree.Visible == false)
            {
                m_altoFileTree.Visible = true;
            }

            // Scroll bars are updated after EndUpdate, once the tree has its final size.
            m_altoFileTree.UpdateScrollBars();
        }

        /// <summary>
        /// Public entry point for code outside this class. It switches the toggle pair, shows the
        /// waveform view and repaints the panel in one call.
        /// </summary>
        public void SetWaveformsMode()
        {
            UpdateSwitchButtons((int)MainGroups.Mode, 0, (int)ModeButton.Waveforms);
            WaveformsMode();
            
            controlPanel1.Refresh();
        }

        /// <summary>
        /// Called with false when the tester opens and true when it closes. While the tester is
        /// open, the command panel and waveforms panel are disabled and the file tree switches to
        /// its tester mode, the inverse of the flag.
        /// </summary>
        private void UpdateWhenShowInteractiveDialogueTester(bool bEnabled)
        {
            controlPanel1.Enabled = bEnabled;
            m_waveformsPanel.Enabled = bEnabled;
            m_altoFileTree.ShowInteractiveDialogueTester = !bEnabled;
        }

        // Add Tool Plug-ins
        private void AddChildItemsTo_toolPluginsToolStripMenuItem()
        {
            foreach (IToolPlugIn tool in Globals.PlugInManager.Tools)
            {
                ToolStripMenuItem toolStripTool = new ToolStripMenuItem(tool.Name + "...");
                toolStripTool.Enabled = !tool.RequiresProject;

                toolStripTool.Click += (sender, e) =>
                {
                    ToolStripMenuItem toolMenu = sender as ToolStripMenuItem;
                    if (toolMenu != null)
                    {
                        ShowToolPlugInForm(toolMenu.Text);
                    }
                };

                toolPluginsToolStripMenuItem.DropDownItems.Add(toolStripTool);
            }
        }

        /// <summary>
        /// Finds the plug-in by label and shows its settings form. Only when that form returns OK
        /// is the plug-in executed, against a freshly initialised AltoServer. Of the two out
        /// values, only dialogueModified is acted on, by suggesting a new analysis;
        /// useInteractiveDialogue is ignored.
        /// </summary>
        private void ShowToolPlugInForm(string toolPlugInName)
        {
            // Select Tool Plug-in
            IToolPlugIn tool = null;

            foreach (var iter in Globals.PlugInManager.Tools)
            {
                if (iter.Name + "..." == toolPlugInName)
                {
                    tool = iter;
                    break;
                }
            }

            if (tool != null)
            {
                using (ToolPlugInForm form = new ToolPlugInForm(tool))
                {
                    if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        AltoServer server = new AltoServer();
                        server.Initialize();

                        bool useInteractiveDialogue = false;
                        bool dialogueModified = false;
                        tool.Execute(server.Commands, PlugInProgressCallback, out useInteractiveDialogue, out dialogueModified);
                        if (dialogueModified)
                        {
                            AltoMessageBox.Show("The dialogue files of the project may have been modified.\n" +
                                "It is recommended to run the analysis again.", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Information);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ignores the reported task and percentage and returns true for every call.
        /// </summary>
        private bool PlugInProgressCallback(string task, float globalPercentage)
        {
            return true;
        }


        // Event handler

        private void controlPanel1_CommandTriggered(object sender, ControlPanel.CommandEventArgs e)
        {
            switch (e.Group)
            {
                case (int)MainGroups.Project:
                    switch (e.Button)
                    {
                        case (int)ProjectButton.NewProject:
                            NewProject();
                            break;

                        case (int)ProjectButton.LoadProject:
                            LoadProject();
                            break;

                        case (int)ProjectButton.SaveProject:
                            SaveProject(Globals.Project.Path);
                            break;
                    }

                    break;
                case (int)MainGroups.Sync:
                    switch (e.Button)
                    {
                        case (int)SyncButton.Synchronize:
                            Synchronize();
                            break;
                    }

                    break;

                case (int)MainGroups.Analysis:
                    switch (e.Button)
                    {
                        // The Analysis button runs the single-language analysis, which brings up
                        // its own settings dialog. The Comparison button first shows the
                        // comparative settings and launches the analysis only on OK.
                        case (int)AnalysisButton.Analysis:
                            AnalysisSingleLanguage();
                            break;

                        case (int)AnalysisButton.Comparison:
                            if (DisplayAnalysisSettings(true) == System.Windows.Forms.DialogResult.OK)
                            {
                                LaunchAnalysis();
                            }
                            break;

                        case (int)AnalysisButton.CorrectionSingle:
                            if (DisplaySingleLanguageCorrectionSettings(true) == System.Windows.Forms.DialogResult.OK)
                            {
                                LaunchSingleLanguageCorrection();
                            }
                            break;

                        case (int)AnalysisButton.CorrectionMulti:
                            if (DisplayMultiLanguageCorrectionSettings(true) == System.Windows.Forms.DialogResult.OK)
                            {
                                LaunchMultiLanguageCorrection();
                            }
                            break;
                    }
                    break;

                case (int)MainGroups.Mode:
                    switch (e.Button)
                    {
                        // Both mode cases switch the toggle pair first, then the panels;
                        // WaveformsMode and ReportsMode do not touch the buttons.
                        case (int)ModeButton.Waveforms:
                            UpdateSwitchButtons((int)MainGroups.Mode, 0, (int)ModeButton.Waveforms);
                            WaveformsMode();
                            break;
                        
                        case (int)ModeButton.Reports:
                            UpdateSwitchButtons((int)MainGroups.Mode, 0, (int)ModeButton.Reports);
                            ReportsMode();
                            break;
                    }
                    break;

                case (int)MainGroups.Publish:
                    switch (e.Button)
                    {
                        case (int)PublishButton.Publish:
                            PublishReport();
                            break;
                    }
                    break;

                case (int)MainGroups.Info:
                    switch (e.Button)
                    {
                        case (int)InfoButton.About:
                            DisplayAboutBox();
                            break;

                        case (int)InfoButton.Manual:
                            DisplayManual();
                            break;

                        case (int)InfoButton.Settings:
                            DisplayProgramSettings();
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Each mouse-up while no project is loaded puts the Sync button back to Disabled and
        /// repaints the panel.
        /// </summary>
        private void controlPanel1_MouseUp(object sender, MouseEventArgs e)
        {
            if (Globals.Project == null)
            {
                this.SetButtonState((int)MainGroups.Sync, 0, (int)SyncButton.Synchronize, CommandButton.ButtonState.Disabled);
                controlPanel1.Refresh();
            }
        }
        
        // Project

        private void NewProject()
        {
            if (IsCancelByWarningForProjectWithoutSaving()) return;
            
            using (NewProjectForm form = new NewProjectForm())
            {
                // The tester is closed before the type picker appears, even if the user then
                // cancels.
                CheckInteractiveDialogueTesterClosing();     // Close IDT
                form.ShowInTaskbar = false;

                if (form.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    bool bCancel = false;
                    SourceProject sourceProject = null;
                    string specificPath = String.Empty;
                    Dictionary<string, Dictionary<string, FileExtraData>> dicFileExtraData = null;
                    switch (form.SelectedProjectType)
                    {
                        case ProjectType.Local:
                            ShowProjectSettingsForm(typeof(FolderProjectSettingForm), out bCancel, out specificPath, out sourceProject);
                            break;

                        case ProjectType.ADX2:
                            ShowProjectSettingsForm(typeof(ADX2ProjectSettingForm), out bCancel, out specificPath, out sourceProject);
                            break;

                        case ProjectType.Excel:
                            ShowExcelProjectSettingsForm(out bCancel, out specificPath, out sourceProject, out dicFileExtraData);
                            break;

                        case ProjectType.FMOD:
                            ShowProjectSettingsForm(typeof(FMOD2ProjectSettingForm), out bCancel, out specificPath, out sourceProject);
                            break;

                        case ProjectType.FMODStudio:
                            ShowProjectSettingsForm(typeof(FMODStudioProjectSettingForm), out bCancel, out specificPath, out sourceProject);
                            break;

                        case ProjectType.Wwise:
                            ShowProjectSettingsForm(typeof(WwiseProjectSettingForm), out bCancel, out specificPath, out sourceProject);
                            break;

                        case ProjectType.Fabric:
                            ShowProjectSettingsForm(typeof(FabricProjectSettingForm), out bCancel, out specificPath, out sourceProject);
                            break;

                        case ProjectType.Plugin:
                            ShowPluginProjectSettingsForm(form.SelectedImporter, out bCancel, out specificPath, out sourceProject);
                            break;

                        case ProjectType.SingleLanguage:
                            ShowProjectSettingsForm(typeof(SingleLanguageProjectSettingForm), out bCancel, out specificPath, out sourceProject);
                            break;
                    }

                    // The early return skips EnableFolderProjectEditStripMenuItem, which is fine
                    // because the project has not changed.
                    if (bCancel)
                    {
                        return;
                    }

                    SetUpProject(sourceProject, dicFileExtraData);
                }
            }

            EnableFolderProjectEditStripMenuItem();
        }

        /// <summary>
        /// Asks about unsaved changes, then shows an open dialog for ".alto" files that starts in
        /// the last project folder or the configured projects folder. The tester is closed only
        /// after a file is chosen. A failed load shows its own message inside ProjectLoadHelper and
        /// keeps the old project.
        /// </summary>
        private void LoadProject()
        {
            if (Globals.Project != null && Globals.Project.Modified)
            {
                if (AltoMessageBox.Show("The current project has been modified but not saved yet. " +
                    "Are you sure you want to proceed?", AltoMessageBox.AltoMessageBoxButtons.OKCancel, AltoMessageBox.AltoMessageBoxIcon.Question)
                    == System.Windows.Forms.DialogResult.Cancel)
                    return;
            }

            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Alto project files (*.alto)|*.alto";
            dialog.FilterIndex = 0;
            dialog.Title = "Load Alto project";
            dialog.CheckFileExists = true;
            if (m_lastProjectFolder != String.Empty)
            {
                dialog.InitialDirectory = m_lastProjectFolder;
            }
            else
            {
                dialog.InitialDirectory = Globals.Settings.AltoProjectsPath;
            }

            if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                CheckInteractiveDialogueTesterClosing();     // Close IDT
                m_lastProjectFolder = Path.GetDirectoryName(dialog.FileName);
                ProjectLoadHelper(dialog.FileName);
            }
        }

        /// <summary>
        /// A name of "" means the project has no file yet, so a save dialog asks for one;
        /// cancelling it returns without saving. Path, LastProjectPath and Modified change only if
        /// Write returns true. A failed write shows nothing here.
        /// </summary>
        private void SaveProject(string projectName)
        {
            // ask for the project file name if the project doesn't already exists
            if (projectName == "")
            {
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.Filter = "Alto project files (*.alto)|*.alto";
                dialog.FilterIndex = 0;
                dialog.Title = "Save Alto project";
                dialog.CheckFileExists = false;
                if (m_lastProjectFolder != String.Empty)
                {
                    dialog.InitialDirectory = m_lastProjectFolder;
                }
                else
                {
                    dialog.InitialDirectory = Globals.Settings.AltoProjectsPath;
                }

                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    m_lastProjectFolder = Path.GetDirectoryName(dialog.FileName);
                    projectName = dialog.FileName;

                    // The chosen file goes into the MRU list before the write below is attempted.
                    AddFileItemForMru(dialog.FileName);
                }
                else
                {
                    return;
                }
            }

            if (Globals.Project.Write(projectName))
            {
                Globals.Settings.LastProjectPath = projectName;
                Globals.Project.Path = projectName;
                Globals.Project.Modified = false;
                UpdateTitle();
            }
        }

        /// <summary>
        /// Updates the file tree with the files from the reference language folder.
        /// </summary>
        private void Synchronize()
        {
            if (Globals.Project == null)
                return;

            if (File.Exists(Globals.Project.SourceProject.ProjectPath) || Directory.Exists(Globals.Project.SourceProject.ProjectPath))
            {
                Globals.Project.ReferencePaths = Globals.Project.SourceProject.GetReferencePaths();
            }
            else
            {
                AltoMessageBox.Show("Impossible to synchonize. The project has been moved or deleted.", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);
                return;
            }

            UpdateFileTree();

            // UpdateFileTree may have dropped the project, so each later step re-checks
            // Globals.Project.
            if (Globals.Project != null)
            {
                Globals.Project.AnalysisReport = new AnalysisReport();
                Globals.Project.SingleLanguageAnalysisReport = new SingleLanguageAnalysisReport();
            }
            // Go back to Waveforms view
            UpdateSwitchButtons((int)MainGroups.Mode, 0, (int)ModeButton.Waveforms);
            WaveformsMode();

            // The confirmation is shown only when the source still has reference files; an empty
            // result stays silent.
            if (Globals.Project != null && Globals.Project.ReferencePaths.Count != 0)
            {
                AltoMessageBox.Show("The project has been synchronized with the data in:" + Environment.NewLine + Globals.Project.SourceProject.ProjectPath, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Information);
            }

            // Synchronize InteractiveDialogue
            if (Globals.Project != null)
            {
                Globals.Project.InteractiveDialogue.Synchronize(Globals.Project.ReferencePaths);
            }

            m_reportsPanel.ClearReports();
            m_reportsPanel.Enabled = false;
            UpdateCommandButtons();
            UpdateMenu();
            UpdateTitle();
        }
        
        /// <summary>
        /// Remove files with conditions.
        /// </summary>
        private void RemoveFiles()
        {
            FilesRemoverForm dialog = new FilesRemoverForm();
            if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                FilesRemoverWorker worder = new FilesRemoverWorker(dialog.Settings);

                ProgressForm progress = new ProgressForm();
                progress.Text = "Checking files...";
                progress.Reports.Add("File");
                progress.DisplayTime = true;
                progress.WorkerObject = worder;
                progress.ShowDialog(this);

                if (progress.Aborted || progress.Failed)
                {
                    AltoMessageBox.Show("The operation has been aborted.\nHowever, some files may already have been removed.", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);
                    return;
                }

                AltoMessageBox.Show(worder.NumFilesRemoved.ToString() + " files have been removed from the folder.", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Information);

                if (dialog.Settings.RequiresResync)
                {
                    AltoMessageBox.Show("As some of the files checked were part of the curent project, it will now be re-synchronized.", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Information);
                    Synchronize();
                }
            }
        }

        /// <summary>
        /// Displays the analysis settings form and stores the new settings if the OK button was pressed.
        /// </summary>
        private DialogResult DisplayAnalysisSettings(bool fromCommandPanel)
        {
            if (Globals.Project == null)
                return System.Windows.Forms.DialogResult.Cancel;

            DialogResult result = System.Windows.Forms.DialogResult.Cancel;

            // Get the analysis settings
            using (AnalysisSettingsForm dialog = new AnalysisSettingsForm())
            {
                dialog.ShowInTaskbar = false;

                // Set 'Analysis' to the title
                if (fromCommandPanel)
                {
                    // Called only from the command panel and menu paths, which pass true;
                    // SetAnalysisButton changes how the dialog presents its confirm button.
                    dialog.SetAnalysisButton();
                }

                if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    Globals.Project.ComparativeAnalysisSettings = dialog.GetNewAnalysisSettings();
                    Globals.Project.Modified = true;
                    UpdateTitle();
                }
                result = dialog.DialogResult;
            }
            return result;
        }

        /// <summary>
        /// Runs the comparative analysis. A clone of the current report is kept, the live report is
        /// cleared and filled by AnalysisWorker, and the clone is put back on abort or failure, so
        /// a cancelled run leaves the previous results in place. Each language's file reports are
        /// then reordered by file name and the reports view is brought up.
        /// </summary>
        private void LaunchAnalysis()
        {
            if (Globals.Project == null)
                return;

            // Create original analysisReport
            AnalysisReport originalReport = Globals.Project.AnalysisReport.Clone();

            // Cancellation token to end the multitasking loop.
            var cancellationTokenSource = new CancellationTokenSource();

            // Options for multitasking (cancellation and number of tasks to run concurrently)
            var options = new ParallelOptions();
            options.CancellationToken = cancellationTokenSource.Token;
            // One concurrent task per logical processor; on an 8-thread machine up to eight files
            // are analysed at once.
            options.MaxDegreeOfParallelism = Environment.ProcessorCount;

            AnalysisParameters parameters = new AnalysisParameters();
            parameters.ParallelOptions = options;

            // Initialize runs before the worker starts, on the same object the worker writes into.
            // The clone taken above is the only copy of the old results.
            Globals.Project.AnalysisReport.Initialize();
            parameters.Report = Globals.Project.AnalysisReport;

            using (ProgressForm progress = new ProgressForm())
            {
                progress.CancellationTokenSource = cancellationTokenSource;

                progress.Text = "Analyzing and comparing files...";
                progress.Reports.Add("File");
                progress.DisplayTime = true;
                progress.WorkerObject = new AnalysisWorker(parameters);
                progress.ShowDialog(this);

                // Disposed as soon as the modal dialog returns, when no worker can still be using
                // the token.
                cancellationTokenSource.Dispose();
                if (progress.Aborted || progress.Failed)
                {
                    Globals.Project.AnalysisReport = originalReport;
                    return;
                }
            }

            // Sorts by filename
            foreach (LanguageReport content in Globals.Project.AnalysisReport.LanguageReports.Values)
            {
                List<KeyValuePair<string, FileReport>> tmpList = content.FileReports.ToList();

                tmpList.Sort(delegate (KeyValuePair<string, FileReport> p1, KeyValuePair<string, FileReport> p2)
                {
                    return p1.Key.CompareTo(p2.Key);
                });

                Dictionary<string, FileReport> dic = new Dictionary<string, FileReport>();
                foreach (KeyValuePair<string, FileReport> pair in tmpList)
                {
                    dic.Add(pair.Key, pair.Value);
                }
                content.FileReports = dic;
            }

            // Display the reports
            m_reportsPanel.Enabled = true;
            // The kind must be set before UpdateMenu and UpdateCommandButtons below, which choose
            // what to enable from it.
            m_reportsPanel.Kind = AltoReportPanel.Kinds.Comparative;

            if (m_viewMode != ViewMode.Reports)
            {
                UpdateSwitchButtons((int)MainGroups.Mode, 0, (int)ModeButton.Reports);
                ReportsMode();
                m_reportsPanel.RefreshReports();
                m_reportsPanel.ShowReport();
            }
            else
            {
                // in case new files were introduced in the project, we need to update both the report panel and the Waveform's report panel
                m_reportsPanel.RefreshReports();
                m_reportsPanel.ShowReport();
            }

            UpdateMenu();
            UpdateCommandButtons();
            this.Refresh();
        }

        /// <summary>
        /// Activates only the controls for the Waveforms mode.
        /// </summary>
        private void WaveformsMode()
        {
            m_viewMode = ViewMode.Waveforms;


            if (m_altoFileTree.Tree.SelectedNode != null && m_altoFileTree.Tree.SelectedNode.ImageIndex == (int)FileTreeIcon.AudioFile)
            {
                m_waveformsPanel.Visible = true;
            }
            else
            {
                m_waveformsPanel.Visible = false;
            }

            m_reportsPanel.Visible = false;

            if (Globals.Project != null && Globals.Project.SourceProject.Languages.Count == 1)
            {
                m_waveformsPanel.AudioAsset2.Visible = false;
            }
            else
            {
                m_waveformsPanel.AudioAsset2.Visible = true;
            }
        }


        /// <summary>
        /// Activates only the controls for the Reports mode.
        /// </summary>
        private void ReportsMode()
        {
            m_viewMode = ViewMode.Reports;
            m_waveformsPanel.Visible = false;

            m_reportsPanel.Visible = true;
        }

        /// <summary>
        /// Publishes the analysis report of the current project.
        /// </summary>
        private void PublishReport()
        {
            if (Globals.Project == null)
                return;

            Refresh();
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Excel Workbook (*.xlsx)|*.xlsx|HTML pages (*.html)|*.html|PDF document (*.pdf)|*.pdf|XML file (*.xml)|*.xml";
            dialog.FilterIndex = 0;
            dialog.Title = "Publish Alto report";
            dialog.CheckFileExists = false;
            if (m_lastReportFolder != String.Empty)
            {
                dialog.InitialDirectory = m_lastReportFolder;
            }
            else
            {
                dialog.InitialDirectory = Globals.Settings.AltoReportPath;
            }

            if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                // Warning message for PDF and CJK characters
                if (dialog.FilterIndex == 3 && PublishingUtils.CheckIncludedCJKCharacters())
                {
                    AltoMessageBox.Show("This project contains file names with Chinese, Japanese or Korean characters." +
                                        "\nThe PDF exporter does not support such characters." +
                                        "\nPlease export your report in HTML, Excel, or XML format",
                                        AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);
                }

                using (ProgressForm progress = new ProgressForm())
                {

                    progress.DisplayTime = true;
                    progress.Reports.Add("Task");


                    // save the last report folder here.
                    m_lastReportFolder = Path.GetDirectoryName(dialog.FileName);


                    switch (dialog.FilterIndex)
                    {
                        case 1: // Excel 
                            {
                                // The try covers both creating the exporter and running it, so any
                                // exception from either ends with the same message. ReleaseExcel
                                // is reached only when the export dialog returns normally.
                                try
                                {
                                    ExcelExporter excelexporter = new ExcelExporter();

                                    progress.Text = "Publishing Excel file...";
                                    progress.WorkerObject = new PublishingWorker(excelexporter, dialog.FileName, m_reportsPanel.Kind, m_reportsPanel.CheckedReportTabList);
                                    progress.ShowDialog(this);

                                    excelexporter.ReleaseExcel();
                                }
                                catch
                                {
                                    AltoMessageBox.Show("Unable to export. Make sure that Excel is installed on this machine.", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                                    return;
                                }
                            }
                            break;

                        case 2: // HTML 
                            {
                                HTMLExporter exporter = new HTMLExporter();
                                progress.Text = "Publishing HTML file...";
                                progress.WorkerObject = new PublishingWorker(exporter, dialog.FileName, m_reportsPanel.Kind, m_reportsPanel.CheckedReportTabList);
                                progress.ShowDialog(this);
                            }
                            break;

                        case 3: // PDF
                            {
                                PDFExporter pdfexporter = new PDFExporter();

                                progress.Text = "Publishing PDF file...";
                                progress.WorkerObject = new PublishingWorker(pdfexporter, dialog.FileName, m_reportsPanel.Kind, m_reportsPanel.CheckedReportTabList);
                                progress.ShowDialog(this);
                            }
                            break;

                        case 4: // XML
                            {
                                if (m_reportsPanel.Kind == AltoReportPanel.Kinds.Comparative)
                                {
                                    Globals.Project.AnalysisReport.Write(dialog.FileName);
                                }
                                else if (m_reportsPanel.Kind == AltoReportPanel.Kinds.SingleLanguage)
                                {
                                    Globals.Project.SingleLanguageAnalysisReport.Write(dialog.FileName);
                                }
                            }
                            break;
                    }

                }
            }
        }

        /// <summary>
        /// Displayes the program settings form.
        /// </summary>
        private void DisplayProgramSettings()
        {
            using (ProgramSettingForm form = new ProgramSettingForm())
            {
                form.ShowInTaskbar = false;

                if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Globals.Settings.AltoProjectsPath = form.AltoProjectsPath;
                    Globals.Settings.AltoReportPath = form.AltoReportsPath;
                    Globals.Settings.ReloadLastProject = form.OpenLastProjectAtStartup;
                    Globals.Settings.ADX2ProjectsPath = form.ADX2ProjectsFolderPath;
                    Globals.Settings.FMODProjectsPath = form.FMODProjectsFolderPath;
                    Globals.Settings.WwiseProjectsPath = form.WwiseProjectsFolderPath;
                    Globals.Settings.FabricXMLsPath = form.FabricXMLsFolderPath;
                    Globals.Settings.UnityProjectsPath = form.UnityProjectsFolderPath;
                    Globals.Settings.SoundEditorPath = form.SoundEditorPath;
                    Globals.Settings.AudioBotPath = form.AudioBotPath;
                    Globals.Settings.AudioFiles = form.AudioFiles;
                    Globals.Settings.BypassLauncher = form.BypassProjectLuancher;
                    Globals.Settings.FaceFXActors = form.FaceFXActorsFolderPath;
                }
            }
        }

        /// <summary>
        /// Displays the Alto manual.
        /// </summary>
        private void DisplayManual()
        {
            if (System.Globalization.CultureInfo.CurrentCulture.Name == "ja-JP")
            {
                DisplayDocument("Alto Studio Documentation (JP).pdf");
            }
            else
            {
                 DisplayDocument("Alto Studio Documentation.pdf");
            }
        }

        private void altoIntegrationNotesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DisplayDocument("Alto Studio Integration Notes.pdf");
        }

        private void altoReleaseNotesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DisplayDocument("Alto Studio Release Notes.pdf");
        }

        private void velteNexDocumentationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (System.Globalization.CultureInfo.CurrentCulture.Name == "ja-JP")
            {
                DisplayDocument("VelteNex Documentation (JP).pdf");
            }
            else
            {
                DisplayDocument("VelteNex Documentation.pdf");
            }
        }

        private void eulaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (System.Globalization.CultureInfo.CurrentCulture.Name == "ja-JP")
            {
                DisplayDocument("Alto Studio EULA (JP).pdf");
            }
            else
            {
                DisplayDocument("Alto Studio EULA.pdf");
            }
        }

        private void tutorialProjectInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DisplayDocument("Alto Studio Tutorial Project Information.pdf");
        }

        private void altoStripMenuItem_Click(object sender, EventArgs e)
        {
            DisplayDocument("Alto Studio FAQ.pdf");
        }

        /// <summary>
        /// Displayes a document located in the same folder than the .exe with its associated PDF reader.
        /// </summary>
        /// <param name="document">The document name.</param>
        private void DisplayDocument(string document)
        {
            string path = Path.Combine(m_exeFolder, document);
            try
            {
                // Mono does not hand a document to its viewer, so there it goes to xdg-open.
                if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                    System.Diagnostics.Process.Start("xdg-open", "\"" + path + "\"");
                else
                    System.Diagnostics.Process.Start(path);
            }
            catch
            {
                AltoMessageBox.Show("Please make sure that a PDF reader is installed on your machine.", this, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Displays the Alto About box.
        /// </summary>
        private void DisplayAboutBox()
        {
            AboutForm form = new AboutForm();
            form.ShowDialog();
        }

        /// <summary>
        /// Displays the multi-language correction settings form.
        /// </summary>
        private DialogResult DisplayMultiLanguageCorrectionSettings(bool fromCommandPanel)
        {
            DialogResult result = System.Windows.Forms.DialogResult.Cancel;

            // These operation are for only the command panel button is being pressed.
            if (fromCommandPanel && CheckErrorFilesExist() == false)
            {
                AltoMessageBox.Show("There is no error to correct.", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);
                return result;
            }

            using (CorrectionSettingsForm dialog = new CorrectionSettingsForm())
            {
                if (fromCommandPanel) { dialog.SetCorrectionButton(); }

                result = dialog.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    Globals.Project.Modified = true;
                    UpdateTitle();
                }
            }
            return result;
        }


        /// <summary>
        /// Launches the correction process.
        /// </summary>
        private void LaunchMultiLanguageCorrection()
        {
            CorrectionParameters parameters = new CorrectionParameters();
            parameters.CorrectionSettings = Globals.Project.CorrectionSettings;
            parameters.AnalysisSettings = Globals.Project.ComparativeAnalysisSettings;
            parameters.Report = Globals.Project.AnalysisReport;

            ProgressForm progress = new ProgressForm();
            progress.Text = "Correcting files...";
            progress.Reports.Add("File");
            progress.DisplayTime = true;
            progress.WorkerObject = new CorrectionWorker(parameters);
            progress.ShowDialog(this);

            if (progress.Aborted || progress.Failed)
            {
                AltoMessageBox.Show("The processing operation has been aborted. The files have been set back to their initial state.", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);
                return;
            }

            if (parameters.UnauthorizedAccessFiles.Count > 0)
            {
                using (var unauthorizedAccessFilesDisplayForm = new UnauthorizedAccessFilesDisplayForm(parameters.UnauthorizedAccessFiles.Keys.ToArray()))
                {
                    unauthorizedAccessFilesDisplayForm.ShowDialog();
                }
            }

            AltoMessageBox.Show("The correction has been completed." + Environment.NewLine + Environment.NewLine + 
                "The analysis reports do not reflect the current state of these files." + Environment.NewLine + 
                "Please run an analysis again if you want to see the changes.", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);
        }

        /// <summary>
        /// Checks if there is at least a reference that allows some correction.
        /// </summary>
        private bool CheckErrorFilesExist()
        {
            AnalysisSettings settings = Globals.Project.ComparativeAnalysisSettings;

            // Reference paths are fetched fresh from the source project rather than taken from
            // Globals.Project.ReferencePaths.
            List<string> referenceFilePaths = Globals.Project.SourceProject.GetReferencePaths();

            foreach (string referenceFilePath in referenceFilePaths)
            {
                foreach (string language in Globals.Project.ComparativeAnalysisSettings.Languages)
                {
                    if (language == Globals.Project.SourceProject.ReferenceLanguage)
                        continue;

                    string localizedFilePath = Globals.Project.SourceProject.GetLocalizedPath(referenceFilePath, language);

                    // This test is required for this analysis requimrent project in which files will be added in the future.
                    if (Globals.Project.AnalysisReport.LanguageReports.ContainsKey(language) &&
                        Globals.Project.AnalysisReport.LanguageReports[language].FileReports.ContainsKey(localizedFilePath))
                    {
                        LocalizedFileReport fileReport = (LocalizedFileReport)Globals.Project.AnalysisReport.LanguageReports[language].FileReports[localizedFilePath];

                        if (settings.Files.CheckMissingFiles && fileReport.Missing)
                            return true;

                        if (settings.Format.CheckBitDepth && fileReport.WrongBitDepth)
                            return true;

                        if (settings.Format.CheckChannels && fileReport.WrongChannels)
                            return true;

                        if (settings.Format.CheckFileType && fileReport.WrongFileType)
                            return true;

                        if (settings.Format.CheckSampleRate && fileReport.WrongSampleRate)
                            return true;

                        if (settings.Level.CheckLKFS && fileReport.BadLevelAverage)
                            return true;

                        if (settings.Level.CheckLRA && fileReport.BadLevelRange)
                            return true;

                        if (settings.Level.CheckPeak && fileReport.BadLevelPeak)
                            return true;

                        if (settings.Spectral.CheckCentroid && fileReport.BadCentroid)
                            return true;

                        if (settings.Timing.CheckDuration && fileReport.BadDuration)
                            return true;

                        if (settings.Timing.CheckPaddingIn && fileReport.BadPaddingInDuration)
                            return true;

                        if (settings.Timing.CheckPaddingOut && fileReport.BadPaddingOutDuration)
                            return true;
                    }
                }
            }

            return false;
        }

        private void quickCheckStripMenuItem_Click(object sender, EventArgs e)
        {
            using (QuickCheckForm quickCheck = new QuickCheckForm())
            {
                quickCheck.ShowDialog(this);
            }
        }

        // Single Language Analysis
        private void AnalysisSingleLanguage()
        {
            using (LanguageAnalysisSettingsForm dialog = new LanguageAnalysisSettingsForm())
            {
                dialog.ShowInTaskbar = false;
                dialog.SetAnalysisSettings(Globals.Project.SingleLanguageAnalysisSettings);

                dialog.SetAnalysisButton();

                DialogResult result = System.Windows.Forms.DialogResult.Cancel;
                result = dialog.ShowDialog(this);

                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    Globals.Project.SingleLanguageAnalysisSettings = dialog.GetNewAnalysisSettings();
                    Globals.Project.Modified = true;
                    UpdateTitle();
                }
                else
                {
                    return;
                }

                // RunAnalysis writes into Globals.Project.SingleLanguageAnalysisReport, which is
                // reordered right after.
                dialog.RunAnalysis();

                // Add pair by sorting file name.
                List<string> sortedKeysList = Globals.Project.SingleLanguageAnalysisReport.FileReports.Keys.ToList();
                // List.Sort with the default string comparer, which is culture-sensitive, so the
                // order matches the comparative report's CompareTo ordering.
                sortedKeysList.Sort();

                Dictionary<string, FileReport> afterDic = new Dictionary<string, FileReport>();
                foreach (var item in sortedKeysList)
                {
                    afterDic.Add(item, Globals.Project.SingleLanguageAnalysisReport.FileReports[item]);
                }

                Globals.Project.SingleLanguageAnalysisReport.FileReports = afterDic;

                // Display the reports
                m_reportsPanel.Enabled = true;
                m_reportsPanel.Kind = AltoReportPanel.Kinds.SingleLanguage;

                if (m_viewMode != ViewMode.Reports)
                {
                    UpdateSwitchButtons((int)MainGroups.Mode, 0, (int)ModeButton.Reports);
                    ReportsMode();
                }

                m_reportsPanel.RefreshReports();
                m_reportsPanel.ShowReport();
                UpdateMenu();
                UpdateCommandButtons();
                Refresh();
            }
        }
        /// <summary>
        /// Displays the language correction settings form.
        /// </summary>
        private DialogResult DisplaySingleLanguageCorrectionSettings(bool fromCommandPanel)
        {
            DialogResult result = System.Windows.Forms.DialogResult.Cancel;

            using (LanguageCorrectionSettingsForm dialog = new LanguageCorrectionSettingsForm())
            {
                if (fromCommandPanel) { dialog.SetCorrectionButton(); }

                result = dialog.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    Globals.Project.Modified = true;
                    UpdateTitle();
                }
            }
            return result;
        }
        /// <summary>
        /// Uses the single-language analysis settings, report and correction settings. Its abort,
        /// unauthorized-access and completion handling mirror LaunchMultiLanguageCorrection, except
        /// that the progress form is disposed here through using.
        /// </summary>
        private void LaunchSingleLanguageCorrection()
        {
            LanguageCorrectionParameters parameters = new LanguageCorrectionParameters();
            parameters.AnalysisSettings = Globals.Project.SingleLanguageAnalysisSettings;
            parameters.Report = Globals.Project.SingleLanguageAnalysisReport;
            parameters.CorrectionSettings = Globals.Project.SingleLanguageCorrectionSettings;

            using (ProgressForm progress = new ProgressForm())
            {
                progress.Text = "Correcting files...";
                progress.Reports.Add("File");
                progress.DisplayTime = true;
                progress.WorkerObject = new LanguageCorrectionWorker(parameters);
                progress.ShowDialog(this);

                if (progress.Aborted || progress.Failed)
                {
                    AltoMessageBox.Show("The processing operation has been aborted. The files have been set back to their initial state.", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);
                    return;
                }
            }

            if (parameters.UnauthorizedAccessFiles.Count > 0)
            {
                using (var unauthorizedAccessFilesDisplayForm = new UnauthorizedAccessFilesDisplayForm(parameters.UnauthorizedAccessFiles.Keys.ToArray()))
                {
                    unauthorizedAccessFilesDisplayForm.ShowDialog();
                }
            }

            AltoMessageBox.Show("The correction has been completed." + Environment.NewLine + Environment.NewLine + 
                "The analysis reports do not reflect the current state of these files." + Environment.NewLine + 
                "Please run an analysis again if you want to see the changes.", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);
        }

        // Project Menu process
        private void newProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NewProject();
        }

        private void openProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadProject();
        }

        private void saveProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveProject(Globals.Project.Path);
        }

        private void saveProjectAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // An empty name forces SaveProject to ask for a new file even when the project already
            // has a path.
            SaveProject("");
        }

        /// <summary>
        /// Two steps. The first dialog picks the export type and, for plug-ins, the exporter. A
        /// settings form chosen by type then configures the export. A plug-in settings form exports
        /// by itself right away and reports failure with a message. The other forms return a
        /// ProjectExporter, which is run under a progress dialog with the form's task text.
        /// </summary>
        private void exportProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Get Export Type
            ExportProjectType exportType = ExportProjectType.None;
            IExporterPlugIn plugin = null;

            using (var dialog = new ExportProjectForm())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    exportType = dialog.SelectedExportProjectType;
                    plugin = dialog.SelectedExporter;
                }
                else
                {
                    return;
                }
            }
        
            if (exportType == ExportProjectType.None)
            {
                return;
            }

            // Export Project Settings.
            ProjectExporter projectExporter = null;
            string taskString = string.Empty;

            Type exportSettingsType = null;
            switch (exportType)
            {
                case ExportProjectType.ADX2:
                    exportSettingsType = typeof(ADX2ExportProjectSettingsForm);
                    break;

                case ExportProjectType.Excel:
                    exportSettingsType = typeof(ExcelExportProjectSettingsForm);
                    break;

                case ExportProjectType.Plugin:
                    exportSettingsType = typeof(PlugInExportSettingsForm);
                    break;

                case ExportProjectType.Wwise:
                    exportSettingsType = typeof(WwiseExportProjectSettingsForm);
                    break;
            }

            // The form is created by reflection from the type chosen above, and every such type
            // must derive from ExportProjectSettingsFormBase for the cast to succeed.
            using (ExportProjectSettingsFormBase dialog = (ExportProjectSettingsFormBase)Activator.CreateInstance(exportSettingsType)) 
            {

                PlugInExportSettingsForm plugInDialog = dialog as PlugInExportSettingsForm;
                if (plugInDialog != null)
                {
                    plugInDialog.Exporter = plugin;
                }

                if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    // Special case for the plugin.
                    if (plugInDialog != null)
                    {
                        projectExporter = null;
                        if (plugInDialog.Export() == false)
                        {
                            AltoMessageBox.Show("Failed exporting", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);
                        }

                        return;
                    }

                    projectExporter = dialog.GetProjectExporter();
                    taskString = dialog.ExportProgressFormText;
                }
            }

            // projectExporter stays null when the settings form is cancelled, so no export runs.
            if (projectExporter != null)
            {
                using (ProgressForm progress = new ProgressForm())
                {
                    progress.DisplayTime = true;
                    progress.Reports.Add("Task");

                    progress.Text = taskString;

                    progress.WorkerObject = new ProjectExportWorker(projectExporter);
                    progress.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Asks to exit, then offers to save a modified project. The exit goes ahead even if that
        /// save is cancelled or fails. Setting the flag before Close stops OnFormClosing from
        /// asking a third time.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (AltoMessageBox.Show("Are you sure you want to exit Alto Studio?", this, AltoMessageBox.AltoMessageBoxButtons.OKCancel, AltoMessageBox.AltoMessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
            {
                if (Globals.Project != null && Globals.Project.Modified)
                {
                    if (AltoMessageBox.Show("The project has been modified, do you want to save it first?", AltoMessageBox.AltoMessageBoxButtons.YesNo, AltoMessageBox.AltoMessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        SaveProject(Globals.Project.Path);
                    }
                }

                m_bExitingThroughMenu = true;
                Close();
            }
        }

        /// <summary>
        /// Edits a folder project in place. The current path is kept, but Globals.Project is
        /// replaced by a new AltoProject, so previous reports, settings and dialogue data are
        /// dropped. Every non-reference language is added to the comparative analysis, the
        /// reference files are rescanned and the views are reset. The static IsFirstTimeShowing
        /// flag is reset so the correction settings form treats its next opening as a first one.
        /// </summary>
        private void folderProjectEditStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FolderProjectSettingForm form = new FolderProjectSettingForm())
            {
                form.ShowInTaskbar = false;
                form.IsProjectEditing = true;

                if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    string path = Globals.Project.Path;
                    Globals.Project = new AltoProject();
                    Globals.Project.Path = path;

                    Globals.Project.SourceProject = form.GetSourceProject();

                    Globals.Project.InteractiveDialogue = new InteractiveDialogue();

                    foreach (string language in Globals.Project.SourceProject.Languages)
                    {
                        if (language != Globals.Project.SourceProject.ReferenceLanguage)
                            Globals.Project.ComparativeAnalysisSettings.Languages.Add(language);
                    }

                    Globals.Project.ReferencePaths = Globals.Project.SourceProject.GetReferencePaths();

                    // UpdateFileTree can set Globals.Project to null on abort; the updates that
                    // follow then show the no-project state.
                    UpdateFileTree();
                    UpdateMenu();
                    UpdateTitle();
                    UpdateCommandButtons();
                    m_reportsPanel.ClearReports();
                    m_reportsPanel.Visible = false;
                    m_waveformsPanel.ResetControls();
                    UpdateSwitchButtons((int)MainGroups.Mode, 0, (int)ModeButton.Waveforms);
                    WaveformsMode();
                    m_waveformsPanel.Visible = false;
                    CorrectionSettingsForm.IsFirstTimeShowing = true;

                    Refresh();
                }
            }

            EnableFolderProjectEditStripMenuItem();
        }

        /// <summary>
        /// Loads the bundled tutorial from a fixed path under the local application data folder and
        /// then opens its information PDF. Globals.IsProjectTutorial is set before the read and
        /// stays set if the read fails.
        /// </summary>
        private void openTutorialProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Globals.Project != null && Globals.Project.Modified)
            {
                if (AltoMessageBox.Show("The current project has been modified but not saved yet. " +
                    "Are you sure you want to proceed?", AltoMessageBox.AltoMessageBoxButtons.OKCancel, AltoMessageBox.AltoMessageBoxIcon.Question)
                    == System.Windows.Forms.DialogResult.Cancel)
                    return;
            }
            CheckInteractiveDialogueTesterClosing();     // Close IDT

            string path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)
                + "\\" + "cylerel" + "\\" + "Alto" + "\\" + "Tutorial" + "\\" + "TutorialProject.alto";

            AltoProject project = new AltoProject();
            Globals.IsProjectTutorial = true;

            if (project.Read(path))
            {
                Globals.Project = project;
                UpdateAfterLoad(path);
                m_reportsPanel.Enabled = false;
            }
            else
            {
                AltoMessageBox.Show("The tutorial could not be found. Make sure Alto Studio was installed in Administrator mode.\n" +
                    "If not, you can download the tutorial project alone from the support page at www.vendor.example.\n" +
                    "Please install it in Administrator mode.", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                return;
            }

            DisplayDocument("Alto Studio Tutorial Project Information.pdf");
        }

        private void singleLanguageAnalysisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Globals.Project == null)
                return;

            AnalysisSingleLanguage();
        }

        /// <summary>
        /// No null check here; the menu item is disabled without a project, and
        /// DisplayAnalysisSettings returns Cancel without one.
        /// </summary>
        private void multiLanguageAnalysisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (DisplayAnalysisSettings(true) == System.Windows.Forms.DialogResult.OK)
            {
                LaunchAnalysis();
            }
        }

        private void singleLanguageCorrectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Globals.Project == null)
                return;

            if (DisplaySingleLanguageCorrectionSettings(true) == System.Windows.Forms.DialogResult.OK)
            {
                LaunchSingleLanguageCorrection();
            }
        }

        /// <summary>
        /// Checks for correctable errors here, and DisplayMultiLanguageCorrectionSettings(true)
        /// repeats the same check before showing its dialog.
        /// </summary>
        private void multiLanguageCorrectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Globals.Project == null)
                return;

            if (CheckErrorFilesExist() == false)
            {
                AltoMessageBox.Show("There is no error to correct.", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);
                return;
            }

            if (DisplayMultiLanguageCorrectionSettings(true) == System.Windows.Forms.DialogResult.OK)
            {
                LaunchMultiLanguageCorrection();
            }
        }

        // Report
        private void publishReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PublishReport();
        }

        /// <summary>
        /// Tells whether the Interactive Dialogue Tester or the Find Files window is open.
        /// </summary>
        private bool IsModalToolWindowOpen()
        {
            return m_interactiveDialogueTester != null || m_findFilesForm != null;
        }



        // Tools 
        private void openSourceProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the source project path through the shell: a folder opens in the file browser
            // and a project file opens in its associated application.
            System.Diagnostics.Process.Start(new ProcessStartInfo() { FileName = Globals.Project.SourceProject.ProjectPath });
        }

        private void synchronizeWithSourceProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Synchronize();
        }

        private void removeFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RemoveFiles();
        }

        private void programSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DisplayProgramSettings();
        }

        /// <summary>
        /// Allows one tester at a time. A second click while it is open does nothing, apart from
        /// stopping playback. The tester is modeless and owned by this form, and its events feed
        /// drag cursors and navigation back into the main window. The main controls are disabled
        /// until its FormClosed handler re-enables them.
        /// </summary>
        private void interactiveDialogueTesterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(Globals.Project == null)
            {
                return;
            }

            // Current playback is stopped first so it does not carry on alongside the tester.
            Globals.Playback.StopSignal();   // Stop Playback

            if (m_interactiveDialogueTester == null)
            {
                m_interactiveDialogueTester = new InteractiveDialogueForm();
                m_interactiveDialogueTester.FormClosed += new FormClosedEventHandler(m_interactiveDialogueTester_FormClosed);
                m_interactiveDialogueTester.ChangeDragCursor += new BSC_ChangeDragCursorEventHandler(m_interactiveDialogueTester_ChangeDragCursor);
                m_interactiveDialogueTester.SoundAdded += new BSCSP_SoundEventHandler(m_interactiveDialogueTester_SoundAdded);
                m_interactiveDialogueTester.SentDisplayingMainFormData += new BSC_SoundPlaybackEventHandler(m_interactiveDialogueTester_SentDisplayingMainFormData);
                m_interactiveDialogueTester.Owner = this;
                m_interactiveDialogueTester.Show();
                UpdateWhenShowInteractiveDialogueTester(false);
            }
        }

        private void bathRenamerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Globals.Playback.StopSignal();   // Stop Playback

            using (RenameToolForm dialog = new RenameToolForm())
            {
                dialog.Owner = this;
                dialog.ShowDialog();
                dialog.BringToFront();
                dialog.TopMost = true;
                dialog.TopMost = false;

                // The renamer reports whether it changed project files; if it did, the project is
                // resynchronized so the tree and reports match the renamed files.
                if (dialog.NeedSyncrhosizeProject)
                {
                    Synchronize();
                }
            }
        }

        private void LoudnessEqualizerToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Globals.Playback.StopSignal();
            using (LoudnessEqualizerForm form = new LoudnessEqualizerForm())
            {
                // The closing handler stops only playback tagged by this form, so audio started
                // elsewhere keeps playing.
                form.FormClosing += new FormClosingEventHandler(form_FormClosing);
                form.LoudnessClippedFilePlayback += new LoudnessEqualizerForm.LoudnessClippedFilePlaybackEventHandler(form_LoudnessClippedFilePlayback);
                form.Owner = this;
                form.ShowDialog();
            }
        }

        private void projectInformationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (ProjectInfomationForm projectInfomationForm = new ProjectInfomationForm())
            {
                projectInfomationForm.ShowDialog();
            }
        }

        /// <summary>
        /// Creates the find window when none exists or the previous one was disposed, and wires its
        /// events. The window is shown modeless and owned by this form, and only when it is not
        /// already visible, so a second click leaves an open window as it is.
        /// </summary>
        private void findFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Globals.Playback.StopSignal();   // Stop Playback

            if (m_findFilesForm == null || m_findFilesForm.IsDisposed)
            {
                if (m_findFilesForm != null){ m_findFilesForm = null; }
                
                m_findFilesForm = new FindFilesForm();
                m_findFilesForm.TopMost = false;
                m_findFilesForm.RowSelected += new FindFilesForm.FindFileResultRowSelectedEventHandler(m_findFilesForm_RowSelected);
                m_findFilesForm.OpenAudioEditor += new FindFilesForm.FindFileResultRowSelectedEventHandler(m_findFilesForm_OpenAudioEditor);
                m_findFilesForm.PlaySound += new FindFilesForm.FindFileResultRowSelectedEventHandler(m_findFilesForm_PlaySound);
                m_findFilesForm.FormClosed += new FormClosedEventHandler(m_findFilesForm_FormClosed);
            }
            
            if (m_findFilesForm != null && m_findFilesForm.Visible == false)
            {
                m_findFilesForm.Show(this);
            }
        }

        private void checkAlternatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Globals.Playback.StopSignal();   // Stop Playback
            using (CheckAlternatesForm dlg = new CheckAlternatesForm())
            {
                dlg.ShowDialog(this);
            }
        }

        private void idGenerateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Globals.Playback.StopSignal();   // Stop Playback
            using (IdGenereateForm dlg = new IdGenereateForm())
            {
                dlg.ShowDialog(this);
            }
        }
        
        private void BatchProcessingAudioBotToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Globals.Playback.StopSignal();   // Stop Playback
            using (BatchProcessingForm dlg = new BatchProcessingForm())
            {
                dlg.ShowDialog(this);
            }
        }

        private void LipSyncToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Globals.Playback.StopSignal();   // Stop Playback
            using (LipSyncForm dlg = new LipSyncForm())
            {
                dlg.ShowDialog(this);
            }
        }

        private void ClipperExportToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void AtomEncoderExportToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void VelteNexToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (VelteNexToolForm form = new VelteNexToolForm())
            {
                form.ShowDialog(this);
            }
        }

        // Help 
        private void readDocumentationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DisplayManual();
        }

        private void aboutAltoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DisplayAboutBox(); 
        }

        // for AltoReportPanel
        private void m_reportsPanel_PlaySoundReference(string referenceFile, string localizedFile, string language)
        {
            if (string.IsNullOrWhiteSpace(referenceFile))
            {
                AltoMessageBox.Show("Unable to play. No reference file exists for this file.", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Information);
                return;
            }

            PlaySoundFromReport(referenceFile);

        }
        private void m_reportsPanel_PlaySoundLocalized(string referenceFile, string localizedFile, string language)
        {
            PlaySoundFromReport(localizedFile);
        }
        /// <summary>
        /// Toggles playback started from the reports panel. When nothing is playing, it decodes the
        /// file and plays it tagged "fromReports". When that tagged playback is running, the same
        /// call stops it instead of starting the new file. When another source or mode is active,
        /// nothing happens. A missing file is reported before any of this.
        /// </summary>
        private void PlaySoundFromReport(string soundfile)
        {
            if (!File.Exists(soundfile))
            {
                AltoMessageBox.Show("Unable to play. The file '" + soundfile + "' is missing.", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Information);
                return;
            }

            if (Globals.Playback.EngineMode == Playback.Mode.None)
            {
                bool isNative = false;
                AudioFile originalAudioFile = AudioUtils.GetAudioData(soundfile, null, out isNative);
                
                Globals.Playback.PlaySignal(originalAudioFile, null, null, "fromReports");
            }
            else if (Globals.Playback.EngineMode == Playback.Mode.PlayBack)
            {
                if ((string)Globals.Playback.UserData == "fromReports")
                {
                    Globals.Playback.StopSignal();
                }
            }
        }
        /// <summary>
        /// Opens the localized file in the sound editor.
        /// </summary>
        private void m_reportsPanel_RunSoundEditor(string referenceFile, string localizedFile, string language)
        {
            if (!File.Exists(localizedFile))
            {
                AltoMessageBox.Show("Unable to edit. The file '" + localizedFile + "' is missing.", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Information);
                return;
            }

            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = "\"" + Globals.Settings.SoundEditorPath + "\"";
            startInfo.Arguments = "\"" + localizedFile + "\"";
            try
            {
                Process.Start(startInfo);
            }
            catch (Exception)
            {
                AltoMessageBox.Show("Could not run the sample editor. Make sure the path is correct in the Settings window.", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
            }

        }
        /// <summary>
        /// Jumps from a report row to its waveforms. The tree node whose Tag equals the reference
        /// path is selected, and the reference language and the row's language are loaded into the
        /// two waveform slots. WaveformsMode runs again at the end so panel visibility reflects the
        /// new selection and reference file. If no node matches, the selection becomes null.
        /// </summary>
        private void m_reportsPanel_SwichToWaveform(string referenceFile, string localizedFile, string language)
        {
            // Get the sample in the sample list
            TreeView treeView = m_altoFileTree.Tree;
            TreeNode node = GetSampleNode(ref treeView, referenceFile);
            
            // Select the sample
            treeView.SelectedNode = node;
            m_waveformsPanel.Visible = true;
            SetWaveformsMode();

            // Loads the languages and reference file and starts the first playback.
            Globals.MainForm.WaveformsPanel.Language1 = Globals.Project.SourceProject.ReferenceLanguage;
            Globals.MainForm.WaveformsPanel.Language2 = language;
            Globals.MainForm.WaveformsPanel.ReferenceFile = referenceFile;
            WaveformsMode();
        }

        /// <summary>
        /// Searches each root in turn and returns as soon as one root's subtree contains a match.
        /// Matching is an exact, case-sensitive comparison with the node's Tag string, so the
        /// caller must pass the path exactly as the tree stored it. The ref modifier is not needed
        /// for the search.
        /// </summary>
        private TreeNode GetSampleNode(ref TreeView treeView, string samplePath)
        {
            TreeNode foundNode = null;
            foreach (TreeNode node in treeView.Nodes)
            {
                GetSampleNodeRecursive(node, samplePath, ref foundNode);
                if (foundNode != null) return foundNode;
            }
            return null;
        }

        /// <summary>
        /// Depth-first search that keeps scanning siblings after a hit, so when several nodes in
        /// one subtree share the same Tag, the last one visited wins.
        /// </summary>
        private void GetSampleNodeRecursive(TreeNode treeNode, string samplePath, ref TreeNode foundNode)
        {
            if (treeNode == null) return;
            if (samplePath == (string)treeNode.Tag)
            {
                foundNode = treeNode;
                return;
            }
            foreach (TreeNode node in treeNode.Nodes)
            {
                GetSampleNodeRecursive(node, samplePath, ref foundNode);
            }
        }

        // Functions primarily for AltoInteractiveDialogueTester
        private void m_interactiveDialogueTester_SoundAdded(uint index, string refFileName)
        {
            // A dropped sound ends the tester's drag, so the file tree's special cursor is
            // cleared.
            m_altoFileTree.CurrentCursorKind = InteractiveDialogueCursorKind.None;
        }

        private void m_interactiveDialogueTester_ChangeDragCursor(InteractiveDialogueCursorKind kind)
        {
            m_altoFileTree.CurrentCursorKind = kind;
        }

        /// <summary>
        /// Stops whatever the tester may have started: the interactive dialogue engine, or plain
        /// playback. It then disposes the form and clears the field so a new tester can be opened,
        /// re-enables the main controls, and marks the project modified, since the tester edits the
        /// project's dialogue data.
        /// </summary>
        private void m_interactiveDialogueTester_FormClosed(object sender, FormClosedEventArgs e)
        {
            // if IDT is closed, Stop the IDT and Routine
            if (Globals.Playback.EngineMode == Playback.Mode.InteractiveDialogue)
            {
                Globals.Playback.StopInteractiveDialogue();
            }
            else if (Globals.Playback.EngineMode == Playback.Mode.PlayBack)
            {
                Globals.Playback.StopSignal();
            }

            m_interactiveDialogueTester.Dispose();
            m_interactiveDialogueTester = null;
            
            UpdateWhenShowInteractiveDialogueTester(true);

            Globals.Project.Modified = true;
            UpdateTitle();
        }
        /// <summary>
        /// Same navigation as the report and find handlers. The tester's path is normalised with
        /// GetFullPath before the tree lookup. The second waveform slot changes only when the
        /// requested language differs from the reference, so the reference is never shown against
        /// itself.
        /// </summary>
        private void m_interactiveDialogueTester_SentDisplayingMainFormData(string refFileName, string language)
        {
            TreeView treeView = m_altoFileTree.Tree;
            TreeNode node = GetSampleNode(ref treeView, Path.GetFullPath(refFileName));

            // Select the sample
            treeView.SelectedNode = node;
            m_waveformsPanel.Visible = true;
            SetWaveformsMode();

            // Loads the languages and reference file and starts the first playback.
            Globals.MainForm.WaveformsPanel.Language1 = Globals.Project.SourceProject.ReferenceLanguage;
            if (language != Globals.Project.SourceProject.ReferenceLanguage)
            {
                Globals.MainForm.WaveformsPanel.Language2 = language;
            }
            Globals.MainForm.WaveformsPanel.ReferenceFile = refFileName;
        }

        /// <summary>
        /// Close raises the tester's FormClosed handler, which disposes it and sets the field to
        /// null, so callers can assume the tester is gone afterwards.
        /// </summary>
        private void CheckInteractiveDialogueTesterClosing()
        {
            if (m_interactiveDialogueTester != null)
            {
                m_interactiveDialogueTester.Close();
            }

        }

        // Event Handler for Drawing Lines between MainGroup
        private void m_mainSplitContainer_Paint(object sender, PaintEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(Colors.WaveformSeparationLine))
            {
                int left = m_mainSplitContainer.Panel1.Right;
                int width = m_mainSplitContainer.Panel2.Left - m_mainSplitContainer.Panel1.Right;

                Rectangle rect = new Rectangle(left, 0, width, m_mainSplitContainer.Height);

                e.Graphics.FillRectangle(brush, rect);
            }
        }

        /// <summary>
        /// After a left-button release on the split container, focus moves to whichever right-hand
        /// panel is visible, waveforms first, so keyboard shortcuts keep reaching it.
        /// </summary>
        private void m_mainSplitContainer_MouseUp(object sender, MouseEventArgs e)
        {
            // Focus on WaveformsMode
            if (e.Button == MouseButtons.Left)
            {
                if (m_waveformsPanel.Visible)
                {
                    m_waveformsPanel.Focus();
                    return;
                }

                if (m_reportsPanel.Visible)
                {
                    m_reportsPanel.Focus();
                    return;
                }
            }
        }

        /// <summary>
        /// Draws the background map in the bottom-right corner, 15 pixels above the bottom edge,
        /// only while both right-hand panels are hidden.
        /// </summary>
        private void m_mainSplitContainer_Panel2_Paint(object sender, PaintEventArgs e)
        {
            if (m_waveformsPanel.Visible == false && m_reportsPanel.Visible == false)
            {
                e.Graphics.DrawImage(Properties.Resources.BackgroundMap, m_mainSplitContainer.Panel2.Width - Properties.Resources.BackgroundMap.Width,
                m_mainSplitContainer.Panel2.Height - Properties.Resources.BackgroundMap.Height - 15, Properties.Resources.BackgroundMap.Width, Properties.Resources.BackgroundMap.Height);
            }
        }

        /// <summary>
        /// Forces a repaint so the separator strip is redrawn at the new size.
        /// </summary>
        private void m_mainSplitContainer_SizeChanged(object sender, EventArgs e)
        {
            m_mainSplitContainer.Refresh();
        }
        /// <summary>
        /// Stores the splitter position in the settings.
        /// </summary>
        private void m_mainSplitContainer_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Keeps the setting current on every move; it is written to disk with the other
            // settings when the form closes.
            Globals.Settings.LastSplitterPosition = e.SplitX;
        }

        private void m_freeVersionTimer_Tick(object sender, EventArgs e)
        {
            // The designer starts this timer enabled with a 1500 ms interval, so it ticks once
            // about 1.5 seconds after start and stops itself.
            m_freeVersionTimer.Stop();
        }
        private void toolsToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {

        }

        private void helpToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens a fixed store web page with the default handler for the link.
        /// </summary>
        private void GetFullVersionMenuHandler(object sender, EventArgs e)
        {
            Process.Start("http://www.vendor.example/web/en/store.html#altostudio");
        }

        // For SpeechSynthesizer Form
        private void speechSynthesizerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SpeechSynthesizerForm form = new SpeechSynthesizerForm())
            {
                form.StartPosition = FormStartPosition.CenterParent;
                form.DialoguePlayback += new SpeechSynthesizerForm.DialoguePlaybackEventHandler(form_DialoguePlayback);
                form.DialogueStop += new SpeechSynthesizerForm.DialoguePlaybackEventHandler(form_DialogueStop);
                form.Shown += new EventHandler(form_Shown);

                m_speechSynthesizerPlaybackFinishedCallback = new Playback.PlaybackFinishedCallback(form.PlybackFinishedCallBack);

                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// Raising and then lowering TopMost brings the form in front of other windows without
        /// leaving it pinned on top.
        /// </summary>
        private void form_Shown(object sender, EventArgs e)
        {
            SpeechSynthesizerForm tmpForm = sender as SpeechSynthesizerForm;
            if (sender != null)
            {
                tmpForm.BringToFront();
                tmpForm.TopMost = true;
                tmpForm.TopMost = false;
            }
        }

        /// <summary>
        /// The synthesizer's own playback is stopped first. A new file is then played, tagged
        /// "SpeechSynthesizer", when the engine is idle or the current playback carries another
        /// tag. In that second case PlaySignal is called while the other playback is still active.
        /// </summary>
        private void form_DialoguePlayback(string fileName)
        {
            if (Globals.Playback.EngineMode == Playback.Mode.PlayBack)
            {
                if (Globals.Playback.UserData.Equals("SpeechSynthesizer"))
                {
                    Globals.Playback.StopSignal();
                }
            }

            if (Globals.Playback.EngineMode == Playback.Mode.None
                || (string)Globals.Playback.UserData != "SpeechSynthesizer")
            {
                bool isNative = false;
                Globals.Playback.PlaySignal(AudioUtils.GetAudioData(fileName, null, out isNative), null, m_speechSynthesizerPlaybackFinishedCallback, "SpeechSynthesizer");
            }
        }

        /// <summary>
        /// Stops any plain playback, whichever source started it.
        /// </summary>
        private void form_DialogueStop(string fileName)
        {
            if (Globals.Playback.EngineMode == Playback.Mode.PlayBack)
            {
                Globals.Playback.StopSignal();
            }
        }

        

        // MRU System.
        private void InitializeMru()
        {
            RegistryKey keyCheck = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(m_mruRegKey);
            
            m_mruMenu = new Alto.Controls.MruStripMenuInline(recentProjectsToolStripMenuItem, MruToolStripMenuItem, new Alto.Controls.MruStripMenu.ClickedHandler(OnMruFile), m_mruRegKey + "\\MRU", 4);
            m_mruMenu.LoadFromRegistry();


            // transfer registry keys to the Launcher settings
            if (!LauncherPanel.HasLauncherSettingsFile)
            {
                List<string> tags = new List<string>();
                foreach (ToolStripItem item in m_mruMenu.MenuItems)
                {
                    if (item.Tag != null)
                        tags.Add(item.Tag.ToString());
                }

                tags.Reverse();

                foreach (string tag in tags)
                {
                    LauncherPanel.UpdateRecentProjectsList(tag);
                }
            }
        
            
        }

        /// <summary>
        /// On a successful load the entry moves to the top of the list. Any failure, whether a
        /// missing file or an unreadable or unsupported project, removes it.
        /// </summary>
        private void OnMruFile(int number, String fileName)
        {
            if (LoadProjectFromMru(fileName))
            {
                m_mruMenu.SetFirstFile(number);
            }
            else
            {
                m_mruMenu.RemoveFile(number);
            }
        }

        /// <summary>
        /// Closes the tester before checking anything. A missing file is also removed from the
        /// launcher's recent list, and the project folder is remembered before the load is
        /// attempted.
        /// </summary>
        private bool LoadProjectFromMru(string projectName)
        {
            CheckInteractiveDialogueTesterClosing();     // Close IDT 

            if (!File.Exists(projectName))
            {
                AltoMessageBox.Show("This file does not exist. It may have been moved or deleted.", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);
                LauncherPanel.RemoveProjectFromRecentProjectList(projectName);
                return false;
            }
            m_lastProjectFolder = Path.GetDirectoryName(projectName);
            return ProjectLoadHelper(projectName);
        }
        private void AddFileItemForMru(string fileName)
        {
            m_mruMenu.AddFile(fileName);
        }


        // Event handler methods.
        private void m_findFilesForm_RowSelected(FindFilesForm sender, string refFilePath, string locFilePath, string languageName)
        {
            TreeView treeView = m_altoFileTree.Tree;
            TreeNode node = GetSampleNode(ref treeView, refFilePath);

            // Select the sample
            treeView.SelectedNode = node;
            m_waveformsPanel.Visible = true;
            SetWaveformsMode();

            // Loads the languages and reference file and starts the first playback.
            Globals.MainForm.WaveformsPanel.Language1 = Globals.Project.SourceProject.ReferenceLanguage;
            Globals.MainForm.WaveformsPanel.Language2 = languageName;
            Globals.MainForm.WaveformsPanel.ReferenceFile = refFilePath;
        }
        private void m_findFilesForm_OpenAudioEditor(FindFilesForm sender, string refFilePath, string locFilePath, string languageName)
        {
            // Does nothing when no editor path is configured; a configured but broken path gives
            // the settings message.
            if (Globals.Settings.SoundEditorPath != null && Globals.Settings.SoundEditorPath != string.Empty)
            {
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.FileName = "\"" + Globals.Settings.SoundEditorPath + "\"";
                startInfo.Arguments = "\"" + locFilePath + "\"";
                try
                {
                    Process.Start(startInfo);
                }
                catch (Exception)
                {
                    AltoMessageBox.Show("Could not run the sample editor. Make sure the path is correct in the Settings window.", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                }
            }
        }
        /// <summary>
        /// Same toggle pattern as the synthesizer playback, with the tag "FindFileResult"; it plays
        /// the localized file of the selected row.
        /// </summary>
        private void m_findFilesForm_PlaySound(FindFilesForm sender, string refFilePath, string locFilePath, string languageName)
        {
            if (Globals.Playback.EngineMode == Playback.Mode.PlayBack)
            {
                if (Globals.Playback.UserData.Equals("FindFileResult"))
                {
                    Globals.Playback.StopSignal();
                }
            }

            if (Globals.Playback.EngineMode == Playback.Mode.None
                        || (string)Globals.Playback.UserData != "FindFileResult")
            {
                bool isNative = false;
                Globals.Playback.PlaySignal(AudioUtils.GetAudioData(locFilePath, null, out isNative), null, null, "FindFileResult");
            }
        }
        /// <summary>
        /// Stops only the playback this window started. The form is then disposed and the field
        /// cleared, which lets the menu item create a new window and drag-and-drop work again.
        /// </summary>
        private void m_findFilesForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (Globals.Playback.EngineMode == Playback.Mode.PlayBack)
            {
                if (Globals.Playback.UserData.Equals("FindFileResult"))
                {
                    Globals.Playback.StopSignal();
                }
            }

            m_findFilesForm.Dispose();
            m_findFilesForm = null;
        }

        /// <summary>
        /// Same toggle pattern, with the tag "LoudnessEqualizerForm", for clipped files listed by
        /// the equalizer.
        /// </summary>
        private void form_LoudnessClippedFilePlayback(LoudnessEqualizerForm sender, string fileName)
        {
            if (Globals.Playback.EngineMode == Playback.Mode.PlayBack)
            {
                if (Globals.Playback.UserData.Equals("LoudnessEqualizerForm"))
                {
                    Globals.Playback.StopSignal();
                }
            }

            if (Globals.Playback.EngineMode == Playback.Mode.None
                        || (string)Globals.Playback.UserData != "LoudnessEqualizerForm")
            {
                bool isNative = false;
                Globals.Playback.PlaySignal(AudioUtils.GetAudioData(fileName, null, out isNative), null, null, "LoudnessEqualizerForm");
            }
        }
        private void form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // stop playing during the form is closed.
            if (Globals.Playback.EngineMode == Playback.Mode.PlayBack)
            {
                if (Globals.Playback.UserData.Equals("LoudnessEqualizerForm"))
                {
                    Globals.Playback.StopSignal();
                }
            }
        }


        /// <summary>
        /// Open a FolderBrowserDialog and let the user select a folder in his file system.
        /// </summary>
        /// <param name="selectedFolder">The full path selected by the user (if this method doesn't return null)</param>
        /// <returns>true if the user selected a folder. false otherwise. </returns>
        public static bool SelectFolder(ref string selectedFolder)
        {
            bool selected = false;
            if (selectedFolder == String.Empty)
            {
                selectedFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
            }

            string path = GUIUtils.DisplayFolderPickingDialog(null, selectedFolder, "Select a folder", false);
            if (path != null)
            {
                selectedFolder = path;
                selected = true;
            }


            return selected;
        }


        /// <summary>
        /// Offers the launcher only when the bypass setting is off and no usable project, meaning
        /// one with a source project, is loaded. Open goes through the MRU loader, so a missing
        /// file is also removed from the recent list. OpenOther uses the normal open dialog, and
        /// New runs the new-project flow. Any other choice returns with nothing loaded.
        /// </summary>
        private void ShowProjectLauncher()
        {
            if (Globals.Settings.BypassLauncher)
                return;     // escape the project launcher.

            if (Globals.Project == null || Globals.Project != null && Globals.Project.SourceProject == null)	//When there is no project registered before
            {
                m_mainSplitContainer.Refresh();
                using (LauncherForm launcherForm = new LauncherForm())
                {
                    launcherForm.ShowDialog(this);

                    switch (launcherForm.ProjectOpenMode)
                    {
                        case LauncherForm.ProjectOpenModes.Open:
                            LoadProjectFromMru(launcherForm.ProjectPath);
                            break;
                        
                        case LauncherForm.ProjectOpenModes.OpenOther:
                            LoadProject();
                            break;

                        case LauncherForm.ProjectOpenModes.New:
                            NewProject();
                            break;

                        default:
                            return;
                    }
                }
            }
        }

        /// <summary>
        /// Editing is possible only for folder-based source projects, checked by the runtime type
        /// of the source project.
        /// </summary>
        private void EnableFolderProjectEditStripMenuItem()
        {
            folderProjectEditStripMenuItem.Enabled = (Globals.Project != null && Globals.Project.SourceProject is FolderProject);
        }

        /// <summary>
        /// Creates the settings form by reflection, so the type must derive from AltoFormBase. A
        /// file path, if given, travels to the form through Tag. Only a Cancel result counts as
        /// cancelling. A form that does not implement INewProjectSettingsForm returns with bCancel
        /// false and sourceProject still null.
        /// </summary>
        private void ShowProjectSettingsForm(Type typeOfProjectSettingsForm, out bool bCancel, out string specificPath, out SourceProject sourceProject, string fileName = null)
        {
            bCancel = false;
            specificPath = String.Empty;
            sourceProject = null;

            using (AltoFormBase form = Activator.CreateInstance(typeOfProjectSettingsForm) as AltoFormBase)
            {
                if (form != null)
                {
                    form.ShowInTaskbar = false;
                    form.Tag = fileName;

                    if (form.ShowDialog(this) == System.Windows.Forms.DialogResult.Cancel)
                    {
                        bCancel = true;
                        return;
                    }

                    INewProjectSettingsForm settingsForm = form as INewProjectSettingsForm;
                    if (settingsForm != null)
                    {
                        specificPath = settingsForm.SpecificPath;
                        sourceProject = settingsForm.GetSourceProject();
                    }
                }
            }
        }

        /// <summary>
        /// Excel variant that also returns the per-language extra file data. The cast relies on the
        /// Excel form producing an ExcelProject.
        /// </summary>
        private void ShowExcelProjectSettingsForm(out bool bCancel, out string specificPath, out SourceProject sourceProject, out Dictionary<string, Dictionary<string, FileExtraData>> dicFileExtraData, string fileName = null)
        {
            bCancel = false;
            specificPath = String.Empty;
            sourceProject = null;
            dicFileExtraData = null;

            using (ExcelProjectSettingForm form = new ExcelProjectSettingForm())
            {
                form.ShowInTaskbar = false;
                form.Tag = fileName;

                if (form.ShowDialog(this) == System.Windows.Forms.DialogResult.Cancel)
                {
                    bCancel = true;
                    return;
                }

                specificPath = form.SpecificPath;
                sourceProject = form.GetSourceProject();
                dicFileExtraData = ((ExcelProject)sourceProject).FileExtraDataDictionary;
            }
        }

        /// <summary>
        /// Plug-in variant: the chosen importer is passed to the form, which produces the source
        /// project.
        /// </summary>
        private void ShowPluginProjectSettingsForm(IImporterPlugIn plugin, out bool bCancel, out string specificPath, out SourceProject sourceProject)
        {
            bCancel = false;
            specificPath = String.Empty;
            sourceProject = null;

            using (PluginProjectSettingForm form = new PluginProjectSettingForm(plugin))
            {
                form.ShowInTaskbar = false;

                if (form.ShowDialog(this) == System.Windows.Forms.DialogResult.Cancel)
                {
                    bCancel = true;
                    return;
                }

                specificPath = form.SpecificPath;
                sourceProject = form.GetSourceProject();
            }
        }

        /// <summary>
        /// Returns true when the caller should stop, meaning the user cancelled the warning.
        /// Without a project, or with an unmodified one, it returns false without asking.
        /// </summary>
        private bool IsCancelByWarningForProjectWithoutSaving()
        {
            if (Globals.Project != null && Globals.Project.Modified)
            {
                if (AltoMessageBox.Show("This will close the current project without saving. Are you sure you want to proceed?", this, AltoMessageBox.AltoMessageBoxButtons.OKCancel, AltoMessageBox.AltoMessageBoxIcon.Question)
                    == System.Windows.Forms.DialogResult.Cancel)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Replaces Globals.Project with a new, unsaved project. A Path of "" makes the title show
        /// "new project" and makes Save ask for a file. Every non-reference language is added to
        /// the comparative analysis. Excel extra data is split by language: with keys {en, fr, de}
        /// and reference "en", RefFilesExtraData gets the "en" entry and LocFilesExtraData a copy
        /// holding fr and de.
        /// </summary>
        private void SetUpProject(SourceProject sourceProject, Dictionary<string, Dictionary<string, FileExtraData>> dicFileExtraData)
        {
            Globals.Project = new AltoProject();
            Globals.Project.Modified = true;
            Globals.Project.Path = "";
            Globals.Project.SourceProject = sourceProject;
            Globals.Project.InteractiveDialogue = new InteractiveDialogue();

            foreach (string language in sourceProject.Languages)
            {
                if (language != sourceProject.ReferenceLanguage)
                    Globals.Project.ComparativeAnalysisSettings.Languages.Add(language);
            }

            Globals.Project.ReferencePaths = Globals.Project.SourceProject.GetReferencePaths();

            if (dicFileExtraData != null)
            {
                // The dictionary must contain the reference language, or this indexer throws.
                Globals.Project.RefFilesExtraData = dicFileExtraData[Globals.Project.SourceProject.ReferenceLanguage];
                // Copied before the removal so the reference entry is taken out of the copy and
                // not out of the caller's dictionary.
                Globals.Project.LocFilesExtraData = new Dictionary<string, Dictionary<string, FileExtraData>>(dicFileExtraData);
                Globals.Project.LocFilesExtraData.Remove(Globals.Project.SourceProject.ReferenceLanguage);
            }

            ResetGuiForNewAndLoad();
            Refresh();
        }

        /// <summary>
        /// Common GUI reset for new and loaded projects. The file tree is rebuilt first, and if
        /// that is aborted the later updates show the no-project state. Reports are cleared and
        /// disabled with kind None, and the waveform view is selected but hidden until a file is
        /// picked. The correction settings form's static first-time flag is reset as well.
        /// </summary>
        private void ResetGuiForNewAndLoad()
        {
            UpdateFileTree();
            UpdateMenu();
            UpdateTitle();
            UpdateCommandButtons();
            m_reportsPanel.ClearReports();
            m_reportsPanel.Enabled = false;
            m_reportsPanel.Kind = AltoReportPanel.Kinds.None;
            m_waveformsPanel.ResetControls();
            UpdateSwitchButtons((int)MainGroups.Mode, 0, (int)ModeButton.Waveforms);
            WaveformsMode();
            m_waveformsPanel.Visible = false;
            CorrectionSettingsForm.IsFirstTimeShowing = true;
        }

        // Drag and drop of project files
        protected override void OnDragEnter(DragEventArgs e)
        {
            if (CanFocus && !IsModalToolWindowOpen())
            {
                m_dropType = DropType.None;
                e.Effect = DragDropEffects.None;

                DragDropEffects effects = DragDropEffects.None;
                if (IsValidProjectSourceFileDragging(e.Data, out effects))
                {
                    m_dropType = DropType.NewProject;
                }
                else if (IsValidAltoProjectFileDragging(e.Data, out effects))
                {
                    m_dropType = DropType.LoadProject;
                }
                e.Effect = effects;
            }

            base.OnDragEnter(e);
        }

        /// <summary>
        /// Acts on the type decided in OnDragEnter after the unsaved-changes warning. When the
        /// window cannot take focus or a tool window is open, base.OnDragDrop is not called either.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs e)
        {
            if (CanFocus && !IsModalToolWindowOpen())
            {
                if (IsCancelByWarningForProjectWithoutSaving()) return;

                switch (m_dropType)
                {
                    case DropType.NewProject:
                        ShowProjectSettingsFormByFileDrop(e.Data);
                        break;

                    case DropType.LoadProject:
                        LoadAltoProjectByDragDrop(e.Data);
                        break;
                }

                base.OnDragDrop(e);
            }
        }

        /// <summary>
        /// Accepts exactly one dropped path, and only when it is a supported source project file;
        /// dropping several files at once is refused.
        /// </summary>
        private bool IsValidProjectSourceFileDragging(IDataObject dragData, out DragDropEffects effects)
        {
            if (dragData.GetDataPresent(DataFormats.FileDrop))
            {
                string[] files = dragData.GetData(DataFormats.FileDrop) as string[];
                if (files != null && files.Length == 1 && IsValidProjectOrDirectory(files.First()))
                {
                    effects = DragDropEffects.Copy;
                    return true;
                }
            }

            effects = DragDropEffects.None;
            return false;
        }

        /// <summary>
        /// Accepts exactly one existing file whose extension is exactly ".alto".
        /// </summary>
        private bool IsValidAltoProjectFileDragging(IDataObject dragData, out DragDropEffects effects)
        {
            if (dragData.GetDataPresent(DataFormats.FileDrop))
            {
                string[] files = dragData.GetData(DataFormats.FileDrop) as string[];
                if (files != null && files.Length == 1 && File.Exists(files.First()) && Path.GetExtension(files.First()) == ".alto")
                {
                    effects = DragDropEffects.Copy;
                    return true;
                }
            }

            effects = DragDropEffects.None;
            return false;
        }

        /// <summary>
        /// Directories return false. Only an existing file with one of the listed extensions
        /// passes, and then only if its project type's IsValidProject accepts the contents. Sofdec
        /// extensions are not in this list.
        /// </summary>
        private bool IsValidProjectOrDirectory(string filePath)
        {
            if (File.Exists(filePath))
            {
                switch (Path.GetExtension(filePath))
                {
                    case EXTENSION_AXD2:
                        return ADX2Project.IsValidProject(filePath);

                    case EXTENSION_EXCEL_XL:
                    case EXTENSION_EXCEL_XLSX:
                    case EXTENSION_EXCEL_XLSM:
                    case EXTENSION_EXCEL_XLSB:
                    case EXTENSION_EXCEL_XLS:
                        return ExcelProject.IsValidProject(filePath);

                    case EXTENSION_FABRIC:
                        return FabricProject.IsValidProject(filePath);

                    case EXTENSION_WWISE:
                        return WwiseProject.IsValidProject(filePath);

                    case EXTENSION_FMOD:
                        return FMODProject.IsValidProject(filePath);

                    case EXTENSION_FMODSTUDIO:
                        return FMODStudioProject.IsValidProject(filePath);
                }
            }
            return false;
        }

        /// <summary>
        /// Sends the dropped file to the settings form for its extension, passing the path so the
        /// form can start from it. Cancelling leaves the current project untouched. Otherwise
        /// SetUpProject replaces the project.
        /// </summary>
        private void ShowProjectSettingsFormByFileDrop(IDataObject dropData)
        {
            bool bCancel = false;
            SourceProject sourceProject = null;
            string specificPath = String.Empty;
            Dictionary<string, Dictionary<string, FileExtraData>> dicFileExtraData = null;

            string fileName = ((string[])dropData.GetData(DataFormats.FileDrop)).First();
            switch (Path.GetExtension(fileName))
            {
                case EXTENSION_AXD2:
                    ShowProjectSettingsForm(typeof(ADX2ProjectSettingForm), out bCancel, out specificPath, out sourceProject, fileName);
                    break;

                case EXTENSION_EXCEL_XL:
                case EXTENSION_EXCEL_XLS:
                case EXTENSION_EXCEL_XLSB:
                case EXTENSION_EXCEL_XLSM:
                case EXTENSION_EXCEL_XLSX:
                    ShowExcelProjectSettingsForm(out bCancel, out specificPath, out sourceProject, out dicFileExtraData, fileName);
                    break;

                case EXTENSION_FABRIC:
                    ShowProjectSettingsForm(typeof(FabricProjectSettingForm), out bCancel, out specificPath, out sourceProject, fileName);
                    break;

                case EXTENSION_FMOD:
                    ShowProjectSettingsForm(typeof(FMOD2ProjectSettingForm), out bCancel, out specificPath, out sourceProject, fileName);
                    break;

                case EXTENSION_FMODSTUDIO:
                    ShowProjectSettingsForm(typeof(FMODStudioProjectSettingForm), out bCancel, out specificPath, out sourceProject, fileName);
                    break;

                case EXTENSION_SOFDEC_ENCPROJH264:
                case EXTENSION_SOFDEC_EWPROJ:
                    ShowProjectSettingsForm(typeof(SofdecProjectSettingsForm), out bCancel, out specificPath, out sourceProject, fileName);
                    break;

                case EXTENSION_WWISE:
                    ShowProjectSettingsForm(typeof(WwiseProjectSettingForm), out bCancel, out specificPath, out sourceProject, fileName);
                    break;
            }

            if (bCancel)
            {
                return;
            }

            SetUpProject(sourceProject, dicFileExtraData);
            EnableFolderProjectEditStripMenuItem();
        }

        /// <summary>
        /// The tester is closed before the load, and ProjectLoadHelper reports read failures
        /// itself.
        /// </summary>
        private void LoadAltoProjectByDragDrop(IDataObject dropData)
        {
            string fileName = ((string[])dropData.GetData(DataFormats.FileDrop)).First();
            CheckInteractiveDialogueTesterClosing();     // Close IDT
            ProjectLoadHelper(fileName);
        }

        /// <summary>
        /// Container for components such as the timer, created in InitializeComponent and disposed
        /// in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer's component container when disposing explicitly, then lets the
        /// base form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout of the menu strip, command panel, split container and panels. The
        /// splitter width of 6 set here is replaced by 4 in SetupMainSplitterPanel, and its
        /// distance is replaced by the saved setting. The timer starts enabled, and the reports
        /// panel starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.controlPanel1 = new Alto.Controls.ControlPanel();
            this.m_menu = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.openTutorialProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.saveProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveProjectAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exportProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.folderProjectEditStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectInformationtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.recentProjectsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MruToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.processToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oneLanguageAnalysisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.multiLanguageAnalysisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.oneLanguageCorrectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ConformToReferenceLanguageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.publishReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openSourceProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.synchronizeWithSourceProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quickCheckStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.interactiveDialogueTesterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.speechSynthesizerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.batchRenamerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LoudnessEqualizerToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.BatchProcessingAudioBotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LipSyncToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.VelteNexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ClipperExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AtomEncoderExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkAlternatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.idGenerateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolPluginsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.programSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readDocumentationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.altoIntegrationNotesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.altoReleaseNotesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.velteNexDocumentationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eulaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.altoStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tutorialProjectInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutAltoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.launchCorrectionStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_mainSplitContainer = new System.Windows.Forms.SplitContainer();
            this.m_altoFileTree = new Alto.Controls.FileTree.AltoFileTree();
            this.m_waveformsPanel = new Alto.Controls.WaveformsPanel();
            this.m_reportsPanel = new Alto.Controls.AltoReportPanel();
            this.m_freeVersionTimer = new System.Windows.Forms.Timer(this.components);
            this.lunchCorrectionStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_mainSplitContainer)).BeginInit();
            this.m_mainSplitContainer.Panel1.SuspendLayout();
            this.m_mainSplitContainer.Panel2.SuspendLayout();
            this.m_mainSplitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // controlPanel1
            // 
            this.controlPanel1.BackColor = System.Drawing.Color.Silver;
            this.controlPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.controlPanel1.Location = new System.Drawing.Point(0, 24);
            this.controlPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.controlPanel1.Name = "controlPanel1";
            this.controlPanel1.Size = new System.Drawing.Size(1247, 73);
            this.controlPanel1.TabIndex = 0;
            this.controlPanel1.CommandTriggered += new Alto.Controls.ControlPanel.CommandEventHandler(this.controlPanel1_CommandTriggered);
            this.controlPanel1.Load += new System.EventHandler(this.controlPanel1_Load);
            // 
            // m_menu
            // 
            this.m_menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.processToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.m_menu.Location = new System.Drawing.Point(0, 0);
            this.m_menu.Name = "m_menu";
            this.m_menu.Size = new System.Drawing.Size(1247, 24);
            this.m_menu.TabIndex = 0;
            this.m_menu.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newProjectToolStripMenuItem,
            this.openProjectToolStripMenuItem,
            this.toolStripSeparator10,
            this.openTutorialProjectToolStripMenuItem,
            this.toolStripSeparator2,
            this.saveProjectToolStripMenuItem,
            this.saveProjectAsToolStripMenuItem,
            this.toolStripSeparator1,
            this.exportProjectToolStripMenuItem,
            this.toolStripSeparator11,
            this.folderProjectEditStripMenuItem,
            this.projectInformationtoolStripMenuItem,
            this.toolStripSeparator12,
            this.recentProjectsToolStripMenuItem,
            this.toolStripSeparator6,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // newProjectToolStripMenuItem
            // 
            this.newProjectToolStripMenuItem.Name = "newProjectToolStripMenuItem";
            this.newProjectToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N;
            this.newProjectToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.newProjectToolStripMenuItem.Text = "New Project...";
            this.newProjectToolStripMenuItem.Click += new System.EventHandler(this.newProjectToolStripMenuItem_Click);
            // 
            // openProjectToolStripMenuItem
            // 
            this.openProjectToolStripMenuItem.Name = "openProjectToolStripMenuItem";
            this.openProjectToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O;
            this.openProjectToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.openProjectToolStripMenuItem.Text = "Open Project...";
            this.openProjectToolStripMenuItem.Click += new System.EventHandler(this.openProjectToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(231, 6);
            // 
            // openTutorialProjectToolStripMenuItem
            // 
            this.openTutorialProjectToolStripMenuItem.Name = "openTutorialProjectToolStripMenuItem";
            this.openTutorialProjectToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.openTutorialProjectToolStripMenuItem.Text = "Open Tutorial Project";
            this.openTutorialProjectToolStripMenuItem.Click += new System.EventHandler(this.openTutorialProjectToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(231, 6);
            // 
            // saveProjectToolStripMenuItem
            // 
            this.saveProjectToolStripMenuItem.Name = "saveProjectToolStripMenuItem";
            this.saveProjectToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
            this.saveProjectToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.saveProjectToolStripMenuItem.Text = "Save Project";
            this.saveProjectToolStripMenuItem.Click += new System.EventHandler(this.saveProjectToolStripMenuItem_Click);
            // 
            // saveProjectAsToolStripMenuItem
            // 
            this.saveProjectAsToolStripMenuItem.Name = "saveProjectAsToolStripMenuItem";
            this.saveProjectAsToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.S;
            this.saveProjectAsToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.saveProjectAsToolStripMenuItem.Text = "Save Project As...";
            this.saveProjectAsToolStripMenuItem.Click += new System.EventHandler(this.saveProjectAsToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(231, 6);
            // 
            // exportProjectToolStripMenuItem
            // 
            this.exportProjectToolStripMenuItem.Name = "exportProjectToolStripMenuItem";
            this.exportProjectToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X;
            this.exportProjectToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.exportProjectToolStripMenuItem.Text = "Export Project...";
            this.exportProjectToolStripMenuItem.Click += new System.EventHandler(this.exportProjectToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(231, 6);
            // 
            // folderProjectEditStripMenuItem
            // 
            this.folderProjectEditStripMenuItem.Name = "folderProjectEditStripMenuItem";
            this.folderProjectEditStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.folderProjectEditStripMenuItem.Text = "Edit Project...";
            this.folderProjectEditStripMenuItem.Click += new System.EventHandler(this.folderProjectEditStripMenuItem_Click);
            // 
            // projectInformationtoolStripMenuItem
            // 
            this.projectInformationtoolStripMenuItem.Name = "projectInformationtoolStripMenuItem";
            this.projectInformationtoolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.projectInformationtoolStripMenuItem.Text = "Project Infomation...";
            this.projectInformationtoolStripMenuItem.Click += new System.EventHandler(this.projectInformationToolStripMenuItem_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(231, 6);
            // 
            // recentProjectsToolStripMenuItem
            // 
            this.recentProjectsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MruToolStripMenuItem});
            this.recentProjectsToolStripMenuItem.Name = "recentProjectsToolStripMenuItem";
            this.recentProjectsToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.recentProjectsToolStripMenuItem.Text = "Recent Projects";
            // 
            // MruToolStripMenuItem
            // 
            this.MruToolStripMenuItem.Name = "MruToolStripMenuItem";
            this.MruToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.MruToolStripMenuItem.Text = "None";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(231, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4;
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // processToolStripMenuItem
            // 
            this.processToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.oneLanguageAnalysisToolStripMenuItem,
            this.multiLanguageAnalysisToolStripMenuItem,
            this.toolStripSeparator4,
            this.oneLanguageCorrectionToolStripMenuItem,
            this.ConformToReferenceLanguageToolStripMenuItem,
            this.toolStripSeparator7,
            this.publishReportToolStripMenuItem});
            this.processToolStripMenuItem.Name = "processToolStripMenuItem";
            this.processToolStripMenuItem.Size = new System.Drawing.Size(76, 20);
            this.processToolStripMenuItem.Text = "Processing";
            // 
            // oneLanguageAnalysisToolStripMenuItem
            // 
            this.oneLanguageAnalysisToolStripMenuItem.Name = "oneLanguageAnalysisToolStripMenuItem";
            this.oneLanguageAnalysisToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.A;
            this.oneLanguageAnalysisToolStripMenuItem.Size = new System.Drawing.Size(302, 22);
            this.oneLanguageAnalysisToolStripMenuItem.Text = "Single-Language Analysis...";
            this.oneLanguageAnalysisToolStripMenuItem.Click += new System.EventHandler(this.singleLanguageAnalysisToolStripMenuItem_Click);
            // 
            // multiLanguageAnalysisToolStripMenuItem
            // 
            this.multiLanguageAnalysisToolStripMenuItem.Name = "multiLanguageAnalysisToolStripMenuItem";
            this.multiLanguageAnalysisToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A;
            this.multiLanguageAnalysisToolStripMenuItem.Size = new System.Drawing.Size(302, 22);
            this.multiLanguageAnalysisToolStripMenuItem.Text = "Multi-Language Analysis...";
            this.multiLanguageAnalysisToolStripMenuItem.Click += new System.EventHandler(this.multiLanguageAnalysisToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(299, 6);
            // 
            // oneLanguageCorrectionToolStripMenuItem
            // 
            this.oneLanguageCorrectionToolStripMenuItem.Name = "oneLanguageCorrectionToolStripMenuItem";
            this.oneLanguageCorrectionToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.C;
            this.oneLanguageCorrectionToolStripMenuItem.Size = new System.Drawing.Size(302, 22);
            this.oneLanguageCorrectionToolStripMenuItem.Text = "Single-Language Correction...";
            this.oneLanguageCorrectionToolStripMenuItem.Click += new System.EventHandler(this.singleLanguageCorrectionToolStripMenuItem_Click);
            // 
            // ConformToReferenceLanguageToolStripMenuItem
            // 
            this.ConformToReferenceLanguageToolStripMenuItem.Name = "ConformToReferenceLanguageToolStripMenuItem";
            this.ConformToReferenceLanguageToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C;
            this.ConformToReferenceLanguageToolStripMenuItem.Size = new System.Drawing.Size(302, 22);
            this.ConformToReferenceLanguageToolStripMenuItem.Text = "Conform to Reference Language...";
            this.ConformToReferenceLanguageToolStripMenuItem.Click += new System.EventHandler(this.multiLanguageCorrectionToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(299, 6);
            // 
            // publishReportToolStripMenuItem
            // 
            this.publishReportToolStripMenuItem.Name = "publishReportToolStripMenuItem";
            this.publishReportToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P;
            this.publishReportToolStripMenuItem.Size = new System.Drawing.Size(302, 22);
            this.publishReportToolStripMenuItem.Text = "Publish Report...";
            this.publishReportToolStripMenuItem.Click += new System.EventHandler(this.publishReportToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.findFilesToolStripMenuItem,
            this.openSourceProjectToolStripMenuItem,
            this.synchronizeWithSourceProjectToolStripMenuItem,
            this.removeFilesToolStripMenuItem,
            this.quickCheckStripMenuItem,
            this.toolStripSeparator3,
            this.interactiveDialogueTesterToolStripMenuItem,
            this.speechSynthesizerToolStripMenuItem,
            this.batchRenamerToolStripMenuItem,
            this.LoudnessEqualizerToolStripMenuItem1,
            this.BatchProcessingAudioBotToolStripMenuItem,
            this.LipSyncToolStripMenuItem,
            this.VelteNexToolStripMenuItem,
            this.ClipperExportToolStripMenuItem,
            this.AtomEncoderExportToolStripMenuItem,
            this.checkAlternatesToolStripMenuItem,
            this.idGenerateToolStripMenuItem,
            this.toolPluginsToolStripMenuItem,
            this.toolStripSeparator5,
            this.programSettingsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            this.toolsToolStripMenuItem.DropDownOpening += new System.EventHandler(this.toolsToolStripMenuItem_DropDownOpening);
            // 
            // findFilesToolStripMenuItem
            // 
            this.findFilesToolStripMenuItem.Name = "findFilesToolStripMenuItem";
            this.findFilesToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F;
            this.findFilesToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.findFilesToolStripMenuItem.Text = "Find Files...";
            this.findFilesToolStripMenuItem.Click += new System.EventHandler(this.findFilesToolStripMenuItem_Click);
            // 
            // openSourceProjectToolStripMenuItem
            // 
            this.openSourceProjectToolStripMenuItem.Name = "openSourceProjectToolStripMenuItem";
            this.openSourceProjectToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E;
            this.openSourceProjectToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.openSourceProjectToolStripMenuItem.Text = "Edit Source Project in Tool";
            this.openSourceProjectToolStripMenuItem.Click += new System.EventHandler(this.openSourceProjectToolStripMenuItem_Click);
            // 
            // synchronizeWithSourceProjectToolStripMenuItem
            // 
            this.synchronizeWithSourceProjectToolStripMenuItem.Name = "synchronizeWithSourceProjectToolStripMenuItem";
            this.synchronizeWithSourceProjectToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.K;
            this.synchronizeWithSourceProjectToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.synchronizeWithSourceProjectToolStripMenuItem.Text = "Synchronize with Source Project";
            this.synchronizeWithSourceProjectToolStripMenuItem.Click += new System.EventHandler(this.synchronizeWithSourceProjectToolStripMenuItem_Click);
            // 
            // removeFilesToolStripMenuItem
            // 
            this.removeFilesToolStripMenuItem.Name = "removeFilesToolStripMenuItem";
            this.removeFilesToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M;
            this.removeFilesToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.removeFilesToolStripMenuItem.Text = "Remove Files...";
            this.removeFilesToolStripMenuItem.Click += new System.EventHandler(this.removeFilesToolStripMenuItem_Click);
            // 
            // quickCheckStripMenuItem
            // 
            this.quickCheckStripMenuItem.Name = "quickCheckStripMenuItem";
            this.quickCheckStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q;
            this.quickCheckStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.quickCheckStripMenuItem.Text = "Quick Check...";
            this.quickCheckStripMenuItem.Click += new System.EventHandler(this.quickCheckStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(289, 6);
            // 
            // interactiveDialogueTesterToolStripMenuItem
            // 
            this.interactiveDialogueTesterToolStripMenuItem.Name = "interactiveDialogueTesterToolStripMenuItem";
            this.interactiveDialogueTesterToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I;
            this.interactiveDialogueTesterToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.interactiveDialogueTesterToolStripMenuItem.Text = "Interactive Dialogue Tester...";
            this.interactiveDialogueTesterToolStripMenuItem.Click += new System.EventHandler(this.interactiveDialogueTesterToolStripMenuItem_Click);
            // 
            // speechSynthesizerToolStripMenuItem
            // 
            this.speechSynthesizerToolStripMenuItem.Name = "speechSynthesizerToolStripMenuItem";
            this.speechSynthesizerToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T;
            this.speechSynthesizerToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.speechSynthesizerToolStripMenuItem.Text = "Speech Synthesizer...";
            this.speechSynthesizerToolStripMenuItem.Click += new System.EventHandler(this.speechSynthesizerToolStripMenuItem_Click);
            // 
            // batchRenamerToolStripMenuItem
            // 
            this.batchRenamerToolStripMenuItem.Name = "batchRenamerToolStripMenuItem";
            this.batchRenamerToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R;
            this.batchRenamerToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.batchRenamerToolStripMenuItem.Text = "Batch Renamer...";
            this.batchRenamerToolStripMenuItem.Click += new System.EventHandler(this.bathRenamerToolStripMenuItem_Click);
            // 
            // LoudnessEqualizerToolStripMenuItem1
            // 
            this.LoudnessEqualizerToolStripMenuItem1.Name = "LoudnessEqualizerToolStripMenuItem1";
            this.LoudnessEqualizerToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L;
            this.LoudnessEqualizerToolStripMenuItem1.Size = new System.Drawing.Size(292, 22);
            this.LoudnessEqualizerToolStripMenuItem1.Text = "Loudness Equalizer...";
            this.LoudnessEqualizerToolStripMenuItem1.Click += new System.EventHandler(this.LoudnessEqualizerToolStripMenuItem1_Click);
            // 
            // BatchProcessingAudioBotToolStripMenuItem
            // 
            this.BatchProcessingAudioBotToolStripMenuItem.Name = "BatchProcessingAudioBotToolStripMenuItem";
            this.BatchProcessingAudioBotToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B;
            this.BatchProcessingAudioBotToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.BatchProcessingAudioBotToolStripMenuItem.Text = "Batch Processing with AudioBot...";
            this.BatchProcessingAudioBotToolStripMenuItem.Click += new System.EventHandler(this.BatchProcessingAudioBotToolStripMenuItem_Click);
            // 
            // LipSyncToolStripMenuItem
            // 
            this.LipSyncToolStripMenuItem.Name = "LipSyncToolStripMenuItem";
            this.LipSyncToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y;
            this.LipSyncToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.LipSyncToolStripMenuItem.Text = "LipSync with FaceFX...";
            this.LipSyncToolStripMenuItem.Click += new System.EventHandler(this.LipSyncToolStripMenuItem_Click);
            // 
            // VelteNexToolStripMenuItem
            // 
            this.VelteNexToolStripMenuItem.Name = "VelteNexToolStripMenuItem";
            this.VelteNexToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V;
            this.VelteNexToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.VelteNexToolStripMenuItem.Text = "VelteNex...";
            this.VelteNexToolStripMenuItem.Click += new System.EventHandler(this.VelteNexToolStripMenuItem_Click);
            // 
            // ClipperExportToolStripMenuItem
            // 
            this.ClipperExportToolStripMenuItem.Name = "ClipperExportToolStripMenuItem";
            this.ClipperExportToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.ClipperExportToolStripMenuItem.Text = "Clipper Exporter...";
            this.ClipperExportToolStripMenuItem.Click += new System.EventHandler(this.ClipperExportToolStripMenuItem_Click);
            // 
            // AtomEncoderExportToolStripMenuItem
            // 
            this.AtomEncoderExportToolStripMenuItem.Name = "AtomEncoderExportToolStripMenuItem";
            this.AtomEncoderExportToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.AtomEncoderExportToolStripMenuItem.Text = "AtomEncoder...";
            this.AtomEncoderExportToolStripMenuItem.Click += new System.EventHandler(this.AtomEncoderExportToolStripMenuItem_Click);
            // 
            // checkAlternatesToolStripMenuItem
            // 
            this.checkAlternatesToolStripMenuItem.Name = "checkAlternatesToolStripMenuItem";
            this.checkAlternatesToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.checkAlternatesToolStripMenuItem.Text = "Check Alternates...";
            this.checkAlternatesToolStripMenuItem.Click += new System.EventHandler(this.checkAlternatesToolStripMenuItem_Click);
            // 
            // idGenerateToolStripMenuItem
            // 
            this.idGenerateToolStripMenuItem.Name = "idGenerateToolStripMenuItem";
            this.idGenerateToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G;
            this.idGenerateToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.idGenerateToolStripMenuItem.Text = "ID Generator...";
            this.idGenerateToolStripMenuItem.Click += new System.EventHandler(this.idGenerateToolStripMenuItem_Click);
            // 
            // toolPluginsToolStripMenuItem
            // 
            this.toolPluginsToolStripMenuItem.Name = "toolPluginsToolStripMenuItem";
            this.toolPluginsToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.toolPluginsToolStripMenuItem.Text = "Tool Plug-ins";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(289, 6);
            // 
            // programSettingsToolStripMenuItem
            // 
            this.programSettingsToolStripMenuItem.Name = "programSettingsToolStripMenuItem";
            this.programSettingsToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.programSettingsToolStripMenuItem.Text = "Program Settings...";
            this.programSettingsToolStripMenuItem.Click += new System.EventHandler(this.programSettingsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.readDocumentationToolStripMenuItem,
            this.altoIntegrationNotesToolStripMenuItem,
            this.altoReleaseNotesToolStripMenuItem,
            this.velteNexDocumentationToolStripMenuItem,
            this.eulaToolStripMenuItem,
            this.altoStripMenuItem,
            this.toolStripSeparator9,
            this.tutorialProjectInfoToolStripMenuItem,
            this.toolStripSeparator8,
            this.aboutAltoToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            this.helpToolStripMenuItem.DropDownOpening += new System.EventHandler(this.helpToolStripMenuItem_DropDownOpening);
            // 
            // readDocumentationToolStripMenuItem
            // 
            this.readDocumentationToolStripMenuItem.Name = "readDocumentationToolStripMenuItem";
            this.readDocumentationToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.readDocumentationToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.readDocumentationToolStripMenuItem.Text = "Alto Studio Documentation";
            this.readDocumentationToolStripMenuItem.Click += new System.EventHandler(this.readDocumentationToolStripMenuItem_Click);
            // 
            // altoIntegrationNotesToolStripMenuItem
            // 
            this.altoIntegrationNotesToolStripMenuItem.Name = "altoIntegrationNotesToolStripMenuItem";
            this.altoIntegrationNotesToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.altoIntegrationNotesToolStripMenuItem.Text = "Alto Studio Integration Notes";
            this.altoIntegrationNotesToolStripMenuItem.Click += new System.EventHandler(this.altoIntegrationNotesToolStripMenuItem_Click);
            // 
            // altoReleaseNotesToolStripMenuItem
            // 
            this.altoReleaseNotesToolStripMenuItem.Name = "altoReleaseNotesToolStripMenuItem";
            this.altoReleaseNotesToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.altoReleaseNotesToolStripMenuItem.Text = "Alto Studio Release Notes";
            this.altoReleaseNotesToolStripMenuItem.Click += new System.EventHandler(this.altoReleaseNotesToolStripMenuItem_Click);
            // 
            // velteNexDocumentationToolStripMenuItem
            // 
            this.velteNexDocumentationToolStripMenuItem.Name = "velteNexDocumentationToolStripMenuItem";
            this.velteNexDocumentationToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.velteNexDocumentationToolStripMenuItem.Text = "Alto Studio VelteNex Manual";
            this.velteNexDocumentationToolStripMenuItem.Click += new System.EventHandler(this.velteNexDocumentationToolStripMenuItem_Click);
            // 
            // altoStripMenuItem
            // 
            this.altoStripMenuItem.Name = "altoStripMenuItem";
            this.altoStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.altoStripMenuItem.Text = "Alto Studio FAQ";
            this.altoStripMenuItem.Click += new System.EventHandler(this.altoStripMenuItem_Click);
            // 
            // eulaToolStripMenuItem
            // 
            this.eulaToolStripMenuItem.Name = "eulaToolStripMenuItem";
            this.eulaToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.eulaToolStripMenuItem.Text = "Alto Studio EULA";
            this.eulaToolStripMenuItem.Click += new System.EventHandler(this.eulaToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(234, 6);
            // 
            // tutorialProjectInfoToolStripMenuItem
            // 
            this.tutorialProjectInfoToolStripMenuItem.Name = "tutorialProjectInfoToolStripMenuItem";
            this.tutorialProjectInfoToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.tutorialProjectInfoToolStripMenuItem.Text = "Tutorial Project Info";
            this.tutorialProjectInfoToolStripMenuItem.Click += new System.EventHandler(this.tutorialProjectInfoToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(234, 6);
            // 
            // aboutAltoToolStripMenuItem
            // 
            this.aboutAltoToolStripMenuItem.Name = "aboutAltoToolStripMenuItem";
            this.aboutAltoToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.aboutAltoToolStripMenuItem.Text = "About Alto Studio...";
            this.aboutAltoToolStripMenuItem.Click += new System.EventHandler(this.aboutAltoToolStripMenuItem_Click);
            // 
            // launchCorrectionStripMenuItem
            // 
            this.launchCorrectionStripMenuItem.Name = "launchCorrectionStripMenuItem";
            this.launchCorrectionStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.launchCorrectionStripMenuItem.Text = "Launch Correcion...";
            // 
            // m_mainSplitContainer
            // 
            this.m_mainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_mainSplitContainer.Location = new System.Drawing.Point(0, 97);
            this.m_mainSplitContainer.Name = "m_mainSplitContainer";
            // 
            // m_mainSplitContainer.Panel1
            // 
            this.m_mainSplitContainer.Panel1.Controls.Add(this.m_altoFileTree);
            // 
            // m_mainSplitContainer.Panel2
            // 
            this.m_mainSplitContainer.Panel2.Controls.Add(this.m_waveformsPanel);
            this.m_mainSplitContainer.Panel2.Controls.Add(this.m_reportsPanel);
            this.m_mainSplitContainer.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.m_mainSplitContainer_Panel2_Paint);
            this.m_mainSplitContainer.Size = new System.Drawing.Size(1247, 548);
            this.m_mainSplitContainer.SplitterDistance = 415;
            this.m_mainSplitContainer.SplitterWidth = 6;
            this.m_mainSplitContainer.TabIndex = 1;
            // 
            // m_altoFileTree
            // 
            this.m_altoFileTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_altoFileTree.Location = new System.Drawing.Point(0, 0);
            this.m_altoFileTree.Margin = new System.Windows.Forms.Padding(6);
            this.m_altoFileTree.Name = "m_altoFileTree";
            this.m_altoFileTree.ShowInteractiveDialogueTester = false;
            this.m_altoFileTree.Size = new System.Drawing.Size(415, 548);
            this.m_altoFileTree.TabIndex = 0;
            // 
            // m_waveformsPanel
            // 
            this.m_waveformsPanel.BackColor = System.Drawing.Color.FromArgb(70, 84, 101);
            this.m_waveformsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_waveformsPanel.Language1 = "";
            this.m_waveformsPanel.Language2 = "";
            this.m_waveformsPanel.Location = new System.Drawing.Point(0, 0);
            this.m_waveformsPanel.Margin = new System.Windows.Forms.Padding(6);
            this.m_waveformsPanel.Name = "m_waveformsPanel";
            this.m_waveformsPanel.ReferenceFile = "";
            this.m_waveformsPanel.Size = new System.Drawing.Size(826, 548);
            this.m_waveformsPanel.TabIndex = 0;
            // 
            // m_reportsPanel
            // 
            this.m_reportsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_reportsPanel.HeaderLabelFont = new System.Drawing.Font("Calibri", 15F);
            this.m_reportsPanel.HeaderLabelHeight = 25;
            this.m_reportsPanel.Kind = Alto.Controls.AltoReportPanel.Kinds.None;
            this.m_reportsPanel.LanguageLabelFont = new System.Drawing.Font("Calibri", 15F);
            this.m_reportsPanel.LanguageLabelHeight = 35;
            this.m_reportsPanel.Location = new System.Drawing.Point(0, 0);
            this.m_reportsPanel.Margin = new System.Windows.Forms.Padding(6);
            this.m_reportsPanel.MinimumSize = new System.Drawing.Size(530, 0);
            this.m_reportsPanel.Name = "m_reportsPanel";
            this.m_reportsPanel.RowFont = new System.Drawing.Font("Calibri", 9F);
            this.m_reportsPanel.Size = new System.Drawing.Size(826, 548);
            this.m_reportsPanel.TabIndex = 1;
            this.m_reportsPanel.TotalBiggerFont = new System.Drawing.Font("Calibri", 24F);
            this.m_reportsPanel.TotalFont = new System.Drawing.Font("Calibri", 12F);
            this.m_reportsPanel.Visible = false;
            // 
            // m_freeVersionTimer
            // 
            this.m_freeVersionTimer.Enabled = true;
            this.m_freeVersionTimer.Interval = 1500;
            this.m_freeVersionTimer.Tick += new System.EventHandler(this.m_freeVersionTimer_Tick);
            // 
            // lunchCorrectionStripMenuItem
            // 
            this.lunchCorrectionStripMenuItem.Name = "lunchCorrectionStripMenuItem";
            this.lunchCorrectionStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.lunchCorrectionStripMenuItem.Text = "Lunch Correction...";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(70, 84, 101);
            this.ClientSize = new System.Drawing.Size(1247, 645);
            this.Controls.Add(this.m_mainSplitContainer);
            this.Controls.Add(this.controlPanel1);
            this.Controls.Add(this.m_menu);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.m_menu;
            this.Name = "MainForm";
            this.Text = "Alto";
            this.m_menu.ResumeLayout(false);
            this.m_menu.PerformLayout();
            this.m_mainSplitContainer.Panel1.ResumeLayout(false);
            this.m_mainSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_mainSplitContainer)).EndInit();
            this.m_mainSplitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Controls created in InitializeComponent. Code in this class changes the Enabled state of
        /// many menu items, the Text of the source project item and the visibility of the three
        /// panels.
        /// </summary>
        private Alto.Controls.ControlPanel controlPanel1;
        private System.Windows.Forms.MenuStrip m_menu;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem readDocumentationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutAltoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem saveProjectAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.SplitContainer m_mainSplitContainer;
        private Alto.Controls.FileTree.AltoFileTree m_altoFileTree;
        private Alto.Controls.WaveformsPanel m_waveformsPanel;
        private Alto.Controls.AltoReportPanel m_reportsPanel;
        private System.Windows.Forms.ToolStripMenuItem processToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem multiLanguageAnalysisToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem publishReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem synchronizeWithSourceProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem programSettingsToolStripMenuItem;
        private System.Windows.Forms.Timer m_freeVersionTimer;
        private System.Windows.Forms.ToolStripMenuItem interactiveDialogueTesterToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem speechSynthesizerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolPluginsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem recentProjectsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem MruToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem launchCorrectionStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem oneLanguageCorrectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ConformToReferenceLanguageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lunchCorrectionStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem batchRenamerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem LoudnessEqualizerToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem altoIntegrationNotesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eulaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem velteNexDocumentationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem altoReleaseNotesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem openSourceProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem openTutorialProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem tutorialProjectInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem findFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkAlternatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem idGenerateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem altoStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem quickCheckStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem projectInformationtoolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem oneLanguageAnalysisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem folderProjectEditStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem BatchProcessingAudioBotToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem LipSyncToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ClipperExportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AtomEncoderExportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem VelteNexToolStripMenuItem;
    }
}
