/*
 * Read-only dialog that shows a list of file paths under a title line, with a Close button that
 * also answers Escape.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Alto.Controls;

namespace Alto
{
    /// <summary>
    /// Lists the output files that could not be written because access was denied.
    /// </summary>
    public class UnauthorizedAccessFilesDisplayForm : AltoFormBase
    {
        private AltoLabel m_lblTitle;
        private TextBox m_txtFiles;
        private AltoButton m_btnClose;

        public UnauthorizedAccessFilesDisplayForm(string[] files)
            : this(files, "These files could not be written (access denied):", "Access denied")
        {
        }

        /// <summary>
        /// The same list under another title, for the other jobs that list the files they failed on.
        /// </summary>
        protected UnauthorizedAccessFilesDisplayForm(string[] files, string title, string caption)
        {
            InitializeComponent();
            m_lblTitle.Text = title;
            Text = caption;
            // Each path gets its own line. Word wrap is off, so long paths scroll sideways instead
            // of breaking.
            m_txtFiles.Lines = files;
        }

        private void InitializeComponent()
        {
            m_lblTitle = new AltoLabel();
            m_txtFiles = new TextBox();
            m_btnClose = new AltoButton();
            SuspendLayout();

            m_lblTitle.AutoSize = true;
            m_lblTitle.Ellipsis = AltoLabel.EllipsisMode.None;
            m_lblTitle.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            m_lblTitle.Location = new Point(23, 20);

            m_txtFiles.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            m_txtFiles.BackColor = Color.FromArgb(32, 47, 64);
            m_txtFiles.ForeColor = Color.White;
            m_txtFiles.BorderStyle = BorderStyle.None;
            m_txtFiles.Location = new Point(24, 38);
            m_txtFiles.Multiline = true;
            m_txtFiles.ReadOnly = true;
            m_txtFiles.ScrollBars = ScrollBars.Both;
            m_txtFiles.WordWrap = false;
            m_txtFiles.Size = new Size(402, 399);
            m_txtFiles.TabStop = false;

            m_btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            m_btnClose.DialogResult = DialogResult.Cancel;
            m_btnClose.Kind = AltoButton.ButtonKind.Close;
            m_btnClose.Location = new Point(354, 455);
            m_btnClose.Size = new Size(73, 22);

            AutoScaleMode = AutoScaleMode.Dpi;
            CancelButton = m_btnClose;
            ClientSize = new Size(450, 500);
            Controls.Add(m_lblTitle);
            Controls.Add(m_txtFiles);
            Controls.Add(m_btnClose);
            FormBorderStyle = FormBorderStyle.None;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
