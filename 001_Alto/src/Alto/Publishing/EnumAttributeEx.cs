/*
 * Extension methods that turn language and charset enum values into the exact text written into
 * HTML attributes, so ja gives "ja" and Utf8 gives "UTF-8". A value that has no case, such as a
 * value cast from an integer, falls through the switch and throws ArgumentException.
 */
using System;

namespace Alto.Publishing
{
    #region Enumのフレーム。
    public static class ElementAttributeLanguageEnumExt
    {
        public static string ToFriendlyString(this HTML5LanguageAttributeValue me)
        {
            switch (me)
            {
                case HTML5LanguageAttributeValue.en:
                    return "en";
                case HTML5LanguageAttributeValue.ja:
                    return "ja";
            }

            throw new ArgumentException();
        }
    }

    public static class ElementAttributeCharsetEnumExt
    {
        public static string ToFriendlyString(this HTML5CharSetAttributeValue me)
        {
            switch (me)
            {
                case HTML5CharSetAttributeValue.Utf8:
                    return "UTF-8";
            }

            throw new ArgumentException();
        }
    }
    #endregion
}
