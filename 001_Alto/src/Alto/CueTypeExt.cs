/*
 * Converts the exporter's CueType enum values to and from display strings that match their member
 * names exactly. The two switches mirror each other, so each of the seven listed members
 * round-trips through ToFriendlyString and GetCueTypeFromFriendlyString unchanged. Any value or
 * string with no matching case falls back to Polyphonic. A new CueType member needs a case in both
 * methods, or it maps to Polyphonic in each direction.
 */
using System;

namespace Alto
{
    public static class CueTypeExt
    {
        public static string ToFriendlyString(this tsugiAudioExporter.ADX2Options.CueType me)
        {
            // Polyphonic is preset so that an enum value with no case below, such as an
            // out-of-range cast integer, still yields a string.
            string retval = "Polyphonic";
            switch (me)
            {
                case tsugiAudioExporter.ADX2Options.CueType.ComboSequential:
                    retval = "ComboSequential";
                    break;
                case tsugiAudioExporter.ADX2Options.CueType.Polyphonic:
                    retval = "Polyphonic";
                    break;
                case tsugiAudioExporter.ADX2Options.CueType.Random:
                    retval = "Random";
                    break;
                case tsugiAudioExporter.ADX2Options.CueType.RandomNoRepeat:
                    retval = "RandomNoRepeat";
                    break;
                case tsugiAudioExporter.ADX2Options.CueType.Sequential:
                    retval = "Sequential";
                    break;
                case tsugiAudioExporter.ADX2Options.CueType.Shuffle:
                    retval = "Shuffle";
                    break;
                case tsugiAudioExporter.ADX2Options.CueType.Switch:
                    retval = "Switch";
                    break;
                default:
                    break;
            }
            return retval;
        }

        /// <summary>
        /// Matching is exact and case-sensitive, so "random" or " Random" returns Polyphonic. A
        /// null string matches no case and also returns Polyphonic rather than throwing.
        /// </summary>
        public static tsugiAudioExporter.ADX2Options.CueType GetCueTypeFromFriendlyString(string flyendlyString)
        {
            // This is the same fallback as ToFriendlyString, so callers cannot tell unrecognised
            // input from a real "Polyphonic".
            tsugiAudioExporter.ADX2Options.CueType retval = tsugiAudioExporter.ADX2Options.CueType.Polyphonic;
            switch (flyendlyString)
            {
                case "ComboSequential":
                    retval = tsugiAudioExporter.ADX2Options.CueType.ComboSequential;
                    break;
                case "Polyphonic":
                    retval = tsugiAudioExporter.ADX2Options.CueType.Polyphonic;
                    break;
                case "Random":
                    retval = tsugiAudioExporter.ADX2Options.CueType.Random;
                    break;
                case "RandomNoRepeat":
                    retval = tsugiAudioExporter.ADX2Options.CueType.RandomNoRepeat;
                    break;
                case "Sequential":
                    retval = tsugiAudioExporter.ADX2Options.CueType.Sequential;
                    break;
                case "Shuffle":
                    retval = tsugiAudioExporter.ADX2Options.CueType.Shuffle;
                    break;
                case "Switch":
                    retval = tsugiAudioExporter.ADX2Options.CueType.Switch;
                    break;
                default:
                    break;
            }
            return retval;
        }
    }
}
