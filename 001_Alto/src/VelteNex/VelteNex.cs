/*
 * Holds the VelteNex rack processor's state in static fields and drives it. The constructor builds
 * the rack catalogue, starts the chain with the Input and Output racks and creates seven named
 * modulators. InitializeProcessing sets the mode and initializes racks and modulators. Processing
 * passes a float array through the racks in list order, reusing cached output of an unchanged
 * leading part of the chain, and TerminateProcessing shuts everything down. LoadPreset and
 * SavePreset move racks and modulator settings to and from XML.
 */
using Alto.Properties;
using tsugi;
using System.Drawing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml;
using VelteNex.Data;
using VelteNex.DSP;
using Alto;
// This class contains the main variables and methods used by VelteNex.
namespace VelteNex
{
    /// <summary>
    /// Every field is static, so constructing a new VelteNex replaces the chain, the catalogue, the
    /// icons and the modulators seen by all static members.
    /// </summary>
    class VelteNex
    {
        public enum ProcessingMode
        {
            Preview = 0, // Playback
            Batch = 1    // Export
        }

        /// <summary>
        /// Starts as Preview; only InitializeProcessing changes it.
        /// </summary>
        private static VelteNex.ProcessingMode m_mode = ProcessingMode.Preview;
        private static float m_sampleRate = 44100.0f;
        private static List<RackInstance> m_racks = null;
        private static Dictionary<string, System.Type> m_availableRacks = null;
        private static Dictionary<string, Modulator> m_modulators = null;
        /// <summary>
        /// Filled by GetAvailableRacks and keyed by the same rack names as AvailableRacks; racks
        /// whose Icon is not an Image have no entry.
        /// </summary>
        private static Dictionary<string, Image> m_rackIcons = null;

        /// <summary>
        /// Bit flags combined by GetRequiredFeatures; ALL is AMP | PITCH | NOISE = 1 | 2 | 4.
        /// </summary>
        public const uint NONE = 0;
        public const uint AMP = 1;
        public const uint PITCH = 2;
        public const uint NOISE = 4;
        public const uint ALL = 7;
        public const float DEFAULT_SAMPLE_RATE = 44100.0f;
        public const double K_RATE = 64.0;
        public const uint K_RATE_INT = 64;

        // VelteNex sample rate.
        public static float SampleRate
        {
            get { return m_sampleRate; }
            set { m_sampleRate = value; }
        }
        public static Dictionary<string, Type> AvailableRacks
        {
            get { return m_availableRacks; }
            set { m_availableRacks = value; }
        }
        public static List<RackInstance> Racks
        {
            get { return m_racks; }
            set { m_racks = value; }
        }
        // Returns the current processing mode.
        public static VelteNex.ProcessingMode Mode
        {
            get { return m_mode; }
        }
        public static Dictionary<string, Modulator> Modulators
        {
            get { return m_modulators; }
            set { m_modulators = value; }
        }

        public static Dictionary<string, Image> Icons
        {
            get { return m_rackIcons; }
        }

        public static bool IsModified { get; set; }

