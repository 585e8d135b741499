/*
 * Shows a vertical list of named renaming-rule presets, read from and written to an XML file under
 * the local application data folder, and lets the user add, rename, remove and select them. Labels
 * are kept in m_presetLabelList in display order, and the VirtualInnerPanel struct records the
 * full content size and the last scroll position. Scrolling works by shifting every label by the
 * scrollbar delta and then rebuilding m_pnlOuter's children to hold just the labels inside the
 * visible height. OnLoad must run before the public methods, because it creates the list.
 * Selection goes through ChangeFocusedLabel, which refuses presets with project or language name
 * macros while Globals.Project is null.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using System.Windows.Forms;

#endregion

namespace Alto.Controls.BatchRenamer
{
    public static class StringExt
    {
        /// <summary>
        /// Returns true only when the string has at least one non-whitespace character, so null, ""
        /// and "   " all give false.
        /// </summary>
        public static bool HasText(this string me)
        {
            if (me == null || me.Length == 0) return false;
            for (int i = 0; i < me.Length; i++) if (!char.IsWhiteSpace(me[i])) return true;
            return false;
        }
    }

    public class RenamingRulePresetManagementPanel : UserControl
    {
        /// <summary>
        /// Used as the vertical gap between stacked labels and also as the amount a new label's
        /// width is reduced from the outer panel's width.
        /// </summary>
        private const int LABEL_BOTTOM_MARGIN = 5;

        /// <summary>
        /// Serves as the XML element name of each saved preset and as the prefix that
        /// GetDefaultName numbers.
        /// </summary>
        private const string DEFAULT_PRESET_NAME = "Preset";
        private const string XML_FILE_NAME = "\\RenamingRulePresets.presetlist";
        /// <summary>
        /// Appended as-is to the LocalApplicationData folder path by both SavePresets and
        /// LoadPresets.
        /// </summary>
        private const string PRESET_FILE_RELATIVE_PATH = "/cylerel/Alto/RenamingRulePresets.presetlist";

        private List<RenamingRulePresetNameLabel> m_presetLabelList;
        /// <summary>
        /// Null until the first selection; RenamePreset and RemovePreset do nothing while it is
        /// null.
        /// </summary>
        private RenamingRulePresetNameLabel m_focusedPresetLabel;

        private VirtualInnerPanel m_virtualInnerPanel;

        /// <summary>
        /// Mutable struct held in a field, so assignments such as m_virtualInnerPanel.Size.Width
        /// change the stored value in place. Size is the extent of all labels, compared with
        /// m_pnlOuter to decide whether each scrollbar is needed. NextLabelTop is where the next
        /// label would start. BeforeScrollbarValue is the last scroll position, used to compute how
        /// far labels must move.
        /// </summary>
        private struct VirtualInnerPanel
        {
            public Size Size;
            public int NextLabelTop;
            public Point BeforeScrollbarValue;
        }

        /// <summary>
        /// Raised with the newly focused label after the macro check in ChangeFocusedLabel passes,
        /// before the focus highlight is repainted.
        /// </summary>
        public event RenamingRulePresetNameLabelEventHandler ForcusedLabelChange;

        /// <summary>
        /// Valid only after OnLoad has created the list; before that the list field is null.
        /// </summary>
        public int PresetCount
        {
            get
            {
                return m_presetLabelList.Count;
            }
        }

        public RenamingRulePresetManagementPanel()
        {
            this.InitializeComponent();
            this.DoubleBuffered = true;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Order matters: the empty virtual size leaves both scrollbars disabled, and
            // LoadPresets then grows the size as each label is added.
            this.InitializeVirtualInnerPanel();
            this.InitializeScrollbars();
            this.LoadPresets();
        }

        /// <summary>
        /// The new label is placed below the last one, appended, focused, and then the content size
        /// and scrollbars are recomputed from its bottom.
        /// </summary>
        public void AddNewPreset()
        {
            RenamingRulePresetNameLabel lbl = this.AddPresetLabel(null);

            this.m_presetLabelList.Add(lbl);

            this.ChangeFocusedLabel(lbl);
            this.UpdateVirtualInnerPanel(lbl.Bottom);
        }

        public void RenamePreset()
        {
            if (this.m_focusedPresetLabel != null)
            {
                string presetName = this.m_focusedPresetLabel.PresetName;

                // Editing is handled by the label; duplicate names are rejected afterwards in
                // lbl_PresetNameChanged.
                this.m_focusedPresetLabel.Rename();
            }
        }

        public void RemovePreset()
        {
            if (this.m_focusedPresetLabel != null)
            {
                RenamingRulePresetNameLabel newFocusedLabel = null;
                int focusedLabelIndex = this.m_presetLabelList.IndexOf(this.m_focusedPresetLabel);

                // Picks the label that inherits focus: the next one, or the previous one when the
                // removed label is last, or none when it is the only one. With [A, B, C], removing
                // A gives B and removing C gives B.
                if (this.m_presetLabelList.Count == 1)
                {
                    newFocusedLabel = null;
                }
                else if (this.m_presetLabelList.Last() == this.m_focusedPresetLabel)
                {
                    newFocusedLabel = this.m_presetLabelList[focusedLabelIndex - 1];
                }
                else
                {
                    newFocusedLabel = this.m_presetLabelList[focusedLabelIndex + 1];
                }

                RenamingRulePresetNameLabel removedLabel = this.m_focusedPresetLabel;
                this.m_presetLabelList.Remove(removedLabel);
                // The label is detached from the panel and its three handlers are unhooked before
                // disposal, so its events no longer reach this panel.
                this.m_pnlOuter.Controls.Remove(removedLabel);
                removedLabel.SizeChanged -= new EventHandler(this.label_SizeChanged);
                removedLabel.MouseDown -= new MouseEventHandler(this.label_MouseDown);
                removedLabel.PresetNameChanged -= new RenamingRulePresetNameLabelPresetNameChangeEventHandler(this.lbl_PresetNameChanged);
                removedLabel.Dispose();

                // With no project open, macro presets cannot be focused. If every remaining label
                // uses macros, including the case of an empty list where 0 equals 0, no label is
                // chosen. If the chosen successor uses macros, the first non-macro label is chosen
                // instead.
                if (Globals.Project == null)
                {
                    if (this.m_presetLabelList.Count(lbl => lbl.HasAddingProjectNameOrLanguageNameMacros()) == this.m_presetLabelList.Count)
                    {
                        newFocusedLabel = null;
                    }
                    else if (newFocusedLabel != null && newFocusedLabel.HasAddingProjectNameOrLanguageNameMacros())
                    {
                        newFocusedLabel = this.m_presetLabelList.First(lbl => (lbl.HasAddingProjectNameOrLanguageNameMacros() == false));
                    }
                }

                if (newFocusedLabel != null)
                {
                    this.ChangeFocusedLabel(newFocusedLabel);
                }
                else
                {
                    // Creating a default preset guarantees that a focused label exists and that
                    // the list is non-empty for the relayout below, which calls Last().
                    this.AddNewPreset();
                }

                this.UpdateLabelLocationFromRemove();
            }
        }

        /// <summary>
        /// Rewrites the whole file as PresetList &gt; Preset &gt; Name plus RenamingRuleTree,
        /// keeping list order. A preset whose tree is null gets an empty RenamingRuleTree element,
        /// because XContainer.Add ignores null; LoadPresets copes with this through HasElements.
        /// </summary>
        public void SavePresets()
        {
            string filePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + PRESET_FILE_RELATIVE_PATH;

            XDocument doc = new XDocument();
            XElement presetListElem = new XElement("PresetList");

            foreach (RenamingRulePresetNameLabel lbl in this.m_presetLabelList)
            {
                XElement presetElem = new XElement(DEFAULT_PRESET_NAME);

                presetElem.Add(new XElement("Name", lbl.PresetName));

                XElement renamingRuleTreeElem = new XElement("RenamingRuleTree");

                renamingRuleTreeElem.Add(lbl.RenamingRuleTree);
                presetElem.Add(renamingRuleTreeElem);
                presetListElem.Add(presetElem);
            }

            doc.Add(presetListElem);

            // Add application version
            var fileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
            string appVersion = string.Format("{0}.{1}.{2}.{3}", fileVersionInfo.FileMajorPart, fileVersionInfo.FileMinorPart, fileVersionInfo.FileBuildPart, fileVersionInfo.FilePrivatePart);

            presetListElem.Add(new XAttribute("AppVersion", appVersion));

            // The parent folder may not exist yet on a first save, and XDocument.Save does not
            // create it.
            if (!Directory.Exists(Path.GetDirectoryName(filePath)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(filePath));
            }

            doc.Save(filePath);
        }

        /// <summary>
        /// With a project open, this expects at least one label, because First() throws on an empty
        /// list. Without a project, it focuses the first non-macro preset or, if there is none,
        /// creates a new default preset.
        /// </summary>
        public void FocusFirstPreset()
        {
            if (Globals.Project != null)
            {
                this.ChangeFocusedLabel(this.m_presetLabelList.First());
            }
            else if (this.m_presetLabelList.Exists(lbl => (lbl.HasAddingProjectNameOrLanguageNameMacros() == false)))
            {
                this.ChangeFocusedLabel(this.m_presetLabelList.First(lbl => (lbl.HasAddingProjectNameOrLanguageNameMacros() == false)));
            }
            else
            {
                this.AddNewPreset();
            }
        }

        /// <summary>
        /// True while any label is in name-edit mode.
        /// </summary>
        public bool EditingPresetName()
        {
            foreach (RenamingRulePresetNameLabel lbl in this.m_presetLabelList)
            {
                if (lbl.EditPresetName) return true;
            }

            return false;
        }

        private void InitializeVirtualInnerPanel()
        {
            this.m_virtualInnerPanel = new VirtualInnerPanel();
            this.m_virtualInnerPanel.Size = Size.Empty;
            this.m_virtualInnerPanel.NextLabelTop = 0;
            this.m_virtualInnerPanel.BeforeScrollbarValue = Point.Empty;
        }

        private void InitializeScrollbars()
        {
            this.m_hScrollBar.Scroll += new EventHandler(this.m_hScrollBar_Scroll);
            this.m_vScrollBar.Scroll += new EventHandler(this.m_vScrollBar_Scroll);

            this.UpdateHorizontalScrollbar();
            this.UpdateVerticalScrollbar();
        }

        /// <summary>
        /// With a label bottom of 40, the next label would start at 45.
        /// </summary>
        private void UpdateVirtualInnerPanel(int labelBottom)
        {
            // Update next label top
            this.m_virtualInnerPanel.NextLabelTop = labelBottom + LABEL_BOTTOM_MARGIN;

            this.UpdateVirtualInnerPanelSize();
        }

        private void UpdateVirtualInnerPanelSize()
        {
            // Width is the largest label Right, and height is the sum of each label's height plus
            // the margin; three labels 20 pixels high give 75. Max throws on an empty list, so
            // this assumes at least one label.
            this.m_virtualInnerPanel.Size.Width = this.m_presetLabelList.Max(lbl => lbl.Right);
            this.m_virtualInnerPanel.Size.Height = this.m_presetLabelList.Sum(lbl => lbl.Height + LABEL_BOTTOM_MARGIN);

            this.UpdateHorizontalScrollbar();
            this.UpdateVerticalScrollbar();
        }

        /// <summary>
        /// Maximum is the content width and LargeChange is the viewport width, so Value spans 0 to
        /// content minus viewport. With content 300, viewport 133 and Value 200, Value is clamped
        /// to 167. SmallChange is 10 percent of the viewport, for example 13 for 133. If no
        /// scrolling is needed, Value is reset to 0 and the bar is disabled.
        /// </summary>
        private void UpdateHorizontalScrollbar()
        {
            // Check for need scrollbar
            if (this.m_virtualInnerPanel.Size.Width > this.m_pnlOuter.Width)
            {
                this.m_hScrollBar.Enabled = true;

                this.m_hScrollBar.Minimum = 0;
                this.m_hScrollBar.Maximum = this.m_virtualInnerPanel.Size.Width;
                this.m_hScrollBar.LargeChange = this.m_pnlOuter.Width;
                this.m_hScrollBar.SmallChange = (int)(this.m_pnlOuter.Width * 0.1f);

                if ((this.m_hScrollBar.Value + this.m_pnlOuter.Width) > this.m_hScrollBar.Maximum)
                {
                    this.m_hScrollBar.Value = this.m_hScrollBar.Maximum - this.m_pnlOuter.Width;
                }
            }
            else
            {
                this.m_hScrollBar.Value = 0;

                this.m_hScrollBar.Enabled = false;
            }
        }

        /// <summary>
        /// Same scheme as the horizontal bar, applied to content height against the outer panel's
        /// height.
        /// </summary>
        private void UpdateVerticalScrollbar()
        {
            // Check for need scrollbar
            if (this.m_virtualInnerPanel.Size.Height > this.m_pnlOuter.Height)
            {
                this.m_vScrollBar.Enabled = true;

                this.m_vScrollBar.Minimum = 0;
                this.m_vScrollBar.Maximum = this.m_virtualInnerPanel.Size.Height;
                this.m_vScrollBar.LargeChange = this.m_pnlOuter.Height;
                this.m_vScrollBar.SmallChange = (int)(this.m_pnlOuter.Height * 0.1f);

                if ((this.m_vScrollBar.Value + this.m_pnlOuter.Height) > this.m_vScrollBar.Maximum)
                {
                    this.m_vScrollBar.Value = this.m_vScrollBar.Maximum - this.m_pnlOuter.Height;
                }
            }
            else
            {
                this.m_vScrollBar.Value = 0;

                this.m_vScrollBar.Enabled = false;
            }
        }

        private void ChangeFocusedLabel(RenamingRulePresetNameLabel label)
        {
            // On refusal the method returns after the message, leaving the previous focused label
            // and highlight unchanged, and the event is not raised.
            if (Globals.Project == null && label.HasAddingProjectNameOrLanguageNameMacros())
            {
                AltoMessageBox.Show("This preset refers to a project or language name, but no Alto project is currently edited.", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);

                return;
            }

            this.m_focusedPresetLabel = label;

            if (this.ForcusedLabelChange != null)
            {
                this.ForcusedLabelChange(this.m_focusedPresetLabel);
            }

            // Change focused color to other labels
            this.m_presetLabelList.ForEach(lbl => lbl.VirtualFocused = false);
            this.m_focusedPresetLabel.VirtualFocused = true;

            this.Refresh();
        }

        private void UpdateLabelLocationFromScroll(Point scrollValue)
        {
            if (this.m_presetLabelList != null)
            {
                // The delta is old minus new, so scrolling down from 0 to 30 gives yDiff -30 and
                // every label moves up by 30.
                int xDiff = this.m_virtualInnerPanel.BeforeScrollbarValue.X - scrollValue.X;
                int yDiff = this.m_virtualInnerPanel.BeforeScrollbarValue.Y - scrollValue.Y;

                this.m_virtualInnerPanel.BeforeScrollbarValue = scrollValue;

                foreach (RenamingRulePresetNameLabel lbl in this.m_presetLabelList)
                {
                    lbl.Left = lbl.Left + xDiff;
                    lbl.Top = lbl.Top + yDiff;
                }

                // Rebuilds the children of m_pnlOuter from scratch. Labels entirely above the top
                // are skipped, and the loop stops at the first label whose top is below the
                // visible height, because labels are stacked in list order. Horizontal position is
                // not used to filter.
                this.m_pnlOuter.Controls.Clear();

                foreach (RenamingRulePresetNameLabel lbl in this.m_presetLabelList)
                {
                    if (lbl.Bottom >= 0)
                    {
                        if (lbl.Top > this.m_pnlOuter.Height) break;

                        this.m_pnlOuter.Controls.Add(lbl);
                    }
                }
            }
        }

        /// <summary>
        /// Restacks the labels from top 0 with the margin gap, closing the hole left by a removal.
        /// It then resets both scrollbars and BeforeScrollbarValue to zero, so the next scroll
        /// delta is measured from the origin. It relies on the list being non-empty, because Last()
        /// is called.
        /// </summary>
        private void UpdateLabelLocationFromRemove()
        {
            if (this.m_presetLabelList != null)
            {
                this.m_virtualInnerPanel.NextLabelTop = 0;

                foreach (RenamingRulePresetNameLabel lbl in this.m_presetLabelList)
                {
                    lbl.Top = this.m_virtualInnerPanel.NextLabelTop;
                    this.m_virtualInnerPanel.NextLabelTop = lbl.Bottom + LABEL_BOTTOM_MARGIN;

                    if (this.m_presetLabelList.Last() == lbl) break;
                }

                this.UpdateVirtualInnerPanel(this.m_presetLabelList.Last().Bottom);
                this.m_virtualInnerPanel.BeforeScrollbarValue = Point.Empty;
                this.m_vScrollBar.Value = 0;
                this.m_hScrollBar.Value = 0;

            }
        }

        private void LoadPresets()
        {
            // The list is always recreated here, so a missing file leaves an empty list rather
            // than null.
            this.m_presetLabelList = new List<RenamingRulePresetNameLabel>();

            string filePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + PRESET_FILE_RELATIVE_PATH;
            if (File.Exists(filePath))
            {
                XDocument doc = XDocument.Load(filePath);

                // Reads each Preset element under the root. The Name child is required, and the
                // first child element of RenamingRuleTree, when present, becomes the label's tree.
                foreach (XElement presetElem in doc.Root.Elements(DEFAULT_PRESET_NAME))
                {
                    string presetName = presetElem.Element("Name").Value;

                    RenamingRulePresetNameLabel addedLbl = this.AddPresetLabel(presetName);

                    if (presetElem.Element("RenamingRuleTree").HasElements)
                    {
                        addedLbl.RenamingRuleTree = presetElem.Element("RenamingRuleTree").Elements().First();
                    }

                    this.m_presetLabelList.Add(addedLbl);
                    this.UpdateVirtualInnerPanel(addedLbl.Bottom);
                }
            }
        }

        /// <summary>
        /// Returns a label that is positioned and wired but not yet added to the list; callers
        /// append it. A null or empty name is replaced by a generated default name, and the label's
        /// top is the last label's bottom plus the margin, or 0 for the first label.
        /// </summary>
        private RenamingRulePresetNameLabel AddPresetLabel(string presetName)
        {
            RenamingRulePresetNameLabel lbl = null;
            if (presetName != null && presetName != string.Empty)
            {
                lbl = new RenamingRulePresetNameLabel(this.m_pnlOuter.Width - LABEL_BOTTOM_MARGIN, presetName);
            }
            else
            {
                lbl = new RenamingRulePresetNameLabel(this.m_pnlOuter.Width - LABEL_BOTTOM_MARGIN, this.GetDefaultName());
            }

            int labelTop = 0;
            if (this.m_presetLabelList.Count != 0)
            {
                labelTop = this.m_presetLabelList.Last().Bottom + LABEL_BOTTOM_MARGIN;
            }

            lbl.Location = new Point(0, labelTop);
            lbl.SizeChanged += new EventHandler(this.label_SizeChanged);
            lbl.MouseDown += new MouseEventHandler(this.label_MouseDown);
            lbl.PresetNameChanged += new RenamingRulePresetNameLabelPresetNameChangeEventHandler(this.lbl_PresetNameChanged);

            return lbl;
        }

        /// <summary>
        /// Collects names starting with the prefix, removes every occurrence of the prefix, and
        /// parses the rest as an integer. The result is the highest parsed value plus one: Preset1,
        /// Preset3 and PresetX give Preset4. It gives Preset1 when no name matches or when none of
        /// the matches parse to a positive number.
        /// </summary>
        private string GetDefaultName()
        {
            List<string> presetNameList = new List<string>();
            foreach (RenamingRulePresetNameLabel lbl in this.m_presetLabelList)
            {
                if (lbl.PresetName.StartsWith(DEFAULT_PRESET_NAME))
                {
                    presetNameList.Add(lbl.PresetName);
                }
            }

            if (presetNameList.Count == 0)
            {
                return DEFAULT_PRESET_NAME + "1";
            }
            else
            {
                int nameIndex = 0;

                foreach (string name in presetNameList)
                {
                    int tempIndex = 0;
                    if (int.TryParse(name.Replace(DEFAULT_PRESET_NAME, string.Empty), out tempIndex))
                    {
                        nameIndex = Math.Max(nameIndex, tempIndex);
                    }
                }

                nameIndex++;

                return DEFAULT_PRESET_NAME + nameIndex.ToString();
            }
        }

        /// <summary>
        /// Both scroll handlers pass the values of both bars, so either scrollbar applies the
        /// combined horizontal and vertical delta.
        /// </summary>
        private void m_vScrollBar_Scroll(object sender, EventArgs e)
        {
            this.UpdateLabelLocationFromScroll(new Point(this.m_hScrollBar.Value, this.m_vScrollBar.Value));
        }

        private void m_hScrollBar_Scroll(object sender, EventArgs e)
        {
            this.UpdateLabelLocationFromScroll(new Point(this.m_hScrollBar.Value, this.m_vScrollBar.Value));
        }

        private void label_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicking a label selects it, subject to the macro check in ChangeFocusedLabel.
            this.ChangeFocusedLabel((RenamingRulePresetNameLabel)sender);
        }

        private void label_SizeChanged(object sender, EventArgs e)
        {
            // A resized label changes only the content size and scrollbars; label positions are
            // not restacked here.
            this.UpdateVirtualInnerPanelSize();
        }

        private void lbl_PresetNameChanged(RenamingRulePresetNameLabel sender, string oldPresetName, string newPresetName)
        {
            // Enforces unique names with a case-sensitive comparison. If another label already has
            // the new name, the user is told and the sender's name reverts to the old one.
            foreach (RenamingRulePresetNameLabel lbl in this.m_presetLabelList)
            {
                if (lbl.Equals(sender) == false)
                {
                    if (lbl.PresetName == newPresetName)
                    {
                        AltoMessageBox.Show("There is already a preset with this name.", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);
                        sender.PresetName = oldPresetName;
                        break;
                    }
                }
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_hScrollBar = new Alto.Controls.AltoHScrollBar();
            this.m_vScrollBar = new Alto.Controls.AltoVScrollBar();
            this.m_pnlOuter = new Alto.Controls.BatchRenamer.SelectableDoubleBufferedPanel();
            this.SuspendLayout();
            // 
            // m_hScrollBar
            // 
            this.m_hScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_hScrollBar.ArrowHoverColro = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(171)))), ((int)(((byte)(183)))));
            this.m_hScrollBar.ArrowNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
            this.m_hScrollBar.ArrowPressedColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(226)))));
            this.m_hScrollBar.LargeChange = 10;
            this.m_hScrollBar.Location = new System.Drawing.Point(3, 142);
            this.m_hScrollBar.Margin = new System.Windows.Forms.Padding(3, 3, 8, 0);
            this.m_hScrollBar.Maximum = 100;
            this.m_hScrollBar.Minimum = 0;
            this.m_hScrollBar.MinimumThumbWidth = 1;
            this.m_hScrollBar.Name = "m_hScrollBar";
            this.m_hScrollBar.Size = new System.Drawing.Size(139, 8);
            this.m_hScrollBar.SmallChange = 1;
            this.m_hScrollBar.TabIndex = 2;
            this.m_hScrollBar.TabStop = false;
            this.m_hScrollBar.ThumbMovedColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(160)))), ((int)(((byte)(172)))));
            this.m_hScrollBar.ThumbNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
            this.m_hScrollBar.TrackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(73)))), ((int)(((byte)(90)))));
            this.m_hScrollBar.Value = 0;
            // 
            // m_vScrollBar
            // 
            this.m_vScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_vScrollBar.ArrowHoverColro = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(171)))), ((int)(((byte)(183)))));
            this.m_vScrollBar.ArrowNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
            this.m_vScrollBar.ArrowPressedColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(226)))));
            this.m_vScrollBar.LargeChange = 10;
            this.m_vScrollBar.Location = new System.Drawing.Point(142, 3);
            this.m_vScrollBar.Margin = new System.Windows.Forms.Padding(3, 3, 0, 8);
            this.m_vScrollBar.Maximum = 100;
            this.m_vScrollBar.Minimum = 0;
            this.m_vScrollBar.MinimumThumbHeight = 1;
            this.m_vScrollBar.Name = "m_vScrollBar";
            this.m_vScrollBar.Size = new System.Drawing.Size(8, 139);
            this.m_vScrollBar.SmallChange = 1;
            this.m_vScrollBar.TabIndex = 1;
            this.m_vScrollBar.TabStop = false;
            this.m_vScrollBar.ThumbMovedColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(160)))), ((int)(((byte)(172)))));
            this.m_vScrollBar.ThumbNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
            this.m_vScrollBar.TrackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(73)))), ((int)(((byte)(90)))));
            this.m_vScrollBar.Value = 0;
            // 
            // m_pnlOuter
            // 
            this.m_pnlOuter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_pnlOuter.Location = new System.Drawing.Point(3, 3);
            this.m_pnlOuter.Name = "m_pnlOuter";
            this.m_pnlOuter.Size = new System.Drawing.Size(133, 133);
            this.m_pnlOuter.TabIndex = 3;
            // 
            // RenamingRulePresetManagementPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.m_pnlOuter);
            this.Controls.Add(this.m_hScrollBar);
            this.Controls.Add(this.m_vScrollBar);
            this.DoubleBuffered = true;
            this.Name = "RenamingRulePresetManagementPanel";
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        private AltoVScrollBar m_vScrollBar;
        private AltoHScrollBar m_hScrollBar;
        private SelectableDoubleBufferedPanel m_pnlOuter;
        #endregion
    }

    /// <summary>
    /// A panel that can take input focus and that focuses itself on a left click, after the normal
    /// mouse-down handling has run.
    /// </summary>
    public class SelectableDoubleBufferedPanel : Panel
    {
        public SelectableDoubleBufferedPanel()
            : base()
        {
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.Selectable, true);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                this.Focus();
            }
        }
    }
}
