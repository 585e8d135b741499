/*
 * Reads a CRI Atom Craft (ADX2) project from its .atmcproject, .atmcglobal and
 * WorkUnits\*.atmcunit XML files and turns its dialogue cues into wave file paths. The constructor
 * collects the tool version, the language settings, the category names and every "unit:cueSheet"
 * name. ReadSpecific (or the DialogueCategory and DialogueCueSheets setters) must then supply the
 * dialogue filter, because GetReferencePaths reads it while walking the work units again.
 * GetReferencePaths maps each matching waveform to its reference-language file, and
 * GetLocalizedPath maps such a path to another language. Projects at version 2.14.00 or later name
 * files by per-language folder, prefix and suffix; older ones use only a replacement folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;
using System.Windows;

namespace Alto.Data
{
    public class ADX2v2Project : SourceProject
    {
        /// <summary>
        /// One language setting as read from the .atmcglobal file. Folder, Prefix and Suffix are
        /// empty when the attribute is absent, and always for the "Default" entry in 2.14+
        /// projects.
        /// </summary>
        public class ADX2Language
        {
            public readonly string Name = "";
            public readonly string Folder = "";
            public readonly string Prefix = "";
            public readonly string Suffix = "";

            public ADX2Language(string name, string folder, string prefix, string suffix)
            {
                Name = name;
                Folder = folder;
                Prefix = prefix;
                Suffix = suffix;
            }
        }

        /// <summary>
        /// Names of the category nodes found in the .atmcglobal, in document order.
        /// </summary>
        private List<string> m_categories;
        /// <summary>
        /// Each entry is "workUnitName:cueSheetName". GetReferencePaths builds the same key to test
        /// membership in m_dialogueCueSheets.
        /// </summary>
        private List<string> m_cueSheets;
        /// <summary>
        /// Subset of cue sheet keys whose cues are treated as dialogue. It stays null until
        /// ReadSpecific or the setter assigns it.
        /// </summary>
        private List<string> m_dialogueCueSheets;

        /// <summary>
        /// Keyed by each language node's OrcaName. GetReferencePaths and GetLocalizedPath index it
        /// with m_referenceLanguage, so that language must be one of these keys.
        /// </summary>
        private Dictionary<string, ADX2Language> m_availableLanguages;

        private Version m_version;

        public string Path { get { return m_path; } }
        public Version Version { get { return m_version; } }
        public List<string> Categories { get { return m_categories; } }
        public List<string> CueSheets { get { return m_cueSheets; } }
        public Dictionary<string, ADX2Language> AvailableLanguages { get { return m_availableLanguages; } }

        public string DialogueCategory { get { return m_dialogueCategory; } set { m_dialogueCategory = value; } }
        public List<string> DialogueCueSheets { get { return m_dialogueCueSheets; } set { m_dialogueCueSheets = value; } }

        public static string GetFilter()
        {
            return "ADX2 Projects|*.atmcproject|All files|*.*";
        }

        /// <summary>
        /// Accepts the file only if it parses as XML with an OrcaTrees root whose first
        /// OrcaTree/Orca has OrcaName as its first attribute and the project-V2 OrcaType. Any
        /// exception, such as a missing child node, yields false.
        /// </summary>
        public static bool IsValidProject(string fileName)
        {
            XmlDocument xml = new XmlDocument();

            try
            {
                xml.Load(fileName);
                XmlNode root = xml.DocumentElement;

                if (root == null) return false;
                if (!root.Name.Equals("OrcaTrees")) return false;

                // The XmlNodeList indexer gives null for an empty list, so a missing OrcaTree or
                // Orca ends in an exception that the catch turns into false.
                XmlNode subRoot = root.SelectNodes("OrcaTree")[0].SelectNodes("Orca")[0];
                if (subRoot.Attributes[0].Name == "OrcaName" && subRoot.Attributes["OrcaType"].Value == "CriMw.CriAtomCraft.AcCore.AcOoProjectV2")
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

        private string m_atmcGlobalPath = "";
        private string m_projectFolder = "";
        private string m_materialsFolder = "";
        private string m_dialogueCategory = "";

        /// <summary>
        /// Loads all project metadata eagerly. An unreadable .atmcglobal, a missing version, a
        /// malformed language node or a missing WorkUnits folder makes the constructor throw to the
        /// caller. Individual unreadable work unit files are skipped instead.
        /// </summary>
        public ADX2v2Project(string path)
        {
            m_path = path;
            m_type = SourceProjectType.Adx2;

            // The global settings file shares the project's base name, e.g. Game.atmcproject gives
            // Game.atmcglobal in the same folder.
            m_atmcGlobalPath = System.IO.Path.ChangeExtension(path, ".atmcglobal");
            m_projectFolder = System.IO.Path.GetDirectoryName(path);
            m_materialsFolder = m_projectFolder + System.IO.Path.DirectorySeparatorChar + "Materials" + System.IO.Path.DirectorySeparatorChar;

            XmlDocument xml = new XmlDocument();

            try
            {
                xml.Load(m_atmcGlobalPath);
                XmlNode root = xml.SelectSingleNode("/OrcaTrees/OrcaTree/Orca[@OrcaName='GlobalSettings']");

                // Falls back to the alternate node name when no GlobalSettings node exists; if
                // neither exists, root stays null and the attribute read below throws.
                if (root == null)
                {
                    root = xml.SelectSingleNode("/OrcaTrees/OrcaTree/Orca[@OrcaName='全体設定']");
                }

                string version = null;

                try
                {
                    version = root.Attributes["VersionInfo"].Value;
                }
                catch (System.NullReferenceException)
                {
                    //might be because version number is missing, but at the same time the standard language is missing in the atmcglobal
                    throw new ADX2CannotFindVersionNumberException();
                }

                // The first four characters of VersionInfo are dropped before parsing, so the
                // remainder must be a form System.Version accepts. A remainder of "2.14.00" gives
                // 2.14.0, which compares equal to the 2.14.00 threshold used below.
                version = version.Remove(0, 4);
                m_version = new Version(version);


                m_availableLanguages = new Dictionary<string, ADX2Language>();
                XmlNodeList nodeList = xml.SelectNodes("/OrcaTrees/OrcaTree/Orca/Orca/Orca[@OrcaType='CriMw.CriAtomCraft.AcCore.AcOoLanguageSetting']");

                if (nodeList.Count != 0)
                {
                    foreach (XmlNode node in nodeList)
                    {
                        string orcaName = "";
                        string folder = "";
                        string prefix = "";
                        string suffix = "";

                        // From 2.14.00 on, folder, prefix and suffix are optional attributes and
                        // the Default entry keeps all three empty. Older files must carry
                        // ReplaceFolderName, otherwise the read throws and construction fails.
                        if (m_version >= new Version("2.14.00"))
                        {
                            orcaName = node.Attributes["OrcaName"].Value;

                            if (orcaName != "Default")
                            {
                                if (node.Attributes["ReplaceFolderName"] != null)
                                    folder = node.Attributes["ReplaceFolderName"].Value;
                                if (node.Attributes["Prefix"] != null)
                                    prefix = node.Attributes["Prefix"].Value;
                                if (node.Attributes["Suffix"] != null)
                                    suffix = node.Attributes["Suffix"].Value;
                            }
                        }
                        else
                        {
                            orcaName = node.Attributes["OrcaName"].Value;
                            folder = node.Attributes["ReplaceFolderName"].Value;
                        }

                        // Dictionary.Add throws on a repeated OrcaName, which aborts construction.
                        m_availableLanguages.Add(orcaName, new ADX2Language(orcaName, folder, prefix, suffix));
                    }
                }

                m_categories = new List<string>();

                // Categories sit one level deeper than the language settings. Only their names are
                // kept, for later comparison with the last segment of a cue's Category attribute.
                nodeList = xml.SelectNodes("/OrcaTrees/OrcaTree/Orca/Orca/Orca/Orca[@OrcaType='CriMw.CriAtomCraft.AcCore.AcOoCategory']");

                if (nodeList.Count != 0)
                {
                    foreach (XmlNode node in nodeList)
                    {
                        m_categories.Add(node.Attributes["OrcaName"].Value);
                    }
                }

                xml = null;

                m_cueSheets = new List<string>();

                // Scans WorkUnits recursively. The unit name comes from the file's top Orca node
                // and is paired with every cue sheet found at any depth. A file that fails to load
                // or lacks those attributes is skipped by the empty catch.
                foreach (string filePath in System.IO.Directory.GetFiles(m_projectFolder + System.IO.Path.DirectorySeparatorChar + "WorkUnits", "*.atmcunit", System.IO.SearchOption.AllDirectories))
                {
                    xml = new XmlDocument();

                    try
                    {
                        xml.Load(filePath);
                        string unitName = xml.SelectSingleNode("/OrcaTrees/OrcaTree/Orca").Attributes["OrcaName"].Value;

                        foreach (XmlNode node in xml.SelectNodes("//Orca[@OrcaType='CriMw.CriAtomCraft.AcCore.AcOoCueSheet']"))
                        {
                            string cueSheet = node.Attributes["OrcaName"].Value;

                            m_cueSheets.Add(unitName + ":" + cueSheet);
                        }
                    }
                    catch { }

                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Walks every work unit again and returns one path per distinct waveform used by cues in
        /// the chosen dialogue cue sheets and category. Any exception inside a unit, including a
        /// null m_dialogueCueSheets, skips the rest of that unit. In 2.14+ projects each path is
        /// rewritten to the reference language's folder and file naming.
        /// </summary>
        public override List<string> GetReferencePaths()
        {
            List<string> referencePaths = new List<string>();

            foreach (string filePath in System.IO.Directory.GetFiles(m_projectFolder + System.IO.Path.DirectorySeparatorChar + "WorkUnits", "*.atmcunit", System.IO.SearchOption.AllDirectories))
            {
                XmlDocument xml = new XmlDocument();

                try
                {
                    xml.Load(filePath);
                    XmlNode root = xml.SelectSingleNode("/OrcaTrees/OrcaTree/Orca");
                    string unitName = root.Attributes["OrcaName"].Value;

                    string materialInfoFile = "";

                    // UsedMaterialFlag picks whose .materialinfo governs the unit's materials: the
                    // unit's own file next to the .atmcunit, or the project-wide one. Its
                    // directory becomes the base of the Materials path.
                    if (Convert.ToBoolean(root.Attributes["UsedMaterialFlag"].Value))
                    {
                        materialInfoFile = System.IO.Path.ChangeExtension(filePath, ".materialinfo");
                    }
                    else
                    {
                        materialInfoFile = System.IO.Path.ChangeExtension(m_path, ".materialinfo");
                    }

                    foreach (XmlNode node in xml.SelectNodes("//Orca[@OrcaType='CriMw.CriAtomCraft.AcCore.AcOoCueSheet']"))
                    {
                        string cueSheet = node.Attributes["OrcaName"].Value;

                        // Only direct child synth cues of a selected cue sheet are checked, but
                        // waveforms are searched at any depth under each cue.
                        if (m_dialogueCueSheets.Contains(unitName + ":" + cueSheet))
                        {
                            foreach (XmlNode cueNode in node.SelectNodes("Orca[@OrcaType='CriMw.CriAtomCraft.AcCore.AcOoCueSynthCue']"))
                            {
                                if (IsCueFromRightCategory(cueNode, m_dialogueCategory))
                                {
                                    foreach (XmlNode waveNode in cueNode.SelectNodes(".//Orca[@OrcaType='CriMw.CriAtomCraft.AcCore.AcOoCueSynthWaveform']"))
                                    {
                                        string wavePath = "";
                                        // In 2.14+ projects the waveform's location comes from
                                        // LinkWaveform. Older projects are resolved by name
                                        // through the .materialinfo file.
                                        if (m_version >= new Version("2.14.00"))
                                        {
                                            string linkWaveform = waveNode.Attributes["LinkWaveform"].Value;
                                            string magicNumberNoOneKnowsWhyItExists = "MaterialRootFolder";
                                            // Everything up to and including the
                                            // "MaterialRootFolder" marker is cut, leaving the part
                                            // under the Materials folder. If the marker is absent,
                                            // IndexOf gives -1, Substring throws, and the unit's
                                            // remaining cues are skipped.
                                            int positionToDeleteFrom = linkWaveform.IndexOf(magicNumberNoOneKnowsWhyItExists);
                                            linkWaveform = linkWaveform.Substring(positionToDeleteFrom, linkWaveform.Length - positionToDeleteFrom);
                                            linkWaveform = linkWaveform.Remove(0, magicNumberNoOneKnowsWhyItExists.Length);

                                            wavePath = System.IO.Path.GetDirectoryName(materialInfoFile) + System.IO.Path.DirectorySeparatorChar + "Materials" + linkWaveform;
                                            // The reference language decides the naming that every
                                            // collected path is converted to.
                                            ADX2Language foundLanguage = m_availableLanguages[m_referenceLanguage];

                                            // Languages are tried in the dictionary's enumeration
                                            // order. The first one whose Folder is empty or
                                            // matches the wave's parent folder name is taken as
                                            // the wave's language. A language with an empty folder
                                            // therefore matches any path.
                                            foreach (KeyValuePair<string, ADX2Language> kvp in m_availableLanguages)
                                            {
                                                ADX2Language thisLanguage = kvp.Value;

                                                wavePath = wavePath.Replace('/', System.IO.Path.DirectorySeparatorChar);

                                                bool pathIsInFolder = true;
                                                if (thisLanguage.Folder != string.Empty)
                                                {
                                                    pathIsInFolder = System.IO.Path.GetDirectoryName(wavePath).EndsWith(System.IO.Path.DirectorySeparatorChar + thisLanguage.Folder);
                                                }
                                                if (pathIsInFolder)
                                                {
                                                    //now this is our language
                                                    //get rid of prefixes and suffixes
                                                    string fileName = System.IO.Path.GetFileNameWithoutExtension(wavePath);
                                                    
                                                    // The detected language's prefix and suffix are
                                                    // stripped, then the reference language's are
                                                    // applied and its folder swapped in. With en (folder
                                                    // "en", suffix "_en") as reference,
                                                    // "Materials\ja\hello_ja.wav" becomes "hello", then
                                                    // "hello_en", then "Materials\en\hello_en.wav".
                                                    if (thisLanguage.Prefix != "")
                                                    {
                                                        fileName = fileName.Remove(0, thisLanguage.Prefix.Length);
                                                    }
                                                    if (thisLanguage.Suffix != "")
                                                    {
                                                        fileName = fileName.Remove(fileName.Length - thisLanguage.Suffix.Length, thisLanguage.Suffix.Length);
                                                    }

                                                    if (foundLanguage.Prefix != "")
                                                    {
                                                        fileName = foundLanguage.Prefix + fileName;
                                                    }
                                                    if (foundLanguage.Suffix != "")
                                                    {
                                                        fileName = fileName + foundLanguage.Suffix;
                                                    }

                                                    wavePath = System.IO.Path.GetDirectoryName(wavePath) + System.IO.Path.DirectorySeparatorChar + fileName + System.IO.Path.GetExtension(wavePath);

                                                    //replace language folder
                                                    wavePath = wavePath.Replace(System.IO.Path.DirectorySeparatorChar + thisLanguage.Folder + System.IO.Path.DirectorySeparatorChar, System.IO.Path.DirectorySeparatorChar + foundLanguage.Folder + System.IO.Path.DirectorySeparatorChar);

                                                    // Either way the loop stops after the first matching
                                                    // language, so each waveform contributes at most one
                                                    // path, added only if not already present.
                                                    if (referencePaths.Contains(wavePath))
                                                    {
                                                        break;
                                                    }

                                                    referencePaths.Add(wavePath);
                                                    break;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // For older projects the waveform's OrcaName is looked
                                            // up in the .materialinfo. A failed lookup yields "",
                                            // which can end up in the list once.
                                            string orcaName = waveNode.Attributes["OrcaName"].Value;

                                            wavePath = GetFullPath(orcaName, materialInfoFile);
                                            if (!referencePaths.Contains(wavePath))
                                            {
                                                referencePaths.Add(wavePath);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch { }
            }

            return referencePaths;
        }

        /// <summary>
        /// "Any" accepts every cue. Otherwise each attribute whose name starts with "Category" is
        /// split on '/' and only its last segment is compared, so "Voice/Dialogue" matches
        /// "Dialogue". "None" also accepts cues that carry no Category attribute at all.
        /// </summary>
        private bool IsCueFromRightCategory(XmlNode cueNode, string category)
        {
            if (category == "Any")
                return true;

            int attributesCount = cueNode.Attributes.Count;

            bool hasCategory = false;

            for (int i = 0; i < attributesCount; i++)
            {
                if (cueNode.Attributes[i].Name.StartsWith("Category"))
                {
                    hasCategory = true;

                    string[] categories = cueNode.Attributes[i].Value.Split('/');
                    if (categories[categories.Length - 1] == category)
                    {
                        return true;
                    }
                }
            }

            if (!hasCategory && category == "None")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reloads the .materialinfo on every call and finds the waveform node whose OrcaName
        /// equals the given name. It returns that node's SrcFilePath under the file's Materials
        /// folder, or "" when the file fails to load or no node matches.
        /// </summary>
        private string GetFullPath(string wavePath, string materialInfoFile)
        {

            XmlDocument xml = new XmlDocument();

            try
            {
                xml.Load(materialInfoFile);

                foreach (XmlNode node in xml.SelectNodes("//Orca[@OrcaType='CriMw.CriAtomCraft.AcCore.AcOoWaveform']"))
                {
                    if (node.Attributes["OrcaName"].Value == wavePath)
                    {
                        return System.IO.Path.GetDirectoryName(materialInfoFile) + System.IO.Path.DirectorySeparatorChar + "Materials" + System.IO.Path.DirectorySeparatorChar + node.Attributes["SrcFilePath"].Value;
                    }
                }

            }
            catch
            {
            }

            return "";
        }

        /// <summary>
        /// Returns "" for a language that is not in AvailableLanguages. In 2.14+ projects
        /// refFilePath is expected to follow the reference language's folder, prefix and suffix, as
        /// produced by GetReferencePaths.
        /// </summary>
        public override string GetLocalizedPath(string refFilePath, string language)
        {
            string path = "";
            ADX2Language foundLanguage = null;
            if (m_availableLanguages.TryGetValue(language, out foundLanguage))
            {
                if (m_version >= new Version("2.14.00"))
                {
                    string fileName = System.IO.Path.GetFileNameWithoutExtension(refFilePath);

                    // The reference language's prefix and suffix are removed by length only; the
                    // characters are not checked.
                    ADX2Language currentLanguage = m_availableLanguages[m_referenceLanguage];

                    if (currentLanguage.Prefix != "")
                    {
                        fileName = fileName.Remove(0, currentLanguage.Prefix.Length);
                    }
                    if (currentLanguage.Suffix != "")
                    {
                        fileName = fileName.Remove(fileName.Length - currentLanguage.Suffix.Length, currentLanguage.Suffix.Length);
                    }

                    string path2 = System.IO.Path.GetDirectoryName(refFilePath);
                    // Drops as many trailing characters as the reference folder name has, assuming
                    // the directory ends with that folder. "C:\P\Materials\en" with folder "en"
                    // leaves "C:\P\Materials\", so the next concatenation yields a doubled
                    // separator.
                    path2 = path2.Substring(0, path2.Length - currentLanguage.Folder.Length);


                    if (foundLanguage.Prefix != "")
                    {
                        fileName = foundLanguage.Prefix + fileName;
                    }
                    if (foundLanguage.Suffix != "")
                    {
                        fileName = fileName + foundLanguage.Suffix;
                    }

                    path = path2 + System.IO.Path.DirectorySeparatorChar + foundLanguage.Folder + System.IO.Path.DirectorySeparatorChar;

                    path = path + fileName + System.IO.Path.GetExtension(refFilePath);

                    // Network drives
                    path = path.Replace(@"\\", @"\");
                    // Collapsing "\\" also removes the doubled separator above, but it turns a UNC
                    // prefix into a single backslash. One is prepended again when refFilePath
                    // parses as a UNC Uri. Paths that Uri cannot parse are left as they are.
                    try
                    {
                        System.Uri pathUri = new System.Uri(refFilePath);
                        if (pathUri.IsUnc)
                        {
                            path = @"\" + path;
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                }
                else
                {
                    // Older projects keep the file name and insert the target folder under the
                    // reference file's directory: "...\Materials\hello.wav" becomes
                    // "...\Materials\ja\hello.wav" for folder "ja".
                    path = System.IO.Path.GetDirectoryName(refFilePath);
                    path = path + System.IO.Path.DirectorySeparatorChar + foundLanguage.Folder + System.IO.Path.DirectorySeparatorChar;
                    path += System.IO.Path.GetFileName(refFilePath);
                }
            }

            return path;
        }

        public override List<string> GetLocalizedFiles(string language)
        {
            return null;
        }

        /// <summary>
        /// Writes the dialogue filter under an ADX2Specific element using the same element names
        /// that ReadSpecific searches for.
        /// </summary>
        public override void WriteSpecific(ref XmlTextWriter writer)
        {
            writer.WriteStartElement("ADX2Specific");

            XmlUtils.WriteElement("DialogueCategory", m_dialogueCategory);

            writer.WriteStartElement("DialogueCueSheets");
            foreach (string dialoguecuesheet in m_dialogueCueSheets)
            {
                XmlUtils.WriteElement("DialogueCueSheet", dialoguecuesheet);
            }
            writer.WriteEndElement();

            writer.WriteEndElement();
        }

        /// <summary>
        /// Restores the dialogue filter saved by WriteSpecific. It expects an ADX2Specific node
        /// with a DialogueCategory child, and reads each value from its "value" attribute.
        /// </summary>
        public override void ReadSpecific(ref XmlNode sourceProjectNode)
        {
            XmlNode extrasNode = sourceProjectNode.SelectSingleNode(".//ADX2Specific");

            m_dialogueCategory = extrasNode.SelectSingleNode(".//DialogueCategory").Attributes["value"].Value;

            // An empty saved category means no filtering, as IsCueFromRightCategory accepts every
            // cue for "Any".
            if (m_dialogueCategory == null || m_dialogueCategory == string.Empty)
            {
                m_dialogueCategory = "Any";
            }

            m_dialogueCueSheets = new List<string>();

            XmlNode dialogueCuesheetsNode = extrasNode.SelectSingleNode(".//DialogueCueSheets");

            // Without a saved DialogueCueSheets element, every cue sheet found by the constructor
            // counts as dialogue. An empty saved element selects none.
            if (dialogueCuesheetsNode != null)
            {
                foreach (XmlNode singledialogueCueSheetNode in dialogueCuesheetsNode.SelectNodes(".//DialogueCueSheet"))
                {
                    m_dialogueCueSheets.Add(singledialogueCueSheetNode.Attributes["value"].Value);
                }
            }
            else
            {
                //if node doesnt exist, add all cue sheets
                m_dialogueCueSheets.AddRange(m_cueSheets);
            }
        }

    }
}
