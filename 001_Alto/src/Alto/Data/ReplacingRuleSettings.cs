/*
 * Holds the settings for a replace rule in batch renaming: the occurrence to replace, picked with
 * the same RemovePositions enum used for text removal, plus the old and new strings. GetXmlElement
 * writes a Settings element with Mode, Before and After children, and the XElement constructor
 * reads those same names back, so the two must change together.
 */
using System;
using System.Xml.Linq;
using System.Windows.Forms;

namespace Alto.Data
{
    [Serializable]
    public class ReplacingRuleSettings : RenamingRuleSettingsBase
    {
        private BatchRenameWorker.RemovePositions m_replacingMode = BatchRenameWorker.RemovePositions.FirstOne;
        public BatchRenameWorker.RemovePositions Replacing { get { return m_replacingMode; } set { m_replacingMode = value; } }


        private string m_oldString = string.Empty;
        public string OldString { get { return m_oldString; } set { m_oldString = value; } }
        private string m_newString = string.Empty;
        public string NewString { get { return m_newString; } set { m_newString = value; } }


        public ReplacingRuleSettings()
        {
        }

        /// <summary>
        /// A missing Mode, Before or After element throws NullReferenceException, and an unknown
        /// Mode name makes Enum.Parse throw ArgumentException. Before and After may hold empty
        /// text.
        /// </summary>
        public ReplacingRuleSettings(XElement settings)
        {
            var mode = settings.Element("Mode").Value;
            m_replacingMode = (BatchRenameWorker.RemovePositions)Enum.Parse(typeof(BatchRenameWorker.RemovePositions), mode);

            m_oldString = settings.Element("Before").Value;
            m_newString = settings.Element("After").Value;
        }
        public override XElement GetXmlElement()
        {
            var settingsElement = new XElement("Settings");

            var replaceMode = new XElement("Mode");
            replaceMode.SetValue(Enum.GetName(typeof(BatchRenameWorker.RemovePositions), m_replacingMode));
            settingsElement.Add(replaceMode);

            var oldElement = new XElement("Before");
            oldElement.SetValue(this.m_oldString);
            settingsElement.Add(oldElement);

            var newElement = new XElement("After");
            newElement.SetValue(this.m_newString);
            settingsElement.Add(newElement);

            return settingsElement;
        }
    }
}
