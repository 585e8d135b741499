/*
 * Runs a borderless dialog for adding, renaming and removing folder-audit presets, working on a
 * shallow copy of the caller's preset dictionary. The constructor builds a scrollable list of
 * 15-pixel labels, one per key, inside an inner panel that slides within an outer panel.
 * GetCurrentSettings must be called before the form is shown: it either prepares an unsaved "New
 * preset" from language data or selects an existing entry. Add, Rename and Remove change the
 * working dictionary and rebuild the labels. On closing without OK, every preset's name is reset
 * from the untouched copy's keys.
 */
using Alto.Controls;
using static Alto.Controls.LanguageSettingPanel;
using static Alto.Data.FolderProject;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Alto
{
    /// <summary>
    /// The form showing the preset management window for folder-audit.
    /// </summary>
    public class FolderPresetEditingForm : AltoFormBase
    {
        /// <summary>
        /// Background of the selected list label; hover and leave handlers compare against it by
        /// ARGB value so they never overwrite a selected label's color.
        /// </summary>
        private readonly Color LABEL_FOCUSED_BACKGROUND = Color.FromArgb(55, 72, 91);
        /// <summary>
        /// Hover color, computed in OnLoad as the midpoint between the list background and the
        /// selected color.
        /// </summary>
        private Color m_labelHotBackground = Color.Empty;
        private Panel m_pnlListInner;
        private Dictionary<string, Preset> m_dictionary;
        private Dictionary<string, Preset> m_noEditingDictionary;
        /// <summary>
        /// Preset currently shown in the name box: either the unsaved new preset or the object
        /// stored in m_dictionary under the selected key.
        /// </summary>
        private Preset m_current;
        private bool m_bNewPreset;
        /// <summary>
        /// Top coordinate for the next list label; it must be reset to 0 whenever the labels are
        /// cleared, or rebuilt labels start below empty space.
        /// </summary>
        private int m_lastListItemBottom;
        /// <summary>
        /// Set by Add, Remove and Rename; only then does Cancel ask for confirmation and
        /// OnFormClosing consult m_bCloseCancel.
        /// </summary>
        private bool m_bEdited;
        /// <summary>
        /// True after Cancel is clicked and the user declines to discard edits; OnFormClosing then
        /// cancels the close.
        /// </summary>
        private bool m_bCloseCancel;
        private IContainer components;
        private Panel m_pnlListOuter;
        private AltoVScrollBar m_scrollVerti;
        private Label m_lblName;
        private AltoTextBox m_txtName;
        private AltoButton m_btnOk;
        private AltoButton m_btnCancel;
        private AltoBorderingButton m_btnAdd;
        private AltoBorderingButton m_btnRemove;
        private AltoBorderingButton m_btnRename;

        /// <summary>
        /// The dictionary containing all preset data.
        /// </summary>
        public Dictionary<string, Preset> PresetDictionary { get { return m_dictionary; } }

        /// <summary>
        /// The dictionary containing all preset data with no editing.
        /// </summary>
        public Dictionary<string, Preset> NoEditingPresetDictionary { get { return m_noEditingDictionary; } }

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="dic">The dictionary of all preset data.</param>
        public FolderPresetEditingForm(Dictionary<string, Preset> dic)
        {
            InitializeComponent();
            
            // Both copies are shallow: they share the caller's Preset objects, so renaming a
            // preset changes the caller's object too, while Add and Remove affect only
            // m_dictionary.
            m_dictionary = new Dictionary<string, Preset>(dic);
            m_noEditingDictionary = new Dictionary<string, Preset>(dic);

            m_scrollVerti.Scroll += m_scrollVerti_Scroll;
            m_scrollVerti.Enabled = false;

            // The inner panel grows with its labels and is moved vertically by the scrollbar
            // instead of scrolling itself, so its height is the full content height.
            this.m_pnlListInner = new Panel();
            m_pnlListInner.AutoSize = true;
            m_pnlListInner.AutoSizeMode = AutoSizeMode.GrowOnly;
            m_pnlListInner.AutoScroll = false;
            m_pnlListOuter.Controls.Add(m_pnlListInner);
            // Every label added or removed triggers a scrollbar recalculation, so these handlers
            // must be attached before the first labels are added below.
            m_pnlListInner.ControlAdded += m_pnlListInner_ControlAdded;
            m_pnlListInner.ControlRemoved += m_pnlListInner_ControlRemoved;
            m_pnlListInner.Width = m_pnlListOuter.Width;

            m_pnlListInner.MouseEnter += m_pnlListInner_MouseEnter;

            foreach(KeyValuePair<string, Preset> item in m_dictionary)
            {
                AddLabelToList(item.Key);
            }
        }

        /// <summary>
        /// Get preset data to display on a form.
        /// </summary>
        /// <param name="presetName">The preset name.</param>
        /// <param name="data">The dictionary containing language data to display.</param>
        /// <param name="referenceLanguage">The reference language of a new preset.</param>
        public void GetCurrentSettings(string presetName, Dictionary<string, LanguageData> data, string referenceLanguage)
        {
            // "None" means no preset is selected: a new preset is assembled from the language
            // data, and only Add is enabled until it is saved under a unique name.
            if (presetName == "None")
            {
                m_btnAdd.Enabled = true;
                m_btnRemove.Enabled = false;
                m_btnRename.Enabled = false;

                List<Language> languageList = new List<Language>();

                foreach (KeyValuePair<string, LanguageData> data1 in data)
                {
                    Language language = new Language(data1.Value.FullName, data1.Value.SubFolder, data1.Value.Prefix, data1.Value.Suffix);
                    languageList.Add(language);
                }
                m_current = new Preset("New preset", languageList, referenceLanguage);
                m_bNewPreset = true;
                m_txtName.Text = m_current.PresetName;
                return;
            }

            m_btnAdd.Enabled = false;
            m_btnRemove.Enabled = true;
            m_btnRename.Enabled = true;
            // Any other name must already be a key of m_dictionary, or the indexer throws
            // KeyNotFoundException.
            m_current = m_dictionary[presetName];
            m_bNewPreset = false;
            m_txtName.Text = m_current.PresetName;

            foreach (object cont in m_pnlListInner.Controls)
            {
                Label lbl = cont as Label;

                if (lbl != null && lbl.Text == m_current.PresetName)
                {
                    lbl.BackColor = LABEL_FOCUSED_BACKGROUND;

                    if (m_scrollVerti.Enabled)
                    {
                        // Scroll value is measured in pixels of the inner panel, so the label's
                        // Top is the offset that brings it to the top of the view.
                        m_scrollVerti.Value = lbl.Top;
                    }

                    break;
                }
            }
        }

        #region Event Handlers and Overridden Methods

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            m_txtName.BackColor = BackColor;

            // Set label's background color if mouse hover on the label.
            int r = (int)((m_pnlListInner.BackColor.R + LABEL_FOCUSED_BACKGROUND.R) / 2);
            int g = (int)((m_pnlListInner.BackColor.G + LABEL_FOCUSED_BACKGROUND.G) / 2);
            int b = (int)((m_pnlListInner.BackColor.B + LABEL_FOCUSED_BACKGROUND.B) / 2);
            m_labelHotBackground = Color.FromArgb(r, g, b);

            m_btnAdd.Click += m_btnAdd_Click;
            m_btnRemove.Click += m_btnRemove_Click;
            m_btnRename.Click += m_btnRename_Click;
            m_btnOk.Click += m_btnOk_Click;
            m_btnCancel.Click += m_btnCancel_Click;
            m_txtName.KeyUp += m_txtName_KeyUp;
            m_bEdited = false;

            // Escape triggers the Cancel button's click, so the same confirmation path runs as for
            // a mouse click.
            this.CancelButton = m_btnCancel;
        }

        /// <summary>
        /// Enter key pressed in TextBox.
        /// Plays similar role to clicking the button.
        /// </summary>
        private void m_txtName_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter only moves focus to whichever of Add or Rename is enabled; the user still
            // presses that button to apply the name.
            if (e.KeyCode == Keys.Return)
            {
                if (m_btnAdd.Enabled)
                {
                    m_btnAdd.Focus();
                }
                else if (m_btnRename.Enabled)
                {
                    m_btnRename.Focus();
                }
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            // m_bCloseCancel is read only after an edit; without edits the dialog always closes,
            // whatever the flag holds.
            if (m_bEdited)
            {
                e.Cancel = m_bCloseCancel;
            }

            // Closing without OK restores the names of the entries that were passed in.
            if (!e.Cancel && DialogResult != DialogResult.OK)
            {
                // Keys of the untouched copy hold each preset's name as passed in, so assigning
                // them back undoes any renames on the shared Preset objects.
                foreach (KeyValuePair<string, Preset> item in m_noEditingDictionary)
                {
                    item.Value.PresetName = item.Key;
                }
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            if (m_scrollVerti.Enabled && Visible)
            {
                // Wheel-up (positive delta) scrolls the list up by one SmallChange; wheel-down
                // scrolls it down.
                if (Math.Sign(e.Delta) == 1)
                {
                    m_scrollVerti.Value -= m_scrollVerti.SmallChange;
                }
                else
                {
                    m_scrollVerti.Value += m_scrollVerti.SmallChange;
                }
            }
        }

        /// <summary>
        /// Update vertical scrollbar bound.
        /// </summary>
        private void UpdateVerticalScrollBar()
        {
            // Scrolling is enabled only when the labels overflow the visible area; Maximum equals
            // the content height so the value maps directly to a pixel offset.
            if (m_pnlListInner.Height > m_pnlListOuter.Height)
            {
                m_scrollVerti.Enabled = true;
                m_scrollVerti.Minimum = 0;
                m_scrollVerti.Maximum = m_pnlListInner.Height;
                // For example, content 300 pixels high with a 178-pixel scrollbar and a 177-pixel
                // outer panel gives LargeChange 300 / 178 + 177 = 178 (integer division) and
                // SmallChange (int)17.8 = 17.
                m_scrollVerti.LargeChange = m_scrollVerti.Maximum / m_scrollVerti.Height + m_pnlListOuter.Height;
                m_scrollVerti.SmallChange = (int)(m_scrollVerti.LargeChange * 0.1f);

                // The value goes back to 0 every time the list content changes.
                m_scrollVerti.Value = 0;

                // SmallChange is kept at least 1 so the mouse wheel always moves the list.
                if (m_scrollVerti.SmallChange < 1)
                {
                    m_scrollVerti.SmallChange = 1;
                }
            }
            else
            {
                m_scrollVerti.Enabled = false;
            }
        }

        /// <summary>
        /// Add preset list item.
        /// </summary>
        private void AddLabelToList(string text)
        {
            // Labels are stacked top to bottom at m_lastListItemBottom, span the panel width, and
            // carry the preset key as text, which other handlers use to look up the dictionary.
            Label lbl = new Label();
            lbl.Font = new Font("Calibri", 9f);
            lbl.ForeColor = Color.White;
            lbl.Size = new Size(m_pnlListInner.Width, 15);
            lbl.TextAlign = ContentAlignment.MiddleLeft;
            lbl.Left = 0;
            lbl.Top = m_lastListItemBottom;
            lbl.Text = text;
            lbl.MouseDown += lbl_MouseDown;
            lbl.MouseEnter += lbl_MouseEnter;
            lbl.MouseLeave += lbl_MouseLeave;

            // Adding the label raises ControlAdded, which recalculates the scrollbar before the
            // next label's position is recorded.
            m_pnlListInner.Controls.Add(lbl);

            m_lastListItemBottom = lbl.Bottom;
        }

        private void m_pnlListInner_ControlAdded(object sender, ControlEventArgs e)
        {
            UpdateVerticalScrollBar();
        }

        private void m_pnlListInner_ControlRemoved(object sender, ControlEventArgs e)
        {
            UpdateVerticalScrollBar();
        }

        /// <summary>
        /// Change preset name and setting displayed on the right. 
        /// </summary>
        private void lbl_MouseDown(object sender, MouseEventArgs e)
        {
            // Leaving an unsaved new preset discards it; answering No keeps the new preset and the
            // current selection.
            if (m_bNewPreset)
            {
                if (AltoMessageBox.Show("You did not save the new preset.\nAre you sure you want to select an existing preset?",
                     AltoMessageBox.AltoMessageBoxButtons.YesNo, AltoMessageBox.AltoMessageBoxIcon.Question)
                    == DialogResult.No)
                {
                    return;
                }
            }

            foreach (object cont in m_pnlListInner.Controls)
            {
                Label lbl = cont as Label;

                if (lbl != null)
                {
                    if (lbl.Equals(sender))
                    {
                        lbl.BackColor = LABEL_FOCUSED_BACKGROUND;
                        m_txtName.Text = lbl.Text;
                    }
                    else
                    {
                        lbl.BackColor = m_pnlListInner.BackColor;
                    }
                }
            }

            // Label text equals its dictionary key because labels are always built from keys, so
            // this lookup succeeds for any clicked label.
            m_current = m_dictionary[m_txtName.Text];
            m_bNewPreset = false;
            m_btnAdd.Enabled = false;
            m_btnRemove.Enabled = true;
            m_btnRename.Enabled = true;
        }

        /// <summary>
        /// Change back color of hovering object.
        /// Sets scroller focus.
        /// </summary>
        private void lbl_MouseEnter(object sender, EventArgs e)
        {
            if (m_scrollVerti.Enabled)
            {
                m_scrollVerti.Focus();
            }

            Label lbl = sender as Label;

            if (lbl != null)
            {
                Color color = lbl.BackColor;
                // The selected label keeps its selected color; only unselected labels take the
                // hover color.
                if (color.ToArgb().Equals(LABEL_FOCUSED_BACKGROUND.ToArgb()) == false)
                {
                    lbl.BackColor = m_labelHotBackground;
                }
            }
        }

        private void lbl_MouseLeave(object sender, EventArgs e)
        {
            Label lbl = sender as Label;

            if (lbl != null)
            {
                Color color = lbl.BackColor;
                if (color.ToArgb().Equals(LABEL_FOCUSED_BACKGROUND.ToArgb()) == false)
                {
                    lbl.BackColor = m_pnlListInner.BackColor;
                }
            }
        }

        private void m_pnlListInner_MouseEnter(object sender, EventArgs e)
        {
            if (m_scrollVerti.Enabled)
            {
                m_scrollVerti.Focus();
            }
        }

        private void m_btnAdd_Click(object sender, EventArgs e)
        {
            // Names are compared exactly as dictionary keys, so a name differing only in case
            // counts as new.
            if (m_dictionary.ContainsKey(m_txtName.Text))
            {
                AltoMessageBox.Show("There is already a preset with this name.",
                    AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Warning);

                return;
            }

            // The pending preset is named and stored as is, so later renames act on this same
            // object.
            m_current.PresetName = m_txtName.Text;
            m_dictionary.Add(m_current.PresetName, m_current);

            // The new label is appended at the bottom of the list.
            AddLabelToList(m_current.PresetName);

            m_txtName.Text = m_current.PresetName;
            m_bNewPreset = false;
            m_btnAdd.Enabled = false;
            m_btnRemove.Enabled = true;
            m_btnRename.Enabled = true;

            foreach (object cont in m_pnlListInner.Controls)
            {
                Label lbl = cont as Label;

                if (lbl != null && lbl.Text == m_current.PresetName)
                {
                    lbl.BackColor = LABEL_FOCUSED_BACKGROUND;
                    break;
                }
            }

            m_bEdited = true;
        }

        private void m_btnRemove_Click(object sender, EventArgs e)
        {
            // Removes the entry keyed by the current preset's name, then rebuilds every label from
            // the remaining keys, which drops any selection highlight.
            m_dictionary.Remove(m_current.PresetName);

            m_pnlListInner.Controls.Clear();
            m_lastListItemBottom = 0;

            foreach (KeyValuePair<string, Preset> item in m_dictionary)
            {
                AddLabelToList(item.Key);
            }

            m_bEdited = true;
        }

        private void m_btnRename_Click(object sender, EventArgs e)
        {
            if (m_dictionary.ContainsKey(m_txtName.Text))
            {
                AltoMessageBox.Show("There is already a preset with this name.",
                    AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Warning);

                return;
            }

            // Rebuilds the dictionary from a snapshot so the current preset is re-keyed under the
            // new name while every other entry keeps its old key.
            Dictionary<string, Preset> newDictionary = new Dictionary<string, Preset>(m_dictionary);
            m_dictionary.Clear();

            foreach (KeyValuePair<string, Preset> item in newDictionary)
            {
                if (item.Key == m_current.PresetName)
                {
                    m_current.PresetName = m_txtName.Text;
                    m_dictionary.Add(m_current.PresetName, m_current);
                }
                else
                {
                    m_dictionary.Add(item.Key, item.Value);
                }
            }

            // The list is rebuilt from scratch so labels follow the rebuilt dictionary's order,
            // and the renamed entry is highlighted again.
            m_pnlListInner.Controls.Clear();
            m_lastListItemBottom = 0;

            foreach (KeyValuePair<string, Preset> item in m_dictionary)
            {
                AddLabelToList(item.Key);
            }

            foreach (object cont in m_pnlListInner.Controls)
            {
                Label lbl = cont as Label;

                if (lbl != null && lbl.Text == m_current.PresetName)
                {
                    lbl.BackColor = LABEL_FOCUSED_BACKGROUND;
                    break;
                }
            }

            m_bEdited = true;
        }

        private void m_btnOk_Click(object sender, EventArgs e)
        {
            // OK carries DialogResult.OK, so closing proceeds and OnFormClosing keeps the edited
            // names.
            m_bCloseCancel = false;
        }

        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            // Assume the close must stop; only a Yes to discarding edits lets the Cancel close go
            // through.
            m_bCloseCancel = true;

            if (m_bEdited)
            {
                if (AltoMessageBox.Show("You have edited a preset.\nAre you sure you want to close the form without saving?",
                    AltoMessageBox.AltoMessageBoxButtons.YesNo, AltoMessageBox.AltoMessageBoxIcon.Question)
                    == DialogResult.Yes)
                {
                    m_bCloseCancel = false;
                }
            }
        }

        private void m_scrollVerti_Scroll(object sender, EventArgs e)
        {
            // Shifting the inner panel up by the scroll value shows the portion of the list at
            // that offset.
            m_pnlListInner.Top = -1 * m_scrollVerti.Value;
            m_scrollVerti.Refresh();
        }

        #endregion

        #region Generated Code
        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout: the list panel at left-top, a thin scrollbar to its right,
        /// the name row and Add, Remove and Rename buttons below, and OK and Cancel anchored at the
        /// bottom right.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FolderPresetEditingForm));
            m_pnlListOuter = new System.Windows.Forms.Panel();
            m_scrollVerti = new Alto.Controls.AltoVScrollBar();
            m_lblName = new System.Windows.Forms.Label();
            m_txtName = new Alto.Controls.AltoTextBox();
            m_btnOk = new Alto.Controls.AltoButton();
            m_btnCancel = new Alto.Controls.AltoButton();
            m_btnAdd = new Alto.Controls.AltoBorderingButton();
            m_btnRemove = new Alto.Controls.AltoBorderingButton();
            m_btnRename = new Alto.Controls.AltoBorderingButton();
            SuspendLayout();
            // 
            // m_pnlListOuter
            // 
            m_pnlListOuter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            m_pnlListOuter.BackColor = System.Drawing.Color.FromArgb(30, 44, 61);
            m_pnlListOuter.Location = new System.Drawing.Point(184, 24);
            m_pnlListOuter.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            m_pnlListOuter.Name = "m_pnlListOuter";
            m_pnlListOuter.Size = new System.Drawing.Size(384, 177);
            m_pnlListOuter.TabIndex = 0;
            // 
            // m_scrollVerti
            // 
            m_scrollVerti.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            m_scrollVerti.ArrowHoverColro = System.Drawing.Color.FromArgb(161, 171, 183);
            m_scrollVerti.ArrowNormalColor = System.Drawing.Color.FromArgb(113, 123, 135);
            m_scrollVerti.ArrowPressedColor = System.Drawing.Color.FromArgb(217, 221, 226);
            m_scrollVerti.LargeChange = 10;
            m_scrollVerti.Location = new System.Drawing.Point(574, 23);
            m_scrollVerti.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            m_scrollVerti.Maximum = 100;
            m_scrollVerti.Minimum = 0;
            m_scrollVerti.MinimumThumbHeight = 1;
            m_scrollVerti.Name = "m_scrollVerti";
            m_scrollVerti.Size = new System.Drawing.Size(8, 178);
            m_scrollVerti.SmallChange = 1;
            m_scrollVerti.TabIndex = 1;
            m_scrollVerti.TabStop = false;
            m_scrollVerti.ThumbMovedColor = System.Drawing.Color.FromArgb(150, 160, 172);
            m_scrollVerti.ThumbNormalColor = System.Drawing.Color.FromArgb(113, 123, 135);
            m_scrollVerti.TrackColor = System.Drawing.Color.FromArgb(58, 73, 90);
            m_scrollVerti.Value = 0;
            // 
            // m_lblName
            // 
            m_lblName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            m_lblName.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_lblName.ForeColor = System.Drawing.Color.White;
            m_lblName.Location = new System.Drawing.Point(181, 214);
            m_lblName.Name = "m_lblName";
            m_lblName.Size = new System.Drawing.Size(39, 20);
            m_lblName.TabIndex = 2;
            m_lblName.Text = "Name";
            m_lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_txtName
            // 
            m_txtName.AcceptsReturn = false;
            m_txtName.AccetpsTab = false;
            m_txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            m_txtName.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            m_txtName.BorderColor1 = System.Drawing.Color.FromArgb(76, 87, 101);
            m_txtName.BorderColor2 = System.Drawing.Color.FromArgb(41, 55, 72);
            m_txtName.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_txtName.ForeColor = System.Drawing.Color.White;
            m_txtName.HideSelection = true;
            m_txtName.Location = new System.Drawing.Point(226, 214);
            m_txtName.MaxLength = 32767;
            m_txtName.Modified = false;
            m_txtName.Multiline = false;
            m_txtName.Name = "m_txtName";
            m_txtName.PasswordChar = '\0';
            m_txtName.ReadOnly = false;
            m_txtName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            m_txtName.SelectedText = "";
            m_txtName.SelectionLength = 0;
            m_txtName.SelectionStart = 0;
            m_txtName.Size = new System.Drawing.Size(342, 19);
            m_txtName.TabIndex = 3;
            m_txtName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            m_txtName.WordWrap = true;
            // 
            // m_btnOk
            // 
            m_btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            m_btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            m_btnOk.Kind = Alto.Controls.AltoButton.ButtonKind.OK;
            m_btnOk.Location = new System.Drawing.Point(430, 296);
            m_btnOk.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
            m_btnOk.MaximumSize = new System.Drawing.Size(73, 22);
            m_btnOk.MinimumSize = new System.Drawing.Size(73, 22);
            m_btnOk.Name = "m_btnOk";
            m_btnOk.Size = new System.Drawing.Size(73, 22);
            m_btnOk.TabIndex = 7;
            m_btnOk.Text = "altoButton1";
            m_btnOk.UseVisualStyleBackColor = true;
            // 
            // m_btnCancel
            // 
            m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            m_btnCancel.Kind = Alto.Controls.AltoButton.ButtonKind.Cancel;
            m_btnCancel.Location = new System.Drawing.Point(509, 296);
            m_btnCancel.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
            m_btnCancel.MaximumSize = new System.Drawing.Size(73, 22);
            m_btnCancel.MinimumSize = new System.Drawing.Size(73, 22);
            m_btnCancel.Name = "m_btnCancel";
            m_btnCancel.Size = new System.Drawing.Size(73, 22);
            m_btnCancel.TabIndex = 8;
            m_btnCancel.Text = "altoButton1";
            m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // m_btnAdd
            // 
            m_btnAdd.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.PresetAdd;
            m_btnAdd.Location = new System.Drawing.Point(226, 239);
            m_btnAdd.Name = "m_btnAdd";
            m_btnAdd.Size = new System.Drawing.Size(59, 21);
            m_btnAdd.TabIndex = 4;
            m_btnAdd.Text = "altoBorderingButton1";
            m_btnAdd.UseVisualStyleBackColor = true;
            // 
            // m_btnRemove
            // 
            m_btnRemove.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.PresetRemove;
            m_btnRemove.Location = new System.Drawing.Point(291, 239);
            m_btnRemove.Name = "m_btnRemove";
            m_btnRemove.Size = new System.Drawing.Size(59, 21);
            m_btnRemove.TabIndex = 5;
            m_btnRemove.Text = "altoBorderingButton1";
            m_btnRemove.UseVisualStyleBackColor = true;
            // 
            // m_btnRename
            // 
            m_btnRename.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.PresetRename;
            m_btnRename.Location = new System.Drawing.Point(356, 239);
            m_btnRename.Name = "m_btnRename";
            m_btnRename.Size = new System.Drawing.Size(59, 21);
            m_btnRename.TabIndex = 6;
            m_btnRename.Text = "altoBorderingButton1";
            m_btnRename.UseVisualStyleBackColor = true;
            // 
            // FolderPresetEditingForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(605, 341);
            Controls.Add(m_btnRename);
            Controls.Add(m_btnRemove);
            Controls.Add(m_btnAdd);
            Controls.Add(m_btnCancel);
            Controls.Add(m_btnOk);
            Controls.Add(m_txtName);
            Controls.Add(m_lblName);
            Controls.Add(m_scrollVerti);
            Controls.Add(m_pnlListOuter);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            IconImage = Alto.Properties.Resources.LeftIconPresetEditForm;
            Name = "FolderPresetEditingForm";
            Text = "FolderPresetEditingForm";
            ResumeLayout(false);

        }
        #endregion
    }
}
