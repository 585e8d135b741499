/*
 * Shows a tree of renaming rules as an indented, vertically stacked list of settings panels, and
 * lets the user reorder, indent, outdent, remove and drag those rules. The nested VirtualPanel
 * owns the rule tree, stored as first-child and next-sibling links under a Root sentinel. It also
 * keeps a cache holding one panel per node and a flat list of those panels in display order. Each
 * structural edit rewires the links, then rebuilds that list together with the panels' scrolled
 * positions. The outer control hosts only the panels that fall inside its client area, draws the
 * drop indicator, and turns the panels' mouse events into drag-and-drop state. Results leave
 * through events (size, focus, preview, count, scroll direction) and through
 * GetRenamingFunctionTree, which converts the tree into rename function nodes.
 */
using Alto.Data;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

namespace Alto.Controls.BatchRenamer
{
    /// <summary>
    /// Scrolling is simulated rather than built in. Scroll values arrive through
    /// UpdateVirtualInnerPanelScrollValue and shift every panel. The content extent goes out
    /// through VirtualInnerPanelSizeChanged, and the panels that are actually shown are re-picked
    /// after each layout change.
    /// </summary>
    public class RenamingRulesViewer : Panel
    {
        /// <summary>
        /// Signatures for the events below. The VirtualPanel raises the parameterless, count and
        /// size variants to the outer control, which re-raises them, or converts a focus change
        /// into the focused panel's bounds.
        /// </summary>
        public delegate void DragAndDropScrollingEventHandler(RenamingRulesPanel.ScrollingDirection direction);
        public delegate void RenamingRuleSettingsPanelMouseEventHandler(RenamingRuleSettingsPanelBase pnl, Point mouseLocation);
        public delegate void VirtualFocusedRenamingRuleSettingsPanelChangedEventHandler(Rectangle bounds);
        public delegate void VirtualInnerPanelEventHanlder();
        public delegate void VirtualInnerPanelRenamingRuleCountChangeEventHanlder(int ruleCount);
        public delegate void VirtualInnerPanelSizeChangEventHandler(Size innerPanelSize);

        /// <summary>
        /// Up and Down place the dragged rule above or below the drop target. Left and Right
        /// outdent or indent the dragged rule itself. None means the pointer is over no valid spot,
        /// and completing such a drop changes nothing.
        /// </summary>
        public enum DropPosition
        {
            None, Up, Down, Left, Right
        }

        /// <summary>
        /// Horizontal step per nesting level. It is also the width of the indent hit zones during a
        /// drag and the shift of the indent indicator line. A panel at depth 2 starts 100 pixels
        /// right of the scrolled origin.
        /// </summary>
        private const int INDENT_WIDTH = 50;
        /// <summary>
        /// Gap above the first panel and between consecutive panels. With no scroll, three panels
        /// of height 60 sit at tops 10, 80 and 150.
        /// </summary>
        private const int BOTTOM_MARGIN = 10;

        #region VirtualPanel
        /// <summary>
        /// Holds the rule tree and its panels without being a control itself. Positions it assigns
        /// are in the viewer's client coordinates, already shifted by the current scroll offset.
        /// </summary>
        private class VirtualPanel
        {
            public List<RenamingRuleSettingsPanelBase> RenamingRuleSettingsPanelList { get { return m_renamingRuleSettingsPanelList; } }
            public Size Size { get { return m_size; } }
            public RenamingRuleSettingsPanelBase CurrentVirtualFocusedRenamingRuleSettingsPanel
            {
                get { return m_currentVirtualFocusedRenamingRuleSettingsPanel; }
            }

            /// <summary>
            /// Extent of the whole laid-out list in unscrolled coordinates, reported through
            /// SizeChanged.
            /// </summary>
            private Size m_size = Size.Empty;
            /// <summary>
            /// Scroll offset already applied to every panel position. The next scroll update moves
            /// panels by the difference from this value, not to absolute positions.
            /// </summary>
            private Point m_scrollValue = Point.Empty;
            /// <summary>
            /// Sentinel node with Rule Root that never gets a panel. Its Child is the first
            /// top-level rule, and a null Child means the tree is empty.
            /// </summary>
            private Alto.Data.RenamingRuleSettingsNode m_renamingRuleRoot;
            /// <summary>
            /// Node that moves, removals and additions act on. It points at the Root sentinel when
            /// no rule is selected, so the comparisons with RenamingRule.Root below mean "no
            /// selection".
            /// </summary>
            private Alto.Data.RenamingRuleSettingsNode m_currentVirtualFocusedNode;
            /// <summary>
            /// Cache of one panel per node, so a panel keeps its controls and subscriptions across
            /// rebuilds. Each rebuild prunes the entries whose node is no longer reachable from the
            /// root.
            /// </summary>
            private Dictionary<Alto.Data.RenamingRuleSettingsNode, RenamingRuleSettingsPanelBase> m_dicRuleSettingsPanels
                = new Dictionary<Alto.Data.RenamingRuleSettingsNode, RenamingRuleSettingsPanelBase>();
            /// <summary>
            /// Panels in pre-order display order, rebuilt from scratch on every layout. Arrow-key
            /// focus movement and the outer control's visibility pass both depend on this order
            /// matching top-to-bottom position.
            /// </summary>
            private List<RenamingRuleSettingsPanelBase> m_renamingRuleSettingsPanelList;
            private RenamingRuleSettingsPanelBase m_currentVirtualFocusedRenamingRuleSettingsPanel;
            /// <summary>
            /// Preset whose rule tree is being edited. The tree is written back to it as XML after
            /// rebuilds, before execution and before switching to another preset.
            /// </summary>
            private RenamingRulePresetNameLabel m_focusedPresetLabel;

            /// <summary>
            /// Setter-only property, so that each size assignment also raises SizeChanged, even
            /// when the size is the same as before.
            /// </summary>
            private Size SizeSet
            {
                set
                {
                    m_size = value;
                    if (SizeChanged != null)
                    {
                        SizeChanged(m_size);
                    };
                }
            }

            /// <summary>
            /// Moves the virtual focus to a panel and makes the focused node follow it. The flag is
            /// cleared on all listed panels before it is set here, so only one panel shows as
            /// focused. The value is dereferenced at once and must not be null.
            /// </summary>
            private RenamingRuleSettingsPanelBase CurrentVirtualFocusedRenamingRuleSettingPanelSet
            {
                set
                {
                    m_currentVirtualFocusedRenamingRuleSettingsPanel = value;
                    //レンダリングツリーの現在のノードを更新する
                    m_currentVirtualFocusedNode = m_currentVirtualFocusedRenamingRuleSettingsPanel.RenamingRuleSettingsNode;
                    m_renamingRuleSettingsPanelList.ForEach(pnl => pnl.VirtualFocused = false);
                    m_currentVirtualFocusedRenamingRuleSettingsPanel.VirtualFocused = true;
                    if (VirtualFocusedRenamingRuleSettingsPanelChanged != null)
                    {
                        VirtualFocusedRenamingRuleSettingsPanelChanged();
                    };
                }
            }

            /// <summary>
            /// Raised from each rebuild after the extent is recomputed.
            /// </summary>
            public event VirtualInnerPanelSizeChangEventHandler SizeChanged;
            /// <summary>
            /// Focus, re-layout and preview notifications. The outer control answers the location
            /// event by choosing again which panels it hosts.
            /// </summary>
            public event VirtualInnerPanelEventHanlder VirtualFocusedRenamingRuleSettingsPanelChanged,
            RenamingRuleSettingsPanelLocationChanged,
            PreviewFileNameUpdate;
            /// <summary>
            /// Carries the number of panels in the rebuilt list, i.e. the number of rules in the
            /// tree.
            /// </summary>
            public event VirtualInnerPanelRenamingRuleCountChangeEventHanlder RenamingRuleCountChanged;
            /// <summary>
            /// Mouse events from any cached panel, forwarded with the panel and a location relative
            /// to that panel.
            /// </summary>
            public event RenamingRuleSettingsPanelMouseEventHandler
                RenamingRuleSettingsPanelMouseDown,
                RenamingRuleSettingsPanelMouseMove,
                RenamingRuleSettingsPanelMouseUp;

            /// <summary>
            /// Starts with an empty tree whose focus is the sentinel. No panel exists until a
            /// preset is loaded or a rule is added.
            /// </summary>
            public VirtualPanel()
            {
                m_renamingRuleSettingsPanelList = new List<RenamingRuleSettingsPanelBase>();
                m_renamingRuleRoot = new Data.RenamingRuleSettingsNode(Data.RenamingRule.Root);
                m_currentVirtualFocusedNode = m_renamingRuleRoot;
            }

            /// <summary>
            /// Switches the edited tree to another preset. The current tree is first serialized
            /// into the previously focused label so its edits are kept. The new label's XML, if
            /// any, is then restored under the root and its first top-level rule gets the focus.
            /// The label is dereferenced, so null is not accepted.
            /// </summary>
            public void SetFocusedRenamingRulePresetPanel(RenamingRulePresetNameLabel label)
            {
                // On the first call there is no previous label. An empty current tree leaves the
                // previous label's stored tree untouched at this point.
                if (m_focusedPresetLabel != null)
                {
                    if (m_renamingRuleRoot.Child != null)
                    {
                        m_focusedPresetLabel.RenamingRuleTree = m_renamingRuleRoot.Child.GetXmlElement();
                    }
                }
                m_focusedPresetLabel = label;
                m_currentVirtualFocusedNode = m_renamingRuleRoot;
                // Clearing before restoring means that a label without a stored tree opens as an
                // empty list, with the focus on the sentinel.
                m_renamingRuleRoot.Child = null;
                if (m_focusedPresetLabel.RenamingRuleTree != null)
                {
                    m_renamingRuleRoot.Child = RenamingRuleSettingsNode.RenamingRuleSettingsNodeRestoration(m_focusedPresetLabel.RenamingRuleTree);
                    m_currentVirtualFocusedNode = m_renamingRuleRoot.Child;
                }
                UpdateRenamingRuleSettingsPanelList();
            }

