/*
 * Draws a push button with the report tab's bitmaps, always in their on form: a left cap, a
 * stretched middle and a right cap, with the text centred over them. Mouse handlers update a
 * private hover/pressed state and repaint, and DrawText uses that state only to pick the text
 * colour. Height is locked to the bitmap height, AutoSize cannot be turned on, and preview
 * key-downs reach subscribers before the base handler.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Alto.Controls
{
    public class AltoReportTrapezoidButton : Button
    {
        /// <summary>
        /// Chooses the text colour; it stays Normal until the mouse first enters.
        /// </summary>
        private ButtonState m_state;

        public event GetPreviewKeyDownDateEventHander GetPreviewKeyDownData;

        /// <summary>
        /// Any set stores false, so the button keeps the bounds it is given.
        /// </summary>
        public override bool AutoSize
        {
            get { return base.AutoSize; }
            set { base.AutoSize = false; }
        }

        /// <summary>
        /// Equal minimum and maximum heights lock the height to the background bitmap, and a width
        /// of 0 leaves the width free.
        /// </summary>
        public AltoReportTrapezoidButton()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.FixedHeight, true);
            MinimumSize = new Size(0, Properties.Resources.ARTOffBack.Height);
            MaximumSize = new Size(0, Properties.Resources.ARTOffBack.Height);
            Height = Properties.Resources.ARTOffBack.Height;
        }

        /// <summary>
        /// There is no checked state or glyph: the on bitmaps are drawn on every paint, then the
        /// text.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            pevent.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
            pevent.Graphics.PixelOffsetMode = PixelOffsetMode.Half;
            pevent.Graphics.Clear(Parent.BackColor);
            int backwidth = Width - Properties.Resources.ARTOffLeft.Width - Properties.Resources.ARTOffRight.Width;
            pevent.Graphics.DrawImage(Properties.Resources.ARTOnLeft, 0, 0, Properties.Resources.ARTOnLeft.Width, Properties.Resources.ARTOnLeft.Height);
            pevent.Graphics.DrawImage(Properties.Resources.ARTOnBack, Properties.Resources.ARTOnLeft.Width, 0, backwidth, Properties.Resources.ARTOnBack.Height);
            pevent.Graphics.DrawImage(Properties.Resources.ARTOnRight, Width - Properties.Resources.ARTOnRight.Width, 0, Properties.Resources.ARTOnRight.Width, Properties.Resources.ARTOnRight.Height);

            DrawText(pevent.Graphics);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);

            m_state = ButtonState.Hot;
            Refresh();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            m_state = ButtonState.Normal;
            Refresh();
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);

            // Pressed holds until mouse up sets Hot.
            m_state = ButtonState.Pressed;
            Refresh();
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);

            m_state = ButtonState.Hot;
            Refresh();
        }

        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            if (GetPreviewKeyDownData != null)
            {
                // Subscribers see the args before the base handler does.
                GetPreviewKeyDownData(this, e);
            }

            base.OnPreviewKeyDown(e);
        }

        /// <summary>
        /// Text fills the span between the caps and is centred both ways, with no ellipsis.
        /// </summary>
        private void DrawText(Graphics g)
        {
            Rectangle rect = new Rectangle();
            rect.X = Properties.Resources.ARTOffLeft.Width;
            rect.Y = 0;
            rect.Width = Width - rect.X - Properties.Resources.ARTOffRight.Width;
            rect.Height = Height;

            //  以下 テキスト描画
            switch (m_state)
            {
                case ButtonState.Hot:
                    TextRenderer.DrawText(g, Text, Font, rect, Colors.TabSelectedHotForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                    break;

                case ButtonState.Normal:
                    TextRenderer.DrawText(g, Text, Font, rect, Colors.TabSelectedNormalForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                    break;

                case ButtonState.Pressed:
                    TextRenderer.DrawText(g, Text, Font, rect, Colors.TabSelectedPressedForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                    break;
            }

            //  以下 フォーカス 枠線描画
            if (Focused)
            {
                // Antialiasing is turned off so the dotted focus frame stays crisp.
                g.SmoothingMode = SmoothingMode.None;

                using (Pen pen = new Pen(Color.Black))
                {
                    pen.Width = 1;
                    // Moves the frame's top edge 3 pixels down and trims the height by 4, so the
                    // bottom edge sits 1 pixel above the text box's bottom.
                    rect.Y += 3;
                    rect.Height -= 4;
                    pen.DashStyle = DashStyle.Dot;
                    g.DrawRectangle(pen, rect);
                }
            }
        }

        #region Enumerations

        /// <summary>
        /// Nested here, so inside the class this enum is used instead of
        /// System.Windows.Forms.ButtonState.
        /// </summary>
        private enum ButtonState
        {
            Normal,
            Hot,
            Pressed
        }

        #endregion Enumerations
    }
}
