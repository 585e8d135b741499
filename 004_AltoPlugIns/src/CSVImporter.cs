/*
 * Reads a table whose cells are split on commas or semicolons and serves it to the host as an
 * importer. The first non-empty line names the languages, the first of them being the reference
 * language; each later line gives one audio path per language, in the same order.
 * IsValidProjectFile detects the file's encoding, stores it in m_fileEncoding and checks the
 * column counts. Initialize reopens the file with that stored encoding, so it reads with
 * Encoding.Default unless IsValidProjectFile ran first. Initialize then builds the language list
 * and a map from reference path to the other paths, which the Get methods read and Terminate
 * clears.
 */
using System.Collections.Generic;

namespace AltoPlugIns
{
    [AltoPlugin(PlugInType.Importer)]
    public class CSVImporter : IImporterPlugIn, IPlugIn
    {
        private string m_referenceLanguage = null;
        private List<string> m_languages = null;
        /// <summary>
        /// Key is a trimmed, non-empty reference path; the value holds the trimmed paths for the
        /// header's languages 1 to n-1, in header order.
        /// </summary>
        private Dictionary<string, List<string>> m_audioFiles = null;
        /// <summary>
        /// Shared between the two reading passes: IsValidProjectFile overwrites it and Initialize
        /// only reads it.
        /// </summary>
        private System.Text.Encoding m_fileEncoding = System.Text.Encoding.Default;

        #region IPlugIn Members

        /*** IPlugIn Members ***********************************************/

        string IPlugIn.Name
        {
            get { return "CSV Importer"; }
        }

        string IPlugIn.Description
        {
            get {
                string description = "Imports a CSV file. The first line defines the languages, the first one being the reference. Other lines describe the file paths in the same order.";
                return description; }
        }

        string IPlugIn.Author
        {
            get { return "Cylerel"; }
        }

        System.Guid IPlugIn.GUID
        {
            // A fixed GUID, so the same value is returned on every call.
            get { return new System.Guid("067EA44E-951C-461c-9E4F-9DC1D07C95CA"); }
        }

        System.Version IPlugIn.Version
        {
            get { return new System.Version(1, 2, 0, 0); }
        }

        PlugInType IPlugIn.Type
        {
            get { return PlugInType.Importer; }
        }

        System.Drawing.Image IPlugIn.Logo
        {
            get { return null; }
        }

        bool IPlugIn.HasEditor
        {
            get { return false; }
        }

        /// <summary>
        /// The plugin has no parameters, so there is nothing to edit and false is returned.
        /// </summary>
        bool IPlugIn.EditParameters()
        {
            return false;
        }

        /// <summary>
        /// With no parameters there is nothing to check, so validation always succeeds with an
        /// empty message.
        /// </summary>
        bool IPlugIn.ValidateParameters(out string errorMessage)
        {
            errorMessage = "";
            return true;
        }
        #endregion

        #region IImporterPlugIn Members

        /*** IImporterPlugIn Members ************************************************/

        string IImporterPlugIn.ProjectFilterString
        {
            get
            {
                return "CSV files|*.csv|All files|*.*";
            }
        }

        /// <summary>
        /// Runs two passes over the file: one to detect the encoding and one to check the shape of
        /// the table; it builds no state apart from m_fileEncoding.
        /// </summary>
        bool IImporterPlugIn.IsValidProjectFile(string projectPath)
        {
            // save file encoding :find the file encoding
            using (System.IO.StreamReader sr = new System.IO.StreamReader(projectPath, System.Text.Encoding.Default, true))
            {
                // The reader settles CurrentEncoding only after it has read data, so the whole
                // file is consumed. With BOM detection on, a byte-order mark chooses the encoding,
                // and Encoding.Default is kept otherwise.
                while (sr.Peek() >= 0)
                {
                    sr.Read();
                }
                // keep the detected file encoding
                m_fileEncoding = sr.CurrentEncoding;
            }

            // validate file
            using (System.IO.StreamReader sr = new System.IO.StreamReader(projectPath,m_fileEncoding))
            {
                string line = "";
                bool firstLine = false;
                int numColumns = 0;

                // Blank lines are skipped anywhere, so the header is the first non-empty line
                // rather than literally line one.
                while ((line = sr.ReadLine()) != null)
                {
                    if (line != "")
                    {
                        if (!firstLine)
                        {
                            // Both separators are accepted on the same line: "en,fr;de" gives
                            // three columns.
                            string[] fields = line.Split(new char[] { ',',';' });
                            numColumns = fields.Length;

                            // there must be at least two columns
                            if (numColumns < 2)
                            {
                                sr.Close();
                                return false;
                            }

                            // validate each field
                            foreach (string field in fields)
                            {
                                // Whitespace-only names count as empty, so the header "en, ,de" is
                                // rejected.
                                if (field.Trim() == "")
                                {
                                    sr.Close();
                                    return false;
                                }
                            }
                            firstLine = true;
                        }
                        else
                        {
                            string[] fields = line.Split(new char[] {',',';' });
                            int numCurrentColumns = fields.Length;

                            // Data rows only need the header's column count; empty cells are
                            // allowed here. With the header "en;fr", the row "a.wav;b.wav;c.wav"
                            // has three fields and fails.
                            if (numCurrentColumns != numColumns)
                            {
                                sr.Close();
                                return false;
                            }
                        }
                    }
                }
                sr.Close();
            }

            return true;
        }

