/*
 * Reads an FMOD project file line by line as tag text, not through an XML parser, and collects in
 * the constructor its languages, event categories, sound banks and each bank's filename prefixes
 * per language. GetReferencePaths later rescans the file for the waveforms of the banks chosen as
 * dialogue banks and records which bank each waveform came from. GetLocalizedPath joins that
 * record with the prefix table to build a localized path, so it only works for paths returned by
 * the latest GetReferencePaths call. The dialogue banks and category are saved by WriteSpecific
 * and restored by ReadSpecific; ReadSpecific or the DialogueBanks setter must run before
 * GetReferencePaths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Alto.Data;

namespace Alto.Data
{
    public class FMODProject : SourceProject
    {
        /// <summary>
        /// Parsing depends on line shape: languages are matched by line prefix, while
        /// &lt;eventcategory&gt; and &lt;soundbank&gt; must stand alone on their line with the name
        /// on the following line.
        /// </summary>
        public FMODProject(string path) 
        {
            m_path = path;
            m_type = SourceProjectType.FMOD;
            m_availableLanguages = new List<string>();
            m_categories = new List<string>();
            // "master" is always the first entry, ahead of any category read from the file.
            m_categories.Add("master");

            m_allBanks = new List<string>();
            m_bankPrefixes = new Dictionary<string, Dictionary<string, string>>();
            m_bankWaveformsDic = new Dictionary<string, string>();

            // read the project
            StreamReader reader = new StreamReader(path, Encoding.ASCII);
            string line = "";
            while ((line = reader.ReadLine()) != null)
            {
                if (line.StartsWith("<primarylanguage>"))
                {
                    // A later <primarylanguage> line overwrites an earlier one;
                    // m_referenceLanguage comes from the base class.
                    m_referenceLanguage = GetValue(line);
                }

                if (line.StartsWith("<language>"))
                {
                    m_availableLanguages.Add(GetValue(line));
                }

                if (line == "<eventcategory>")
                {
                    line = reader.ReadLine(); // name of the category

                    // The category name is taken from the line right after <eventcategory>,
                    // whatever tag that line carries.
                    m_categories.Add(GetValue(line));
                }

                // read the sound banks
                if (line == "<soundbank>")
                {
                    line = reader.ReadLine(); // name of the sound bank
                    string bankName = GetValue(line);
                    m_allBanks.Add(bankName);

                    // Maps a language code to the filename prefix this bank uses for that
                    // language.
                    Dictionary<string, string> prefixes = new Dictionary<string, string>();

                    // Every line up to an exact "</soundbank>" line belongs to this bank, so the
                    // block must be closed before the end of the file.
                    while ((line = reader.ReadLine()) != "</soundbank>")
                    {
                        if (line.EndsWith("_filename_prefix>"))
                        {
                            string prefix = GetValue(line);
                            // The language code is the third underscore-separated piece of the
                            // line; for "<a_b_fr_filename_prefix>x</a_b_fr_filename_prefix>" the
                            // pieces are "<a", "b", "fr", ..., giving "fr".
                            string langCode = line.Split('_')[2];
                            // Dictionary.Add throws if a bank lists the same language code twice.
                            prefixes.Add(langCode, prefix);
                        }                        
                    }

                    // Keyed by bank name; a second bank with the same name makes Add throw.
                    m_bankPrefixes.Add(bankName, prefixes);
                }
            }

            reader.Close();
        }

        // gets the text between the opening and the closing tag of a line
        private string GetValue(string line)
        {
            // For "<language>French</language>", '>' is at 9 and the last '<' at 16, so
            // Substring(10, 6) returns "French".
            int valueStart = line.IndexOf(">");
            int valueEnd = line.LastIndexOf("<");
            // A line with no '>' or no '<' yields an empty string.
            if (valueStart == -1 || valueEnd == -1)
            {
                return "";
            }

            return line.Substring(valueStart + 1, valueEnd - valueStart - 1);
        }

        // collects the waveforms of the dialogue banks; m_bankWaveformsDic stores each waveform with the bank in which it was found
        public override List<string> GetReferencePaths()
        {
            List<string> references = new List<string>();
            // Cleared so that only the waveforms of the current scan remain, which keeps
            // GetLocalizedPath in step with the returned list.
            m_bankWaveformsDic.Clear();
            
            string referenceFilePath;
            // read the project
            StreamReader reader = new StreamReader(m_path, Encoding.ASCII);
            string line = "";
            string bank;
            while ((line = reader.ReadLine()) != null)
            {
                if (line == "<soundbank>")
                {
                    line = reader.ReadLine();
                    bank = GetValue(line);

                    // m_dialogueBanks must already be assigned; banks not in it are skipped and
                    // their inner lines simply fall through the outer loop.
                    if (m_dialogueBanks.Contains(bank))
                    {
                        while ((line = reader.ReadLine()) != "</soundbank>")
                        {
                            if (line == "<waveform>")
                            {
                                // The waveform's path sits on the line after "<waveform>".
                                line = reader.ReadLine();
                                referenceFilePath = GetValue(line);

                                // relative paths are relative to the project file
                                if (!System.IO.Path.IsPathRooted(referenceFilePath))
                                {
                                    // With project "C:\p\game.fdp" and waveform "audio\a.wav" this
                                    // gives "C:\p\audio\a.wav".
                                    referenceFilePath = System.IO.Path.GetDirectoryName(m_path) + System.IO.Path.DirectorySeparatorChar + referenceFilePath;
                                }

                                // A waveform found in two dialogue banks is added twice, and the
                                // map below keeps the bank read last.
                                references.Add(referenceFilePath);

                                // Save the information related to the bank type
                                m_bankWaveformsDic[referenceFilePath] = bank;
                            }
                        }
                    }
                }
            }

            reader.Close();

            return references;
        }

        // gets the name of a localized line from a reference line in the project file using the bank prefixes of the localized banks
        public override string GetLocalizedPath(string refFilePath, string language)
        {
            // Throws KeyNotFoundException if refFilePath was not returned by the last
            // GetReferencePaths call, or if the bank has no prefix for this language code.
            string bankName = m_bankWaveformsDic[refFilePath];
            string localizedPrefix = m_bankPrefixes[bankName][language];

            // For "C:\p\audio\a.wav" in a bank whose "fr" prefix is "fr_", the result is
            // "C:\p\audio\fr_a.wav".
            return System.IO.Path.GetDirectoryName(refFilePath) + System.IO.Path.DirectorySeparatorChar + localizedPrefix + System.IO.Path.GetFileName(refFilePath);
        }

        // FMOD projects don't need localized files
        public override List<string> GetLocalizedFiles(string language)
        {
            // Callers receive null here, not an empty list.
            return null;
        }

        /// <summary>
        /// ReadSpecific expects an FMODSpecific node holding a DialogueCategory node and
        /// DialogueBank nodes, each carrying a value attribute.
        /// </summary>
        public override void WriteSpecific(ref XmlTextWriter writer)
        {
            writer.WriteStartElement("FMODSpecific");

            XmlUtils.WriteElement("DialogueCategory", m_dialogueCategory);

            writer.WriteStartElement("DialogueBanks");

            foreach (string bank in m_dialogueBanks)
            {
                XmlUtils.WriteElement("DialogueBank", bank);
            }

            writer.WriteEndElement();

            writer.WriteEndElement();
        }

        public override void ReadSpecific(ref XmlNode sourceProjectNode)
        {
            XmlNode rootNode = sourceProjectNode.SelectSingleNode(".//FMODSpecific");
            // A missing node or value attribute raises NullReferenceException.
            m_dialogueCategory = rootNode.SelectSingleNode(".//DialogueCategory").Attributes["value"].Value;

            // The list is replaced, not appended to, so repeated reads do not pile up banks.
            m_dialogueBanks = new List<string>();

            XmlNode banksNode = rootNode.SelectSingleNode(".//DialogueBanks");
            foreach (XmlNode bankNode in banksNode.SelectNodes(".//DialogueBank"))
            {
                m_dialogueBanks.Add(bankNode.Attributes["value"].Value);
            }
        }
        
        public static string GetFilter()
        {
            // Pairs of "label|pattern" in the format of a Windows Forms file dialog filter.
            return "FMOD Projects|*.fdp|All files|*.*";
        }

        public static bool IsValidProject(string fileName)
        {
            // The file counts as a project only if its first four lines are exactly "<project>", a
            // <name> line, a <guid> line and "<version>4</version>"; every check runs and the
            // reader is closed before returning.
            StreamReader reader = new StreamReader(fileName, Encoding.ASCII);
            bool bValidProject = true;

            string line = reader.ReadLine();
            if (line == null || line != "<project>")
            {
                bValidProject = false;
            }

            line = reader.ReadLine();
            if (line == null || !line.StartsWith("<name>"))
            {
                bValidProject = false;
            }

            line = reader.ReadLine();
            if (line == null || !line.StartsWith("<guid>"))
            {
                bValidProject = false;
            }

            line = reader.ReadLine();
            if (line == null || line != "<version>4</version>")
            {
                bValidProject = false;
            }
            reader.Close();

            return bValidProject;
        }

        /// <summary>
        /// This property hides System.IO.Path inside the class, which is why the methods above
        /// spell out System.IO.Path.
        /// </summary>
        public string Path
        {
            get { return m_path; }
        }

        public List<string> AvailableLanguages
        {
            get { return m_availableLanguages; }
        }

        public List<string> AllBanks
        {
            get { return m_allBanks; }
        }

        public List<string> DialogueBanks
        {
            get { return m_dialogueBanks; }
            set { m_dialogueBanks = value; }
        }

        public List<string> Categories
        {
            get { return m_categories; }
        }

        public string DialogueCategory
        {
            get { return m_dialogueCategory; }
            set { m_dialogueCategory = value; }
        }

        private List<string> m_availableLanguages;
        private List<string> m_categories;
        private List<string> m_allBanks;
        private List<string> m_dialogueBanks;
        private string m_dialogueCategory = "";
        /// <summary>
        /// Bank name to (language code to filename prefix), filled by the constructor.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> m_bankPrefixes;
        /// <summary>
        /// Full waveform path to the dialogue bank it was found in, rebuilt by each
        /// GetReferencePaths call.
        /// </summary>
        private Dictionary<string, string> m_bankWaveformsDic;
    }
}
