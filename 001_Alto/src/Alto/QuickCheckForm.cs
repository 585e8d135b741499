using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Alto.Controls;

namespace Alto
{
    /// <summary>
    /// Quick check of a folder: every audio file under it is compared with the reference values of
    /// a quick-check settings file, and the verdicts are written to an Excel report.
    /// </summary>
    public class QuickCheckForm : AltoFormBase
    {
        private TextBox m_txtFolder;
        private TextBox m_txtSettings;
        private TextBox m_txtReport;
        private AltoButton m_btnCheck;
        private AltoButton m_btnClose;

        public QuickCheckForm()
        {
            SuspendLayout();
            m_txtFolder = AddPathRow("Folder to check", 20, BrowseFolder);
            m_txtSettings = AddPathRow("Settings file", 70, (s, e) => BrowseFile(m_txtSettings, true, "Quick check settings|*.*"));
            m_txtReport = AddPathRow("Report (Excel)", 120, (s, e) => BrowseFile(m_txtReport, false, "Excel workbook|*.xlsx"));

            m_btnCheck = new AltoButton() { Kind = AltoButton.ButtonKind.Check, Location = new Point(288, 175), Size = new Size(73, 22) };
            m_btnCheck.Click += m_btnCheck_Click;
            m_btnClose = new AltoButton() { Kind = AltoButton.ButtonKind.Close, Location = new Point(367, 175), Size = new Size(73, 22), DialogResult = DialogResult.Cancel };
            Controls.Add(m_btnCheck);
            Controls.Add(m_btnClose);

            AutoScaleMode = AutoScaleMode.Dpi;
            CancelButton = m_btnClose;
            ClientSize = new Size(460, 215);
            FormBorderStyle = FormBorderStyle.None;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Quick check";
            ResumeLayout(false);
        }

        private TextBox AddPathRow(string caption, int y, EventHandler browse)
        {
            AltoLabel label = new AltoLabel() { AutoSize = true, Ellipsis = AltoLabel.EllipsisMode.None, Location = new Point(20, y), Text = caption };
            TextBox text = new TextBox() { Location = new Point(20, y + 18), Size = new Size(340, 20), BackColor = Color.FromArgb(32, 47, 64), ForeColor = Color.White };
            AltoButton button = new AltoButton() { Kind = AltoButton.ButtonKind.ProjectLauncherBrowse, Location = new Point(367, y + 17), Size = new Size(73, 22) };
            button.Click += browse;
            Controls.Add(label);
            Controls.Add(text);
            Controls.Add(button);
            return text;
        }

        private void BrowseFolder(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    m_txtFolder.Text = dialog.SelectedPath;
            }
        }

        private void BrowseFile(TextBox target, bool open, string filter)
        {
            using (FileDialog dialog = open ? (FileDialog)new OpenFileDialog() : new SaveFileDialog())
            {
                dialog.Filter = filter;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    target.Text = dialog.FileName;
            }
        }

        private void m_btnCheck_Click(object sender, EventArgs e)
        {
            if (!Directory.Exists(m_txtFolder.Text) || !File.Exists(m_txtSettings.Text) || m_txtReport.Text == string.Empty)
            {
                AltoMessageBox.Show("Please choose an existing folder, a settings file and a report file.", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);
                return;
            }

            QuickCheckContext context = CreateContext(m_txtFolder.Text, m_txtSettings.Text, m_txtReport.Text);
            if (context == null)
            {
                return;
            }

            using (ProgressForm progress = new ProgressForm())
            {
                progress.Text = "Checking files...";
                progress.Reports.Add("File");
                progress.DisplayTime = true;
                progress.WorkerObject = new QuickCheckWorker(context);
                progress.ShowDialog(this);
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Reads the settings and lists every audio file under the folder with the settings'
        /// reference values; null (after telling the user) when the settings cannot be read.
        /// </summary>
        public static QuickCheckContext CreateContext(string folder, string settingsPath, string reportPath)
        {
            QuickCheckContext context = new QuickCheckContext();
            QuickCheckFileInfo reference = new QuickCheckFileInfo();
            string error;
            context.Settings = new QuickCheckSettings();
            context.SourceList = new List<QuickCheckFileInfo>();
            context.ReportPath = reportPath;
            if (!context.Settings.Read(settingsPath, ref reference, out error))
            {
                if (!Globals.FromCommandLine)
                    AltoMessageBox.Show(error, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                return null;
            }

            foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
            {
                if (!AudioUtils.HasAudioExtension(file))
                    continue;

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
            return context;
        }
    }
}