            /// <summary>
            /// Adds through the focused node, makes the node returned by AddNode the new focus, and
            /// rebuilds so the new panel appears and carries the focus flag.
            /// </summary>
            public void AddRenamingRule(RenamingRule rule)
            {
                m_currentVirtualFocusedNode = m_currentVirtualFocusedNode.AddNode(rule);
                UpdateRenamingRuleSettingsPanelList();
            }

            /// <summary>
            /// Applies a new scroll offset by moving each panel by the difference instead of laying
            /// out again. Going from Y 0 to Y 30 gives verticalChange -30, so each panel's Top
            /// decreases by 30. Raising the location event afterwards makes the viewer re-pick the
            /// visible panels.
            /// </summary>
            public void UpdateRenamingRuleSettingsPanelLocation(Point scrollValue)
            {
                int horizonChange = m_scrollValue.X - scrollValue.X, verticalChange = m_scrollValue.Y - scrollValue.Y;
                m_scrollValue = scrollValue;
                foreach (RenamingRuleSettingsPanelBase pnl in m_renamingRuleSettingsPanelList)
                {
                    pnl.Left += horizonChange;
                    pnl.Top += verticalChange;
                }
                if (RenamingRuleSettingsPanelLocationChanged != null)
                {
                    RenamingRuleSettingsPanelLocationChanged();
                }
            }

            /// <summary>
            /// Moves the focused rule one step up or down in display order, possibly into or out of
            /// a Condition, then rebuilds and re-hosts. Directions other than Up and Down only
            /// trigger the rebuild.
            /// </summary>
            public void RepalceRenamingRuleSettingPanel(RenamingRulesPanel.ReplaceDirection direction)
            {
                switch (direction)
                {
                    case RenamingRulesPanel.ReplaceDirection.Up:
                        NodeUpward();
                        break;
                    case RenamingRulesPanel.ReplaceDirection.Down:
                        NodeDownward();
                        break;
                }
                UpdateRenamingRuleSettingsPanelList();
                if (RenamingRuleSettingsPanelLocationChanged != null)
                {
                    RenamingRuleSettingsPanelLocationChanged();
                }
            }

            /// <summary>
            /// 頻繁に呼ばれるメソッドではないのでrenamefunctiontreeをその都度作ることに
            /// </summary>
            /// <returns></returns>
            public BatchRenameWorker.RenameFunctionTreeNode GetRenameFunctionTree()
            {
                //現在表示しているルール設定を保存する
                m_renamingRuleSettingsPanelList.ForEach(pnl => pnl.SetLatestRenamingRuleSettings());
                // Writes the tree back to the preset so that the stored rules match what is
                // converted. m_focusedPresetLabel is dereferenced here, so a preset must have been
                // selected.
                if (m_renamingRuleRoot.Child != null)
                {
                    m_focusedPresetLabel.RenamingRuleTree = m_renamingRuleRoot.Child.GetXmlElement();
                }
                // The returned root carries a RenameFunctionRootFunc, and top-level rules become
                // its Children in display order. An empty tree yields a root with no children.
                BatchRenameWorker.RenameFunctionTreeNode treeRoot = new BatchRenameWorker.RenameFunctionTreeNode(new BatchRenameWorker.RenameFunctionRootFunc());
                GetRenameFunctionTree(m_renamingRuleRoot.Child, treeRoot.Children);
                return treeRoot;
            }

            /// <summary>
            /// Applies a finished drag, or a keyboard indent change, to the tree. dropTarget is
            /// only read for Up and Down, which lets the keyboard path pass null with Left or
            /// Right. None leaves the tree alone but still rebuilds and re-hosts the panels.
            /// </summary>
            public void CompleteDragAndDrop(RenamingRuleSettingsPanelBase dragSource, RenamingRuleSettingsPanelBase dropTarget, DropPosition dropPosition)
            {
                switch (dropPosition)
                {
                    case DropPosition.Up:
                        DropToTargetUpper(dragSource.RenamingRuleSettingsNode, dropTarget.RenamingRuleSettingsNode);
                        break;
                    case DropPosition.Down:
                        DropToTargetDowner(dragSource.RenamingRuleSettingsNode, dropTarget.RenamingRuleSettingsNode);
                        break;
                    case DropPosition.Left:
                        IndentUp(dragSource.RenamingRuleSettingsNode);
                        break;
                    case DropPosition.Right:
                        IndentDown(dragSource.RenamingRuleSettingsNode);
                        break;
                }
                UpdateRenamingRuleSettingsPanelList();
                if (RenamingRuleSettingsPanelLocationChanged != null)
                {
                    RenamingRuleSettingsPanelLocationChanged();
                }
            }

            /// <summary>
            /// True only when the panel's rule directly follows a Condition at the same level,
            /// which is the one position IndentDown accepts. A rule that is first at top level has
            /// the sentinel as predecessor and yields false.
            /// </summary>
            public bool CheckOlderSiblingIsCondition(RenamingRuleSettingsPanelBase sourcePanel)
            {
                RenamingRuleSettingsNode seachSource = sourcePanel.RenamingRuleSettingsNode;
                RenamingRuleSettingsNode seachnode = SerchParentOrOlderSibling(seachSource, m_renamingRuleRoot);
                return seachnode.Rule == RenamingRule.Condition && seachnode.Sibling == seachSource;
            }

            /// <summary>
            /// Detaching the root's child drops the whole tree. The rebuild then prunes every
            /// cached panel, reports an Empty size and a count of 0, and clears the preset's stored
            /// tree.
            /// </summary>
            public void RemoveAllRenamingRules()
            {
                m_renamingRuleRoot.Child = null;
                m_currentVirtualFocusedNode = m_renamingRuleRoot;
                UpdateRenamingRuleSettingsPanelList();
            }

            /// <summary>
            /// Moves the focus to the neighbouring panel in display order, so Down from a Condition
            /// enters its first child. Single needs exactly one panel for the focused node, so a
            /// rule must be focused rather than the sentinel. At the first or last panel the focus
            /// stays where it is.
            /// </summary>
            public void ChangeVirtualFocusedNode(RenamingRulesPanel.ReplaceDirection direction)
            {
                int currentFocussedPanelIndex = m_renamingRuleSettingsPanelList.IndexOf(m_renamingRuleSettingsPanelList.Single(pnl => pnl.RenamingRuleSettingsNode == m_currentVirtualFocusedNode));
                switch (direction)
                {
                    case RenamingRulesPanel.ReplaceDirection.Up:
                        if (m_renamingRuleSettingsPanelList.First().RenamingRuleSettingsNode == m_currentVirtualFocusedNode)
                        {
                            return;
                        }
                        currentFocussedPanelIndex--;
                        break;
                    case RenamingRulesPanel.ReplaceDirection.Down:
                        if (m_renamingRuleSettingsPanelList.Last().RenamingRuleSettingsNode == m_currentVirtualFocusedNode)
                        {
                            return;
                        }
                        currentFocussedPanelIndex++;
                        break;
                }
                CurrentVirtualFocusedRenamingRuleSettingPanelSet = m_renamingRuleSettingsPanelList[currentFocussedPanelIndex];
            }

            /// <summary>
            /// Rebuilds the display list from the tree, then raises preview, size, focus and count
            /// notifications in that order before serializing the tree to the preset. The panels
            /// flush their pending settings first, because the same panel objects are reused and
            /// the tree is serialized afterwards.
            /// </summary>
            private void UpdateRenamingRuleSettingsPanelList()
            {
                //NOTE:ルール設定の保存
                m_renamingRuleSettingsPanelList.ForEach(pnl => pnl.SetLatestRenamingRuleSettings());
                m_renamingRuleSettingsPanelList.Clear();
                if (m_renamingRuleRoot.Child != null)
                {
                    List<RenamingRuleSettingsNode> listUsedNode = new List<RenamingRuleSettingsNode>();
                    // Layout starts at depth 0, at top BOTTOM_MARGIN minus the vertical scroll.
                    // With scroll Y 40 the first panel sits at -30, partly above the client area.
                    AddRenamingRuleSettingsPanelToList(m_renamingRuleRoot.Child, 0, BOTTOM_MARGIN - m_scrollValue.Y, ref listUsedNode);
                    // The keys are copied with ToList because entries are removed during the loop.
                    foreach (RenamingRuleSettingsNode node in m_dicRuleSettingsPanels.Keys.ToList())
                    {
                        if (!listUsedNode.Contains(node))
                        {
                            m_dicRuleSettingsPanels.Remove(node);
                        }
                    }
                }
                if (PreviewFileNameUpdate != null)
                {
                    PreviewFileNameUpdate();
                }
                // The extent is measured in unscrolled coordinates by adding the scroll back, plus
                // one INDENT_WIDTH of room on the right. A rightmost panel edge of 350 at scroll X
                // 20 gives a width of 420. With no panels the size stays Empty.
                Size size = Size.Empty;
                if (m_renamingRuleSettingsPanelList.Count != 0)
                {
                    size = new Size(m_renamingRuleSettingsPanelList.Max(pnl => pnl.Right + m_scrollValue.X),
                    m_renamingRuleSettingsPanelList.Max(pnl => pnl.Bottom + m_scrollValue.Y));
                    size.Width += INDENT_WIDTH;
                }
                SizeSet = size;
                if (m_currentVirtualFocusedNode != null)
                {
                    // Reapplying the focus after each rebuild puts the flag on the panel of the
                    // focused node, which may be a newly created panel. The sentinel means no
                    // selection and is skipped. A focused node without a panel would make Single
                    // throw.
                    if (m_currentVirtualFocusedNode.Rule != Data.RenamingRule.Root)
                    {
                        //現在あるパネルにフォーカスを置く
                        RenamingRuleSettingsPanelBase pnl = m_renamingRuleSettingsPanelList.Single(pnl1 => pnl1.RenamingRuleSettingsNode.Equals(m_currentVirtualFocusedNode));
                        pnl.VirtualFocused = true;
                        CurrentVirtualFocusedRenamingRuleSettingPanelSet = pnl;
                    }
                }
                if (RenamingRuleCountChanged != null)
                {
                    RenamingRuleCountChanged(m_renamingRuleSettingsPanelList.Count);
                }
                // A tree that has been emptied clears the preset's stored tree.
                if (m_focusedPresetLabel != null && m_renamingRuleRoot.Child != null)
                {
                    m_focusedPresetLabel.RenamingRuleTree = m_renamingRuleRoot.Child.GetXmlElement();
                }
                else
                {
                    m_focusedPresetLabel.RenamingRuleTree = null;
                }

            }

