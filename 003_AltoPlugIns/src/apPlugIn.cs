/*
 * Defines the contract between Alto Server and its plug-ins. A plug-in class is tagged with
 * AltoPluginAttribute to state its kind, and implements IPlugIn through the importer, exporter or
 * tool interface. Its configurable properties are marked with PlugInParameterAttribute subclasses
 * that carry name, group, line and default metadata. Host services are declared as delegate types
 * and collected in AltoServerCommands, which a tool receives in Execute together with a
 * PlugInProgress callback. Importers and exporters instead share Initialize and Terminate methods
 * around a project path, plus WriteSpecific and ReadSpecific for their own XML settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;

namespace AltoPlugIns
{
    /// <summary>
    /// Members take the implicit values 0, 1 and 2 in the order listed, so inserting or reordering
    /// names changes their underlying numbers.
    /// </summary>
    public enum PlugInType
    {
        Importer,
        Exporter,
        Tool,
    }

    /// <summary>
    /// Only classes may carry this attribute. It holds the single PlugInType passed to the
    /// constructor and reads it back through Type, so a class's kind is fixed at compile time by
    /// its attribute argument.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AltoPluginAttribute : System.Attribute
    {
        PlugInType m_type;

        public AltoPluginAttribute(PlugInType type)
        {
            m_type = type;
        }

        public PlugInType Type
        {
            get
            {
                return m_type;
            }
        }
    }

    /// <summary>
    /// PlaybackFinished takes no arguments and returns nothing; it is the callback type a plug-in
    /// hands to StartPlayback.
    /// </summary>
    public delegate void PlaybackFinished();
    public delegate bool StartPlayback(string path, PlaybackFinished callback);
    public delegate void StopPlayback();
    /// <summary>
    /// GetSampleData returns the samples as floats and reports their format through its out
    /// parameters. UpdateSampleData and WriteSampleData take the same three format fields as
    /// inputs, so data read here can be passed back with the format values it came with.
    /// </summary>
    public delegate float[] GetSampleData(string path, out UInt16 bitDepth, out float sampleRate, out UInt16 channels);
    public delegate bool UpdateSampleData(string path, float[] data, UInt16 bitDepth, float sampleRate, UInt16 channels);
    public delegate bool WriteSampleData(string path, float[] data, UInt16 bitDepth, float sampleRate, UInt16 channels);
    public delegate string GetReferenceLanguage();
    public delegate List<string> GetLanguages();
    public delegate List<string> GetReferenceFiles();
    public delegate string GetLocalizedFile(string referencePath, string language);
    public delegate List<string> GetMetaTags(string path);
    public delegate bool SetMetaTags(string path, List<string> metaTags);
    public delegate bool GetScriptInformation(string path, out string text, out string character, out string actor);
    public delegate bool SetScriptInformation(string path, string text, string character, string actor);
    /// <summary>
    /// The loudness, range, RMS and true-peak delegates share a data array, a channel count and a
    /// ChannelMapping. CalculateLKFS and CalculateLRA also return an array through an out parameter
    /// beside their single float result, and CalculateRMS alone takes no sample rate.
    /// </summary>
    public delegate float CalculateLKFS(float[] data, float sampleRate, uint channels, ChannelMapping channelMapping, out float[] momentaryLoudness);
    public delegate float CalculateLRA(float[] data, float sampleRate, uint channels, ChannelMapping channelMapping, out float[] shortTermLoudness);
    public delegate float CalculateRMS(float[] data, uint channels, ChannelMapping channelMapping);
    public delegate float CalculatedBTP(float[] data, float sampleRate, uint channels, ChannelMapping channelMapping);
    public delegate float[] GetSpectrum(float[] data);
    public delegate float[] GetSpectralBands(float[] data, float sampleRate, out float[] centerFreq, out float[] bandwidth);
    public delegate float[] GetPitchEnvelope(float[] data, float sampleRate, float blockDuration, float minPitch, float maxPitch, float noiseThreshold);
    public delegate float[] GetAmplitudeEnvelope(float[] data, float sampleRate);
    /// <summary>
    /// Data is taken by ref, so an implementation may replace the caller's array rather than only
    /// edit it in place; clipping is reported through the out flag.
    /// </summary>
    public delegate void CorrectLKFS(ref float[] data, float samplerate, uint channels, float targetLKFS, out bool clipping);

    /// <summary>
    /// Listed in the order DTS, ITU, Film with implicit values 0 to 2; the loudness delegates above
    /// take one of these alongside the channel count.
    /// </summary>
    public enum ChannelMapping
    {
        DTS,
        ITU,
        Film
    }

    public delegate bool PlugInProgress(string task, float globalPercentage);

    /// <summary>
    /// Each field is a public delegate that starts out null. Invoking one the host has not assigned
    /// throws NullReferenceException, so a plug-in holding this object depends on the host filling
    /// every command it calls.
    /// </summary>
    public class AltoServerCommands
    {
        public StartPlayback StartPlayback;
        public StopPlayback StopPlayback;
        public GetSampleData GetSampleData;
        public UpdateSampleData UpdateSampleData;
        public WriteSampleData WriteSampleData;
        public GetReferenceLanguage GetReferenceLanguage;
        public GetLanguages GetLanguages;
        public GetReferenceFiles GetReferenceFiles;
        public GetLocalizedFile GetLocalizedFile;
        public GetMetaTags GetMetaTags;
        public SetMetaTags SetMetaTags;
        public GetScriptInformation GetScriptInformation;
        public SetScriptInformation SetScriptInformation;
        public CalculateLKFS CalculateLKFS;
        public CalculateLRA CalculateLRA;
        public CalculatedBTP CalculatedBTP;
        public CalculateRMS CalculateRMS;
        public GetSpectrum GetSpectrum;
        public GetSpectralBands GetSpectralBands;
        public GetPitchEnvelope GetPitchEnvelope;
        public GetAmplitudeEnvelope GetAmplitudeEnvelope;
        public CorrectLKFS CorrectLKFS;
    }

    /// <summary>
    /// Members shared by all three plug-in kinds. Type here is separate from the
    /// AltoPluginAttribute on the class, and nothing in this file ties the two together.
    /// </summary>
    public interface IPlugIn
    {
        //
        // Metadata
        //

        String Name { get; }
        String Description { get; }
        String Author { get; }
        Guid GUID { get; }
        Version Version { get; }
        PlugInType Type { get; }
        Image Logo { get; }

        //
        // Administration
        //

        bool HasEditor { get; }

        bool EditParameters();

        /// <summary>
        /// The verdict comes back as a bool and any message through the out string, which C#
        /// requires the implementation to assign on every return path.
        /// </summary>
        bool ValidateParameters(out String errorMessage);
    }

    /// <summary>
    /// The query methods below take no project argument, so they work from whatever state
    /// Initialize(projectPath) leaves in the implementation.
    /// </summary>
    public interface IImporterPlugIn : IPlugIn
    {
        String ProjectFilterString { get; }

        bool IsValidProjectFile(String projectPath);

        bool Initialize(String projectPath);

        void Terminate();

        List<String> GetLanguages();

        String GetReferenceLanguage();

        List<String> GetReferencePaths();

        String GetLocalizedPath(String refFilePath, String language);

        List<String> GetLocalizedFiles(String language);

        /// <summary>
        /// The writer and node are passed by ref, so an implementation may replace the caller's
        /// reference, not only write to or read from the object.
        /// </summary>
        void WriteSpecific(ref XmlTextWriter writer);

        void ReadSpecific(ref XmlNode parentNode);
    }

    /// <summary>
    /// Shares the importer's project methods but receives all content in one Export call: a
    /// reference language, a list of localized languages and a dictionary of string lists keyed by
    /// string.
    /// </summary>
    public interface IExporterPlugIn : IPlugIn
    {
        String ProjectFilterString { get; }

        bool IsValidProjectFile(String projectPath);

        bool Initialize(String projectPath);

        void Terminate();

        bool Export(String refLanguage, List<String> locLanguages, Dictionary<String, List<String>> files);

        void WriteSpecific(ref XmlTextWriter writer);

        void ReadSpecific(ref XmlNode parentNode);
    }

    /// <summary>
    /// Unlike importers and exporters, a tool's Initialize takes no project path; RequiresProject
    /// is the flag it exposes about needing one.
    /// </summary>
    public interface IToolPlugIn : IPlugIn
    {
        bool RequiresProject { get; }

        bool Initialize();

        void Terminate();

        /// <summary>
        /// Executes the Plug-In.
        /// </summary>
        /// <param name="commands">
        /// A reference to the Alto Server commands.
        /// You may hold on to this reference for interacting with Alto Server while the Plug-In is running.
        /// However, you should not store the reference after the Plug-In has finished running.
        /// </param>
        /// <param name="progress">
        /// A method to which you should report your progress so that the user can see how long
        /// the Plug-In will take to finish.
        /// </param>
        /// <param name="wasCancelled">
        /// Return true if the user cancelled the execution.
        /// If you indicate cancelling, no results are stored.
        /// </param>
        /// <param name="bDialogueModified">
        /// true, if the Plug-In modifies dialogue (i.e. the source and/or localized audio files).
        /// </param>
        /// <returns>
        /// Returns true if the Plug-In succeeded, false if not.
        /// </returns>
        bool Execute(AltoServerCommands commands, PlugInProgress progress, out bool wasCancelled, out bool bDialogueModified);
    }

    public enum StringType
    {
        String,
        FileReadPath,
        FileWritePath,
        FolderPath
    }

    /// <summary>
    /// The class is abstract and its only constructor is protected, so metadata is created only
    /// through the subclasses below, each of which assigns the shared public fields in its own
    /// constructor. Every constructor parameter type used is one C# permits as an attribute
    /// argument; changing one to a type outside that set would stop properties from being tagged
    /// with it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public abstract class PlugInParameterAttribute : System.Attribute
    {
        public String m_name;
        public String m_description;
        public String m_group;
        public UInt16 m_line;
        public String m_controlParameter;
        public int[] m_controlValues;

        protected PlugInParameterAttribute()
        {
        }
    }

    /// <summary>
    /// Unlike the other parameter attributes this one is not sealed, so it can be subclassed. The
    /// constructor stores default, minimum and maximum as given without comparing them, so def 12
    /// with min 0 and max 10 is kept as is.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PlugInNumberParameter : PlugInParameterAttribute
    {
        public readonly String m_unit;
        public readonly float m_defValue;
        public readonly float m_minValue;
        public readonly float m_maxValue;
        public readonly bool m_bInteger;

        public PlugInNumberParameter(String name, String description, String group, UInt16 line, String unit, float def, float min, float max, bool bInteger, String controlParameter, int[] controlValues)
        {
            m_name = name;
            m_description = description;
            m_group = group;
            m_line = line;
            m_unit = unit;
            m_defValue = def;
            m_minValue = min;
            m_maxValue = max;
            m_bInteger = bInteger;
            m_controlParameter = controlParameter;
            m_controlValues = controlValues;
        }
    }

    /// <summary>
    /// The default is an Int16 stored beside the array of value names, and the constructor keeps
    /// both exactly as passed.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class PlugInEnumParameter : PlugInParameterAttribute
    {
        public readonly String m_unit;
        public readonly Int16 m_defValue;
        public readonly String[] m_valueNames;

        public PlugInEnumParameter(String name, String description, String group, UInt16 line, String unit, Int16 def, String[] valueNames, String controlParameter, int[] controlValues)
        {
            m_name = name;
            m_description = description;
            m_group = group;
            m_line = line;
            m_unit = unit;
            m_defValue = def;
            m_valueNames = valueNames;
            m_controlParameter = controlParameter;
            m_controlValues = controlValues;
        }
    }

    /// <summary>
    /// Holds only a bool default beside the shared fields and, unlike the number and enum
    /// parameters, has no unit.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class PlugInBooleanParameter : PlugInParameterAttribute
    {
        public readonly bool m_defValue;

        public PlugInBooleanParameter(String name, String description, String group, UInt16 line, bool def, String controlParameter, int[] controlValues)
        {
            m_name = name;
            m_description = description;
            m_group = group;
            m_line = line;
            m_defValue = def;
            m_controlParameter = controlParameter;
            m_controlValues = controlValues;
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class PlugInStringParameter : PlugInParameterAttribute
    {
        public readonly String m_defValue;
        /// <summary>
        /// Records which StringType member applies: String, FileReadPath, FileWritePath or
        /// FolderPath.
        /// </summary>
        public readonly StringType m_stringType;


        public PlugInStringParameter(String name, String description, String group, UInt16 line, String def, StringType stringType, String controlParameter, int[] controlValues)
        {
            m_name = name;
            m_description = description;
            m_group = group;
            m_line = line;
            m_defValue = def;
            m_stringType = stringType;
            m_controlParameter = controlParameter;
            m_controlValues = controlValues;
        }
    }

    /// <summary>
    /// Carries no default value; m_bIncludeReference is its only setting beyond the shared fields.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class PlugInLanguagesParameter : PlugInParameterAttribute
    {
        public readonly bool m_bIncludeReference;


        public PlugInLanguagesParameter(String name, String description, String group, UInt16 line, bool bIncludeReference, String controlParameter, int[] controlValues)
        {
            m_name = name;
            m_description = description;
            m_group = group;
            m_line = line;
            m_bIncludeReference = bIncludeReference;
            m_controlParameter = controlParameter;
            m_controlValues = controlValues;
        }
    }
}
