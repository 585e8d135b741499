/*
 * Builds a borderless dialog whose controls are stacked top-down by a running vertical cursor, and
 * moves quick-check settings and a reference file description between those controls and a
 * settings file. SetSettings fills the controls from a settings object and a reference, and
 * GetSettings reads them back; Load and Save wrap these around the settings file's Read and Write.
 * Check validates the three paths and builds a context through CreateContext, which reads the
 * settings file from disk rather than the controls. It then runs a worker under a modal progress
 * dialog, and the form closes with OK only when that worker did not fail.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Alto.Controls;

namespace Alto
{
    /// <summary>
    /// Quick check of a folder: every audio file under it is compared with the reference values of
    /// a quick-check settings file, and the verdicts are written to an Excel report. The settings
    /// are set here and kept in the file named (.qcs): Load reads it and Save writes it.
    /// </summary>
    public class QuickCheckForm : AltoFormBase
    {
        /// <summary>
        /// Vertical step in pixels per check row; AddNumber and AddCombo subtract it to place value
        /// controls on the row AddCheckRow has just added.
        /// </summary>
        private const int ROW_HEIGHT = 26;
        // The file types the check compares; any other name never marks a mismatch.
        private static readonly string[] FILE_TYPES = { "WAVE", "AIFF", "FLAC", "MP3", "OGG" };

        private TextBox m_txtFolder;
        private TextBox m_txtSettings;
        private TextBox m_txtReport;
        private AltoCheckBox m_chkFileType, m_chkSampleRate, m_chkBitDepth, m_chkChannels, m_chkAverageLevel, m_chkLevelRange, m_chkPeakLevel, m_chkDuration, m_chkPaddingIn, m_chkPaddingOut;
        private AltoComboBox m_cmbFileType, m_cmbBitDepth;
        private AltoNumericUpDown m_numSampleRate, m_numChannels, m_numLevelAverage, m_numLevelAverageVariation, m_numLevelRange, m_numLevelRangeVariation,
            m_numLevelPeak, m_numLevelPeakVariation, m_numMinDuration, m_numMaxDuration, m_numPaddingIn, m_numPaddingInVariation, m_numPaddingOut, m_numPaddingOutVariation, m_numSilenceThreshold;
        private AltoButton m_btnLoad;
        private AltoButton m_btnSave;
        private AltoButton m_btnCheck;
        private AltoButton m_btnClose;
        /// <summary>
        /// Top of the next row, starting at 170 below the three path rows; AddCheckRow advances it,
        /// the constructor steps it by hand elsewhere, and its final value places the buttons and
        /// sets the client height.
        /// </summary>
        private int m_y = 170;

        public QuickCheckForm()
        {
            SuspendLayout();
            // Path rows use fixed y values (20, 70, 120) and do not touch m_y.
            m_txtFolder = AddPathRow("Folder to check", 20, BrowseFolder);
            // The settings row browses with an open dialog so an existing file can be picked,
            // while the report row uses a save dialog.
            m_txtSettings = AddPathRow("Settings file (.qcs)", 70, (s, e) => BrowseFile(m_txtSettings, true, "Quick check settings|*.qcs"));
            m_txtReport = AddPathRow("Report (Excel)", 120, (s, e) => BrowseFile(m_txtReport, false, "Excel workbook|*.xlsx"));

            // Both captions share the current row at x 220 and 330, the columns AddNumber uses for
            // reference and variation; the 20 pixel step below is smaller than a full row.
            AddCaption("Reference", 220);
            AddCaption("Variation allowed", 330);
            m_y += 20;
            // Each check row is followed by its value controls, which land on that same row; for
            // duration the second column holds the maximum rather than a variation.
            m_chkFileType = AddCheckRow("File type");
            m_cmbFileType = AddCombo(FILE_TYPES);
            m_chkSampleRate = AddCheckRow("Sample rate (Hz)");
            m_numSampleRate = AddNumber(220, 0, 384000, 0);
            m_chkBitDepth = AddCheckRow("Bit depth");
            // The bit-depth list holds the friendly string of each BitDepthType value, so
            // SetSettings and GetSettings convert through those same strings.
            m_cmbBitDepth = AddCombo(Enum.GetValues(typeof(BitDepthType)).Cast<BitDepthType>().Select(b => b.ToFriendlyString()).ToArray());
            m_chkChannels = AddCheckRow("Channels");
            m_numChannels = AddNumber(220, 0, 8, 0);
            m_chkAverageLevel = AddCheckRow("Integrated loudness (LUFS)");
            m_numLevelAverage = AddNumber(220, -70, 0, 1);
            m_numLevelAverageVariation = AddNumber(330, 0, 60, 1);
            m_chkLevelRange = AddCheckRow("Loudness range (LU)");
            m_numLevelRange = AddNumber(220, 0, 60, 1);
            m_numLevelRangeVariation = AddNumber(330, 0, 60, 1);
            m_chkPeakLevel = AddCheckRow("Peak (dBTP)");
            m_numLevelPeak = AddNumber(220, -96, 0, 1);
            m_numLevelPeakVariation = AddNumber(330, 0, 60, 1);
            m_chkDuration = AddCheckRow("Duration, min and max (s)");
            m_numMinDuration = AddNumber(220, 0, 3600, 3);
            m_numMaxDuration = AddNumber(330, 0, 3600, 3);
            m_chkPaddingIn = AddCheckRow("Silence in (s)");
            m_numPaddingIn = AddNumber(220, 0, 60, 3);
            m_numPaddingInVariation = AddNumber(330, 0, 60, 3);
            m_chkPaddingOut = AddCheckRow("Silence out (s)");
            m_numPaddingOut = AddNumber(220, 0, 60, 3);
            m_numPaddingOutVariation = AddNumber(330, 0, 60, 3);
            // The silence threshold has no check box: its caption sits at m_y, m_y is stepped by
            // hand, and AddNumber's minus ROW_HEIGHT puts the box back on the caption's line.
            AddCaption("Silence threshold (dB)", 20);
            m_y += ROW_HEIGHT;
            m_numSilenceThreshold = AddNumber(220, -96, 0, 1);
            // Must run after every control above exists, since SetSettings writes to each of them;
            // it shows the defaults of fresh settings and reference objects.
            SetSettings(new QuickCheckSettings(), new QuickCheckFileInfo());

            // Buttons sit 10 pixels below the last row, 79 pixels apart (130, 209, 288, 367).
            m_btnLoad = new AltoButton() { Kind = AltoButton.ButtonKind.Load, Location = new Point(130, m_y + 10), Size = new Size(73, 22) };
            m_btnLoad.Click += m_btnLoad_Click;
            m_btnSave = new AltoButton() { Kind = AltoButton.ButtonKind.Save, Location = new Point(209, m_y + 10), Size = new Size(73, 22) };
            m_btnSave.Click += (s, e) => SaveSettings();
            m_btnCheck = new AltoButton() { Kind = AltoButton.ButtonKind.Check, Location = new Point(288, m_y + 10), Size = new Size(73, 22) };
            m_btnCheck.Click += m_btnCheck_Click;
            // With DialogResult Cancel and being the CancelButton, Close or Escape ends the dialog
            // with Cancel.
            m_btnClose = new AltoButton() { Kind = AltoButton.ButtonKind.Close, Location = new Point(367, m_y + 10), Size = new Size(73, 22), DialogResult = DialogResult.Cancel };
            Controls.Add(m_btnLoad);
            Controls.Add(m_btnSave);
            Controls.Add(m_btnCheck);
            Controls.Add(m_btnClose);

            AutoScaleMode = AutoScaleMode.Dpi;
            CancelButton = m_btnClose;
            // Height is m_y plus 50: buttons start at m_y + 10 and are 22 high, leaving 18 pixels
            // below them.
            ClientSize = new Size(460, m_y + 50);
            FormBorderStyle = FormBorderStyle.None;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Quick check";
            ResumeLayout(false);
        }

        /// <summary>
        /// Label at y, text box 18 pixels lower and the browse button beside it; only the text box
        /// is returned, for the caller to keep.
        /// </summary>
        private TextBox AddPathRow(string caption, int y, EventHandler browse)
        {
            AltoLabel label = new AltoLabel() { AutoSize = true, Ellipsis = AltoLabel.EllipsisMode.None, ForeColor = Color.White, Location = new Point(20, y), Text = caption };
            TextBox text = new TextBox() { Location = new Point(20, y + 18), Size = new Size(340, 20), BackColor = Color.FromArgb(32, 47, 64), ForeColor = Color.White };
            AltoButton button = new AltoButton() { Kind = AltoButton.ButtonKind.ProjectLauncherBrowse, Location = new Point(367, y + 17), Size = new Size(73, 22) };
            button.Click += browse;
            Controls.Add(label);
            Controls.Add(text);
            Controls.Add(button);
            return text;
        }

        private void AddCaption(string caption, int x)
        {
            // Places a label 3 pixels below the current row top without advancing m_y, so callers
            // step the cursor themselves.
            Controls.Add(new AltoLabel() { AutoSize = true, Ellipsis = AltoLabel.EllipsisMode.None, ForeColor = Color.White, Location = new Point(x, m_y + 3), Text = caption });
        }

        private AltoCheckBox AddCheckRow(string caption)
        {
            // Check boxes always sit at x 20; advancing m_y afterwards is what lets the value
            // controls find this row.
            AltoCheckBox check = new AltoCheckBox() { Text = caption, ForeColor = Color.White, Location = new Point(20, m_y), Size = new Size(190, 20) };
            Controls.Add(check);
            m_y += ROW_HEIGHT;
            return check;
        }

        // Value controls sit on the row just added, at x.
        private AltoNumericUpDown AddNumber(int x, double minimum, double maximum, int decimals)
        {
            // IsInteger is set when decimals is 0, and the digit count is kept at 1 or more, so
            // AddNumber(220, 0, 60, 3) shows three decimals while AddNumber(220, 0, 8, 0) is an
            // integer box.
            AltoNumericUpDown number = new AltoNumericUpDown() { ForeColor = Color.White, TextAlign = HorizontalAlignment.Center, IsInteger = decimals == 0, DigitsForNotIntegerValue = Math.Max(decimals, 1),
                Maximum = maximum, Minimum = minimum, Location = new Point(x, m_y - ROW_HEIGHT), Width = 90 };
            Controls.Add(number);
            return number;
        }

        private AltoComboBox AddCombo(string[] items)
        {
            // Combos always take the reference column at x 220 on the row just added.
            AltoComboBox combo = new AltoComboBox() { ForeColor = Color.White, Location = new Point(220, m_y - ROW_HEIGHT), Width = 90 };
            combo.Items.AddRangeForAltoComboBox(items, combo);
            Controls.Add(combo);
            return combo;
        }

        /// <summary>
        /// Check flags, variations, duration limits and threshold come from settings; the expected
        /// values shown in the reference column come from reference.
        /// </summary>
        private void SetSettings(QuickCheckSettings settings, QuickCheckFileInfo reference)
        {
            m_chkFileType.Checked = settings.CheckFileType;
            m_chkSampleRate.Checked = settings.CheckSampleRate;
            m_chkBitDepth.Checked = settings.CheckBitDepth;
            m_chkChannels.Checked = settings.CheckChannels;
            m_chkAverageLevel.Checked = settings.CheckAverageLevel;
            m_chkLevelRange.Checked = settings.CheckLevelRange;
            m_chkPeakLevel.Checked = settings.CheckPeakLevel;
            m_chkDuration.Checked = settings.CheckDuration;
            m_chkPaddingIn.Checked = settings.CheckPaddingIn;
            m_chkPaddingOut.Checked = settings.CheckPaddingOut;
            m_numLevelAverageVariation.Value = settings.LevelAverageVariation;
            m_numLevelRangeVariation.Value = settings.LevelRangeVariation;
            m_numLevelPeakVariation.Value = settings.LevelPeakVariation;
            m_numMinDuration.Value = settings.MinDuration;
            m_numMaxDuration.Value = settings.MaxDuration;
            m_numPaddingInVariation.Value = settings.PaddingInVariation;
            m_numPaddingOutVariation.Value = settings.PaddingOutVariation;
            m_numSilenceThreshold.Value = settings.SilenceThreshold;

            // A file type the list does not hold leaves nothing selected, and is kept as empty.
            m_cmbFileType.SelectedIndex = m_cmbFileType.Items.IndexOf(reference.FileType);
            m_numSampleRate.Value = reference.SampleRate;
            // Bit depth is matched by its friendly string, so the lookup succeeds only for values
            // whose string is in the list built in the constructor.
            m_cmbBitDepth.SelectedIndex = m_cmbBitDepth.Items.IndexOf(reference.BitDepth.ToFriendlyString());
            m_numChannels.Value = reference.Channels;
            m_numLevelAverage.Value = reference.LevelAverage;
            m_numLevelRange.Value = reference.LevelRange;
            m_numLevelPeak.Value = reference.LevelPeak;
            m_numPaddingIn.Value = reference.PaddingIn;
            m_numPaddingOut.Value = reference.PaddingOut;
        }

        /// <summary>
        /// Splits the controls the same way SetSettings does: reference values are written into the
        /// caller's object, and the flags and variations go into a new settings object that is
        /// returned.
        /// </summary>
        private QuickCheckSettings GetSettings(QuickCheckFileInfo reference)
        {
            reference.FileType = m_cmbFileType.SelectedText;
            reference.SampleRate = m_numSampleRate.Value;
            // Turns the combo's text back into a BitDepthType through the inverse of the
            // friendly-string conversion.
            reference.BitDepth = BitDepthTypeExtensions.ToBitDepthType(m_cmbBitDepth.SelectedText);
            // The channel box is limited to 0 to 8 and is an integer box, so the cast to uint
            // keeps the value.
            reference.Channels = (uint)m_numChannels.Value;
            reference.LevelAverage = m_numLevelAverage.Value;
            reference.LevelRange = m_numLevelRange.Value;
            reference.LevelPeak = m_numLevelPeak.Value;
            reference.PaddingIn = m_numPaddingIn.Value;
            reference.PaddingOut = m_numPaddingOut.Value;

            return new QuickCheckSettings()
            {
                CheckFileType = m_chkFileType.Checked,
                CheckSampleRate = m_chkSampleRate.Checked,
                CheckBitDepth = m_chkBitDepth.Checked,
                CheckChannels = m_chkChannels.Checked,
                CheckAverageLevel = m_chkAverageLevel.Checked,
                CheckLevelRange = m_chkLevelRange.Checked,
                CheckPeakLevel = m_chkPeakLevel.Checked,
                CheckDuration = m_chkDuration.Checked,
                CheckPaddingIn = m_chkPaddingIn.Checked,
                CheckPaddingOut = m_chkPaddingOut.Checked,
                LevelAverageVariation = m_numLevelAverageVariation.Value,
                LevelRangeVariation = m_numLevelRangeVariation.Value,
                LevelPeakVariation = m_numLevelPeakVariation.Value,
                MinDuration = m_numMinDuration.Value,
                MaxDuration = m_numMaxDuration.Value,
                PaddingInVariation = m_numPaddingInVariation.Value,
                PaddingOutVariation = m_numPaddingOutVariation.Value,
                SilenceThreshold = m_numSilenceThreshold.Value
            };
        }

        /// <summary>Writes the settings shown into the settings file.</summary>
        private void SaveSettings()
        {
            // GetSettings runs before Write, so the fresh reference already holds the reference
            // values when Write receives it.
            QuickCheckFileInfo reference = new QuickCheckFileInfo();
            string error;
            // On failure the returned error text is shown; on success nothing is shown.
            if (!GetSettings(reference).Write(m_txtSettings.Text, ref reference, out error))
                AltoMessageBox.Show(error, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
        }

        private void m_btnLoad_Click(object sender, EventArgs e)
        {
            // Read fills fresh objects, and the controls change only when it succeeds, so a failed
            // load leaves the form as it was.
            QuickCheckSettings settings = new QuickCheckSettings();
            QuickCheckFileInfo reference = new QuickCheckFileInfo();
            string error;
            if (settings.Read(m_txtSettings.Text, ref reference, out error))
                SetSettings(settings, reference);
            else
                AltoMessageBox.Show(error, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
        }

        private void BrowseFolder(object sender, EventArgs e)
        {
            // The dialog is disposed when done; cancelling leaves the folder text unchanged.
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    m_txtFolder.Text = dialog.SelectedPath;
            }
        }

        private void BrowseFile(TextBox target, bool open, string filter)
        {
            // The settings file may be a new one, to be saved.
            using (FileDialog dialog = open ? (FileDialog)new OpenFileDialog() { CheckFileExists = false } : new SaveFileDialog())
            {
                dialog.Filter = filter;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    target.Text = dialog.FileName;
            }
        }

        private void m_btnCheck_Click(object sender, EventArgs e)
        {
            // The folder and settings file must exist, while the report path only has to be
            // non-empty.
            if (!Directory.Exists(m_txtFolder.Text) || !File.Exists(m_txtSettings.Text) || m_txtReport.Text == string.Empty)
            {
                AltoMessageBox.Show("Please choose an existing folder, a settings file and a report file.", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);
                return;
            }

            // The context comes from the settings file on disk, so edits in the form not yet saved
            // are not part of the check.
            QuickCheckContext context = CreateContext(m_txtFolder.Text, m_txtSettings.Text, m_txtReport.Text);
            if (context == null)
            {
                // CreateContext has already shown its error in this case, so nothing more is shown
                // here.
                return;
            }

            // The progress dialog is modal and runs the worker with the context; Failed is read
            // only after it closes.
            using (ProgressForm progress = new ProgressForm())
            {
                progress.Text = "Checking files...";
                progress.Reports.Add("File");
                progress.DisplayTime = true;
                progress.WorkerObject = new QuickCheckWorker(context);
                progress.ShowDialog(this);
                if (progress.Failed)
                {
                    AltoMessageBox.Show("The check failed.", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                    return;
                }
            }
            // Setting DialogResult closes this modal form with OK, which happens only after a run
            // that did not fail.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Reads the settings and lists every audio file under the folder with the settings'
        /// reference values; null (after telling the user) when the settings cannot be read.
        /// </summary>
        public static QuickCheckContext CreateContext(string folder, string settingsPath, string reportPath)
        {
            // Report path is stored as given; the settings and source list start empty and are
            // filled below.
            QuickCheckContext context = new QuickCheckContext();
            QuickCheckFileInfo reference = new QuickCheckFileInfo();
            string error;
            context.Settings = new QuickCheckSettings();
            context.SourceList = new List<QuickCheckFileInfo>();
            context.ReportPath = reportPath;
            if (!context.Settings.Read(settingsPath, ref reference, out error))
            {
                // When run from the command line no message box is shown, but null is still
                // returned.
                if (!Globals.FromCommandLine)
                    AltoMessageBox.Show(error, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                return null;
            }

            // Files are enumerated by a helper on another form that skips what it cannot access;
            // only names with an audio extension go on.
            foreach (string file in LoudnessEqualizerForm.GetFilesSkippingInaccessible(folder))
            {
                if (!AudioUtils.HasAudioExtension(file))
                    continue;

                // Each entry copies the reference values as the values that file is expected to
                // have; only FileName differs from one entry to the next.
                QuickCheckFileInfo info = new QuickCheckFileInfo();
                info.FileName = file;
                info.FileType = reference.FileType;
                info.SampleRate = reference.SampleRate;
                info.BitDepth = reference.BitDepth;
                info.Channels = reference.Channels;
                info.LevelAverage = reference.LevelAverage;
                info.LevelRange = reference.LevelRange;
                info.LevelPeak = reference.LevelPeak;
                info.PaddingIn = reference.PaddingIn;
                info.PaddingOut = reference.PaddingOut;
                context.SourceList.Add(info);
            }
            // The list may be empty when the folder holds no audio files; the context is still
            // returned.
            return context;
        }
    }
}
