using System.Linq;

namespace Alto.Controls
{
    /// <summary>
    /// A group of the ControlPanel's command bar, laid out from the left or from the right edge.
    /// </summary>
    public class CommandGroup
    {
        public enum Alignment
        {
            Left,
            Right
        }

        private System.Collections.Generic.List<CommandSubGroup> m_subGroups = new System.Collections.Generic.List<CommandSubGroup>();
        private Alignment m_alignment;

        public CommandGroup()
            : this(Alignment.Left)
        {
        }

        public CommandGroup(Alignment alignment)
        {
            m_alignment = alignment;
        }

        public System.Collections.Generic.List<CommandSubGroup> SubGroups
        {
            get { return m_subGroups; }
            set { m_subGroups = value; }
        }

        public Alignment GroupAlignment
        {
            get { return m_alignment; }
            set { m_alignment = value; }
        }

        /// <summary>
        /// Button count of the largest sub-group: the slots the group takes in the bar.
        /// </summary>
        public int MaxButtons
        {
            get { return m_subGroups.Count == 0 ? 0 : m_subGroups.Max(subGroup => subGroup.Buttons.Count); }
        }
    }
}
