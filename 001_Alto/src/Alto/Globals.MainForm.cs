/*
 * Holds a shared reference to the main window, null until assigned.
 */
namespace Alto
{
    public static partial class Globals
    {
        public static MainForm MainForm;
    }
}
