/*
 * Collects the settings for a new project built from a Fabric XML file: the XML path, which of its
 * languages to include, a reference language and a Unity resources folder. A file chosen in the
 * open dialog or passed in through Tag is loaded into a FabricProject, and only after that
 * succeeds is the path written to the read-only text box. The text-change handler then rebuilds
 * one checkbox per available language and checks them all, and each check fills the
 * selected-language list and the reference combo box. OK is enabled only when a reference language
 * is selected and a resources folder has been picked, and GetSourceProject copies those choices
 * into the loaded project.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Alto.Controls;
using Alto.Properties;
using Alto.Data;

namespace Alto
{
    /// <summary>
    /// Dialog used for new Fabric projects; the caller reads the result through GetSourceProject
    /// after OK.
    /// </summary>
    public class FabricProjectSettingForm : AltoFormBase, INewProjectSettingsForm
    {
        #region Fields

        /// <summary>
        /// Path of fabric.xml selected by the user via DragAndDrop or FileOpendialog.
        /// </summary>
        public string SpecificPath
        {
            // Holds a path only after GetSourceProjectAndSetTextToTextBox has loaded that file
            // without an exception.
            get { return m_txtFabricXMLPath.Text; }
        }

        
        /// <summary>
        /// Stays null until a Fabric XML loads; a failed load leaves the previous project in place.
        /// </summary>
        private FabricProject m_sourceProject;
        /// <summary>
        /// Names of the checked languages, in the order they were checked; kept in step with the
        /// combo box items.
        /// </summary>
        private List<string> m_selectedLangugeList = new List<string>();
        private string m_resourcesFolder = string.Empty;
        private Panel m_panel;
        /// <summary>
        /// Set once a resources folder is picked and cleared when validation rejects it; this is
        /// one of the three conditions for enabling OK.
        /// </summary>
        private bool m_bHasUnityScene = false;

        private IContainer components;
        private AltoLabel m_labelProjectPath;
        private AltoTextBox m_txtFabricXMLPath;
        private AltoBorderingButton m_btnFabricXMLPath;
        private AltoLabel m_labelLanguageSetting;
        private AltoPanel m_pnlLunguageSetting;
        private AltoLabel m_labelRefLanguage;
        private AltoComboBox m_cbRefLanguage;
        private AltoButton m_btnOk;
        private AltoButton m_btnCancel;
        private AltoLabel m_labelUnityResourcesPath;
        private AltoTextBox m_txtResourcesFolder;
        private AltoBorderingButton m_btnUnityScenePath;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public FabricProjectSettingForm()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Method Overrides

        protected override void OnLoad(EventArgs e)
        {
            // Replaces the designer's back colour of both path boxes with the form's own colour.
            m_txtFabricXMLPath.BackColor = this.BackColor;
            m_txtResourcesFolder.BackColor = this.BackColor;
            m_cbRefLanguage.Enabled = false;

            // A small placeholder panel is added so the first text-change handler has a panel to
            // remove before it adds the rebuilt one.
            m_panel = new Panel();
            m_panel.Size = new Size(10, 10);
            m_pnlLunguageSetting.AddContent(m_panel);
            m_pnlLunguageSetting.Enabled = true;
            this.IconImage = Resources.FabricSelected;
            m_labelLanguageSetting.ForeColor = Color.Gray;
            m_labelRefLanguage.ForeColor = Color.Gray;
            m_labelUnityResourcesPath.ForeColor = Color.Gray;
            m_btnFabricXMLPath.Click += new EventHandler(m_btnProjectPath_Click);
            m_btnUnityScenePath.Click += new EventHandler(m_btnUnityScenePath_Click);
            // OK, the reference combo and the folder controls stay disabled until a Fabric XML has
            // been loaded.
            m_btnOk.Enabled = false;
            m_txtResourcesFolder.Enabled = false;
            m_btnUnityScenePath.Enabled = false;
            m_cbRefLanguage.IndexChanged += new IndexChangeEventHandler(m_cbRefLanguage_IndexChanged);

            CancelButton = m_btnCancel;

            // This is subscribed before SetProjectPathFromDragDrop runs, so a dropped file also
            // builds the language checkboxes.
            m_txtFabricXMLPath.InnerTextBoxTextChanged += new EventHandler(m_txtFabricXMLPath_InnerTextBoxTextChanged);

            SetProjectPathFromDragDrop();

            base.OnLoad(e);
        }

        /// <summary>
        /// Writes the current selections into the loaded project and returns that same object.
        /// </summary>
        public SourceProject GetSourceProject()
        {
            m_sourceProject.Languages = m_selectedLangugeList;
            m_sourceProject.ReferenceLanguage = m_cbRefLanguage.SelectedText;
            m_sourceProject.UnityResourcesFolder = m_resourcesFolder;
            return m_sourceProject;
        }

        public void SetProjectPathFromDragDrop()
        {
            // Tag carries a dropped file path; it is used only when it names an existing file.
            if (this.Tag != null && !string.IsNullOrEmpty(this.Tag.ToString()) && File.Exists(this.Tag.ToString()))
            {
                this.GetSourceProjectAndSetTextToTextBox(this.Tag.ToString());
            }
        }

        private bool IsValidResourceFolder()
        {
            // On rejection all resources-folder state is cleared and OK disabled, so the user has
            // to pick a folder again.
            if (!m_sourceProject.IsValidResourcesFolder())
            {
                m_txtResourcesFolder.Text = string.Empty;
                m_resourcesFolder = string.Empty;
                m_sourceProject.UnityResourcesFolder = string.Empty;
                m_bHasUnityScene = false;
                m_btnOk.Enabled = false;
                return false;
            }
            return true;
        }

        private void GetSourceProjectAndSetTextToTextBox(string fileName)
        {
            try
            {
                // If the constructor throws, m_sourceProject and the text box keep their previous
                // values.
                m_sourceProject = new FabricProject(fileName);
            }
            catch(FabricProject.LanguageNameDuplicationException)
            {
                AltoMessageBox.Show("A language is defined twice in " + Path.GetFileName(fileName) + ".", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                return;
            }
            catch (FabricProject.LanguageSettingsDuplicationException)
            {
                AltoMessageBox.Show("Two languages have the same settings (prefix and folder) in " + Path.GetFileName(fileName) + ".", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                return;
            }
            catch
            {
                AltoMessageBox.Show(Path.GetFileName(fileName) + " is invalid", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                return;
            }

            // m_sourceProject is already set at this point, and the text-change handler reads its
            // languages.
            m_txtFabricXMLPath.Text = fileName;
            return;
        }

        #endregion Methods

        #region EventHandlers

        private void m_cbRefLanguage_IndexChanged(int index)
        {
            // OK needs a selected reference language, a non-empty combo and a chosen resources
            // folder; the same test is repeated in m_btnUnityScenePath_Click.
            if ((index != AltoComboBox.NON_SELECTED_INDEX) 
                && (m_cbRefLanguage.Items.Count >= 1) 
                && m_bHasUnityScene)
            {
                m_btnOk.Enabled = true;
            }
            else
            {
                m_btnOk.Enabled = false;
            }
        }

        private void m_btnProjectPath_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = FabricProject.GetFilter();
                dlg.Multiselect = false;
                dlg.InitialDirectory = Globals.Settings.FabricXMLsPath;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // A quick validity check runs before the full load; the constructor can still
                    // throw the duplication errors handled in GetSourceProjectAndSetTextToTextBox.
                    if (!FabricProject.IsValidProject(dlg.FileName))
                    {
                        AltoMessageBox.Show(Path.GetFileName(dlg.FileName) + " is invalid", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                        return;
                    }
                    GetSourceProjectAndSetTextToTextBox(dlg.FileName);
                }
            }
        }

        private void m_btnUnityScenePath_Click(object sender, EventArgs e)
        {
            string path = Globals.Settings.UnityProjectsPath;
            // path starts at the configured Unity projects folder; if the user cancels, nothing is
            // stored and only the OK state is recomputed below.
            if (MainForm.SelectFolder(ref path))
            {
                m_txtResourcesFolder.Text = path;
                m_bHasUnityScene = true;
                m_resourcesFolder = path;
                // With no project loaded the folder is kept without validation.
                if (m_sourceProject != null)
                {
                    m_sourceProject.UnityResourcesFolder = m_resourcesFolder;
                    if (!this.IsValidResourceFolder())
                    {
                        // IsValidResourceFolder has already disabled OK.
                        return;
                    }
                }
            }

            if ((m_cbRefLanguage.SelectedIndex != AltoComboBox.NON_SELECTED_INDEX) 
                && (m_cbRefLanguage.Items.Count >= 1) 
                && m_bHasUnityScene)
            {
                m_btnOk.Enabled = true;
            }
            else
            {
                m_btnOk.Enabled = false;
            }
        }

        private void acb_CheckedChanged(object sender, EventArgs e)
        {
            AltoCheckBox acb = sender as AltoCheckBox;
            if(acb != null)
            {
                if(acb.Checked)
                {
                    // The combo items and m_selectedLangugeList grow together, so both keep the
                    // same order.
                    m_cbRefLanguage.Items.AddForAltoComboBox(acb.Text, m_cbRefLanguage);
                    m_selectedLangugeList.Add(acb.Text);
                    acb.ForeColor = Color.White;
                    // The first language checked while the combo is disabled becomes the default
                    // reference: checking A, B, C in that order selects A, and B and C are only
                    // appended.
                    if(!m_cbRefLanguage.Enabled && (m_cbRefLanguage.Items.Count >= 1))
                    {
                        m_cbRefLanguage.SelectedIndex = 0;
                        m_cbRefLanguage.Enabled = true;
                    }
                }
                else
                {
                    // The reference name is saved before removal, because removing an item can
                    // shift the index of the selection.
                    string formerRefLanguage = m_cbRefLanguage.SelectedText;
                    m_cbRefLanguage.Items.RemoveForAltoComboBox(acb.Text, m_cbRefLanguage);
                    if (m_cbRefLanguage.Items.Count >= 1)
                    {
                        if(formerRefLanguage == acb.Text)
                        {
                            // Removing the current reference language leaves no selection, so the
                            // index-changed handler turns OK off.
                            m_cbRefLanguage.SelectedIndex = AltoComboBox.NON_SELECTED_INDEX;
                        }
                        else if (formerRefLanguage != string.Empty)
                        {
                            // Restores the same reference by name: with items A, B, C and C
                            // selected at index 2, unchecking A moves C to index 1.
                            m_cbRefLanguage.SelectedIndex = m_cbRefLanguage.Items.IndexOf(formerRefLanguage);
                        }
                    }
                    else if (m_cbRefLanguage.Items.Count == 0)
                    {
                        // With no languages left the combo goes back to its initial disabled
                        // state, so the next check picks index 0 again.
                        m_cbRefLanguage.SelectedIndex = AltoComboBox.NON_SELECTED_INDEX;
                        m_cbRefLanguage.Enabled = false;
                    }
                    m_selectedLangugeList.Remove(acb.Text);
                    acb.ForeColor = Color.Gray;
                }
            }
        }

        private void m_txtFabricXMLPath_InnerTextBoxTextChanged(object sender, EventArgs e)
        {
            // Rebuilds the language list from scratch for the newly loaded project.
            m_pnlLunguageSetting.RemoveContent(m_panel);
            m_panel.Controls.Clear();
            m_panel.AutoSize = true;
            m_panel.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            int i = 0;
            foreach (var pair in m_sourceProject.AvailableLanguages)
            {
                AltoCheckBox acb = new AltoCheckBox();
                acb.CheckAlign = ContentAlignment.MiddleLeft;
                acb.Font = new Font("Calibri", 9F);
                acb.ForeColor = Color.Gray;
                // Rows are 22 pixels apart starting at y=3, so the third language (i=2) sits at
                // y=47.
                acb.Location = new Point(3, 3 + 22 * i);
                acb.Size = new Size(180, 23);
                // Each checkbox's text is the language name, which acb_CheckedChanged uses as the
                // combo item and list entry.
                acb.Text = pair.Value.Name;
                acb.TextAlign = ContentAlignment.MiddleLeft;
                acb.CheckedChanged += new System.EventHandler(acb_CheckedChanged);
 
                m_panel.Controls.Add(acb);
                ++i;
            }

            m_pnlLunguageSetting.AddContent(m_panel);
            m_labelLanguageSetting.ForeColor = Color.White;
            m_labelRefLanguage.ForeColor = Color.White;
            m_labelUnityResourcesPath.ForeColor = Color.White;
            // The list and combo are reset before the boxes below are checked, so both end up
            // holding exactly this project's languages.
            m_selectedLangugeList.Clear();
            m_cbRefLanguage.Items.ClearForAltoComboBox(m_cbRefLanguage);
            m_cbRefLanguage.Enabled = false;
            m_cbRefLanguage.SelectedIndex = AltoComboBox.NON_SELECTED_INDEX;

            foreach (var control in m_panel.Controls)
            {
                AltoCheckBox acb = control as AltoCheckBox;
                if (acb != null)
                {
                    // Checking each box runs acb_CheckedChanged, which fills the combo and list
                    // and selects the first language as reference.
                    acb.Checked = true;
                }
            }

            // The resources folder can be chosen only after a Fabric XML has loaded.
            m_txtResourcesFolder.Enabled = true;
            m_btnUnityScenePath.Enabled = true;

            Refresh();
        }

        #endregion EventHandlers

        #region IDisposable Support

        /// <summary>
        /// Disposes designer-created components, then lets the base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion IDisposable Support

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout: places the path rows, language panel, reference combo and OK/Cancel
        /// buttons, and loads the form icon from resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FabricProjectSettingForm));
            this.m_labelProjectPath = new AltoLabel();
            this.m_txtFabricXMLPath = new AltoTextBox();
            this.m_btnFabricXMLPath = new AltoBorderingButton();
            this.m_labelLanguageSetting = new AltoLabel();
            this.m_pnlLunguageSetting = new AltoPanel();
            this.m_labelRefLanguage = new AltoLabel();
            this.m_cbRefLanguage = new AltoComboBox();
            this.m_btnOk = new AltoButton();
            this.m_btnCancel = new AltoButton();
            this.m_labelUnityResourcesPath = new AltoLabel();
            this.m_txtResourcesFolder = new AltoTextBox();
            this.m_btnUnityScenePath = new AltoBorderingButton();
            this.SuspendLayout();
            // 
            // m_labelProjectPath
            // 
            this.m_labelProjectPath.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_labelProjectPath.ForeColor = Color.White;
            this.m_labelProjectPath.Location = new Point(183, 20);
            this.m_labelProjectPath.Name = "m_labelProjectPath";
            this.m_labelProjectPath.Size = new Size(101, 19);
            this.m_labelProjectPath.TabIndex = 1;
            this.m_labelProjectPath.Text = "Fabric XML";
            this.m_labelProjectPath.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_txtFabricXMLPath
            // 
            this.m_txtFabricXMLPath.AcceptsReturn = false;
            this.m_txtFabricXMLPath.AccetpsTab = false;
            this.m_txtFabricXMLPath.BackColor = Color.FromArgb(255, 128, 128);
            this.m_txtFabricXMLPath.BorderColor1 = Color.FromArgb(76, 87, 101);
            this.m_txtFabricXMLPath.BorderColor2 = Color.FromArgb(41, 55, 72);
            this.m_txtFabricXMLPath.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_txtFabricXMLPath.ForeColor = Color.White;
            this.m_txtFabricXMLPath.HideSelection = true;
            this.m_txtFabricXMLPath.Location = new Point(290, 20);
            this.m_txtFabricXMLPath.MaxLength = 32767;
            this.m_txtFabricXMLPath.Modified = false;
            this.m_txtFabricXMLPath.Multiline = false;
            this.m_txtFabricXMLPath.Name = "m_txtFabricXMLPath";
            this.m_txtFabricXMLPath.PasswordChar = '\0';
            this.m_txtFabricXMLPath.ReadOnly = true;
            this.m_txtFabricXMLPath.ScrollBars = ScrollBars.None;
            this.m_txtFabricXMLPath.SelectedText = "";
            this.m_txtFabricXMLPath.SelectionLength = 0;
            this.m_txtFabricXMLPath.SelectionStart = 0;
            this.m_txtFabricXMLPath.Size = new Size(301, 19);
            this.m_txtFabricXMLPath.TabIndex = 2;
            this.m_txtFabricXMLPath.TabStop = false;
            this.m_txtFabricXMLPath.TextAlign = HorizontalAlignment.Left;
            this.m_txtFabricXMLPath.WordWrap = true;
            // 
            // m_btnFabricXMLPath
            // 
            this.m_btnFabricXMLPath.Anchor = AnchorStyles.Top;
            this.m_btnFabricXMLPath.ButtonKind = AltoBorderingButton.Kind.Path;
            this.m_btnFabricXMLPath.Location = new Point(597, 20);
            this.m_btnFabricXMLPath.Margin = new Padding(3, 0, 0, 3);
            this.m_btnFabricXMLPath.Name = "m_btnFabricXMLPath";
            this.m_btnFabricXMLPath.Size = new Size(19, 19);
            this.m_btnFabricXMLPath.TabIndex = 3;
            this.m_btnFabricXMLPath.Text = "...";
            this.m_btnFabricXMLPath.UseVisualStyleBackColor = true;
            // 
            // m_labelLanguageSetting
            // 
            this.m_labelLanguageSetting.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_labelLanguageSetting.ForeColor = Color.White;
            this.m_labelLanguageSetting.Location = new Point(183, 79);
            this.m_labelLanguageSetting.Margin = new Padding(3, 15, 3, 0);
            this.m_labelLanguageSetting.Name = "m_labelLanguageSetting";
            this.m_labelLanguageSetting.Size = new Size(120, 20);
            this.m_labelLanguageSetting.TabIndex = 7;
            this.m_labelLanguageSetting.Text = "Available Languages";
            this.m_labelLanguageSetting.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // m_pnlLunguageSetting
            // 
            this.m_pnlLunguageSetting.Enabled = false;
            this.m_pnlLunguageSetting.Location = new Point(186, 101);
            this.m_pnlLunguageSetting.Margin = new Padding(0, 2, 3, 15);
            this.m_pnlLunguageSetting.Name = "m_pnlLunguageSetting";
            this.m_pnlLunguageSetting.Size = new Size(240, 152);
            this.m_pnlLunguageSetting.TabIndex = 8;
            this.m_pnlLunguageSetting.WhenDisabledScrollBarVisibleMode = AltoPanel.DisabledScrollBarVisibleMode.VerticalOnly;
            // 
            // m_labelRefLanguage
            // 
            this.m_labelRefLanguage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.m_labelRefLanguage.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_labelRefLanguage.ForeColor = Color.White;
            this.m_labelRefLanguage.Location = new Point(183, 271);
            this.m_labelRefLanguage.Name = "m_labelRefLanguage";
            this.m_labelRefLanguage.Size = new Size(117, 21);
            this.m_labelRefLanguage.TabIndex = 9;
            this.m_labelRefLanguage.Text = "Reference Language";
            this.m_labelRefLanguage.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_cbRefLanguage
            // 
            this.m_cbRefLanguage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.m_cbRefLanguage.BorderColor = Color.FromArgb(76, 87, 101);
            this.m_cbRefLanguage.DropDownHeight = 100;
            this.m_cbRefLanguage.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_cbRefLanguage.ForeColor = Color.White;
            this.m_cbRefLanguage.Location = new Point(306, 271);
            this.m_cbRefLanguage.Name = "m_cbRefLanguage";
            this.m_cbRefLanguage.SelectedIndex = -1;
            this.m_cbRefLanguage.Size = new Size(120, 21);
            this.m_cbRefLanguage.TabIndex = 10;
            this.m_cbRefLanguage.TextAlign = ContentAlignment.MiddleLeft;
            this.m_cbRefLanguage.TextBackColor = Color.FromArgb(30, 44, 61);
            // 
            // m_btnOk
            // 
            this.m_btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_btnOk.DialogResult = DialogResult.OK;
            this.m_btnOk.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_btnOk.Kind = AltoButton.ButtonKind.OK;
            this.m_btnOk.Location = new Point(464, 305);
            this.m_btnOk.Margin = new Padding(3, 10, 3, 0);
            this.m_btnOk.MaximumSize = new Size(73, 22);
            this.m_btnOk.MinimumSize = new Size(73, 22);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.Size = new Size(73, 22);
            this.m_btnOk.TabIndex = 11;
            this.m_btnOk.Text = "OK";
            this.m_btnOk.UseVisualStyleBackColor = true;
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_btnCancel.DialogResult = DialogResult.Cancel;
            this.m_btnCancel.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_btnCancel.Kind = AltoButton.ButtonKind.Cancel;
            this.m_btnCancel.Location = new Point(543, 305);
            this.m_btnCancel.Margin = new Padding(3, 3, 0, 0);
            this.m_btnCancel.MaximumSize = new Size(73, 22);
            this.m_btnCancel.MinimumSize = new Size(73, 22);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new Size(73, 22);
            this.m_btnCancel.TabIndex = 12;
            this.m_btnCancel.Text = "Cancel";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // m_labelUnityResourcesPath
            // 
            this.m_labelUnityResourcesPath.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_labelUnityResourcesPath.ForeColor = Color.White;
            this.m_labelUnityResourcesPath.Location = new Point(183, 45);
            this.m_labelUnityResourcesPath.Name = "m_labelUnityResourcesPath";
            this.m_labelUnityResourcesPath.Size = new Size(101, 19);
            this.m_labelUnityResourcesPath.TabIndex = 4;
            this.m_labelUnityResourcesPath.Text = "Resources Folder";
            this.m_labelUnityResourcesPath.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_txtResourcesFolder
            // 
            this.m_txtResourcesFolder.AcceptsReturn = false;
            this.m_txtResourcesFolder.AccetpsTab = false;
            this.m_txtResourcesFolder.BackColor = Color.FromArgb(255, 128, 128);
            this.m_txtResourcesFolder.BorderColor1 = Color.FromArgb(76, 87, 101);
            this.m_txtResourcesFolder.BorderColor2 = Color.FromArgb(41, 55, 72);
            this.m_txtResourcesFolder.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_txtResourcesFolder.ForeColor = Color.White;
            this.m_txtResourcesFolder.HideSelection = true;
            this.m_txtResourcesFolder.Location = new Point(290, 45);
            this.m_txtResourcesFolder.MaxLength = 32767;
            this.m_txtResourcesFolder.Modified = false;
            this.m_txtResourcesFolder.Multiline = false;
            this.m_txtResourcesFolder.Name = "m_txtResourcesFolder";
            this.m_txtResourcesFolder.PasswordChar = '\0';
            this.m_txtResourcesFolder.ReadOnly = true;
            this.m_txtResourcesFolder.ScrollBars = ScrollBars.None;
            this.m_txtResourcesFolder.SelectedText = "";
            this.m_txtResourcesFolder.SelectionLength = 0;
            this.m_txtResourcesFolder.SelectionStart = 0;
            this.m_txtResourcesFolder.Size = new Size(301, 19);
            this.m_txtResourcesFolder.TabIndex = 5;
            this.m_txtResourcesFolder.TabStop = false;
            this.m_txtResourcesFolder.TextAlign = HorizontalAlignment.Left;
            this.m_txtResourcesFolder.WordWrap = true;
            // 
            // m_btnUnityScenePath
            // 
            this.m_btnUnityScenePath.Anchor = AnchorStyles.Top;
            this.m_btnUnityScenePath.ButtonKind = AltoBorderingButton.Kind.Path;
            this.m_btnUnityScenePath.Location = new Point(597, 45);
            this.m_btnUnityScenePath.Margin = new Padding(3, 0, 0, 3);
            this.m_btnUnityScenePath.Name = "m_btnUnityScenePath";
            this.m_btnUnityScenePath.Size = new Size(19, 19);
            this.m_btnUnityScenePath.TabIndex = 6;
            this.m_btnUnityScenePath.Text = "...";
            this.m_btnUnityScenePath.UseVisualStyleBackColor = true;
            // 
            // FabricProjectSettingForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(636, 347);
            this.Controls.Add(this.m_btnUnityScenePath);
            this.Controls.Add(this.m_txtResourcesFolder);
            this.Controls.Add(this.m_labelUnityResourcesPath);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOk);
            this.Controls.Add(this.m_cbRefLanguage);
            this.Controls.Add(this.m_labelRefLanguage);
            this.Controls.Add(this.m_pnlLunguageSetting);
            this.Controls.Add(this.m_labelLanguageSetting);
            this.Controls.Add(this.m_btnFabricXMLPath);
            this.Controls.Add(this.m_txtFabricXMLPath);
            this.Controls.Add(this.m_labelProjectPath);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FabricProjectSettingForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FabricProjectSettingForm";
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code
    }
}
