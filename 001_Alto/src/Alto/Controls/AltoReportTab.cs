/*
 * Draws a checkbox as a fixed-height tab made from bitmap resources: a left cap, a stretched
 * middle and a right cap. It uses an "on" set of bitmaps when checked and an "off" set otherwise.
 * Mouse handlers move a private hover/pressed state and repaint at once, and OnPaint reads that
 * state to pick the plus or minus glyph and the text colour. Text and FixedWidth changes run
 * SetSize, which sizes the tab to its measured text while FixedWidth is set. Return toggles the
 * check, and preview key-downs reach subscribers before the base handler runs.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Alto.Controls
{
    public class AltoReportTab : CheckBox
    {
        /// <summary>
        /// Upper bound in pixels for the width SetSize derives from the text.
        /// </summary>
        private const int MAXIMUM_WIDTH = 120;
        /// <summary>
        /// Picks the glyph bitmap and the text colour; it stays Normal, the enum's first value,
        /// until the mouse first enters.
        /// </summary>
        private ButtonState m_state;
        /// <summary>
        /// True by default, so the first text change already locks the width to the text.
        /// </summary>
        private bool m_bFixedWidth = true;
        /// <summary>
        /// Hides the plus/minus glyph, moves the text onto the left cap edge, and makes SetSize
        /// take 15 pixels off. The setter only stores the flag, so the layout changes on the next
        /// paint and the next SetSize call.
        /// </summary>
        private bool m_bShowTextOnly;

        /// <summary>
        /// Raised from OnPreviewKeyDown with this control and the original args, before the base
        /// handling.
        /// </summary>
        public event GetPreviewKeyDownDateEventHander GetPreviewKeyDownData;

        #region Properties

        /// <summary>
        /// Every set stores false whatever value is given, so autosizing cannot override the widths
        /// SetSize applies.
        /// </summary>
        public override bool AutoSize
        {
            get { return base.AutoSize; }
            set { base.AutoSize = false; }
        }

        public bool ShowTextOnly
        {
            get { return m_bShowTextOnly; }
            set { m_bShowTextOnly = value; }
        }

        public bool FixedWidth
        {
            get { return m_bFixedWidth; }
            set
            {
                // Resizing runs at once: turning the flag off drops the width lock, and turning it
                // on re-measures the current text.
                m_bFixedWidth = value;
                SetSize();
            }
        }

        #endregion Properties

        /// <summary>
        /// Height is locked to the off-background bitmap's height by using it as both the minimum
        /// and the maximum. A width of 0 in those sizes leaves the width unconstrained.
        /// </summary>
        public AltoReportTab()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.FixedHeight, true);
            // UserPaint sends all drawing through OnPaint, and the buffering styles keep the
            // frequent Refresh calls from flickering.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            MinimumSize = new Size(0, Properties.Resources.ARTOffBack.Height);
            MaximumSize = new Size(0, Properties.Resources.ARTOffBack.Height);
            // Height
            Height = Properties.Resources.ARTOffBack.Height;
        }

        /// <summary>
        /// Clears to the parent's colour, then lays the three bitmaps left to right, adds the
        /// glyph, and draws the text last so it sits on top.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            pevent.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            pevent.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
            pevent.Graphics.PixelOffsetMode = PixelOffsetMode.Half;

            pevent.Graphics.Clear(Parent.BackColor);

            // The middle strip gets whatever width remains between the two end caps. For example,
            // a 120-pixel tab with caps of 10 and 12 leaves 98.
            int nBack = Width - Properties.Resources.ARTOffLeft.Width - Properties.Resources.ARTOffRight.Width;

            if (Checked)
            {
                pevent.Graphics.DrawImage(Properties.Resources.ARTOnLeft, 0, 0, Properties.Resources.ARTOnLeft.Width, Properties.Resources.ARTOnLeft.Height);
                pevent.Graphics.DrawImage(Properties.Resources.ARTOnBack, Properties.Resources.ARTOnLeft.Width, 0, nBack, Properties.Resources.ARTOnBack.Height);
                // The right cap is anchored to the control's right edge, not placed after the
                // middle strip.
                pevent.Graphics.DrawImage(Properties.Resources.ARTOnRight, Width - Properties.Resources.ARTOnRight.Width, 0, Properties.Resources.ARTOnRight.Width, Properties.Resources.ARTOnRight.Height);
                DrawMinus(pevent.Graphics);
            }
            else
            {
                pevent.Graphics.DrawImage(Properties.Resources.ARTOffLeft, 0, 0, Properties.Resources.ARTOffLeft.Width, Properties.Resources.ARTOffLeft.Height);
                pevent.Graphics.DrawImage(Properties.Resources.ARTOffBack, Properties.Resources.ARTOffLeft.Width, 0, nBack, Properties.Resources.ARTOffBack.Height);
                pevent.Graphics.DrawImage(Properties.Resources.ARTOffRight, Width - Properties.Resources.ARTOffRight.Width, 0, Properties.Resources.ARTOffRight.Width, Properties.Resources.ARTOffRight.Height);
                DrawPlus(pevent.Graphics);
            }

            DrawText(pevent.Graphics);
        }

        protected override void OnMouseEnter(EventArgs eventargs)
        {
            base.OnMouseEnter(eventargs);

            // Hot selects the hover glyph and hover text colour.
            m_state = ButtonState.Hot;
            // Refresh repaints synchronously, so the new state shows immediately.
            Refresh();
        }

        protected override void OnMouseLeave(EventArgs eventargs)
        {
            base.OnMouseLeave(eventargs);

            m_state = ButtonState.Normal;
            Refresh();
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);

            // Pressed lasts until mouse up, which sets Hot rather than Normal.
            m_state = ButtonState.Pressed;
            Refresh();
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);

            m_state = ButtonState.Hot;
            Refresh();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            // Keeps the width tied to the text whenever the text changes.
            SetSize();
        }

        protected override void OnKeyUp(KeyEventArgs kevent)
        {
            base.OnKeyUp(kevent);

            //  フォーカスがある状態でエンターキーを押した場合
            if (kevent.KeyCode == Keys.Return)
            {
                // Return flips Checked here, and the repaint switches between the on and off
                // bitmap sets.
                Checked = !Checked;
                Refresh();
            }
        }

        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            if (GetPreviewKeyDownData != null)
            {
                // Subscribers see the args before base processing, so they can set IsInputKey
                // first.
                GetPreviewKeyDownData(this, e);
            }

            base.OnPreviewKeyDown(e);
        }

        /// <summary>
        /// Draws the unchecked glyph just right of the off left cap, at the bitmap's own size,
        /// choosing the bitmap by m_state. Nothing is drawn in text-only mode.
        /// </summary>
        private void DrawPlus(Graphics g)
        {
            if (!m_bShowTextOnly)
            {
                switch (m_state)
                {
                    case ButtonState.Normal:
                        g.DrawImage(Properties.Resources.ARTPlusNormal, Properties.Resources.ARTOffLeft.Width, 0, Properties.Resources.ARTPlusNormal.Width, Properties.Resources.ARTPlusNormal.Height);
                        break;

                    case ButtonState.Hot:
                        g.DrawImage(Properties.Resources.ARTPlusHover, Properties.Resources.ARTOffLeft.Width, 0, Properties.Resources.ARTPlusHover.Width, Properties.Resources.ARTPlusHover.Height);
                        break;

                    case ButtonState.Pressed:
                        g.DrawImage(Properties.Resources.ARTPlusPress, Properties.Resources.ARTOffLeft.Width, 0, Properties.Resources.ARTPlusPress.Width, Properties.Resources.ARTPlusPress.Height);
                        break;
                }
            }
        }

        /// <summary>
        /// Mirrors DrawPlus for the checked state, with the glyph placed after the on left cap.
        /// </summary>
        private void DrawMinus(Graphics g)
        {
            if (!m_bShowTextOnly)
            {
                switch (m_state)
                {
                    case ButtonState.Normal:
                        g.DrawImage(Properties.Resources.ARTMinusNormal, Properties.Resources.ARTOnLeft.Width, 0, Properties.Resources.ARTMinusNormal.Width, Properties.Resources.ARTMinusNormal.Height);
                        break;

                    case ButtonState.Hot:
                        g.DrawImage(Properties.Resources.ARTMinusHover, Properties.Resources.ARTOnLeft.Width, 0, Properties.Resources.ARTMinusHover.Width, Properties.Resources.ARTMinusHover.Height);
                        break;

                    case ButtonState.Pressed:
                        g.DrawImage(Properties.Resources.ARTMinusPress, Properties.Resources.ARTOnLeft.Width, 0, Properties.Resources.ARTMinusPress.Width, Properties.Resources.ARTMinusPress.Height);
                        break;
                }
            }
        }

        /// <summary>
        /// The text box runs from after the left cap, plus the glyph measured by the minus bitmap's
        /// width, to just before the right cap, at full height. The colour depends on Checked and
        /// m_state, and EndEllipsis cuts off text that the capped width cannot fit.
        /// </summary>
        private void DrawText(Graphics g)
        {
            Rectangle rect = new Rectangle();

            if (!m_bShowTextOnly)
            {
                rect.X = Properties.Resources.ARTOffLeft.Width + Properties.Resources.ARTMinusNormal.Width;
            }
            else
            {
                rect.X = Properties.Resources.ARTOffLeft.Width;
            }
            rect.Y = 0;
            rect.Width = Width - rect.X - Properties.Resources.ARTOffRight.Width;
            rect.Height = Height;

            if (Checked)
            {
                switch (m_state)
                {
                    case ButtonState.Normal:
                        TextRenderer.DrawText(g, Text, Font, rect, Colors.TabSelectedNormalForeColor, TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter);
                        break;

                    case ButtonState.Hot:
                        TextRenderer.DrawText(g, Text, Font, rect, Colors.TabSelectedHotForeColor, TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter);
                        break;

                    case ButtonState.Pressed:
                        TextRenderer.DrawText(g, Text, Font, rect, Colors.TabSelectedPressedForeColor, TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter);
                        break;
                }
            }
            else
            {
                switch (m_state)
                {
                    case ButtonState.Normal:
                        TextRenderer.DrawText(g, Text, Font, rect, Colors.TabUnselectedNormalForeColor, TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter);
                        break;

                    case ButtonState.Hot:
                        TextRenderer.DrawText(g, Text, Font, rect, Colors.TabUnselectedHotForeColor, TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter);
                        break;

                    case ButtonState.Pressed:
                        TextRenderer.DrawText(g, Text, Font, rect, Colors.TabUnselectedPressedForeColor, TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter);
                        break;
                }
            }

            //  以下 フォーカス 枠線描画
            if (Focused)
            {
                // Antialiasing is turned off so the dotted one-pixel focus frame stays crisp.
                g.SmoothingMode = SmoothingMode.None;

                using (Pen pen = new Pen(Color.Black))
                {
                    pen.Width = 1;
                    // Insets the focus frame 2 pixels at the top and 2 at the bottom inside the
                    // text box.
                    rect.Y += 2;
                    rect.Height -= 4;
                    pen.DashStyle = DashStyle.Dot;
                    g.DrawRectangle(pen, rect);
                }
            }
        }

        /// <summary>
        /// Width is the measured text width plus 25, minus 15 in text-only mode, capped at
        /// MAXIMUM_WIDTH, then pinned by matching minimum and maximum widths. For example, text 80
        /// pixels wide gives 105 (90 in text-only mode), while text 110 wide gives 135, which is
        /// cut to 120.
        /// </summary>
        private void SetSize()
        {
            if (m_bFixedWidth)
            {
                int width = TextRenderer.MeasureText(Text, Font).Width + 25;

                if (m_bShowTextOnly)
                {
                    width -= 15;
                }

                if (width > MAXIMUM_WIDTH)
                {
                    width = MAXIMUM_WIDTH;
                }

                MinimumSize = new Size(width, MinimumSize.Height);
                MaximumSize = new Size(width, MaximumSize.Height);
                Width = width;
            }
            else
            {
                // Width 0 removes the width lock but keeps the height lock.
                MaximumSize = new Size(0, MaximumSize.Height);
                MinimumSize = new Size(0, MinimumSize.Height);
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
