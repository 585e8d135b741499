/*
 * Reads the XML metadata of an FMOD Studio project to find dialogue audio and to map
 * reference-language files to their localized versions. The constructor calls GetBanks, which
 * reads MetaData/Bank for banks and audio tables, and GetLanguages, which reads MetaData/Locale
 * for locales. GetReferencePaths first loads each table's per-locale keys.txt maps once, then
 * lists .wav files in the reference-language folder of each table whose bank is in DialogueBanks.
 * GetLocalizedPath then swaps the language folder and, when keys exist, the file name.
 * DialogueBanks must be set through its setter or ReadSpecific before those methods run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Alto.Data
{
    /// <summary>
    /// Source project representing an FMOD Studio project
    /// </summary>
    public class FMODStudioProject : SourceProject
    {
        /// <summary>
        /// An exclusive upper bound: Locale.Read rejects any file whose serialization version is
        /// 3.0.0 or higher.
        /// </summary>
        public static System.Version MaxVersion = new System.Version(3, 0, 0);

        /// <summary>
        /// One audio table read from bank metadata: a source folder relative to the project
        /// directory, its flags, the name of the bank it was found under and, once keys are loaded,
        /// a key map for each locale.
        /// </summary>
        public class AudioTable
        {
            private string m_name = "";
            private string m_bankName = "";
            private string m_folder = "";
            private bool m_bSubFolders;
            private bool m_bLocalized;
            private Dictionary<string, Dictionary<string, string>> m_keys = new Dictionary<string, Dictionary<string, string>>();
            private List<string> m_referenceFiles = new List<string>();

            public AudioTable(string name, string folder, bool bSubFolders, bool bLocalized, string bankName)
            {
                m_name = name;
                m_folder = folder;
                m_bSubFolders = bSubFolders;
                m_bLocalized = bLocalized;
                m_bankName = bankName;
                // Keys stays null until InitializeAudioTableKeys assigns it, so Keys.Count must
                // not be read before that.
                m_keys = null;
            }

            public string Name
            {
                get { return m_name; }
                set { m_name = value; }
            }

            public string Folder
            {
                get { return m_folder; }
                set { m_folder = value; }
            }

            public bool IncludeSubFolders
            {
                get { return m_bSubFolders; }
                set { m_bSubFolders = value; }
            }

            public bool IsLocalized
            {
                get { return m_bLocalized; }
                set { m_bLocalized = value; }
            }

            public string BankName
            {
                get { return m_bankName; }
                set { m_bankName = value; }
            }

            /// <summary>
            /// Filled only by GetReferencePaths, and only for tables that have keys.
            /// </summary>
            public List<string> ReferenceFiles
            {
                get { return m_referenceFiles; }
                set { m_referenceFiles = value; }
            }

            /// <summary>
            /// The outer key is a locale name. The direction of the inner map depends on whether
            /// that locale is the reference language (see ReadKeysFile).
            /// </summary>
            public Dictionary<string, Dictionary<string, string>> Keys
            {
                get { return m_keys; }
                set { m_keys = value; }
            }
        }

        public class Locale
        {
            /// <summary>
            /// Returns false with an errorText when the version is too new, when there is no object
            /// element, or on any exception. Otherwise it returns true, after reading the first
            /// object whose class is Locale.
            /// </summary>
            public bool Read(string path, out string errorText)
            {
                errorText = "";
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(path);
                    // Set before any validation, so a rejected file still leaves Path set.
                    m_path = path;

                    XmlNode objectsNode = doc.SelectSingleNode("//objects");
                    // For example, "Studio.02.01.00" becomes "02.01.00", which parses as version
                    // 2.1.0. A missing attribute throws and is caught below.
                    Version v = new Version(objectsNode.Attributes["serializationModel"].Value.Remove(0, "Studio.".Length));

                    if (v >= FMODStudioProject.MaxVersion)
                    {

                        errorText = "The FMOD Studio version used to save this project is not supported.";
                        return false;
                    }

                    if (objectsNode.SelectSingleNode("//object") == null)
                    {
                        errorText = "No locale could be found in this file.";
                        return false;
                    }

                    foreach (XmlNode node in objectsNode)
                    {
                        if (node.Attributes["class"].Value == "Locale")
                        {
                            m_guid = new Guid(node.Attributes["id"].Value);
                            // The "//property" path searches the whole document, not just this
                            // node, so the last name or localeCode value found anywhere in the
                            // file is the one kept.
                            var a = node.SelectNodes("//property");
                            foreach (XmlNode propertyNode in a)
                            {
                                var b = propertyNode.SelectSingleNode("value");
                                // A property with no value child is skipped.
                                if (b != null)
                                {
                                    if (propertyNode.Attributes["name"].Value == "name")
                                        m_name = b.InnerText;
                                    else if (propertyNode.Attributes["name"].Value == "localeCode")
                                        m_code = b.InnerText;
                                }
                            }

                            return true;
                        }
                    }
                }
                catch (Exception _)
                {
                    errorText = "Unable to read the file: \n" + path + "\nMake sure that the file is a valid FMOD Studio project file and that you have access rights.";
                    return false;
                }
                return true;
            }

            public string Path
            {
                get { return m_path; }
                set { m_path = value; }
            }

            public string Name
            {
                get { return m_name; }
                set { m_name = value; }
            }

            public string Code
            {
                get { return m_code; }
                set { m_code = value; }
            }

            public Guid Guid
            {
                get { return m_guid; }
                set { m_guid = value; }
            }

            private string m_path = "";
            private string m_name = "";
            private string m_code = "";
            private Guid m_guid = Guid.Empty;
        }

        private List<Locale> m_locales = null;
        private List<AudioTable> m_audioTables = null;

        private List<string> m_availableLanguages;
        private List<string> m_allBanks;
        private List<string> m_dialogueBanks = null;

        private bool m_bKeyFilesChecked = false;

        /// <summary>
        /// Project path
        /// </summary>
        public string Path
        {
            get { return m_path; }
        }

        /// <summary>
        /// Returns all the languages available in this FMOD Studio project.
        /// </summary>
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

        public static string GetFilter()
        {
            return "FMOD Studio Projects|*.fspro|All files|*.*";
        }

        /// <summary>
        /// Returns null for a missing file, an unloadable file, or a root element not named
        /// objects. It also returns null when the root's first attribute is neither of the two
        /// names checked, because only that first attribute is looked at.
        /// </summary>
        public static System.Version GetProjectVersion(string projectPath)
        {
            System.Version v = null;
            if (File.Exists(projectPath))
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                try
                {
                    doc.Load(projectPath);
                    System.Xml.XmlNode root = doc.DocumentElement;
                    if (root == null)
                        return null;
                    if (!root.Name.Equals("objects"))
                        return null;

                    if (root.Attributes[0].Name == "managedObjectVersionString")
                    {
                        //old format
                        v = new System.Version(1, 2, 0, 0);
                    }
                    else if (root.Attributes[0].Name == "serializationModel")
                    {
                        v = new Version(root.Attributes[0].Value.Remove(0, "Studio.".Length));
                    }
                }
                catch (Exception e)
                {
                    return null;
                }
            }

            return v;
        }

        /// <summary>
        /// Makes the same root checks as GetProjectVersion but returns a yes/no answer. A missing
        /// file fails to load and gives false.
        /// </summary>
        public static bool IsValidProject(string fileName)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            try
            {
                doc.Load(fileName);
                System.Xml.XmlNode root = doc.DocumentElement;
                if (root == null)
                    return false;
                if (!root.Name.Equals("objects"))
                    return false;

                if (root.Attributes[0].Name == "managedObjectVersionString" ||
                    root.Attributes[0].Name == "serializationModel")
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                return false;
            }

            return false;

        }

        /// <summary>
        /// Returns null only when the project version cannot be read. Otherwise it returns a list,
        /// which may be empty, of the locale files Read accepts. Rejected files are skipped
        /// silently.
        /// </summary>
        public static List<Locale> GetLanguages(string projectPath)
        {
            var version = GetProjectVersion(projectPath);
            if (version == null)
                return null;

            List<Locale> locales = new List<Locale>();

            // Parse all the files in the MetaData/Locale directory
            string localePath = System.IO.Path.GetDirectoryName(projectPath) + "\\MetaData\\Locale".Replace('\\', System.IO.Path.DirectorySeparatorChar);
            // Only the literal "\MetaData\Locale" suffix has its backslashes converted to the
            // platform separator. The directory part comes from GetDirectoryName and is already
            // native.
            if (Directory.Exists(localePath))
            {
                foreach (string localeFile in Directory.GetFiles(localePath, "*.xml"))
                {
                    Locale locale = new Locale();
                    string errorText;
                    if (locale.Read(localeFile, out errorText))
                    {
                        locales.Add(locale);
                    }
                }
            }

            return locales;
        }

        /// <summary>
        /// The banks output maps a bank name to its GUID, but only for Bank or MasterBank objects
        /// that have an audioTable relationship. The method returns false on an unreadable version,
        /// an unloadable bank file or a missing root, and the outputs then hold whatever was
        /// gathered so far.
        /// </summary>
        public static bool GetBanks(string projectPath, out SortedDictionary<string, Guid> banks, out List<AudioTable> audioTables)
        {
            banks = new SortedDictionary<string, Guid>();
            audioTables = new List<AudioTable>();

            bool bHaveLocalized = false;
            // get the current project version
            var version = GetProjectVersion(projectPath);
            if (version == null)
                return false;

            // read the banks names
            // 1. get the bank folder
            string releaseBanksPath = System.IO.Path.GetDirectoryName(projectPath) + "\\MetaData\\Bank".Replace('\\', System.IO.Path.DirectorySeparatorChar);
            string[] bankFiles = Directory.GetFiles(releaseBanksPath, "*.xml");
            for (int i = 0; i < bankFiles.Length; ++i)
            {
                XmlDocument doc = new XmlDocument();
                try
                {
                    doc.Load(bankFiles[i]);
                    XmlNode root = doc.DocumentElement;
                    if (root == null)
                        return false;
                    XmlNodeList nodeList = root.SelectNodes("object");

                    if (nodeList == null)
                        return false;

                    // Reset for each file but carried from object to object within it. An
                    // AudioTable therefore takes the name of the last Bank read before it in the
                    // same file, or "" if there was none.
                    string bankName = "";

                    // find all objects for which the class attribute is "Bank" and get its "name" property
                    foreach (XmlNode node in nodeList)
                    {
                        if (node.Attributes["class"].Value == "Bank" ||
                            node.Attributes["class"].Value == "MasterBank")
                        {
                            String guid = System.IO.Path.GetFileName(node.Attributes["id"].Value);
                            // Strips the first and last characters of the id, so an id of {G}
                            // becomes G before parsing.
                            guid = guid.Substring(1, guid.Length - 2);
                            Guid g = Guid.Parse(guid);

                            foreach (XmlNode propertyNode in node.SelectNodes("property"))
                            {
                                if (propertyNode.Attributes["name"].Value == "name")
                                {
                                    bankName = propertyNode.SelectSingleNode("value").InnerText;
                                }
                            }

                            // Check if this bank has some RelationshipNodes
                            foreach (XmlNode relationNode in node.SelectNodes("relationship"))
                            {
                                if (relationNode.Attributes["name"].Value == "audioTable")
                                {
                                    Guid g2 = Guid.Empty;
                                    // The first GUID found for a bank name is kept, and later
                                    // banks with the same name are ignored.
                                    if (!banks.TryGetValue(bankName, out g2))
                                        banks.Add(bankName, g);
                                }
                            }
                        }
                        // Get audio tables
                        if (node.Attributes["class"].Value == "AudioTable")
                        {
                            XmlNodeList properties = node.SelectNodes("property");
                            string name = "";
                            string folder = "";
                            bool bSubFolders = false;
                            bool bLocalized = false;

                            foreach (XmlNode propertyNode in properties)
                            {
                                if (propertyNode.Attributes["name"].Value == "name")
                                {
                                    name = propertyNode.SelectSingleNode("value").InnerText;
                                }
                                else if (propertyNode.Attributes["name"].Value == "sourceDirectory")
                                {
                                    folder = propertyNode.SelectSingleNode("value").InnerText;
                                }
                                else if (propertyNode.Attributes["name"].Value == "includeSubDirectories")
                                {
                                    // Only the exact lowercase text "true" sets the flag. Any
                                    // other text reads as false.
                                    bSubFolders = propertyNode.SelectSingleNode("value").InnerText == "true";
                                }
                                else if (propertyNode.Attributes["name"].Value == "isLocalized")
                                {
                                    bLocalized = propertyNode.SelectSingleNode("value").InnerText == "true";
                                }
                            }

                            AudioTable audioTable = new AudioTable(name, folder, bSubFolders, bLocalized, bankName);
                            audioTables.Add(audioTable);

                            // Check if this audio table is localized
                            if (audioTable.IsLocalized)
                                bHaveLocalized = true;
                        }
                    }
                }
                catch (Exception _)
                {
                    return false;
                }
            }

            // If we detected localized data, remove any non-localized table.
            if (bHaveLocalized)
            {
                List<AudioTable> tablesToRemove = new List<AudioTable>();
                List<string> bankNamesTableToRemove = new List<string>();

                foreach (AudioTable table in audioTables)
                {
                    if (!table.IsLocalized)
                    {
                        tablesToRemove.Add(table);
                        bankNamesTableToRemove.Add(table.BankName);
                    }
                }

                // The two removal lists are filled together, so each index pairs a table with its
                // bank name.
                for (int i = 0; i < tablesToRemove.Count; ++i)
                {
                    audioTables.Remove(tablesToRemove[i]);
                    banks.Remove(bankNamesTableToRemove[i]);
                }
            }

            return true;
        }

        /// <summary>
        /// Each line is split on commas. For the line "hello,VO/en/hello_01.wav", the reference
        /// language maps "hello_01.wav" to "hello", and any other language maps "hello" to
        /// "hello_01.wav". A repeated key makes Dictionary.Add throw, as does a line with no comma,
        /// and neither is caught here.
        /// </summary>
        public static Dictionary<string, string> ReadKeysFile(string path, bool bReferenceLanguage)
        {
            Dictionary<string, string> keysMap = new Dictionary<string, string>();

            // Reads the file as code page 1252 instead of the StreamReader default of UTF-8.
            var encoding = Encoding.GetEncoding(1252);

            using (StreamReader sr = new StreamReader(path, encoding))
            {
                while (!sr.EndOfStream)
                {
                    string tempKeysLine = sr.ReadLine();
                    string[] fileLineValues = tempKeysLine.Split(',');
                    if (bReferenceLanguage)
                        keysMap.Add(System.IO.Path.GetFileName(fileLineValues[1]), fileLineValues[0]);
                    else
                        keysMap.Add(fileLineValues[0], System.IO.Path.GetFileName(fileLineValues[1]));

                }
            }
            return keysMap;
        }

        public void InitializeAudioTableKeys(string referenceLanguage)
        {
            foreach (AudioTable table in m_audioTables)
            {
                // Parse all languages
                Dictionary<string, Dictionary<string, string>> tableKeysMap = new Dictionary<string, Dictionary<string, string>>();
                foreach (Locale local in m_locales)
                {
                    string audioTableDir = System.IO.Path.GetFullPath(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(m_path), table.Folder));
                    // For a project at D:\P\p.fspro, Folder "Audio\VO" and locale code "fr", this
                    // gives D:\P\Audio\VO\fr\keys.txt.
                    string keysFilePath = audioTableDir + System.IO.Path.DirectorySeparatorChar + local.Code + System.IO.Path.DirectorySeparatorChar + "keys.txt";

                    // Only locales that have a keys file get an entry, so a table's Keys can lack
                    // some locales or be empty.
                    if (File.Exists(keysFilePath))
                    {
                        // The reference language is matched by locale Name, not by code.
                        Dictionary<string, string> keysMap = ReadKeysFile(keysFilePath, local.Name == referenceLanguage);
                        tableKeysMap.Add(local.Name, keysMap);
                    }
                }

                table.Keys = tableKeysMap;
            }

            // Makes GetReferencePaths load the keys only once, using whichever reference language
            // is set at the first call.
            m_bKeyFilesChecked = true;
        }

        public FMODStudioProject(string path)
        {
            m_path = path;
            m_type = SourceProjectType.FMODStudio;
            m_availableLanguages = new List<string>();
            m_allBanks = new List<string>();

            SortedDictionary<string, Guid> banks = new SortedDictionary<string, Guid>();
            m_audioTables = new List<AudioTable>();
            // The bool result is not checked. The out parameter replaces m_audioTables with
            // whatever GetBanks collected.
            GetBanks(path, out banks, out m_audioTables);
            // Build the list of banks
            m_allBanks = new List<string>(banks.Keys).ToList();

            m_locales = GetLanguages(path);
            foreach (Locale locale in m_locales)
            {
                m_availableLanguages.Add(locale.Name);
            }

            // If no locale is found, "Default" keeps the language list non-empty, while m_locales
            // itself stays empty.
            if (m_availableLanguages.Count == 0)
                m_availableLanguages.Add("Default");
        }

        public override List<string> GetReferencePaths()
        {
            if (!m_bKeyFilesChecked)
                InitializeAudioTableKeys(m_referenceLanguage);

            // If no locale name matches the reference language, the code stays "" and the search
            // runs directly under the table folder.
            string referenceLanguageCode = "";
            foreach (Locale local in m_locales)
            {
                if (local.Name == m_referenceLanguage)
                    referenceLanguageCode = local.Code;
            }

            // Get all the files from the tables
            List<string> referenceFilesPath = new List<string>();
            foreach (AudioTable table in m_audioTables)
            {
                // Skip the table if disabled
                if (!m_dialogueBanks.Contains(table.BankName))
                    continue;

                string audioTableDir = System.IO.Path.GetFullPath(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(m_path), table.Folder));
                string referenceLanguageDir = audioTableDir + System.IO.Path.DirectorySeparatorChar + referenceLanguageCode;
                if (Directory.Exists(referenceLanguageDir))
                {
                    // Searches subfolders too, and only .wav files count as reference files.
                    string[] filesInDir = Directory.GetFiles(referenceLanguageDir, "*.wav", SearchOption.AllDirectories);
                    referenceFilesPath.AddRange(filesInDir);
                    // ReferenceFiles is set only when keys exist, which is the same test
                    // GetLocalizedPath uses before reading it.
                    if (table.Keys.Count != 0)
                        table.ReferenceFiles = new List<string>(filesInDir);
                }
            }

            return referenceFilesPath;
        }

        /// <summary>
        /// For C:\P\VO\en\a.wav with reference code "en" and target code "fr", this returns
        /// C:\P\VO\fr\a.wav. If the keys map a.wav to key k and k to b.wav in French, it returns
        /// C:\P\VO\fr\b.wav.
        /// </summary>
        public override string GetLocalizedPath(string refFilePath, string language)
        {
            // We need to find the audio table corresponding to the parent directory of our reference file
            string referenceLanguageCode = "";
            string languageCode = "";

            foreach (Locale local in m_locales)
            {
                if (local.Name == m_referenceLanguage)
                    referenceLanguageCode = local.Code;

                if (local.Name == language)
                    languageCode = local.Code;
            }

            // Every occurrence of the reference-code folder segment in the path is replaced, not
            // just the last one.
            string fullLocalizedPath = refFilePath.Replace(System.IO.Path.DirectorySeparatorChar + referenceLanguageCode + System.IO.Path.DirectorySeparatorChar, System.IO.Path.DirectorySeparatorChar + languageCode + System.IO.Path.DirectorySeparatorChar);

            // if this audio table has localization for each file, check over the localization
            string localizedSubPath = "";
            foreach (AudioTable table in m_audioTables)
            {
                // Skip the table if disabled
                if (!m_dialogueBanks.Contains(table.BankName))
                    continue;

                if (table.Keys.Count != 0)
                {
                    if (table.ReferenceFiles.Contains(refFilePath))
                    {
                        try
                        {
                            // The reference map gives the key for this file name, and the target
                            // map gives the target file name for that key. A missing entry throws
                            // KeyNotFoundException, which is ignored, and if several tables match,
                            // the last successful lookup wins.
                            string key = table.Keys[m_referenceLanguage][System.IO.Path.GetFileName(refFilePath)];
                            localizedSubPath = table.Keys[language][key];
                        }
                        catch (Exception e)
                        {
                        }
                    }
                }
            }

            if (!string.IsNullOrWhiteSpace(localizedSubPath))
            {
                // Replaces each occurrence of the file name in the path with the mapped name.
                fullLocalizedPath = fullLocalizedPath.Replace(System.IO.Path.GetFileName(fullLocalizedPath), System.IO.Path.GetFileName(localizedSubPath));
            }

            return fullLocalizedPath;
        }

        /// <summary>
        /// The language must match a locale Name, otherwise localeInfo stays null and reading Code
        /// throws. A missing locale folder makes Directory.GetFiles throw. Files of every extension
        /// are returned, and a bank listed twice in DialogueBanks adds its files twice.
        /// </summary>
        public override List<string> GetLocalizedFiles(string language)
        {
            List<string> localizedFiles = new List<string>();

            Locale localeInfo = null;
            foreach (Locale locale in m_locales)
            {
                if (locale.Name == language)
                {
                    localeInfo = locale;
                    break;
                }
            }

            foreach (string bankName in m_dialogueBanks)
            {
                foreach (AudioTable table in m_audioTables)
                {
                    if (table.BankName == bankName)
                    {
                        string audioTableDir = System.IO.Path.GetFullPath(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(m_path), table.Folder));
                        string subDir = audioTableDir + System.IO.Path.DirectorySeparatorChar + localeInfo.Code;

                        localizedFiles.AddRange(Directory.GetFiles(subDir, "*.*", SearchOption.AllDirectories).ToList());
                    }
                }
            }

            return localizedFiles;
        }

        public override void WriteSpecific(ref XmlTextWriter writer)
        {
            // Nests DialogueBank entries inside DialogueBanks inside FMODStudioSpecific, which is
            // the structure ReadSpecific searches for.
            writer.WriteStartElement("FMODStudioSpecific");

            writer.WriteStartElement("DialogueBanks");

            foreach (string bankName in m_dialogueBanks)
            {
                XmlUtils.WriteElement("DialogueBank", bankName);
            }
            writer.WriteEndElement();

            writer.WriteEndElement();
        }

        /// <summary>
        /// Replaces m_dialogueBanks with a new list read from the value attribute of each
        /// DialogueBank. A missing FMODStudioSpecific or DialogueBanks node throws
        /// NullReferenceException.
        /// </summary>
        public override void ReadSpecific(ref XmlNode sourceProjectNode)
        {
            XmlNode specificNode = sourceProjectNode.SelectSingleNode(".//FMODStudioSpecific");
            m_dialogueBanks = new List<string>();
            XmlNodeList banksList = specificNode.SelectSingleNode(".//DialogueBanks").SelectNodes(".//DialogueBank");
            foreach (XmlNode lang in banksList)
            {
                m_dialogueBanks.Add(lang.Attributes["value"].Value);
            }
        }
    }
}
