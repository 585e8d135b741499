// Stand-in for the tsugiAudioExporter library (not in this repository): reads the parts of an
// ADX2 (Atom Craft) project - .atmcproject, .atmcglobal, WorkUnits/*.atmcunit and the
// Materials folder - that the dialogue export uses.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace tsugiAudioExporter
{
    public static class ADX2Utils
    {
        internal const string TYPE_PREFIX = "CriMw.CriAtomCraft.AcCore.";
        internal const string PROJECT = TYPE_PREFIX + "AcOoProjectV2";
        internal const string LANGUAGE_SETTING = TYPE_PREFIX + "AcOoLanguageSetting";
        internal const string CATEGORY = TYPE_PREFIX + "AcOoCategory";
        internal const string BUS_MAP = TYPE_PREFIX + "AcOoDspBusSetting";
        internal const string WORK_UNIT = TYPE_PREFIX + "AcOoWorkUnit";
        internal const string CUE_SHEET_FOLDER = TYPE_PREFIX + "AcOoCueSheetFolder";
        internal const string CUE_SHEET = TYPE_PREFIX + "AcOoCueSheet";
        internal const string CUE_FOLDER = TYPE_PREFIX + "AcOoCueFolder";
        internal const string CUE = TYPE_PREFIX + "AcOoCueSynthCue";
        internal const string TRACK = TYPE_PREFIX + "AcOoCueSynthTrack";
        internal const string WAVEFORM = TYPE_PREFIX + "AcOoCueSynthWaveform";
        internal const string MATERIAL = TYPE_PREFIX + "AcOoWaveform";

        public static bool IsValidProject(string path)
        {
            try
            {
                if (string.IsNullOrEmpty(path) || !File.Exists(path))
                {
                    return false;
                }
                XElement orca = XDocument.Load(path).Root?.Element("OrcaTree")?.Element("Orca");
                return orca != null && (string)orca.Attribute("OrcaType") == PROJECT;
            }
            catch (Exception)
            {
                return false;
            }
        }

        internal static string GetGlobalPath(string projectPath)
        {
            return Path.ChangeExtension(projectPath, "atmcglobal");
        }

        internal static XElement GetGlobalSettingsNode(XDocument doc)
        {
            // The node carries either the English or the Japanese name.
            return doc.Root.Element("OrcaTree").Elements("Orca").FirstOrDefault(o => (string)o.Attribute("OrcaName") == "GlobalSettings" || (string)o.Attribute("OrcaName") == "全体設定");
        }

        public static ADX2GlobalSettings GetGlobalSettings(string projectPath)
        {
            ADX2GlobalSettings settings = new ADX2GlobalSettings();
            XDocument doc = XDocument.Load(GetGlobalPath(projectPath));
            XElement global = GetGlobalSettingsNode(doc);
            if (global != null)
            {
                settings.Version = (string)global.Attribute("VersionInfo") ?? (string)global.Attribute("VersionInfoV3") ?? string.Empty;
            }
            foreach (XElement orca in doc.Descendants("Orca"))
            {
                string type = (string)orca.Attribute("OrcaType");
                string name = (string)orca.Attribute("OrcaName");
                if (type == LANGUAGE_SETTING && name != "Default")
                {
                    settings.LanguageSettings.Add(new LanguageSetting(name, (string)orca.Attribute("OutputFolderName"), (string)orca.Attribute("ReplaceFolderName"),
                        string.Empty, (string)orca.Attribute("Prefix"), (string)orca.Attribute("Suffix")));
                }
                else if (type == BUS_MAP)
                {
                    settings.BusMaps.Add(name);
                }
                else if (type == CATEGORY && !settings.Categories.ContainsKey(name))
                {
                    settings.Categories.Add(name, GetOrcaPath(orca));
                }
            }
            return settings;
        }

        /// <summary>
        /// "/Group/Name" for a category: its own name after the names of its parent orcas below the
        /// global settings folder.
        /// </summary>
        internal static string GetOrcaPath(XElement orca)
        {
            List<string> names = new List<string>();
            for (XElement e = orca; e != null && e.Name == "Orca" && e.Parent != null && e.Parent.Name == "Orca"; e = e.Parent)
            {
                names.Insert(0, (string)e.Attribute("OrcaName"));
            }
            return "/" + string.Join("/", names);
        }

        internal static IEnumerable<string> GetWorkUnitFiles(string projectPath)
        {
            string folder = Path.Combine(Path.GetDirectoryName(projectPath), "WorkUnits");
            return Directory.Exists(folder) ? Directory.GetFiles(folder, "*.atmcunit", SearchOption.AllDirectories) : new string[0];
        }

        internal static string FindWorkUnitFile(string workUnitName, string projectPath)
        {
            foreach (string file in GetWorkUnitFiles(projectPath))
            {
                try
                {
                    XElement unit = XDocument.Load(file).Root.Element("OrcaTree").Element("Orca");
                    if ((string)unit.Attribute("OrcaName") == workUnitName)
                    {
                        return file;
                    }
                }
                catch (Exception e)
                {
                    tsugiLog.Log.Write("Cannot read work unit " + file + ": " + e.Message);
                }
            }
            return null;
        }

        internal static XElement LoadWorkUnit(string workUnitName, string projectPath)
        {
            string file = FindWorkUnitFile(workUnitName, projectPath);
            return file == null ? null : XDocument.Load(file).Root.Element("OrcaTree").Element("Orca");
        }

        public static string[] GetWorkUnitNames(string projectPath)
        {
            List<string> names = new List<string>();
            foreach (string file in GetWorkUnitFiles(projectPath))
            {
                try
                {
                    names.Add((string)XDocument.Load(file).Root.Element("OrcaTree").Element("Orca").Attribute("OrcaName"));
                }
                catch (Exception e)
                {
                    tsugiLog.Log.Write("Cannot read work unit " + file + ": " + e.Message);
                }
            }
            return names.ToArray();
        }

        /// <summary>
        /// True when the work unit keeps its own materials next to its .atmcunit file.
        /// </summary>
        public static bool AreWorkUnitMaterialsLocal(string workUnitName, string projectPath)
        {
            XElement unit = LoadWorkUnit(workUnitName, projectPath);
            bool local;
            return unit != null && bool.TryParse((string)unit.Attribute("UsedMaterialFlag"), out local) && local;
        }

        /// <summary>
        /// The Materials folder of the project, or of the work unit when its materials are local.
        /// </summary>
        internal static string GetMaterialsFolder(string projectPath, string workUnitName, bool local)
        {
            string file = local ? FindWorkUnitFile(workUnitName, projectPath) : null;
            return Path.Combine(Path.GetDirectoryName(file ?? projectPath), "Materials");
        }

        public static List<string> GetMaterialSubFolders(string projectPath, string workUnitName, bool local)
        {
            string materials = GetMaterialsFolder(projectPath, workUnitName, local);
            if (!Directory.Exists(materials))
            {
                return new List<string>();
            }
            return Directory.GetDirectories(materials, "*", SearchOption.AllDirectories)
                .Select(d => d.Substring(materials.Length).TrimStart(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '/'))
                .ToList();
        }

        /// <summary>
        /// The cue sheet folders of the work unit, as paths such as "Voice/Act1".
        /// </summary>
        public static List<string> GetCueSheetFolders(string workUnitName, string projectPath)
        {
            XElement unit = LoadWorkUnit(workUnitName, projectPath);
            if (unit == null)
            {
                return new List<string>();
            }
            return unit.Descendants("Orca").Where(o => (string)o.Attribute("OrcaType") == CUE_SHEET_FOLDER)
                .Select(o => GetRelativePath(o, unit)).ToList();
        }

        public static List<string> GetCueSheetNames(string workUnitName, string cueSheetSubFolder, string projectPath)
        {
            XElement parent = FindFolder(LoadWorkUnit(workUnitName, projectPath), cueSheetSubFolder);
            if (parent == null)
            {
                return new List<string>();
            }
            return parent.Elements("Orca").Where(o => (string)o.Attribute("OrcaType") == CUE_SHEET)
                .Select(o => (string)o.Attribute("OrcaName")).ToList();
        }

        public static List<string> GetCueFolders(string workUnitName, string cueSheetSubFolder, string cueSheetName, string projectPath)
        {
            XElement parent = FindFolder(LoadWorkUnit(workUnitName, projectPath), cueSheetSubFolder);
            XElement sheet = parent?.Elements("Orca").FirstOrDefault(o => (string)o.Attribute("OrcaType") == CUE_SHEET && (string)o.Attribute("OrcaName") == cueSheetName);
            if (sheet == null)
            {
                return null;
            }
            return sheet.Descendants("Orca").Where(o => (string)o.Attribute("OrcaType") == CUE_FOLDER)
                .Select(o => GetRelativePath(o, sheet)).ToList();
        }

        internal static string GetRelativePath(XElement orca, XElement root)
        {
            List<string> names = new List<string>();
            for (XElement e = orca; e != null && e != root; e = e.Parent)
            {
                names.Insert(0, (string)e.Attribute("OrcaName"));
            }
            return string.Join("/", names);
        }

        /// <summary>
        /// The orca reached by following the '/'-separated names from root; root itself for an
        /// empty path, null when a name is missing.
        /// </summary>
        internal static XElement FindFolder(XElement root, string path)
        {
            XElement current = root;
            if (current == null || string.IsNullOrEmpty(path))
            {
                return current;
            }
            foreach (string name in path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                current = current.Elements("Orca").FirstOrDefault(o => (string)o.Attribute("OrcaName") == name);
                if (current == null)
                {
                    return null;
                }
            }
            return current;
        }
    }
}
