/*
 * A CheckBox that paints its own 15-pixel box from resource images and draws its text with
 * TextRenderer beside that box. Mouse and focus overrides switch the unchecked box between a
 * normal and a hot image and repaint at once. OnPaint places the box with GetBoxPosition and the
 * text with DrawText, and both are driven by CheckAlign, so the text always gets the space the box
 * does not use. Size rules keep the control at least 13 pixels high and 15 wide.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace Alto.Controls
{
    public class AltoCheckBox : CheckBox
    {
        #region Constants
        /// <summary>
        /// Pixel size of the box images. The 7.5f used in GetBoxPosition is half of it, and the
        /// text area gives up this size plus a 1-pixel gap.
        /// </summary>
        private const int m_sSquareSize = 15;
        #endregion

        #region enums
        private enum DrawingBox
        {
            Normal,
            Hot
        }
        #endregion

        #region Member Variables
        /// <summary>
        /// Only matters while unchecked. A checked box always draws m_imgChecked whatever this
        /// value is.
        /// </summary>
        private DrawingBox m_currentDrawingBox;
        
        /// <summary>
        /// The setter ignores its value and always stores false, and the attributes hide the
        /// property from the designer and from serialization, so the control never sizes itself to
        /// its text.
        /// </summary>
        [Browsable(false),EditorBrowsable( EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool AutoSize { get { return base.AutoSize; } set { base.AutoSize = false; } }

        /// <summary>
        /// Raises any requested minimum height below 13 to 13. For example, a minimum of 40×10 is
        /// stored as 40×13, and the width is passed through unchanged.
        /// </summary>
        public override Size MinimumSize
        {
            get { return base.MinimumSize; }
            set 
            {
                if (value.Height < 13)
                    value.Height = 13;
                base.MinimumSize = value; 
            }
        }
        /// <summary>
        /// Image drawn whenever Checked is true. The setter repaints so a new image shows right
        /// away.
        /// </summary>
        private Image m_imgChecked = Properties.Resources.CheckBoxSelected;
        public Image CheckedImage
        { 
            get { return m_imgChecked; }
            set
            {
                m_imgChecked = value;
                Refresh();
            }
        }
        #endregion

        #region Constructor
        public AltoCheckBox()
            : base()
        {
            // Applies the same 13-pixel floor as MinimumSize and OnSizeChanged, before the
            // designer components are created.
            if (this.Height < 13)
                this.Height = 13;
            InitializeComponent();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Public wrappers that run the same hover logic as real mouse movement, setting the
        /// drawing state and repainting, for code outside the control.
        /// </summary>
        public void RaiseOnMouseEnter()
        {
            OnMouseEnter(EventArgs.Empty);
        }
        public void RaiseOnMouseLeave()
        {
            OnMouseLeave(EventArgs.Empty);
        }
        #endregion

        #region Overridden Methods
        /// <summary>
        /// The base paint runs first, but the Clear that follows wipes it, so only the custom box
        /// and text remain visible.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint (e);
            Point ptSquare = GetBoxPosition();

            e.Graphics.Clear(BackColor);
            if (Checked)
            {
                e.Graphics.DrawImage( m_imgChecked,ptSquare.X, ptSquare.Y,
                                            m_imgChecked.Width, m_imgChecked.Height);
                if(!Enabled)
                {
                    // A gray fill at alpha 80 over the checked image dims it when disabled. An
                    // unchecked disabled box gets no tint.
                    using (SolidBrush br = new SolidBrush(Color.FromArgb(80, Color.Gray)))
                        e.Graphics.FillRectangle(br, ptSquare.X, ptSquare.Y,
                                            m_imgChecked.Width, m_imgChecked.Height);
                }
            }
            else
            {
                switch (m_currentDrawingBox)
                {
                    case DrawingBox.Normal:
                        // The using block disposes the resource image right after drawing it.
                        using (Image img = Properties.Resources.CheckBoxNormal)
                            e.Graphics.DrawImage(img, ptSquare.X, ptSquare.Y, img.Width, img.Height);
                        break;
                    case DrawingBox.Hot:
                        using (Image img = Properties.Resources.CheckBoxHover)
                            e.Graphics.DrawImage(img, ptSquare.X, ptSquare.Y, img.Width, img.Height);
                        break;
                }
            }
            DrawText(e.Graphics);
        }
        protected override void OnMouseEnter(EventArgs eventargs)
        {
            m_currentDrawingBox = DrawingBox.Hot;
            Refresh();
            base.OnMouseEnter(eventargs);
        }

        protected override void OnMouseLeave(EventArgs eventargs)
        {
            m_currentDrawingBox = DrawingBox.Normal;
            Refresh();
            base.OnMouseLeave(eventargs);
        }
        /// <summary>
        /// Only repaints. The drawing state is not changed here, and Hot is restored on mouse up.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            Refresh();
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            m_currentDrawingBox = DrawingBox.Hot;
            Refresh();
            base.OnMouseUp(mevent);
        }
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
        }
        /// <summary>
        /// The reset happens only for an unchecked box, the one case where m_currentDrawingBox
        /// affects what is drawn.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            if (!Checked)
                m_currentDrawingBox = DrawingBox.Normal;
            Refresh();
            base.OnLostFocus(e);
        }
        /// <summary>
        /// Pressing Return toggles the check state when the key is released, after the base key
        /// handling has run.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs kevent)
        {
            base.OnKeyUp(kevent);
            if (kevent.KeyCode == Keys.Return)
                Checked = !Checked;
        }
        /// <summary>
        /// Setting Height or Width here raises this event again, and the second pass passes the
        /// checks without changing anything. For example, 10×10 becomes 10×13 and then 15×13.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if(this.Height < 13)
                this.Height = 13;
            if (this.Width < 15)
                this.Width = 15;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Returns the top-left corner of the box inside the client area. Right and bottom
        /// placements leave a 1-pixel margin, and centred ones subtract half the box size and
        /// truncate. For a 100×20 client with MiddleLeft, X=0 and Y=(int)(10−7.5)=2. With
        /// MiddleCenter, X=(int)(50−7.5)=42. An alignment outside these nine cases returns (0,0).
        /// </summary>
        private Point GetBoxPosition()
        {
            Point ptRet = Point.Empty;
            switch (CheckAlign)
            {
                case ContentAlignment.BottomCenter:
                    ptRet.X = (int)(this.ClientSize.Width / 2.0f - 7.5f);
                    ptRet.Y = this.ClientSize.Height - m_sSquareSize - 1;
                    break;
                case ContentAlignment.BottomLeft:
                    ptRet.X = 0;
                    ptRet.Y = this.ClientSize.Height - m_sSquareSize - 1;
                    break;
                case ContentAlignment.BottomRight:
                    ptRet.X = this.ClientSize.Width - m_sSquareSize - 1;
                    ptRet.Y = this.ClientSize.Height - m_sSquareSize - 1;
                    break;
                case ContentAlignment.MiddleCenter:
                    ptRet.X = (int)(this.ClientSize.Width / 2.0f - 7.5f);
                    ptRet.Y = (int)(this.ClientSize.Height / 2.0f - 7.5f);
                    break;

                case ContentAlignment.MiddleLeft:
                    ptRet.X = 0;
                    ptRet.Y = (int)(this.ClientSize.Height / 2.0f - 7.5f);
                    break;

                case ContentAlignment.MiddleRight:
                    ptRet.X = this.ClientSize.Width - m_sSquareSize - 1;
                    ptRet.Y = (int)(this.ClientSize.Height / 2.0f - 7.5f);
                    break;

                case ContentAlignment.TopCenter:
                    ptRet.X = (int)(this.ClientSize.Width / 2.0f - 7.5f);
                    ptRet.Y = 0;
                    break;

                case ContentAlignment.TopLeft:
                    ptRet.X = 0;
                    ptRet.Y = 0;
                    break;

                case ContentAlignment.TopRight:
                    ptRet.X = this.ClientSize.Width - m_sSquareSize - 1;
                    ptRet.Y = 0;
                    break;
            }
            return ptRet;
        }
        /// <summary>
        /// Builds TextRenderer flags from TextAlign and a text rectangle from CheckAlign, then
        /// draws the text and, when focused, a dotted rectangle around it.
        /// </summary>
        private void DrawText(Graphics g)
        {
            // Starts out centred horizontally. The Left cases replace this with Default (left and
            // top), and the Right cases replace it with Right, before adding the vertical flag.
            TextFormatFlags tff = TextFormatFlags.HorizontalCenter;
            switch (TextAlign)
            {
                case ContentAlignment.BottomCenter:
                    tff |= TextFormatFlags.Bottom;
                    break;
                case ContentAlignment.BottomLeft:
                    tff = TextFormatFlags.Default;
                    tff |= TextFormatFlags.Bottom;
                    break;
                case ContentAlignment.BottomRight:
                    tff = TextFormatFlags.Right;
                    tff |= TextFormatFlags.Bottom;
                    break;
                case ContentAlignment.MiddleCenter:
                    tff |= TextFormatFlags.VerticalCenter;
                    break;
                case ContentAlignment.MiddleLeft:
                    tff = TextFormatFlags.Default;
                    tff |= TextFormatFlags.VerticalCenter;
                    break;
                case ContentAlignment.MiddleRight:
                    tff = TextFormatFlags.Right;
                    tff |= TextFormatFlags.VerticalCenter;
                    break;
                case ContentAlignment.TopCenter:
                    tff |= TextFormatFlags.Default;
                    break;
                case ContentAlignment.TopLeft:
                    tff = TextFormatFlags.Default;
                    tff |= TextFormatFlags.Default;
                    break;
                case ContentAlignment.TopRight:
                    tff = TextFormatFlags.Right;
                    tff |= TextFormatFlags.Default;
                    break;
            }
            // Starts as the whole client area and then removes the 16-pixel strip (box plus gap)
            // on the side where the box sits. For a 100×20 client with MiddleLeft, the rectangle
            // becomes X=16, width 84. MiddleCenter keeps the full area.
            Rectangle rect = Rectangle.Empty;
            rect.Size = ClientSize;
            switch (CheckAlign)
            {
                case ContentAlignment.TopLeft:
                    rect.X = m_sSquareSize + 1;
                    rect.Width -= rect.X;
                    break;
                case ContentAlignment.TopCenter:
                    rect.Y = m_sSquareSize + 1;
                    rect.Height -= rect.Y;
                    break;
                case ContentAlignment.TopRight:
                    rect.Width -= (m_sSquareSize + 1);
                    break;
                case ContentAlignment.MiddleLeft:
                    rect.X = m_sSquareSize + 1;
                    rect.Width -= rect.X;
                    break;
                case ContentAlignment.MiddleRight:
                    rect.Width -= (m_sSquareSize + 1);
                    break;
                case ContentAlignment.BottomLeft:
                    rect.X = m_sSquareSize + 1;
                    rect.Width -= rect.X;
                    break;
                case ContentAlignment.BottomCenter:
                    rect.Height -= (m_sSquareSize + 1);
                    break;
                case ContentAlignment.BottomRight:
                    rect.Width -= (m_sSquareSize + 1);
                    break;
                case ContentAlignment.MiddleCenter:
                    break;
            }
            TextRenderer.DrawText(g, Text, Font, rect, ForeColor, tff);
            // The focus outline is sized to the measured text, starts at the left of the text
            // rectangle and is centred on its height. For a 20-pixel-high rectangle and text 13
            // pixels high, it starts at Y = 10 − 6 = 4.
            if (Focused)
            {
                using (Pen pen = new Pen(Color.Black, 1))
                {
                    pen.DashStyle = DashStyle.Dot;
                    Size textSize = TextRenderer.MeasureText(Text, Font);
                    Rectangle rr = new Rectangle();
                    rr.X = rect.X;
                    rr.Y = rect.Height / 2 - textSize.Height / 2;
                    rr.Width = textSize.Width - 1;
                    rr.Height = textSize.Height;

                    g.DrawRectangle(pen, rr);
                }
            }
        }
        #endregion

        #region Dispose

        /// <summary>
        /// Disposes only the designer components container, then lets the base CheckBox release its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer generated code

        /// <summary> Required designer variable.</summary>
        private System.ComponentModel.IContainer components;

        /// <summary> Required method for Designer support - do not modify
        ///	the contents of this method with the code editor. </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
