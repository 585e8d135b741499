/*
 * Holds the settings for a remove rule in batch renaming and converts them to and from XElement
 * trees. RemovingRuleSettings stores the remove mode and owns two detail objects, one for removing
 * given text and one for removing a range. Both detail objects are written whatever the mode is.
 * Each detail class writes its values as attributes and has a constructor that reads the same
 * element back, and the two extension methods produce the enum attributes that those constructors
 * parse.
 */
using System;
using System.Xml.Linq;
using System.Windows.Forms;

namespace Alto.Data
{
    [Serializable]
	public class RemovingRuleSettings : RenamingRuleSettingsBase
	{
        private BatchRenameWorker.Removes m_removeMode = BatchRenameWorker.Removes.RemoveAt;
        public BatchRenameWorker.Removes RemoveMode { get { return m_removeMode; } set { m_removeMode = value; } }
		
        private RemovingTextDetail m_removingTextDetail = new RemovingTextDetail();
        public RemovingTextDetail RemovingTextDetail { get { return m_removingTextDetail; } set { m_removingTextDetail = value; } }

        private RemovingAtDetail m_removingAtDetail = new RemovingAtDetail();
        public RemovingAtDetail RemovingAtDetail { get { return m_removingAtDetail; } set { m_removingAtDetail = value; } }


        public RemovingRuleSettings()
        {
        }
        /// <summary>
        /// Expects a Mode element holding a Removes member name and a Details element with RemoveAt
        /// and Text children. A missing element makes the chained Element or Attribute access throw
        /// NullReferenceException, and an unknown name makes Enum.Parse throw ArgumentException.
        /// </summary>
        public RemovingRuleSettings(XElement settings)
        {
            var mode = settings.Element("Mode").Value;
            m_removeMode = (BatchRenameWorker.Removes)Enum.Parse(typeof(BatchRenameWorker.Removes), mode);

            var details = settings.Element("Details");
            m_removingAtDetail = new RemovingAtDetail(details.Element("RemoveAt"));
            m_removingTextDetail = new RemovingTextDetail(details.Element("Text"));
        }
        /// <summary>
        /// Produces Settings containing Mode and Details, with Text placed before RemoveAt. The
        /// reading constructor finds these elements by name, so the order is not required.
        /// </summary>
        public override XElement GetXmlElement()
        {
            var settingsElement = new XElement("Settings");

            var removeMode = new XElement("Mode");
            removeMode.SetValue(Enum.GetName(typeof(BatchRenameWorker.Removes), m_removeMode));
            settingsElement.Add(removeMode);

            var details = new XElement("Details");
            details.Add(m_removingTextDetail.GetXmlElement());
            details.Add(m_removingAtDetail.GetXmlElement());
            settingsElement.Add(details);

            return settingsElement;
        }
	}
    public static class RemovePositionsExtension
    {
        /// <summary>
        /// The "Position" attribute name matches the one RemovingTextDetail reads back.
        /// </summary>
        public static XAttribute GetXmlAttribute(this BatchRenameWorker.RemovePositions me)
        {
            return new XAttribute("Position", Enum.GetName(typeof(BatchRenameWorker.RemovePositions), me));
        }
    }
    public static class RemoveAtEndExtension
    {
        /// <summary>
        /// The "Mode" attribute name matches the one RemovingAtDetail reads back.
        /// </summary>
        public static XAttribute GetXmlAttribute(this BatchRenameWorker.RemoveAtEnd me)
        {
            return new XAttribute("Mode", Enum.GetName(typeof(BatchRenameWorker.RemoveAtEnd), me));
        }
    }
    [Serializable]
    public class RemovingTextDetail : RenamingRuleSettingsDetailBase
    {
        private string m_removingTargetText = string.Empty;
        public string TargetText { get { return m_removingTargetText; } set { m_removingTargetText = value; } }


        private BatchRenameWorker.RemovePositions m_removingTextPosition = BatchRenameWorker.RemovePositions.FirstOne;
        public BatchRenameWorker.RemovePositions Position { get { return m_removingTextPosition; } set { m_removingTextPosition = value; } }

        public RemovingTextDetail()
        {
        }
        /// <summary>
        /// Reads the Target and Position attributes written by GetXmlElement; Target may be an
        /// empty string.
        /// </summary>
        public RemovingTextDetail(XElement elem)
        {
            this.m_removingTargetText = elem.Attribute("Target").Value;
            this.m_removingTextPosition = (BatchRenameWorker.RemovePositions)Enum.Parse(typeof(BatchRenameWorker.RemovePositions), elem.Attribute("Position").Value);
        }
        public override XElement GetXmlElement()
        {
            var textRemove = new XElement("Text");
            textRemove.Add(new XAttribute("Target", this.m_removingTargetText));
            textRemove.Add(this.m_removingTextPosition.GetXmlAttribute());

            return textRemove;
        }
    }
    [Serializable]
    public class RemovingAtDetail : RenamingRuleSettingsDetailBase
    {
        /// <summary>
        /// A new instance starts with Start at 0 and End at 10, and the XML constructor overwrites
        /// all three fields.
        /// </summary>
        private BatchRenameWorker.RemoveAtEnd m_mode;
        private double m_start;
        private double m_end = 10;
        
        public BatchRenameWorker.RemoveAtEnd Mode { get { return m_mode; } set { m_mode = value; } }
        public double Start { get { return m_start; } set { m_start = value; } }
        public double End { get { return m_end; } set { m_end = value; } }
        

        public RemovingAtDetail()
        {
        }
        public RemovingAtDetail(XElement elem)
        {
            this.m_mode = (BatchRenameWorker.RemoveAtEnd)Enum.Parse(typeof(BatchRenameWorker.RemoveAtEnd), elem.Attribute("Mode").Value);
            this.m_start = double.Parse(elem.Attribute("Start").Value);
            this.m_end = double.Parse(elem.Attribute("End").Value);
        }
        public override XElement GetXmlElement()
        {
            var removeAt = new XElement("RemoveAt");
            removeAt.Add(this.m_mode.GetXmlAttribute());
            // XAttribute stores a double in XML number format, so the default End of 10 is written
            // as "10".
            removeAt.Add(new XAttribute("Start", this.m_start));
            removeAt.Add(new XAttribute("End", this.m_end));

            return removeAt;
        }
    }
}