        // Creates a new VelteNex instance:
        //<summary> Adds the Input and Output racks to the audio chain.</summary>
        //<summary> Populates the list of available racks.</summary>
        //<summary> Generates a list of all static modulators.</summary>
        public VelteNex()
        {
            // Building the catalogue also recreates the static icon dictionary.
            m_availableRacks = GetAvailableRacks();

            // The chain starts as Input followed by Output; LoadPreset appends its racks after
            // these two.
            m_racks = new List<RackInstance>();
            m_racks.Add(RackInstance.CreateInstance<Input>());
            m_racks.Add(RackInstance.CreateInstance<Output>());

            // Generate a list of all modulators.
            m_modulators = new Dictionary<string, Modulator>();
            // GetModulationValues and LoadPreset look modulators up by these exact keys, so
            // renaming one here makes those lookups throw KeyNotFoundException.
            m_modulators.Add("LFO 1", new Data.LFO());
            m_modulators.Add("LFO 2", new Data.LFO());
            m_modulators.Add("Envelope 1", new Envelope ());
            m_modulators.Add("Envelope 2", new Envelope ());
            m_modulators.Add("Amplitude", new Curve ());
            m_modulators.Add("Pitch", new Curve ());
            m_modulators.Add("Noisiness", new Curve ());
            IsModified = false;
        }
        // Gets a dictionary of all available racks using reflection.
        // Searches through all types in the VelteNex assembly.
        // Checks if a type has the custom RackAttribute attribute.
        // Checks if the RackAttribute is the first attribute in the list.
        // Checks if the name of the type is not the name of an always present rack.
        // Returns a dictionary containing the names and types of each rack.
        private Dictionary<string, System.Type> GetAvailableRacks()
        {
            Dictionary<string, System.Type> racks = new Dictionary<string, System.Type>();
            // Input and Output are left out by type name because the constructor adds them itself.
            string[] fixedRacks = new string[] { "Input", "Output" };
            m_rackIcons = new Dictionary<string, Image>();
            foreach (var type in Assembly.GetAssembly(typeof(RackAttribute)).GetTypes())
            {
                // Only attributes declared directly on the type count, because inherit is false.
                if (!fixedRacks.Contains(type.Name) && type.GetCustomAttributes(typeof(RackAttribute), false).Length > 0)
                {
                    
                    if (type.GetCustomAttributes(typeof(RackAttribute), false).First() is RackAttribute)
                    {
                        // Each rack type needs a public parameterless constructor and public Name
                        // and Icon properties; without a Name property GetProperty returns null
                        // and the next call throws.
                        object instance = Activator.CreateInstance(type);
                        string name = instance.GetType().GetProperty("Name").GetValue(instance, null).ToString();
                        // Dictionary.Add throws ArgumentException if two rack types report the
                        // same Name.
                        racks.Add(name, type);
                        Image rackIcon = instance.GetType().GetProperty("Icon").GetValue(instance, null) as Image;
                        if (rackIcon != null)
                            m_rackIcons.Add(name, rackIcon);
                    }
                }
            }
            return racks;
        }
        // Initializes the processing.
        public bool InitializeProcessing(VelteNex.ProcessingMode mode)
        {
            // The mode is stored before any rack is initialized, so Mode shows the new value even
            // when this returns false.
            m_mode = mode;
            if (Mode == VelteNex.ProcessingMode.Preview)
            {
                // In preview, disabled racks drop their cache here and enabled racks do not, so
                // Processing can still take cached output from enabled racks.
                foreach (RackInstance r in m_racks)
                {
                    if (r.Enabled)
                    {
                        if (!r.Initialize())
                        {
                            // The first failing rack ends the method, leaving later racks and all
                            // modulators uninitialized.
                            return false;
                        }
                    }
                    else
                    {
                        r.ClearCache();
                    }
                }
            }
            else if (Mode == VelteNex.ProcessingMode.Batch)
            {
                // In batch every rack, enabled or not, gets ClearCache, and an enabled rack gets
                // it after its Initialize succeeds.
                foreach (RackInstance r in m_racks)
                {
                    if (r.Enabled) {
                        if (!r.Initialize())
                        {
                            return false;
                        }
                    }
                    r.ClearCache();
                }
            }
            // Modulators are initialized only once every enabled rack has succeeded.
            foreach (Modulator m in m_modulators.Values)
            {
                if (!m.Initialize())
                {
                    return false;
                }
            }
            return true;
        }

        public void Reset()
        {
            foreach (RackInstance r in m_racks)
            {
                // Only enabled racks are reset, whereas TerminateProcessing covers every rack.
                if (r.Enabled)
                    r.Reset();
            }
        }
        // Ends the processing.
        public bool TerminateProcessing()
        {
            foreach (RackInstance r in m_racks)
            {
                // The first failure ends the method; later racks and all modulators are not
                // terminated.
                if (!r.Terminate())
                {
                    return false;
                }
            }
            foreach (Modulator m in m_modulators.Values)
            {
                if (!m.Terminate())
                {
                    return false;
                }
            }
            return true;
        }

        public float[] Processing(float[] input)
        {
            float[] ret = input;
            // bFirst stays true while every rack so far is enabled, gets false from Prepare and
            // has the same predecessor as on the last run. In that state the rack's Cache stands
            // in for processing.
            bool bFirst = true;
            Guid previousRackID = Guid.Empty;
            foreach (var r in m_racks)
            {
                // Prepare is called only for enabled racks, and the predecessor check runs only
                // when Prepare returns false. Any of the three conditions ends the cached prefix.
                if (!r.Enabled || r.Prepare(ret, bFirst) || IsInputIDChanged(previousRackID, r))
                {
                    if (bFirst) {
                        // The first rack that leaves the cached prefix copies the current array
                        // once. Racks from here on are handed that copy rather than the caller's
                        // input or a rack's Cache.
                        ret = (float[])ret.Clone();
                        bFirst = false;
                    }
                }
                // Example: with Input, A and Output, where only A reports a change, Input's Cache
                // is taken, A clones and processes it, and Output processes A's result. A disabled
                // rack passes the array on unchanged.
                if (bFirst)
                    ret = r.Cache;
                else if (r.Enabled)
                {
                    ret = r.Process(ret);
                    // A null result from any rack aborts the whole chain.
                    if (ret == null)
                    {
                        return null;
                    }
                }
                // Every rack, disabled ones included, records its predecessor. After a reorder,
                // insertion or removal a rack sees a different InputID on the next run, which
                // forces it and all later racks to process again.
                r.InputID = previousRackID;
                previousRackID = r.ID;
            }
            return ret;
        }

