using System.Drawing;
using System.Windows.Forms;

namespace Alto.Controls.SpeechSynthesizer
{
    /// <summary>
    /// Lays an AltoVScrollBar over the native vertical scroll bar of an auto-scrolling control
    /// (on the control's parent, so it does not scroll with the content) and keeps the two in
    /// step both ways.
    /// </summary>
    public class CustomScrollBarInfra
    {
        private const int WM_VSCROLL = 0x115;
        private const int WM_MOUSEWHEEL = 0x20A;

        private readonly ScrollableControl m_target;
        private readonly AltoVScrollBar m_scrollBar = new AltoVScrollBar();
        private bool m_bUpdating;

        public CustomScrollBarInfra(ScrollableControl target)
        {
            m_target = target;
            m_target.AutoScroll = true;
            m_scrollBar.Visible = false;
            m_scrollBar.GetBackColor += sender => m_target.BackColor;
            m_scrollBar.ValueChanged += m_scrollBar_ValueChanged;
        }

        /// <summary>
        /// Shows the bar only while the native one is shown, and matches its place and range.
        /// </summary>
        public void CheckScrollBarEnable()
        {
            Control parent = m_target.Parent;
            if (parent == null)
            {
                return;
            }
            if (m_scrollBar.Parent != parent)
            {
                parent.Controls.Add(m_scrollBar);
            }
            int width = SystemInformation.VerticalScrollBarWidth;
            m_scrollBar.Bounds = new Rectangle(m_target.Right - width, m_target.Top, width, m_target.Height);
            m_scrollBar.Visible = m_target.Visible && m_target.VerticalScroll.Visible;
            m_scrollBar.BringToFront();
            SyncValue();
        }

        /// <summary>
        /// Follows scrolling done on the control itself (wheel, keyboard).
        /// </summary>
        public void CheckScrollBarMessage(Message m)
        {
            if (m.Msg == WM_VSCROLL || m.Msg == WM_MOUSEWHEEL)
            {
                SyncValue();
            }
        }

        private void SyncValue()
        {
            m_bUpdating = true;
            m_scrollBar.Minimum = m_target.VerticalScroll.Minimum;
            m_scrollBar.Maximum = m_target.VerticalScroll.Maximum;
            m_scrollBar.LargeChange = m_target.VerticalScroll.LargeChange;
            m_scrollBar.Value = m_target.VerticalScroll.Value;
            m_bUpdating = false;
        }

        private void m_scrollBar_ValueChanged(object sender, System.EventArgs e)
        {
            if (!m_bUpdating)
            {
                m_target.AutoScrollPosition = new Point(-m_target.AutoScrollPosition.X, m_scrollBar.Value);
            }
        }
    }
}
