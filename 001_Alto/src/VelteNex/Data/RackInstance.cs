/*
 * Wraps a rack with an identity: a generated Guid, a display name, an input Guid, and enabled,
 * selected and processed flags. Lifecycle calls are forwarded to the rack, and a disabled instance
 * passes a copy of its input through. Write and Read store the instance attributes around the
 * rack's own XML. Read chooses the rack type from the saved name, so Read alone is enough to
 * rebuild an instance made with the parameterless constructor.
 */
using System;
using System.Xml;
using VelteNex.DSP;

namespace VelteNex.Data
{
    public class RackInstance
    {
        /**
         * Accessors
         */
        public string Name { get { return m_name; } set { m_name = value; } }
        public Guid InputID { get { return m_inputGuid; } set { m_inputGuid = value; } }
        public Guid ID { get { return m_guid; } }
        public Rack Rack { get { return m_rack; } }
        public bool Processed { get { return m_bProcessed; } set { m_bProcessed = value; } }
        public bool Selected { get { return m_bSelected; } set { m_bSelected = value; } }
        public bool Enabled { get { return m_bEnabled; } set { m_bEnabled = value; } }
        public float[] Cache { get { return m_rack != null ? m_rack.Cache : null; } }

            
        /**
         * Constructors
         */
        public RackInstance() { ; }
        public RackInstance(Rack rack)
        {
            m_rack = rack;
            m_guid = Guid.NewGuid();
            // Each instance gets a new Guid, takes the rack's name, and starts enabled.
            m_name = rack.Name;
            m_bEnabled = true;
        }

        /// <summary>
        /// Builds the rack with T's parameterless constructor and otherwise sets the same fields as
        /// the Rack constructor.
        /// </summary>
        public static RackInstance CreateInstance<T>() where T : Rack, new()
        {
            RackInstance rinst = new RackInstance();
            rinst.m_rack = new T();
            rinst.m_guid = Guid.NewGuid();
            rinst.m_name = rinst.m_rack.Name;
            rinst.m_bEnabled = true;
            return rinst;
        }

        /**
         * Utilities
         */
        public bool Initialize() { return m_rack != null ? m_rack.Initialize() : false; }
        /// <summary>
        /// Unlike Initialize and Terminate, these calls forward without a null check, so they need
        /// a rack set by a constructor, CreateInstance or Read.
        /// </summary>
        public void Reset() { m_rack.Reset(); }
        public bool Prepare(float[] input, bool useCache) { return m_rack.Prepare(input, useCache); }
        public void ClearCache() { m_rack.ClearCache(); }
        public float[] Process(float[] input) 
        {
            if (m_rack == null) return null;
            
            if (m_bEnabled)
                return m_rack.Process(input);

            // A disabled instance returns a copy, so the caller gets a separate array from the one
            // it passed in.
            return (float[])input.Clone();
        }
        public bool Terminate() { return m_rack != null ? m_rack.Terminate() : false; }
        

        public void Write(ref XmlTextWriter writer)
        {
            writer.WriteStartElement("RackInstance");
            writer.WriteAttributeString("Name", m_name);
            writer.WriteAttributeString("Guid", m_guid.ToString());
            writer.WriteAttributeString("Enabled", Enabled.ToString());

            m_rack.Write(ref writer);

            writer.WriteEndElement();
        }
        public void Read(XmlNode node)
        {
            m_name = node.Attributes["Name"].Value;
            m_guid = new Guid(node.Attributes["Guid"].Value);
            // Boolean.Parse reads the True or False text that Write produced with ToString.
            m_bEnabled = Boolean.Parse(node.Attributes["Enabled"].Value);

            // Create Rack of proper type
            if (m_name == "Input") m_rack = new Input();
            else if (m_name == "Output") m_rack = new Output();
            else m_rack = (Rack)Activator.CreateInstance(VelteNex.AvailableRacks[m_name]);

            // The rack type is chosen from the name: Input and Output directly, and any other name
            // through AvailableRacks, where it must be a key. .//Rack finds the first Rack element
            // below this node, and that rack loads its own data from it.
            XmlNode rackNode = node.SelectSingleNode(".//Rack");
            m_rack.Read(rackNode);
        }

        /**
         * Members
         */
        private Guid m_inputGuid = Guid.Empty;
        private Guid m_guid = Guid.Empty;
        private string m_name = "";

        private Rack m_rack = null;
        private bool m_bSelected = false;
        private bool m_bProcessed = false;
        private bool m_bEnabled = true;
    };
}
