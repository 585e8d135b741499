/*
 * Builds the renaming-rule tree from first-child and next-sibling links. Root and Condition nodes
 * take children, while Adding, Removing, Replacing and Mapping nodes chain siblings after
 * themselves. Each node holds its rule and a settings object of the matching type, created empty
 * or read from XML. GetXmlElement writes a node with nested Child and Sbling elements, and
 * RenamingRuleSettingsNodeRestoration reads that shape back recursively. Clone deep-copies a node
 * through a binary round trip.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Linq;

namespace Alto.Data
{
    [Serializable]
    public class RenamingRuleSettingsNode
    {
        /// <summary>
        /// Creates empty settings matching the rule; for Root, or for any rule not listed, the
        /// settings stay null.
        /// </summary>
        public RenamingRuleSettingsNode(RenamingRule rule)
        {
            m_rule = rule;
            switch (m_rule)
            {
                case RenamingRule.Adding:
                    m_renamingRuleSettings = new AddingRuleSettings();
                    break;
                case RenamingRule.Condition:
                    m_renamingRuleSettings = new ConditionRuleSettings();
                    break;
                case RenamingRule.Removing:
                    m_renamingRuleSettings = new RemovingRuleSettings();
                    break;
                case RenamingRule.Replacing:
                    m_renamingRuleSettings = new ReplacingRuleSettings();
                    break;
                case RenamingRule.Mapping:
                    m_renamingRuleSettings = new MappingRuleSettings();
                    break;
            }
        }

        /// <summary>
        /// Rebuilds a node, and recursively its child and sibling chains, from the element
        /// GetXmlElement produces. Enum.Parse throws ArgumentException on an unknown rule name.
        /// </summary>
        private RenamingRuleSettingsNode(XElement nodeElement)
        {
            string ruleString = nodeElement.Element("Rule").Value;

            var rule = (RenamingRule)Enum.Parse(typeof(RenamingRule), ruleString);

            m_rule = rule;
            switch (m_rule)
            {
                case RenamingRule.Adding:
                    // Each settings constructor receives the child element named Settings, or null
                    // if there is none; a Root node reads no settings.
                    m_renamingRuleSettings = new AddingRuleSettings(nodeElement.Element("Settings"));
                    break;
                case RenamingRule.Condition:
                    m_renamingRuleSettings = new ConditionRuleSettings(nodeElement.Element("Settings"));
                    break;
                case RenamingRule.Removing:
                    m_renamingRuleSettings = new RemovingRuleSettings(nodeElement.Element("Settings"));
                    break;
                case RenamingRule.Replacing:
                    m_renamingRuleSettings = new ReplacingRuleSettings(nodeElement.Element("Settings"));
                    break;
                case RenamingRule.Mapping:
                    m_renamingRuleSettings = new MappingRuleSettings(nodeElement.Element("Settings"));
                    break;
            }

            XElement child = nodeElement.Element("Child");
            if (child != null)
            {
                // Child and Sbling each wrap one serialized node, the head of that list.
                m_childNode = new RenamingRuleSettingsNode(child.Element("RenamingRuleSettingsNode"));
            }

            // The tag spelling Sbling must match what GetXmlElement writes, or siblings are
            // skipped on load without an error.
            XElement sibling = nodeElement.Element("Sbling");
            if (sibling != null)
            {
                m_siblingNode = new RenamingRuleSettingsNode(sibling.Element("RenamingRuleSettingsNode"));
            }

        }

        RenamingRuleSettingsNode m_siblingNode;

        RenamingRuleSettingsNode m_childNode;

        RenamingRule m_rule;

        /// <summary>
        /// Null for Root nodes.
        /// </summary>
        RenamingRuleSettingsBase m_renamingRuleSettings;

        public RenamingRule Rule
        {
            get { return m_rule; }
        }

        public RenamingRuleSettingsBase RenamingRuleSettings
        {
            set { m_renamingRuleSettings = value; }
            get { return m_renamingRuleSettings; }
        }

        public RenamingRuleSettingsNode Sibling
        {
            set { m_siblingNode = value; }
            get { return m_siblingNode; }
        }

        public RenamingRuleSettingsNode Child
        {
            set { m_childNode = value; }
            get { return m_childNode; }
        }

        public static RenamingRuleSettingsNode RenamingRuleSettingsNodeRestoration(XElement nodeElement)
        {
            RenamingRuleSettingsNode node = new RenamingRuleSettingsNode(nodeElement);

            return node;
        }

        /// <summary>
        /// Adds a new node where this node's rule allows it: as the first child of a Root or
        /// Condition node, or directly after this node for the other rule kinds. For any other
        /// value of m_rule nothing is added and null is returned.
        /// </summary>
        public RenamingRuleSettingsNode AddNode(RenamingRule rule)
        {
            RenamingRuleSettingsNode newNode = null;

            switch (m_rule)
            {
                case RenamingRule.Root:
                case RenamingRule.Condition:
                    newNode = AddChild(rule);
                    break;
                case RenamingRule.Adding:
                case RenamingRule.Removing:
                case RenamingRule.Replacing:
                case RenamingRule.Mapping:
                    newNode = AddSibling(rule);
                    break;
            }

            return newNode;
        }

        /// <summary>
        /// Serializing this node copies everything reachable from it, so the clone includes its
        /// child tree and its whole following sibling chain. Every settings type must be
        /// serializable, or Serialize throws. Position is reset so that Deserialize reads from the
        /// start of the stream.
        /// </summary>
        public RenamingRuleSettingsNode Clone()
        {
            object ret = null;

            using (var ms = new MemoryStream())
            {
                var bf = new BinaryFormatter();
                bf.Serialize(ms, this);
                ms.Position = 0;
                ret = bf.Deserialize(ms);
            }

            return ret as RenamingRuleSettingsNode;
        }

        /// <summary>
        /// Writes Rule, then the settings element, then the Child and Sbling wrappers. The
        /// recursion covers the whole tree below this node and every sibling after it.
        /// </summary>
        public XElement GetXmlElement()
        {
            XElement root = new XElement("RenamingRuleSettingsNode");

            XElement ruleElement = new XElement("Rule");
            ruleElement.SetValue(Enum.GetName(typeof(RenamingRule), m_rule));

            root.Add(ruleElement);

            // A Root node has null settings and writes none.
            if (m_renamingRuleSettings != null)
            {
                root.Add(m_renamingRuleSettings.GetXmlElement());
            }

            if (m_childNode != null)
            {
                XElement child = new XElement("Child");

                child.Add(m_childNode.GetXmlElement());

                root.Add(child);
            }

            if (m_siblingNode != null)
            {
                XElement sibling = new XElement("Sbling");

                sibling.Add(m_siblingNode.GetXmlElement());

                root.Add(sibling);
            }

            return root;
        }

        /// <summary>
        /// Inserts at the head of the child list: with children A then B, adding C gives C, A, B,
        /// so repeated additions appear in reverse order.
        /// </summary>
        private RenamingRuleSettingsNode AddChild(RenamingRule rule)
        {
            RenamingRuleSettingsNode child = new RenamingRuleSettingsNode(rule);
            child.m_siblingNode = m_childNode;
            m_childNode = child;

            return child;
        }

        /// <summary>
        /// Inserts right after this node: for A followed by B, adding C through A gives A, C, B.
        /// </summary>
        private RenamingRuleSettingsNode AddSibling(RenamingRule rule)
        {
            RenamingRuleSettingsNode sibling = new RenamingRuleSettingsNode(rule);
            sibling.m_siblingNode = m_siblingNode;
            m_siblingNode = sibling;

            return sibling;
        }
    }

}
