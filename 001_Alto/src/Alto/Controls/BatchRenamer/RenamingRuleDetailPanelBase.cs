/*
 * Base for the batch renamer's detail panels: it sets their shared colours and size. Its Add
 * helpers each create a styled label, combo box, numeric up-down or text box, place it on a grid
 * of rows ROW_HEIGHT apart, and add it straight to this panel's Controls. Derived constructors
 * call the helpers row by row and keep the returned controls so they can read them later.
 * AddCheckMethodComboBox fills a combo box with every ConditionCheckMethod value as its friendly
 * string.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Alto.Controls.BatchRenamer
{
    /// <summary>
    /// リネームルール設定パネルの中に置く詳細パネルの基底クラスです。
    /// 子コントロールはすべてこのパネル直下に置くので、設定パネル側のフォーカス・プレビュー更新の処理が届きます。
    /// </summary>
    public class RenamingRuleDetailPanelBase : UserControl
    {
        /// <summary>
        /// 1 行の高さ。
        /// </summary>
        protected const int ROW_HEIGHT = 27;

        /// <summary>
        /// The default 208 by 48 fits rows 0 and 1, because row 1 starts at 27 and a label is 21
        /// high; taller panels set Height themselves.
        /// </summary>
        public RenamingRuleDetailPanelBase()
        {
            this.DoubleBuffered = true;
            this.BackColor = Color.FromArgb(41, 55, 72);
            this.Margin = new Padding(0);
            this.Size = new Size(208, 48);
        }

        protected Label AddLabel(string text, int row, int left, int width)
        {
            Label lbl = new Label();
            lbl.Font = new Font("Calibri", 9F);
            lbl.ForeColor = Color.White;
            // Row 1 lands at y 27. Text is right aligned so each label ends beside the control to
            // its right.
            lbl.Location = new Point(left, row * ROW_HEIGHT);
            lbl.Size = new Size(width, 21);
            lbl.Text = text;
            lbl.TextAlign = ContentAlignment.MiddleRight;
            this.Controls.Add(lbl);
            return lbl;
        }

        protected AltoComboBox2 AddComboBox(int row, int left, int width, IEnumerable<string> items, string selectedItem)
        {
            AltoComboBox2 cmb = new AltoComboBox2();
            cmb.BorderColor = Color.FromArgb(76, 87, 101);
            // Both the text area and the drop-down use the rules panel's text box background, so
            // combo boxes match the text boxes.
            cmb.TextBackColor = RenamingRulesPanel.COLOR_TEXT_BOX_BACKGROUND;
            cmb.PopUpBackColor = RenamingRulesPanel.COLOR_TEXT_BOX_BACKGROUND;
            cmb.ItemHotBackColor = Color.FromArgb(72, 86, 103);
            cmb.DropDownHeight = 100;
            cmb.Location = new Point(left, row * ROW_HEIGHT);
            cmb.Size = new Size(width, 21);
            foreach (string item in items)
            {
                cmb.Items.Add(item);
            }
            // The entry to preselect is found by its shown string, so selectedItem must equal one
            // of the items exactly.
            cmb.SelectedIndex = cmb.Items.IndexOf(selectedItem);
            this.Controls.Add(cmb);
            return cmb;
        }

        protected AltoNumericUpDown AddNumericUpDown(int row, int left, int width, double minimum, double maximum, bool isInteger, double value)
        {
            AltoNumericUpDown nud = new AltoNumericUpDown();
            nud.BorderColor1 = Color.FromArgb(76, 87, 101);
            nud.BorderColor2 = Color.FromArgb(41, 55, 72);
            nud.ButtonBackgroundColor1 = Color.FromArgb(13, 13, 13);
            nud.ButtonBackgroundColor2 = Color.FromArgb(23, 23, 23);
            nud.ButtonTriangleColor1 = Color.FromArgb(178, 169, 135);
            nud.ButtonTriagnleColor2 = Color.FromArgb(171, 139, 18);
            nud.ButtonWidth = 14;
            nud.BackColor = RenamingRulesPanel.COLOR_TEXT_BOX_BACKGROUND;
            nud.ForeColor = Color.White;
            nud.Font = new Font("Calibri", 9F);
            nud.TextAlign = HorizontalAlignment.Right;
            nud.IsInteger = isInteger;
            nud.DigitsForNotIntegerValue = 3;
            nud.Minimum = minimum;
            nud.Maximum = maximum;
            nud.Value = value;
            // The extra pixel and the height of 19 centre the box beside a 21-high label on the
            // same row: for row 1 the box spans y 28 to 47 and the label spans 27 to 48.
            nud.Location = new Point(left, row * ROW_HEIGHT + 1);
            nud.Size = new Size(width, 19);
            this.Controls.Add(nud);
            return nud;
        }

        protected AltoTextBox AddTextBox(int row, int left, int width, string text)
        {
            AltoTextBox txt = new AltoTextBox();
            txt.BorderColor1 = Color.FromArgb(76, 87, 101);
            txt.BorderColor2 = Color.FromArgb(41, 55, 72);
            txt.BackColor = RenamingRulesPanel.COLOR_TEXT_BOX_BACKGROUND;
            txt.ForeColor = Color.White;
            txt.Font = new Font("Calibri", 9F);
            // Uses the same one-pixel offset and height of 19 as the numeric up-down, so text
            // boxes line up with labels.
            txt.Location = new Point(left, row * ROW_HEIGHT + 1);
            txt.Size = new Size(width, 19);
            txt.Text = text;
            this.Controls.Add(txt);
            return txt;
        }

        /// <summary>
        /// 比較方法のコンボボックスを作成します。
        /// </summary>
        protected AltoComboBox2 AddCheckMethodComboBox(BatchRenameWorker.ConditionCheckMethod selected)
        {
            List<string> items = new List<string>();
            foreach (BatchRenameWorker.ConditionCheckMethod method in System.Enum.GetValues(typeof(BatchRenameWorker.ConditionCheckMethod)))
            {
                items.Add(method.ToFriendlyString());
            }
            // Always placed at row 0, left 0, 100 wide; the entry preselected is the friendly
            // string of selected.
            return AddComboBox(0, 0, 100, items, selected.ToFriendlyString());
        }
    }
}
