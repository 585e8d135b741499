/*
 * Converts the four text-check conditions of BatchRenameWorker to and from their display labels,
 * so a control can show a readable label and read the chosen label back as the enum value.
 */
using System;

namespace Alto.Controls.BatchRenamer
{
    public static class ConditionTextCheckMethodExtension
    {
        /// <summary>
        /// Any value outside the four handled cases falls through and returns an empty string, not
        /// an exception.
        /// </summary>
        public static string ToFriendlyString(this BatchRenameWorker.ConditionTextCheckMethod me)
        {
            string str = string.Empty;

            switch (me)
            {
                case BatchRenameWorker.ConditionTextCheckMethod.Contains:
                    str = "Contains";
                    break;

                case BatchRenameWorker.ConditionTextCheckMethod.DoesNotContaions:
                    str = "Does not contain";
                    break;

                case BatchRenameWorker.ConditionTextCheckMethod.EndWith:
                    str = "Ends with";
                    break;

                case BatchRenameWorker.ConditionTextCheckMethod.StartWith:
                    str = "Starts with";
                    break;
            }

            return str;
        }

        /// <summary>
        /// Inverse of ToFriendlyString, matched exactly and case-sensitively against the same four
        /// labels, so "Ends with" gives EndWith but "ends with" does not.
        /// </summary>
        public static BatchRenameWorker.ConditionTextCheckMethod GetValueFromFriendlyString(string str)
        {
            switch (str)
            {
                case "Contains":
                    return BatchRenameWorker.ConditionTextCheckMethod.Contains;
                case "Does not contain":
                    return BatchRenameWorker.ConditionTextCheckMethod.DoesNotContaions;

                case "Ends with":
                    return BatchRenameWorker.ConditionTextCheckMethod.EndWith;

                case "Starts with":
                    return BatchRenameWorker.ConditionTextCheckMethod.StartWith;

                // Any other text, null included, throws ArgumentException.
                default:
                    throw new ArgumentException();
            }
        }
    }
}
