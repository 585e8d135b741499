// Stand-in for the tsugiAudioExporter library (not in this repository): reads and writes the
// parts of a Wwise project (.wproj and its .wwu work units) that the dialogue export uses.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace tsugiAudioExporter
{
    public static class WwiseUtils
    {
        public const string VOICES_FOLDER = "Originals/Voices";
        public const string ACTOR_MIXER_FOLDER = "Actor-Mixer Hierarchy";
        public const string MASTER_MIXER_FOLDER = "Master-Mixer Hierarchy";

        /// <summary>
        /// True for an existing Wwise project file: a WwiseDocument of type Project.
        /// </summary>
        public static bool IsValidProject(string path)
        {
            try
            {
                if (string.IsNullOrEmpty(path) || !File.Exists(path))
                {
                    return false;
                }
                XElement root = XDocument.Load(path).Root;
                return root != null && root.Name.LocalName == "WwiseDocument" && (string)root.Attribute("Type") == "Project";
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The busses of the project's Master-Mixer Hierarchy, name to ID.
        /// </summary>
        public static Dictionary<string, string> GetBusses(string projectPath)
        {
            Dictionary<string, string> busses = new Dictionary<string, string>();
            string folder = Path.Combine(Path.GetDirectoryName(projectPath), MASTER_MIXER_FOLDER);
            if (!Directory.Exists(folder))
            {
                return busses;
            }
            foreach (string file in Directory.GetFiles(folder, "*.wwu", SearchOption.AllDirectories))
            {
                try
                {
                    foreach (XElement bus in XDocument.Load(file).Descendants().Where(e => e.Name.LocalName == "Bus" || e.Name.LocalName == "AuxBus"))
                    {
                        string name = (string)bus.Attribute("Name");
                        if (name != null && !busses.ContainsKey(name))
                        {
                            busses.Add(name, (string)bus.Attribute("ID") ?? string.Empty);
                        }
                    }
                }
                catch (Exception e)
                {
                    tsugiLog.Log.Write("Cannot read work unit " + file + ": " + e.Message);
                }
            }
            return busses;
        }

        internal static string NewID()
        {
            return "{" + Guid.NewGuid().ToString().ToUpperInvariant() + "}";
        }

        /// <summary>
        /// Adds the languages the project does not list yet to its LanguageList.
        /// </summary>
        internal static void AddLanguages(string projectPath, IEnumerable<string> languages)
        {
            XDocument doc = XDocument.Load(projectPath);
            XElement project = doc.Root.Element("ProjectInfo")?.Element("Project");
            if (project == null)
            {
                return;
            }
            XElement list = project.Element("LanguageList");
            if (list == null)
            {
                list = new XElement("LanguageList");
                project.Add(list);
            }
            bool changed = false;
            foreach (string language in languages)
            {
                if (!list.Elements("Language").Any(l => (string)l.Attribute("Name") == language))
                {
                    list.Add(new XElement("Language", new XAttribute("Name", language), new XAttribute("ID", NewID())));
                    changed = true;
                }
            }
            if (changed)
            {
                doc.Save(projectPath);
            }
        }
    }
}
