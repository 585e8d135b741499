/*
 * Abstract bases for renaming-rule settings: each subclass must write itself as an XElement, and
 * [Serializable] allows binary cloning.
 */
using System;
using System.Xml.Linq;

namespace Alto.Data
{
    [Serializable]
    public abstract class RenamingRuleSettingsBase
    {
        public abstract XElement GetXmlElement();


    }

    [Serializable]
    public abstract class RenamingRuleSettingsDetailBase
    {
        public abstract XElement GetXmlElement();



    }
}
