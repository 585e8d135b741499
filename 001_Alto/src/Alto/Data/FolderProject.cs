/*
 * Treats a plain folder tree as a dialogue project, where each language is told apart by an
 * optional subfolder, filename prefix and filename suffix, held in a Language entry keyed by
 * language name. GetReferencePaths lists the reference language's audio files, GetLocalizedPath
 * maps one of them onto another language by swapping prefix, suffix and subfolder, and
 * GetLocalizedFiles lists the files present for a language. The language table is filled by
 * ReadSpecific or the LanguageDetails setter and saved by WriteSpecific; every path method looks
 * languages up in it, so it must be filled first. CreateAltoPresets builds ready-made tables for
 * four language groups, and LanguageISO pairs codes with display names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Alto.Data;

namespace Alto.Data
{
    public class FolderProject : SourceProject
    {
        /// <summary>
        /// Pairs a language code with a display name; FullName formats them as "French (fr)".
        /// </summary>
        public class LanguageISO
        {
            private string m_code;
            private string m_name;

            public LanguageISO(string code, string name)
            {
                m_code = code;
                m_name = name;
            }

            public string Name { get { return m_name; } }
            public string Code { get { return m_code; } }
            public string FullName { get { return string.Format("{0} ({1})", m_name, m_code); } }
        }

        /// <summary>
        /// Static list of code and name pairs, ordered roughly alphabetically by name.
        /// </summary>
        public static LanguageISO[] languageISO = new LanguageISO[]
        {
            new LanguageISO("af", "Afrikaans"),
            new LanguageISO("ar", "Arabic"),
            new LanguageISO("sq", "Albanian"),
            new LanguageISO("hy", "Armenian"),
            new LanguageISO("bn", "Bengali"),
            new LanguageISO("bs", "Bosnian"),
            new LanguageISO("bg", "Bulgarian"),
            new LanguageISO("my", "Burmese"),
            new LanguageISO("ca", "Catalan"),
            new LanguageISO("zh", "Chinese"),
            new LanguageISO("hr", "Croatian"),
            new LanguageISO("cs", "Czech"),
            new LanguageISO("da", "Danish"),
            new LanguageISO("nl", "Dutch"),
            new LanguageISO("en-au", "English (Australian)"),
            new LanguageISO("en", "English (British)"),
            new LanguageISO("en-ca", "English (Canadian)"),
            new LanguageISO("en-us", "English (US)"),
            new LanguageISO("eo", "Esperanto"),
            new LanguageISO("et", "Estonian"),
            new LanguageISO("fi", "Finnish"),
            new LanguageISO("fr", "French"),
            new LanguageISO("fr-ca", "French (Canadian)"),
            new LanguageISO("gd", "Gaelic"),
            new LanguageISO("ka", "Georgian"),
            new LanguageISO("de", "German"),
            new LanguageISO("de-ch", "German (Swiss)"),
            new LanguageISO("de-at", "German (Austrian)"),
            new LanguageISO("el", "Greek"),
            new LanguageISO("gu", "Gujurati"),
            new LanguageISO("he", "Hebrew"),
            new LanguageISO("hi", "Hindi"),
            new LanguageISO("hu", "Hungarian"),
            new LanguageISO("is", "Icelandic"),
            new LanguageISO("id", "Indonesian"),
            new LanguageISO("ira", "Iranian"),
            new LanguageISO("ga", "Irish"),
            new LanguageISO("it", "Italian"),
            new LanguageISO("jp", "Japanese"),
            new LanguageISO("jv", "Javanese"),
            new LanguageISO("ko", "Korean"),
            new LanguageISO("la", "Latin"),
            new LanguageISO("lv", "Latvian"),
            new LanguageISO("lt", "Lithuanian"),
            new LanguageISO("lb", "Luxenbourgish"),
            new LanguageISO("mk", "Macedonian"),
            new LanguageISO("ml", "Malayalam"),
            new LanguageISO("mt", "Maltese"),
            new LanguageISO("mo", "Moldovian"),
            new LanguageISO("no", "Norwegian"),
            new LanguageISO("pa", "Panjabi"),
            new LanguageISO("pl", "Polish"),
            new LanguageISO("pt", "Portuguese"),
            new LanguageISO("ro", "Romanian"),
            new LanguageISO("ru", "Russian"),
            new LanguageISO("sr", "Serbian"),
            new LanguageISO("sk", "Slovak"),
            new LanguageISO("sl", "Slovenian"),
            new LanguageISO("es", "Spanish"),
            new LanguageISO("su", "Sudanese"),
            new LanguageISO("sw", "Swahili"),
            new LanguageISO("sv", "Swedish"),
            new LanguageISO("th", "Thai"),
            new LanguageISO("tr", "Turkish"),
            new LanguageISO("ur", "Urdu"),
            new LanguageISO("vi", "Vietnamese"),
            new LanguageISO("wa", "Walloon"),
            new LanguageISO("cy", "Welsh"),
            new LanguageISO("zu", "Zulu")
        };  

        /// <summary>
        /// The language table starts empty and must be filled before any path method runs, since
        /// each one indexes it by name.
        /// </summary>
        public FolderProject(string path)
        {
            m_path = path;
            m_type = SourceProjectType.Folder;
            m_languageDetails = new Dictionary<string, Language>();
        }

        /// <summary>
        /// Builds 20 presets: four language groups, each in five layouts (prefix, suffix,
        /// subfolder, prefix with subfolder, suffix with subfolder), added in the order CJK, FIGS,
        /// PTB, ZPHR.
        /// </summary>
        public static List<Preset> CreateAltoPresets()
        {
            // preset of alto projects

            string[] FIGSNames = { "French", "Italian", "German", "Spanish", "English" };
            string[] FIGSLangCodes = { "fr", "it", "de", "es", "en"};
            string[] CJKNames = { "Chinese", "Japanese", "Korean", "English" };
            string[] CJKLangCodes = { "zh", "jp", "ko", "en" };
            string[] ZPHRNames = { "Czech", "Polish", "Hungarian", "Russian", "English" };
            string[] ZPHRLangCodes = { "cs", "pl", "hu", "ru", "en" };
            string[] PTBNames = { "Portuguese", "English" };
            string[] PTBLangCodes = { "pt", "en" };

            List<Preset> presets = new List<Preset>();

            // CJK Languages
            CreateAltoPresets(ref presets, "CJK languages", CJKNames, CJKLangCodes, true, false, false);
            CreateAltoPresets(ref presets, "CJK languages", CJKNames, CJKLangCodes, false, true, false);
            CreateAltoPresets(ref presets, "CJK languages", CJKNames, CJKLangCodes, false, false, true);
            CreateAltoPresets(ref presets, "CJK languages", CJKNames, CJKLangCodes, true, false, true);
            CreateAltoPresets(ref presets, "CJK languages", CJKNames, CJKLangCodes, false, true, true);

            // FIGS Languages
            CreateAltoPresets(ref presets, "FIGS languages", FIGSNames, FIGSLangCodes, true, false, false);
            CreateAltoPresets(ref presets, "FIGS languages", FIGSNames, FIGSLangCodes, false, true, false);
            CreateAltoPresets(ref presets, "FIGS languages", FIGSNames, FIGSLangCodes, false, false, true);
            CreateAltoPresets(ref presets, "FIGS languages", FIGSNames, FIGSLangCodes, true, false, true);
            CreateAltoPresets(ref presets, "FIGS languages", FIGSNames, FIGSLangCodes, false, true, true);

            // PTB Languages
            CreateAltoPresets(ref presets, "PTB languages", PTBNames, PTBLangCodes, true, false, false);
            CreateAltoPresets(ref presets, "PTB languages", PTBNames, PTBLangCodes, false, true, false);
            CreateAltoPresets(ref presets, "PTB languages", PTBNames, PTBLangCodes, false, false, true);
            CreateAltoPresets(ref presets, "PTB languages", PTBNames, PTBLangCodes, true, false, true);
            CreateAltoPresets(ref presets, "PTB languages", PTBNames, PTBLangCodes, false, true, true);

            // ZPHR Languages
            CreateAltoPresets(ref presets, "ZPHR languages", ZPHRNames, ZPHRLangCodes, true, false, false);
            CreateAltoPresets(ref presets, "ZPHR languages", ZPHRNames, ZPHRLangCodes, false, true, false);
            CreateAltoPresets(ref presets, "ZPHR languages", ZPHRNames, ZPHRLangCodes, false, false, true);
            CreateAltoPresets(ref presets, "ZPHR languages", ZPHRNames, ZPHRLangCodes, true, false, true);
            CreateAltoPresets(ref presets, "ZPHR languages", ZPHRNames, ZPHRLangCodes, false, true, true);

            return presets;
        }

        /// <summary>
        /// Adds one preset to the caller's list, with English as reference; names and codes are
        /// paired by index, so both arrays must have the same length.
        /// </summary>
        private static void CreateAltoPresets(ref List<Preset> presets, string langGroup, string[] langNames, string[] langCodes, bool bPrefix, bool bSuffix, bool bFolder)
        {
            List<Language> languages = new List<Language>();
            for (int i = 0; i < langNames.Length; i++)
            {
                string prefix = "";
                if (bPrefix == true)
                {
                    // The code is used bare, with no separator, so French with prefixes expects
                    // names like "frhello.wav".
                    prefix = langCodes[i];
                }

                string suffix = "";
                if (bSuffix == true)
                {
                    suffix = langCodes[i];
                }

                string subfolder = "";
                if (bFolder == true)
                {
                    // A leading separator gives "\French" on Windows, which GetReferencePaths and
                    // GetLocalizedPath treat as a folder directly under the project root.
                    subfolder = Path.DirectorySeparatorChar + langNames[i];
                }

                languages.Add(new Language(langNames[i], subfolder, prefix, suffix));
            }

            // For ("FIGS languages", prefix, subfolder) the name becomes "FIGS languages + English
            // (prefixes and subfolders)".
            string presetName = langGroup + " + English (";
            if (bPrefix == true)
            {
                presetName += "prefixes";
            }
            if (bSuffix == true)
            {
                presetName += "suffixes";
            }
            if (bFolder == true)
            {
                if (bPrefix == true || bSuffix == true)
                {
                    presetName += " and subfolders";
                }
                else
                {
                    presetName += "subfolders";
                }
            }
            presetName += ")";

            presets.Add(new Preset(presetName, languages, "English"));
        }
        /// <summary>
        /// Throws KeyNotFoundException if m_referenceLanguage is not a key of the language table.
        /// </summary>
        public override List<string> GetReferencePaths()
        {
            List<string> filenames = new List<string>();

            // Determine information about reference language
            Language refLang = m_languageDetails[m_referenceLanguage];

            // Direct root to the Primary language folder
            string pathToRef = m_path + refLang.Path;

            // With root "D:\Audio", a subfolder "\English" is appended as is and "English" gets a
            // separator first; both give "D:\Audio\English".
            if (refLang.Path != String.Empty)
            {
                // Check the 'Subfolder' property to see if it contains a rooted or relative path
                if (!refLang.Path.StartsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    // This is a relative path set beneath the Primary 'Source Audio' folder
                    pathToRef = m_path + Path.DirectorySeparatorChar + refLang.Path;
                }
            }
            
            // Projects inside the Tutorial folder are resolved relative to that folder
            if (m_path.Contains(@"AppData\Local\tsugi\Alto\Tutorial"))
                pathToRef = m_path + @"\" + refLang.Path;

            // Report a missing reference folder unless a previous project is being loaded
            if (Directory.Exists(pathToRef) == false)
            {
                // Whether or not the message is shown, a missing folder yields an empty list.
                if (Program.LoadingPreviousProject == false)
                {
                    AltoMessageBox.Show("Could not find the reference path: \n" + pathToRef, Globals.MainForm, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                }
                return filenames;
            }

            // Get all sound files from the current reference language folder location
            List<string> allFiles = Directory.GetFiles(pathToRef, "*.*", (m_bCheckAllDirectories) ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly).Where(s => s.EndsWith(".wav", StringComparison.OrdinalIgnoreCase) || s.EndsWith(".aif", StringComparison.OrdinalIgnoreCase) || s.EndsWith(".aiff", StringComparison.OrdinalIgnoreCase) || s.EndsWith(".mp3", StringComparison.OrdinalIgnoreCase) || s.EndsWith(".ogg", StringComparison.OrdinalIgnoreCase) || s.EndsWith(".flac", StringComparison.OrdinalIgnoreCase)).ToList<string>();

            // allFiles holds only .wav, .aif, .aiff, .mp3, .ogg and .flac files, matched without
            // regard to case, searched recursively while m_bCheckAllDirectories is true (the
            // default).
            foreach (string refFile in allFiles)
            {
                // Prefix and suffix are tested on the name without extension.
                string refFileNoExt = Path.GetFileNameWithoutExtension(refFile);

                // Ensure that the file contains the required prefix AND required suffix of the reference language
                if ((refLang.Prefix == "" || refFileNoExt.StartsWith(refLang.Prefix, StringComparison.OrdinalIgnoreCase))
                    && (refLang.Suffix == "" || refFileNoExt.EndsWith(refLang.Suffix, StringComparison.OrdinalIgnoreCase)))
                {
                    // The test is a plain case-insensitive StartsWith/EndsWith, so with prefix
                    // "en" both "en_hello.wav" and "enemy.wav" are kept.
                    filenames.Add(refFile);
                }
            }

            return filenames;
        }

        // gets the name of a localized line from a reference line
        public override string GetLocalizedPath(string refFilePath, string language)
        {
            // Assumes refFilePath carries the reference prefix and suffix and lies under m_path,
            // as files from GetReferencePaths do; Remove does not check this.
            string filename = Path.GetFileNameWithoutExtension(refFilePath);

            Language refInfo = m_languageDetails[m_referenceLanguage];

            // remove prefix
            if (refInfo.Prefix != "")
            {
                // Prefix "en" turns "enhello" into "hello".
                filename = filename.Remove(0, refInfo.Prefix.Length);
            }

            // remove suffix
            if (refInfo.Suffix != "")
            {
                // Suffix "en" turns "helloen" into "hello".
                filename = filename.Remove(filename.Length - refInfo.Suffix.Length, refInfo.Suffix.Length);
            }

            // remove directory from the resulting filename
            string dir = refFilePath;
            // Strips the root plus one separator: "D:\Audio\English\act1\helloen.wav" becomes
            // "English\act1\helloen.wav".
            dir = dir.Remove(0, m_path.Length + 1);

            // remove source language directory
            if (refInfo.Path != "")
            {
                // A subfolder stored as "\English" is 8 characters long, so removing that many
                // from "English\act1\helloen.wav" leaves "act1\helloen.wav"; the leading separator
                // in the stored path makes up for the separator already removed.
                dir = dir.Remove(0, refInfo.Path.Length);
            }

            // remove filename
            string refFilename = Path.GetFileName(refFilePath);
            dir = dir.Remove(dir.Length - refFilename.Length, refFilename.Length);
            // Removing "helloen.wav" leaves "act1\", trimmed to "act1"; a file directly in the
            // language folder leaves an empty dir.
            dir = dir.TrimEnd(Path.DirectorySeparatorChar);

            // get infos for destination language
            Language destInfo = m_languageDetails[language];

            // add prefix if needed
            if (destInfo.Prefix != "")
            {
                filename = destInfo.Prefix + filename;
            }

            // add suffix if needed
            if (destInfo.Suffix != "")
            {
                // With French suffix "fr", "hello" becomes "hellofr".
                filename = filename + destInfo.Suffix;
            }

            // recreate destination full path
            string target = m_path + Path.DirectorySeparatorChar + destInfo.Path + Path.DirectorySeparatorChar;
            if (dir != "")
            {
                target = target + dir + Path.DirectorySeparatorChar;
            }
            target = target + filename + Path.GetExtension(refFilePath);

            // collapsing the doubled separators also removes the leading '\' of UNC paths,
            // so add it back only if the original path was UNC-based
            target = target.Replace(new string(Path.DirectorySeparatorChar, 2), Path.DirectorySeparatorChar.ToString());
            // The Uri constructor needs refFilePath to be an absolute path.
            if (new Uri(refFilePath).IsUnc)
                target = @"\" + target;

            return target;
        }

        public override List<string> GetLocalizedFiles(string language)
        {
            List<string> targetFilenames = new List<string>();

            // With a subfolder, every file under it is returned recursively, with no extension,
            // prefix or suffix filter; TrimStart keeps a stored "\French" from doubling the
            // separator.
            if (m_languageDetails[language].Path != "")
            {
                targetFilenames = Directory.GetFiles(m_path + Path.DirectorySeparatorChar + m_languageDetails[language].Path.TrimStart(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar,
                                                  "*.*",
                                                  SearchOption.AllDirectories).ToList<string>();
            }

            else
            {
                // collect all the target files
                targetFilenames = Directory.GetFiles(m_path,
                                                   "*.*",
                                                   SearchOption.AllDirectories).ToList<string>();
                // remove the source files from this list
                List<string> filesToRemove = new List<string>();
                foreach (string file in targetFilenames)
                {
                    // Unlike GetReferencePaths, these tests are case-sensitive, and the prefix is
                    // checked on the name with its extension.
                    if (m_languageDetails[language].Prefix != "" && !Path.GetFileName(file).StartsWith(m_languageDetails[language].Prefix))
                    {
                        filesToRemove.Add(file);
                    }
                    if (m_languageDetails[language].Suffix != "" && !Path.GetFileNameWithoutExtension(file).EndsWith(m_languageDetails[language].Suffix))
                    {
                        filesToRemove.Add(file);
                    }
                }

                foreach (string file in filesToRemove)
                {
                    // A file failing both tests is listed twice, so it may already be gone when
                    // its second entry comes up.
                    if (targetFilenames.Contains(file))
                    {
                        targetFilenames.Remove(file);
                    }
                }
            }

            return targetFilenames;
        }

        public override void WriteSpecific(ref XmlTextWriter writer)
        {
            writer.WriteStartElement("FolderSpecific");
            // bool.ToString writes "True" or "False", which Boolean.Parse in ReadSpecific reads
            // back.
            writer.WriteAttributeString("CheckAllDirectories", m_bCheckAllDirectories.ToString());

            // The dictionary key itself is not written; ReadSpecific rebuilds keys from the Name
            // attribute, so a round trip assumes key and Name match.
            foreach (string langName in m_languageDetails.Keys)
            {
                writer.WriteStartElement("LanguageDetails");
                writer.WriteAttributeString("Name", m_languageDetails[langName].Name);
                writer.WriteAttributeString("Prefix", m_languageDetails[langName].Prefix);
                writer.WriteAttributeString("Suffix", m_languageDetails[langName].Suffix);
                writer.WriteAttributeString("Subfolder", m_languageDetails[langName].Path);
                writer.WriteEndElement();
            }

            writer.WriteEndElement();
        }

        public override void ReadSpecific(ref XmlNode sourceProjectNode)
        {
            // Cleared first so a read replaces the table instead of merging into it.
            m_languageDetails.Clear();

            XmlNode rootNode = sourceProjectNode.SelectSingleNode(".//FolderSpecific");
            foreach (XmlNode langNode in rootNode.SelectNodes(".//LanguageDetails"))
            {
                string langName = langNode.Attributes["Name"].Value;
                string prefix = langNode.Attributes["Prefix"].Value;
                string suffix = langNode.Attributes["Suffix"].Value;
                string subfolder = langNode.Attributes["Subfolder"].Value;
                // A repeated Name makes Add throw, and a missing attribute raises
                // NullReferenceException.
                m_languageDetails.Add(langName, new Language(langName, subfolder, prefix, suffix));
            }

            // Without the attribute the current value, true by default, is kept.
            if (rootNode.Attributes["CheckAllDirectories"] != null)
            {
                m_bCheckAllDirectories = Boolean.Parse(rootNode.Attributes["CheckAllDirectories"].Value);
            }
         }

         /// <summary>
         /// One language's layout: Path is the subfolder, either with a leading separator as the
         /// presets build it or relative to the root; empty Prefix, Suffix or Path means the part
         /// is not used.
         /// </summary>
         public class Language
        {
            private string  m_name = "";
            private string  m_path = "";
            private string  m_suffix = "";
            private string  m_prefix = "";

            public Language(string name, string path, string prefix, string suffix)
            {
                m_name = name;
                m_path = path;
                m_prefix = prefix;
                m_suffix = suffix;
            }

            public string Name
            {
                get { return m_name; }
                set { m_name = value; }
            }

            public string Path
            {
                get { return m_path; }
                set { m_path = value; }
            }

            public string Prefix
            {
                get { return m_prefix; }
                set { m_prefix = value; }
            }

            public string Suffix
            {
                get { return m_suffix; }
                set { m_suffix = value; }
            }
        }

        /// <summary>
        /// A named language table; ReferenceLanguage should match one Language Name, because the
        /// project looks the reference language up by that name.
        /// </summary>
        public class Preset
        {
            public Preset(string presetName, List<Language> languages, string referenceLanguage)
            {
                m_presetName = presetName;
                m_languages = languages;
                m_referenceLanguage = referenceLanguage;
            }

            public string PresetName
            {
                get { return m_presetName; }
                set { m_presetName = value; }
            }

            public string ReferenceLanguage
            {
                get { return m_referenceLanguage; }
                set { m_referenceLanguage = value; }
            }

            public List<Language> Languages
            {
                get { return m_languages; }
                set { m_languages = value; }
            }

            private string m_presetName = "";
            private List<Language> m_languages = new List<Language>();
            private string m_referenceLanguage = "";
        }
        public Dictionary<string, Language> LanguageDetails
        {
            get { return m_languageDetails; }
            set { m_languageDetails = value; }
        }

        public bool CheckAllDirectories
        {
            get { return m_bCheckAllDirectories; }
            set { m_bCheckAllDirectories = value; }
        }

        /// <summary>
        /// Keyed by language name; m_referenceLanguage and the language arguments of the path
        /// methods must be keys here.
        /// </summary>
        private Dictionary<string, Language> m_languageDetails;
        /// <summary>
        /// True makes GetReferencePaths search subfolders of the reference folder as well.
        /// </summary>
        private bool m_bCheckAllDirectories = true;
    }
}
