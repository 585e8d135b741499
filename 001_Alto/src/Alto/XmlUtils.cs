/*
 * All writes go through one static XmlTextWriter, which must be assigned to Writer before any
 * WriteElement call. Each element is written as an empty element carrying one attribute, "value"
 * by default. GetValue and GetParameter read an element back by XPath and throw
 * NullReferenceException if the node or the attribute is missing.
 */
using System.Xml;

namespace Alto
{
    public class XmlUtils
    {
        #region Properties
        static XmlTextWriter m_writer;
        public static XmlTextWriter Writer
        {
            set { m_writer = value; }
            get { return m_writer; }
        }
        #endregion

        public static void WriteElement(string name, string value)
        {
            m_writer.WriteStartElement(name);
            m_writer.WriteAttributeString("value",value);
            m_writer.WriteEndElement();
        }

        public static string GetValue(XmlNode parentNode, string parameter)
        {
            return parentNode.SelectSingleNode(parameter).Attributes["value"].Value;
        }

        public static string GetParameter(XmlNode parentNode, string parameter, string name)
        {
            return parentNode.SelectSingleNode(parameter).Attributes[name].Value;
        }

        public static void WriteElement(string elementName, string attributeName, string attributeValue)
        {
            m_writer.WriteStartElement(elementName);
            m_writer.WriteAttributeString(attributeName, attributeValue);
            m_writer.WriteEndElement();
        }
    }

}
