// Stand-in for the tsugiAudioExporter library (the vendor's middleware project writer, not in
// this repository): the export options Alto fills in its export settings forms.
using System.Collections.Generic;

namespace tsugiAudioExporter
{
    /// <summary>
    /// Settings shared by every export target.
    /// </summary>
    public class Options
    {
        public class CommentSettings
        {
            public string ContainerComment = string.Empty;
            public string CueComment = string.Empty;
        }

        /// <summary>The middleware project file the dialogue is written into.</summary>
        public string ExportPath = string.Empty;
        /// <summary>Version of the target project; null lets the exporter read it from the project.</summary>
        public string Version;
        public bool RunEditorAfterExport;
        public CommentSettings Comments = new CommentSettings();
    }

    public class WWiseOptions : Options
    {
        /// <summary>Names are the Wwise object kinds written for the container.</summary>
        public enum ContainerType
        {
            ActorMixer,
            RandomSequenceContainer,
            SwitchContainer,
            BlendContainer,
        }

        public string NewWorkUnitName = "AltoDialogue";
        public string ContainerName = "AltoDialogueContainer";
        public ContainerType TypeOfContainer = ContainerType.ActorMixer;
        public string BusName = string.Empty;
        public short DefaultVoiceLPF;
        public short DefaultVoiceHPF;
        public int DefaultVoicePitch;
        public double DefaultVoiceVolume;
        public bool DialogueDataInComments;
    }

    public class ADX2Options : Options
    {
        public enum CueOrganization
        {
            None,
            OneCuePerFile,
            OneCueForAllFiles,
        }

        public enum CueType
        {
            Polyphonic,
            Sequential,
            Shuffle,
            Random,
            RandomNoRepeat,
            Switch,
            ComboSequential,
        }

        public enum VoiceBehaviour
        {
            Normal,
            Virtual,
            VirtualRetrigger,
            Stop,
        }

        public enum ProjectMode
        {
            Material,
            Cue,
        }

        public ProjectMode Mode = ProjectMode.Material;
        public string MaterialsSubFolder = string.Empty;
        public bool LocalMaterials;
        public string WorkUnitName = string.Empty;
        public string CueSheetSubFolder = string.Empty;
        public string CueSheetName = string.Empty;
        public string CueSubFolder = string.Empty;
        public CueOrganization Organization = CueOrganization.None;
        public CueType TypeOfCue = CueType.Polyphonic;
        public VoiceBehaviour CueVoiceBehaviour = VoiceBehaviour.Normal;
        public float CueVolume = 1.0f;
        public float CueVolumeRandomRange;
        public short CuePitch;
        public short CuePitchRandomRange;
        public string CueBusMap = string.Empty;
        public string CueCategory = string.Empty;
        public bool DialogueDataInComments;
        public List<LanguageSetting> LanguageSettings = new List<LanguageSetting>();
    }

    /// <summary>
    /// One language of an ADX2 project: where its materials go and how its file names differ.
    /// </summary>
    public class LanguageSetting
    {
        public LanguageSetting(string language, string outputFolder, string replaceFolder, string baseLanguage, string prefix, string suffix)
        {
            Language = language;
            OutputFolder = outputFolder ?? string.Empty;
            ReplaceFolder = replaceFolder ?? string.Empty;
            BaseLanguage = baseLanguage ?? string.Empty;
            Prefix = prefix ?? string.Empty;
            Suffix = suffix ?? string.Empty;
        }

        public string Language { get; private set; }
        public string OutputFolder { get; private set; }
        public string ReplaceFolder { get; private set; }
        public string BaseLanguage { get; private set; }
        public string Prefix { get; private set; }
        public string Suffix { get; private set; }
    }

    /// <summary>
    /// What an ADX2 project's .atmcglobal holds that the export needs.
    /// </summary>
    public class ADX2GlobalSettings
    {
        public string Version = string.Empty;
        public List<LanguageSetting> LanguageSettings = new List<LanguageSetting>();
        public List<string> BusMaps = new List<string>();
        /// <summary>Category name to its path under the category groups, e.g. "/Voice/Dialogue".</summary>
        public Dictionary<string, string> Categories = new Dictionary<string, string>();
    }

    /// <summary>
    /// Script details written as comments next to an exported file.
    /// </summary>
    public class FileExtraData
    {
        public string Character { get; set; }
        public string Actor { get; set; }
        public string ScriptLine { get; set; }
        public List<string> MetaTags { get; set; }

        internal string ToComment()
        {
            List<string> parts = new List<string>();
            if (!string.IsNullOrEmpty(Character)) parts.Add("Character: " + Character);
            if (!string.IsNullOrEmpty(Actor)) parts.Add("Actor: " + Actor);
            if (!string.IsNullOrEmpty(ScriptLine)) parts.Add("Line: " + ScriptLine);
            if (MetaTags != null && MetaTags.Count > 0) parts.Add("Tags: " + string.Join(", ", MetaTags));
            return string.Join("\n", parts);
        }
    }
}
