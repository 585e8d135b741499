/*
 * Abstract base for audio racks. Each subclass supplies an icon, a cache, and the lifecycle calls
 * Initialize, Reset, Prepare, Process, Terminate and ClearCache, where Prepare returns whether
 * Process needs to run. The base keeps the rack's name and its named parameters. It writes and
 * reads them as XML, storing each parameter's modulation source and amount alongside the
 * parameter's own data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Xml;


namespace VelteNex.Data
{
    /// <summary>
    /// Base class for all racks.
    /// </summary>
    public abstract class Rack
    {
        public abstract Image Icon { get; }
        public abstract float[] Cache { get; }

        public abstract bool Initialize();
        public abstract void Reset();
        public abstract bool Prepare(float[] input, bool useCache);
        public abstract float[] Process(float[] input);
        public abstract bool Terminate();
        public abstract void ClearCache();
        
        public string Name { get { return m_name; } set { m_name = value; } }
        /// <summary>
        /// Returns the live dictionary, so callers can change the rack's parameters through it.
        /// </summary>
        public Dictionary<string, Parameter> Parameters { get { return m_parameters; } }

        public void Write(ref XmlTextWriter writer)
        {
            writer.WriteStartElement("Rack");
            writer.WriteAttributeString("Name", m_name);

            // Write parameters
            foreach (KeyValuePair<string, Parameter> param in m_parameters)
            {
                writer.WriteStartElement("Parameter");
                writer.WriteAttributeString("Name", param.Key);
                    // Each Parameter element holds ModulationSource and ModulationAmount, then the
                    // parameter's own element; Read tells them apart by name.
                    Alto.XmlUtils.WriteElement("ModulationSource", param.Value.ModulationSource.ToString());
                    Alto.XmlUtils.WriteElement("ModulationAmount", param.Value.ModulationAmount.ToString(CultureInfo.InvariantCulture));
                    param.Value.Write(ref writer);
                writer.WriteEndElement();
            }

            writer.WriteEndElement();
        }


        public void Read(XmlNode node)
        {
            m_name = node.Attributes["Name"].Value;

            // .//Parameter matches Parameter elements at any depth below the rack node.
            XmlNodeList paramNodes = node.SelectNodes(".//Parameter");
            foreach (XmlNode paramNode in paramNodes)
            {
                // The name must already be a key in m_parameters, which the subclass constructor
                // fills; an unknown name throws KeyNotFoundException.
                string paramName = paramNode.Attributes["Name"].Value;

                // Read the parameter data
                m_parameters[paramName].ModulationAmount = Single.Parse(Alto.XmlUtils.GetParameter(paramNode, "ModulationAmount", "value"), CultureInfo.InvariantCulture);
                m_parameters[paramName].ModulationSource = (Parameter.Modulation) Enum.Parse(typeof(Parameter.Modulation), Alto.XmlUtils.GetParameter(paramNode, "ModulationSource", "value"));

                // The first child that is not one of the two modulation elements goes to the
                // parameter's Read, and any later children are ignored.
                foreach (XmlNode child in paramNode.ChildNodes)
                {
                    if (child.Name == "ModulationSource") continue;
                    if (child.Name == "ModulationAmount") continue;
                    
                    m_parameters[paramName].Read(child);
                    break;
                }
            }  
        }

        protected string m_name = "";
        protected Dictionary<string, Parameter> m_parameters = new Dictionary<string, Parameter>();
    };

    /// <summary>
    /// Marks a rack class with its RackType; only classes can carry it.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Class)]
    public sealed class RackAttribute : Attribute
    {
        public RackAttribute(RackType type) { m_type = type; }
        public RackType Type { get { return m_type; } }

        private RackType m_type;
    }
}
