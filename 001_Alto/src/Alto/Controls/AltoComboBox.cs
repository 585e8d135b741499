/*
 * A custom-drawn drop-down selector built on UserControl. It paints a bordered text area showing
 * the string at the selected index, plus an owner-drawn arrow button that is added when the
 * control loads. Pressing that button opens a borderless top-most form just under the control,
 * listing every item as a label inside a panel that scrolls with a custom vertical bar when the
 * items are taller than the requested height. Clicks in that list, the Up/Down keys and letter
 * keys all go through one handler, which stores the new index, closes the list form, repaints and
 * raises IndexChanged. Letter jumps use a dictionary of sorted items grouped by upper-cased first
 * character, and the list form is closed when the parent is clicked or moved, the control loses
 * focus or the form is deactivated.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Alto.Controls
{
    /// <summary>
    /// ドロップダウンリストの表示が可能なコンボボックス
    /// </summary>
    public class AltoComboBox : UserControl
    {
        #region 定数

        /// <summary>
        /// SIZE is the fixed control height, applied in the constructor and again on Load.
        /// BUTTON_SIZE is the side of the square arrow button, and that width is also kept out of
        /// the text area.
        /// </summary>
        private const int SIZE             = 21;
        private const int BUTTON_SIZE      = 19;
        /// <summary>
        /// Opacity of the gray wash painted over the whole control while it is disabled.
        /// </summary>
        private const int DISABLE_ALPHA    = 16;
        /// <summary>
        /// Sentinel for "nothing selected". m_selectedIndex starts at this value, and SelectedText,
        /// GoToNextItem and JumpItems test against it.
        /// </summary>
        public static int NON_SELECTED_INDEX = -1;

        #endregion

        #region プロパティ

        [Editor("System.Windows.Forms.Design.StringCollectionEditor, System.Design", typeof(UITypeEditor))]
        [TypeConverter(typeof(CollectionConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public StringCollection Items
        {
            get { return m_items; }
            // Assigning a new collection rebuilds the letter-jump dictionary at once. Adding to
            // the existing collection through the getter does not, so the dictionary catches up
            // only on the next assignment or in OnCreateControl.
            set 
            { 
                this.m_items = value;
                SetJumpListDictionary();
            }
        }

        public override Font Font
        {
            get { return base.Font; }
            set { base.Font = value; }
        }

        /// <summary>
        /// Reads and writes m_backColor rather than the base property.
        /// </summary>
        public override System.Drawing.Color BackColor
        {
            get { return this.m_backColor; }
            set { this.m_backColor = value; }
        }

        public System.Drawing.Color BorderColor
        {
            get { return this.m_borderColor; }
            set { this.m_borderColor = value; }
        }

        /// <summary>
        /// Fills the text area, becomes the arrow button's background on Load, and is passed to the
        /// list form as its background.
        /// </summary>
        public System.Drawing.Color TextBackColor
        {
            get { return this.m_textBackColor; }
            set { this.m_textBackColor = value; }
        }

        /// <summary>
        /// Mapped to TextRenderer flags in RenderText, where each of the nine ContentAlignment
        /// values picks a horizontal and a vertical placement.
        /// </summary>
        public ContentAlignment TextAlign
        {
            get { return this.m_textAlign; }
            set { this.m_textAlign = value; }
        }

        #region インデックス関係
        public int SelectedIndex
        {
            get { return this.m_selectedIndex; }
            // The setter neither range-checks nor compares with the old value. Each assignment
            // raises IndexChanged, even for the current index, and then repaints. The list,
            // keyboard and letter paths bypass this setter and write m_selectedIndex in
            // m_itemsForm_SelectedIndexChanged.
            set 
            { 
                this.m_selectedIndex = value;

                if (IndexChanged != null)
                {
                    IndexChanged(this.m_selectedIndex);
                }

                Refresh();
            }
        }
        #endregion

        /// <summary>
        /// Height in pixels passed to the list form. The form shrinks below it when all items fit,
        /// and gets a scroll bar otherwise.
        /// </summary>
        public int DropDownHeight
        {
            get { return this.m_dropDownHeight; }
            set { this.m_dropDownHeight = value; }
        }

        public string SelectedText
        {
            // Reading this can change state. An index at or past the item count (for example 5
            // after Items was replaced by a three-item collection) is reset through the
            // SelectedIndex setter, which raises IndexChanged with -1 and repaints before an empty
            // string is returned.
            get
            {
                if (m_selectedIndex == NON_SELECTED_INDEX)
                {
                    return string.Empty;
                }
                else
                {
                    if (m_selectedIndex >= m_items.Count)
                    {
                        SelectedIndex = NON_SELECTED_INDEX;
                        return string.Empty;
                    }
                    else
                    {
                        return m_items[m_selectedIndex];
                    }
                }
            }
        }

        #endregion

        #region イベントデリゲード

        /// <summary>
        /// Raised with the new index by the SelectedIndex setter and by every selection made from
        /// the list, the Up/Down keys or a letter key.
        /// </summary>
        public event Alto.IndexChangeEventHandler IndexChanged;

        #endregion

        #region メンバ
        /// <summary>
        /// Visual states of the arrow button, which decide the image it paints.
        /// </summary>
        private enum ButtonState
        {
            Normal,
            Hot,
            Pressed
        }

        /// <summary>
        /// Arrow button drawn from images. It is made non-selectable so it does not take focus
        /// itself; its MouseDown handler in the combo box focuses the combo box instead.
        /// </summary>
        internal class ShowItemsButton : Button
        {
            /// <summary>
            /// Moves from Normal to Hot on enter, to Pressed on press, back to Hot on release and
            /// to Normal on leave. Each change repaints at once with Refresh.
            /// </summary>
            private ButtonState m_currentState;

            /// <summary>
            /// Images drawn in place of the drop-down resources when set.
            /// </summary>
            public Image NormalImage { get; set; }
            public Image HotImage { get; set; }
            public Image PressedImage { get; set; }

            public ShowItemsButton()
            {
                SetStyle(ControlStyles.Selectable, false);
                DoubleBuffered = true;
            }

            protected override void OnPaint(PaintEventArgs pevent)
            {
                pevent.Graphics.Clear(BackColor);
                pevent.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                pevent.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;

                // A custom image set for the current state takes priority. Only when that image is
                // null does the switch fall back to the built-in resource for that state.
                Image image = m_currentState == ButtonState.Hot ? HotImage : m_currentState == ButtonState.Pressed ? PressedImage : NormalImage;
                if (image != null)
                    pevent.Graphics.DrawImage(image, 0, 0, image.Width, image.Height);
                else switch (m_currentState)
                {
                    case ButtonState.Normal:
                        {
                            pevent.Graphics.DrawImage(Alto.Properties.Resources.DropDownNormal,
                                0, 
                                0, 
                                Alto.Properties.Resources.DropDownNormal.Width,
                                Alto.Properties.Resources.DropDownNormal.Height);
                        }
                        break;

                    case ButtonState.Hot:
                        {
                            pevent.Graphics.DrawImage(Alto.Properties.Resources.DropDownHover,
                                0, 
                                0, 
                                Alto.Properties.Resources.DropDownHover.Width, 
                                Alto.Properties.Resources.DropDownHover.Height);
                        }
                        break;

                    case ButtonState.Pressed:
                        {
                            pevent.Graphics.DrawImage(Alto.Properties.Resources.DropDownSelected, 
                                0, 
                                0,
                                Alto.Properties.Resources.DropDownSelected.Width, 
                                Alto.Properties.Resources.DropDownSelected.Height);
                        }
                        break;
                }

                // 活性状態に応じて半透明の灰色を描画する
                if (!Parent.Enabled)
                {
                    using (var brush = new SolidBrush(Color.FromArgb(64, Color.Gray)))
                    {
                        pevent.Graphics.FillRectangle(brush, this.ClientRectangle);
                    }
                }
            }

            protected override void OnMouseEnter(EventArgs e)
            {
                base.OnMouseEnter(e);
                m_currentState = ButtonState.Hot;
                Refresh();
            }

            protected override void OnMouseLeave(EventArgs e)
            {
                m_currentState = ButtonState.Normal;
                Refresh();
                base.OnMouseLeave(e);
            }

            protected override void OnMouseDown(MouseEventArgs mevent)
            {
                m_currentState = ButtonState.Pressed;
                Refresh();
                base.OnMouseDown(mevent);
            }

            protected override void OnMouseUp(MouseEventArgs mevent)
            {
                m_currentState = ButtonState.Hot;
                Refresh();
                base.OnMouseUp(mevent);
            }
        }

        /// <summary>
        /// Created in AltoComboBox_Load, not in the constructor, and disposed in
        /// AltoComboBox_Disposed.
        /// </summary>
        private ShowItemsButton m_btnItemShowButton;
        private StringCollection m_items = new StringCollection();
        private Color m_borderColor = Color.FromArgb(76, 87, 101);
        private Color m_backColor = Color.FromArgb(41, 55, 72);
        private Color m_textBackColor = Color.FromArgb(30, 44, 61);
        private ContentAlignment m_textAlign = ContentAlignment.MiddleLeft;
        private int m_selectedIndex = -1;
        private int m_dropDownHeight = 100;

        private string m_beforeSelectedText = string.Empty;

        /// <summary>
        /// Maps an upper-cased first character to the items that start with it, in sorted order.
        /// SetJumpListDictionary builds it, and OnPreviewKeyDown and JumpItems read it.
        /// </summary>
        private Dictionary<string, List<string>> m_jumpItemListDictionary = new Dictionary<string, List<string>>();

        /// <summary>
        /// While the list is open, this reference is non-null and m_bShownItemsForm is true.
        /// CloseItemsForm resets both together, and ShowOrCloseItemsForm opens a new form only when
        /// both say closed.
        /// </summary>
        private ItemsForm m_itemsForm;
        private bool m_bShownItemsForm;

        private IContainer components;

        /// <summary>
        /// Borderless top-most popup listing the items. It reports a click as an item index through
        /// its own IndexChanged, and the owning combo box handles the rest.
        /// </summary>
        private class ItemsForm : Form
        {
            private Size m_size = Size.Empty;
            private Color m_borderColor = Color.White;
            private Font m_font;
            private string[] m_itemArray;
            private Panel m_innerPanel;
            private string m_selectedText;

            public event Alto.IndexChangeEventHandler IndexChanged;

            /// <summary>
            /// Items are copied into an array here, so later changes to the StringCollection do not
            /// alter a list that is already open. The requested size is kept in m_size and applied
            /// only in OnShown, where the controls are built.
            /// </summary>
            public ItemsForm(int width, int height, Point location, Color borderColor, Color foreColor, Color backColor, Font font, StringCollection sc, string selectedText)
            {
                AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
                AutoSize = false;
                AutoSizeMode = AutoSizeMode.GrowOnly;
                DoubleBuffered = true;
                FormBorderStyle = FormBorderStyle.None;
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.Manual;
                TopMost = true;
                SetDesktopLocation(location.X, location.Y);
                m_size = new Size(width, height);
                m_borderColor = borderColor;
                ForeColor = foreColor;
                BackColor = backColor;
                m_font = font;
                m_itemArray = new string[sc.Count];
                sc.CopyTo(m_itemArray, 0);
                m_selectedText = selectedText;
            }

            /// <summary>
            /// Builds the list only once the form is shown. One label per item is stacked top to
            /// bottom in m_innerPanel, which sits inside displayPanel; displayPanel clips it, and
            /// the scroll bar moves it.
            /// </summary>
            protected override void OnShown(EventArgs e)
            {
                base.OnShown(e);

                Size = m_size;

                m_innerPanel = new Panel();
                m_innerPanel.Location = new Point(0, 0);

                // アイテムの登録
                var curY = 0;
                var biggestWidth = 0;
                foreach (var item in m_itemArray)
                {
                    var lbl = new Label();
                    lbl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                    lbl.AutoSize = true;
                    lbl.BorderStyle = BorderStyle.None;
                    lbl.Font = m_font;
                    lbl.ForeColor = Colors.AltoComboBoxNormalForeColor;
                    lbl.Location = new Point(0, curY);
                    lbl.Text = item;
                    lbl.TextAlign = ContentAlignment.MiddleLeft;
                    lbl.MouseEnter += new EventHandler(this.lbl_MouseEnter);
                    lbl.MouseLeave += new EventHandler(this.lbl_MouseLeave);
                    lbl.MouseUp += new MouseEventHandler(this.lbl_MouseUp);
                    // The tag is the item's position in the array, found with IndexOf, so a
                    // duplicate string reports the index of its first occurrence.
                    lbl.Tag = m_itemArray.ToList().IndexOf(item);

                    biggestWidth = Math.Max(biggestWidth, lbl.Width);
                                        
                    m_innerPanel.Controls.Add(lbl);

                    // Labelのサイズ調整
                    var curH = lbl.Height;
                    lbl.AutoSize = false;
                    lbl.Width = m_innerPanel.Width;
                    lbl.Height = curH;
                    lbl.Location = new Point(0, curY);

                    curY = lbl.Bottom;
                }

                // アイテムを設定した
                m_innerPanel.Size = new Size(this.Width - 2, curY + 2);

                // 表示範囲
                var displayPanel = new Panel();
                // Inset by 1 pixel on every side so the border painted in OnPaint stays visible
                // around it.
                displayPanel.Size = new Size(this.Width - 2, this.Height - 2);
                displayPanel.Location = new Point(1, 1);

                // スクロールバーの登録
                AltoVScrollBar vscrollBar = null;
                // The scroll bar appears when the items are at least as tall as the visible area.
                // For example, a DropDownHeight of 100 gives a 98-pixel display panel; items
                // totalling 150 pixels give a 152-pixel inner panel. The bar then gets Maximum
                // 152, LargeChange 98 and SmallChange 15, and the inner panel loses 8 pixels of
                // width to make room for it.
                if (m_innerPanel.Height >= displayPanel.Height)
                {
                    vscrollBar = new AltoVScrollBar();
                    vscrollBar.Size = new Size(8, displayPanel.Height - 2);
                    vscrollBar.Minimum = 0;
                    vscrollBar.Maximum = m_innerPanel.Height;
                    vscrollBar.LargeChange = displayPanel.Height;
                    vscrollBar.SmallChange = (int)(m_innerPanel.Height * 0.1f);
                    vscrollBar.Value = 0;

                    m_innerPanel.Width -= vscrollBar.Width;
                    
                    // スクロールバーの設置
                    vscrollBar.Location = new Point(displayPanel.Width - vscrollBar.Width - 1, 1);
                    vscrollBar.Scroll += new EventHandler(vscrollBar_Scroll);
                    displayPanel.Controls.Add(vscrollBar);
                    displayPanel.Controls.Add(m_innerPanel);
                    Controls.Add(displayPanel);
                }
                else
                { 
                    // With no scroll bar, the display panel and the form shrink to fit the items.
                    // For example, 60 pixels of stacked labels give a 62-pixel panel and a
                    // 64-pixel form.
                    displayPanel.Controls.Add(m_innerPanel);
                    displayPanel.Height = m_innerPanel.Height;

                    this.Height = displayPanel.Height + 2;
                    Controls.Add(displayPanel);
                }

                // 選択されているアイテムまでスクロールしておく
                if (m_selectedText != null && m_selectedText != string.Empty && vscrollBar != null)
                {
                    foreach (var control in m_innerPanel.Controls)
                    {
                        var lbl = control as Label;
                        if (lbl != null)
                        {
                            if (lbl.Text == m_selectedText)
                            {
                                vscrollBar.Value = lbl.Top;
                                break;
                            }
                        }
                    }
                }
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                using (var pen = new Pen(m_borderColor, 1.0f))
                {
                    e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                }
            }

            /// <summary>
            /// The form handles the wheel itself. It searches its panels for an enabled
            /// AltoVScrollBar and moves it by one SmallChange: up for a positive delta, down
            /// otherwise.
            /// </summary>
            protected override void OnMouseWheel(MouseEventArgs e)
            {
                base.OnMouseWheel(e);

                foreach (var control in Controls)
                {
                    var panel = control as Panel;
                    if (panel != null)
                    {
                        foreach (var paneledControl in panel.Controls)
                        {
                            var vscrollBar = paneledControl as AltoVScrollBar;
                            if (vscrollBar != null)
                            {
                                if (vscrollBar.Enabled)
                                {
                                    vscrollBar.Value = (Math.Sign(e.Delta) == 1) ?
                                        vscrollBar.Value - vscrollBar.SmallChange :
                                        vscrollBar.Value + vscrollBar.SmallChange;
                                }
                            }
                        }
                    }
                }
            }
            
            /// <summary>
            /// Highlights the item under the pointer with the shared hot colors.
            /// </summary>
            private void lbl_MouseEnter(object sender, EventArgs e)
            {
                var lbl = sender as Label;
                if (lbl != null)
                {
                    lbl.ForeColor = Colors.AltoComboBoxHotForeColor;
                    lbl.BackColor = Colors.AltoComboBoxHotBackColor;
                }
            }

            /// <summary>
            /// Restores the normal colors, taking the background from the label's parent panel.
            /// </summary>
            private void lbl_MouseLeave(object sender, EventArgs e)
            {
                var lbl = sender as Label;
                if (lbl != null)
                {
                    lbl.ForeColor = Colors.AltoComboBoxNormalForeColor;
                    lbl.BackColor = lbl.Parent.BackColor;
                }
            }

            /// <summary>
            /// The selection is reported on mouse release. The owning combo box's handler then
            /// stores the index and closes this form.
            /// </summary>
            private void lbl_MouseUp(object sender, MouseEventArgs e)
            {
                var lbl = sender as Label;
                if (lbl != null)
                {
                    if (IndexChanged != null)
                    {
                        IndexChanged(int.Parse(lbl.Tag.ToString()));
                    }
                }
            }
            
            /// <summary>
            /// Scrolling shifts the inner panel up by the bar's value; for example, a value of 40
            /// places it at Top -40 inside the clipping display panel.
            /// </summary>
            private void vscrollBar_Scroll(object sender, EventArgs e)
            {
                var vscrollBar = sender as AltoVScrollBar;
                if (vscrollBar != null)
                {
                    m_innerPanel.Top = -vscrollBar.Value;
                    vscrollBar.Refresh();
                }
            }
        }
        #endregion

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AltoComboBox()
        {
            // InitializeComponent sets a size of 86 by 43, and the fixed height is forced back to
            // SIZE below.
            this.InitializeComponent();
            
            // ちらつき防止
            SetStyle(System.Windows.Forms.ControlStyles.FixedHeight, true);

            // 親の背景が透過させるとUIが乱れるので、実際には反映されない透過処理を有効にしておく
            SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);

            // イベントハンドラ
            this.Load += new EventHandler(this.AltoComboBox_Load);
            this.Disposed += new EventHandler(this.AltoComboBox_Disposed);
            LostFocus += new EventHandler(AltoComboBox_LostFocus);

            // 高さを固定する
            this.Height = SIZE;
        }

        /// <summary>
        /// Rebuilds m_jumpItemListDictionary from scratch. The items are copied, sorted with the
        /// default string comparer and grouped by upper-cased first character; for example, "beta",
        /// "Apple" and "banana" become A→[Apple] and B→[banana, beta]. Within a group, the sort
        /// order is the order JumpItems cycles through.
        /// </summary>
        public void SetJumpListDictionary()
        {
            m_jumpItemListDictionary.Clear();

            List<string> sortedItems = new List<string>();

            foreach (var item in m_items)
            {
                sortedItems.Add(item);
            }

            if (sortedItems.Count != 0)
            {
                sortedItems.Sort();
            }

            foreach (var sortedItem in sortedItems)
            {
                // Items are grouped by their upper-cased first character. An empty item has no
                // first character and is left out.
                if (string.IsNullOrEmpty(sortedItem))
                {
                    continue;
                }
                var key = sortedItem.First().ToString().ToUpper();
                if (!m_jumpItemListDictionary.ContainsKey(key))
                {
                    m_jumpItemListDictionary.Add(key, new List<string>());
                }
                m_jumpItemListDictionary[key].Add(sortedItem);
            }
        }

        /// <summary>
        /// Rebuilds the dictionary once the control is created, which covers items added to the
        /// collection before then without assigning Items.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            SetJumpListDictionary();
        }
        
        /// <summary>
        /// The paint order matters: border first, then the text background, then the text, and last
        /// the disabled wash over everything.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // 境界線
            using (Pen borderPen = new Pen(this.m_borderColor, 1.0f))
            {
                e.Graphics.DrawRectangle(borderPen, 0, 0, this.Width - 1, this.Height - 1);
            }
        
            // テキスト背景
            Rectangle textBounds = new Rectangle(2, 2, this.Width - BUTTON_SIZE - 4, this.Height - 4);
            using (SolidBrush textBackBrush = new SolidBrush(m_textBackColor))
            {
                e.Graphics.FillRectangle(textBackBrush, textBounds);
            }

            // テキスト
            this.RenderText(e.Graphics, textBounds);

            // 活性状態に応じて半透明の灰色を描画する
            if (!this.Enabled)
            {
                using (var brush = new SolidBrush(Color.FromArgb(DISABLE_ALPHA, Color.Gray)))
                {
                    e.Graphics.FillRectangle(brush, this.ClientRectangle);
                }
            }
        }

        /// <summary>
        /// Repaints so RenderText can add or remove the dotted focus rectangle.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            this.Refresh();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            this.Refresh();
        }

        /// <summary>
        ///  キー入力受け取り
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            base.OnPreviewKeyDown(e);
            // Up and Down are marked as input keys so they reach this control instead of moving
            // focus, and each one steps the selection by one item.
            switch (e.KeyCode)
            {
                case Keys.Up:
                    {
                        GoToNextItem(false);
                        e.IsInputKey = true;
                    }
                    break;

                case Keys.Down:
                    {
                        GoToNextItem(true);
                        e.IsInputKey = true;
                    }
                    break;
                default:
                    {
                        // Only letter keys can match, because their Keys names are single
                        // upper-case letters like the dictionary keys. A digit key is named "D1"
                        // or "NumPad1" and never equals a one-character key. A key code with no
                        // name, such as a Japanese keyboard's half/full-width key, matches nothing.
                        if (m_jumpItemListDictionary.ContainsKey((Enum.GetName(typeof(Keys), e.KeyCode) ?? string.Empty).ToUpper()))
                        {
                            JumpItems(Enum.GetName(typeof(Keys), e.KeyCode).ToUpper());
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Does nothing unless a form exists and is marked shown. Otherwise it closes and disposes
        /// the form and clears both the reference and the flag, so the next button press builds a
        /// fresh form.
        /// </summary>
        private void CloseItemsForm()
        {
            if (m_itemsForm != null)
            {
                if (m_bShownItemsForm)
                {
                    m_itemsForm.Close();

                    // クローズでは正しく閉じられてない場合があるので念のためDisposeもしておく
                    if (m_itemsForm != null)
                    {
                        m_itemsForm.Dispose();
                        m_itemsForm = null;
                        m_bShownItemsForm = false;
                    }
                }
            }
        }

        /// <summary>
        /// テキスト描画
        /// </summary>
        /// <param name="g"></param>
        /// <param name="bounds"></param>
        private void RenderText(Graphics g, Rectangle bounds)
        {   
            // Starts from HorizontalCenter, which the Center cases keep and the Left and Right
            // cases replace; each case then adds its vertical flag. MiddleLeft, the default,
            // becomes Left | VerticalCenter.
            TextFormatFlags flags = TextFormatFlags.HorizontalCenter;

            // テキストの位置
            switch (m_textAlign)
            {
                case System.Drawing.ContentAlignment.BottomCenter:
                {
                    flags |= TextFormatFlags.Bottom;
                    break;
                }
                case System.Drawing.ContentAlignment.BottomLeft:
                {
                    flags = TextFormatFlags.Left;
                    flags |= TextFormatFlags.Bottom;
                    break;
                }
                case System.Drawing.ContentAlignment.BottomRight: 
                {
                    flags = TextFormatFlags.Right;
                    flags |= TextFormatFlags.Bottom;
                    break;
                }
                case System.Drawing.ContentAlignment.MiddleCenter:
                {
                    flags |= TextFormatFlags.VerticalCenter;
                    break;
                }
                case System.Drawing.ContentAlignment.MiddleLeft:
                {
                    flags = TextFormatFlags.Left;
                    flags |= TextFormatFlags.VerticalCenter;
                    break;
                }
                case System.Drawing.ContentAlignment.MiddleRight:
                {
                    flags = TextFormatFlags.Right;
                    flags |= TextFormatFlags.VerticalCenter;
                    break;
                }
                case System.Drawing.ContentAlignment.TopCenter:
                {
                    flags |= TextFormatFlags.Top;
                    break;
                }
                case System.Drawing.ContentAlignment.TopLeft:
                {
                    flags = TextFormatFlags.Left;
                    flags |= TextFormatFlags.Top;
                    break;
                }
                case System.Drawing.ContentAlignment.TopRight:
                {
                    flags = TextFormatFlags.Right;
                    flags |= TextFormatFlags.Top;
                    break;
                }
            }

            try
            {
                // Text is drawn only for an index inside the current item range, so an unselected
                // or stale index leaves the area empty. The dotted focus rectangle follows the
                // same condition and shows only when the control is focused and has text.
                if (m_items.Count != 0 && m_selectedIndex != -1 && m_selectedIndex < m_items.Count)
                {
                    TextRenderer.DrawText(g, m_items[m_selectedIndex], this.Font, bounds, this.ForeColor, flags);

                    if (this.Focused)
                    {
                        using (var pen = new Pen(Color.FromArgb(128, Color.DarkGray)))
                        {
                            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                            g.DrawRectangle(pen, bounds);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any drawing exception is shown in a message box instead of propagating out of
                // OnPaint.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 一つ上か一つ下のアイテムへ移動
        /// </summary>
        private void GoToNextItem(bool goToNext)
        {
            // Clamps at both ends rather than wrapping. With three items, Down at index 2 goes to
            // 3, which equals Count, so it returns to 2; Up at 0 goes to -1 and returns to 0. From
            // no selection, either key selects index 0, even for an empty list, in which case
            // RenderText draws nothing because Count is 0.
            var newIndex = m_selectedIndex;
            if (newIndex == NON_SELECTED_INDEX)
            {
                // 未選択なら１番目
                newIndex = 0;
            }
            else
            {
                // 選択されていればその一つ下か一つ上にインデックスを移動
                if (goToNext)
                {
                    newIndex++;
                    if (newIndex == m_items.Count)
                    {
                        newIndex = m_items.Count - 1;
                    }
                }
                else
                {
                    newIndex--;
                    if (newIndex == -1)
                    {
                        newIndex = 0;
                    }
                }
            }

            m_itemsForm_SelectedIndexChanged(newIndex);
        }

        /// <summary>
        /// Jキーで遷移するインデックスを決定する
        /// </summary>
        /// <param name="key"></param>
        private void JumpItems(string key)
        {
            // Called only with a key present in the dictionary. With no selection, or a selection
            // whose first letter differs, it picks the group's first sorted item; with a selection
            // in the same group, it moves to the next sorted item and wraps. For group B =
            // [banana, beta], banana goes to beta and beta wraps back to banana. Entries map back
            // through IndexOf, so duplicates resolve to their first occurrence.
            var newIndex = m_selectedIndex;
            if (newIndex == NON_SELECTED_INDEX)
            {
                // 未選択なら同じ頭文字の先頭のアイテム
                newIndex = m_items.IndexOf(m_jumpItemListDictionary[key].First());
            }
            else if (newIndex >= 0 && newIndex < m_items.Count && !string.IsNullOrEmpty(m_items[newIndex]) && m_items[newIndex].First().ToString().ToUpper() == key)
            {
                // 同じ頭文字のアイテムが選択されていれば、その次のアイテム（末尾なら先頭）
                int jumpIndex = m_jumpItemListDictionary[key].IndexOf(m_items[newIndex]);
                if (jumpIndex != m_jumpItemListDictionary[key].Count - 1)
                {
                    jumpIndex++;
                }
                else
                {
                    jumpIndex = 0;
                }
                newIndex = m_items.IndexOf(m_jumpItemListDictionary[key][jumpIndex]);
            }
            else
            {
                newIndex = m_items.IndexOf(m_jumpItemListDictionary[key].First());
            }

            m_itemsForm_SelectedIndexChanged(newIndex);
        }

        /// <summary>
        /// 表示モードに応じて表示を切り替える
        /// </summary>
        private void ShowOrCloseItemsForm()
        {
            // Acts as a toggle: it opens a new list form only when none exists and none is marked
            // shown, and otherwise closes the current one.
            if (m_itemsForm == null && m_bShownItemsForm == false)
            {
                // 追加位置
                var itemShowLocation = PointToScreen(new Point(this.Left, this.Bottom));
                itemShowLocation.X -= Left;
                itemShowLocation.Y -= Bottom;
                itemShowLocation.Y += Height;
                itemShowLocation.Y -= 1;

                // ドロップダウンフォームの生成
                m_itemsForm = new ItemsForm(Width, m_dropDownHeight, itemShowLocation, m_borderColor, ForeColor, m_textBackColor, Font, m_items, SelectedText);
                m_itemsForm.IndexChanged += new Alto.IndexChangeEventHandler(m_itemsForm_SelectedIndexChanged);
                m_itemsForm.Deactivate += new EventHandler(m_itemsForm_Deactivate);

                // ドロップダウンフォームの表示
                m_itemsForm.Show();
                m_bShownItemsForm = true;
            }
            else
            {
                CloseItemsForm();
            }
        }

        /// <summary>
        /// コンボボックスクリック時に開いていたドロップダウンモードを終了する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Parent_MouseDown(object sender, MouseEventArgs e)
        {
            CloseItemsForm();
        }

        private void Parent_LocationChanged(object sender, EventArgs e)
        {
            CloseItemsForm();
        }

        #region イベント
        /// <summary>
        /// コンボボックス選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_showItemButton_MouseDown(object sender, MouseEventArgs e)
        {
            // コンボボックスにフォーカスを移動する。
            // （新しい選択画面にフォーカスが移動して、新画面から戻ってきた時にフォーカスがずれないように）
            this.Focus();

            // ドロップダウンのオープン、クローズ制御を行います
            ShowOrCloseItemsForm();
        }

        /// <summary>
        /// ドロップダウンで選択されたアイテムが変更された
        /// </summary>
        /// <param name="newSelectedIndex"></param>
        private void m_itemsForm_SelectedIndexChanged(int newSelectedIndex)
        {
            // Shared landing point for list clicks, Up/Down and letter jumps. It writes the field
            // directly rather than through SelectedIndex, so IndexChanged is raised once here,
            // after the form is closed and the control repainted; no range check is made.
            m_selectedIndex = newSelectedIndex;

            CloseItemsForm();

            //ちらつき防止
            Refresh();

            // イベント呼び出し
            if (IndexChanged != null)
            {
                IndexChanged(m_selectedIndex);
            }
        }

        /// <summary>
        /// Closes the list when the popup form stops being the active form.
        /// </summary>
        private void m_itemsForm_Deactivate(object sender, EventArgs e)
        {
            CloseItemsForm();
        }

        /// <summary>
        /// ロード時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AltoComboBox_Load(object sender, EventArgs e)
        {
            // The button's position is computed from Width at load time. Parent must be set here,
            // because its MouseDown and LocationChanged events are subscribed to close the list.
            Height = SIZE;
            
            // ドロップダウンモードボタン
            m_btnItemShowButton = new ShowItemsButton();
            m_btnItemShowButton.BackColor = m_textBackColor;
            m_btnItemShowButton.Size = new System.Drawing.Size(BUTTON_SIZE, BUTTON_SIZE);
            m_btnItemShowButton.Location = new System.Drawing.Point(Width - BUTTON_SIZE - 1, 1);
            m_btnItemShowButton.MouseDown += new MouseEventHandler(this.m_showItemButton_MouseDown);
            Controls.Add(m_btnItemShowButton);

            // 親がクリックされたらドロップダウンモードを終了する
            Parent.MouseDown += new MouseEventHandler(Parent_MouseDown);

            // 親の座標が移動したらドロップダウンモードを終了する
            Parent.LocationChanged += new EventHandler(Parent_LocationChanged);
        }

        /// <summary>
        /// 破棄された時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AltoComboBox_Disposed(object sender, EventArgs e)
        {
            // Releases the arrow button created on Load.
            if (m_btnItemShowButton != null)
            {
                m_btnItemShowButton.Dispose();
                m_btnItemShowButton = null;
            }
        }

        private void AltoComboBox_LostFocus(object sender, EventArgs e)
        {
            CloseItemsForm();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "AltoComboBox";
            this.Size = new System.Drawing.Size(86, 43);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
