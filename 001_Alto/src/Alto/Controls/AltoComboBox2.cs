/*
 * Draws a combo box by hand: a bordered text field shows the selected string from a
 * StringCollection, and a drop-down button opens a borderless, top-most popup form that lists each
 * item as a label. The popup reports a clicked item's index through its own IndexChanged event.
 * The control's handler then stores the index, closes and disposes the popup, repaints and raises
 * the control's IndexChanged. When the labels are taller than the popup, a nested panel-based
 * vertical scroll bar shifts the label panel by setting its Top to the negative scroll value. Up
 * and Down keys step the selection, and letter keys cycle through items starting with that letter,
 * using a first-character index that is rebuilt when Items is set, when the control is created, or
 * when SetJumpListDictionary is called. Colors set on the control are copied into a popup only
 * when it opens, so a change made while it is open shows only in the next one.
 */
#region Imports
using System;
using ShowItemsButton = Alto.Controls.AltoComboBox.ShowItemsButton;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Linq;
using Alto.Properties;
#endregion

namespace Alto.Controls
{
    /// <summary>
    /// Provide ComboBox Control with Scroll bar (Custom Version of Scroll bar)
    /// </summary>
    public class AltoComboBox2 : UserControl
    {
        #region Constants
        /// <summary>
        /// Sentinel for "nothing selected". SelectedText returns an empty string for it, RenderText
        /// draws no text, and GoToNextItem and JumpItems treat it as the place to start.
        /// </summary>
        public const int NON_SELECTED_INDEX = -1;
        /// <summary>
        /// Fixed height of the control in pixels. It is applied in the constructor and again in
        /// OnCreateControl, and the FixedHeight style keeps layout from stretching it.
        /// </summary>
        private const int SIZE = 21;
        /// <summary>
        /// Side of the square drop-down button. The text field's width is reduced by this amount
        /// plus 4, so the text never runs under the button.
        /// </summary>
        private const int BUTTON_SIZE = 19;
        /// <summary>
        /// Alpha (out of 255) of the gray wash painted over the control's own surface while it is
        /// disabled.
        /// </summary>
        private const int DISABLE_ALPHA = 16;
        /// <summary>
        /// Default minimum thumb height handed to the popup's scroll bar. GetThumbHeight raises any
        /// smaller computed thumb to this value.
        /// </summary>
        private const int HEIGHT_MINIMUM_THUMB = 10;
        #endregion

        // Delegate
        public delegate void AltoComboBox2EventHandler(AltoComboBox2 sender);

        // Events
        public event AltoComboBox2EventHandler IndexChanged;

