using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Alto.Controls;
using AltoPlugIns;
using Microsoft.WindowsAPICodePack.Dialogs;
using Alto.Utils;

namespace Alto {
    /// <summary>
    /// ツールプラグインに関するフォームクラス。
    /// </summary>
    public class ToolPlugInForm : AltoFormBase {
        private static List<string> m_usedPlugInNameList = new List<string>();     // 一度でも選択したツールプラグイン名リスト。

        #region 色
        private readonly Color COLOR_HEADER_BACK = Color.FromArgb(77, 91, 108);
        #endregion

        #region フォント情報
        private const string FONT_NAME = "Calibri";
        private const int FONT_SIZE_HEADER_LABEL = 12;
        private const int FONT_SIZE_TOOL_PLUGIN_NAME = 25;
        private const int FONT_SIZE_TOOL_PLUGIN_VERSION = 12;
        #endregion

        #region フォームデザイン情報
        private const int HEIGHT_HEADER = 20;
        private const int HEIGHT_TOOL_PLUGIN_NAME = 50;

        private const int MARGIN_SECTION = 20;
        private const int MARGIN_CONTROL = 6;
        private const int MARGIN_TOOL_PLUGIN_NAME_BOTTOM = 30;
        #endregion

        private Dictionary<string, List<AltoDoubleBufferedPanel>> m_sectionDictionaly = new Dictionary<string, List<AltoDoubleBufferedPanel>>();      // Section毎のPanel
        private bool m_bUsedPlugIn;     // 一度でも選択したことがあるかどうか
        private IToolPlugIn m_tool;     // ツールプラグイン本体
        private List<Control> m_fromToolPlugInControlList = new List<Control>();      // プラグイン本体からAlto側生成してくるControlリスト

        private string m_toolPlugInName = string.Empty;     // ツールプラグイン名称
        private string m_toolPlugInVersion = string.Empty;  // ツールプラグインバージョン
        private string m_identifierName = string.Empty;     // 識別名

        private IContainer components = null;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="tool">ツールプラグイン</param>
        public ToolPlugInForm(IToolPlugIn tool) {
            InitializeComponent();

            CheckUsedPlugIn(tool);

            m_toolPlugInName = tool.Name;
            m_toolPlugInVersion = "ver. " + tool.Version.ToString();
            AddControlsFromToolPlugIn(tool);

            var sectionPanels = GetSectionPanels();
            SetWidth(sectionPanels);

            int height = this.Padding.Top;
            int nextTop = this.Padding.Top;

            AddToolNameHeader(sectionPanels, ref nextTop, ref height);     // ツール名ヘッダー追加
            AddSectionPanlesToForm(sectionPanels, ref nextTop, ref height);
            AddOkAndCancelButton(nextTop, ref height);

            this.Height = height;

            this.Refresh();

            m_tool = tool;
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);

            if (m_tool.Logo != null) {
                this.IconImage = m_tool.Logo;
            } else {
                this.IconImage = Properties.Resources.PluginSelected;
            }
        }

