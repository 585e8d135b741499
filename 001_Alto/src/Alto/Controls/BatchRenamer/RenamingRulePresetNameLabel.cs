/*
 * Paints a preset name as white text, with a darker fill and a dotted black border while the
 * virtual focus flag is set, and sizes its width to the text but never below a stored minimum.
 * Rename shows the hidden text box over the label. Pressing Return commits a trimmed, non-blank
 * name, raises PresetNameChanged with the old and new names, and resizes. Losing focus, or any set
 * of VirtualFocused, hides the box and discards the edit. A separately attached XML rule tree can
 * be searched for adding-mode macro rules that target project or language names.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Alto.Controls.BatchRenamer
{
    /// <summary>
    /// プリセット名を表示するラベルです。
    /// </summary>
    public partial class RenamingRulePresetNameLabel : UserControl
    {
        /// <summary>
        /// プリセット名を取得・設定します。
        /// </summary>
        public string PresetName
        {
            get { return m_presetName; }
            set
            {
                // The name is stored before re-measuring, because ChangeWidthFromPresetName reads
                // the field. With the parameterless constructor the minimum stays 0, so the width
                // follows the text alone.
                m_presetName = value;
                ChangeWidthFromPresetName();
            }
        }

        /// <summary>
        /// 仮のフォーカスを取得・設定します。
        /// </summary>
        public bool VirtualFocused
        {
            get { return m_bVirtualFocused; }
            set
            {
                m_bVirtualFocused = value;
                // Every set, even to the same value, hides an open edit box without applying its
                // text, so moving the virtual focus cancels a rename in progress.
                HideTextBox(true);
                this.Invalidate();
            }
        }

        /// <summary>
        /// リネームルールツリーを取得・設定します。
        /// </summary>
        public XElement RenamingRuleTree
        {
            get { return m_renamingRuleTree; }
            set { m_renamingRuleTree = value; }
        }

        /// <summary>
        /// プリセット名が編集中であるかどうかを取得します。
        /// </summary>
        public bool EditPresetName
        {
            // This is true only while the inner box actually holds focus; a visible but unfocused
            // box reports false.
            get { return m_txtPresetEdit.Focused; }
        }

        /// <summary>
        /// 最小の幅。
        /// </summary>
        private int m_minimumWidth;

        /// <summary>
        /// プリセット名。
        /// </summary>
        private string m_presetName;

        /// <summary>
        /// 仮のフォーカスがあるかどうか。
        /// </summary>
        private bool m_bVirtualFocused;

        /// <summary>
        /// リネームルールツリー。
        /// </summary>
        private XElement m_renamingRuleTree;

        /// <summary>
        /// プリセット名が変化した時に発生するイベントです。
        /// </summary>
        public event RenamingRulePresetNameLabelPresetNameChangeEventHandler PresetNameChanged;

        /// <summary>
        /// RenamingRulePresetNameLabel クラスのインスタンスを作成します。
        /// </summary>
        public RenamingRulePresetNameLabel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// RenamingRulePresetNameLabel クラスのインスタンスを作成します。
        /// </summary>
        /// <param name="minimumWidth">最小の幅。</param>
        /// <param name="presetName">プリセット名。</param>
        public RenamingRulePresetNameLabel(int minimumWidth, string presetName)
        {
            InitializeComponent();
            // The minimum must be stored before ChangeWidthFromPresetName compares against it. For
            // example, with a minimum of 100, a name measuring 80 gives width 100 and one
            // measuring 150 gives width 150.
            m_minimumWidth = minimumWidth;
            this.Width = m_minimumWidth;
            m_presetName = presetName;
            ChangeWidthFromPresetName();
            // The control itself cannot take focus, so its focused look comes only from
            // VirtualFocused.
            this.SetStyle(ControlStyles.Selectable, false);
        }

        /// <summary>
        /// 読み込み時の処理を行います。
        /// </summary>
        /// <param name="e">空データ。</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The box copies the background once at load; later BackColor changes are not passed
            // on to it.
            m_txtPresetEdit.BackColor = this.BackColor;
            m_txtPresetEdit.InnerTextBoxLostFocus += m_txtPresetEdit_InnerTextBoxLostFocus;
            m_txtPresetEdit.KeyPress += m_txtPresetEdit_KeyPress;
        }

        /// <summary>
        /// 描画を行います。
        /// </summary>
        /// <param name="e">描画オブジェクトや座標情報など。</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            //背景部分を最初に作成。
            if (m_bVirtualFocused)
            {
                // DrawText receives the same colour, so the text background blends with this fill.
                e.Graphics.Clear(Color.FromArgb(56, 70, 86));
            }
            else
            {
                e.Graphics.Clear(this.BackColor);
            }

            //テキストを描画する。
            if (m_bVirtualFocused)
            {
                DrawText(e.Graphics, Color.FromArgb(56, 70, 86));
            }
            else
            {
                DrawText(e.Graphics, this.BackColor);
            }

            //ドットでできた枠を描画する。
            DrawDotFrame(e.Graphics);
        }

        /// <summary>
        /// プリセットの名前を編集します。
        /// </summary>
        public void Rename()
        {
            // The box is made visible before Focus is called, because a hidden control cannot take
            // focus. Its text is reloaded from the current name each time, so an earlier abandoned
            // edit never reappears.
            m_txtPresetEdit.Visible = true;
            m_txtPresetEdit.Text = m_presetName;
            m_txtPresetEdit.Focus();
        }

        /// <summary>
        /// このラベルに登録されているリネーミングルールが生成リネーミングで、且つプロジェクト名またはタイトル名のマクロかどうかを判定します。
        /// </summary>
        /// <returns>生成リネーミングでプロジェクト名またはタイトル名のマクロであれば true 。それ以外の場合は false 。</returns>
        public bool HasAddingProjectNameOrLanguageNameMacros()
        {
            // With no tree attached, the result is false.
            if (m_renamingRuleTree != null)
            {
                // If the root itself is an adding rule, only it is checked; otherwise every
                // RenamingRuleSettingsNode below it is searched. The Rule, Settings, Mode,
                // Details/Macro elements and the Target attribute are expected to be present.
                if (m_renamingRuleTree.Element("Rule").Value == "Adding")
                {
                    XElement settings = m_renamingRuleTree.Element("Settings");

                    if (settings.Element("Mode").Value == "Macro")
                    {
                        XElement macro = settings.Element("Details").Element("Macro");

                        if (macro.Attribute("Target").Value == "ProjectName" || macro.Attribute("Target").Value == "LanguageName")
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    // The first adding macro that targets ProjectName or LanguageName ends the
                    // search with true.
                    foreach (XElement it in m_renamingRuleTree.Descendants("RenamingRuleSettingsNode").ToList())
                    {
                        if (it.Element("Rule").Value == "Adding")
                        {
                            XElement settings = it.Element("Settings");

                            if (settings.Element("Mode").Value == "Macro")
                            {
                                XElement macro = settings.Element("Details").Element("Macro");

                                if (macro.Attribute("Target").Value == "ProjectName" || macro.Attribute("Target").Value == "LanguageName")
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// テキストを描画する。
        /// </summary>
        /// <param name="g">描画オブジェクト。</param>
        /// <param name="backColor">背景色。</param>
        private void DrawText(Graphics g, Color backColor)
        {
            // It uses the edit box font so that the drawn text matches the width measured in
            // ChangeWidthFromPresetName.
            TextRenderer.DrawText(g, m_presetName, m_txtPresetEdit.Font, new Rectangle(0, 0, this.Width, this.Height), Color.White, backColor, TextFormatFlags.VerticalCenter);
        }

        /// <summary>
        /// ドットでできた枠を描画する。
        /// </summary>
        /// <param name="g">描画オブジェクト。</param>
        private void DrawDotFrame(Graphics g)
        {
            if (m_bVirtualFocused)
            {
                using(Pen p = new Pen(Color.Black))
                {
                    p.DashStyle = DashStyle.Dot;
                    // One pixel is subtracted because DrawRectangle draws the right and bottom
                    // edges at x+width and y+height, which would fall outside the client area.
                    g.DrawRectangle(p, 0, 0, this.Width - 1, this.Height - 1);
                }
            }
        }

        /// <summary>
        /// テキストボックスを隠します。名前の変更を適用するかどうかを選択できます。
        /// </summary>
        /// <param name="hideOnly">テキストの変更を適用しない場合は true 。それ以外の場合は false 。</param>
        private void HideTextBox(bool hideOnly)
        {
            // When no edit is open this does nothing, so the VirtualFocused setter and the
            // lost-focus handler can call it freely.
            if (m_txtPresetEdit.Visible)
            {//可視状態になっている時のテキストボックスが対象。
                // The box is hidden first, so any nested call that reaches here while the change
                // is being applied finds it already invisible and returns.
                m_txtPresetEdit.Visible = false;

                //変更を適用する。
                if (!hideOnly)
                {
                    string oldPresetName = m_presetName;

                    // Blank or whitespace-only input keeps the old name and raises no event; "
                    // Foo  " becomes "Foo". The event still fires when the trimmed text equals the
                    // old name.
                    if (m_txtPresetEdit.Text != string.Empty && m_txtPresetEdit.Text.Trim() != string.Empty)
                    {
                        m_presetName = m_txtPresetEdit.Text.Trim();

                        //変更通知。
                        if (PresetNameChanged != null)
                        {
                            PresetNameChanged(this, oldPresetName, m_presetName);
                        }
                    }

                    // The width is recalculated even when the name was left unchanged.
                    ChangeWidthFromPresetName();
                }
            }
        }

        /// <summary>
        /// プリセット名から、ラベルの幅を変える。
        /// </summary>
        private void ChangeWidthFromPresetName()
        {
            int measuredWidth = TextRenderer.MeasureText(m_presetName, m_txtPresetEdit.Font).Width;

            if (measuredWidth > m_minimumWidth)
            {
                this.Width = measuredWidth;
            }
            else
            {
                this.Width = m_minimumWidth;
            }

            // Refresh repaints at once, so the new width and text show without waiting for the
            // message queue.
            this.Refresh();
        }

        /// <summary>
        /// テキストボックスでキーが離されたときの処理を行います。
        /// </summary>
        /// <param name="sender">オブジェクト情報。</param>
        /// <param name="e">キー情報。</param>
        private void m_txtPresetEdit_KeyUp(object sender, KeyEventArgs e)
        {
            // The commit happens on key release; the matching KeyPress handler below has already
            // swallowed the carriage-return character.
            if (e.KeyCode == Keys.Return)
            {
                HideTextBox(false);
            }
        }

        /// <summary>
        /// テキストボックスからフォーカスが外れた時に行われる処理です。
        /// </summary>
        /// <param name="sender">オブジェクト情報。</param>
        /// <param name="e">空。</param>
        private void m_txtPresetEdit_InnerTextBoxLostFocus(object sender, EventArgs e)
        {
            HideTextBox(true);
        }

        /// <summary>
        /// テキストボックスでキーが押されたときの処理を行います。
        /// </summary>
        /// <param name="sender">オブジェクト情報。</param>
        /// <param name="e">キー情報。</param>
        private void m_txtPresetEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Marking the character as handled stops the single-line box from processing the
                // Return character itself.
                e.Handled = true;
            }
        }
    }
}
