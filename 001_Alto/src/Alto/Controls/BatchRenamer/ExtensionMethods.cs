/*
 * Converts two BatchRenameWorker enums to and from the labels shown to users, with one static
 * class per enum. Each class has a ToFriendlyString extension that maps a value to its label and a
 * static lookup that maps the same label back. The label text must match exactly in both switches
 * of a class, or a value will not survive a round trip through its label.
 */
using System;

namespace Alto.Controls.BatchRenamer
{
    /// <summary>
    /// Extension method class for AddingMacros enum 
    /// </summary>
    public static class AddingMacrosExtension
    {
        public static string ToFriendlyString(this BatchRenameWorker.AddingMacros me)
        {
            // Any member without a case keeps this empty string, so an unlisted macro yields ""
            // instead of an exception.
            var friendlyString = string.Empty;

            switch (me)
            {
                case BatchRenameWorker.AddingMacros.CurrentUserName:
                    friendlyString = "Current user name";
                    break;

                case BatchRenameWorker.AddingMacros.Date:
                    friendlyString = "Date";
                    break;

                case BatchRenameWorker.AddingMacros.Time:
                    friendlyString = "Time";
                    break;

                case BatchRenameWorker.AddingMacros.ProjectName:
                    friendlyString = "Project name";
                    break;

                case BatchRenameWorker.AddingMacros.LanguageName:
                    friendlyString = "Language name";
                    break;

                case BatchRenameWorker.AddingMacros.BitDepth:
                    friendlyString = "Bit depth";
                    break;

                case BatchRenameWorker.AddingMacros.Channels:
                    friendlyString = "Channels";
                    break;

                case BatchRenameWorker.AddingMacros.SampleRate:
                    friendlyString = "Sample rate";
                    break;
            }


            return friendlyString;
        }

        /// <summary>
        /// This is the reverse of ToFriendlyString, but it is a plain static method rather than an
        /// extension, so callers name the class. The match is exact and case-sensitive: "Date"
        /// returns Date, while "date" throws.
        /// </summary>
        public static BatchRenameWorker.AddingMacros GetValueFronFriendlyString(string friendlyString)
        {
            switch (friendlyString)
            {
                case "Current user name":
                    return BatchRenameWorker.AddingMacros.CurrentUserName;

                case "Date":
                    return BatchRenameWorker.AddingMacros.Date;

                case "Time":
                    return BatchRenameWorker.AddingMacros.Time;

                case "Project name":
                    return BatchRenameWorker.AddingMacros.ProjectName;

                case "Language name":
                    return BatchRenameWorker.AddingMacros.LanguageName;

                case "Bit depth":
                    return BatchRenameWorker.AddingMacros.BitDepth;

                case "Channels":
                    return BatchRenameWorker.AddingMacros.Channels;

                case "Sample rate":
                    return BatchRenameWorker.AddingMacros.SampleRate;

                default:
                    // This branch is reached by any unknown label, by null, and by the "" that
                    // ToFriendlyString returns for an unlisted member. The exception carries no
                    // message or parameter name.
                    throw new ArgumentException();
            }
        }

    }


    /// <summary>
    /// Extension method class for ConditionCheckMethod enum
    /// </summary>
    public static class ConditionCheckMethodExtension
    {
        public static string ToFriendlyString(this BatchRenameWorker.ConditionCheckMethod me)
        {
            // This follows the same fallback as the macros converter: a member with no case
            // produces an empty label.
            var friendlyString = string.Empty;

            switch (me)
            {
                case BatchRenameWorker.ConditionCheckMethod.Different:
                    friendlyString = "Different";
                    break;

                case BatchRenameWorker.ConditionCheckMethod.Equal:
                    friendlyString = "Equal";
                    break;

                case BatchRenameWorker.ConditionCheckMethod.Greater:
                    // Two labels here differ from their member names, Greater and Smaller. Any
                    // code that writes these labels must use the text below, not the enum names.
                    friendlyString = "Greater than";
                    break;

                case BatchRenameWorker.ConditionCheckMethod.Smaller:
                    friendlyString = "Lesser than";
                    break;
            }


            return friendlyString;
        }


        /// <summary>
        /// This is the inverse of ToFriendlyString for condition methods. For example, "Lesser
        /// than" returns Smaller, while "Smaller" throws because the lookup uses only labels.
        /// </summary>
        public static BatchRenameWorker.ConditionCheckMethod GetValueFromFriendlyString(string str)
        {
            switch (str)
            {
                case "Different":
                    return BatchRenameWorker.ConditionCheckMethod.Different;

                case "Equal":
                    return BatchRenameWorker.ConditionCheckMethod.Equal;

                case "Greater than":
                    return BatchRenameWorker.ConditionCheckMethod.Greater;

                case "Lesser than":
                    return BatchRenameWorker.ConditionCheckMethod.Smaller;

                default:
                    // Unrecognised text, including null, lands here and throws an
                    // ArgumentException with no message.
                    throw new ArgumentException();
            }
        }
    }

}
