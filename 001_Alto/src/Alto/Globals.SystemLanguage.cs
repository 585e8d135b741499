using System.Globalization;

namespace Alto
{
    public static partial class Globals
    {
        /// <summary>
        /// The language of the system's user interface: Japanese for a Japanese UI, else English.
        /// </summary>
        public static ConfigurationManager.Language SystemLanguage
        {
            get { return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ja" ? ConfigurationManager.Language.JAPANESE : ConfigurationManager.Language.ENGLISH; }
        }
    }
}
