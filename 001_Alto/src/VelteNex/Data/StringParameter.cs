/*
 * Stores a string value with a StringType that is fixed at construction. Reading turns the value
 * into an absolute path, resolved against VelteNexToolForm.LOCATION_OF_CYLEREL_PRESETS, for every
 * type except PureString. Random leaves the value unchanged.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Alto;

namespace VelteNex.Data
{
    public sealed class StringParameter : Parameter
    {
        /// <summary>
        /// Readonly, so the path handling chosen at construction cannot change later.
        /// </summary>
        public readonly StringType m_stringType;

        public StringParameter(string name, string description, string def, StringType stringType, Flags flags)
        {
            m_name = name;
            m_description = description;
            m_flags = flags;

            m_value = def;
            m_defValue = def;

            m_stringType = stringType;
        }

        public override void Write(ref XmlTextWriter writer)
        {
            writer.WriteStartElement("StringParameter");
            {
                writer.WriteAttributeString("Name", this.Name);

                // Values
                XmlUtils.WriteElement("Value", (Value).ToString());
            }
            writer.WriteEndElement();
        }

        public override void Read(XmlNode node)
        {
            // The raw text is stored first; the path conversion, when it applies, then replaces
            // it.
            Value = XmlUtils.GetParameter(node, "Value", "value");

            // Complete the absolute path if needed
            if (m_stringType != StringType.PureString)
                Value = StringUtils.ConvertRelativePathToAbsolutePath(Value.ToString(), VelteNexToolForm.LOCATION_OF_CYLEREL_PRESETS);
        }

        // user interface stuff

        public override object[] GetConstructorParameterArray()
        {
            // Passes the default and the string type, so a rebuilt parameter starts at its default
            // with the same path handling.
            List<object> tempList = new List<object>() { m_name, m_description, m_defValue, m_stringType, m_flags };

            return tempList.ToArray();
        }

        public override void SetDataFromParameter(Parameter parameter)
        {
            SetGeneralParameterDataFromParameter(parameter);
        }

        /// <summary>
        /// Intentionally does nothing, so string parameters keep their value when randomized.
        /// </summary>
        public override void Random(ref Random random)
        {
        }
    }
}