            /// <summary>
            /// Pre-order walk: it places this node's panel, then its children one INDENT_WIDTH
            /// further right, then the following siblings at the same depth. The next free top is
            /// threaded through and returned. Each visited node is recorded so the caller can prune
            /// the cache. Example, unscrolled, heights 60: Condition C with child X, then sibling
            /// Y, lands C at (0,10), X at (50,80) and Y at (0,150).
            /// </summary>
            private int AddRenamingRuleSettingsPanelToList(RenamingRuleSettingsNode sourceNode, int indent, int nextTop, ref List<RenamingRuleSettingsNode> listUsedNode)
            {
                RenamingRuleSettingsPanelBase panel = null;
                // A cached panel keeps its state. A new panel is built from the node's settings
                // according to its rule kind and cached under that node.
                if (m_dicRuleSettingsPanels.ContainsKey(sourceNode))
                {
                    panel = m_dicRuleSettingsPanels[sourceNode];
                }
                else
                {
                    switch (sourceNode.Rule)
                    {
                        case RenamingRule.Adding:
                            panel = new AddingRuleSettingsPanel(sourceNode.RenamingRuleSettings);
                            break;
                        case RenamingRule.Condition:
                            panel = new ConditionRuleSettingsPanel(sourceNode.RenamingRuleSettings);
                            break;
                        case RenamingRule.Removing:
                            panel = new RemovingRuleSettingsPanel(sourceNode.RenamingRuleSettings);
                            break;
                        case RenamingRule.Replacing:
                            panel = new ReplacingRuleSettingsPanel(sourceNode.RenamingRuleSettings);
                            break;
                        case RenamingRule.Mapping:
                            panel = new MappingRuleSettingsPanel(sourceNode.RenamingRuleSettings);
                            break;
                    }
                    m_dicRuleSettingsPanels.Add(sourceNode, panel);
                }
                listUsedNode.Add(sourceNode);
                // Left is in scrolled coordinates, so a depth-1 panel at scroll X 30 gets Left 20.
                panel.Left = -m_scrollValue.X + INDENT_WIDTH * indent;
                panel.Top = nextTop;
                // Using the panel's own Bottom lets panels of different heights stack without
                // overlapping.
                nextTop = panel.Bottom + BOTTOM_MARGIN;
                panel.RenamingRuleSettingsNode = sourceNode;

                // The handlers are added again every time a cached panel is rebuilt, so the
                // ones from the previous rebuild are removed first. Each panel therefore keeps a
                // single subscription per event.
                panel.MouseDown -= pnl_MouseDown;
                panel.MouseDown += pnl_MouseDown;
                panel.RemoveButtonMouseDown -= pnl_RemoveButtonMouseDown;
                panel.RemoveButtonMouseDown += pnl_RemoveButtonMouseDown;
                panel.RemoveButtonMouseUp -= pnl_RemoveButtonMouseUp;
                panel.RemoveButtonMouseUp += pnl_RemoveButtonMouseUp;
                panel.ControlGotFocus -= pnl_ControlGotFocused;
                panel.ControlGotFocus += pnl_ControlGotFocused;
                panel.UpdateFileNamePreview -= pnl_UpdateFileNamePreview;
                panel.UpdateFileNamePreview += pnl_UpdateFileNamePreview;

                panel.MouseMove -= pnl_MouseMove;
                panel.MouseMove += pnl_MouseMove;
                panel.MouseUp -= pnl_MouseUp;
                panel.MouseUp += pnl_MouseUp;

                m_renamingRuleSettingsPanelList.Add(panel);
                // Children are laid out before siblings, so a Condition's dependent rules appear
                // directly beneath it and before the rule that follows it.
                if (sourceNode.Child != null)
                {
                    nextTop = AddRenamingRuleSettingsPanelToList(sourceNode.Child, indent + 1, nextTop, ref listUsedNode);
                }
                if (sourceNode.Sibling != null)
                {
                    nextTop = AddRenamingRuleSettingsPanelToList(sourceNode.Sibling, indent, nextTop, ref listUsedNode);
                }
                return nextTop;
            }

            /// <summary>
            /// Converts a sibling chain into entries of childNodeList, in order. Only Condition
            /// nodes have their Child converted, into the Children of the entry just added. For
            /// C{X} followed by Y the list becomes [C'(children X'), Y']. A null node adds nothing.
            /// </summary>
            private void GetRenameFunctionTree(RenamingRuleSettingsNode node, List<BatchRenameWorker.RenameFunctionTreeNode> childNodeList)
            {
                if (node == null)
                {
                    return;
                }
                switch (node.Rule)
                {
                    case RenamingRule.Adding:
                        childNodeList.Add(new BatchRenameWorker.RenameFunctionTreeNode(GetRenamingAddingFunction(node.RenamingRuleSettings)));
                        if (node.Sibling != null)
                        {
                            GetRenameFunctionTree(node.Sibling, childNodeList);
                        }
                        break;
                    case RenamingRule.Condition:
                        childNodeList.Add(new BatchRenameWorker.RenameFunctionTreeNode(GetRenamingConditionFunction(node.RenamingRuleSettings)));
                        if (node.Child != null)
                        {
                            GetRenameFunctionTree(node.Child, childNodeList.Last().Children);
                        }
                        if (node.Sibling != null)
                        {
                            GetRenameFunctionTree(node.Sibling, childNodeList);
                        }
                        break;
                    case RenamingRule.Removing:
                        childNodeList.Add(new BatchRenameWorker.RenameFunctionTreeNode(GetRenamingRemovingFunction(node.RenamingRuleSettings)));
                        if (node.Sibling != null)
                        {
                            GetRenameFunctionTree(node.Sibling, childNodeList);
                        }
                        break;
                    case RenamingRule.Replacing:
                        childNodeList.Add(new BatchRenameWorker.RenameFunctionTreeNode(GetRenamingReplaceFunction(node.RenamingRuleSettings)));
                        if (node.Sibling != null)
                        {
                            GetRenameFunctionTree(node.Sibling, childNodeList);
                        }
                        break;
                    case RenamingRule.Mapping:
                        childNodeList.Add(new BatchRenameWorker.RenameFunctionTreeNode(GetRenamingMappingFunction2(node.RenamingRuleSettings)));
                        if (node.Sibling != null)
                        {
                            GetRenameFunctionTree(node.Sibling, childNodeList);
                        }
                        break;
                }
            }

            /// <summary>
            /// Builds the adding function for AddingMode. Each variant receives the shared position
            /// settings, with the figure count and start index cast to unsigned and the insert
            /// index cast to int. A mode outside the three cases returns null, and settings of
            /// another type throw.
            /// </summary>
            private BatchRenameWorker.AddingFuncBase GetRenamingAddingFunction(RenamingRuleSettingsBase settings)
            {
                AddingRuleSettings addingSettings = settings as AddingRuleSettings;
                if (addingSettings != null)
                {
                    BatchRenameWorker.AddingFuncBase addingFunc = null;
                    switch (addingSettings.AddingMode)
                    {
                        case BatchRenameWorker.Addings.Index:
                            addingFunc = new BatchRenameWorker.AddingIndexFunc(
                                (uint)addingSettings.AddingIndexDetail.Figures,
                                (uint)addingSettings.AddingIndexDetail.StartIndex,
                                addingSettings.Position,
                                (int)addingSettings.PositionInsertIndex,
                                addingSettings.PositionAfterText,
                                addingSettings.InsertAfterTextPosition);
                            break;
                        case BatchRenameWorker.Addings.Macro:
                            addingFunc = new BatchRenameWorker.AddingMacroFunc(
                                addingSettings.AddingMacroDetail.Macro,
                                addingSettings.AddingMacroDetail.AddingLanguageName,
                                addingSettings.Position,
                                (int)addingSettings.PositionInsertIndex,
                                addingSettings.PositionAfterText,
                                addingSettings.InsertAfterTextPosition);
                            break;
                        case BatchRenameWorker.Addings.Text:
                            addingFunc = new BatchRenameWorker.AddingTextFunc(
                                addingSettings.AddingTextDetail.Text,
                                addingSettings.Position,
                                (int)addingSettings.PositionInsertIndex,
                                addingSettings.PositionAfterText,
                                addingSettings.InsertAfterTextPosition);
                            break;
                    }
                    return addingFunc;
                }
                throw new System.ArgumentNullException();
            }

