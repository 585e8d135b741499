/*
 * A custom-drawn combo box that keeps its choices in a string collection, paints the selected item
 * itself and, when editable, lays a borderless TextBox over the text area for typing. Pressing the
 * drop-down button opens a topmost ItemsForm popup just below the control. A pick in the popup, or
 * an Up/Down key in the text box, goes through m_itemsForm_IndexChanged, which stores the index,
 * writes the text box, closes the popup and raises IndexChanged. The popup is also closed on focus
 * loss, on its own deactivation and on a mouse-down on the parent or a move of the parent. The
 * button is built in OnCreateControl and the text box in OnLoad, so several setters check them for
 * null.
 */
using System;
using ShowItemsButton = Alto.Controls.AltoComboBox.ShowItemsButton;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace Alto.Controls
{
    public partial class AltoEditableComboBox2 : System.Windows.Forms.UserControl
    {
        #region EventHandler
        /// <summary>
        /// Raised with the control itself as sender, both from the SelectedIndex setter and after a
        /// popup or keyboard pick.
        /// </summary>
        public delegate void AltoEditableComboBox2EventHandler(AltoEditableComboBox2 sender);
        public event AltoEditableComboBox2EventHandler IndexChanged;
        #endregion

        #region 定数
        /// <summary>
        /// Value meaning that no item is selected; the SelectedIndex setter, RenderText and the
        /// text box handlers all test against it.
        /// </summary>
        public const int NON_SELECTED_INDEX = -1;
        /// <summary>
        /// Height in pixels, set in the constructor and again in OnCreateControl; together with the
        /// FixedHeight style it keeps the control one text line tall.
        /// </summary>
        private const int SIZE = 21;
        /// <summary>
        /// Side of the square drop-down button; the text area is the control width minus this and a
        /// few border pixels.
        /// </summary>
        private const int BUTTON_SIZE = 19;
        private const int DISABLE_ALPHA = 16;
        /// <summary>
        /// Default for the minimum thumb height handed to the popup's scroll bar.
        /// </summary>
        private const int HEIGHT_MINIMUM_THUMB = 10;
        #endregion

        #region メンバ変数

        /// <summary>
        /// The popup gets its own copy of these strings each time it opens, and the first-letter
        /// index must be rebuilt after any change.
        /// </summary>
        private StringCollection m_items = new StringCollection();

        private Color m_borderColor = Color.FromArgb(76, 87, 101);
        private Color m_backColor = Color.FromArgb(41, 55, 72);
        private Color m_textBackColor = Color.FromArgb(30, 44, 61);
        private Color m_popupBackColor = Color.FromArgb(30, 44, 61);

        private ShowItemsButton m_btnShowItems;
        private int m_selectedIndex = NON_SELECTED_INDEX;
        private int m_dropDownHeight = 100;
        private ItemsForm m_itemsForm;
        private bool m_bShownItemsForm = false;
        private HorizontalAlignment m_textAlign = HorizontalAlignment.Left;
        private string m_beforeSelectedText = string.Empty;
        private Image m_buttonNormal;
        private Image m_buttonHot;
        private Image m_buttonPressed;
        /// <summary>
        /// Upper-cased first character of an item, as a one-character string, mapped to every item
        /// starting with it in sorted order; filled by SetJumpListDictionary and read by JumpItems.
        /// </summary>
        Dictionary<string, List<string>> m_jumpItemListDictionary = new Dictionary<string, List<string>>();
        #endregion

        #region 編集可能テキストボックス
        /// <summary>
        /// When false, the text box is read-only and hidden, and only the text drawn by RenderText
        /// is seen.
        /// </summary>
        private bool m_bEditable = false;
        TextBox m_textBox;
        #endregion

        #region ScrollBar
        /// <summary>
        /// These scroll bar and item colours are only stored here and copied into a new ItemsForm
        /// when it opens, so changes do not reach a popup that is already open.
        /// </summary>
        Color m_scrollbarTrackColor = Colors.ScrollBarTrack;
        Color m_scrollbarArrowNormalColor = Colors.ScrollButtonNormal;
        Color m_scrollbarArrowHotColor = Colors.ScrollButtonHot;
        Color m_scrollbarArrowPressedColor = Colors.ScrollButtonPressed;
        Color m_scrollbarThumbNormalColor = Colors.ScrollThumbNormal;
        Color m_scrollbarThumbMovingColor = Colors.ScrollThumbMove;
        int m_scrollbarMinimumThumbHeight = HEIGHT_MINIMUM_THUMB;
        Color m_itemNormalForeColor = Color.FromArgb(186, 186, 186);
        Color m_itemHotForeColor = Color.White;
        Color m_itemHotBackColor = Color.FromArgb(72, 86, 103);
        #endregion

        #region プロパティ
        [System.ComponentModel.Editor("System.Windows.Forms.Design.StringCollectionEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.CollectionConverter))]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public StringCollection Items
        {
            get { return m_items; }
            // Replacing the collection keeps the current index only if it still fits and rebuilds
            // the jump index; the text box text is not updated.
            set
            {
                m_items = value;
                // With the default -1 this never triggers; e.g. index 4 with a new 3-item list
                // becomes -1.
                if (m_selectedIndex >= m_items.Count)
                {
                    m_selectedIndex = NON_SELECTED_INDEX;
                }
                SetJumpListDictionary();
            }
        }

        public override System.Drawing.Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                // Running OnResize after the base setter lets the layout react to the new font;
                // OnFontChanged separately copies the font to the text box.
                OnResize(EventArgs.Empty);
            }
        }

        /// <summary>
        /// The setter only stores the value; it neither calls the base setter nor repaints, so a
        /// new colour shows at the next paint.
        /// </summary>
        public override Color BackColor
        {
            get { return m_backColor; }
            set { m_backColor = value; }
        }

        public Color BorderColor
        {
            get { return m_borderColor; }
            set { m_borderColor = value; }
        }

        /// <summary>
        /// OnPaint fills the text area with the text box's colour, so this value also decides the
        /// painted background; before the box exists it is applied in SetupTextBox.
        /// </summary>
        public Color TextBackColor
        {
            get { return m_textBackColor; }
            set
            {
                m_textBackColor = value;
                if (m_textBox != null)
                {
                    m_textBox.BackColor = m_textBackColor;
                }
            }
        }

        /// <summary>
        /// Used both by the text box and by RenderText to pick the TextFormatFlags.
        /// </summary>
        public HorizontalAlignment TextAlign
        {
            get { return m_textAlign; }
            set
            {
                m_textAlign = value;
                if (m_textBox != null)
                {
                    m_textBox.TextAlign = m_textAlign;
                }
            }
        }

        public int SelectedIndex
        {
            get { return m_selectedIndex; }
            // Writing the item into the text box raises TextChanged, and since the text is an item
            // the selection is kept; IndexChanged fires even when the value is unchanged. Setting
            // NON_SELECTED_INDEX leaves the text box text as it was.
            set
            {
                m_selectedIndex = value;
                if (m_textBox != null && m_selectedIndex != NON_SELECTED_INDEX)
                {
                    m_textBox.Text = m_items[m_selectedIndex];
                }

                if (IndexChanged != null)
                {
                    IndexChanged(this);
                }

                Refresh();
            }
        }
        /// <summary>
        /// Requested popup height; ItemsForm shrinks itself to the items when they need less.
        /// </summary>
        public int DropDownHeight
        {
            get { return m_dropDownHeight; }
            set { m_dropDownHeight = value; }
        }

        /// <summary>
        /// Reads and writes the text box, which can hold typed text that is no item; before OnLoad
        /// it returns an empty string and ignores writes.
        /// </summary>
        public string SelectedText
        {
            get
            {
                if (m_textBox != null)
                {
                    return m_textBox.Text;
                }
                return string.Empty;
            }
            set
            {
                if (m_textBox != null)
                {
                    // Text that is not an exact item clears the selection through
                    // m_textBox_TextChanged.
                    m_textBox.Text = value;
                }
            }
        }

        /// <summary>
        /// The three button images are forwarded to the button if it already exists; otherwise
        /// OnCreateControl applies the stored values.
        /// </summary>
        public Image ButtonNormal
        {
            get { return m_buttonNormal; }
            set
            {
                m_buttonNormal = value;
                if (m_btnShowItems != null)
                {
                    m_btnShowItems.NormalImage = m_buttonNormal;
                }
            }
        }

        public Image ButtonHot
        {
            get { return m_buttonHot; }
            set
            {
                m_buttonHot = value;
                if (m_btnShowItems != null)
                {
                    m_btnShowItems.HotImage = m_buttonHot;
                }
            }
        }

        public Image ButtonPressed
        {
            get { return m_buttonPressed; }
            set
            {
                m_buttonPressed = value;
                if (m_btnShowItems != null)
                {
                    m_btnShowItems.PressedImage = m_buttonPressed;
                }
            }
        }

        public Color ScrollBarTrackColor
        {
            get { return m_scrollbarTrackColor; }
            set { m_scrollbarTrackColor = value; }
        }

        public Color ScrollBarArrowNormalColor
        {
            get { return m_scrollbarArrowNormalColor; }
            set { m_scrollbarArrowNormalColor = value; }
        }

        public Color ScrollBarArrowHotColor
        {
            get { return m_scrollbarArrowHotColor; }
            set { m_scrollbarArrowHotColor = value; }
        }

        public Color ScrollBarArrowPressedColor
        {
            get { return m_scrollbarArrowPressedColor; }
            set { m_scrollbarArrowPressedColor = value; }
        }

        public Color ScrollBarThumbNormalColor
        {
            get { return m_scrollbarThumbNormalColor; }
            set { m_scrollbarThumbNormalColor = value; }
        }

        public Color ScrollBarThumbMovingColor
        {
            get { return m_scrollbarThumbMovingColor; }
            set { m_scrollbarThumbMovingColor = value; }
        }

        public int ScrollBarMinimumThumbHight
        {
            get { return m_scrollbarMinimumThumbHeight; }
            set { m_scrollbarMinimumThumbHeight = value; }
        }

        /// <summary>
        /// Copied to the popup after it is constructed; ItemsForm's setters also recolour labels
        /// that already exist.
        /// </summary>
        public Color ItemNormalForeColor
        {
            get { return m_itemNormalForeColor; }
            set { m_itemNormalForeColor = value; }
        }

        public Color ItemHotForeColor
        {
            get { return m_itemHotForeColor; }
            set { m_itemHotForeColor = value; }
        }

        public Color ItemHotBackColor
        {
            get { return m_itemHotBackColor; }
            set { m_itemHotBackColor = value; }
        }

        /// <summary>
        /// Used as the popup form's background colour.
        /// </summary>
        public Color PopUpBackColor
        {
            get { return m_popupBackColor; }
            set { m_popupBackColor = value; }
        }

        public bool IsEditable
        {
            get { return m_bEditable; }
            // Read-only and visibility change together; a hidden text box cannot take focus, so
            // its arrow-key handling only runs in editable mode.
            set
            {
                m_bEditable = value;
                if (m_textBox != null)
                {
                    m_textBox.ReadOnly = !m_bEditable;
                    if (m_textBox.ReadOnly)
                    {
                        m_textBox.Hide();
                    }
                    else
                    {
                        m_textBox.Show();
                    }
                }
            }
        }
        #endregion

        #region コンストラクタ
        public AltoEditableComboBox2()
        {
            // InitializeComponent must run first because it creates the components container that
            // Dispose releases.
            this.InitializeComponent();

            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.FixedHeight, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            Height = SIZE;
            // Goes through the Font override, which also calls OnResize.
            Font = new System.Drawing.Font("calibri", 9);
            this.ForeColor = Color.White;

            // コンボボックスはデフォルトイメージを使う
            m_buttonHot = Properties.Resources.DropDownHover;
            // The images are only stored here because the button is created later, in
            // OnCreateControl.
            m_buttonNormal = Properties.Resources.DropDownNormal;
            m_buttonPressed = Properties.Resources.DropDownSelected;
        }
        #endregion

        #region オーバーライド

        #region OnCreateControl
        protected override void OnCreateControl()
        {
            // Any height set after construction is forced back to SIZE here.
            Height = SIZE;
            m_btnShowItems = new ShowItemsButton();
            m_btnShowItems.BackColor = m_textBackColor;
            m_btnShowItems.Size = new Size(BUTTON_SIZE, BUTTON_SIZE);
            // One pixel inside the border at the right end; for a 120-pixel-wide control the
            // button spans x 100 to 118, and the right anchor keeps it there when the width
            // changes.
            m_btnShowItems.Location = new Point(this.Width - BUTTON_SIZE - 1, 1);
            m_btnShowItems.NormalImage = m_buttonNormal;
            m_btnShowItems.HotImage = m_buttonHot;
            m_btnShowItems.PressedImage = m_buttonPressed;
            m_btnShowItems.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            m_btnShowItems.MouseDown += new MouseEventHandler(m_btnShowItems_MouseDown);
            m_btnShowItems.MouseMove += new MouseEventHandler(m_btnShowItems_MouseMove);
            m_btnShowItems.MouseUp += new MouseEventHandler(m_btnShowItems_MouseUp);
            this.Controls.Add(m_btnShowItems);

            // Parent is dereferenced, so the control needs a parent by the time its handle is
            // created; a click on the parent or a move of it closes the popup.
            this.Parent.MouseDown += new MouseEventHandler(Parent_MouseDown);
            this.Parent.LocationChanged += new EventHandler(Parent_LocationChanged);
            // Indexes whatever items were assigned before the handle was created.
            SetJumpListDictionary();
            base.OnCreateControl();
        }
        #endregion

        #region OnLoad
        protected override void OnLoad(EventArgs e)
        {
            // OnPaint reads m_textBox.BackColor, so the text box has to exist before the first
            // paint.
            SetupTextBox();
            base.OnLoad(e);
        }
        #endregion

        #region OnPaint
        /// <summary>
        /// Drawing order is border, text-area fill, item text, the disabled overlay over the client
        /// area, then a dotted focus frame.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            using (Pen borderPen = new Pen(m_borderColor, 1.0f))
            {
                e.Graphics.DrawRectangle(borderPen, 0, 0, Width - 1, this.Height - 1);
            }

            // Text area inside the border and left of the button; a 120×21 control gives (2, 2,
            // 97, 17).
            Rectangle bounds = new Rectangle(2, 2, this.Width - BUTTON_SIZE - 4, this.Height - 4);
            using (SolidBrush background = new SolidBrush(m_textBox.BackColor))
            {
                e.Graphics.FillRectangle(background, bounds);
            }

            // テキストの描画
            RenderText(e.Graphics, bounds);

            // コンポーネント全体の塗り
            if (!Enabled)
            {
                // A translucent gray with alpha 16 out of 255, drawn over everything painted so
                // far.
                using (SolidBrush disableBrush = new SolidBrush(Color.FromArgb(DISABLE_ALPHA, Color.Gray)))
                {
                    e.Graphics.FillRectangle(disableBrush, ClientRectangle);
                }
            }

            // フォーカスがあたっている場合
            if (m_textBox != null && m_textBox.Focused)
            {
                // Black dotted frame drawn only while the text box has focus; RenderText draws its
                // own gray frame when the control itself is focused.
                Rectangle foc = Rectangle.Empty;
                foc.X = 2;
                foc.Y = 2;
                foc.Width = this.Width - BUTTON_SIZE - 4;
                foc.Height = this.Height - 5;
                using (Pen fPen = new Pen(Color.Black, 1.0f))
                {
                    fPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    e.Graphics.DrawRectangle(fPen, foc);
                }
            }
        }
        #endregion

        #region OnGotFocus
        protected override void OnGotFocus(EventArgs e)
        {
            Refresh();
            base.OnGotFocus(e);
        }
        #endregion

        #region OnLostFocus
        protected override void OnLostFocus(EventArgs e)
        {
            // Leaving the control closes any open popup before repainting.
            CloseItemsForm();
            Refresh();
            base.OnLostFocus(e);
        }
        #endregion

        #region OnFontChanged
        protected override void OnFontChanged(EventArgs e)
        {
            if (m_textBox != null)
            {
                m_textBox.Font = Font;
            }
            base.OnFontChanged(e);
        }
        #endregion

        #region OnForeColorChanged
        protected override void OnForeColorChanged(EventArgs e)
        {
            if (m_textBox != null)
            {
                m_textBox.ForeColor = ForeColor;
            }
            base.OnForeColorChanged(e);
        }
        #endregion

        #region OnSizeChanged
        protected override void OnSizeChanged(EventArgs e)
        {
            if (m_textBox != null)
            {
                // Only the width follows resizes, because the height is fixed.
                m_textBox.Width = this.Width - BUTTON_SIZE - 4;
            }
            base.OnSizeChanged(e);
        }
        #endregion

        #region OnEnabledChanged
        protected override void OnEnabledChanged(EventArgs e)
        {
            Refresh();
            base.OnEnabledChanged(e);
        }
        #endregion

        #endregion

        /// <summary>
        /// Rebuilds the first-letter index used by JumpItems. Empty items have no first letter and
        /// are left out. Items added through the Items getter are not indexed until this runs
        /// again.
        /// </summary>
        public void SetJumpListDictionary()
        {
            // 辞書クリア
            m_jumpItemListDictionary.Clear();
            // The items are sorted before grouping so each letter's list is in order; e.g. "beta",
            // "Alpha", "apple" give A → [Alpha, apple] and B → [beta].
            List<string> sortItems = new List<string>();

            // ソート
            foreach (string columnName in m_items)
            {
                sortItems.Add(columnName);
            }

            if (sortItems.Count != 0)
            {
                sortItems.Sort();
            }

            // ソート後登録
            foreach (string sortColumnName in sortItems)
            {
                // Skipped because First() would throw on an empty string.
                if (string.IsNullOrEmpty(sortColumnName))
                {
                    continue;
                }
                // 最初の文字
                string firstWord = sortColumnName.First().ToString().ToUpper();

                if (!m_jumpItemListDictionary.ContainsKey(firstWord))
                {
                    m_jumpItemListDictionary.Add(firstWord, new List<string>());
                }

                // Duplicate items are each added, so a letter's list can hold the same string
                // twice.
                m_jumpItemListDictionary[firstWord].Add(sortColumnName);
            }
        }

        /// <summary>
        /// Does nothing unless a popup exists and is marked shown; afterwards the field is null, so
        /// the next toggle builds a fresh popup.
        /// </summary>
        private void CloseItemsForm()
        {
            if (m_itemsForm != null && m_bShownItemsForm)
            {
                m_itemsForm.Close();
                // Checked again because Close may run handlers, such as the Deactivate handler,
                // that call back into this method and clear the field.
                if (m_itemsForm != null)
                {
                    m_itemsForm.Dispose();
                    m_itemsForm = null;
                    m_bShownItemsForm = false;
                }
            }
        }

        /// <summary>
        /// Moves one step and stops at either end instead of wrapping; with nothing selected both
        /// directions pick item 0.
        /// </summary>
        private void GoToNextItem(bool goToNext)
        {
            if (m_items.Count == 0)
            {
                return;
            }

            int newIndex = m_selectedIndex;

            // 何も選択されていない場合
            if (newIndex == NON_SELECTED_INDEX)
            {
                newIndex = 0;
            }
            else if (goToNext)
            {
                newIndex++;
                // E.g. with 3 items at index 2, "next" gives 3, which equals Count and is pulled
                // back to 2.
                if (newIndex == m_items.Count)
                {
                    newIndex = m_items.Count - 1;
                }
            }
            else
            {
                newIndex--;
                if (newIndex == NON_SELECTED_INDEX)
                {
                    newIndex = 0;
                }

            }
            // Reuses the popup pick path, so the text box, repaint and IndexChanged behave as for
            // a mouse pick.
            m_itemsForm_IndexChanged(null, newIndex);
        }

        /// <summary>
        /// The key has to be in the jump dictionary; the caller checks this before calling.
        /// </summary>
        private void JumpItems(string key)
        {
            int newIndex = m_selectedIndex;

            if (m_selectedIndex == NON_SELECTED_INDEX)
            {
                newIndex = m_items.IndexOf(m_jumpItemListDictionary[key].First());
            }
            else if (m_items[m_selectedIndex].First().ToString().ToUpper() == key)
            {
                // If the current item begins with the key, move to the next entry in that letter's
                // list, wrapping after the last; e.g. [Alpha, apple] with apple selected goes back
                // to Alpha.
                int subIndex = m_jumpItemListDictionary[key].IndexOf(m_items[m_selectedIndex]);
                if (subIndex != m_jumpItemListDictionary[key].Count -1)
                {
                    subIndex++;
                }
                else
                {
                    subIndex = 0;
                }
                // IndexOf returns the first match, so for duplicate strings the first occurrence
                // in Items is chosen.
                newIndex = m_items.IndexOf(m_jumpItemListDictionary[key][subIndex]);
            }
            else
            {
                newIndex = m_items.IndexOf(m_jumpItemListDictionary[key].First());
            }
            m_itemsForm_IndexChanged(null, newIndex);
        }

        private void ShowOrCloseItemsForm()
        {
            // Opens the popup when none exists, otherwise closes it, so the button acts as a
            // toggle.
            if (m_itemsForm == null && !m_bShownItemsForm)
            {
                // Converts the client point (Left, Bottom) to the screen and takes Left and Bottom
                // away again, giving the screen position of the client origin; e.g. origin at
                // (500, 300) with Height 21 places the popup at (500, 320), overlapping the bottom
                // border row.
                Point p = PointToScreen(new Point(Left, Bottom));
                p.X -= Left;
                p.Y -= Bottom;
                p.Y += Height;
                p.Y -= 1;
                // The popup receives a snapshot of size, colours, font, items and the current
                // text, which it uses to scroll to the matching entry.
                m_itemsForm = new ItemsForm(Width, m_dropDownHeight, p, m_borderColor, ForeColor, m_popupBackColor, Font, m_items, SelectedText);
                m_itemsForm.IndexChanged += new ItemsForm.IndexChangedEventHandler(m_itemsForm_IndexChanged);
                // Activating another window deactivates the popup and closes it.
                m_itemsForm.Deactivate += new EventHandler(m_itemsForm_Deactivate);
                m_itemsForm.ScrollBarArrowHotColor = m_scrollbarArrowHotColor;
                m_itemsForm.ScrollBarArrowNormalColor = m_scrollbarArrowNormalColor;
                m_itemsForm.ScrollBarArrowPressedColor = m_scrollbarArrowPressedColor;
                m_itemsForm.ScrollBarMinimumThumbHight = m_scrollbarMinimumThumbHeight;
                m_itemsForm.ScrollBarThumbMovingColor = m_scrollbarThumbMovingColor;
                m_itemsForm.ScrollBarThumbNormalColor = m_scrollbarThumbNormalColor;
                m_itemsForm.ScrollBarTrackColor = m_scrollbarTrackColor;
                m_itemsForm.ItemHotBackColor = m_itemHotBackColor;
                m_itemsForm.ItemHotForeColor = m_itemHotForeColor;
                m_itemsForm.ItemNormalForeColor = m_itemNormalForeColor;
                m_itemsForm.Show();
                m_bShownItemsForm = true;
            }
            else
            {
                CloseItemsForm();
            }
        }

        private void SetupTextBox()
        {
            m_textBox = new TextBox();
            m_textBox.BorderStyle = BorderStyle.None;
            m_textBox.BackColor = m_textBackColor;
            m_textBox.Multiline = false;
            m_textBox.ReadOnly = !m_bEditable;
            m_textBox.Location = new Point(3, 3);
            // One pixel narrower than the painted text area; a 120×21 control gives a 96×17 box at
            // (3, 3).
            m_textBox.Size = new Size(this.Width - BUTTON_SIZE - 5, Height - 4);
            m_textBox.Font = Font;
            m_textBox.ForeColor = this.ForeColor;
            m_textBox.TextAlign = m_textAlign;
            m_textBox.GotFocus += new EventHandler(m_textBox_GotFocus);
            m_textBox.LostFocus += new EventHandler(m_textBox_LostFocus);
            m_textBox.PreviewKeyDown += new PreviewKeyDownEventHandler(m_textBox_PreviewKeyDown);
            m_textBox.TextChanged += new EventHandler(m_textBox_TextChanged);

            if (m_textBox.ReadOnly)
            {
                m_textBox.Hide();
            }
            else
            {
                m_textBox.Show();
            }
            this.Controls.Add(m_textBox);
        }

        private void RenderText(Graphics g, Rectangle bounds)
        {
            // Center maps to HorizontalCenter|VerticalCenter, Left to Default|VerticalCenter and
            // Right to Right|VerticalCenter.
            TextFormatFlags flags = TextFormatFlags.HorizontalCenter;
            switch (m_textAlign)
            {
                case HorizontalAlignment.Center:
                    flags |= TextFormatFlags.VerticalCenter;
                    break;
                case HorizontalAlignment.Left:
                    flags = TextFormatFlags.Default;
                    flags |= TextFormatFlags.VerticalCenter;
                    break;
                case HorizontalAlignment.Right:
                    flags = TextFormatFlags.Right;
                    flags |= TextFormatFlags.VerticalCenter;
                    break;
            }

            try
            {
                // Draws the item at SelectedIndex, not the text box text, and only when that index
                // lies inside the list.
                if (m_items.Count != 0 && m_selectedIndex != NON_SELECTED_INDEX && m_selectedIndex < m_items.Count)
                {
                    TextRenderer.DrawText(g, m_items[m_selectedIndex], Font, bounds, ForeColor, flags);

                    // Gray dotted frame while the UserControl itself holds focus, e.g. after the
                    // button click calls Focus.
                    if (this.Focused)
                    {
                        using (Pen grayDotPen = new Pen(Color.FromArgb(128, Color.DarkGray), 1.0f))
                        {
                            grayDotPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                            g.DrawRectangle(grayDotPen, bounds);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception raised while drawing is shown in a message box and not passed on
                // out of OnPaint.
                MessageBox.Show(e.ToString());
            }
        }

        /// <summary>
        /// Common end point for popup picks and keyboard moves; the index has to lie within Items.
        /// It sets the field directly, so IndexChanged is raised only once, here.
        /// </summary>
        private void m_itemsForm_IndexChanged(ItemsForm sender, int index)
        {
            m_selectedIndex = index;
            // The text is an item, so the TextChanged handler keeps the selection.
            m_textBox.Text = m_items[m_selectedIndex];

            m_textBox.DeselectAll();
            // Clears any selection and puts the caret at the start of the new text.
            m_textBox.SelectionStart = 0;

            // Harmless when the pick came from the keyboard and no popup is open.
            CloseItemsForm();
            Refresh();

            if (IndexChanged != null)
            {
                IndexChanged(this);
            }
        }

        private void m_itemsForm_Deactivate(object sender, EventArgs e)
        {
            CloseItemsForm();
        }

        private void Parent_MouseDown(object sender, MouseEventArgs e)
        {
            CloseItemsForm();
        }

        private void Parent_LocationChanged(object sender, EventArgs e)
        {
            CloseItemsForm();
        }

        private void m_btnShowItems_MouseDown(object sender, MouseEventArgs e)
        {
            // Taking focus first means a later focus loss runs OnLostFocus, which closes the
            // popup.
            this.Focus();
            ShowOrCloseItemsForm();
        }

        private void m_btnShowItems_MouseMove(object sender, MouseEventArgs e)
        {
            // While the button is held after a press it captures the mouse, so the popup's hover
            // and release checks are driven from here by cursor position, allowing a
            // press-drag-release pick.
            if (m_itemsForm != null)
            {
                m_itemsForm.CheckMouseMove();
            }
        }

        private void m_btnShowItems_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_itemsForm != null)
            {
                m_itemsForm.CheckMouseUp();
            }
        }

        private void m_textBox_GotFocus(object sender, EventArgs e)
        {
            Refresh();
        }

        private void m_textBox_LostFocus(object sender, EventArgs e)
        {
            Refresh();
        }

        private void m_textBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // With nothing selected, the jump index is rebuilt first so items added through the
            // Items getter can be found.
            if (m_selectedIndex == NON_SELECTED_INDEX && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down))
            {
                SetJumpListDictionary();
            }
            // 何も選択されてない場合
            if (m_textBox != null && m_selectedIndex == NON_SELECTED_INDEX && m_jumpItemListDictionary.ContainsKey(m_textBox.Text.ToUpper()))
            {
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    JumpItems(m_textBox.Text.ToUpper());
                    // IsInputKey marks the arrow as input for the text box, not as focus
                    // navigation.
                    e.IsInputKey = true;
                }
            }
            else if (e.KeyCode == Keys.Up)
            {
                // Once the text is a selected item, Up and Down step through Items by index.
                GoToNextItem(false);
                e.IsInputKey = true;
            }
            else if (e.KeyCode == Keys.Down)
            {
                GoToNextItem(true);
                e.IsInputKey = true;
            }

        }

        private void m_textBox_TextChanged(object sender, EventArgs e)
        {
            // Contains is case-sensitive and exact; a match does not select the item, but any
            // other text clears the selection and raises IndexChanged.
            if (!m_items.Contains(m_textBox.Text))
            {
                SelectedIndex = NON_SELECTED_INDEX;
            }
        }
    }
}
