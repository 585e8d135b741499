namespace Alto
{
    /// <summary>
    /// The program's language settings: the languages its texts and web pages exist in.
    /// </summary>
    public static class ConfigurationManager
    {
        public enum Language { ENGLISH, JAPANESE }
    }
}
