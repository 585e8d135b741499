/*
 * Shows the recent projects and the latest version from the server, and turns a button press or
 * double click into a single ProjectOpenModeSelected event carrying an open mode and, for Open,
 * the chosen path. The recent list lives in a static list loaded lazily from the launcher settings
 * file; the static update and remove methods change only that cached list, and
 * SaveLauncherSettings writes it back. The version text is fetched on load and split into a
 * version line and highlight lines for the two version panels. The static scroll-bar helpers find
 * each thumb in a picture of a LauncherCustomPanel by its pixel colors, fall back to computing it
 * from the scroll state, and paint the arrows and thumb with hover and pressed colors.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace Alto.Controls.Launcher
{
    /// <summary>
    /// Content of the project launcher: the recent projects with the Open, Browse and New
    /// buttons, and what the server tells of the latest version. The recent projects are kept in
    /// the launcher settings file, newest first. The static members draw the launcher's scroll
    /// bars in the program's colors over the panels' own bars.
    /// </summary>
    public class LauncherPanel : UserControl
    {
        /// <summary>
        /// Mode is the choice made; projectPath is the selected list entry for Open and null for
        /// OpenOther and New.
        /// </summary>
        public delegate void LauncherPanelEventHandler(LauncherPanel sender, LauncherForm.ProjectOpenModes mode, string projectPath);

        public event LauncherPanelEventHandler ProjectOpenModeSelected;

        /// <summary>
        /// Upper bound kept by UpdateRecentProjectsList; entries past the tenth are cut off.
        /// </summary>
        private const int MAX_RECENT_PROJECTS = 10;
        /// <summary>
        /// First line the latest version, then one line per highlight of that version.
        /// </summary>
        private const string URL_VERSION_TEXT = "Software/Alto/AltoStudioVersion.txt";
        private const string STR_NO_VERSION_INFORMATION = "The version information could not be obtained from the server.";

        /// <summary>
        /// Shared by every instance and filled on first use by RecentProjects; it is null until
        /// then.
        /// </summary>
        private static List<string> s_recentProjects;

        private readonly ListBox m_listRecentProjects = new ListBox();
        private readonly AltoButton m_btnOpen = new AltoButton();
        private readonly AltoButton m_btnBrowse = new AltoButton();
        private readonly AltoButton m_btnNew = new AltoButton();
        private readonly VersionInfomationPanel m_pnlVersionInformation = new VersionInfomationPanel();
        private readonly VersionHighlightsPanel m_pnlVersionHighlights = new VersionHighlightsPanel();

        #region Recent projects

        private static string LauncherSettingsFilePath
        {
            get { return Path.Combine(Globals.AppDataFolder, "LauncherSettings.txt"); }
        }

        public static bool HasLauncherSettingsFile
        {
            get { return File.Exists(LauncherSettingsFilePath); }
        }

        private static List<string> RecentProjects
        {
            get
            {
                if (s_recentProjects == null)
                {
                    // Read once per process, since the cache is never reset. Blank lines in the
                    // file are skipped, and a missing file gives an empty list.
                    s_recentProjects = HasLauncherSettingsFile ? File.ReadAllLines(LauncherSettingsFilePath).Where(line => line != string.Empty).ToList() : new List<string>();
                }
                return s_recentProjects;
            }
        }

        public static void SaveLauncherSettings()
        {
            // The folder is created first because File.WriteAllLines does not create missing
            // directories.
            Directory.CreateDirectory(Globals.AppDataFolder);
            File.WriteAllLines(LauncherSettingsFilePath, RecentProjects);
        }

        /// <summary>
        /// Puts the project first; the oldest beyond the maximum drops out.
        /// </summary>
        public static void UpdateRecentProjectsList(string projectPath)
        {
            // Removing first moves an existing entry to the front instead of listing it twice; the
            // match ignores case.
            RemoveProjectFromRecentProjectList(projectPath);
            RecentProjects.Insert(0, projectPath);
            if (RecentProjects.Count > MAX_RECENT_PROJECTS)
            {
                // With 10 entries and a new path, the list grows to 11 and RemoveRange(10, 1)
                // drops the last entry, which is the oldest.
                RecentProjects.RemoveRange(MAX_RECENT_PROJECTS, RecentProjects.Count - MAX_RECENT_PROJECTS);
            }
        }

        public static void RemoveProjectFromRecentProjectList(string projectPath)
        {
            RecentProjects.RemoveAll(path => string.Equals(path, projectPath, StringComparison.OrdinalIgnoreCase));
        }

        #endregion

        public LauncherPanel()
        {
            BackColor = Color.FromArgb(32, 47, 64);
            ForeColor = Color.White;
            Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point);
            Size = new Size(720, 300);

            var picRecent = new PictureBox { Image = Properties.Resources.PLHeaderRcentProject, Location = new Point(12, 12), Size = new Size(300, 20) };
            m_listRecentProjects.Bounds = new Rectangle(12, 38, 300, 200);
            m_listRecentProjects.BackColor = Color.FromArgb(46, 63, 77);
            m_listRecentProjects.ForeColor = Color.White;
            m_listRecentProjects.BorderStyle = BorderStyle.None;
            m_listRecentProjects.HorizontalScrollbar = true;
            // The list box copies the entries once here; later updates to the static list do not
            // appear in this panel.
            m_listRecentProjects.Items.AddRange(RecentProjects.ToArray());
            // Open is enabled only while an item is selected, which matches the check in
            // OpenSelectedProject.
            m_listRecentProjects.SelectedIndexChanged += (sender, e) => m_btnOpen.Enabled = (m_listRecentProjects.SelectedIndex >= 0);
            m_listRecentProjects.DoubleClick += (sender, e) => OpenSelectedProject();

            m_btnOpen.Kind = AltoButton.ButtonKind.ProjectLauncherOpen;
            m_btnBrowse.Kind = AltoButton.ButtonKind.ProjectLauncherBrowse;
            m_btnNew.Kind = AltoButton.ButtonKind.ProjectLauncherNew;
            m_btnOpen.Enabled = false;
            m_btnOpen.Location = new Point(12, 250);
            m_btnBrowse.Location = new Point(m_btnOpen.Right + 6, 250);
            m_btnNew.Location = new Point(m_btnBrowse.Right + 6, 250);
            m_btnOpen.Click += (sender, e) => OpenSelectedProject();
            m_btnBrowse.Click += (sender, e) => RaiseProjectOpenModeSelected(LauncherForm.ProjectOpenModes.OpenOther, null);
            m_btnNew.Click += (sender, e) => RaiseProjectOpenModeSelected(LauncherForm.ProjectOpenModes.New, null);

            m_pnlVersionInformation.HeaderImage = Properties.Resources.PLHeaderVersionAveilable;
            m_pnlVersionInformation.Location = new Point(330, 12);
            m_pnlVersionHighlights.HeaderImage = Properties.Resources.PLHeaderVersionHighlights;
            m_pnlVersionHighlights.Location = new Point(330, 100);

            Controls.AddRange(new Control[] { picRecent, m_listRecentProjects, m_btnOpen, m_btnBrowse, m_btnNew, m_pnlVersionInformation, m_pnlVersionHighlights });
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Skipped in the designer, so no server request is made there.
            if (!DesignMode)
            {
                ShowVersionInformation();
            }
        }

        /// <summary>
        /// Reads the latest version and its highlights from the server; without an answer both
        /// version panels show that nothing could be had.
        /// </summary>
        private void ShowVersionInformation()
        {
            string[] lines = null;
            if (WebUtils.IsConnectedToInternet())
            {
                try
                {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(WebUtils.GetURL(URL_VERSION_TEXT));
                    // Five seconds, given in milliseconds, for GetResponse.
                    request.Timeout = 5000;
                    using (WebResponse response = request.GetResponse())
                    using (var reader = new StreamReader(response.GetResponseStream()))
                    {
                        // Accepts both CRLF and LF line endings and drops blank lines, so lines[0]
                        // is the first non-empty line.
                        lines = reader.ReadToEnd().Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                    }
                }
                catch (Exception)
                {
                    // Any failure, whether in the network or in reading, ends in the same error
                    // display as having no connection.
                    lines = null;
                }
            }

            Version latestVersion;
            // The first line must parse as a Version, such as 2.4.1; anything else, or an empty
            // reply, shows the error mode. The remaining lines go to the highlights panel in
            // order.
            if (lines != null && lines.Length > 0 && Version.TryParse(lines[0].Trim(), out latestVersion))
            {
                m_pnlVersionInformation.SetVersionStrings(latestVersion);
                m_pnlVersionHighlights.SetUpText(latestVersion, lines.Skip(1).ToList());
            }
            else
            {
                m_pnlVersionInformation.SetErrorMode();
                m_pnlVersionHighlights.SetErrorMode(Properties.Resources.AMBWarning, STR_NO_VERSION_INFORMATION);
            }
        }

        private void OpenSelectedProject()
        {
            if (m_listRecentProjects.SelectedIndex >= 0)
            {
                // The items are the path strings added from RecentProjects, so the cast holds.
                RaiseProjectOpenModeSelected(LauncherForm.ProjectOpenModes.Open, (string)m_listRecentProjects.SelectedItem);
            }
        }

        private void RaiseProjectOpenModeSelected(LauncherForm.ProjectOpenModes mode, string projectPath)
        {
            if (ProjectOpenModeSelected != null)
            {
                ProjectOpenModeSelected(this, mode, projectPath);
            }
        }

        #region Scroll bars

        /// <summary>
        /// bar: 1 the vertical scroll bar, 0 the horizontal one.
        /// </summary>
        public static bool CheckScrollBarEnable(int bar, ScrollableControl container)
        {
            // Visible on ScrollProperties tells whether the container currently shows that bar;
            // any bar value other than 1 means horizontal.
            return bar == 1 ? container.VerticalScroll.Visible : container.HorizontalScroll.Visible;
        }

        /// <summary>
        /// Thickness of the container's scroll bar: its width for bar 1, its height for bar 0.
        /// </summary>
        public static int GetScrollBarSize(int bar, ScrollableControl container, Color backColor)
        {
            return bar == 1 ? SystemInformation.VerticalScrollBarWidth : SystemInformation.HorizontalScrollBarHeight;
        }

        /// <summary>
        /// Finds the thumbs of the container's own scroll bars in a picture of the container, by
        /// the colors Windows gives the ends of a thumb. A bar that is absent or whose thumb is not
        /// found gets Length 0.
        /// </summary>
        public static void GetThumbDatas(Bitmap bmp, FakeScrollBarPanel vsb, FakeScrollBarPanel hsb, ref ScrollBarThumbData vsbData, ref ScrollBarThumbData hsbData)
        {
            // Both are reset first, so a missing bar or an unfound thumb reports Length 0, which
            // GetThumb treats as not found.
            vsbData = new ScrollBarThumbData();
            hsbData = new ScrollBarThumbData();
            if (vsb != null)
            {
                // Samples one pixel column down the middle of the vertical bar, which lies at the
                // bitmap's right edge. The scan stops one arrow above the bottom of the bar and
                // leaves out the corner the horizontal bar takes.
                int x = bmp.Width - vsb.Width / 2;
                int end = bmp.Height - (hsb != null ? hsb.Height : 0);
                vsbData = FindThumb(i => bmp.GetPixel(x, i), SystemInformation.VerticalScrollBarArrowHeight, end - SystemInformation.VerticalScrollBarArrowHeight,
                    Colors.WindowsDefaultVScrollBarTopEndColors, Colors.WindowsDefaultVScrollBarBottomEndColors);
            }
            if (hsb != null)
            {
                // Likewise samples one pixel row across the middle of the horizontal bar at the
                // bitmap's bottom, ending one arrow short of the vertical bar's column.
                int y = bmp.Height - hsb.Height / 2;
                int end = bmp.Width - (vsb != null ? vsb.Width : 0);
                hsbData = FindThumb(i => bmp.GetPixel(i, y), SystemInformation.HorizontalScrollBarArrowWidth, end - SystemInformation.HorizontalScrollBarArrowWidth,
                    Colors.WindowsDefaultHScrollBarLeftEndColors, Colors.WindowsDefaultHScrollBarRightEndColors);
            }
        }

        private static ScrollBarThumbData FindThumb(Func<int, Color> getPixel, int from, int to, List<Color> startColors, List<Color> endColors)
        {
            // A pixel matches if its color is in the given list or among the Windows 10 scroll bar
            // colors; the latter count for both ends.
            Func<Color, List<Color>, bool> isOneOf = (color, colors) => colors.Exists(c => c.ToArgb() == color.ToArgb()) || Colors.Windows10DefaultScrollBarColors.Exists(c => c.ToArgb() == color.ToArgb());
            var data = new ScrollBarThumbData();
            int start = -1;
            for (int i = Math.Max(0, from); i < to; i++)
            {
                Color color = getPixel(i);
                // The first matching pixel fixes the start, which is never moved afterwards.
                if (start < 0 && isOneOf(color, startColors))
                {
                    start = i;
                }
                // Every later end-colored pixel, the start pixel included, extends the thumb, so
                // the last one wins. For example, a start at 40 and a last end color at 79 give
                // Length 40.
                if (start >= 0 && isOneOf(color, endColors))
                {
                    data.Start = start;
                    data.Length = i - start + 1;
                }
            }
            return data;
        }

        /// <summary>
        /// The thumb from thumbData, or, when not found there, from the container's scroll state.
        /// trackStart and trackLength give the track between the two arrow buttons.
        /// </summary>
        private static ScrollBarThumbData GetThumb(ScrollBarThumbData thumbData, ScrollProperties scroll, int trackStart, int trackLength)
        {
            // A thumb found in the picture always takes precedence.
            if (thumbData.Length > 0)
            {
                return thumbData;
            }
            // Fallback from the scroll state, in integer math. Minimum 0, Maximum 999, LargeChange
            // 200, Value 400 and a 160-pixel track starting at 17 give range 1000, length 160 *
            // 200 / 1000 = 32, scrollRange 800 and start 17 + 128 * 400 / 800 = 81.
            int range = Math.Max(1, scroll.Maximum - scroll.Minimum + 1);
            // Clamped to at least 8 pixels and at most the whole track.
            int length = Math.Max(8, Math.Min(trackLength, trackLength * scroll.LargeChange / range));
            // Max(1, ...) keeps this divisor above zero when LargeChange spans the whole range,
            // and the Min below stops the thumb from passing the track end.
            int scrollRange = Math.Max(1, range - scroll.LargeChange);
            return new ScrollBarThumbData { Start = trackStart + (trackLength - length) * Math.Min(scrollRange, scroll.Value - scroll.Minimum) / scrollRange, Length = length };
        }

        private static Color GetPartColor(Rectangle part, Point ptCursor, LauncherCustomPanel container, Color normal, Color hot, Color pressed)
        {
            // The cursor and the part must be in the same coordinates: those of the bar panel the
            // part is drawn on.
            if (!part.Contains(ptCursor))
            {
                return normal;
            }
            // A held left button over the part gives the pressed color, otherwise the hot one;
            // IsDownMouseLeft belongs to the container, not the bar.
            return container.IsDownMouseLeft ? pressed : hot;
        }

        /// <summary>
        /// A triangle pointing to direction (the arrow keys' names) centred in rect.
        /// </summary>
        private static void DrawArrow(Graphics g, Rectangle rect, Keys direction, Point ptCursor, LauncherCustomPanel container)
        {
            // The arrow size scales with the button. A 17 by 17 rect gives half 4 around the
            // centre (8, 8), so an up arrow spans x 4 to 12 with its base at y 10 and its tip at y
            // 5.
            int half = Math.Max(2, Math.Min(rect.Width, rect.Height) / 4);
            var c = new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
            Point[] points;
            switch (direction)
            {
                case Keys.Up: points = new[] { new Point(c.X - half, c.Y + half / 2), new Point(c.X + half, c.Y + half / 2), new Point(c.X, c.Y - half / 2 - 1) }; break;
                case Keys.Down: points = new[] { new Point(c.X - half, c.Y - half / 2), new Point(c.X + half, c.Y - half / 2), new Point(c.X, c.Y + half / 2 + 1) }; break;
                case Keys.Left: points = new[] { new Point(c.X + half / 2, c.Y - half), new Point(c.X + half / 2, c.Y + half), new Point(c.X - half / 2 - 1, c.Y) }; break;
                // Any direction other than Up, Down or Left draws a right-pointing arrow.
                default: points = new[] { new Point(c.X - half / 2, c.Y - half), new Point(c.X - half / 2, c.Y + half), new Point(c.X + half / 2 + 1, c.Y) }; break;
            }
            using (var brush = new SolidBrush(GetPartColor(rect, ptCursor, container, Colors.ScrollButtonNormal, Colors.ScrollButtonHot, Colors.ScrollButtonPressed)))
            {
                g.FillPolygon(brush, points);
            }
        }

        private static void DrawThumb(Graphics g, Rectangle rect, Point ptCursor, LauncherCustomPanel container)
        {
            // Hover and press share one color for the thumb.
            using (var brush = new SolidBrush(GetPartColor(rect, ptCursor, container, Colors.ScrollThumbNormal, Colors.ScrollThumbMove, Colors.ScrollThumbMove)))
            {
                g.FillRectangle(brush, rect);
            }
        }

        private static int VScrollBarBottom(FakeScrollBarPanel vsb, FakeScrollBarPanel hsb)
        {
            // Bottom of the usable vertical bar, above the corner square when a horizontal bar is
            // shown.
            return vsb.Height - (hsb != null ? hsb.Height : 0);
        }

        private static int HScrollBarRight(FakeScrollBarPanel hsb, FakeScrollBarPanel vsb)
        {
            return hsb.Width - (vsb != null ? vsb.Width : 0);
        }

        public static void DrawVScrollBarUpButton(Graphics g, Point ptCursor, FakeScrollBarPanel vsb, LauncherCustomPanel container)
        {
            DrawArrow(g, new Rectangle(0, 0, vsb.Width, SystemInformation.VerticalScrollBarArrowHeight), Keys.Up, ptCursor, container);
        }

        public static void DrawVScrollBarDownButton(Graphics g, Point ptCursor, FakeScrollBarPanel vsb, FakeScrollBarPanel hsb, LauncherCustomPanel container)
        {
            int arrow = SystemInformation.VerticalScrollBarArrowHeight;
            // The down button sits just above that bottom, not at the panel's own bottom edge.
            DrawArrow(g, new Rectangle(0, VScrollBarBottom(vsb, hsb) - arrow, vsb.Width, arrow), Keys.Down, ptCursor, container);
        }

        public static void DrawVScrollBarThumb(Graphics g, Point ptCursor, ScrollBarThumbData thumbData, FakeScrollBarPanel vsb, FakeScrollBarPanel hsb, LauncherCustomPanel container)
        {
            int arrow = SystemInformation.VerticalScrollBarArrowHeight;
            // The track runs between the two arrow buttons, which is why it starts at one arrow
            // and its length is less two. A thumbData Start is a bitmap row used directly as a row
            // of vsb, so the captured picture and the bar must share their top edge.
            ScrollBarThumbData thumb = GetThumb(thumbData, container.VerticalScroll, arrow, VScrollBarBottom(vsb, hsb) - arrow * 2);
            // Inset by 2 pixels on each side across the bar.
            DrawThumb(g, new Rectangle(2, thumb.Start, vsb.Width - 4, thumb.Length), ptCursor, container);
        }

        public static void DrawHScrollBarLeftButton(Graphics g, Point ptCursor, FakeScrollBarPanel hsb, LauncherCustomPanel container)
        {
            DrawArrow(g, new Rectangle(0, 0, SystemInformation.HorizontalScrollBarArrowWidth, hsb.Height), Keys.Left, ptCursor, container);
        }

        public static void DrawHScrollBarRightButton(Graphics g, Point ptCursor, FakeScrollBarPanel hsb, FakeScrollBarPanel vsb, LauncherCustomPanel container)
        {
            int arrow = SystemInformation.HorizontalScrollBarArrowWidth;
            // Placed left of the corner square when a vertical bar is shown.
            DrawArrow(g, new Rectangle(HScrollBarRight(hsb, vsb) - arrow, 0, arrow, hsb.Height), Keys.Right, ptCursor, container);
        }

        public static void DrawHScrollBarThumb(Graphics g, Point ptCursor, ScrollBarThumbData thumbData, FakeScrollBarPanel hsb, FakeScrollBarPanel vsb, LauncherCustomPanel container)
        {
            int arrow = SystemInformation.HorizontalScrollBarArrowWidth;
            // Same track rule as the vertical thumb, measured along x.
            ScrollBarThumbData thumb = GetThumb(thumbData, container.HorizontalScroll, arrow, HScrollBarRight(hsb, vsb) - arrow * 2);
            DrawThumb(g, new Rectangle(thumb.Start, 2, thumb.Length, hsb.Height - 4), ptCursor, container);
        }

        #endregion
    }
}