        private static bool IsInputIDChanged(Guid inputID, RackInstance rackInstance)
        {
            return inputID != rackInstance.InputID;
        }

        // Returns the features required by the current configuration of racks.
        public static uint GetRequiredFeatures()
        {
            // Example: one parameter modulated by Pitch and another by Noisiness give 2 | 4 = 6;
            // LFO and envelope sources add no flag.
            uint ret = NONE;
            foreach (RackInstance r in m_racks)
            {
                foreach (Parameter p in r.Rack.Parameters.Values)
                {
                  switch (p.ModulationSource)
                  {
                    case Parameter.Modulation.Amplitude:
                      ret |= AMP;
                      break;
                    case Parameter.Modulation.Noisiness:
                      ret |= NOISE;
                      break;
                    case Parameter.Modulation.Pitch:
                      ret |= PITCH;
                      break;
                  }
                  // Once all three flags are set, no further parameter can change the result.
                  if (ret == ALL)
                  {
                    return ret;
                  }
                }
            }
            return ret;
        }
        public static ModulationValues GetModulationValues(NumberParameter numberParameter, uint length)
        {
            // A parameter that cannot be modulated yields no modulator and its plain value as
            // Carrier; the default case does the same for sources not listed here.
            if (!numberParameter.IsModulable())
            {
                return new ModulationValues { Modulator = null, Carrier = numberParameter.GetFloat() };
            }
            // Each case takes length values from the modulator named after the source, plus the
            // parameter's offset, range, scale and bounds.
            switch (numberParameter.ModulationSource)
            {
              case Parameter.Modulation.Amplitude:
                return new ModulationValues
                {
                  Modulator = m_modulators["Amplitude"].Process(length),
                  Offset = GetOffset(numberParameter),
                  Range = GetRange(numberParameter),
                  Scale = numberParameter.m_scale,
                  LowerBound = numberParameter.m_minValue,
                  UpperBound = numberParameter.m_maxValue
                };
              case Parameter.Modulation.Pitch:
                return new ModulationValues
                {
                  Modulator = m_modulators["Pitch"].Process(length),
                  Offset = GetOffset(numberParameter),
                  Range = GetRange(numberParameter),
                  Scale = numberParameter.m_scale,
                  LowerBound = numberParameter.m_minValue,
                  UpperBound = numberParameter.m_maxValue
                };
              case Parameter.Modulation.Noisiness:
                return new ModulationValues
                {
                  Modulator = m_modulators["Noisiness"].Process(length),
                  Offset = GetOffset(numberParameter),
                  Range = GetRange(numberParameter),
                  Scale = numberParameter.m_scale,
                  LowerBound = numberParameter.m_minValue,
                  UpperBound = numberParameter.m_maxValue
                };
              case Parameter.Modulation.LFO1:
                return new ModulationValues
                {
                  Modulator = m_modulators["LFO 1"].Process(length),
                  Offset = GetOffset(numberParameter),
                  Range = GetRange(numberParameter),
                  Scale = numberParameter.m_scale,
                  LowerBound = numberParameter.m_minValue,
                  UpperBound = numberParameter.m_maxValue
                };
              case Parameter.Modulation.LFO2:
                return new ModulationValues
                {
                  Modulator = m_modulators["LFO 2"].Process(length),
                  Offset = GetOffset(numberParameter),
                  Range = GetRange(numberParameter),
                  Scale = numberParameter.m_scale,
                  LowerBound = numberParameter.m_minValue,
                  UpperBound = numberParameter.m_maxValue
                };
              case Parameter.Modulation.Envelope1:
                return new ModulationValues
                {
                  Modulator = m_modulators["Envelope 1"].Process(length),
                  Offset = GetOffset(numberParameter),
                  Range = GetRange(numberParameter),
                  Scale = numberParameter.m_scale,
                  LowerBound = numberParameter.m_minValue,
                  UpperBound = numberParameter.m_maxValue
                };
              case Parameter.Modulation.Envelope2:
                return new ModulationValues
                {
                  Modulator = m_modulators["Envelope 2"].Process(length),
                  Offset = GetOffset(numberParameter),
                  Range = GetRange(numberParameter),
                  Scale = numberParameter.m_scale,
                  LowerBound = numberParameter.m_minValue,
                  UpperBound = numberParameter.m_maxValue
                };
              default:
                return new ModulationValues { Modulator = null, Carrier = numberParameter.GetFloat() };
            }
        }

