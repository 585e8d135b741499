/*
 * Shows a scrollable list of BlockNamePanel entries, one per dialogue line, and keeps it in step
 * with listeners through its events. On Load it wires the buttons, panels and scroll bars and
 * fills the list from Globals.Project. After that the Add, Remove, Clear and Rename buttons change
 * the list, and each change is reported through an event carrying the line's name. Selection lives
 * in m_selectedBNP. Before a removal, m_nextSelectBNP records which panel should be selected next,
 * and SelectDialogueLineFromRemove consumes it. Scrolling moves the auto-sized inner flow panel to
 * negative Left/Top offsets inside the fixed outer panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alto.Controls
{
    public partial class BlockManagementControl : UserControl
    {
        #region Constant Field
        private const string FONT_NAME = "Calibri";
        /// <summary>
        /// With the designer's outer panel width of 302, each name panel starts 295 pixels wide.
        /// </summary>
        private const int NAME_PANEL_WIDTH_OFFSET = 7;
        private const string DEFAULT_NAME = "Dialogue Line ";
        private const string CONFIRM_REMOVE_MESSAGE = "Are you sure you want to remove the selected dialogue line?";
        private const string CONFIRM_CLEAR_MESSAGE = "Are you sure you want to clear all dialogue lines?";
        #endregion
        //--------------------------------------------------------------
        private BlockNamePanel m_selectedBNP;
        /// <summary>
        /// Incremented for each panel added, decremented on a confirmed remove and reset to zero on
        /// a confirmed clear.
        /// </summary>
        private uint m_numOfDialogueLines;
        /// <summary>
        /// Set by GetNextSelectBNP just before the selected panel is removed. It is null when the
        /// removed panel was the only one, and it is reset once SelectDialogueLineFromRemove
        /// selects it.
        /// </summary>
        private BlockNamePanel m_nextSelectBNP;
        /// <summary>
        /// True between a panel's edit-start and edit-end events; while set, Panel_MouseEnter does
        /// not pull focus away from the name being edited.
        /// </summary>
        private bool m_bBlockNameEditing = false;
        //--------------------------------------------------------------
        #region EVENT FIELDS
        public event BMC_SelectedBNPEventHandler AddDialogueLine;
        /// <summary>
        /// Raised with the newly selected panel's block name, but not when the already selected
        /// panel is selected again.
        /// </summary>
        public event BMC_SelectedBNPEventHandler SelectedDialogueLine;
        public event BNP_ChangeBlockNameEventHandler ChangedCurrentDialogueLineName;
        public event BMC_SelectedBNPEventHandler RemoveDialogueLine;
        public event BMC_ClearDialogueLines ClearDialogueLines;
        public event BNP_BlockNameEditEventHandler BlockNameEditStart;
        public event BNP_BlockNameEditEventHandler BlockNameEditEnd;
        #endregion
        //--------------------------------------------------------------
        #region PUBLIC PROPERTIES
        public uint NumOfDialogueLines
        {
            get { return m_numOfDialogueLines; }
        }
        #endregion
        #region CONRSTRUCTOR
        public BlockManagementControl()
        {
            InitializeComponent();
            // Button, panel and scroll-bar handlers are attached in the Load handler rather than
            // here, so they only respond once the control has loaded.
            Load += new EventHandler(ModelManagementControl_Load);
            MouseWheel += new MouseEventHandler(ModelManagementControl_MouseWheel);
            MouseDown += new MouseEventHandler(BlockManagementControl_MouseDown);
        }
        #endregion
        //--------------------------------------------------------------
        #region PUBLIC METHOD
        public void AddNewBNP()
        {
            string name = DEFAULT_NAME + GetMaximumNumberOfDialogueLineDefualtName();

            // A user-added line is reported to AddDialogueLine listeners and selected straight
            // away.
            AddBNP(name, true, true);
        }
        /// <summary>
        /// Matches panels against the project's stored selected line by name. The loop stops at the
        /// first match, so with duplicate names the earliest panel wins; if nothing matches, the
        /// selection is left unchanged.
        /// </summary>
        public void SetLastTimeSelectedDialogueLine()
        {
            foreach (object comp in m_flpModels.Controls)
            {
                BlockNamePanel bnp = comp as BlockNamePanel;
                if (bnp != null)
                {
                    if (bnp.BlockName == Globals.Project.InteractiveDialogue.SelectedDialogueLine)
                    {
                        bnp.SelectThis();

                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Picks out the panel that GetNextSelectBNP chose before the last removal and clears the
        /// field before selecting it.
        /// </summary>
        public void SelectDialogueLineFromRemove()
        {
            foreach (object comp in m_flpModels.Controls)
            {
                BlockNamePanel bnp = comp as BlockNamePanel;
                if (bnp != null)
                {
                    if (bnp.Equals(m_nextSelectBNP))
                    {
                        m_nextSelectBNP = null;

                        bnp.SelectThis();

                        break;
                    }
                }
            }
        }
        #endregion
        #region PRIVATE METHOD
        /// <summary>
        /// All four buttons share these handlers, which tell them apart by a substring of the
        /// button's Name. Renaming a button in the designer therefore changes which images it
        /// shows.
        /// </summary>
        private void InitializeButton()
        {
            m_btnAdd.Paint += new PaintEventHandler(Button_Paint);
            m_btnAdd.MouseEnter += new EventHandler(Button_MouseEnter);
            m_btnAdd.MouseLeave += new EventHandler(Button_MouseLeave);
            m_btnAdd.MouseDown += new MouseEventHandler(Button_MouseDown);
            m_btnAdd.MouseUp += new MouseEventHandler(Button_MouseUp);
            m_btnAdd.EnabledChanged += new EventHandler(Button_EnabledChanged);

            m_btnRemove.Paint += new PaintEventHandler(Button_Paint);
            m_btnRemove.MouseEnter += new EventHandler(Button_MouseEnter);
            m_btnRemove.MouseLeave += new EventHandler(Button_MouseLeave);
            m_btnRemove.MouseDown += new MouseEventHandler(Button_MouseDown);
            m_btnRemove.MouseUp += new MouseEventHandler(Button_MouseUp);
            m_btnRemove.EnabledChanged += new EventHandler(Button_EnabledChanged);

            m_btnClear.Paint += new PaintEventHandler(Button_Paint);
            m_btnClear.MouseEnter += new EventHandler(Button_MouseEnter);
            m_btnClear.MouseLeave += new EventHandler(Button_MouseLeave);
            m_btnClear.MouseDown += new MouseEventHandler(Button_MouseDown);
            m_btnClear.MouseUp += new MouseEventHandler(Button_MouseUp);
            m_btnClear.EnabledChanged += new EventHandler(Button_EnabledChanged);

            m_btnRename.Paint += new PaintEventHandler(Button_Paint);
            m_btnRename.MouseEnter += new EventHandler(Button_MouseEnter);
            m_btnRename.MouseLeave += new EventHandler(Button_MouseLeave);
            m_btnRename.MouseDown += new MouseEventHandler(Button_MouseDown);
            m_btnRename.MouseUp += new MouseEventHandler(Button_MouseUp);
            m_btnRename.EnabledChanged += new EventHandler(Button_EnabledChanged);

            m_btnAdd.Click += new System.EventHandler(this.m_btnAdd_Click);
            m_btnRemove.Click += new System.EventHandler(this.m_btnRemove_Click);
            m_btnClear.Click += new System.EventHandler(this.m_btnClear_Click);
            m_btnRename.Click += new System.EventHandler(this.m_btnRename_Click);
        }
        /// <summary>
        /// Each bar's range is the inner panel's full size, and its LargeChange is the visible
        /// size. Example: content 500 high in a 205-high outer panel gives Maximum 500 and
        /// LargeChange 205. When the content fits, the bar is reset and disabled.
        /// </summary>
        private void UpdateScrollBar()
        {
            if (m_flpModels.Width >= m_pnlOuter.Width)
            {
                m_scrollHori.Minimum = 0;
                m_scrollHori.Maximum = m_flpModels.Width;
                m_scrollHori.LargeChange = m_pnlOuter.Width;
                m_scrollHori.SmallChange = 10;
                // Pulls the value back into range after the content has shrunk.
                if (m_scrollHori.Value > m_scrollHori.Maximum)
                {
                    m_scrollHori.Value = m_scrollHori.Maximum;
                }
                m_scrollHori.Enabled = true;
            }
            else
            {
                // Content that now fits snaps back to the origin; otherwise a list scrolled
                // earlier would stay shifted with its scroll bar disabled.
                m_scrollHori.Value = 0;
                m_flpModels.Left = 0;
                m_scrollHori.Enabled = false;
            }
            if (m_flpModels.Height >= m_pnlOuter.Height)
            {
                m_scrollVerti.Minimum = 0;
                m_scrollVerti.Maximum = m_flpModels.Height;
                m_scrollVerti.LargeChange = m_pnlOuter.Height;
                m_scrollVerti.SmallChange = 10;
                if (m_scrollVerti.Value > m_scrollVerti.Maximum)
                {
                    m_scrollVerti.Value = m_scrollVerti.Maximum;
                }
                m_scrollVerti.Enabled = true;
            }
            else
            {
                m_scrollVerti.Value = 0;
                m_flpModels.Top = 0;
                m_scrollVerti.Enabled = false;
            }
        }
        /// <summary>
        /// Only names containing the default prefix count. The prefix is removed and the rest must
        /// parse as an integer, so "Intro" or "Dialogue Line A" are ignored.
        /// </summary>
        private int GetMaximumNumberOfDialogueLineDefualtName()
        {
            int iMax = 0;
            foreach (Control comp in m_flpModels.Controls)
            {
                BlockNamePanel bnp = comp as BlockNamePanel;
                if (bnp != null)
                {
                    string name = bnp.BlockName;
                    if (name.Contains(DEFAULT_NAME))
                    {
                        name = name.Replace(DEFAULT_NAME, "");
                        int num = 0;
                        if (Int32.TryParse(name, out num))
                        {
                            iMax = Math.Max(iMax, num);
                        }
                    }
                }
            }
            // One past the highest number found, so the new default name does not repeat an
            // existing one.
            iMax++;
            // The result is never below the current panel count. Example: three renamed panels
            // give max(0 + 1, 3) = 3.
            return Math.Max(iMax, m_flpModels.Controls.Count);
        }
        /// <summary>
        /// Leaves the list empty when there is no project. Lines already exist in the project, so
        /// they are added without raising AddDialogueLine and without selecting; order follows the
        /// dictionary's enumeration.
        /// </summary>
        private void AddBNPFromProject()
        {
            if (Globals.Project != null)
            {
                foreach (System.Collections.Generic.KeyValuePair<string, Alto.Data.InteractiveDialogueLine> pair in Globals.Project.InteractiveDialogue.DialogueLineDictionary)
                {
                    AddBNP(pair.Value.Name, false, false);
                }
            }
        }
        private void AddBNP(string name, bool bCallAddDialogueLine, bool bSelect)
        {
            m_numOfDialogueLines++;
            
            BlockNamePanel bnp = new BlockNamePanel(name);
            // New panels take the width of the outer panel minus the offset; bnp_SizeChanged keeps
            // them from shrinking below it later.
            bnp.Width = m_pnlOuter.Width - NAME_PANEL_WIDTH_OFFSET;
            bnp.Selected += new BNP_BlockNamePanelEventHandler(bnp_Selected);
            bnp.ChangedBlockName += new BNP_ChangeBlockNameEventHandler(bnp_ChangedBlockName);
            bnp.SizeChanged += new EventHandler(bnp_SizeChanged);
            bnp.BlockNameEditStart += new BNP_BlockNameEditEventHandler(bnp_BlockNameEditStart);
            bnp.BlockNameEditEnd += new BNP_BlockNameEditEventHandler(bnp_BlockNameEditEnd);
            
            // The event fires before the panel joins the flow panel, and only for lines created
            // here rather than loaded from the project.
            if (AddDialogueLine != null)
            {
                if (bCallAddDialogueLine)
                {
                    AddDialogueLine(bnp.BlockName);
                }
            }
            
            // Adding to the auto-sizing flow panel grows it, so the scroll bars are recomputed
            // after both adding and selecting.
            m_flpModels.Controls.Add(bnp);

            if (bSelect)
            {
                bnp.SelectThis();
            }

            UpdateScrollBar();
        }
        /// <summary>
        /// Enforces a minimum width only. A panel that grows wider than the outer panel widens the
        /// flow panel, which is what enables the horizontal bar.
        /// </summary>
        private void bnp_SizeChanged(object sender, EventArgs e)
        {
            BlockNamePanel bnp = sender as BlockNamePanel;
            if (bnp != null)
            {
                if (bnp.Width < m_pnlOuter.Width - NAME_PANEL_WIDTH_OFFSET)
                {
                    bnp.Width = m_pnlOuter.Width - NAME_PANEL_WIDTH_OFFSET;
                }
            }
        }
        /// <summary>
        /// Must run while the selected panel is still in the list, and it expects m_selectedBNP to
        /// be non-null. Example with panels A, B, C: removing B chooses C, removing C chooses B,
        /// and a single panel gives null.
        /// </summary>
        private void GetNextSelectBNP()
        {
            if(m_flpModels.Controls.Count == 1)
            {
                m_nextSelectBNP = null;

                return;
            }

            // If m_selectedBNP is a last BNP in FlowLayoutPanel
            Control lastBNP = m_flpModels.Controls[m_flpModels.Controls.Count - 1];
            // The last panel has no follower, so the one before it is chosen instead.
            if (m_selectedBNP.Equals(lastBNP))
            {
                m_nextSelectBNP = m_flpModels.Controls[m_flpModels.Controls.Count - 2] as BlockNamePanel;
            }
            else
            {
                bool bFindNext = false;
                foreach (Control comp in m_flpModels.Controls)
                {
                    BlockNamePanel bnp = comp as BlockNamePanel;
                    if(bnp != null)
                    {
                        // The panel right after the selected one is taken, and the loop ends
                        // there.
                        if(bFindNext)
                        {
                            m_nextSelectBNP = bnp;

                            break;
                        }
                        else
                        {
                            if(m_selectedBNP.Equals(bnp))
                            {
                                bFindNext = true;
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #region EVENT HANDLER
        /// <summary>
        /// Replaces the standard drawing. It clears with the control's BackColor, not the button's,
        /// draws the image at its own size from the top-left corner, and adds a dotted focus frame.
        /// </summary>
        private void Button_Paint(object sender, PaintEventArgs e)
        {
            Button button = sender as Button;
            if (button != null)
            {
                e.Graphics.Clear(BackColor);
                if (button.Image != null)
                {
                    e.Graphics.DrawImage(button.Image, 0, 0, button.Image.Width, button.Image.Height);
                }
                if (button.Focused)
                {
                    Rectangle rect = new Rectangle();

                    rect.X = 1;
                    rect.Y = 1;
                    // The frame is inset by one pixel on each side; a 46x18 button gets a
                    // rectangle at (1,1) sized 44x16.
                    rect.Width = button.Width - 2;
                    rect.Height = button.Height - 2;
                    using (Pen pen = new Pen(Color.Black, 1))
                    {
                        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                        e.Graphics.DrawRectangle(pen, rect);
                    }
                }
            }
        }
        /// <summary>
        /// Swaps in the hover image for whichever button the name matches, then repaints at once
        /// through Refresh.
        /// </summary>
        private void Button_MouseEnter(object sender, EventArgs e)
        {
            Button button = sender as Button;
            if(button != null)
            {
                if (button.Name.Contains("Add"))
                {
                    button.Image = Alto.Properties.Resources.BMCAddHover;
                }
                else if (button.Name.Contains("Remove"))
                {
                    button.Image = Alto.Properties.Resources.BMCRemoveHover;
                }
                else if (button.Name.Contains("Clear"))
                {
                    button.Image = Alto.Properties.Resources.BMCClearHover;
                }
                else if (button.Name.Contains("Rename"))
                {
                    button.Image = Alto.Properties.Resources.BMCRenameHover;
                }
                button.Refresh();
            }
        }
        private void Button_MouseLeave(object sender, EventArgs e)
        {
            Button button = sender as Button;
            if (button != null)
            {
                if (button.Name.Contains("Add"))
                {
                    button.Image = Alto.Properties.Resources.BMCAddNormal;
                }
                else if (button.Name.Contains("Remove"))
                {
                    button.Image = Alto.Properties.Resources.BMCRemoveNormal;
                }
                else if (button.Name.Contains("Clear"))
                {
                    button.Image = Alto.Properties.Resources.BMCClearNormal;
                }
                else if (button.Name.Contains("Rename"))
                {
                    button.Image = Alto.Properties.Resources.BMCRenameNormal;
                }
                button.Refresh();
            }
        }
        /// <summary>
        /// A press shows the "Selected" image until MouseUp or MouseLeave replaces it.
        /// </summary>
        private void Button_MouseDown(object sender, MouseEventArgs e)
        {
            Button button = sender as Button;
            if (button != null)
            {
                if (button.Name.Contains("Add"))
                {
                    button.Image = Alto.Properties.Resources.BMCAddSelected;
                }
                else if (button.Name.Contains("Remove"))
                {
                    button.Image = Alto.Properties.Resources.BMCRemoveSelected;
                }
                else if (button.Name.Contains("Clear"))
                {
                    button.Image = Alto.Properties.Resources.BMCClearSelected;
                }
                else if (button.Name.Contains("Rename"))
                {
                    button.Image = Alto.Properties.Resources.BMCRenameSelected;
                }
                button.Refresh();
            }
        }
        /// <summary>
        /// On release the button goes back to its hover image; for Remove and Clear this swap
        /// depends on the image currently shown.
        /// </summary>
        private void Button_MouseUp(object sender, MouseEventArgs e)
        {
            Button button = sender as Button;
            if (button != null)
            {
                if (button.Name.Contains("Add"))
                {
                    button.Image = Alto.Properties.Resources.BMCAddHover;
                }
                else if (button.Name.Contains("Remove"))
                {
                    if (button.Image == Alto.Properties.Resources.BMCRemoveSelected)
                    {
                        button.Image = Alto.Properties.Resources.BMCRemoveHover;
                    }
                }
                else if (button.Name.Contains("Clear"))
                {
                    if (button.Image == Alto.Properties.Resources.BMCClearSelected)
                    {
                        button.Image = Alto.Properties.Resources.BMCClearHover;
                    }
                }
                else if (button.Name.Contains("Rename"))
                {
                    button.Image = Alto.Properties.Resources.BMCRenameHover;
                }
                button.Refresh();
            }
        }
        /// <summary>
        /// Picks the normal or disabled image from the new Enabled value.
        /// </summary>
        private void Button_EnabledChanged(object sender, EventArgs e)
        {
            Button button = sender as Button;
            if (button != null)
            {
                if (button.Name.Contains("Add"))
                {
                    button.Image = button.Enabled ? Alto.Properties.Resources.BMCAddNormal : Alto.Properties.Resources.BMCAddDisabled;
                }
                else if (button.Name.Contains("Remove"))
                {
                    button.Image = button.Enabled ? Alto.Properties.Resources.BMCRemoveNormal : Alto.Properties.Resources.BMCRemoveDisabled;
                }
                else if (button.Name.Contains("Clear"))
                {
                    button.Image = button.Enabled ? Alto.Properties.Resources.BMCClearNormal : Alto.Properties.Resources.BMCClearDisabled;
                }
                else if (button.Name.Contains("Rename"))
                {
                    button.Image = button.Enabled ? Alto.Properties.Resources.BMCRenameNormal : Alto.Properties.Resources.BMCRenameDisabled;
                }
                button.Refresh();
            }
        }
        private void m_btnAdd_Click(object sender, EventArgs e)
        {
            AddNewBNP();
        }
        /// <summary>
        /// The order matters. The counter drops and the next selection is computed while the panel
        /// is still listed. The name is read before Dispose and is passed to RemoveDialogueLine
        /// only after the panel is gone.
        /// </summary>
        private void m_btnRemove_Click(object sender, EventArgs e)
        {
            if (m_selectedBNP != null)
            {
                DialogResult dr = AltoMessageBox.Show(CONFIRM_REMOVE_MESSAGE, AltoMessageBox.AltoMessageBoxButtons.OKCancel, AltoMessageBox.AltoMessageBoxIcon.Question);
                if (dr == DialogResult.OK)
                {
                    m_numOfDialogueLines--;

                    GetNextSelectBNP();

                    m_flpModels.Controls.Remove(m_selectedBNP);

                    string blockName = m_selectedBNP.BlockName;
                    m_selectedBNP.Dispose();
                    m_selectedBNP = null;

                    if (RemoveDialogueLine != null)
                    {
                        RemoveDialogueLine(blockName);
                    }

                    UpdateScrollBar();
                }

                // The button image is reset whether or not the user confirmed.
                m_btnRemove.Image = Alto.Properties.Resources.BMCRemoveNormal;
                m_btnRemove.Refresh();
            }
        }
        /// <summary>
        /// A confirmed clear empties the list, disposes the selected panel and raises
        /// ClearDialogueLines with no name. The image is reset either way.
        /// </summary>
        private void m_btnClear_Click(object sender, EventArgs e)
        {
            DialogResult dr = AltoMessageBox.Show(CONFIRM_CLEAR_MESSAGE, AltoMessageBox.AltoMessageBoxButtons.OKCancel, AltoMessageBox.AltoMessageBoxIcon.Question);
            if (dr == DialogResult.OK)
            {
                m_numOfDialogueLines = 0;

                m_flpModels.Controls.Clear();

                if (m_selectedBNP != null)
                {
                    m_selectedBNP.Dispose();
                    m_selectedBNP = null;
                }

                if(ClearDialogueLines != null)
                {
                    ClearDialogueLines();
                }

                UpdateScrollBar();
            }

            m_btnClear.Image = Alto.Properties.Resources.BMCClearNormal;
            m_btnClear.Refresh();
        }
        /// <summary>
        /// Does nothing when no panel is selected; the panel itself handles the editing.
        /// </summary>
        private void m_btnRename_Click(object sender, EventArgs e)
        {
            if(m_selectedBNP != null)
            {
                m_selectedBNP.EditBlockName();
            }
        }
        /// <summary>
        /// A negative offset shifts the content left inside the clipping outer panel; value 40 puts
        /// the flow panel at Left -40.
        /// </summary>
        private void m_scrollHori_Scroll(object sender, EventArgs e)
        {
            m_flpModels.Left = -m_scrollHori.Value;
        }
        /// <summary>
        /// Same mapping vertically: value 40 puts the flow panel at Top -40.
        /// </summary>
        private void m_scrollVerti_Scroll(object sender, EventArgs e)
        {
            m_flpModels.Top = -m_scrollVerti.Value;
        }
        private void m_pnlOuter_SizeChanged(object sender, EventArgs e)
        {
            UpdateScrollBar();
        }
        /// <summary>
        /// Focus moves to this control so that it receives MouseWheel events.
        /// </summary>
        private void Panel_MouseClick(object sender, MouseEventArgs e)
        {
            this.Focus();
        }
        /// <summary>
        /// Mouse-over also takes focus, except while a name is being edited.
        /// </summary>
        private void Panel_MouseEnter(object sender, EventArgs e)
        {
            if (!m_bBlockNameEditing)
            {
                this.Focus();
            }
        }
        /// <summary>
        /// Selecting the already selected panel returns early, so listeners are not notified twice.
        /// Otherwise the previous panel is unselected before the new one is recorded and reported.
        /// </summary>
        private void bnp_Selected(BlockNamePanel sender)
        {
            if (m_selectedBNP != null)
            {
                if (m_selectedBNP.Equals(sender))
                {
                    return;
                }

                m_selectedBNP.UnSelectThis();
            }

            m_selectedBNP = sender;

            if (SelectedDialogueLine != null)
            {
                SelectedDialogueLine(m_selectedBNP.BlockName);
            }
        }
        /// <summary>
        /// A rename can change a panel's width, so the scroll bars are recomputed before the change
        /// is forwarded.
        /// </summary>
        private void bnp_ChangedBlockName(BlockNamePanel sender, string oldName, string newName)
        {
            UpdateScrollBar();
            if (ChangedCurrentDialogueLineName != null)
            {
                ChangedCurrentDialogueLineName(sender, oldName, newName);
            }
        }
        private void bnp_BlockNameEditStart()
        {
            m_bBlockNameEditing = true;

            if(BlockNameEditStart != null)
            {
                BlockNameEditStart();
            }
        }
        private void bnp_BlockNameEditEnd()
        {
            m_bBlockNameEditing = false;

            if(BlockNameEditEnd != null)
            {
                BlockNameEditEnd();
            }
        }
        /// <summary>
        /// SizeChanged is attached before the project's panels are added, so later resizes of the
        /// outer panel recompute the bars. AddBNPFromProject then fills the list with no events and
        /// no selection.
        /// </summary>
        private void ModelManagementControl_Load(object sender, EventArgs e)
        {
            InitializeButton();
            m_pnlOuter.SizeChanged += new EventHandler(m_pnlOuter_SizeChanged);
            m_pnlOuter.MouseClick += new MouseEventHandler(Panel_MouseClick);
            m_pnlOuter.MouseEnter += new EventHandler(Panel_MouseEnter);
            m_flpModels.MouseClick += new MouseEventHandler(Panel_MouseClick);
            m_flpModels.MouseEnter += new EventHandler(Panel_MouseEnter);
            m_scrollHori.Scroll += new EventHandler(m_scrollHori_Scroll);
            m_scrollVerti.Scroll += new EventHandler(m_scrollVerti_Scroll);

            //-------------------- Add BNP --------------------
            AddBNPFromProject();

            m_pnlOuter.BackColor = Color.FromArgb(36, 50, 66);
        }
        /// <summary>
        /// Each notch moves the list by SmallChange, whatever the size of Delta: up for a positive
        /// delta, down otherwise. The downward value is capped at Maximum - LargeChange + 1; with
        /// Maximum 500, LargeChange 205 and SmallChange 10 the cap is 296, so the list stops at Top
        /// -296.
        /// </summary>
        private void ModelManagementControl_MouseWheel(object sender, MouseEventArgs e)
        {
            if (m_scrollVerti.Enabled)
            {
                if (Math.Sign(e.Delta) == 1)
                {
                    m_scrollVerti.Value = Math.Max(m_scrollVerti.Minimum, m_scrollVerti.Value - m_scrollVerti.SmallChange);
                }
                else
                {
                    m_scrollVerti.Value = Math.Min(m_scrollVerti.Maximum - m_scrollVerti.LargeChange + 1, m_scrollVerti.Value + m_scrollVerti.SmallChange);
                }
                m_flpModels.Top = -m_scrollVerti.Value;
            }
        }
        /// <summary>
        /// Clicking on the control's own background also takes focus, so the wheel keeps scrolling
        /// the list.
        /// </summary>
        private void BlockManagementControl_MouseDown(object sender, MouseEventArgs e)
        {
            Focus();
        }
        #endregion
    }
}
