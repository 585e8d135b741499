/*
 * Builds a folder-and-file tree in a WinForms TreeView from a list of file paths, on a worker
 * thread that reports progress. For each path, the directory segments are matched against existing
 * nodes by Name one level at a time. Missing folder nodes (image 1) are created, then a file node
 * (image 2) is added under the deepest folder. Every change to the tree goes through Invoke, and
 * NumFolders and NumFiles in the parameters object count what was added. After the loop, a chain
 * of single-child folders under the first root is folded into that root, and the completion
 * callback then reports the counts from finally.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using Alto.Controls.FileTree;

namespace Alto
{
    public class AddFilesWorker : Worker
    {
        /// <summary>
        /// Created lazily from the font and colours of the first tree processed, then shared by
        /// every file node of every later instance.
        /// </summary>
        private static ContextMenuStrip m_s_nodeContextMenuStrip;
        private AddFileParameters m_parameters;

        public AddFilesWorker(AddFileParameters parameters)
        {
            m_parameters = parameters;
        }

        public override void Process(ProgressForm progressForm)
        {
            // Returning here happens before the try, so no completion callback is raised when
            // there is nothing to add.
            if (m_parameters == null
                || m_parameters.FilesTreeView == null
                || m_parameters.FilePaths == null
                || m_parameters.FilePaths.Length == 0)
            {
                return;
            }
            string[] reports = { "file" };

            if (m_s_nodeContextMenuStrip == null)
            {
                m_s_nodeContextMenuStrip = AltoFileTree.GetFileNodeContextMenu(string.Empty, m_parameters.FilesTreeView.Font, m_parameters.FilesTreeView.BackColor, m_parameters.FilesTreeView.ForeColor);
            }
            try
            {
                for (int i = 0; i < m_parameters.FilePaths.Length; i++)
                {
                    string filePath = m_parameters.FilePaths[i];
                    // Names beginning with a dot add no node and no count, and they do not advance
                    // the progress bar.
                    if (Path.GetFileName(filePath).StartsWith("."))
                        continue;
                    if (!Globals.FromCommandLine)
                    {
                        // Scales the index so the last path reaches 100: with 5 paths, index 2
                        // gives 2 * 100 / 4 = 50.
                        ushort progressValue = (ushort)(i * 100.0f / (m_parameters.FilePaths.Length - 1));
                        reports[0] = filePath;
                        progressForm.Update(reports, progressValue);
                    }

                    //Create Necessary Folders
                    char[] separators = { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
                    // For "a/b/f.wav" this yields ["a", "b"]; empty entries are dropped, so a
                    // doubled or leading separator creates no nameless folder.
                    string[] segments = Path.GetDirectoryName(filePath).Split(separators, StringSplitOptions.RemoveEmptyEntries);
                    // Accumulates the segments with a trailing separator, "a\" then "a\b\", and
                    // becomes each new folder node's Tag.
                    string currentPath = "";
                    TreeNode parentNode = null;
                    foreach (string segment in segments)
                    {
                        TreeNode[] results;
                        // Find matches the Name property and searches only direct children, so
                        // equal folder names under different parents stay separate.
                        if (parentNode == null)
                        {
                            results = m_parameters.FilesTreeView.Nodes.Find(segment, false);
                        }
                        else
                        {
                            results = parentNode.Nodes.Find(segment, false);
                        }

                        if (results.Length == 0)
                        {
                            TreeNode newNode = new TreeNode(segment, 1, 1);
                            m_parameters.NumFolders++;
                            currentPath += segment + Path.DirectorySeparatorChar;
                            newNode.Tag = currentPath;
                            newNode.Name = segment;
                            if (parentNode == null)
                            {
                                // Invoke is synchronous, so the node is already in the tree before
                                // the next segment searches its children.
                                m_parameters.FilesTreeView.Invoke(new MethodInvoker(() => m_parameters.FilesTreeView.Nodes.Add(newNode)));
                            }
                            else
                            {
                                // The lambda reads the captured parentNode when it runs; because
                                // Invoke waits, that happens before parentNode is reassigned on
                                // the next line.
                                m_parameters.FilesTreeView.Invoke(new MethodInvoker(() =>
                                    {
                                        parentNode.Nodes.Add(newNode);
                                        parentNode.Expand();
                                    }));
                            }
                            parentNode = newNode;
                        }
                        else
                        {
                            currentPath += segment + Path.DirectorySeparatorChar;
                            parentNode = results[0];
                            // The parents of an existing folder are expanded through Invoke as well.
                            m_parameters.FilesTreeView.Invoke(new MethodInvoker(() =>
                            {
                                for (TreeNode p = parentNode.Parent; p != null; p = p.Parent)
                                {
                                    p.Expand();
                                }
                            }));
                        }
                        // An abort stops the segment loop, and the check after it ends the whole
                        // loop. A folder chain may then remain without its file.
                        if (progressForm.Aborted)
                        {
                            break;
                        }
                    }

                    if (progressForm.Aborted)
                    {
                        break;
                    }
                    //Create File
                    string fileName = Path.GetFileName(filePath);
                    int imageIndex = 2;
                    // Looks only in the deepest folder of this path. A file already present there
                    // by Name is neither added again nor counted.
                    if (parentNode.Nodes.Find(fileName, false).Length == 0)
                    {
                        TreeNode fileNode = new TreeNode(fileName, imageIndex, imageIndex);
                        fileNode.Tag = filePath;
                        fileNode.Name = fileName;
                        fileNode.ContextMenuStrip = m_s_nodeContextMenuStrip;
                        m_parameters.FilesTreeView.Invoke(new MethodInvoker(() =>
                            {
                                parentNode.Nodes.Add(fileNode);
                                parentNode.Expand();
                            }));
                        m_parameters.NumFiles++;
                    }
                }

                // Collapses the chain of single-child folders under the first root into that root.
                // Its text becomes the joined path, for example "a/b/c". The deepest folder's
                // children are then cloned under the root, and the root's original first child is
                // removed. A root with several children, or with a file as its only child, has no
                // chain and is left as it is.
                m_parameters.FilesTreeView.Invoke(new MethodInvoker(() =>
                {
                    // Every path may have been skipped for a leading dot, leaving nothing to collapse.
                    if (m_parameters.FilesTreeView.Nodes.Count == 0)
                        return;
                    TreeNode root = m_parameters.FilesTreeView.Nodes[0];
                    TreeNode current = root;
                    string parentString = root.Text;
                    while (current.Nodes.Count == 1 && current.SelectedImageIndex == 1 && current.Nodes[0].SelectedImageIndex != 2)
                    {
                        current = current.Nodes[0];
                        parentString = parentString + "/" + current.Text;
                    }
                    // Nothing was folded, so the root keeps its children as they are.
                    if (current == root)
                        return;
                    foreach (TreeNode child in current.Nodes)
                    {
                        // Clones are appended because the originals still belong to the deepest
                        // folder. Removing the root's first child then discards the old chain
                        // along with them.
                        TreeNode tmpChild = (TreeNode) child.Clone();
                        root.Nodes.Add(tmpChild);
                    }
                    // The root's Name becomes the joined path, so a later Find by the first
                    // segment alone does not match it.
                    root.Text = root.Name = parentString;
                    root.Tag = parentString;
                    // Index 0 is still the head of the old chain, because the clones were appended
                    // after it.
                    root.Nodes[0].Remove();
                }));

                if (!Globals.FromCommandLine)
                {
                    progressForm.Update(reports, 100);
                    Thread.Sleep(500);
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // The callback runs in finally, so it also fires on early abort or when an error
                // is passed on to the progress form. It reports whatever counts were reached.
                if (m_parameters.AddFilesComplete != null)
                {
                    m_parameters.AddFilesComplete(m_parameters.NumFiles, m_parameters.NumFolders);
                }
            }
        }
    }
}
