/*
 * A tree view with a custom vertical scroll bar docked on its right, kept in step with the nodes
 * that are currently visible. Expanding or collapsing a node recounts those nodes. Moving the bar
 * finds the node at that position in the depth-first order of visible nodes and makes it the
 * tree's TopNode. File nodes are told apart from folders only by their ImageIndex, and what
 * selecting or dragging them does depends on m_bShowInteractiveDialogueTester. During a drag, the
 * cursor comes from m_currentCursorKind, which the tester sets through CurrentCursorKind and
 * GiveFeedback applies again.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Alto.Controls.FileTree
{
    /// <summary>
    /// The main window's tree of the project's reference files. AddFilesWorker fills Tree with
    /// folder nodes and file nodes whose Tag is the file path; selecting a file node shows it in
    /// the waveforms panel, and while the interactive dialogue tester is open file nodes can be
    /// dragged to it.
    /// </summary>
    public class AltoFileTree : UserControl
    {
        private readonly TreeView m_tree;
        private readonly AltoVScrollBar m_scrollVerti;
        private bool m_bShowInteractiveDialogueTester;
        /// <summary>
        /// None gives the No cursor until the tester reports another kind.
        /// </summary>
        private InteractiveDialogueCursorKind m_currentCursorKind = InteractiveDialogueCursorKind.None;

        public AltoFileTree()
        {
            m_scrollVerti = new AltoVScrollBar();
            m_scrollVerti.Dock = DockStyle.Right;
            m_scrollVerti.Visible = false;
            m_scrollVerti.Scroll += m_scrollVerti_Scroll;

            m_tree = new TreeView();
            m_tree.Dock = DockStyle.Fill;
            m_tree.BorderStyle = BorderStyle.None;
            m_tree.BackColor = Color.FromArgb(41, 55, 72);
            m_tree.ForeColor = Color.White;
            // Keeps the selected node highlighted when the tree loses focus.
            m_tree.HideSelection = false;
            // Makes a node's FullPath read like a file system path built from the texts of its
            // nodes.
            m_tree.PathSeparator = Path.DirectorySeparatorChar.ToString();
            m_tree.ImageList = CreateImageList();
            m_tree.AfterSelect += m_tree_AfterSelect;
            // Expanding or collapsing changes how many nodes are visible, so the bar's range is
            // worked out again.
            m_tree.AfterExpand += (s, e) => UpdateScrollBars();
            m_tree.AfterCollapse += (s, e) => UpdateScrollBars();
            m_tree.ItemDrag += m_tree_ItemDrag;
            m_tree.GiveFeedback += m_tree_GiveFeedback;

            Controls.Add(m_tree);
            Controls.Add(m_scrollVerti);
        }

        public TreeView Tree
        {
            get { return m_tree; }
        }

        /// <summary>
        /// While the interactive dialogue tester is open, file nodes are dragged to it instead of
        /// being opened in the waveforms panel.
        /// </summary>
        public bool ShowInteractiveDialogueTester
        {
            get { return m_bShowInteractiveDialogueTester; }
            set { m_bShowInteractiveDialogueTester = value; }
        }

        /// <summary>
        /// The cursor the tester asks for while a sound is dragged over it.
        /// </summary>
        public InteractiveDialogueCursorKind CurrentCursorKind
        {
            get { return m_currentCursorKind; }
            set
            {
                m_currentCursorKind = value;
                // Applied at once, as well as in GiveFeedback, so the cursor changes as soon as
                // the tester reports a new kind.
                Cursor.Current = GetCursor(value);
            }
        }

        /// <summary>
        /// Shows the scroll bar only when the visible nodes do not fit the tree's height.
        /// </summary>
        public void UpdateScrollBars()
        {
            int visibleCount = m_tree.VisibleCount;
            int nodeCount = CountVisibleNodes(m_tree.Nodes);
            // VisibleCount is how many rows fit in the tree. For example, 30 visible nodes and 20
            // rows show the bar with Maximum 10, so Values 0 to 10 pick the top node. A tree with
            // room for no rows never shows the bar.
            m_scrollVerti.Visible = nodeCount > visibleCount && visibleCount > 0;
            if (m_scrollVerti.Visible)
            {
                m_scrollVerti.Maximum = nodeCount - visibleCount;
            }
        }

        /// <summary>
        /// Builds the menu shared by file nodes; its items act on the selected node of the tree the
        /// menu was opened from.
        /// </summary>
        public static ContextMenuStrip GetFileNodeContextMenu(string text, Font font, Color backColor, Color foreColor)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Text = text;
            menu.Font = font;
            menu.BackColor = backColor;
            menu.ForeColor = foreColor;
            menu.ShowImageMargin = false;
            menu.Renderer = new AltoFileTreeToolStripRenderer();

            ToolStripMenuItem openFolderItem = new ToolStripMenuItem("Open Containing Folder");
            openFolderItem.ForeColor = foreColor;
            openFolderItem.Click += (s, e) =>
            {
                string path = GetMenuNodePath(menu);
                // Folder nodes and nodes without a string Tag give null and are ignored. The
                // folder must still exist before it is opened.
                if (path != null && Directory.Exists(Path.GetDirectoryName(path)))
                {
                    // Process.Start on a directory path opens that folder in the system's file
                    // browser.
                    Process.Start(Path.GetDirectoryName(path));
                }
            };

            ToolStripMenuItem copyPathItem = new ToolStripMenuItem("Copy File Path");
            copyPathItem.ForeColor = foreColor;
            copyPathItem.Click += (s, e) =>
            {
                string path = GetMenuNodePath(menu);
                if (path != null)
                {
                    Clipboard.SetText(path);
                }
            };

            menu.Items.Add(openFolderItem);
            menu.Items.Add(copyPathItem);
            return menu;
        }

        private static string GetMenuNodePath(ContextMenuStrip menu)
        {
            // The menu is static and may be attached to several trees, so the tree comes from
            // SourceControl, the control the menu was opened on, and the node is that tree's
            // selected node.
            TreeView tree = menu.SourceControl as TreeView;
            if (tree == null || tree.SelectedNode == null)
            {
                return null;
            }
            return tree.SelectedNode.Tag as string;
        }

        /// <summary>
        /// Counts each node, plus its children only under expanded nodes, so a collapsed subtree
        /// counts as one. Example: a root expanded over A and B, with A expanded over two children,
        /// gives 1 + 2 + 2 = 5.
        /// </summary>
        private static int CountVisibleNodes(TreeNodeCollection nodes)
        {
            int count = 0;
            foreach (TreeNode node in nodes)
            {
                count++;
                if (node.IsExpanded)
                {
                    count += CountVisibleNodes(node.Nodes);
                }
            }
            return count;
        }

        private static ImageList CreateImageList()
        {
            // Indices follow MainForm.FileTreeIcon: open folder, closed folder, audio file.
            ImageList list = new ImageList();
            list.ImageSize = new Size(16, 16);
            list.Images.Add(Properties.Resources.FolderIcon);
            // Index 1, the closed folder, reuses the same folder image as index 0.
            list.Images.Add(Properties.Resources.FolderIcon);
            list.Images.Add(Properties.Resources.AudioFile);
            return list;
        }

        private static Cursor GetCursor(InteractiveDialogueCursorKind kind)
        {
            switch (kind)
            {
                case InteractiveDialogueCursorKind.None:
                    return Cursors.No;
                case InteractiveDialogueCursorKind.AddSound:
                case InteractiveDialogueCursorKind.DragOverAddStep:
                case InteractiveDialogueCursorKind.InsertStep:
                    return Cursors.UpArrow;
                case InteractiveDialogueCursorKind.ReplaceSound:
                case InteractiveDialogueCursorKind.DragOverWaveForm:
                    return Cursors.Cross;
                // Any kind not listed above gets the Hand cursor.
                default:
                    return Cursors.Hand;
            }
        }

        private void m_scrollVerti_Scroll(object sender, EventArgs e)
        {
            // The bar's value is a position in the order of visible nodes, not a count of nodes
            // from the root.
            TreeNode node = GetVisibleNodeAt(m_tree.Nodes, m_scrollVerti.Value);
            if (node != null)
            {
                m_tree.TopNode = node;
            }
        }

        /// <summary>
        /// Walks depth first, subtracting one per node and skipping a whole expanded subtree when
        /// the index lies past it. Example: a root expanded over A and B, with A expanded over a1
        /// and a2, and index 2. The root takes 1, leaving 1, which is within the root's 4 visible
        /// descendants, so the walk goes in. A takes 1, leaving 0, which is within A's 2, so a1 is
        /// returned. An index past the end gives null.
        /// </summary>
        private static TreeNode GetVisibleNodeAt(TreeNodeCollection nodes, int index)
        {
            foreach (TreeNode node in nodes)
            {
                if (index == 0)
                {
                    return node;
                }
                index--;
                if (node.IsExpanded)
                {
                    int count = CountVisibleNodes(node.Nodes);
                    if (index < count)
                    {
                        return GetVisibleNodeAt(node.Nodes, index);
                    }
                    index -= count;
                }
            }
            return null;
        }

        private void m_tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // While the tester is open, selecting does nothing, so the drag below can select a
            // node without opening it. Only audio file nodes, judged by their icon index, are
            // handled.
            if (m_bShowInteractiveDialogueTester || e.Node == null || e.Node.ImageIndex != (int)MainForm.FileTreeIcon.AudioFile)
            {
                return;
            }

            string path = e.Node.Tag as string;
            if (path != null && Globals.MainForm != null)
            {
                // The panel is switched to waveforms mode before the file is set on it.
                Globals.MainForm.SetWaveformsMode();
                Globals.MainForm.WaveformsPanel.ReferenceFile = path;
            }
        }

        private void m_tree_ItemDrag(object sender, ItemDragEventArgs e)
        {
            TreeNode node = e.Item as TreeNode;
            if (!m_bShowInteractiveDialogueTester || node == null || node.ImageIndex != (int)MainForm.FileTreeIcon.AudioFile)
            {
                return;
            }

            // Selected first so the dragged node is highlighted; AfterSelect ignores the selection
            // because the tester is open.
            m_tree.SelectedNode = node;
            // DoDragDrop blocks until the drop ends. The data dragged is the path string held in
            // Tag.
            m_tree.DoDragDrop(node.Tag as string, DragDropEffects.Copy);
            // Once the drop ends, the cursor kind returns to None, ready for the next drag.
            CurrentCursorKind = InteractiveDialogueCursorKind.None;
        }

        private void m_tree_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            // Turning off the default cursors keeps the system from replacing the tester's cursor
            // during the drag.
            e.UseDefaultCursors = false;
            Cursor.Current = GetCursor(m_currentCursorKind);
        }
    }
}
