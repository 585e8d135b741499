using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Alto.Controls
{
    /// <summary>
    /// Drawing surface inside an AltoListBox. Shows its items shifted by UserTopPosition, which is
    /// 0 at the top of the list and negative once scrolled down: panel Y = list Y +
    /// UserTopPosition.
    /// </summary>
    public class ALBListingPanel : Panel
    {
        private readonly List<ALBItemBase> m_itemList = new List<ALBItemBase>();
        private int m_userTopPosition;

        public ALBListingPanel()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public List<ALBItemBase> ItemList
        {
            get { return m_itemList; }
        }

        public int UserTopPosition
        {
            get { return m_userTopPosition; }
            set
            {
                m_userTopPosition = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Height of the whole list, the bottom of its last item.
        /// </summary>
        public int ItemsHeight
        {
            get { return m_itemList.Count == 0 ? 0 : m_itemList.Max(item => item.Bottom); }
        }

        /// <summary>
        /// The items at least partly inside the panel.
        /// </summary>
        public List<ALBItemBase> DisplayingItemList
        {
            get { return m_itemList.Where(item => item.Bottom + m_userTopPosition > 0 && item.Top + m_userTopPosition < Height).ToList(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (ALBItemBase item in DisplayingItemList)
            {
                item.Draw(e.Graphics, m_userTopPosition);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            var point = new Point(e.X, e.Y - m_userTopPosition);
            ALBItemBase item = DisplayingItemList.FirstOrDefault(i => point.Y >= i.Top && point.Y < i.Bottom);
            if (item != null)
            {
                item.OnClick(point);
                Invalidate();
            }
        }
    }
}
