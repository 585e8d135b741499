/*
 * Models interactive dialogue lines made of numbered steps, where each step lists reference file
 * paths and one selected file, and also models the playback list built from selected sounds.
 * InteractiveDialogue keys lines by name, saves them as InteractiveDialogueLine elements followed
 * by the last selected line name, and reads them back from an AltoProject document. Each line
 * writes and reads its own steps through DialogueLineStep. When Globals.IsProjectTutorial is true,
 * stored paths are cut down to their file names and placed under a fixed tutorial folder in local
 * application data. PlaybackData pairs each selected reference file with a flag saying whether a
 * localized path should be looked up.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Linq;

using System.Globalization;
using System.Security.Cryptography;
using System.Xml.Linq;

namespace Alto.Data
{
    /// <summary>
    /// The index is fixed at construction. The reference paths and the selection are persisted, but
    /// IsExsitLocalizedFile is neither written nor read.
    /// </summary>
    public class DialogueLineStep
    {
        public DialogueLineStep(uint index)
        {
            m_index = index;
            m_refFileList = new List<string>();
            m_selectedRefFileName = string.Empty;
            m_bIsExistLocalizedFile = false;
        }
        /// <summary>
        /// Writes Index, the reference paths and the selected file inside one
        /// InteractiveDialogueLineStep element. The ReferecenFile element name must match the one
        /// ReadSpecific looks for, so change both together.
        /// </summary>
        public void WriteSpecific(ref XmlTextWriter writer)
        {
            writer.WriteStartElement("InteractiveDialogueLineStep");

            XmlUtils.WriteElement("Index", m_index.ToString());

            writer.WriteStartElement("ReferenceFiles");
            foreach (string path in m_refFileList)
            {
                XmlUtils.WriteElement("ReferecenFile", path);
            }
            writer.WriteEndElement();

            XmlUtils.WriteElement("SelectedRefFile", m_selectedRefFileName);

            writer.WriteEndElement();
        }

        /// <summary>
        /// Reads only the reference paths: Index arrives through the constructor, and
        /// SelectedRefFileName is set by InteractiveDialogueLine.ReadSpecific. Paths are appended,
        /// so calling this twice doubles the list.
        /// </summary>
        public void ReadSpecific(XmlNode node)
        {
            var refFileNodes = node.SelectSingleNode("ReferenceFiles").SelectNodes("ReferecenFile");
            foreach (XmlNode fileNode in refFileNodes)
            {
                if(Globals.IsProjectTutorial == false)
                {
                    this.m_refFileList.Add(fileNode.Attributes["value"].Value);
                }
                else
                {
                    // Tutorial mode keeps only the file name, so a stored path ending in hello.wav
                    // becomes hello.wav inside the fixed tutorial folder under
                    // LocalApplicationData.
                    var fileName = Path.GetFileName(fileNode.Attributes["value"].Value);
                    this.m_refFileList.Add(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "cylerel", "Alto", "Tutorial", "English", fileName));
                }
                
            }
        }

        private uint m_index;
        public uint Index { get { return m_index; } }

        private List<string> m_refFileList;
        public List<string> ReferenceFilePathList { get { return m_refFileList; } set { m_refFileList = value; } }

        private string m_selectedRefFileName = string.Empty;
        public string SelectedRefFileName { get { return m_selectedRefFileName; } set { m_selectedRefFileName = value; } }

        private bool m_bIsExistLocalizedFile = false;
        public bool IsExsitLocalizedFile { get { return m_bIsExistLocalizedFile; } set { m_bIsExistLocalizedFile = value; } }

    }
    /// <summary>
    /// Holds the ordered sounds to play and the language used to resolve their localized paths.
    /// AddSelectedSound fills the list and ClearSelectedSoundList empties it.
    /// </summary>
    public class PlaybackData
    {
        public PlaybackData()
        {
            m_soundFileDataList = new List<SoundFileData>();
            m_interval = 0f;
            m_language = string.Empty;
        }
        public void ClearSelectedSoundList()
        {
            m_soundFileDataList.Clear();
        }
        public void AddSelectedSound(string refFileName, bool isExistLocalizedFile)
        {
            m_soundFileDataList.Add(new SoundFileData(refFileName, isExistLocalizedFile));
        }

        /// <summary>
        /// Builds a new list on each read, with one entry per selected sound in the same order as
        /// PlaybackReferencePathList. A flagged sound gets its localized path for the current
        /// language and an unflagged one gets an empty string; for example, sounds A (flagged) and
        /// B (not) give [localized path of A, ""]. Each flagged entry calls
        /// Globals.Project.SourceProject, so a project must be loaded.
        /// </summary>
        public List<string> VoiceList
        {
            get
            {
                List<string> voiceList = new List<string>();
                foreach (var soundData in m_soundFileDataList)
                {
                    if(soundData.IsExistLocalizedFile == true)
                    {
                        voiceList.Add(Globals.Project.SourceProject.GetLocalizedPath(soundData.ReferenceFileName, m_language));
                    }
                    else
                    {
                        voiceList.Add(string.Empty);
                    }
                }
                return voiceList;
            }
        }

        /// <summary>
        /// Also returns a fresh list on every read, so changing that list does not change the
        /// stored sounds.
        /// </summary>
        public List<string> PlaybackReferencePathList
        {
            get { return m_soundFileDataList.Select(data => data.ReferenceFileName).ToList(); }
        }
        
        private List<SoundFileData> m_soundFileDataList;

        private float m_interval;
        public float Interval { get { return m_interval; } set { m_interval = value; } }

        /// <summary>
        /// This property is write-only, and the language it sets is used only inside VoiceList. It
        /// stays empty until set.
        /// </summary>
        public string Language { set { m_language = value; } }
        private string m_language = string.Empty;

        private class SoundFileData
        {
            public string ReferenceFileName { get { return m_refFileName; } set { m_refFileName = value; } }
            private string m_refFileName;
            public bool IsExistLocalizedFile { get { return m_bIsExistLocalizedFile; } set { m_bIsExistLocalizedFile = value; } }
            private bool m_bIsExistLocalizedFile;

            public SoundFileData(string refFileName, bool isExistLocalizedFile)
            {
                m_refFileName = refFileName;
                m_bIsExistLocalizedFile = isExistLocalizedFile;
            }
        }
    }

    /// <summary>
    /// The root of the dialogue data: lines keyed by name, the name of the selected line, and the
    /// playback data. Its own Interval is not included in Write or Read.
    /// </summary>
    public class InteractiveDialogue
    {
        private float m_interval;
        public float Interval { get { return m_interval; } set { m_interval = value; } }

        private Dictionary<string, InteractiveDialogueLine> m_dialogueLineDic;
        public Dictionary<string, InteractiveDialogueLine> DialogueLineDictionary
        {
            get { return m_dialogueLineDic; }
            set { m_dialogueLineDic = value; }
        }

        private string m_selectedDialogueLine = string.Empty;
        public string SelectedDialogueLine 
        {
            get { return m_selectedDialogueLine; }
            // Setting the empty string also replaces the playback data with a new empty instance;
            // any other value leaves PlaybackData as it is.
            set 
            { 
                m_selectedDialogueLine = value;
                if(m_selectedDialogueLine == string.Empty)
                {
                    m_playbackData = new PlaybackData();
                }
            }
        }

        private PlaybackData m_playbackData;
        public PlaybackData PlaybackData { get { return m_playbackData; } set { m_playbackData = value;} }

        public InteractiveDialogue()
        {
            m_interval = 0f;
            m_dialogueLineDic = new Dictionary<string, InteractiveDialogueLine>();
            m_selectedDialogueLine = string.Empty;
            m_playbackData = new PlaybackData();
        }

        /// <summary>
        /// Drops every stored reference path whose full path is not in refPaths, so refPaths is
        /// expected to hold full paths. Iterating over a copy of each list lets Remove run without
        /// breaking the enumeration. Contains is an exact, case-sensitive string match, so a path
        /// that differs only in letter case or separators is removed. Path.GetFullPath resolves
        /// relative stored paths against the current directory.
        /// </summary>
        public void Synchronize(List<string> refPaths)
        {
            //  Remove deleted reference files.
            foreach (var lines in m_dialogueLineDic)
            {
                foreach (var step in lines.Value.StepList)
                {
                    foreach (var refPath in new List<string>(step.ReferenceFilePathList))
                    {
                        if (!refPaths.Contains(Path.GetFullPath(refPath)))
                        {
                            step.ReferenceFilePathList.Remove(refPath);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Writes every line, then the selected line name, using the literal "None" when nothing is
        /// selected. Read maps "None" back to empty, so a line actually named "None" reads back as
        /// unselected.
        /// </summary>
        public void Write(ref XmlTextWriter writer)
        {
            writer.WriteStartElement("InteractiveDialogue");

            foreach (var line in m_dialogueLineDic)
            {
                line.Value.WriteSpecific(ref writer);
            }

            if (m_selectedDialogueLine != string.Empty)
            {
                XmlUtils.WriteElement("LastSelectedDialogueLineName", m_selectedDialogueLine);
            }
            else
            {
                XmlUtils.WriteElement("LastSelectedDialogueLineName", "None");
            }

            writer.WriteEndElement();
        }
        /// <summary>
        /// Returns without changes when AltoProject has no direct InteractiveDialogue child, so
        /// projects without dialogue data still load; a missing AltoProject node throws
        /// NullReferenceException. Lines are added to the existing dictionary, and a repeated name
        /// makes Dictionary.Add throw ArgumentException.
        /// </summary>
        public void Read(ref XmlDocument xmlDoc)
        {
            bool bExistInteractive = false;
            var rootNodes = xmlDoc.SelectSingleNode("//AltoProject").ChildNodes;
            foreach (XmlNode node in rootNodes)
            {
                if (node.Name == "InteractiveDialogue")
                {
                    bExistInteractive = true;
                    break;
                }
            }
            if (bExistInteractive == false)
            {
                return;
            }


            // The check above guarantees that this // search finds at least one
            // InteractiveDialogue element.
            var baseNode = xmlDoc.SelectSingleNode("//InteractiveDialogue");

            var lineNodes = baseNode.SelectNodes(".//InteractiveDialogueLine");
            foreach (XmlNode node in lineNodes)
            {
                var name = node.SelectSingleNode("Name").Attributes["value"].Value;
                InteractiveDialogueLine line = new InteractiveDialogueLine(name);
                line.ReadSpecific(node);
                m_dialogueLineDic.Add(name, line);
            }

            m_selectedDialogueLine = baseNode.SelectSingleNode("LastSelectedDialogueLineName").Attributes["value"].Value;
            if (m_selectedDialogueLine == "None")
            {
                m_selectedDialogueLine = string.Empty;
            }
        }
    }

    public class InteractiveDialogueLine
    {
        /// <summary>
        /// The line's XML methods neither write nor read this data, so a loaded line starts with an
        /// empty sound name and a StepIndex of uint.MaxValue.
        /// </summary>
        public class SelectedSoundData
        {
            private string m_soundName = string.Empty;
            public String SoundName { get { return m_soundName; } set { m_soundName = value; } }

            private uint m_stepIndex = uint.MaxValue;
            public uint StepIndex { get { return m_stepIndex; } set { m_stepIndex = value; } }

            public SelectedSoundData()
            {
                m_soundName = string.Empty;
                m_stepIndex = uint.MaxValue;
            }
        }

        public InteractiveDialogueLine(string name)
        {
            m_name = name;
            m_stepList = new List<DialogueLineStep>();
            m_selectedSoundData = new SelectedSoundData();
        }
        /// <summary>
        /// Writes the name, each step, the interval and the language, and leaves SelectedSound out.
        /// </summary>
        public void WriteSpecific(ref XmlTextWriter writer)
        {
            writer.WriteStartElement("InteractiveDialogueLine");

            XmlUtils.WriteElement("Name", m_name);

            foreach (var step in m_stepList)
            {
                step.WriteSpecific(ref writer);
            }

            // The float is written with the invariant culture, and ReadSpecific also accepts a
            // comma decimal separator from files saved under other cultures.
            XmlUtils.WriteElement("Interval", m_interval.ToString(CultureInfo.InvariantCulture));
            XmlUtils.WriteElement("Language", m_language);

            writer.WriteEndElement();
        }
        /// <summary>
        /// InteractiveDialogue.Read reads the Name element before construction; this method reads
        /// the steps, the interval and the language. Steps are appended in document order and keep
        /// their stored Index, which is not checked against their position.
        /// </summary>
        public void ReadSpecific(XmlNode node)
        {
            var stepNodes = node.SelectNodes(".//InteractiveDialogueLineStep");
            foreach(XmlNode stepNode in stepNodes)
            {
                uint index = Convert.ToUInt32(stepNode.SelectSingleNode("Index").Attributes["value"].Value);
                DialogueLineStep step = new DialogueLineStep(index);
                step.ReadSpecific(stepNode);
                if (Globals.IsProjectTutorial == false)
                {
                    step.SelectedRefFileName = stepNode.SelectSingleNode("SelectedRefFile").Attributes["value"].Value;
                }
                else
                {
                    // Applies the same tutorial folder change as DialogueLineStep.ReadSpecific, so
                    // a selected file that was one of the step's references still matches its
                    // changed entry.
                    var fileName = Path.GetFileName(stepNode.SelectSingleNode("SelectedRefFile").Attributes["value"].Value);
                    step.SelectedRefFileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "cylerel", "Alto", "Tutorial", "English", fileName);
                }
                
                this.m_stepList.Add(step);
            }

            // For example, "0,75" becomes "0.75" and parses to 0.75f. A value containing both
            // separators, such as "1,000.5", turns into "1.000.5" and makes Convert.ToSingle throw
            // FormatException.
            m_interval = Convert.ToSingle(node.SelectSingleNode("Interval").Attributes["value"].Value.Replace(',', '.'), CultureInfo.InvariantCulture);
            m_language = node.SelectSingleNode("Language").Attributes["value"].Value;
        }
        private string m_name;
        public string Name { get { return m_name; } set { m_name = value; } }

        private List<DialogueLineStep> m_stepList;
        public List<DialogueLineStep> StepList { get { return m_stepList; } set { m_stepList = value; } }

        private float m_interval;
        public float Interval { get { return m_interval; } set { m_interval = value; } }

        private string m_language = string.Empty;
        public string Language { get { return m_language; } set { m_language = value; } }

        private SelectedSoundData m_selectedSoundData;
        public SelectedSoundData SelectedSound { get { return m_selectedSoundData; } set { m_selectedSoundData = value; } }
    }
}