        private static float GetOffset(NumberParameter param)
        {
            // The parameter's display value is converted to its inner value and lowered by the
            // modulation amount, then clamped to 0..1. Example: inner 0.6 with amount 0.2 gives
            // 0.4, and inner 0.1 with amount 0.2 gives 0.
            return MathUtils.Clamp(AudioUtils.DisplayValueToInnerValue(param.GetFloat(),
                                                 param.m_scale,
                                                 param.m_minValue,
                                                 param.m_maxValue) - param.ModulationAmount, 0, 1);
        }

        private static float GetRange(NumberParameter param)
        {
            // Twice the modulation amount, clamped: an amount of 0.2 gives 0.4, and 0.7 gives 1.
            return MathUtils.Clamp(param.ModulationAmount * 2, 0, 1);
        }

        // Loads a preset from an XML file, and adds its RackInstances to the rack list.
        // It also updates the modulators parameters.
        // If an error occurs while loading the file, returns false.
        public bool LoadPreset(string path, VelteNexToolForm owner)
        {
            // A missing node or attribute throws inside the try and ends in the message box with
            // false. Racks read before the failure stay in the list.
            try
            {
                XmlDocument VelteNexPresetDoc = new XmlDocument();
                VelteNexPresetDoc.Load(path);
                XmlNode presetNode = VelteNexPresetDoc.SelectSingleNode("//VelteNexPreset");
                string tool = presetNode.Attributes["Tool"].Value;
                // A malformed Version attribute makes the Version constructor throw, which is
                // handled like any other read error.
                Version version = new Version(presetNode.Attributes["Version"].Value);
                foreach (XmlNode ri in presetNode.SelectSingleNode(".//RackInstances").SelectNodes(".//RackInstance"))
                {
                    RackInstance rackInstance = new RackInstance();
                    rackInstance.Read(ri);
                    m_racks.Add(rackInstance);
                }
                foreach (XmlNode currentNode in presetNode.SelectSingleNode(".//Modulators").SelectNodes(".//Modulator"))
                {
                    string key = currentNode.Attributes["Name"].Value;
                    // A Name that is not one of the constructor's keys throws
                    // KeyNotFoundException, which the catch handles.
                    m_modulators[key].Read(currentNode);
                }
            }
            catch (Exception)
            {
                AltoMessageBox.ShowVelteNexColor("Unable to read the file: " + Environment.NewLine
                    + path + Environment.NewLine
                    + "Make sure that the file is a valid Alto VelteNex preset file and that you have access rigths.",
                    owner, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross, false);
                return false;
            }
            return true;
        }

        // Saves a preset by serializing the current RackInstance list, and writing it to an XML document.
        // If an exception occurs while creating the file, returns false.
        public bool SavePreset(string path, VelteNexToolForm owner)
        {

            XmlTextWriter writer = null;
            try
            {
                // Encoding.Unicode writes UTF-16, and an existing file at path is overwritten.
                writer = new XmlTextWriter(path, System.Text.Encoding.Unicode);
            }
            catch
            {
              AltoMessageBox.ShowVelteNexColor("Unable to write the file:" + Environment.NewLine
              + path + Environment.NewLine
              + "Make sure that the file is not read-only, and that you have access rights.",
              owner, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross, false);
              return false;
            }
            // XmlUtils.Writer is pointed at this writer before racks and modulators write
            // themselves.
            XmlUtils.Writer = writer;
            writer.Formatting = Formatting.Indented;
            writer.Indentation = 4;
            writer.WriteStartDocument();
            writer.WriteComment("File generated by Alto Studio - Audio Dialogue Tool - (c) Hoshino Audio Works");
            // These element names must match the XPath queries in LoadPreset.
            writer.WriteStartElement("VelteNexPreset");
            writer.WriteAttributeString("Tool", "Alto Studio");
            writer.WriteAttributeString("Version", new Version(1, 0, 0, 0).ToString());
            writer.WriteStartElement("RackInstances");
            // Racks are written in chain order, Input and Output included.
            m_racks.ForEach((RackInstance ri) => ri.Write(ref writer));
            writer.WriteEndElement();
            writer.WriteStartElement("Modulators");
            // Each modulator receives its dictionary key, which LoadPreset expects back in the
            // Name attribute to find the modulator again.
            m_modulators.ToList().ForEach((KeyValuePair<string, Modulator> pair) => pair.Value.Write(ref writer, pair.Key));
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndDocument();
            writer.Close();
            return true;
        }
    }
}
