/*
 * Builds an editable grid of language lines, each made of six controls placed by column index, and
 * keeps two views of the same LanguageData objects in step: m_lines in screen order for layout,
 * and m_addedLanguages keyed by language name for lookup and for callers. Each add, remove, rename
 * or clear updates the collections, re-lays the rows where needed and then raises the matching
 * AddedLanguage, RemovedLanguage, ClearedLanguages or AffixOrSubFolderChanged events. Edits in the
 * subfolder, prefix and suffix boxes write straight into the line's LanguageData, while a name
 * edit is applied only when its box loses focus. The subfolder button either opens a folder
 * browser or, once switched over, asks OnSelectSubFolder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Alto.Controls
{
    /// <summary>
    /// Lists the languages of a folder layout, one line per language with its name, subfolder,
    /// prefix and suffix. Used by the folder project settings and the ADX2 export language
    /// settings.
    /// </summary>
    public class LanguageSettingPanel : UserControl
    {
        public delegate void LanguageEventHandler(string languageName);
        public delegate void LanguagesEventHandler();
        /// <summary>
        /// Given the current subfolder, a handler returns the one to use; with several handlers,
        /// the panel keeps only the last one's return value.
        /// </summary>
        public delegate string SelectSubFolderEventHandler(object sender, string subFolder);

        /// <summary>
        /// The values of one language line.
        /// </summary>
        public class LanguageData
        {
            public string FullName { get; set; }
            public string SubFolder { get; set; }
            public string Prefix { get; set; }
            public string Suffix { get; set; }
        }

        /// <summary>
        /// Holds the six controls of one row together with the LanguageData they edit, so the row
        /// can be removed or moved as one.
        /// </summary>
        private class LanguageLine
        {
            public LanguageData Data;
            public AltoTextBox Name;
            public AltoTextBox SubFolder;
            public Button Browse;
            public AltoTextBox Prefix;
            public AltoTextBox Suffix;
            public Button Remove;
        }

        /// <summary>
        /// Row pitch in pixels. Row i sits at i * 26, and each control in it gets a 2-pixel margin
        /// above and below, which makes it 22 tall.
        /// </summary>
        private const int LINE_HEIGHT = 26;
        /// <summary>
        /// Left edge and width of each of the six columns, by index: name, subfolder, browse
        /// button, prefix, suffix and remove button. The header labels use the same indexes, so
        /// both arrays and the titles must stay the same length.
        /// </summary>
        private static readonly int[] COLUMN_LEFTS = { 0, 130, 300, 330, 410, 490 };
        private static readonly int[] COLUMN_WIDTHS = { 125, 165, 25, 75, 75, 25 };

        private readonly Panel m_pnlHeader;
        private readonly Panel m_pnlLines;
        private readonly Button m_btnAdd;
        private readonly Button m_btnClear;
        private readonly List<LanguageLine> m_lines = new List<LanguageLine>();
        /// <summary>
        /// Keyed by FullName. Every entry is the Data of one line in m_lines, so a rename has to
        /// rekey it.
        /// </summary>
        private readonly Dictionary<string, LanguageData> m_addedLanguages = new Dictionary<string, LanguageData>();
        private string m_rootFolder = string.Empty;
        private bool m_bHideButtons;
        private bool m_bRouteSelectSubFolder;

        public event LanguageEventHandler AddedLanguage;
        public event LanguageEventHandler RemovedLanguage;
        public event LanguagesEventHandler ClearedLanguages;
        public event LanguagesEventHandler AffixOrSubFolderChanged;
        public event SelectSubFolderEventHandler OnSelectSubFolder;

        public LanguageSettingPanel()
        {
            m_pnlHeader = new Panel();
            m_pnlHeader.Dock = DockStyle.Top;
            m_pnlHeader.Height = 20;
            string[] titles = { "Language", "Subfolder", "", "Prefix", "Suffix", "" };
            for (int i = 0; i < titles.Length; i++)
            {
                Label label = new Label();
                label.Text = titles[i];
                label.Location = new Point(COLUMN_LEFTS[i], 2);
                label.Size = new Size(COLUMN_WIDTHS[i], 16);
                m_pnlHeader.Controls.Add(label);
            }

            m_btnAdd = CreateButton("Add Language");
            m_btnAdd.Click += (s, e) => AddLanguageLine(new Data.FolderProject.Language(GetNewLanguageName(), string.Empty, string.Empty, string.Empty), false);
            m_btnClear = CreateButton("Clear");
            m_btnClear.Click += (s, e) => ClearLanguages();
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 28;
            buttons.Controls.Add(m_btnAdd);
            buttons.Controls.Add(m_btnClear);

            m_pnlLines = new Panel();
            m_pnlLines.Dock = DockStyle.Fill;
            m_pnlLines.AutoScroll = true;

            // The Fill panel is added first, which puts it last in docking order, so it gets the
            // space left after the bottom buttons and the top header are docked.
            Controls.Add(m_pnlLines);
            Controls.Add(buttons);
            Controls.Add(m_pnlHeader);
        }

        /// <summary>
        /// The folder the subfolders are relative to.
        /// </summary>
        public string RootFolder
        {
            get { return m_rootFolder; }
            set { m_rootFolder = value ?? string.Empty; }
        }

        /// <summary>
        /// Hides the add and clear buttons, so only the given languages can be set.
        /// </summary>
        public bool HideButtons
        {
            get { return m_bHideButtons; }
            set
            {
                m_bHideButtons = value;
                // The add button's parent is the FlowLayoutPanel that holds both buttons, so this
                // hides Add and Clear together.
                m_btnAdd.Parent.Visible = !value;
            }
        }

        /// <summary>
        /// The languages shown, keyed by name.
        /// </summary>
        public Dictionary<string, LanguageData> AddedLanguages
        {
            get { return m_addedLanguages; }
        }

        /// <summary>
        /// Returns a new dictionary, but its values are the same LanguageData objects the boxes
        /// keep writing into, so later edits show through it.
        /// </summary>
        public Dictionary<string, LanguageData> GetLanguageDataDictionary()
        {
            return new Dictionary<string, LanguageData>(m_addedLanguages);
        }

        /// <summary>
        /// From now on the subfolder buttons ask the OnSelectSubFolder handlers for the subfolder
        /// instead of showing a folder browser.
        /// </summary>
        public void HandlingOnSelectSubFolderEvents()
        {
            m_bRouteSelectSubFolder = true;
        }

        /// <summary>
        /// Adds a line for the language; a name already listed is ignored. With fixedName the
        /// name cannot be edited and the line cannot be removed.
        /// </summary>
        public void AddLanguageLine(Data.FolderProject.Language language, bool fixedName)
        {
            // Names are dictionary keys, so a second line with the same name would make the Add
            // below throw.
            if (m_addedLanguages.ContainsKey(language.Name))
            {
                return;
            }

            LanguageLine line = new LanguageLine();
            line.Data = new LanguageData { FullName = language.Name, SubFolder = language.Path, Prefix = language.Prefix, Suffix = language.Suffix };
            // Rows are stacked by count. For example, a fourth line added after three goes at 3 *
            // 26 = 78; RemoveLanguageLine keeps this true by re-laying the rows.
            int top = m_lines.Count * LINE_HEIGHT;

            line.Name = CreateTextBox(line.Data.FullName, 0, top);
            line.Name.Enabled = !fixedName;
            // The name is taken only when the box loses focus, so typing does not rekey the
            // dictionary at each keystroke.
            line.Name.InnerTextBoxLostFocus += (s, e) => RenameLanguage(line);

            line.SubFolder = CreateTextBox(line.Data.SubFolder, 1, top);
            // Each lambda captures its own line, so the handler writes into that row's
            // LanguageData.
            line.SubFolder.InnerTextBoxTextChanged += (s, e) => { line.Data.SubFolder = line.SubFolder.Text; RaiseAffixOrSubFolderChanged(); };
            line.Browse = CreateButton("...");
            PlaceControl(line.Browse, 2, top);
            line.Browse.Click += (s, e) => SelectSubFolder(line);

            line.Prefix = CreateTextBox(line.Data.Prefix, 3, top);
            line.Prefix.InnerTextBoxTextChanged += (s, e) => { line.Data.Prefix = line.Prefix.Text; RaiseAffixOrSubFolderChanged(); };
            line.Suffix = CreateTextBox(line.Data.Suffix, 4, top);
            line.Suffix.InnerTextBoxTextChanged += (s, e) => { line.Data.Suffix = line.Suffix.Text; RaiseAffixOrSubFolderChanged(); };

            line.Remove = CreateButton("X");
            PlaceControl(line.Remove, 5, top);
            line.Remove.Visible = !fixedName;
            line.Remove.Click += (s, e) => RemoveLanguageLine(line);

            m_pnlLines.Controls.AddRange(new Control[] { line.Name, line.SubFolder, line.Browse, line.Prefix, line.Suffix, line.Remove });
            m_lines.Add(line);
            // The line is registered only after its controls exist, so AddedLanguage handlers find
            // it complete.
            m_addedLanguages.Add(line.Data.FullName, line.Data);

            AddedLanguage?.Invoke(line.Data.FullName);
            RaiseAffixOrSubFolderChanged();
        }

        /// <summary>
        /// Empties the row controls and both collections at once. Only ClearedLanguages is raised,
        /// not RemovedLanguage for each name.
        /// </summary>
        public void ClearLanguages()
        {
            m_pnlLines.Controls.Clear();
            m_lines.Clear();
            m_addedLanguages.Clear();
            ClearedLanguages?.Invoke();
        }

        /// <summary>
        /// True when every language is told apart by a subfolder, a prefix or a suffix.
        /// </summary>
        public bool CheckHasAffixAndSubFolder()
        {
            // An empty list passes, while a single language with none of the three values set
            // makes the whole check fail.
            foreach (LanguageData data in m_addedLanguages.Values)
            {
                if (string.IsNullOrEmpty(data.SubFolder) && string.IsNullOrEmpty(data.Prefix) && string.IsNullOrEmpty(data.Suffix))
                {
                    return false;
                }
            }
            return true;
        }

        private void RemoveLanguageLine(LanguageLine line)
        {
            foreach (Control control in new Control[] { line.Name, line.SubFolder, line.Browse, line.Prefix, line.Suffix, line.Remove })
            {
                m_pnlLines.Controls.Remove(control);
            }
            m_lines.Remove(line);
            m_addedLanguages.Remove(line.Data.FullName);

            // Lines below move up into the freed place.
            for (int i = 0; i < m_lines.Count; i++)
            {
                LanguageLine l = m_lines[i];
                foreach (Control control in new Control[] { l.Name, l.SubFolder, l.Browse, l.Prefix, l.Suffix, l.Remove })
                {
                    // Rows are placed from their list index. After the second of four lines is
                    // removed, the old third and fourth lines move to 26 and 52.
                    control.Top = i * LINE_HEIGHT;
                }
            }

            // Raised after the data is gone, so handlers see the dictionary without this name.
            RemovedLanguage?.Invoke(line.Data.FullName);
            RaiseAffixOrSubFolderChanged();
        }

        private void RenameLanguage(LanguageLine line)
        {
            // Surrounding spaces are dropped, so " en " and "en" count as the same name.
            string newName = line.Name.Text.Trim();
            string oldName = line.Data.FullName;
            if (newName == oldName)
            {
                return;
            }
            if (newName == string.Empty || m_addedLanguages.ContainsKey(newName))
            {
                // Names must stay unique and not empty, so the old one comes back.
                line.Name.Text = oldName;
                return;
            }

            // Remove followed by Add rekeys the same LanguageData object. Listeners get the rename
            // as a removal of the old name followed by an addition of the new one.
            m_addedLanguages.Remove(oldName);
            line.Data.FullName = newName;
            m_addedLanguages.Add(newName, line.Data);
            RemovedLanguage?.Invoke(oldName);
            AddedLanguage?.Invoke(newName);
        }

        private void SelectSubFolder(LanguageLine line)
        {
            string subFolder = line.Data.SubFolder;
            // In routed mode no dialog is shown; without any handler, the current subfolder is
            // kept and written back unchanged.
            if (m_bRouteSelectSubFolder)
            {
                if (OnSelectSubFolder != null)
                {
                    subFolder = OnSelectSubFolder(this, subFolder);
                }
            }
            else
            {
                using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                {
                    dialog.SelectedPath = m_rootFolder;
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    // Folders under the root are kept relative to it, with a leading separator,
                    // the form FolderProject reads.
                    subFolder = dialog.SelectedPath;
                    if (m_rootFolder != string.Empty && subFolder.StartsWith(m_rootFolder, StringComparison.OrdinalIgnoreCase))
                    {
                        // Cuts at the root's length without its trailing separator, so the
                        // separator stays. With root C:\Proj\ and choice C:\Proj\en, the trimmed
                        // root C:\Proj is 7 characters long, which leaves \en.
                        subFolder = subFolder.Substring(m_rootFolder.TrimEnd(Path.DirectorySeparatorChar).Length);
                    }
                }
            }
            // Sets both the box and the data, and AffixOrSubFolderChanged is raised here as well.
            line.SubFolder.Text = subFolder;
            line.Data.SubFolder = subFolder;
            RaiseAffixOrSubFolderChanged();
        }

        private string GetNewLanguageName()
        {
            // Starts at count + 1 and counts up past taken names. With Language 1 and Language 3
            // listed, it tries 3, finds it taken and returns Language 4.
            int i = m_addedLanguages.Count + 1;
            while (m_addedLanguages.ContainsKey("Language " + i))
            {
                i++;
            }
            return "Language " + i;
        }

        private void RaiseAffixOrSubFolderChanged()
        {
            AffixOrSubFolderChanged?.Invoke();
        }

        private AltoTextBox CreateTextBox(string text, int column, int top)
        {
            AltoTextBox textBox = new AltoTextBox();
            textBox.Text = text;
            textBox.BackColor = BackColor;
            textBox.ForeColor = ForeColor;
            PlaceControl(textBox, column, top);
            return textBox;
        }

        private static Button CreateButton(string text)
        {
            Button button = new Button();
            button.Text = text;
            button.FlatStyle = FlatStyle.Flat;
            button.AutoSize = true;
            return button;
        }

        private static void PlaceControl(Control control, int column, int top)
        {
            // AutoSize is turned off so the column width and row height set below also hold for
            // buttons, which CreateButton made AutoSize.
            control.AutoSize = false;
            control.Location = new Point(COLUMN_LEFTS[column], top + 2);
            control.Size = new Size(COLUMN_WIDTHS[column], LINE_HEIGHT - 4);
        }
    }
}