            /// <summary>
            /// Builds the condition function for the settings' Condition kind from that kind's
            /// check method and comparison value. An unhandled kind returns null, and settings of
            /// another type throw.
            /// </summary>
            private BatchRenameWorker.ConditionFuncBase GetRenamingConditionFunction(RenamingRuleSettingsBase settings)
            {
                ConditionRuleSettings conditionSettings = settings as ConditionRuleSettings;
                if (conditionSettings != null)
                {
                    BatchRenameWorker.ConditionFuncBase conditionFunc = null;
                    switch (conditionSettings.Condition)
                    {
                        case BatchRenameWorker.Conditions.CreatedDate:
                            conditionFunc = new BatchRenameWorker.ConditionCreatedDateFunc(
                                conditionSettings.CreatedDateDetail.CheckMethod,
                                conditionSettings.CreatedDateDetail.Date);
                            break;
                        case BatchRenameWorker.Conditions.LastEdit:
                            conditionFunc = new BatchRenameWorker.ConditionLastEditDateFunc(
                                conditionSettings.LastEditDateDetail.CheckMethod,
                                conditionSettings.LastEditDateDetail.Date);
                            break;
                        case BatchRenameWorker.Conditions.FileSize:
                            conditionFunc = new ConditionFileSizeFunc(
                                conditionSettings.FileSizeDetail.CheckMethod,
                                conditionSettings.FileSizeDetail.FileSizeByte);
                            break;
                        case BatchRenameWorker.Conditions.FileName:
                            conditionFunc = new ConditionFileNameFunc(
                                conditionSettings.FileNameDetail.CheckMethod,
                                conditionSettings.FileNameDetail.TargetString);
                            break;
                        case BatchRenameWorker.Conditions.FileNameLength:
                            conditionFunc = new ConditionFileNameLengthFunc(
                                conditionSettings.FileNameLengthDetail.CheckMethod,
                                conditionSettings.FileNameLengthDetail.TargetLength);
                            break;
                        case BatchRenameWorker.Conditions.SampleRate:
                            conditionFunc = new ConditionSampleRateFunc(
                                conditionSettings.SampleRateDetail.CheckMethod,
                                conditionSettings.SampleRateDetail.SampleRate);
                            break;
                        case BatchRenameWorker.Conditions.Channle:
                            conditionFunc = new ConditionChannlesFunc(
                                conditionSettings.ChannlesDetail.CheckMethod,
                                conditionSettings.ChannlesDetail.Channles);
                            break;
                        case BatchRenameWorker.Conditions.BitDepth:
                            conditionFunc = new ConditionBitDepthFunc(
                                conditionSettings.BitDepthDetail.CheckMethod,
                                conditionSettings.BitDepthDetail.NumberOfBitDepth);
                            break;
                        case BatchRenameWorker.Conditions.Duration:
                            conditionFunc = new ConditionDurationFunc(
                                conditionSettings.DurationDetail.CheckMethod,
                                conditionSettings.DurationDetail.Duration);
                            break;
                    }
                    return conditionFunc;
                }
                throw new System.ArgumentNullException();
            }
            /// <summary>
            /// Builds either a text removal or a positional removal, with the start and end cast to
            /// int. An unhandled mode returns null, and settings of another type throw.
            /// </summary>
            private BatchRenameWorker.RemovingFuncBase GetRenamingRemovingFunction(RenamingRuleSettingsBase settings)
            {
                RemovingRuleSettings removingSettings = settings as RemovingRuleSettings;
                if (removingSettings != null)
                {
                    BatchRenameWorker.RemovingFuncBase removingFunc = null;
                    switch (removingSettings.RemoveMode)
                    {
                        case BatchRenameWorker.Removes.Text:
                            removingFunc = new BatchRenameWorker.RemoveTextFunc(
                                removingSettings.RemovingTextDetail.TargetText,
                                removingSettings.RemovingTextDetail.Position);
                            break;
                        case BatchRenameWorker.Removes.RemoveAt:
                            removingFunc = new BatchRenameWorker.RemoveAtFunc(
                                removingSettings.RemovingAtDetail.Mode,
                                (int)removingSettings.RemovingAtDetail.Start,
                                (int)removingSettings.RemovingAtDetail.End);
                            break;
                    }
                    return removingFunc;
                }
                throw new System.ArgumentNullException();
            }

            /// <summary>
            /// Builds one replace function from the replace mode and the old and new strings;
            /// settings of another type throw.
            /// </summary>
            private BatchRenameWorker.ReplaceFunc GetRenamingReplaceFunction(RenamingRuleSettingsBase settings)
            {
                ReplacingRuleSettings replaceSettings = settings as ReplacingRuleSettings;
                if (replaceSettings != null)
                {
                    return new BatchRenameWorker.ReplaceFunc(replaceSettings.Replacing, replaceSettings.OldString, replaceSettings.NewString);
                }
                throw new System.ArgumentNullException();
            }

            /// <summary>
            /// Builds a mapping function from the dictionary form of the mapping data; settings of
            /// another type throw.
            /// </summary>
            private BatchRenameWorker.MappingFunc GetRenamingMappingFunction(RenamingRuleSettingsBase settings)
            {
                MappingRuleSettings mpSettings = settings as MappingRuleSettings;
                if (mpSettings != null)
                {
                    return new BatchRenameWorker.MappingFunc(mpSettings.MappingDataDictionary);
                }
                throw new System.ArgumentNullException();
            }

            /// <summary>
            /// The tree conversion uses this for Mapping rules. It builds from the ordered mapping
            /// list and throws ArgumentException when the settings type does not match.
            /// </summary>
            private BatchRenameWorker.MappingFunc2 GetRenamingMappingFunction2(RenamingRuleSettingsBase settings)
            {
                MappingRuleSettings mpSettings = settings as MappingRuleSettings;
                if (mpSettings != null)
                {
                    return new BatchRenameWorker.MappingFunc2(mpSettings.MappingDataList);
                }
                throw new System.ArgumentException();
            }

            private void NodeUpward()
            {
                // The node that links to the focused one decides the move: a Condition means
                // crossing that condition's boundary, the sentinel means the rule is already first
                // at top level, and anything else is a plain swap.
                RenamingRuleSettingsNode source = SerchParentOrOlderSibling(m_currentVirtualFocusedNode, m_renamingRuleRoot);
                if (source == null)
                {
                    return;
                }
                switch (source.Rule)
                {
                    case RenamingRule.Condition:
                        // First child of a Condition: the rule leaves the condition and is placed
                        // just above it. For P, C{X, Y} with X focused, C.Child becomes Y,
                        // X.Sibling becomes C, and the link that pointed at C now points at X,
                        // giving P, X, C{Y}.
                        if (source.Child != null && source.Child.Equals(m_currentVirtualFocusedNode))
                        {
                            source.Child = m_currentVirtualFocusedNode.Sibling;
                            m_currentVirtualFocusedNode.Sibling = source;

                            // The link into the condition is still intact at this point, and the
                            // moved node is not yet reachable, so the search finds the condition's
                            // own predecessor.
                            RenamingRuleSettingsNode parentNomoreCondition = SerchParentOrOlderSibling(source, m_renamingRuleRoot);
                            if (parentNomoreCondition.Child == source)
                            {
                                parentNomoreCondition.Child = m_currentVirtualFocusedNode;
                            }
                            else if (parentNomoreCondition.Sibling == source)
                            {
                                parentNomoreCondition.Sibling = m_currentVirtualFocusedNode;
                            }
                        }
                        else
                        {
                            // Otherwise the rule directly follows the Condition and moves into it
                            // as its last child. C{X}, Y with Y focused becomes C{X, Y}, and the
                            // condition takes over Y's followers.
                            RenamingRuleSettingsNode youngestChild = SerchLastChildInCondition(source.Child);
                            source.Sibling = m_currentVirtualFocusedNode.Sibling;
                            m_currentVirtualFocusedNode.Sibling = null;
                            if (youngestChild != null)
                            {
                                youngestChild.Sibling = m_currentVirtualFocusedNode;
                            }
                            else
                            {
                                source.Child = m_currentVirtualFocusedNode;
                            }
                        }
                        return;

                    case RenamingRule.Root:
                        return;

                    default:
                        // Swap with the preceding sibling. For A, B, C with B focused, A.Sibling
                        // becomes C, B.Sibling becomes A, and the root's Child becomes B, giving
                        // B, A, C.
                        source.Sibling = m_currentVirtualFocusedNode.Sibling;
                        m_currentVirtualFocusedNode.Sibling = source;

                        // A's predecessor is found after the rewiring, which still works because
                        // the link into A has not changed yet.
                        RenamingRuleSettingsNode parent = SerchParentOrOlderSibling(source, m_renamingRuleRoot);
                        if (parent.Child == source)
                        {
                            parent.Child = m_currentVirtualFocusedNode;
                        }
                        else if (parent.Sibling == source)
                        {
                            parent.Sibling = m_currentVirtualFocusedNode;
                        }
                        break;
                }
            }

            /// <summary>
            /// Depth-first search for the node that links to the target through its Child or its
            /// Sibling. Callers tell the two cases apart by comparing those fields. Returns null
            /// when the target is not reachable from node, never returns the target itself, and
            /// visits the whole tree in the worst case.
            /// </summary>
            private RenamingRuleSettingsNode SerchParentOrOlderSibling(RenamingRuleSettingsNode serchTraget, RenamingRuleSettingsNode node)
            {
                if (node.Child != null && node.Child.Equals(serchTraget))
                {
                    return node;
                }
                if (node.Sibling != null && node.Sibling.Equals(serchTraget))
                {
                    return node;
                }
                RenamingRuleSettingsNode seachedNode = null;
                if (node.Child != null)
                {
                    seachedNode = SerchParentOrOlderSibling(serchTraget, node.Child);
                }
                if (seachedNode == null && node.Sibling != null)
                {
                    seachedNode = SerchParentOrOlderSibling(serchTraget, node.Sibling);
                }
                return seachedNode;
            }

            /// <summary>
            /// Follows Sibling links to the end of a chain. Given a Condition's first child it
            /// returns that condition's last child; null stays null.
            /// </summary>
            private RenamingRuleSettingsNode SerchLastChildInCondition(RenamingRuleSettingsNode serchTarget)
            {
                if (serchTarget != null && serchTarget.Sibling != null)
                {
                    return SerchLastChildInCondition(serchTarget.Sibling);
                }
                return serchTarget;
            }

