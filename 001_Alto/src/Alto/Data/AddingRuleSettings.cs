/*
 * Holds the settings of an "adding" rename rule and converts them to and from XML. GetXmlElement
 * writes a Settings element with a Mode child, a Position child and a Details child, and the
 * XElement constructor reads back exactly that shape. The enum extension classes below build the
 * Mode and Position elements and the Macro Target attribute. Each of the three detail classes
 * writes and reads its own child of Details. All three details are stored and serialized whichever
 * AddingMode is selected, so switching mode keeps the values of the other details.
 */
using System;
using System.Xml.Linq;

namespace Alto.Data
{
    [Serializable]
    public class AddingRuleSettings : RenamingRuleSettingsBase
    {
        private AddingTextDetails m_addingTextDetail = new AddingTextDetails();
        private AddingIndexDetails m_addingIndexDetail = new AddingIndexDetails();
        private AddingMacroDetails m_addingMacroDetail = new AddingMacroDetails();
        /// <summary>
        /// No initializer, so a new instance starts at the zero value of Addings.
        /// </summary>
        private BatchRenameWorker.Addings m_addingMode;
        private BatchRenameWorker.AddingPositions m_positionMode = BatchRenameWorker.AddingPositions.End;
        /// <summary>
        /// Stored as a double and written with XAttribute, which the constructor reads back with
        /// Double.Parse.
        /// </summary>
        private double m_insertIndex;
        private string m_afterText = String.Empty;
        private BatchRenameWorker.RemovePositions m_insertAfterTextPosition =  BatchRenameWorker.RemovePositions.FirstOne;

        public AddingRuleSettings()
        {

        }

        /// <summary>
        /// Expects the exact shape GetXmlElement produces, with no fallback to defaults. A missing
        /// element or attribute throws NullReferenceException at .Value, and an unknown enum name
        /// throws ArgumentException from Enum.Parse.
        /// </summary>
        public AddingRuleSettings(XElement settings)
        {
            var AddingModeType = settings.Element("Mode").Value;
            m_addingMode = (BatchRenameWorker.Addings)Enum.Parse(typeof(BatchRenameWorker.Addings), AddingModeType);

            var positionElement = settings.Element("Position");
            m_positionMode = (BatchRenameWorker.AddingPositions)Enum.Parse(typeof(BatchRenameWorker.AddingPositions), positionElement.Value);
            // All three position attributes are read whatever the position mode is, because
            // GetXmlElement always writes them.
            m_insertIndex = Double.Parse(positionElement.Attribute("InsertPosition").Value);
            m_afterText = positionElement.Attribute("Text").Value;
            m_insertAfterTextPosition = (BatchRenameWorker.RemovePositions)Enum.Parse(typeof(BatchRenameWorker.RemovePositions), positionElement.Attribute("InsertAfterTextPosition").Value);

            var detailsElement = settings.Element("Details");
            // The child names Text, Index and Macro must match the element names the detail
            // classes write.
            m_addingTextDetail = new AddingTextDetails(detailsElement.Element("Text"));
            m_addingIndexDetail = new AddingIndexDetails(detailsElement.Element("Index"));
            m_addingMacroDetail = new AddingMacroDetails(detailsElement.Element("Macro"));
        }

        public AddingTextDetails AddingTextDetail
        {
            get { return m_addingTextDetail; }
            set
            {
                m_addingTextDetail = value;
            }
        }

        public AddingIndexDetails AddingIndexDetail
        {
            get { return m_addingIndexDetail; }
            set
            {
                m_addingIndexDetail = value;
            }
        }

        public AddingMacroDetails AddingMacroDetail
        {
            get { return m_addingMacroDetail; }
            set
            {
                m_addingMacroDetail = value;
            }
        }

        public BatchRenameWorker.Addings AddingMode
        {
            get { return m_addingMode; }
            set { m_addingMode = value; }
        }

        public BatchRenameWorker.AddingPositions Position
        {
            get { return m_positionMode; }
            set { m_positionMode = value; }
        }

        public double PositionInsertIndex
        {
            get { return m_insertIndex; }
            set { m_insertIndex = value; }
        }

        public string PositionAfterText
        {
            get { return m_afterText; }
            set { m_afterText = value; }
        }
        public BatchRenameWorker.RemovePositions InsertAfterTextPosition
        {
            get { return m_insertAfterTextPosition; }
            set { m_insertAfterTextPosition = value; }
        }

        /// <summary>
        /// For a default instance this gives &lt;Settings&gt;&lt;Mode&gt;…&lt;/Mode&gt;&lt;Position
        /// InsertPosition="0" Text=""
        /// InsertAfterTextPosition="FirstOne"&gt;End&lt;/Position&gt;&lt;Details&gt;&lt;Text
        /// Target="_Renamed"/&gt;&lt;Index Start="0" figures="3"/&gt;&lt;Macro Target="…"
        /// LanguageName=""/&gt;&lt;/Details&gt;&lt;/Settings&gt;.
        /// </summary>
        public override XElement GetXmlElement()
        {
            XElement elem = new XElement("Settings");

            elem.Add(m_addingMode.GetXmlElement());
            elem.Add(m_positionMode.GetXmlElement(m_insertIndex, m_afterText, m_insertAfterTextPosition));

            var detailElement = new XElement("Details");
            detailElement.Add(m_addingTextDetail.GetXmlElement());
            detailElement.Add(m_addingIndexDetail.GetXmlElement());
            detailElement.Add(m_addingMacroDetail.GetXmlElement());

            elem.Add(detailElement);
            return elem;
        }
    }


