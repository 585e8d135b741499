using Alto.Data;

namespace Alto
{
    public static partial class Globals
    {
        /// <summary>
        /// The open project; null until one is made or opened.
        /// </summary>
        public static AltoProject Project;
    }
}
