/*
 * Reads a Fabric project from an XML file whose GameObject root holds a FabricManager component.
 * It collects each language's name, folder and file prefix, and takes the reference language from
 * the defaultLanguage index. IsValidProject screens a file before the constructor is used, and the
 * constructor throws on a duplicate language name or a duplicate folder-and-prefix pair. The Unity
 * resources folder, set through UnityResourcesFolder or restored by ReadSpecific, is the root for
 * every path. IsValidResourcesFolder checks each language folder under that root and turns
 * absolute folders into relative ones, and GetReferencePaths and GetLocalizedPath build paths from
 * the root, the language folder and the prefix.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;

namespace Alto.Data
{
    public class FabricProject : SourceProject
    {
        private string m_projectFolder = "";

        /// <summary>
        /// Keyed by language name as read from the project file and filled by the constructor in
        /// file order; IsValidResourcesFolder may replace entries whose folder was absolute.
        /// </summary>
        private Dictionary<string, FabricLanguage> m_availableLanguages;

        /// <summary>
        /// Root for all path building; String.Empty means not set, which IsValidResourcesFolder
        /// rejects.
        /// </summary>
        private string m_unityResourcesFolder = String.Empty;

        /// <summary>
        /// One language entry: Folder may be absolute or relative to the resources folder, and
        /// Prefix begins the name of each of that language's .wav files. The fields are readonly,
        /// so a change means storing a new entry.
        /// </summary>
        public class FabricLanguage
        {
            public readonly string Name = "";
            public readonly string Folder = "";
            public readonly string Prefix = "";

            public FabricLanguage(string name, string folder, string prefix)
            {
                Name = name;
                Folder = folder;
                Prefix = prefix;
            }
        }

        public string Path
        {
            get { return m_path; }
        }

        public Dictionary<string, FabricLanguage> AvailableLanguages
        {
            get { return m_availableLanguages; }
        }

        public string UnityResourcesFolder
        {
            get { return m_unityResourcesFolder; }
            set { m_unityResourcesFolder = value; }
        }

        /// <summary>
        /// Filter string in the label|pattern pairs used by file dialogs: project XML files first,
        /// then any file.
        /// </summary>
        public static string GetFilter()
        {
            return "Fabric Projects|*.xml|All files|*.*";
        }

        /// <summary>
        /// Accepts a file only if it parses as XML, its root element is GameObject and at least one
        /// direct Component child has the type Fabric.FabricManager. Any exception yields false,
        /// such as an unreadable file, malformed XML or a Component without a type attribute.
        /// </summary>
        public static bool IsValidProject(string fileName)
        {
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.Load(fileName);
                XmlNode rootNode = xmlDoc.DocumentElement;
                if (rootNode == null)
                    return false;
                if (!(rootNode.Name.Equals("GameObject")))
                    return false;
                foreach (XmlNode node in rootNode.SelectNodes("Component"))
                {
                    if (node.Attributes["type"].Value == "Fabric.FabricManager")
                    {
                        return true;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// Checks every language folder before changing anything. A failure returns false at once,
        /// shows a message box unless run from the command line, and leaves m_availableLanguages
        /// untouched. Rewritten entries go into langInfos and are applied only after all entries
        /// pass, which also keeps the dictionary from being written while it is enumerated.
        /// </summary>
        public bool IsValidResourcesFolder()
        {
            if (m_unityResourcesFolder == String.Empty)
            {
                if (!Globals.FromCommandLine)
                {
                    AltoMessageBox.Show(m_unityResourcesFolder + " is not a valid resources folder.", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                } 
                return false;
            }

            // Build list of language infos. Terminates early if the folder structure isn't as expected.
            Dictionary<string, FabricLanguage> langInfos = new Dictionary<string, FabricLanguage>();
            foreach (KeyValuePair<string, FabricLanguage> language in m_availableLanguages)
            {
                try
                {
                    // If path is absolute, we try to replace the path with the UnityResourceFolder
                    if (System.IO.Path.IsPathRooted(language.Value.Folder))
                    {
                        // The resources path may appear anywhere in the absolute folder; Contains
                        // is an ordinal, case-sensitive substring test.
                        if (!language.Value.Folder.Contains(m_unityResourcesFolder))
                        {
                            if (!Globals.FromCommandLine)
                            {
                                AltoMessageBox.Show("The folder path is absolute and does not include the Unity Resources folder", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                            }
                            return false;
                        }
                        // Example: resources D:\Game\Resources and folder D:\Game\Resources\VO\FR
                        // give \VO\FR, which keeps its leading separator, so plain concatenation
                        // below rebuilds D:\Game\Resources\VO\FR.
                        string relativeLanguageFolder = language.Value.Folder.Replace(m_unityResourcesFolder, string.Empty); // Resources folder already received from user.
                        if (!Directory.Exists(m_unityResourcesFolder + relativeLanguageFolder))
                        {
                            if (!Globals.FromCommandLine)
                            {
                                AltoMessageBox.Show("There is no language subfolder in the Unity Resources folder.", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                            }
                            return false;
                        }
                        langInfos.Add(language.Key, new FabricLanguage(language.Value.Name, relativeLanguageFolder, language.Value.Prefix));
                    }
                    else
                    {
                        // A relative folder is checked under the resources folder with a separator
                        // added and is kept as it is, e.g. VO\FR gives D:\Game\Resources\VO\FR.
                        if (!Directory.Exists(m_unityResourcesFolder + System.IO.Path.DirectorySeparatorChar + language.Value.Folder))
                        {
                            if (!Globals.FromCommandLine)
                            {
                                AltoMessageBox.Show("There is no language subfolder in the Unity Resources folder.", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                            }
                            return false;
                        }
                    }
                 }
                catch (Exception)
                {
                    // Any exception while testing a path, such as an invalid path string, also
                    // counts as a failure, and no message is shown for it.
                    return false;
                }
            }

            // Folder structure appears to be ok, apply any changes to m_availableLanguages
            foreach (KeyValuePair<string, FabricLanguage> entry in langInfos)
            {
                m_availableLanguages[entry.Key] = entry.Value;
            }

            return true;
        }

        /// <summary>
        /// Every error propagates to the caller, including load failures, missing elements and both
        /// duplicate checks, so a failed load produces no object.
        /// </summary>
        public FabricProject(string path)
        {
            m_path = path;
            m_type = SourceProjectType.Fabric;

            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.Load(path);

                // retrieve available languages
                m_availableLanguages = new Dictionary<string, FabricLanguage>();
                XmlNode langNode = xmlDoc.SelectSingleNode("/GameObject/Component/languages");
                if (langNode != null)
                {
                    foreach (XmlNode tmpNode in langNode.SelectNodes("entry"))
                    {
                        // Each entry needs name, languagePrefix and languageFolder children; if
                        // one is missing, SelectSingleNode returns null and reading InnerText
                        // throws.
                        string languageName = tmpNode.SelectSingleNode("name").InnerText;
                        string languagePrefix = tmpNode.SelectSingleNode("languagePrefix").InnerText;
                        string languageFolder = tmpNode.SelectSingleNode("languageFolder").InnerText;

                        if (m_availableLanguages.ContainsKey(languageName) == true)
                        {
                            throw new LanguageNameDuplicationException();
                        }

                        FabricLanguage lang = new FabricLanguage(languageName, languageFolder, languagePrefix);
                        m_availableLanguages.Add(languageName, lang);
                    }
                }

                // Two languages with the same folder and prefix would map to the same localized
                // paths, so the pair is rejected.
                if (CheckingWhatSameLanguageSettings())
                {
                    throw new LanguageSettingsDuplicationException();
                }

                // Check the default language
                // Default language is not a index of languages. If it's not existing, default language switches to index 0 manually.
                short defaultLanguage = Convert.ToInt16(xmlDoc.SelectSingleNode("/GameObject/Component/defaultLanguage").InnerText);
                if(defaultLanguage == -1) defaultLanguage = 0;
                // The index picks a key by position in the dictionary's key enumeration. An index
                // past the end, a negative value other than -1, or an empty language list throws
                // ArgumentOutOfRangeException.
                ReferenceLanguage = m_availableLanguages.Keys.ElementAt(defaultLanguage);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// True when any two languages with different names have both an equal Folder and an equal
        /// Prefix, compared case-sensitively; e.g. English and French both with folder VO and
        /// prefix vo_. Each pair is compared twice, so the cost grows with the square of the
        /// language count.
        /// </summary>
        private bool CheckingWhatSameLanguageSettings()
        {
            foreach (KeyValuePair<string, FabricLanguage> item1 in m_availableLanguages)
            {
                foreach (KeyValuePair<string, FabricLanguage> item2 in m_availableLanguages)
                {
                    if (item1.Key == item2.Key)
                        continue;

                    if(item1.Value.Folder == item2.Value.Folder &&
                        item1.Value.Prefix == item2.Value.Prefix)
                    {
                        return true;
                    }

                }
            }

            return false;
        }

        /// <summary>
        /// The reference language must be a key of m_availableLanguages, or a KeyNotFoundException
        /// is thrown. Example: resources D:\Res, folder VO\EN and prefix en_ search D:\Res\VO\EN
        /// and all its subfolders for en_*.wav. An empty folder searches the resources root itself.
        /// </summary>
        public override List<string> GetReferencePaths()
        {
            // search reference language folder
            string refFolderPath = m_unityResourcesFolder;
            string languageFolder = m_availableLanguages[m_referenceLanguage].Folder;
            if (languageFolder != String.Empty)
            {
                refFolderPath = refFolderPath + System.IO.Path.DirectorySeparatorChar + languageFolder;
            }

            // get all audio files for specific language
            string filePrefix = m_availableLanguages[m_referenceLanguage].Prefix;
            return Directory.GetFiles(refFolderPath, filePrefix + "*.wav", SearchOption.AllDirectories).ToList();
        }

        /// <summary>
        /// Example: D:\Res\VO\EN\sub\en_hello.wav, with reference prefix en_, target prefix fr_ and
        /// folder VO\FR, gives D:\Res\VO\FR\fr_hello.wav, and the reference file's own subfolders
        /// are dropped. For a language that is not listed, the unchanged file name goes directly
        /// under the resources folder.
        /// </summary>
        public override string GetLocalizedPath(string refFilePath, string languageName)
        {
            string localizedPath = m_unityResourcesFolder;

            // get file name
            string localizedFileName = System.IO.Path.GetFileNameWithoutExtension(refFilePath);

            if (m_availableLanguages.ContainsKey(languageName))
            {
                FabricLanguage lang = m_availableLanguages[languageName];

                // remove the prefix
                if (m_availableLanguages[m_referenceLanguage].Prefix != String.Empty)
                {
                    // Replace removes every occurrence of the reference prefix in the name, not
                    // only a leading one.
                    localizedFileName = localizedFileName.Replace(m_availableLanguages[m_referenceLanguage].Prefix, "");
                }

                // update with prefix
                localizedFileName = lang.Prefix + localizedFileName;

                // update path with folder path
                string languageFolder = lang.Folder;
                if (languageFolder != String.Empty)
                {
                    localizedPath = localizedPath + System.IO.Path.DirectorySeparatorChar + languageFolder;
                }
            }

            // update path with file name.
            localizedPath = localizedPath + System.IO.Path.DirectorySeparatorChar + localizedFileName + ".wav";

            return localizedPath;
        }

        /// <summary>
        /// Returns an empty list for any language.
        /// </summary>
        public override List<string> GetLocalizedFiles(string language)
        {
            return new List<string>();
        }

        public class LanguageNameDuplicationException : Exception { public LanguageNameDuplicationException() { } }

        public class LanguageSettingsDuplicationException : Exception { public LanguageSettingsDuplicationException() { } }

        /// <summary>
        /// Stores only the resources folder, under the element and attribute names that
        /// ReadSpecific reads back.
        /// </summary>
        public override void WriteSpecific(ref XmlTextWriter writer)
        {
            writer.WriteStartElement("FabricSpecific");
            writer.WriteAttributeString("UnityResourcesFolder", m_unityResourcesFolder);
            writer.WriteEndElement();
        }

        /// <summary>
        /// If the FabricSpecific child or its UnityResourcesFolder attribute is missing, the member
        /// access throws NullReferenceException.
        /// </summary>
        public override void ReadSpecific(ref XmlNode sourceProjectNode)
        {
            XmlNode fabricSpecificNode = sourceProjectNode.SelectSingleNode("FabricSpecific");

            m_unityResourcesFolder = fabricSpecificNode.Attributes["UnityResourcesFolder"].Value;
        }
    }
}
