/*
 * A plain holder for one line of a script: the speaking character, the line's text and an unsigned
 * scene number, all exposed through properties without checks.
 */
using System.Windows.Forms;

namespace Alto.Data
{
    public class FinalDraftLine
    {
        private string m_character;
        public string Character
        {
            get { return m_character; }
            set { m_character = value; }
        }

        private string m_text;
        public string Text
        {
            get { return m_text; }
            set { m_text = value; }
        }

        private uint m_scene;
        public uint Scene
        {
            get { return m_scene; }
            set { m_scene = value; }
        }
    }
}
