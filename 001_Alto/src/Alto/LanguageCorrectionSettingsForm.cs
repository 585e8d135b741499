/*
 * Shows the project's single-language correction settings as a dialog with one row per setting and
 * writes them back on OK. The constructor builds rows from top to bottom through the Add helpers,
 * which share the running vertical position m_y. Each number, list or text control is placed on
 * the row added just before it. OK first checks the suffix or new-folder entry that the chosen
 * output mode needs, and only then copies every control into
 * Globals.Project.SingleLanguageCorrectionSettings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Alto.Controls;
using Alto.Data;

namespace Alto
{
    /// <summary>
    /// Edits the project's single-language correction settings: the fixed targets each file is
    /// brought to, and where the corrected files go. OK writes them back to the project.
    /// </summary>
    public class LanguageCorrectionSettingsForm : AltoFormBase
    {
        /// <summary>
        /// Each Add...Row call moves m_y down by this many pixels, and value controls use it to
        /// step back up onto the row just added.
        /// </summary>
        private const int ROW_HEIGHT = 28;

        private CheckBox m_chkSampleRate, m_chkChannels, m_chkBitDepth, m_chkLoudness, m_chkPaddingIn, m_chkPaddingOut, m_chkMissingFile, m_chkKeepHierarchy;
        private NumericUpDown m_numSampleRate, m_numLoudness, m_numPaddingIn, m_numPaddingOut;
        private ComboBox m_cmbChannels, m_cmbBitDepth, m_cmbOutputMode, m_cmbNewFileCreation;
        private TextBox m_txtSuffix, m_txtNewRoot;
        private AltoButton m_btnOk, m_btnCancel;
        /// <summary>
        /// The layout cursor: the top of the next row, starting 20 pixels from the top. When the
        /// constructor ends, it also sets where the buttons go and how tall the form is.
        /// </summary>
        private int m_y = 20;

        public LanguageCorrectionSettingsForm()
        {
            LanguageCorrectionSettings settings = Globals.Project.SingleLanguageCorrectionSettings;
            SuspendLayout();

            // Order matters here: each value control must come right after its check or caption
            // row, because it is placed at m_y - ROW_HEIGHT.
            m_chkSampleRate = AddCheckRow("Sample rate (Hz)", settings.CorrectSampleRate);
            m_numSampleRate = AddNumber(8000, 192000, 0, settings.SampleRateValue);
            m_chkChannels = AddCheckRow("Channels", settings.CorrectChannels);
            m_cmbChannels = AddCombo(settings.GetChannelFriendlyStrings(), AltoReportPanel.GetChannelFriendlyString(settings.Channels));
            m_chkBitDepth = AddCheckRow("Bit depth", settings.CorrectBitDepth);
            m_cmbBitDepth = AddCombo(settings.GetBitDepthFriendlyStrings(), settings.BitDepth.ToFriendlyString());
            m_chkLoudness = AddCheckRow("Integrated loudness (LUFS)", settings.CorrectLoudness);
            m_numLoudness = AddNumber(-70, 0, 1, (decimal)settings.LoudnessValue);
            m_chkPaddingIn = AddCheckRow("Padding in (s)", settings.CorrectPaddingIn);
            m_numPaddingIn = AddNumber(0, 60, 3, (decimal)settings.PaddingInValue);
            m_chkPaddingOut = AddCheckRow("Padding out (s)", settings.CorrectPaddingOut);
            m_numPaddingOut = AddNumber(0, 60, 3, (decimal)settings.PaddingOutValue);
            m_chkMissingFile = AddCheckRow("Missing files", settings.CorrectMissingFile);

            AddCaptionRow("Output");
            m_cmbOutputMode = AddCombo(settings.GetCorrectionModeFriendlyStrings(), settings.FileCorrection.ToFriendlyString());
            AddCaptionRow("New files");
            m_cmbNewFileCreation = AddCombo(settings.GetNewFileCreationFriendlyStrings(), settings.NewFilePath.ToFriendlyString());
            AddCaptionRow("Suffix");
            m_txtSuffix = AddText(settings.NewFileSuffix);
            AddCaptionRow("New root folder");
            m_txtNewRoot = AddText(settings.NewRootPath);
            m_chkKeepHierarchy = AddCheckRow("Keep folder hierarchy", settings.KeepFolderHierarchy);

            // The buttons sit 10 pixels below the last row, and the client height leaves 50 pixels
            // under it.
            m_btnOk = new AltoButton() { Kind = AltoButton.ButtonKind.OK, Location = new Point(228, m_y + 10), Size = new Size(73, 22) };
            m_btnOk.Click += m_btnOk_Click;
            // Cancel closes the dialog through its DialogResult and writes nothing. OK has no
            // DialogResult, so its handler can keep the dialog open.
            m_btnCancel = new AltoButton() { Kind = AltoButton.ButtonKind.Cancel, Location = new Point(307, m_y + 10), Size = new Size(73, 22), DialogResult = DialogResult.Cancel };
            Controls.Add(m_btnOk);
            Controls.Add(m_btnCancel);

            AutoScaleMode = AutoScaleMode.Dpi;
            CancelButton = m_btnCancel;
            ClientSize = new Size(400, m_y + 50);
            FormBorderStyle = FormBorderStyle.None;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Single language correction settings";
            ResumeLayout(false);
        }

        /// <summary>
        /// Changes only the OK button's look; the click handler and what it saves stay the same.
        /// </summary>
        public void SetCorrectionButton()
        {
            m_btnOk.Kind = AltoButton.ButtonKind.Correction;
        }

        private CheckBox AddCheckRow(string text, bool value)
        {
            CheckBox check = new CheckBox() { Text = text, Checked = value, ForeColor = Color.White, Location = new Point(20, m_y), Size = new Size(190, 22) };
            Controls.Add(check);
            m_y += ROW_HEIGHT;
            return check;
        }

        private void AddCaptionRow(string text)
        {
            Controls.Add(new AltoLabel() { AutoSize = true, Ellipsis = AltoLabel.EllipsisMode.None, Text = text, Location = new Point(20, m_y + 3) });
            m_y += ROW_HEIGHT;
        }

        // Value controls sit to the right of the row just added.
        private NumericUpDown AddNumber(decimal minimum, decimal maximum, int decimals, decimal value)
        {
            // Value ranges: sample rate 8000 to 192000 Hz as whole numbers, loudness -70 to 0 LUFS
            // with one decimal, padding 0 to 60 s with three decimals.
            NumericUpDown number = new NumericUpDown() { Minimum = minimum, Maximum = maximum, DecimalPlaces = decimals, Location = new Point(220, m_y - ROW_HEIGHT), Size = new Size(160, 22) };
            // Stored values are clamped first because NumericUpDown throws when Value falls
            // outside Minimum and Maximum. For example, a stored sample rate of 4000 shows as
            // 8000, and saving on OK writes 8000 back.
            number.Value = Math.Max(minimum, Math.Min(maximum, value));
            Controls.Add(number);
            return number;
        }

        private ComboBox AddCombo(string[] items, string selected)
        {
            ComboBox combo = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(220, m_y - ROW_HEIGHT), Size = new Size(160, 22) };
            combo.Items.AddRange(items);
            // IndexOf gives -1 for a stored value that is not in the list, so the first item is
            // selected instead.
            combo.SelectedIndex = Math.Max(0, combo.Items.IndexOf(selected));
            Controls.Add(combo);
            return combo;
        }

        private TextBox AddText(string text)
        {
            TextBox box = new TextBox() { Text = text, Location = new Point(220, m_y - ROW_HEIGHT), Size = new Size(160, 22) };
            Controls.Add(box);
            return box;
        }

        private void m_btnOk_Click(object sender, EventArgs e)
        {
            // The lists are converted back from their displayed text, so these conversions must
            // accept the same strings the settings' friendly-string lists supply.
            CorrectionSettings.CorrectionMode mode = m_cmbOutputMode.Text.FriendlyStringToCorrectionMode();
            CorrectionSettings.NewFileCreation creation = m_cmbNewFileCreation.Text.FriendlyStringToNewFileCreation();
            // Suffix and folder are only checked when new files are created. In-place correction
            // saves them unchanged whatever they hold.
            if (mode == CorrectionSettings.CorrectionMode.CreateNewFile)
            {
                if (creation == CorrectionSettings.NewFileCreation.WithNewName && (m_txtSuffix.Text == string.Empty || m_txtSuffix.Text.HasInvalidCharactersForFileName()))
                {
                    AltoMessageBox.Show("Please enter a valid suffix for the new file names.", this, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);
                    // Returning without setting DialogResult leaves the dialog open, with no
                    // setting changed.
                    return;
                }
                // Only emptiness is checked for the folder; the path is neither tested for invalid
                // characters nor looked up on disk.
                if (creation == CorrectionSettings.NewFileCreation.UnderNewRoot && m_txtNewRoot.Text == string.Empty)
                {
                    AltoMessageBox.Show("Please enter the folder for the new files.", this, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);
                    return;
                }
            }

            LanguageCorrectionSettings settings = Globals.Project.SingleLanguageCorrectionSettings;
            settings.CorrectSampleRate = m_chkSampleRate.Checked;
            settings.SampleRateValue = (int)m_numSampleRate.Value;
            settings.CorrectChannels = m_chkChannels.Checked;
            // Index i of the channel list stands for i + 1 channels.
            settings.Channels = (uint)m_cmbChannels.SelectedIndex + 1;
            settings.CorrectBitDepth = m_chkBitDepth.Checked;
            // The bit depth is read back from the list's text, unlike the channel count, which
            // comes from the selected index.
            settings.BitDepth = BitDepthTypeExtensions.ToBitDepthType(m_cmbBitDepth.Text);
            settings.CorrectLoudness = m_chkLoudness.Checked;
            settings.LoudnessValue = (float)m_numLoudness.Value;
            settings.CorrectPaddingIn = m_chkPaddingIn.Checked;
            settings.PaddingInValue = (float)m_numPaddingIn.Value;
            settings.CorrectPaddingOut = m_chkPaddingOut.Checked;
            settings.PaddingOutValue = (float)m_numPaddingOut.Value;
            settings.CorrectMissingFile = m_chkMissingFile.Checked;
            settings.FileCorrection = mode;
            settings.NewFilePath = creation;
            settings.NewFileSuffix = m_txtSuffix.Text;
            settings.NewRootPath = m_txtNewRoot.Text;
            settings.KeepFolderHierarchy = m_chkKeepHierarchy.Checked;

            // Setting DialogResult closes the modal dialog and reports OK to the caller. By this
            // point every setting has been written.
            DialogResult = DialogResult.OK;
        }
    }
}
