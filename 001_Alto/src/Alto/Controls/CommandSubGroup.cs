/*
 * Holds one row of command buttons and an Active flag; a group can own several rows, and the panel
 * only draws and hit-tests the active ones.
 */
namespace Alto.Controls
{
    public class CommandSubGroup
    {
        private System.Collections.Generic.List<CommandButton> m_buttons = new System.Collections.Generic.List<CommandButton>();
        private bool m_bActive = true;

        public System.Collections.Generic.List<CommandButton> Buttons
        {
            get { return m_buttons; }
            set { m_buttons = value; }
        }

        public bool Active
        {
            get { return m_bActive; }
            set { m_bActive = value; }
        }

    }
}
