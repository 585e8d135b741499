/*
 * A radio-button tab that paints itself from three bitmap slices (left cap, stretched middle,
 * right cap), using the "On" set when checked and the "Off" set otherwise, then draws centered,
 * ellipsized text over them. The mouse overrides record a hover/pressed state and repaint at once,
 * so the text color follows the pointer. Height is pinned to the Off background bitmap. Width
 * starts at 100 and, unless FixedWidth is set, is recomputed from the text whenever Text changes.
 * Key previews are passed to GetPreviewKeyDownData subscribers before the base handling.
 */
namespace Alto.Controls
{
    using System.Drawing;
    using System.Windows.Forms;
    using System.Drawing.Imaging;
    using System.Drawing.Drawing2D;
    using System;

    public class FindFileResultTab : System.Windows.Forms.RadioButton
    {
        /// <summary>
        /// Used as the starting width and as the floor in SetSize, where narrower widths are raised
        /// to it.
        /// </summary>
        private const int MAXIMUM_WIDTH = 100;

        private enum ButtonState : int { Normal, Hot, Pressed };

        // current state of the button
        private ButtonState m_state;

        /// <summary>
        /// When true, text changes leave the width unchanged.
        /// </summary>
        private bool m_bFixedWidth;

        public event GetPreviewKeyDownDateEventHander GetPreviewKeyDownData;

        public bool FixedWidth
        {
            get
            {
                return m_bFixedWidth;
            }
            set
            {
                m_bFixedWidth = value;
            }
        }

        public FindFileResultTab()
        {
            this.DoubleBuffered = true;
            // Minimum and maximum sizes are set equal, so layout cannot stretch or shrink the tab,
            // and FixedHeight stops height changes when the control is scaled.
            this.SetStyle(ControlStyles.FixedHeight, true);
            this.MinimumSize = new Size(MAXIMUM_WIDTH, Properties.Resources.ARTOffBack.Height);
            this.MaximumSize = new Size(MAXIMUM_WIDTH, Properties.Resources.ARTOffBack.Height);
            this.Width = MAXIMUM_WIDTH;
            this.Height = Properties.Resources.ARTOffBack.Height;
        }

        // override painting
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            e.Graphics.SmoothingMode        = SmoothingMode.HighQuality;
            // Nearest-neighbor sampling keeps the stretched middle slice from blending neighboring
            // pixels at its edges.
            e.Graphics.InterpolationMode    = InterpolationMode.NearestNeighbor;
            e.Graphics.PixelOffsetMode      = PixelOffsetMode.Half;
           
            e.Graphics.Clear(Parent.BackColor);
            // Middle slice width is the control width minus both Off caps. For example, a
            // 100-pixel tab with 5-pixel caps gives 90. The checked branch reuses this value.
            int nBackImageWidth = Width - Properties.Resources.ARTOffLeft.Width - Properties.Resources.ARTOffRight.Width;
            if (Checked == true)
            {
                e.Graphics.DrawImage(Properties.Resources.ARTOnLeft, 0, 0, Properties.Resources.ARTOnLeft.Width, Properties.Resources.ARTOnLeft.Height);
                e.Graphics.DrawImage(Properties.Resources.ARTOnBack, Properties.Resources.ARTOnLeft.Width, 0, nBackImageWidth, Properties.Resources.ARTOnBack.Height);
                // The right cap is placed at Width minus its own width so it sits flush against
                // the right edge.
                e.Graphics.DrawImage(Properties.Resources.ARTOnRight, Width - Properties.Resources.ARTOnRight.Width, 0, Properties.Resources.ARTOnRight.Width, Properties.Resources.ARTOnRight.Height);
            }
            else
            {
                e.Graphics.DrawImage(Properties.Resources.ARTOffLeft, 0, 0, Properties.Resources.ARTOffLeft.Width, Properties.Resources.ARTOffLeft.Height);
                e.Graphics.DrawImage(Properties.Resources.ARTOffBack, Properties.Resources.ARTOffLeft.Width, 0, nBackImageWidth, Properties.Resources.ARTOffBack.Height);
                e.Graphics.DrawImage(Properties.Resources.ARTOffRight, Width - Properties.Resources.ARTOffRight.Width, 0, Properties.Resources.ARTOffRight.Width, Properties.Resources.ARTOffRight.Height);
            }
            // Text is drawn last so it sits on top of the background slices.
            DrawText(e.Graphics);
        }