        /// <summary>
        /// 渡されたプラグイン本体の構造体を元にフォームを生成する。
        /// </summary>
        /// <param name="tool">ツールプラグイン本体</param>
        private void AddControlsFromToolPlugIn(IToolPlugIn tool) {
            var props = tool.GetType().GetProperties();

            foreach (var prop in props) {
                object[] attrs = prop.GetCustomAttributes(typeof(PlugInParameterAttribute), true);
                if (attrs.Length != 1) {
                    continue;
                }

                var attr = attrs[0] as PlugInParameterAttribute;
                if (attr == null) {
                    continue;
                }

                CheckNewSection(attr.m_group);

                AltoDoubleBufferedPanel itemPanel = null;

                if (attr is PlugInStringParameter) {
                    // StringTypeの場合。
                    itemPanel = PlugInFormUtils.GetTextBoxPart((PlugInStringParameter)attr, prop, tool, m_bUsedPlugIn, this.BackColor);
                } else if (attr is PlugInNumberParameter) {
                    // NumberTypeの場合。
                    itemPanel = PlugInFormUtils.GetNumberPart((PlugInNumberParameter)attr, prop, tool, m_bUsedPlugIn);
                } else if (attr is PlugInEnumParameter) {
                    // EnumTypeの場合。
                    itemPanel = PlugInFormUtils.GetEnumPart((PlugInEnumParameter)attr, prop, tool, m_bUsedPlugIn);
                } else if (attr is PlugInBooleanParameter) {
                    // BooleanTypeの場合。
                    itemPanel = PlugInFormUtils.GetBooleanPart((PlugInBooleanParameter)attr, prop, tool, m_bUsedPlugIn);
                } else if (attr is PlugInLanguagesParameter) {
                    // LanguagesTypeの場合。
                    itemPanel = PlugInFormUtils.GetLanguageListPart((PlugInLanguagesParameter)attr, prop, tool, m_bUsedPlugIn);
                }

                m_sectionDictionaly[attr.m_group].Add(itemPanel);       // 追加。
                m_fromToolPlugInControlList.Add(PlugInFormUtils.GetMainControl(attr, itemPanel));
            }
        }

        /// <summary>
        /// 一度でも選択されたことがあるかどうか確認する。
        /// </summary>
        /// <param name="tool">ツールプラグイン</param>
        private void CheckUsedPlugIn(IToolPlugIn tool) {
            m_identifierName = tool.Name + "_" + tool.Author + "_" + tool.GUID.ToString();
            m_bUsedPlugIn = m_usedPlugInNameList.Contains(m_identifierName);
        }

        /// <summary>
        /// 新規のセクションかどうか確認し、新規の場合新しくSectionを生成する。
        /// </summary>
        /// <param name="group">グループ</param>
        private void CheckNewSection(string group) {
            if (!m_sectionDictionaly.ContainsKey(group)) {
                m_sectionDictionaly.Add(group, new List<AltoDoubleBufferedPanel>());
            }
        }

        /// <summary>
        /// 追加された各Panelをセクションごとに分割して並び替える。
        /// </summary>
        /// <returns>セクション部に表示するPanel</returns>
        private List<AltoDoubleBufferedPanel> GetSectionPanels() {
            var panels = new List<AltoDoubleBufferedPanel>();
            var toParentPictureBoxList = new List<AltoPictureBox>();
            var headerFont = new Font(FONT_NAME, FONT_SIZE_HEADER_LABEL);
            int headerFontWidth = GetMaximumMeasureStringWidth(headerFont);
            foreach (var kvp in m_sectionDictionaly) {
                var sectionPnl = new AltoDoubleBufferedPanel();
                sectionPnl.AutoSize = true;
                sectionPnl.AutoSizeMode = AutoSizeMode.GrowAndShrink;

                #region ヘッダー部の追加
                var toParentPictureBox = new AltoPictureBox();
                toParentPictureBox.Width = sectionPnl.Width;
                toParentPictureBox.Height = HEIGHT_HEADER;
                toParentPictureBox.Location = new Point(0, 0);
                toParentPictureBox.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
                toParentPictureBox.Tag = kvp.Key;

                sectionPnl.Controls.Add(toParentPictureBox);
                toParentPictureBoxList.Add(toParentPictureBox);
                #endregion

                var sectionLineNumList = kvp.Value.Select((p) => (ushort)p.Tag).Distinct().ToList();

                int labelWidth = 0;
                foreach (var line in sectionLineNumList) {
                    var tsPnl = kvp.Value.Where((v) => ((ushort)v.Tag) == line).First();
                    labelWidth = Math.Max(labelWidth, GetLabelWidth(tsPnl));
                }

                int nextTop = toParentPictureBox.Bottom + MARGIN_CONTROL;
                foreach (var line in sectionLineNumList) {
                    var panelList = kvp.Value.Where((v) => ((ushort)v.Tag) == line).ToList();

                    int nextLeft = 0;
                    foreach (var pnl in panelList) {
                        pnl.Location = new Point(nextLeft, nextTop);

                        if (pnl == panelList.First()) {
                            // 1つ目のコントロールならLabelを揃える処理。
                            AlignmentFirstItemEachLine(pnl, labelWidth);
                        }

                        sectionPnl.Controls.Add(pnl);

                        nextLeft = pnl.Right + MARGIN_CONTROL;

                        if (pnl == panelList.Last()) {
                            nextTop = pnl.Bottom + MARGIN_CONTROL;
                        }
                    }
                }
                sectionPnl.AutoSize = false;
                panels.Add(sectionPnl);
            }

            if (panels.Count != 0) {
                // 最も大きいPanelの幅を求めて、すべてにその幅を代入。
                int maxWidth = panels.Max((pnl) => pnl.PreferredSize.Width);
                foreach (var pnl in panels) {
                    pnl.Width = maxWidth;
                    pnl.Height = pnl.PreferredSize.Height;
                }
            }

            foreach (var pic in toParentPictureBoxList) {
                pic.Image = CreateHeaderImage(headerFont, headerFontWidth, pic.Size, pic.Tag.ToString());
            }

            headerFont.Dispose();

            return panels;
        }

