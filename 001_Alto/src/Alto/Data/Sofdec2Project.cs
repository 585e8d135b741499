/*
 * Treats a folder of Sofdec2 encoder project files as a localization source. Every project found
 * under m_path must list the same number of existing audio files, and the n-th audio file of each
 * project is grouped under the generated name "Language n". ReadSpecific loads the options,
 * validates the folder, stores the per-project count, then builds m_soundFilesDictionary through
 * GetAllSoundFiles. GetReferencePaths and GetLocalizedPath read that dictionary, so they need
 * ReadSpecific or GetAllSoundFiles to have run first. Relative paths inside a project are resolved
 * by switching the process's current directory to the project's folder for a while.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Alto.Data
{
    public class Sofdec2Project : SourceProject
    {
        /// <summary>
        /// Result of the folder check; only Valid lets ReadSpecific continue, and every other value
        /// makes it throw.
        /// </summary>
        public enum RootFolderState
        {
            NoSofdecProejcts = 0,
    		NotSameNumberOfAudioFiles,
            NoSoundFilesInFirstSofdecProjectFile,
            Valid,

        }


        #region Member Fields

        private const string EXT_SFD2EWPROJ = ".sfd2ewproj";
        private const string EXT_SFD2ENCPROJH264 = ".sfd2encprojh264";
        /// <summary>
        /// Entries are compared with Path.GetExtension through an exact, case-sensitive
        /// List.Contains, so "take.WAV" is not treated as audio.
        /// </summary>
        private const string AUDIO_FILE_EXTENSIONS = ".wav,.aif,.aiff,.mp3,.ogg,.flac";

        private bool m_bCheckAllDirectories;
        private bool m_bProcessSfd2ewproj;
        private bool m_bProcessSfd2encprojh264;

        /// <summary>
        /// Maps each generated language name to its list of full audio paths, one per project, in
        /// project order.
        /// </summary>
        private Dictionary<string, List<string>> m_soundFilesDictionary;

        /// <summary>
        /// -1 means the count has not been computed yet; ReadSpecific replaces it with the
        /// validated per-project count.
        /// </summary>
        private int m_numberOfSoundFilesOfLanguage = -1;

        #endregion Member Fields

        #region Properties
        public bool CheckAllDirectories
        {
            get { return m_bCheckAllDirectories; }
            set { m_bCheckAllDirectories = value; }
        }

        public bool ProcessSfd2ewproj
        {
            get { return m_bProcessSfd2ewproj; }
            set { m_bProcessSfd2ewproj = value; }
        }

        public bool ProcessSfd2encprojh264
        {
            get { return m_bProcessSfd2encprojh264; }
            set { m_bProcessSfd2encprojh264 = value; }
        }

        public int NumberOfSoundFilesOfLanguage
        {
            get { return m_numberOfSoundFilesOfLanguage; }
            set { m_numberOfSoundFilesOfLanguage = value; }
        }

        #endregion Properties


        #region Static Methods

        public Sofdec2Project(string path)
        {
            m_path = path;
            m_type = SourceProjectType.Sofdec2;
        }

        /// <summary>
        /// The first project's count becomes the reference, and each later project must match it.
        /// For example, counts 3, 3, 2 give NotSameNumberOfAudioFiles. A first count of 0 returns
        /// NoSoundFilesInFirstSofdecProjectFile without checking the rest. Any exception, such as
        /// unreadable XML or a missing Project or SoundFiles node, is reported as NoSofdecProejcts.
        /// The finally block restores the current directory that each project load changed.
        /// </summary>
        public static RootFolderState CheckAllSofdecProjectInUnderRootFolderHaveSameNumberOfSoundFiles(string rootFolderPath, bool includeSubFolder, bool processSfd2ewproj, bool processSfd2encprojh264, ref int numberOfSoundFiles)
        {
            string originalCurrentDirectory = Directory.GetCurrentDirectory();
            // Resetting through the ref parameter means the caller sees -1 whenever no count was
            // established.
            numberOfSoundFiles = -1;
            try
            {
                List<string> projects = GetActualSofdec2Projects(rootFolderPath, includeSubFolder, processSfd2ewproj, processSfd2encprojh264);
                if (0 != projects.Count)
                {
                    foreach (string projectName in projects)
                    {
                        XDocument sofdecDocument = XDocument.Load(projectName);
                        // This must come before counting, because GetNumberOfSoundFiles resolves
                        // each relative path against the current directory.
                        SetCurrentDirectoryFromSofdec2ProjectFile(sofdecDocument);

                        XElement soundfilesNode = GetSoundFilesNode(sofdecDocument);
                        if (-1 == numberOfSoundFiles)
                        {
                            numberOfSoundFiles = GetNumberOfSoundFiles(soundfilesNode);
                            if (0 == numberOfSoundFiles)
                                return RootFolderState.NoSoundFilesInFirstSofdecProjectFile;
                            else
                                continue;
                        }
                        if (numberOfSoundFiles !=  GetNumberOfSoundFiles(soundfilesNode))
                        {
                            return Sofdec2Project.RootFolderState.NotSameNumberOfAudioFiles;
                        }
                    }
                    return RootFolderState.Valid;
                }
                else       // No Sofdec projct
                {
                    return Sofdec2Project.RootFolderState.NoSofdecProejcts;
                }
            }
            catch
            {
                // also treated as no valid Sofdec project
                return Sofdec2Project.RootFolderState.NoSofdecProejcts;
            }
            finally
            {
                Directory.SetCurrentDirectory(originalCurrentDirectory);
            }
        }

        private static int GetNumberOfSoundFiles(XElement soundFilesNode)
        {
            List<string> audioFileExts = AUDIO_FILE_EXTENSIONS.Split(',').ToList();
            int nCount = 0;
            foreach (XElement fileNode in GetFileNodeList(soundFilesNode))
            {
                // GetFullPath resolves a relative value against the current directory, which the
                // caller has set to the project's folder.
                string localizedSoundFileName = System.IO.Path.GetFullPath(fileNode.Value);
                if (audioFileExts.Contains(Path.GetExtension(localizedSoundFileName)))
                {
                    // skip missing files
                    if (File.Exists(localizedSoundFileName))
                        ++nCount;
                }
            }
            return nCount;
        }

        private static List<string> GetCheckingSofdec2ProjectExtensions(bool processSofdec2ewproj, bool processSofdec2encprojh264)
        {
            List<string> checkExts = new List<string>();
            if (processSofdec2ewproj)
                checkExts.Add(EXT_SFD2EWPROJ);

            if (processSofdec2encprojh264)
                checkExts.Add(EXT_SFD2ENCPROJH264);
             return checkExts;
        }

        /// <summary>
        /// Turns a zero-based index into a one-based name: 0 gives "Language 1".
        /// </summary>
        public static string GetLanguageName(int index)
        {
            return "Language " + (index + 1);
        }

        public static SearchOption GetFileSearchOption(bool includeSubFolder)
        {
            return includeSubFolder ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
        }

        public static List<string> GetActualSofdec2Projects(string rootFolder, bool includeSubFolder, bool processSofdec2ewproj, bool processSofdec2encprojh264)
        {
            // The wildcard gathers candidates, and the exact-extension filter then drops other
            // .sfd2* files. With both options false the list is empty, which the folder check
            // reports as NoSofdecProejcts. Subfolders are searched only when includeSubFolder is
            // true.
            List<string> fileNames = Directory.GetFiles(rootFolder, "*.sfd2*", GetFileSearchOption(includeSubFolder)).ToList();
            List<string> checkExts = GetCheckingSofdec2ProjectExtensions(processSofdec2ewproj, processSofdec2encprojh264);

            return fileNames.Where(fileName => checkExts.Contains(Path.GetExtension(fileName))).ToList();
        }

        private static void SetCurrentDirectoryFromSofdec2ProjectFile(XDocument doc)
        {
            XElement node = doc.Root.Element("Project");
            // The Project element's Name attribute holds a file path. Its directory becomes the
            // base for the project's relative sound file paths.
            string folder = Path.GetDirectoryName(node.Attribute("Name").Value);
            Directory.SetCurrentDirectory(folder);
        }

        private static XElement GetSoundFilesNode(XDocument doc)
        {
            // Single throws when the document has no SoundFiles element or has more than one.
            return doc.Root.Descendants("SoundFiles").Single();
        }

        private static List<XElement> GetFileNodeList(XElement soundFilesNode)
        {
            return soundFilesNode.Descendants("File").ToList();
        }

        public static bool IsValidProject(string fileName)
        {
            try
            {
                XDocument doc = XDocument.Load(fileName);
                if (doc.Root.Name != "Sofdec2EncWiz")
                    return false;
                if (Version.Parse(doc.Root.Attribute("Version").Value) < Version.Parse("3.0.0.0"))
                    return false;
            }
            catch
            {
                return false;
            }
            return true;
        }

        #endregion Static Methods


        #region Implemented Methods

        /// <summary>
        /// The position of referencePath in the reference list picks the same position in the
        /// language's list. An unknown referencePath gives index -1 and throws
        /// ArgumentOutOfRangeException; an unknown language throws KeyNotFoundException.
        /// </summary>
        public override string GetLocalizedPath(string referencePath, string language)
        {
            int index = m_soundFilesDictionary[m_referenceLanguage].IndexOf(referencePath);
            return m_soundFilesDictionary[language][index];
        }

        public override List<string> GetReferencePaths()
        {
            // The stored list itself is returned, not a copy, so a caller that changes it changes
            // the dictionary.
            return m_soundFilesDictionary[m_referenceLanguage];
        }

        public override List<string> GetLocalizedFiles(string language)
        {
            return null;
        }

        public override void ReadSpecific(ref System.Xml.XmlNode sourceProjectNode)
        {
            System.Xml.XmlNode sofdecInfoNode = sourceProjectNode.SelectSingleNode(".//Sofdec2Specific");

            // An absent attribute leaves the field's current value. A present value other than
            // True or False makes Boolean.Parse throw.
            if (null != sofdecInfoNode.Attributes["CheckAllDirectories"])
                m_bCheckAllDirectories = Boolean.Parse(sofdecInfoNode.Attributes["CheckAllDirectories"].Value);

            if (null != sofdecInfoNode.Attributes["ProcessSfd2ewproj"])
                m_bProcessSfd2ewproj = Boolean.Parse(sofdecInfoNode.Attributes["ProcessSfd2ewproj"].Value);
            if (null != sofdecInfoNode.Attributes["ProcessSfd2encprojh264"])
                m_bProcessSfd2encprojh264 = Boolean.Parse(sofdecInfoNode.Attributes["ProcessSfd2encprojh264"].Value);

            // WriteSpecific saves the sound-file count, but here it is recomputed from the files
            // on disk rather than read back.
            int numberOfSoundFiles = 0;
            if (Sofdec2Project.RootFolderState.Valid != CheckAllSofdecProjectInUnderRootFolderHaveSameNumberOfSoundFiles(m_path, m_bCheckAllDirectories, m_bProcessSfd2ewproj, m_bProcessSfd2encprojh264, ref numberOfSoundFiles))
                throw new Exception();

            m_numberOfSoundFilesOfLanguage = numberOfSoundFiles;
            GetAllSoundFiles();
        }

        public override void WriteSpecific(ref System.Xml.XmlTextWriter writer)
        {
            writer.WriteStartElement("Sofdec2Specific");

            writer.WriteAttributeString("CheckAllDirectories", m_bCheckAllDirectories.ToString());
            writer.WriteAttributeString("ProcessSfd2ewproj", m_bProcessSfd2ewproj.ToString());
            writer.WriteAttributeString("ProcessSfd2encprojh264", m_bProcessSfd2encprojh264.ToString());
            writer.WriteAttributeString("NumberOfSoundFilesOfLanguage", m_numberOfSoundFilesOfLanguage.ToString());
            writer.WriteEndElement();
        }

        #endregion Implemented Methods

        #region Methods

        public void GetAllSoundFiles()
        {
            // Rebuilding from scratch discards the lists from any earlier call. One key is created
            // per audio-file position, so a count of 3 gives keys Language 1 to Language 3.
            m_soundFilesDictionary = new Dictionary<string, List<string>>();
            // creates the SoundFile list of Language 1,Langugae2,... separatly.
            for (int i = 0; i < m_numberOfSoundFilesOfLanguage; ++i)
            {
                m_soundFilesDictionary.Add(GetLanguageName(i), new List<string>());
            }

            string originalCurrentDirectory = Directory.GetCurrentDirectory();

            List<string> audioFileExts = AUDIO_FILE_EXTENSIONS.Split(',').ToList();
            // walk thought each Project file
            List<string> sofdecProjectFileName = GetActualSofdec2Projects(m_path, m_bCheckAllDirectories, m_bProcessSfd2ewproj, m_bProcessSfd2encprojh264);
            foreach (string curProjectFileName in sofdecProjectFileName)
            {
                XDocument sofdecDocument = XDocument.Load(curProjectFileName);
                SetCurrentDirectoryFromSofdec2ProjectFile(sofdecDocument);
                List<XElement> fileNode = GetFileNodeList(GetSoundFilesNode(sofdecDocument));
                // Walks fileNode and assigns slots by counted audio files, up to the validated count.
                int slot = 0;
                // With projects A and B each holding audio files 1 to 3, Language 1 gets A1 and
                // B1, Language 2 gets A2 and B2, and so on. Non-audio or missing entries do not
                // use up a slot. The slot limit keeps a project with more files from indexing past
                // the created keys.
                for (int i = 0; i < fileNode.Count && slot < m_numberOfSoundFilesOfLanguage; ++i)
                {
                    // get a full path name
                    string localizedSoundFileName = System.IO.Path.GetFullPath(fileNode[i].Value);
                    // if the file is audio file, then  add it to the sound files list.
                    if (audioFileExts.Contains(Path.GetExtension(localizedSoundFileName)) && File.Exists(localizedSoundFileName))
                    {
                        string languageKey = GetLanguageName(slot);
                        m_soundFilesDictionary[languageKey].Add(localizedSoundFileName);
                        ++slot;
                    }

                }
            }

            // Restores the directory that each project load changed.
            Directory.SetCurrentDirectory(originalCurrentDirectory);
        }

        #endregion Methods
    }
}
