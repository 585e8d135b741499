/*
 * Dialog that lets the user pick a Wwise project file and lists the project's available languages
 * as check boxes. It then returns a WwiseProject carrying the checked languages and a reference
 * language. The path comes from the browse button or, at load, from Tag. Each path change rebuilds
 * the check boxes, clears earlier selections and checks every box. Each check runs
 * acb_CheckedChanged, which fills the language list and the reference combo. OK is enabled only
 * while the combo has a selection. GetSourceProject needs a path to have been set first, because
 * m_sourceProject is only created in the path text-changed handler.
 */
using Alto.Controls;
using Alto.Data;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Alto.Properties;
using System.IO;

namespace Alto
{
    public partial class WwiseProjectSettingForm : AltoFormBase, INewProjectSettingsForm
    {
        /// <summary>
        /// Holds the chosen project path, or is empty until one is set.
        /// </summary>
        public string SpecificPath
        {
            get { return m_txtProjectPath.Text; }
        }

        /// <summary>
        /// Stays null until the path text first changes.
        /// </summary>
        private WwiseProject m_sourceProject;
        /// <summary>
        /// Holds the checked language names in the order they were checked.
        /// </summary>
        private List<string> m_selectedLanguageList = new List<string>();
        /// <summary>
        /// Holds the check boxes. It is reused for every project and is detached from and re-added
        /// to m_pnlLanguageSetting on each rebuild.
        /// </summary>
        private Panel m_panel;

        public WwiseProjectSettingForm()
        {
            this.InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            this.m_txtProjectPath.BackColor = this.BackColor;
            this.m_cbRefLanguage.Enabled = false;

            // Gives the language panel an empty 10x10 placeholder before any project is loaded.
            this.m_panel = new Panel();
            this.m_panel.Size = new Size(10, 10);
            this.m_pnlLanguageSetting.AddContent(this.m_panel);
            this.m_pnlLanguageSetting.Enabled = true;

            this.IconImage = Resources.WwiseSelected;

            this.m_labelLanguageSetting.ForeColor = Color.Gray;
            this.m_labelRefLanguage.ForeColor = Color.Gray;

            this.m_btnProjectPath.Click += this.m_btnProjectPath_Click;
            // Stays disabled until a reference language is selected.
            this.m_btnOk.Enabled = false;

            this.m_cbRefLanguage.IndexChanged += this.m_cbRefLanguage_SelectedIndexChanged;

            this.CancelButton = this.m_btnCancel;

            this.m_txtProjectPath.InnerTextBoxTextChanged += this.m_txtProjectPath_InnerTextBoxTextChanged;

            // Runs after the text-changed handler is subscribed, so a path taken from Tag still
            // builds the language list.
            this.SetProjectPathFromDragDrop();

            base.OnLoad(e);
        }


        public SourceProject GetSourceProject()
        {
            // Takes the selections as they stand at call time. SelectedText is empty if no
            // reference language is chosen.
            this.m_sourceProject.Languages = this.m_selectedLanguageList;
            this.m_sourceProject.ReferenceLanguage = this.m_cbRefLanguage.SelectedText;
            return this.m_sourceProject;
        }


        public void SetProjectPathFromDragDrop()
        {
            // Tag carries a path from a drag-drop and is used only when it names an existing file.
            if (this.Tag !=null && !string.IsNullOrEmpty(this.Tag.ToString()) && File.Exists(this.Tag.ToString()))
            {
                this.m_txtProjectPath.Text = this.Tag.ToString();
            }
        }

        private void m_cbRefLanguage_SelectedIndexChanged(int newSelectedIndex)
        {
            // Enables OK only for a real selection in a non-empty combo.
            if (newSelectedIndex != AltoComboBox.NON_SELECTED_INDEX && this.m_cbRefLanguage.Items.Count >= 1)
            {
                this.m_btnOk.Enabled = true;
            }
            else
            {
                this.m_btnOk.Enabled = false;
            }
        }


