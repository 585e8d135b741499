using System.Drawing;
using System.Windows.Forms;

namespace Alto.Controls
{
    /// <summary>
    /// A line of text in an AltoListBox.
    /// </summary>
    public class ALBLabel : ALBItemBase
    {
        public const int ITEM_HEIGHT = 20;

        public ALBLabel(string text, int top, int width, int xOffset)
            : base(top, width, ITEM_HEIGHT)
        {
            Text = text;
            XOffset = xOffset;
        }

        public string Text { get; private set; }

        /// <summary>
        /// Left margin of the content, the list box's ItemXOffset.
        /// </summary>
        public int XOffset { get; private set; }

        public override void Draw(Graphics g, int offsetY)
        {
            TextRenderer.DrawText(g, Text, ALTOLISTBOXITEM_FONT, new Rectangle(XOffset, Top + offsetY, Width - XOffset, Height), Color.White,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
        }
    }
}
