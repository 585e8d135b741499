/*
 * Holds a true/false setting with a default, and lets it be saved to XML, loaded back, given
 * shared settings copied from another parameter, or set to a random value. The constructor starts
 * the current value at the default. GetConstructorParameterArray returns the constructor's
 * arguments in their declared order, so a matching instance can be built from them.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Alto;

namespace VelteNex.Data
{
    public sealed class BooleanParameter : Parameter
    {
        public BooleanParameter(string name, string description, bool def, Flags flags)
        {
            m_name          = name;
            m_description   = description;
            m_flags         = flags;
 
            m_defValue      = def;
            m_value         = def;
        }

        public override void Write(ref XmlTextWriter writer)
        {
            writer.WriteStartElement("BooleanParameter");
            writer.WriteAttributeString("Name", this.Name);
            XmlUtils.WriteElement("Value", this.Value.ToString());
            writer.WriteEndElement();
        }
        public override void Read(XmlNode node)
        {
            // Boolean.Parse accepts only the text forms of true and false, ignoring case and
            // surrounding spaces, and throws a FormatException on anything else.
            Value = Boolean.Parse(XmlUtils.GetParameter(node, "Value", "value"));
        }

        public override object[] GetConstructorParameterArray()
        {
            List<object> arr = new List<object>();
            arr.Add(m_name);
            arr.Add(m_description);
            arr.Add(m_defValue);
            arr.Add(m_flags);
            return arr.ToArray();
        }

        public override void SetDataFromParameter(Parameter parameter)
        {
            SetGeneralParameterDataFromParameter(parameter);
        }

        public override void Random(ref Random random)
        {
            // Do randomization
            if (random.Next(2) == 0)
            {
                // Next(2) returns 0 or 1 with equal odds, so each value comes up about half the
                // time.
                m_value = false;
            }
            else
            {
                m_value = true;
            }
        }
    }
}