    public static class AddingsExtension
    {
        public static XElement GetXmlElement(this BatchRenameWorker.Addings me)
        {
            XElement elem = new XElement("Mode");
            // Enum.GetName gives the member name, which the settings constructor turns back into
            // the value with Enum.Parse. A value that is not a defined member has no name, so it
            // cannot round-trip.
            elem.SetValue(Enum.GetName(typeof(BatchRenameWorker.Addings), me));
            return elem;
        }
    }

    public static class AddingPositionsExtension
    {
        /// <summary>
        /// The position mode is the element's text. The insert index, the after-text and the
        /// occurrence choice are attached as attributes, so one element carries all four position
        /// settings.
        /// </summary>
        public static XElement GetXmlElement(this BatchRenameWorker.AddingPositions me, double insertIndex, string afterText, BatchRenameWorker.RemovePositions insertAfterTextPosition)
        {
            XElement elem = new XElement("Position");            // position
            elem.SetValue(Enum.GetName(typeof(BatchRenameWorker.AddingPositions), me));
            elem.Add(new XAttribute("InsertPosition", insertIndex));
            elem.Add(new XAttribute("Text", afterText));

            elem.Add(new XAttribute("InsertAfterTextPosition", Enum.GetName(typeof(BatchRenameWorker.RemovePositions), insertAfterTextPosition)));
            return elem;
        }
    }

    public static class AddingMacrosExtension
    {
        /// <summary>
        /// Returns an attribute rather than an element, so AddingMacroDetails can attach it to its
        /// own Macro element.
        /// </summary>
        public static XAttribute GetXmlAttribute(this BatchRenameWorker.AddingMacros me)
        {
            return new XAttribute("Target", Enum.GetName(typeof(BatchRenameWorker.AddingMacros), me));
        }
    }

    [Serializable]
    public class AddingTextDetails : RenamingRuleSettingsDetailBase
    {
        /// <summary>
        /// The text is added when a new rule is created with no saved settings.
        /// </summary>
        private string m_text = "_Renamed";

        public AddingTextDetails()
        {

        }
        public AddingTextDetails(XElement elem)
        {
            // The text is stored in an attribute named Target, the same name the Macro element
            // uses for its macro.
            m_text = elem.Attribute("Target").Value;
        }

        public string Text
        {
            get { return m_text; }
            set { m_text = value; }
        }

        public override XElement GetXmlElement()
        {
            XElement elem = new XElement("Text");
            elem.Add(new XAttribute("Target", m_text));
            return elem;
        }
    }

    [Serializable]
    public class AddingIndexDetails : RenamingRuleSettingsDetailBase
    {
        private double m_startIndex;
        /// <summary>
        /// The default number of figures for a new rule.
        /// </summary>
        private double m_figures = 3;

        public AddingIndexDetails()
        {

        }
        public AddingIndexDetails(XElement elem)
        {
            m_startIndex = Double.Parse(elem.Attribute("Start").Value);
            // The attribute names "Start" and lowercase "figures" are case-sensitive and must
            // match those in GetXmlElement.
            m_figures = Double.Parse(elem.Attribute("figures").Value);
        }

        public double StartIndex
        {
            get { return m_startIndex; }
            set { m_startIndex = value; }
        }
        public double Figures
        {
            get { return m_figures; }
            set { m_figures = value; }
        }

        public override XElement GetXmlElement()
        {
            XElement elem = new XElement("Index");
            elem.Add(new XAttribute("Start", m_startIndex));
            elem.Add(new XAttribute("figures", m_figures));
            return elem;
        }
    }

    [Serializable]
    public class AddingMacroDetails : RenamingRuleSettingsDetailBase
    {
        private BatchRenameWorker.AddingMacros m_addingMacro;
        /// <summary>
        /// Empty by default, but GetXmlElement always writes it, so the XElement constructor can
        /// always find the LanguageName attribute.
        /// </summary>
        private string m_addingLanguageName = "";

        public AddingMacroDetails()
        {

        }

        public AddingMacroDetails(XElement elem)
        {
            var m = elem.Attribute("Target").Value;
            m_addingMacro = (BatchRenameWorker.AddingMacros)Enum.Parse(typeof(BatchRenameWorker.AddingMacros), m);
            m_addingLanguageName = elem.Attribute("LanguageName").Value;
        }

        public BatchRenameWorker.AddingMacros Macro
        {
            get { return m_addingMacro; }
            set { m_addingMacro = value; }
        }

        public string AddingLanguageName
        {
            get { return m_addingLanguageName; }
            set { m_addingLanguageName = value; }
        }

        public override XElement GetXmlElement()
        {
            XElement elem = new XElement("Macro");
            elem.Add(m_addingMacro.GetXmlAttribute());
            elem.Add(new XAttribute("LanguageName", m_addingLanguageName));
            return elem;
        }
    }
}
