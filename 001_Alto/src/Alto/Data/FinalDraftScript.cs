/*
 * Loads dialogue lines from a script file that is either FinalDraft XML or tab-separated text,
 * then answers queries about characters, their lines and the scene count. The constructor probes
 * with IsScriptProject first and IsTabulatedScript second, then calls the matching reader, which
 * appends to m_lines. A failed read clears that list, so a script ends up either fully loaded or
 * empty. A file matching neither format also leaves it empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;

namespace Alto.Data
{
    public class FinalDraftScript
    {
        #region Member Fields
        private string m_scriptFile = "";
        private List<FinalDraftLine> m_lines;
        #endregion Member Fields

        #region Properties
        public string ScriptFile
        {
            get { return m_scriptFile; }
        }

        public List<FinalDraftLine> Lines
        {
            get { return m_lines; }
        }
        #endregion Properties

        #region Methods
        public FinalDraftScript(string path)
        {
            m_scriptFile = path;
            m_lines = new List<FinalDraftLine>();

            // Clearing on failure drops any lines the reader added before it hit the error.
            if (FinalDraftScript.IsScriptProject(path))
            {
                if (!ReadScriptProject(path))
                {
                    m_lines.Clear();
                }
            }
            else if (FinalDraftScript.IsTabulatedScript(path))
            {
                if (!ReadTabulatedScript(path))
                {
                    m_lines.Clear();
                }
            }
        }

        public static bool IsScriptProject(string path)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // With XmlResolver null, external DTDs and entities are not fetched during Load.
                doc.XmlResolver = null;

                doc.Load(path);

                // Attributes[0] is the root's first attribute, whatever its name. A root with no
                // attributes throws, and the catch turns that into false, as it does for a file
                // that is not well-formed XML.
                if (doc.DocumentElement.Name == "FinalDraft" &&
                    doc.DocumentElement.Attributes[0].Value == "Script")
                {
                    return true;
                }
            }
            catch
            {
            }

            return false;
        }

        public static bool IsTabulatedScript(string path)
        {
            try
            {
                StreamReader sr = new StreamReader(path, System.Text.Encoding.Default);

                string[] words;
                // Only the first line is tested, and five or more tab-separated fields mark the
                // format. An empty file makes ReadLine return null, and the resulting exception
                // lands in the catch.
                words = sr.ReadLine().Split('\t');

                if (words.Length > 4)
                {
                    sr.Close();
                    sr.Dispose();

                    return true;
                }
            }
            catch
            {
            }

            return false;
        }

        private bool ReadTabulatedScript(string path)
        {
            try
            {
                System.Text.Encoding encoding = System.Text.Encoding.Default;

                //Determines file encoding type
                using (StreamReader sr = new StreamReader(path, encoding, true))
                {
                    // StreamReader settles CurrentEncoding only after reading, so the whole file
                    // is consumed once with byte-order-mark detection on. The file is then
                    // reopened with the detected encoding, or with Encoding.Default when it has no
                    // mark.
                    while (sr.Peek() >= 0)
                    {
                        sr.Read();
                    }

                    encoding = sr.CurrentEncoding;
                    sr.Close();
                }

                StreamReader streamReader = new StreamReader(path, encoding);
                string line = "";

                //Loops through file until end is reached
                while ((line = streamReader.ReadLine()) != null)
                {
                    string[] words = line.Split('\t');
                    FinalDraftLine newLine = new FinalDraftLine();

                    // Fields are taken by position: index 3 is the speaker and the last field is
                    // the text. A line with fewer than four fields throws, which fails the whole
                    // read and makes the constructor clear every line.
                    newLine.Character = words[3];
                    newLine.Text = words[words.Length - 1];

                    m_lines.Add(newLine);
                }

                streamReader.Close();
                streamReader.Dispose();

                return true;
            }
            catch
            {
            }

            return false;
        }

        private bool ReadScriptProject(string path)
        {
            try
            {
                StreamReader sr = new StreamReader(path, System.Text.Encoding.UTF8);

                XmlDocument scriptProjectDoc = new XmlDocument();
                scriptProjectDoc.XmlResolver = null;
                scriptProjectDoc.Load(sr);

                if (scriptProjectDoc.DocumentElement.Name == "FinalDraft" &&
                    scriptProjectDoc.DocumentElement.Attributes[0].Value == "Script")
                {
                    // Only the first Content element is used. If there is none, contentNode is
                    // null and the exception that follows fails the read.
                    XmlNode contentNode = scriptProjectDoc.SelectSingleNode("//Content");

                    XmlNodeList paragraphs = contentNode.SelectNodes("Paragraph");
                    uint sceneNumber = 0;
                    string character = "";

                    foreach (XmlNode node in paragraphs)
                    {
                        // Paragraph types drive a small state machine. A scene heading updates
                        // sceneNumber, a character paragraph updates character, and each dialogue
                        // paragraph becomes one line tagged with the latest of both. A paragraph
                        // that has attributes but no Type attribute throws and fails the whole
                        // read.
                        if (node.Attributes.Count > 0)
                        {
                            if (node.Attributes["Type"].Value == "Scene Heading")
                            {
                                int tempNum;

                                // A missing or non-numeric Number keeps the previous scene; a
                                // negative number wraps when cast to uint.
                                if (node.Attributes["Number"] != null &&
                                    int.TryParse(node.Attributes["Number"].Value, out tempNum))
                                {
                                    sceneNumber = (uint)tempNum;
                                }
                            }
                            else if (node.Attributes["Type"].Value == "Character")
                            {
                                // Names are upper-cased, so GetCharacterLines must be given the
                                // upper-case form, e.g. "BOB" rather than "Bob". Tabulated scripts
                                // keep names as written.
                                character = node.InnerText.ToUpper();
                            }
                            else if (node.Attributes["Type"].Value == "Dialogue")
                            {
                                string dialog = "";

                                // Only direct Text children are joined, with no separator between
                                // them.
                                foreach (XmlNode textNode in node.ChildNodes)
                                {
                                    if (textNode.Name == "Text")
                                    {
                                        dialog += textNode.InnerText;
                                    }
                                }

                                FinalDraftLine line = new FinalDraftLine();

                                line.Scene = sceneNumber;
                                line.Character = character;
                                line.Text = dialog;

                                m_lines.Add(line);
                            }
                        }
                    }
                }
                else
                {
                    return false;
                }

                sr.Close();
                sr.Dispose();

                return true;
            }
            catch
            {
            }

            return false;
        }

        public List<string> GetCharacters()
        {
            // Returns each name once, in order of first appearance.
            List<string> chars = new List<string>();

            foreach (FinalDraftLine line in m_lines)
            {
                if (chars.Contains(line.Character) == false)
                {
                    chars.Add(line.Character);
                }
            }

            return chars;
        }

        public uint GetNumberScenes()
        {
            // The scene of the last line is taken as the count, which matches the real count only
            // when scene numbers rise through the script. An empty m_lines makes the index -1 and
            // throws ArgumentOutOfRangeException.
            return m_lines[m_lines.Count - 1].Scene;
        }

        public List<string> GetCharacterLines(string character)
        {
            List<string> charLines = new List<string>();

            foreach (FinalDraftLine line in m_lines)
            {
                if (line.Character == character)
                {
                    charLines.Add(line.Text);
                }
            }

            return charLines;
        }
        #endregion Methods
    }
}
