/*
 * Converts the RemoveAtEnd and RemovePositions options of BatchRenameWorker to display text and
 * back, so text chosen from a list can be turned back into an option. Each pair of methods must
 * use identical strings: a label changed in ToFriendlyString but not in GetValueFromFriendlyString
 * makes the round trip throw.
 */
using System;
using System.Windows.Forms;

namespace Alto.Controls.BatchRenamer
{
    public static class RemoveAtEndExtension
    {
        public static string ToFriendlyString(this BatchRenameWorker.RemoveAtEnd me)
        {
            // A value with no case below leaves this empty string as the result rather than
            // throwing.
            string friendlyString = string.Empty;
            switch (me)
            {
                case BatchRenameWorker.RemoveAtEnd.ToLast:
                    friendlyString = "To the end";
                    break;
                case BatchRenameWorker.RemoveAtEnd.SpecificNumber:
                    friendlyString = "Range";
                    break;
            }
            return friendlyString;
        }
        public static BatchRenameWorker.RemoveAtEnd GetValueFromFriendlyString(string str)
        {
            // Matching is exact and case-sensitive, so "range" or " Range" falls to the default
            // and throws ArgumentException; a null string does too.
            switch (str)
            {
                case "Range":
                    return BatchRenameWorker.RemoveAtEnd.SpecificNumber;
                case "To the end":
                    return BatchRenameWorker.RemoveAtEnd.ToLast;
                default:
                    throw new System.ArgumentException();
            }
        }
    }
    public static class RemovePositionsExtension
    {
        public static string ToFriendlyString(this BatchRenameWorker.RemovePositions me)
        {
            // Same fallback: an unlisted value yields an empty string, which
            // GetValueFromFriendlyString in turn rejects.
            string friendlyString = string.Empty;
            switch (me)
            {
                case BatchRenameWorker.RemovePositions.All:
                    friendlyString = "All";
                    break;
                case BatchRenameWorker.RemovePositions.FirstOne:
                    friendlyString = "First one";
                    break;
                case BatchRenameWorker.RemovePositions.LastOne:
                    friendlyString = "Last one";
                    break;
            }
            return friendlyString;
        }
        public static BatchRenameWorker.RemovePositions GetValueFromFriendlyString(string str)
        {
            // Inverse of ToFriendlyString above; for example "First one" maps to FirstOne, while
            // any other text, including an empty string, throws.
            switch (str)
            {
                case "All":
                    return BatchRenameWorker.RemovePositions.All;
                case "First one":
                    return BatchRenameWorker.RemovePositions.FirstOne;
                case "Last one":
                    return BatchRenameWorker.RemovePositions.LastOne;
                default:
                    throw new System.ArgumentException();
            }
        }
    }
}
