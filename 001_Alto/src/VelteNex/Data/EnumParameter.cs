/*
 * Holds a choice among named values as a 16-bit index into m_valueNames, plus an optional set of
 * extra indices used when a random value is drawn. Write and Read persist the index and that set
 * to XML. SetDataFromParameter copies the shared settings and a clone of the set from another enum
 * parameter. GetRandomValue and GetRandomValueIndex pick among the set together with the current
 * index.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;

using Alto;

namespace VelteNex.Data
{
    public sealed class EnumParameter : Parameter
    {
        public readonly string      m_unit;
        /// <summary>
        /// Display names, one per choice; a valid index runs from 0 to Length - 1.
        /// </summary>
        public readonly string[]  m_valueNames;
        
        // randomization data
        public Int16[] RandomNameIndices = null;

        public EnumParameter(string name, string description, string unit, Int16 def, string[] valueNames, Flags flags) : base()
        {
            m_name      = name;
            m_description = description;
            m_flags     = flags;
            m_unit      = unit;

            m_defValue   = def;
            m_value      = def;

            m_valueNames = valueNames;
        }

        // EFFECT STAGE GENERIC FUNCTIONS -------------------
        public override void Random(ref System.Random random)
        {
            // Next(Length) returns 0 to Length - 1, so with three names the result is 0, 1 or 2.
            m_value = (Int16)random.Next(m_valueNames.Length);
        }
        public override void Write(ref XmlTextWriter writer)
        {
            writer.WriteStartElement("EnumParameter");
            writer.WriteAttributeString("Name", this.Name);
            XmlUtils.WriteElement("Value", this.Value.ToString());


            // Write randomization
            writer.WriteStartElement("RandomNameIndices");
            // A null set still produces an empty RandomNameIndices element, so the element is
            // written every time.
            if (RandomNameIndices != null)
            {
                foreach (short idx in RandomNameIndices)
                {
                    XmlUtils.WriteElement("Index", idx.ToString(CultureInfo.InvariantCulture));
                }
            }
            writer.WriteEndElement();

            writer.WriteEndElement();
        }
        public override void Read(XmlNode node)
        {
            Value = Int16.Parse(XmlUtils.GetParameter(node, "Value", "value"));

            // Read randomization
            List<short> names = new List<short>();
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name == "RandomNameIndices")
                {
                    foreach (XmlNode nameNode in child.ChildNodes)
                    {
                        // Each child's first attribute holds one index, parsed with the invariant
                        // culture.
                        names.Add(Int16.Parse(nameNode.Attributes[0].Value, CultureInfo.InvariantCulture));
                    }
                }
            }

            // After Read the set is never null; it is empty when the node has no RandomNameIndices
            // children.
            RandomNameIndices = names.ToArray();
        }

        

        public override object[] GetConstructorParameterArray()
        {
            List<object> arr  = new List<object>();
            arr.Add(m_name);
            arr.Add(m_description);
            arr.Add(m_unit);
            arr.Add(m_defValue);
            arr.Add(m_valueNames);
            arr.Add(m_flags);

            return arr.ToArray();
        }

        public override void SetDataFromParameter(Parameter parameter)
        {
            SetGeneralParameterDataFromParameter(parameter);

            // The as cast yields null for other parameter types. In that case only the shared
            // settings are copied and the existing set is kept; a source with a null set also
            // leaves it unchanged.
            EnumParameter enumParameter = parameter as EnumParameter;
            // copy randomization data
            if (enumParameter != null && enumParameter.RandomNameIndices != null)
            {
                // Clone gives this parameter its own array, so later changes to the source's set
                // do not reach it.
                RandomNameIndices      = (Int16[])enumParameter.RandomNameIndices.Clone();
            }
        }

        public string GetRandomValue()
        {
            // Looks up the name at the index chosen by GetRandomValueIndex.
            return m_valueNames[GetRandomValueIndex()];
        }

        public Int16 GetRandomValueIndex()
        {
            if (RandomNameIndices != null && RandomNameIndices.Length > 0)
            {
                // The current index joins the candidates and duplicates are dropped, so each
                // distinct index is one entry. For example, with the set {1, 3} and current index
                // 3, the pick is drawn from 1 and 3.
                List<Int16> nameIndices = new List<Int16>(RandomNameIndices);
                nameIndices.Add(Convert.ToInt16(m_value));

                // remove duplicates
                nameIndices = nameIndices.Distinct().ToList();

                float chance = 1.0f;
                
                if (Globals.Random.NextDouble() <= chance)
                    return nameIndices[(Globals.Random.Next(0, nameIndices.Count))];
            }

            // A null or empty set falls back to the current index.
            return Convert.ToInt16(m_value);
        }

        public Int16 GetIndex()
        {
            return Convert.ToInt16(m_value);
        }
    }
}