            private void NodeDownward()
            {
                RenamingRuleSettingsNode parent = SerchParentOrOlderSibling(m_currentVirtualFocusedNode, m_renamingRuleRoot);

                // A rule with a following sibling either swaps with it or, when that sibling is a
                // Condition, enters the condition.
                if (m_currentVirtualFocusedNode.Sibling != null)
                {
                    // Plain swap. For A, B, C with A focused, the link to A now points at B,
                    // A.Sibling becomes C and B.Sibling becomes A, giving B, A, C.
                    if (m_currentVirtualFocusedNode.Sibling.Rule != RenamingRule.Condition)
                    {
                        if (parent.Child != null && parent.Child.Equals(m_currentVirtualFocusedNode))
                        {
                            parent.Child = m_currentVirtualFocusedNode.Sibling;
                            m_currentVirtualFocusedNode.Sibling = m_currentVirtualFocusedNode.Sibling.Sibling;
                            parent.Child.Sibling = m_currentVirtualFocusedNode;
                        }
                        else if (parent.Sibling != null && parent.Sibling.Equals(m_currentVirtualFocusedNode))
                        {
                            parent.Sibling = m_currentVirtualFocusedNode.Sibling;
                            m_currentVirtualFocusedNode.Sibling = m_currentVirtualFocusedNode.Sibling.Sibling;
                            parent.Sibling.Sibling = m_currentVirtualFocusedNode;
                        }
                    }
                    else
                    {
                        // The next sibling is a Condition: the rule becomes its first child,
                        // taking the condition's old first child as its own Sibling. A, C{X} with
                        // A focused becomes C{A, X}.
                        if (parent.Child != null && parent.Child.Equals(m_currentVirtualFocusedNode))
                        {
                            parent.Child = m_currentVirtualFocusedNode.Sibling;
                            m_currentVirtualFocusedNode.Sibling = m_currentVirtualFocusedNode.Sibling.Child;
                            parent.Child.Child = m_currentVirtualFocusedNode;
                        }
                        else if (parent.Sibling != null && parent.Sibling.Equals(m_currentVirtualFocusedNode))
                        {
                            parent.Sibling = m_currentVirtualFocusedNode.Sibling;
                            m_currentVirtualFocusedNode.Sibling = m_currentVirtualFocusedNode.Sibling.Child;
                            parent.Sibling.Child = m_currentVirtualFocusedNode;
                        }
                    }
                }
                else
                {
                    //NOTE:リストに並んでいる最後の方
                    RenamingRuleSettingsNode granParent = SerchParent(m_currentVirtualFocusedNode);
                    // The rule is last in its chain, so it can only move down by leaving its
                    // enclosing condition. Null means the node was not found in the tree.
                    if (granParent == null)
                    {
                        return;
                    }
                    // A last top-level rule is already at the bottom. A last child is unlinked and
                    // placed right after its enclosing condition, so C{X, Y}, Z with Y focused
                    // becomes C{X}, Y, Z.
                    if (granParent.Rule != RenamingRule.Root)
                    {
                        if (parent.Child != null && parent.Child.Equals(m_currentVirtualFocusedNode))
                        {
                            parent.Child = null;
                        }
                        else if (parent.Sibling != null && parent.Sibling.Equals(m_currentVirtualFocusedNode))
                        {
                            parent.Sibling = null;
                        }
                        m_currentVirtualFocusedNode.Sibling = granParent.Sibling;
                        granParent.Sibling = m_currentVirtualFocusedNode;
                    }
                    else
                    {
                        return;
                    }
                }
            }
            /// <summary>
            /// Climbs predecessor links until one reaches the node through Child, which gives the
            /// enclosing rule. For C{X, Y, Z}, the search from Z passes Y and X and returns C.
            /// Top-level rules return the sentinel, and a node that is not in the tree returns
            /// null.
            /// </summary>
            private RenamingRuleSettingsNode SerchParent(RenamingRuleSettingsNode serchSource)
            {
                RenamingRuleSettingsNode parent = SerchParentOrOlderSibling(serchSource, m_renamingRuleRoot);
                if (parent == null)
                {
                    return null;
                }
                if (parent.Child != null && parent.Child.Equals(serchSource))
                {
                    return parent;
                }
                return SerchParent(parent);
            }
            /// <summary>
            /// True when target is reachable from source through Sibling links, and through Child
            /// links only for Condition and Root nodes. A node equal to target counts as reachable.
            /// </summary>
            private bool CheckDescendants(RenamingRuleSettingsNode source, RenamingRuleSettingsNode target)
            {
                if (source.Rule == RenamingRule.Condition || source.Rule == RenamingRule.Root)
                {
                    if (source.Equals(target))
                    {
                        return true;
                    }
                    else
                    {
                        if (source.Child != null)
                        {
                            if (CheckDescendants(source.Child, target))
                            {
                                return true;
                            }
                            else
                            {
                                return source.Sibling != null && CheckDescendants(source.Sibling, target);
                            }
                        }
                        else
                        {
                            return source.Sibling != null && CheckDescendants(source.Sibling, target);
                        }
                    }
                }
                else
                {
                    //NOTE:CheckDescendantsの引数に Childはいらない
                    if (source.Equals(target))
                    {
                        return true;
                    }
                    else
                    {
                        return source.Sibling != null && CheckDescendants(source.Sibling, target);
                    }
                }
            }

            /// <summary>
            /// Same walk as SerchLastChildInCondition, except that source must not be null.
            /// </summary>
            private RenamingRuleSettingsNode SerchYoungestSibling(RenamingRuleSettingsNode source)
            {
                return (source.Sibling != null ? SerchYoungestSibling(source.Sibling) : source);
            }

            private void DropToTargetUpper(RenamingRuleSettingsNode source, RenamingRuleSettingsNode target)
            {
                // Both early returns are cases where the dragged rule already sits directly above
                // the target.
                if (source.Rule == RenamingRule.Condition && source.Child == target)
                {
                    return;
                }
                if (source.Sibling == target)
                {
                    return;
                }
                // Both predecessors are taken before any rewiring, while the links into source and
                // target are still the original ones.
                RenamingRuleSettingsNode sourceParent = SerchParentOrOlderSibling(source, m_renamingRuleRoot);
                RenamingRuleSettingsNode targetParent = SerchParentOrOlderSibling(target, m_renamingRuleRoot);
                // A dragged Condition leaves its dependent rules behind: its children take its
                // former place, and the target, together with the rules after the target in that
                // chain, become its new children.
                if (source.Rule == RenamingRule.Condition)
                {
                    if (sourceParent.Child == source)
                    {
                        sourceParent.Child = source.Child;
                    }
                    else
                    {
                        sourceParent.Sibling = source.Child;
                    }
                    source.Child = target;
                    // If the condition was the first top-level rule and had no children, the root
                    // would now be empty, so the rules that followed the condition move up to
                    // become the top-level chain.
                    if (sourceParent.Rule == RenamingRule.Root && sourceParent.Child == null)
                    {
                        sourceParent.Child = source.Sibling;
                        source.Sibling = null;
                    }
                    // Walks the Sibling chain starting at the condition's predecessor, or at the
                    // first top-level rule when that predecessor is the sentinel. The condition's
                    // former followers are hung after the last node, and the condition's own
                    // Sibling is cleared. The comparison stops a node from being linked to itself.
                    RenamingRuleSettingsNode sourceBeginSource = (sourceParent.Rule == RenamingRule.Root ? sourceParent.Child : sourceParent);
                    RenamingRuleSettingsNode sourceParentYoungestSibling = SerchYoungestSibling(sourceBeginSource);
                    if (sourceParentYoungestSibling != source.Sibling)
                    {
                        sourceParentYoungestSibling.Sibling = source.Sibling;
                        source.Sibling = null;
                    }
                    //NOTE:sourceのchildが一つ繰り上がる場合sourceのすぐ下はsourceとしているのでOK
                }
                else
                {
                    // A plain rule is unlinked, with its follower taking its place, and is then
                    // chained directly in front of the target.
                    if (sourceParent.Child == source)
                    {
                        sourceParent.Child = source.Sibling;
                    }
                    else
                    {
                        sourceParent.Sibling = source.Sibling;
                    }
                    source.Sibling = target;
                }

                // The link that pointed at the target now points at the dragged rule, completing
                // the insertion above it.
                if (targetParent.Child == target)
                {
                    targetParent.Child = source;
                }
                else
                {
                    targetParent.Sibling = source;
                }

            }

            private void DropToTargetDowner(RenamingRuleSettingsNode source, RenamingRuleSettingsNode target)
            {
                // A rule that already directly follows the target needs no move.
                if (target.Sibling == source)
                {
                    return;
                }

                RenamingRuleSettingsNode sourceParent = SerchParentOrOlderSibling(source, m_renamingRuleRoot);
                if (source.Rule == RenamingRule.Condition)
                {
                    // As with a drop above, a dragged Condition first hands its place to its
                    // children.
                    if (sourceParent.Child == source)
                    {
                        sourceParent.Child = source.Child;
                    }
                    else
                    {
                        sourceParent.Sibling = source.Child;
                    }
                    // Dropped below another Condition, the dragged condition becomes that
                    // condition's first child and takes over the target's old children as its own.
                    if (target.Rule == RenamingRule.Condition)
                    {
                        source.Child = target.Child;
                        target.Child = source;
                    }
                    else
                    {
                        // Dropped below a plain rule, the rules after the target become the
                        // condition's children.
                        source.Child = target.Sibling;
                        // When the condition was directly above the target, the target takes over
                        // the link that pointed at the condition, and the condition follows the
                        // target with no Sibling of its own.
                        if (source.Sibling == target)
                        {
                            target.Sibling = source;
                            if (sourceParent.Rule == RenamingRule.Root)
                            {
                                sourceParent.Child = target;
                            }
                            else
                            {
                                sourceParent.Sibling = target;
                            }
                            source.Sibling = null;
                        }
                        else
                        {
                            target.Sibling = source;
                        }
                    }

                    // Same hoisting as in a drop above. It returns early because the followers are
                    // already linked back into the tree.
                    if (sourceParent.Rule == RenamingRule.Root && sourceParent.Child == null)
                    {
                        sourceParent.Child = source.Sibling;
                        source.Sibling = null;
                        return;
                    }
                    RenamingRuleSettingsNode sourceBeginSource = (sourceParent.Rule == RenamingRule.Root ? sourceParent.Child : sourceParent);
                    RenamingRuleSettingsNode sourceParentYoungestSibling = SerchYoungestSibling(sourceBeginSource);
                    if (sourceParentYoungestSibling != source.Sibling)
                    {
                        sourceParentYoungestSibling.Sibling = source.Sibling;
                        source.Sibling = null;
                    }
                }
                else
                {
                    // A plain rule is unlinked and then placed as the first child of a Condition
                    // target, or as the next sibling of any other target.
                    if (sourceParent.Child == source)
                    {
                        sourceParent.Child = source.Sibling;
                    }
                    else
                    {
                        sourceParent.Sibling = source.Sibling;
                    }

                    if (target.Rule == RenamingRule.Condition)
                    {
                        source.Sibling = target.Child;
                        target.Child = source;
                    }
                    else
                    {
                        source.Sibling = target.Sibling;
                        target.Sibling = source;
                    }
                }

            }

