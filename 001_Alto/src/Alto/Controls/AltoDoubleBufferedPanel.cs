/*
 * Double-buffered panel that can be made focusable and can raise its Click event from code.
 */
using System;
using System.Windows.Forms;

namespace Alto.Controls
{
    public class AltoDoubleBufferedPanel : Panel
    {
        public AltoDoubleBufferedPanel()
        {
            this.DoubleBuffered = true;
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // While selectable with a tab stop, no key counts as input, so Tab and arrows
            // navigate; otherwise every key reaches the panel.
            if (this.CanSelect && this.TabStop)
            {
                return false;
            }
            return true;
        }

        public void BeSelectable()
        {
            this.SetStyle(ControlStyles.Selectable, true);
            this.TabStop = true;
        }

        public void PerformClick()
        {
            this.OnClick(EventArgs.Empty);
        }
    }
}
