using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Alto.Controls
{
    /// <summary>
    /// A row of checkable report tabs (check categories or languages) between two scroll buttons,
    /// with an "All" tab at the right end. TabCheckedChanged is raised for each tab the user checks
    /// or unchecks, and once for the "All" tab when every tab is checked or unchecked together.
    /// </summary>
    public class AltoReportTabGroupPanel : UserControl
    {
        #region EventHandler
        public event TabCheckedChangedEventHandler TabCheckedChanged;

        public event GetPreviewKeyDownDateEventHander GetPreviewKeyDownData;
        #endregion

        #region Properties
        public List<AltoReportTab> TabList { get { return m_tabList; } }
        #endregion

        #region Variables
        private List<AltoReportTab> m_tabList = new List<AltoReportTab>();
        private AltoReportScrollButton m_btnScrollLeft = new AltoReportScrollButton();
        private AltoReportScrollButton m_btnScrollRight = new AltoReportScrollButton();
        private AltoReportTab m_tabAll = new AltoReportTab();

        /// <summary>
        /// Index of the first tab shown after the left scroll button.
        /// </summary>
        private int m_firstVisibleIndex;

        /// <summary>
        /// Set while tabs are checked by code, so their own events are not raised.
        /// </summary>
        private bool m_bUpdating;
        #endregion

        public AltoReportTabGroupPanel()
        {
            DoubleBuffered = true;

            m_tabAll.Font = new Font("Calibri", 9f);
            m_tabAll.ShowTextOnly = true;
            m_tabAll.Text = "All";
            m_tabAll.CheckedChanged += m_tabAll_CheckedChanged;
            m_tabAll.GetPreviewKeyDownData += Child_GetPreviewKeyDownData;
            Height = m_tabAll.Height;

            m_btnScrollLeft.ArrowDirection = AltoReportScrollButton.Direction.Left;
            m_btnScrollLeft.Click += m_btnScrollLeft_Click;
            m_btnScrollLeft.GetPreviewKeyDownData += Child_GetPreviewKeyDownData;
            m_btnScrollRight.ArrowDirection = AltoReportScrollButton.Direction.Right;
            m_btnScrollRight.Click += m_btnScrollRight_Click;
            m_btnScrollRight.GetPreviewKeyDownData += Child_GetPreviewKeyDownData;

            Controls.Add(m_btnScrollLeft);
            Controls.Add(m_btnScrollRight);
            Controls.Add(m_tabAll);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            RefreshTabGroup();
        }

        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            Child_GetPreviewKeyDownData(this, e);
            base.OnPreviewKeyDown(e);
        }

        public void AddTab(String text, bool isChecked)
        {
            AltoReportTab tab = new AltoReportTab();
            tab.Font = new Font("Calibri", 9f);
            tab.Text = text;
            // Checked before the handler is attached, so adding a tab raises no event.
            tab.Checked = isChecked;
            tab.CheckedChanged += tab_CheckedChanged;
            tab.GetPreviewKeyDownData += Child_GetPreviewKeyDownData;
            m_tabList.Add(tab);
            Controls.Add(tab);
            RefreshTabGroup();
        }

        public void ClearTabs()
        {
            foreach (AltoReportTab tab in m_tabList)
            {
                Controls.Remove(tab);
                tab.Dispose();
            }
            m_tabList.Clear();
            m_firstVisibleIndex = 0;
            CheckAllSelected();
        }

        /// <summary>
        /// Lays out the left button, the tabs that fit from the first visible one on, the right
        /// button and the "All" tab.
        /// </summary>
        public void RefreshTabGroup()
        {
            m_tabAll.Location = new Point(Width - m_tabAll.Width, 0);
            m_btnScrollRight.Location = new Point(m_tabAll.Left - m_btnScrollRight.Width - 3, 0);
            m_btnScrollLeft.Location = Point.Empty;

            int x = m_btnScrollLeft.Right + 3;
            for (int i = 0; i < m_tabList.Count; i++)
            {
                AltoReportTab tab = m_tabList[i];
                tab.Visible = (i >= m_firstVisibleIndex) && (x + tab.Width <= m_btnScrollRight.Left - 3);
                if (i >= m_firstVisibleIndex)
                {
                    tab.Location = new Point(x, 0);
                    x += tab.Width + 5;
                }
            }
        }

        /// <summary>
        /// Checks every tab and raises TabCheckedChanged once for the "All" tab.
        /// </summary>
        public void AllSelected()
        {
            SetAllTabs(true);
        }

        /// <summary>
        /// Unchecks the tab with the given text; its TabCheckedChanged is raised if it was checked.
        /// </summary>
        public void TabUnchecked(String text)
        {
            AltoReportTab tab = m_tabList.FirstOrDefault(t => t.Text == text);
            if (tab != null)
            {
                tab.Checked = false;
            }
        }

        /// <summary>
        /// Shows the "All" tab checked exactly when every tab is checked. No event is raised.
        /// </summary>
        public void CheckAllSelected()
        {
            m_bUpdating = true;
            m_tabAll.Checked = m_tabList.Count != 0 && m_tabList.All(t => t.Checked);
            m_bUpdating = false;
        }

        private void SetAllTabs(bool isChecked)
        {
            m_bUpdating = true;
            foreach (AltoReportTab tab in m_tabList)
            {
                tab.Checked = isChecked;
            }
            m_bUpdating = false;
            CheckAllSelected();

            if (TabCheckedChanged != null)
            {
                TabCheckedChanged(isChecked, m_tabAll.Text);
            }
        }

        private void tab_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bUpdating)
            {
                return;
            }

            AltoReportTab tab = (AltoReportTab)sender;
            CheckAllSelected();
            if (TabCheckedChanged != null)
            {
                TabCheckedChanged(tab.Checked, tab.Text);
            }
        }

        private void m_tabAll_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_bUpdating)
            {
                SetAllTabs(m_tabAll.Checked);
            }
        }

        private void Child_GetPreviewKeyDownData(object sender, PreviewKeyDownEventArgs e)
        {
            if (GetPreviewKeyDownData != null)
            {
                GetPreviewKeyDownData(sender, e);
            }
        }

        private void m_btnScrollLeft_Click(object sender, EventArgs e)
        {
            if (m_firstVisibleIndex > 0)
            {
                m_firstVisibleIndex--;
                RefreshTabGroup();
            }
        }

        private void m_btnScrollRight_Click(object sender, EventArgs e)
        {
            if (m_firstVisibleIndex < m_tabList.Count - 1)
            {
                m_firstVisibleIndex++;
                RefreshTabGroup();
            }
        }
    }
}
