/*
 * Holds the options for correcting files: which properties to fix, how output files are named or
 * placed, and which files to skip. It also round-trips these options through XML. Read finds the
 * first CorrectionSettings element anywhere in a loaded XmlDocument and copies each child's
 * "value" attribute into the fields, parsing enums by member name and booleans with
 * Convert.ToBoolean. Write opens a CorrectionSettings element on the given writer, emits each
 * option through XmlUtils.WriteElement and then closes the element, so the element names used in
 * Read and Write must stay identical. When no CorrectionSettings element exists, every field keeps
 * its initial value.
 */
using Alto.Data;
using System;
using System.Collections.Generic;
using System.Xml;

namespace Alto.Data
{
    public class CorrectionSettings
    {
        /// <summary>
        /// Read appends to whatever this list already holds, so reading into an instance that was
        /// used before keeps the earlier entries.
        /// </summary>
        private List<string> m_languages = new List<string>();
        public List<string> Languages { get { return m_languages; } set { m_languages = value; } }

        /// <summary>
        /// All enums here are saved by member name, so renaming a member makes Enum.Parse reject
        /// XML that still holds the old name.
        /// </summary>
        public enum CorrectionMode
        {
            Overwrite,
            CreateNewFile,
        }
        /// <summary>
        /// Stays Overwrite, the first member, when Read finds no CorrectionSettings element.
        /// </summary>
        private CorrectionMode m_correctionMode;
        public CorrectionMode FileCorrection { get { return this.m_correctionMode; } set { this.m_correctionMode = value; } }

        public enum NewFileCreation
        {
            UnderNewRoot,
            WithNewName,
        }
        private NewFileCreation m_newFileCreation;
        public NewFileCreation NewFilePath { get { return this.m_newFileCreation; } set { this.m_newFileCreation = value; } }

        private string m_newRootPath = "";
        public string NewRootPath { get { return this.m_newRootPath; } set { this.m_newRootPath = value; } }

        /// <summary>
        /// Starts as "_fixed" unless Read replaces it. Write calls ToString on this field and on
        /// NewRootPath, so neither may be null when saving.
        /// </summary>
        private string m_newFileSuffix = "_fixed";
        public string NewFileSuffix { get { return this.m_newFileSuffix; } set { this.m_newFileSuffix = value; } }

        /// <summary>
        /// Like Languages, this list is filled by appending in Read, not by replacing it.
        /// </summary>
        private List<string> m_excludedFiles = new List<string>();
        public List<string> ExcludedFiles { get { return m_excludedFiles; } set { m_excludedFiles = value; } }

        private bool m_bCorrectSampleRate;
        public bool CorrectSampleRate { get { return m_bCorrectSampleRate; } set { m_bCorrectSampleRate = value; } }

        private bool m_bCorrectChannels;
        public bool CorrectChannels { get { return m_bCorrectChannels; } set { m_bCorrectChannels = value; } }

        private bool m_bCorrectBitDepth;
        public bool CorrectBitDepth { get { return this.m_bCorrectBitDepth; } set { this.m_bCorrectBitDepth = value; } }

        private bool m_bCorrectPaddingIn;
        public bool CorrectPaddingIn { get { return m_bCorrectPaddingIn; } set { m_bCorrectPaddingIn = value; } }

        private bool m_bCorrectPaddingOut;
        public bool CorrectPaddingOut { get { return m_bCorrectPaddingOut; } set { m_bCorrectPaddingOut = value; } }

        private bool m_bCorrectLoudness;
        public bool CorrectLoudness { get { return this.m_bCorrectLoudness; } set { this.m_bCorrectLoudness = value; } }

        private bool m_bCorrectMissingFile;
        public bool CorrectMissingFile { get { return m_bCorrectMissingFile; } set { m_bCorrectMissingFile = value; } }

        /// <summary>
        /// One enum serves the padding-in, padding-out and loudness targets, and each target is
        /// stored as its own element.
        /// </summary>
        public enum CorrectionTarget
        {
            Exact,
            SmallestChange,
        }
        private CorrectionTarget m_paddingInTarget;
        public CorrectionTarget PaddingInTarget { get { return this.m_paddingInTarget; } set { this.m_paddingInTarget = value; } }
        private CorrectionTarget m_paddingOutTarget;
        public CorrectionTarget PaddingOutTarget { get { return this.m_paddingOutTarget; } set { this.m_paddingOutTarget = value; } }
        private CorrectionTarget m_loudnessTarget;
        public CorrectionTarget LoudnessTarget { get { return this.m_loudnessTarget; } set { this.m_loudnessTarget = value; } }

        public enum CorrectMissingFileMode
        {
            CreateErrorSignal,
            CopyReferenceFile
        }
        private CorrectMissingFileMode m_missingFileMode;
        public CorrectMissingFileMode MissingFileMode { get { return this.m_missingFileMode; } set { this.m_missingFileMode = value; } }

        /// <summary>
        /// Read and Write do not handle this flag, so its value is kept only for the lifetime of
        /// the object.
        /// </summary>
        private bool m_bKeepFolderHierarchy;
        public bool KeepFolderHierarchy { get { return m_bKeepFolderHierarchy; } set { m_bKeepFolderHierarchy = value; } }

