/*
 * Groups one language's file reports, keyed by path, and can deep-copy them or write them inside a
 * LanguageReport XML element.
 */
using System.Collections.Generic;

namespace Alto.Data
{
    public class LanguageReport
    {
        private string m_language = "";
        public string Language { get { return m_language; } set { m_language = value; } }

        private Dictionary<string, FileReport> m_fileReports = new Dictionary<string, FileReport>();
        public Dictionary<string, FileReport> FileReports { get { return m_fileReports; } set { m_fileReports = value; } }

        public LanguageReport(string language)
        {
            m_language = language;

            m_fileReports = new Dictionary<string,FileReport>();
        }

        /// <summary>
        /// Each report is cloned, so the copy shares no report objects. A LocalizedFileReport value
        /// stays localized because MemberwiseClone keeps the runtime type.
        /// </summary>
        public LanguageReport Clone()
        {
            LanguageReport clone = new LanguageReport(this.Language);

            foreach (KeyValuePair<string, FileReport> kvp in this.FileReports)
            {
                clone.FileReports.Add(kvp.Key, kvp.Value.Clone());
            }

            return clone;
        }

        public void WriteXML(ref System.Xml.XmlTextWriter writer)
        {
            writer.WriteStartElement("LanguageReport");
            writer.WriteAttributeString("Language", m_language);

            foreach (string path in m_fileReports.Keys)
            {
                // WriteXML is virtual, so localized reports add their comparison fields. The order
                // follows dictionary enumeration.
                m_fileReports[path].WriteXML(ref writer);
            }

            writer.WriteEndElement();
        }
    }
}