        #region Public Properties
        /// <summary>
        /// Items
        /// </summary>
        [Editor("System.Windows.Forms.Design.StringCollectionEditor, System.Design",
                        typeof(UITypeEditor))]
        [TypeConverter(typeof(System.ComponentModel.CollectionConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public StringCollection Items
        {
            set
            {
                // The control keeps the caller's collection itself, not a copy, and rebuilds the
                // letter-jump index at once. Strings added to that collection later are not
                // indexed until Items is set again or SetJumpListDictionary is called.
                m_items = value;
                SetJumpListDictionary();
            }
            get
            {
                return m_items;
            }
        }

        /// <summary>
        /// Font
        /// </summary>
        public override Font Font
        {
            set
            {
                // Reruns resize handling so layout reacts to the new font. The painted height
                // stays SIZE because of the FixedHeight style.
                base.Font = value;
                OnResize(EventArgs.Empty);
            }
            get
            {
                return base.Font;
            }
        }

        /// <summary>
        /// BackColor
        /// </summary>
        public override System.Drawing.Color BackColor
        {
            set
            {
                // Stores the color without calling the base setter, so no BackColorChanged event
                // is raised and no repaint is requested by this assignment.
                m_backColor = value;
            }
            get
            {
                return m_backColor;
            }
        }

        /// <summary>
        /// Border Color
        /// </summary>
        public Color BorderColor
        {
            set
            {
                // Used for the one-pixel frame in OnPaint and passed to the popup as its border
                // color when the popup opens. Setting it does not trigger a repaint.
                m_borderColor = value;
            }
            get
            {
                return m_borderColor;
            }
        }

        /// <summary>
        /// Background Color of Text Field
        /// </summary>
        public Color TextBackColor
        {
            set
            {
                // Fills the text field in OnPaint. The drop-down button copies this color only
                // once, in OnCreateControl, so a later change does not reach the button.
                m_textBackColor = value;
            }
            get
            {
                return m_textBackColor;
            }
        }

        /// <summary>
        /// Text Align
        /// </summary>
        public ContentAlignment TextAlign
        {
            set
            {
                // Read by RenderText at each paint to choose TextFormatFlags. Setting it does not
                // trigger a repaint.
                m_textAlign = value;
            }
            get
            {
                return m_textAlign;
            }
        }
        
        /// <summary>
        /// Selected Index
        /// </summary>
        public int SelectedIndex
        {
            set
            {
                // No range check is made here. IndexChanged is raised even when the value is
                // unchanged, and Refresh repaints synchronously. Out-of-range values draw no text
                // and are reset to NON_SELECTED_INDEX the next time SelectedText is read.
                m_selectedIndex = value;
                if (IndexChanged != null)
                    IndexChanged(this);
                Refresh();
            }
            get
            {
                return m_selectedIndex;
            }
        }

        /// <summary>
        /// Drop Down Height
        /// </summary>
        public int DropDownHeight
        {
            set
            {
                // Becomes the popup's height the next time it opens. If every item fits in less
                // space, OnShown shrinks the popup to the content.
                m_dropDownHeight = value;
            }
            get
            {
                return m_dropDownHeight;
            }
        }

        /// <summary>
        /// Selected Text
        /// </summary>
        public string SelectedText
        {
            get 
            {
                // The getter can change state. An index at or past Count is reset through the
                // SelectedIndex setter, so reading this property may raise IndexChanged and
                // repaint before it returns an empty string. The index is expected to be
                // NON_SELECTED_INDEX or non-negative.
                if (m_selectedIndex == NON_SELECTED_INDEX) return string.Empty;
                if (m_selectedIndex >= m_items.Count)
                {
                    SelectedIndex = NON_SELECTED_INDEX;
                    return string.Empty;
                }
                else
                    return m_items[m_selectedIndex];
            }
        }

        /// <summary>
        /// Button Normal
        /// </summary>
        public Image ButtonNormal
        {
            set
            {
                // The button exists only after OnCreateControl. Until then the image is only
                // stored, and OnCreateControl applies the stored field when it creates the button.
                // The same pattern holds for the hot and pressed images below.
                m_buttonNormal = value;
                if (m_btnShowItems != null)
                    m_btnShowItems.NormalImage = m_buttonNormal;
            }
            get
            {
                return m_buttonNormal;
            }
        }

        /// <summary>
        /// Button Hot
        /// </summary>
        public Image ButtonHot
        {
            set
            {
                m_buttonHot = value;
                if(m_btnShowItems != null)
                    m_btnShowItems.HotImage = m_buttonHot;
            }
            get
            {
                return m_buttonHot;
            }
        }

        /// <summary>
        /// Button Pressed
        /// </summary>
        public Image ButtonPressed
        {
            set
            {
                m_buttonPressed = value;
                if (m_btnShowItems != null)
                    m_btnShowItems.PressedImage = m_buttonPressed;
            }
            get
            {
                return m_buttonPressed;
            }
        }
        #endregion

        #region Public Properties (Scroll bar)
        /// <summary>
        /// Scroll bar Track Color
        /// </summary>
        public Color ScrollBarTrackColor
        {
            set
            {
                // Like the other scroll-bar and item-list colors below, this value is copied into
                // the popup only in ShowOrCloseItemsForm, so it affects the next popup, not one
                // that is already open.
                m_scrollbarTrackColor = value;
            }
            get
            {
                return m_scrollbarTrackColor;
            }
        }

        /// <summary>
        /// Scroll bar Arrow Normal Color
        /// </summary>
        public Color ScrollBarArrowNormalColor
        {
            set
            {
                m_scrollbarArrowNormalColor = value;
            }
            get
            {
                return m_scrollbarArrowNormalColor;
            }
        }

        /// <summary>
        /// Scroll bar Arrow Hot Color
        /// </summary>
        public Color ScrollBarArrowHotColor
        {
            set
            {
                m_scrollbarArrowHotColor = value;
            }
            get
            {
                return m_scrollbarArrowHotColor;
            }
        }

        /// <summary>
        /// Scroll bar Arrow Pressed Color
        /// </summary>
        public Color ScrollBarArrowPressedColor
        {
            set
            {
                m_scrollbarArrowPressedColor = value;
            }
            get
            {
                return m_scrollbarArrowPressedColor;
            }
        }

        /// <summary>
        /// Scroll bar Thumb Normal Color
        /// </summary>
        public Color ScrollBarThumbNormalColor
        {
            set
            {
                m_scrollbarThumbNormalColor = value;
            }
            get
            {
                return m_scrollbarThumbNormalColor;
            }
        }

        /// <summary>
        /// Scroll bar Thumb Moving Color
        /// </summary>
        public Color ScrollBarThumbMovingColor
        {
            set
            {
                m_scrollbarThumbMovingColor = value;
            }
            get
            {
                return m_scrollbarThumbMovingColor;
            }
        }

        /// <summary>
        /// Scroll bar Minimum Thumb Height
        /// </summary>
        public int ScrollBarMinimumThumbHight
        {
            set
            {
                // Forwarded to the popup and from there to its scroll bar's MinimumThumbHeight. A
                // computed thumb at or below this height is drawn at this height.
                m_scrollbarMinimumThumbHeight = value;
            }
            get
            {
                return m_scrollbarMinimumThumbHeight;
            }
        }
        #endregion

        #region Public Properties (Item List)
        /// <summary>
        /// Item Normal Fore Color
        /// </summary>
        public Color ItemNormalForeColor
        {
            set
            {
                // Copied to the popup when it opens. The popup's own setter then recolors any
                // labels that still show the old color.
                m_itemNormalForeColor = value;
            }
            get
            {
                return m_itemNormalForeColor;
            }
        }

        /// <summary>
        /// Item Hot Fore Color
        /// </summary>
        public Color ItemHotForeColor
        {
            set
            {
                m_itemHotForeColor = value;
            }
            get
            {
                return m_itemHotForeColor;
            }
        }

        /// <summary>
        /// Item Hot Back Color
        /// </summary>
        public Color ItemHotBackColor
        {
            set
            {
                m_itemHotBackColor = value;
            }
            get
            {
                return m_itemHotBackColor;
            }
        }

        /// <summary>
        /// Pop Up Back Color
        /// </summary>
        public Color PopUpBackColor
        {
            set
            {
                // Becomes the popup form's BackColor. Unhovered labels take their background from
                // their parent panel, so this color shows behind them.
                m_popupBackColor = value;
            }
            get
            {
                return m_popupBackColor;
            }
        }

        #endregion

        #region Public Members
        // Items are held here.
        StringCollection m_items = new StringCollection();

        // Border Color
        Color m_borderColor = Color.FromArgb(76, 87, 101);

        // Back Color
        Color m_backColor = Color.FromArgb(41, 55, 72);

        // Text Back Color
        Color m_textBackColor = Color.FromArgb(30, 44, 61);

        // Pop Up Back Color
        Color m_popupBackColor = Color.FromArgb(30, 44, 61);

        // Text Align
        ContentAlignment m_textAlign = ContentAlignment.MiddleLeft;

        // Selected Index
        int m_selectedIndex = NON_SELECTED_INDEX;

        // Drop Down Height
        int m_dropDownHeight = 100;

        // Current Selected Text ( Before Selection )
        string m_beforeSelectedText = string.Empty;

        // Items Dictionary 
        Dictionary<string, List<string>> m_jumpItemListDictionary = new Dictionary<string, List<string>>();

        #endregion

        #region Internal Members
        // Scroll bar Track Color
        Color m_scrollbarTrackColor = Colors.ScrollBarTrack;

        // Scroll bar Arrow Normal Color
        Color m_scrollbarArrowNormalColor = Colors.ScrollButtonNormal;

        // Scroll bar Arrow Hot Color
        Color m_scrollbarArrowHotColor = Colors.ScrollButtonHot;

        // Scroll bar Arrow Pressed Color
        Color m_scrollbarArrowPressedColor = Colors.ScrollButtonPressed;

        // Scroll bar Thumb Normal Color
        Color m_scrollbarThumbNormalColor = Colors.ScrollThumbNormal;

        // Scroll bar Thumb Moving Color
        Color m_scrollbarThumbMovingColor = Colors.ScrollThumbMove;

        // Scroll bar Minimum Thumb Height
        int m_scrollbarMinimumThumbHeight = HEIGHT_MINIMUM_THUMB;

        // Item Normal Fore Color
        Color m_itemNormalForeColor = Color.FromArgb(186, 186, 186);

        // Item Hot Fore Color
        Color m_itemHotForeColor = Color.White;

        // Item Hot Back Color
        Color m_itemHotBackColor = Color.FromArgb(72, 86, 103);

        // Button
        ShowItemsButton m_btnShowItems;

        // Selected Items
        ItemsForm m_itemsForm;

        // Check flag of Items Form
        bool m_bShownItemsForm;

        // ShowItemsButton Normal State Image
        Image m_buttonNormal;
        // ShowItemsButton Hot State Image
        Image m_buttonHot;
        // ShowItemsButton Pressed State Image
        Image m_buttonPressed;

        // Designer Components
        private System.ComponentModel.IContainer components;
        #endregion

        #region Constructor
        /// <summary>
        /// Runs before the control has a handle or a parent. The button and the parent event hooks
        /// are set up later, in OnCreateControl.
        /// </summary>
        public AltoComboBox2()
        {
            // Creates the designer component container and sets font-based auto scaling. The
            // settings that follow override the defaults that matter here.
            InitializeComponent();

            // Double buffering avoids flicker from the Refresh calls made on focus, key and
            // selection changes. FixedHeight stops layout from changing the height.
            DoubleBuffered = true;
            SetStyle(ControlStyles.FixedHeight, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // Default Height
            Height = SIZE;

            // Default Font
            Font = new Font("calibri", 9f);
            // The Font assignment just above goes through the override, which also calls OnResize.
            // ForeColor is the color RenderText uses for the selected text.
            ForeColor = Color.White;

            // Initialize button image
            m_buttonHot = Resources.DropDownHover;
            // Only the fields are set here, because m_btnShowItems is still null. OnCreateControl
            // hands these images to the button when it builds it.
            m_buttonNormal = Resources.DropDownNormal;
            m_buttonPressed = Resources.DropDownSelected;
        }
        #endregion

        #region Override Functions
        /// <summary>
        /// Create Control
        /// </summary>
        protected override void OnCreateControl()
        {
            // Height is set again here because a designer or caller may have assigned another
            // height between construction and handle creation.
            Height = SIZE;

            // Initialize ShowItemsButton
            m_btnShowItems = new ShowItemsButton();
            // The button is created on each OnCreateControl call and added to Controls. It takes
            // the text-field color so it blends into the text field.
            m_btnShowItems.BackColor = m_textBackColor;
            m_btnShowItems.Size = new Size(BUTTON_SIZE, BUTTON_SIZE);
            // Places the button one pixel inside the right and top border. For Width 120 it sits
            // at x 100 and covers x 100–118, leaving the border at x 119. The right anchor keeps
            // it there when the width changes.
            m_btnShowItems.Location = new Point(Width - BUTTON_SIZE - 1, 1);
            m_btnShowItems.NormalImage = m_buttonNormal;
            m_btnShowItems.HotImage = m_buttonHot;
            m_btnShowItems.PressedImage = m_buttonPressed;
            m_btnShowItems.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            // While the button is pressed it receives the mouse moves, so MouseMove is forwarded
            // to the popup. The popup then highlights whichever label lies under the cursor's
            // screen position.
            m_btnShowItems.MouseDown += new MouseEventHandler(m_btnShowItems_MouseDown);
            m_btnShowItems.MouseMove += new MouseEventHandler(m_btnShowItems_MouseMove);
            m_btnShowItems.MouseUp += new MouseEventHandler(m_btnShowItems_MouseUp);
            Controls.Add(m_btnShowItems);

            // Parent must already be set at this point. A mouse press on the parent, or a move of
            // the parent, closes the popup, whose position was fixed in screen coordinates when it
            // opened.
            Parent.MouseDown += new MouseEventHandler(Parent_MouseDown);
            Parent.LocationChanged += new EventHandler(Parent_LocationChanged);

            // Set Jumping Item List Dictionary
            SetJumpListDictionary();

            // The jump index is built here as well, because designer content serialization fills
            // the Items collection in place without going through the Items setter.
            base.OnCreateControl();
        }

        /// <summary>
        /// On Paint
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Painting order matters: border, then text-field fill, then text, then the disabled
            // wash, then the focus outline. Each later layer draws over the earlier ones.
            base.OnPaint(e);

            // Draw Border
            using (var p = new Pen(m_borderColor, 1.0f))
            {
                // DrawRectangle covers width+1 by height+1 pixels, so Width-1 and Height-1 keep
                // the frame on the control's last column and row.
                e.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
            }

            // Draw Text Field
            Rectangle textField = new Rectangle(2, 2, Width - BUTTON_SIZE - 4, Height - 4);
            using (var bT = new SolidBrush(m_textBackColor))
            {
                // The field is filled before RenderText runs, so the text is drawn over a solid
                // background.
                e.Graphics.FillRectangle(bT, textField);
            }
            RenderText(e.Graphics, textField);

            // Disable Color
            if (!Enabled)
            {
                // This wash covers only the control's own surface. The child button paints itself
                // separately and is not tinted by it.
                using (var bs = new SolidBrush(Color.FromArgb(DISABLE_ALPHA, Color.Gray)))
                {
                    e.Graphics.FillRectangle(bs, ClientRectangle);
                }
            }

            // Draw Outline
            if (Focused)
            {
                // This rectangle traces the text field. For 120×21 it becomes (2, 2, 96, 16), and
                // DrawRectangle's extra pixel makes it reach x 98 and y 18, the field's right and
                // bottom edges.
                Rectangle newRect = ClientRectangle;
                newRect.X = 2;
                newRect.Y = 2;
                newRect.Width -= 24;
                newRect.Height -= 5;
                using (var p = new Pen(Color.Black, 1.0f))
                {
                    p.DashStyle = DashStyle.Dot;
                    e.Graphics.DrawRectangle(p, newRect);
                }
            }
        }

        /// <summary>
        /// On Got Focus
        /// </summary>
        /// <param name="e"></param>
        protected override void OnGotFocus(EventArgs e)
        {
            // Repaints so the focus outline in OnPaint appears as soon as focus arrives.
            Refresh();
            base.OnGotFocus(e);
        }

        /// <summary>
        /// On Lost Focus
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLostFocus(EventArgs e)
        {
            // When focus leaves, the popup is closed first and then the control repaints without
            // the focus outline.
            CloseItemsForm();
            Refresh();
            base.OnLostFocus(e);
        }

        /// <summary>
        /// On Key Down
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            // Only Up, Down and keys that map to an index entry are handled. Other keys pass
            // straight to the base handler.
            switch (e.KeyCode)
            {
                // IsInputKey marks the arrow key as input for this control, so it is not used for
                // focus navigation.
                case Keys.Up:
                    // Go To Prev Item
                    GoToNextItem(false);
                    e.IsInputKey = true;
                    break;
                case Keys.Down:
                    // Go To Next Item
                    GoToNextItem(true);
                    e.IsInputKey = true;
                    break;
                default:
                    // Keys.B gives "B". Keys whose names are longer, such as "Space" or "D1",
                    // never match a one-character entry, so they are ignored, and so are key codes
                    // with no name, such as a Japanese keyboard's half/full-width key.
                    if(m_jumpItemListDictionary.ContainsKey((Enum.GetName(typeof(Keys),e.KeyCode) ?? string.Empty).ToUpper()))
                        JumpItems(Enum.GetName(typeof(Keys), e.KeyCode).ToUpper());
                    // The key-name string is uppercased, so it matches only single-letter index
                    // entries, whose keys were uppercased the same way.
                    break;
            }
            // The base call runs after selection handling, so PreviewKeyDown subscribers see the
            // event after the index has already changed.
            base.OnPreviewKeyDown(e);
        }
        #endregion

        /// <summary>
        /// Set Jumping Item List Dictionary
        /// </summary>
        public void SetJumpListDictionary()
        {
            // Clear List
            m_jumpItemListDictionary.Clear();

            // Sort and Make New String List
            List<string> newList = new List<string>();
            // Items are copied and then sorted, so the index has its own sorted order and the
            // visible order of Items is unchanged. Empty items have no first character and are
            // left out. Items must not be null.
            foreach(string str in m_items)
                newList.Add(str);
            // List<string>.Sort uses the default culture-aware string comparer, so case
            // differences do not separate items that start with the same letter.
            if(newList.Count != 0)
                newList.Sort();

            // Fill Dictionary
            foreach(string str in newList)
            {
                if(string.IsNullOrEmpty(str))
                    continue;
                // The key is the first character uppercased. For Items {"Banana", "apple",
                // "Avocado"} the sorted copy is {"apple", "Avocado", "Banana"}, giving "A" →
                // [apple, Avocado] and "B" → [Banana].
                string key = str.First().ToString().ToUpper();
                if(!m_jumpItemListDictionary.ContainsKey(key))
                    m_jumpItemListDictionary.Add(key, new List<string>());
                // Duplicate strings are appended once for each occurrence, so the list under a key
                // can contain the same text twice.
                m_jumpItemListDictionary[key].Add(str);
            }
        }

        #region Local Functions
        /// <summary>
        /// Close and Destroy Launch Items Form
        /// </summary>
        private void CloseItemsForm()
        {
            // The form and the flag are set together when the popup opens and cleared together
            // here, so a call with no open popup does nothing.
            if (m_itemsForm != null && m_bShownItemsForm)
            {
                // Close can raise the popup's Deactivate event, whose handler calls this method
                // again. That nested call can dispose and clear m_itemsForm before Close returns,
                // which is why the reference is checked again.
                m_itemsForm.Close();
                if (m_itemsForm != null)
                {
                    m_itemsForm.Dispose();
                    m_itemsForm = null;
                    m_bShownItemsForm = false;
                }
            }
        }

        /// <summary>
        /// Render Text
        /// </summary>
        /// <param name="g"></param>
        /// <param name="bounds"></param>
        private void RenderText(System.Drawing.Graphics g, Rectangle bounds)
        {
            // The flags start at horizontal center. The Center cases add only a vertical flag, and
            // the Left and Right cases replace the start value. MiddleLeft gives
            // Default|VerticalCenter, TopCenter keeps HorizontalCenter at the top, and any
            // ContentAlignment value not listed stays horizontally centered at the top.
            TextFormatFlags flags = TextFormatFlags.HorizontalCenter;

            switch (m_textAlign)
            {
                case ContentAlignment.BottomCenter:
                    flags |= TextFormatFlags.Bottom;
                    break;
                case ContentAlignment.BottomLeft:
                    flags = TextFormatFlags.Default;
                    flags |= TextFormatFlags.Bottom;
                    break;
                case ContentAlignment.BottomRight:
                    flags = TextFormatFlags.Right;
                    flags |= TextFormatFlags.Bottom;
                    break;
                case ContentAlignment.MiddleCenter:
                    flags |= TextFormatFlags.VerticalCenter;
                    break;
                case ContentAlignment.MiddleLeft:
                    flags = TextFormatFlags.Default;
                    flags |= TextFormatFlags.VerticalCenter;
                    break;
                case ContentAlignment.MiddleRight:
                    flags = TextFormatFlags.Right;
                    flags |= TextFormatFlags.VerticalCenter;
                    break;
                case ContentAlignment.TopCenter:
                    flags |= TextFormatFlags.Default;
                    break;
                case ContentAlignment.TopLeft:
                    flags = TextFormatFlags.Default;
                    flags |= TextFormatFlags.Default;
                    break;
                case ContentAlignment.TopRight:
                    flags = TextFormatFlags.Right;
                    flags |= TextFormatFlags.Default;
                    break;
            }
            try
            {
                // Text, and the dotted outline below, are drawn only for an index inside the
                // collection. An empty list or NON_SELECTED_INDEX leaves the field blank.
                if (m_items.Count != 0 && m_selectedIndex != NON_SELECTED_INDEX && m_selectedIndex < m_items.Count)
                {
                    // The control's ForeColor is used here, not the item colors, which apply only
                    // to the popup's labels.
                    TextRenderer.DrawText(g, m_items[m_selectedIndex], this.Font, bounds, ForeColor, flags);

                    // Draw Dashed Outline
                    if (Focused)                     
                    {
                        // This half-transparent dotted frame traces the text-field bounds. It is
                        // drawn in addition to the black dotted outline OnPaint adds when the
                        // control is focused.
                        using (Pen p = new Pen(Color.FromArgb(128, Color.DarkGray), 1.0f))
                        {
                            p.DashStyle = DashStyle.Dot;
                            g.DrawRectangle(p, bounds);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception raised while drawing is shown in a message box instead of escaping
                // from the paint handler.
                MessageBox.Show(e.ToString());
            }
        }

        /// <summary>
        /// Go To Next Item
        /// </summary>
        /// <param name="goToNext">Are you going to next one?</param>
        private void GoToNextItem(bool goToNext)
        {
            // Starts from the current index. With nothing selected, either direction selects index
            // 0.
            int gotoIndex = m_selectedIndex;

            if (gotoIndex == NON_SELECTED_INDEX)
                gotoIndex = 0;
            else if (goToNext)
            {
                // Down stops at the last item. With 3 items and index 2, the step gives 3, which
                // equals Count and is pulled back to 2.
                ++gotoIndex;
                if (gotoIndex == m_items.Count)
                    gotoIndex = m_items.Count - 1;
            }
            else
            {
                // Up stops at the first item. From index 0 the step gives -1, which is set back to
                // 0.
                --gotoIndex;
                if (gotoIndex == NON_SELECTED_INDEX)
                    gotoIndex = 0;
            }
            // The popup's selection handler is reused with a null sender. It stores the index,
            // closes any open popup, repaints and raises IndexChanged, even when the index did not
            // change. With no items the index becomes 0, which RenderText skips and SelectedText
            // later resets.
            m_itemsForm_IndexChanged(null, gotoIndex);
        }

        /// <summary>
        /// Jumping Items
        /// </summary>
        /// <param name="key">Key Word</param>
        private void JumpItems(string key)
        {
            // The caller has checked that key is in the index. Nothing selected, or a current item
            // that starts with another letter, goes to the first entry under the key. A matching
            // current item moves to the next entry and wraps to the first after the last.
            int gotoIndex = m_selectedIndex;
            if (gotoIndex == NON_SELECTED_INDEX)
            {
                // Entries are strings, so IndexOf maps the sorted entry back to its position in
                // Items. For the example {"Banana", "apple", "Avocado"}, "A" with nothing selected
                // selects "apple" at Items index 1.
                gotoIndex = m_items.IndexOf(m_jumpItemListDictionary[key].First());
            }
            else if (gotoIndex >= 0 && gotoIndex < m_items.Count && !string.IsNullOrEmpty(m_items[gotoIndex]) && m_items[gotoIndex].First().ToString().ToUpper() == key)
            {
                // Selected "apple" gives list index 0, stepping to 1, "Avocado", Items index 2.
                // Pressing A again wraps to "apple". IndexOf returns the first match, so with
                // duplicate strings the cycle lands on the first copy.
                int index = m_jumpItemListDictionary[key].IndexOf(m_items[gotoIndex]);
                if (index != m_jumpItemListDictionary[key].Count - 1)
                    ++index;
                else
                    index = 0;
                gotoIndex = m_items.IndexOf(m_jumpItemListDictionary[key][index]);
            }
            else
            {
                gotoIndex = m_items.IndexOf(m_jumpItemListDictionary[key].First());
            }
            // Reuses the same path as the arrow keys, so a letter key also raises IndexChanged and
            // closes an open popup.
            m_itemsForm_IndexChanged(null, gotoIndex);
        }
        #endregion

        #region Events
        private void m_itemsForm_IndexChanged(AltoComboBox2.ItemsForm sender, int index)
        {
            // The field is written directly rather than through SelectedIndex, so IndexChanged is
            // raised once, here, after the popup is closed and the control repainted.
            m_selectedIndex = index;
            // When this runs from a click in the popup, the popup is closed and disposed inside
            // its own mouse-up handling. CheckMouseUp breaks out of its loop right after the event
            // returns.
            CloseItemsForm();
            Refresh();
            if (IndexChanged != null)
                IndexChanged(this);
        }

        private void m_itemsForm_Deactivate(object sender, EventArgs e)
        {
            // When the popup stops being the active window, for example after a click elsewhere,
            // it is closed.
            CloseItemsForm();
        }

        private void ShowOrCloseItemsForm()
        {
            // Acts as a toggle. A popup opens only when none is tracked, and any other state
            // closes the current one.
            if (m_itemsForm == null && !m_bShownItemsForm)
            {
                // PointToScreen maps (Left, Bottom) in client coordinates. Subtracting Left and
                // Bottom leaves the screen position of the client origin, and Height-1 is then
                // added so the popup's top row overlaps the control's bottom border row. A control
                // whose client origin is at screen (500, 300) with Height 21 opens the popup at
                // (500, 320).
                Point p = PointToScreen(new Point(Left, Bottom));
                p.X -= Left;
                p.Y -= Bottom;
                p.Y += Height;
                p.Y -= 1;
                // The popup is as wide as the control and DropDownHeight tall. It copies Items
                // into its own array, so items added while it is open do not appear. Reading
                // SelectedText here may reset an out-of-range index first.
                m_itemsForm = new ItemsForm(Width, m_dropDownHeight, p, m_borderColor, ForeColor, m_popupBackColor, Font, m_items, SelectedText);
                // The popup is driven only through these two events: a label click selects an
                // item, and loss of activation closes the popup.
                m_itemsForm.IndexChanged += new ItemsForm.IndexChangedEventHandler(m_itemsForm_IndexChanged);
                m_itemsForm.Deactivate += new EventHandler(m_itemsForm_Deactivate);
                // These assignments must come before Show, because OnShown builds the labels and
                // the scroll bar from the values stored at that moment.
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
                // Show is modeless, so this method returns at once and the flag marks the popup as
                // open.
                m_itemsForm.Show();
                m_bShownItemsForm = true;
            }
            else
            {
                CloseItemsForm();
            }
        }

        private void Parent_MouseDown(object sender, MouseEventArgs e)
        {
            // A mouse press on the parent's own surface closes an open popup. Presses on other
            // child controls do not reach this handler.
            CloseItemsForm();
        }

        private void Parent_LocationChanged(object sender, EventArgs e)
        {
            // The popup's screen position is fixed, so it is closed when the parent moves rather
            // than being left behind.
            CloseItemsForm();
        }

        void m_btnShowItems_MouseDown(object sender, MouseEventArgs e)
        {
            // Focus is taken first so the focus outline shows and keyboard navigation works, then
            // the popup is toggled.
            Focus();
            ShowOrCloseItemsForm();            
        }

        private void m_btnShowItems_MouseMove(object sender, MouseEventArgs e)
        {
            // m_itemsForm is null when no popup is open, so moves without a popup are ignored.
            if (m_itemsForm != null)
                m_itemsForm.CheckMouseMove();
        }

        private void m_btnShowItems_MouseUp(object sender, MouseEventArgs e)
        {
            
        }
        #endregion

        /// <summary>
        /// Item Form Scroll Bar (Custom Version)
        /// </summary>
        private class ItemsFormVScrollBar : System.Windows.Forms.Panel
        {
            /// <summary>
            /// A single state covers both arrows and the thumb. Each draw method checks it to pick
            /// a pressed, hot, moving or normal color, and mouse up or leave resets it to None.
            /// </summary>
            private enum ButtonState
            {
                None,
                UpNormal,
                UpHot,
                UpPressed,
                DownNorml,
                DownHot,
                DownPressed,
                ThumbNormal,
                ThumbMoved
            }

            #region Constants
            /// <summary>
            /// The arrow zones at the top and bottom are 8 pixels high. The layout code below uses
            /// the literals 8 and 16 (both zones together) for this height.
            /// </summary>
            private const int ARROW_HEIGHT = 8;
            /// <summary>
            /// Alpha of the arrow and thumb fills while the bar is disabled. Arrows fade to 64 of
            /// 255, and the thumb to 16.
            /// </summary>
            private const int DISABLED_ARROW_ALPHA = 64;
            private const int DISABLED_THUMB_ALPHA = 16;
            #endregion

            #region Public Properties
            /// <summary>
            /// Arrow Normal Color
            /// </summary>
            public Color ArrowNormalColor
            {
                set
                {
                    m_arrowNormalColor = value;
                }
                get
                {
                    return m_arrowNormalColor;
                }
            }

            /// <summary>
            /// Arrow Hover Color
            /// </summary>
            public Color ArrowHoverColor
            {
                set
                {
                    m_arrowHoverColor = value;
                }
                get
                {
                    return m_arrowHoverColor;
                }
            }

            /// <summary>
            /// Arrow Pressed Color
            /// </summary>
            public Color ArrowPressedColor
            {
                set
                {
                    m_arrowPressedColor = value;
                }
                get
                {
                    return m_arrowPressedColor;
                }
            }

            /// <summary>
            /// Thumb Normal Color
            /// </summary>
            public Color ThumbNormalColor
            {
                set
                {
                    m_thumbNormalColor = value;
                }
                get
                {
                    return m_thumbNormalColor;
                }
            }

            /// <summary>
            /// Thumb Moving Color
            /// </summary>
            public Color ThumbMovingColor
            {
                set
                {
                    m_thumbMovingColor = value;
                }
                get
                {
                    return m_thumbMovingColor;
                }
            }

            /// <summary>
            /// Minimum Thumb Height
            /// </summary>
            public int MinimumThumbHeight
            {
                set
                {
                    m_minimumThumbHeight = value;
                }
                get
                {
                    return m_minimumThumbHeight;
                }
            }
            #endregion

            #region Public Members
            /// <summary>
            /// Color defaults, replaced by the popup with the owner's colors before the bar is
            /// first painted.
            /// </summary>
            Color m_arrowNormalColor = Color.DarkGray;
            Color m_arrowHoverColor = Color.Gray;
            Color m_arrowPressedColor = Color.LightGray;

            Color m_thumbNormalColor = Color.FromArgb(56, 56, 61);
            Color m_thumbMovingColor = Color.FromArgb(73, 73, 79);

            Color m_trackColor = Color.FromArgb(63, 67, 70);
            #endregion

            #region Internal Members
            /// <summary>
            /// Maximum is the total content height and LargeChange the visible height, so Value
            /// ranges from Minimum to Maximum-LargeChange. SmallChange is one wheel or arrow step.
            /// </summary>
            int m_largeChange = 10;
            int m_smallChange = 1;
            int m_maximum = 100;
            /// <summary>
            /// Lower bound for the thumb height in GetThumbHeight. The popup replaces it with the
            /// owner's setting.
            /// </summary>
            int m_minimumThumbHeight = 1;
            #endregion

            // Scroll
            public event EventHandler Scroll;

            // Value Changed
            public event EventHandler ValueChanged;

            #region Public Properties
            /// <summary>
            /// Large Change
            /// </summary>
            [Browsable(true)]
            [EditorBrowsable(EditorBrowsableState.Always)]
            [DefaultValue(false)]
            public int LargeChange
            {
                set
                {
                    // These range setters only repaint. The thumb position is recalculated only by
                    // the Value setter, arrow clicks, dragging or SetMaximumValue, so Value should
                    // be set after the range, as the popup does.
                    m_largeChange = value;
                    Refresh();
                }
                get { return m_largeChange; }
            }

            /// <summary>
            /// Small Change
            /// </summary>
            [Browsable(true)]
            [EditorBrowsable(EditorBrowsableState.Always)]
            [DefaultValue(false)]
            public int SmallChange
            {
                set
                {
                    m_smallChange = value;
                    Refresh();
                }
                get { return m_smallChange; }
            }

            /// <summary>
            /// Minimum Value
            /// </summary>
            [Browsable(true)]
            [EditorBrowsable(EditorBrowsableState.Always)]
            [DefaultValue(false)]
            public int Minimum
            {
                set
                {
                    m_minimum = value;
                    Refresh();
                }
                get
                {
                    return m_minimum;
                }
            }

            /// <summary>
            /// Maximum Value
            /// </summary>
            [Browsable(true)]
            [EditorBrowsable(EditorBrowsableState.Always)]
            [DefaultValue(false)]
            public int Maximum
            {
                set
                {
                    m_maximum = value;
                    Refresh();
                }
                get
                {
                    return m_maximum;
                }
            }

            /// <summary>
            /// Value
            /// </summary>
            [Browsable(true)]
            [EditorBrowsable(EditorBrowsableState.Always)]
            [DefaultValue(false)]
            public int Value
            {
                set
                {
                    // Value is clamped to [Minimum, Maximum-LargeChange]. With content 302 high
                    // and a visible height of 98, the allowed range is 0–204. If that upper bound
                    // is below Minimum, the upper bound wins because it is applied last.
                    m_value = value;
                    if (m_value < m_minimum)
                        m_value = m_minimum;

                    int maximum = m_maximum - m_largeChange;
                    if (m_value > maximum)
                        m_value = maximum;

                    // The track is the bar's height minus both 8-pixel arrow zones. For a bar 96
                    // high that is 80, the thumb is 25, and the highest thumb top is 55.
                    int trackHeight = Height - 16;
                    int thumbHeight = GetThumbHeight();
                    int maxThumbTop = trackHeight - thumbHeight;
                    int max = maximum - m_minimum;

                    float percent = 0;
                    // When the content exactly fits, max is 0 and the thumb stays at the top
                    // instead of dividing by zero.
                    if (max != 0)
                        percent = ((float)m_value / max);

                    // The thumb top is the value's fraction of the range times the free track.
                    // Value 102 of 204 gives 0.5 × 55 = 27.5, truncated to 27.
                    m_thumbTop = (int)(percent * maxThumbTop);
                    Refresh();
                    // Both events are raised on every assignment, even an unchanged one. The popup
                    // listens to Scroll to move its label panel.
                    if (Scroll != null)
                        Scroll(this, EventArgs.Empty);
                    if (ValueChanged != null)
                        ValueChanged(this, EventArgs.Empty);
                }
                get { return m_value; }
            }

            /// <summary>
            /// Track Color
            /// </summary>
            public Color TrackColor
            {
                set
                {
                    m_trackColor = value;
                }
                get
                {
                    return m_trackColor;
                }
            }
            #endregion

            #region Internal Members
            int m_minimum;
            int m_value;

            /// <summary>
            /// m_clickPoint is the offset from the thumb's top to where it was pressed, so a drag
            /// keeps the same grip point. m_bThumbDown marks a press on the thumb, and
            /// m_bThumbDragging becomes true on the first move after it.
            /// </summary>
            int m_clickPoint = 0;
            int m_thumbTop = 0;
            bool m_bThumbDown = false;
            bool m_bThumbDragging = false;
            ButtonState m_buttonState = ButtonState.None;
            #endregion

            /// <summary>
            /// FromVScrollBar Constructor
            /// </summary>
            public ItemsFormVScrollBar()
                : base()
            {
                // ResizeRedraw repaints when the size changes, because every drawn shape depends
                // on Width and Height. TabStop is off so the bar is not reached by tabbing.
                DoubleBuffered = true;
                SetStyle(ControlStyles.ResizeRedraw, true);
                TabStop = false;
            }
            
            /// <summary>
            /// Paint
            /// </summary>
            /// <param name="e"></param>
            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                // The background is cleared to the parent's color, and the track drawn later by
                // DrawThumb paints over it.
                e.Graphics.Clear(Parent.BackColor);
                DrawUpArrow(e.Graphics);
                DrawThumb(e.Graphics);
                DrawDownArrow(e.Graphics);
            }

            /// <summary>
            /// Mouse Wheel
            /// </summary>
            /// <param name="e"></param>
            protected override void OnMouseWheel(MouseEventArgs e)
            {
                if (Enabled && Visible)
                {
                    // A positive wheel delta (rolling away from the user) lowers Value by
                    // SmallChange, moving toward the top. The Value setter clamps the result and
                    // raises Scroll.
                    if (Math.Sign(e.Delta) == 1)
                        Value = m_value - m_smallChange;
                    else
                        Value = m_value + m_smallChange;
                }
                base.OnMouseWheel(e);
            }

            /// <summary>
            /// Mouse Down
            /// </summary>
            /// <param name="e"></param>
            protected override void OnMouseDown(MouseEventArgs e)
            {
                int trackHeight = Height - 16;
                int thumbHeight = GetThumbHeight();
                // This is the scrollable range. If it, or the free track height, is not positive,
                // the content fits and arrow clicks change nothing.
                int maximum = m_maximum - m_minimum - m_largeChange;
                int maxThumbTop = trackHeight - thumbHeight;

                // The thumb's hit area is offset by the 8-pixel top arrow zone and spans the bar's
                // full width.
                Rectangle thumbRect = new Rectangle(new Point(0, m_thumbTop + 8),
                                                    new Size(Width, thumbHeight));

                if (thumbRect.Contains(e.Location))
                {
                    // Stores the distance from the thumb's top to the press, used by MoveThumb
                    // while dragging.
                    m_clickPoint = (e.Location.Y - m_thumbTop - 8);
                    m_bThumbDown = true;
                }

                // Arrow Up
                Rectangle rcUp = new Rectangle(0, 0, Width - 1, 8);
                // The arrow zone's bottom row is excluded by Rectangle.Contains, so a press at y 8
                // hits the thumb at its top position, not the arrow.
                if (rcUp.Contains(e.Location))
                {
                    if (maximum > 0 && maxThumbTop > 0)
                    {
                        // Here SmallChange moves the thumb by that many pixels, whereas the wheel
                        // path applies it to Value. The thumb is clamped at 0.
                        if (m_thumbTop - m_smallChange < 0)
                        {
                            m_thumbTop = 0;
                        }
                        else
                        {
                            m_thumbTop -= m_smallChange;
                        }

                        // Value is derived back from the thumb position. A thumb top of 25 of 55
                        // gives 0.4545 × 204 = 92.7, truncated to 92.
                        float percent = (float)m_thumbTop / maxThumbTop;

                        m_value = (int)(percent * (m_maximum - m_largeChange));

                        // Here ValueChanged is raised before Scroll, the reverse of the Value
                        // setter's order. The popup's Scroll handler moves the label panel.
                        if (ValueChanged != null)
                            ValueChanged(this, EventArgs.Empty);
                        if (Scroll != null)
                            Scroll(this, EventArgs.Empty);

                        // The pressed color stays until OnMouseUp resets the state.
                        m_buttonState = ButtonState.UpPressed;
                        Refresh();
                    }
                }

                // Arrow Down
                Rectangle rcDown = new Rectangle(0, Height - 8, Width - 1, 8);
                // The down zone is the bar's last 8 rows. The thumb is clamped at the highest top,
                // so Value stops at Maximum-LargeChange.
                if (rcDown.Contains(e.Location))
                {
                    if (maximum > 0 && maxThumbTop > 0)
                    {
                        if (m_thumbTop + m_smallChange > maxThumbTop)
                        {
                            m_thumbTop = maxThumbTop;
                        }
                        else
                        {
                            m_thumbTop += m_smallChange;
                        }
                        float percent = (float)m_thumbTop / maxThumbTop;
                        m_value = (int)(percent * (m_maximum - m_largeChange));
                        if (ValueChanged != null)
                            ValueChanged(this, EventArgs.Empty);
                        if (Scroll != null)
                            Scroll(this, EventArgs.Empty);
                        m_buttonState = ButtonState.DownPressed;
                        Refresh();
                    }
                }
                base.OnMouseDown(e);
            }

            /// <summary>
            /// Mouse Up
            /// </summary>
            /// <param name="e"></param>
            protected override void OnMouseUp(MouseEventArgs e)
            {
                // Releasing the mouse ends any press or drag and drops the hover and pressed
                // highlighting until the next move.
                m_bThumbDown = false;
                m_bThumbDragging = false;
                m_buttonState = ButtonState.None;
                Refresh();
                base.OnMouseUp(e);
            }

            /// <summary>
            /// Mouse Move
            /// </summary>
            /// <param name="e"></param>
            protected override void OnMouseMove(MouseEventArgs e)
            {
                // A press on the thumb turns into a drag on the first move while the button is
                // still held.
                if (m_bThumbDown)
                    m_bThumbDragging = true;

                if (m_bThumbDragging)
                {
                    m_buttonState = ButtonState.ThumbMoved;
                    // MoveThumb updates the thumb and Value without raising events, so both events
                    // are raised here after each move.
                    MoveThumb(e.Y);
                    if (ValueChanged != null)
                        ValueChanged(this, EventArgs.Empty);
                    if (Scroll != null)
                        Scroll(this, EventArgs.Empty);
                }
                else
                {
                    // Without a drag, the state is picked by hit-testing. The thumb check comes
                    // first, and a hover over the thumb uses the same moving color as a drag.
                    Rectangle rcThumb = new Rectangle(0, m_thumbTop + 8, Width, GetThumbHeight());
                    Rectangle rcArrowUp = new Rectangle(0, 0, Width - 1, 8);
                    Rectangle rcArrowDown = new Rectangle(0, Height - 8, Width - 1, 8);

                    if (rcThumb.Contains(e.Location))
                        m_buttonState = ButtonState.ThumbMoved;
                    else if (rcArrowUp.Contains(e.Location))
                        m_buttonState = ButtonState.UpHot;
                    else if (rcArrowDown.Contains(e.Location))
                        m_buttonState = ButtonState.DownHot;
                    else
                        m_buttonState = ButtonState.None;

                    Refresh();
                }
                base.OnMouseMove(e);
            }

            /// <summary>
            /// Mouser Leave
            /// </summary>
            /// <param name="e"></param>
            protected override void OnMouseLeave(EventArgs e)
            {
                // Leaving the bar clears hover colors. A drag in progress keeps its flags until
                // mouse up.
                m_buttonState = ButtonState.None;
                Refresh();
                base.OnMouseLeave(e);
            }

            /// <summary>
            /// Function for making Value to its maximum
            /// </summary>
            public void SetMaximumValue()
            {
                // Puts the thumb at the bottom of the track. The fraction is then 1, so Value
                // becomes Maximum-LargeChange, for example 204 for 302 of content in a 98-pixel
                // view.
                int trackHeight = Height - 16;
                int thumbHeight = GetThumbHeight();
                int maxThumbTop = trackHeight - thumbHeight;
                m_thumbTop = maxThumbTop;
                float percent = (float)m_thumbTop / maxThumbTop;

                m_value = (int)(percent * (m_maximum - m_largeChange));

                // Here Scroll is raised before ValueChanged, as in the Value setter, so the popup
                // moves its label panel to the last rows.
                if (Scroll != null)
                    Scroll(this, EventArgs.Empty);
                if (ValueChanged != null)
                    ValueChanged(this, EventArgs.Empty);
                Refresh();
            }

            /// <summary>
            /// Get Thumb Height
            /// </summary>
            /// <returns></returns>
            private int GetThumbHeight()
            {
                int trackHeight = Height - 16;
                // The thumb's share of the track equals the visible part of the content: (98 /
                // 302) × 80 = 25.96, truncated to 25.
                int thumbHeight = (int)(((float)m_largeChange / (float)m_maximum) * trackHeight);
                // The thumb is clamped to the track when LargeChange exceeds Maximum, then raised
                // to the minimum. Because the minimum check runs last, a minimum larger than the
                // track wins.
                if (thumbHeight > trackHeight)
                    thumbHeight = trackHeight;
                if (thumbHeight <= m_minimumThumbHeight)
                    thumbHeight = m_minimumThumbHeight;
                return thumbHeight;
            }

            private void DrawUpArrow(Graphics g)
            {
                Rectangle rc = new Rectangle(0, 0, Width - 1, 8);

                List<Point> points = new List<Point>();
                // The points form a triangle with its apex at the top center and its base on row 4
                // across the full width, and the last point repeats the apex. For a bar 8 wide, rc
                // is 7 wide, giving the apex (3, 0) and the base (0, 4)–(7, 4).
                points.Add(new Point(rc.Width / 2, rc.Top));
                points.Add(new Point(rc.X, rc.Height - 4));
                points.Add(new Point(rc.Width, rc.Height - 4));
                points.Add(new Point(rc.Width / 2, rc.Top));

                // A disabled bar shows a faded normal color whatever the state. Otherwise the
                // pressed color wins over the hot color.
                if (!Enabled)
                {
                    using (var b = new SolidBrush(Color.FromArgb(DISABLED_ARROW_ALPHA, m_arrowNormalColor)))
                    {
                        g.FillPolygon(b, points.ToArray());
                    }
                }
                else
                {
                    if (m_buttonState == ButtonState.UpPressed)
                    {
                        using (var b = new SolidBrush(m_arrowPressedColor))
                        {
                            g.FillPolygon(b, points.ToArray());
                        }
                    }
                    else if (m_buttonState == ButtonState.UpHot)
                    {
                        using (var b = new SolidBrush(m_arrowHoverColor))
                        {
                            g.FillPolygon(b, points.ToArray());
                        }
                    }
                    else
                    {
                        using (var b = new SolidBrush(m_arrowNormalColor))
                        {
                            g.FillPolygon(b, points.ToArray());
                        }
                    }
                }
            }

            private void DrawThumb(Graphics g)
            {
                int trackHeight = Height - 16;

                // The track is a strip inset 4 pixels from the left, running between the two arrow
                // zones. The thumb is drawn over it at full width.
                Rectangle rcScroll = new Rectangle(4, 8, Width - 9,
                                               trackHeight);

                using (var b = new SolidBrush(m_trackColor))
                {
                    g.FillRectangle(b, rcScroll);
                }

                int thumbHeight = GetThumbHeight();

                // The thumb starts below the 8-pixel up-arrow zone at the stored pixel offset
                // m_thumbTop.
                Rectangle rcThumb = new Rectangle(0, m_thumbTop + 8, Width - 1, thumbHeight);

                if (!Enabled)
                {
                    using (var b = new SolidBrush(Color.FromArgb(DISABLED_THUMB_ALPHA, m_thumbNormalColor)))
                    {
                        g.FillRectangle(b, rcThumb);
                    }
                }
                else
                {
                    // The ThumbMoved state is set for both hovering and dragging, so both show the
                    // moving color.
                    if (m_buttonState == ButtonState.ThumbMoved)
                    {
                        using (var b = new SolidBrush(m_thumbMovingColor))
                        {
                            g.FillRectangle(b, rcThumb);
                        }
                    }
                    else
                    {
                        using (var b = new SolidBrush(m_thumbNormalColor))
                        {
                            g.FillRectangle(b, rcThumb);
                        }
                    }
                }
            }

            private void DrawDownArrow(Graphics g)
            {
                Rectangle rc = new Rectangle(0, Height - 8, Width - 1, 8);

                List<Point> points = new List<Point>();
                // The triangle is inverted: its base is 4 rows into the bottom zone and its apex
                // is at the zone's bottom center. For a bar 96 high, the base is at y 92 and the
                // apex at y 96.
                points.Add(new Point(rc.X, rc.Top + 4));
                points.Add(new Point(rc.Width / 2, rc.Bottom));
                points.Add(new Point(rc.Width, rc.Top + 4));
                points.Add(new Point(rc.X, rc.Top + 4));

                if (!Enabled)
                {
                    using (var b = new SolidBrush(Color.FromArgb(DISABLED_ARROW_ALPHA, m_arrowNormalColor)))
                    {
                        g.FillPolygon(b, points.ToArray());
                    }
                }
                else
                {
                    if (m_buttonState == ButtonState.DownPressed)
                    {
                        using (var b = new SolidBrush(m_arrowPressedColor))
                        {
                            g.FillPolygon(b, points.ToArray());
                        }
                    }
                    else if (m_buttonState == ButtonState.DownHot)
                    {
                        using (var b = new SolidBrush(m_arrowHoverColor))
                        {
                            g.FillPolygon(b, points.ToArray());
                        }
                    }
                    else
                    {
                        using (var b = new SolidBrush(m_arrowNormalColor))
                        {
                            g.FillPolygon(b, points.ToArray());
                        }
                    }
                }
            }

            private void MoveThumb(int y)
            {
                // Works only while a thumb press is active and the content is scrollable.
                // Otherwise the drag leaves the thumb and Value unchanged.
                int max = m_maximum - m_minimum;

                int trackHeight = Height - 16;
                int thumbHeight = GetThumbHeight();

                int point = m_clickPoint;

                int maxThumbTop = trackHeight - thumbHeight;

                if (m_bThumbDown && max > 0 && maxThumbTop > 0)
                {
                    // The new top is the mouse y minus the arrow zone and the grip offset. With a
                    // grip offset of 10 and the mouse at y 50, the top is 32, then clamped to
                    // 0–maxThumbTop.
                    int newThumbTop = y - (8 + point);

                    if (newThumbTop < 0)
                    {
                        m_thumbTop = newThumbTop = 0;
                    }
                    else if (newThumbTop > maxThumbTop)
                    {
                        m_thumbTop = newThumbTop = maxThumbTop;
                    }
                    else
                    {
                        m_thumbTop = newThumbTop;
                    }

                    float percent = (float)m_thumbTop / maxThumbTop;

                    // The same fraction-to-value mapping as the arrow clicks. The caller raises
                    // the events after this returns.
                    m_value = (int)(percent * (m_maximum - m_largeChange));

                    Refresh();
                }
            }
        }

        /// <summary>
        /// Launch Program Item Form
        /// </summary>
        private class ItemsForm : System.Windows.Forms.Form
        {
            // Delegate
            public delegate void IndexChangedEventHandler(ItemsForm sender, int index);

            // Event
            public event IndexChangedEventHandler IndexChanged;

            #region Public Properties
            /// <summary>
            /// Item Normal Fore Color
            /// </summary>
            public Color ItemNormalForeColor
            {
                // Before OnShown, m_innerPanel is null and the color is only stored. Afterwards,
                // labels still showing the old normal color are switched, and a hovered label
                // keeps its hot color.
                set
                {
                    if (m_innerPanel != null)
                    {
                        foreach (Control c in m_innerPanel.Controls)
                        {
                            if (c.ForeColor.Equals(m_itemNormalForeColor))
                                c.ForeColor = value;
                        }
                    }
                    m_itemNormalForeColor = value;
                }
                get
                {
                    return m_itemNormalForeColor;
                }
            }

            /// <summary>
            /// Item Hot Fore Color
            /// </summary>
            public Color ItemHotForeColor
            {
                // Recolors only labels whose foreground equals the old hot color, which is the
                // hovered label, then stores the new color for later hovers.
                set
                {
                    if (m_innerPanel != null)
                    {
                        foreach (Control c in m_innerPanel.Controls)
                        {
                            if (c.ForeColor.Equals(m_itemHotForeColor))
                                c.ForeColor = value;
                        }
                    }
                    m_itemHotForeColor = value;
                }
                get
                {
                    return m_itemHotForeColor;
                }
            }

            /// <summary>
            /// Item Hot Back Color
            /// </summary>
            public Color ItemHotBackColor
            {
                // Matches on background color, because only a hovered label has the hot back
                // color. Unhovered labels use the panel's background.
                set
                {
                    if (m_innerPanel != null)
                    {
                        foreach (Control c in m_innerPanel.Controls)
                        {
                            if (c.BackColor.Equals(m_itemHotBackColor))
                                c.BackColor = value;
                        }
                    }
                    m_itemHotBackColor = value;
                }
                get
                {
                    return m_itemHotBackColor;
                }
            }

            /// <summary>
            /// Scroll bar Track Color
            /// </summary>
            public Color ScrollBarTrackColor
            {
                // The scroll-bar settings are only stored. They are read once in OnShown when the
                // scroll bar is built, so they must be set before Show.
                set
                {
                    m_scrollbarTrackColor = value;
                }
                get
                {
                    return m_scrollbarTrackColor;
                }
            }

            /// <summary>
            /// Scroll bar Arrow Normal Color
            /// </summary>
            public Color ScrollBarArrowNormalColor
            {
                set
                {
                    m_scrollbarArrowNormalColor = value;
                }
                get
                {
                    return m_scrollbarArrowNormalColor;
                }
            }

            /// <summary>
            /// Scroll bar Arrow Hot Color
            /// </summary>
            public Color ScrollBarArrowHotColor
            {
                set
                {
                    m_scrollbarArrowHotColor = value;
                }
                get
                {
                    return m_scrollbarArrowHotColor;
                }
            }

            /// <summary>
            /// Scroll bar Arrow Pressed Color
            /// </summary>
            public Color ScrollBarArrowPressedColor
            {
                set
                {
                    m_scrollbarArrowPressedColor = value;
                }
                get
                {
                    return m_scrollbarArrowPressedColor;
                }
            }

            /// <summary>
            /// Scroll bar Thumb Normal Color
            /// </summary>
            public Color ScrollBarThumbNormalColor
            {
                set
                {
                    m_scrollbarThumbNormalColor = value;
                }
                get
                {
                    return m_scrollbarThumbNormalColor;
                }
            }

            /// <summary>
            /// Scroll bar Thumb Moving Color
            /// </summary>
            public Color ScrollBarThumbMovingColor
            {
                set
                {
                    m_scrollbarThumbMovingColor = value;
                }
                get
                {
                    return m_scrollbarThumbMovingColor;
                }
            }

            /// <summary>
            /// Scroll bar Minimum Thumb Height
            /// </summary>
            public int ScrollBarMinimumThumbHight
            {
                set
                {
                    m_scrollbarMinimumThumbHeight = value;
                }
                get
                {
                    return m_scrollbarMinimumThumbHeight;
                }
            }
            #endregion

            #region Public Members
            /// <summary>
            /// The requested popup size, applied in OnShown. The label layout is built at that
            /// point too.
            /// </summary>
            Size m_size = Size.Empty;
            // Border Color
            Color m_borderColor = Color.White;
            // Item Normal Fore Color
            Color m_itemNormalForeColor = Color.White;
            // Item Hot Fore Color
            Color m_itemHotForeColor = Color.White;
            // Item Hot Back Color
            Color m_itemHotBackColor = Color.FromArgb(88, 92, 95);
            // Scroll bar Track Color
            Color m_scrollbarTrackColor = Color.FromArgb(53, 53, 53);
            // Scroll bar Arrow Normal Color
            Color m_scrollbarArrowNormalColor = Color.AntiqueWhite;
            // Scroll bar Arrow Hot Color
            Color m_scrollbarArrowHotColor = Color.Aqua;
            // Scroll bar Arrow Pressed Color
            Color m_scrollbarArrowPressedColor = Color.Aquamarine;
            // Scroll bar Thumb Normal Color
            Color m_scrollbarThumbNormalColor = Color.FromArgb(144, 144, 144);
            // Scroll bar Thumb Moving Color
            Color m_scrollbarThumbMovingColor = Color.Beige;
            // Scroll bar Minimum Thumb Height
            int m_scrollbarMinimumThumbHeight = HEIGHT_MINIMUM_THUMB;
            #endregion

            /// <summary>
            /// m_itemArray is a snapshot of the owner's collection, taken in the constructor.
            /// </summary>
            Font m_font;
            string[] m_itemArray;

            // Inner Panel for Item Draw
            Panel m_innerPanel;

            // Selected Text
            string m_selectedText;

            /// <summary>
            /// CustomForm Constructor
            /// </summary>
            public ItemsForm(int width, int height, Point location, Color borderColor, Color foreColor, Color backColor,
                                    Font font, StringCollection stringCollection, string selectedText)
            {
                // No scaling, no border, no taskbar entry, a manual position and top-most: the
                // form acts as a floating list placed exactly under the owner.
                AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
                AutoSize = false;
                AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
                DoubleBuffered = true;
                FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                ShowInTaskbar = false;
                StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                TopMost = true;
                // The location is given in screen coordinates, computed by the owner from its own
                // screen position.
                SetDesktopLocation(location.X, location.Y);

                // The size is held back and applied in OnShown, where the labels are laid out
                // against it.
                m_size = new Size(width, height);

                m_borderColor = borderColor;
                ForeColor = foreColor;
                BackColor = backColor;

                m_font = font;
                m_itemArray = new string[stringCollection.Count];
                // CopyTo fills the array in collection order, so array positions match the owner's
                // item indexes.
                stringCollection.CopyTo(m_itemArray, 0);

                m_selectedText = selectedText;
            }
            
            /// <summary>
            /// Shown handler
            /// </summary>
            /// <param name="e"></param>
            protected override void OnShown(EventArgs e)
            {   
                // posY is the running top of the next label. The labels are stacked with no gap,
                // each starting at the previous one's bottom.
                int posY = 0, maxWidth = 0;
                Size = m_size;
                // The inner panel holds every label and may be taller than the visible area.
                // Scrolling moves this panel, not the labels.
                m_innerPanel = new Panel();
                m_innerPanel.Location = new Point(0, 0);

                // Add Label Item For Each Item
                foreach (string itemStr in m_itemArray)
                {
                    Label lbl = new Label();
                    lbl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                    // AutoSize is on while the label is added, so it measures its natural height
                    // from the font and text.
                    lbl.AutoSize = true;
                    lbl.BorderStyle = System.Windows.Forms.BorderStyle.None;
                    lbl.Font = m_font;
                    lbl.ForeColor = m_itemNormalForeColor;
                    lbl.Location = new Point(0, posY);
                    lbl.Text = itemStr;
                    lbl.TextAlign = ContentAlignment.MiddleLeft;
                    lbl.MouseEnter += new EventHandler(lbl_MouseEnter);
                    lbl.MouseLeave += new EventHandler(lbl_MouseLeave);
                    lbl.MouseMove += new MouseEventHandler(lbl_MouseMove);
                    lbl.MouseUp += new MouseEventHandler(lbl_MouseUp);
                    // The Tag holds the index sent through IndexChanged. IndexOf finds the first
                    // equal string, so duplicate items all carry the first copy's index.
                    lbl.Tag = m_itemArray.ToList().IndexOf(itemStr);

                    maxWidth = Math.Max(maxWidth, lbl.Width);
                    m_innerPanel.Controls.Add(lbl);

                    // The measured height is kept, then AutoSize is turned off and the label
                    // widened to the panel's width. The Left|Right anchor makes it follow later
                    // resizes of the panel, so highlighting spans the whole row.
                    int h = lbl.Height;
                    lbl.AutoSize = false;
                    lbl.Width = m_innerPanel.Width;
                    lbl.Height = h;
                    lbl.Location = new Point(0, posY);

                    // With 15 labels of 20 pixels, posY ends at 300, and the inner panel becomes
                    // 302 high.
                    posY = lbl.Bottom;
                }

                // Set Inner Panel's Size
                m_innerPanel.Size = new Size(Width - 2, posY + 2);

                // Set Panel
                Panel panel = new Panel();
                // The visible panel sits one pixel inside the border drawn in OnPaint.
                panel.Size = new Size(Width - 2, Height - 2);
                panel.Location = new Point(1, 1);

                // Set Scroll bar
                ItemsFormVScrollBar vscrollBar = null;
                // A scroll bar is added once the content reaches the visible height. For a
                // 100-high popup the visible panel is 98, so 302 of content needs one, with
                // Maximum 302, LargeChange 98 and SmallChange 30.
                if (m_innerPanel.Height >= panel.Height)
                {
                    // Add VScroll bar
                    vscrollBar = new ItemsFormVScrollBar();
                    // The bar is 8 wide and two pixels shorter than the panel, starting one pixel
                    // from the top.
                    vscrollBar.Size = new Size(8, panel.Height - 2);
                    vscrollBar.Minimum = 0;
                    vscrollBar.Maximum = m_innerPanel.Height;
                    vscrollBar.LargeChange = panel.Height;
                    vscrollBar.SmallChange = (int)(m_innerPanel.Height * 0.1f);
                    // Value is assigned after the range and step, so the setter computes the thumb
                    // position from the final values.
                    vscrollBar.Value = 0;
                    vscrollBar.ArrowHoverColor = m_scrollbarArrowHotColor;
                    vscrollBar.ArrowNormalColor = m_scrollbarArrowNormalColor;
                    vscrollBar.ArrowPressedColor = m_scrollbarArrowPressedColor;
                    vscrollBar.MinimumThumbHeight = m_scrollbarMinimumThumbHeight;
                    vscrollBar.ThumbMovingColor = m_scrollbarThumbMovingColor;
                    vscrollBar.ThumbNormalColor = m_scrollbarThumbNormalColor;
                    vscrollBar.TrackColor = m_scrollbarTrackColor;
                    // Narrowing the inner panel keeps the labels, which are anchored left and
                    // right, from running under the scroll bar.
                    m_innerPanel.Width -= vscrollBar.Width;
                    vscrollBar.Location = new Point(panel.Width - vscrollBar.Width - 1, 1);
                    vscrollBar.Scroll += new EventHandler(vscrollBar_Scroll);
                    panel.Controls.Add(vscrollBar);

                    panel.Controls.Add(m_innerPanel);
                    Controls.Add(panel);
                }
                else
                {
                    // Without scrolling, the panel and the form shrink to the content. Three
                    // 20-pixel labels give an inner panel of 62 and a form 64 high.
                    panel.Controls.Add(m_innerPanel);
                    panel.Height = m_innerPanel.Height;
                    Height = panel.Height + 2;
                    Controls.Add(panel);
                }

                // On opening, the list scrolls to the first label whose text matches the
                // selection. The Value setter clamps the top, so a label at 240 gives Value 204,
                // and its Scroll event moves the panel.
                if (m_selectedText != null && m_selectedText != string.Empty && vscrollBar != null)
                {
                    foreach (Control c in m_innerPanel.Controls)
                    {
                        if (c is Label && c.Text == m_selectedText)
                        {
                            vscrollBar.Value = c.Top;
                            break;
                        }
                    }
                }

                base.OnShown(e);
            }

            /// <summary>
            /// On Paint
            /// </summary>
            /// <param name="e"></param>
            protected override void OnPaint(PaintEventArgs e)
            {
                // The one-pixel border is drawn over the form's edge, around the inset panel.
                base.OnPaint(e);

                // Draw Border
                using (var p = new Pen(m_borderColor, 1.0f))
                {
                    e.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
                }
            }

            /// <summary>
            /// Mouse Wheel
            /// </summary>
            /// <param name="e"></param>
            protected override void OnMouseWheel(MouseEventArgs e)
            {
                // The scroll bar is found by walking from the form's panels to their children.
                // Wheel up lowers Value by SmallChange, and the setter clamps the result and moves
                // the labels through Scroll.
                foreach (var c in Controls)
                {
                    Panel panel = c as Panel;
                    if (panel != null)
                    {
                        foreach (var c2 in panel.Controls)
                        {
                            ItemsFormVScrollBar vscrollBar = c2 as ItemsFormVScrollBar;
                            if (vscrollBar != null && vscrollBar.Enabled)
                                vscrollBar.Value = Math.Sign(e.Delta) == 1 ? vscrollBar.Value - vscrollBar.SmallChange : vscrollBar.Value + vscrollBar.SmallChange;
                        }
                    }
                }
                base.OnMouseWheel(e);
            }

            /// <summary>
            /// Check Selected Item Control When Mouse Moved
            /// </summary>
            public void CheckMouseMove()
            {
                // Every label is reset to the normal colors, then the one under the cursor is
                // highlighted. Because it uses the cursor's screen position, this also works when
                // the moves arrive through the owner's button.
                foreach (Control c in m_innerPanel.Controls)
                {
                    if (c is Label)
                    {
                        ChangeLabelColors((Label)c, false);
                        if (c.ClientRectangle.Contains(c.PointToClient(Cursor.Position)))
                            ChangeLabelColors((Label)c, true);
                    }
                }
            }

            /// <summary>
            /// Notify Index Changed
            /// </summary>
            public void CheckMouseUp()
            {
                // Reports the first label under the cursor. The owner's handler closes and
                // disposes this form during the event, so the loop stops immediately.
                foreach (Control c in m_innerPanel.Controls)
                {
                    if (c is Label)
                    {
                        if (c.ClientRectangle.Contains(c.PointToClient(Cursor.Position)) && IndexChanged != null)
                        {
                            // The Tag holds a boxed int, and its string form is parsed back into
                            // the item index.
                            IndexChanged(this, int.Parse(c.Tag.ToString()));
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// Change Label Color
            /// </summary>
            /// <param name="lbl">Label</param>
            /// <param name="hot">Hot Color</param>
            private void ChangeLabelColors(Label lbl, bool hot)
            {
                lbl.ForeColor = (hot ? m_itemHotForeColor : m_itemNormalForeColor);
                // The normal background is taken from the label's parent, the inner panel, so
                // unhovered rows blend with it.
                lbl.BackColor = (hot ? m_itemHotBackColor : lbl.Parent.BackColor);
            }

            private void lbl_MouseEnter(object sender, EventArgs e)
            {
                Label lbl = sender as Label;
                if (lbl != null)
                {
                    ChangeLabelColors(lbl, true);
                }
            }

            private void lbl_MouseLeave(object sender, EventArgs e)
            {
                Label lbl = sender as Label;
                if (lbl != null)
                {
                    ChangeLabelColors(lbl, false);
                }
            }

            private void lbl_MouseUp(object sender, MouseEventArgs e)
            {
                // The release is reported to the label where the press began, so the target is
                // found again from the cursor position instead of from the sender.
                CheckMouseUp();
            }

            private void lbl_MouseMove(object sender, MouseEventArgs e)
            {
                // A move over any label triggers a full recheck, so exactly one row is highlighted
                // even if enter and leave events were missed.
                CheckMouseMove();
            }

            private void vscrollBar_Scroll(object sender, EventArgs e)
            {
                ItemsFormVScrollBar vscrollBar = sender as ItemsFormVScrollBar;
                if (vscrollBar != null)
                {
                    // The inner panel moves up by Value pixels. Value 92 shows the rows starting
                    // 92 pixels into the list.
                    m_innerPanel.Top = -vscrollBar.Value;
                    vscrollBar.Refresh();
                }
            }
        }

        #region Background
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not during
            // finalization. The base call then disposes the control and its children.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}