            /// <summary>
            /// Outdents a rule and every rule after it in the same condition, placing them right
            /// after the condition. C{X, Y, Z}, W with Y moved becomes C{X}, Y, Z, W. Top-level
            /// rules are left alone, because their enclosing node is the sentinel.
            /// </summary>
            private void IndentUp(RenamingRuleSettingsNode source)
            {
                RenamingRuleSettingsNode parent = SerchParent(source);
                if (parent == null)
                {
                    return;
                }
                if (parent.Rule != RenamingRule.Condition)
                {
                    return;
                }
                RenamingRuleSettingsNode youungestChildInCondition = SerchLastChildInCondition(parent.Child);
                // When the first child moves out, the whole child chain goes with it and the
                // condition is left with no children.
                if (parent.Child == source)
                {
                    youungestChildInCondition.Sibling = parent.Sibling;
                    parent.Sibling = source;
                    parent.Child = null;
                }
                else
                {
                    // Otherwise the chain is cut before the rule, and the rule with its followers
                    // is spliced in after the condition.
                    RenamingRuleSettingsNode granParent = SerchParentOrOlderSibling(source, parent);
                    granParent.Sibling = null;
                    youungestChildInCondition.Sibling = parent.Sibling;
                    parent.Sibling = source;
                }
            }

            /// <summary>
            /// Indents a rule that directly follows a Condition, appending it to that condition's
            /// children. The rules after it come along, so C{X}, S, T with S moved becomes C{X, S,
            /// T}. Any other position is ignored.
            /// </summary>
            private void IndentDown(RenamingRuleSettingsNode source)
            {
                var parent = SerchParentOrOlderSibling(source, m_renamingRuleRoot);
                if (parent.Rule != RenamingRule.Condition)
                {
                    return;
                }
                if (parent.Sibling != source)
                {
                    return;
                }
                if (parent.Child != null)
                {
                    RenamingRuleSettingsNode youngestChildInCondition = SerchLastChildInCondition(parent.Child);
                    youngestChildInCondition.Sibling = source;
                }
                else
                {
                    parent.Child = source;
                }
                parent.Sibling = null;
            }

            /// <summary>
            /// Only the left button moves the virtual focus and starts the drag tracking in the
            /// outer control.
            /// </summary>
            private void pnl_MouseDown(object sender, MouseEventArgs e)
            {
                RenamingRuleSettingsPanelBase panel = sender as RenamingRuleSettingsPanelBase;
                if (panel != null && e.Button == MouseButtons.Left)
                {
                    CurrentVirtualFocusedRenamingRuleSettingPanelSet = panel;
                    if (RenamingRuleSettingsPanelMouseDown != null)
                    {
                        RenamingRuleSettingsPanelMouseDown(panel, e.Location);
                    }
                }
            }

            /// <summary>
            /// Focus is moved on press so that the release handler, which checks the focused node,
            /// acts on this panel.
            /// </summary>
            private void pnl_RemoveButtonMouseDown(RenamingRuleSettingsPanelBase sender)
            {
                //NOTE:Removeしようとすると該当のpanelにフォーカスが変わる
                //最後に実行したremove操作を無効化できてしまうので先にフォーカス移す
                CurrentVirtualFocusedRenamingRuleSettingPanelSet = sender;
            }

            private void pnl_RemoveButtonMouseUp(RenamingRuleSettingsPanelBase sender)
            {
                // The removal proceeds only if the press happened on this same panel's button and
                // the focus did not move to another rule in between.
                if (m_currentVirtualFocusedNode.Equals(sender.RenamingRuleSettingsNode))
                {
                    RenamingRuleSettingsNode parent = SerchParentOrOlderSibling(sender.RenamingRuleSettingsNode, m_renamingRuleRoot);
                    // Non-Condition rules and childless conditions are unlinked with their
                    // follower taking their place. A Condition that has children asks first: Yes
                    // removes the condition with its children, No keeps the children in the
                    // condition's place.
                    if (parent.Child != null && parent.Child.Equals(m_currentVirtualFocusedNode))
                    {
                        if (m_currentVirtualFocusedNode.Rule != RenamingRule.Condition)
                        {
                            parent.Child = m_currentVirtualFocusedNode.Sibling;

                        }
                        else if (m_currentVirtualFocusedNode.Child == null)
                        {
                            parent.Child = m_currentVirtualFocusedNode.Sibling;
                        }
                        else if (AltoMessageBox.Show("Do you want to remove the rules depending on this condition?", AltoMessageBox.AltoMessageBoxButtons.YesNo, AltoMessageBox.AltoMessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            parent.Child = m_currentVirtualFocusedNode.Sibling;
                        }
                        else
                        {
                            // Keeping the children: the last child takes over the condition's
                            // follower, and the link then points at the first child, so C{X, Y}, Z
                            // becomes X, Y, Z.
                            RenamingRuleSettingsNode youngestChildInChild = SerchLastChildInCondition(m_currentVirtualFocusedNode.Child);
                            if (youngestChildInChild != null)
                            {
                                youngestChildInChild.Sibling = m_currentVirtualFocusedNode.Sibling;
                                parent.Child = m_currentVirtualFocusedNode.Child;
                            }
                            else
                            {
                                parent.Child = m_currentVirtualFocusedNode.Sibling;
                            }
                        }
                    }
                    else if (parent.Sibling != null && parent.Sibling.Equals(m_currentVirtualFocusedNode))
                    {
                        if (m_currentVirtualFocusedNode.Rule != RenamingRule.Condition)
                        {
                            parent.Sibling = m_currentVirtualFocusedNode.Sibling;
                        }
                        else if (m_currentVirtualFocusedNode.Child == null)
                        {
                            parent.Sibling = m_currentVirtualFocusedNode.Sibling;
                        }
                        else if (AltoMessageBox.Show("Do you want to remove the rules depending on this condition?", AltoMessageBox.AltoMessageBoxButtons.YesNo, AltoMessageBox.AltoMessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            parent.Sibling = m_currentVirtualFocusedNode.Sibling;
                        }
                        else
                        {
                            RenamingRuleSettingsNode youngestChildInChild = SerchLastChildInCondition(m_currentVirtualFocusedNode.Child);
                            if (youngestChildInChild != null)
                            {
                                youngestChildInChild.Sibling = m_currentVirtualFocusedNode.Sibling;
                            }
                            parent.Sibling = m_currentVirtualFocusedNode.Child;
                        }
                    }
                    // The focus falls back to the node that linked to the removed rule. If that
                    // node is the sentinel, the focus moves to the new first top-level rule, or
                    // stays on the sentinel when the tree is empty.
                    m_currentVirtualFocusedNode = parent;
                    if (m_currentVirtualFocusedNode.Rule == RenamingRule.Root)
                    {
                        if (m_currentVirtualFocusedNode.Child != null)
                        {
                            m_currentVirtualFocusedNode = m_currentVirtualFocusedNode.Child;
                        }
                    }

                    // The rebuild prunes the removed panel from the cache. The location event then
                    // makes the viewer drop it from its hosted controls.
                    UpdateRenamingRuleSettingsPanelList();
                    m_renamingRuleSettingsPanelList.ForEach(pnl => pnl.SetLatestRenamingRuleSettings());
                    //NOTE:ルールの表示を新しく
                    if (RenamingRuleSettingsPanelLocationChanged != null)
                    {
                        RenamingRuleSettingsPanelLocationChanged();
                    }
                }
            }

            /// <summary>
            /// Focus entering any control inside a panel also moves the virtual focus to that
            /// panel.
            /// </summary>
            private void pnl_ControlGotFocused(RenamingRuleSettingsPanelBase sender)
            {
                CurrentVirtualFocusedRenamingRuleSettingPanelSet = sender;
            }

            private void pnl_UpdateFileNamePreview(RenamingRuleSettingsPanelBase sender)
            {
                if (PreviewFileNameUpdate != null)
                {
                    PreviewFileNameUpdate();
                }
            }

            /// <summary>
            /// Locations stay relative to the panel. The outer control converts them with
            /// GetCursorPosition.
            /// </summary>
            private void pnl_MouseMove(object sender, MouseEventArgs e)
            {
                RenamingRuleSettingsPanelBase panel = sender as RenamingRuleSettingsPanelBase;
                if (panel != null && RenamingRuleSettingsPanelMouseMove != null)
                {
                    RenamingRuleSettingsPanelMouseMove(panel, e.Location);
                }
            }

            private void pnl_MouseUp(object sender, MouseEventArgs e)
            {
                RenamingRuleSettingsPanelBase panel = sender as RenamingRuleSettingsPanelBase;
                if (panel != null && RenamingRuleSettingsPanelMouseUp != null)
                {
                    RenamingRuleSettingsPanelMouseUp(panel, e.Location);
                }
            }
        }
        #endregion

        #region グローバル変数
        private readonly Color DRAG_AND_DROP_LINE_COLOR = Color.FromArgb(111, 255, 244);
        /// <summary>
        /// Created in OnCreateControl. The public methods below dereference it, so they need the
        /// control to have been created.
        /// </summary>
        private VirtualPanel m_innerPanel;
        /// <summary>
        /// m_bPreDragStart marks a left press on a panel's grip strip. m_bDragAndDrop is set once
        /// the pointer leaves that strip with the button still held. The handlers never leave both
        /// flags set at once.
        /// </summary>
        private bool m_bDragAndDrop, m_bPreDragStart;
        /// <summary>
        /// Panel being dragged. It also carries a temporary MouseDown subscription that lets a
        /// right click cancel the drag.
        /// </summary>
        private RenamingRuleSettingsPanelBase m_dragSource;
        /// <summary>
        /// Recomputed on each mouse move inside the viewer. The background paint uses it to draw
        /// the indicator and the release uses it to apply the drop.
        /// </summary>
        private DropPosition m_dropPosition;
        private RenamingRuleSettingsPanelBase m_dropTarget;
        /// <summary>
        /// Ticks every 100 ms while the pointer is outside the viewer during a drag, repeating the
        /// scroll request.
        /// </summary>
        private System.Windows.Forms.Timer m_scrollTimer;

        /// <summary>
        /// Direction that each timer tick reports, set from where the pointer left the client area.
        /// </summary>
        private Alto.Controls.BatchRenamer.RenamingRulesPanel.ScrollingDirection m_virtualDragAndDropScrollingDirection
            = Alto.Controls.BatchRenamer.RenamingRulesPanel.ScrollingDirection.None;

        public event VirtualInnerPanelSizeChangEventHandler VirtualInnerPanelSizeChanged;
        public event VirtualFocusedRenamingRuleSettingsPanelChangedEventHandler VirtualFocusedRenamingRuleSettingsPanelChanged;
        public event VirtualInnerPanelEventHanlder PreviewFileNameUpdate;
        public event VirtualInnerPanelRenamingRuleCountChangeEventHanlder RenamingRuleCountChanged;
        public event DragAndDropScrollingEventHandler DragAndDropScrolling;
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// Double buffering avoids flicker when the indicator is repainted on each mouse move, and
        /// the Selectable style lets the viewer take focus.
        /// </summary>
        public RenamingRulesViewer()
        {
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.Selectable, true);
        }

