using System.Windows.Forms;

namespace Alto.Controls
{
    /// <summary>
    /// Label with double buffering turned on, plus an Ellipsis setting that is stored on the
    /// control.
    /// </summary>
    public class AltoLabel : Label
    {
        /// <summary>
        /// Ellipsis Mode
        /// </summary>
        public enum EllipsisMode
        {
            /// <summary>
            /// None
            /// </summary>
            None,

            /// <summary>
            /// Word
            /// </summary>
            Word,

            /// <summary>
            /// Path
            /// </summary>
            Path
        }

        /// <summary>
        /// Private variable of Ellipsis
        /// </summary>
        private EllipsisMode m_ellipsisMode = EllipsisMode.None;

        /// <summary>
        /// Ellipsis
        /// </summary>
        public EllipsisMode Ellipsis
        {
            get { return m_ellipsisMode; }
            set { m_ellipsisMode = value; }
        }

        public AltoLabel()
        {
            // Reduces flicker when the text is repainted often.
            DoubleBuffered = true;
        }
    }
}
