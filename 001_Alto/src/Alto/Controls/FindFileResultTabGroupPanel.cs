/*
 * Displays a row of result tabs between left and right scroll buttons, with a fixed "All" tab at
 * the right edge, and pages the row when the tabs do not fit. Callers register tabs with AddTab,
 * which does not show them; RefreshTabGroup splits the list into overlapping page ranges that fit
 * the area between the buttons and then puts the current page's tabs on the control. The tab area
 * is recomputed, and the tabs repaged, whenever the right-anchored scroll button moves. The scroll
 * buttons step the page index, and checking any tab raises TabCheckedChanged with that tab's text.
 * A GetPreviewKeyDownData handler reaches the child controls only if it is attached before OnLoad
 * or before the AddTab call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Alto.Controls
{
    public partial class FindFileResultTabGroupPanel : UserControl
    {
        #region EventHandler
        public delegate void TabCheckedChangedEventHandler(FindFileResultTabGroupPanel sender, String tabText);
        public event TabCheckedChangedEventHandler TabCheckedChanged;

        /// <summary>
        /// Raised for key presses on the panel itself, and also wired to the buttons, the "All" tab
        /// and added tabs when a handler is already attached at OnLoad or AddTab.
        /// </summary>
        public event GetPreviewKeyDownDateEventHander GetPreviewKeyDownData;
        #endregion

        #region Properties
        public List<FindFileResultTab> TabList { get { return m_tabList; } }
        #endregion

        #region Variables
        private List<FindFileResultTab> m_tabList = new List<FindFileResultTab>();
        /// <summary>
        /// One entry per page; each entry is a half-open range of m_tabList indexes.
        /// </summary>
        private List<ScrollData> m_scrollDataList = new List<ScrollData>();

        /// <summary>
        /// Stays empty until the right button's LocationChanged first fires; with a zero width,
        /// every page holds a single tab.
        /// </summary>
        private Rectangle m_tabArea = Rectangle.Empty;
        /// <summary>
        /// Index into m_scrollDataList of the page currently shown.
        /// </summary>
        private int m_scrollCurrentIndex;

        private String m_previousCheckedTabText = String.Empty;
        #endregion

        public FindFileResultTabGroupPanel()
        {
            InitializeComponent();
            DoubleBuffered = true;
        }

        protected override void OnLoad(EventArgs e)
        {
            m_radioAll.CheckedChanged += ffrt_CheckedChanged;
            m_btnScrollLeft.Click += m_btnScrollLeft_Click;
            m_btnScrollRight.Click += m_btnScrollRight_Click;

            if (GetPreviewKeyDownData != null)
            {
                m_btnScrollLeft.GetPreviewKeyDownData += GetPreviewKeyDownData;
                m_btnScrollRight.GetPreviewKeyDownData += GetPreviewKeyDownData;
                m_radioAll.GetPreviewKeyDownData += GetPreviewKeyDownData;
            }

            base.OnLoad(e);
        }

        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            if(GetPreviewKeyDownData != null)
            {
                GetPreviewKeyDownData(this, e);
            }
            base.OnPreviewKeyDown(e);
        }

        /// <summary>
        /// The new tab is only registered; it appears after RefreshTabGroup places it.
        /// </summary>
        public void AddTab(String text)
        {
            FindFileResultTab ffrt = new FindFileResultTab();
            ffrt.Font = new Font("Calibri", 9f);
            ffrt.Text = text;
            ffrt.CheckedChanged += ffrt_CheckedChanged;
            if (GetPreviewKeyDownData != null)
            {
                ffrt.GetPreviewKeyDownData += GetPreviewKeyDownData;
            }
            m_tabList.Add(ffrt);
            // The change handler ignores unchecked tabs, so this raises no TabCheckedChanged.
            ffrt.Checked = false;
        }
        public void ClearTabs()
        {
            // Detach the tabs from Controls before disposing them.
            RemoveTabs();
            foreach (FindFileResultTab tab in m_tabList)
            {
                tab.Dispose();
            }

            m_tabList.Clear();
        }

        public void RefreshTabGroup()
        {
            GetScrollDataList();
            AddTabs();
        }

        public void CheckFirstTab()
        {
            if (m_tabList != null && m_tabList.Count != 0)
            {
                m_tabList.First().Checked = true;
            }
        }

        public void UpdateAllTabText(String text)
        {
            m_radioAll.Text = text;
        }

        /// <summary>
        /// Only direct children are checked, not nested controls.
        /// </summary>
        public bool CheckFocused()
        {
            if (Focused)
            {
                return true;
            }
            foreach (Control cl in Controls)
            {
                if (cl.Focused)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds one page for each start index, so scrolling shifts by a single tab, until a page
        /// reaches the last tab. Example: four 50 px tabs in a 120 px area: start 0 gives (0,2),
        /// since 60 + 50 = 110 fits but 120 + 50 does not; start 1 gives (1,3); start 2 reaches the
        /// last tab and gives (2,4), then the loop stops. A page always keeps at least one tab,
        /// even if that tab is wider than the area.
        /// </summary>
        private void GetScrollDataList()
        {
            if (m_tabList != null && m_scrollDataList != null)
            {
                m_scrollDataList.Clear();
                bool finish = false;

                int rightPoint;
                for (int i = 0; i < m_tabList.Count; i++)
                {
                    rightPoint = 0;
                    for (int j = i; j < m_tabList.Count; j++)
                    {
                        rightPoint += m_tabList[j].Width + 10;
                        if (j == m_tabList.Count - 1)
                        {
                            m_scrollDataList.Add(new ScrollData(i, j + 1));
                            if (j == m_tabList.Count - 1)
                            {
                                finish = true;
                            }
                            break;
                        }
                        else if (rightPoint + m_tabList[j + 1].Width > m_tabArea.Width)
                        {
                            m_scrollDataList.Add(new ScrollData(i, j + 1));

                            break;
                        }
                    }
                    if (finish)
                    {
                        break;
                    }
                }

                // Keep the current page valid when fewer pages exist than before.
                if (m_scrollDataList.Count > 0 && m_scrollCurrentIndex >= m_scrollDataList.Count)
                {
                    m_scrollCurrentIndex = m_scrollDataList.Count - 1;
                }
            }
        }
        private void AddTabs()
        {
            // With no tabs or no pages, whatever is on the control stays unchanged.
            if (m_tabList.Count != 0 && m_scrollDataList.Count != 0)
            {
                RemoveTabs();

                int startPoint = m_tabArea.X;
                for (int i = m_scrollDataList[m_scrollCurrentIndex].Start; i < m_scrollDataList[m_scrollCurrentIndex].End; i++)
                {
                    m_tabList[i].Location = new Point(startPoint, 0);
                    Controls.Add(m_tabList[i]);
                    startPoint = m_tabList[i].Right + 5;
                }
            }
        }

        /// <summary>
        /// Removes only the paged tabs; the "All" tab and the scroll buttons stay. Matches are
        /// collected first so Controls is not changed while it is being enumerated.
        /// </summary>
        private void RemoveTabs()
        {
            List<Control> removedControlList = new List<Control>();

            foreach (Control c in Controls)
            {
                if (c is FindFileResultTab)
                {
                    if (!c.Equals(m_radioAll))
                    {
                        removedControlList.Add(c);
                    }
                }
            }

            foreach (Control removedControl in removedControlList)
            {
                Controls.Remove(removedControl);
            }
        }

        /// <summary>
        /// Acts only on the tab that became checked, so switching tabs raises TabCheckedChanged
        /// once, not again for the tab that was unchecked.
        /// </summary>
        private void ffrt_CheckedChanged(object sender, EventArgs e)
        {
            FindFileResultTab ffrt = sender as FindFileResultTab;
            if (ffrt != null)
            {
                if (ffrt.Checked)
                {
                    if (TabCheckedChanged != null)
                    {
                        TabCheckedChanged(this, ffrt.Text);
                    }
                    m_previousCheckedTabText = ffrt.Text;
                }
            }
        }

        /// <summary>
        /// The right button is anchored right, so this runs on resize. With the designer layout
        /// (left button at 0 with width 16, right button at 262) the area starts at 19 and is 262 -
        /// 3 - 19 = 240 px wide.
        /// </summary>
        private void m_btnScrollRight_LocationChanged(object sender, EventArgs e)
        {
            m_tabArea.X = m_btnScrollLeft.Right + 3;
            m_tabArea.Y = 0;
            m_tabArea.Width = m_btnScrollRight.Left - 3 - m_tabArea.X;
            m_tabArea.Height = Height;

            RefreshTabGroup();
            Refresh();

        }

        private void m_btnScrollLeft_Click(object sender, EventArgs e)
        {
            m_scrollCurrentIndex--;
            if (m_scrollCurrentIndex < 0)
            {
                m_scrollCurrentIndex = 0;
            }
            AddTabs();
        }

        /// <summary>
        /// Math.Max keeps the index at 0 when there are no pages.
        /// </summary>
        private void m_btnScrollRight_Click(object sender, EventArgs e)
        {
            m_scrollCurrentIndex++;
            if (m_scrollCurrentIndex >= m_scrollDataList.Count)
            {
                m_scrollCurrentIndex = Math.Max(0, m_scrollDataList.Count - 1);
            }
            AddTabs();
        }

        /// <summary>
        /// Start is inclusive and End exclusive, as the AddTabs loop uses them.
        /// </summary>
        private class ScrollData
        {
            private int m_startIndex;
            private int m_endIndex;

            public int Start { get { return m_startIndex; } }
            public int End { get { return m_endIndex; } }

            public ScrollData(int start, int end)
            {
                m_startIndex = start;
                m_endIndex = end;
            }
        }
    }
}
