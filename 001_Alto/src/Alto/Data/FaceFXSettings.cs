/*
 * Holds the options for one FaceFX run: source actor, audio files, analysis language and actor,
 * group name, animation naming and start index, and the destination actor with its overwrite flag.
 * The class only stores values with their defaults and does not check them.
 */
namespace Alto.Data
{
    public class FaceFXSettings
    {
        private string m_sourceActorFile = "";
        /// <summary>
        /// Stays null until AudioFiles is set.
        /// </summary>
        private string[] m_audioFiles;
        private string m_analysisLanguage = "USEnglish";

        private string m_analysisActorFile = "Default";
        private string m_groupName = "Default";

        private bool m_bAnimUseFileName = true;
        private string m_animText = "";
        private uint m_animStartIndex = 0;

        private string m_destinationActorFile = "";
        private bool m_bOverwriteActor = true;

        /// <summary>
        /// Analysis languages on offer, and the default m_analysisLanguage is the first entry. The
        /// array is public and static, so any caller can change its elements.
        /// </summary>
        public static string[] FaceFXLanguages = { "USEnglish", "UKEnglish", "French", "German", "Spanish", "Italian", "Korean", "Japanese" };

        public FaceFXSettings() { }

        public string[] AudioFiles { get { return m_audioFiles; } set { m_audioFiles = value; } }

        public string SourceActorFile { get { return m_sourceActorFile; } set { m_sourceActorFile = value; } }

        public string AnalysisLanguage { get { return m_analysisLanguage; } set { m_analysisLanguage = value; } }

        public string AnalysisActorFile { get { return m_analysisActorFile; } set { m_analysisActorFile = value; } }

        public string GroupName { get { return m_groupName; } set { m_groupName = value; } }

        public bool AnimUseFileName { get { return m_bAnimUseFileName; } set { m_bAnimUseFileName = value; } }

        public string AnimText { get { return m_animText; } set { m_animText = value; } }

        public uint AnimStartIndex { get { return m_animStartIndex; } set { m_animStartIndex = value; } }

        public string DestinationActorFile { get { return m_destinationActorFile; } set { m_destinationActorFile = value; } }

        public bool OverwriteActor { get { return m_bOverwriteActor; } set { m_bOverwriteActor = value; } }
    }
}
