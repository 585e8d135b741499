/*
 * Writes an AudioBot project file. It loads each embedded resource whose name contains ".bpp" as
 * an XML template and adds one File element, holding a Path attribute, under the Files node for
 * every input file. It then places a ProcessingChain element under Processing and saves the
 * result. AddInputFiles must be called before WriteProject, and AddProcessingChain is optional.
 * Failures are reported with message boxes instead of being thrown to the caller.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace Alto.Data
{
    public class AudioBotProject
    {
        private List<string> m_inputFiles;
        private string m_processingChainFile = "";

        public AudioBotProject()
        {
        }

        public void AddInputFiles(List<string> inputFiles)
        {
            // Keeps a reference to the caller's list, so later changes to that list show up in the
            // next WriteProject.
            m_inputFiles = inputFiles;
        }

        public void AddProcessingChain(string processingChainFile)
        {
            // An empty path, or a file that does not exist, leaves any chain chosen earlier in
            // place.
            if (processingChainFile == "")
            {
                // No particular processing chain
                return;
            }

            if (!File.Exists(processingChainFile))
            {
                // file does not exist
                return;
            }

            m_processingChainFile = processingChainFile;
        }

        public void WriteProject(string fileName)
        {
            System.Type resourceManager = GetType();
            var resources = resourceManager.Assembly.GetManifestResourceNames();
            foreach (var resource in resources)
            {
                // Every matching resource is processed and saved to the same fileName, so the last
                // match is the one left on disk.
                if (resource.Contains(".bpp"))
                {
                    var stream = resourceManager.Assembly.GetManifestResourceStream(resource.Replace(resourceManager.Namespace.ToCharArray() + ".", ""));
                    try
                    {
                        // Open reference file
                        XmlDocument doc = new XmlDocument();
                        doc.Load(stream);

                        XmlNode xmlInput = doc.SelectSingleNode("//Files");
                        foreach (string fileInPath in m_inputFiles)
                        {
                            XmlElement xmlRenameFile = doc.CreateElement("File");

                            XmlAttribute att = doc.CreateAttribute("Path");
                            att.Value = fileInPath;
                            xmlRenameFile.Attributes.SetNamedItem(att);
                            xmlInput.AppendChild(xmlRenameFile);
                        }


                        XmlNode xmlOutput = doc.SelectSingleNode("//Processing");

                        // Without a chain file, or when the import fails, an empty ProcessingChain
                        // element is still added, so the output always has that node.
                        if (m_processingChainFile != "")
                        {
                            try
                            {
                                XmlDocument newDoc = new XmlDocument();
                                newDoc.Load(m_processingChainFile);
                                var xmlProcessingChain = newDoc.SelectSingleNode("//ProcessingChain");
                                // ImportNode copies the node into this document, because a node
                                // owned by another XmlDocument cannot be appended directly.
                                xmlOutput.AppendChild(xmlOutput.OwnerDocument.ImportNode(xmlProcessingChain, true));
                            }
                            catch
                            {
                                // Reached when the chain file does not load or has no
                                // ProcessingChain node, since the null node makes ImportNode
                                // throw.
                                AltoMessageBox.Show("Could not add the processing chain. Please make sure this is a valid .bpc file.", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Warning);
                                XmlElement xmlOutputElment = doc.CreateElement("ProcessingChain");
                                xmlOutput.AppendChild(xmlOutputElment);
                            }
                        }
                        else
                        {
                            XmlElement xmlOutputElment = doc.CreateElement("ProcessingChain");
                            xmlOutput.AppendChild(xmlOutputElment);
                        }

                        doc.Save(fileName);
                    }
                    catch
                    {
                        AltoMessageBox.Show("Could not create the correspondimg AudioBot project.", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                    }
                }
            }
        }
    }
}
