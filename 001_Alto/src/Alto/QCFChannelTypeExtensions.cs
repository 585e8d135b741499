namespace Alto
{
    using System;
    using Alto.Controls;

    /// <summary>
    /// Channel layouts offered by the quick check; the value is the channel count.
    /// </summary>
    public enum QCFChannelType
    {
        Mono = 1,
        Stereo = 2,
        Ch3 = 3,
        Quad = 4,
        Ch5 = 5,
        Surround51 = 6,
        Ch7 = 7,
        Surround71 = 8
    }

    /// <summary>
    /// Converts quick-check channel layouts to and from their display text. The text is the one
    /// the report panel shows for the same channel count.
    /// </summary>
    public static class QCFChannelTypeExtensions
    {
        public static string ToFriendlyString(this QCFChannelType me)
        {
            return AltoReportPanel.GetChannelFriendlyString((uint)me);
        }

        /// <summary>
        /// Accepts a display text ("Stereo") or a channel count ("2").
        /// </summary>
        public static QCFChannelType FriendlyStringToValue(string text)
        {
            uint count;
            if (uint.TryParse(text, out count) && Enum.IsDefined(typeof(QCFChannelType), (int)count))
            {
                return (QCFChannelType)count;
            }
            foreach (QCFChannelType type in Enum.GetValues(typeof(QCFChannelType)))
            {
                if (type.ToFriendlyString() == text)
                {
                    return type;
                }
            }
            throw new ArgumentException();
        }
    }
}
