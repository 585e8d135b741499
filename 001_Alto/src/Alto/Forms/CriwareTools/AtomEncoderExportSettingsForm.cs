/*
 * Collects WAV and AIFF paths from a file dialog, a folder, the current project's language files
 * or a drag-and-drop into a list box. It also gathers codec, resampling, scaling, output and cue
 * naming settings. On Process it copies all of this into an AtomEncoderWorkerParameters and runs
 * an AtomEncoderWorker inside a modal ProgressForm. m_fileList mirrors the list box and is the
 * state every add or clear path updates. Each of those paths ends by calling
 * CheckProcessButtonEnable, so the Process button always reflects the current files, AWB path and
 * cue-name mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Alto.Controls;
using Alto.Controls.BatchRenamer;
using Alto.Properties;

namespace Alto.Forms.CriwareTools
{
  public class AtomEncoderExportSettingsForm : AltoFormBase
  {
    /// <summary>
    /// Static, so it is shared by every instance and outlives the form; the AWB save dialog reopens
    /// in the last chosen folder. While empty, the dialog falls back to the user's Personal folder.
    /// </summary>
    private static string m_s_lastAwbFileDirectory = string.Empty;
    /// <summary>
    /// Holds the same paths as m_listFilePaths, in the same order. It is used for duplicate checks
    /// and the Process rule, and the list object itself is handed to the worker.
    /// </summary>
    private List<string> m_fileList = new List<string>();

    public AtomEncoderExportSettingsForm()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Colours are applied before the setup methods, and Process is wired before the first enable
    /// check. That check disables Process at start, because m_fileList is still empty.
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
      SetForeColorToSeveralControlTypes();
      SetBackColorToTextBoxes();

      SetUpFilesButtons();
      SetUpFileListBox();
      SetUpEncodingControls();
      SetUpOutputControls();

      m_btnProcess.Click += m_btnProcess_Click;

      CheckProcessButtonEnable();

      IconImage = Resources.LeftIconAtomEncoder;

      base.OnLoad(e);
    }

    private void SetUpFilesButtons()
    {
      m_btnAddFiles.Click += m_btnAddFiles_Click;
      m_btnAddFolder.Click += m_btnAddFolder_Click;
      m_btnAddLanguageFiles.Click += m_btnAddLanguageFiles_Click;
      m_btnClearFiles.Click += m_btnClearFiles_Click;

      // AddFilesFromLanguage dereferences Globals.Project, so the button stays disabled when no
      // project is loaded.
      if (Globals.Project == null)
      {
        m_btnAddLanguageFiles.Enabled = false;
      }
    }

    private void SetUpFileListBox()
    {
      m_listFilePaths.DragEnter += m_listFilePaths_DragEnter;
      m_listFilePaths.DragDrop += m_listFilePaths_DragDrop;
    }

    private void SetUpEncodingControls()
    {
      m_cmbCodec.Items.AddRange(new string[] { "ADX", "HCA", "HCA-MX" });
      m_cmbEncodingQuality.Items.AddRange(new string[] { "HIGHEST", "HIGH", "MEDIUM", "LOW", "LOWEST" });

      m_cmbResampling.Items.AddRange(new string[] { "None", "48000", "44100", "32000", "24000", "22050", "16000", "12000", "11025", "8000" });
      m_cmbResamplingQuality.Items.AddRange(new string[] { "Standard", "High Quality" });

      // Replaces the designer's integer range of 0 to 100 with a fractional range of 0.01 to 5.00
      // in steps of 0.01, defaulting to 1.00.
      m_nudScaling.IsInteger = false;
      m_nudScaling.DigitsForNotIntegerValue = 2;
      m_nudScaling.Minimum = 0.01f;
      m_nudScaling.Maximum = 5.0f;
      m_nudScaling.Increment = 0.01f;

      // The handlers are subscribed before the default indices are assigned. If assigning
      // SelectedIndex raises IndexChanged, the dependent quality controls start in the matching
      // state.
      m_cmbCodec.IndexChanged += m_cmbCodec_IndexChanged;
      m_cmbResampling.IndexChanged += m_cmbResampling_IndexChanged;

      // Codec 0 is "ADX", which greys out encoding quality. Resampling index 2 is "44100", which
      // leaves resampling quality enabled.
      m_cmbCodec.SelectedIndex = 0;
      m_cmbEncodingQuality.SelectedIndex = 0;
      m_cmbResampling.SelectedIndex = 2;
      m_cmbResamplingQuality.SelectedIndex = 0;
      m_nudScaling.Value = 1.0f;
    }

    private void SetUpOutputControls()
    {
      m_btnAwbFile.Click += m_btnAwbFile_Click;
      // The ACB option stays greyed out until an AWB path is chosen in m_btnAwbFile_Click.
      m_chkGenerateACBFile.ForeColor = Color.Gray;
      m_chkGenerateACBFile.Enabled = false;

      m_radioFileNames.CheckedChanged += m_radioFileNames_CheckedChanged;
      m_radioFixedName.CheckedChanged += m_radioFixedName_CheckedChanged;
      m_txtFixedFileName.InnerTextBoxTextChanged += m_txtFixedFileName_InnerTextBoxTextChanged;

      m_txtFixedFileName.Text = "Dialog";
      // Starts in file-name mode, so the fixed-name text is only required once the user switches
      // modes.
      m_radioFileNames.Checked = true;
    }

    /// <summary>
    /// Sorts the caller's list in place, then keeps only the paths that are not already in
    /// m_fileList, using an exact case-sensitive match. For example, with m_fileList {a.wav},
    /// adding {c.wav, a.wav} sorts to {a.wav, c.wav} and appends only c.wav. A null or empty input
    /// returns before any button state changes.
    /// </summary>
    private void AddFilePathsToListBox(List<string> filePaths)
    {
      if (filePaths == null ||
          filePaths.Count == 0)
      {
        return;
      }

      filePaths.Sort();

      List<string> usePaths = new List<string>();

      foreach (var path in filePaths)
      {
        if (m_fileList.Contains(path) == false)
        {
          usePaths.Add(path);
        }
      }

      // The list box and m_fileList are appended with the same subset in the same order, keeping
      // the two aligned.
      m_listFilePaths.AddLabels(usePaths, true, false);
      m_fileList.AddRange(usePaths);

      // Clear is enabled here even when every incoming path was a duplicate and nothing was added.
      m_btnClearFiles.Enabled = true;

      CheckProcessButtonEnable();
    }

    private bool HasValidAudioExtension(string path)
    {
      // The extension is lower-cased first, so "Take.WAV" passes. A path with no extension yields
      // "" and is rejected.
      return new string[] { ".wav", ".aif", ".aiff" }.Contains(Path.GetExtension(path).ToLower());
    }

    private void AddFilesFromFileSystem()
    {
      using (OpenFileDialog dlg = new OpenFileDialog())
      {
        dlg.Filter = "All supported file types(*.aif;*.aiff;*.wav)|*.aif;*.aiff;*.wav|AIFF file(*.aif;*.aiff)|*.aif;*.aiff|WAVE file(*.wav)|*.wav";
        dlg.Multiselect = true;
        // Prefers the last audio folder used anywhere in the program, falling back to the
        // configured audio files folder.
        dlg.InitialDirectory = (Globals.LastAudioFilePath != string.Empty) ? Globals.LastAudioFilePath : Globals.Settings.AudioFiles;

        if (dlg.ShowDialog(this) == DialogResult.OK)
        {
          AddFilePathsToListBox(dlg.FileNames.ToList());
          // A multi-selection comes from one folder, so the first file's directory is the one
          // remembered.
          Globals.LastAudioFilePath = Path.GetDirectoryName(dlg.FileNames.First());
        }
      }
    }

    /// <summary>
    /// Lists the chosen folder's files, keeps only the supported extensions, and adds them only if
    /// at least one remains.
    /// </summary>
    private void AddFilesFromFolder()
    {
      string dirPath = (Globals.LastAudioFilePath != string.Empty) ? Globals.LastAudioFilePath : Globals.Settings.AudioFiles;

      // dirPath is passed by ref: it carries the starting folder in and the picked folder out.
      if (MainForm.SelectFolder(ref dirPath))
      {
        Globals.LastAudioFilePath = dirPath;

        List<string> sheetFilePaths = new List<string>();

        string[] filePaths = LoudnessEqualizerForm.GetFilesSkippingInaccessible(dirPath).ToArray();

        foreach (string path in filePaths)
        {
          if (HasValidAudioExtension(path))
          {
            sheetFilePaths.Add(path);
          }
        }

        if (sheetFilePaths.Count != 0)
        {
          AddFilePathsToListBox(sheetFilePaths);
        }
      }
    }

    private void AddFilesFromLanguage()
    {
      using (RenameToolSelectLanguageForm dlg = new RenameToolSelectLanguageForm())
      {
        if (dlg.ShowDialog(this) == DialogResult.OK)
        {
          List<string> usePaths = new List<string>();

          foreach (var lang in dlg.SelectedLanguages)
          {
            // The reference language's files come from the source project's reference paths; every
            // other language comes from the project's own language files. Both sets are filtered
            // by extension before being added.
            if (lang == Globals.Project.SourceProject.ReferenceLanguage)
            {
              usePaths.AddRange(Globals.Project.SourceProject.GetReferencePaths());
            }
            else
            {
              usePaths.AddRange(Globals.Project.GetLanguageFiles(lang));
            }
          }

          AddFilePathsToListBox(usePaths.Where(fileName => HasValidAudioExtension(fileName)).ToList());
        }
      }
    }

    /// <summary>
    /// Dropped items that are not WAV or AIFF files are silently dropped.
    /// </summary>
    private void AddFilesFromFileDrop(string[] fileNames)
    {
      List<string> filteredFileNames = new List<string>();

      foreach (var fileName in fileNames)
      {
        if (HasValidAudioExtension(fileName))
        {
          filteredFileNames.Add(fileName);
        }
      }

      if (filteredFileNames.Count != 0)
      {
        AddFilePathsToListBox(filteredFileNames);
      }
    }

    private void SetForeColorToSeveralControlTypes()
    {
      List<Control> controls = new List<Control>();
      controls.AddRange(Controls.ToList());
      // The cue-name panel's children are not in the form's own Controls collection, so they are
      // gathered separately.
      controls.AddRange(m_pnlCueNameRadioButtonGroup.Controls.ToList());

      foreach (var ctrl in controls)
      {
        if (ctrl is AltoLabel ||
            ctrl is AltoNumericUpDown ||
            ctrl is AltoCheckBox ||
            ctrl is AltoRadioButton)
        {
          ctrl.ForeColor = Color.White;
        }
      }

      m_radioFileNames.ForeColor = Color.White;
      m_radioFixedName.ForeColor = Color.White;
    }

    private void SetBackColorToTextBoxes()
    {
      List<Control> controls = new List<Control>();
      controls.AddRange(Controls.ToList());
      controls.AddRange(m_pnlCueNameRadioButtonGroup.Controls.ToList());

      foreach (var ctrl in controls)
      {
        if (ctrl is AltoTextBox)
        {
          // Text boxes take the form's background colour, so they blend into the dark layout.
          ctrl.BackColor = this.BackColor;
        }
      }
    }

    /// <summary>
    /// Process needs at least one file and an AWB path; fixed-name mode also needs a non-empty
    /// name. For example, with 3 files, an AWB path and fixed mode with an empty name, the button
    /// stays disabled.
    /// </summary>
    private void CheckProcessButtonEnable()
    {
      if (m_radioFileNames.Checked)
      {
        m_btnProcess.Enabled = (m_fileList.Count != 0 && m_txtAwbFile.Text != string.Empty);
      }
      else
      {
        m_btnProcess.Enabled = (m_fileList.Count != 0 && m_txtAwbFile.Text != string.Empty && m_txtFixedFileName.Text != string.Empty);
      }
    }

    private void m_btnProcess_Click(object sender, EventArgs e)
    {
      AtomEncoderWorkerParameters param = new AtomEncoderWorkerParameters();
      // The combo boxes' selected strings, such as "HCA" or "None", are passed through as text.
      // Files receives the m_fileList object itself.
      param.Codec = m_cmbCodec.SelectedText;
      param.EncodingQuality = m_cmbEncodingQuality.SelectedText;
      param.Files = m_fileList;
      param.FirstCueId = (int)m_nudFirstCueId.Value;
      param.FixedCueName = m_txtFixedFileName.Text;
      param.ResamplingFrequency = m_cmbResampling.SelectedText;
      param.UseFileNameForCueName = m_radioFileNames.Checked;
      param.Volume_Scaling = (float)m_nudScaling.Value;
      param.AWBFilePath = m_txtAwbFile.Text;
      param.CreateACBFile = m_chkGenerateACBFile.Checked;
      param.ResamplingQuality = m_cmbResamplingQuality.SelectedText;

      // Launch worker to do the actual work
      using (ProgressForm pg = new ProgressForm())
      {
        pg.Text = "Processing files...";
        pg.Reports.Add("Task");
        pg.DisplayTime = true;
        pg.WorkerObject = new AtomEncoderWorker(param);
        pg.ShowDialog(this);
      }
    }

    private void m_btnAddFiles_Click(object sender, EventArgs e)
    {
      AddFilesFromFileSystem();
    }

    private void m_btnAddFolder_Click(object sender, EventArgs e)
    {
      AddFilesFromFolder();
    }

    private void m_btnAddLanguageFiles_Click(object sender, EventArgs e)
    {
      AddFilesFromLanguage();
    }

    private void m_btnClearFiles_Click(object sender, EventArgs e)
    {
      // Both collections are cleared together only after a Yes, and Clear is disabled until files
      // are added again.
      if (AltoMessageBox.Show("Are you sure you want to remove all the files?", AltoMessageBox.AltoMessageBoxButtons.YesNo, AltoMessageBox.AltoMessageBoxIcon.Question) == DialogResult.Yes)
      {
        m_listFilePaths.ClearAllItem();
        m_fileList.Clear();

        m_btnClearFiles.Enabled = false;

        CheckProcessButtonEnable();
      }
    }

    private void m_btnAwbFile_Click(object sender, EventArgs e)
    {
      using (SaveFileDialog dlg = new SaveFileDialog())
      {
        dlg.AddExtension = true;
        dlg.Filter = "Atom Wave Bank file (*.awb)|*.awb";
        dlg.FilterIndex = 1;
        dlg.DefaultExt = "awb";
        dlg.InitialDirectory = (m_s_lastAwbFileDirectory != string.Empty) ? m_s_lastAwbFileDirectory : Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        if (dlg.ShowDialog(this) == DialogResult.OK)
        {
          m_txtAwbFile.Text = dlg.FileName;
          m_s_lastAwbFileDirectory = Path.GetDirectoryName(dlg.FileName);
          // The ACB option becomes usable only once an AWB output exists. The enable check below
          // also runs when the dialog is cancelled.
          m_chkGenerateACBFile.Enabled = true;
          m_chkGenerateACBFile.ForeColor = Color.White;
        }

        CheckProcessButtonEnable();
      }
    }

    private void m_listFilePaths_DragEnter(object sender, DragEventArgs e)
    {
      // Only file drops show a Move cursor; any other data gets None, which refuses the drop.
      if (e.Data.GetDataPresent(DataFormats.FileDrop) == true)
      {
        e.Effect = DragDropEffects.Move;
      }
      else
      {
        e.Effect = DragDropEffects.None;
      }
    }

    private void m_listFilePaths_DragDrop(object sender, DragEventArgs e)
    {
      if (e.Data.GetDataPresent(DataFormats.FileDrop) == true)
      {
        // The data is read with "as", so a non-array payload becomes null and is ignored.
        string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];

        if (files != null)
        {
          AddFilesFromFileDrop(files);
        }
      }
    }

    private void m_cmbCodec_IndexChanged(AltoComboBox2 sender)
    {
      // Only "HCA" enables encoding quality; "ADX" and "HCA-MX" grey it out. Refresh repaints the
      // recoloured label and combo box.
      if (sender.SelectedText == "HCA")
      {
        m_lblEncodingQuality.ForeColor = Color.White;
        m_cmbEncodingQuality.ForeColor = Color.White;
        m_cmbEncodingQuality.Enabled = true;
      }
      else
      {
        m_lblEncodingQuality.ForeColor = Color.Gray;
        m_cmbEncodingQuality.ForeColor = Color.Gray;
        m_cmbEncodingQuality.Enabled = false;
      }

      Refresh();
    }

    private void m_cmbResampling_IndexChanged(AltoComboBox2 sender)
    {
      // Resampling quality is meaningful only when a target rate is chosen, so "None" greys it
      // out.
      if (sender.SelectedText != "None")
      {
        m_lblResamplingQuality.ForeColor = Color.White;
        m_cmbResamplingQuality.ForeColor = Color.White;
        m_cmbResamplingQuality.Enabled = true;
      }
      else
      {
        m_lblResamplingQuality.ForeColor = Color.Gray;
        m_cmbResamplingQuality.ForeColor = Color.Gray;
        m_cmbResamplingQuality.Enabled = false;
      }

      Refresh();
    }

    private void m_radioFileNames_CheckedChanged(object sender, EventArgs e)
    {
      // CheckedChanged fires for both the button being unchecked and the one being checked; acting
      // only when Checked avoids handling the same switch twice.
      if (m_radioFileNames.Checked)
      {
        m_txtFixedFileName.Enabled = false;
        m_lblFixedName.ForeColor = Color.Gray;

        Refresh();
        CheckProcessButtonEnable();
      }
    }

    private void m_radioFixedName_CheckedChanged(object sender, EventArgs e)
    {
      if (m_radioFixedName.Checked)
      {
        m_txtFixedFileName.Enabled = true;
        m_lblFixedName.ForeColor = Color.White;
        Refresh();
        CheckProcessButtonEnable();
      }
    }

    /// <summary>
    /// Typing or clearing the fixed name can change whether Process is allowed in fixed-name mode.
    /// </summary>
    private void m_txtFixedFileName_InnerTextBoxTextChanged(object sender, EventArgs e)
    {
      CheckProcessButtonEnable();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Several designer values are replaced in OnLoad, including every combo's SelectedIndex of -1
    /// and the scaling control's range.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AtomEncoderExportSettingsForm));
      this.m_picFilesToProcess = new Alto.Controls.AltoPictureBox();
      this.m_btnClearFiles = new Alto.Controls.BatchRenamer.BatchRenamerButton();
      this.m_btnAddLanguageFiles = new Alto.Controls.BatchRenamer.BatchRenamerButton();
      this.m_btnAddFolder = new Alto.Controls.BatchRenamer.BatchRenamerButton();
      this.m_btnAddFiles = new Alto.Controls.BatchRenamer.BatchRenamerButton();
      this.m_listFilePaths = new Alto.Controls.AltoListBox();
      this.m_lblValidAudioExtensions = new Alto.Controls.AltoLabel();
      this.m_picEncoding = new Alto.Controls.AltoPictureBox();
      this.m_lblCodec = new Alto.Controls.AltoLabel();
      this.m_cmbCodec = new Alto.Controls.AltoComboBox2();
      this.m_lblEncodingQuality = new Alto.Controls.AltoLabel();
      this.m_cmbEncodingQuality = new Alto.Controls.AltoComboBox2();
      this.m_lblResampling = new Alto.Controls.AltoLabel();
      this.m_cmbResampling = new Alto.Controls.AltoComboBox2();
      this.mlblScaling = new Alto.Controls.AltoLabel();
      this.m_nudScaling = new Alto.Controls.AltoNumericUpDown();
      this.m_lblResamplingQuality = new Alto.Controls.AltoLabel();
      this.m_cmbResamplingQuality = new Alto.Controls.AltoComboBox2();
      this.m_picOutput = new Alto.Controls.AltoPictureBox();
      this.m_lblAwbFile = new Alto.Controls.AltoLabel();
      this.m_txtAwbFile = new Alto.Controls.AltoTextBox();
      this.m_btnAwbFile = new Alto.Controls.AltoBorderingButton();
      this.m_chkGenerateACBFile = new Alto.Controls.AltoCheckBox();
      this.mlblCueName = new Alto.Controls.AltoLabel();
      this.m_pnlCueNameRadioButtonGroup = new Alto.Controls.AltoDoubleBufferedPanel();
      this.m_lblFixedName = new Alto.Controls.AltoLabel();
      this.m_txtFixedFileName = new Alto.Controls.AltoTextBox();
      this.m_radioFixedName = new Alto.Controls.AltoRadioButton();
      this.m_radioFileNames = new Alto.Controls.AltoRadioButton();
      this.m_lblFirstCueId = new Alto.Controls.AltoLabel();
      this.m_nudFirstCueId = new Alto.Controls.AltoNumericUpDown();
      this.m_btnCancel = new Alto.Controls.AltoButton();
      this.m_btnProcess = new Alto.Controls.AltoButton();
      ((System.ComponentModel.ISupportInitialize)(this.m_picFilesToProcess)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_picEncoding)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_picOutput)).BeginInit();
      this.m_pnlCueNameRadioButtonGroup.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_picFilesToProcess
      // 
      this.m_picFilesToProcess.Image = global::Alto.Properties.Resources.LEHeaderFilesToProcess;
      this.m_picFilesToProcess.Location = new System.Drawing.Point(183, 23);
      this.m_picFilesToProcess.Name = "m_picFilesToProcess";
      this.m_picFilesToProcess.Size = new System.Drawing.Size(371, 20);
      this.m_picFilesToProcess.TabIndex = 2;
      this.m_picFilesToProcess.TabStop = false;
      // 
      // m_btnClearFiles
      // 
      this.m_btnClearFiles.Enabled = false;
      this.m_btnClearFiles.Image = ((System.Drawing.Image)(resources.GetObject("m_btnClearFiles.Image")));
      this.m_btnClearFiles.Kind = Alto.Controls.BatchRenamer.BatchRenamerButton.ButtonKind.Clear;
      this.m_btnClearFiles.Location = new System.Drawing.Point(417, 66);
      this.m_btnClearFiles.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
      this.m_btnClearFiles.Name = "m_btnClearFiles";
      this.m_btnClearFiles.Size = new System.Drawing.Size(75, 42);
      this.m_btnClearFiles.TabIndex = 4;
      this.m_btnClearFiles.Text = "batchRenamerButton1";
      this.m_btnClearFiles.UseVisualStyleBackColor = true;
      // 
      // m_btnAddLanguageFiles
      // 
      this.m_btnAddLanguageFiles.Image = ((System.Drawing.Image)(resources.GetObject("m_btnAddLanguageFiles.Image")));
      this.m_btnAddLanguageFiles.Kind = Alto.Controls.BatchRenamer.BatchRenamerButton.ButtonKind.Language;
      this.m_btnAddLanguageFiles.Location = new System.Drawing.Point(339, 66);
      this.m_btnAddLanguageFiles.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
      this.m_btnAddLanguageFiles.Name = "m_btnAddLanguageFiles";
      this.m_btnAddLanguageFiles.Size = new System.Drawing.Size(75, 42);
      this.m_btnAddLanguageFiles.TabIndex = 3;
      this.m_btnAddLanguageFiles.Text = "batchRenamerButton1";
      this.m_btnAddLanguageFiles.UseVisualStyleBackColor = true;
      // 
      // m_btnAddFolder
      // 
      this.m_btnAddFolder.Image = ((System.Drawing.Image)(resources.GetObject("m_btnAddFolder.Image")));
      this.m_btnAddFolder.Kind = Alto.Controls.BatchRenamer.BatchRenamerButton.ButtonKind.Folder;
      this.m_btnAddFolder.Location = new System.Drawing.Point(261, 66);
      this.m_btnAddFolder.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
      this.m_btnAddFolder.Name = "m_btnAddFolder";
      this.m_btnAddFolder.Size = new System.Drawing.Size(75, 42);
      this.m_btnAddFolder.TabIndex = 2;
      this.m_btnAddFolder.Text = "batchRenamerButton1";
      this.m_btnAddFolder.UseVisualStyleBackColor = true;
      // 
      // m_btnAddFiles
      // 
      this.m_btnAddFiles.Image = ((System.Drawing.Image)(resources.GetObject("m_btnAddFiles.Image")));
      this.m_btnAddFiles.Kind = Alto.Controls.BatchRenamer.BatchRenamerButton.ButtonKind.Files;
      this.m_btnAddFiles.Location = new System.Drawing.Point(183, 66);
      this.m_btnAddFiles.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
      this.m_btnAddFiles.Name = "m_btnAddFiles";
      this.m_btnAddFiles.Size = new System.Drawing.Size(75, 42);
      this.m_btnAddFiles.TabIndex = 1;
      this.m_btnAddFiles.Text = "batchRenamerButton1";
      this.m_btnAddFiles.UseVisualStyleBackColor = true;
      // 
      // m_listFilePaths
      // 
      this.m_listFilePaths.AllowDrop = true;
      this.m_listFilePaths.BackColor = System.Drawing.Color.FromArgb(32, 47, 64);
      this.m_listFilePaths.ListBackColor = System.Drawing.Color.FromArgb(32, 47, 64);
      this.m_listFilePaths.Location = new System.Drawing.Point(183, 114);
      this.m_listFilePaths.Name = "m_listFilePaths";
      this.m_listFilePaths.Size = new System.Drawing.Size(371, 206);
      this.m_listFilePaths.TabIndex = 5;
      // 
      // m_lblValidAudioExtensions
      // 
      this.m_lblValidAudioExtensions.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
      this.m_lblValidAudioExtensions.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.m_lblValidAudioExtensions.Location = new System.Drawing.Point(180, 49);
      this.m_lblValidAudioExtensions.Margin = new System.Windows.Forms.Padding(3);
      this.m_lblValidAudioExtensions.Name = "m_lblValidAudioExtensions";
      this.m_lblValidAudioExtensions.Size = new System.Drawing.Size(374, 14);
      this.m_lblValidAudioExtensions.TabIndex = 0;
      this.m_lblValidAudioExtensions.Text = "Valid audio extensions is uncompressed WAVE or AIFF";
      this.m_lblValidAudioExtensions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // m_picEncoding
      // 
      this.m_picEncoding.Image = global::Alto.Properties.Resources.CRIAEESHeaderEncoding;
      this.m_picEncoding.Location = new System.Drawing.Point(577, 23);
      this.m_picEncoding.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
      this.m_picEncoding.Name = "m_picEncoding";
      this.m_picEncoding.Size = new System.Drawing.Size(400, 20);
      this.m_picEncoding.TabIndex = 9;
      this.m_picEncoding.TabStop = false;
      // 
      // m_lblCodec
      // 
      this.m_lblCodec.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
      this.m_lblCodec.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.m_lblCodec.Location = new System.Drawing.Point(574, 49);
      this.m_lblCodec.Margin = new System.Windows.Forms.Padding(3);
      this.m_lblCodec.Name = "m_lblCodec";
      this.m_lblCodec.Size = new System.Drawing.Size(113, 21);
      this.m_lblCodec.TabIndex = 6;
      this.m_lblCodec.Text = "Codec";
      this.m_lblCodec.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // m_cmbCodec
      // 
      this.m_cmbCodec.BorderColor = System.Drawing.Color.FromArgb(76, 87, 101);
      this.m_cmbCodec.ButtonHot = ((System.Drawing.Image)(resources.GetObject("m_cmbCodec.ButtonHot")));
      this.m_cmbCodec.ButtonNormal = ((System.Drawing.Image)(resources.GetObject("m_cmbCodec.ButtonNormal")));
      this.m_cmbCodec.ButtonPressed = ((System.Drawing.Image)(resources.GetObject("m_cmbCodec.ButtonPressed")));
      this.m_cmbCodec.DropDownHeight = 100;
      this.m_cmbCodec.Font = new System.Drawing.Font("Calibri", 9F);
      this.m_cmbCodec.ForeColor = System.Drawing.Color.White;
      this.m_cmbCodec.ItemHotBackColor = System.Drawing.Color.FromArgb(72, 86, 103);
      this.m_cmbCodec.ItemHotForeColor = System.Drawing.Color.White;
      this.m_cmbCodec.ItemNormalForeColor = System.Drawing.Color.FromArgb(186, 186, 186);
      this.m_cmbCodec.Location = new System.Drawing.Point(693, 49);
      this.m_cmbCodec.Name = "m_cmbCodec";
      this.m_cmbCodec.PopUpBackColor = System.Drawing.Color.FromArgb(30, 44, 61);
      this.m_cmbCodec.ScrollBarArrowHotColor = System.Drawing.Color.FromArgb(161, 171, 183);
      this.m_cmbCodec.ScrollBarArrowNormalColor = System.Drawing.Color.FromArgb(113, 123, 135);
      this.m_cmbCodec.ScrollBarArrowPressedColor = System.Drawing.Color.FromArgb(217, 221, 226);
      this.m_cmbCodec.ScrollBarMinimumThumbHight = 10;
      this.m_cmbCodec.ScrollBarThumbMovingColor = System.Drawing.Color.FromArgb(150, 160, 172);
      this.m_cmbCodec.ScrollBarThumbNormalColor = System.Drawing.Color.FromArgb(113, 123, 135);
      this.m_cmbCodec.ScrollBarTrackColor = System.Drawing.Color.FromArgb(58, 73, 90);
      this.m_cmbCodec.SelectedIndex = -1;
      this.m_cmbCodec.Size = new System.Drawing.Size(150, 21);
      this.m_cmbCodec.TabIndex = 7;
      this.m_cmbCodec.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.m_cmbCodec.TextBackColor = System.Drawing.Color.FromArgb(30, 44, 61);
      // 
      // m_lblEncodingQuality
      // 
      this.m_lblEncodingQuality.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
      this.m_lblEncodingQuality.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.m_lblEncodingQuality.Location = new System.Drawing.Point(574, 76);
      this.m_lblEncodingQuality.Margin = new System.Windows.Forms.Padding(3);
      this.m_lblEncodingQuality.Name = "m_lblEncodingQuality";
      this.m_lblEncodingQuality.Size = new System.Drawing.Size(113, 21);
      this.m_lblEncodingQuality.TabIndex = 8;
      this.m_lblEncodingQuality.Text = "Encoding quality";
      this.m_lblEncodingQuality.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // m_cmbEncodingQuality
      // 
      this.m_cmbEncodingQuality.BorderColor = System.Drawing.Color.FromArgb(76, 87, 101);
      this.m_cmbEncodingQuality.ButtonHot = ((System.Drawing.Image)(resources.GetObject("m_cmbEncodingQuality.ButtonHot")));
      this.m_cmbEncodingQuality.ButtonNormal = ((System.Drawing.Image)(resources.GetObject("m_cmbEncodingQuality.ButtonNormal")));
      this.m_cmbEncodingQuality.ButtonPressed = ((System.Drawing.Image)(resources.GetObject("m_cmbEncodingQuality.ButtonPressed")));
      this.m_cmbEncodingQuality.DropDownHeight = 100;
      this.m_cmbEncodingQuality.Font = new System.Drawing.Font("Calibri", 9F);
      this.m_cmbEncodingQuality.ForeColor = System.Drawing.Color.White;
      this.m_cmbEncodingQuality.ItemHotBackColor = System.Drawing.Color.FromArgb(72, 86, 103);
      this.m_cmbEncodingQuality.ItemHotForeColor = System.Drawing.Color.White;
      this.m_cmbEncodingQuality.ItemNormalForeColor = System.Drawing.Color.FromArgb(186, 186, 186);
      this.m_cmbEncodingQuality.Location = new System.Drawing.Point(693, 76);
      this.m_cmbEncodingQuality.Name = "m_cmbEncodingQuality";
      this.m_cmbEncodingQuality.PopUpBackColor = System.Drawing.Color.FromArgb(30, 44, 61);
      this.m_cmbEncodingQuality.ScrollBarArrowHotColor = System.Drawing.Color.FromArgb(161, 171, 183);
      this.m_cmbEncodingQuality.ScrollBarArrowNormalColor = System.Drawing.Color.FromArgb(113, 123, 135);
      this.m_cmbEncodingQuality.ScrollBarArrowPressedColor = System.Drawing.Color.FromArgb(217, 221, 226);
      this.m_cmbEncodingQuality.ScrollBarMinimumThumbHight = 10;
      this.m_cmbEncodingQuality.ScrollBarThumbMovingColor = System.Drawing.Color.FromArgb(150, 160, 172);
      this.m_cmbEncodingQuality.ScrollBarThumbNormalColor = System.Drawing.Color.FromArgb(113, 123, 135);
      this.m_cmbEncodingQuality.ScrollBarTrackColor = System.Drawing.Color.FromArgb(58, 73, 90);
      this.m_cmbEncodingQuality.SelectedIndex = -1;
      this.m_cmbEncodingQuality.Size = new System.Drawing.Size(150, 21);
      this.m_cmbEncodingQuality.TabIndex = 9;
      this.m_cmbEncodingQuality.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.m_cmbEncodingQuality.TextBackColor = System.Drawing.Color.FromArgb(30, 44, 61);
      // 
      // m_lblResampling
      // 
      this.m_lblResampling.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
      this.m_lblResampling.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.m_lblResampling.Location = new System.Drawing.Point(574, 103);
      this.m_lblResampling.Margin = new System.Windows.Forms.Padding(3);
      this.m_lblResampling.Name = "m_lblResampling";
      this.m_lblResampling.Size = new System.Drawing.Size(113, 21);
      this.m_lblResampling.TabIndex = 10;
      this.m_lblResampling.Text = "Resampling";
      this.m_lblResampling.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // m_cmbResampling
      // 
      this.m_cmbResampling.BorderColor = System.Drawing.Color.FromArgb(76, 87, 101);
      this.m_cmbResampling.ButtonHot = ((System.Drawing.Image)(resources.GetObject("m_cmbResampling.ButtonHot")));
      this.m_cmbResampling.ButtonNormal = ((System.Drawing.Image)(resources.GetObject("m_cmbResampling.ButtonNormal")));
      this.m_cmbResampling.ButtonPressed = ((System.Drawing.Image)(resources.GetObject("m_cmbResampling.ButtonPressed")));
      this.m_cmbResampling.DropDownHeight = 100;
      this.m_cmbResampling.Font = new System.Drawing.Font("Calibri", 9F);
      this.m_cmbResampling.ForeColor = System.Drawing.Color.White;
      this.m_cmbResampling.ItemHotBackColor = System.Drawing.Color.FromArgb(72, 86, 103);
      this.m_cmbResampling.ItemHotForeColor = System.Drawing.Color.White;
      this.m_cmbResampling.ItemNormalForeColor = System.Drawing.Color.FromArgb(186, 186, 186);
      this.m_cmbResampling.Location = new System.Drawing.Point(693, 103);
      this.m_cmbResampling.Name = "m_cmbResampling";
      this.m_cmbResampling.PopUpBackColor = System.Drawing.Color.FromArgb(30, 44, 61);
      this.m_cmbResampling.ScrollBarArrowHotColor = System.Drawing.Color.FromArgb(161, 171, 183);
      this.m_cmbResampling.ScrollBarArrowNormalColor = System.Drawing.Color.FromArgb(113, 123, 135);
      this.m_cmbResampling.ScrollBarArrowPressedColor = System.Drawing.Color.FromArgb(217, 221, 226);
      this.m_cmbResampling.ScrollBarMinimumThumbHight = 10;
      this.m_cmbResampling.ScrollBarThumbMovingColor = System.Drawing.Color.FromArgb(150, 160, 172);
      this.m_cmbResampling.ScrollBarThumbNormalColor = System.Drawing.Color.FromArgb(113, 123, 135);
      this.m_cmbResampling.ScrollBarTrackColor = System.Drawing.Color.FromArgb(58, 73, 90);
      this.m_cmbResampling.SelectedIndex = -1;
      this.m_cmbResampling.Size = new System.Drawing.Size(150, 21);
      this.m_cmbResampling.TabIndex = 11;
      this.m_cmbResampling.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.m_cmbResampling.TextBackColor = System.Drawing.Color.FromArgb(30, 44, 61);
      // 
      // mlblScaling
      // 
      this.mlblScaling.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
      this.mlblScaling.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.mlblScaling.Location = new System.Drawing.Point(574, 157);
      this.mlblScaling.Margin = new System.Windows.Forms.Padding(3);
      this.mlblScaling.Name = "mlblScaling";
      this.mlblScaling.Size = new System.Drawing.Size(113, 19);
      this.mlblScaling.TabIndex = 14;
      this.mlblScaling.Text = "Scaling";
      this.mlblScaling.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // m_nudScaling
      // 
      this.m_nudScaling.BorderColor1 = System.Drawing.Color.FromArgb(76, 87, 101);
      this.m_nudScaling.BorderColor2 = System.Drawing.Color.FromArgb(41, 55, 72);
      this.m_nudScaling.ButtonBackgroundColor1 = System.Drawing.Color.FromArgb(13, 13, 13);
      this.m_nudScaling.ButtonBackgroundColor2 = System.Drawing.Color.FromArgb(23, 23, 23);
      this.m_nudScaling.ButtonTriagnleColor2 = System.Drawing.Color.FromArgb(171, 139, 18);
      this.m_nudScaling.ButtonTriangleColor1 = System.Drawing.Color.FromArgb(178, 169, 135);
      this.m_nudScaling.ButtonWidth = 14;
      this.m_nudScaling.CallValueChangedEventDuringInput = false;
      this.m_nudScaling.DigitsForNotIntegerValue = 2;
      this.m_nudScaling.GoToNextControlByEnterKeyDown = true;
      this.m_nudScaling.Increment = 1D;
      this.m_nudScaling.IsInteger = true;
      this.m_nudScaling.Location = new System.Drawing.Point(693, 157);
      this.m_nudScaling.Maximum = 100D;
      this.m_nudScaling.MaximumSize = new System.Drawing.Size(60, 19);
      this.m_nudScaling.Minimum = 0D;
      this.m_nudScaling.Name = "m_nudScaling";
      this.m_nudScaling.ReadOnly = false;
      this.m_nudScaling.Size = new System.Drawing.Size(60, 19);
      this.m_nudScaling.TabIndex = 15;
      this.m_nudScaling.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.m_nudScaling.Value = 0D;
      // 
      // m_lblResamplingQuality
      // 
      this.m_lblResamplingQuality.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
      this.m_lblResamplingQuality.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.m_lblResamplingQuality.Location = new System.Drawing.Point(574, 130);
      this.m_lblResamplingQuality.Margin = new System.Windows.Forms.Padding(3);
      this.m_lblResamplingQuality.Name = "m_lblResamplingQuality";
      this.m_lblResamplingQuality.Size = new System.Drawing.Size(113, 21);
      this.m_lblResamplingQuality.TabIndex = 12;
      this.m_lblResamplingQuality.Text = "Resampling quality";
      this.m_lblResamplingQuality.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // m_cmbResamplingQuality
      // 
      this.m_cmbResamplingQuality.BorderColor = System.Drawing.Color.FromArgb(76, 87, 101);
      this.m_cmbResamplingQuality.ButtonHot = ((System.Drawing.Image)(resources.GetObject("m_cmbResamplingQuality.ButtonHot")));
      this.m_cmbResamplingQuality.ButtonNormal = ((System.Drawing.Image)(resources.GetObject("m_cmbResamplingQuality.ButtonNormal")));
      this.m_cmbResamplingQuality.ButtonPressed = ((System.Drawing.Image)(resources.GetObject("m_cmbResamplingQuality.ButtonPressed")));
      this.m_cmbResamplingQuality.DropDownHeight = 100;
      this.m_cmbResamplingQuality.Font = new System.Drawing.Font("Calibri", 9F);
      this.m_cmbResamplingQuality.ForeColor = System.Drawing.Color.White;
      this.m_cmbResamplingQuality.ItemHotBackColor = System.Drawing.Color.FromArgb(72, 86, 103);
      this.m_cmbResamplingQuality.ItemHotForeColor = System.Drawing.Color.White;
      this.m_cmbResamplingQuality.ItemNormalForeColor = System.Drawing.Color.FromArgb(186, 186, 186);
      this.m_cmbResamplingQuality.Location = new System.Drawing.Point(693, 130);
      this.m_cmbResamplingQuality.Name = "m_cmbResamplingQuality";
      this.m_cmbResamplingQuality.PopUpBackColor = System.Drawing.Color.FromArgb(30, 44, 61);
      this.m_cmbResamplingQuality.ScrollBarArrowHotColor = System.Drawing.Color.FromArgb(161, 171, 183);
      this.m_cmbResamplingQuality.ScrollBarArrowNormalColor = System.Drawing.Color.FromArgb(113, 123, 135);
      this.m_cmbResamplingQuality.ScrollBarArrowPressedColor = System.Drawing.Color.FromArgb(217, 221, 226);
      this.m_cmbResamplingQuality.ScrollBarMinimumThumbHight = 10;
      this.m_cmbResamplingQuality.ScrollBarThumbMovingColor = System.Drawing.Color.FromArgb(150, 160, 172);
      this.m_cmbResamplingQuality.ScrollBarThumbNormalColor = System.Drawing.Color.FromArgb(113, 123, 135);
      this.m_cmbResamplingQuality.ScrollBarTrackColor = System.Drawing.Color.FromArgb(58, 73, 90);
      this.m_cmbResamplingQuality.SelectedIndex = -1;
      this.m_cmbResamplingQuality.Size = new System.Drawing.Size(150, 21);
      this.m_cmbResamplingQuality.TabIndex = 13;
      this.m_cmbResamplingQuality.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.m_cmbResamplingQuality.TextBackColor = System.Drawing.Color.FromArgb(30, 44, 61);
      // 
      // m_picOutput
      // 
      this.m_picOutput.Image = global::Alto.Properties.Resources.LEHeaderOutput;
      this.m_picOutput.Location = new System.Drawing.Point(577, 199);
      this.m_picOutput.Margin = new System.Windows.Forms.Padding(20, 20, 3, 3);
      this.m_picOutput.Name = "m_picOutput";
      this.m_picOutput.Size = new System.Drawing.Size(400, 20);
      this.m_picOutput.TabIndex = 17;
      this.m_picOutput.TabStop = false;
      // 
      // m_lblAwbFile
      // 
      this.m_lblAwbFile.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
      this.m_lblAwbFile.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.m_lblAwbFile.Location = new System.Drawing.Point(574, 225);
      this.m_lblAwbFile.Margin = new System.Windows.Forms.Padding(3);
      this.m_lblAwbFile.Name = "m_lblAwbFile";
      this.m_lblAwbFile.Size = new System.Drawing.Size(68, 19);
      this.m_lblAwbFile.TabIndex = 16;
      this.m_lblAwbFile.Text = "AWB file";
      this.m_lblAwbFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // m_txtAwbFile
      // 
      this.m_txtAwbFile.AcceptsReturn = false;
      this.m_txtAwbFile.AccetpsTab = false;
      this.m_txtAwbFile.BorderColor1 = System.Drawing.Color.FromArgb(76, 87, 101);
      this.m_txtAwbFile.BorderColor2 = System.Drawing.Color.FromArgb(41, 55, 72);
      this.m_txtAwbFile.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.m_txtAwbFile.ForeColor = System.Drawing.Color.White;
      this.m_txtAwbFile.HideSelection = true;
      this.m_txtAwbFile.Location = new System.Drawing.Point(648, 225);
      this.m_txtAwbFile.MaxLength = 32767;
      this.m_txtAwbFile.Modified = false;
      this.m_txtAwbFile.Multiline = false;
      this.m_txtAwbFile.Name = "m_txtAwbFile";
      this.m_txtAwbFile.PasswordChar = '\0';
      this.m_txtAwbFile.ReadOnly = true;
      this.m_txtAwbFile.ScrollBars = System.Windows.Forms.ScrollBars.None;
      this.m_txtAwbFile.SelectedText = "";
      this.m_txtAwbFile.SelectionLength = 0;
      this.m_txtAwbFile.SelectionStart = 0;
      this.m_txtAwbFile.Size = new System.Drawing.Size(304, 19);
      this.m_txtAwbFile.TabIndex = 17;
      this.m_txtAwbFile.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.m_txtAwbFile.WordWrap = true;
      // 
      // m_btnAwbFile
      // 
      this.m_btnAwbFile.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.Path;
      this.m_btnAwbFile.Location = new System.Drawing.Point(958, 225);
      this.m_btnAwbFile.Name = "m_btnAwbFile";
      this.m_btnAwbFile.Size = new System.Drawing.Size(19, 19);
      this.m_btnAwbFile.TabIndex = 18;
      this.m_btnAwbFile.Text = "altoBorderingButton1";
      this.m_btnAwbFile.UseVisualStyleBackColor = true;
      // 
      // m_chkGenerateACBFile
      // 
      this.m_chkGenerateACBFile.Location = new System.Drawing.Point(648, 250);
      this.m_chkGenerateACBFile.MinimumSize = new System.Drawing.Size(0, 13);
      this.m_chkGenerateACBFile.Name = "m_chkGenerateACBFile";
      this.m_chkGenerateACBFile.Size = new System.Drawing.Size(117, 19);
      this.m_chkGenerateACBFile.TabIndex = 19;
      this.m_chkGenerateACBFile.Text = "Generate ACB file";
      this.m_chkGenerateACBFile.UseVisualStyleBackColor = true;
      // 
      // mlblCueName
      // 
      this.mlblCueName.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
      this.mlblCueName.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.mlblCueName.Location = new System.Drawing.Point(574, 275);
      this.mlblCueName.Margin = new System.Windows.Forms.Padding(3);
      this.mlblCueName.Name = "mlblCueName";
      this.mlblCueName.Size = new System.Drawing.Size(68, 19);
      this.mlblCueName.TabIndex = 20;
      this.mlblCueName.Text = "Cue name";
      this.mlblCueName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // m_pnlCueNameRadioButtonGroup
      // 
      this.m_pnlCueNameRadioButtonGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.m_pnlCueNameRadioButtonGroup.Controls.Add(this.m_lblFixedName);
      this.m_pnlCueNameRadioButtonGroup.Controls.Add(this.m_txtFixedFileName);
      this.m_pnlCueNameRadioButtonGroup.Controls.Add(this.m_radioFixedName);
      this.m_pnlCueNameRadioButtonGroup.Controls.Add(this.m_radioFileNames);
      this.m_pnlCueNameRadioButtonGroup.Location = new System.Drawing.Point(648, 275);
      this.m_pnlCueNameRadioButtonGroup.Name = "m_pnlCueNameRadioButtonGroup";
      this.m_pnlCueNameRadioButtonGroup.Size = new System.Drawing.Size(304, 44);
      this.m_pnlCueNameRadioButtonGroup.TabIndex = 21;
      // 
      // m_lblFixedName
      // 
      this.m_lblFixedName.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
      this.m_lblFixedName.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.m_lblFixedName.Location = new System.Drawing.Point(258, 25);
      this.m_lblFixedName.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
      this.m_lblFixedName.Name = "m_lblFixedName";
      this.m_lblFixedName.Size = new System.Drawing.Size(46, 19);
      this.m_lblFixedName.TabIndex = 3;
      this.m_lblFixedName.Text = "+ Index";
      this.m_lblFixedName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // m_txtFixedFileName
      // 
      this.m_txtFixedFileName.AcceptsReturn = false;
      this.m_txtFixedFileName.AccetpsTab = false;
      this.m_txtFixedFileName.BorderColor1 = System.Drawing.Color.FromArgb(76, 87, 101);
      this.m_txtFixedFileName.BorderColor2 = System.Drawing.Color.FromArgb(41, 55, 72);
      this.m_txtFixedFileName.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.m_txtFixedFileName.ForeColor = System.Drawing.Color.White;
      this.m_txtFixedFileName.HideSelection = true;
      this.m_txtFixedFileName.Location = new System.Drawing.Point(91, 25);
      this.m_txtFixedFileName.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
      this.m_txtFixedFileName.MaxLength = 32767;
      this.m_txtFixedFileName.Modified = false;
      this.m_txtFixedFileName.Multiline = false;
      this.m_txtFixedFileName.Name = "m_txtFixedFileName";
      this.m_txtFixedFileName.PasswordChar = '\0';
      this.m_txtFixedFileName.ReadOnly = false;
      this.m_txtFixedFileName.ScrollBars = System.Windows.Forms.ScrollBars.None;
      this.m_txtFixedFileName.SelectedText = "";
      this.m_txtFixedFileName.SelectionLength = 0;
      this.m_txtFixedFileName.SelectionStart = 0;
      this.m_txtFixedFileName.Size = new System.Drawing.Size(161, 19);
      this.m_txtFixedFileName.TabIndex = 2;
      this.m_txtFixedFileName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.m_txtFixedFileName.WordWrap = true;
      // 
      // m_radioFixedName
      // 
      this.m_radioFixedName.Location = new System.Drawing.Point(0, 25);
      this.m_radioFixedName.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
      this.m_radioFixedName.Name = "m_radioFixedName";
      this.m_radioFixedName.Size = new System.Drawing.Size(88, 19);
      this.m_radioFixedName.TabIndex = 1;
      this.m_radioFixedName.TabStop = true;
      this.m_radioFixedName.Text = "Fixed name";
      this.m_radioFixedName.UseVisualStyleBackColor = true;
      // 
      // m_radioFileNames
      // 
      this.m_radioFileNames.Location = new System.Drawing.Point(0, 0);
      this.m_radioFileNames.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
      this.m_radioFileNames.Name = "m_radioFileNames";
      this.m_radioFileNames.Size = new System.Drawing.Size(86, 19);
      this.m_radioFileNames.TabIndex = 0;
      this.m_radioFileNames.TabStop = true;
      this.m_radioFileNames.Text = "File names";
      this.m_radioFileNames.UseVisualStyleBackColor = true;
      // 
      // m_lblFirstCueId
      // 
      this.m_lblFirstCueId.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
      this.m_lblFirstCueId.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.m_lblFirstCueId.Location = new System.Drawing.Point(574, 325);
      this.m_lblFirstCueId.Margin = new System.Windows.Forms.Padding(3);
      this.m_lblFirstCueId.Name = "m_lblFirstCueId";
      this.m_lblFirstCueId.Size = new System.Drawing.Size(68, 19);
      this.m_lblFirstCueId.TabIndex = 22;
      this.m_lblFirstCueId.Text = "First cue ID";
      this.m_lblFirstCueId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // m_nudFirstCueId
      // 
      this.m_nudFirstCueId.BorderColor1 = System.Drawing.Color.FromArgb(76, 87, 101);
      this.m_nudFirstCueId.BorderColor2 = System.Drawing.Color.FromArgb(41, 55, 72);
      this.m_nudFirstCueId.ButtonBackgroundColor1 = System.Drawing.Color.FromArgb(13, 13, 13);
      this.m_nudFirstCueId.ButtonBackgroundColor2 = System.Drawing.Color.FromArgb(23, 23, 23);
      this.m_nudFirstCueId.ButtonTriagnleColor2 = System.Drawing.Color.FromArgb(171, 139, 18);
      this.m_nudFirstCueId.ButtonTriangleColor1 = System.Drawing.Color.FromArgb(178, 169, 135);
      this.m_nudFirstCueId.ButtonWidth = 14;
      this.m_nudFirstCueId.CallValueChangedEventDuringInput = false;
      this.m_nudFirstCueId.DigitsForNotIntegerValue = 2;
      this.m_nudFirstCueId.GoToNextControlByEnterKeyDown = true;
      this.m_nudFirstCueId.Increment = 1D;
      this.m_nudFirstCueId.IsInteger = true;
      this.m_nudFirstCueId.Location = new System.Drawing.Point(648, 325);
      this.m_nudFirstCueId.Maximum = 100D;
      this.m_nudFirstCueId.MaximumSize = new System.Drawing.Size(60, 19);
      this.m_nudFirstCueId.Minimum = 0D;
      this.m_nudFirstCueId.Name = "m_nudFirstCueId";
      this.m_nudFirstCueId.ReadOnly = false;
      this.m_nudFirstCueId.Size = new System.Drawing.Size(60, 19);
      this.m_nudFirstCueId.TabIndex = 23;
      this.m_nudFirstCueId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.m_nudFirstCueId.Value = 0D;
      // 
      // m_btnCancel
      // 
      this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.m_btnCancel.Kind = Alto.Controls.AltoButton.ButtonKind.Cancel;
      this.m_btnCancel.Location = new System.Drawing.Point(904, 362);
      this.m_btnCancel.MaximumSize = new System.Drawing.Size(73, 22);
      this.m_btnCancel.MinimumSize = new System.Drawing.Size(73, 22);
      this.m_btnCancel.Name = "m_btnCancel";
      this.m_btnCancel.Size = new System.Drawing.Size(73, 22);
      this.m_btnCancel.TabIndex = 25;
      this.m_btnCancel.Text = "altoButton1";
      this.m_btnCancel.UseVisualStyleBackColor = true;
      // 
      // m_btnProcess
      // 
      this.m_btnProcess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.m_btnProcess.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.m_btnProcess.Kind = Alto.Controls.AltoButton.ButtonKind.Process;
      this.m_btnProcess.Location = new System.Drawing.Point(825, 362);
      this.m_btnProcess.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
      this.m_btnProcess.MaximumSize = new System.Drawing.Size(73, 22);
      this.m_btnProcess.MinimumSize = new System.Drawing.Size(73, 22);
      this.m_btnProcess.Name = "m_btnProcess";
      this.m_btnProcess.Size = new System.Drawing.Size(73, 22);
      this.m_btnProcess.TabIndex = 24;
      this.m_btnProcess.Text = "altoButton1";
      this.m_btnProcess.UseVisualStyleBackColor = true;
      // 
      // AtomEncoderExportSettingsForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.ClientSize = new System.Drawing.Size(1000, 407);
      this.Controls.Add(this.m_btnCancel);
      this.Controls.Add(this.m_btnProcess);
      this.Controls.Add(this.m_nudFirstCueId);
      this.Controls.Add(this.m_lblFirstCueId);
      this.Controls.Add(this.m_pnlCueNameRadioButtonGroup);
      this.Controls.Add(this.mlblCueName);
      this.Controls.Add(this.m_chkGenerateACBFile);
      this.Controls.Add(this.m_btnAwbFile);
      this.Controls.Add(this.m_txtAwbFile);
      this.Controls.Add(this.m_lblAwbFile);
      this.Controls.Add(this.m_picOutput);
      this.Controls.Add(this.m_cmbResamplingQuality);
      this.Controls.Add(this.m_lblResamplingQuality);
      this.Controls.Add(this.m_nudScaling);
      this.Controls.Add(this.mlblScaling);
      this.Controls.Add(this.m_cmbResampling);
      this.Controls.Add(this.m_lblResampling);
      this.Controls.Add(this.m_cmbEncodingQuality);
      this.Controls.Add(this.m_lblEncodingQuality);
      this.Controls.Add(this.m_cmbCodec);
      this.Controls.Add(this.m_lblCodec);
      this.Controls.Add(this.m_picEncoding);
      this.Controls.Add(this.m_lblValidAudioExtensions);
      this.Controls.Add(this.m_listFilePaths);
      this.Controls.Add(this.m_btnClearFiles);
      this.Controls.Add(this.m_btnAddLanguageFiles);
      this.Controls.Add(this.m_btnAddFolder);
      this.Controls.Add(this.m_btnAddFiles);
      this.Controls.Add(this.m_picFilesToProcess);
      this.DoubleBuffered = true;
      this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "AtomEncoderExportSettingsForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "AtomEncoderExportSettingsForm";
      ((System.ComponentModel.ISupportInitialize)(this.m_picFilesToProcess)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_picEncoding)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_picOutput)).EndInit();
      this.m_pnlCueNameRadioButtonGroup.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion Windows Form Designer generated code

    private IContainer components;
    private AltoPictureBox m_picFilesToProcess;
    private Controls.BatchRenamer.BatchRenamerButton m_btnClearFiles;
    private Controls.BatchRenamer.BatchRenamerButton m_btnAddLanguageFiles;
    private Controls.BatchRenamer.BatchRenamerButton m_btnAddFolder;
    private Controls.BatchRenamer.BatchRenamerButton m_btnAddFiles;
    private AltoListBox m_listFilePaths;
    private AltoLabel m_lblValidAudioExtensions;
    private AltoPictureBox m_picEncoding;
    private AltoLabel m_lblCodec;
    private AltoComboBox2 m_cmbCodec;
    private AltoLabel m_lblEncodingQuality;
    private AltoComboBox2 m_cmbEncodingQuality;
    private AltoLabel m_lblResampling;
    private AltoComboBox2 m_cmbResampling;
    private AltoLabel mlblScaling;
    /// <summary>
    /// Read as a float for Volume_Scaling, within the 0.01 to 5.00 range set in
    /// SetUpEncodingControls.
    /// </summary>
    private AltoNumericUpDown m_nudScaling;
    private AltoLabel m_lblResamplingQuality;
    private AltoComboBox2 m_cmbResamplingQuality;
    private AltoPictureBox m_picOutput;
    private AltoLabel m_lblAwbFile;
    private AltoTextBox m_txtAwbFile;
    private AltoBorderingButton m_btnAwbFile;
    private AltoCheckBox m_chkGenerateACBFile;
    private AltoLabel mlblCueName;
    private AltoDoubleBufferedPanel m_pnlCueNameRadioButtonGroup;
    private AltoRadioButton m_radioFixedName;
    private AltoRadioButton m_radioFileNames;
    private AltoTextBox m_txtFixedFileName;
    private AltoLabel m_lblFixedName;
    private AltoLabel m_lblFirstCueId;
    /// <summary>
    /// Integer from 0 to 100 per the designer, cast to int for FirstCueId.
    /// </summary>
    private AltoNumericUpDown m_nudFirstCueId;
    private AltoButton m_btnCancel;
    private AltoButton m_btnProcess;
  }
}
