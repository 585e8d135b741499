/*
 * Lets an importer plug-in act as a source project by passing every path and language query to the
 * IImporterPlugIn it holds. The constructor that takes an importer initializes it on the path at
 * once and copies its reference language and language list. A project built from the path alone
 * has no importer until ReadSpecific finds the matching plug-in among
 * Globals.PlugInManager.Importers, so the query methods need that call first. WriteSpecific and
 * ReadSpecific round-trip the plug-in's name, GUID and version.
 */
using System;
using System.Collections.Generic;
using AltoPlugIns;
using System.Linq;

using System.Xml;

namespace Alto.Data
{
    public class PluginProject : SourceProject
    {
        private IImporterPlugIn m_importerPlugin;

        public string Path
        {
            get
            {
                return m_path;
            }
        }

        public IImporterPlugIn Importer
        {
            get
            {
                return m_importerPlugin;
            }
        }

        public PluginProject(string path, IImporterPlugIn importer)
        {
            m_path = path;
            m_type = SourceProjectType.Plugin;

            m_importerPlugin = importer;
            // Initialize is called before the language queries, in the same order ReadSpecific
            // uses.
            m_importerPlugin.Initialize(path);
            ReferenceLanguage = m_importerPlugin.GetReferenceLanguage();
            Languages = m_importerPlugin.GetLanguages();
        }

        /// <summary>
        /// Leaves m_importerPlugin null, so ReadSpecific must run before any Get method or
        /// WriteSpecific, which would otherwise throw NullReferenceException.
        /// </summary>
        public PluginProject(string path)
        {
            m_path = path;
            m_type = SourceProjectType.Plugin;
        }

        public override List<string> GetReferencePaths()
        {
            return m_importerPlugin.GetReferencePaths();
        }

        public override string GetLocalizedPath(string referencePath, string language)
        {
            return m_importerPlugin.GetLocalizedPath(referencePath, language);
        }

        public override List<string> GetLocalizedFiles(string language)
        {
            return m_importerPlugin.GetLocalizedFiles(language);
        }

        public override void WriteSpecific(ref XmlTextWriter writer)
        {
            // The plug-in writes its own data first, and the identifying element follows it.
            m_importerPlugin.WriteSpecific(ref writer);

            writer.WriteStartElement("PlugInSpecific");
            writer.WriteAttributeString("PlugInName", m_importerPlugin.Name);
            writer.WriteAttributeString("PlugInGUID", m_importerPlugin.GUID.ToString());
            writer.WriteAttributeString("PlugInVersion", m_importerPlugin.Version.ToString());
            writer.WriteEndElement();
        }

        public override void ReadSpecific(ref XmlNode sourceProjectNode)
        {
            // The .// path finds PlugInSpecific at any depth. These reads sit outside the try, so
            // a missing element or attribute throws NullReferenceException rather than
            // PlugInProjectException.
            string plugInName = sourceProjectNode.SelectSingleNode(".//PlugInSpecific").Attributes["PlugInName"].Value;
            string plugInGUID = sourceProjectNode.SelectSingleNode(".//PlugInSpecific").Attributes["PlugInGUID"].Value;
            string plugInVersion = sourceProjectNode.SelectSingleNode(".//PlugInSpecific").Attributes["PlugInVersion"].Value;

            try
            {
                // Single needs exactly one importer whose name, GUID and version match as strings.
                // No match or several matches throw, as does any failure in the calls below, and
                // each of these is reported as PlugInProjectException.
                m_importerPlugin = Globals.PlugInManager.Importers.Single(p => ((p.Name == plugInName) && (p.GUID.ToString() == plugInGUID) && (p.Version.ToString() == plugInVersion)));

                m_importerPlugin.Initialize(m_path);
                ReferenceLanguage = m_importerPlugin.GetReferenceLanguage();
                Languages = m_importerPlugin.GetLanguages();

                m_importerPlugin.ReadSpecific(ref sourceProjectNode);
            }
            catch
            {
                throw new PlugInProjectException(plugInName, plugInVersion);
            }

        }
    }

    /// <summary>
    /// Names the plug-in and version that could not be restored, so the caller can report them.
    /// </summary>
    public class PlugInProjectException : Exception
    {
        public PlugInProjectException(string plugInName, string plugInVersion)
        {
            PlugInName = plugInName;
            PlugInVersion = plugInVersion;
        }

        public string PlugInName { get; set; }

        public string PlugInVersion { get; set; }
    }
}
