/*
 * Shows a modal dialog that gives each listed language one editable line of subfolder, prefix and
 * suffix, and returns those lines as ADX2 language settings. The constructor only stores the
 * language names and the AtomCraft global settings. The panel is filled later, in OnLoad. When the
 * dialog is closed with OK, OnClosing reads the lines through GetADX2LanguageSettings and runs
 * three checks in a fixed order; the first check that finds a problem shows a message and keeps
 * the form open. When the panel asks for a subfolder, the form answers by opening a nested
 * subfolder dialog.
 */
using Alto.Controls;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System;

namespace Alto
{
    public partial class ADX2ExportLanguageSettingsForm : AltoFormBase
    {
        //---------------------------------------------------------------------------
        // @ Data
        //---------------------------------------------------------------------------
        private readonly List<string> m_listLanguageNames;

        // AtomCraftの言語設定と新規設定を比較する
        private readonly tsugiAudioExporter.ADX2GlobalSettings m_globalSettings;

        //---------------------------------------------------------------------------
        // @ Constructor
        //
        // [引　数]   languageNames：言語名のリスト
        //            globalSettings：AtomCraftのグローバル設定    
        //---------------------------------------------------------------------------
        public ADX2ExportLanguageSettingsForm(List<string> languageNames, tsugiAudioExporter.ADX2GlobalSettings globalSettings)
        {
            // InitializeComponent must run first, because the label and panel fields are only
            // created there and are null before it.
            this.InitializeComponent();
            m_lblMessage.Font = Font;
            m_lblMessage.ForeColor = System.Drawing.Color.White;

            // Only the reference is stored, so the list is read as it stands when OnLoad fills the
            // panel, not as it was when the form was built.
            m_listLanguageNames = languageNames;

            // The LanguageSettings of this object are what new lines are compared against in
            // CheckDuplicateLanguageSettingsToAtomCraftProjects.
            m_globalSettings = globalSettings;
        }
        //---------------------------------------------------------------------------
        // @ Public 
        //---------------------------------------------------------------------------
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The panel is filled once base.OnLoad has run, using the names stored by the
            // constructor.
            SetupLanguageSettingsPanel(m_listLanguageNames);
        }
        //----------------------------------------------------------------------
        // @　禁則事項
        // ・FolderProjectをロードした場合はLanguageDetailsの言語セットを読み込む
        // ・プロジェクトにあるもの且つ追加された言語セットのみ表示／編集可
        // ・追加された言語のみ編集
        //
        // [引　数]       Projectに登録されている言語
        //----------------------------------------------------------------------
        private void SetupLanguageSettingsPanel(List<string> languageNames)
        {
            // If the source project is a FolderProject, its stored LanguageDetails are used, so a
            // prefix, suffix and subfolder saved with the project come back. Any other source
            // project gives only language names.
            var folderProj = Globals.Project.SourceProject as Data.FolderProject;
            if (folderProj != null)
            {
                // Fileの出力をやめる場合の対応
                // ・プロジェクトを読み込んだ状態で言語を追加（PrefixやSuffixも編集、したままプロジェクトを保存）
                // ・FileExportを実行せずにプロジェクトを保存して展開元を削除
                // ・展開元を再度追加してADX2へExportする場合、言語の追加を行わなくても新規に追加した言語の設定をプロジェクトから読み込む必要がある
                // 　（追加された言語の情報はプロジェクトで保存されているため）
                // ・入力された展開元ファイルにある言語はSourceにあるため除外しても問題はなし
                foreach (var lang in folderProj.LanguageDetails)
                {
                    // A line is added only for a language found both in the project and in
                    // languageNames. A name on either side alone is skipped.
                    if (languageNames.Contains(lang.Key))
                    {
                        // Every directory separator is stripped from the path, so on Windows a
                        // stored path such as jp\voice becomes the single subfolder name jpvoice.
                        var setting = new Data.FolderProject.Language(
                            lang.Value.Name,
                            lang.Value.Path.Replace(System.IO.Path.DirectorySeparatorChar.ToString(), string.Empty),
                            lang.Value.Prefix,
                            lang.Value.Suffix
                            );
                        m_pnlLanguageSettings.AddLanguageLine(setting, true);
                    }
                }
            }
            else
            {
                // Without folder details, each matching language uses its own name as both name
                // and subfolder, with empty prefix and suffix. For example, language en gets
                // subfolder en.
                foreach (var lang in Globals.Project.SourceProject.Languages)
                {
                    if (languageNames.Contains(lang))
                    {
                        var setting = new Data.FolderProject.Language(lang, lang, string.Empty, string.Empty);
                        m_pnlLanguageSettings.AddLanguageLine(setting, true);
                    }
                }
            }
            m_pnlLanguageSettings.HandlingOnSelectSubFolderEvents();
            // The handler is attached after all lines are added. It returns the subfolder string
            // that the panel should keep.
            m_pnlLanguageSettings.OnSelectSubFolder += m_pnlLanguageSettings_OnSelectSubFolder;
        }
        //----------------------------------------------------------------------
        // @ ADX2言語設定情報を取得する
        //
        // [戻り値] 言語設定リスト
        //----------------------------------------------------------------------
        public List<tsugiAudioExporter.LanguageSetting> GetADX2LanguageSettings()
        {
            // Builds one setting per panel entry, in the dictionary's enumeration order. An empty
            // panel yields an empty list, and an empty list passes all three checks in OnClosing.
            var languageSettings = new List<tsugiAudioExporter.LanguageSetting>();

            foreach (var language in m_pnlLanguageSettings.GetLanguageDataDictionary())
            {
                // The panel's subfolder fills both the second and third arguments, and the fourth
                // argument is left empty.
                var setting = new tsugiAudioExporter.LanguageSetting(
                    language.Value.FullName,
                    language.Value.SubFolder,
                    language.Value.SubFolder,
                    string.Empty,
                    language.Value.Prefix,
                    language.Value.Suffix
                    );

                languageSettings.Add(setting);
            }

            return languageSettings;
        }
        //----------------------------------------------------------------------
        // @ OKボタン押下時に言語設定を検証し、不正な場合は閉じるのをキャンセルする
        //----------------------------------------------------------------------
        protected override void OnClosing(CancelEventArgs e)
        {
            // Validation runs only when the result is OK. A Cancel or any other way of closing
            // skips all checks and lets the form close.
            if (DialogResult == DialogResult.OK)
            {
                // OKボタンが押下された時
                var languageSettings = GetADX2LanguageSettings();
                // The checks stop at the first failure, so at most one message appears per close
                // attempt. For example, a language with every field empty is reported before any
                // duplicate is looked for.
                if (CheckNoDatasLanguageSettingsInNewLanguages(languageSettings))
                {
                    // Cancelling the close keeps the user's edits on screen, so they can be
                    // corrected before OK is pressed again.
                    e.Cancel = true;
                }
                else if (CheckDuplicateLanguageSettingsInNewLanguages(languageSettings))
                {
                    e.Cancel = true;
                }
                else if (CheckDuplicateLanguageSettingsToAtomCraftProjects(languageSettings))
                {
                    e.Cancel = true;
                }
            }
            // The base call runs after e.Cancel has been decided, so Closing handlers see the
            // final value.
            base.OnClosing(e);
        }
        //----------------------------------------------------------------------
        // @ 新規言語に指定したサブフォルダ、Prefix、SuffixのすべてがNULLかを判定する 
        //
        // [戻り値] true：すべてNULL
        //          false：NULLではない　
        //----------------------------------------------------------------------
        private bool CheckNoDatasLanguageSettingsInNewLanguages(List<tsugiAudioExporter.LanguageSetting> languageSettings)
        {
            var existLanguages = new List<string>();
            foreach (var languageSetting in languageSettings)
            {
                // A language is collected only if OutputFolder, Prefix and Suffix all equal
                // string.Empty. A null field does not equal string.Empty, so a null field does not
                // trigger this check.
                if (languageSetting.OutputFolder == string.Empty && languageSetting.Prefix == string.Empty && languageSetting.Suffix == string.Empty)
                {
                    existLanguages.Add(languageSetting.Language);
                }
            }

            if (existLanguages.Count != 0)
            {
                string msg = "A language must have at least a prefix, suffix or subfolder to differentiate it from the other languages." + Environment.NewLine;
                msg += "Please edit the settings of the following language(s)";

                // Each collected language is appended on its own line, below the two-line header.
                existLanguages.ForEach(lang =>
                {
                    msg += Environment.NewLine;
                    msg += lang;
                });

                AltoMessageBox.Show("" + msg, this, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);

                // Returning true makes OnClosing cancel the close.
                return true;
            }
            else
            {
                return false;
            }
        }
        //----------------------------------------------------------------------
        // @ 新規言語に重複する言語設定があるかを判定する 
        //
        // [戻り値] true：重複する言語がある（警告表示）
        //          false：ない　
        //----------------------------------------------------------------------
        private bool CheckDuplicateLanguageSettingsInNewLanguages(List<tsugiAudioExporter.LanguageSetting> languageSettings)
        {
            var duplicateLanguages = new List<string>();
            foreach (var languageSetting in languageSettings)
            {
                // Every ordered pair is compared, so a clashing pair A and B is recorded both as
                // A,B and as B,A. The Distinct call afterwards keeps each name only once.
                foreach (var newLanguageSetting in languageSettings)
                {
                    // Entries are told apart by Language, which also keeps an entry from matching
                    // itself. Two entries that share a Language name are never reported against
                    // each other.
                    if (languageSetting.Language != newLanguageSetting.Language)
                    {
                        // Two entries clash only when all three fields are equal under ordinal,
                        // case-sensitive comparison. Folder en with prefix v_ clashes with another
                        // en and v_ that has the same suffix, but EN and en do not clash.
                        if (languageSetting.OutputFolder == newLanguageSetting.OutputFolder
                            && languageSetting.Prefix == newLanguageSetting.Prefix
                            && languageSetting.Suffix == newLanguageSetting.Suffix)
                        {
                            // 重複した言語
                            duplicateLanguages.Add(languageSetting.Language);
                            duplicateLanguages.Add(newLanguageSetting.Language);
                        }
                    }
                }
            }

            // 重複語の削除
            duplicateLanguages = duplicateLanguages.Distinct().ToList();

            // The message lists each clashing language once, under a two-line header, and true
            // tells OnClosing to cancel.
            if (duplicateLanguages.Count != 0)
            {
                string msg = "Two or more of the new languages have exactly the same settings." + Environment.NewLine;
                msg += "Please edit the settings of the following language(s)";

                duplicateLanguages.ForEach(lang =>
                {
                    msg += Environment.NewLine;
                    msg += lang;
                });

                AltoMessageBox.Show("" + msg, this, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);

                return true;
            }
            else
            {
                return false;
            }
        }
        //----------------------------------------------------------------------
        // @ 新規言語とAtomCraftに登録されている言語設定と重複があるかを判定する 
        //
        // [戻り値] true：重複する言語がある（警告表示）
        //          false：ない　
        //----------------------------------------------------------------------
        private bool CheckDuplicateLanguageSettingsToAtomCraftProjects(List<tsugiAudioExporter.LanguageSetting> languageSettings)
        {
            var duplicateLanguages = new List<string>();
            // Each AtomCraft setting is matched against each new setting on the same three fields,
            // with no look at language names. A new language therefore clashes even with an
            // AtomCraft entry of a different name.
            foreach (var atomCraftLanguageSetting in m_globalSettings.LanguageSettings)
            {
                foreach (var newLanguageSetting in languageSettings)
                {
                    if (atomCraftLanguageSetting.OutputFolder == newLanguageSetting.OutputFolder
                             && atomCraftLanguageSetting.Prefix == newLanguageSetting.Prefix
                             && atomCraftLanguageSetting.Suffix == newLanguageSetting.Suffix)
                    {
                        // 重複した言語
                        duplicateLanguages.Add(newLanguageSetting.Language);
                    }
                }
            }

            // No Distinct is applied here, so a new language that matches two AtomCraft entries is
            // listed twice in the message.
            if (duplicateLanguages.Count != 0)
            {
                string msg = "Duplicate language settings with a language in the AtomCraft projects." + Environment.NewLine;
                msg += "Please change the settings of the following language(s):";

                duplicateLanguages.ForEach(lang =>
                {
                    msg += Environment.NewLine;
                    msg += lang;
                });

                AltoMessageBox.Show("" + msg, this, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);

                return true;
            }
            else
            {
                return false;
            }
        }
        //----------------------------------------------------------------------
        // @ 言語ごとのサブフォルダを追加するダイアログを表示
        //----------------------------------------------------------------------
        private string m_pnlLanguageSettings_OnSelectSubFolder(object sender, string subFolder)
        {
            // The nested dialog starts from the panel's current subfolder, and the using block
            // disposes it once it closes.
            using (var dlg = new ADX2ExportLangaugeSubFolderForm(subFolder))
            {
                // Only an OK result replaces the value. Cancelling returns the old subfolder
                // unchanged, so the panel keeps what it had.
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    return dlg.FolderName;
                }

                return subFolder;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components are disposed only during explicit disposal. base.Dispose
            // runs in both cases to release the form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
