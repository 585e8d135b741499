/*
 * Holds an Alto project in memory and saves it to or loads it from an XML file. Read loads the
 * version, analysis and correction settings, the source project description and the interactive
 * dialogue state, and Write emits them in the same order under an AltoProject root. Read builds
 * the source project from its saved type, then sets its reference language and languages before
 * its type-specific data. The file-listing methods take that source project's reference paths and
 * map them to other languages through GetLocalizedPath. Read returns false instead of throwing,
 * and both methods add the path to the launcher's recent-projects list only on success.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Text;
using System.IO;

using Alto.Controls.Launcher;

namespace Alto.Data
{
    public class AltoProject
    {
        #region Variables
        
        private string m_path = "";

        // Reference files paths and tags informations
        private List<string> m_referencePaths = new List<string>();

        // Comparative Analysis Settings
        private AnalysisSettings m_comparativeAnalysisSettings = new AnalysisSettings();

        // Analysis Report
        private AnalysisReport m_analysisReport= new AnalysisReport();
        // Corrections Settings
        private CorrectionSettings m_correctionSettings= new CorrectionSettings();

        /// <summary>
        /// Starts true for a new project; nothing here resets it except the Modified setter.
        /// </summary>
        private bool m_bModified = true;
        /// <summary>
        /// The version this code writes, and the highest file version Read accepts.
        /// </summary>
        private Version m_version = new Version(2,0);
        /// <summary>
        /// The version of the file last read, which is what the Version property reports, not
        /// m_version.
        /// </summary>
        private Version m_originalFileVersion = new Version(2, 0);

        // Single Language Analysis Settings
        private AnalysisSettings m_singleAnalysisSettings = new AnalysisSettings();

        // Single Language Analysis Report
        private SingleLanguageAnalysisReport m_singleLanguageAnalysisReport = new SingleLanguageAnalysisReport();

        // Single Language Correction Setting
        private LanguageCorrectionSettings m_singleLanguageCorrectionSettings = new LanguageCorrectionSettings();
        #endregion

        #region Properties

        public string Path
        {
            get { return m_path; }
            set { m_path = value; }
        }

        public SourceProject SourceProject
        {
            get { return m_sourceProject; }
            set { m_sourceProject = value; }
        }

        public AnalysisSettings ComparativeAnalysisSettings
        {
            get {return m_comparativeAnalysisSettings;}
            set { m_comparativeAnalysisSettings = value; }
        }

        public AnalysisReport AnalysisReport
        {
            get { return m_analysisReport; }
            set {  m_analysisReport = value; }
        }

        public CorrectionSettings CorrectionSettings
        {
            get { return m_correctionSettings; }
            set {  m_correctionSettings = value;}
        }

        public bool Modified
        {
            get { return m_bModified; }
            set { m_bModified = value; }
        }

        public List<string> ReferencePaths
        {
            get { return m_referencePaths; }
            set { m_referencePaths = value; }
        }

        public InteractiveDialogue InteractiveDialogue
        {
            get { return m_interactiveDialogue; }
            set { m_interactiveDialogue = value; }
        }

        public Version Version
        {
            get { return m_originalFileVersion; }
        }

        public AnalysisSettings SingleLanguageAnalysisSettings
        {
            get { return m_singleAnalysisSettings; }
            set { m_singleAnalysisSettings = value; }
        }

        public SingleLanguageAnalysisReport SingleLanguageAnalysisReport
        {
            get { return m_singleLanguageAnalysisReport; }
            set { m_singleLanguageAnalysisReport = value; }
        }

        public LanguageCorrectionSettings SingleLanguageCorrectionSettings
        {
            get { return m_singleLanguageCorrectionSettings; }
            set { m_singleLanguageCorrectionSettings = value; }
        }

        // < relative file path, extra conditions based of file name (to replace non-tag based filter)>
        Dictionary<string, FileExtraData> m_refFilesExtraData;
        public Dictionary<string, FileExtraData> RefFilesExtraData
        {
            get { return m_refFilesExtraData; }
            set { m_refFilesExtraData = value; }
        }

        // < relative file path, <language name => extra conditions based of file name (to replace non-tag based filter) >>
        Dictionary<string, Dictionary<string, FileExtraData>> m_locFilesExtraData;
        public Dictionary<string, Dictionary<string, FileExtraData>> LocFilesExtraData
        {
            get { return m_locFilesExtraData; }
            set { m_locFilesExtraData = value; }
        }
        #endregion

        #region Public Methods

        // Constructor
        public AltoProject()
        {
            // Clears the global tutorial flag, so a caller opening the tutorial must set
            // Globals.IsProjectTutorial after construction and before Read.
            Globals.IsProjectTutorial = false;
        }

        // returns the list of audio files of a specific language
        public List<string> GetLanguageFiles(string language)
        {
            List<String> languageFiles = new List<String>();

            List<String> referenceFiles = m_sourceProject.GetReferencePaths();
            // For the reference language, the list from GetReferencePaths is returned as is.
            if (language == m_sourceProject.ReferenceLanguage)
            {
                return referenceFiles;
            }


            List<String> languages = m_sourceProject.Languages;

            // A language missing from the source project's list gives an empty list.
            if (!languages.Contains(language))
            {
                return languageFiles;
            }

            // Index i here corresponds to index i of the reference list, since paths are mapped
            // one to one in order.
            foreach (String refPath in referenceFiles)
            {
                languageFiles.Add(this.SourceProject.GetLocalizedPath(refPath, language));
            }

            return languageFiles;
        }

        /// <summary>
        /// Concatenates one block per language in Languages order, with reference paths fetched
        /// once. A reference language absent from Languages contributes nothing, and duplicates are
        /// kept.
        /// </summary>
        public List<String> GetAllFiles()
        {
            List<string> allFiles = new List<string>();

            List<String> referenceFiles = m_sourceProject.GetReferencePaths();
            List<string> allLanguages = m_sourceProject.Languages;

            foreach (String lang in allLanguages)
            {
                if (lang == m_sourceProject.ReferenceLanguage)
                {
                    allFiles.AddRange(referenceFiles);
                    continue;
                }

                List<string> languageFiles = new List<string>();
                foreach(String refPath in referenceFiles)
                {
                    languageFiles.Add(this.SourceProject.GetLocalizedPath(refPath, lang));
                }
                allFiles.AddRange(languageFiles);
            }

            return allFiles;
        }

        /// <summary>
        /// Reference paths are matched exactly (case-sensitive), while localized paths are compared
        /// lower-cased. Every call rebuilds the reference list and localizes each path for each
        /// language. fileExists reports whether the file is on disk, separately from membership.
        /// </summary>
        public bool IsFilePartOfProject(String fileName, out String fileLanguage, out Boolean fileExists)
        {
            List<String> referenceFiles = m_sourceProject.GetReferencePaths();
            if (referenceFiles.Contains(fileName))
            {
                fileLanguage = m_sourceProject.ReferenceLanguage;
                fileExists = File.Exists(fileName);
                return true;
            }

            List<String> languages = m_sourceProject.Languages;
            foreach (String refPath in referenceFiles)
            {
                foreach (String lang in languages)
                {
                    if (this.SourceProject.GetLocalizedPath(refPath, lang).ToLower() == fileName.ToLower())
                    {
                        fileLanguage = lang;
                        fileExists = File.Exists(fileName);
                        return true;
                    }
                }
            }

            fileLanguage = null;
            fileExists = false;
            return false;
        }

        // Read the project into an Alto Project File given
        public bool Read(string path)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(path);

                m_path = path;

                //Get the version of the readed file
                Version projectVersion = new Version(xmlDoc.SelectSingleNode("//" + "AltoProject").Attributes["version"].Value);

                // If the readed file is more recent than the current version of Alto, stop loading
                if (projectVersion > m_version)
                {
                    // The message is suppressed while the previously opened project is being
                    // reloaded.
                    if (!Program.LoadingPreviousProject)
                    {
                        AltoMessageBox.Show("This project has been saved with a more recent version of Alto.",
                                                            AltoMessageBox.AltoMessageBoxButtons.OK,
                                                            AltoMessageBox.AltoMessageBoxIcon.Cross);
                    }
                    return false;
                }

                m_originalFileVersion = projectVersion;

                // Parse Comparative Analysis Settings
                m_comparativeAnalysisSettings = new AnalysisSettings();
                m_comparativeAnalysisSettings.Read(ref xmlDoc);


                // Parse Corrections Settings
                m_correctionSettings = new CorrectionSettings();
                m_correctionSettings.Read(ref xmlDoc);

                //Parse Source Project
                XmlNode sourceProjectNode = xmlDoc.SelectSingleNode("//" + "SourceProject");

                // A path starting with "//" searches the whole document, not just below
                // sourceProjectNode; the Languages lookup uses ".//" to stay relative.
                string projectPath = sourceProjectNode.SelectSingleNode("//" + "ProjectPath").Attributes["value"].Value;

                //Redirect the path if this a tutorial project
                if (Globals.IsProjectTutorial)
                {
                    // Correct the path if the project was not saved with the tutorial as tutorial
                    projectPath = projectPath.Replace("SampleUser", System.Environment.UserName);
                    // In tutorial mode the saved path is replaced entirely by the Tutorial folder
                    // under the local application data folder.
                    projectPath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "cylerel", "Alto", "Tutorial");   
                }
                else
                {
                    // Correct the path if the project was not saved with the tutorial as tutorial
                    if (projectPath.Contains(@"\tsugi\Alto\Tutorial"))
                    {
                        // Outside tutorial mode, a saved path inside the tutorial folder gets the
                        // placeholder user name swapped for the current user.
                        projectPath = projectPath.Replace("SampleUser", System.Environment.UserName);
                    }
                }
                
               
                // Throws FileNotFoundException when the folder or file is gone; the catch below
                // shows its message.
                CheckSourceProjectExist(projectPath);

                // Enum.Parse is case-sensitive and throws on an unknown type name, which ends in
                // the generic catch.
                SourceProject.SourceProjectType projectType = (SourceProject.SourceProjectType)(Enum.Parse(typeof(SourceProject.SourceProjectType), sourceProjectNode.SelectSingleNode("//" + "ProjectType").Attributes["value"].Value));

                String referenceLanguage = sourceProjectNode.SelectSingleNode("//" + "ReferenceLanguage").Attributes["value"].Value;

                List<String> languages = new List<String>();

                XmlNode languagesNode = sourceProjectNode.SelectSingleNode(".//" + "Languages");
                XmlNodeList languageNodes = languagesNode.SelectNodes(".//" + "Language");
                foreach (XmlNode languageNode in languageNodes)
                {
                    languages.Add(languageNode.Attributes["value"].Value);
                }

                // Redirect to specific Source Project
                switch (projectType)
                {
                    case SourceProject.SourceProjectType.Folder:
                        m_sourceProject = new FolderProject(projectPath);
                        break;
                    case SourceProject.SourceProjectType.Excel:
                        m_sourceProject = new ExcelProject(projectPath);
                        break;

                    case SourceProject.SourceProjectType.Adx2:
                        m_sourceProject = new ADX2Project(projectPath);
                        break;

                    case SourceProject.SourceProjectType.FMOD:
                        m_sourceProject = new FMODProject(projectPath);
                        break;

                    case SourceProject.SourceProjectType.FMODStudio:
                        m_sourceProject = new FMODStudioProject(projectPath);
                        break;

                    case SourceProject.SourceProjectType.Wwise:
                        m_sourceProject = new WwiseProject(projectPath);
                        break;

                    case SourceProject.SourceProjectType.Fabric:
                        m_sourceProject = new FabricProject(projectPath);
                        break;

                    case SourceProject.SourceProjectType.Plugin:
                        m_sourceProject = new PluginProject(projectPath);
                        break;

                    case SourceProject.SourceProjectType.Sofdec2:
                        m_sourceProject = new Sofdec2Project(projectPath);
                        break;
                }

                // Set common attributes
                m_sourceProject.ReferenceLanguage = referenceLanguage;
                m_sourceProject.Languages = languages;
                // Specific reading
                m_sourceProject.ReadSpecific(ref sourceProjectNode);

                // Parse Save WIP 
                m_interactiveDialogue = new InteractiveDialogue();
                m_interactiveDialogue.Read(ref xmlDoc);

            }
            catch (PlugInProjectException pe)
            {
				if (!Globals.FromCommandLine)
				{
					AltoMessageBox.Show("Can not initialize the plug-in: " + pe.PlugInName + " version " + pe.PlugInVersion + System.Environment.NewLine + "Make sure that this plug-in dll is present in the Alto Studio root folder.",
														AltoMessageBox.AltoMessageBoxButtons.OK,
														AltoMessageBox.AltoMessageBoxIcon.Cross);
				}
                return false;
            }
            catch (FileNotFoundException fnfe)
            {
				if (!Globals.FromCommandLine)
				{
					AltoMessageBox.Show(fnfe.Message,
														AltoMessageBox.AltoMessageBoxButtons.OK,
														AltoMessageBox.AltoMessageBoxIcon.Cross);
				}
                return false;
            }
            catch (Exception)
            {
                if (!Globals.FromCommandLine && !Program.LoadingPreviousProject && !Globals.IsProjectTutorial)
                {
                    AltoMessageBox.Show("Unable to read the file: \n" + path +
                                                       "\nMake sure that the file is a valid Alto Studio project file and that you have access rights.",
                                                       AltoMessageBox.AltoMessageBoxButtons.OK,
                                                       AltoMessageBox.AltoMessageBoxIcon.Cross);
                }
                return false;
            }

            // Reached only when no exception occurred and the version was accepted.
            LauncherPanel.UpdateRecentProjectsList (path);
            return true;
        }

        // Write
        // Write the project into an Alto Project File given
        public bool Write(string path)
        {
            XmlTextWriter writer = null;
            try
            {
                // Encoding.Unicode writes UTF-16 little-endian with a byte order mark. An existing
                // file at path is overwritten.
                writer = new XmlTextWriter(path, Encoding.Unicode);
            }
            catch
            {
                AltoMessageBox.Show("Unable to write the file: \n" + path +
                                                    "\nMake sure that the file is not read-only, and that you have access rights.",
                                                    AltoMessageBox.AltoMessageBoxButtons.OK,
                                                    AltoMessageBox.AltoMessageBoxIcon.Cross);
                return false;
            }
            // XmlUtils.WriteElement writes through this static writer, here and inside each source
            // project's WriteSpecific, so it must be set before either is used.
            XmlUtils.Writer = writer;

            writer.Formatting = Formatting.Indented;
            writer.Indentation = 4;

            writer.WriteStartDocument();

            writer.WriteComment("File generated by Alto Studio - Audio Dialogue Tool - (c) Cylerel G.K.");

            writer.WriteStartElement("AltoProject");

            // Version
            writer.WriteAttributeString("version", m_version.ToString());

            // Comparative Analysis Settings
            m_comparativeAnalysisSettings.Write(ref writer);

            // Corrections Settings
            m_correctionSettings.Write(ref writer);

            // Source Project 
            writer.WriteStartElement("SourceProject");

            XmlUtils.WriteElement("ProjectPath", m_sourceProject.ProjectPath);
            XmlUtils.WriteElement("ProjectType", m_sourceProject.ProjectType.ToString());
            XmlUtils.WriteElement("ReferenceLanguage", m_sourceProject.ReferenceLanguage);

            // Available languages
            writer.WriteStartElement("Languages");
            foreach (String language in m_sourceProject.Languages)
            {
                XmlUtils.WriteElement("Language", language);
            }
            writer.WriteEndElement();

            // Specific writing
            m_sourceProject.WriteSpecific(ref writer);

            // Closes SourceProject; the interactive dialogue follows as a sibling, matching the
            // order Read expects.
            writer.WriteEndElement();

            m_interactiveDialogue.Write(ref writer);

            writer.WriteEndElement();

            writer.WriteEndDocument();

            // Close flushes the buffered output to the file.
            writer.Close();

            // The project path changes only after the whole document was written.
            m_path = path;
            LauncherPanel.UpdateRecentProjectsList(path);
            return true;
        }


        private SourceProject m_sourceProject = null;
        private InteractiveDialogue m_interactiveDialogue = null;
        #endregion

        /// <summary>
        /// A path without an extension is treated as a folder, e.g. C:\Game\Audio, and one with an
        /// extension as a file, e.g. C:\Game\x.atmcproject. A folder whose name contains a dot is
        /// therefore checked as a file.
        /// </summary>
        private void CheckSourceProjectExist(string sourceProjectPath)
        {
            if (System.IO.Path.GetExtension(sourceProjectPath) == String.Empty)
            {
                // if it is a directory
                if (!Directory.Exists(sourceProjectPath))
                {
                    throw new FileNotFoundException("Source folder(" + sourceProjectPath + ") not found.");
                }
            }
            else
            {
                // if it is a file
                if (!File.Exists(sourceProjectPath))
                {
                    throw new FileNotFoundException("Source file(" + sourceProjectPath + ") not found.");
                }
            }
        }
    }
}