        /// <summary>
        /// ラベルの最大幅を取得する。
        /// </summary>
        /// <param name="pnl">対象Panel</param>
        /// <returns>ラベルの最大幅</returns>
        private int GetLabelWidth(AltoDoubleBufferedPanel pnl) {
            int lblWidth = 0;
            foreach (var cont in pnl.Controls) {
                var lbl = cont as AltoLabel;
                if (lbl == null || lbl.Location != Point.Empty) {
                    continue;
                }

                lblWidth = lbl.Width;
            }

            return lblWidth;
        }

        /// <summary>
        /// 1つ目のコントロールを揃える。
        /// </summary>
        /// <param name="pnl">対象Panel</param>
        private void AlignmentFirstItemEachLine(AltoDoubleBufferedPanel pnl, int lblWidth) {
            int right = 0;
            foreach (var cont in pnl.Controls) {
                var lbl = cont as AltoLabel;
                if (lbl != null && lbl.Location == Point.Empty) {
                    // Label。
                    lbl.Width = lblWidth;   // Labelの幅を揃える。
                    lbl.TextAlign = ContentAlignment.MiddleRight;
                    right = lbl.Right;
                } else {
                    var ctrl = cont as Control;
                    if (ctrl == null) {
                        continue;
                    }

                    var listbox = ctrl as AltoListBox;
                    if (listbox != null) {
                        // ListBoxの場合は左寄せしない。
                        return;
                    }

                    // Contron。
                    if (ctrl is AltoBorderingButton) {
                        ctrl.Left = right + MARGIN_CONTROL; // 左に寄ってるのでMARGIN_CONTROLの分右にずらす。
                    } else {
                        ctrl.Left = right;
                    }

                    right = ctrl.Right;
                }
            }
        }

        /// <summary>
        /// ヘッダーの最大幅を取得する処理。
        /// </summary>
        /// <param name="font">ヘッダーに使うフォント</param>
        /// <returns>ヘッダーの最大幅</returns>
        private int GetMaximumMeasureStringWidth(Font font) {
            int maxSize = int.MinValue;
            using (var g = this.CreateGraphics()) {
                foreach (var str in m_sectionDictionaly.Keys.ToList()) {
                    maxSize = Math.Max(maxSize, g.MeasureString(str, font).ToSize().Width);
                }
            }

            return maxSize;
        }

