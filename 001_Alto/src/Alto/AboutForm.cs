/*
 * Shows a borderless About dialog whose main content is a scrolling table of the main assembly's
 * referenced assemblies, with name, version and file creation date. Load builds the sorted
 * reference table and fits the scroller inside the list frame. Paint then draws only the rows from
 * the scroller's FirstVisible onward. Mouse moves track the hovered row or drag the form, and
 * scroller changes and the wheel repaint. The buttons pass fixed web addresses to Process.Start,
 * and some pick an English or other-language address from Globals.SystemLanguage.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Alto
{
    public partial class AboutForm : Form
    {
        #region Constants
        private const string URL_CYLEREL_EN = "http://www.studio-vendor.example";
        private const string URL_CYLEREL_JP = "http://www.studio-vendor-jp.example";

        private const string URL_ALTO_EN = "http://www.studio-vendor.example/web/en/products-alto.html";
        private const string URL_ALTO_JP = "http://www.studio-vendor.example/web/jp/products-alto.html";

        private const string URL_TWITTER_EN = "https://twitter.com/vendorstudio";
        private const string URL_TWITTER_JP = "https://twitter.com/vendorstudioJP";
        private const string URL_INSTAGRAM = "https://www.instagram.com/vendorstudio/";
        private const string URL_FACEBOOK = "https://www.facebook.com/VendorStudio";
        private const string URL_YOUTUBE = "http://www.youtube.com/channel/CHANNEL_ID_PLACEHOLDER";
        private const string URL_LINKEDIN = "https://www.linkedin.com/company/vendor";
        private const string URL_DISCORD = "https://discord.gg/INVITE_PLACEHOLDER";

        /// <summary>
        /// Pixel layout shared by Load, Paint and MouseMove; Paint steps rows by LIST_ITEM_HEIGHT
        /// and MouseMove divides by it, so both stay in step only while they use the same
        /// constants.
        /// </summary>
        private const int SCROLLER_WIDTH = 12;
        private const int SCROLLER_MARGIN_X = 6;
        private const int LIST_HEADER_HEIGHT = 40;
        private const int LIST_ITEM_HEIGHT = 14;
        #endregion

        #region Data Members
        /// <summary>
        /// Keyed by assembly simple name, so Paint lists entries in key order; it is filled once in
        /// Load.
        /// </summary>
        private SortedDictionary<string,Reference> m_references;
        /// <summary>
        /// List frame spanning x 24 to 424 and y 119 to 376; header, rows, scroller and hit testing
        /// are all placed relative to it.
        /// </summary>
        private readonly Rectangle m_rectList = new Rectangle(24, 119, 400, 257);
        private readonly Color COLOR_LIST_TITLE = Color.FromArgb(255, 255, 255);
        private readonly Color COLOR_LIST_TEXT = Color.FromArgb(180, 180, 180);
        private readonly Color COLOR_LIST_TEXT_HIGHLIGHTED = Color.FromArgb(250, 250, 250);
        private readonly Color COLOR_LIST_BACK_HIGHLIGHTED = Color.FromArgb(91, 93, 101);
        private readonly Color COLOR_LIST_FRAME = Color.FromArgb(150, 150, 150);
        private readonly Color COLOR_WINDOW_BACK = Color.FromArgb(41, 55, 72);
        /// <summary>
        /// Index of the hovered row counted from the first visible row, not from the start of the
        /// list; -1 means no row is hovered.
        /// </summary>
        private int m_overItem = -1;

        /// <summary>
        /// Drag state: set on left button down, cleared on left button up, read by MouseMove.
        /// </summary>
        private bool m_bMovingForm = false;
        private Point m_movingAnchor = Point.Empty;

        public struct Reference
        {
            public string Name;
            public string Version;
            public string Date;
            public string Path;
        }
        #endregion

        public AboutForm()
        {
            InitializeComponent();
        }

        private void AboutForm_Load(object sender, EventArgs e)
        {
            m_references = new SortedDictionary<string, Reference>();

            foreach(System.Reflection.AssemblyName assemblyName in Globals.Assembly.GetReferencedAssemblies())
            {
                var reference = new Reference();
                reference.Name = assemblyName.Name;
                reference.Version = assemblyName.Version.ToString();
                // Loads the assembly's metadata only, just to learn its file path; if the assembly
                // cannot be resolved the call throws and Load stops here.
                reference.Path = System.Reflection.Assembly.ReflectionOnlyLoad(assemblyName.FullName).Location;
                // The date shown is the creation time of the file on disk, not a build date.
                reference.Date = File.GetCreationTime(reference.Path).ToString("yyyy-MM-dd");

                // Add throws on a duplicate key, so two references with the same simple name would
                // abort Load.
                m_references.Add(reference.Name, reference);
            }

            // Overrides the designer placement: x = 424 - 12 - 6 = 406 and y = 119 + 40 = 159, so
            // the scroller sits inside the frame below the header.
            m_vsScroller.Location = new Point(m_rectList.Right - SCROLLER_WIDTH - SCROLLER_MARGIN_X, m_rectList.Top + LIST_HEADER_HEIGHT);
            // Height is 257 - 40 - 10 = 207 pixels.
            m_vsScroller.Size = new Size(SCROLLER_WIDTH, m_rectList.Size.Height - LIST_HEADER_HEIGHT - 10);

            m_vsScroller.FullRange = (uint)m_references.Count;
            // With a height of 207, floor(207 / 14) + 1 = 15 rows. The last row then ends at 163 +
            // 15 * 14 = 373, still inside the frame bottom of 376.
            m_vsScroller.VisibleRange = (uint)Math.Floor(m_vsScroller.Height / (float)LIST_ITEM_HEIGHT) + 1;
            m_vsScroller.FirstVisible = 0;
            m_vsScroller.Visible = true;

            // Subscribed on the form, so wheel input anywhere on the dialog scrolls the list.
            this.MouseWheel += m_vsScroller_MouseWheel;
        }

        private void AboutForm_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(COLOR_WINDOW_BACK);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            // Width - 1 and Height - 1 keep the right and bottom edges of the 1-pixel border
            // inside the client area.
            Rectangle rect = new Rectangle(0, 0, Width - 1, Height - 1);

            g.DrawRectangle(new Pen(Color.Black, 1), rect);

            Pen penList = new Pen(COLOR_LIST_FRAME, 1);
            g.DrawRectangle(penList, m_rectList);

            // Column x positions are 34 for the name, 244 for the version and 324 for the date.
            int textLeft = m_rectList.Left + 10;
            int version = m_rectList.Left + 220;
            int date = m_rectList.Left + 300;
            int textTop = m_rectList.Top + 20;

            Font font = new Font("Calibri", 8);
            TextFormatFlags innerTextFormat = TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter;


            // 見出し描画
            TextRenderer.DrawText(g, "Assembly", font, new Point(textLeft, textTop), COLOR_LIST_TITLE, COLOR_WINDOW_BACK, innerTextFormat);
            TextRenderer.DrawText(g, "Version", font, new Point(version, textTop), COLOR_LIST_TITLE, COLOR_WINDOW_BACK, innerTextFormat);
            TextRenderer.DrawText(g, "Date", font, new Point(date, textTop), COLOR_LIST_TITLE, COLOR_WINDOW_BACK, innerTextFormat);

            // Separators sit 4 pixels left of the Version and Date columns and span 10 pixels
            // above and below the heading's centre line.
            g.DrawLine(penList, version - 4, textTop - 10, version - 4, textTop + 10);
            g.DrawLine(penList, date - 4, textTop - 10, date - 4, textTop + 10);

            // 内容描画
            List<Reference> references = new List<Reference>(m_references.Values);
            // Rows start 4 pixels below the 40-pixel header, at y 163.
            int itemTop = m_rectList.Top + LIST_HEADER_HEIGHT + 4;

            // Reads entries FirstVisible through FirstVisible + VisibleRange - 1, stopping early at
            // the end of the list.
            for(int i = 0; i < (int)m_vsScroller.VisibleRange && (int)m_vsScroller.FirstVisible + i < references.Count; i++)
            {
                Reference reference = references[(int)m_vsScroller.FirstVisible + i];
                Color color = COLOR_LIST_TEXT;
                // i is the row on screen, which is the unit MouseMove stores in m_overItem.
                if (m_overItem == i)
                    color = COLOR_LIST_TEXT_HIGHLIGHTED;

                TextRenderer.DrawText(g, reference.Name, font, new Point(textLeft, itemTop), color, COLOR_WINDOW_BACK, innerTextFormat);
                TextRenderer.DrawText(g, reference.Version, font, new Point(version, itemTop), color, COLOR_WINDOW_BACK, innerTextFormat);
                TextRenderer.DrawText(g, reference.Date, font, new Point(date, itemTop), color, COLOR_WINDOW_BACK, innerTextFormat);

                itemTop += LIST_ITEM_HEIGHT;
            }
            font.Dispose();
            penList.Dispose();
        }

        /// <summary>
        /// Each link button hands a fixed address to Process.Start and has no other effect.
        /// </summary>
        private void m_btnYouTube_Click(object sender, EventArgs e)
        {
            Process.Start(URL_YOUTUBE);
        }

        private void m_btnTwitter_Click(object sender, EventArgs e)
        {
            // ENGLISH gets the _EN address; every other language gets the _JP one.
            if (Globals.SystemLanguage == ConfigurationManager.Language.ENGLISH)
                Process.Start(URL_TWITTER_EN);
            else
                Process.Start(URL_TWITTER_JP);
        }

        private void m_btnFacebook_Click(object sender, EventArgs e)
        {
            Process.Start(URL_FACEBOOK);
        }

        private void m_btnLinkedIn_Click(object sender, EventArgs e)
        {
            Process.Start(URL_LINKEDIN);
        }

        /// <summary>
        /// Opens the same address pair as m_btnCylerel_Click.
        /// </summary>
        private void m_btnWebSite_Click(object sender, EventArgs e)
        {
            if (Globals.SystemLanguage == ConfigurationManager.Language.ENGLISH)
                Process.Start(URL_CYLEREL_EN);
            else
                Process.Start(URL_CYLEREL_JP);
        }

        private void m_btnDiscord_Click(object sender, EventArgs e)
        {
            Process.Start(URL_DISCORD);
        }

        private void m_btnInstagram_Click(object sender, EventArgs e)
        {
            Process.Start(URL_INSTAGRAM);
        }

        private void m_btnCylerel_Click(object sender, EventArgs e)
        {
            if (Globals.SystemLanguage == ConfigurationManager.Language.ENGLISH)
                Process.Start(URL_CYLEREL_EN);
            else
                Process.Start(URL_CYLEREL_JP);
        }

        private void m_btnAltoStudio_Click(object sender, EventArgs e)
        {
            if (Globals.SystemLanguage == ConfigurationManager.Language.ENGLISH)
                Process.Start(URL_ALTO_EN);
            else
                Process.Start(URL_ALTO_JP);
        }

        private void m_btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// KeyPreview is set in the designer, so the form sees these keys before the focused
        /// button. Escape closes the dialog, while Return and Space are only marked handled.
        /// </summary>
        private void AboutForm_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    e.Handled = true;
                    this.Close();
                    break;
                case Keys.Return:
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    break;
                case Keys.Space:
                    e.Handled = true;
                    break;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Reports Return as already processed, so the base command-key handling never receives
            // it.
            if (keyData == Keys.Return)
            {
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void AboutForm_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Left) return;
            // The anchor is the press point in client coordinates.
            m_movingAnchor = new Point(e.X, e.Y);
            m_bMovingForm = true;
            this.Cursor = Cursors.SizeAll;
        }

        private void AboutForm_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Left) return;
            if (!m_bMovingForm) return;

            m_bMovingForm = false;
            this.Cursor = Cursors.Default;
        }

        private void AboutForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_bMovingForm)
            {
                // The form moves by the cursor's offset from the anchor, which puts the anchor
                // back under the pointer. For example, a press at (100,50) and a move to (110,53)
                // shift the form by (10,3).
                Left += (e.X - m_movingAnchor.X);
                Top += (e.Y - m_movingAnchor.Y);
            }
            else
            {
                m_overItem = -1;
                // The hit area leaves out the scroller column: x from 24, width 400 - 12 - 6 - 30
                // = 352, from y 159 down to the frame bottom.
                Rectangle item = new Rectangle(m_rectList.Left, m_rectList.Top + LIST_HEADER_HEIGHT, m_rectList.Width - SCROLLER_WIDTH - SCROLLER_MARGIN_X - 30, m_rectList.Height - LIST_HEADER_HEIGHT);
                if (item.Contains(e.Location))
                {
                    // Gives a row relative to the first visible row; for example, y 190 gives (190
                    // - 159) / 14 = 2, the third visible row.
                    m_overItem = (e.Location.Y - (m_rectList.Top + LIST_HEADER_HEIGHT)) / LIST_ITEM_HEIGHT;
                }

                // Repaints on every move outside a drag so the hover highlight follows the
                // pointer.
                Refresh();
            }
        }

        private void m_vsScroller_PositionChanged(object sender, EventArgs e)
        {
            Refresh();
        }

        private void m_vsScroller_MouseWheel(object sender, MouseEventArgs e)
        {
            long toScroll = 0;
            // Only the sign of Delta counts, so each wheel event moves by one SmallIncrement
            // whatever its size.
            if (Math.Sign(e.Delta) > 0)
            {
                toScroll = (long)m_vsScroller.FirstVisible - m_vsScroller.SmallIncrement;
                // Scrolling up clamps at the top of the list.
                if (toScroll < 0)
                {
                    toScroll = 0;
                }
            }
            else
            {
                toScroll = (long)m_vsScroller.FirstVisible + m_vsScroller.SmallIncrement;
                // Keeps the last page full. FirstVisible never goes past FullRange - VisibleRange,
                // or past 0 when the list is shorter than the visible rows.
                if (toScroll > Math.Max(0L, (long)m_vsScroller.FullRange - (long)m_vsScroller.VisibleRange))
                {
                    toScroll = Math.Max(0L, (long)m_vsScroller.FullRange - (long)m_vsScroller.VisibleRange);
                }
            }
            // toScroll is never negative here, so the cast to ulong keeps its value.
            m_vsScroller.FirstVisible = (ulong)toScroll;

            Refresh();
        }
    }
}
