/*
 * Process turns each language of AudioFileNameDictionary into a tree of Groups, where every file
 * becomes an Entry with an identifier-safe name and an ID. It then hands the trees to WriteFile,
 * either once per language or once for all of them. BuildLanguage works in one of two ways: it
 * flattens folder names into name prefixes, widening a prefix only where names collide, or it
 * keeps the folders as nested Groups. m_doneFiles counts files across all languages, so progress
 * runs to 99 over the whole job and 100 is set at the end. GeneratedFileNameList is cleared at the
 * start and then receives each path written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Excel = Microsoft.Office.Interop.Excel;

namespace Alto
{
    /// <summary>
    /// Writes an ID per audio file, named after the file, as XML, a spreadsheet, a C/C++ header or
    /// a C# source; one file for all languages or one per language (the language name is added to
    /// the file name). Files with the same name get their folder names prepended, or are put in
    /// classes/elements named after their folders.
    /// </summary>
    public class IdGenerateWorker : Worker
    {
        /// <summary>
        /// One ID line: Name is an identifier unique within its group, File is the source path and
        /// Id is the formatted value.
        /// </summary>
        private class Entry
        {
            public string Name;
            public string File;
            public string Id;
        }

        /// <summary>
        /// A language root or a folder class; Name is already an identifier, and children are
        /// written in the order they were added.
        /// </summary>
        private class Group
        {
            public string Name;
            public List<Group> Groups = new List<Group>();
            public List<Entry> Entries = new List<Entry>();
        }

        private readonly IdGenerationParameter m_parameter;
        /// <summary>
        /// Counts files done across all languages for the progress bar; reset at each Process call.
        /// </summary>
        private uint m_doneFiles;

        public IdGenerateWorker(IdGenerationParameter parameter)
        {
            m_parameter = parameter;
        }

        public override void Process(ProgressForm progressForm)
        {
            m_doneFiles = 0;
            // Cleared so that a repeated run lists only the files of this run.
            m_parameter.GeneratedFileNameList.Clear();
            List<Group> languages = new List<Group>();
            // Follows the dictionary's enumeration order and feeds the language mask in GetId.
            int languageIndex = 0;
            foreach (KeyValuePair<string, List<string>> pair in m_parameter.AudioFileNameDictionary)
            {
                languages.Add(BuildLanguage(pair.Key, pair.Value, languageIndex++, progressForm));
                // FromCommandLine is tested first, so progressForm is not touched on the command
                // line; an abort returns before any file is written.
                if (!Globals.FromCommandLine && progressForm.Aborted)
                {
                    return;
                }
            }

            if (m_parameter.IsPerLanguage)
            {
                foreach (Group language in languages)
                {
                    // For example, FileName C:\out\Ids.h and language en give C:\out\Ids_en.h,
                    // using the identifier form of the language key.
                    string path = Path.Combine(Path.GetDirectoryName(m_parameter.FileName), Path.GetFileNameWithoutExtension(m_parameter.FileName) + "_" + language.Name + Path.GetExtension(m_parameter.FileName));
                    WriteFile(path, new List<Group> { language });
                }
            }
            else
            {
                WriteFile(m_parameter.FileName, languages);
            }

            if (!Globals.FromCommandLine)
            {
                // The builds stop at 99, so this sets the final 100, and the pause keeps it
                // visible.
                progressForm.Update(new string[] { m_parameter.FileName }, 100);
                Thread.Sleep(500);
            }
        }

        private Group BuildLanguage(string language, List<string> files, int languageIndex, ProgressForm progressForm)
        {
            Group root = new Group { Name = ToIdentifier(language) };
            // folders[i] and names[i] stay parallel to files[i].
            string[][] folders = GetRelativeFolders(files);
            string[] names = files.Select(file => Path.GetFileNameWithoutExtension(file)).ToArray();

            // Worked example: a/x/voice and b/x/voice both read voice, so both go to level 1;
            // x_voice still collides, so both go to level 2, and a_x_voice and b_x_voice differ.
            // Names that are unique stay at level 0, and the loop ends because levels only rise up
            // to each folder count.
            if (!m_parameter.ByUsingSubClasses)
            {
                // Duplicated names take one more parent folder each round, until they differ or
                // run out of folders.
                int[] levels = new int[files.Count];
                bool changed = true;
                while (changed)
                {
                    changed = false;
                    foreach (var duplicates in Enumerable.Range(0, files.Count).GroupBy(i => GetPrefixedName(folders[i], levels[i], names[i])).Where(g => g.Count() > 1))
                    {
                        foreach (int i in duplicates.Where(i => levels[i] < folders[i].Length))
                        {
                            levels[i]++;
                            changed = true;
                        }
                    }
                }
                // Emptying the folders puts every entry straight under the language root in the
                // next loop.
                for (int i = 0; i < files.Count; i++)
                {
                    names[i] = GetPrefixedName(folders[i], levels[i], names[i]);
                    folders[i] = new string[0];
                }
            }

            // Counts entries within this language only, so Index IDs restart at 0 per language and
            // only the mask tells languages apart.
            uint index = 0;
            for (int i = 0; i < files.Count; i++)
            {
                Group group = root;
                // Starts as the root name so the Substring below can strip it; folder Voices and
                // name hello hash as ".Voices.hello", and a prefixed name hashes as ".a_x_voice".
                string qualifiedName = root.Name;
                foreach (string folder in folders[i])
                {
                    string groupName = ToIdentifier(folder);
                    // Folder groups are matched by identifier, so folders that map to the same
                    // identifier, such as "a-b" and "a b", share one Group.
                    Group child = group.Groups.FirstOrDefault(g => g.Name == groupName);
                    if (child == null)
                    {
                        child = new Group { Name = groupName };
                        group.Groups.Add(child);
                    }
                    group = child;
                    qualifiedName += "." + groupName;
                }

                string name = ToIdentifier(names[i]);
                // The same name can still come twice from one folder (e.g. a .wav and an .ogg).
                for (int n = 2; group.Entries.Any(e => e.Name == name); n++)
                {
                    // The suffix starts at 2: the second hello becomes hello_2, the third hello_3.
                    name = ToIdentifier(names[i]) + "_" + n;
                }
                // index advances only here, once per entry.
                group.Entries.Add(new Entry { Name = name, File = files[i], Id = GetId(qualifiedName.Substring(root.Name.Length) + "." + name, index++, languageIndex) });

                m_doneFiles++;
                if (!Globals.FromCommandLine)
                {
                    // For example, 5 of 20 files give 5 * 99 / 20 = 24; Math.Max keeps an
                    // AllFileCount of zero from dividing by zero.
                    progressForm.Update(new string[] { files[i] }, (ushort)(m_doneFiles * 99 / Math.Max(1u, m_parameter.AllFileCount)));
                    if (progressForm.Aborted)
                    {
                        // This leaves a partial tree; Process then sees Aborted and returns
                        // without writing.
                        break;
                    }
                }
            }
            return root;
        }

        /// <summary>
        /// The folders of each file below the folder all the files share.
        /// </summary>
        private static string[][] GetRelativeFolders(List<string> files)
        {
            char[] separators = { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
            // A file without a folder gives an empty array; empty entries are dropped, so leading
            // or doubled separators make no blank folders.
            string[][] folders = files.Select(file => (Path.GetDirectoryName(file) ?? "").Split(separators, StringSplitOptions.RemoveEmptyEntries)).ToArray();
            // The shared prefix cannot be longer than the shortest folder list, and no files give
            // 0.
            int common = folders.Length == 0 ? 0 : folders.Min(f => f.Length);
            for (int level = 0; level < common; level++)
            {
                if (folders.Any(f => f[level] != folders[0][level]))
                {
                    // Setting common to the mismatching level also ends the loop; Voice/en and
                    // Voice/jp keep 1, leaving en and jp.
                    common = level;
                }
            }
            return folders.Select(f => f.Skip(common).ToArray()).ToArray();
        }

        private static string GetPrefixedName(string[] folders, int levels, string name)
        {
            // Takes the last levels folders in order, so levels 0 gives the bare name, and folders
            // a, x with levels 1 give x_voice.
            return string.Join("_", folders.Skip(folders.Length - levels).Concat(new[] { name }));
        }

        /// <summary>
        /// Keeps letters, digits and underscores; a name starting with a digit gets an underscore.
        /// </summary>
        private static string ToIdentifier(string text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in text)
            {
                // Non-ASCII letters also become underscores, so "Hello World!" gives
                // "Hello_World_".
                sb.Append(char.IsLetterOrDigit(c) && c < 128 ? c : '_');
            }
            // Empty text gives "_" and "1st" gives "_1st".
            if (sb.Length == 0 || char.IsDigit(sb[0]))
            {
                sb.Insert(0, '_');
            }
            return sb.ToString();
        }

        /// <summary>
        /// A GUID, the 32-bit FNV-1a hash of the name (the same in every language and every run),
        /// or the file's index in its language, with the language's index in the top 8 bits when
        /// the language mask is on.
        /// </summary>
        private string GetId(string name, uint index, int languageIndex)
        {
            // For the Index type the value starts as the entry index.
            uint value = index;
            switch (m_parameter.IdType)
            {
                case IdGenerationParameter.IdTypes.GUID:
                    return Guid.NewGuid().ToString();
                case IdGenerationParameter.IdTypes.Hash:
                    // Offset basis and prime of FNV-1a; the multiplication wraps modulo 2^32
                    // unless the build turns on overflow checking.
                    value = 2166136261;
                    foreach (byte b in Encoding.UTF8.GetBytes(name))
                    {
                        value = (value ^ b) * 16777619;
                    }
                    break;
                default:
                    if (m_parameter.IsLanguageMask)
                    {
                        // The language index goes into bits 24 to 31, so language 1 and index 5
                        // give 0x01000005.
                        value |= (uint)languageIndex << 24;
                    }
                    break;
            }
            // Hex is always eight digits, such as 0x0000002A; GUIDs returned earlier and never
            // reach this line.
            return m_parameter.IsHexaDecimel ? "0x" + value.ToString("X8") : value.ToString();
        }

        private void WriteFile(string path, List<Group> languages)
        {
            // Used as the XML Name attribute and as the outer class or namespace when there are
            // several languages.
            string title = ToIdentifier(Path.GetFileNameWithoutExtension(path));
            switch (m_parameter.FileType)
            {
                case IdGenerationParameter.FileTypes.XML:
                    // Gives an IDs root, one Language element each, then nested Group elements,
                    // with entries before subgroups.
                    new XDocument(new XElement("IDs", new XAttribute("Name", title), languages.Select(l => ToXml(l, "Language")))).Save(path);
                    break;

                case IdGenerationParameter.FileTypes.XLS:
                    WriteWorkbook(path, languages);
                    break;

                default:
                    bool cs = m_parameter.FileType == IdGenerationParameter.FileTypes.CSharp;
                    // UTF-8 without a byte order mark, overwriting any existing file.
                    using (StreamWriter sw = new StreamWriter(path, false, new UTF8Encoding(false)))
                    {
                        sw.WriteLine("// IDs of the audio files, generated by Alto.");
                        if (!cs)
                        {
                            sw.WriteLine("#pragma once");
                        }
                        // Wraps all languages as nested classes or namespaces under the file
                        // title.
                        Group top = new Group { Name = title, Groups = languages };
                        // A single language file has the language as its top class or namespace.
                        WriteCode(sw, languages.Count == 1 ? languages[0] : top, 0, cs);
                    }
                    break;
            }
            // Reached only when writing did not throw.
            m_parameter.GeneratedFileNameList.Add(path);
        }

        private XElement ToXml(Group group, string elementName)
        {
            return new XElement(elementName, new XAttribute("Name", group.Name),
                group.Entries.Select(e => new XElement("ID", new XAttribute("Name", e.Name), new XAttribute("Value", e.Id), new XAttribute("File", e.File))),
                group.Groups.Select(g => ToXml(g, "Group")));
        }

        private void WriteCode(StreamWriter sw, Group group, int depth, bool cs)
        {
            string indent = new string(' ', depth * 4);
            bool guid = m_parameter.IdType == IdGenerationParameter.IdTypes.GUID;
            // C# nests static classes and C/C++ nests namespaces, each level indented four more
            // spaces.
            sw.WriteLine(indent + (cs ? "public static class " : "namespace ") + group.Name);
            sw.WriteLine(indent + "{");
            foreach (Entry e in group.Entries)
            {
                string comment = indent + "    // " + e.File;
                if (m_parameter.FileNamePosition == IdGenerationParameter.FileNamePositions.Before)
                {
                    sw.WriteLine(comment);
                }
                // GUID IDs are strings and so are quoted; other IDs are written as decimal or 0x
                // hex literals.
                sw.Write(indent + "    " + (cs ? (guid ? "public const string " : "public const uint ") : (guid ? "const char* const " : "const unsigned int "))
                    + e.Name + " = " + (guid ? "\"" + e.Id + "\"" : e.Id) + ";");
                // With After the comment closes the line; otherwise an empty string ends it.
                sw.WriteLine(m_parameter.FileNamePosition == IdGenerationParameter.FileNamePositions.After ? " // " + e.File : "");
            }
            foreach (Group g in group.Groups)
            {
                WriteCode(sw, g, depth + 1, cs);
            }
            sw.WriteLine(indent + "}");
        }

        /// <summary>
        /// One sheet per language with the columns Name (folder classes joined by dots), ID and File.
        /// </summary>
        private void WriteWorkbook(string path, List<Group> languages)
        {
            Excel.Application excel = new Excel.Application();
            Excel.Workbook book = excel.Workbooks.Add();
            try
            {
                for (int i = 0; i < languages.Count; i++)
                {
                    // Worksheets are 1-based: the first language reuses the new book's first
                    // sheet, and each later one is added after the one before.
                    Excel.Worksheet sheet = i == 0 ? book.Worksheets[1] : book.Worksheets.Add(After: book.Worksheets[i]);
                    sheet.Name = languages[i].Name;
                    int row = 1;
                    // A header row comes first, then one row per entry in Flatten order.
                    foreach (string[] cells in new[] { new[] { "Name", "ID", "File" } }.Concat(Flatten(languages[i], "")))
                    {
                        for (int column = 0; column < cells.Length; column++)
                        {
                            sheet.Cells[row, column + 1].Value = cells[column];
                        }
                        row++;
                    }
                }
                book.SaveAs(path);
            }
            finally
            {
                // Runs even when a write throws, closing without saving again and quitting Excel.
                book.Close(false);
                excel.Quit();
            }
        }

        private static IEnumerable<string[]> Flatten(Group group, string prefix)
        {
            // Entry hello in folder group Voices gives Voices.hello, while root entries have no
            // prefix.
            return group.Entries.Select(e => new[] { prefix + e.Name, e.Id, e.File })
                .Concat(group.Groups.SelectMany(g => Flatten(g, prefix + g.Name + ".")));
        }
    }
}