        /// <summary>
        /// Repeats the checks of IsValidProjectFile while building state, and returns false on a
        /// bad header or a row of the wrong width.
        /// </summary>
        bool IImporterPlugIn.Initialize(string projectPath)
        {
            using (System.IO.StreamReader sr = new System.IO.StreamReader(projectPath, m_fileEncoding))
            {
                string line = "";
                bool firstLine = false;
                int numColumns = 0;
                // Recreated on each call, so rows from an earlier file do not carry over.
                m_audioFiles = new Dictionary<string, List<string>>();

                while ((line = sr.ReadLine()) != null)
                {
                    if (line != "")
                    {
                        if (!firstLine)
                        {
                            string[] fields = line.Split(new char[] { ',',';' });
                            numColumns = fields.Length;

                            // there must be at least two columns
                            if (numColumns < 2)
                            {
                                sr.Close();
                                return false;
                            }

                            // check empty fields
                            for (int i = 0; i < fields.Length; i++)
                            {
                                // Header names are stored trimmed, so " fr " becomes the language
                                // "fr".
                                fields[i] = fields[i].Trim();
                                if (fields[i] == "")
                                {
                                    sr.Close();
                                    return false;
                                }
                            }

                            // add the languages
                            m_languages = new List<string>(fields);
                            // The header has at least two non-empty names at this point, so index
                            // 0 always exists.
                            m_referenceLanguage = m_languages[0];
                            firstLine = true;
                        }
                        else
                        {
                            string[] fields = line.Split(new char[] {',',';' });
                            int numCurrentColumns = fields.Length;

                            if (numCurrentColumns != numColumns)
                            {
                                sr.Close();
                                return false;
                            }

                            // trim all fields, validation is not needed at this point
                            for (int i = 0; i < fields.Length; i++)
                                fields[i] = fields[i].Trim();

                            // reference file should not be empty; a later row repeating a
                            // reference path (after trimming) is skipped, so the first row wins
                            if (fields[0] != "" && !m_audioFiles.ContainsKey(fields[0]))
                            {
                                // With the header "en,fr,de", the row " a.wav , b.wav ,c.wav"
                                // becomes the key "a.wav" mapped to ["b.wav","c.wav"].
                                List<string> localizedPaths = new List<string>(fields);
                                localizedPaths.RemoveAt(0);
                                m_audioFiles.Add(fields[0], localizedPaths);
                            }
                        }
                    }
                }
                sr.Close();
            }
            return true;
        }

        void IImporterPlugIn.Terminate()
        {
            // Empties the state built by Initialize; the reference language and the encoding stay
            // as they are.
            m_languages.Clear();
            m_audioFiles.Clear();
        }

        List<string> IImporterPlugIn.GetLanguages()
        {
            // Returns the stored list itself, so changes made by the caller alter the plugin's
            // language list.
            return m_languages;
        }

        string IImporterPlugIn.GetReferenceLanguage()
        {
            return m_referenceLanguage;
        }

        List<string> IImporterPlugIn.GetReferencePaths()
        {
            List<string> audioFilePaths = new List<string>();
            // Copies the keys into a new list, so changes made by the caller do not touch the map.
            foreach (string audioFile in m_audioFiles.Keys)
            {
                audioFilePaths.Add(audioFile);
            }
            return audioFilePaths;
        }

        string IImporterPlugIn.GetLocalizedPath(string refFilePath, string language)
        {
            List<string> paths = null;
            // Both lookups use default string equality, so the path and the language must match
            // exactly, including case; otherwise the method returns null.
            if (m_audioFiles.TryGetValue(refFilePath, out paths))
            {
                if (m_languages.Contains(language))
                {
                    // path index is one less than language index (first item is reference path)
                    int index = m_languages.IndexOf(language);
                    // The reference language (index 0) is the reference path itself; with
                    // languages "en,fr,de", "de" is index 2 and maps to paths[1].
                    return index == 0 ? refFilePath : paths[index - 1];
                }
            }
            return null;
        }

        List<string> IImporterPlugIn.GetLocalizedFiles(string language)
        {
            // Always returns an empty list, whatever the language.
            return new List<string>();
        }

        /// <summary>
        /// No importer-specific settings are written.
        /// </summary>
        void IImporterPlugIn.WriteSpecific(ref System.Xml.XmlTextWriter writer)
        {
        }

        /// <summary>
        /// Nothing is read back, matching WriteSpecific.
        /// </summary>
        void IImporterPlugIn.ReadSpecific(ref System.Xml.XmlNode parentNode)
        {
        }
        #endregion
    }
}
