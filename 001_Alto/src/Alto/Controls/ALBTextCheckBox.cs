using System.Drawing;
using System.Windows.Forms;
using Alto.Properties;

namespace Alto.Controls
{
    /// <summary>
    /// A check box with a text in an AltoListBox. UserData is what the caller attached to the
    /// text when adding it.
    /// </summary>
    public class ALBTextCheckBox : ALBItemBase
    {
        protected const int CHECK_BOX_AREA_WIDTH = 20;

        public event ALBTextCheckBoxCheckedChangeEventHandler CheckedChanged;

        private bool m_bChecked;

        public ALBTextCheckBox(string text, object userData, bool bChecked, int top, int width, int xOffset)
            : base(top, width, ALBLabel.ITEM_HEIGHT)
        {
            Text = text;
            UserData = userData;
            XOffset = xOffset;
            m_bChecked = bChecked;
        }

        public string Text { get; private set; }

        public object UserData { get; private set; }

        public int XOffset { get; private set; }

        /// <summary>
        /// Every assignment raises CheckedChanged, also when the value stays the same.
        /// </summary>
        public bool Checked
        {
            get { return m_bChecked; }
            set
            {
                m_bChecked = value;
                RaiseCheckedChanged();
            }
        }

        public void RaiseCheckedChanged()
        {
            if (CheckedChanged != null)
            {
                CheckedChanged(Text, m_bChecked);
            }
        }

        /// <summary>
        /// Area right of the check box where the text goes, in list coordinates.
        /// </summary>
        protected Rectangle TextRectangle
        {
            get { return new Rectangle(XOffset + CHECK_BOX_AREA_WIDTH, Top, Width - XOffset - CHECK_BOX_AREA_WIDTH, Height); }
        }

        protected virtual TextFormatFlags TextFlags
        {
            get { return TextFormatFlags.EndEllipsis; }
        }

        public override void Draw(Graphics g, int offsetY)
        {
            int top = Top + offsetY;
            Image checkBox = m_bChecked ? Resources.CheckBoxSelected : Resources.CheckBoxNormal;
            g.DrawImage(checkBox, XOffset + (CHECK_BOX_AREA_WIDTH - checkBox.Width) / 2, top + (Height - checkBox.Height) / 2, checkBox.Width, checkBox.Height);

            Rectangle rect = TextRectangle;
            rect.Y = top;
            TextRenderer.DrawText(g, Text, ALTOLISTBOXITEM_FONT, rect, m_bChecked ? Color.White : Color.Gray,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFlags);
        }

        /// <summary>
        /// A click anywhere on the line toggles the box.
        /// </summary>
        public override void OnClick(Point point)
        {
            Checked = !Checked;
        }
    }
}
