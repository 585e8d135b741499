/*
 * Describes a Wwise project file as a source of voice files for localization. The constructor
 * parses the .wproj XML for the project's languages and its default (reference) language, and
 * derives the voice root as the project folder plus Originals/Voices. The file-listing and
 * path-mapping methods all build on that root followed by a language folder name. Projects with
 * schema version 80 or later name the default language directly, while older ones store an index
 * into a fixed language table. IsValidProject lets callers check a file before constructing an
 * instance.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using System;
using System.Windows.Forms;

namespace Alto.Data
{
    public class WwiseProject : SourceProject
    {
        public static string GetFilter() { return "Wwise Projects|*.wproj|All files|*.*"; }
        public WwiseProject(string path)
        {
            m_path      = path;
            // The backslashes in the relative part are swapped for the platform's separator. The
            // result ends with a separator, so a language name can be appended directly.
            m_dialoguePath = System.IO.Path.GetDirectoryName(m_path) + @"\Originals\Voices\".Replace('\\', System.IO.Path.DirectorySeparatorChar);
            m_type      = SourceProjectType.Wwise;

            XmlDocument document = new XmlDocument();
            try
            {
                document.Load(path);
                XmlNode documentNode = document.DocumentElement;

                // SchemaVersion is read from the root element's attribute; a missing attribute
                // throws and ends up in the catch below.
                m_schemaVersion = Convert.ToUInt16(documentNode.Attributes["SchemaVersion"].Value);

                // SchemaVersion 80 (2019.1) added some changes in languages and managemnet
                if (m_schemaVersion >= 80)
                {
                    m_availableLanguages = new List<string>();

                    XmlNodeList languageNodes = document.SelectNodes("/WwiseDocument/ProjectInfo/Project/LanguageList/Language");
                    foreach (XmlNode languageNode in languageNodes)
                    {
                        string lang = languageNode.Attributes["Name"].Value;
                        // These entries are not spoken languages and are left out of the available
                        // list.
                        if ((lang != "External") && (lang != "Mixed") && (lang != "SFX"))
                        {
                            m_availableLanguages.Add(lang);
                        }
                    }
                    XmlNodeList defaultLanguageNodes = document.SelectNodes("/WwiseDocument/ProjectInfo/Project/PropertyList/Property[@Name='DefaultLanguage']");
                    // In this schema the DefaultLanguage property holds the language name itself,
                    // and the first match is used.
                    m_referenceLanguage = defaultLanguageNodes[0].Attributes["Value"].Value;

                } // has more than one SchemaVersion, lets make sures we have it the right way.
                else
                {
                    m_availableLanguages = new List<string>();
                    XmlNodeList usedLanguageNodeList = document.SelectNodes("/WwiseDocument/ProjectInfo/Project/UsedLanguageList/Language");

                    foreach (XmlNode languageNode in usedLanguageNodeList)
                    {
                        m_availableLanguages.Add(languageNode.InnerText);
                    }

                    XmlNodeList languageReferenceNode = document.SelectNodes("/WwiseDocument/ProjectInfo/Project/PropertyList/Property[@Name='DefaultLanguage']");
                    // In older schemas the property is a numeric index. For example, a value of 12
                    // selects m_allLanguages[12], which is "English(US)".
                    uint referenceIndex = Convert.ToUInt32(languageReferenceNode[0].Attributes["Value"].Value);

                    m_referenceLanguage = m_allLanguages[referenceIndex];
                }
            }
            catch
            {
                // File not found or invalid.
                return;
            }
        }

        /// <summary>
        /// Returns true only for a loadable XML file whose root is WwiseDocument with
        /// Type="Project" and SchemaVersion of at least 69. A missing attribute throws, which is
        /// caught and reported as false.
        /// </summary>
        public static bool IsValidProject(string fileName)
        {
            XmlDocument document = new XmlDocument();
            try
            {
                document.Load(fileName);
                XmlNode documentNode = document.DocumentElement;

                if (documentNode == null)
                {
                    // Empty file.
                    return false;
                }
                if (!documentNode.Name.Equals("WwiseDocument"))
                {
                    // Not a WwiseDocument
                    return false;
                }
                if (documentNode.Attributes["Type"].Value != "Project")
                {
                    // Not a Project.
                    return false;
                }

                // SchemaVersion 69 is the one in 2014.1, which is the lowest we can handle.
                if (Convert.ToUInt32(documentNode.Attributes["SchemaVersion"].Value) >= 69)
                {
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return false;
        }

        public List<string> AvailableLanguages { get { return m_availableLanguages; } }

        public override List<string> GetReferencePaths()
        {
            // Lists every .wav file, recursively, under the reference language's folder.
            // Directory.GetFiles throws if that folder does not exist.
            return new List<string>(Directory.GetFiles(m_dialoguePath + m_referenceLanguage, "*.wav", SearchOption.AllDirectories));
        }

        /// <summary>
        /// The input must begin with the reference language folder, as paths from GetReferencePaths
        /// do. For example, Voices/English(US)/a/b.wav with "French(France)" becomes
        /// Voices/French(France)/a/b.wav. A shorter input makes Substring throw.
        /// </summary>
        public override string GetLocalizedPath(string refFilePath, string language)
        {
            // Remove the path from the reference
            string refPath = m_dialoguePath + m_referenceLanguage;
            string localizedFile = refFilePath.Substring(refPath.Length);

            // Add the language path
            return m_dialoguePath + language + localizedFile;
        }

        public override List<string> GetLocalizedFiles(string language)
        {
            return Directory.GetFiles(m_dialoguePath + language, "*.wav", SearchOption.AllDirectories).ToList();
        }

        public override void WriteSpecific(ref System.Xml.XmlTextWriter writer)
        {
            // No specific attribute for this.
            return;
        }

        /// <summary>
        /// Nothing extra is read; all state comes from the constructor's parse of the project file.
        /// </summary>
        public override void ReadSpecific(ref System.Xml.XmlNode sourceProjectNode)
        {
        }

        private string m_dialoguePath = "";
        
        private ushort m_schemaVersion;
        
        private List<string> m_availableLanguages;

        /// <summary>
        /// The position of each name is the numeric DefaultLanguage value used by schemas older
        /// than 80.
        /// </summary>
        private string[] m_allLanguages = // Order matters
        {
            "SFX",
            "Arabic",
            "Bulgarian",
            "Chinese(HK)",
            "Chinese(PRC)",
            "Chinese(Taiwan)",
            "Czech",
            "Danish",
            "Dutch",
            "English(Australia)",
            "English(India)",
            "English(UK)",
            "English(US)",
            "Finnish",
            "French(Canada)",
            "French(France)",
            "German",
            "Greek",
            "Hebrew",
            "Hungarian",
            "Indonesian",
            "Italian",
            "Japanese",
            "Korean",
            "Latin",
            "Norwegian",
            "Polish",
            "Portuguese(Brazil)",
            "Portuguese(Portugal)",
            "Romanian",
            "Russian",
            "Slovenian",
            "Spanish(Mexico)",
            "Spanish(Spain)",
            "Spanish(US)",
            "Swedish",
            "Turkish",
            "Ukrainian",
            "Vietnamese",
            "ExternalSources"
        };
    }
}
