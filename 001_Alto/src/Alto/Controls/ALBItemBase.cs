using System.Drawing;

namespace Alto.Controls
{
    /// <summary>
    /// Base of the items an AltoListBox lists. Items are stacked one under another in list
    /// coordinates (Top counts from the start of the list); the ALBListingPanel draws the ones in
    /// view and hands them the clicks that fall on them.
    /// </summary>
    public abstract class ALBItemBase
    {
        public static readonly Font ALTOLISTBOXITEM_FONT = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point);

        protected ALBItemBase(int top, int width, int height)
        {
            Top = top;
            Width = width;
            Height = height;
        }

        public int Top { get; set; }

        public int Width { get; set; }

        public int Height { get; protected set; }

        public int Bottom
        {
            get { return Top + Height; }
        }

        /// <summary>
        /// Draws the item with its top at Top + offsetY in the panel.
        /// </summary>
        public abstract void Draw(Graphics g, int offsetY);

        /// <summary>
        /// A left click on this item; point is in list coordinates.
        /// </summary>
        public virtual void OnClick(Point point)
        {
        }
    }
}
