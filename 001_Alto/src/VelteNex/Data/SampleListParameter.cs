/*
 * Maps sample file paths to float weights, stored as a Dictionary in m_value. Write nests one
 * Sample element with Path and Weight under a SampleList element. Read clears and refills the
 * existing dictionary in place. GetConstructorParameterArray and SetDataFromParameter build new
 * dictionaries, so copies made through them do not share entries with the source.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using Alto;

namespace VelteNex.Data
{
    public sealed class SampleListParameter : Parameter
    {
        // Getters
        public Dictionary<string, float> Samples
        {
            get { return (Dictionary<string, float>)m_value; }
            set { m_value = value; }
        }

        /// <summary>
        /// The same dictionary becomes both the value and the default. Changing one in place, as
        /// Read does, also changes the other.
        /// </summary>
        public SampleListParameter(string name, string description, Dictionary<string, float> samples, Flags flags)
        {
            m_name = name;
            m_description = description;
            m_flags = flags;
            m_value = samples;
            m_defValue = samples;
        }

        public override void Random(ref Random random)
        {
            // The samples are left unchanged, but one draw is consumed from the shared generator,
            // so later draws from it shift.
            random.Next(3 * 3);
        }

        public override void Write(ref XmlTextWriter writer)
        {
            writer.WriteStartElement("SampleListParameter");
            {
                writer.WriteAttributeString("Name", this.Name);

                // Values
                writer.WriteStartElement("SampleList");
                {
                    foreach (KeyValuePair<string, float> pair in Samples)
                    {
                        writer.WriteStartElement("Sample");
                        writer.WriteAttributeString("Path", pair.Key);
                        writer.WriteAttributeString("Weight", pair.Value.ToString(CultureInfo.InvariantCulture));
                        writer.WriteEndElement();
                    }
                }
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        public override void Read(XmlNode node)
        {
            // Clears the dictionary in place, including any copy held by reference elsewhere, such
            // as m_defValue.
            Samples.Clear();
            foreach (XmlNode item in node.SelectSingleNode("SampleList").ChildNodes)
            {
                string filePath = item.Attributes["Path"].Value;
                // Parses with the invariant culture, matching how Write formats the weight.
                float weight = Convert.ToSingle(item.Attributes["Weight"].Value, CultureInfo.InvariantCulture);
                // Add throws if the same Path appears twice.
                Samples.Add(filePath, weight);
            }
        }

        // user interface stuff

        public override object[] GetConstructorParameterArray()
        {
            List<object> tempList = new List<object>();
            tempList.Add(m_name);
            tempList.Add(m_description);

            // Copies the current samples so the rebuilt parameter gets its own dictionary.
            Dictionary<string, float> samples = new Dictionary<string, float>();
            foreach (KeyValuePair<string, float> sample in Samples)
            {
                samples.Add(sample.Key, sample.Value);
            }
            tempList.Add(samples);
            tempList.Add(m_flags);

            return tempList.ToArray();
        }

        public override void SetDataFromParameter(Parameter parameter)
        {
            SampleListParameter sampleParam = parameter as SampleListParameter;
            if (sampleParam != null)
            {
                m_name = sampleParam.m_name;
                m_description = sampleParam.m_description;
                // The default is shared by reference, while the current samples are copied entry
                // by entry.
                m_defValue = sampleParam.m_defValue;
                m_flags = sampleParam.m_flags;

                Dictionary<string, float> samples = new Dictionary<string, float>();
                foreach (KeyValuePair<string, float> sample in sampleParam.Samples)
                {
                    samples.Add(sample.Key, sample.Value);
                }

                Samples = samples;
            }
        }
    }
}
