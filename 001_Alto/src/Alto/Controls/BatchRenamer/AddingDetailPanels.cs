/*
 * Rename-rule detail panels for adding text, a running index or a macro. Each constructor lays out
 * labels and inputs from a details object through the base-class Add methods. Each Detail getter
 * builds a new details object from the controls' current values on every read, so the panel keeps
 * no copy of the settings it was given.
 */
using System;
using System.Collections.Generic;
using Alto.Data;

namespace Alto.Controls.BatchRenamer
{
    /// <summary>
    /// 追加するテキストを設定する詳細パネルです。
    /// </summary>
    public class AddingTextDetailPanel : RenamingRuleDetailPanelBase
    {
        private AltoTextBox m_txtText;

        public AddingTextDetails Detail
        {
            get
            {
                AddingTextDetails detail = new AddingTextDetails();
                // The text is taken exactly as typed; an empty box gives an empty string.
                detail.Text = m_txtText.Text;
                return detail;
            }
        }

        public AddingTextDetailPanel(AddingTextDetails detail)
        {
            AddLabel("Text", 0, 0, 50);
            m_txtText = AddTextBox(0, 53, 150, detail.Text);
        }
    }

    /// <summary>
    /// 追加する連番の開始値と桁数を設定する詳細パネルです。
    /// </summary>
    public class AddingIndexDetailPanel : RenamingRuleDetailPanelBase
    {
        private AltoNumericUpDown m_nudStartIndex;
        private AltoNumericUpDown m_nudFigures;

        public AddingIndexDetails Detail
        {
            get
            {
                AddingIndexDetails detail = new AddingIndexDetails();
                // Read straight from the boxes, which were set up with 0 to 99999 for the start
                // and 1 to 10 for the digits.
                detail.StartIndex = m_nudStartIndex.Value;
                detail.Figures = m_nudFigures.Value;
                return detail;
            }
        }

        public AddingIndexDetailPanel(AddingIndexDetails detail)
        {
            AddLabel("Start", 0, 0, 50);
            m_nudStartIndex = AddNumericUpDown(0, 53, 60, 0, 99999, true, detail.StartIndex);
            AddLabel("Digits", 1, 0, 50);
            m_nudFigures = AddNumericUpDown(1, 53, 60, 1, 10, true, detail.Figures);
        }
    }

    /// <summary>
    /// 追加するマクロを設定する詳細パネルです。言語名のマクロでは、プロジェクトの言語から 1 つを選びます。
    /// </summary>
    public class AddingMacroDetailPanel : RenamingRuleDetailPanelBase
    {
        private AltoComboBox2 m_cmbMacro;
        private AltoComboBox2 m_cmbLanguage;
        private System.Windows.Forms.Label m_lblLanguage;

        public AddingMacroDetails Detail
        {
            get
            {
                AddingMacroDetails detail = new AddingMacroDetails();
                // The macro makes a round trip through its friendly string, the same text the
                // combo box was filled with. The language is read even while its row is hidden.
                detail.Macro = AddingMacrosExtension.GetValueFronFriendlyString(m_cmbMacro.SelectedText);
                detail.AddingLanguageName = m_cmbLanguage.SelectedText;
                return detail;
            }
        }

        public AddingMacroDetailPanel(AddingMacroDetails detail)
        {
            List<string> macros = new List<string>();
            // Lists every AddingMacros value in declaration order.
            foreach (BatchRenameWorker.AddingMacros macro in Enum.GetValues(typeof(BatchRenameWorker.AddingMacros)))
            {
                macros.Add(macro.ToFriendlyString());
            }

            List<string> languages = new List<string>();
            if (Globals.Project != null)
            {
                // The reference language comes first, followed by the project's languages that
                // differ from it.
                languages.Add(Globals.Project.SourceProject.ReferenceLanguage);
                languages.AddRange(Globals.Project.SourceProject.Languages.FindAll(language => !languages.Contains(language)));
            }
            // Keeps a stored language selectable when no project is open or when the project no
            // longer lists it.
            if (!string.IsNullOrEmpty(detail.AddingLanguageName) && !languages.Contains(detail.AddingLanguageName))
            {
                languages.Add(detail.AddingLanguageName);
            }

            AddLabel("Macro", 0, 0, 50);
            m_cmbMacro = AddComboBox(0, 53, 120, macros, detail.Macro.ToFriendlyString());
            m_lblLanguage = AddLabel("Language", 1, 0, 50);
            m_cmbLanguage = AddComboBox(1, 53, 120, languages, detail.AddingLanguageName);
            // When nothing matched, the first entry is selected, which is the reference language
            // whenever a project is open. With no project and no stored language, the list stays
            // empty and nothing is selected.
            if (m_cmbLanguage.SelectedIndex < 0 && languages.Count != 0)
            {
                m_cmbLanguage.SelectedIndex = 0;
            }

            m_cmbMacro.IndexChanged += m_cmbMacro_IndexChanged;
            // Called once by hand so the language row starts hidden unless the stored macro is
            // LanguageName.
            m_cmbMacro_IndexChanged(m_cmbMacro);
        }

        private void m_cmbMacro_IndexChanged(AltoComboBox2 sender)
        {
            // Compares friendly strings, so this stays in step with the strings used to fill the
            // list.
            bool visible = m_cmbMacro.SelectedText == BatchRenameWorker.AddingMacros.LanguageName.ToFriendlyString();
            m_lblLanguage.Visible = visible;
            m_cmbLanguage.Visible = visible;
        }
    }
}
