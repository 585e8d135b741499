using System.Drawing;

namespace Alto.Controls
{
    /// <summary>
    /// A double-buffered panel that scrolls its content (AutoScroll).
    /// </summary>
    public class AltoScrollBarDoubleBufferedPanel : AltoDoubleBufferedPanel
    {
        /// <summary>
        /// After the content changed size: back to its top, scroll bars laid out anew and
        /// repainted.
        /// </summary>
        public void RedrawScrollBars()
        {
            AutoScrollPosition = Point.Empty;
            PerformLayout();
            Invalidate(true);
        }
    }
}
