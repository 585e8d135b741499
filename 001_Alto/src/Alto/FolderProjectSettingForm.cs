/*
 * Runs a borderless dialog that collects a folder-based project's root folder, one line per
 * language (subfolder, prefix, suffix) and a reference language, and turns them into a
 * FolderProject in GetSourceProject. OnLoad reads the preset list from an XML file under local
 * application data into m_presetDic, or uses the built-in presets when the file is missing, and
 * keeps a second copy in m_storedPresetDic. OnFormClosing writes one of the two dictionaries back,
 * depending on whether Cancel was the last button clicked. Events from the language panel keep the
 * reference-language combo box in step with the panel and rerun CheckOKEnable. A root folder must
 * be chosen first, by browsing or from the open project when IsProjectEditing is set, before the
 * panel and preset controls become usable.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml.Linq;
using System.Collections.Generic;
using Alto.Controls;
using Alto.Properties;
using Alto.Data;

namespace Alto
{
    public class FolderProjectSettingForm : AltoFormBase, INewProjectSettingsForm
    {

        /// <summary>
        /// Returns the chosen root folder exactly as shown in the read-only text box; it is empty
        /// until a folder is picked.
        /// </summary>
        public string SpecificPath
        {
            get
            {
                return m_txtRootFolder.Text;
            }
        }
        /// <summary>
        /// Read in OnShown: when true, the form is filled from Globals.Project.SourceProject
        /// instead of starting empty.
        /// </summary>
        public bool IsProjectEditing { get; set; }

        /// <summary>
        /// Starts with a backslash so LoadXML and SaveXML can append it directly to the folder path
        /// without a separator.
        /// </summary>
        private const string     XML_FILE_NAME = "\\FolderPresets.presetlist";
        /// <summary>
        /// True while "None" (index 0) is the active preset; m_cbPreset_IndexChanged uses it to
        /// decide whether to ask before replacing hand-edited languages.
        /// </summary>
        private bool             m_bPresetNone;
        /// <summary>
        /// Set only by the OK and Cancel click handlers and read by SaveXML; it starts false, so
        /// closing by any other route saves m_presetDic.
        /// </summary>
        private bool             m_bClickedCancelButton;
        /// <summary>
        /// Working preset set keyed by preset name, and therefore by the preset combo's item text;
        /// the edit-preset dialog can replace it as a whole.
        /// </summary>
        private Dictionary<string, Data.FolderProject.Preset> m_presetDic        = new Dictionary<string, Data.FolderProject.Preset>();
        /// <summary>
        /// Copy taken after loading; SaveXML writes it instead of m_presetDic when Cancel was
        /// clicked, so preset edits made in a cancelled session are not kept.
        /// </summary>
        private Dictionary<string, Data.FolderProject.Preset> m_storedPresetDic  = new Dictionary<string, Data.FolderProject.Preset>();

        private System.ComponentModel.IContainer components = null;
        private AltoTextBox           m_txtRootFolder;
        private AltoBorderingButton   m_btnRootFolder;
        private AltoButton            m_btnOk;
        private AltoButton            m_btnCancel;
        private AltoComboBox          m_cbRefLanguage;
        private LanguageSettingPanel  m_pnlLanguages;
        private AltoLabel             m_labelRootFolder;
        private AltoLabel             m_labelRefLanguage;
        private Label                 m_lblPreset;
        private AltoComboBox          m_cbPreset;
        private AltoBorderingButton   m_btnEditPreset;

        public FolderProjectSettingForm() : base()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Wires the handlers and loads the presets before base.OnLoad raises Load, so all controls
        /// are populated before the form is shown.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            m_txtRootFolder.BackColor = this.BackColor;

            m_pnlLanguages.Enabled = false;
            m_cbRefLanguage.Enabled = false;

            IconImage = Alto.Properties.Resources.LocalSelected;

            m_btnRootFolder.Click += m_btnRootFolder_Click;

            m_labelRefLanguage.ForeColor = Color.Gray;

            m_pnlLanguages.AddedLanguage            += m_pnlLanguages_AddedLanguage;
            m_pnlLanguages.RemovedLanguage          += m_pnlLanguages_RemovedLanguage;
            m_pnlLanguages.ClearedLanguages         += m_pnlLanguages_ClearedLanguages;
            m_pnlLanguages.AffixOrSubFolderChanged  += m_pnlLanguages_AffixOrSubFolderChanged;
            
            m_btnOk.Enabled = false;

            m_cbRefLanguage.IndexChanged += m_cbRefLanguage_SelectedIndexChanged;

            //Read preset list
            LoadXML();
           
            // Appends each preset name after the designer's "None" item, so index 0 always means
            // no preset.
            foreach (KeyValuePair<string, Data.FolderProject.Preset> item in m_presetDic)
            {
                m_cbPreset.Items.AddForAltoComboBox(item.Key, m_cbPreset);
            }
            m_cbPreset.IndexChanged += m_cbPreset_IndexChanged;
            m_cbPreset.SelectedIndex = 0;
            // Set after the index assignment, so the form starts in the None state whether or not
            // that assignment raised IndexChanged.
            m_bPresetNone = true;
            m_btnEditPreset.Enabled = false;
            m_lblPreset.ForeColor = Color.Gray;
            m_cbPreset.ForeColor  = Color.Gray;

            this.CancelButton = m_btnCancel;

            m_btnOk.Click     += m_btnOk_Click;
            m_btnCancel.Click += m_btnCancel_Click;

            base.OnLoad(e);
        }
        /// <summary>
        /// Runs after OnLoad has wired the panel events. AfterSelectedRootFolder clears any
        /// languages, the saved languages are re-added, and the reference language is then selected
        /// by name among the combo's items.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            if(IsProjectEditing)
            {
                AfterSelectedRootFolder(Globals.Project.SourceProject.ProjectPath);

                Data.FolderProject folderProj = (Data.FolderProject)Globals.Project.SourceProject;
                foreach(KeyValuePair<string, Data.FolderProject.Language> pair in folderProj.LanguageDetails)
                {
                    m_pnlLanguages.AddLanguageLine(pair.Value, false);
                }
                m_cbRefLanguage.SelectedIndex = m_cbRefLanguage.Items.IndexOf(Globals.Project.SourceProject.ReferenceLanguage);
            }
        }
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Saves on every close, OK or Cancel alike; m_bClickedCancelButton decides which
            // preset set is written.
            SaveXML();

            base.OnFormClosing(e);
        }
        /// <summary>
        /// The language list comes from the reference combo's items, which the panel's add and
        /// remove events keep in step. The per-language details come from the panel's dictionary,
        /// keyed by language name.
        /// </summary>
        public SourceProject GetSourceProject()
        {
            FolderProject folderProject = new FolderProject(m_txtRootFolder.Text);

            folderProject.ReferenceLanguage = m_cbRefLanguage.SelectedText;

            List<string> languages = new List<string>();
            foreach(string language in m_cbRefLanguage.Items)
            {
                languages.Add(language);
            }

            folderProject.Languages = languages;

            Dictionary<string, LanguageSettingPanel.LanguageData> languageDataDictionary = m_pnlLanguages.GetLanguageDataDictionary();
            foreach (KeyValuePair<string, LanguageSettingPanel.LanguageData> pair in languageDataDictionary)
            {
                folderProject.LanguageDetails.Add(pair.Key, new FolderProject.Language(pair.Value.FullName, pair.Value.SubFolder, pair.Value.Prefix, pair.Value.Suffix));
            }

            return folderProject;
        }
        public void SetProjectPathFromDragDrop()
        {

        }

        //Check whether the OK button allow or not.
        private void CheckOKEnable()
        {
            // OK is enabled only when there is at least one language, a reference language is
            // selected, and the panel reports CheckHasAffixAndSubFolder as true; every other case
            // disables it.
            if (m_cbRefLanguage.Items.Count >= 1 && m_cbRefLanguage.SelectedIndex != AltoComboBox.NON_SELECTED_INDEX)
            {
                m_btnOk.Enabled = m_pnlLanguages.CheckHasAffixAndSubFolder();
            }
            else
            {
                m_btnOk.Enabled = false;
            }
        }
    
        //Save preset list input in this form.
        private void SaveXML()
        {
            // Built by plain string concatenation, so the fixed subfolder and XML_FILE_NAME must
            // keep their leading backslashes; LoadXML builds the same path.
            string filePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\cylerel\Alto" + XML_FILE_NAME;

            XDocument xDoc = new XDocument();
            XElement xmlRoot = new XElement("PresetList");

            Dictionary<string, Data.FolderProject.Preset> temp = m_bClickedCancelButton ? m_storedPresetDic : m_presetDic;
            // Writes PresetList/Preset elements with Name, a LanguageList of Language (Name,
            // Prefix, Suffix, Path) and RefelenceLanguage; LoadXML reads these exact element
            // names, so the two must change together.
            foreach (KeyValuePair<string, Data.FolderProject.Preset> item in temp)
            {
                XElement xmlPreset = new XElement("Preset");

                xmlPreset.Add(new XElement("Name", item.Value.PresetName));

                //Language List
                XElement xmlLanguageList = new XElement("LanguageList");

                foreach (Data.FolderProject.Language folderProjectLanguage in item.Value.Languages)
                {
                    XElement xmlLanguageData = new XElement("Language");

                    xmlLanguageData.Add(new XElement("Name", folderProjectLanguage.Name));
                    xmlLanguageData.Add(new XElement("Prefix", folderProjectLanguage.Prefix));
                    xmlLanguageData.Add(new XElement("Suffix", folderProjectLanguage.Suffix));
                    xmlLanguageData.Add(new XElement("Path", folderProjectLanguage.Path));

                    xmlLanguageList.Add(xmlLanguageData);
                }

                xmlPreset.Add(xmlLanguageList);

                xmlPreset.Add(new XElement("RefelenceLanguage", item.Value.ReferenceLanguage));

                xmlRoot.Add(xmlPreset);
            }

            xDoc.Add(xmlRoot);
            // XDocument.Save does not create missing directories, so the folder is created first,
            // for example on the first close after running from the built-in defaults.
            if (!Directory.Exists(Path.GetDirectoryName(filePath)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(filePath));
            }
            xDoc.Save(filePath);
        }

        //Load preset list.
        private void LoadXML()
        {
            string filePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\cylerel\Alto" + XML_FILE_NAME;

            // With no file, the built-in presets are used; the file is only created later, when
            // the form closes.
            if (!File.Exists(filePath)) //Default
            {
                List<Data.FolderProject.Preset> presets = Data.FolderProject.CreateAltoPresets();

                foreach (Data.FolderProject.Preset preset in presets)
                {
                    m_presetDic.Add(preset.PresetName, preset);
                }

                DeepCopyingPresetDictionary();

                return;
            }

            // Every Preset and Language is expected to have each child element: a missing one
            // makes .Value throw, and a repeated preset name makes Dictionary.Add throw, neither
            // caught here.
            XDocument xDoc = XDocument.Load(filePath);

            IEnumerable<XElement> xPresets = xDoc.Root.Elements("Preset");
            foreach (XElement xPreset in xPresets)
            {
                string presetName = xPreset.Element("Name").Value;

                List<Data.FolderProject.Language> languages = new List<Data.FolderProject.Language>();
                string name   = string.Empty;
                string prefix = string.Empty;
                string suffix = string.Empty;
                string path   = string.Empty;

                IEnumerable<XElement> xLanguages = xPreset.Element("LanguageList").Elements("Language");
                foreach (XElement xLanguage in xLanguages)
                {
                    name   = xLanguage.Element("Name").Value;
                    prefix = xLanguage.Element("Prefix").Value;
                    suffix = xLanguage.Element("Suffix").Value;
                    path   = xLanguage.Element("Path").Value;
                    // The constructor takes (name, path, prefix, suffix), which differs from the
                    // element order in the file; GetSourceProject and m_btnRootFolder_Click use
                    // the same constructor.
                    languages.Add(new Data.FolderProject.Language(name, path, prefix, suffix));
                }

                string refLanguage = xPreset.Element("RefelenceLanguage").Value;

                m_presetDic.Add(presetName, new Data.FolderProject.Preset(presetName, languages, refLanguage));
            }

            DeepCopyingPresetDictionary();
        }

        /// <summary>
        /// Replaces the snapshot with new Preset objects built from each entry's name, language
        /// list and reference language.
        /// </summary>
        private void DeepCopyingPresetDictionary()
        {
            m_storedPresetDic = new Dictionary<string, Data.FolderProject.Preset>();

            foreach (KeyValuePair<string, Data.FolderProject.Preset> item in m_presetDic)
            {
                m_storedPresetDic.Add(item.Key, new Data.FolderProject.Preset(item.Value.PresetName, item.Value.Languages, item.Value.ReferenceLanguage));
            }
        }

        /** 
         * Item operation after selected the folder which will be root.
         * **/
        private void AfterSelectedRootFolder(string rootFolder)
        {
            // Resets the language list and reference combo for the new root but leaves the preset
            // combo's selection and m_bPresetNone as they were; the Refresh at the end repaints
            // the color and enabled changes.
            m_txtRootFolder.Text = rootFolder;
            
            //Language
            m_pnlLanguages.Enabled  = true;
            m_pnlLanguages.RootFolder = rootFolder;
            m_labelRefLanguage.ForeColor = Color.White;
            m_pnlLanguages.ClearLanguages();
            m_cbRefLanguage.Items.ClearForAltoComboBox(m_cbRefLanguage);
            m_cbRefLanguage.Enabled = false;
            m_cbRefLanguage.SelectedIndex = AltoComboBox.NON_SELECTED_INDEX;

            //Preset
            m_cbPreset.Enabled      = true;
            m_btnEditPreset.Enabled = true;
            m_lblPreset.ForeColor   = Color.White;
            m_cbPreset.ForeColor    = Color.White;

            Refresh();
        }

        private void m_btnOk_Click(object sender, EventArgs e)
        {
            // Read by SaveXML when the form closes; the button's DialogResult is what closes the
            // dialog.
            m_bClickedCancelButton = false;
        }

        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            m_bClickedCancelButton = true;
        }

        private void m_btnRootFolder_Click(object sender, EventArgs e)
        {
            string folder = string.Empty;
            // The folder is used only when SelectFolder returns true; a cancelled browse leaves
            // the form unchanged.
            if (MainForm.SelectFolder(ref folder))
            {
                AfterSelectedRootFolder(folder);
                
                //Check has subfolders in this folder in automatically.
                try
                {
                    // Only direct children are listed; nested folders are not offered as
                    // languages.
                    string[] _subDirs = Directory.GetDirectories(m_txtRootFolder.Text, "*", SearchOption.TopDirectoryOnly);

                    if(_subDirs.Length > 0)
                    {
                        if (AltoMessageBox.Show("Subfolders have been detected in this folder. Do you want to add languages for them automatically?"
                                             + Environment.NewLine +
                                "(Languages will only be added for the first level subfolders.)"
                                                   , AltoMessageBox.AltoMessageBoxButtons.YesNo, AltoMessageBox.AltoMessageBoxIcon.Message) == System.Windows.Forms.DialogResult.Yes)
                        {
                            foreach(string subDir in _subDirs)
                            {
                                // Removing the root prefix leaves the relative subfolder, e.g.
                                // root "C:\proj" and "C:\proj\en" give "\en". This is stored as
                                // the path, and Remove(0, 1) drops the leading separator to give
                                // the name "en".
                                string languageName = subDir.Replace(m_txtRootFolder.Text, "");
                                m_pnlLanguages.AddLanguageLine(new Data.FolderProject.Language(languageName.Remove(0, 1), languageName, string.Empty, string.Empty), false);
                            }
                        }
                    }
                }
                catch(Exception)
                {
                    
                }
                
            }
        }
        /// <summary>
        /// Gives the editor the current dictionary plus the current preset, languages and
        /// reference. On OK, the combo is rebuilt with "None" first, followed by the editor's
        /// names, and falls back to None if the selected preset no longer exists.
        /// </summary>
        private void m_btnEditPreset_Click(object sender, EventArgs e)
        {
            using (FolderPresetEditingForm form = new FolderPresetEditingForm(m_presetDic))
            {
                form.StartPosition = FormStartPosition.CenterParent;
                form.GetCurrentSettings(m_cbPreset.SelectedText, m_pnlLanguages.AddedLanguages, m_cbRefLanguage.SelectedText);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    m_cbPreset.Items.ClearForAltoComboBox(m_cbPreset);

                    m_cbPreset.Items.AddForAltoComboBox("None", m_cbPreset);

                    m_presetDic = form.PresetDictionary;

                    foreach (KeyValuePair<string, Data.FolderProject.Preset> item in m_presetDic)
                    {
                        m_cbPreset.Items.AddForAltoComboBox(item.Key, m_cbPreset);
                    }

                    if (!m_presetDic.ContainsKey(m_cbPreset.SelectedText))
                    {
                        m_cbPreset.SelectedIndex = 0;
                        m_bPresetNone = true;
                    }
                }
            }
        }

        /// <summary>
        /// From None, choosing a preset loads its languages and reference, asking first only if
        /// languages were already entered; declining keeps them and leaves m_bPresetNone true. From
        /// a preset, index 0 clears the languages, and another preset clears them and loads the new
        /// one.
        /// </summary>
        private void m_cbPreset_IndexChanged(int index)
        {
            if (m_bPresetNone)
            {
                if (index != 0)
                {
                    if (m_pnlLanguages.AddedLanguages.Count > 0)
                    {
                        if (AltoMessageBox.Show("You already edited the list of languages for this project.\n" +
                                                "Do you really want to use a preset instead?"
                                                , AltoMessageBox.AltoMessageBoxButtons.YesNo, AltoMessageBox.AltoMessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            m_pnlLanguages.ClearLanguages();
                            // Looked up by the combo's text, which matches the dictionary key
                            // because the combo items are filled from the keys.
                            Data.FolderProject.Preset preset = m_presetDic[m_cbPreset.SelectedText];
                            foreach (Data.FolderProject.Language folderProjectLanguage in preset.Languages)
                            {
                                m_pnlLanguages.AddLanguageLine(folderProjectLanguage, false);
                            }
                            // The reference is found by name among the combo's items, so a preset
                            // reference that is not among its own languages gives no match.
                            m_cbRefLanguage.SelectedIndex = m_cbRefLanguage.Items.IndexOf(preset.ReferenceLanguage);
                            m_bPresetNone = false;
                        }
                    }
                    else
                    {
                        // No languages exist in this branch, so the preset is added without
                        // clearing first.
                        Data.FolderProject.Preset preset = m_presetDic[m_cbPreset.SelectedText];
                        foreach (Data.FolderProject.Language folderProjectLanguage in preset.Languages)
                        {
                            m_pnlLanguages.AddLanguageLine(folderProjectLanguage, false);
                        }
                        m_cbRefLanguage.SelectedIndex = m_cbRefLanguage.Items.IndexOf(preset.ReferenceLanguage);
                        m_bPresetNone = false;
                    }
                }
            }
            else
            {
                if (index == 0)
                {
                    m_pnlLanguages.ClearLanguages();
                    m_bPresetNone = true;
                }
                else
                {
                    m_pnlLanguages.ClearLanguages();
                    if (m_presetDic.ContainsKey(m_cbPreset.SelectedText))
                    {
                        Data.FolderProject.Preset preset = m_presetDic[m_cbPreset.SelectedText];
                        foreach (Data.FolderProject.Language folderProjectLanguage in preset.Languages)
                        {
                            m_pnlLanguages.AddLanguageLine(folderProjectLanguage, false);
                        }
                        m_cbRefLanguage.SelectedIndex = m_cbRefLanguage.Items.IndexOf(preset.ReferenceLanguage);
                        m_bPresetNone = false;
                    }
                    else
                    {
                        // A name missing from the dictionary resets to None; if that raises
                        // IndexChanged again, the index-0 branch clears the languages and sets
                        // m_bPresetNone.
                        m_cbPreset.SelectedIndex = 0;
                    }
                }
            }
        }
        /// <summary>
        /// The reference selection is one of the OK-button conditions, so any change rechecks it.
        /// </summary>
        private void m_cbRefLanguage_SelectedIndexChanged(int newSelectedIndex)
        {
            CheckOKEnable();
        }
        /// <summary>
        /// Affix and subfolder completeness is the other OK-button condition.
        /// </summary>
        private void m_pnlLanguages_AffixOrSubFolderChanged()
        {
            CheckOKEnable();
        }
        private void m_pnlLanguages_ClearedLanguages()
        {
            // Clears the selection before the items, then disables the combo until
            // m_pnlLanguages_AddedLanguage enables it again.
            m_cbRefLanguage.SelectedIndex = AltoComboBox.NON_SELECTED_INDEX;
            m_cbRefLanguage.Items.ClearForAltoComboBox(m_cbRefLanguage);
            m_cbRefLanguage.Enabled = false;
        }
        private void m_pnlLanguages_RemovedLanguage(string languageName)
        {
            // The selected text is captured before removal so it can be reselected by name, since
            // removing an earlier item shifts its index. If the removed language was the selected
            // one, the selection is cleared.
            string selectedItem = m_cbRefLanguage.SelectedText;

            m_cbRefLanguage.Items.RemoveForAltoComboBox(languageName, m_cbRefLanguage);

            if (m_cbRefLanguage.Items.Count >= 1)
            {
                if (selectedItem == languageName)
                {
                    m_cbRefLanguage.SelectedIndex = AltoComboBox.NON_SELECTED_INDEX;
                }
                else
                {
                    m_cbRefLanguage.SelectedIndex = m_cbRefLanguage.Items.IndexOf(selectedItem);
                }

            }
            else
            {
                if(m_cbRefLanguage.Items.Count == 0)
                {
                    m_cbRefLanguage.SelectedIndex = AltoComboBox.NON_SELECTED_INDEX;
                    m_cbRefLanguage.Enabled = false;
                }
            }
        }
        private void m_pnlLanguages_AddedLanguage(string languageName)
        {
            // Only the first language added while the combo is disabled selects index 0 and
            // enables it; later additions keep the current selection.
            m_cbRefLanguage.Items.AddForAltoComboBox(languageName, m_cbRefLanguage);
            if (!m_cbRefLanguage.Enabled && m_cbRefLanguage.Items.Count >= 1)
            {
                m_cbRefLanguage.SelectedIndex = 0;
                m_cbRefLanguage.Enabled = true;
            }
        }

        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout: the preset combo starts disabled with "None" at index 0, OK and Cancel
        /// carry DialogResult values that close a modal dialog, and only the edit-preset button's
        /// Click is wired here, while the other handlers are attached in OnLoad.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FolderProjectSettingForm));
            this.m_txtRootFolder = new Alto.Controls.AltoTextBox();
            this.m_btnRootFolder = new Alto.Controls.AltoBorderingButton();
            this.m_btnOk = new Alto.Controls.AltoButton();
            this.m_btnCancel = new Alto.Controls.AltoButton();
            this.m_cbRefLanguage = new Alto.Controls.AltoComboBox();
            this.m_pnlLanguages = new Alto.Controls.LanguageSettingPanel();
            this.m_labelRootFolder = new Alto.Controls.AltoLabel();
            this.m_labelRefLanguage = new Alto.Controls.AltoLabel();
            this.m_lblPreset = new System.Windows.Forms.Label();
            this.m_cbPreset = new Alto.Controls.AltoComboBox();
            this.m_btnEditPreset = new Alto.Controls.AltoBorderingButton();
            this.SuspendLayout();
            // 
            // m_txtRootFolder
            // 
            this.m_txtRootFolder.AcceptsReturn = false;
            this.m_txtRootFolder.AccetpsTab = false;
            this.m_txtRootFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtRootFolder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.m_txtRootFolder.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_txtRootFolder.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.m_txtRootFolder.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_txtRootFolder.ForeColor = System.Drawing.Color.White;
            this.m_txtRootFolder.HideSelection = true;
            this.m_txtRootFolder.Location = new System.Drawing.Point(259, 20);
            this.m_txtRootFolder.MaxLength = 32767;
            this.m_txtRootFolder.Modified = false;
            this.m_txtRootFolder.Multiline = false;
            this.m_txtRootFolder.Name = "m_txtRootFolder";
            this.m_txtRootFolder.PasswordChar = '\0';
            this.m_txtRootFolder.ReadOnly = true;
            this.m_txtRootFolder.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_txtRootFolder.SelectedText = "";
            this.m_txtRootFolder.SelectionLength = 0;
            this.m_txtRootFolder.SelectionStart = 0;
            this.m_txtRootFolder.Size = new System.Drawing.Size(465, 19);
            this.m_txtRootFolder.TabIndex = 1;
            this.m_txtRootFolder.TabStop = false;
            this.m_txtRootFolder.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_txtRootFolder.WordWrap = true;
            // 
            // m_btnRootFolder
            // 
            this.m_btnRootFolder.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.m_btnRootFolder.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.Path;
            this.m_btnRootFolder.Location = new System.Drawing.Point(730, 20);
            this.m_btnRootFolder.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
            this.m_btnRootFolder.Name = "m_btnRootFolder";
            this.m_btnRootFolder.Size = new System.Drawing.Size(19, 19);
            this.m_btnRootFolder.TabIndex = 2;
            this.m_btnRootFolder.Text = "...";
            this.m_btnRootFolder.UseVisualStyleBackColor = true;
            // 
            // m_btnOk
            // 
            this.m_btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOk.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnOk.Kind = Alto.Controls.AltoButton.ButtonKind.OK;
            this.m_btnOk.Location = new System.Drawing.Point(597, 324);
            this.m_btnOk.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.m_btnOk.MaximumSize = new System.Drawing.Size(73, 22);
            this.m_btnOk.MinimumSize = new System.Drawing.Size(73, 22);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.Size = new System.Drawing.Size(73, 22);
            this.m_btnOk.TabIndex = 9;
            this.m_btnOk.Text = "OK";
            this.m_btnOk.UseVisualStyleBackColor = true;
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnCancel.Kind = Alto.Controls.AltoButton.ButtonKind.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(676, 324);
            this.m_btnCancel.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(73, 22);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(73, 22);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(73, 22);
            this.m_btnCancel.TabIndex = 10;
            this.m_btnCancel.Text = "Cancel";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // m_cbRefLanguage
            // 
            this.m_cbRefLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cbRefLanguage.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_cbRefLanguage.DropDownHeight = 100;
            this.m_cbRefLanguage.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_cbRefLanguage.ForeColor = System.Drawing.Color.White;
            this.m_cbRefLanguage.Location = new System.Drawing.Point(306, 286);
            this.m_cbRefLanguage.Name = "m_cbRefLanguage";
            this.m_cbRefLanguage.SelectedIndex = -1;
            this.m_cbRefLanguage.Size = new System.Drawing.Size(120, 21);
            this.m_cbRefLanguage.TabIndex = 8;
            this.m_cbRefLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cbRefLanguage.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
            // 
            // m_pnlLanguages
            // 
            this.m_pnlLanguages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_pnlLanguages.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
            this.m_pnlLanguages.Enabled = false;
            this.m_pnlLanguages.ForeColor = System.Drawing.Color.White;
            this.m_pnlLanguages.Location = new System.Drawing.Point(186, 75);
            this.m_pnlLanguages.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.m_pnlLanguages.Name = "m_pnlLanguages";
            this.m_pnlLanguages.Size = new System.Drawing.Size(563, 205);
            this.m_pnlLanguages.TabIndex = 6;
            // 
            // m_labelRootFolder
            // 
            this.m_labelRootFolder.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_labelRootFolder.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelRootFolder.ForeColor = System.Drawing.Color.White;
            this.m_labelRootFolder.Location = new System.Drawing.Point(183, 20);
            this.m_labelRootFolder.Name = "m_labelRootFolder";
            this.m_labelRootFolder.Size = new System.Drawing.Size(70, 19);
            this.m_labelRootFolder.TabIndex = 0;
            this.m_labelRootFolder.Text = "Root Folder";
            this.m_labelRootFolder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_labelRefLanguage
            // 
            this.m_labelRefLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_labelRefLanguage.Ellipsis = Alto.Controls.AltoLabel.EllipsisMode.None;
            this.m_labelRefLanguage.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelRefLanguage.ForeColor = System.Drawing.Color.White;
            this.m_labelRefLanguage.Location = new System.Drawing.Point(183, 286);
            this.m_labelRefLanguage.Name = "m_labelRefLanguage";
            this.m_labelRefLanguage.Size = new System.Drawing.Size(117, 21);
            this.m_labelRefLanguage.TabIndex = 7;
            this.m_labelRefLanguage.Text = "Reference Language";
            this.m_labelRefLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_lblPreset
            // 
            this.m_lblPreset.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblPreset.ForeColor = System.Drawing.Color.White;
            this.m_lblPreset.Location = new System.Drawing.Point(183, 48);
            this.m_lblPreset.Margin = new System.Windows.Forms.Padding(0, 9, 3, 5);
            this.m_lblPreset.Name = "m_lblPreset";
            this.m_lblPreset.Size = new System.Drawing.Size(41, 21);
            this.m_lblPreset.TabIndex = 3;
            this.m_lblPreset.Text = "Preset";
            this.m_lblPreset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_cbPreset
            // 
            this.m_cbPreset.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_cbPreset.DropDownHeight = 100;
            this.m_cbPreset.Enabled = false;
            this.m_cbPreset.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_cbPreset.ForeColor = System.Drawing.Color.White;
            this.m_cbPreset.Items.AddRange(new string[] {
            "None"});
            this.m_cbPreset.Location = new System.Drawing.Point(230, 48);
            this.m_cbPreset.Name = "m_cbPreset";
            this.m_cbPreset.SelectedIndex = 0;
            this.m_cbPreset.Size = new System.Drawing.Size(303, 21);
            this.m_cbPreset.TabIndex = 4;
            this.m_cbPreset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cbPreset.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
            // 
            // m_btnEditPreset
            // 
            this.m_btnEditPreset.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.PresetEdit;
            this.m_btnEditPreset.Location = new System.Drawing.Point(539, 48);
            this.m_btnEditPreset.Name = "m_btnEditPreset";
            this.m_btnEditPreset.Size = new System.Drawing.Size(59, 21);
            this.m_btnEditPreset.TabIndex = 5;
            this.m_btnEditPreset.Text = "altoBorderingButton1";
            this.m_btnEditPreset.UseVisualStyleBackColor = true;
            this.m_btnEditPreset.Click += new System.EventHandler(this.m_btnEditPreset_Click);
            // 
            // FolderProjectSettingForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(769, 366);
            this.Controls.Add(this.m_btnEditPreset);
            this.Controls.Add(this.m_cbPreset);
            this.Controls.Add(this.m_lblPreset);
            this.Controls.Add(this.m_labelRefLanguage);
            this.Controls.Add(this.m_labelRootFolder);
            this.Controls.Add(this.m_pnlLanguages);
            this.Controls.Add(this.m_cbRefLanguage);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOk);
            this.Controls.Add(this.m_btnRootFolder);
            this.Controls.Add(this.m_txtRootFolder);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FolderProjectSettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FolderProjectSettingForm";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
