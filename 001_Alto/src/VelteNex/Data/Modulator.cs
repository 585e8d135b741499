/*
 * Base for modulation sources: each has a name, a parameter dictionary and a signal cache keyed by
 * length. Subclasses render a signal of a requested size through Initialize, Process and
 * Terminate. Parameters are saved as Parameter elements under a Modulator element and read back by
 * name.
 */
using System.Collections.Generic;
using System.Xml;

namespace VelteNex.Data {
    public abstract class Modulator {

        public string Name {
            get { return this.m_name; }
            set { this.m_name = value; }
        }

        public Dictionary<string, Parameter> Parameters {
            get { return this.m_parameters; }
        }

        protected string m_name = "";
        protected Dictionary<string, Parameter> m_parameters = new Dictionary<string, Parameter>();
        protected Dictionary<uint, float[]> m_signalCache = new Dictionary<uint, float[]>();


        /// <summary>
        /// The element's Name attribute comes from the name argument, not from m_name.
        /// </summary>
        public void Write(ref XmlTextWriter writer, string name) {
            writer.WriteStartElement("Modulator");
            writer.WriteAttributeString("Name", name);

            foreach (var param in this.m_parameters) {
                writer.WriteStartElement("Parameter");
                writer.WriteAttributeString("Name", param.Key);
                param.Value.Write(ref writer);
                writer.WriteEndElement();
            }

            writer.WriteEndElement();
        }

        /// <summary>
        /// Looks up each descendant Parameter node by its Name attribute and hands that node's
        /// first child to the matching parameter; a name absent from the dictionary throws.
        /// </summary>
        public void Read(XmlNode node) {
            XmlNodeList parameterNodes = node.SelectNodes(".//Parameter");
            foreach (XmlNode paramNode in parameterNodes) {
                string paramName = paramNode.Attributes["Name"].Value;
                this.m_parameters[paramName].Read(paramNode.ChildNodes[0]);
            }
        }

        abstract public bool Initialize();

        abstract public float[] Process(uint size);

        abstract public bool Terminate();
    }
}
