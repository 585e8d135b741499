/*
 * Lets the user pick an FMOD Studio project file, shows the project's languages and banks as
 * checkbox lists, and collects the chosen languages, reference language and banks into an
 * FMODStudioProject. A path set through the text box, from the file browser or from the form's
 * Tag, rebuilds both lists from a new project, checks every language and leaves every bank
 * unchecked. Checkbox handlers keep m_selectedLanguageList, m_selectedBankList and the
 * reference-language combo box in step. The OK button is enabled only while a reference language
 * is selected and at least one bank is checked. Callers read the result through GetSourceProject,
 * and the OK click adds the banks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Alto.Controls;
using Alto.Data;

namespace Alto
{
    public class FMODStudioProjectSettingForm : AltoFormBase, INewProjectSettingsForm
    {
        #region Data
        /// <summary>
        /// Replaced by a new project each time the path text changes; it stays null until a path
        /// has been set.
        /// </summary>
        private FMODStudioProject m_sourceProject;
        /// <summary>
        /// Shared with the project by reference in GetSourceProject, so later checkbox changes
        /// still show through in the returned project.
        /// </summary>
        private List<string> m_selectedLanguageList = new List<string>();
        /// <summary>
        /// Handed to the project only in m_btnOk_Click, as DialogueBanks.
        /// </summary>
        private List<string> m_selectedBankList = new List<string>();
        #endregion

        #region GUI Elements
        private Panel m_pnlLanguageCheckBoxList;    // each CheckBox adds/removes its own name
        private Panel m_pnlBanksCheckBoxList;       // From an internal list
        #endregion

        #region Controls
        /// <summary>
        /// Only disposed in Dispose; none of the shown controls are added to it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private AltoButton m_btnOk;
        private AltoButton m_btnCancel;
        private AltoTextBox m_txtProjectPath;
        private AltoBorderingButton m_btnShowProjectFileBrowser;
        private AltoPanel m_pnlLanguageSetting;
        private AltoComboBox m_cbRefLanguage;
        private AltoLabel m_labelProjectPath;
        private AltoLabel m_labelLanguageSetting;
        private AltoLabel m_labelRefLanguage;
        private AltoPanel m_pnlSelectBanks;
        private AltoLabel m_labelBanks;
        #endregion

        #region Properties

        /// <summary>
        /// The chosen project file path, read straight from the read-only text box.
        /// </summary>
        public string SpecificPath
        {
            get
            {
                return m_txtProjectPath.Text;
            }
        }

        #endregion

        public FMODStudioProjectSettingForm()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            m_txtProjectPath.BackColor = BackColor;     // Because we can't have it be read-only but visible

            // Stays disabled until the first language is checked in acb_LanguageCheckedChanged.
            m_cbRefLanguage.Enabled = false;
            
            // A placeholder size only; the rebuild in m_txtProjectPath_InnerTextBoxTextChanged
            // turns on AutoSize so the list grows to fit its rows.
            m_pnlLanguageCheckBoxList = new Panel();
            m_pnlLanguageCheckBoxList.Size = new System.Drawing.Size(10, 10);
            m_pnlLanguageSetting.AddContent(m_pnlLanguageCheckBoxList);
            // The designer creates both outer panels disabled, and they are enabled here.
            m_pnlLanguageSetting.Enabled = true;

            m_pnlBanksCheckBoxList = new Panel();
            m_pnlBanksCheckBoxList.Size = new System.Drawing.Size(10, 10);
            m_pnlSelectBanks.AddContent(m_pnlBanksCheckBoxList);
            m_pnlSelectBanks.Enabled = true;

            this.IconImage = Alto.Properties.Resources.FmodSelected;

            m_labelLanguageSetting.ForeColor = System.Drawing.Color.Gray;
            m_labelRefLanguage.ForeColor = System.Drawing.Color.Gray;
            m_labelBanks.ForeColor = System.Drawing.Color.Gray;

            // Re-evaluated by m_cbRefLanguage_SelectedIndexChanged whenever the combo's index is
            // set.
            m_btnOk.Enabled = false;
            m_cbRefLanguage.IndexChanged += m_cbRefLanguage_SelectedIndexChanged;

            m_txtProjectPath.ReadOnly = true;
            m_txtProjectPath.TabStop = false;   // to disable IME when the path text box is focused

            // Escape now acts like the Cancel button.
            this.CancelButton = m_btnCancel;

            m_btnOk.Click += m_btnOk_Click;
            
            // Hooked before SetProjectPathFromDragDrop runs, so that a path taken from Tag reaches
            // the rebuild handler.
            m_txtProjectPath.InnerTextBoxTextChanged += m_txtProjectPath_InnerTextBoxTextChanged;
            SetProjectPathFromDragDrop();


            // Called last, so handlers of the Load event see the form fully wired.
            base.OnLoad(e);
        }

        /// <summary>
        /// Copies the checked languages and the combo's selected text into the project built for
        /// the current path; banks are added separately in m_btnOk_Click.
        /// </summary>
        public SourceProject GetSourceProject()
        {
            m_sourceProject.Languages = m_selectedLanguageList;
            m_sourceProject.ReferenceLanguage = m_cbRefLanguage.SelectedText;
            
            return m_sourceProject;
            
        }

        /// <summary>
        /// Accepts the Tag's string only when it names an existing file; unlike the file browser,
        /// it does not call FMODStudioProject.IsValidProject.
        /// </summary>
        public void SetProjectPathFromDragDrop()
        {
            if (this.Tag != null && !String.IsNullOrEmpty(this.Tag.ToString()) && 
                System.IO.File.Exists(this.Tag.ToString()))
            {
                m_txtProjectPath.Text = this.Tag.ToString();
            }
        }

        /// <summary>
        /// The designer gives this button DialogResult.OK, so the form closes with OK once this
        /// handler has stored the bank list.
        /// </summary>
        private void m_btnOk_Click(object sender, EventArgs e)
        {
            m_sourceProject.DialogueBanks = m_selectedBankList;
        }

        /// <summary>
        /// A file that fails IsValidProject is reported and dropped, so the previous path and lists
        /// stay as they were.
        /// </summary>
        private void m_btnShowProjectFileBrowser_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = FMODStudioProject.GetFilter();
                ofd.Multiselect = false;
                ofd.InitialDirectory = Globals.Settings.FMODProjectsPath;

                if (ofd.ShowDialog(this) == DialogResult.OK)
                {
                    if (!FMODStudioProject.IsValidProject(ofd.FileName))
                    {
                        AltoMessageBox.Show(System.IO.Path.GetFileName(ofd.FileName) + " is not recognized as a valid FMOD Studio project.",
                            AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                        return;
                    }

                    m_txtProjectPath.Text = ofd.FileName;           // Will trigger unveiling the languages and banks
                }

            }
        }

        /// <summary>
        /// Enables OK only when all three hold: a selection exists, the combo has an entry, and at
        /// least one bank is checked. Languages need no separate check, because the combo holds
        /// exactly the checked languages.
        /// </summary>
        private void m_cbRefLanguage_SelectedIndexChanged(int newSelectedIndex)
        {
            if (newSelectedIndex != AltoComboBox.NON_SELECTED_INDEX &&
                m_cbRefLanguage.Items.Count >= 1 && m_selectedBankList.Count >= 1)
            {
                m_btnOk.Enabled = true;
            }
            else
            {
                m_btnOk.Enabled = false;
            }                
        }

        /// <summary>
        /// Forwards hover and click events from a label to the first AltoCheckBox among its
        /// siblings, so a label acts as part of its checkbox row.
        /// </summary>
        private void lbl_MouseLeave(object sender, EventArgs e)
        {
            Label l = sender as Label;
            if (l != null)
            {
                foreach (Control c in l.Parent.Controls)
                {
                    AltoCheckBox acb = c as AltoCheckBox;
                    if (acb != null)
                    {
                        acb.RaiseOnMouseLeave();
                        return;
                    }
                }
            }
        }

        private void lbl_MouseEnter(object sender, EventArgs e)
        {
            Label l = sender as Label;
            if (l != null)
            {
                foreach (Control c in l.Parent.Controls)
                {
                    AltoCheckBox acb = c as AltoCheckBox;
                    if (acb != null)
                    {
                        acb.RaiseOnMouseEnter();
                        return;
                    }
                }
            }
        }

        private void lbl_MouseClick(object sender, MouseEventArgs e)
        {
            Label l = sender as Label;
            if (l != null)
            {
                foreach (Control c in l.Parent.Controls)
                {
                    AltoCheckBox acb = c as AltoCheckBox;
                    if (acb != null)
                    {
                        acb.Checked = !acb.Checked;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors one language checkbox into the combo box, the selected-language list and the row
        /// colour.
        /// </summary>
        private void acb_LanguageCheckedChanged(object sender, EventArgs e)
        {
            AltoCheckBox acb = sender as AltoCheckBox;
            if (acb != null)
            {
                if (acb.Checked) // Checked
                {
                    m_cbRefLanguage.Items.AddForAltoComboBox(acb.Text, m_cbRefLanguage);

                    m_selectedLanguageList.Add(acb.Text);
                    acb.Parent.ForeColor = System.Drawing.Color.White;


                    // The first checked language becomes the default reference language.
                    if (!m_cbRefLanguage.Enabled && m_cbRefLanguage.Items.Count >= 1)    // Turn on combobox once we have entries
                    {
                        m_cbRefLanguage.SelectedIndex = 0;
                        m_cbRefLanguage.Enabled = true;
                    }
                }
                else // Unchecked
                {
                    // Saved before removal because removing an item shifts the indices of the
                    // items after it.
                    String previousSelection = m_cbRefLanguage.SelectedText;
                    m_cbRefLanguage.Items.RemoveForAltoComboBox(acb.Text, m_cbRefLanguage);
                    // Handle any degenerate cases on the output of "RemoveForAltoComboBox"
                    if (m_cbRefLanguage.Items.Count >= 1)
                    {
                        if (previousSelection == acb.Text)
                        {
                            m_cbRefLanguage.SelectedIndex = AltoComboBox.NON_SELECTED_INDEX;
                        }
                        else if (previousSelection != String.Empty)
                        {
                            // Finds the earlier choice again at its new index. For example, with
                            // [en, fr, de] and de selected at index 2, unchecking en leaves [fr,
                            // de], and IndexOf gives 1.
                            m_cbRefLanguage.SelectedIndex = m_cbRefLanguage.Items.IndexOf(previousSelection);
                        }
                    }
                    else if (m_cbRefLanguage.Items.Count == 0)
                    {
                        m_cbRefLanguage.SelectedIndex = AltoComboBox.NON_SELECTED_INDEX;
                        m_cbRefLanguage.Enabled = false;
                    }

                    m_selectedLanguageList.Remove(acb.Text);
                    acb.Parent.ForeColor = System.Drawing.Color.Gray;
                }

            }
        }

        /// <summary>
        /// Tracks checked bank names and greys or whitens the row, then re-evaluates OK.
        /// </summary>
        private void acb_BanksCheckedChanged(object sender, EventArgs e)
        {
            AltoCheckBox acb = sender as AltoCheckBox;
            if (acb != null)
            {
                if (acb.Checked)
                {
                    acb.Parent.ForeColor = System.Drawing.Color.White;

                    m_selectedBankList.Add(acb.Text);
                }
                else
                {
                    acb.Parent.ForeColor = System.Drawing.Color.Gray;

                    m_selectedBankList.Remove(acb.Text);

                }
            }

            // Check if the Reference language can be enabled
            m_cbRefLanguage.SelectedIndex = m_cbRefLanguage.SelectedIndex;
        }

        /// <summary>
        /// Rebuilds both checkbox lists from a project created for the new path, then resets every
        /// selection. Each list is taken out of its AltoPanel before it is cleared and filled, and
        /// added back afterwards.
        /// </summary>
        private void m_txtProjectPath_InnerTextBoxTextChanged(object sender, EventArgs e)
        {
            // Add language list from the new path
            m_sourceProject = new FMODStudioProject(m_txtProjectPath.Text);

            // Owner control - Panel 
            m_pnlLanguageSetting.RemoveContent(m_pnlLanguageCheckBoxList);      // Remove from m_pnlLanguageSetting

            // AltoCheckBox's Owner Panel
            m_pnlLanguageCheckBoxList.Controls.Clear();

            m_pnlLanguageCheckBoxList.AutoSize = true;
            m_pnlLanguageCheckBoxList.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            int i = 0;
            foreach (String lang in m_sourceProject.AvailableLanguages)
            {
                Panel p = new Panel();
                p.Name = "languageLine";
                p.AutoSize = true;
                p.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                p.ForeColor = System.Drawing.Color.Gray;

                AltoCheckBox acb = new AltoCheckBox();
                acb.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
                acb.Font = new System.Drawing.Font("Calibri", 9F);
                // Each row panel keeps the default location at the origin and auto-sizes to reach
                // its checkbox, so the stepping comes only from this offset. The third entry (i =
                // 2) sits at y = 3 + 44 = 47; rows are 23 high, so neighbours overlap by one
                // pixel.
                acb.Location = new System.Drawing.Point(3, 3 + 22 * i);      // (x, y) where y steps down one line per entry
                acb.Size = new System.Drawing.Size(180, 23);                 // (width, height of entryComboBox (consistent height))
                acb.Text = lang;
                acb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

                acb.CheckedChanged += acb_LanguageCheckedChanged;

                p.Controls.Add(acb);
                // The old checkboxes were removed with Controls.Clear, so their names still sit in
                // the selection lists until those are cleared below.
                m_pnlLanguageCheckBoxList.Controls.Add(p);
                ++i;
            }

            m_pnlLanguageSetting.AddContent(m_pnlLanguageCheckBoxList);     // Add back to m_pnlLanguageSetting


            // Owner control - Panel 
            m_pnlSelectBanks.RemoveContent(m_pnlBanksCheckBoxList);

            // AltoCheckBox's Owner Panel
            m_pnlBanksCheckBoxList.Controls.Clear();

            m_pnlBanksCheckBoxList.AutoSize = true;
            m_pnlBanksCheckBoxList.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            i = 0;
            foreach (String bank in m_sourceProject.AllBanks)
            {
                Panel p = new Panel();
                p.Name = "bankLine";
                p.AutoSize = true;
                p.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                p.ForeColor = System.Drawing.Color.Gray;

                AltoCheckBox acb = new AltoCheckBox();
                acb.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
                acb.Font = new System.Drawing.Font("Calibri", 9F);
                acb.Location = new System.Drawing.Point(3, 3 + 22 * i);      // (x, y) where y steps down one line per entry
                acb.Size = new System.Drawing.Size(180, 23);                 // (width, height of entryComboBox (consistent height))
                acb.Text = bank;
                acb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

                acb.CheckedChanged += acb_BanksCheckedChanged;

                p.Controls.Add(acb);
                m_pnlBanksCheckBoxList.Controls.Add(p);
                ++i;
            }

            m_pnlSelectBanks.AddContent(m_pnlBanksCheckBoxList);

            m_labelLanguageSetting.ForeColor = System.Drawing.Color.White;

                    
            m_labelRefLanguage.ForeColor = System.Drawing.Color.White;
            m_labelBanks.ForeColor = System.Drawing.Color.White;

            // This will trigger IndexChanged event to disable OK button properly

                    m_selectedLanguageList.Clear();
                    // Cleared before the boxes are checked, because checking them adds the names
                    // back through acb_LanguageCheckedChanged; clearing afterwards would wipe
                    // them.
                    m_selectedBankList.Clear();

                    m_cbRefLanguage.Items.ClearForAltoComboBox(m_cbRefLanguage);
                    m_cbRefLanguage.Enabled = false;
                    // With the combo empty and unselected, OK is disabled until a bank is checked.
                    // The new bank boxes all start unchecked.
                    m_cbRefLanguage.SelectedIndex = AltoComboBox.NON_SELECTED_INDEX;

                    foreach (Control c in m_pnlLanguageCheckBoxList.Controls)
                    {
                        Panel p = c as Panel;
                        if (p != null && p.Name == "languageLine")
                        {
                            foreach (Control cc in p.Controls)
                            {
                                AltoCheckBox acb = cc as AltoCheckBox;
                                if (acb != null)
                                {
                                    // This raises acb_LanguageCheckedChanged
                                    acb.Checked = true;                // Select all boxes from default state
                                }
                            }
                        }
                    }
            // Repaints the whole form at once after both lists have been replaced and the labels
            // recoloured.
            this.Refresh();
        }

        /// <summary>
        /// Disposes the designer container before the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the dialog and loads the button images from resources. Several values set here
        /// are later replaced in OnLoad: the path box's background colour, and the disabled state
        /// of both list panels.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FMODStudioProjectSettingForm));
            m_btnOk = new Alto.Controls.AltoButton();
            m_btnCancel = new Alto.Controls.AltoButton();
            m_txtProjectPath = new Alto.Controls.AltoTextBox();
            m_btnShowProjectFileBrowser = new Alto.Controls.AltoBorderingButton();
            m_pnlLanguageSetting = new Alto.Controls.AltoPanel();
            m_cbRefLanguage = new Alto.Controls.AltoComboBox();
            m_labelProjectPath = new Alto.Controls.AltoLabel();
            m_labelLanguageSetting = new Alto.Controls.AltoLabel();
            m_labelRefLanguage = new Alto.Controls.AltoLabel();
            m_pnlSelectBanks = new Alto.Controls.AltoPanel();
            m_labelBanks = new Alto.Controls.AltoLabel();
            SuspendLayout();

            //
            // m_btnOk
            //
            m_btnOk.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
            m_btnOk.DialogResult = DialogResult.OK;
            m_btnOk.FocusedRectangleColor = System.Drawing.Color.White;
            m_btnOk.FocusedRectanglePadding = new Padding(0, 0, 1, 1);
            m_btnOk.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_btnOk.ForeDisabledImage = (System.Drawing.Image)resources.GetObject("m_btnOk.ForeDisabledImage");
            m_btnOk.ForeHotImage = (System.Drawing.Image)resources.GetObject("m_btnOk.ForeHotImage");
            m_btnOk.ForeNormalImage = (System.Drawing.Image)resources.GetObject("m_btnOk.ForeNormalImage");
            m_btnOk.ForePressedImage = (System.Drawing.Image)resources.GetObject("m_btnOk.ForePressedImage");
            m_btnOk.Image = (System.Drawing.Image)resources.GetObject("m_btnOk.Image");
            m_btnOk.Kind = Alto.Controls.AltoButton.ButtonKind.OK;
            m_btnOk.Location = new System.Drawing.Point(572, 309);
            m_btnOk.Margin = new Padding(3, 10, 3, 0);
            m_btnOk.MaximumSize = new System.Drawing.Size(73, 22);
            m_btnOk.MinimumSize = new System.Drawing.Size(73, 22);
            m_btnOk.Name = "m_btnOk";
            m_btnOk.Size = new System.Drawing.Size(73, 22);
            m_btnOk.TabIndex = 10;
            m_btnOk.Text = "OK";
            m_btnOk.UseVisualStyleBackColor = true;

            //
            // m_btnCancel
            // 
            m_btnCancel.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
            m_btnCancel.DialogResult = DialogResult.Cancel;
            m_btnCancel.FocusedRectangleColor = System.Drawing.Color.White;
            m_btnCancel.FocusedRectanglePadding = new Padding(0, 0, 1, 1);
            m_btnCancel.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_btnCancel.ForeDisabledImage = (System.Drawing.Image)resources.GetObject("m_btnCancel.ForeDisabledImage");
            m_btnCancel.ForeHotImage = (System.Drawing.Image)resources.GetObject("m_btnCancel.ForeHotImage");
            m_btnCancel.ForeNormalImage = (System.Drawing.Image)resources.GetObject("m_btnCancel.ForeNormalImage");
            m_btnCancel.ForePressedImage = (System.Drawing.Image)resources.GetObject("m_btnCancel.ForePressedImage");
            m_btnCancel.Image = (System.Drawing.Image)resources.GetObject("m_btnCancel.Image");
            m_btnCancel.Kind = Alto.Controls.AltoButton.ButtonKind.Cancel;
            m_btnCancel.Location = new System.Drawing.Point(651, 309);
            m_btnCancel.Margin = new Padding(3, 3, 0, 0);
            m_btnCancel.MaximumSize = new System.Drawing.Size(73, 22);
            m_btnCancel.MinimumSize = new System.Drawing.Size(73, 22);
            m_btnCancel.Name = "m_btnCancel";
            m_btnCancel.Size = new System.Drawing.Size(73, 22);
            m_btnCancel.TabIndex = 11;
            m_btnCancel.Text = "Cancel";
            m_btnCancel.UseVisualStyleBackColor = true;

            //
            // m_txtProjectPath
            //
            m_txtProjectPath.AcceptsReturn = false;
            m_txtProjectPath.AccetpsTab = false;
            m_txtProjectPath.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            m_txtProjectPath.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            m_txtProjectPath.BorderColor1 = System.Drawing.Color.FromArgb(76, 87, 101);
            m_txtProjectPath.BorderColor2 = System.Drawing.Color.FromArgb(41, 55, 72);
            m_txtProjectPath.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_txtProjectPath.ForeColor = System.Drawing.Color.White;
            m_txtProjectPath.HideSelection = true;
            m_txtProjectPath.Location = new System.Drawing.Point(260, 20);
            m_txtProjectPath.MaxLength = 32767;
            m_txtProjectPath.Modified = false;
            m_txtProjectPath.Multiline = false;
            m_txtProjectPath.Name = "m_txtProjectPath";
            m_txtProjectPath.PasswordChar = '\0';
            m_txtProjectPath.ReadOnly = true;
            m_txtProjectPath.ScrollBars = ScrollBars.None;
            m_txtProjectPath.SelectedText = "";
            m_txtProjectPath.SelectionLength = 0;
            m_txtProjectPath.SelectionStart = 0;
            m_txtProjectPath.Size = new System.Drawing.Size(439, 19);
            m_txtProjectPath.TabIndex = 2;
            m_txtProjectPath.TabStop = false;           // Fixes Japanese input conditions
            m_txtProjectPath.TextAlign = HorizontalAlignment.Left;
            m_txtProjectPath.WordWrap = true;

            //
            // m_btnShowProjectFileBrowser
            //
            m_btnShowProjectFileBrowser.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
            m_btnShowProjectFileBrowser.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.Path;
            m_btnShowProjectFileBrowser.Location = new System.Drawing.Point(705, 20);
            m_btnShowProjectFileBrowser.Margin = new Padding(3, 0, 0, 3);
            m_btnShowProjectFileBrowser.Name = "m_btnShowProjectFileBrowser";
            m_btnShowProjectFileBrowser.Size = new System.Drawing.Size(19, 19);
            m_btnShowProjectFileBrowser.TabIndex = 3;
            m_btnShowProjectFileBrowser.Text = "...";
            m_btnShowProjectFileBrowser.UseVisualStyleBackColor = true;
            m_btnShowProjectFileBrowser.Click += new System.EventHandler(m_btnShowProjectFileBrowser_Click);

            //
            // m_pnlLanguageSetting
            //
            m_pnlLanguageSetting.Enabled = false;
            m_pnlLanguageSetting.Location = new System.Drawing.Point(186, 76);
            m_pnlLanguageSetting.Margin = new Padding(0, 2, 5, 15);
            m_pnlLanguageSetting.Name = "m_pnlLanguageSetting";
            m_pnlLanguageSetting.Size = new System.Drawing.Size(262, 179);
            m_pnlLanguageSetting.TabIndex = 5;
            m_pnlLanguageSetting.WhenDisabledScrollBarVisibleMode = AltoPanel.DisabledScrollBarVisibleMode.VerticalOnly;
            //
            // m_cbRefLanguage
            // 
            m_cbRefLanguage.BorderColor = System.Drawing.Color.FromArgb(76, 87, 101);
            m_cbRefLanguage.DropDownHeight = 100;
            m_cbRefLanguage.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_cbRefLanguage.ForeColor = System.Drawing.Color.White;
            m_cbRefLanguage.Location = new System.Drawing.Point(306, 273);
            m_cbRefLanguage.Name = "m_cbRefLanguage";
            m_cbRefLanguage.SelectedIndex = -1;
            m_cbRefLanguage.Size = new System.Drawing.Size(120, 21);
            m_cbRefLanguage.TabIndex = 7;
            m_cbRefLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            m_cbRefLanguage.TextBackColor = System.Drawing.Color.FromArgb(30, 44, 61);
            //
            // m_labelProjectPath
            // 
            m_labelProjectPath.Ellipsis = AltoLabel.EllipsisMode.None;
            m_labelProjectPath.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_labelProjectPath.ForeColor = System.Drawing.Color.White;
            m_labelProjectPath.Location = new System.Drawing.Point(183, 20);
            m_labelProjectPath.Name = "m_labelProjectPath";
            m_labelProjectPath.Size = new System.Drawing.Size(71, 19);
            m_labelProjectPath.TabIndex = 1;
            m_labelProjectPath.Text = "Project Path";
            m_labelProjectPath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // m_labelLanguageSetting
            // 
            m_labelLanguageSetting.Ellipsis = AltoLabel.EllipsisMode.None;
            m_labelLanguageSetting.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_labelLanguageSetting.ForeColor = System.Drawing.Color.White;
            m_labelLanguageSetting.Location = new System.Drawing.Point(183, 54);
            m_labelLanguageSetting.Name = "m_labelLanguageSetting";
            m_labelLanguageSetting.Size = new System.Drawing.Size(185, 20);
            m_labelLanguageSetting.TabIndex = 4;
            m_labelLanguageSetting.Text = "Available Languages (Locales)";
            m_labelLanguageSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // m_labelRefLanguage
            // 
            m_labelRefLanguage.Ellipsis = AltoLabel.EllipsisMode.None;
            m_labelRefLanguage.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_labelRefLanguage.ForeColor = System.Drawing.Color.White;
            m_labelRefLanguage.Location = new System.Drawing.Point(183, 273);
            m_labelRefLanguage.Margin = new Padding(3);
            m_labelRefLanguage.Name = "m_labelRefLanguage";
            m_labelRefLanguage.Size = new System.Drawing.Size(117, 21);
            m_labelRefLanguage.TabIndex = 6;
            m_labelRefLanguage.Text = "Reference Language";
            m_labelRefLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // m_pnlSelectBanks
            //
            m_pnlSelectBanks.Enabled = false;
            m_pnlSelectBanks.Location = new System.Drawing.Point(458, 76);
            m_pnlSelectBanks.Margin = new Padding(5, 2, 3, 15);
            m_pnlSelectBanks.Name = "m_pnlSelectBanks";
            m_pnlSelectBanks.Size = new System.Drawing.Size(263, 179);
            m_pnlSelectBanks.TabIndex = 12;
            m_pnlSelectBanks.WhenDisabledScrollBarVisibleMode = (AltoPanel.DisabledScrollBarVisibleMode.VerticalOnly);
            //
            // m_labelBanks
            // 
            m_labelBanks.Ellipsis = AltoLabel.EllipsisMode.None;
            m_labelBanks.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_labelBanks.ForeColor = System.Drawing.Color.White;
            m_labelBanks.Location = new System.Drawing.Point(456, 54);
            m_labelBanks.Name = "m_labelBanks";
            m_labelBanks.Size = new System.Drawing.Size(201, 20);
            m_labelBanks.TabIndex = 13;
            m_labelBanks.Text = "Banks with an Audio Table";
            m_labelBanks.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // FMODStudioProjectSettingForm
            //
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(744, 351);
            Controls.Add(m_labelBanks);
            Controls.Add(m_pnlSelectBanks);
            Controls.Add(m_labelRefLanguage);
            Controls.Add(m_labelLanguageSetting);
            Controls.Add(m_labelProjectPath);
            Controls.Add(m_cbRefLanguage);
            Controls.Add(m_pnlLanguageSetting);
            Controls.Add(m_btnShowProjectFileBrowser);
            Controls.Add(m_txtProjectPath);
            Controls.Add(m_btnCancel);
            Controls.Add(m_btnOk);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.None;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "FMODStudioProjectSettingForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "FMODStudioProjectSettingForm";
            ResumeLayout(false);
        }
    }
}
