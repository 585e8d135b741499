/*
 * Stores one float, boxed in m_value, with the default equal to the constructor value. Random
 * picks a uniform value in [0, 1) without any range. Write and Read round-trip the value as
 * invariant-culture text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using Alto;

namespace VelteNex.Data
{
    public sealed class SingleParameter : Parameter
    {
        public SingleParameter(string name, string description, float value, Flags flags)
        {
            m_name = name;
            m_description = description;
            m_flags = flags;

            m_value = value;
            m_defValue = value;
        }

        public override void Random(ref Random random)
        {
            // The result is always in [0, 1), whatever the value was before.
            m_value = (float)random.NextDouble();
        }

        public override void Write(ref XmlTextWriter writer)
        {
            writer.WriteStartElement("SingleParameter");
            {
                writer.WriteAttributeString("Name", this.Name);

                // Values
                XmlUtils.WriteElement("Value", ((float)Value).ToString(CultureInfo.InvariantCulture));
            }
            writer.WriteEndElement();
        }

        public override void Read(XmlNode node)
        {
            // Stores a boxed float. Text that is not a number throws FormatException.
            Value = float.Parse(XmlUtils.GetParameter(node, "Value", "value"), CultureInfo.InvariantCulture);
        }

        // user interface stuff

        public override object[] GetConstructorParameterArray()
        {
            // Passes the default as the value argument, so a rebuilt parameter starts at its
            // default, not at the current value.
            List<object> tempList = new List<object>() { m_name, m_description, m_defValue, m_flags };

            return tempList.ToArray();
        }

        public override void SetDataFromParameter(Parameter parameter)
        {
            SetGeneralParameterDataFromParameter(parameter);
        }
    }
}