        /// <summary>
        /// ヘッダー用のImageを生成。
        /// </summary>
        /// <param name="font">フォント</param>
        /// <param name="strWidth">文字列分の幅</param>
        /// <param name="size">描画するサイズ</param>
        /// <param name="text">対象文字列</param>
        /// <returns>生成したImage</returns>
        private Image CreateHeaderImage(Font font, int strWidth, Size size, string text) {
            var img = new Bitmap(size.Width, size.Height);
            using (var g = Graphics.FromImage(img)) {
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.Clear(Color.Transparent);
                using (var br = new SolidBrush(COLOR_HEADER_BACK)) {
                    g.FillRectangle(br, 0, size.Height - 3, size.Width, 3);
                    g.FillRectangle(br, 0, 0, strWidth + 10, size.Height);
                }

                TextRenderer.DrawText(g, text, font, new Rectangle(0, 0, strWidth, size.Height), Color.White, COLOR_HEADER_BACK, TextFormatFlags.VerticalCenter);
            }

            return img;
        }

        private Image CreateToolNameImage(Size size, string name, string version) {
            var retImg = new Bitmap(size.Width, size.Height);
            using (var g = Graphics.FromImage(retImg)) {
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.Clear(this.BackColor);
                using (var hb = new HatchBrush(HatchStyle.LightDownwardDiagonal, Color.FromArgb(97, 111, 128), this.BackColor)) {
                    g.FillRectangle(hb, 0, size.Height - 4, size.Width, 4);
                }

                g.SmoothingMode = SmoothingMode.HighQuality;
                var foreColor = Color.FromArgb(177, 191, 207);
                using (Font font = new Font(FONT_NAME, FONT_SIZE_TOOL_PLUGIN_NAME)) {
                    TextRenderer.DrawText(g, name, font, new Rectangle(0, 0, size.Width, size.Height - 4), foreColor, this.BackColor, TextFormatFlags.Bottom);
                }

                using (Font font = new Font(FONT_NAME, FONT_SIZE_TOOL_PLUGIN_VERSION)) {
                    TextRenderer.DrawText(g, version, font, new Rectangle(0, 0, size.Width, size.Height - 4), foreColor, this.BackColor, TextFormatFlags.Right | TextFormatFlags.Bottom);
                }
            }

            return retImg;
        }

        /// <summary>
        /// フォームの幅をセクション分に表示するパネルを見て変更する処理。
        /// </summary>
        /// <param name="sectionPanels">セクション分に表示するパネルリスト</param>
        private void SetWidth(List<AltoDoubleBufferedPanel> sectionPanels) {
            int sectionMaxWidth = 0;
            if (sectionPanels.Count != 0) {
                sectionMaxWidth = sectionPanels.Max((pnl) => pnl.PreferredSize.Width);
            }

            int nameSize = 0;
            using (Font font = new Font(FONT_NAME, FONT_SIZE_TOOL_PLUGIN_NAME)) {
                nameSize = TextRenderer.MeasureText(m_toolPlugInName, font).Width;
            }
            using (Font font = new Font(FONT_NAME, FONT_SIZE_TOOL_PLUGIN_VERSION)) {
                nameSize += TextRenderer.MeasureText(m_toolPlugInVersion, font).Width;
            }

            nameSize += MARGIN_TOOL_PLUGIN_NAME_BOTTOM;

            if (sectionMaxWidth > nameSize) {
                this.Width = this.Padding.Left + sectionMaxWidth + this.Padding.Right;
            } else {
                this.Width = this.Padding.Left + nameSize + this.Padding.Right;
            }
        }

        /// <summary>
        /// ツール名のヘッダを追加する。
        /// </summary>
        private void AddToolNameHeader(List<AltoDoubleBufferedPanel> sectionPanels, ref int nextTop, ref int height) {
            var toolNamePictureBox = new AltoPictureBox();
            toolNamePictureBox.Width = this.Width - this.Padding.Left - this.Padding.Right;
            toolNamePictureBox.Height = HEIGHT_TOOL_PLUGIN_NAME;
            toolNamePictureBox.Location = new Point(this.Padding.Left, nextTop);

            toolNamePictureBox.Image = CreateToolNameImage(toolNamePictureBox.Size, m_toolPlugInName, m_toolPlugInVersion);

            nextTop = toolNamePictureBox.Bottom + MARGIN_TOOL_PLUGIN_NAME_BOTTOM;
            height += (toolNamePictureBox.Height + MARGIN_TOOL_PLUGIN_NAME_BOTTOM);
            this.Controls.Add(toolNamePictureBox);
        }

