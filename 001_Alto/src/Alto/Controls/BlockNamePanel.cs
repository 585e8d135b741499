/*
 * A list entry that draws an icon and a name and lets the user rename it in place. m_bSelected
 * decides the colours and icon in OnPaint; SelectThis and UnSelectThis set it and repaint, and
 * SelectThis also raises Selected. Editing places the hidden child TextBox over the name. Enter,
 * Escape or leaving the box all end in EndEditBlockName, which raises BlockNameEditEnd. When the
 * edit is applied and the name really changed, it also updates BlockName and raises
 * ChangedBlockName with the old and new names. m_bEditing keeps the start and end steps from
 * running twice.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alto.Controls
{
    /// <summary>
    /// One entry of the dialogue line list in BlockManagementControl: an icon and the line's name.
    /// A click selects it, a double click or EditBlockName opens an in-place text box to rename it.
    /// </summary>
    public class BlockNamePanel : UserControl
    {
        private const string FONT_NAME = "Calibri";
        private const int PANEL_HEIGHT = 26;
        private const int MARGIN = 6;

        private string m_blockName = string.Empty;
        private bool m_bSelected = false;
        private bool m_bEditing = false;
        private TextBox m_tbName;

        public event BNP_BlockNamePanelEventHandler Selected;
        public event BNP_ChangeBlockNameEventHandler ChangedBlockName;
        public event BNP_BlockNameEditEventHandler BlockNameEditStart;
        public event BNP_BlockNameEditEventHandler BlockNameEditEnd;

        public BlockNamePanel(string name)
        {
            this.DoubleBuffered = true;
            this.Margin = new Padding(0);
            this.Font = new Font(FONT_NAME, 12F, FontStyle.Regular, GraphicsUnit.Point);
            this.Height = PANEL_HEIGHT;

            m_tbName = new TextBox();
            m_tbName.Visible = false;
            m_tbName.Font = this.Font;
            m_tbName.KeyDown += new KeyEventHandler(m_tbName_KeyDown);
            m_tbName.Leave += new EventHandler(m_tbName_Leave);
            this.Controls.Add(m_tbName);

            BlockName = name;
        }

        /// <summary>
        /// The width follows the name; the owner widens the panel again to its list's width.
        /// </summary>
        public string BlockName
        {
            get { return m_blockName; }
            set
            {
                m_blockName = value;
                int iconWidth = Properties.Resources.BNPIconNormal.Width;
                // Example: with an icon 16 wide and a name measuring 80, the width is 6 + 16 + 6 +
                // 80 + 6 = 114.
                this.Width = MARGIN + iconWidth + MARGIN + TextRenderer.MeasureText(m_blockName, this.Font).Width + MARGIN;
                this.Refresh();
            }
        }

        public void SelectThis()
        {
            // The flag is set before Selected is raised, so handlers already see this panel as
            // selected. The event is raised even when the panel was already selected.
            m_bSelected = true;

            if (Selected != null)
            {
                Selected(this);
            }

            this.Refresh();
        }

        public void UnSelectThis()
        {
            // Raises no event; only the look changes.
            m_bSelected = false;

            this.Refresh();
        }

        /// <summary>
        /// Opens the text box over the name. Enter or leaving the box keeps the typed name, Escape
        /// keeps the old one.
        /// </summary>
        public void EditBlockName()
        {
            // A second call while the box is open does nothing, so BlockNameEditStart fires once
            // per edit.
            if (m_bEditing)
            {
                return;
            }
            m_bEditing = true;

            if (BlockNameEditStart != null)
            {
                BlockNameEditStart();
            }

            int left = MARGIN + Properties.Resources.BNPIconNormal.Width + MARGIN;
            // The box starts right of the icon, is centred vertically and is at least 40 wide. For
            // example, a panel 114 wide with a 16-wide icon gives left 28 and width 114 - 28 - 6 =
            // 80.
            m_tbName.SetBounds(left, (this.Height - m_tbName.Height) / 2, Math.Max(this.Width - left - MARGIN, 40), m_tbName.Height);
            m_tbName.Text = m_blockName;
            m_tbName.Visible = true;
            m_tbName.Focus();
            m_tbName.SelectAll();
        }

        private void EndEditBlockName(bool bApply)
        {
            if (!m_bEditing)
            {
                return;
            }
            // The flag is cleared before the box is hidden. Any Leave that follows from hiding the
            // box or moving focus then returns at once and cannot apply the name after Escape.
            m_bEditing = false;
            m_tbName.Visible = false;

            if (BlockNameEditEnd != null)
            {
                BlockNameEditEnd();
            }

            // An empty name or the same name changes nothing.
            string newName = m_tbName.Text.Trim();
            // The text is trimmed first, so " Intro " renames to "Intro", and a name that differs
            // only by surrounding spaces leaves the name unchanged.
            if (bApply && newName != string.Empty && newName != m_blockName)
            {
                string oldName = m_blockName;
                // Set before the event is raised, so handlers already see the new name and the new
                // width.
                BlockName = newName;

                if (ChangedBlockName != null)
                {
                    ChangedBlockName(this, oldName, newName);
                }
            }
        }

        private void m_tbName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Stops the key from reaching the text box once the edit has ended.
                e.SuppressKeyPress = true;
                EndEditBlockName(true);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.SuppressKeyPress = true;
                EndEditBlockName(false);
            }
        }

        private void m_tbName_Leave(object sender, EventArgs e)
        {
            // Moving focus away counts as accepting the typed name.
            EndEditBlockName(true);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Only the left button selects. A double click also passes through here, so the panel
            // is selected before editing starts.
            if (e.Button == MouseButtons.Left)
            {
                SelectThis();
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);

            if (e.Button == MouseButtons.Left)
            {
                EditBlockName();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // When unselected, the panel takes its parent's colour so it blends into the list.
            Color backColor = m_bSelected ? Colors.BlockPlayerSelectedSecondBackground : (this.Parent != null ? this.Parent.BackColor : this.BackColor);
            e.Graphics.Clear(backColor);

            Image icon = m_bSelected ? Properties.Resources.BNPIconSelected : Properties.Resources.BNPIconNormal;
            e.Graphics.DrawImage(icon, MARGIN, (this.Height - icon.Height) / 2, icon.Width, icon.Height);

            Rectangle textRect = new Rectangle(MARGIN + icon.Width + MARGIN, 0, this.Width - (MARGIN + icon.Width + MARGIN), this.Height);
            // EndEllipsis shortens a name that is wider than the space left of the panel.
            TextRenderer.DrawText(e.Graphics, m_blockName, this.Font, textRect, Color.White, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }
}
