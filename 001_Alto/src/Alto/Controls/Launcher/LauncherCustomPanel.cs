using System.Windows.Forms;

namespace Alto.Controls.Launcher
{
    /// <summary>
    /// Scrolling panel of the project launcher. It asks for its fake scroll bars to be redrawn
    /// whenever its scroll state may have changed.
    /// </summary>
    public class LauncherCustomPanel : Panel
    {
        public delegate void LauncherCustomPanelEventHanlder(LauncherCustomPanel sender);

        public event LauncherCustomPanelEventHanlder ReDrawScrollBars;

        public LauncherCustomPanel()
        {
            DoubleBuffered = true;
        }

        /// <summary>
        /// True while the left button is held on the panel, such as when dragging a thumb.
        /// </summary>
        public bool IsDownMouseLeft { get; set; }

        private void RaiseReDrawScrollBars()
        {
            if (ReDrawScrollBars != null)
            {
                ReDrawScrollBars(this);
            }
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            RaiseReDrawScrollBars();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            RaiseReDrawScrollBars();
        }

        protected override void OnResize(System.EventArgs eventargs)
        {
            base.OnResize(eventargs);
            RaiseReDrawScrollBars();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            IsDownMouseLeft = (e.Button == MouseButtons.Left);
            base.OnMouseDown(e);
            RaiseReDrawScrollBars();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            IsDownMouseLeft = false;
            base.OnMouseUp(e);
            RaiseReDrawScrollBars();
        }
    }
}