        /// <summary>
        /// Returns without changes when the document has no CorrectionSettings element. Otherwise
        /// each child element looked up with SelectSingleNode must exist, because a null result
        /// makes the chained Attributes access throw NullReferenceException. The ref parameter is
        /// never reassigned.
        /// </summary>
        public void Read(ref XmlDocument xmlDoc)
        {
            // The // axis matches at any depth, and the .// lookups below search all descendants,
            // so element order in the file does not matter.
            var correctNode = xmlDoc.SelectSingleNode("//CorrectionSettings");
            if (correctNode == null)
            {
                return;
            }
            
            this.m_correctionMode = (CorrectionMode)Enum.Parse(typeof(CorrectionMode), correctNode.SelectSingleNode(".//CorrectionMode").Attributes["value"].Value);
            this.m_newFileCreation = (NewFileCreation)Enum.Parse(typeof(NewFileCreation), correctNode.SelectSingleNode(".//NewFileCreation").Attributes["value"].Value);
            this.m_newRootPath = correctNode.SelectSingleNode(".//NewRootPath").Attributes["value"].Value;
            this.m_newFileSuffix = correctNode.SelectSingleNode(".//NewFileSuffix").Attributes["value"].Value;

            // The Languages element must exist even when it is empty. ExcludedFiles is matched as
            // part of a path, so a missing ExcludedFiles element just yields no entries.
            foreach (XmlNode node in correctNode.SelectSingleNode(".//Languages").SelectNodes(".//Language"))
            {
                this.Languages.Add(node.Attributes["value"].Value);
            }
            foreach (XmlNode node in correctNode.SelectNodes(".//ExcludedFiles/File"))
            {
                this.ExcludedFiles.Add(node.Attributes["value"].Value);
            }
            // Convert.ToBoolean accepts "True" and "False" in any letter case, which covers what
            // bool.ToString produces in Write.
            this.CorrectMissingFile = Convert.ToBoolean(correctNode.SelectSingleNode(".//MissingFile").Attributes["value"].Value);
            this.CorrectSampleRate = Convert.ToBoolean(correctNode.SelectSingleNode(".//SampleRate").Attributes["value"].Value);
            this.CorrectBitDepth = Convert.ToBoolean(correctNode.SelectSingleNode(".//BitDepth").Attributes["value"].Value);
            this.CorrectChannels = Convert.ToBoolean(correctNode.SelectSingleNode(".//Channels").Attributes["value"].Value);
            this.CorrectPaddingIn = Convert.ToBoolean(correctNode.SelectSingleNode(".//PaddingIn").Attributes["value"].Value);
            this.CorrectPaddingOut = Convert.ToBoolean(correctNode.SelectSingleNode(".//PaddingOut").Attributes["value"].Value);
            this.CorrectLoudness = Convert.ToBoolean(correctNode.SelectSingleNode(".//Loudness").Attributes["value"].Value);
            this.MissingFileMode = (CorrectMissingFileMode)Enum.Parse(typeof(CorrectMissingFileMode), correctNode.SelectSingleNode(".//MissingFileMode").Attributes["value"].Value);

            this.PaddingInTarget = (CorrectionTarget)Enum.Parse(typeof(CorrectionTarget), correctNode.SelectSingleNode(".//PaddingInTarget").Attributes["value"].Value);
            this.PaddingOutTarget = (CorrectionTarget)Enum.Parse(typeof(CorrectionTarget), correctNode.SelectSingleNode(".//PaddingOutTarget").Attributes["value"].Value);
            this.LoudnessTarget = (CorrectionTarget)Enum.Parse(typeof(CorrectionTarget), correctNode.SelectSingleNode(".//LoudnessTarget").Attributes["value"].Value);
        }

        /// <summary>
        /// Emits the elements in a fixed order, which Read does not depend on. The Languages and
        /// ExcludedFiles containers are opened and closed directly on the writer, with their items
        /// emitted in between.
        /// </summary>
        public void Write(ref XmlTextWriter writer)
        {
            writer.WriteStartElement("CorrectionSettings");

            XmlUtils.WriteElement("CorrectionMode", m_correctionMode.ToString());
            XmlUtils.WriteElement("NewFileCreation", this.m_newFileCreation.ToString());
            XmlUtils.WriteElement("NewRootPath", this.m_newRootPath.ToString());
            XmlUtils.WriteElement("NewFileSuffix", this.m_newFileSuffix.ToString());

            writer.WriteStartElement("Languages");
            foreach (string lnaguage in this.m_languages)
            {
                XmlUtils.WriteElement("Language", lnaguage);
            }
            writer.WriteEndElement();

            writer.WriteStartElement("ExcludedFiles");
            foreach (string file in this.ExcludedFiles)
            {
                XmlUtils.WriteElement("File", file);
            }
            writer.WriteEndElement();

            // Booleans and enums are written with ToString, giving "True"/"False" and enum member
            // names that Read parses back.
            XmlUtils.WriteElement("MissingFile", this.CorrectMissingFile.ToString());
            XmlUtils.WriteElement("SampleRate", this.CorrectSampleRate.ToString());
            XmlUtils.WriteElement("BitDepth", CorrectBitDepth.ToString());
            XmlUtils.WriteElement("Channels", CorrectChannels.ToString());
            XmlUtils.WriteElement("PaddingIn", CorrectPaddingIn.ToString());
            XmlUtils.WriteElement("PaddingOut", CorrectPaddingOut.ToString());
            XmlUtils.WriteElement("Loudness", CorrectLoudness.ToString());
            
            XmlUtils.WriteElement("PaddingInTarget", PaddingInTarget.ToString());
            XmlUtils.WriteElement("PaddingOutTarget", PaddingOutTarget.ToString());
            XmlUtils.WriteElement("LoudnessTarget", LoudnessTarget.ToString());
            XmlUtils.WriteElement("MissingFileMode", MissingFileMode.ToString());

            writer.WriteEndElement();
        }
    }
}
