using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using Alto;

namespace VelteNex.Data
{
    /// <summary>
    /// Holds a List&lt;float&gt;. Both the value and the default point at the list passed to the
    /// constructor, so changing one changes both.
    /// </summary>
    public sealed class NumberListParameter : Parameter
    {
        // Getters
        public List<float> List
        {
            get { return (List<float>)m_value; }
            set { m_value = value; }
        }

        public NumberListParameter(string name, string description, List<float> value, Flags flags)
        {
            m_name = name;
            m_description = description;
            m_flags = flags;

            m_value = value;
            m_defValue = value;
        }

        public override void Random(ref Random random)
        {
            // Setup a random size list of random floats between 0.0f and 1.0f
            int listSize = random.Next(10) + 1;

            List<float> randomList = new List<float>();
            for (UInt16 i = 0; i < listSize; ++i)
                randomList.Add((float)random.NextDouble());

            m_value = randomList;
        }

        public override void Write(ref XmlTextWriter writer)
        {
            writer.WriteStartElement("NumberListParameter");
            {
                writer.WriteAttributeString("Name", this.Name);

                // Values
                string strValues = string.Empty;
                ((List<float>)m_value).ForEach(item => { strValues += item.ToString(CultureInfo.InvariantCulture) + ","; });
                // This drops the trailing comma. An empty list has no comma, so nothing is
                // dropped.
                int lastComma = strValues.LastIndexOf(',');
                if (lastComma >= 0)
                    strValues = strValues.Remove(lastComma);

                XmlUtils.WriteElement("Value", strValues);
            }
            writer.WriteEndElement();
        }

        public override void Read(XmlNode node)
        {
            List<float> listValues = new List<float>();
            string allValues = XmlUtils.GetParameter(node, "Value", "value");

            // The text is split on commas with no trimming, so an empty field throws on parse. An
            // empty value, as written for an empty list, gives an empty list.
            if (allValues.Length > 0)
                allValues.Split(new char[] { ',' }).ToList().ForEach(item => { listValues.Add(float.Parse(item, CultureInfo.InvariantCulture)); });

            Value = listValues;
        }

        // user interface stuff
        public override object[] GetConstructorParameterArray()
        {
            // This passes m_defValue, not the current value, so a parameter rebuilt from these
            // arguments starts at its default.
            List<object> tempList = new List<object>() { m_name, m_description, m_defValue, m_flags };

            return tempList.ToArray();
        }

        public override void SetDataFromParameter(Parameter parameter)
        {
            SetGeneralParameterDataFromParameter(parameter);
        }
    }
}
