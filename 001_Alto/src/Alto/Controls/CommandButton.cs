using System.Drawing;

namespace Alto.Controls
{
    /// <summary>
    /// A button of the ControlPanel's command bar. Its look per state is a bitmap of
    /// Properties.Resources, given by name; a button with an On image is a switch, which stays
    /// On after a click.
    /// </summary>
    public class CommandButton
    {
        public enum ButtonState
        {
            Normal,
            Hover,
            Selected,
            Disabled,
            On
        }

        private ButtonState m_state = ButtonState.Normal;
        private Point m_position;
        private readonly bool m_bIsSwitch;
        private readonly System.Collections.Generic.Dictionary<ButtonState, Bitmap> m_bitmaps = new System.Collections.Generic.Dictionary<ButtonState, Bitmap>();

        /// <summary>
        /// group and subGroup are the places the button is added to, in ControlPanel.Groups and
        /// their SubGroups. An empty on name makes a plain button.
        /// </summary>
        public CommandButton(string normal, string hover, string selected, string disabled, string on, int group, int subGroup)
        {
            m_bIsSwitch = (on != "");
            m_bitmaps[ButtonState.Normal] = LoadBitmap(normal);
            m_bitmaps[ButtonState.Hover] = LoadBitmap(hover);
            m_bitmaps[ButtonState.Selected] = LoadBitmap(selected);
            m_bitmaps[ButtonState.Disabled] = LoadBitmap(disabled);
            m_bitmaps[ButtonState.On] = m_bIsSwitch ? LoadBitmap(on) : m_bitmaps[ButtonState.Selected];
        }

        /// <summary>
        /// Null when the resources hold no bitmap of that name.
        /// </summary>
        private static Bitmap LoadBitmap(string name)
        {
            return Alto.Properties.Resources.ResourceManager.GetObject(name, Alto.Properties.Resources.Culture) as Bitmap;
        }

        public ButtonState State
        {
            get { return m_state; }
            set { m_state = value; }
        }

        /// <summary>
        /// Top left corner in the ControlPanel, set when the panel paints the button.
        /// </summary>
        public Point Position
        {
            get { return m_position; }
            set { m_position = value; }
        }

        public bool IsSwitch
        {
            get { return m_bIsSwitch; }
        }

        public Bitmap GetBitmap()
        {
            return m_bitmaps[m_state];
        }

        public bool IsOver(Point point)
        {
            Bitmap bitmap = GetBitmap();
            return bitmap != null && new Rectangle(m_position, bitmap.Size).Contains(point);
        }
    }
}
