using System.Windows.Forms;

namespace Alto.Controls.Launcher
{
    /// <summary>
    /// Double-buffered surface laid over a scroll bar of a LauncherCustomPanel, on which the
    /// LauncherPanel draws the bar in the program's colors.
    /// </summary>
    public class FakeScrollBarPanel : Panel
    {
        public FakeScrollBarPanel()
        {
            DoubleBuffered = true;
        }
    }
}
