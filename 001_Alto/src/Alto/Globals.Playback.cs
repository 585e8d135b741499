/*
 * Holds one shared Playback instance, created when Globals is first used.
 */
namespace Alto
{
    public static partial class Globals
    {
        public static Playback Playback = new Playback();
    }
}
