using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;

namespace Alto.Data
{
    /// <summary>
    /// Abstract base class for source projects.
    /// </summary>
    public abstract class SourceProject
    {
        /// <summary>
        /// Numeric values are explicit; keep them fixed if they are persisted as numbers.
        /// </summary>
        public enum SourceProjectType
        {
            Folder = 0,
            Excel = 1,
            Adx2 = 2,
            Fabric = 3,
            FMOD = 4,
            FMODStudio = 5,
            Wwise = 6,
            Plugin = 7,
            Sofdec2 = 8,
        }

        public string ProjectPath
        {
            get { return m_path; }
            set { m_path = value; }
        }

        public SourceProjectType ProjectType
        {
            get { return m_type; }
            set { m_type = value; }
        }

        public List<string> Languages
        {
            get { return m_languages; }
            set { m_languages = value; }
        }

        public string ReferenceLanguage
        {
            get { return m_referenceLanguage; }
            set { m_referenceLanguage = value; }
        }

        // This method scans the project for voice files and returns their paths.
        public abstract List<string> GetReferencePaths();

        // This method gets localized file path.
        public abstract string GetLocalizedPath(string referencePath, string language);

        // This method gets all localized paths in one language
        public abstract List<string> GetLocalizedFiles(string language);

        /// <summary>
        /// Lets each project type write its own settings into the project XML; ReadSpecific must
        /// read back what this writes.
        /// </summary>
        public abstract void WriteSpecific(ref System.Xml.XmlTextWriter writer);
        public abstract void ReadSpecific(ref System.Xml.XmlNode sourceProjectNode);

        protected string m_path;
        protected SourceProjectType m_type;
        protected string m_referenceLanguage = "";
        /// <summary>
        /// Starts empty rather than null so callers can enumerate it without checks.
        /// </summary>
        protected List<string> m_languages = new List<string>();
    }
}