        /// <summary>
        /// Sectionごとに分けられたPanelをフォームに追加する。
        /// </summary>
        /// <param name="sectionPanels">セクションのPanelリスト</param>
        /// <param name="nextTop">次位置</param>
        private void AddSectionPanlesToForm(List<AltoDoubleBufferedPanel> sectionPanels, ref int nextTop, ref int height) {
            foreach (var pnl in sectionPanels) {
                pnl.Location = new Point(this.Padding.Left, nextTop);
                this.Controls.Add(pnl);

                nextTop = pnl.Bottom + MARGIN_SECTION;
                height += (pnl.Height + MARGIN_SECTION);
            }

            nextTop += 10;
            height += 10;
        }

        /// <summary>
        /// OKとCancelボタンを追加する。
        /// </summary>
        /// <param name="nextTop">次位置</param>
        /// <param name="height">高さ</param>
        private void AddOkAndCancelButton(int nextTop, ref int height) {
            var btnOK = new AltoButton();
            btnOK.Kind = AltoButton.ButtonKind.OK;

            var btnCancel = new AltoButton();
            btnCancel.Kind = AltoButton.ButtonKind.Cancel;
            btnCancel.DialogResult = DialogResult.Cancel;

            btnCancel.Left = this.Width - this.Padding.Right - btnCancel.Width;
            btnCancel.Top = nextTop;

            btnOK.Left = btnCancel.Left - MARGIN_CONTROL - btnOK.Width;
            btnOK.Top = nextTop;

            btnOK.Click += new EventHandler(btnOk_Click);

            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);

            height += (btnCancel.Height + this.Padding.Bottom);

            this.CancelButton = btnCancel;
        }

        /// <summary>
        /// OKボタンを押下した処理。
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e) {
            // 値の反映。
            if (!m_bUsedPlugIn) {
                m_usedPlugInNameList.Add(m_identifierName);
            }

            foreach (var ctrl in m_fromToolPlugInControlList) {
                var numeric = ctrl as AltoNumericUpDown;

                if (numeric != null) {
                    PlugInFormUtils.SetValueToNumberParameter(m_tool, numeric);
                    continue;
                }

                var checkbox = ctrl as AltoCheckBox;

                if (checkbox != null) {
                    PlugInFormUtils.SetValueToBooleanParameter(m_tool, checkbox);
                    continue;
                }

                var combo = ctrl as AltoComboBox;

                if (combo != null) {
                    PlugInFormUtils.SetValueToEnumParameter(m_tool, combo);
                    continue;
                }

                var textbox = ctrl as AltoTextBox;

                if (textbox != null) {
                    PlugInFormUtils.SetValueToStringParameter(m_tool, textbox);
                    continue;
                }

                var listbox = ctrl as AltoListBox;

                if (listbox != null) {
                    PlugInFormUtils.SetValueToLanguageParameter(m_tool, listbox);
                    continue;
                }
            }

            // ツールプラグインのパラメータ検証。
            string reason = "";
            if (!m_tool.ValidateParameters(out reason)) {
                // NGの場合。
                AltoMessageBox.Show(
                    reason,
                    AltoMessageBox.AltoMessageBoxButtons.OK,
                    AltoMessageBox.AltoMessageBoxIcon.Cross);
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 使用リソースの解放。
        /// </summary>
        /// <param name="disposing">リソースを破棄する場合はtrue</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード
        /// <summary>
        /// デザイナーサポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ToolPlugInForm));
            this.SuspendLayout();
            //
            // ToolPlugInForm
            //
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.ClientSize = new Size(284, 262);
            this.DoubleBuffered = true;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ToolPlugInForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ToolPlugInForm";
            this.FormBorderStyle = FormBorderStyle.None;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
