/*
 * Loads an ADX2 project from disk and turns its dialogue waveforms into file paths. The
 * constructor reads the .atmcglobal file next to the project for the tool version, the language
 * settings and the categories. It then scans every .atmcunit file under WorkUnits for cue sheet
 * names. GetReferencePaths walks the same work units again and resolves the waveforms of the
 * selected cue sheets and category into reference-language paths, and GetLocalizedPath maps such a
 * path to another language. Version 2.14.00 separates the two path schemes, and ReadSpecific must
 * fill the dialogue selection before GetReferencePaths runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Alto.Data
{
    /// <summary>
    /// m_path, m_type and m_referenceLanguage are not declared here and come from SourceProject.
    /// </summary>
    public class ADX2Project : SourceProject
    {
        public string Path
        {
            get { return m_path; }
        }

        /// <summary>
        /// Same path as the project with the extension swapped, e.g. C:\P\Game.atmcproject gives
        /// C:\P\Game.atmcglobal.
        /// </summary>
        private string m_atmcGlobalPath = "";
        private string m_projectFolder = "";
        private string m_materialsFolder = "";

        private List<string> m_categories = null;
        private List<string> m_cueSheets = null;

        /// <summary>
        /// Entries use the "rootName:cueSheetName" form of CueSheets and are matched exactly in
        /// GetReferencePaths. The list stays null until ReadSpecific or the setter assigns it.
        /// </summary>
        private List<string> m_dialogueCueSheets = null;
        /// <summary>
        /// "Any" accepts every cue, "None" accepts cues without a Category attribute, and any other
        /// value is compared with the last segment of a cue's category path.
        /// </summary>
        private string m_dialogueCategory = "";

        /// <summary>
        /// Keyed by the OrcaName of each language setting node, so the reference language and every
        /// language passed to GetLocalizedPath must be one of these keys.
        /// </summary>
        private Dictionary<string, ADX2Language> m_availableLanguages = null;

        /// <summary>
        /// Set from the global settings version string; left unset when that string is empty.
        /// </summary>
        private Version m_version;

        public Version Version
        {
            get { return m_version; }
        }

        // List of category names (without the root category "Categories")
        public List<string> Categories
        {
            get { return m_categories; }
        }

        // List of cue sheet names (with the form "rootName:cueSheetName")
        public List<string> CueSheets
        {
            get { return m_cueSheets; }
        }

        public Dictionary<string,ADX2Language> AvailableLanguages
        {
            get { return m_availableLanguages; }
        }

        public string DialogueCategory
        {
            get { return m_dialogueCategory; }
            set { m_dialogueCategory = value; }
        }

        public List<string> DialogueCueSheets
        {
            get { return m_dialogueCueSheets; }
            set { m_dialogueCueSheets = value; }
        }

        /// <summary>
        /// Pairs of description and pattern separated by '|', the format used by file dialog
        /// filters.
        /// </summary>
        public static string GetFilter()
        {
            return "ADX2 Projects|*.atmcproject|All files|*.*";
        }

        /// <summary>
        /// Any failure, such as a missing file, malformed XML, a missing OrcaTree or Orca element
        /// that yields null, or a missing attribute, ends in the catch and returns false rather
        /// than throwing.
        /// </summary>
        public static bool IsValidProject(string fileName)
        {
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.Load(fileName);

                XmlNode orcaTreesRoot = xmlDoc.DocumentElement;
                if (orcaTreesRoot == null)
                {
                    return false;
                }

                if (orcaTreesRoot.Name.Equals("OrcaTrees") == false)
                {
                    return false;
                }

                XmlNode firstOrca = orcaTreesRoot.SelectNodes("OrcaTree")[0].SelectNodes("Orca")[0];

                // Attribute order matters here: the first attribute of the first Orca must
                // literally be OrcaName.
                if (firstOrca.Attributes[0].Name != "OrcaName")
                {
                    return false;
                }

                if (firstOrca.Attributes["OrcaType"].Value != "CriMw.CriAtomCraft.AcCore.AcOoProjectV2")
                {
                    return false;
                }

                return true;
            }
            catch (Exception )
            {
                return false;
            }    
        }

		/// <summary>
		/// Errors while reading the global file or listing WorkUnits propagate to the caller
		/// through the rethrow below. Errors inside a single work unit only skip that file.
		/// </summary>
		public ADX2Project(string path)
        {
            m_path = path;
            m_type = SourceProjectType.Adx2;
            m_atmcGlobalPath = System.IO.Path.ChangeExtension(path, "atmcglobal");

			m_projectFolder = System.IO.Path.GetDirectoryName(path);
            m_materialsFolder = m_projectFolder + System.IO.Path.DirectorySeparatorChar + "Materials" + System.IO.Path.DirectorySeparatorChar;

            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.Load(m_atmcGlobalPath);

                // The node is looked up by its English OrcaName first, then by a second literal
                // name when the first is absent.
                XmlNode globalSettings = xmlDoc.SelectSingleNode("/OrcaTrees/OrcaTree/Orca[@OrcaName='GlobalSettings']");
				if (globalSettings == null) 
				{
				    globalSettings = xmlDoc.SelectSingleNode("/OrcaTrees/OrcaTree/Orca[@OrcaName='全体設定']");
				}

				// Older projects store the version in VersionInfo and newer ones in VersionInfoV3;
				// only one of them is read.
				String versionName = null;
				// ADX2 1.24 to 2.07
				if (globalSettings.Attributes["VersionInfo"] != null)
				{
				    versionName = globalSettings.Attributes["VersionInfo"]?.Value; 
				}
				// ADX2 2.10 and up
				else if (globalSettings.Attributes["VersionInfoV3"] != null)
				{
				    versionName = globalSettings.Attributes["VersionInfoV3"].Value;
				}

				if (versionName != "") 
				{
					// The first four characters are dropped and the rest must parse as
					// System.Version, e.g. a remainder of "2.14.00" gives 2.14.0.
					versionName = versionName.Remove(0, 4);
					m_version = new Version(versionName);				
				}

				m_availableLanguages = new Dictionary<string, ADX2Language>();

                // Language settings sit three Orca levels below the tree root.
                XmlNodeList availableLanguageNodes = xmlDoc.SelectNodes("/OrcaTrees/OrcaTree/Orca/Orca/Orca[@OrcaType='CriMw.CriAtomCraft.AcCore.AcOoLanguageSetting']");
				if (availableLanguageNodes.Count > 0)
				{
					foreach (XmlNode languageNode in availableLanguageNodes) 
					{
						String name = "";
						String outputFolder = "";
						String replaceFolder = "";
						String suffix = "";
						String prefix = "";

					    // From 2.14 on, the language named "Default" keeps empty folder, prefix
					    // and suffix. Other languages read each optional attribute, and any
					    // missing one stays "".
					    if (m_version >= new Version("2.14.00"))
						{
							name = languageNode.Attributes["OrcaName"].Value;
							if (name != "Default") 
							{
								if (languageNode.Attributes["OutputFolderName"] != null)
								{
									outputFolder = languageNode.Attributes["OutputFolderName"].Value;
								}

								if (languageNode.Attributes["ReplaceFolderName"] != null)
								{
									replaceFolder = languageNode.Attributes["ReplaceFolderName"].Value;
								}

								if (languageNode.Attributes["Prefix"] != null)
								{
									prefix = languageNode.Attributes["Prefix"].Value;
								}

								if (languageNode.Attributes["Suffix"] != null)
								{
									suffix = languageNode.Attributes["Suffix"].Value;
								}
							}
						}
						else
						{
							// Before 2.14 only the name and OutputFolderName are read, and a
							// missing OutputFolderName attribute throws out of the constructor.
							name = languageNode.Attributes["OrcaName"].Value;
							outputFolder = languageNode.Attributes["OutputFolderName"].Value;
						}

						// Dictionary.Add throws on a duplicate language name, which also aborts
						// the constructor.
						m_availableLanguages.Add(name,new ADX2Language(name,
                                                                outputFolder,
                                                                replaceFolder,
                                                                prefix,
                                                                suffix));
					}
				}

                m_categories = new List<string>();
                // Categories sit one level deeper than languages. The language node list variable
                // is reused to hold them.
                availableLanguageNodes = xmlDoc.SelectNodes("/OrcaTrees/OrcaTree/Orca/Orca/Orca/Orca[@OrcaType='CriMw.CriAtomCraft.AcCore.AcOoCategory']");
                if (availableLanguageNodes.Count > 0)
                {
                    foreach (XmlNode catNode in availableLanguageNodes)
                    {
                        m_categories.Add(catNode.Attributes["OrcaName"].Value);
                    }
                }

                xmlDoc = null;

                // Parse all work unit files
                m_cueSheets = new List<string>();
                // Recursive search for every .atmcunit file. A missing WorkUnits folder throws and
                // propagates out of the constructor.
                foreach (string workUnitFile in Directory.GetFiles(m_projectFolder + System.IO.Path.DirectorySeparatorChar + "WorkUnits", "*" + ".atmcunit", SearchOption.AllDirectories))
                {
                    xmlDoc = new XmlDocument();
                    try
                    {
                        xmlDoc.Load(workUnitFile);
                                                
                        // The OrcaName of the top Orca names the work unit and prefixes each cue
                        // sheet, e.g. "Voices:Intro".
                        String rootName = xmlDoc.SelectSingleNode("/OrcaTrees/OrcaTree/Orca").Attributes["OrcaName"].Value;
                        // The "//" path finds cue sheets at any depth in the work unit.
                        foreach (XmlNode cueSheetNode in xmlDoc.SelectNodes("//Orca[@OrcaType='CriMw.CriAtomCraft.AcCore.AcOoCueSheet']"))
                        {
                            string cueSheetName = cueSheetNode.Attributes["OrcaName"].Value;
                            m_cueSheets.Add(rootName + ":" + cueSheetName);
                        }

                    }
                    catch
                    {
                        // Nothing to do. The file is not readable by Alto                        
                    }


                }

			}
            catch
            {
                throw;
            }
        }

	
		/// <summary>
		/// Returns one path per distinct dialogue waveform, in discovery order. It filters by
		/// m_dialogueCueSheets and m_dialogueCategory, so ReadSpecific or the setters must run
		/// first. Any exception inside a work unit skips the rest of that file.
		/// </summary>
		public override List<String> GetReferencePaths()
		{
			List<string> referenceWaves = new List<String>();

            // One document is reused; each Load replaces the previous work unit's content.
            XmlDocument xmlDoc = new XmlDocument();
            // Loop on Work Units
            foreach (string workUnitFile in Directory.GetFiles(m_projectFolder + System.IO.Path.DirectorySeparatorChar + "WorkUnits", "*" + ".atmcunit", SearchOption.AllDirectories))
            {
                try
                {
                    xmlDoc.Load(workUnitFile);

                    XmlNode rootNode = xmlDoc.SelectSingleNode("/OrcaTrees/OrcaTree/Orca");
                    string rootName = rootNode.Attributes["OrcaName"].Value;
                    
                    string materialInfoFile = "";
                    // When UsedMaterialFlag is true, the work unit's own .materialinfo file beside
                    // it is used; otherwise the project-level one is. A missing attribute throws
                    // and skips the work unit.
                    if (Convert.ToBoolean(rootNode.Attributes["UsedMaterialFlag"].Value))
                    {
                        materialInfoFile = System.IO.Path.ChangeExtension(workUnitFile, "materialinfo");
                        
                    }
                    else
                    {
                        materialInfoFile = System.IO.Path.ChangeExtension(m_path, "materialinfo");
                    }

                    foreach (XmlNode cueSheetNode in xmlDoc.SelectNodes("//Orca[@OrcaType='CriMw.CriAtomCraft.AcCore.AcOoCueSheet']"))
                    {
                        string cueSheetName = cueSheetNode.Attributes["OrcaName"].Value;
                        if (m_dialogueCueSheets.Contains(rootName + ":" + cueSheetName))
                        {
                            // Loop on Cues
                            foreach (XmlNode cueNode in cueSheetNode.SelectNodes("Orca[@OrcaType='CriMw.CriAtomCraft.AcCore.AcOoCueSynthCue']"))
                            {
                                if (IsCueFromRightCategory(cueNode, m_dialogueCategory))
                                {
                                    // Loop on wave forms
                                    foreach (XmlNode waveFormNode in cueNode.SelectNodes(".//Orca[@OrcaType='CriMw.CriAtomCraft.AcCore.AcOoCueSynthWaveform']"))
                                    {
                                        string waveName = "";
                                        if (m_version >= new Version("2.14.00"))
                                        {
                                            //For ADX2 version from 2.14 and up
                                            //Only take account for the material one language

                                            // Take only the path in the Alto Studio root materials folder
                                            string linkWaveform = waveFormNode.Attributes["LinkWaveform"].Value;
                                            String materialRootFolder = "MaterialRootFolder";
                                            // Example: "../MaterialRootFolder/en/Voice/a.wav" is
                                            // cut to "MaterialRootFolder/en/Voice/a.wav", then to
                                            // "/en/Voice/a.wav". If the marker is absent, IndexOf
                                            // gives -1 and Substring throws, which skips the work
                                            // unit.
                                            int idx = linkWaveform.IndexOf(materialRootFolder);
                                            linkWaveform = linkWaveform.Substring(idx, linkWaveform.Length-idx);
                                            
                                            // Remove the "MaterialRootFolder" to have a relative path
                                            linkWaveform = linkWaveform.Remove(0, materialRootFolder.Length);

                                            // Result: the materialinfo folder, then \Materials,
                                            // then the relative link, still with forward slashes
                                            // at this point.
                                            waveName = System.IO.Path.GetDirectoryName(materialInfoFile) + System.IO.Path.DirectorySeparatorChar + "Materials" + linkWaveform;
                                            // m_referenceLanguage must be a key of
                                            // m_availableLanguages, or KeyNotFoundException skips
                                            // the work unit.
                                            ADX2Language referenceLanguage = m_availableLanguages[m_referenceLanguage];
                                            // Both paths through the loop body end in break, so
                                            // only the first language in dictionary enumeration
                                            // order is applied to the waveform.
                                            foreach (KeyValuePair<string, ADX2Language> pair in m_availableLanguages)
                                            {
                                                ADX2Language availableLanguage = pair.Value;
                                                
                                                waveName = waveName.Replace('/', System.IO.Path.DirectorySeparatorChar);
                                                string fileName = System.IO.Path.GetFileNameWithoutExtension(waveName);
                                                // This language's prefix and suffix are removed and
                                                // the reference language's are added. Example: with
                                                // prefix "fr_" and reference prefix "en_",
                                                // "fr_hello" becomes "hello", then "en_hello".
                                                if (availableLanguage.Prefix != "")
                                                {
                                                    // Remove the prefix
                                                    fileName = fileName.Remove(0, availableLanguage.Prefix.Length);
                                                }
                                                if (availableLanguage.Suffix != "")
                                                {
                                                    // Remove the suffix
                                                    fileName = fileName.Remove(fileName.Length - availableLanguage.Suffix.Length, availableLanguage.Suffix.Length);
                                                }

                                                if (referenceLanguage.Prefix != "")
                                                {
                                                    // Add the prefix
                                                    fileName = referenceLanguage.Prefix + fileName;
                                                }
                                                
                                                if (referenceLanguage.Suffix != "")
                                                {
                                                    // Add the suffix
                                                    fileName = fileName + referenceLanguage.Suffix;
                                                }

                                                waveName = System.IO.Path.GetDirectoryName(waveName) +
                                                System.IO.Path.DirectorySeparatorChar +
                                                fileName +
                                                System.IO.Path.GetExtension(waveName);
                                                
                                                // Every "\<language folder>\" segment is replaced by
                                                // "\<reference folder>\", e.g. \fr\ becomes \en\.
                                                waveName = waveName.Replace(System.IO.Path.DirectorySeparatorChar + availableLanguage.OutputFolder+System.IO.Path.DirectorySeparatorChar, System.IO.Path.DirectorySeparatorChar + referenceLanguage.OutputFolder + System.IO.Path.DirectorySeparatorChar);
                                                
                                                // Keeps each path once when several cues share a
                                                // waveform.
                                                if (referenceWaves.Contains(waveName))
                                                {
                                                    break;
                                                }
                                                
                                                referenceWaves.Add(waveName);
                                                break;   
                                            }

                                        }
                                        else
                                        {
                                            //For ADX2 version from  1.24 to 2.07
                                            waveName = waveFormNode.Attributes["OrcaName"].Value;
                                            // Versions before 2.14 resolve the waveform by name
                                            // through the materialinfo file. An unresolved
                                            // waveform yields "", which, like any other path, is
                                            // added at most once.
                                            string fullPath = GetFullPath(waveName, materialInfoFile);
                                            if (!referenceWaves.Contains(fullPath))
                                            {
                                                referenceWaves.Add(fullPath); 
                                            }

                                        }                                        

                                    }
                                }
                            }
                        }
                                            
                    }

                }
                catch
                {
                    // Nothing to do. The file is not readable by Alto                        
                }


            }

			return referenceWaves;
		}

        /// <summary>
        /// Returns true if any attribute whose name starts with "Category" has a last '/' segment
        /// equal to category. Example: "Voice/Dialogue" matches "Dialogue" but not "Voice". The
        /// comparison is case-sensitive.
        /// </summary>
        private bool IsCueFromRightCategory(XmlNode cueNode, string category)
        {
            if (category == "Any")
            {
                return true;
            }

            int attrbuIndex = cueNode.Attributes.Count;
            bool bHasOneCategory = false;

            for (int i = 0; i < attrbuIndex; i++)
            {
                if (cueNode.Attributes[i].Name.StartsWith("Category"))
                {
                    bHasOneCategory = true;

                    string[] catTree = cueNode.Attributes[i].Value.Split('/');
                    if (catTree[catTree.Length-1] == category)
                    {
                        return true;
                    }

                }
            }

            // Cue has no category
            if (!bHasOneCategory && (category == "None"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The materialinfo file is loaded again on every call. The first waveform whose OrcaName
        /// equals wavePath wins and gives "&lt;materialinfo
        /// folder&gt;\Materials\&lt;SrcFilePath&gt;". A load failure or no match returns "".
        /// </summary>
        private string GetFullPath(string wavePath, string materialInfoFile)
        {
            XmlDocument materialInfoDoc = new XmlDocument();
            try
            {
                materialInfoDoc.Load(materialInfoFile);

                foreach (XmlNode waveNode in materialInfoDoc.SelectNodes("//Orca[@OrcaType='CriMw.CriAtomCraft.AcCore.AcOoWaveform']"))
                {
                    if (waveNode.Attributes["OrcaName"].Value == wavePath)
                    {
                        return System.IO.Path.GetDirectoryName(materialInfoFile) +
                        System.IO.Path.DirectorySeparatorChar +
                        "Materials" +
                        System.IO.Path.DirectorySeparatorChar +
                        waveNode.Attributes["SrcFilePath"].Value;
                    }
                }
            }
            catch
            {
                return "";
            }

            return "";

        }

		/// <summary>
		/// Returns "" when the language is not a key of m_availableLanguages, so callers get an
		/// empty path rather than an exception for unknown languages.
		/// </summary>
		public override String GetLocalizedPath(String refFilePath, String language)
		{
			String localizedPath = "";
			ADX2Language availableLanguage = null;

			if (m_availableLanguages.TryGetValue(language, out availableLanguage))
			{
				// Version of ADX2 allowing the changing of language replace folders.
				if (m_version >= new Version("2.14.00"))
				{
					// Example: for "C:\P\Materials\en\en_hello.wav", with reference prefix "en_"
					// and folder "en" and target prefix "fr_" and folder "fr", the name becomes
					// "hello", then "fr_hello", and the path becomes
					// C:\P\Materials\fr\fr_hello.wav.
					string fileName = System.IO.Path.GetFileNameWithoutExtension(refFilePath);

					ADX2Language referenceLanguage = m_availableLanguages[m_referenceLanguage];

                    if (referenceLanguage.Prefix != "")
                    {
                        // Remove the prefix
                        fileName = fileName.Remove(0, referenceLanguage.Prefix.Length);
                    }

                    if (referenceLanguage.Suffix != "")
                    {
                        // Remove the suffix
                        fileName = fileName.Remove(fileName.Length - referenceLanguage.Suffix.Length, referenceLanguage.Suffix.Length);
                    }

                    if (availableLanguage.Prefix != "")
                    {
                        // Add the prefix
                        fileName = availableLanguage.Prefix + fileName;
                    }
                    if (availableLanguage.Suffix != "")
                    {
                        // Add the suffix
                        fileName = fileName + availableLanguage.Suffix;
                    }

					String outputFolder = System.IO.Path.DirectorySeparatorChar + referenceLanguage.OutputFolder + System.IO.Path.DirectorySeparatorChar;
					String replacementOutputFolder = System.IO.Path.DirectorySeparatorChar + availableLanguage.OutputFolder + System.IO.Path.DirectorySeparatorChar;

					localizedPath = refFilePath.Replace(outputFolder, replacementOutputFolder);
					localizedPath = System.IO.Path.GetDirectoryName(localizedPath) + 
						System.IO.Path.DirectorySeparatorChar + fileName + System.IO.Path.GetExtension(refFilePath);

					// Collapses doubled backslashes, which also shortens a leading "\\server" to
					// "\server"; the UNC check below adds the lost backslash back.
					localizedPath = localizedPath.Replace("\\\\", "\\");

					try
					{
						// Uri throws for relative paths; that case keeps localizedPath unchanged.
						Uri uri = new Uri(refFilePath);
						if (uri.IsUnc)
						{
							localizedPath = "\\" + localizedPath;
						}
					}
					catch(Exception)
					{
						// Not worry, this is expected
					}
				}
				// Otherwise, replace the output folder name by the right one.
				else
				{
					// Older versions add the language's output folder as a subfolder of the
					// reference file's folder, e.g. C:\M\a.wav becomes C:\M\fr\a.wav.
					localizedPath = System.IO.Path.GetDirectoryName(refFilePath);
					localizedPath = localizedPath + System.IO.Path.DirectorySeparatorChar + availableLanguage.OutputFolder + System.IO.Path.DirectorySeparatorChar;

					localizedPath += System.IO.Path.GetFileName(refFilePath);
				}
			}

			return localizedPath;
		}

        public override List<String> GetLocalizedFiles(String language)
        {
            List<String> localizedFiles = new List<String>();
            return localizedFiles;
        }

		/// <summary>
		/// Writes through XmlUtils.WriteElement, so XmlUtils.Writer must already point at this
		/// writer, as AltoProject.Write arranges. m_dialogueCueSheets must not be null.
		/// </summary>
		public override void WriteSpecific(ref XmlTextWriter writer)
		{
            writer.WriteStartElement("ADX2Specific");

            XmlUtils.WriteElement("DialogueCategory", m_dialogueCategory);
            writer.WriteStartElement("DialogueCueSheets");
            foreach (String dlgCueSheet in m_dialogueCueSheets)
            {
                XmlUtils.WriteElement("DialogueCueSheet", dlgCueSheet);
            }
            writer.WriteEndElement();

            writer.WriteEndElement();
		}

		/// <summary>
		/// Must run after the constructor, because the fallback below copies m_cueSheets. A missing
		/// ADX2Specific or DialogueCategory element throws to the caller.
		/// </summary>
		public override void ReadSpecific(ref XmlNode sourceProjectNode)
		{
            XmlNode adx2SpecificNode = sourceProjectNode.SelectSingleNode(".//ADX2Specific");
			m_dialogueCategory = adx2SpecificNode.SelectSingleNode(".//DialogueCategory").Attributes["value"].Value;
			// An empty stored category means "Any".
			if ((m_dialogueCategory == null) || (m_dialogueCategory == String.Empty))
			{
				m_dialogueCategory = "Any";
			}
			m_dialogueCueSheets = new List<string>();
			XmlNode dialogueCueSheetsNode = adx2SpecificNode.SelectSingleNode(".//DialogueCueSheets");
			if (dialogueCueSheetsNode != null)
			{
				foreach (XmlNode cueSheetNode in dialogueCueSheetsNode.SelectNodes(".//DialogueCueSheet"))
				{
					m_dialogueCueSheets.Add(cueSheetNode.Attributes["value"].Value);
				}
			}
			else
			{
				// When no DialogueCueSheets element was saved, every cue sheet found in the work
				// units is selected.
				m_dialogueCueSheets.AddRange(m_cueSheets);
			}
		}

        /// <summary>
        /// Immutable per-language naming rules, filled only by the ADX2Project constructor.
        /// </summary>
        public class ADX2Language
        {
            public readonly String Name = "";
            public readonly String OutputFolder = "";
            public readonly String ReplaceFolder = "";
            public readonly String Prefix = "";
            public readonly String Suffix = "";

            public ADX2Language(String name, String outputFolder, String replaceFolder, String prefix, String suffix)
            {
                Name = name;
                OutputFolder = outputFolder;
                ReplaceFolder = replaceFolder;
                Prefix = prefix;
                Suffix = suffix;
            }
        }
    }
}