        /// <summary>
        /// The inner panel is created here rather than in the constructor. The timer is only
        /// started once a drag leaves the viewer.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            InitializeVirtualInnerPanel();
            m_scrollTimer = new System.Windows.Forms.Timer();
            m_scrollTimer.Interval = 100;                           //100ms毎に実行
            m_scrollTimer.Tick += new System.EventHandler(m_scrollTimer_Tick);
        }

        /// <summary>
        /// A click on empty space gives the focus to the viewer itself.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.Focus();
        }

        /// <summary>
        /// During a drag, draws a 4-pixel line. For Up and Down it is 5 pixels above or below the
        /// target's bounds. For Left and Right it is vertical, using the dragged panel's bounds
        /// shifted by INDENT_WIDTH. A source with Left 50 and Width 300 gets the Left line at x 2
        /// and the Right line at x 398. None draws nothing.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (m_bDragAndDrop)
            {
                int linePaddings = 5;
                Rectangle lineTargetRect = Rectangle.Empty;
                switch (m_dropPosition)
                {
                    case DropPosition.Up:
                    case DropPosition.Down:
                        lineTargetRect = m_dropTarget.Bounds;
                        break;
                    case DropPosition.Left:
                    case DropPosition.Right:
                        lineTargetRect = m_dragSource.Bounds;
                        break;
                }
                switch (m_dropPosition)
                {
                    case DropPosition.Left:
                        lineTargetRect.X -= INDENT_WIDTH;
                        break;
                    case DropPosition.Right:
                        lineTargetRect.X += INDENT_WIDTH;
                        break;
                }
                using (Pen rulerPen = new Pen(DRAG_AND_DROP_LINE_COLOR, 4))
                {
                    switch (m_dropPosition)
                    {
                        case DropPosition.Up:
                            e.Graphics.DrawLine(rulerPen, lineTargetRect.Left, lineTargetRect.Top - linePaddings, lineTargetRect.Right - 1, lineTargetRect.Top - linePaddings);
                            break;
                        case DropPosition.Down:
                            e.Graphics.DrawLine(rulerPen, lineTargetRect.Left, lineTargetRect.Bottom + linePaddings, lineTargetRect.Right - 1, lineTargetRect.Bottom + linePaddings);
                            break;
                        case DropPosition.Left:
                            e.Graphics.DrawLine(rulerPen, lineTargetRect.Left + 2, lineTargetRect.Top, lineTargetRect.Left + 2, lineTargetRect.Bottom - 1);
                            break;
                        case DropPosition.Right:
                            e.Graphics.DrawLine(rulerPen, lineTargetRect.Right - 2, lineTargetRect.Top, lineTargetRect.Right - 2, lineTargetRect.Bottom - 1);
                            break;
                    }
                }

            }
        }

        /// <summary>
        /// Loads the label's stored tree and saves the current tree into the previous label.
        /// </summary>
        public void SetFocusedPresetLabel(RenamingRulePresetNameLabel label)
        {
            m_innerPanel.SetFocusedRenamingRulePresetPanel(label);
        }

        /// <summary>
        /// The new rule becomes the focused rule.
        /// </summary>
        public void AddRenamingRule(RenamingRule rule)
        {
            m_innerPanel.AddRenamingRule(rule);
        }

        /// <summary>
        /// Takes absolute scroll values; the inner panel works out the shift from the previous
        /// ones.
        /// </summary>
        public void UpdateVirtualInnerPanelScrollValue(int horizonValue, int verticalValue)
        {
            m_innerPanel.UpdateRenamingRuleSettingsPanelLocation(new Point(horizonValue, verticalValue));
        }

        public void ReplacementRenamingRuleSettingsPanel(RenamingRulesPanel.ReplaceDirection direction)
        {
            m_innerPanel.RepalceRenamingRuleSettingPanel(direction);
        }

        /// <summary>
        /// 頻繁に呼ばれるメソッドではないのでrenamefunctiontreeをその都度作ることに
        /// </summary>
        /// <returns></returns>
        public BatchRenameWorker.RenameFunctionTreeNode GetRenamingFunctionTree()
        {
            return m_innerPanel.GetRenameFunctionTree();
        }

        public void ClearAllRenamingRules()
        {
            m_innerPanel.RemoveAllRenamingRules();
        }

        /// <summary>
        /// Returns the focused panel's RemoveThis result, or false when no panel has been focused
        /// yet.
        /// </summary>
        public bool RemoveCurrentFocusedRenamingRule()
        {
            if (m_innerPanel.CurrentVirtualFocusedRenamingRuleSettingsPanel == null)
            {
                return false;
            }
            return m_innerPanel.CurrentVirtualFocusedRenamingRuleSettingsPanel.RemoveThis();
        }

        public void ChangeVirtualFocusedRenamingRule(RenamingRulesPanel.ReplaceDirection direction)
        {
            m_innerPanel.ChangeVirtualFocusedNode(direction);
        }

        /// <param name="direction">Leftならインデントを浅く、Rightならインデントを深く</param>
        public void ChangeIndentFromKeyForFocusedRenamingRule(DropPosition direction)
        {
            // Right gets the same precondition check as the drag path. Left needs no check because
            // IndentUp ignores rules outside a Condition. The target is null because only Up and
            // Down read it, and other directions do nothing.
            if (direction == DropPosition.Left || direction == DropPosition.Right)
            {
                if (direction == DropPosition.Right)
                {
                    if (!m_innerPanel.CheckOlderSiblingIsCondition(m_innerPanel.CurrentVirtualFocusedRenamingRuleSettingsPanel))
                    {
                        return;
                    }
                }
                m_innerPanel.CompleteDragAndDrop(m_innerPanel.CurrentVirtualFocusedRenamingRuleSettingsPanel, null, direction);
            }
        }
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// Wires every inner-panel event to a handler that re-raises it or handles hosting and
        /// dragging. Must run before any public method is used.
        /// </summary>
        private void InitializeVirtualInnerPanel()
        {
            m_innerPanel = new VirtualPanel();
            m_innerPanel.SizeChanged += m_innerPanel_SizeChanged;
            m_innerPanel.RenamingRuleSettingsPanelLocationChanged += m_innerPanel_RenamingRuleSettingsPanelLocationChanged;
            m_innerPanel.VirtualFocusedRenamingRuleSettingsPanelChanged += m_innerPanel_VirtualFocusedRenamingRuleSettingsPanelChanged;
            m_innerPanel.PreviewFileNameUpdate += m_innerPanel_PreviewFileNameUpdate;
            m_innerPanel.RenamingRuleCountChanged += m_innerPanel_RenamingRuleCountChanged;

            m_innerPanel.RenamingRuleSettingsPanelMouseMove += m_innerPanel_RenamingRuleSettingsPanelMouseMove;
            m_innerPanel.RenamingRuleSettingsPanelMouseUp += m_innerPanel_RenamingRuleSettingsPanelMouseUp;
            m_innerPanel.RenamingRuleSettingsPanelMouseDown += m_innerPanel_RenamingRuleSettingsPanelMouseDown;
        }

        /// <summary>
        /// Makes the drag cursor: the panel snapshot is scaled to half size and its alpha
        /// multiplied by 0.8, so a 200x60 snapshot becomes a 100x30 semi-transparent image.
        /// </summary>
        private Bitmap GetVirtualDragAndDropCursorImage(Image source)
        {
            Bitmap ret = new Bitmap((int)(source.Width * 0.5f), (int)(source.Height * 0.5f));
            using (Graphics g = Graphics.FromImage(ret))
            {
                var matrix = new ColorMatrix();
                matrix.Matrix00 = 1.0f;
                matrix.Matrix11 = 1.0f;
                matrix.Matrix22 = 1.0f;
                matrix.Matrix33 = 0.8f; // imageAttributesを乗算する
                matrix.Matrix44 = 1.0f;

                var imageAttributes = new ImageAttributes();
                imageAttributes.SetColorMatrix(matrix);

                g.DrawImage(source, new Rectangle(0, 0, ret.Width, ret.Height), 0, 0, source.Width, source.Height, GraphicsUnit.Pixel, imageAttributes);
            }
            return ret;
        }

        /// <summary>
        /// sourcePnl.MouseMoveのイベントでcursorLocationを使っている
        /// sourcePnlを基準にした相対位置だけども、RenamingRulesViewerを基準にした相対位置に変換する
        /// </summary>
        /// <param name="cursorLocation"></param>
        /// <param name="sourcePanel"></param>
        /// <returns></returns>
        private Point GetCursorPosition(Point cursorLocation, RenamingRuleSettingsPanelBase sourcePanel)
        {
            cursorLocation = sourcePanel.PointToScreen(cursorLocation);
            cursorLocation = this.PointToClient(cursorLocation);
            return cursorLocation;
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// Passes the content extent on unchanged so the owner can size its scroll range.
        /// </summary>
        private void m_innerPanel_SizeChanged(Size innerPanelSize)
        {
            if (VirtualInnerPanelSizeChanged != null)
            {
                VirtualInnerPanelSizeChanged(innerPanelSize);
            }
        }

        private void m_innerPanel_RenamingRuleSettingsPanelLocationChanged()
        {
            // Hosted controls are rebuilt from the ordered list, so only panels that intersect the
            // viewer vertically are added.
            this.Controls.Clear();
            foreach (RenamingRuleSettingsPanelBase pnl in m_innerPanel.RenamingRuleSettingsPanelList)
            {
                // Panels entirely above the client area are skipped, but the loop continues with
                // the panels below them.
                if (pnl.Bottom < 0)
                {
                    //頭が隠れてても次のRenamingRuleSettingsPanelを表示しないと
                    //隠れたRenamingRuleSettingsPanelの下に見えないようにしたRenamingRuleSettingsPanelが隠れてること
                    continue;
                }
                // Tops only increase along the list, so the first panel below the client area ends
                // the loop.
                if (pnl.Top > this.Height)
                {
                    break;
                }
                this.Controls.Add(pnl);
            }
            this.Refresh();
        }

        /// <summary>
        /// Reports bounds in viewer client coordinates.
        /// </summary>
        private void m_innerPanel_VirtualFocusedRenamingRuleSettingsPanelChanged()
        {
            if (VirtualFocusedRenamingRuleSettingsPanelChanged != null)
            {
                VirtualFocusedRenamingRuleSettingsPanelChanged(m_innerPanel.CurrentVirtualFocusedRenamingRuleSettingsPanel.Bounds);
            }
        }

        private void m_innerPanel_PreviewFileNameUpdate()
        {
            if (PreviewFileNameUpdate != null)
            {
                PreviewFileNameUpdate();
            }
        }

        private void m_innerPanel_RenamingRuleCountChanged(int ruleCount)
        {
            if (RenamingRuleCountChanged != null)
            {
                RenamingRuleCountChanged(ruleCount);
            }
        }

        private void m_innerPanel_RenamingRuleSettingsPanelMouseDown(RenamingRuleSettingsPanelBase pnl, Point mouseLocation)
        {
            //左クリック
            if (pnl.DownMouseLeftButton)
            {
                //ドラッグアンドドロップの境界線
                if (!m_bDragAndDrop && !m_bPreDragStart)
                {
                    // The grip is the leftmost 20 pixels of the panel over its full height. Only a
                    // press there arms a drag.
                    Rectangle fristClickPosition = new Rectangle(0, 0, 20, pnl.ClientSize.Height);

                    if (fristClickPosition.Contains(mouseLocation))
                    {
                        m_bPreDragStart = true;
                    }
                }
            }
        }

        private void m_innerPanel_RenamingRuleSettingsPanelMouseMove(RenamingRuleSettingsPanelBase pnl, Point mouseLocation)
        {
            if (pnl.DownMouseLeftButton)
            {
                //マウス左クリックが押されている状態でドラッグアンドドロップの境界線外にマウスを移動させた
                if (!m_bDragAndDrop && m_bPreDragStart)
                {
                    // The drag starts only when the held pointer leaves the grip strip, so a click
                    // on the grip alone never moves anything.
                    Rectangle fristClickPosition = new Rectangle(0, 0, 20, pnl.ClientSize.Height);

                    if (!fristClickPosition.Contains(mouseLocation))
                    {
                        m_bDragAndDrop = true;
                        m_bPreDragStart = false;
                        // The cursor is made from a snapshot of the panel; the snapshot is
                        // disposed once the cursor has been built.
                        using (Bitmap bitmampCursor = new Bitmap(pnl.Width, pnl.Height))
                        {
                            pnl.DrawToBitmap(bitmampCursor, pnl.ClientRectangle);
                            this.Cursor = new Cursor(GetVirtualDragAndDropCursorImage(bitmampCursor).GetHicon());
                        }
                        m_dragSource = pnl;
                        // The subscription lets a right click cancel this drag. It is removed
                        // again when the drag ends.
                        m_dragSource.MouseDown += m_dragSource_MouseDown;
                    }
                }

                //ドラッグアンドドロップ中にマウスを移動させた
                else if (m_bDragAndDrop && !m_bPreDragStart)
                {
                    // Converted to viewer coordinates, because the event location is relative to
                    // the panel that captured the mouse.
                    Point cursorPosition = GetCursorPosition(mouseLocation, pnl);
                    //RenamingRulesPanel内の動作
                    if (this.ClientRectangle.Contains(cursorPosition))
                    {
                        // Back inside the viewer, any edge scrolling stops and the drop is worked
                        // out again from scratch.
                        if (m_scrollTimer.Enabled)
                        {
                            m_scrollTimer.Stop();
                        }
                        m_dropPosition = DropPosition.None;
                        m_dropTarget = null;
                        //ドラッグソース以外のコントロールをサーチする
                        foreach (object o in this.Controls)
                        {
                            // Only hosted, visible panels other than the source are hit-tested.
                            if (o.Equals(m_dragSource))
                            {
                                continue;
                            }
                            RenamingRuleSettingsPanelBase target = o as RenamingRuleSettingsPanelBase;
                            if (target != null)
                            {
                                if (target.Bounds.Contains(cursorPosition))
                                {
                                    m_dropTarget = target;
                                    // The upper half means above, the lower half means below. A
                                    // target with Top 100 and Height 61 gives boundary 30, so
                                    // cursor Y 130 or less chooses Up.
                                    int boundaryPosition = target.Height / 2;
                                    if (cursorPosition.Y <= target.Top + boundaryPosition)
                                    {
                                        m_dropPosition = DropPosition.Up;
                                    }
                                    else
                                    {
                                        m_dropPosition = DropPosition.Down;
                                    }
                                    break;
                                }
                            }
                        }
                        //インデント変更を示すドロップ先か？
                        if (m_dropTarget == null)
                        {
                            // The left zone is one INDENT_WIDTH strip to the left of the dragged
                            // panel.
                            Rectangle indentSearchPoint = new Rectangle(
                                m_dragSource.Left - INDENT_WIDTH,
                                m_dragSource.Top,
                                INDENT_WIDTH,
                                m_dragSource.Height);
                            if (indentSearchPoint.Contains(cursorPosition))
                            {
                                m_dropPosition = DropPosition.Left;
                            }
                            // The right zone runs from 20 pixels into the dragged panel to one
                            // INDENT_WIDTH past its right edge, so hovering over the panel's own
                            // body beyond the grip counts. It is only accepted after a Condition.
                            indentSearchPoint = new Rectangle(
                                m_dragSource.Left + 20,
                                m_dragSource.Top,
                                m_dragSource.Width - 20 + INDENT_WIDTH,
                                m_dragSource.Height);
                            if (indentSearchPoint.Contains(cursorPosition))
                            {
                                //条件ルールの直後のみ右インデントに変更可能
                                if (m_innerPanel.CheckOlderSiblingIsCondition(m_dragSource))
                                {
                                    m_dropPosition = DropPosition.Right;
                                }
                            }
                        }
                        this.Refresh();
                    }

                    else
                    {
                        //RenamingRulesViwere外への動作
                        //NOTE::RenamingRuleSettingPnl上にあるときは常時Dragはされる。mouseMoveしたとき、親エレメントへと転送する。
                        if (m_bDragAndDrop)
                        {
                            // Outside the viewer the timer keeps requesting a scroll in the chosen
                            // direction until the pointer returns or the drag ends.
                            if (!m_scrollTimer.Enabled)
                            {
                                m_scrollTimer.Start();
                            }
                            // The pointer picks a vertical direction when it is level with the
                            // viewer's width, or a horizontal one when it is level with its
                            // height. Diagonally outside it gets None.
                            m_virtualDragAndDropScrollingDirection = RenamingRulesPanel.ScrollingDirection.None;
                            //NOTE:マウスカーソルが上下方向外にはみ出ている場合左右スクロールはない。
                            if (cursorPosition.X >= 0 && cursorPosition.X <= this.Width)
                            {
                                if (cursorPosition.Y < 0)
                                {
                                    //縦スクロール：上
                                    m_virtualDragAndDropScrollingDirection = RenamingRulesPanel.ScrollingDirection.Up;
                                }
                                else if (cursorPosition.Y > this.Height)
                                {
                                    //縦スクロール:下
                                    m_virtualDragAndDropScrollingDirection = RenamingRulesPanel.ScrollingDirection.Down;
                                }
                            }
                            //NOTE:マウスカーソルが左右上下方向外にはみ出ている場合左右スクロールする。
                            else if (cursorPosition.Y >= 0 && cursorPosition.Y <= this.Height)
                            {
                                if (cursorPosition.X < 0)
                                {
                                    //横スクロール：左
                                    m_virtualDragAndDropScrollingDirection = RenamingRulesPanel.ScrollingDirection.Left;
                                }
                                else if (cursorPosition.X > this.Width)
                                {
                                    //横スクロール:右
                                    m_virtualDragAndDropScrollingDirection = RenamingRulesPanel.ScrollingDirection.Right;
                                }
                            }
                        }
                    }
                }
            }
        }

        private void m_innerPanel_RenamingRuleSettingsPanelMouseUp(RenamingRuleSettingsPanelBase pnl, Point mouseLocation)
        {
            // Acts only once the panel reports the left button as released.
            if (!pnl.DownMouseLeftButton)
            {
                if (m_bDragAndDrop && !m_bPreDragStart)
                {
                    Point cursorPosition = GetCursorPosition(mouseLocation, pnl);
                    // Released outside the viewer, the drag is cancelled without changing the
                    // tree.
                    if (this.ClientRectangle.Contains(cursorPosition))
                    {
                        //NOTE:InnerPanel上でDrag&DropしてたらInnerPanel更新するべ
                        m_innerPanel.CompleteDragAndDrop(m_dragSource, m_dropTarget, m_dropPosition);
                    }
                    //NOTE:動作ジャマなカーソルを元に戻す
                    this.Cursor = Cursors.Default;
                    // Resets the drag state and stops edge scrolling. The refresh removes the
                    // indicator line.
                    m_bDragAndDrop = false;
                    m_scrollTimer.Stop();
                    this.Refresh();
                    m_dragSource.MouseDown -= m_dragSource_MouseDown;
                }
                else if (!m_bDragAndDrop && m_bPreDragStart)
                {
                    // A press and release on the grip without leaving it only disarms the pending
                    // drag.
                    m_bPreDragStart = false;
                }
            }
        }
        #endregion

        /// <summary>
        /// Reports the last computed direction, including None when the pointer is diagonally
        /// outside.
        /// </summary>
        private void m_scrollTimer_Tick(object sender, System.EventArgs e)
        {
            DragAndDropScrolling(m_virtualDragAndDropScrollingDirection);
        }

        /// <summary>
        /// A right click on the dragged panel abandons the drag: it restores the cursor, clears the
        /// flag, repaints and unsubscribes, with no tree change.
        /// </summary>
        private void m_dragSource_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button.HasFlag(MouseButtons.Right))
            {
                this.Cursor = Cursors.Default;
                m_bDragAndDrop = false;
                this.Refresh();
                m_dragSource.MouseDown -= m_dragSource_MouseDown;
            }
        }
    }

}
