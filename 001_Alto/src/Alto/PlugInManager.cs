/*
 * Loads plug-in libraries from one folder and creates their plug-in objects, all inside the
 * constructor. Every .dll file is loaded and its types are scanned. Each concrete type that
 * carries AltoPluginAttribute is created through its parameterless constructor and put into the
 * importer, exporter or tool list, according to the attribute's Type. The three properties hand
 * out those same list instances, so any change a caller makes to them is a change to the manager's
 * lists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using AltoPlugIns;

namespace Alto
{
    /// <summary>
    /// Finds the plug-in libraries in the PlugIns folder beside the program and creates each class
    /// marked with AltoPluginAttribute, sorted by the kind the attribute gives.
    /// </summary>
    public class PlugInManager
    {
        /// <summary>
        /// Filled only by the constructor. When the folder is missing, the lists stay empty rather
        /// than null.
        /// </summary>
        private List<IImporterPlugIn> m_importers = new List<IImporterPlugIn>();
        private List<IExporterPlugIn> m_exporters = new List<IExporterPlugIn>();
        private List<IToolPlugIn> m_tools = new List<IToolPlugIn>();

        /// <summary>
        /// The default folder is named from the location of the assembly that holds this class. For
        /// example, an assembly in "...\App\" gives "...\App\PlugIns".
        /// </summary>
        public PlugInManager()
            : this(Path.Combine(Path.GetDirectoryName(typeof(PlugInManager).Assembly.Location), "PlugIns"))
        {
        }

        public PlugInManager(string folder)
        {
            // A missing folder is not an error: the manager ends up with three empty lists.
            if (!Directory.Exists(folder))
            {
                return;
            }
            // With no search option, only files directly in the folder are found; subfolders are
            // not searched.
            foreach (string file in Directory.GetFiles(folder, "*.dll"))
            {
                Type[] types;
                try
                {
                    // GetTypes is inside the try as well as the load. A library whose load or type
                    // resolution throws is skipped as a whole, and scanning goes on with the next
                    // file.
                    types = Assembly.LoadFrom(file).GetTypes();
                }
                catch (Exception)
                {
                    // Not a plug-in library, or one built against another API.
                    continue;
                }
                foreach (Type type in types)
                {
                    AltoPluginAttribute attribute = (AltoPluginAttribute)Attribute.GetCustomAttribute(type, typeof(AltoPluginAttribute));
                    // Abstract types cannot be instantiated, so they are skipped. Interfaces count
                    // as abstract, so an attributed interface is skipped too.
                    if (attribute == null || type.IsAbstract)
                    {
                        continue;
                    }
                    object plugIn = Activator.CreateInstance(type);
                    // A Type value outside these three cases leaves the created instance unstored.
                    switch (attribute.Type)
                    {
                        case PlugInType.Importer:
                            m_importers.Add((IImporterPlugIn)plugIn);
                            break;
                        case PlugInType.Exporter:
                            m_exporters.Add((IExporterPlugIn)plugIn);
                            break;
                        case PlugInType.Tool:
                            m_tools.Add((IToolPlugIn)plugIn);
                            break;
                    }
                }
            }
        }

        public List<IImporterPlugIn> Importers
        {
            get { return m_importers; }
        }

        public List<IExporterPlugIn> Exporters
        {
            get { return m_exporters; }
        }

        public List<IToolPlugIn> Tools
        {
            get { return m_tools; }
        }
    }
}