        // mouse entered the window
        protected override void OnMouseEnter(EventArgs eventargs) 
        {
            // Refresh repaints synchronously, so the new text color appears before the base
            // handler runs.
            this.m_state = ButtonState.Hot;

            // make sure we paint
            this.Refresh();

            // call base handler
            base.OnMouseEnter (eventargs);
        }

        // mouse left the window
        protected override void OnMouseLeave (System.EventArgs eventargs) 
        {
            this.m_state = ButtonState.Normal;
            this.Refresh();
            base.OnMouseLeave (eventargs);
        }

        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs mevent) 
        {
            this.m_state = ButtonState.Pressed;
            this.Refresh();
            base.OnMouseDown (mevent);
        }

        protected override void OnMouseUp (System.Windows.Forms.MouseEventArgs mevent) 
        {
            // After release the pointer is still over the control, so the state returns to Hot
            // rather than Normal.
            this.m_state = ButtonState.Hot;
            this.Refresh();
            base.OnMouseUp (mevent);
        }

        protected override void OnPreviewKeyDown(System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            // The event is null when nothing has subscribed.
            if (GetPreviewKeyDownData != null)
            {
                GetPreviewKeyDownData(this, e);
            }
            base.OnPreviewKeyDown(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            //size the tab when text is changed
            if (m_bFixedWidth == false)
            {
                // SetSize changes only the width; the height stays pinned.
                SetSize();
            }

            base.OnTextChanged(e);
        }

        private void DrawText(Graphics g)
        {
            Rectangle rText = new Rectangle();

            // The text area is inset by the Off cap widths, matching the stretched middle slice.
            rText.X = Properties.Resources.ARTOffLeft.Width;
            rText.Y = 0;
            rText.Width = this.Width - rText.X - Properties.Resources.ARTOffRight.Width;
            rText.Height = this.Height;
            
            // This fallback color stays in effect only if m_state holds a value that no case
            // covers.
            Color foreColor = Colors.TabUnselectedNormalForeColor;
            switch (m_state)
            {
                case ButtonState.Normal:
                    foreColor = Checked ? Colors.TabSelectedNormalForeColor : Colors.TabUnselectedNormalForeColor;
                    break;
                case ButtonState.Hot:
                    foreColor = Checked ? Colors.TabSelectedHotForeColor : Colors.TabUnselectedHotForeColor;
                    break;
                case ButtonState.Pressed:
                    foreColor = Checked ? Colors.TabSelectedPressedForeColor : Colors.TabUnselectedPressedForeColor;
                    break;
                default:
                    break;
            }

            TextRenderer.DrawText(g, this.Text, this.Font, rText, foreColor, TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            // The focus cue is a dotted rectangle around the text area, inset 2 pixels at top and
            // bottom. Smoothing is turned off so the 1-pixel dots stay crisp.
            if (this.Focused == true)
            {
                g.SmoothingMode = SmoothingMode.None;

                using (Pen p = new Pen(Color.Black, 1))
                {
                    rText.Y = rText.Y + 2;
                    rText.Height = rText.Height - 4;
                    p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    g.DrawRectangle(p, rText);
                }
            }
        }

        private void SetSize()
        {
            // The measured text width plus 25 pixels of padding. For example, text measuring 120
            // gives 145; text measuring 60 gives 85, which is then raised to 100.
            int newWidth = TextRenderer.MeasureText(Text, Font).Width + 25;

            if (newWidth < MAXIMUM_WIDTH)
            {
                newWidth = MAXIMUM_WIDTH;
            }

            // Both bounds are set to the new width before Width is assigned; otherwise the old
            // equal bounds would clamp the new Width back to the previous size.
            MinimumSize = new Size(newWidth, this.MinimumSize.Height);
            MaximumSize = new Size(newWidth, this.MaximumSize.Height);
            Width = newWidth;
        }
    }
}