        private void m_btnProjectPath_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = WwiseProject.GetFilter();
                dlg.Multiselect = false;
                dlg.InitialDirectory = Globals.Settings.WwiseProjectsPath;

                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // An invalid file shows an error and leaves the previous path and languages
                    // untouched.
                    if ( !WwiseProject.IsValidProject(dlg.FileName) )
                    {
                        AltoMessageBox.Show(Path.GetFileName(dlg.FileName) + " is invalid",
                            AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                        return;
                    }

                    // The project and check boxes are rebuilt from this text in
                    // m_txtProjectPath_InnerTextBoxTextChanged.
                    this.m_txtProjectPath.Text = dlg.FileName;
                }
            }
        }

        private void acb_CheckedChanged(object sender, EventArgs e)
        {
            AltoCheckBox acb = sender as AltoCheckBox;

            if (acb != null)
            {
                if (acb.Checked)
                {
                    this.m_cbRefLanguage.Items.AddForAltoComboBox(acb.Text, this.m_cbRefLanguage);
                    this.m_selectedLanguageList.Add(acb.Text);

                    acb.ForeColor = Color.White;

                    // A disabled combo means this is the first language after the list was empty,
                    // so it becomes the default reference.
                    if (!this.m_cbRefLanguage.Enabled && this.m_cbRefLanguage.Items.Count >= 1)
                    {
                        this.m_cbRefLanguage.SelectedIndex = 0;
                        this.m_cbRefLanguage.Enabled = true;
                    }
                }
                else
                {
                    // Captures the selected name before removal, because removing an item can
                    // shift indices. For example, with [en, fr, de] and "de" selected at 2,
                    // unchecking "fr" leaves [en, de], and IndexOf restores the selection at 1.
                    string SelectedText = this.m_cbRefLanguage.SelectedText;
                    this.m_cbRefLanguage.Items.RemoveForAltoComboBox(acb.Text, this.m_cbRefLanguage);

                    if (this.m_cbRefLanguage.Items.Count >= 1)
                    {
                        if (SelectedText == acb.Text)
                        {
                            // The removed language was the reference, so the selection is cleared
                            // and OK turns off.
                            this.m_cbRefLanguage.SelectedIndex = AltoComboBox.NON_SELECTED_INDEX;
                        }
                        else if (SelectedText != string.Empty)
                        {
                            this.m_cbRefLanguage.SelectedIndex = this.m_cbRefLanguage.Items.IndexOf(SelectedText);
                        }
                    }
                    else if (this.m_cbRefLanguage.Items.Count == 0)
                    {
                        // No languages remain, so the combo is cleared and locked until one is
                        // checked again.
                        this.m_cbRefLanguage.SelectedIndex = AltoComboBox.NON_SELECTED_INDEX;
                        this.m_cbRefLanguage.Enabled = false;
                    }

                    this.m_selectedLanguageList.Remove(acb.Text);
                    acb.ForeColor = Color.Gray;
                }
            }
        }

        private void m_txtProjectPath_InnerTextBoxTextChanged(object sender, EventArgs e)
        {
            // Every text change creates a fresh project from the path, discarding the earlier one.
            this.m_sourceProject = new WwiseProject(this.m_txtProjectPath.Text);

            // The panel is detached while its check boxes are replaced and re-added after.
            this.m_pnlLanguageSetting.RemoveContent(this.m_panel);

            this.m_panel.Controls.Clear();
            this.m_panel.AutoSize = true;
            this.m_panel.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            int i = 0;

            foreach (string lang in this.m_sourceProject.AvailableLanguages)
            {
                AltoCheckBox checkBox = new AltoCheckBox();
                checkBox.CheckAlign = ContentAlignment.MiddleLeft;
                checkBox.Font = new System.Drawing.Font("Calibri", 9F);
                checkBox.ForeColor = Color.Gray;
                // Rows start at y=3 and are spaced 22 px apart, so the third language (i=2) sits
                // at y=47.
                checkBox.Location = new System.Drawing.Point(3, 3 + 22 * (i));
                checkBox.Size = new System.Drawing.Size(180, 23);
                checkBox.Text = lang;
                checkBox.TextAlign = ContentAlignment.MiddleLeft;
                checkBox.CheckedChanged += this.acb_CheckedChanged;
                this.m_panel.Controls.Add(checkBox);
                i++;
            }

            this.m_pnlLanguageSetting.AddContent(this.m_panel);

            this.m_labelLanguageSetting.ForeColor = Color.White;
            this.m_labelRefLanguage.ForeColor = Color.White;

            // Resets all selection state, so the list and combo are refilled only by the check
            // events fired below.
            this.m_selectedLanguageList.Clear();
            this.m_cbRefLanguage.Items.ClearForAltoComboBox(this.m_cbRefLanguage);
            this.m_cbRefLanguage.Enabled = false;
            this.m_cbRefLanguage.SelectedIndex = AltoComboBox.NON_SELECTED_INDEX;

            // Every language starts checked. The first check selects combo index 0 and enables the
            // combo.
            foreach (Control ct in this.m_panel.Controls)
            {
                AltoCheckBox acb = ct as AltoCheckBox;

                if (acb != null )
                {
                    acb.Checked = true;
                }
            }
            this.Refresh();
        }
    }
}
